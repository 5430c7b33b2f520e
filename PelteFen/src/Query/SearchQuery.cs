/*
 * Pairs a guid with a search string and serves as an IN right-hand term. Both values go into a
 * SearchQuery message inside an InRightExpression tagged SEARCH_QUERY, while the query text is
 * empty.
 */
using System;
using lanravan;

namespace PelteFen.Query { 
   
   public class SearchQuery : RaldevanQuery, IInRightExpression, IEvalTerm { 
      public System.Guid Guid { get; private set; } 
      public string String { get; private set; }
      /// <summary>
      /// Both values are set only here, since the properties have private setters.
      /// </summary>
      public SearchQuery(System.Guid id, string aString) { 
         Guid = id;
         String = aString;
      }
      public EvalTerm ToEvalTermProtobuf() { 
         return new EvalTerm.Builder() { 
            Type = EvalTerm.Types.TermType.IN_RIGHT_EXPRESSION,
            InRightExpression = ToInRightExpressionProtobuf()
         }.Build();
      }
      public InRightExpression ToInRightExpressionProtobuf() { 
         return new InRightExpression.Builder() { 
            Type = InRightExpression.Types.RightExpressionType.SEARCH_QUERY,
            SearchQuery = ToSearchQueryProtobuf()
         }.Build();
      }
      private lanravan.SearchQuery ToSearchQueryProtobuf() {
         return new lanravan.SearchQuery.Builder() { 
            Id = lanravan.Guid.Convert(Guid),
            String = String
         }.Build();
      }

      public String ToVQL() { 
         return string.Empty;
      }
   } 
}
