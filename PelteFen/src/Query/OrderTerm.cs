/*
 * One ORDER BY item, made of a column and a direction that defaults to ascending. The With methods
 * change this instance and return it, and the term converts to a protobuf OrderTerm or to query
 * text.
 */
using System;
using lanravan;
using Google.ProtocolBuffers;

namespace PelteFen.Query { 
   public class OrderTerm {
     
      public enum Direction { ASC, DESC };
      private static String ASC = "ASC";
      private static String DESC = "DESC";
    
      public ColumnRef ColumnRef { get; private set; }
      public Direction Order { get; private set; }
       
      public OrderTerm() { 
         Order = Direction.ASC;
      }
      
      public OrderTerm(ColumnRef columnRef, Direction direction = Direction.ASC) { 
         this.ColumnRef = columnRef;         
         Order = direction;
      }

      public String tostring() {         
         return "ORDER BY " + ColumnRef + " " + (Order == Direction.ASC ? ASC : DESC);
      }
      
      public OrderTerm WithColumnRef(ColumnRef columnRef) {
         this.ColumnRef = columnRef;
         return this;
      }
      
      public OrderTerm WithDirection(Direction direction) {
         Order = direction;
         return this;
      }

      /// <summary>
      /// Any direction other than ASC maps to DESC in the message.
      /// </summary>
      internal lanravan.OrderTerm ToProtobuf() {
         lanravan.OrderTerm.Builder ob = new lanravan.OrderTerm.Builder();
         
         ob.Direction = Order == Direction.ASC? lanravan.OrderTerm.Types.Order.ASC : lanravan.OrderTerm.Types.Order.DESC; 
         ob.ColumnRef = ColumnRef.ToColumnRefProtobuf();
         return ob.Build(); 
      }
      
      /// <summary>
      /// Gives text such as "Users.Name DESC", with no ORDER BY prefix. It needs ColumnRef to be
      /// set; the parameterless constructor leaves that to WithColumnRef.
      /// </summary>
      internal String ToVQL() {
         return ColumnRef.ToVQL() + " " + (Order == Direction.ASC? "ASC" : "DESC");     
      }
   } 
}
