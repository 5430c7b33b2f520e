/*
 * Parameter export modes: defaults only (None), a custom choice, a config file, or the parameters
 * of the stream's previous export (Previous).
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
        Config,

        [Description("Previous Parameters")]
        Previous
    }
}
