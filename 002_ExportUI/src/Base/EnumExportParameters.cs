/*
 * Parameter export modes: defaults only (None), a custom choice, or a config file.
 */
using System.ComponentModel;

namespace ExportUI.Base
{
    public enum EnumExportParameters
    {
        [Description("Default Only")]
        None,

        [Description("Custom")]
        Custom,

        [Description("Use Config File")]
        Config
    }
}
