/*
 * Kinds of host application, with Description text. The member other is labelled "Undefined".
 */
using System.ComponentModel;

namespace ExportUI.Base
{
    public enum EnumApplicationHostType
    {
        [Description("Revit")]
        Revit,

        [Description("ACAD")]
        ACAD,

        [Description("Undefined")]
        other
    }
}
