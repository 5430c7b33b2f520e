// Stand-in for the protobuf-csharp-port runtime (Google.ProtocolBuffers 2.4.1): descriptors hold
// what the generated holders give them (each file's messages and their nested types, parsed alone
// with the served Google.Protobuf); the lists that generated messages keep their repeated fields in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using gpr = global::Google.Protobuf.Reflection;

namespace Google.ProtocolBuffers.Descriptors {

  public enum FieldType {
    Double, Float, Int64, UInt64, Int32, Fixed64, Fixed32, Bool, String, Group, Message, Bytes, UInt32, Enum,
    SFixed32, SFixed64, SInt32, SInt64
  }

  /// <summary>
  /// Only the name, number and type are held here. The library's FieldDescriptor also resolves the
  /// containing type, default value, message or enum type, and options.
  /// </summary>
  public sealed class FieldDescriptor {
    internal FieldDescriptor(gpr::FieldDescriptorProto proto) {
      Name = proto.Name;
      FieldNumber = proto.Number;
      FieldType = (FieldType) ((int) proto.Type - 1);
    }

    public string Name { get; private set; }
    public int FieldNumber { get; private set; }
    public FieldType FieldType { get; private set; }
  }

  public sealed class MessageDescriptor {
    private readonly IList<MessageDescriptor> nestedTypes;

    internal MessageDescriptor(gpr::DescriptorProto proto, string prefix) {
      FullName = prefix + proto.Name;
      List<FieldDescriptor> fields = new List<FieldDescriptor>();
      foreach (gpr::FieldDescriptorProto fieldProto in proto.Field) {
        fields.Add(new FieldDescriptor(fieldProto));
      }
      Fields = fields.AsReadOnly();
      List<MessageDescriptor> nested = new List<MessageDescriptor>();
      foreach (gpr::DescriptorProto nestedProto in proto.NestedType) {
        nested.Add(new MessageDescriptor(nestedProto, FullName + "."));
      }
      nestedTypes = nested.AsReadOnly();
    }

    public string FullName { get; private set; }

    public IList<FieldDescriptor> Fields { get; private set; }

    public IList<MessageDescriptor> NestedTypes {
      get { return nestedTypes; }
    }
  }

  public sealed class FileDescriptor {
    /// <summary>Called back with the new file; returns the registry for its extension options.</summary>
    public delegate ExtensionRegistry InternalDescriptorAssigner(FileDescriptor descriptor);

    private readonly IList<MessageDescriptor> messageTypes;

    internal FileDescriptor(string name, IList<MessageDescriptor> messageTypes, FileDescriptor[] dependencies) {
      Name = name;
      this.messageTypes = messageTypes;
      Dependencies = Array.AsReadOnly(dependencies);
    }

    public string Name { get; private set; }

    public IList<MessageDescriptor> MessageTypes {
      get { return messageTypes; }
    }

    public IList<FileDescriptor> Dependencies { get; private set; }

    public static void InternalBuildGeneratedFileFrom(byte[] descriptorData, FileDescriptor[] dependencies,
        InternalDescriptorAssigner descriptorAssigner) {
      gpr::FileDescriptorProto proto = gpr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      string prefix = proto.Package.Length == 0 ? "" : proto.Package + ".";
      List<MessageDescriptor> messages = new List<MessageDescriptor>();
      foreach (gpr::DescriptorProto messageProto in proto.MessageType) {
        messages.Add(new MessageDescriptor(messageProto, prefix));
      }
      // The registry that the assigner returns is dropped here, whereas the library reparses the
      // descriptor with it to read extension options. The file's enums, services and extensions
      // are not described here.
      descriptorAssigner(new FileDescriptor(proto.Name, messages.AsReadOnly(), dependencies));
    }
  }
}

namespace Google.ProtocolBuffers.FieldAccess {
  using Google.ProtocolBuffers.Descriptors;

  /// <summary>Pairs a message's descriptor with its property names; nothing here reflects over them.</summary>
  public sealed class FieldAccessorTable<TMessage, TBuilder> {
    public FieldAccessorTable(MessageDescriptor descriptor, string[] propertyNames) {
      Descriptor = descriptor;
      PropertyNames = Array.AsReadOnly(propertyNames);
    }

    public MessageDescriptor Descriptor { get; private set; }

    public IList<string> PropertyNames { get; private set; }
  }
}

namespace Google.ProtocolBuffers.DescriptorProtos {
  using Google.ProtocolBuffers.Descriptors;

  /// <summary>The C# options schema (google/protobuf/csharp_options.proto) the holders import.</summary>
  public static class CSharpOptions {
    private static readonly FileDescriptor descriptor = new FileDescriptor(
        "google/protobuf/csharp_options.proto", new MessageDescriptor[0], new FileDescriptor[0]);

    public static FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Registers nothing here, while the library adds the C# file and field option extensions to
    /// the registry.
    /// </summary>
    public static void RegisterAllExtensions(ExtensionRegistry registry) {
    }
  }
}

namespace Google.ProtocolBuffers.Collections {

  public interface IPopsicleList<T> : IList<T> {
    void Add(IEnumerable<T> collection);
  }

  /// <summary>A list that can be frozen: a built message's repeated fields refuse changes.</summary>
  public sealed class PopsicleList<T> : IPopsicleList<T> {
    private readonly List<T> items = new List<T>();
    private bool readOnly;

    public void MakeReadOnly() {
      readOnly = true;
    }

    private void ValidateModification() {
      if (readOnly) throw new NotSupportedException("List is read-only");
    }

    public T this[int index] {
      get { return items[index]; }
      set { ValidateModification(); items[index] = value; }
    }

    public int Count { get { return items.Count; } }
    public bool IsReadOnly { get { return readOnly; } }
    public void Add(T item) { ValidateModification(); items.Add(item); }
    public void Add(IEnumerable<T> collection) { ValidateModification(); items.AddRange(collection); }
    public void Clear() { ValidateModification(); items.Clear(); }
    public bool Contains(T item) { return items.Contains(item); }
    public void CopyTo(T[] array, int arrayIndex) { items.CopyTo(array, arrayIndex); }
    public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
    IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    public int IndexOf(T item) { return items.IndexOf(item); }
    public void Insert(int index, T item) { ValidateModification(); items.Insert(index, item); }
    public bool Remove(T item) { ValidateModification(); return items.Remove(item); }
    public void RemoveAt(int index) { ValidateModification(); items.RemoveAt(index); }
  }
}
