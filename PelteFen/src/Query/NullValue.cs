/*
 * The NULL operand of a comparison. It is sent as a VALUE term whose Value carries only the
 * NULL_VALUE type, and it is written as the bare keyword NULL.
 */
using System;
using lanravan;

namespace PelteFen.Query { 
   public class NullValue : IEvalTerm {
      public EvalTerm ToEvalTermProtobuf() {
         return new EvalTerm.Builder() { 
            Type = EvalTerm.Types.TermType.VALUE,
            Value = ToValueProtobuf()
         }.Build();
      }
      
      private Value ToValueProtobuf() { 
         return new Value.Builder() { 
            Type = Value.Types.ValueType.NULL_VALUE
         }.Build();
      }
      
      public string ToVQL() {
         return "NULL";
      }
   }
}
