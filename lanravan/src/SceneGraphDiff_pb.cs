/*
 * Builds the protobuf file descriptor for the SceneGraphDiff message once per process and exposes
 * it through Descriptor. The static constructor turns the embedded Base64 text into descriptor
 * bytes and passes them, with the descriptors of the files this one depends on, to
 * InternalBuildGeneratedFileFrom. That call runs the assigner delegate, which stores the root
 * descriptor, selects the message type, and builds the field accessor table used for reflection
 * over SceneGraphDiff and its Builder. The delegate then returns an extension registry filled from
 * this file and every dependency.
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
  public static class SceneGraphDiff_pb {
    #region Static variables
    /// <summary>
    /// Stays null until the assigner runs inside the static constructor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_SceneGraphDiff__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.SceneGraphDiff, global::lanravan.SceneGraphDiff.Builder> internal__static_m6pb_SceneGraphDiff__FieldAccessorTable;
    #endregion
    #region Extension registration
    /// <summary>
    /// Adds nothing to the registry, because the body is empty; the assigner still calls it
    /// alongside the dependencies' versions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this property first runs the static constructor, so callers only see the value after
    /// the assigner has set it.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static SceneGraphDiff_pb() {
      // The serialized descriptor of this file, stored as Base64 text and turned back into bytes
      // here.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChRTY2VuZUdyYXBoRGlmZi5wcm90bxIEbTZwYhoKR3VpZC5wcm90bxoOTWVz" +
          "aERhdGEucHJvdG8aFFNjZW5lR3JhcGhOb2RlLnByb3RvGhBTY2VuZUdyYXBo" +
          "LnByb3RvGhRDYXRlZ29yeVRhZ1NldC5wcm90bxoUVGFnZ2VkR3VpZExpc3Qu" +
          "cHJvdG8aDFJlY29yZC5wcm90bxoMU3RyZWFtLnByb3RvGiRnb29nbGUvcHJv" +
          "dG9idWYvY3NoYXJwX29wdGlvbnMucHJvdG8i3wUKDlNjZW5lR3JhcGhEaWZm" +
          "EjAKCWRpZmZfdHlwZRgBIAIoDjIdLm02cGIuU2NlbmVHcmFwaERpZmYuRGlm" +
          "ZlR5cGUSIQoNYWZmZWN0ZWRfZ3VpZBgCIAEoCzIKLm02cGIuR3VpZBIYCgRn" +
          "dWlkGAMgASgLMgoubTZwYi5HdWlkEiIKBG5vZGUYBCABKAsyFC5tNnBiLlNj" +
          "ZW5lR3JhcGhOb2RlEiEKCW1lc2hfZGF0YRgFIAEoCzIOLm02cGIuTWVzaERh" +
          "dGESHwoFc2NlbmUYBiABKAsyEC5tNnBiLlNjZW5lR3JhcGgSJwoJc2VsZWN0" +
          "aW9uGAcgASgLMhQubTZwYi5UYWdnZWRHdWlkTGlzdBIcCgZyZWNvcmQYCCAB" +
          "KAsyDC5tNnBiLlJlY29yZBIpCgtjYXRfdGFnX3NldBgJIAEoCzIULm02cGIu" +
          "Q2F0ZWdvcnlUYWdTZXQSJQoLc3RyZWFtX2RpZmYYZCABKAsyEC5tNnBiLlN0" +
          "cmVhbURpZmYi3AIKCERpZmZUeXBlEg0KCU5FV19TQ0VORRABEgwKCEFERF9O" +
          "T0RFEAISDwoLUkVNT1ZFX05PREUQAxIYChRVUERBVEVfTk9ERV9NQVRFUklB" +
          "TBAEEhEKDUFERF9NRVNIX0RBVEEQBRIUChBSRU1PVkVfTUVTSF9EQVRBEAYS" +
          "EAoMQkVHSU5fTUFSS0VSEAcSDgoKRU5EX01BUktFUhAIEhQKEEFERF9UT19T" +
          "RUxFQ1RJT04QCRIVChFSRVBMQUNFX1NFTEVDVElPThAKEg8KC1VQREFURV9O" +
          "T0RFEAsSFwoTQUREX09CSkVDVF9QUk9QRVJUWRAMEhoKFlVQREFURV9PQkpF" +
          "Q1RfUFJPUEVSVFkQDRIaChZSRU1PVkVfT0JKRUNUX1BST1BFUlRZEA4SDAoI" +
          "QUREX1RBR1MQDxIPCgtSRU1PVkVfVEFHUxAQEg8KC1NUUkVBTV9ESUZGEGRC" +
          "PwoSY29tLm1fc2l4LnByb3RvYnVmQhFTY2VuZUdyYXBoRGlmZl9wYkgBwj4T" +
          "EhFTY2VuZUdyYXBoRGlmZl9wYg==");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 is the first message type declared in the decoded descriptor, taken here as
        // SceneGraphDiff.
        internal__static_m6pb_SceneGraphDiff__Descriptor = Descriptor.MessageTypes[0];
        // The ten property names are matched by position to the message's fields, so their order
        // must stay in step with the descriptor.
        internal__static_m6pb_SceneGraphDiff__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.SceneGraphDiff, global::lanravan.SceneGraphDiff.Builder>(internal__static_m6pb_SceneGraphDiff__Descriptor,
                new string[] { "DiffType", "AffectedGuid", "Guid", "Node", "MeshData", "Scene", "Selection", "Record", "CatTagSet", "StreamDiff", });
        // Creates a new registry that gathers extensions from this file and all its dependencies,
        // then hands it back to the builder.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Follows the same order as the dependency array passed to the builder, ending with the C#
        // options extensions.
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.MeshData_pb.RegisterAllExtensions(registry);
        global::lanravan.SceneGraphNode_pb.RegisterAllExtensions(registry);
        global::lanravan.SceneGraph_pb.RegisterAllExtensions(registry);
        global::lanravan.CategoryTagSet_pb.RegisterAllExtensions(registry);
        global::lanravan.TaggedGuidList_pb.RegisterAllExtensions(registry);
        global::lanravan.Record_pb.RegisterAllExtensions(registry);
        global::lanravan.Stream_pb.RegisterAllExtensions(registry);
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        return registry;
      };
      // Each dependency's Descriptor is read while this array is built, which runs that class's
      // own static setup first, so dependencies are complete before this file is built.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::lanravan.Guid_pb.Descriptor, global::lanravan.MeshData_pb.Descriptor, global::lanravan.SceneGraphNode_pb.Descriptor, global::lanravan.SceneGraph_pb.Descriptor, global::lanravan.CategoryTagSet_pb.Descriptor, global::lanravan.TaggedGuidList_pb.Descriptor, global::lanravan.Record_pb.Descriptor, global::lanravan.Stream_pb.Descriptor, global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
          }, assigner);
    }
    #endregion
  }
}

#endregion Designer generated code
