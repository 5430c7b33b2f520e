/*
 * Lists four default tag kinds, each pairing a fixed number with display text.
 */
using System.ComponentModel;

namespace ZenleNia
{
    public enum EnumDefaultTag
    {
        /// <summary>
        /// Explicit numbers stay put even if members are reordered or inserted.
        /// </summary>
        [Description("Material Name")]
        Material = 0,
        [Description("Physical Type")]
        Physical = 1,
        [Description("Revit Family")]
        RevitFamily = 2,
        [Description("Revit Function")]
        RevitFunction = 3
    }
}
