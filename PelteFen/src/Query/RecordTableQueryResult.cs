/*
 * Carries the answer to a record query: the record metadata and the returned rows, both set once
 * in the constructor and read-only afterwards.
 */
namespace PelteFen.Query {
    using System.Collections.Generic;

    using RALDEVAN = lanravan;

    public class RecordTableQueryResult : RaldevanQueryResult {
        public RALDEVAN.RecordMetadata Rmd { get; private set; }

        public IList<RALDEVAN.Record> Rows { get; private set; }

        public RecordTableQueryResult(RALDEVAN.RecordMetadata rmd, IList<RALDEVAN.Record> rows) {
            Rmd = rmd;
            Rows = rows;
        }
    }
}
