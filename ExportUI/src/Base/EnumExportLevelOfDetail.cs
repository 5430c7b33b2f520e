/*
 * Detail levels for exported geometry, from high to low, each with a display Description.
 */
using System.ComponentModel;

namespace ExportUI.Base
{
    public enum EnumExportLevelOfDetail
    {
        [Description("High Detail")]
        High,

        [Description("Medium Detail")]
        Medium,

        [Description("Low Detail")]
        Low
    }
}
