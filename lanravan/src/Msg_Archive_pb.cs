#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  
  /// <summary>
  /// The debugger treats this class as non-user code, so with Just My Code enabled, stepping passes
  /// over the schema setup instead of entering it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static class Msg_Archive_pb {
    #region Static variables
    /// <summary>
    /// Descriptor for Msg_Archive, taken from index 0 of the file's message list. Like every
    /// descriptor and accessor-table field below, it is written only by the assigner delegate in
    /// the static constructor and is null before that delegate runs.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_Archive__Descriptor;
    /// <summary>
    /// Binds Msg_Archive and its Builder to the descriptor above through 19 property names. Type
    /// comes first, followed by one entry for every request and response class in this file, so
    /// reflection code can read and set those members by field descriptor instead of by compiled
    /// property.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_Archive, global::lanravan.Msg_Archive.Builder> internal__static_m6pb_Msg_Archive__FieldAccessorTable;
    /// <summary>
    /// Index 1 of the message list; the response descriptor that follows sits at index 2, so each
    /// request and its response occupy consecutive slots.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_GetDocumentRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.GetDocumentRequest, global::lanravan.GetDocumentRequest.Builder> internal__static_m6pb_GetDocumentRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_GetDocumentResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.GetDocumentResponse, global::lanravan.GetDocumentResponse.Builder> internal__static_m6pb_GetDocumentResponse__FieldAccessorTable;
    /// <summary>
    /// The library query request and response use indices 3 and 4. Their tables carry 8 and 6
    /// property names, one for each field of the matching descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_LibraryQueryRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.LibraryQueryRequest, global::lanravan.LibraryQueryRequest.Builder> internal__static_m6pb_LibraryQueryRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_LibraryQueryResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.LibraryQueryResponse, global::lanravan.LibraryQueryResponse.Builder> internal__static_m6pb_LibraryQueryResponse__FieldAccessorTable;
    /// <summary>
    /// The node query pair sits at indices 5 and 6, directly ahead of NodeInfo at 7.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_NodeQueryRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.NodeQueryRequest, global::lanravan.NodeQueryRequest.Builder> internal__static_m6pb_NodeQueryRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_NodeQueryResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.NodeQueryResponse, global::lanravan.NodeQueryResponse.Builder> internal__static_m6pb_NodeQueryResponse__FieldAccessorTable;
    /// <summary>
    /// NodeInfo uses the property names Node and ReadOnly, the same two names as NodeSearchResult.
    /// Each still gets its own descriptor and table, at indices 7 and 10, so one table cannot stand
    /// in for the other.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_NodeInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.NodeInfo, global::lanravan.NodeInfo.Builder> internal__static_m6pb_NodeInfo__FieldAccessorTable;
    /// <summary>
    /// The search request and response use indices 8 and 9, and their tables list 6 names each.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_LibrarySearchRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.LibrarySearchRequest, global::lanravan.LibrarySearchRequest.Builder> internal__static_m6pb_LibrarySearchRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_LibrarySearchResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.LibrarySearchResponse, global::lanravan.LibrarySearchResponse.Builder> internal__static_m6pb_LibrarySearchResponse__FieldAccessorTable;
    /// <summary>
    /// NodeSearchResult and DocumentSearchResult take indices 10 and 11, between the search
    /// response and PathNode.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_NodeSearchResult__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.NodeSearchResult, global::lanravan.NodeSearchResult.Builder> internal__static_m6pb_NodeSearchResult__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_DocumentSearchResult__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.DocumentSearchResult, global::lanravan.DocumentSearchResult.Builder> internal__static_m6pb_DocumentSearchResult__FieldAccessorTable;
    /// <summary>
    /// PathNode is index 12. Its table names Name, Id and Parent, in that field order.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_PathNode__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PathNode, global::lanravan.PathNode.Builder> internal__static_m6pb_PathNode__FieldAccessorTable;
    /// <summary>
    /// DocumentData is index 13, and its table lists six property names starting with FileInfo.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_DocumentData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.DocumentData, global::lanravan.DocumentData.Builder> internal__static_m6pb_DocumentData__FieldAccessorTable;
    /// <summary>
    /// The browse request and response use indices 14 and 15.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_LibraryBrowseRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.LibraryBrowseRequest, global::lanravan.LibraryBrowseRequest.Builder> internal__static_m6pb_LibraryBrowseRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_LibraryBrowseResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.LibraryBrowseResponse, global::lanravan.LibraryBrowseResponse.Builder> internal__static_m6pb_LibraryBrowseResponse__FieldAccessorTable;
    /// <summary>
    /// The label listing pair uses indices 16 and 17. The request table has only two names,
    /// RequestId and ProjectId.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_ListLabelsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ListLabelsRequest, global::lanravan.ListLabelsRequest.Builder> internal__static_m6pb_ListLabelsRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ListLabelsResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ListLabelsResponse, global::lanravan.ListLabelsResponse.Builder> internal__static_m6pb_ListLabelsResponse__FieldAccessorTable;
    /// <summary>
    /// The resolve pair uses indices 18 and 19. The request table ends with RawDb as its fifth
    /// name.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_ResolveDocumentsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ResolveDocumentsRequest, global::lanravan.ResolveDocumentsRequest.Builder> internal__static_m6pb_ResolveDocumentsRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ResolveDocumentsResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ResolveDocumentsResponse, global::lanravan.ResolveDocumentsResponse.Builder> internal__static_m6pb_ResolveDocumentsResponse__FieldAccessorTable;
    /// <summary>
    /// The document query pair uses indices 20 and 21.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_DocumentQueryRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.DocumentQueryRequest, global::lanravan.DocumentQueryRequest.Builder> internal__static_m6pb_DocumentQueryRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_DocumentQueryResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.DocumentQueryResponse, global::lanravan.DocumentQueryResponse.Builder> internal__static_m6pb_DocumentQueryResponse__FieldAccessorTable;
    /// <summary>
    /// The manifest pair uses the last two indices, 22 and 23. A message list shorter than 24
    /// entries would make the final lookups throw an out-of-range exception during type
    /// initialization.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_CreateManifestRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.CreateManifestRequest, global::lanravan.CreateManifestRequest.Builder> internal__static_m6pb_CreateManifestRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_CreateManifestResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.CreateManifestResponse, global::lanravan.CreateManifestResponse.Builder> internal__static_m6pb_CreateManifestResponse__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this property from outside the class triggers the static constructor if it has not
    /// yet run, so outside callers always receive the built descriptor. Inside the assigner, it
    /// returns whatever the first assigner step has just stored.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Backing field for Descriptor. It is assigned exactly once, as the first statement of the
    /// assigner delegate.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
     /// <summary>
     /// The body is empty, so this file adds no extensions and calling it leaves the registry
     /// unchanged. The assigner still calls it alongside the dependency files' versions, so every
     /// file is registered the same way.
     /// </summary>
     public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// C# runs this once, before the first access to any static member of the class. If anything
    /// inside throws, the runtime wraps the error in a TypeInitializationException, and every later
    /// use of the class fails the same way for the life of the application domain.
    /// </summary>
    static Msg_Archive_pb() {
      // Holds the serialized schema as Base64. A malformed string makes FromBase64String throw a
      // FormatException, which surfaces as the type-initialization failure described for the
      // constructor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChFNc2dfQXJjaGl2ZS5wcm90bxIEbTZwYhoKR3VpZC5wcm90bxoORmlsZUluZm8ucHJvdG8aD0ZpbGVDaHVuay5wcm90bxoSRG9jdW1lbnRMaW5rLnByb3RvGhRUYWdnZWRHdWlkTGlzdC5wcm90bxoaUHJvamVjdERpZmZfRG9jdW1lbnQucHJvdG8aD0RpcmVjdG9yeS5wcm90bxokZ29vZ2xlL3Byb3RvYnVmL2NzaGFycF9vcHRpb25zLnByb3RvIocNCgtNc2dfQXJjaGl2ZRIuCgR0eXBlGAEgAigOMiAubTZwYi5Nc2dfQXJjaGl2ZS5BcmNoaXZlTXNnVHlwZRI4ChVsaWJyYXJ5X3F1ZXJ5X3JlcXVlc3QYZSABKAsyGS5tNnBiLkxpYnJhcnlRdWVyeVJlcXVlc3QSOgoWbGlicmFyeV9xdWVyeV9yZXNwb25zZRhmIAEoCzIaLm02cGIuTGlicmFyeVF1ZXJ5UmVzcG9uc2USOgoWbGlicmFyeV9icm93c2VfcmVxdWVzdBhnIAEoCzIaLm02cGIuTGlicmFyeUJyb3dzZVJlcXVlc3QSPAoXbGlicmFyeV9icm93c2VfcmVzcG9uc2UYaCABKAsyGy5tNnBiLkxpYnJhcnlCcm93c2VSZXNwb25zZRIyChJub2RlX3F1ZXJ5X3JlcXVlc3QYaSABKAsyFi5tNnBiLk5vZGVRdWVyeVJlcXVlc3QSNAoTbm9kZV9xdWVyeV9yZXNwb25zZRhqIAEoCzIXLm02cGIuTm9kZVF1ZXJ5UmVzcG9uc2USOgoWbGlicmFyeV9zZWFyY2hfcmVxdWVzdBhrIAEoCzIaLm02cGIuTGlicmFyeVNlYXJjaFJlcXVlc3QSPAoXbGlicmFyeV9zZWFyY2hfcmVzcG9uc2UYbCABKAsyGy5tNnBiLkxpYnJhcnlTZWFyY2hSZXNwb25zZRI0ChNsaXN0X2xhYmVsc19yZXF1ZXN0GG0gASgLMhcubTZwYi5MaXN0TGFiZWxzUmVxdWVzdBI2ChRsaXN0X2xhYmVsc19yZXNwb25zZRhuIAEoCzIYLm02cGIuTGlzdExhYmVsc1Jlc3BvbnNlEjcKFGdldF9kb2N1bWVudF9yZXF1ZXN0GMkBIAEoCzIYLm02cGIuR2V0RG9jdW1lbnRSZXF1ZXN0EjkKFWdldF9kb2N1bWVudF9yZXNwb25zZRjKASABKAsyGS5tNnBiLkdldERvY3VtZW50UmVzcG9uc2USQQoZcmVzb2x2ZV9kb2N1bWVudHNfcmVxdWVzdBjLASABKAsyHS5tNnBiLlJlc29sdmVEb2N1bWVudHNSZXF1ZXN0EkMKGnJlc29sdmVfZG9jdW1lbnRzX3Jlc3BvbnNlGMwBIAEoCzIeLm02cGIuUmVzb2x2ZURvY3VtZW50c1Jlc3BvbnNlEjsKFmRvY3VtZW50X3F1ZXJ5X3JlcXVlc3QYzQEgASgLMhoubTZwYi5Eb2N1bWVudFF1ZXJ5UmVxdWVzdBI9Chdkb2N1bWVudF9xdWVyeV9yZXNwb25zZRjOASABKAsyGy5tNnBiLkRvY3VtZW50UXVlcnlSZXNwb25zZRI9ChdjcmVhdGVfbWFuaWZlc3RfcmVxdWVzdBitAiABKAsyGy5tNnBiLkNyZWF0ZU1hbmlmZXN0UmVxdWVzdBI/ChhjcmVhdGVfbWFuaWZlc3RfcmVzcG9uc2UYrgIgASgLMhwubTZwYi5DcmVhdGVNYW5pZmVzdFJlc3BvbnNlIo0ECg5BcmNoaXZlTXNnVHlwZRIZChVMSUJSQVJZX1FVRVJZX1JFUVVFU1QQZRIaChZMSUJSQVJZX1FVRVJZX1JFU1BPTlNFEGYSGgoWTElCUkFSWV9CUk9XU0VfUkVRVUVTVBBnEhsKF0xJQlJBUllfQlJPV1NFX1JFU1BPTlNFEGgSFgoSTk9ERV9RVUVSWV9SRVFVRVNUEGkSFwoTTk9ERV9RVUVSWV9SRVNQT05TRRBqEhoKFkxJQlJBUllfU0VBUkNIX1JFUVVFU1QQaxIbChdMSUJSQVJZX1NFQVJDSF9SRVNQT05TRRBsEhcKE0xJU1RfTEFCRUxTX1JFUVVFU1QQbRIYChRMSVNUX0xBQkVMU19SRVNQT05TRRBuEhkKFEdFVF9ET0NVTUVOVF9SRVFVRVNUEMkBEhoKFUdFVF9ET0NVTUVOVF9SRVNQT05TRRDKARIeChlSRVNPTFZFX0RPQ1VNRU5UU19SRVFVRVNUEMsBEh8KGlJFU09MVkVfRE9DVU1FTlRTX1JFU1BPTlNFEMwBEhsKFkRPQ1VNRU5UX1FVRVJZX1JFUVVFU1QQzQESHAoXRE9DVU1FTlRfUVVFUllfUkVTUE9OU0UQzgESHAoXQ1JFQVRFX01BTklGRVNUX1JFUVVFU1QQrQISHQoYQ1JFQVRFX01BTklGRVNUX1JFU1BPTlNFEK4CIrQBChJHZXREb2N1bWVudFJlcXVlc3QSHgoKcmVxdWVzdF9pZBgBIAIoCzIKLm02cGIuR3VpZBIeCgpwcm9qZWN0X2lkGAIgASgLMgoubTZwYi5HdWlkEiEKCWZpbGVfaW5mbxgLIAEoCzIOLm02cGIuRmlsZUluZm8SGgoGZG9jX2lkGBUgASgLMgoubTZwYi5HdWlkEh8KC2RvY192ZXJzaW9uGBYgASgLMgoubTZwYi5HdWlkIqUBChNHZXREb2N1bWVudFJlc3BvbnNlEh4KCnJlcXVlc3RfaWQYASACKAsyCi5tNnBiLkd1aWQSDwoHc3VjY2VzcxgCIAIoCBIhCglmaWxlX2luZm8YCyABKAsyDi5tNnBiLkZpbGVJbmZvEiMKCmZpbGVfY2h1bmsYDCADKAsyDy5tNnBiLkZpbGVDaHVuaxIVCg1lcnJvcl9tZXNzYWdlGBUgASgJIo4CChNMaWJyYXJ5UXVlcnlSZXF1ZXN0Eh4KCnJlcXVlc3RfaWQYASACKAsyCi5tNnBiLkd1aWQSHgoKcHJvamVjdF9pZBgCIAEoCzIKLm02cGIuR3VpZBIiChNlbmZvcmNlX3Blcm1pc3Npb25zGAMgASgIOgVmYWxzZRIeCg9hbGxvd19tdWx0aXBhcnQYBCABKAg6BWZhbHNlEh8KC2xpbmtfb2JqZWN0GAsgAygLMgoubTZwYi5HdWlkEiEKCGxpbmtfdGFnGAwgAygLMg8ubTZwYi5TdGF0aWNUYWcSDQoFbGFiZWwYDSADKAkSIAoYc2VuZF9kaXJlY3Rvcnlfc3RydWN0dXJlGBUgASgIItEBChRMaWJyYXJ5UXVlcnlSZXNwb25zZRIeCgpyZXF1ZXN0X2lkGAEgAigLMgoubTZwYi5HdWlkEg8KB3N1Y2Nlc3MYAiACKAgSFQoHaXNfbGFzdBgDIAEoCDoEdHJ1ZRIVCg1lcnJvcl9tZXNzYWdlGBUgASgJEikKDWRvY3VtZW50X2RhdGEYHyADKAsyEi5tNnBiLkRvY3VtZW50RGF0YRIvChFhcmNoaXZlX2RpcmVjdG9yeRggIAEoCzIULm02cGIuRGlyZWN0b3J5VGFibGUikwEKEE5vZGVRdWVyeVJlcXVlc3QSHgoKcmVxdWVzdF9pZBgBIAIoCzIKLm02cGIuR3VpZBIeCgpwcm9qZWN0X2lkGAIgASgLMgoubTZwYi5HdWlkEhsKB25vZGVfaWQYAyABKAsyCi5tNnBiLkd1aWQSIgoTZW5mb3JjZV9wZXJtaXNzaW9ucxgEIAEoCDoFZmFsc2Ui5gEKEU5vZGVRdWVyeVJlc3BvbnNlEh4KCnJlcXVlc3RfaWQYASACKAsyCi5tNnBiLkd1aWQSDwoHc3VjY2VzcxgCIAIoCBIVCg1lcnJvcl9tZXNzYWdlGBUgASgJEhwKBG5vZGUYHyABKAsyDi5tNnBiLk5vZGVJbmZvEiAKCGNoaWxkcmVuGCAgAygLMg4ubTZwYi5Ob2RlSW5mbxIpCg1kb2N1bWVudF9kYXRhGCEgAygLMhIubTZwYi5Eb2N1bWVudERhdGESHgoGcGFyZW50GCIgASgLMg4ubTZwYi5QYXRoTm9kZSJBCghOb2RlSW5mbxIbCgRub2RlGAEgAigLMg0ubTZwYi5EaXJOb2RlEhgKCXJlYWRfb25seRgCIAEoCDoFZmFsc2UiiwIKFExpYnJhcnlTZWFyY2hSZXF1ZXN0Eh4KCnJlcXVlc3RfaWQYASACKAsyCi5tNnBiLkd1aWQSHgoKcHJvamVjdF9pZBgCIAEoCzIKLm02cGIuR3VpZBIVCg1zZWFyY2hfc3RyaW5nGAMgASgJEkAKCm1hdGNoX3R5cGUYBCABKA4yJC5tNnBiLkxpYnJhcnlTZWFyY2hSZXF1ZXN0Lk1hdGNoVHlwZToGU0lNUExFEh0KDmNhc2Vfc2Vuc2l0aXZlGAUgASgIOgVmYWxzZRIiChNlbmZvcmNlX3Blcm1pc3Npb25zGAYgASgIOgVmYWxzZSIXCglNYXRjaFR5cGUSCgoGU0lNUExFEAEi0AEKFUxpYnJhcnlTZWFyY2hSZXNwb25zZRIeCgpyZXF1ZXN0X2lkGAEgAigLMgoubTZwYi5HdWlkEg8KB3N1Y2Nlc3MYAiACKAgSGQoLZnVsbF9yZXN1bHQYAyABKAg6BHRydWUSFQoNZXJyb3JfbWVzc2FnZRgVIAEoCRIlCgVub2RlcxgfIAMoCzIWLm02cGIuTm9kZVNlYXJjaFJlc3VsdBItCglkb2N1bWVudHMYICADKAsyGi5tNnBiLkRvY3VtZW50U2VhcmNoUmVzdWx0IkoKEE5vZGVTZWFyY2hSZXN1bHQSHAoEbm9kZRgBIAIoCzIOLm02cGIuUGF0aE5vZGUSGAoJcmVhZF9vbmx5GAIgASgIOgVmYWxzZSJ7ChREb2N1bWVudFNlYXJjaFJlc3VsdBIpCg1kb2N1bWVudF9kYXRhGAEgAigLMhIubTZwYi5Eb2N1bWVudERhdGESHgoGcGFyZW50GAIgAigLMg4ubTZwYi5QYXRoTm9kZRIYCglyZWFkX29ubHkYAyABKAg6BWZhbHNlIlAKCFBhdGhOb2RlEgwKBG5hbWUYASACKAkSFgoCaWQYAiACKAsyCi5tNnBiLkd1aWQSHgoGcGFyZW50GAMgASgLMg4ubTZwYi5QYXRoTm9kZSLZAQoMRG9jdW1lbnREYXRhEiEKCWZpbGVfaW5mbxgBIAIoCzIOLm02cGIuRmlsZUluZm8SIQoNbGlua2VkX29iamVjdBgLIAMoCzIKLm02cGIuR3VpZBIjCgpsaW5rZWRfdGFnGAwgAygLMg8ubTZwYi5TdGF0aWNUYWcSDQoFbGFiZWwYDSADKAkSKQoNZG9jdW1lbnRfbGluaxgUIAMoCzISLm02cGIuRG9jdW1lbnRMaW5rEiQKDGZpbGVfaGlzdG9yeRgeIAMoCzIOLm02cGIuRmlsZUluZm8iZAoUTGlicmFyeUJyb3dzZVJlcXVlc3QSHgoKcmVxdWVzdF9pZBgBIAIoCzIKLm02cGIuR3VpZBIeCgpwcm9qZWN0X2lkGAIgASgLMgoubTZwYi5HdWlkEgwKBHBhdGgYAyABKAkilwEKFUxpYnJhcnlCcm93c2VSZXNwb25zZRIeCgpyZXF1ZXN0X2lkGAEgAigLMgoubTZwYi5HdWlkEg8KB3N1Y2Nlc3MYAiACKAgSFQoNZXJyb3JfbWVzc2FnZRgVIAEoCRIMCgRwYXRoGB8gASgJEgsKA2RpchggIAMoCRIbCgNkb2MYISADKAsyDi5tNnBiLkZpbGVJbmZvIlMKEUxpc3RMYWJlbHNSZXF1ZXN0Eh4KCnJlcXVlc3RfaWQYASACKAsyCi5tNnBiLkd1aWQSHgoKcHJvamVjdF9pZBgCIAIoCzIKLm02cGIuR3VpZCJrChJMaXN0TGFiZWxzUmVzcG9uc2USHgoKcmVxdWVzdF9pZBgBIAIoCzIKLm02cGIuR3VpZBIPCgdzdWNjZXNzGAIgAigIEhUKDWVycm9yX21lc3NhZ2UYFSABKAkSDQoFbGFiZWwYHyADKAkiuQEKF1Jlc29sdmVEb2N1bWVudHNSZXF1ZXN0Eh4KCnJlcXVlc3RfaWQYASACKAsyCi5tNnBiLkd1aWQSHgoKcHJvamVjdF9pZBgCIAIoCzIKLm02cGIuR3VpZBIqCg5kb2NfaWRfdmVyc2lvbhgDIAMoCzISLm02cGIuRG9jSWRWZXJzaW9uEhsKB2xpbmtfaWQYBCADKAsyCi5tNnBiLkd1aWQSFQoGcmF3X2RiGAUgASgIOgVmYWxzZSKhAQoYUmVzb2x2ZURvY3VtZW50c1Jlc3BvbnNlEh4KCnJlcXVlc3RfaWQYASACKAsyCi5tNnBiLkd1aWQSDwoHc3VjY2VzcxgCIAIoCBIVCg1lcnJvcl9tZXNzYWdlGBUgASgJEhsKA2RvYxgfIAMoCzIOLm02cGIuRmlsZUluZm8SIAoEbGluaxggIAMoCzISLm02cGIuRG9jdW1lbnRMaW5rIpYBChREb2N1bWVudFF1ZXJ5UmVxdWVzdBIeCgpyZXF1ZXN0X2lkGAEgAigLMgoubTZwYi5HdWlkEh4KCnByb2plY3RfaWQYAiABKAsyCi5tNnBiLkd1aWQSGgoGZG9jX2lkGAMgASgLMgoubTZwYi5HdWlkEiIKE2VuZm9yY2VfcGVybWlzc2lvbnMYBCABKAg6BWZhbHNlIqgBChVEb2N1bWVudFF1ZXJ5UmVzcG9uc2USHgoKcmVxdWVzdF9pZBgBIAIoCzIKLm02cGIuR3VpZBIPCgdzdWNjZXNzGAIgAigIEhUKDWVycm9yX21lc3NhZ2UYFSABKAkSHAoEcGF0aBgfIAEoCzIOLm02cGIuUGF0aE5vZGUSKQoNZG9jdW1lbnRfZGF0YRggIAEoCzISLm02cGIuRG9jdW1lbnREYXRhIm4KFUNyZWF0ZU1hbmlmZXN0UmVxdWVzdBIeCgpyZXF1ZXN0X2lkGAEgAigLMgoubTZwYi5HdWlkEh4KCnByb2plY3RfaWQYAiACKAsyCi5tNnBiLkd1aWQSFQoNbWFuaWZlc3RfanNvbhgDIAIoCSKBAQoWQ3JlYXRlTWFuaWZlc3RSZXNwb25zZRIeCgpyZXF1ZXN0X2lkGAEgAigLMgoubTZwYi5HdWlkEg8KB3N1Y2Nlc3MYAiACKAgSFQoNZXJyb3JfbWVzc2FnZRgVIAEoCRIfCgttYW5pZmVzdF9pZBgfIAEoCzIKLm02cGIuR3VpZEI5ChJjb20ubV9zaXgucHJvdG9idWZCDk1zZ19BcmNoaXZlX3BiSAHCPhASDk1zZ19BcmNoaXZlX3Bi");
      // The library invokes this callback with the freshly built root descriptor before
      // InternalBuildGeneratedFileFrom returns. The registry the callback returns goes back to the
      // library so that extension-based options in the schema can be interpreted.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // This assignment must come first. Every later step reads the Descriptor property, which
        // returns this field, so moving it down would make the MessageTypes lookups dereference
        // null and fail the type initializer.
        descriptor = root;
        // MessageTypes follows the order in which top-level messages are declared in the schema,
        // so the index alone picks the descriptor, not the name. A shifted index would silently
        // bind a class to another message's fields.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_Msg_Archive__Descriptor = Descriptor.MessageTypes[0];
        // Names pair with the descriptor's fields by position: the first field gets Type, the
        // second LibraryQueryRequest, and so on through all 19. The library resolves each name to
        // the matching members on Msg_Archive and its Builder, so the array length and order must
        // follow the schema's field order.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_Msg_Archive__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_Archive, global::lanravan.Msg_Archive.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_Msg_Archive__Descriptor,
                new string[] { "Type", "LibraryQueryRequest", "LibraryQueryResponse", "LibraryBrowseRequest", "LibraryBrowseResponse", "NodeQueryRequest", "NodeQueryResponse", "LibrarySearchRequest", "LibrarySearchResponse", "ListLabelsRequest", "ListLabelsResponse", "GetDocumentRequest", "GetDocumentResponse", "ResolveDocumentsRequest", "ResolveDocumentsResponse", "DocumentQueryRequest", "DocumentQueryResponse", "CreateManifestRequest", "CreateManifestResponse", });
        // Uses the same pattern as above. The descriptor comes from its fixed index, then the
        // table pairs the five names with that descriptor's five fields in declaration order.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_GetDocumentRequest__Descriptor = Descriptor.MessageTypes[1];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_GetDocumentRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.GetDocumentRequest, global::lanravan.GetDocumentRequest.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_GetDocumentRequest__Descriptor,
                new string[] { "RequestId", "ProjectId", "FileInfo", "DocId", "DocVersion", });
        // The response table puts Success second, matching the second field of the response
        // descriptor. An error-message field is listed last.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_GetDocumentResponse__Descriptor = Descriptor.MessageTypes[2];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_GetDocumentResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.GetDocumentResponse, global::lanravan.GetDocumentResponse.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_GetDocumentResponse__Descriptor,
                new string[] { "RequestId", "Success", "FileInfo", "FileChunk", "ErrorMessage", });
        // This table has eight names, the longest list among the request messages in this file, so
        // it needs eight fields in the descriptor at index 3.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_LibraryQueryRequest__Descriptor = Descriptor.MessageTypes[3];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_LibraryQueryRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.LibraryQueryRequest, global::lanravan.LibraryQueryRequest.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_LibraryQueryRequest__Descriptor,
                new string[] { "RequestId", "ProjectId", "EnforcePermissions", "AllowMultipart", "LinkObject", "LinkTag", "Label", "SendDirectoryStructure", });
        // IsLast sits third here, between Success and ErrorMessage. A reordered array would attach
        // the IsLast accessor to whichever field occupies that position in the schema.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_LibraryQueryResponse__Descriptor = Descriptor.MessageTypes[4];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_LibraryQueryResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.LibraryQueryResponse, global::lanravan.LibraryQueryResponse.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_LibraryQueryResponse__Descriptor,
                new string[] { "RequestId", "Success", "IsLast", "ErrorMessage", "DocumentData", "ArchiveDirectory", });
        // This table's four names end with EnforcePermissions, which also appears in the search
        // and document query requests at a different position in each.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_NodeQueryRequest__Descriptor = Descriptor.MessageTypes[5];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_NodeQueryRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.NodeQueryRequest, global::lanravan.NodeQueryRequest.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_NodeQueryRequest__Descriptor,
                new string[] { "RequestId", "ProjectId", "NodeId", "EnforcePermissions", });
        // With seven names, this is the largest response table in the file: Node, Children,
        // DocumentData and Parent follow the three status fields.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_NodeQueryResponse__Descriptor = Descriptor.MessageTypes[6];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_NodeQueryResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.NodeQueryResponse, global::lanravan.NodeQueryResponse.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_NodeQueryResponse__Descriptor,
                new string[] { "RequestId", "Success", "ErrorMessage", "Node", "Children", "DocumentData", "Parent", });
        // Binds NodeInfo to index 7 with two names. The list is identical to the one bound later
        // to NodeSearchResult, but the descriptors differ.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_NodeInfo__Descriptor = Descriptor.MessageTypes[7];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_NodeInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.NodeInfo, global::lanravan.NodeInfo.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_NodeInfo__Descriptor,
                new string[] { "Node", "ReadOnly", });
        // MatchType and CaseSensitive sit between SearchString and EnforcePermissions. Position
        // four maps to MatchType.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_LibrarySearchRequest__Descriptor = Descriptor.MessageTypes[8];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_LibrarySearchRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.LibrarySearchRequest, global::lanravan.LibrarySearchRequest.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_LibrarySearchRequest__Descriptor,
                new string[] { "RequestId", "ProjectId", "SearchString", "MatchType", "CaseSensitive", "EnforcePermissions", });
        // The search response lists Nodes and Documents after the status names FullResult and
        // ErrorMessage.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_LibrarySearchResponse__Descriptor = Descriptor.MessageTypes[9];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_LibrarySearchResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.LibrarySearchResponse, global::lanravan.LibrarySearchResponse.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_LibrarySearchResponse__Descriptor,
                new string[] { "RequestId", "Success", "FullResult", "ErrorMessage", "Nodes", "Documents", });
        // Binds NodeSearchResult to index 10 with the same two property names used for NodeInfo at
        // index 7.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_NodeSearchResult__Descriptor = Descriptor.MessageTypes[10];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_NodeSearchResult__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.NodeSearchResult, global::lanravan.NodeSearchResult.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_NodeSearchResult__Descriptor,
                new string[] { "Node", "ReadOnly", });
        // DocumentSearchResult has three names: DocumentData, Parent and ReadOnly.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_DocumentSearchResult__Descriptor = Descriptor.MessageTypes[11];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_DocumentSearchResult__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.DocumentSearchResult, global::lanravan.DocumentSearchResult.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_DocumentSearchResult__Descriptor,
                new string[] { "DocumentData", "Parent", "ReadOnly", });
        // PathNode's table is bound at index 12. Both query responses and DocumentSearchResult
        // also expose a member with the name Parent, each through its own table.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_PathNode__Descriptor = Descriptor.MessageTypes[12];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_PathNode__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PathNode, global::lanravan.PathNode.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_PathNode__Descriptor,
                new string[] { "Name", "Id", "Parent", });
        // DocumentData's six names cover FileInfo, links, tags, labels, document links and
        // history. Several other response tables include a DocumentData name of their own.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_DocumentData__Descriptor = Descriptor.MessageTypes[13];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_DocumentData__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.DocumentData, global::lanravan.DocumentData.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_DocumentData__Descriptor,
                new string[] { "FileInfo", "LinkedObject", "LinkedTag", "Label", "DocumentLink", "FileHistory", });
        // The browse request table has three names, with Path third.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_LibraryBrowseRequest__Descriptor = Descriptor.MessageTypes[14];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_LibraryBrowseRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.LibraryBrowseRequest, global::lanravan.LibraryBrowseRequest.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_LibraryBrowseRequest__Descriptor,
                new string[] { "RequestId", "ProjectId", "Path", });
        // Path appears again in the browse response, at position four after the three status
        // names.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_LibraryBrowseResponse__Descriptor = Descriptor.MessageTypes[15];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_LibraryBrowseResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.LibraryBrowseResponse, global::lanravan.LibraryBrowseResponse.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_LibraryBrowseResponse__Descriptor,
                new string[] { "RequestId", "Success", "ErrorMessage", "Path", "Dir", "Doc", });
        // This is the shortest request table, with just the two identifier names.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_ListLabelsRequest__Descriptor = Descriptor.MessageTypes[16];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_ListLabelsRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ListLabelsRequest, global::lanravan.ListLabelsRequest.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_ListLabelsRequest__Descriptor,
                new string[] { "RequestId", "ProjectId", });
        // The label response adds a single Label name after the status names.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_ListLabelsResponse__Descriptor = Descriptor.MessageTypes[17];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_ListLabelsResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ListLabelsResponse, global::lanravan.ListLabelsResponse.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_ListLabelsResponse__Descriptor,
                new string[] { "RequestId", "Success", "ErrorMessage", "Label", });
        // The resolve request pairs five names with the five fields of the index 18 descriptor.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_ResolveDocumentsRequest__Descriptor = Descriptor.MessageTypes[18];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_ResolveDocumentsRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ResolveDocumentsRequest, global::lanravan.ResolveDocumentsRequest.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_ResolveDocumentsRequest__Descriptor,
                new string[] { "RequestId", "ProjectId", "DocIdVersion", "LinkId", "RawDb", });
        // Doc and Link close the resolve response table, after RequestId, Success and
        // ErrorMessage.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_ResolveDocumentsResponse__Descriptor = Descriptor.MessageTypes[19];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_ResolveDocumentsResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ResolveDocumentsResponse, global::lanravan.ResolveDocumentsResponse.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_ResolveDocumentsResponse__Descriptor,
                new string[] { "RequestId", "Success", "ErrorMessage", "Doc", "Link", });
        // The document query request has the same four-name shape as the node query request, with
        // DocId in place of NodeId.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_DocumentQueryRequest__Descriptor = Descriptor.MessageTypes[20];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_DocumentQueryRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.DocumentQueryRequest, global::lanravan.DocumentQueryRequest.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_DocumentQueryRequest__Descriptor,
                new string[] { "RequestId", "ProjectId", "DocId", "EnforcePermissions", });
        // Path comes before DocumentData in this response. The table order must match the
        // descriptor's field order, not alphabetical order.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_DocumentQueryResponse__Descriptor = Descriptor.MessageTypes[21];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_DocumentQueryResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.DocumentQueryResponse, global::lanravan.DocumentQueryResponse.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_DocumentQueryResponse__Descriptor,
                new string[] { "RequestId", "Success", "ErrorMessage", "Path", "DocumentData", });
        // The manifest request's table has three names, ending with ManifestJson.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_CreateManifestRequest__Descriptor = Descriptor.MessageTypes[22];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_CreateManifestRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.CreateManifestRequest, global::lanravan.CreateManifestRequest.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_CreateManifestRequest__Descriptor,
                new string[] { "RequestId", "ProjectId", "ManifestJson", });
        // This is the final binding. Once it completes, all 48 static fields in the variables
        // region have been assigned.
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_CreateManifestResponse__Descriptor = Descriptor.MessageTypes[23];
        global::lanravan.Msg_Archive_pb.internal__static_m6pb_CreateManifestResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.CreateManifestResponse, global::lanravan.CreateManifestResponse.Builder>(global::lanravan.Msg_Archive_pb.internal__static_m6pb_CreateManifestResponse__Descriptor,
                new string[] { "RequestId", "Success", "ErrorMessage", "ManifestId", });
        // A fresh registry is created each time the assigner runs. It collects extensions from
        // this file, the seven schema dependencies and the C# options file, which are the same
        // descriptors passed as dependencies below.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        // Adds nothing, because this file's RegisterAllExtensions is empty. It keeps the sequence
        // uniform with the dependency files.
        global::lanravan.Msg_Archive_pb.RegisterAllExtensions(registry);
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.FileInfo_pb.RegisterAllExtensions(registry);
        global::lanravan.FileChunk_pb.RegisterAllExtensions(registry);
        global::lanravan.DocumentLink_pb.RegisterAllExtensions(registry);
        global::lanravan.TaggedGuidList_pb.RegisterAllExtensions(registry);
        global::lanravan.ProjectDiff_Document_pb.RegisterAllExtensions(registry);
        global::lanravan.Directory_pb.RegisterAllExtensions(registry);
        // Registers the library's C# option extensions, so that any of those options present in
        // the schema are read as typed extensions.
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        // Returning a non-null registry tells the builder to reread the descriptor's options with
        // these extensions applied. A null return would skip that second pass.
        return registry;
      };
      // Reading each dependency's Descriptor property runs that file's static constructor first,
      // so all eight dependencies are fully built before this file. The builder checks them
      // against the imports the schema declares, so a missing or misordered entry makes the build
      // throw inside the type initializer.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::lanravan.Guid_pb.Descriptor, global::lanravan.FileInfo_pb.Descriptor, global::lanravan.FileChunk_pb.Descriptor, global::lanravan.DocumentLink_pb.Descriptor, global::lanravan.TaggedGuidList_pb.Descriptor, global::lanravan.ProjectDiff_Document_pb.Descriptor, global::lanravan.Directory_pb.Descriptor, global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
