/*
 * Builds the mesh schema once, in the static constructor, from an embedded Base64 descriptor. The
 * schema is resolved against its dependency descriptors, and then a callback stores the resulting
 * root. The callback also picks out each message type by index, pairs it with a field accessor
 * table, and returns an extension registry. The message classes read the internal static fields
 * set here, and the runtime runs this static constructor before any of its static members are
 * first used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static class MeshData_pb {
    #region Static variables
    /// <summary>
    /// These stay null until the assigner callback below fills them in pairs, one descriptor and
    /// one accessor table per message type.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_MeshData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.MeshData, global::lanravan.MeshData.Builder> internal__static_m6pb_MeshData__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_Edge__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Edge, global::lanravan.Edge.Builder> internal__static_m6pb_Edge__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_Strokes__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Strokes, global::lanravan.Strokes.Builder> internal__static_m6pb_Strokes__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_MeshExtents__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.MeshExtents, global::lanravan.MeshExtents.Builder> internal__static_m6pb_MeshExtents__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// Adds nothing, since the body is empty, but the assigner still calls it next to the
    /// dependencies' registration methods so that every file's extensions end up in one registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Holds the root assigned in the callback; outside callers always see it built, because the
    /// static constructor finishes before their first access.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static MeshData_pb() {
      // The decoded bytes are a serialized file descriptor; any change to them must stay in step
      // with the message indexes and property-name arrays in the assigner.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5NZXNoRGF0YS5wcm90bxIEbTZwYhoKR3VpZC5wcm90bxoWU3Ryb2tlQXR0",
            "cmlidXRlcy5wcm90bxoNVmVjdG9yMy5wcm90bxokZ29vZ2xlL3Byb3RvYnVm",
            "L2NzaGFycF9vcHRpb25zLnByb3RvIvsBCghNZXNoRGF0YRIYCgRndWlkGAEg",
            "AigLMgoubTZwYi5HdWlkEgwKBG5hbWUYAyACKAkSEgoKaXNSZWFkT25seRgE",
            "IAIoCBIWCgp2ZXJ0ZXhMaXN0GAUgAygBQgIQARIWCgpub3JtYWxMaXN0GAYg",
            "AygCQgIQARIYCgx0cmlhbmdsZUxpc3QYByADKAVCAhABEh0KDmlzX3BvaW50",
            "X2Nsb3VkGAggASgIOgVmYWxzZRIcChFpbnRzX3Blcl90cmlhbmdsZRgJIAEo",
            "BToBORISCgZ1dkxpc3QYCiADKAJCAhABEhgKDHZlcnRleF9jb29yZBgLIAMo",
            "AkICEAEiNgoERWRnZRIKCgJ2MRgBIAIoBRIKCgJ2MhgCIAIoBRIKCgJuMRgD",
            "IAIoBRIKCgJuMhgEIAIoBSKeAQoHU3Ryb2tlcxIgCgxtZXNoX2RhdGFfaWQY",
            "ASACKAsyCi5tNnBiLkd1aWQSHQoJaGFyZF9lZGdlGAIgAygLMgoubTZwYi5F",
            "ZGdlEh8KF25vcm1hbF92ZWN0b3JfY29tcG9uZW50GAMgAygCEjEKEXN0cm9r",
            "ZV9hdHRyaWJ1dGVzGAQgASgLMhYubTZwYi5TdHJva2VBdHRyaWJ1dGVzInUK",
            "C01lc2hFeHRlbnRzEiAKDG1lc2hfZGF0YV9pZBgBIAMoCzIKLm02cGIuR3Vp",
            "ZBIhCgpleHRlbnRfbWluGAIgAygLMg0ubTZwYi5WZWN0b3IzEiEKCmV4dGVu",
            "dF9tYXgYAyADKAsyDS5tNnBiLlZlY3RvcjNCMwoSY29tLm1fc2l4LnByb3Rv",
            "YnVmQgtNZXNoRGF0YV9wYkgBwj4NEgtNZXNoRGF0YV9wYg=="));
      // Called by InternalBuildGeneratedFileFrom after the root is built; descriptor must be
      // assigned first, because the following lines read it through the Descriptor property.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Indexes 0 to 3 follow the order in which the descriptor declares its message types, so
        // reordering them would bind a table to the wrong message.
        internal__static_m6pb_MeshData__Descriptor = Descriptor.MessageTypes[0];
        // These names must match the properties on MeshData and its Builder in the descriptor's
        // field order, because the table finds accessors by name; there are ten names for ten
        // fields.
        internal__static_m6pb_MeshData__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.MeshData, global::lanravan.MeshData.Builder>(internal__static_m6pb_MeshData__Descriptor,
                new string[] { "Guid", "Name", "IsReadOnly", "VertexList", "NormalList", "TriangleList", "IsPointCloud", "IntsPerTriangle", "UvList", "VertexCoord", });
        internal__static_m6pb_Edge__Descriptor = Descriptor.MessageTypes[1];
        internal__static_m6pb_Edge__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Edge, global::lanravan.Edge.Builder>(internal__static_m6pb_Edge__Descriptor,
                new string[] { "V1", "V2", "N1", "N2", });
        internal__static_m6pb_Strokes__Descriptor = Descriptor.MessageTypes[2];
        internal__static_m6pb_Strokes__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Strokes, global::lanravan.Strokes.Builder>(internal__static_m6pb_Strokes__Descriptor,
                new string[] { "MeshDataId", "HardEdge", "NormalVectorComponent", "StrokeAttributes", });
        internal__static_m6pb_MeshExtents__Descriptor = Descriptor.MessageTypes[3];
        internal__static_m6pb_MeshExtents__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.MeshExtents, global::lanravan.MeshExtents.Builder>(internal__static_m6pb_MeshExtents__Descriptor,
                new string[] { "MeshDataId", "ExtentMin", "ExtentMax", });
        // The library uses the returned registry to resolve extensions in the descriptor's
        // options, which is why the CSharpOptions extensions are included.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.StrokeAttributes_pb.RegisterAllExtensions(registry);
        global::lanravan.Vector3_pb.RegisterAllExtensions(registry);
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each dependency's Descriptor runs that class's static constructor first, so the
      // imported descriptors exist before this file is resolved against them.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::lanravan.Guid_pb.Descriptor, global::lanravan.StrokeAttributes_pb.Descriptor, global::lanravan.Vector3_pb.Descriptor, global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
