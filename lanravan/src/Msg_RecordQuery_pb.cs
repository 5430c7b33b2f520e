/*
 * Builds the protobuf reflection metadata for a family of record-query, table-list, audit, RUID
 * and VQL request/response messages, plus an envelope message that can carry any one of them. The
 * static constructor decodes an embedded serialized file descriptor and has the
 * Google.ProtocolBuffers runtime link it against six dependency descriptors. A callback then fills
 * one message descriptor and one field-accessor table per message type. These internal fields stay
 * null until that constructor finishes; the first read of any static member of the class triggers
 * it, and the message classes in this namespace read them for reflection-based access.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace lanravan {
  
  #region Messages
  /// <summary>
  /// DebuggerNonUserCode makes debuggers treat the class as non-user code, so stepping passes over
  /// the descriptor setup instead of entering it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.473")]
  public static class Msg_RecordQuery_pb {
    #region Static variables
    /// <summary>
    /// Each message type gets a pair of fields: its MessageDescriptor, and a FieldAccessorTable
    /// that binds the descriptor's fields to C# properties. They are internal so the message
    /// classes in the same assembly can return them from their descriptor and accessor-table
    /// members.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_RecordQueryRequest__Descriptor;
    /// <summary>
    /// Typing the table with both the message and its Builder lets reflective gets go through the
    /// immutable message and reflective sets go through the builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_RecordQueryRequest, global::lanravan.Msg_RecordQueryRequest.Builder> internal__static_m6pb_Msg_RecordQueryRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_RecordQueryResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_RecordQueryResponse, global::lanravan.Msg_RecordQueryResponse.Builder> internal__static_m6pb_Msg_RecordQueryResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_RecordTableListRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_RecordTableListRequest, global::lanravan.Msg_RecordTableListRequest.Builder> internal__static_m6pb_Msg_RecordTableListRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_RecordTableListResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_RecordTableListResponse, global::lanravan.Msg_RecordTableListResponse.Builder> internal__static_m6pb_Msg_RecordTableListResponse__FieldAccessorTable;
    /// <summary>
    /// The envelope type: its accessor table pairs a Type field with one slot for each
    /// request/response kind listed for it in the assigner.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_Record__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_Record, global::lanravan.Msg_Record.Builder> internal__static_m6pb_Msg_Record__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_RecordQueryRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordQueryRequest, global::lanravan.RecordQueryRequest.Builder> internal__static_m6pb_RecordQueryRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_RecordQueryResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordQueryResponse, global::lanravan.RecordQueryResponse.Builder> internal__static_m6pb_RecordQueryResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_RecordTableListRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordTableListRequest, global::lanravan.RecordTableListRequest.Builder> internal__static_m6pb_RecordTableListRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_RecordTableListResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordTableListResponse, global::lanravan.RecordTableListResponse.Builder> internal__static_m6pb_RecordTableListResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_RecordAuditRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordAuditRequest, global::lanravan.RecordAuditRequest.Builder> internal__static_m6pb_RecordAuditRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_RecordAuditResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordAuditResponse, global::lanravan.RecordAuditResponse.Builder> internal__static_m6pb_RecordAuditResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_DiffAuditEntry__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.DiffAuditEntry, global::lanravan.DiffAuditEntry.Builder> internal__static_m6pb_DiffAuditEntry__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_GetRuidRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.GetRuidRequest, global::lanravan.GetRuidRequest.Builder> internal__static_m6pb_GetRuidRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_GetRuidResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.GetRuidResponse, global::lanravan.GetRuidResponse.Builder> internal__static_m6pb_GetRuidResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ListRuidsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ListRuidsRequest, global::lanravan.ListRuidsRequest.Builder> internal__static_m6pb_ListRuidsRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ListRuidsResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ListRuidsResponse, global::lanravan.ListRuidsResponse.Builder> internal__static_m6pb_ListRuidsResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_RuidListInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.RuidListInfo, global::lanravan.RuidListInfo.Builder> internal__static_m6pb_RuidListInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_RuidListEntry__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.RuidListEntry, global::lanravan.RuidListEntry.Builder> internal__static_m6pb_RuidListEntry__FieldAccessorTable;
    /// <summary>
    /// The VQL pair is the last of the twenty message types; its descriptor comes from index 19 of
    /// the file's MessageTypes list.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_VqlRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.VqlRequest, global::lanravan.VqlRequest.Builder> internal__static_m6pb_VqlRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_VqlResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.VqlResponse, global::lanravan.VqlResponse.Builder> internal__static_m6pb_VqlResponse__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// No extensions are declared by this file, so the body is empty. It still exists so the
    /// assigner, and any file importing this one, can call the same method on every file uniformly.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Root FileDescriptor for this file; it stays null until the assigner callback stores the
    /// built descriptor.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this property runs the static constructor first, so callers always get the finished
    /// root. The dependency array below reads the same property on other descriptor classes, which
    /// forces those files to be built before this one.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    
    /// <summary>
    /// Order of work: decode the bytes, define the callback, then hand both to the runtime, which
    /// builds the descriptor and invokes the callback once. If anything throws here, the type
    /// initializer fails and later uses of the class raise TypeInitializationException.
    /// </summary>
    static Msg_RecordQuery_pb() {
      // Serialized descriptor for this file, stored as Base64 text; Convert.FromBase64String
      // throws FormatException if the text is malformed. Its message order fixes the MessageTypes
      // indexes used below.
      byte[] descriptorData = global::System.Convert.FromBase64String("ChVNc2dfUmVjb3JkUXVlcnkucHJvdG8SBG02cGIaCkd1aWQucHJvdG8aDkRhdGVUaW1lLnByb3RvGgxSZWNvcmQucHJvdG8aEVByb2plY3REaWZmLnByb3RvGh1Qcm9qZWN0RGlmZl9SZWNvcmRUYWJsZS5wcm90bxokZ29vZ2xlL3Byb3RvYnVmL2NzaGFycF9vcHRpb25zLnByb3RvIqcBChZNc2dfUmVjb3JkUXVlcnlSZXF1ZXN0Eh4KCnJlcXVlc3RfaWQYASACKAsyCi5tNnBiLkd1aWQSHgoKcHJvamVjdF9pZBgCIAEoCzIKLm02cGIuR3VpZBIkChBwcm9qZWN0X2dyb3VwX2lkGAMgASgLMgoubTZwYi5HdWlkEicKDHJlY29yZF9xdWVyeRgEIAIoCzIRLm02cGIuUmVjb3JkUXVlcnkipAEKF01zZ19SZWNvcmRRdWVyeVJlc3BvbnNlEh4KCnJlcXVlc3RfaWQYASACKAsyCi5tNnBiLkd1aWQSHAoIdGFibGVfaWQYAiABKAsyCi5tNnBiLkd1aWQSLQoPcmVjb3JkX21ldGFkYXRhGAMgASgLMhQubTZwYi5SZWNvcmRNZXRhZGF0YRIcCgZyZWNvcmQYBCADKAsyDC5tNnBiLlJlY29yZCKCAQoaTXNnX1JlY29yZFRhYmxlTGlzdFJlcXVlc3QSHgoKcmVxdWVzdF9pZBgBIAIoCzIKLm02cGIuR3VpZBIeCgpwcm9qZWN0X2lkGAIgASgLMgoubTZwYi5HdWlkEiQKEHByb2plY3RfZ3JvdXBfaWQYAyABKAsyCi5tNnBiLkd1aWQibAobTXNnX1JlY29yZFRhYmxlTGlzdFJlc3BvbnNlEh4KCnJlcXVlc3RfaWQYASACKAsyCi5tNnBiLkd1aWQSLQoPcmVjb3JkX21ldGFkYXRhGAIgAygLMhQubTZwYi5SZWNvcmRNZXRhZGF0YSL+BwoKTXNnX1JlY29yZBIsCgR0eXBlGAEgAigOMh4ubTZwYi5Nc2dfUmVjb3JkLlJlY29yZE1zZ1R5cGUSNgoUcmVjb3JkX3F1ZXJ5X3JlcXVlc3QYZSABKAsyGC5tNnBiLlJlY29yZFF1ZXJ5UmVxdWVzdBI4ChVyZWNvcmRfcXVlcnlfcmVzcG9uc2UYZiABKAsyGS5tNnBiLlJlY29yZFF1ZXJ5UmVzcG9uc2USPwoZcmVjb3JkX3RhYmxlX2xpc3RfcmVxdWVzdBhnIAEoCzIcLm02cGIuUmVjb3JkVGFibGVMaXN0UmVxdWVzdBJBChpyZWNvcmRfdGFibGVfbGlzdF9yZXNwb25zZRhoIAEoCzIdLm02cGIuUmVjb3JkVGFibGVMaXN0UmVzcG9uc2USNgoUcmVjb3JkX2F1ZGl0X3JlcXVlc3QYaSABKAsyGC5tNnBiLlJlY29yZEF1ZGl0UmVxdWVzdBI4ChVyZWNvcmRfYXVkaXRfcmVzcG9uc2UYaiABKAsyGS5tNnBiLlJlY29yZEF1ZGl0UmVzcG9uc2USLgoQZ2V0X3J1aWRfcmVxdWVzdBhrIAEoCzIULm02cGIuR2V0UnVpZFJlcXVlc3QSMAoRZ2V0X3J1aWRfcmVzcG9uc2UYbCABKAsyFS5tNnBiLkdldFJ1aWRSZXNwb25zZRIyChJsaXN0X3J1aWRzX3JlcXVlc3QYbSABKAsyFi5tNnBiLkxpc3RSdWlkc1JlcXVlc3QSNAoTbGlzdF9ydWlkc19yZXNwb25zZRhuIAEoCzIXLm02cGIuTGlzdFJ1aWRzUmVzcG9uc2USJgoLdnFsX3JlcXVlc3QYyQEgASgLMhAubTZwYi5WcWxSZXF1ZXN0EigKDHZxbF9yZXNwb25zZRjKASABKAsyES5tNnBiLlZxbFJlc3BvbnNlIrsCCg1SZWNvcmRNc2dUeXBlEhgKFFJFQ09SRF9RVUVSWV9SRVFVRVNUEGUSGQoVUkVDT1JEX1FVRVJZX1JFU1BPTlNFEGYSHQoZUkVDT1JEX1RBQkxFX0xJU1RfUkVRVUVTVBBnEh4KGlJFQ09SRF9UQUJMRV9MSVNUX1JFU1BPTlNFEGgSGAoUUkVDT1JEX0FVRElUX1JFUVVFU1QQaRIZChVSRUNPUkRfQVVESVRfUkVTUE9OU0UQahIUChBHRVRfUlVJRF9SRVFVRVNUEGsSFQoRR0VUX1JVSURfUkVTUE9OU0UQbBIWChJMSVNUX1JVSURTX1JFUVVFU1QQbRIXChNMSVNUX1JVSURTX1JFU1BPTlNFEG4SEAoLVlFMX1JFUVVFU1QQyQESEQoMVlFMX1JFU1BPTlNFEMoBIn0KElJlY29yZFF1ZXJ5UmVxdWVzdBIeCgpyZXF1ZXN0X2lkGAEgAigLMgoubTZwYi5HdWlkEh4KCnByb2plY3RfaWQYAiACKAsyCi5tNnBiLkd1aWQSJwoMcmVjb3JkX3F1ZXJ5GAQgAigLMhEubTZwYi5SZWNvcmRRdWVyeSKgAQoTUmVjb3JkUXVlcnlSZXNwb25zZRIeCgpyZXF1ZXN0X2lkGAEgAigLMgoubTZwYi5HdWlkEhwKCHRhYmxlX2lkGAIgASgLMgoubTZwYi5HdWlkEi0KD3JlY29yZF9tZXRhZGF0YRgDIAEoCzIULm02cGIuUmVjb3JkTWV0YWRhdGESHAoGcmVjb3JkGAQgAygLMgwubTZwYi5SZWNvcmQiWAoWUmVjb3JkVGFibGVMaXN0UmVxdWVzdBIeCgpyZXF1ZXN0X2lkGAEgAigLMgoubTZwYi5HdWlkEh4KCnByb2plY3RfaWQYAiACKAsyCi5tNnBiLkd1aWQiaAoXUmVjb3JkVGFibGVMaXN0UmVzcG9uc2USHgoKcmVxdWVzdF9pZBgBIAIoCzIKLm02cGIuR3VpZBItCg9yZWNvcmRfbWV0YWRhdGEYAiADKAsyFC5tNnBiLlJlY29yZE1ldGFkYXRhIpoBChJSZWNvcmRBdWRpdFJlcXVlc3QSHgoKcmVxdWVzdF9pZBgBIAIoCzIKLm02cGIuR3VpZBIeCgpwcm9qZWN0X2lkGAIgAigLMgoubTZwYi5HdWlkEhwKCHRhYmxlX2lkGAMgAigLMgoubTZwYi5HdWlkEiYKCWNvbmRpdGlvbhgEIAIoCzITLm02cGIuUXVlcnlQYXJ0aWNsZSJlChNSZWNvcmRBdWRpdFJlc3BvbnNlEh4KCnJlcXVlc3RfaWQYASACKAsyCi5tNnBiLkd1aWQSLgoQZGlmZl9hdWRpdF9lbnRyeRgCIAMoCzIULm02cGIuRGlmZkF1ZGl0RW50cnki9QEKDkRpZmZBdWRpdEVudHJ5EiMKD3Byb2plY3RfdmVyc2lvbhgBIAIoCzIKLm02cGIuR3VpZBIeChZkaWZmX2xpc3Rfc2VxdWVuY2VfbnVtGAIgAigFEhcKD2RpZmZfbGlzdF9pbmRleBgDIAIoBRIfCgRkaWZmGAQgAigLMhEubTZwYi5Qcm9qZWN0RGlmZhIkCgxkYXRlX2NyZWF0ZWQYCyABKAsyDi5tNnBiLkRhdGVUaW1lEh4KCmNyZWF0ZWRfYnkYDCABKAsyCi5tNnBiLkd1aWQSHgoWY3JlYXRlZF9ieV9uYW1lX3N0cmluZxgNIAEoCSKBAQoOR2V0UnVpZFJlcXVlc3QSHgoKcmVxdWVzdF9pZBgBIAIoCzIKLm02cGIuR3VpZBIeCgpwcm9qZWN0X2lkGAIgAigLMgoubTZwYi5HdWlkEhwKCHRhYmxlX2lkGAMgAigLMgoubTZwYi5HdWlkEhEKCXJ1aWRfbmFtZRgEIAIoCSJZCg9HZXRSdWlkUmVzcG9uc2USHgoKcmVxdWVzdF9pZBgBIAIoCzIKLm02cGIuR3VpZBImCgRydWlkGAIgASgLMhgubTZwYi5SZWNvcmRVSURlc2NyaXB0b3IicAoQTGlzdFJ1aWRzUmVxdWVzdBIeCgpyZXF1ZXN0X2lkGAEgAigLMgoubTZwYi5HdWlkEh4KCnByb2plY3RfaWQYAiACKAsyCi5tNnBiLkd1aWQSHAoIdGFibGVfaWQYAyADKAsyCi5tNnBiLkd1aWQiXwoRTGlzdFJ1aWRzUmVzcG9uc2USHgoKcmVxdWVzdF9pZBgBIAIoCzIKLm02cGIuR3VpZBIqCg5ydWlkX2xpc3RfaW5mbxgCIAMoCzISLm02cGIuUnVpZExpc3RJbmZvIloKDFJ1aWRMaXN0SW5mbxIcCgh0YWJsZV9pZBgBIAIoCzIKLm02cGIuR3VpZBIsCg9ydWlkX2xpc3RfZW50cnkYAiADKAsyEy5tNnBiLlJ1aWRMaXN0RW50cnkiSgoNUnVpZExpc3RFbnRyeRIRCglydWlkX25hbWUYASACKAkSJgoEcnVpZBgCIAIoCzIYLm02cGIuUmVjb3JkVUlEZXNjcmlwdG9yIj8KClZxbFJlcXVlc3QSHgoKcmVxdWVzdF9pZBgBIAIoCzIKLm02cGIuR3VpZBIRCgl2cWxfcXVlcnkYAiACKAkifAoLVnFsUmVzcG9uc2USHgoKcmVxdWVzdF9pZBgBIAIoCzIKLm02cGIuR3VpZBIPCgdzdWNjZXNzGAIgASgIEiEKA3JtZBgDIAEoCzIULm02cGIuUmVjb3JkTWV0YWRhdGESGQoDcm93GAQgAygLMgwubTZwYi5SZWNvcmRCQQoSY29tLm1fc2l4LnByb3RvYnVmQhJNc2dfUmVjb3JkUXVlcnlfcGJIAcI+FBISTXNnX1JlY29yZFF1ZXJ5X3Bi");
      // Runs after the runtime has parsed the bytes and linked the dependencies. The registry it
      // returns lets the runtime interpret custom options in the descriptor.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come first: every following line reads the Descriptor property, which just returns
        // this field, so without this assignment Descriptor.MessageTypes would throw
        // NullReferenceException.
        descriptor = root;
        // MessageTypes follows declaration order in the serialized descriptor, so index 0 must be
        // the top-level message matching Msg_RecordQueryRequest. Inserting a message anywhere
        // shifts every later index by one.
        internal__static_m6pb_Msg_RecordQueryRequest__Descriptor = Descriptor.MessageTypes[0];
        // The string array gives one C# property name per descriptor field, in field order. The
        // runtime looks these names up by reflection on the message and builder types, so a rename
        // on either side breaks the table.
        internal__static_m6pb_Msg_RecordQueryRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_RecordQueryRequest, global::lanravan.Msg_RecordQueryRequest.Builder>(internal__static_m6pb_Msg_RecordQueryRequest__Descriptor,
                new string[] { "RequestId", "ProjectId", "ProjectGroupId", "RecordQuery", });
        internal__static_m6pb_Msg_RecordQueryResponse__Descriptor = Descriptor.MessageTypes[1];
        internal__static_m6pb_Msg_RecordQueryResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_RecordQueryResponse, global::lanravan.Msg_RecordQueryResponse.Builder>(internal__static_m6pb_Msg_RecordQueryResponse__Descriptor,
                new string[] { "RequestId", "TableId", "RecordMetadata", "Record", });
        internal__static_m6pb_Msg_RecordTableListRequest__Descriptor = Descriptor.MessageTypes[2];
        internal__static_m6pb_Msg_RecordTableListRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_RecordTableListRequest, global::lanravan.Msg_RecordTableListRequest.Builder>(internal__static_m6pb_Msg_RecordTableListRequest__Descriptor,
                new string[] { "RequestId", "ProjectId", "ProjectGroupId", });
        internal__static_m6pb_Msg_RecordTableListResponse__Descriptor = Descriptor.MessageTypes[3];
        internal__static_m6pb_Msg_RecordTableListResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_RecordTableListResponse, global::lanravan.Msg_RecordTableListResponse.Builder>(internal__static_m6pb_Msg_RecordTableListResponse__Descriptor,
                new string[] { "RequestId", "RecordMetadata", });
        // Index 4 is the envelope type; every message before and after it here is a separate
        // top-level type, not nested inside it.
        internal__static_m6pb_Msg_Record__Descriptor = Descriptor.MessageTypes[4];
        internal__static_m6pb_Msg_Record__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_Record, global::lanravan.Msg_Record.Builder>(internal__static_m6pb_Msg_Record__Descriptor,
                new string[] { "Type", "RecordQueryRequest", "RecordQueryResponse", "RecordTableListRequest", "RecordTableListResponse", "RecordAuditRequest", "RecordAuditResponse", "GetRuidRequest", "GetRuidResponse", "ListRuidsRequest", "ListRuidsResponse", "VqlRequest", "VqlResponse", });
        // From here on the message types (indexes 5 to 19) are the ones the envelope's payload
        // properties carry; their names drop the Msg_ prefix.
        internal__static_m6pb_RecordQueryRequest__Descriptor = Descriptor.MessageTypes[5];
        internal__static_m6pb_RecordQueryRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordQueryRequest, global::lanravan.RecordQueryRequest.Builder>(internal__static_m6pb_RecordQueryRequest__Descriptor,
                new string[] { "RequestId", "ProjectId", "RecordQuery", });
        internal__static_m6pb_RecordQueryResponse__Descriptor = Descriptor.MessageTypes[6];
        internal__static_m6pb_RecordQueryResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordQueryResponse, global::lanravan.RecordQueryResponse.Builder>(internal__static_m6pb_RecordQueryResponse__Descriptor,
                new string[] { "RequestId", "TableId", "RecordMetadata", "Record", });
        internal__static_m6pb_RecordTableListRequest__Descriptor = Descriptor.MessageTypes[7];
        internal__static_m6pb_RecordTableListRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordTableListRequest, global::lanravan.RecordTableListRequest.Builder>(internal__static_m6pb_RecordTableListRequest__Descriptor,
                new string[] { "RequestId", "ProjectId", });
        internal__static_m6pb_RecordTableListResponse__Descriptor = Descriptor.MessageTypes[8];
        internal__static_m6pb_RecordTableListResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordTableListResponse, global::lanravan.RecordTableListResponse.Builder>(internal__static_m6pb_RecordTableListResponse__Descriptor,
                new string[] { "RequestId", "RecordMetadata", });
        // The audit request adds TableId and Condition to RequestId and ProjectId; its response at
        // index 10 carries RequestId plus DiffAuditEntry.
        internal__static_m6pb_RecordAuditRequest__Descriptor = Descriptor.MessageTypes[9];
        internal__static_m6pb_RecordAuditRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordAuditRequest, global::lanravan.RecordAuditRequest.Builder>(internal__static_m6pb_RecordAuditRequest__Descriptor,
                new string[] { "RequestId", "ProjectId", "TableId", "Condition", });
        internal__static_m6pb_RecordAuditResponse__Descriptor = Descriptor.MessageTypes[10];
        internal__static_m6pb_RecordAuditResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.RecordAuditResponse, global::lanravan.RecordAuditResponse.Builder>(internal__static_m6pb_RecordAuditResponse__Descriptor,
                new string[] { "RequestId", "DiffAuditEntry", });
        // DiffAuditEntry is the only type here without a RequestId property. Its seven names cover
        // project version, list sequence and index, the diff itself, and creation date, user and
        // user name.
        internal__static_m6pb_DiffAuditEntry__Descriptor = Descriptor.MessageTypes[11];
        internal__static_m6pb_DiffAuditEntry__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.DiffAuditEntry, global::lanravan.DiffAuditEntry.Builder>(internal__static_m6pb_DiffAuditEntry__Descriptor,
                new string[] { "ProjectVersion", "DiffListSequenceNum", "DiffListIndex", "Diff", "DateCreated", "CreatedBy", "CreatedByNameString", });
        // GetRuidRequest carries four names ending in RuidName; GetRuidResponse at index 13
        // carries only RequestId and Ruid.
        internal__static_m6pb_GetRuidRequest__Descriptor = Descriptor.MessageTypes[12];
        internal__static_m6pb_GetRuidRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.GetRuidRequest, global::lanravan.GetRuidRequest.Builder>(internal__static_m6pb_GetRuidRequest__Descriptor,
                new string[] { "RequestId", "ProjectId", "TableId", "RuidName", });
        internal__static_m6pb_GetRuidResponse__Descriptor = Descriptor.MessageTypes[13];
        internal__static_m6pb_GetRuidResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.GetRuidResponse, global::lanravan.GetRuidResponse.Builder>(internal__static_m6pb_GetRuidResponse__Descriptor,
                new string[] { "RequestId", "Ruid", });
        // The list request has the same shape as the get request minus RuidName; its response at
        // index 15 exposes RuidListInfo alongside RequestId.
        internal__static_m6pb_ListRuidsRequest__Descriptor = Descriptor.MessageTypes[14];
        internal__static_m6pb_ListRuidsRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ListRuidsRequest, global::lanravan.ListRuidsRequest.Builder>(internal__static_m6pb_ListRuidsRequest__Descriptor,
                new string[] { "RequestId", "ProjectId", "TableId", });
        internal__static_m6pb_ListRuidsResponse__Descriptor = Descriptor.MessageTypes[15];
        internal__static_m6pb_ListRuidsResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ListRuidsResponse, global::lanravan.ListRuidsResponse.Builder>(internal__static_m6pb_ListRuidsResponse__Descriptor,
                new string[] { "RequestId", "RuidListInfo", });
        // RuidListInfo pairs a TableId with RuidListEntry, and RuidListEntry at index 17 pairs a
        // RuidName with a Ruid, the same two names GetRuidRequest and GetRuidResponse use.
        internal__static_m6pb_RuidListInfo__Descriptor = Descriptor.MessageTypes[16];
        internal__static_m6pb_RuidListInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.RuidListInfo, global::lanravan.RuidListInfo.Builder>(internal__static_m6pb_RuidListInfo__Descriptor,
                new string[] { "TableId", "RuidListEntry", });
        internal__static_m6pb_RuidListEntry__Descriptor = Descriptor.MessageTypes[17];
        internal__static_m6pb_RuidListEntry__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.RuidListEntry, global::lanravan.RuidListEntry.Builder>(internal__static_m6pb_RuidListEntry__Descriptor,
                new string[] { "RuidName", "Ruid", });
        // VqlRequest has two properties, RequestId and VqlQuery; VqlResponse at index 19 has four:
        // RequestId, Success, Rmd and Row.
        internal__static_m6pb_VqlRequest__Descriptor = Descriptor.MessageTypes[18];
        internal__static_m6pb_VqlRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.VqlRequest, global::lanravan.VqlRequest.Builder>(internal__static_m6pb_VqlRequest__Descriptor,
                new string[] { "RequestId", "VqlQuery", });
        // Final assignment: twenty descriptor and table pairs, indexes 0 to 19. Adding a message
        // type means adding both fields at the top and one more block here at the next index.
        internal__static_m6pb_VqlResponse__Descriptor = Descriptor.MessageTypes[19];
        internal__static_m6pb_VqlResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.VqlResponse, global::lanravan.VqlResponse.Builder>(internal__static_m6pb_VqlResponse__Descriptor,
                new string[] { "RequestId", "Success", "Rmd", "Row", });
        // A fresh empty registry, filled by each dependency's RegisterAllExtensions in turn so any
        // extension declared in those files is known while options are parsed.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.DateTime_pb.RegisterAllExtensions(registry);
        global::lanravan.Record_pb.RegisterAllExtensions(registry);
        global::lanravan.ProjectDiff_pb.RegisterAllExtensions(registry);
        global::lanravan.ProjectDiff_RecordTable_pb.RegisterAllExtensions(registry);
        // The C# options extensions are registered because the descriptor imports the
        // csharp_options definitions. Without them those option values would not be read as typed
        // extensions.
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        return registry;
      };
      // The runtime parses descriptorData, resolves imports against this array, then calls the
      // assigner. The array must line up with the imports declared in the serialized descriptor,
      // or the build throws. Reading each Descriptor property here runs that class's static
      // constructor first, so dependencies are always built before this file.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::lanravan.Guid_pb.Descriptor, 
          global::lanravan.DateTime_pb.Descriptor, 
          global::lanravan.Record_pb.Descriptor, 
          global::lanravan.ProjectDiff_pb.Descriptor, 
          global::lanravan.ProjectDiff_RecordTable_pb.Descriptor, 
          global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
          }, assigner);
    }
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
