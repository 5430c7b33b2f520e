/*
 * Contract for export windows: hold a VEOExportUI and disable or restore controls around an
 * export.
 */
using ExportUI.Base;

namespace ExportUI
{
    public interface IVEOExportWindowBase
    {
        VEOExportUI ExportUI { get; set; }

        void DisableControlsDuringExport();

        void ResetControlsAfterExport();
    }
}
