/*
 * Source of the model name: the file name or the project name.
 */
using System.ComponentModel;

namespace ExportUI.Base
{
    public enum EnumSetModelNameBy
    {
        [Description("File Name")]
        FileName,

        [Description("Revit Project Name")]
        RevitProjectName
    }
}
