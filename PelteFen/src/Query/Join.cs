/*
 * Holds one join clause of a record query: the join kind, the source name being joined and an
 * optional ON condition. RecordTableQuery creates these in its join helpers and calls ToProtobuf
 * and ToVQL on each one when it renders the whole query.
 */
namespace PelteFen.Query {
    using System;
    using System.Linq;
    using System.Text;

    using RALDEVAN = lanravan;

    public class Join {
        public enum JoinType {
            CROSS,
            LEFT,
            INNER
        }

        /// <summary>
        /// The condition defaults to null, in which case no ON part is rendered or sent.
        /// </summary>
        public Join(JoinType type, String tableName, QueryExpression expression = null) {
            Type = type;
            TableName = tableName;
            Expression = expression;
        }

        public JoinType Type { get; private set; }

        public String TableName { get; private set; }

        public QueryExpression Expression { get; private set; }

        public string tostring() {
            return null;
        }

        internal RALDEVAN.Join ToProtobuf() {
            RALDEVAN.Join.Builder builder = new RALDEVAN.Join.Builder();

            // There is no default branch, so a value outside the three members leaves the
            // builder's Type at its default.
            switch (Type) {
                case JoinType.CROSS:
                    builder.Type = RALDEVAN.Join.Types.JoinType.CROSS;
                    break;
                case JoinType.INNER:
                    builder.Type = RALDEVAN.Join.Types.JoinType.INNER;
                    break;
                case JoinType.LEFT:
                    builder.Type = RALDEVAN.Join.Types.JoinType.LEFT;
                    break;

            }
            // TableName is the source name registered in the query's Sources, not a table id.
            builder.TableName = TableName;
            if (this.Expression != null) {
                builder.QueryExpression = this.Expression.ToQueryExpressionProtobuf();
            }
            return builder.Build();
        }

        internal string ToVQL() {
            StringBuilder result = new StringBuilder();
            switch (Type) {
                case JoinType.LEFT:
                    result.Append("LEFT");
                    break;
                case JoinType.INNER:
                    result.Append("INNER");
                    break;
                case JoinType.CROSS:
                    result.Append("CROSS");
                    break;
                default:
                    result.Append("DEFAULT");
                    break;
            }
            // Example: type LEFT, table b and a condition whose VQL is x=y give LEFT JOIN b ON
            // x=y.
            result.Append(" JOIN " + TableName);
            if (Expression != null) {
                result.Append(" ON " + Expression.ToVQL());
            }
            return result.ToString();
        }
    }
}
