/*
 * Represents a binary AND/OR node over two child query expressions and renders it three ways: a
 * debug string, VQL text, or a RALDEVAN QueryExpression of type BOOLEAN. Each rendering recurses
 * into Left and Right, so a tree of nested BoolExpressions becomes nested parentheses or nested
 * messages. Operands come from the three-argument constructor or from the chained With* setters.
 */
namespace PelteFen.Query {
    using System;

    using RALDEVAN = lanravan;

    public class BoolExpression : QueryExpression {
        public enum Operator {
            AND,
            OR,
        }

        public QueryExpression Left { get; private set; }
        public Operator Op { get; private set; }
        public QueryExpression Right { get; private set; }

        /// <summary>
        /// Leaves Left and Right null and Op at AND, the enum's zero value. Both sides must be set
        /// before ToVQL or ToQueryExpressionProtobuf, because those call methods on them.
        /// </summary>
        public BoolExpression() {
        }

        public BoolExpression(QueryExpression left, Operator op, QueryExpression right) {
            Left = left;
            Op = op;
            Right = right;
        }

        public override string ToString() {
            return String.Format("({0} {1} {2})", Left, operatorToString(Op), Right);
        }

        public override string ToVQL() { 
            // Each side gets its own parentheses inside an outer pair: left VQL a=1, OR, right VQL
            // b=2 gives ((a=1) OR (b=2)).
            return String.Format("(({0}) {1} ({2}))", Left.ToVQL(), operatorToString(Op), Right.ToVQL());
        }

        /// <summary>
        /// The With* setters change this instance and return it for chaining; they make no copy.
        /// </summary>
        public BoolExpression WithLeft(QueryExpression left) {
            this.Left = left;
            return this;
        }

        public BoolExpression WithOp(Operator op) {
            this.Op = op;
            return this;
        }

        public BoolExpression WithRight(QueryExpression right) {
            this.Right = right;
            return this;
        }


        internal override RALDEVAN.QueryExpression ToQueryExpressionProtobuf() {
            RALDEVAN.QueryExpression.Builder builder = new RALDEVAN.QueryExpression.Builder();
            builder.Type = RALDEVAN.QueryExpression.Types.ExpressionType.BOOLEAN;

            RALDEVAN.BoolExpression.Builder subExpressionBuilder = new RALDEVAN.BoolExpression.Builder();
            // The operator is sent as the text AND or OR, not as an enum value.
            subExpressionBuilder.BooleanOperation = operatorToString(this.Op);
            subExpressionBuilder.LeftExpression = this.Left.ToQueryExpressionProtobuf();
            subExpressionBuilder.RightExpression = this.Right.ToQueryExpressionProtobuf();

            builder.BooleanExpression = subExpressionBuilder.Build();

            return builder.Build();
        }

        private static string AND = "AND";
        private static string OR = "OR";

        /// <summary>
        /// Any value outside the two enum members maps to an empty string.
        /// </summary>
        private static string operatorToString(Operator op) {
            switch (op) {
                case Operator.AND:
                    return AND;
                case Operator.OR:
                    return OR;
                default:
                    return string.Empty;
            }
        }
    }
}
