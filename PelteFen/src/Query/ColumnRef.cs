/*
 * Names a table column, optionally qualified by a table. It renders the column as query text or as
 * a protobuf ColumnRef, wrapped either as a ColumnVar or as an EvalTerm tagged COLUMN_REF.
 */
using System;
using lanravan;
using Google.ProtocolBuffers;

namespace PelteFen.Query {
   public class ColumnRef : ColumnVar, IEvalTerm {
      public String TableName { get; set; }
      public String ColumnName { get; set; }
      
      public ColumnRef(String columnName, String tableName = null) { 
         TableName = tableName;
         ColumnName = columnName;
      }
      
      /// <summary>
      /// A null TableName leaves the table field unset in the message instead of setting it.
      /// </summary>
      internal lanravan.ColumnRef ToColumnRefProtobuf() {
         lanravan.ColumnRef.Builder colRefBuilder = new lanravan.ColumnRef.Builder();
         if (TableName != null) { 
            colRefBuilder.TableName = TableName;
         }
         colRefBuilder.ColumnName = ColumnName;
         return colRefBuilder.Build();       
      }
      
      internal override lanravan.ColumnVar ToColumnVarProtobuf() {
         return new lanravan.ColumnVar.Builder() { 
            Type = lanravan.ColumnVar.Types.VarType.COLUMN_REF,
            ColumnRef = ToColumnRefProtobuf()
         }.Build();
      }
      
      public EvalTerm ToEvalTermProtobuf() {
         return new EvalTerm.Builder() { 
            Type = EvalTerm.Types.TermType.COLUMN_REF,
            ColumnRef = ToColumnRefProtobuf()
         }.Build();
      }
      
      /// <summary>
      /// Gives the same text as ToVQL: ColumnRef("Name", "Users") gives "Users.Name" and
      /// ColumnRef("Name") gives "Name". EvalExpression formats LeftVar through this method.
      /// </summary>
      public override string ToString() {
         if (TableName != null) { 
            return TableName + "." + ColumnName;
         }
         return ColumnName;
      }
      
      public override string ToVQL() {
         if (TableName != null) { 
            return TableName + "." + ColumnName;
         }
         return ColumnName;
      }           
   }
}
