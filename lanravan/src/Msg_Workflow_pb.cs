/*
 * Builds this schema's protocol buffer file descriptor once, in the static constructor, from a
 * serialized Base64 blob and the descriptors of four dependency files. The library parses the
 * bytes, links them against those dependencies, then calls back into the assigner delegate. The
 * assigner stores the root descriptor, caches one message descriptor and one reflection accessor
 * table for each of nine message types, and returns an extension registry. All of these results
 * live in static fields, so anything reading them sees values only after the static constructor
 * has finished, and every later read shares the same instances.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace lanravan {
  /// <summary>
  /// The debugger attribute makes the debugger step over this class rather than into it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static class Msg_Workflow_pb {
    #region Static variables
    /// <summary>
    /// Each descriptor and accessor-table pair stays null until the assigner below runs, and is
    /// then fixed for the life of the process.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_Workflow__Descriptor;
    /// <summary>
    /// Maps property names to descriptor fields so the library can read and set them by reflection.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_Workflow, global::lanravan.Msg_Workflow.Builder> internal__static_m6pb_Msg_Workflow__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_FutureRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.FutureRequest, global::lanravan.FutureRequest.Builder> internal__static_m6pb_FutureRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_FutureResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.FutureResponse, global::lanravan.FutureResponse.Builder> internal__static_m6pb_FutureResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_FutureState__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.FutureState, global::lanravan.FutureState.Builder> internal__static_m6pb_FutureState__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ValidatorsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ValidatorsRequest, global::lanravan.ValidatorsRequest.Builder> internal__static_m6pb_ValidatorsRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ValidatorsResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ValidatorsResponse, global::lanravan.ValidatorsResponse.Builder> internal__static_m6pb_ValidatorsResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_LookupStateRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.LookupStateRequest, global::lanravan.LookupStateRequest.Builder> internal__static_m6pb_LookupStateRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_WildcardMask__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.WildcardMask, global::lanravan.WildcardMask.Builder> internal__static_m6pb_WildcardMask__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_LookupStateResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.LookupStateResponse, global::lanravan.LookupStateResponse.Builder> internal__static_m6pb_LookupStateResponse__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// The body is empty, so calling this adds nothing to the registry it receives.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Backing field, set only from inside the assigner delegate.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Returns null only if read while the descriptor is still being built; once the static
    /// constructor finishes it always returns the built descriptor.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    /// <summary>
    /// The runtime runs a static constructor at most once, before the first use of any static
    /// member, so every accessor sees the fully populated fields.
    /// </summary>
    static Msg_Workflow_pb() {
      // The serialized descriptor. The zero-based indices used with MessageTypes below must match
      // the order of the message definitions inside these bytes. Editing one without the other
      // binds names to the wrong message.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChJNc2dfV29ya2Zsb3cucHJvdG8SBG02cGIaCkd1aWQucHJvdG8aDkRhdGVU" +
          "aW1lLnByb3RvGgxSZWNvcmQucHJvdG8aJGdvb2dsZS9wcm90b2J1Zi9jc2hh" +
          "cnBfb3B0aW9ucy5wcm90byKdBAoMTXNnX1dvcmtmbG93EjAKBHR5cGUYASAC" +
          "KA4yIi5tNnBiLk1zZ19Xb3JrZmxvdy5Xb3JrZmxvd01zZ1R5cGUSKwoOZnV0" +
          "dXJlX3JlcXVlc3QYZSABKAsyEy5tNnBiLkZ1dHVyZVJlcXVlc3QSLQoPZnV0" +
          "dXJlX3Jlc3BvbnNlGGYgASgLMhQubTZwYi5GdXR1cmVSZXNwb25zZRIzChJ2" +
          "YWxpZGF0b3JzX3JlcXVlc3QYZyABKAsyFy5tNnBiLlZhbGlkYXRvcnNSZXF1" +
          "ZXN0EjUKE3ZhbGlkYXRvcnNfcmVzcG9uc2UYaCABKAsyGC5tNnBiLlZhbGlk" +
          "YXRvcnNSZXNwb25zZRI2ChRsb29rdXBfc3RhdGVfcmVxdWVzdBhpIAEoCzIY" +
          "Lm02cGIuTG9va3VwU3RhdGVSZXF1ZXN0EjgKFWxvb2t1cF9zdGF0ZV9yZXNw" +
          "b25zZRhqIAEoCzIZLm02cGIuTG9va3VwU3RhdGVSZXNwb25zZSKgAQoPV29y" +
          "a2Zsb3dNc2dUeXBlEhIKDkZVVFVSRV9SRVFVRVNUEGUSEwoPRlVUVVJFX1JF" +
          "U1BPTlNFEGYSFgoSVkFMSURBVE9SU19SRVFVRVNUEGcSFwoTVkFMSURBVE9S" +
          "U19SRVNQT05TRRBoEhgKFExPT0tVUF9TVEFURV9SRVFVRVNUEGkSGQoVTE9P" +
          "S1VQX1NUQVRFX1JFU1BPTlNFEGoihgEKDUZ1dHVyZVJlcXVlc3QSHQoJcmVx" +
          "dWVzdElkGAEgAigLMgoubTZwYi5HdWlkEh0KCXByb2plY3RJZBgCIAIoCzIK" +
          "Lm02cGIuR3VpZBIbCgVzdGF0ZRgDIAIoCzIMLm02cGIuUmVjb3JkEhoKBnJv" +
          "bGVJZBgEIAMoCzIKLm02cGIuR3VpZCJYCg5GdXR1cmVSZXNwb25zZRIdCgly" +
          "ZXF1ZXN0SWQYASACKAsyCi5tNnBiLkd1aWQSJwoMZnV0dXJlX3N0YXRlGAIg" +
          "AygLMhEubTZwYi5GdXR1cmVTdGF0ZSJ2CgtGdXR1cmVTdGF0ZRIbCgVzdGF0" +
          "ZRgBIAIoCzIMLm02cGIuUmVjb3JkEh8KCXZhbGlkYXRvchgCIAMoCzIMLm02" +
          "cGIuUmVjb3JkEhMKC21hdGNoX2xldmVsGAMgAigNEhQKDHN0ZXBfb3JkaW5h" +
          "bBgEIAEoDSJuChFWYWxpZGF0b3JzUmVxdWVzdBIdCglyZXF1ZXN0SWQYASAC" +
          "KAsyCi5tNnBiLkd1aWQSHQoJcHJvamVjdElkGAIgAigLMgoubTZwYi5HdWlk" +
          "EhsKB3N0YXRlSWQYAyACKAsyCi5tNnBiLkd1aWQiVAoSVmFsaWRhdG9yc1Jl" +
          "c3BvbnNlEh0KCXJlcXVlc3RJZBgBIAIoCzIKLm02cGIuR3VpZBIfCgl2YWxp" +
          "ZGF0b3IYAiADKAsyDC5tNnBiLlJlY29yZCL+AQoSTG9va3VwU3RhdGVSZXF1" +
          "ZXN0Eh0KCXJlcXVlc3RJZBgBIAIoCzIKLm02cGIuR3VpZBIdCglwcm9qZWN0" +
          "SWQYAiACKAsyCi5tNnBiLkd1aWQSEAoIY2F0ZWdvcnkYAyACKAkSDwoHY29u" +
          "dGV4dBgEIAIoCRIMCgRub3VuGAUgAigJEhIKCmNyaXRlcmlhX2EYBiACKAkS" +
          "EgoKY3JpdGVyaWFfYhgHIAIoCRISCgpjcml0ZXJpYV9jGAggAigJEhIKCmNy" +
          "aXRlcmlhX2QYCSACKAkSKQoNd2lsZGNhcmRfbWFzaxgKIAMoCzISLm02cGIu" +
          "V2lsZGNhcmRNYXNrImwKDFdpbGRjYXJkTWFzaxIMCgRub3VuGAEgAigIEhIK" +
          "CmNyaXRlcmlhX2EYAiACKAgSEgoKY3JpdGVyaWFfYhgDIAIoCBISCgpjcml0" +
          "ZXJpYV9jGAQgAigIEhIKCmNyaXRlcmlhX2QYBSACKAgiUQoTTG9va3VwU3Rh" +
          "dGVSZXNwb25zZRIdCglyZXF1ZXN0SWQYASACKAsyCi5tNnBiLkd1aWQSGwoF" +
          "c3RhdGUYAiABKAsyDC5tNnBiLlJlY29yZEI7ChJjb20ubV9zaXgucHJvdG9i" +
          "dWZCD01zZ19Xb3JrZmxvd19wYkgBwj4REg9Nc2dfV29ya2Zsb3dfcGI=");
      // The library calls this after parsing and linking, passing the finished root descriptor.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come first, because every following line reads the Descriptor property, which
        // returns this field.
        descriptor = root;
        // Index 0 is the first message in the descriptor data, here the one paired with
        // Msg_Workflow.
        internal__static_m6pb_Msg_Workflow__Descriptor = Descriptor.MessageTypes[0];
        // The name array is matched to the descriptor's fields by position. For example, seven
        // names here means Msg_Workflow's accessor expects seven fields, with Type first.
        internal__static_m6pb_Msg_Workflow__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_Workflow, global::lanravan.Msg_Workflow.Builder>(
            internal__static_m6pb_Msg_Workflow__Descriptor,
            new string[] { "Type", "FutureRequest", "FutureResponse", "ValidatorsRequest", "ValidatorsResponse", "LookupStateRequest", "LookupStateResponse", });
        // Indices continue in step with the message order in the data: 1 for FutureRequest, 2 for
        // FutureResponse, and so on up to 8.
        internal__static_m6pb_FutureRequest__Descriptor = Descriptor.MessageTypes[1];
        internal__static_m6pb_FutureRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.FutureRequest, global::lanravan.FutureRequest.Builder>(
            internal__static_m6pb_FutureRequest__Descriptor,
            new string[] { "RequestId", "ProjectId", "State", "RoleId", });
        internal__static_m6pb_FutureResponse__Descriptor = Descriptor.MessageTypes[2];
        internal__static_m6pb_FutureResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.FutureResponse, global::lanravan.FutureResponse.Builder>(
            internal__static_m6pb_FutureResponse__Descriptor,
            new string[] { "RequestId", "FutureState", });
        // FutureState's table names four properties, State, Validator, MatchLevel and StepOrdinal,
        // in field order.
        internal__static_m6pb_FutureState__Descriptor = Descriptor.MessageTypes[3];
        internal__static_m6pb_FutureState__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.FutureState, global::lanravan.FutureState.Builder>(
            internal__static_m6pb_FutureState__Descriptor,
            new string[] { "State", "Validator", "MatchLevel", "StepOrdinal", });
        internal__static_m6pb_ValidatorsRequest__Descriptor = Descriptor.MessageTypes[4];
        internal__static_m6pb_ValidatorsRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ValidatorsRequest, global::lanravan.ValidatorsRequest.Builder>(
            internal__static_m6pb_ValidatorsRequest__Descriptor,
            new string[] { "RequestId", "ProjectId", "StateId", });
        internal__static_m6pb_ValidatorsResponse__Descriptor = Descriptor.MessageTypes[5];
        internal__static_m6pb_ValidatorsResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ValidatorsResponse, global::lanravan.ValidatorsResponse.Builder>(
            internal__static_m6pb_ValidatorsResponse__Descriptor,
            new string[] { "RequestId", "Validator", });
        // LookupStateRequest carries ten named fields. The last one, WildcardMask, refers to the
        // message cached next at index 7.
        internal__static_m6pb_LookupStateRequest__Descriptor = Descriptor.MessageTypes[6];
        internal__static_m6pb_LookupStateRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.LookupStateRequest, global::lanravan.LookupStateRequest.Builder>(
            internal__static_m6pb_LookupStateRequest__Descriptor,
            new string[] { "RequestId", "ProjectId", "Category", "Context", "Noun", "CriteriaA", "CriteriaB", "CriteriaC", "CriteriaD", "WildcardMask", });
        // WildcardMask names Noun and the four criteria. These are the same names
        // LookupStateRequest uses, minus category and context.
        internal__static_m6pb_WildcardMask__Descriptor = Descriptor.MessageTypes[7];
        internal__static_m6pb_WildcardMask__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.WildcardMask, global::lanravan.WildcardMask.Builder>(
            internal__static_m6pb_WildcardMask__Descriptor,
            new string[] { "Noun", "CriteriaA", "CriteriaB", "CriteriaC", "CriteriaD", });
        // Index 8 is the last message type cached. A message added to the data needs its own pair
        // of static fields and an index assignment here.
        internal__static_m6pb_LookupStateResponse__Descriptor = Descriptor.MessageTypes[8];
        internal__static_m6pb_LookupStateResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.LookupStateResponse, global::lanravan.LookupStateResponse.Builder>(
            internal__static_m6pb_LookupStateResponse__Descriptor,
            new string[] { "RequestId", "State", });
        // A fresh registry is filled by this file's registrar and each dependency's registrar,
        // then handed back to the library as the delegate's return value.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // The same three dependencies passed to the build call below are registered here, plus the
        // C# options file.
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.DateTime_pb.RegisterAllExtensions(registry);
        global::lanravan.Record_pb.RegisterAllExtensions(registry);
        // Registers the C# option extensions so the library can recognize them in the descriptor
        // data.
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each dependency's Descriptor property first runs that class's static constructor,
      // so every dependency is fully built before this file is linked against it. The array must
      // list each file the descriptor data imports.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::lanravan.Guid_pb.Descriptor, global::lanravan.DateTime_pb.Descriptor, global::lanravan.Record_pb.Descriptor, global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
          }, assigner);
    }
  }
}
