/*
 * A list of doubles that can serve as an IN right-hand term. It converts to protobuf as an
 * EvalTerm wrapping an InRightExpression tagged NUMERIC_LIST, whose NumericListExpression receives
 * the numbers in list order.
 */
using System;
using System.Text;
using System.Globalization;
using System.Collections.Generic;
using lanravan;

namespace PelteFen.Query { 
   public class NumericList : List<double>, IInRightExpression, IEvalTerm {
      public EvalTerm ToEvalTermProtobuf() { 
         return new EvalTerm.Builder() { 
            Type = EvalTerm.Types.TermType.IN_RIGHT_EXPRESSION,
            InRightExpression = ToInRightExpressionProtobuf()
         }.Build();
      }
      public NumericListExpression ToNumericListProtobuf() { 
         NumericListExpression.Builder numListBuilder = new NumericListExpression.Builder();              
         numListBuilder.AddRangeDouble(this);
         return numListBuilder.Build();               
      }
      public InRightExpression ToInRightExpressionProtobuf() { 
         return new InRightExpression.Builder() { 
            Type = InRightExpression.Types.RightExpressionType.NUMERIC_LIST,
            Numbers = ToNumericListProtobuf()
         }.Build();
      }
      /// <summary>
      /// Formats each number with the invariant culture, so the decimal point stays a dot under any
      /// current culture: {1.5, 2} gives "1.5, 2" rather than "1,5, 2". An empty list gives an
      /// empty string.
      /// </summary>
      public String ToVQL() {
         StringBuilder sb = new StringBuilder();
         List<double>.Enumerator enumerator = GetEnumerator();
         if (enumerator.MoveNext()) { 
            sb.Append(enumerator.Current.ToString(CultureInfo.InvariantCulture));
            while (enumerator.MoveNext()) { 
               sb.Append(", ");
               sb.Append(enumerator.Current.ToString(CultureInfo.InvariantCulture));
            }
         }
         return sb.ToString();
      }
   }
}
