/*
 * Holds one value of type T and renders it two ways: ToEvalTermProtobuf wraps the result of
 * ToValueProtobuf in a term of type VALUE, and ToVQL produces text. WithValue changes the instance
 * in place, so both conversions read whatever value was set last. The protobuf type is chosen from
 * T itself, not from the runtime type of the stored value.
 */
using System;
using System.Text;
using System.Globalization;
using lanravan;
using DateTime = System.DateTime;
using Double = System.Double;
using Guid = System.Guid;
using Int32 = System.Int32;
using Int64 = System.Int64;
using Single = System.Single;

namespace PelteFen.Query
{
    public class Value<T> : IEvalTerm
    {
        private T _value;

        /// <summary>
        /// Leaves _value at default(T), for example 0 for int or null for string.
        /// </summary>
        public Value()
        { }

        public Value(T value)
        {
            _value = value;
        }

        /// <summary>
        /// Returns this same instance rather than a copy, so every holder of the reference sees the
        /// new value.
        /// </summary>
        public Value<T> WithValue(T value)
        {
            _value = value;
            return this;
        }

        public T GetValue()
        {
            return _value;
        }

        public EvalTerm ToEvalTermProtobuf()
        {
            return new EvalTerm.Builder
            {
                Type = EvalTerm.Types.TermType.VALUE,
                Value = ToValueProtobuf()
            }.Build();
        }

        private lanravan.Value ToValueProtobuf()
        {
            var value = new lanravan.Value.Builder();
            var t = typeof(T);
            // Boxing to object lets the branches below cast to a concrete type; unboxing succeeds
            // because each branch has already matched T exactly.
            object v = _value;

            // Matching is on the exact type, so T such as int? or short goes to the exception.
            if (t == typeof(Int32))
            {
                value.Type = lanravan.Value.Types.ValueType.INT;
                value.ValueInt = (Int32)v;
            }

            else if (t == typeof(Int64))
            {
                value.Type = lanravan.Value.Types.ValueType.LONG;
                value.ValueLong = (Int64)v;
            }

            else if (t == typeof(Single))
            {
                value.Type = lanravan.Value.Types.ValueType.FLOAT;
                value.ValueFloat = (Single)v;
            }

            else if (t == typeof(Double))
            {
                value.Type = lanravan.Value.Types.ValueType.DOUBLE;
                value.ValueDouble = (Double)v;
            }

            else if (t == typeof(string))
            {
                value.Type = lanravan.Value.Types.ValueType.STRING;
                value.ValueString = (string)v;
            }

            else if (t == typeof(Guid))
            {
                value.Type = lanravan.Value.Types.ValueType.GUID;
                value.ValueGuid = lanravan.Guid.Convert((Guid)v);
            }

            else if (t == typeof(DateTime))
            {
                value.Type = lanravan.Value.Types.ValueType.TIMESTAMP;
                value.ValueTimestamp = lanravan.DateTime.Convert((DateTime)v);
            }

            else if (t == typeof(uint))
            {
                value.Type = lanravan.Value.Types.ValueType.UNSIGNED_INT;
                value.ValueUnsignedInt = (uint)v;
            }

            else
            {
                throw new ArgumentOutOfRangeException("T is not a known type");
            }

            return value.Build();
        }

        public string ToVQL()
        {
            if (typeof(T) == typeof(DateTime))
            {
                // T cannot be cast straight to DateTime, hence the cast through object; the format
                // uses a 24-hour clock and drops milliseconds and the DateTimeKind.
                return ((DateTime)(object)_value).ToString("yyyy-MM-dd HH:mm:ss");
            }

            if (typeof(T) == typeof(string))
            {
                // quoted, so a string value is not read as a column name; a null string throws
                // NullReferenceException here.
                return "'" + ((string)(object)_value).Replace("'", "''") + "'";
            }
            // Other types use their own ToString, in the invariant culture so a decimal point stays a point.
            return Convert.ToString(_value, CultureInfo.InvariantCulture);
        }
    }
}
