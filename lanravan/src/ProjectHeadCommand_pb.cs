/*
 * Builds the descriptor for the ProjectHeadCommand message once, in the static constructor, from
 * embedded descriptor bytes, and links it to the Guid, PersistenceManagerItem and C# options
 * descriptors it depends on. The assigner callback stores the finished file descriptor, takes its
 * first message type and builds the accessor table that pairs that message's fields with the
 * ProjectHeadCommand and Builder property names. Reflective access to the message relies on these
 * statics being set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static partial class ProjectHeadCommand_pb {
    #region Static variables
    /// <summary>
    /// Stays null until the assigner runs during static construction.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_ProjectHeadCommand__Descriptor;
    /// <summary>
    /// The library pairs descriptor fields with the property-name array by position, so the names
    /// must follow the fields' declared order.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectHeadCommand, global::lanravan.ProjectHeadCommand.Builder> internal__static_m6pb_ProjectHeadCommand__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Adds nothing, but the assigner still calls it alongside the dependencies' registration
    /// methods.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// C# runs this before any static member is touched, so reading Descriptor always finds it
    /// already built.
    /// </summary>
    static ProjectHeadCommand_pb() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChhQcm9qZWN0SGVhZENvbW1hbmQucHJvdG8SBG02cGIaCkd1", 
          "aWQucHJvdG8aHFBlcnNpc3RlbmNlTWFuYWdlckl0ZW0ucHJvdG8aJGdvb2ds", 
          "ZS9wcm90b2J1Zi9jc2hhcnBfb3B0aW9ucy5wcm90byL4AgoSUHJvamVjdEhl", 
          "YWRDb21tYW5kEhYKAmlkGAEgAigLMgoubTZwYi5HdWlkEh4KCnByb2plY3Rf", 
          "aWQYAiACKAsyCi5tNnBiLkd1aWQSGwoHZmlybV9pZBgDIAIoCzIKLm02cGIu", 
          "R3VpZBIoChRmcm9tX3Byb2plY3RfdmVyc2lvbhgEIAEoCzIKLm02cGIuR3Vp", 
          "ZBImChJ0b19wcm9qZWN0X3ZlcnNpb24YBSABKAsyCi5tNnBiLkd1aWQSFAoM", 
          "cHJvamVjdF9uYW1lGAYgASgJEioKBGl0ZW0YByADKAsyHC5tNnBiLlBlcnNp", 
          "c3RlbmNlTWFuYWdlckl0ZW0SHgoKcHVibGlzaF9pZBgIIAEoCzIKLm02cGIu", 
          "R3VpZBIoChRkZXBlbmRlbnRfcHVibGlzaF9pZBgJIAMoCzIKLm02cGIuR3Vp", 
          "ZBITCgdzZXFfbnVtGBQgASgFOgItMRIaCg5udW1fcGhjX2NodW5rcxgWIAEo", 
          "BToCLTFCRwoSY29tLm1fc2l4LnByb3RvYnVmQhVQcm9qZWN0SGVhZENvbW1h", 
          "bmRfcGJIAcI+FxIVUHJvamVjdEhlYWRDb21tYW5kX3Bi"));
      // Called with the built root, and returns the extension registry used to interpret the
      // descriptor's options.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 assumes ProjectHeadCommand is the first message type in the embedded descriptor.
        internal__static_m6pb_ProjectHeadCommand__Descriptor = Descriptor.MessageTypes[0];
        internal__static_m6pb_ProjectHeadCommand__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectHeadCommand, global::lanravan.ProjectHeadCommand.Builder>(internal__static_m6pb_ProjectHeadCommand__Descriptor,
                new string[] { "Id", "ProjectId", "FirmId", "FromProjectVersion", "ToProjectVersion", "ProjectName", "Item", "PublishId", "DependentPublishId", "SeqNum", "NumPhcChunks", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.PersistenceManagerItem_pb.RegisterAllExtensions(registry);
        pb::DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each dependency's Descriptor runs that class's static constructor first, so the
      // dependencies are built before this file.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
      new pbd::FileDescriptor[] {
        global::lanravan.Guid_pb.Descriptor,
        global::lanravan.PersistenceManagerItem_pb.Descriptor,
        pb::DescriptorProtos.CSharpOptions.Descriptor,
      }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
