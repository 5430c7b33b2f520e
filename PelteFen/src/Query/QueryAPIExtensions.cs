/*
 * Declares contracts for running a record table query asynchronously with cancellation, and for
 * query terms that convert to protobuf messages or VQL text.
 */
using System.Threading.Tasks;
using System.Threading;

namespace PelteFen.Query
{
    public interface IQueryResolver {
            Task<RecordTableQueryResult> QueryAsync(RecordTableQuery theQuery,
                                                   CancellationToken token);
    }
    public interface IEvalTerm { 
           lanravan.EvalTerm ToEvalTermProtobuf();
           string ToVQL();
    }
    public interface IInRightExpression : IEvalTerm {
        lanravan.InRightExpression ToInRightExpressionProtobuf();
    }
}
