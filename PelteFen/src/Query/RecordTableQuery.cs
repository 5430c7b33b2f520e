/*
 * Builds a record query step by step and renders it either as a RALDEVAN RecordTableQuery message
 * or as VQL text. From and the join helpers register a mapping from source name to table id in
 * Sources, and also record which name is primary or joined. Select, Where, the order terms and the
 * limit fill in the remaining clauses. The same query can be nested inside another expression
 * through ToInRightExpressionProtobuf and ToEvalTermProtobuf. The firm, project and version ids
 * come from the base class and are read only when rendering.
 */
namespace PelteFen.Query {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using RALDEVAN = lanravan;

    public class RecordTableQuery : RaldevanQuery, IInRightExpression, IEvalTerm {

        /// <summary>
        /// Both ids come from Guid.NewGuid when the type is first used, so their values differ from
        /// one process run to the next.
        /// </summary>
        public static readonly Guid REVISIONS = Guid.NewGuid();
        public static readonly Guid ARCHIVE = Guid.NewGuid();

        /// <summary>
        /// Keys are the source names used in FROM and JOIN. Each name maps to one table id, so
        /// registering a name again replaces its id.
        /// </summary>
        public Dictionary<string, Guid> Sources { get; set;}

        public bool Distinct { get; set;}

        public List<ColumnVar> SelectColumns { get; private set; }

        public string PrimaryTable { get; set;}

        public List<Join> Joins { get; private set;}

        public QueryExpression WhereExpression { get; set;}

        public List<OrderTerm> OrderTerms { get; private set; }

        public LimitClause LimitClause { get; set; }

        /// <summary>
        /// Fills Sources from the given pairs; ToDictionary throws ArgumentException if two pairs
        /// share a name. Every list starts empty and the optional clauses start null, so rendering
        /// skips them until they are set.
        /// </summary>
        public RecordTableQuery(List<KeyValuePair<string, Guid>> sources = null) {
            if (sources == null) {
                Sources = new Dictionary<String, Guid>();
            } else {
                Sources = sources.ToDictionary((kvp)=>kvp.Key, (kvp)=>kvp.Value);
            }
            this.Distinct = false;
            this.SelectColumns = new List<ColumnVar>();
            this.PrimaryTable = null;
            this.Joins = new List<Join>();
            this.WhereExpression = null;
            this.OrderTerms = new List<OrderTerm>();
            this.LimitClause = null;
        }

        public RALDEVAN.RecordTableQuery ToProtobuf() {
            RALDEVAN.RecordTableQuery.Builder builder = new RALDEVAN.RecordTableQuery.Builder();

            builder.FirmId = RALDEVAN.Guid.Convert(FirmId);
            builder.ProjectId = RALDEVAN.Guid.Convert(ProjectId);
            builder.VersionId = RALDEVAN.Guid.Convert(VersionId);

            // Each source becomes its own SourceDefinition holding the name and the converted
            // table id, in the dictionary's enumeration order.
            foreach (KeyValuePair<string, Guid> sourceDef in Sources) {
                RALDEVAN.SourceDefinition.Builder sourceDefBuilder = new RALDEVAN.SourceDefinition.Builder();
                sourceDefBuilder.Name = sourceDef.Key;
                sourceDefBuilder.TableId = RALDEVAN.Guid.Convert(sourceDef.Value);
                builder.AddSourceDefinition(sourceDefBuilder.Build());
            }

            builder.Distinct = this.Distinct;

            builder.AddRangeSelectColumn(this.SelectColumns.Select((column)=>column.ToColumnVarProtobuf()));

            builder.PrimaryTable = this.PrimaryTable;

            builder.AddRangeJoin(this.Joins.Select((join) => join.ToProtobuf()));

            // WHERE and LIMIT go on the builder only when present, while the lists are added even
            // when they are empty.
            if (this.WhereExpression != null) {
                builder.WhereExpression = this.WhereExpression.ToQueryExpressionProtobuf();
            }

            builder.AddRangeOrderTerm(this.OrderTerms.Select((term)=>term.ToProtobuf()));

            if (this.LimitClause != null) {
                builder.LimitClause = this.LimitClause.ToProtobuf();
            }

            return builder.Build();
        }

        public RALDEVAN.EvalTerm ToEvalTermProtobuf() {
            return new RALDEVAN.EvalTerm.Builder {
                Type = RALDEVAN.EvalTerm.Types.TermType.IN_RIGHT_EXPRESSION,
                InRightExpression = this.ToInRightExpressionProtobuf()
            }.Build();
        }

        /// <summary>
        /// Wraps the full query message in an InRightExpression of type RECORD_QUERY.
        /// ToEvalTermProtobuf wraps that result once more in an EvalTerm of type
        /// IN_RIGHT_EXPRESSION.
        /// </summary>
        public RALDEVAN.InRightExpression ToInRightExpressionProtobuf() {
            return new RALDEVAN.InRightExpression.Builder {
                Type = RALDEVAN.InRightExpression.Types.RightExpressionType.RECORD_QUERY,
                RecordQuery = this.ToProtobuf()
            }.Build();
        }

        /// <summary>
        /// Each join helper registers the source first and then appends a Join naming it, so the
        /// join's name can be found in Sources. Joining the same name twice keeps the later table
        /// id but leaves two Join entries.
        /// </summary>
        public RecordTableQuery LeftJoin(String name, Guid tableId, QueryExpression on = null) {
            AddSource(name, tableId);
            Joins.Add(new Join(Join.JoinType.LEFT, name, on));
            return this;
        }

        public RecordTableQuery InnerJoin(String name, Guid tableId, QueryExpression on = null) {
            AddSource(name, tableId);
            Joins.Add(new Join(Join.JoinType.INNER, name, on));
            return this;
        }

        public RecordTableQuery CrossJoin(String name, Guid tableId, QueryExpression on = null) {
            AddSource(name, tableId);
            Joins.Add(new Join(Join.JoinType.CROSS, name, on));
            return this;
        }

        /// <summary>
        /// Replaces any earlier condition instead of combining with it. To combine conditions,
        /// build them into a BoolExpression first.
        /// </summary>
        public RecordTableQuery Where(QueryExpression expression) {
            WhereExpression = expression;
            return this;
        }

        public RecordTableQuery From(String name, Guid tableId) {
            AddSource(name, tableId);
            PrimaryTable = name;
            return this;
        }

        /// <summary>
        /// Appends to the columns already selected, so repeated calls accumulate.
        /// </summary>
        public RecordTableQuery Select(IList<ColumnVar> selects) {
            SelectColumns.AddRange(selects);
            return this;
        }

        public void AddSource(String name, Guid tableId) {
            Sources[name] = tableId;
        }

        public string toString() {
            StringBuilder result = new StringBuilder();
            result.Append("Sources");
            return result.ToString();
        }

        public string ToVQL() {
            StringBuilder result = new StringBuilder();
            // The scope prefix is nested: STREAM is written only when a firm is set, and VERSION
            // only when both firm and project are set. Firm f, an empty project and version v give
            // just IN FIRM f.
            if(FirmId != Guid.Empty) {
                result.Append("IN FIRM " + FirmId);
                if(ProjectId != Guid.Empty) {
                    result.Append(" STREAM " + ProjectId);
                    if(VersionId != Guid.Empty) {
                        result.Append(" VERSION " + VersionId);
                    }
                }
            }
            if (Sources.Any()) {
                result.Append(" SOURCES ");
                bool first = true;
                foreach (KeyValuePair<string, Guid> kvp in Sources) {
                    if (!first) {
                        result.Append(", ");
                    }
                    first = false;
                    // Each source is written as its id followed by its name, so a source t gives
                    // SOURCES <id> t.
                    result.Append(kvp.Value + " " + kvp.Key);
                }
            }

            result.Append(" SELECT ");
            if (Distinct) {
                result.Append("DISTINCT ");
            }

            // With no columns selected the query asks for whole records: From("t", id) alone
            // renders SELECT RECORDS FROM t after the scope and sources.
            if (SelectColumns.Any()) {
                result.Append("COLUMNS ");
                bool first = true;
                foreach (ColumnVar column in SelectColumns) {
                    if (!first) {
                        result.Append(", ");
                    }
                    first = false;
                    result.Append(column.ToVQL());
                }
            } else {
                result.Append("RECORDS");
            }
            result.Append(" FROM " + PrimaryTable);
            foreach (Join join in Joins) {
                result.Append(" " + join.ToVQL());
            }
            if (WhereExpression != null) {
                result.Append(" WHERE " + WhereExpression.ToVQL());
            }
            if (OrderTerms.Any()) {
                result.Append(" ORDER BY ");
                bool first = true;
                foreach (OrderTerm term in OrderTerms) {
                    if (!first) {
                        result.Append(", ");
                    }
                    first = false;
                    result.Append(term.ToVQL());
                }
            }
            if (this.LimitClause != null) {
                result.Append(" " + this.LimitClause.ToVQL());
            }

            return result.ToString();
        }
    }
}
