/*
 * Builds the schema descriptor for the VisibilityState message and its three nested message types
 * once per process, from an embedded serialized schema, and exposes it through Descriptor. The
 * static constructor decodes the bytes and hands them, along with the descriptors of the schemas
 * this one depends on, to the protobuf library. The library passes the built root back through a
 * callback, which fills the static descriptor and accessor-table fields. Those fields are bound by
 * position, so the order of types in the serialized schema must match the indexes the callback
 * uses. Touching any static member runs the constructor first.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static class VisibilityState_pb {
    #region Static variables
    /// <summary>
    /// Each descriptor and accessor-table pair below stays null until the callback in the static
    /// constructor runs. Each table maps property names to the fields of its message so the library
    /// can read and write those fields by reflection.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_VisibilityState__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.VisibilityState, global::lanravan.VisibilityState.Builder> internal__static_m6pb_VisibilityState__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_VisibilityState_GuidBoolPair__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.VisibilityState.Types.GuidBoolPair, global::lanravan.VisibilityState.Types.GuidBoolPair.Builder> internal__static_m6pb_VisibilityState_GuidBoolPair__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_VisibilityState_StringBoolPair__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.VisibilityState.Types.StringBoolPair, global::lanravan.VisibilityState.Types.StringBoolPair.Builder> internal__static_m6pb_VisibilityState_StringBoolPair__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_VisibilityState_TagSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.VisibilityState.Types.TagSet, global::lanravan.VisibilityState.Types.TagSet.Builder> internal__static_m6pb_VisibilityState_TagSet__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this property runs the static constructor first, so callers never observe the field
    /// before it is assigned.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static VisibilityState_pb() {
      // The Base64 text decodes to the serialized schema bytes that describe the message types
      // bound below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVWaXNpYmlsaXR5U3RhdGUucHJvdG8SBG02cGIaCkd1aWQucHJvdG8aFFRh",
            "Z2dlZEd1aWRMaXN0LnByb3RvGiRnb29nbGUvcHJvdG9idWYvY3NoYXJwX29w",
            "dGlvbnMucHJvdG8ingMKD1Zpc2liaWxpdHlTdGF0ZRI9ChFvYmplY3Rfdmlz",
            "aWJpbGl0eRgBIAMoCzIiLm02cGIuVmlzaWJpbGl0eVN0YXRlLkd1aWRCb29s",
            "UGFpchIsCgZ0YWdTZXQYAiADKAsyHC5tNnBiLlZpc2liaWxpdHlTdGF0ZS5U",
            "YWdTZXQSIQoNb2JqZWN0X2hpZGRlbhgDIAMoCzIKLm02cGIuR3VpZBIjCgp0",
            "YWdfaGlkZGVuGAQgAygLMg8ubTZwYi5TdGF0aWNUYWcaQwoMR3VpZEJvb2xQ",
            "YWlyEh8KC29iamVjdF9ndWlkGAEgAigLMgoubTZwYi5HdWlkEhIKCnZpc2li",
            "aWxpdHkYAiACKAgaNwoOU3RyaW5nQm9vbFBhaXISEQoJdGFnX3ZhbHVlGAEg",
            "AigJEhIKCnZpc2liaWxpdHkYAiACKAgaWAoGVGFnU2V0EhAKCHRhZ19uYW1l",
            "GAEgAigJEjwKDnRhZ192aXNpYmlsaXR5GAIgAygLMiQubTZwYi5WaXNpYmls",
            "aXR5U3RhdGUuU3RyaW5nQm9vbFBhaXJCQQoSY29tLm1fc2l4LnByb3RvYnVm",
            "QhJWaXNpYmlsaXR5U3RhdGVfcGJIAcI+FBISVmlzaWJpbGl0eVN0YXRlX3Bi"));
      // The library invokes this once the root descriptor is built. The registry it returns lets
      // custom options in the schema be resolved while the file is cross-linked.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 is the top-level message, and its nested types are taken at indexes 0, 1 and 2
        // as GuidBoolPair, StringBoolPair and TagSet. If the schema were reordered, a type would
        // be bound to the wrong descriptor.
        internal__static_m6pb_VisibilityState__Descriptor = Descriptor.MessageTypes[0];
        // The name array must have one entry per field of the descriptor, in field order, which
        // gives four entries here and two in each nested table.
        internal__static_m6pb_VisibilityState__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.VisibilityState, global::lanravan.VisibilityState.Builder>(internal__static_m6pb_VisibilityState__Descriptor,
                new string[] { "ObjectVisibility", "TagSet", "ObjectHidden", "TagHidden", });
        internal__static_m6pb_VisibilityState_GuidBoolPair__Descriptor = internal__static_m6pb_VisibilityState__Descriptor.NestedTypes[0];
        internal__static_m6pb_VisibilityState_GuidBoolPair__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.VisibilityState.Types.GuidBoolPair, global::lanravan.VisibilityState.Types.GuidBoolPair.Builder>(internal__static_m6pb_VisibilityState_GuidBoolPair__Descriptor,
                new string[] { "ObjectGuid", "Visibility", });
        internal__static_m6pb_VisibilityState_StringBoolPair__Descriptor = internal__static_m6pb_VisibilityState__Descriptor.NestedTypes[1];
        internal__static_m6pb_VisibilityState_StringBoolPair__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.VisibilityState.Types.StringBoolPair, global::lanravan.VisibilityState.Types.StringBoolPair.Builder>(internal__static_m6pb_VisibilityState_StringBoolPair__Descriptor,
                new string[] { "TagValue", "Visibility", });
        internal__static_m6pb_VisibilityState_TagSet__Descriptor = internal__static_m6pb_VisibilityState__Descriptor.NestedTypes[2];
        internal__static_m6pb_VisibilityState_TagSet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.VisibilityState.Types.TagSet, global::lanravan.VisibilityState.Types.TagSet.Builder>(internal__static_m6pb_VisibilityState_TagSet__Descriptor,
                new string[] { "TagName", "TagVisibility", });
        // The registry collects extensions from this schema and from each dependency, including
        // the C# options schema.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.TaggedGuidList_pb.RegisterAllExtensions(registry);
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each dependency's Descriptor property runs that type's own static initialization
      // first, so the dependencies are built before this file links against them.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::lanravan.Guid_pb.Descriptor, global::lanravan.TaggedGuidList_pb.Descriptor, global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
          }, assigner);
    }
    #endregion
    /// <summary>
    /// This registers nothing of its own; the callback above calls it alongside each dependency's
    /// registration.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
}

#endregion Designer generated code
