/*
 * A list of guids that can serve as the right-hand side of an IN comparison. Its protobuf form
 * nests three levels: an EvalTerm tagged IN_RIGHT_EXPRESSION, an InRightExpression tagged
 * GUID_LIST, and a GuidListExpression holding each converted guid in list order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using lanravan;

namespace PelteFen.Query { 
   public class GuidList : List<System.Guid>, IInRightExpression, IEvalTerm {
      public EvalTerm ToEvalTermProtobuf() { 
         return new EvalTerm.Builder() { 
            Type = EvalTerm.Types.TermType.IN_RIGHT_EXPRESSION,
            InRightExpression = ToInRightExpressionProtobuf()
         }.Build();
      }
      public GuidListExpression ToGuidListProtobuf() { 
         GuidListExpression.Builder guidListBuilder = new GuidListExpression.Builder();              
         guidListBuilder.AddRangeGuid(ConvertAll(delegate(System.Guid guid) {
            return lanravan.Guid.Convert(guid);
         }));
         return guidListBuilder.Build();               
      }
      public InRightExpression ToInRightExpressionProtobuf() { 
         return new InRightExpression.Builder() { 
            Type = InRightExpression.Types.RightExpressionType.GUID_LIST,
            Guids = ToGuidListProtobuf()
         }.Build();
      }
      /// <summary>
      /// Joins the guids in their default text form, writing ", " only before the second and later
      /// items. An empty list yields an empty string.
      /// </summary>
      public String ToVQL() {
         StringBuilder sb = new StringBuilder();
         List<System.Guid>.Enumerator enumerator = GetEnumerator();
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
