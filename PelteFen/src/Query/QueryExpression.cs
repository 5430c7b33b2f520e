/*
 * Abstract base for query conditions that convert to protobuf and to query text.
 */
using lanravan;

namespace PelteFen.Query { 
   public abstract class QueryExpression { 
      internal abstract lanravan.QueryExpression ToQueryExpressionProtobuf();
      public abstract string ToVQL();
   }
}
