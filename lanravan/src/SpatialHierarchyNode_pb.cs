/*
 * Builds the schema for one message type once, when this class is first used: the embedded bytes
 * are parsed into a file descriptor that is linked to the descriptors it depends on. A callback
 * then stores that file descriptor, takes its first message type and builds the table that maps
 * properties to fields. Other code reads these static members only after this setup has run.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace lanravan {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static class SpatialHierarchyNode_pb {
    #region Static variables
    /// <summary>
    /// Set only inside the callback below, so it is null until the static constructor finishes.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_teltedex_SpatialHierarchyNode__Descriptor;
    /// <summary>
    /// The property names given to this table are matched by position to the fields of the message
    /// descriptor.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.SpatialHierarchyNode, global::lanravan.SpatialHierarchyNode.Builder> internal__static_teltedex_SpatialHierarchyNode__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// Empty because no extensions are declared here, but the callback still calls it so the
    /// registry is complete.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    #endregion
    #region Static constructor
    static SpatialHierarchyNode_pb() {
      // The serialized file descriptor is stored as Base64 text split into chunks that are joined
      // and then decoded.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChpTcGF0aWFsSGllcmFyY2h5Tm9kZS5wcm90bxIEbTZwYhoKR3VpZC5wcm90bxokZ29vZ2xlL3Byb3RvYnVmL2NzaGFycF9vcHRpb25zLnByb3Rv",
            "IuMBChRTcGF0aWFsSGllcmFyY2h5Tm9kZRIWCgJpZBgBIAIoCzIKLm02cGIuR3VpZBIMCgRuYW1lGAIgASgJEg0KBWxhYmVsGAMgASgJEiYKEmdlb21ldHJ5X3N0",
            "cmVhbV9pZBgHIAEoCzIKLm02cGIuR3VpZBIkChBnZW9tZXRyeV9ub2RlX2lkGAggASgLMgoubTZwYi5HdWlkEh0KCXBhcmVudF9pZBgKIAEoCzIKLm02cGIuR3Vp",
            "ZBIpCgVjaGlsZBgLIAMoCzIaLm02cGIuU3BhdGlhbEhpZXJhcmNoeU5vZGVCSwoSY29tLm1fc2l4LnByb3RvYnVmQhdTcGF0aWFsSGllcmFyY2h5Tm9kZV9wYkgB",
            "wj4ZEhdTcGF0aWFsSGllcmFyY2h5Tm9kZV9wYg=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 selects the first message type in the file, which is the node message.
        internal__static_teltedex_SpatialHierarchyNode__Descriptor = Descriptor.MessageTypes[0];
        internal__static_teltedex_SpatialHierarchyNode__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.SpatialHierarchyNode, global::lanravan.SpatialHierarchyNode.Builder>(internal__static_teltedex_SpatialHierarchyNode__Descriptor,
                new string[] { "Id", "Name", "Label", "GeometryStreamId", "GeometryNodeId", "ParentId", "Child", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading Guid_pb.Descriptor here makes sure the descriptor this schema depends on exists
      // before this one is built.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        global::lanravan.Guid_pb.Descriptor, 
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
        }, assigner);
    }
    #endregion
  }
  #endregion
  
}
#endregion Designer generated code
