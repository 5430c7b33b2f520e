// Stand-in for the protobuf-csharp-port runtime (Google.ProtocolBuffers 2.4.1): the message and
// builder bases that generated message classes derive from, with the members the project calls.
using System;
using System.Collections.Generic;
using System.IO;
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers {

  public interface IMessage {
    bool IsInitialized { get; }
    int SerializedSize { get; }
    void WriteTo(ICodedOutputStream output);
    void WriteTo(Stream output);
    byte[] ToByteArray();
    UnknownFieldSet UnknownFields { get; }
  }

  public interface IBuilder {
    IBuilder WeakMergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);
  }

  /// <summary>
  /// Serialization shared by every message. The size is measured by writing the message once to a
  /// counting stream and is kept, since a built message does not change.
  /// </summary>
  public abstract class AbstractMessageLite<TMessage, TBuilder> : IMessage
      where TMessage : AbstractMessageLite<TMessage, TBuilder>
      where TBuilder : IBuilder {
    private int memoizedSize = -1;

    public abstract bool IsInitialized { get; }
    public abstract void WriteTo(ICodedOutputStream output);
    public abstract TMessage DefaultInstanceForType { get; }
    public abstract TBuilder CreateBuilderForType();
    public abstract TBuilder ToBuilder();
    public abstract UnknownFieldSet UnknownFields { get; }

    public virtual int SerializedSize {
      get {
        int size = memoizedSize;
        if (size >= 0) return size;
        // WriteTo asks for its own message's size first; that inner call is answered with 0.
        if (ReferenceEquals(SizeMeasure.Current, this)) return 0;
        object outer = SizeMeasure.Current;
        SizeMeasure.Current = this;
        try {
          CountingStream counter = new CountingStream();
          CodedOutputStream output = CodedOutputStream.CreateInstance(counter);
          WriteTo(output);
          output.Flush();
          memoizedSize = (int) counter.Length;
        } finally {
          SizeMeasure.Current = outer;
        }
        return memoizedSize;
      }
    }

    public void WriteTo(Stream output) {
      CodedOutputStream codedOutput = CodedOutputStream.CreateInstance(output);
      WriteTo(codedOutput);
      codedOutput.Flush();
    }

    public byte[] ToByteArray() {
      MemoryStream stream = new MemoryStream();
      WriteTo(stream);
      return stream.ToArray();
    }

    public ByteString ToByteString() {
      return ByteString.AttachBytes(ToByteArray());
    }

    /// <summary>
    /// Messages compare by their serialized bytes here, whereas the library's AbstractMessage
    /// compares descriptors, every field value and the unknown fields.
    /// </summary>
    public override bool Equals(object obj) {
      TMessage other = obj as TMessage;
      if (other == null) return false;
      return ReferenceEquals(this, other) || ByteString.AttachBytes(ToByteArray()).Equals(ByteString.AttachBytes(other.ToByteArray()));
    }

    public override int GetHashCode() {
      return ByteString.AttachBytes(ToByteArray()).GetHashCode();
    }
  }

  internal static class SizeMeasure {
    [ThreadStatic] internal static object Current;
  }

  internal sealed class CountingStream : Stream {
    private long length;
    public override bool CanRead { get { return false; } }
    public override bool CanSeek { get { return false; } }
    public override bool CanWrite { get { return true; } }
    public override long Length { get { return length; } }
    public override long Position { get { return length; } set { throw new NotSupportedException(); } }
    public override void Flush() { }
    public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
    public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
    public override void SetLength(long value) { throw new NotSupportedException(); }
    public override void Write(byte[] buffer, int offset, int count) { length += count; }
  }

  public abstract class GeneratedMessage<TMessage, TBuilder> : AbstractMessageLite<TMessage, TBuilder>
      where TMessage : GeneratedMessage<TMessage, TBuilder>
      where TBuilder : GeneratedBuilder<TMessage, TBuilder> {
    private UnknownFieldSet unknownFields = UnknownFieldSet.DefaultInstance;

    protected abstract TMessage ThisMessage { get; }

    protected virtual FieldAccess.FieldAccessorTable<TMessage, TBuilder> InternalFieldAccessors {
      get { return null; }
    }

    public override UnknownFieldSet UnknownFields {
      get { return unknownFields; }
    }

    internal void SetUnknownFields(UnknownFieldSet fieldSet) {
      unknownFields = fieldSet;
    }
  }

  public abstract class GeneratedBuilder<TMessage, TBuilder> : IBuilder
      where TMessage : GeneratedMessage<TMessage, TBuilder>
      where TBuilder : GeneratedBuilder<TMessage, TBuilder> {
    protected abstract TBuilder ThisBuilder { get; }
    protected abstract TMessage MessageBeingBuilt { get; }
    public abstract TMessage DefaultInstanceForType { get; }
    public abstract TBuilder Clear();
    public abstract TBuilder Clone();
    public abstract TMessage BuildPartial();
    public abstract TBuilder MergeFrom(TMessage other);
    public abstract TBuilder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);

    public virtual bool IsInitialized {
      get { return MessageBeingBuilt.IsInitialized; }
    }

    public UnknownFieldSet UnknownFields {
      get { return MessageBeingBuilt.UnknownFields; }
      set { MessageBeingBuilt.SetUnknownFields(value); }
    }

    /// <summary>Refuses a message whose required fields are not all set.</summary>
    public TMessage Build() {
      if (!IsInitialized) {
        throw new UninitializedMessageException(typeof(TMessage).Name);
      }
      return BuildPartial();
    }

    public virtual TBuilder MergeFrom(ICodedInputStream input) {
      return MergeFrom(input, ExtensionRegistry.Empty);
    }

    public TBuilder MergeFrom(byte[] data) {
      return MergeFrom(CodedInputStream.CreateInstance(data), ExtensionRegistry.Empty);
    }

    public TBuilder MergeFrom(ByteString data) {
      return MergeFrom(data.ToByteArray());
    }

    public TBuilder MergeFrom(Stream input) {
      return MergeFrom(CodedInputStream.CreateInstance(input), ExtensionRegistry.Empty);
    }

    public TBuilder MergeUnknownFields(UnknownFieldSet unknownFields) {
      if (unknownFields.fields.Count > 0) {
        UnknownFieldSet.Builder merged = UnknownFieldSet.CreateBuilder(UnknownFields);
        merged.fields.AddRange(unknownFields.fields);
        UnknownFields = merged.Build();
      }
      return ThisBuilder;
    }

    IBuilder IBuilder.WeakMergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
      return MergeFrom(input, extensionRegistry);
    }

    /// <summary>Keeps a field this message does not know, so it is written out again unchanged.</summary>
    protected virtual bool ParseUnknownField(ICodedInputStream input, UnknownFieldSet.Builder unknownFields,
        ExtensionRegistry extensionRegistry, uint tag, string fieldName) {
      return unknownFields.MergeFieldFrom(tag, input);
    }
  }

  /// <summary>Fields read from the wire that the message's schema does not name, kept in order.</summary>
  public sealed class UnknownFieldSet {
    private static readonly UnknownFieldSet defaultInstance = new UnknownFieldSet(new List<KeyValuePair<uint, object>>());
    internal readonly List<KeyValuePair<uint, object>> fields;

    private UnknownFieldSet(List<KeyValuePair<uint, object>> fields) {
      this.fields = fields;
    }

    public static UnknownFieldSet DefaultInstance {
      get { return defaultInstance; }
    }

    public static Builder CreateBuilder(UnknownFieldSet original) {
      Builder builder = new Builder();
      builder.fields.AddRange(original.fields);
      return builder;
    }

    public void WriteTo(ICodedOutputStream output) {
      foreach (KeyValuePair<uint, object> field in fields) {
        output.WriteUnknownField(field.Key, field.Value);
      }
    }

    public sealed class Builder {
      internal readonly List<KeyValuePair<uint, object>> fields = new List<KeyValuePair<uint, object>>();

      public Builder MergeVarintField(int number, ulong value) {
        fields.Add(new KeyValuePair<uint, object>(WireFormat.MakeTag(number, WireFormat.WireType.Varint), value));
        return this;
      }

      public bool MergeFieldFrom(uint tag, ICodedInputStream input) {
        object value = input.ReadUnknownFieldValue(tag);
        // A group yields null, so this returns false and keeps nothing. The library's
        // MergeFieldFrom stores the group and returns false only for an end-group tag.
        if (value == null) return false;
        fields.Add(new KeyValuePair<uint, object>(tag, value));
        return true;
      }

      public UnknownFieldSet Build() {
        return new UnknownFieldSet(new List<KeyValuePair<uint, object>>(fields));
      }
    }
  }

  /// <summary>The schemas here declare no extensions, so a registry only needs to exist.</summary>
  public sealed class ExtensionRegistry {
    private static readonly ExtensionRegistry empty = new ExtensionRegistry();

    public static ExtensionRegistry Empty {
      get { return empty; }
    }

    public static ExtensionRegistry CreateInstance() {
      return new ExtensionRegistry();
    }
  }

  public sealed class ByteString : IEquatable<ByteString> {
    private static readonly ByteString empty = new ByteString(new byte[0]);
    private readonly byte[] bytes;

    private ByteString(byte[] bytes) {
      this.bytes = bytes;
    }

    public static ByteString Empty {
      get { return empty; }
    }

    internal static ByteString AttachBytes(byte[] bytes) {
      return new ByteString(bytes);
    }

    public static ByteString CopyFrom(byte[] bytes) {
      return new ByteString((byte[]) bytes.Clone());
    }

    public int Length {
      get { return bytes.Length; }
    }

    public byte[] ToByteArray() {
      return (byte[]) bytes.Clone();
    }

    internal byte[] Bytes {
      get { return bytes; }
    }

    public bool Equals(ByteString other) {
      if (ReferenceEquals(other, null) || other.bytes.Length != bytes.Length) return false;
      for (int i = 0; i < bytes.Length; i++) {
        if (bytes[i] != other.bytes[i]) return false;
      }
      return true;
    }

    public override bool Equals(object obj) {
      return Equals(obj as ByteString);
    }

    public override int GetHashCode() {
      int hash = 23;
      foreach (byte b in bytes) hash = hash * 31 + b;
      return hash;
    }

    // the content, so that two ByteStrings compare by their text as SceneGraphDiffCompute does
    public override string ToString() {
      return BitConverter.ToString(bytes);
    }
  }

  public static class ThrowHelper {
    public static void ThrowIfNull(object value, string name) {
      if (value == null) throw new ArgumentNullException(name);
    }

    public static void ThrowIfNull<T>(IEnumerable<T> sequence, string name) where T : class {
      if (sequence == null) throw new ArgumentNullException(name);
      foreach (T item in sequence) {
        if (item == null) throw new ArgumentNullException(name);
      }
    }
  }

  public class InvalidProtocolBufferException : IOException {
    public InvalidProtocolBufferException(string message) : base(message) { }

    public static InvalidProtocolBufferException InvalidTag() {
      return new InvalidProtocolBufferException("Protocol message contained an invalid tag (zero).");
    }
  }

  public class UninitializedMessageException : Exception {
    public UninitializedMessageException(string messageType)
        : base("Message " + messageType + " is missing required fields.") { }
  }

  public static class WireFormat {
    public enum WireType : uint { Varint = 0, Fixed64 = 1, LengthDelimited = 2, StartGroup = 3, EndGroup = 4, Fixed32 = 5 }

    public static uint MakeTag(int fieldNumber, WireType wireType) {
      return (uint) (fieldNumber << 3) | (uint) wireType;
    }

    public static WireType GetWireType(FieldType fieldType) {
      switch (fieldType) {
        case FieldType.Double: case FieldType.Fixed64: case FieldType.SFixed64: return WireType.Fixed64;
        case FieldType.Float: case FieldType.Fixed32: case FieldType.SFixed32: return WireType.Fixed32;
        case FieldType.String: case FieldType.Bytes: case FieldType.Message: return WireType.LengthDelimited;
        // Group falls to Varint here, whereas the library's GetWireType gives StartGroup for it.
        default: return WireType.Varint;
      }
    }

    public static bool IsEndGroupTag(uint tag) {
      return (WireType) (tag & 7) == WireType.EndGroup;
    }
  }
}
