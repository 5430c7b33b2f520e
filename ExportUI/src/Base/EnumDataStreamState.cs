/*
 * States of a model stream relative to local files: new, matched to a file, or orphaned with no
 * file found.
 */
using System.ComponentModel;

namespace ExportUI.Base
{
    public enum EnumDataStreamState
    {
        [Description("New Data Stream")]
        New,

        [Description("DataStream Matches has correspoding File")]
        Existing,

        [Description("Cannot find corresponding file for this DataStream")]
        Orphaned
    }
}
