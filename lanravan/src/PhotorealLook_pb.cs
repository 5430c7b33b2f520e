/*
 * Builds the protobuf file descriptor for the PhotorealLook message and its two nested map-item
 * messages from embedded serialized bytes, then caches the message descriptors and reflection
 * accessor tables in static fields. The static constructor does all the work on first use of any
 * static member, and the descriptors of its two dependencies must be ready before it runs. Other
 * code reads these cached fields; none is set anywhere but in the assigner callback.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
    public static class PhotorealLook_pb {
  #region Static variables
  /// <summary>
  /// Stays null until the assigner callback runs inside the static constructor.
  /// </summary>
  internal static pbd::MessageDescriptor internal__static_m6pb_PhotorealLook__Descriptor;
  /// <summary>
  /// Lets reflection-style field access map descriptor fields onto the PhotorealLook and Builder
  /// properties.
  /// </summary>
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PhotorealLook, global::lanravan.PhotorealLook.Builder> internal__static_m6pb_PhotorealLook__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_PhotorealLook_MapItem_Tag__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PhotorealLook.Types.MapItem_Tag, global::lanravan.PhotorealLook.Types.MapItem_Tag.Builder> internal__static_m6pb_PhotorealLook_MapItem_Tag__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_PhotorealLook_MapItem_Object__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PhotorealLook.Types.MapItem_Object, global::lanravan.PhotorealLook.Types.MapItem_Object.Builder> internal__static_m6pb_PhotorealLook_MapItem_Object__FieldAccessorTable;
  #endregion
  #region Descriptor
  /// <summary>
  /// This file declares no extensions, so there is nothing to add to the registry.
  /// </summary>
  public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
  }
  public static pbd::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Set only by the assigner callback, so Descriptor returns it fully built.
  /// </summary>
  private static pbd::FileDescriptor descriptor;
  
  static PhotorealLook_pb() {
    // The serialized descriptor bytes are read only by InternalBuildGeneratedFileFrom and are not
    // interpreted here.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        "ChNQaG90b3JlYWxMb29rLnByb3RvEgRtNnBiGgpHdWlkLnByb3RvGiRnb29n" +
        "bGUvcHJvdG9idWYvY3NoYXJwX29wdGlvbnMucHJvdG8ipwMKDVBob3RvcmVh" +
        "bExvb2sSFwoPcHJvdG9idWZWZXJzaW9uGAEgAigFEhgKBGd1aWQYAiABKAsy" +
        "Ci5tNnBiLkd1aWQSDwoEbmFtZRgDIAEoCToBPxITCghjYXRlZ29yeRgEIAEo" +
        "CToBPxIlChFkZWZhdWx0TWF0ZXJpYWxJZBgFIAEoCzIKLm02cGIuR3VpZBIx" +
        "Cgh0YWdfaXRlbRgGIAMoCzIfLm02cGIuUGhvdG9yZWFsTG9vay5NYXBJdGVt" +
        "X1RhZxI8ChBvYmplY3RfZ3VpZF9pdGVtGAcgAygLMiIubTZwYi5QaG90b3Jl" +
        "YWxMb29rLk1hcEl0ZW1fT2JqZWN0GlMKC01hcEl0ZW1fVGFnEhAKCHRhZ19u" +
        "YW1lGAEgAigJEhEKCXRhZ192YWx1ZRgCIAIoCRIfCgttYXRlcmlhbF9pZBgD" +
        "IAIoCzIKLm02cGIuR3VpZBpQCg5NYXBJdGVtX09iamVjdBIdCglvYmplY3Rf" +
        "aWQYASACKAsyCi5tNnBiLkd1aWQSHwoLbWF0ZXJpYWxfaWQYAiACKAsyCi5t" +
        "NnBiLkd1aWRCOwoSY29tLm1fc2l4LnByb3RvYnVmQhBQaG90b3JlYWxMb29r" +
        "X3Biwj4SEhBQaG90b3JlYWxMb29rX3Bi");
    // Runs once the file descriptor is built. It fills every static field before returning the
    // extension registry.
    pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
      descriptor = root;
      // Index 0 is the only top-level message type this file looks up.
      internal__static_m6pb_PhotorealLook__Descriptor = Descriptor.MessageTypes[0];
      // The property names are paired with the descriptor's fields by position, so their order
      // must follow the field order: seven names for seven fields.
      internal__static_m6pb_PhotorealLook__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::lanravan.PhotorealLook, global::lanravan.PhotorealLook.Builder>(internal__static_m6pb_PhotorealLook__Descriptor,
              new string[] { "ProtobufVersion", "Guid", "Name", "Category", "DefaultMaterialId", "TagItem", "ObjectGuidItem", });
      // MapItem_Tag is taken as nested type 0 of PhotorealLook, and MapItem_Object as nested type
      // 1, so reordering the nested messages would swap them.
      internal__static_m6pb_PhotorealLook_MapItem_Tag__Descriptor = internal__static_m6pb_PhotorealLook__Descriptor.NestedTypes[0];
      internal__static_m6pb_PhotorealLook_MapItem_Tag__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::lanravan.PhotorealLook.Types.MapItem_Tag, global::lanravan.PhotorealLook.Types.MapItem_Tag.Builder>(internal__static_m6pb_PhotorealLook_MapItem_Tag__Descriptor,
              new string[] { "TagName", "TagValue", "MaterialId", });
      internal__static_m6pb_PhotorealLook_MapItem_Object__Descriptor = internal__static_m6pb_PhotorealLook__Descriptor.NestedTypes[1];
      internal__static_m6pb_PhotorealLook_MapItem_Object__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::lanravan.PhotorealLook.Types.MapItem_Object, global::lanravan.PhotorealLook.Types.MapItem_Object.Builder>(internal__static_m6pb_PhotorealLook_MapItem_Object__Descriptor,
              new string[] { "ObjectId", "MaterialId", });
      // The returned registry holds the extensions of this file and of both dependencies, which
      // are used when the descriptor's options are parsed.
      pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
      RegisterAllExtensions(registry);
      global::lanravan.Guid_pb.RegisterAllExtensions(registry);
      global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
      return registry;
    };
    // The dependency array lists the Guid and C# options descriptors, which are needed to resolve
    // the Guid-typed fields and the file options.
    pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
        new pbd::FileDescriptor[] {
        global::lanravan.Guid_pb.Descriptor, 
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
        }, assigner);
  }
  #endregion
  
    }
}

#endregion Designer generated code

#pragma warning restore 1591, 0612
