/*
 * A list of strings that can serve as an IN right-hand term. It converts to protobuf as an
 * EvalTerm wrapping an InRightExpression tagged STRING_LIST, with the strings in list order.
 */
using System;
using System.Text;
using System.Collections.Generic;
using lanravan;

namespace PelteFen.Query { 
   public class StringList : List<string>, IInRightExpression, IEvalTerm {
      public EvalTerm ToEvalTermProtobuf() { 
         return new EvalTerm.Builder() { 
            Type = EvalTerm.Types.TermType.IN_RIGHT_EXPRESSION,
            InRightExpression = ToInRightExpressionProtobuf()
         }.Build();
      }
      public StringListExpression ToStringListProtobuf() { 
         StringListExpression.Builder strListBuilder = new StringListExpression.Builder();              
         strListBuilder.AddRangeString(this);
         return strListBuilder.Build();               
      }
      public InRightExpression ToInRightExpressionProtobuf() { 
         return new InRightExpression.Builder() { 
            Type = InRightExpression.Types.RightExpressionType.STRING_LIST,
            Strings = ToStringListProtobuf()
         }.Build();
      }
      /// <summary>
      /// Joins the items unchanged with ", " and adds no quotes, so {"a", "b"} gives "a, b". An
      /// empty list gives an empty string.
      /// </summary>
      public String ToVQL() {
         StringBuilder sb = new StringBuilder();
         List<string>.Enumerator enumerator = GetEnumerator();
         if (enumerator.MoveNext()) { 
            sb.Append(enumerator.Current);
            while (enumerator.MoveNext()) { 
               sb.Append(", ");
               sb.Append(enumerator.Current);
            }
         }
         return sb.ToString();
      }
   }
}
