/*
 * Describes a named function applied to one or more column references as a kind of ColumnVar. It
 * renders that function as VQL text, as a debug string, or as a RALDEVAN ColumnVar of type
 * COLUMN_FUNCTION.
 */
namespace PelteFen.Query
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using RALDEVAN = lanravan;

    public class ColumnFunction : ColumnVar {
        private string _functionName;
        /// <summary>
        /// Created empty with the object, so both constructors only append to it.
        /// </summary>
        private List<ColumnRef> _columnRefs = new List<ColumnRef>();

        public ColumnFunction(string functionName, ColumnRef columnRef) {
            this._functionName = functionName;
            this._columnRefs.Add(columnRef);
        }

        public ColumnFunction(string functionName, List<ColumnRef> columnRefs) {
            this._functionName = functionName;
            // The references are copied into this object's own list, so later changes to the
            // caller's list do not reach it. A null list makes AddRange throw
            // ArgumentNullException.
            this._columnRefs.AddRange(columnRefs);
        }

        internal RALDEVAN.ColumnFunction ToColumnFunctionProtobuf() {
            RALDEVAN.ColumnFunction.Builder builder = new RALDEVAN.ColumnFunction.Builder();

            builder.Function = this._functionName;

            // References are added in list order, the same order the parameters take in ToVQL.
            foreach (ColumnRef columnRef in this._columnRefs) {
                builder.AddColumnRef(columnRef.ToColumnRefProtobuf());
            }

            return builder.Build();
        }

        internal override RALDEVAN.ColumnVar ToColumnVarProtobuf() {
            return new RALDEVAN.ColumnVar.Builder {
                Type = RALDEVAN.ColumnVar.Types.VarType.COLUMN_FUNCTION,
                ColumnFunction = this.ToColumnFunctionProtobuf()
            }.Build();
        }

        public override string ToString() {
            string[] allParams = this._columnRefs.Select((columnRef)=>columnRef.ToString()).ToArray();
            return this._functionName + "(" + String.Join(",", allParams) + ")";
        }

        public override string ToVQL() {
            // Parameters are joined by commas with no spaces: function max over refs whose VQL is
            // a and b gives max(a,b), and an empty list gives max().
            string[] allParams = this._columnRefs.Select((columnRef) => columnRef.ToVQL()).ToArray();
            return this._functionName + "(" + String.Join(",", allParams) + ")";
        }
    }
}
