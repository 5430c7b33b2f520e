/*
 * Whether an export goes to a new or an existing project.
 */
using System.ComponentModel;

namespace ExportUI.Base
{
    public enum EnumExportTo
    {
        [Description("New VEO Project")]
        New,

        [Description("Existing VEO Project")]
        Existing
    }
}
