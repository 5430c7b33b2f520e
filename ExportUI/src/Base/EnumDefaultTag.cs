/*
 * The four default tags a stream can carry, used as keys of DataStreamInfo.defaultTags, with
 * display Description text.
 */
using System.ComponentModel;

namespace ExportUI.Base
{
    public enum EnumDefaultTag
    {
        [Description("Material Name")]
        Material,

        [Description("Physical Type")]
        Physical,

        [Description("Revit Family")]
        RevitFamily,

        [Description("Revit Function")]
        RevitFunction
    }
}
