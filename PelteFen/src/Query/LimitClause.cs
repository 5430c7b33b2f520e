/*
 * Holds a row limit and an optional offset, and renders them as query text or as a protobuf
 * LimitClause. The With methods change this instance and return it for chaining.
 */
using lanravan;
using Google.ProtocolBuffers;

namespace PelteFen.Query {
   public class LimitClause {
      public int Limit { get; private set; } 
      public int? Offset { get; private set; }
      
      /// <summary>
      /// Leaves Limit at 0 and Offset null until they are set.
      /// </summary>
      public LimitClause() { 
      }
      
      public LimitClause(int limit, int? offset = null) { 
         Limit = limit;
         Offset = offset;
      }
      
      public LimitClause WithLimit(int limit) {
         Limit = limit;
         return this;
      }

      public LimitClause WithOffset(int offset) {
         Offset = offset;
         return this;
      }
      
      public string toString() {
         return "LIMIT " + Limit + (Offset.HasValue ? " OFFSET " + Offset : ""); 
      }
      
      /// <summary>
      /// An offset with no value is left unset in the message rather than sent as 0.
      /// </summary>
      internal lanravan.LimitClause ToProtobuf() {
         lanravan.LimitClause.Builder lb = new lanravan.LimitClause.Builder();
         lb.Limit = Limit;
         if (Offset.HasValue) { 
            lb.Offset = Offset.Value;
         }
         return lb.Build();
      }
       
      /// <summary>
      /// LimitClause(10, 20) gives "LIMIT 10 OFFSET 20", and LimitClause(10) gives "LIMIT 10".
      /// </summary>
      public string ToVQL() {
         return "LIMIT " + Limit + (Offset.HasValue ? " OFFSET " + Offset : ""); 
      }  
   } 
}
