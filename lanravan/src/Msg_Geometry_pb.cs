/*
 * Builds the protocol buffer file descriptor for the geometry messages once and keeps one message
 * descriptor and one field accessor table per message type in static fields. The static
 * constructor decodes an embedded serialized descriptor and passes it to the library together with
 * the descriptors of the imported files. The library then calls back into an assigner that fills
 * every static field. Any read of Descriptor or another static member runs that constructor first,
 * so every field is set before anyone can observe it. No extensions are declared here, so the
 * registry the assigner returns only gathers the registrations of the imported files.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {

#region Designer generated code

/// <summary>
/// Marked as non-user code, so a debugger using Just My Code steps over it. The class is static and
/// holds no per-instance state: everything lives in fields written once by the static constructor.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
public static class Msg_Geometry_pb {
  #region Static variables
  internal static pbd::MessageDescriptor internal__static_m6pb_Msg_Geometry__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_Geometry, global::lanravan.Msg_Geometry.Builder> internal__static_m6pb_Msg_Geometry__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_GetSceneGraphRequest__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.GetSceneGraphRequest, global::lanravan.GetSceneGraphRequest.Builder> internal__static_m6pb_GetSceneGraphRequest__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_GetSceneGraphResponse__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.GetSceneGraphResponse, global::lanravan.GetSceneGraphResponse.Builder> internal__static_m6pb_GetSceneGraphResponse__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_GetMeshDataRequest__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.GetMeshDataRequest, global::lanravan.GetMeshDataRequest.Builder> internal__static_m6pb_GetMeshDataRequest__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_GetMeshDataResponse__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.GetMeshDataResponse, global::lanravan.GetMeshDataResponse.Builder> internal__static_m6pb_GetMeshDataResponse__FieldAccessorTable;
  /// <summary>
  /// The stream request carries a NodeFilter like GetSceneGraphRequest. Its response returns a
  /// StreamId and NumNodes, which the payload request then sends back.
  /// </summary>
  internal static pbd::MessageDescriptor internal__static_m6pb_StreamSceneGraphRequest__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.StreamSceneGraphRequest, global::lanravan.StreamSceneGraphRequest.Builder> internal__static_m6pb_StreamSceneGraphRequest__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_StreamSceneGraphResponse__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.StreamSceneGraphResponse, global::lanravan.StreamSceneGraphResponse.Builder> internal__static_m6pb_StreamSceneGraphResponse__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_StreamPayloadRequest__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.StreamPayloadRequest, global::lanravan.StreamPayloadRequest.Builder> internal__static_m6pb_StreamPayloadRequest__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_StreamPayloadResponse__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.StreamPayloadResponse, global::lanravan.StreamPayloadResponse.Builder> internal__static_m6pb_StreamPayloadResponse__FieldAccessorTable;
  /// <summary>
  /// CancelStream names only a RequestId and a StreamId, so a stream is identified by the StreamId
  /// returned in StreamSceneGraphResponse.
  /// </summary>
  internal static pbd::MessageDescriptor internal__static_m6pb_CancelStream__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.CancelStream, global::lanravan.CancelStream.Builder> internal__static_m6pb_CancelStream__FieldAccessorTable;
  /// <summary>
  /// The filter and Extent are not slots of the envelope. They appear only nested inside the scene
  /// graph and stream requests.
  /// </summary>
  internal static pbd::MessageDescriptor internal__static_m6pb_SceneGraphNodeFilter__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.SceneGraphNodeFilter, global::lanravan.SceneGraphNodeFilter.Builder> internal__static_m6pb_SceneGraphNodeFilter__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_Extent__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Extent, global::lanravan.Extent.Builder> internal__static_m6pb_Extent__FieldAccessorTable;
  #endregion
  #region Descriptor
  public static pbd::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Written only inside the assigner, which the library invokes once while building the file
  /// descriptor.
  /// </summary>
  private static pbd::FileDescriptor descriptor;
  
  static Msg_Geometry_pb() {
    // A serialized file descriptor encoded as Base64, split into concatenated literals that form a
    // single constant. Convert.FromBase64String throws FormatException on malformed text, so any
    // hand edit to a piece can break type initialization. The property lists and message indices
    // below must agree with the message and field order recorded in these bytes.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        "ChJNc2dfR2VvbWV0cnkucHJvdG8SBG02cGIaCkd1aWQucHJvdG8aFFNjZW5lR3JhcGhOb2RlLnByb3" +
        "RvGhRTY2VuZUdyYXBoRGlmZi5wcm90bxoOTWVzaERhdGEucHJvdG8aDVZlY3RvcjMucHJvdG8aFFRh" +
        "Z2dlZEd1aWRMaXN0LnByb3RvGiRnb29nbGUvcHJvdG9idWYvY3NoYXJwX29wdGlvbnMucHJvdG8i/g" +
        "YKDE1zZ19HZW9tZXRyeRIwCgR0eXBlGAEgAigOMiIubTZwYi5Nc2dfR2VvbWV0cnkuR2VvbWV0cnlN" +
        "c2dUeXBlEjsKF2dldF9zY2VuZV9ncmFwaF9yZXF1ZXN0GGUgASgLMhoubTZwYi5HZXRTY2VuZUdyYX" +
        "BoUmVxdWVzdBI9ChhnZXRfc2NlbmVfZ3JhcGhfcmVzcG9uc2UYZiABKAsyGy5tNnBiLkdldFNjZW5l" +
        "R3JhcGhSZXNwb25zZRI4ChVnZXRfbWVzaF9kYXRhX3JlcXVlc3QYyQEgASgLMhgubTZwYi5HZXRNZX" +
        "NoRGF0YVJlcXVlc3QSOgoWZ2V0X21lc2hfZGF0YV9yZXNwb25zZRjKASABKAsyGS5tNnBiLkdldE1l" +
        "c2hEYXRhUmVzcG9uc2USQgoac3RyZWFtX3NjZW5lX2dyYXBoX3JlcXVlc3QYrQIgASgLMh0ubTZwYi" +
        "5TdHJlYW1TY2VuZUdyYXBoUmVxdWVzdBJEChtzdHJlYW1fc2NlbmVfZ3JhcGhfcmVzcG9uc2UYrgIg" +
        "ASgLMh4ubTZwYi5TdHJlYW1TY2VuZUdyYXBoUmVzcG9uc2US" +
        "OwoWc3RyZWFtX3BheWxvYWRfcmVxdWVzdBiRAyABKAsyGi5tNnBiLlN0cmVhbVBheWxvYWRSZXF1ZXN0" +
        "Ej0KF3N0cmVhbV9wYXlsb2FkX3Jlc3BvbnNlGJIDIAEoCzIbLm02cGIuU3RyZWFtUGF5bG9hZFJlc3BvbnNl" +
        "EioKDWNhbmNlbF9zdHJlYW0Y9QMgASgLMhIubTZwYi5DYW5jZWxTdHJlYW0ilwIKD0dlb21ldHJ5TXNnVHlwZRIb" +
        "ChdHRVRfU0NFTkVfR1JBUEhfUkVRVUVTVBBlEhwKGEdFVF9TQ0VORV9HUkFQSF9SRVNQT05TRRBmEhoK" +
        "FUdFVF9NRVNIX0RBVEFfUkVRVUVTVBDJARIbChZHRVRfTUVTSF9EQVRBX1JFU1BPTlNFEMoBEh8K" +
        "GlNUUkVBTV9TQ0VORV9HUkFQSF9SRVFVRVNUEK0CEiAKG1NUUkVBTV9TQ0VORV9HUkFQSF9SRVNQT05TRRCuAhIb" +
        "ChZTVFJFQU1fUEFZTE9BRF9SRVFVRVNUEJEDEhwKF1NUUkVBTV9QQVlMT0FEX1JFU1BPTlNFEJIDEhIK" +
        "DUNBTkNFTF9TVFJFQU0Q9QMi1AEKFEdldFNjZW5lR3JhcGhSZXF1ZXN0Eh4KCnJlcXVlc3RfaWQYASACKAsyCi5tNnBiLkd1aWQS" +
        "HgoKcHJvamVjdF9pZBgKIAIoCzIKLm02cGIuR3VpZBIiCg5zY2VuZV9ncmFwaF9pZBgLIAIoCzIKLm02cGIuR3VpZBIn" +
        "ChNzY2VuZV9ncmFwaF92ZXJzaW9uGAwgAigLMgoubTZwYi5HdWlkEi8KC25vZGVfZmlsdGVyGBQgASgLMhoubTZwYi5TY2VuZUdyYXBoTm9kZUZpbHRlciJg" +
        "ChVHZXRTY2VuZUdyYXBoUmVzcG9uc2USHgoKcmVxdWVzdF9pZBgBIAIoCzIKLm02cGIuR3VpZBIn" +
        "Cglyb290X25vZGUYCiABKAsyFC5tNnBiLlNjZW5lR3JhcGhOb2RlIsMB" +
        "ChJHZXRNZXNoRGF0YVJlcXVlc3QSHgoKcmVxdWVzdF9pZBgBIAIoCzIKLm02cGIuR3VpZBIe" +
        "Cgpwcm9qZWN0X2lkGAogAigLMgoubTZwYi5HdWlkEiIKDnNjZW5lX2dyYXBoX2lkGAsgAigLMgoubTZwYi5HdWlkEic" +
        "KE3NjZW5lX2dyYXBoX3ZlcnNpb24YDCACKAsyCi5tNnBiLkd1aWQSIAoMbWVzaF9kYXRhX2lkGBQgAigLMgoubTZwYi5HdWlkIlg" +
        "KE0dldE1lc2hEYXRhUmVzcG9uc2USHgoKcmVxdWVzdF9pZBgBIAIoCzIKLm02cGIuR3VpZBIh" +
        "CgltZXNoX2RhdGEYFCABKAsyDi5tNnBiLk1lc2hEYXRhItcB" +
        "ChdTdHJlYW1TY2VuZUdyYXBoUmVxdWVzdBIeCgpyZXF1ZXN0X2lkGAEgAigLMgoubTZwYi5HdWlkEh4K" +
        "CnByb2plY3RfaWQYCiACKAsyCi5tNnBiLkd1aWQSIgoOc2NlbmVfZ3JhcGhfaWQYCyACKAsyCi5tNnBiLkd1aWQSJwoT" +
        "c2NlbmVfZ3JhcGhfdmVyc2lvbhgMIAIoCzIKLm02cGIuR3VpZBIvCgtub2RlX2ZpbHRlchgUIAIoCzIaLm02cGIuU2NlbmVHcmFwaE5vZGVGaWx0ZXIi" +
        "bAoYU3RyZWFtU2NlbmVHcmFwaFJlc3BvbnNlEh4KCnJlcXVlc3RfaWQYASACKAsyCi5tNnBiLkd1aWQS" +
        "HQoJc3RyZWFtX2lkGAIgAigLMgoubTZwYi5HdWlkEhEKCW51bV9ub2RlcxgDIAIoBSJo" +
        "ChRTdHJlYW1QYXlsb2FkUmVxdWVzdBIeCgpyZXF1ZXN0X2lkGAEgAigLMgoubTZwYi5HdWlkEh0K" +
        "CXN0cmVhbV9pZBgCIAIoCzIKLm02cGIuR3VpZBIRCgludW1fbm9kZXMYAyACKAUiWwoV" +
        "U3RyZWFtUGF5bG9hZFJlc3BvbnNlEh4KCnJlcXVlc3RfaWQYASACKAsyCi5tNnBiLkd1aWQSIgoEZGlmZhgCIAMoCzIULm02cGIuU2NlbmVHcmFwaERpZmYiTQoM" +
        "Q2FuY2VsU3RyZWFtEh4KCnJlcXVlc3RfaWQYASACKAsyCi5tNnBiLkd1aWQSHQoJc3RyZWFtX2lkGAIgAigLMgoubTZwYi5HdWlkIqkC" +
        "ChRTY2VuZUdyYXBoTm9kZUZpbHRlchIcCgZleHRlbnQYCiABKAsyDC5tNnBiLkV4dGVudBJK" +
        "Cg1leHRlbnRfcG9saWN5GAsgASgOMicubTZwYi5TY2VuZUdyYXBoTm9kZUZpbHRlci5FeHRlbnRQb2xpY3k6CklOVEVSU0VDVFMS" +
        "HAoDdGFnGBQgAygLMg8ubTZwYi5TdGF0aWNUYWcSPQoKdGFnX3BvbGljeRgVIAEoDjIkLm02cGIuU2NlbmVHcmFwaE5vZGVGaWx0ZXIuVGFnUG9saWN5OgNBTkQi" +
        "LAoMRXh0ZW50UG9saWN5Eg4KCklOVEVSU0VDVFMQARIMCghDT05UQUlOUxACIhwKCVRhZ1BvbGljeRIHCgNBTkQQARIGCgJPUhACIkgK" +
        "BkV4dGVudBIeCgdtaW5fdmVjGAEgAigLMg0ubTZwYi5WZWN0b3IzEh4KB21heF92ZWMYAiACKAsyDS5tNnBiLlZlY3RvcjNCOwoS" +
        "Y29tLm1fc2l4LnByb3RvYnVmQg9Nc2dfR2VvbWV0cnlfcGJIAcI+ERIPTXNnX0dlb21ldHJ5X3Bi");
    // The library calls this delegate after building the file descriptor from descriptorData and
    // the dependency array. It fills the static fields and returns the extension registry the
    // library uses for option parsing.
    pbd::FileDescriptor.InternalDescriptorAssigner assigner = root => {
      // Must come first: the next line reads the Descriptor property, which would still return
      // null and throw if this assignment came later.
      descriptor = root;
      // Index 0 is the envelope message. Its accessor table lists Type first, then one property
      // per request or response kind.
      internal__static_m6pb_Msg_Geometry__Descriptor = Descriptor.MessageTypes[0];
      // Property names are matched by position to the descriptor's fields. Adding, removing or
      // reordering a field without updating this list binds names to the wrong fields.
      internal__static_m6pb_Msg_Geometry__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_Geometry, global::lanravan.Msg_Geometry.Builder>(internal__static_m6pb_Msg_Geometry__Descriptor,
              new string[] { "Type", "GetSceneGraphRequest", "GetSceneGraphResponse", "GetMeshDataRequest", "GetMeshDataResponse", "StreamSceneGraphRequest", "StreamSceneGraphResponse", "StreamPayloadRequest", "StreamPayloadResponse", "CancelStream", });
      // Indices 1 to 11 follow the declaration order of the messages in the descriptor. For
      // example, Extent is last at index 11, so inserting a message shifts every later index.
      internal__static_m6pb_GetSceneGraphRequest__Descriptor = Descriptor.MessageTypes[1];
      internal__static_m6pb_GetSceneGraphRequest__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::lanravan.GetSceneGraphRequest, global::lanravan.GetSceneGraphRequest.Builder>(internal__static_m6pb_GetSceneGraphRequest__Descriptor,
              new string[] { "RequestId", "ProjectId", "SceneGraphId", "SceneGraphVersion", "NodeFilter", });
      internal__static_m6pb_GetSceneGraphResponse__Descriptor = Descriptor.MessageTypes[2];
      internal__static_m6pb_GetSceneGraphResponse__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::lanravan.GetSceneGraphResponse, global::lanravan.GetSceneGraphResponse.Builder>(internal__static_m6pb_GetSceneGraphResponse__Descriptor,
              new string[] { "RequestId", "RootNode", });
      internal__static_m6pb_GetMeshDataRequest__Descriptor = Descriptor.MessageTypes[3];
      internal__static_m6pb_GetMeshDataRequest__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::lanravan.GetMeshDataRequest, global::lanravan.GetMeshDataRequest.Builder>(internal__static_m6pb_GetMeshDataRequest__Descriptor,
              new string[] { "RequestId", "ProjectId", "SceneGraphId", "SceneGraphVersion", "MeshDataId", });
      internal__static_m6pb_GetMeshDataResponse__Descriptor = Descriptor.MessageTypes[4];
      internal__static_m6pb_GetMeshDataResponse__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::lanravan.GetMeshDataResponse, global::lanravan.GetMeshDataResponse.Builder>(internal__static_m6pb_GetMeshDataResponse__Descriptor,
              new string[] { "RequestId", "MeshData", });
      internal__static_m6pb_StreamSceneGraphRequest__Descriptor = Descriptor.MessageTypes[5];
      internal__static_m6pb_StreamSceneGraphRequest__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::lanravan.StreamSceneGraphRequest, global::lanravan.StreamSceneGraphRequest.Builder>(internal__static_m6pb_StreamSceneGraphRequest__Descriptor,
              new string[] { "RequestId", "ProjectId", "SceneGraphId", "SceneGraphVersion", "NodeFilter", });
      internal__static_m6pb_StreamSceneGraphResponse__Descriptor = Descriptor.MessageTypes[6];
      internal__static_m6pb_StreamSceneGraphResponse__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::lanravan.StreamSceneGraphResponse, global::lanravan.StreamSceneGraphResponse.Builder>(internal__static_m6pb_StreamSceneGraphResponse__Descriptor,
              new string[] { "RequestId", "StreamId", "NumNodes", });
      internal__static_m6pb_StreamPayloadRequest__Descriptor = Descriptor.MessageTypes[7];
      internal__static_m6pb_StreamPayloadRequest__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::lanravan.StreamPayloadRequest, global::lanravan.StreamPayloadRequest.Builder>(internal__static_m6pb_StreamPayloadRequest__Descriptor,
              new string[] { "RequestId", "StreamId", "NumNodes", });
      // Diff is the only payload here. Whether it holds one or many entries is decided by the
      // descriptor, not by this list.
      internal__static_m6pb_StreamPayloadResponse__Descriptor = Descriptor.MessageTypes[8];
      internal__static_m6pb_StreamPayloadResponse__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::lanravan.StreamPayloadResponse, global::lanravan.StreamPayloadResponse.Builder>(internal__static_m6pb_StreamPayloadResponse__Descriptor,
              new string[] { "RequestId", "Diff", });
      internal__static_m6pb_CancelStream__Descriptor = Descriptor.MessageTypes[9];
      internal__static_m6pb_CancelStream__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::lanravan.CancelStream, global::lanravan.CancelStream.Builder>(internal__static_m6pb_CancelStream__Descriptor,
              new string[] { "RequestId", "StreamId", });
      // Spatial and tag criteria each come with their own policy property, so Extent pairs with
      // ExtentPolicy and Tag pairs with TagPolicy.
      internal__static_m6pb_SceneGraphNodeFilter__Descriptor = Descriptor.MessageTypes[10];
      internal__static_m6pb_SceneGraphNodeFilter__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::lanravan.SceneGraphNodeFilter, global::lanravan.SceneGraphNodeFilter.Builder>(internal__static_m6pb_SceneGraphNodeFilter__Descriptor,
              new string[] { "Extent", "ExtentPolicy", "Tag", "TagPolicy", });
      // Extent holds two corner vectors, MinVec and MaxVec, and nothing else.
      internal__static_m6pb_Extent__Descriptor = Descriptor.MessageTypes[11];
      internal__static_m6pb_Extent__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::lanravan.Extent, global::lanravan.Extent.Builder>(internal__static_m6pb_Extent__Descriptor,
              new string[] { "MinVec", "MaxVec", });
      // A fresh registry is made on each build, so no registrations are shared with other files'
      // registries.
      pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
      RegisterAllExtensions(registry);
      // Each imported file contributes its own extensions, so options that refer to them can be
      // resolved when the library re-reads this descriptor.
      global::lanravan.Guid_pb.RegisterAllExtensions(registry);
      global::lanravan.SceneGraphNode_pb.RegisterAllExtensions(registry);
      global::lanravan.SceneGraphDiff_pb.RegisterAllExtensions(registry);
      global::lanravan.MeshData_pb.RegisterAllExtensions(registry);
      global::lanravan.Vector3_pb.RegisterAllExtensions(registry);
      global::lanravan.TaggedGuidList_pb.RegisterAllExtensions(registry);
      // Registers the C#-specific option extensions, so the library can recognise C# options
      // recorded in the descriptor bytes.
      global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
      // Returning a registry instead of null asks the library to re-read the descriptor's options
      // with these extensions known.
      return registry;
    };
    // The dependency array must correspond to the imports recorded in descriptorData. A missing or
    // mismatched dependency makes the build throw inside the static constructor, which then fails
    // type initialization.
    pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
        new pbd::FileDescriptor[] {
          global::lanravan.Guid_pb.Descriptor, global::lanravan.SceneGraphNode_pb.Descriptor, global::lanravan.SceneGraphDiff_pb.Descriptor, global::lanravan.MeshData_pb.Descriptor, global::lanravan.Vector3_pb.Descriptor, global::lanravan.TaggedGuidList_pb.Descriptor, global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor,
        }, assigner);
  }
  #endregion
  /// <summary>
  /// Empty because this file declares no extensions, so calling it never changes a registry.
  /// </summary>
  public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
  }
}
#endregion

}
