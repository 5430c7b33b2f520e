/*
 * Extension methods that build PelteFen query expressions in a fluent style. And and Or join two
 * expressions into a BoolExpression and treat a null side as absent, so a caller can start from
 * null and add terms one by one. The overloads that take a sequence fold it left to right onto the
 * left expression. The column helpers build EvalExpressions that compare a column with a value,
 * with another column, or with null.
 */
using System;
using System.Linq;

namespace NorbeTec
{
    public static class RecordTableQueryExtensions
    {
        public static PelteFen.Query.QueryExpression And(this PelteFen.Query.QueryExpression left, PelteFen.Query.QueryExpression right)
        {
            // Null works as an identity here, so And(null, x) is x and And(null, null) is null.
            if (left == null)
            {
                return right;
            }

            if (right == null)
            {
                return left;
            }

            return new PelteFen.Query.BoolExpression(left, PelteFen.Query.BoolExpression.Operator.AND, right);
        }

        /// <summary>
        /// Folds recursively, for example And(x, [a, b]) becomes And(x AND a, [b]), then And((x AND
        /// a) AND b, []), which returns (x AND a) AND b. Each step calls Count() and stacks another
        /// Skip on the sequence.
        /// </summary>
        public static PelteFen.Query.QueryExpression And(this PelteFen.Query.QueryExpression left, System.Collections.Generic.IEnumerable<PelteFen.Query.QueryExpression> right)
        {
            if (right == null || right.Count() == 0)
            {
                return left;
            }

            if (left == null)
            {
                // With no left side, the first element becomes the seed, so And(null, [a]) returns
                // a itself.
                return And(right.First(), right.Skip(1));
            }

            return And(new PelteFen.Query.BoolExpression(left, PelteFen.Query.BoolExpression.Operator.AND, right.First()), right.Skip(1));
        }

        public static PelteFen.Query.QueryExpression Or(this PelteFen.Query.QueryExpression left, PelteFen.Query.QueryExpression right)
        {
            if (left == null)
            {
                return right;
            }

            if (right == null)
            {
                return left;
            }

            return new PelteFen.Query.BoolExpression(left, PelteFen.Query.BoolExpression.Operator.OR, right);
        }

        /// <summary>
        /// Same fold as the sequence And, joining with OR, so Or(x, [a, b]) gives (x OR a) OR b.
        /// </summary>
        public static PelteFen.Query.QueryExpression Or(this PelteFen.Query.QueryExpression left, System.Collections.Generic.IEnumerable<PelteFen.Query.QueryExpression> right)
        {
            if (right == null || right.Count() == 0)
            {
                return left;
            }

            if (left == null)
            {
                return Or(right.First(), right.Skip(1));
            }

            return Or(new PelteFen.Query.BoolExpression(left, PelteFen.Query.BoolExpression.Operator.OR, right.First()), right.Skip(1));
        }

        /// <summary>
        /// Wraps the argument in Value&lt;T&gt;. A ColumnRef argument resolves to the non-generic
        /// overload below, because C# prefers the non-generic method when both match equally well.
        /// </summary>
        public static PelteFen.Query.QueryExpression IsEqualTo<T>(this PelteFen.Query.ColumnRef columnRef, T that)
        {
            return new PelteFen.Query.EvalExpression(columnRef, PelteFen.Query.EvalExpression.Operator.EQUALS, new PelteFen.Query.Value<T>(that));
        }

        public static PelteFen.Query.QueryExpression IsEqualTo(this PelteFen.Query.ColumnRef columnRef, PelteFen.Query.ColumnRef other)
        {
            // The other column is passed directly as the compared term, giving a column-to-column
            // comparison instead of a literal value.
            return new PelteFen.Query.EvalExpression(columnRef, PelteFen.Query.EvalExpression.Operator.EQUALS, other);
        }
        
        public static PelteFen.Query.QueryExpression IsNull(this PelteFen.Query.ColumnRef columnRef)
        {
            // Null tests use the IS and IS_NOT operators against a NullValue instead of EQUALS.
            return new PelteFen.Query.EvalExpression(columnRef, PelteFen.Query.EvalExpression.Operator.IS, new PelteFen.Query.NullValue());
        }

        public static PelteFen.Query.QueryExpression IsNotNull(this PelteFen.Query.ColumnRef columnRef)
        {
            return new PelteFen.Query.EvalExpression(columnRef, PelteFen.Query.EvalExpression.Operator.IS_NOT, new PelteFen.Query.NullValue());
        }

    }
}
