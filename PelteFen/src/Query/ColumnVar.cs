/*
 * Abstract base for column operands that convert to protobuf and to query text.
 */
using lanravan;

namespace PelteFen.Query { 
   public abstract class ColumnVar { 
      internal abstract lanravan.ColumnVar ToColumnVarProtobuf();
      public abstract string ToVQL();
   }
}
