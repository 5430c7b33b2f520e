/*
 * Units of a source file (ExportFile.Units holds the name): the Revit plug-in exports in meters,
 * and a stream last exported in feet is warned about (ExportTabViewModel).
 */
namespace ExportUI.Base
{
    public enum EnumExportFileUOM
    {
        Meters,
        Feet
    }
}
