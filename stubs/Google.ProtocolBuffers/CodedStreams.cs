// Stand-in for the protobuf-csharp-port runtime (Google.ProtocolBuffers 2.4.1): the coded streams,
// handing the wire format to the served Google.Protobuf. Field names are accepted and ignored.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Google.ProtocolBuffers.Descriptors;
using gp = global::Google.Protobuf;

namespace Google.ProtocolBuffers {

  public interface ICodedInputStream {
    bool ReadTag(out uint fieldTag, out string fieldName);
    bool ReadDouble(ref double value);
    bool ReadFloat(ref float value);
    bool ReadUInt64(ref ulong value);
    bool ReadInt64(ref long value);
    bool ReadInt32(ref int value);
    bool ReadFixed64(ref ulong value);
    bool ReadFixed32(ref uint value);
    bool ReadBool(ref bool value);
    bool ReadString(ref string value);
    bool ReadBytes(ref ByteString value);
    bool ReadUInt32(ref uint value);
    bool ReadSFixed32(ref int value);
    bool ReadSFixed64(ref long value);
    bool ReadSInt32(ref int value);
    bool ReadSInt64(ref long value);
    bool ReadEnum<T>(ref T value, out object unknown) where T : struct, IComparable, IFormattable;
    void ReadMessage(IBuilder builder, ExtensionRegistry extensionRegistry);
    void ReadPrimitiveArray<T>(FieldType fieldType, uint fieldTag, string fieldName, ICollection<T> list);
    void ReadEnumArray<T>(uint fieldTag, string fieldName, ICollection<T> list, out ICollection<object> unknown)
        where T : struct, IComparable, IFormattable;
    object ReadUnknownFieldValue(uint tag);
  }

  public interface ICodedOutputStream {
    void WriteDouble(int fieldNumber, string fieldName, double value);
    void WriteFloat(int fieldNumber, string fieldName, float value);
    void WriteUInt64(int fieldNumber, string fieldName, ulong value);
    void WriteInt64(int fieldNumber, string fieldName, long value);
    void WriteInt32(int fieldNumber, string fieldName, int value);
    void WriteFixed64(int fieldNumber, string fieldName, ulong value);
    void WriteFixed32(int fieldNumber, string fieldName, uint value);
    void WriteBool(int fieldNumber, string fieldName, bool value);
    void WriteString(int fieldNumber, string fieldName, string value);
    void WriteBytes(int fieldNumber, string fieldName, ByteString value);
    void WriteUInt32(int fieldNumber, string fieldName, uint value);
    void WriteSFixed32(int fieldNumber, string fieldName, int value);
    void WriteSFixed64(int fieldNumber, string fieldName, long value);
    void WriteSInt32(int fieldNumber, string fieldName, int value);
    void WriteSInt64(int fieldNumber, string fieldName, long value);
    void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue);
    void WriteMessage(int fieldNumber, string fieldName, IMessage value);
    void WriteArray(FieldType fieldType, int fieldNumber, string fieldName, IEnumerable list);
    void WritePackedArray(FieldType fieldType, int fieldNumber, string fieldName, IEnumerable list);
    void WriteUnknownField(uint tag, object value);
    void Flush();
  }

  public sealed class CodedInputStream : ICodedInputStream {
    private readonly gp::CodedInputStream input;

    private CodedInputStream(gp::CodedInputStream input) {
      this.input = input;
    }

    public static CodedInputStream CreateInstance(byte[] data) {
      return new CodedInputStream(new gp::CodedInputStream(data));
    }

    public static CodedInputStream CreateInstance(Stream stream) {
      return new CodedInputStream(new gp::CodedInputStream(stream));
    }

    public bool ReadTag(out uint fieldTag, out string fieldName) {
      fieldName = null;
      fieldTag = input.ReadTag();
      return fieldTag != 0;
    }

    public bool ReadDouble(ref double value) { value = input.ReadDouble(); return true; }
    public bool ReadFloat(ref float value) { value = input.ReadFloat(); return true; }
    public bool ReadUInt64(ref ulong value) { value = input.ReadUInt64(); return true; }
    public bool ReadInt64(ref long value) { value = input.ReadInt64(); return true; }
    public bool ReadInt32(ref int value) { value = input.ReadInt32(); return true; }
    public bool ReadFixed64(ref ulong value) { value = input.ReadFixed64(); return true; }
    public bool ReadFixed32(ref uint value) { value = input.ReadFixed32(); return true; }
    public bool ReadBool(ref bool value) { value = input.ReadBool(); return true; }
    public bool ReadString(ref string value) { value = input.ReadString(); return true; }
    public bool ReadBytes(ref ByteString value) { value = ByteString.AttachBytes(input.ReadBytes().ToByteArray()); return true; }
    public bool ReadUInt32(ref uint value) { value = input.ReadUInt32(); return true; }
    public bool ReadSFixed32(ref int value) { value = input.ReadSFixed32(); return true; }
    public bool ReadSFixed64(ref long value) { value = input.ReadSFixed64(); return true; }
    public bool ReadSInt32(ref int value) { value = input.ReadSInt32(); return true; }
    public bool ReadSInt64(ref long value) { value = input.ReadSInt64(); return true; }

    /// <summary>A number the enum does not define is handed back in unknown, and value is left alone.</summary>
    public bool ReadEnum<T>(ref T value, out object unknown) where T : struct, IComparable, IFormattable {
      int number = input.ReadEnum();
      if (Enum.IsDefined(typeof(T), number)) {
        value = (T) Enum.ToObject(typeof(T), number);
        unknown = null;
        return true;
      }
      unknown = number;
      return false;
    }

    public void ReadMessage(IBuilder builder, ExtensionRegistry extensionRegistry) {
      // A nested message is parsed from a new stream over a copy of its bytes, so no nesting depth
      // carries into it. The library's CodedInputStream reads the message in place under a pushed
      // limit and counts depth against its recursion limit.
      builder.WeakMergeFrom(CreateInstance(input.ReadBytes().ToByteArray()), extensionRegistry);
    }

    /// <summary>Reads one element, or a packed run of them when the tag says length-delimited.</summary>
    public void ReadPrimitiveArray<T>(FieldType fieldType, uint fieldTag, string fieldName, ICollection<T> list) {
      bool packed = (WireFormat.WireType) (fieldTag & 7) == WireFormat.WireType.LengthDelimited
          && fieldType != FieldType.String && fieldType != FieldType.Bytes;
      if (!packed) {
        list.Add((T) ReadPrimitive(input, fieldType));
        return;
      }
      gp::CodedInputStream run = new gp::CodedInputStream(input.ReadBytes().ToByteArray());
      while (!run.IsAtEnd) {
        list.Add((T) ReadPrimitive(run, fieldType));
      }
    }

    public void ReadEnumArray<T>(uint fieldTag, string fieldName, ICollection<T> list, out ICollection<object> unknown)
        where T : struct, IComparable, IFormattable {
      List<int> numbers = new List<int>();
      ReadPrimitiveArray(FieldType.Enum, fieldTag, fieldName, numbers);
      unknown = null;
      foreach (int number in numbers) {
        if (Enum.IsDefined(typeof(T), number)) {
          list.Add((T) Enum.ToObject(typeof(T), number));
        } else {
          if (unknown == null) unknown = new List<object>();
          unknown.Add(number);
        }
      }
    }

    public object ReadUnknownFieldValue(uint tag) {
      switch ((WireFormat.WireType) (tag & 7)) {
        case WireFormat.WireType.Varint: return input.ReadUInt64();
        case WireFormat.WireType.Fixed64: return input.ReadFixed64();
        case WireFormat.WireType.LengthDelimited: return input.ReadBytes().ToByteArray();
        case WireFormat.WireType.Fixed32: return input.ReadFixed32();
        default:
          // A group is skipped here and yields null, so its contents are not kept. The library's
          // unknown-field set stores a group's fields.
          input.SkipLastField();
          return null;
      }
    }

    private static object ReadPrimitive(gp::CodedInputStream input, FieldType fieldType) {
      switch (fieldType) {
        case FieldType.Double: return input.ReadDouble();
        case FieldType.Float: return input.ReadFloat();
        case FieldType.Int64: return input.ReadInt64();
        case FieldType.UInt64: return input.ReadUInt64();
        case FieldType.Int32: return input.ReadInt32();
        case FieldType.Fixed64: return input.ReadFixed64();
        case FieldType.Fixed32: return input.ReadFixed32();
        case FieldType.Bool: return input.ReadBool();
        case FieldType.String: return input.ReadString();
        case FieldType.Bytes: return ByteString.AttachBytes(input.ReadBytes().ToByteArray());
        case FieldType.UInt32: return input.ReadUInt32();
        case FieldType.Enum: return input.ReadEnum();
        case FieldType.SFixed32: return input.ReadSFixed32();
        case FieldType.SFixed64: return input.ReadSFixed64();
        case FieldType.SInt32: return input.ReadSInt32();
        case FieldType.SInt64: return input.ReadSInt64();
        default: throw new ArgumentException("Not a primitive field type: " + fieldType);
      }
    }
  }

  public sealed class CodedOutputStream : ICodedOutputStream {
    private readonly gp::CodedOutputStream output;

    private CodedOutputStream(gp::CodedOutputStream output) {
      this.output = output;
    }

    public static CodedOutputStream CreateInstance(Stream stream) {
      return new CodedOutputStream(new gp::CodedOutputStream(stream, true));
    }

    private void Tag(int fieldNumber, gp::WireFormat.WireType wireType) {
      output.WriteTag(fieldNumber, wireType);
    }

    public void WriteDouble(int fieldNumber, string fieldName, double value) { WriteField(FieldType.Double, fieldNumber, value); }
    public void WriteFloat(int fieldNumber, string fieldName, float value) { WriteField(FieldType.Float, fieldNumber, value); }
    public void WriteUInt64(int fieldNumber, string fieldName, ulong value) { WriteField(FieldType.UInt64, fieldNumber, value); }
    public void WriteInt64(int fieldNumber, string fieldName, long value) { WriteField(FieldType.Int64, fieldNumber, value); }
    public void WriteInt32(int fieldNumber, string fieldName, int value) { WriteField(FieldType.Int32, fieldNumber, value); }
    public void WriteFixed64(int fieldNumber, string fieldName, ulong value) { WriteField(FieldType.Fixed64, fieldNumber, value); }
    public void WriteFixed32(int fieldNumber, string fieldName, uint value) { WriteField(FieldType.Fixed32, fieldNumber, value); }
    public void WriteBool(int fieldNumber, string fieldName, bool value) { WriteField(FieldType.Bool, fieldNumber, value); }
    public void WriteString(int fieldNumber, string fieldName, string value) { WriteField(FieldType.String, fieldNumber, value); }
    public void WriteBytes(int fieldNumber, string fieldName, ByteString value) { WriteField(FieldType.Bytes, fieldNumber, value); }
    public void WriteUInt32(int fieldNumber, string fieldName, uint value) { WriteField(FieldType.UInt32, fieldNumber, value); }
    public void WriteSFixed32(int fieldNumber, string fieldName, int value) { WriteField(FieldType.SFixed32, fieldNumber, value); }
    public void WriteSFixed64(int fieldNumber, string fieldName, long value) { WriteField(FieldType.SFixed64, fieldNumber, value); }
    public void WriteSInt32(int fieldNumber, string fieldName, int value) { WriteField(FieldType.SInt32, fieldNumber, value); }
    public void WriteSInt64(int fieldNumber, string fieldName, long value) { WriteField(FieldType.SInt64, fieldNumber, value); }

    public void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue) {
      WriteField(FieldType.Enum, fieldNumber, value);
    }

    public void WriteMessage(int fieldNumber, string fieldName, IMessage value) {
      Tag(fieldNumber, gp::WireFormat.WireType.LengthDelimited);
      output.WriteLength(value.SerializedSize);
      value.WriteTo(this);
    }

    public void WriteArray(FieldType fieldType, int fieldNumber, string fieldName, IEnumerable list) {
      foreach (object item in list) {
        if (fieldType == FieldType.Message) {
          WriteMessage(fieldNumber, fieldName, (IMessage) item);
        } else {
          WriteField(fieldType, fieldNumber, fieldType == FieldType.Enum ? Convert.ToInt32(item) : item);
        }
      }
    }

    public void WritePackedArray(FieldType fieldType, int fieldNumber, string fieldName, IEnumerable list) {
      MemoryStream run = new MemoryStream();
      gp::CodedOutputStream runOutput = new gp::CodedOutputStream(run, true);
      foreach (object item in list) {
        WriteValue(runOutput, fieldType, fieldType == FieldType.Enum ? Convert.ToInt32(item) : item);
      }
      runOutput.Flush();
      if (run.Length == 0) return;
      Tag(fieldNumber, gp::WireFormat.WireType.LengthDelimited);
      output.WriteBytes(gp::ByteString.CopyFrom(run.ToArray()));
    }

    public void WriteUnknownField(uint tag, object value) {
      output.WriteTag(tag);
      switch ((WireFormat.WireType) (tag & 7)) {
        case WireFormat.WireType.Varint: output.WriteUInt64((ulong) value); break;
        case WireFormat.WireType.Fixed64: output.WriteFixed64((ulong) value); break;
        case WireFormat.WireType.LengthDelimited: output.WriteBytes(gp::ByteString.CopyFrom((byte[]) value)); break;
        case WireFormat.WireType.Fixed32: output.WriteFixed32((uint) value); break;
      }
    }

    public void Flush() {
      output.Flush();
    }

    private void WriteField(FieldType fieldType, int fieldNumber, object value) {
      Tag(fieldNumber, (gp::WireFormat.WireType) WireFormat.GetWireType(fieldType));
      WriteValue(output, fieldType, value);
    }

    private static void WriteValue(gp::CodedOutputStream output, FieldType fieldType, object value) {
      switch (fieldType) {
        case FieldType.Double: output.WriteDouble((double) value); break;
        case FieldType.Float: output.WriteFloat((float) value); break;
        case FieldType.Int64: output.WriteInt64((long) value); break;
        case FieldType.UInt64: output.WriteUInt64((ulong) value); break;
        case FieldType.Int32: output.WriteInt32((int) value); break;
        case FieldType.Fixed64: output.WriteFixed64((ulong) value); break;
        case FieldType.Fixed32: output.WriteFixed32((uint) value); break;
        case FieldType.Bool: output.WriteBool((bool) value); break;
        case FieldType.String: output.WriteString((string) value); break;
        case FieldType.Bytes: output.WriteBytes(gp::ByteString.CopyFrom(((ByteString) value).Bytes)); break;
        case FieldType.UInt32: output.WriteUInt32((uint) value); break;
        case FieldType.Enum: output.WriteEnum((int) value); break;
        case FieldType.SFixed32: output.WriteSFixed32((int) value); break;
        case FieldType.SFixed64: output.WriteSFixed64((long) value); break;
        case FieldType.SInt32: output.WriteSInt32((int) value); break;
        case FieldType.SInt64: output.WriteSInt64((long) value); break;
        default: throw new ArgumentException("Not a primitive field type: " + fieldType);
      }
    }
  }
}
