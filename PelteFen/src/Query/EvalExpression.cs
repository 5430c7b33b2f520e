/*
 * Represents one comparison of a column against a right-hand term, such as a value, a column or a
 * list. Each operator maps to a fixed text token. That token is used in the query text and also as
 * the operator field of the protobuf message, so changing a token changes what is sent.
 */
using System;
using Google.ProtocolBuffers;
using lanravan;

namespace PelteFen.Query { 
   public class EvalExpression : QueryExpression { 
   
      public enum Operator { EQUALS, NOT_EQUALS, GREATER_THAN, GREATER_THAN_OR_EQUAL,
         LESS_THAN, LESS_THAN_OR_EQUAL, LIKE, NOT_LIKE, IN, NOT_IN, IS, IS_NOT };
      
      private static readonly string EQUALS = "=";
      private static readonly string NOT_EQUALS = "!=";
      private static readonly string GREATER_THAN = ">";
      private static readonly string GREATER_THAN_OR_EQUAL = ">=";
      private static readonly string LESS_THAN = "<";
      private static readonly string LESS_THAN_OR_EQUAL = "<=";
      private static readonly string LIKE = "LIKE";
      private static readonly string NOT_LIKE = "NOT LIKE";
      private static readonly string IN = "IN";
      private static readonly string NOT_IN = "NOT IN";
      private static readonly string IS = "IS";
      private static readonly string IS_NOT = "IS NOT";
      
      /// <summary>
      /// A value outside the declared enum members falls to the default branch and yields an empty
      /// string.
      /// </summary>
      private static string operatorToString(Operator op) { 
         switch (op) { 
            case Operator.EQUALS:
               return EQUALS;
            case Operator.NOT_EQUALS:
               return NOT_EQUALS;
            case Operator.GREATER_THAN:
               return GREATER_THAN;
            case Operator.GREATER_THAN_OR_EQUAL:
               return GREATER_THAN_OR_EQUAL;
            case Operator.LESS_THAN:
               return LESS_THAN;
            case Operator.LESS_THAN_OR_EQUAL:
               return LESS_THAN_OR_EQUAL;
            case Operator.LIKE:
               return LIKE;
            case Operator.NOT_LIKE:
               return NOT_LIKE;
            case Operator.IN:
               return IN;
            case Operator.NOT_IN:
               return NOT_IN;
            case Operator.IS:
               return IS;
            case Operator.IS_NOT:
               return IS_NOT;
            default:
               return string.Empty;
         }
      }

      public ColumnRef LeftVar { get; private set; }
      public Operator Eval { get; private set; }
      public IEvalTerm RightTerm { get; private set; }

      public EvalExpression(ColumnRef leftVar, Operator eval, IEvalTerm rightTerm) { 
         LeftVar = leftVar;
         Eval = eval;
         RightTerm = rightTerm;
      }
      
      /// <summary>
      /// Wraps the whole comparison in parentheses, using each part's own ToString. Unlike ToVQL,
      /// it adds no parentheses around list terms.
      /// </summary>
      public override string ToString() {
         return String.Format("({0} {1} {2})",LeftVar, operatorToString(Eval), RightTerm);
      }
      
      /// <summary>
      /// Puts parentheses around in-list right terms. For example, ColumnRef("Id") with Operator.IN
      /// and a GuidList holding g1 and g2 renders as "Id IN (g1, g2)". Other terms are inserted
      /// bare: NullValue with Operator.IS gives "Id IS NULL".
      /// </summary>
      public override string ToVQL() {
         string expString;
         if (RightTerm is IInRightExpression) { 
            expString = "(" + RightTerm.ToVQL() + ")";
         } else {
            expString = RightTerm.ToVQL();
         }
         return String.Format("{0} {1} {2}",LeftVar, operatorToString(Eval), expString);
      }
           
      /// <summary>
      /// Builds the inner EvalExpression message from the left column, the operator text and the
      /// right term, then wraps it in a QueryExpression tagged EVAL.
      /// </summary>
      internal override lanravan.QueryExpression ToQueryExpressionProtobuf() {
         lanravan.QueryExpression.Builder queryExpressionBuilder =  new lanravan.QueryExpression.Builder() { 
            Type = lanravan.QueryExpression.Types.ExpressionType.EVAL
         };
         lanravan.EvalExpression.Builder exprBuilder = new lanravan.EvalExpression.Builder();
         exprBuilder.LeftRef = LeftVar.ToColumnRefProtobuf();
         exprBuilder.EvalExpression_ = operatorToString(Eval);
         exprBuilder.RightTerm = RightTerm.ToEvalTermProtobuf();
         queryExpressionBuilder.EvalExpression = exprBuilder.Build();
         return queryExpressionBuilder.Build();
      }
   }
}
