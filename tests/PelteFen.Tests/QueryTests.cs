/*
 * Builds RecordTableQuery objects with the chained From, Select, LeftJoin and Where calls and
 * checks both forms they are rendered to: a protobuf message read back from bytes, and VQL text.
 * One shared query has a left join, an AND of two comparisons, a descending order term and a limit
 * with an offset. The other tests cover cross joins, number formatting that does not depend on
 * culture, and the refusal of a value type the protobuf form does not support.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PelteFen.Query;
using Xunit;

namespace PelteFen.Tests
{
    public class QueryTests
    {
        /// <summary>
        /// Fixed table ids let the expected VQL string be built from the same values the query
        /// uses.
        /// </summary>
        private static readonly Guid issues = new Guid("46e8c46c-471b-4a88-b7df-1ef07f2c7738");
        private static readonly Guid comments = new Guid("23db4dc5-dcf4-4baf-b75f-42a09d6846c0");

        private static RecordTableQuery openIssuesWithComments()
        {
            var query = new RecordTableQuery();
            query.FirmId = new Guid("00000000-0000-0000-0000-0000000000f1");
            // From sets "i" as the primary table and LeftJoin adds "c" as the second source, so
            // the protobuf holds two source definitions with comments at index 1.
            query.From("i", issues)
                .Select(new List<ColumnVar> { new ColumnRef("Summary", "i"), new ColumnRef("Text", "c") })
                .LeftJoin("c", comments, new EvalExpression(new ColumnRef("ParentId", "c"), EvalExpression.Operator.EQUALS, new ColumnRef("InstanceId", "i")))
                .Where(new BoolExpression(
                    new EvalExpression(new ColumnRef("Status", "i"), EvalExpression.Operator.EQUALS, new Value<string>("Open")),
                    BoolExpression.Operator.AND,
                    new EvalExpression(new ColumnRef("Priority", "i"), EvalExpression.Operator.GREATER_THAN, new Value<int>(2))));
            query.OrderTerms.Add(new OrderTerm(new ColumnRef("Opened", "i"), OrderTerm.Direction.DESC));
            // The arguments are limit then offset, which render as "LIMIT 10 OFFSET 20".
            query.LimitClause = new LimitClause(10, 20);
            return query;
        }

        [Fact]
        public void QueryWithJoinWhereOrderAndLimitToProtobuf()
        {
            // Serializing to bytes and parsing back checks that the message survives the wire
            // format, not just that the builder holds it.
            lanravan.RecordTableQuery pb = lanravan.RecordTableQuery.ParseFrom(openIssuesWithComments().ToProtobuf().ToByteArray());

            Assert.Equal("i", pb.PrimaryTable);
            Assert.Equal(2, pb.SourceDefinitionCount);
            Assert.Equal(comments, lanravan.Guid.Convert(pb.GetSourceDefinition(1).TableId));
            Assert.Equal("Summary", pb.GetSelectColumn(0).ColumnRef.ColumnName);

            lanravan.Join join = pb.GetJoin(0);
            Assert.Equal(lanravan.Join.Types.JoinType.LEFT, join.Type);
            Assert.Equal("c", join.TableName);
            // The join condition compares two columns, so its right term is a COLUMN_REF and not a
            // literal value.
            Assert.Equal(lanravan.EvalTerm.Types.TermType.COLUMN_REF, join.QueryExpression.EvalExpression.RightTerm.Type);

            lanravan.QueryExpression where = pb.WhereExpression;
            Assert.Equal(lanravan.QueryExpression.Types.ExpressionType.BOOLEAN, where.Type);
            Assert.Equal("AND", where.BooleanExpression.BooleanOperation);
            lanravan.EvalExpression status = where.BooleanExpression.LeftExpression.EvalExpression;
            Assert.Equal("Status", status.LeftRef.ColumnName);
            // The operator is carried as its symbol text, "=".
            Assert.Equal("=", status.EvalExpression_);
            Assert.Equal("Open", status.RightTerm.Value.ValueString);
            Assert.Equal(2, where.BooleanExpression.RightExpression.EvalExpression.RightTerm.Value.ValueInt);

            Assert.Equal(lanravan.OrderTerm.Types.Order.DESC, pb.GetOrderTerm(0).Direction);
            Assert.Equal(10, pb.LimitClause.Limit);
            Assert.Equal(20, pb.LimitClause.Offset);
        }

        [Fact]
        public void QueryWithJoinWhereOrderAndLimitToVQL()
        {
            // The expected text shows the rendering rules: sources are listed with their aliases,
            // each boolean and comparison is wrapped in parentheses, strings are quoted and
            // integers are bare.
            Assert.Equal(
                "IN FIRM 00000000-0000-0000-0000-0000000000f1 SOURCES " + issues + " i, " + comments + " c"
                + " SELECT COLUMNS i.Summary, c.Text FROM i LEFT JOIN c ON c.ParentId = i.InstanceId"
                + " WHERE ((i.Status = 'Open') AND (i.Priority > 2)) ORDER BY i.Opened DESC LIMIT 10 OFFSET 20",
                openIssuesWithComments().ToVQL());
        }

        [Fact]
        public void CrossJoinToVQL()
        {
            var query = new RecordTableQuery();
            query.FirmId = new Guid("00000000-0000-0000-0000-0000000000f1");
            query.From("i", issues).Select(new List<ColumnVar> { new ColumnRef("Summary", "i") }).CrossJoin("c", comments);
            Assert.Contains(" FROM i CROSS JOIN c", query.ToVQL());
        }

        [Fact]
        public void NumbersInVQLKeepTheirDecimalPointInAnyCulture()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                // de-DE writes 1.5 as "1,5", so formatting that followed the culture would change
                // the decimal point and blur the comma between list items.
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                Assert.Equal("1.5, 2", new NumericList { 1.5, 2 }.ToVQL());
                Assert.Equal("2.5", new Value<double>(2.5).ToVQL());
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ValueOfUnsupportedTypeIsRefused()
        {
            // short is not one of the value types that ToEvalTermProtobuf converts, so the call
            // throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => new Value<short>(3).ToEvalTermProtobuf());
        }
    }
}
