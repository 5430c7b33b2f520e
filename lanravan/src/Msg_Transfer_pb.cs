/*
 * Builds, once per process, the protocol buffer description of sixteen message types and keeps it
 * in static fields for their message and builder classes to read. The static constructor turns an
 * embedded Base64 blob into bytes and asks the library to build a FileDescriptor from them,
 * linking it to the eight dependency descriptors it passes in. The library then calls back into a
 * delegate that stores the root descriptor, fills each message's descriptor and field accessor
 * table by position, and returns an ExtensionRegistry filled by this file and each dependency.
 * Nothing here is usable until that callback has run, and all of it happens during type
 * initialization.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  
  /// <summary>
  /// DebuggerNonUserCode makes the debugger step over this class, so breakpoints are better placed
  /// in the message classes that read these fields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static class Msg_Transfer_pb {
    #region Static variables
    /// <summary>
    /// Each message type has a pair of fields: its MessageDescriptor, then a FieldAccessorTable
    /// that binds the descriptor's fields to properties on the message and its Builder. All sixteen
    /// pairs stay null until the assigner in the static constructor sets them.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_Transfer__Descriptor;
    /// <summary>
    /// This table's name list pairs a TransferType with fourteen fields named after other message
    /// types in this file, so one of these messages can carry any of those payloads.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_Transfer, global::lanravan.Msg_Transfer.Builder> internal__static_m6pb_Msg_Transfer__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_FirmCatalogRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.FirmCatalogRequest, global::lanravan.FirmCatalogRequest.Builder> internal__static_m6pb_FirmCatalogRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_FirmCatalogResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.FirmCatalogResponse, global::lanravan.FirmCatalogResponse.Builder> internal__static_m6pb_FirmCatalogResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_FirmCatalogUpdate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.FirmCatalogUpdate, global::lanravan.FirmCatalogUpdate.Builder> internal__static_m6pb_FirmCatalogUpdate__FieldAccessorTable;
    /// <summary>
    /// ProjectListItem is the only type here with no matching field in the Msg_Transfer accessor
    /// names; by those names it appears inside the ProjectList request, response and update tables.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_ProjectListItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectListItem, global::lanravan.ProjectListItem.Builder> internal__static_m6pb_ProjectListItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ProjectListRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectListRequest, global::lanravan.ProjectListRequest.Builder> internal__static_m6pb_ProjectListRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ProjectListResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectListResponse, global::lanravan.ProjectListResponse.Builder> internal__static_m6pb_ProjectListResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ProjectListUpdate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectListUpdate, global::lanravan.ProjectListUpdate.Builder> internal__static_m6pb_ProjectListUpdate__FieldAccessorTable;
    /// <summary>
    /// ProjectDeltaRequest and ProjectDeltaResponse share their first four accessor names, and the
    /// response adds three more.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_ProjectDeltaRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectDeltaRequest, global::lanravan.ProjectDeltaRequest.Builder> internal__static_m6pb_ProjectDeltaRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ProjectDeltaResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectDeltaResponse, global::lanravan.ProjectDeltaResponse.Builder> internal__static_m6pb_ProjectDeltaResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ProjectInfoListRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectInfoListRequest, global::lanravan.ProjectInfoListRequest.Builder> internal__static_m6pb_ProjectInfoListRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ProjectInfoListResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectInfoListResponse, global::lanravan.ProjectInfoListResponse.Builder> internal__static_m6pb_ProjectInfoListResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ProjectInfoListUpdate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectInfoListUpdate, global::lanravan.ProjectInfoListUpdate.Builder> internal__static_m6pb_ProjectInfoListUpdate__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ExecutePublish__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ExecutePublish, global::lanravan.ExecutePublish.Builder> internal__static_m6pb_ExecutePublish__FieldAccessorTable;
    /// <summary>
    /// SendFileRequest and SendFileResponse are the last pair, so they sit at indices 14 and 15 of
    /// MessageTypes below.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_SendFileRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.SendFileRequest, global::lanravan.SendFileRequest.Builder> internal__static_m6pb_SendFileRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_SendFileResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.SendFileResponse, global::lanravan.SendFileResponse.Builder> internal__static_m6pb_SendFileResponse__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// Adds nothing to the registry. Calling it from the assigner below, or from any file that
    /// imports this one, leaves the registry unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Descriptor
    /// <summary>
    /// Holds the root FileDescriptor. It is assigned only inside the assigner delegate, before any
    /// per-message descriptor is read from it.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// Reading this property first runs the static constructor, so callers outside this class
    /// always get the built descriptor, never null.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// The runtime runs this constructor once, on first use of any static member, and blocks other
    /// threads until it finishes. If decoding or building throws, the class fails with a
    /// TypeInitializationException and stays unusable for the rest of the process.
    /// </summary>
    static Msg_Transfer_pb() {
      // The Base64 text is split across many string literals and joined into one constant, then
      // decoded into the serialized descriptor bytes the library parses below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChJNc2dfVHJhbnNmZXIucHJvdG8SBG02cGIaCkd1aWQucHJvdG8aGFByb2pl" +
          "Y3RIZWFkQ29tbWFuZC5wcm90bxoMU3RyZWFtLnByb3RvGhxQZXJzaXN0ZW5j" +
          "ZU1hbmFnZXJJdGVtLnByb3RvGg9Nc2dfTG9naW4ucHJvdG8aGlByb2plY3RE" +
          "aWZmX0RvY3VtZW50LnByb3RvGg5GaWxlSW5mby5wcm90bxokZ29vZ2xlL3By" +
          "b3RvYnVmL2NzaGFycF9vcHRpb25zLnByb3RvIqoKCgxNc2dfVHJhbnNmZXIS" +
          "NgoNdHJhbnNmZXJfdHlwZRgBIAIoDjIfLm02cGIuTXNnX1RyYW5zZmVyLlRy" +
          "YW5zZmVyVHlwZRI2ChRmaXJtX2NhdGFsb2dfcmVxdWVzdBhlIAEoCzIYLm02" +
          "cGIuRmlybUNhdGFsb2dSZXF1ZXN0EjgKFWZpcm1fY2F0YWxvZ19yZXNwb25z" +
          "ZRhmIAEoCzIZLm02cGIuRmlybUNhdGFsb2dSZXNwb25zZRI0ChNmaXJtX2Nh" +
          "dGFsb2dfdXBkYXRlGGcgASgLMhcubTZwYi5GaXJtQ2F0YWxvZ1VwZGF0ZRI3" +
          "ChRwcm9qZWN0X2xpc3RfcmVxdWVzdBjJASABKAsyGC5tNnBiLlByb2plY3RM" +
          "aXN0UmVxdWVzdBI5ChVwcm9qZWN0X2xpc3RfcmVzcG9uc2UYygEgASgLMhku" +
          "bTZwYi5Qcm9qZWN0TGlzdFJlc3BvbnNlEjUKE3Byb2plY3RfbGlzdF91cGRh" +
          "dGUYywEgASgLMhcubTZwYi5Qcm9qZWN0TGlzdFVwZGF0ZRI5ChVwcm9qZWN0" +
          "X2RlbHRhX3JlcXVlc3QYrQIgASgLMhkubTZwYi5Qcm9qZWN0RGVsdGFSZXF1" +
          "ZXN0EjsKFnByb2plY3RfZGVsdGFfcmVzcG9uc2UYrgIgASgLMhoubTZwYi5Q" +
          "cm9qZWN0RGVsdGFSZXNwb25zZRJAChlwcm9qZWN0X2luZm9fbGlzdF9yZXF1" +
          "ZXN0GJEDIAEoCzIcLm02cGIuUHJvamVjdEluZm9MaXN0UmVxdWVzdBJCChpw" +
          "cm9qZWN0X2luZm9fbGlzdF9yZXNwb25zZRiSAyABKAsyHS5tNnBiLlByb2pl" +
          "Y3RJbmZvTGlzdFJlc3BvbnNlEj4KGHByb2plY3RfaW5mb19saXN0X3VwZGF0" +
          "ZRiTAyABKAsyGy5tNnBiLlByb2plY3RJbmZvTGlzdFVwZGF0ZRIuCg9leGVj" +
          "dXRlX3B1Ymxpc2gY2QQgASgLMhQubTZwYi5FeGVjdXRlUHVibGlzaBIxChFz" +
          "ZW5kX2ZpbGVfcmVxdWVzdBi9BSABKAsyFS5tNnBiLlNlbmRGaWxlUmVxdWVz" +
          "dBIzChJzZW5kX2ZpbGVfcmVzcG9uc2UYvgUgASgLMhYubTZwYi5TZW5kRmls" +
          "ZVJlc3BvbnNlIrgDCgxUcmFuc2ZlclR5cGUSGAoURklSTV9DQVRBTE9HX1JF" +
          "UVVFU1QQZRIZChVGSVJNX0NBVEFMT0dfUkVTUE9OU0UQZhIXChNGSVJNX0NB" +
          "VEFMT0dfVVBEQVRFEGcSGQoUUFJPSkVDVF9MSVNUX1JFUVVFU1QQyQESGgoV" +
          "UFJPSkVDVF9MSVNUX1JFU1BPTlNFEMoBEhgKE1BST0pFQ1RfTElTVF9VUERB" +
          "VEUQywESGgoVUFJPSkVDVF9ERUxUQV9SRVFVRVNUEK0CEhsKFlBST0pFQ1Rf" +
          "REVMVEFfUkVTUE9OU0UQrgISHgoZUFJPSkVDVF9JTkZPX0xJU1RfUkVRVUVT" +
          "VBCRAxIfChpQUk9KRUNUX0lORk9fTElTVF9SRVNQT05TRRCSAxIdChhQUk9K" +
          "RUNUX0lORk9fTElTVF9VUERBVEUQkwMSEwoOVFJBTlNGRVJfUEFVU0UQ9QMS" +
          "FAoPVFJBTlNGRVJfUkVTVU1FEPYDEhQKD0VYRUNVVEVfUFVCTElTSBDZBBIW" +
          "ChFTRU5EX0ZJTEVfUkVRVUVTVBC9BRIXChJTRU5EX0ZJTEVfUkVTUE9OU0UQ" +
          "vgUiNAoSRmlybUNhdGFsb2dSZXF1ZXN0Eh4KCnJlcXVlc3RfaWQYASACKAsy" +
          "Ci5tNnBiLkd1aWQiZAoTRmlybUNhdGFsb2dSZXNwb25zZRIeCgpyZXF1ZXN0" +
          "X2lkGAEgAigLMgoubTZwYi5HdWlkEi0KB3BtX2l0ZW0YAiADKAsyHC5tNnBi" +
          "LlBlcnNpc3RlbmNlTWFuYWdlckl0ZW0iQgoRRmlybUNhdGFsb2dVcGRhdGUS" +
          "LQoHcG1faXRlbRgBIAMoCzIcLm02cGIuUGVyc2lzdGVuY2VNYW5hZ2VySXRl" +
          "bSLYAgoPUHJvamVjdExpc3RJdGVtEjIKBmFjdGlvbhgBIAIoDjIcLm02cGIu" +
          "UHJvamVjdExpc3RJdGVtLkFjdGlvbjoETElTVBIeCgpwcm9qZWN0X2lkGAIg" +
          "AigLMgoubTZwYi5HdWlkEiMKD3Byb2plY3RfdmVyc2lvbhgDIAEoCzIKLm02" +
          "cGIuR3VpZBIUCgxwcm9qZWN0X25hbWUYBCABKAkSJAoQY2hpbGRfcHJvamVj" +
          "dF9pZBgFIAMoCzIKLm02cGIuR3VpZBIkChBwcm9qZWN0X2dyb3VwX2lkGAYg" +
          "ASgLMgoubTZwYi5HdWlkEh4KCnB1Ymxpc2hfaWQYByABKAsyCi5tNnBiLkd1" +
          "aWQSFAoMbnVtX3ZlcnNpb25zGA0gASgFIjQKBkFjdGlvbhIICgRMSVNUEAES" +
          "DAoIUkVWSVNJT04QAhISCg5ERUxFVEVfUFJPSkVDVBADImYKElByb2plY3RM" +
          "aXN0UmVxdWVzdBIeCgpyZXF1ZXN0X2lkGAEgAigLMgoubTZwYi5HdWlkEjAK" +
          "EXByb2plY3RfbGlzdF9pdGVtGAIgAygLMhUubTZwYi5Qcm9qZWN0TGlzdEl0" +
          "ZW0iZwoTUHJvamVjdExpc3RSZXNwb25zZRIeCgpyZXF1ZXN0X2lkGAEgAigL" +
          "MgoubTZwYi5HdWlkEjAKEXByb2plY3RfbGlzdF9pdGVtGAIgAygLMhUubTZw" +
          "Yi5Qcm9qZWN0TGlzdEl0ZW0iRQoRUHJvamVjdExpc3RVcGRhdGUSMAoRcHJv" +
          "amVjdF9saXN0X2l0ZW0YASADKAsyFS5tNnBiLlByb2plY3RMaXN0SXRlbSKX" +
          "AQoTUHJvamVjdERlbHRhUmVxdWVzdBIeCgpyZXF1ZXN0X2lkGAEgAigLMgou" +
          "bTZwYi5HdWlkEh4KCnByb2plY3RfaWQYAiACKAsyCi5tNnBiLkd1aWQSIAoM" +
          "ZnJvbV92ZXJzaW9uGAMgAigLMgoubTZwYi5HdWlkEh4KCnRvX3ZlcnNpb24Y" +
          "BCACKAsyCi5tNnBiLkd1aWQiowIKFFByb2plY3REZWx0YVJlc3BvbnNlEh4K" +
          "CnJlcXVlc3RfaWQYASACKAsyCi5tNnBiLkd1aWQSHgoKcHJvamVjdF9pZBgC" +
          "IAIoCzIKLm02cGIuR3VpZBIgCgxmcm9tX3ZlcnNpb24YAyACKAsyCi5tNnBi" +
          "Lkd1aWQSHgoKdG9fdmVyc2lvbhgEIAIoCzIKLm02cGIuR3VpZBI0ChNzdHJl" +
          "YW1faGVhZF9jb21tYW5kGAYgAygLMhcubTZwYi5TdHJlYW1IZWFkQ29tbWFu" +
          "ZBIbCg1maW5hbF9zZWdtZW50GAcgASgIOgR0cnVlEjYKFHByb2plY3RfaGVh" +
          "ZF9jb21tYW5kGAUgAygLMhgubTZwYi5Qcm9qZWN0SGVhZENvbW1hbmQiOAoW" +
          "UHJvamVjdEluZm9MaXN0UmVxdWVzdBIeCgpyZXF1ZXN0X2lkGAEgAigLMgou" +
          "bTZwYi5HdWlkImIKF1Byb2plY3RJbmZvTGlzdFJlc3BvbnNlEh4KCnJlcXVl" +
          "c3RfaWQYASACKAsyCi5tNnBiLkd1aWQSJwoMcHJvamVjdF9pbmZvGAIgAygL" +
          "MhEubTZwYi5Qcm9qZWN0SW5mbyJAChVQcm9qZWN0SW5mb0xpc3RVcGRhdGUS" +
          "JwoMcHJvamVjdF9pbmZvGAEgAygLMhEubTZwYi5Qcm9qZWN0SW5mbyJGCg5F" +
          "eGVjdXRlUHVibGlzaBI0ChNzdHJlYW1faGVhZF9jb21tYW5kGAEgAygLMhcu" +
          "bTZwYi5TdHJlYW1IZWFkQ29tbWFuZCKUAQoPU2VuZEZpbGVSZXF1ZXN0Eh4K" +
          "CnJlcXVlc3RfaWQYASACKAsyCi5tNnBiLkd1aWQSHgoKcHJvamVjdF9pZBgC" +
          "IAIoCzIKLm02cGIuR3VpZBIkCghkb2N1bWVudBgDIAMoCzISLm02cGIuRG9j" +
          "SWRWZXJzaW9uEhsKDWRlc2NyaWJlX29ubHkYBCABKAg6BHRydWUimAEKEFNl" +
          "bmRGaWxlUmVzcG9uc2USHgoKcmVxdWVzdF9pZBgBIAIoCzIKLm02cGIuR3Vp" +
          "ZBIeCgpwcm9qZWN0X2lkGAIgAigLMgoubTZwYi5HdWlkEh0KBWZvdW5kGAMg" +
          "AygLMg4ubTZwYi5GaWxlSW5mbxIlCglub3RfZm91bmQYBCADKAsyEi5tNnBi" +
          "LkRvY0lkVmVyc2lvbkI7ChJjb20ubV9zaXgucHJvdG9idWZCD01zZ19UcmFu" +
          "c2Zlcl9wYkgBwj4REg9Nc2dfVHJhbnNmZXJfcGI=");
      // Called by the library once the FileDescriptor exists. It must set every static field,
      // because the message classes read them through this class and would otherwise see null.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // This must come first: every following line reads Descriptor.MessageTypes, and the
        // Descriptor property returns this field.
        descriptor = root;
        // MessageTypes is indexed by declaration order in the embedded descriptor, so index 0 must
        // be Msg_Transfer and each later index must match the type it is stored for. A shifted
        // index would bind a type's accessors to another type's fields.
        internal__static_m6pb_Msg_Transfer__Descriptor = Descriptor.MessageTypes[0];
        // The name array is paired with the descriptor's fields by position. Here field 0 gets
        // "TransferType", field 1 "FirmCatalogRequest", and field 14 "SendFileResponse", fifteen
        // names in all. Renaming a property on Msg_Transfer or its Builder without changing the
        // matching string breaks that accessor.
        internal__static_m6pb_Msg_Transfer__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_Transfer, global::lanravan.Msg_Transfer.Builder>(internal__static_m6pb_Msg_Transfer__Descriptor,
                new string[] { "TransferType", "FirmCatalogRequest", "FirmCatalogResponse", "FirmCatalogUpdate", "ProjectListRequest", "ProjectListResponse", "ProjectListUpdate", "ProjectDeltaRequest", "ProjectDeltaResponse", "ProjectInfoListRequest", "ProjectInfoListResponse", "ProjectInfoListUpdate", "ExecutePublish", "SendFileRequest", "SendFileResponse", });
        // A single name means the library expects one field in this descriptor, bound to the
        // RequestId property.
        internal__static_m6pb_FirmCatalogRequest__Descriptor = Descriptor.MessageTypes[1];
        internal__static_m6pb_FirmCatalogRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.FirmCatalogRequest, global::lanravan.FirmCatalogRequest.Builder>(internal__static_m6pb_FirmCatalogRequest__Descriptor,
                new string[] { "RequestId", });
        // FirmCatalogResponse repeats RequestId as its first name, then PmItem, the same property
        // name FirmCatalogUpdate uses alone at index 3.
        internal__static_m6pb_FirmCatalogResponse__Descriptor = Descriptor.MessageTypes[2];
        internal__static_m6pb_FirmCatalogResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.FirmCatalogResponse, global::lanravan.FirmCatalogResponse.Builder>(internal__static_m6pb_FirmCatalogResponse__Descriptor,
                new string[] { "RequestId", "PmItem", });
        internal__static_m6pb_FirmCatalogUpdate__Descriptor = Descriptor.MessageTypes[3];
        internal__static_m6pb_FirmCatalogUpdate__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.FirmCatalogUpdate, global::lanravan.FirmCatalogUpdate.Builder>(internal__static_m6pb_FirmCatalogUpdate__Descriptor,
                new string[] { "PmItem", });
        // ProjectListItem has the longest list apart from Msg_Transfer: eight names, from Action
        // to NumVersions, which must follow the descriptor's field order.
        internal__static_m6pb_ProjectListItem__Descriptor = Descriptor.MessageTypes[4];
        internal__static_m6pb_ProjectListItem__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectListItem, global::lanravan.ProjectListItem.Builder>(internal__static_m6pb_ProjectListItem__Descriptor,
                new string[] { "Action", "ProjectId", "ProjectVersion", "ProjectName", "ChildProjectId", "ProjectGroupId", "PublishId", "NumVersions", });
        // ProjectListRequest and ProjectListResponse, at indices 5 and 6, get identical name
        // lists, yet each table is bound to its own descriptor and builder types.
        internal__static_m6pb_ProjectListRequest__Descriptor = Descriptor.MessageTypes[5];
        internal__static_m6pb_ProjectListRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectListRequest, global::lanravan.ProjectListRequest.Builder>(internal__static_m6pb_ProjectListRequest__Descriptor,
                new string[] { "RequestId", "ProjectListItem", });
        internal__static_m6pb_ProjectListResponse__Descriptor = Descriptor.MessageTypes[6];
        internal__static_m6pb_ProjectListResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectListResponse, global::lanravan.ProjectListResponse.Builder>(internal__static_m6pb_ProjectListResponse__Descriptor,
                new string[] { "RequestId", "ProjectListItem", });
        // ProjectListUpdate keeps only ProjectListItem, with no RequestId, as do the other Update
        // tables at indices 3 and 12.
        internal__static_m6pb_ProjectListUpdate__Descriptor = Descriptor.MessageTypes[7];
        internal__static_m6pb_ProjectListUpdate__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectListUpdate, global::lanravan.ProjectListUpdate.Builder>(internal__static_m6pb_ProjectListUpdate__Descriptor,
                new string[] { "ProjectListItem", });
        // ProjectDeltaRequest binds four names, all of which the response at index 9 reuses as its
        // first four.
        internal__static_m6pb_ProjectDeltaRequest__Descriptor = Descriptor.MessageTypes[8];
        internal__static_m6pb_ProjectDeltaRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectDeltaRequest, global::lanravan.ProjectDeltaRequest.Builder>(internal__static_m6pb_ProjectDeltaRequest__Descriptor,
                new string[] { "RequestId", "ProjectId", "FromVersion", "ToVersion", });
        // Seven names are bound here. StreamHeadCommand, FinalSegment and ProjectHeadCommand
        // follow the four shared with the request, so their positions must match the response
        // descriptor's field order.
        internal__static_m6pb_ProjectDeltaResponse__Descriptor = Descriptor.MessageTypes[9];
        internal__static_m6pb_ProjectDeltaResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectDeltaResponse, global::lanravan.ProjectDeltaResponse.Builder>(internal__static_m6pb_ProjectDeltaResponse__Descriptor,
                new string[] { "RequestId", "ProjectId", "FromVersion", "ToVersion", "StreamHeadCommand", "FinalSegment", "ProjectHeadCommand", });
        // The ProjectInfoList tables at indices 10 to 12 follow the same request, response and
        // update pattern as the FirmCatalog and ProjectList groups.
        internal__static_m6pb_ProjectInfoListRequest__Descriptor = Descriptor.MessageTypes[10];
        internal__static_m6pb_ProjectInfoListRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectInfoListRequest, global::lanravan.ProjectInfoListRequest.Builder>(internal__static_m6pb_ProjectInfoListRequest__Descriptor,
                new string[] { "RequestId", });
        internal__static_m6pb_ProjectInfoListResponse__Descriptor = Descriptor.MessageTypes[11];
        internal__static_m6pb_ProjectInfoListResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectInfoListResponse, global::lanravan.ProjectInfoListResponse.Builder>(internal__static_m6pb_ProjectInfoListResponse__Descriptor,
                new string[] { "RequestId", "ProjectInfo", });
        internal__static_m6pb_ProjectInfoListUpdate__Descriptor = Descriptor.MessageTypes[12];
        internal__static_m6pb_ProjectInfoListUpdate__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectInfoListUpdate, global::lanravan.ProjectInfoListUpdate.Builder>(internal__static_m6pb_ProjectInfoListUpdate__Descriptor,
                new string[] { "ProjectInfo", });
        // ExecutePublish binds the single name StreamHeadCommand, the same property name used in
        // ProjectDeltaResponse.
        internal__static_m6pb_ExecutePublish__Descriptor = Descriptor.MessageTypes[13];
        internal__static_m6pb_ExecutePublish__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ExecutePublish, global::lanravan.ExecutePublish.Builder>(internal__static_m6pb_ExecutePublish__Descriptor,
                new string[] { "StreamHeadCommand", });
        // SendFileRequest binds four names. Document and DescribeOnly appear nowhere else in this
        // class.
        internal__static_m6pb_SendFileRequest__Descriptor = Descriptor.MessageTypes[14];
        internal__static_m6pb_SendFileRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.SendFileRequest, global::lanravan.SendFileRequest.Builder>(internal__static_m6pb_SendFileRequest__Descriptor,
                new string[] { "RequestId", "ProjectId", "Document", "DescribeOnly", });
        // SendFileResponse is the last of the sixteen pairs. After this line every static field
        // declared above has been set.
        internal__static_m6pb_SendFileResponse__Descriptor = Descriptor.MessageTypes[15];
        internal__static_m6pb_SendFileResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.SendFileResponse, global::lanravan.SendFileResponse.Builder>(internal__static_m6pb_SendFileResponse__Descriptor,
                new string[] { "RequestId", "ProjectId", "Found", "NotFound", });
        // The registry returned here lets the library recognize extension fields, such as custom
        // options, when it reads the embedded descriptor again.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        // This file's own call adds nothing, but it keeps the list in step with the imports passed
        // to the build call below.
        RegisterAllExtensions(registry);
        // Each dependency adds its extensions in turn. Calling a dependency's static method also
        // makes sure that class's static constructor has run.
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.ProjectHeadCommand_pb.RegisterAllExtensions(registry);
        global::lanravan.Stream_pb.RegisterAllExtensions(registry);
        global::lanravan.PersistenceManagerItem_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_Login_pb.RegisterAllExtensions(registry);
        global::lanravan.ProjectDiff_Document_pb.RegisterAllExtensions(registry);
        global::lanravan.FileInfo_pb.RegisterAllExtensions(registry);
        // This last call registers the library's C# option extensions, which the embedded
        // descriptor refers to through its import of the csharp_options file.
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        // The registry goes back to the library, which owns it from here on. This class keeps no
        // reference to it.
        return registry;
      };
      // The dependency array must hold one descriptor for each import named in the embedded bytes,
      // so that message types referred to across files can be resolved. Reading each Descriptor
      // property here runs that class's static constructor before this build begins. Once the
      // descriptor is built, the library calls the assigner above, so all static fields are set
      // before this constructor returns.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::lanravan.Guid_pb.Descriptor, 
            global::lanravan.ProjectHeadCommand_pb.Descriptor, 
            global::lanravan.Stream_pb.Descriptor, 
            global::lanravan.PersistenceManagerItem_pb.Descriptor, 
            global::lanravan.Msg_Login_pb.Descriptor, 
            global::lanravan.ProjectDiff_Document_pb.Descriptor, 
            global::lanravan.FileInfo_pb.Descriptor, 
            global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}
