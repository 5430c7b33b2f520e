/*
 * Builds and exposes the protobuf descriptor for the publish message set: a request, its payload,
 * a response, a notify message, a processed notice, a segment and its metadata. A static
 * constructor decodes an embedded serialized file description, links it to the descriptors of the
 * files it depends on, and then fills a descriptor field and a reflection accessor table for each
 * message type. Message classes in the same namespace read these internal fields for
 * reflection-based access, so the static constructor must finish before any of them is used.
 * RegisterAllExtensions adds nothing here but is called during setup alongside the dependency
 * files' versions.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static class Msg_Publish_pb {
    /// <summary>
    /// Each message type gets a pair of fields: its MessageDescriptor and a FieldAccessorTable that
    /// binds the descriptor's fields to the C# properties of the message and its builder.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_PublishRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_PublishRequest, global::lanravan.Msg_PublishRequest.Builder> internal__static_m6pb_Msg_PublishRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PublishPayload__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PublishPayload, global::lanravan.PublishPayload.Builder> internal__static_m6pb_PublishPayload__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_PublishResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_PublishResponse, global::lanravan.Msg_PublishResponse.Builder> internal__static_m6pb_Msg_PublishResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_PublishNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_PublishNotify, global::lanravan.Msg_PublishNotify.Builder> internal__static_m6pb_Msg_PublishNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_PublishProcessed__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_PublishProcessed, global::lanravan.Msg_PublishProcessed.Builder> internal__static_m6pb_Msg_PublishProcessed__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PublishSegment__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PublishSegment, global::lanravan.PublishSegment.Builder> internal__static_m6pb_PublishSegment__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PublishMetadata__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PublishMetadata, global::lanravan.PublishMetadata.Builder> internal__static_m6pb_PublishMetadata__FieldAccessorTable;
    #region Extension registration
    /// <summary>
    /// Declares no extensions of its own, so the registry is left unchanged; it is still called
    /// from the assigner so this file's registration follows the same pattern as its dependencies.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Stays null until the assigner delegate runs inside the static constructor; every other
    /// static field here is derived from it.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    #endregion
    #region Descriptor
    /// <summary>
    /// Exposes the built file descriptor so files that import this one can pass it as a dependency
    /// when they are built.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    /// <summary>
    /// Runs once, before the first use of any static member, so the descriptor and accessor tables
    /// are ready before any message type asks for them.
    /// </summary>
    static Msg_Publish_pb() {
      // The Base64 text decodes to the serialized description of the whole file, which holds its
      // message, field and enum definitions and its imports; it must match the property-name
      // arrays and type indexes used below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChFNc2dfUHVibGlzaC5wcm90bxIEbTZwYhoKR3VpZC5wcm90bxocUGVyc2lzdGVuY2VNYW5hZ2VySXRlb" +
          "S5wcm90bxojUGVyc2lzdGVuY2VNYW5hZ2VySXRlbVBheWxvYWQucHJvdG8aEVByb2plY3REaWZmLnByb3Rv" +
          "GiRnb29nbGUvcHJvdG9idWYvY3NoYXJwX29wdGlvbnMucHJvdG8ihAIKEk1zZ19QdWJsaXNoUmVxdWVzdBI" +
          "eCgpyZXF1ZXN0X2lkGAEgAigLMgoubTZwYi5HdWlkEh4KCnB1Ymxpc2hfaWQYAiACKAsyCi5tNnBiLkd1a" +
          "WQSEgoHc2VnbWVudBgDIAEoBToBMBIPCgdpc19sYXN0GAQgAigIEhUKBmNhbmNlbBgFIAEoCDoFZmFsc2US" +
          "HgoKcHJvamVjdF9pZBgKIAIoCzIKLm02cGIuR3VpZBIlCgdwYXlsb2FkGAsgAigLMhQubTZwYi5QdWJsaXN" +
          "oUGF5bG9hZBIUCgxwcm9qZWN0X25hbWUYDCABKAkSFQoNcmV2aXNpb25fbmFtZRgNIAEoCSJnCg5QdWJsaX" +
          "NoUGF5bG9hZBI0CgdwYXlsb2FkGAogAygLMiMubTZwYi5QZXJzaXN0ZW5jZU1hbmFnZXJJdGVtUGF5bG9hZ" +
          "BIfCgRkaWZmGAsgAygLMhEubTZwYi5Qcm9qZWN0RGlmZiLgAQoTTXNnX1B1Ymxpc2hSZXNwb25zZRIeCgpy" +
          "ZXF1ZXN0X2lkGAEgAigLMgoubTZwYi5HdWlkEh4KCnB1Ymxpc2hfaWQYAiACKAsyCi5tNnBiLkd1aWQSEgo" +
          "Hc2VnbWVudBgDIAEoBToBMBIXCglzZW5kX25leHQYBCACKAg6BHRydWUSFAoMbmV4dF9zZWdtZW50GAUgAS" +
          "gFEg8KB3N1Y2Nlc3MYBiACKAgSHgoKdmVyc2lvbl9pZBgLIAEoCzIKLm02cGIuR3VpZBIVCg1lcnJvcl9tZ" +
          "XNzYWdlGBUgASgJIpkDChFNc2dfUHVibGlzaE5vdGlmeRI5CgxwdWJsaXNoX3R5cGUYASACKA4yIy5tNnBi" +
          "Lk1zZ19QdWJsaXNoTm90aWZ5LlB1Ymxpc2hUeXBlEh4KCnByb2plY3RfaWQYCiABKAsyCi5tNnBiLkd1aWQ" +
          "SJgoScHJvamVjdF92ZXJzaW9uX2lkGAsgASgLMgoubTZwYi5HdWlkEiYKEnByb2plY3RfcHVibGlzaF9pZB" +
          "gMIAEoCzIKLm02cGIuR3VpZBIkChBwcm9qZWN0X2dyb3VwX2lkGBQgASgLMgoubTZwYi5HdWlkEiwKGHByb" +
          "2plY3RfZ3JvdXBfdmVyc2lvbl9pZBgVIAEoCzIKLm02cGIuR3VpZBIsChhwcm9qZWN0X2dyb3VwX3B1Ymxp" +
          "c2hfaWQYFiABKAsyCi5tNnBiLkd1aWQSGwoHZmlybV9pZBgeIAEoCzIKLm02cGIuR3VpZCI6CgtQdWJsaXN" +
          "oVHlwZRILCgdVTktOT1dOEAESCwoHUFJPSkVDVBACEhEKDVBST0pFQ1RfR1JPVVAQAyJ7ChRNc2dfUHVibG" +
          "lzaFByb2Nlc3NlZBIeCgpwcm9qZWN0X2lkGAEgAigLMgoubTZwYi5HdWlkEiMKD3Byb2plY3RfdmVyc2lvb" +
          "hgCIAIoCzIKLm02cGIuR3VpZBIeCgpwdWJsaXNoX2lkGAMgAigLMgoubTZwYi5HdWlkIrcBCg5QdWJsaXNo" +
          "U2VnbWVudBIeCgpwdWJsaXNoX2lkGAIgAigLMgoubTZwYi5HdWlkEg8KB3NlZ21lbnQYAyACKAUSKgoEaXR" +
          "lbRgEIAMoCzIcLm02cGIuUGVyc2lzdGVuY2VNYW5hZ2VySXRlbRIfCgRkaWZmGAUgAygLMhEubTZwYi5Qcm" +
          "9qZWN0RGlmZhInCghtZXRhZGF0YRgGIAMoCzIVLm02cGIuUHVibGlzaE1ldGFkYXRhIi0KD1B1Ymxpc2hNZ" +
          "XRhZGF0YRIMCgR0eXBlGAEgAigJEgwKBGRhdGEYAiACKAxCOQoSY29tLm1fc2l4LnByb3RvYnVmQg5Nc2df" +
          "UHVibGlzaF9wYkgBwj4QEg5Nc2dfUHVibGlzaF9wYg==");
      // InternalBuildGeneratedFileFrom calls this delegate after it has built the file descriptor
      // from the bytes and the dependencies; it must set descriptor first because every following
      // line reads it through the Descriptor property.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // MessageTypes is indexed in the order the messages are declared in the serialized data,
        // so index 0 is the request and index 6 is the metadata; a mismatch would bind a table to
        // the wrong message.
        internal__static_m6pb_Msg_PublishRequest__Descriptor = Descriptor.MessageTypes[0];
        internal__static_m6pb_Msg_PublishRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_PublishRequest, global::lanravan.Msg_PublishRequest.Builder>(internal__static_m6pb_Msg_PublishRequest__Descriptor,
                new string[] { "RequestId", "PublishId", "Segment", "IsLast", "Cancel", "ProjectId", "Payload", "ProjectName", "RevisionName", });
        internal__static_m6pb_PublishPayload__Descriptor = Descriptor.MessageTypes[1];
        internal__static_m6pb_PublishPayload__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PublishPayload, global::lanravan.PublishPayload.Builder>(internal__static_m6pb_PublishPayload__Descriptor,
                new string[] { "Payload", "Diff", });
        internal__static_m6pb_Msg_PublishResponse__Descriptor = Descriptor.MessageTypes[2];
        internal__static_m6pb_Msg_PublishResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_PublishResponse, global::lanravan.Msg_PublishResponse.Builder>(internal__static_m6pb_Msg_PublishResponse__Descriptor,
                new string[] { "RequestId", "PublishId", "Segment", "SendNext", "NextSegment", "Success", "VersionId", "ErrorMessage", });
        internal__static_m6pb_Msg_PublishNotify__Descriptor = Descriptor.MessageTypes[3];
        internal__static_m6pb_Msg_PublishNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_PublishNotify, global::lanravan.Msg_PublishNotify.Builder>(internal__static_m6pb_Msg_PublishNotify__Descriptor,
                new string[] { "PublishType", "ProjectId", "ProjectVersionId", "ProjectPublishId", "ProjectGroupId", "ProjectGroupVersionId", "ProjectGroupPublishId", "FirmId", });
        internal__static_m6pb_Msg_PublishProcessed__Descriptor = Descriptor.MessageTypes[4];
        internal__static_m6pb_Msg_PublishProcessed__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_PublishProcessed, global::lanravan.Msg_PublishProcessed.Builder>(internal__static_m6pb_Msg_PublishProcessed__Descriptor,
                new string[] { "ProjectId", "ProjectVersion", "PublishId", });
        internal__static_m6pb_PublishSegment__Descriptor = Descriptor.MessageTypes[5];
        internal__static_m6pb_PublishSegment__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PublishSegment, global::lanravan.PublishSegment.Builder>(internal__static_m6pb_PublishSegment__Descriptor,
                new string[] { "PublishId", "Segment", "Item", "Diff", "Metadata", });
        internal__static_m6pb_PublishMetadata__Descriptor = Descriptor.MessageTypes[6];
        internal__static_m6pb_PublishMetadata__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PublishMetadata, global::lanravan.PublishMetadata.Builder>(internal__static_m6pb_PublishMetadata__Descriptor,
                new string[] { "Type", "Data", });
        // The returned registry is used to resolve extensions referenced in the serialized data,
        // such as the C# options, so it collects registrations from this file, every imported file
        // and CSharpOptions.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.PersistenceManagerItem_pb.RegisterAllExtensions(registry);
        global::lanravan.PersistenceManagerItemPayload_pb.RegisterAllExtensions(registry);
        global::lanravan.ProjectDiff_pb.RegisterAllExtensions(registry);
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        return registry;
      };
      // Dependencies must appear in the same order as the imports recorded in the serialized data,
      // and each one must already be built, because the new descriptor resolves its cross-file
      // message references, such as the Guid fields, against them.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        global::lanravan.Guid_pb.Descriptor, global::lanravan.PersistenceManagerItem_pb.Descriptor, global::lanravan.PersistenceManagerItemPayload_pb.Descriptor, global::lanravan.ProjectDiff_pb.Descriptor, global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
        }, assigner);
    }
    
  }
}
