/*
 * Scope of elements to export: all, only the visible ones, or only the selected ones, as the
 * Description strings state.
 */
using System.ComponentModel;

namespace ExportUI.Base
{
    public enum EnumExportOption
    {
        [Description("All elements will be exported")]
        All,

        [Description("Only elements visible will be exported")]
        Visible,

        [Description("Only elements selected will be exported")]
        Selected
    }
}
