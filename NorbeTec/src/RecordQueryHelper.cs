using System;
using System.Collections.Generic;
using System.Linq;

namespace NorbeTec
{
    /// <summary>
    /// Helper functions to create proto buffer query objects
    /// </summary>
    public class RecordQueryHelper
    {

        /// <summary>
        /// Escape single quotes by doubling the single quote. This cleans
        /// a string for a SQL statement.
        /// </summary>
        /// <param name="str">The String</param>
        /// <returns>Finished string with escaped characters</returns>
        private static String cleanString(String str)
        {
            return str.Replace("'", "''");
        }

        /// <summary>
        /// Create a query particle that tests if a given field matches a string.
        /// </summary>
        /// <param name="matchStr">The string to test against.</param>
        /// <param name="fmd">
        /// Metadata describing the field to query against. The metadata describes 
        /// the table and column of the field. Pass a null to test against any field.
        /// </param>
        /// <returns>The query particle</returns>
        public static lanravan.QueryParticle.Builder CreateStringMatchParticle(string matchStr, lanravan.FieldMetadata fmd)
        {
            if (String.IsNullOrEmpty(matchStr))
            {
                return CreateNullMatchParticle(fmd);
            }

            lanravan.QueryParticle.Builder newQueryParticle = lanravan.QueryParticle.CreateBuilder();
            lanravan.Field.Builder field = lanravan.Field.CreateBuilder();

            field.ValueString = cleanString(matchStr);

            newQueryParticle.Field = field.Build();
            newQueryParticle.FieldType = fmd;
            newQueryParticle.EvalType = lanravan.QueryParticle.Types.EvalType.EQUALS;

            return newQueryParticle;
        }

        /// <summary>
        /// Create a query particle to see if a field's string value does
        /// not match the given string.
        /// </summary>
        /// <param name="matchStr">The string to test against.</param>
        /// <param name="fmd">
        /// Metadata describing the field to query against. The metadata describes 
        /// the node and the table and column of the field. Pass a null to test against any field.
        /// </param>
        /// <returns>The query particle</returns>
        public static lanravan.QueryParticle.Builder CreateStringNotMatchParticle(string matchStr, lanravan.FieldMetadata fmd)
        {
            if (String.IsNullOrEmpty(matchStr))
            {
                return CreateNullNotMatchParticle(fmd);
            }

            lanravan.QueryParticle.Builder newQueryParticle = lanravan.QueryParticle.CreateBuilder();
            lanravan.Field.Builder field = lanravan.Field.CreateBuilder();

            field.ValueString = cleanString(matchStr);

            newQueryParticle.Field = field.Build();
            newQueryParticle.FieldType = fmd;
            newQueryParticle.EvalType = lanravan.QueryParticle.Types.EvalType.NOT_EQUALS;

            return newQueryParticle;
        }

        /// <summary>
        /// Create a query particle to see if an integer field matches a given value.
        /// </summary>
        /// <param name="matchInt">The integer to test against</param>
        /// <param name="fmd">
        /// Metadata describing the field to query against. The metadata describes 
        /// the node and the table and column of the field. Pass a null to test against any field.
        /// </param>
        /// <returns></returns>
        public static lanravan.QueryParticle.Builder CreateIntMatchParticle(int matchInt, lanravan.FieldMetadata fmd)
        {

            lanravan.QueryParticle.Builder newQueryParticle = lanravan.QueryParticle.CreateBuilder();
            lanravan.Field.Builder field = lanravan.Field.CreateBuilder();

            field.ValueInt = matchInt;

            newQueryParticle.Field = field.Build();
            newQueryParticle.FieldType = fmd;
            newQueryParticle.EvalType = lanravan.QueryParticle.Types.EvalType.EQUALS;

            return newQueryParticle;
        }

        /// <summary>
        /// Create a query particle to see if a given integer field does not 
        /// match a given value
        /// </summary>
        /// <param name="matchInt">The integer value for the field is tested against</param>
        /// <param name="fmd">
        /// Metadata describing the field to query against. The metadata describes 
        /// the node and the table and column of the field. Pass a null to test against any field.
        /// </param>
        /// <returns>The query particle</returns>
        public static lanravan.QueryParticle.Builder CreateIntNotMatchParticle(int matchInt, lanravan.FieldMetadata fmd)
        {

            lanravan.QueryParticle.Builder newQueryParticle = lanravan.QueryParticle.CreateBuilder();
            lanravan.Field.Builder field = lanravan.Field.CreateBuilder();

            field.ValueInt = matchInt;

            newQueryParticle.Field = field.Build();
            newQueryParticle.FieldType = fmd;
            newQueryParticle.EvalType = lanravan.QueryParticle.Types.EvalType.NOT_EQUALS;

            return newQueryParticle;
        }

        /// <summary>
        /// Create a query particle to see if a field's guid value matches a given guid.
        /// </summary>
        /// <param name="matchGuid">The guid the field is tested against.</param>
        /// <param name="fmd">
        /// Metadata describing the field to query against. The metadata describes 
        /// the node and the table and column of the field. Pass a null to test against any field.
        /// </param>
        /// <returns>The query particle</returns>
        public static lanravan.QueryParticle.Builder CreateGuidMatchParticle(System.Guid matchGuid, lanravan.FieldMetadata fmd)
        {

            lanravan.QueryParticle.Builder newQueryParticle = lanravan.QueryParticle.CreateBuilder();
            lanravan.Field.Builder field = lanravan.Field.CreateBuilder();

            field.ValueGuid = lanravan.Guid.Convert(matchGuid);

            newQueryParticle.Field = field.Build();
            newQueryParticle.FieldType = fmd;
            newQueryParticle.EvalType = lanravan.QueryParticle.Types.EvalType.EQUALS;

            return newQueryParticle;
        }

        /// <summary>
        /// Create a query particle to test and see if a given field is null.
        /// </summary>
        /// <param name="fmd">
        /// Metadata describing the field to query against. The metadata describes 
        /// the node and the table and column of the field. Pass a null to test against any field.
        /// </param>
        /// <returns>The query particle</returns>
        public static lanravan.QueryParticle.Builder CreateNullMatchParticle(lanravan.FieldMetadata fmd)
        {

            lanravan.QueryParticle.Builder newQueryParticle = lanravan.QueryParticle.CreateBuilder();
            lanravan.Field.Builder field = lanravan.Field.CreateBuilder();

            newQueryParticle.Field = field.Build();
            newQueryParticle.FieldType = fmd;
            newQueryParticle.EvalType = lanravan.QueryParticle.Types.EvalType.EQUALS;

            return newQueryParticle;
        }

        /// <summary>
        /// Create a query particle to test and see if a given field is not null.
        /// </summary>
        /// <param name="fmd">
        /// Metadata describing the field to query against. The metadata describes 
        /// the node and the table and column of the field. Pass a null to test against any field.
        /// </param>
        /// <returns>The query particle</returns>
        public static lanravan.QueryParticle.Builder CreateNullNotMatchParticle(lanravan.FieldMetadata fmd)
        {

            lanravan.QueryParticle.Builder newQueryParticle = lanravan.QueryParticle.CreateBuilder();
            lanravan.Field.Builder field = lanravan.Field.CreateBuilder();

            newQueryParticle.Field = field.Build();
            newQueryParticle.FieldType = fmd;
            newQueryParticle.EvalType = lanravan.QueryParticle.Types.EvalType.NOT_EQUALS;

            return newQueryParticle;
        }

        /// <summary>
        /// Create a query particle that tests if a given field satisfies a tests against a single date.
        /// </summary>
        /// <param name="date">The date to test against.</param>
        /// <param name="evalType">An inequaility test type (i.e. &lt;, &lt;=, &gt;, &gt;=)</param>
        /// <param name="fmd">
        /// Metadata describing the field to query against. The metadata describes 
        /// the node and the table and column of the field. Pass a null to test against any field.
        /// </param>
        /// <returns>The query particle</returns>
        public static lanravan.QueryParticle.Builder CreateSingleDateParticle(DateTime date, lanravan.QueryParticle.Types.EvalType evalType, lanravan.FieldMetadata fmd)
        {
            lanravan.QueryParticle.Builder newQueryParticle = lanravan.QueryParticle.CreateBuilder();
            lanravan.Field.Builder field = lanravan.Field.CreateBuilder();

            field.ValueTimestamp = lanravan.DateTime.Convert(date);

            newQueryParticle.Field = field.Build();
            newQueryParticle.FieldType = fmd;
            newQueryParticle.EvalType = evalType;

            return newQueryParticle;
        }

        /// <summary>
        /// Create a query particle that tests if a given field satisfies a inequality test for two dates.
        /// </summary>
        /// <param name="date1">First date to test</param>
        /// <param name="evalType1">An inequailty test type to test with the first date (i.e. &lt;, &lt;=, &gt;, &gt;=)</param>
        /// <param name="date2">Second date to test</param>
        /// <param name="evalType2">An inequaility test type to test with the second date (i.e. &lt;, &lt;=, &gt;, &gt;=)</param>
        /// <param name="fmd">
        /// Metadata describing the field to query against. The metadata describes 
        /// the node and the table and column of the field. Pass a null to test against any field.
        /// </param>
        /// <returns>The query particle</returns>
        public static lanravan.QueryParticle.Builder CreateDateRangeParticle(DateTime date1, lanravan.QueryParticle.Types.EvalType evalType1,
            DateTime date2, lanravan.QueryParticle.Types.EvalType evalType2, lanravan.FieldMetadata fmd)
        {
            lanravan.QueryParticle.Builder newQueryParticle = lanravan.QueryParticle.CreateBuilder();

            {
                lanravan.Field.Builder field = lanravan.Field.CreateBuilder();

                field.ValueTimestamp = lanravan.DateTime.Convert(date1);

                newQueryParticle.Field = field.Build();
                newQueryParticle.FieldType = fmd;
                newQueryParticle.EvalType = evalType1;
            }

            lanravan.QueryParticle.Builder newQueryParticle2 = lanravan.QueryParticle.CreateBuilder();

            {
                lanravan.Field.Builder field = lanravan.Field.CreateBuilder();

                field.ValueTimestamp = lanravan.DateTime.Convert(date2);

                newQueryParticle2.Field = field.Build();
                newQueryParticle2.FieldType = fmd;
                newQueryParticle2.EvalType = evalType2;
            }

            return CreateQueryParticleAND(newQueryParticle, newQueryParticle2);
        }

        // logical ands and ors
        /// <summary>
        /// Create an AND query particle from two given query particles
        /// </summary>
        /// <param name="qpbLeft">The left particle of the AND query</param>
        /// <param name="qpbRight">The right particle of the AND query</param>
        /// <returns>The query particle</returns>
        public static lanravan.QueryParticle.Builder CreateQueryParticleAND(lanravan.QueryParticle.Builder qpbLeft, lanravan.QueryParticle.Builder qpbRight)
        {
            return CreateQueryParticle(qpbLeft, qpbRight, lanravan.QueryParticle.Types.BoolType.AND);
        }

        /// <summary>
        /// Create an OR query particle from two given query particles
        /// </summary>
        /// <param name="qpbLeft">The left particle of the OR query</param>
        /// <param name="qpbRight">The right particle of the OR query</param>
        /// <returns>The query particle</returns>
        public static lanravan.QueryParticle.Builder CreateQueryParticleOR(lanravan.QueryParticle.Builder qpbLeft, lanravan.QueryParticle.Builder qpbRight)
        {
            return CreateQueryParticle(qpbLeft, qpbRight, lanravan.QueryParticle.Types.BoolType.OR);
        }

        /// <summary>
        /// Root function to create a query particle from two other query particles and 
        /// a given boolean operator (AND or OR).
        /// </summary>
        /// <param name="qpbLeft">The left particle of the query</param>
        /// <param name="qpbRight">The right particle of the query</param>
        /// <param name="booleanOp">The boolean operator (AND or OR) to join the two sides of the query</param>
        /// <returns>The query particle</returns>
        private static lanravan.QueryParticle.Builder CreateQueryParticle(lanravan.QueryParticle.Builder qpbLeft,
            lanravan.QueryParticle.Builder qpbRight, lanravan.QueryParticle.Types.BoolType booleanOp)
        {
            lanravan.QueryParticle.Builder newQueryParticle = lanravan.QueryParticle.CreateBuilder();

            newQueryParticle.LeftParticle = qpbLeft.Build();
            newQueryParticle.RightParticle = qpbRight.Build();
            newQueryParticle.ParticleType = lanravan.QueryParticle.Types.ParticleType.BOOLEAN;
            newQueryParticle.BooleanOp = booleanOp;

            return newQueryParticle;
        }

        /// <summary>
        /// Create an OR query particle from a list of query particles. The individual particles will be OR'ed
        /// together in order (i.e. 1 OR 2 OR 3...).
        /// </summary>
        /// <param name="qpList">The list of query particles to OR together.</param>
        /// <returns>The query particle</returns>
        public static lanravan.QueryParticle.Builder CreateQueryParticleOR(List<lanravan.QueryParticle.Builder> qpList)
        {
            return CreateQueryParticle(qpList, lanravan.QueryParticle.Types.BoolType.OR);
        }

        /// <summary>
        /// Create an AND query particle from a list of query particles. The individual particles will be AND'ed
        /// together in they order in the list (i.e. 1 AND 2 AND 3...).
        /// </summary>
        /// <param name="qpList">The list of query particles to AND together.</param>
        /// <returns>The query particle</returns>
        public static lanravan.QueryParticle.Builder CreateQueryParticleAND(List<lanravan.QueryParticle.Builder> qpList)
        {
            return CreateQueryParticle(qpList, lanravan.QueryParticle.Types.BoolType.AND);
        }

        /// <summary>
        /// Root method to join queries in a list with a given boolean operator.
        /// </summary>
        /// <param name="qpList">The list to join together</param>
        /// <param name="booleanOp">The boolean operator to use to join the elements</param>
        /// <returns>The joined query particle</returns>
        private static lanravan.QueryParticle.Builder CreateQueryParticle(List<lanravan.QueryParticle.Builder> qpList, lanravan.QueryParticle.Types.BoolType booleanOp)
        {
            if (qpList.Count == 0)
            {
                return null;
            }
            if (qpList.Count == 1)
            {
                return qpList[0];
            }
            if (qpList.Count == 2)
            {
                return CreateQueryParticle(qpList[0], qpList[1], booleanOp);
            }

            lanravan.QueryParticle.Builder qpbTotal = CreateQueryParticle(qpList[0], qpList[1], booleanOp); // intialize

            for (int i = 2; i < qpList.Count; i++)
            {
                qpbTotal = CreateQueryParticle(qpbTotal, qpList[i], booleanOp);
            }

            return qpbTotal;
        }


        // full query helper methods
        /// <summary>
        /// Create a record query that selects all the records in a given table
        /// </summary>
        /// <param name="tableId">The id of the table to select all records from</param>
        /// <returns>The full record query</returns>
        public static lanravan.RecordQuery.Builder CreateSelectAllQuery(Guid tableId)
        {
            return CreateRecordQuery(null, tableId);
        }

        /// <summary>
        /// Create a record query that checks a field to see if it matches a given string
        /// </summary>
        /// <param name="matchStr">The value that the field must match</param>
        /// <param name="fmd">
        /// Metadata describing the field to query against. The metadata describes 
        /// the node and the table and column of the field. Pass a null to test against any field.
        /// </param>
        /// <param name="tableId">The id of the table to search in</param>
        /// <returns>The full record query</returns>
        public static lanravan.RecordQuery.Builder CreateStringMatchQuery(string matchStr, lanravan.FieldMetadata fmd, Guid tableId)
        {
            return CreateRecordQuery(CreateStringMatchParticle(matchStr, fmd), tableId);
        }

        /// <summary>
        /// Create a record query that checks a guid field to see if it matches a given guid
        /// </summary>
        /// <param name="matchGuid">The guid the field must match</param>
        /// <param name="fmd">
        /// Metadata describing the field to query against. The metadata describes 
        /// the node and the table and column of the field. Pass a null to test against any field.
        /// </param>
        /// <param name="tableId">The id of the table to search in</param>
        /// <returns>The full record query</returns>
        public static lanravan.RecordQuery.Builder CreateGuidMatchQuery(Guid matchGuid, lanravan.FieldMetadata fmd, Guid tableId)
        {
            return CreateRecordQuery(CreateGuidMatchParticle(matchGuid, fmd), tableId);
        }

        /// <summary>
        /// Root method to create a record query from a query particle and an id of the table
        /// to execute the query on.
        /// </summary>
        /// <param name="qpb">The query particle to apply to the query. Pass in null for a full select.</param>
        /// <param name="tableId">The id of the table to search in</param>
        /// <returns>The full record query</returns>
        public static lanravan.RecordQuery.Builder CreateRecordQuery(lanravan.QueryParticle.Builder qpb, Guid tableId)
        {

            lanravan.RecordQuery.Builder builder = lanravan.RecordQuery.CreateBuilder();

            builder.TableId = lanravan.Guid.Convert(tableId);
            if (qpb != null)
            {
                builder.Particle = qpb.Build();
            }

            return builder;
        }

        /// <summary>
        /// Create a query particle to see a field's value is in a given list of values.
        /// </summary>
        /// <param name="inList">The values the field is tested against</param>
        /// <param name="fmd">
        /// Metadata describing the field to query against. The metadata describes 
        /// the node and the table and column of the field. Pass a null to test against any field.
        /// </param>
        /// <returns>The query particle</returns>
        public static lanravan.QueryParticle.Builder CreateFieldInListQueryParticle(lanravan.FieldValues inList, lanravan.FieldMetadata fmd)
        {
            lanravan.QueryParticle.Builder newQueryParticle = lanravan.QueryParticle.CreateBuilder();
            newQueryParticle.ParticleType = lanravan.QueryParticle.Types.ParticleType.EVAL;
            newQueryParticle.FieldType = fmd;
            newQueryParticle.EvalType = lanravan.QueryParticle.Types.EvalType.IN_CLAUSE;
            newQueryParticle.RightInList = inList;

            return newQueryParticle;
        }

        public static PelteFen.Query.QueryExpression CreateDateRangeExpression(DateTime date1, PelteFen.Query.EvalExpression.Operator evalType1,
            DateTime date2, PelteFen.Query.EvalExpression.Operator evalType2,
            PelteFen.Query.ColumnRef columnRef, params PelteFen.Query.ColumnRef[] moreColumnRefs)
        {
            var boolExpressions = new PelteFen.Query.ColumnRef[] { columnRef }
                .Concat(moreColumnRefs)
                .Select(column => CreateDateRangeExpression(date1, evalType1, date2, evalType2, column));
            if (boolExpressions.Count() > 1){
                return CreateBoolExpressionOR(boolExpressions.ElementAt(0), boolExpressions.ElementAt(1), boolExpressions.Skip(2).ToArray());
            } else {
                return boolExpressions.ElementAt(0);
            }
        }

        public static PelteFen.Query.QueryExpression CreateDateRangeExpression(DateTime date1, PelteFen.Query.EvalExpression.Operator evalType1,
            DateTime date2, PelteFen.Query.EvalExpression.Operator evalType2,
            PelteFen.Query.ColumnRef columnRef)
        {
            var first = CreateDateMatchExpression(date1, evalType1, columnRef);
            var second = CreateDateMatchExpression(date2, evalType2, columnRef);
            return CreateBoolExpressionAND(first, second);
        }

        public static PelteFen.Query.QueryExpression CreateDateMatchExpression(DateTime date, PelteFen.Query.EvalExpression.Operator evalType, PelteFen.Query.ColumnRef columnRef)
        {
            return new PelteFen.Query.EvalExpression(columnRef, evalType, new PelteFen.Query.Value<DateTime>(date));
        }

        public static PelteFen.Query.QueryExpression CreateStringEqualsExpression(String value, PelteFen.Query.ColumnRef columnRef, params PelteFen.Query.ColumnRef[] moreColumnRefs)
        {
            return CreateMatchExpression(PelteFen.Query.EvalExpression.Operator.EQUALS, new PelteFen.Query.Value<string>(value), columnRef, moreColumnRefs);
        }

        public static PelteFen.Query.QueryExpression CreateStringNotEqualsExpression(String value, PelteFen.Query.ColumnRef columnRef, params PelteFen.Query.ColumnRef[] moreColumnRefs)
        {
            return CreateMatchExpression(PelteFen.Query.EvalExpression.Operator.NOT_EQUALS, new PelteFen.Query.Value<string>(value), columnRef, moreColumnRefs);
        }

        private static PelteFen.Query.QueryExpression CreateMatchExpression(PelteFen.Query.EvalExpression.Operator op, PelteFen.Query.IEvalTerm value, PelteFen.Query.ColumnRef columnRef, params PelteFen.Query.ColumnRef[] moreColumnRefs)
        {
            var refs = new PelteFen.Query.ColumnRef[] { columnRef }.Concat(moreColumnRefs);
            var exprs = refs.Select(refName => new PelteFen.Query.EvalExpression(refName, op, value));
            if (refs.Count() > 1){
                return CreateBoolExpression(PelteFen.Query.BoolExpression.Operator.OR, exprs.ElementAt(0), exprs.ElementAt(1), exprs.Skip(2).ToArray());
            } else {
                return exprs.ElementAt(0);
            }
        }

        public static PelteFen.Query.QueryExpression CreateBoolExpressionAND(PelteFen.Query.QueryExpression left, PelteFen.Query.QueryExpression right, params PelteFen.Query.QueryExpression[] more)
        {
            return CreateBoolExpression(PelteFen.Query.BoolExpression.Operator.AND, left, right, more);
        }

        public static PelteFen.Query.QueryExpression CreateBoolExpressionOR(PelteFen.Query.QueryExpression left, PelteFen.Query.QueryExpression right, params PelteFen.Query.QueryExpression[] more)
        {
            return CreateBoolExpression(PelteFen.Query.BoolExpression.Operator.OR, left, right, more);
        }

        private static PelteFen.Query.BoolExpression CreateBoolExpression(PelteFen.Query.BoolExpression.Operator op, PelteFen.Query.QueryExpression left, PelteFen.Query.QueryExpression right, params PelteFen.Query.QueryExpression[] more)
        {
            var e = new PelteFen.Query.BoolExpression(left, op, right);
            if (more.Any())
            {
                return CreateBoolExpression(op, e, more[0], more.Skip(1).ToArray());
            } else {
                return e;
            }
        }

        public static PelteFen.Query.QueryExpression CreateBoolExpression(PelteFen.Query.BoolExpression.Operator op, IEnumerable<PelteFen.Query.QueryExpression> expressions)
        {
            if (!expressions.Any())
            {
                return null;
            }
            if (expressions.Count() == 1)
            {
                return expressions.ElementAt(0);
            }

            var exs = new List<PelteFen.Query.QueryExpression> { new PelteFen.Query.BoolExpression(expressions.ElementAt(0), op, expressions.ElementAt(1)) };
            exs.AddRange(expressions.Skip(2));
            return CreateBoolExpression(op, exs);
        }
    }
}
