/*
 * A query type that can stand as an IN right-hand term. Its protobuf conversion builds an
 * InRightExpression with no fields set, and its query text is empty.
 */
using System;
using lanravan;

namespace PelteFen.Query { 
   public class ListQuery : RaldevanQuery, IInRightExpression, IEvalTerm {
      public EvalTerm ToEvalTermProtobuf() { 
         return new EvalTerm.Builder() { 
            Type = EvalTerm.Types.TermType.IN_RIGHT_EXPRESSION,
            InRightExpression = ToInRightExpressionProtobuf()
         }.Build();
      }
      
      public InRightExpression ToInRightExpressionProtobuf() { 
         return new InRightExpression.Builder().Build();
      }
      
      public String ToVQL() {
         return string.Empty;
      }
   }  
}
