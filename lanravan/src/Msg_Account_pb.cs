/*
 * Builds the protobuf descriptor for the account messages once per process and links each message
 * type to its reflection data. The static constructor decodes an embedded serialized descriptor.
 * It passes that data, with the descriptors of the files it imports, to the library, which calls
 * the assigner delegate back with the built root. The delegate stores the root, picks each message
 * descriptor by position, builds a field accessor table for it, then returns an extension
 * registry. Every static field stays null until that callback has run.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static class Msg_Account_pb {
    #region Static variables
    /// <summary>
    /// Descriptor and accessor table fields come in pairs, one pair per message type. Both stay
    /// null until the assigner below fills them in, and being internal they are reachable only from
    /// this assembly.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_UserListRequest__Descriptor;
    /// <summary>
    /// An accessor table maps each field of the descriptor to same-named members on the message and
    /// its Builder. That gives reflective get, set, has and clear by field descriptor without
    /// per-type code.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.UserListRequest, global::lanravan.UserListRequest.Builder> internal__static_m6pb_UserListRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_UserListResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.UserListResponse, global::lanravan.UserListResponse.Builder> internal__static_m6pb_UserListResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_CreateAccountRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.CreateAccountRequest, global::lanravan.CreateAccountRequest.Builder> internal__static_m6pb_CreateAccountRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_CreateAccountResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.CreateAccountResponse, global::lanravan.CreateAccountResponse.Builder> internal__static_m6pb_CreateAccountResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_DeleteAccountRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.DeleteAccountRequest, global::lanravan.DeleteAccountRequest.Builder> internal__static_m6pb_DeleteAccountRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_DeleteAccountResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.DeleteAccountResponse, global::lanravan.DeleteAccountResponse.Builder> internal__static_m6pb_DeleteAccountResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_UpdateAccountRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.UpdateAccountRequest, global::lanravan.UpdateAccountRequest.Builder> internal__static_m6pb_UpdateAccountRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_UpdateAccountResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.UpdateAccountResponse, global::lanravan.UpdateAccountResponse.Builder> internal__static_m6pb_UpdateAccountResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_SaveUserSettingsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.SaveUserSettingsRequest, global::lanravan.SaveUserSettingsRequest.Builder> internal__static_m6pb_SaveUserSettingsRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_SaveUserSettingsResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.SaveUserSettingsResponse, global::lanravan.SaveUserSettingsResponse.Builder> internal__static_m6pb_SaveUserSettingsResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_SessionHistoryRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.SessionHistoryRequest, global::lanravan.SessionHistoryRequest.Builder> internal__static_m6pb_SessionHistoryRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_SessionHistoryResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.SessionHistoryResponse, global::lanravan.SessionHistoryResponse.Builder> internal__static_m6pb_SessionHistoryResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ResolveSessionInfoRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ResolveSessionInfoRequest, global::lanravan.ResolveSessionInfoRequest.Builder> internal__static_m6pb_ResolveSessionInfoRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ResolveSessionInfoResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ResolveSessionInfoResponse, global::lanravan.ResolveSessionInfoResponse.Builder> internal__static_m6pb_ResolveSessionInfoResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ResendActivationEmailRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ResendActivationEmailRequest, global::lanravan.ResendActivationEmailRequest.Builder> internal__static_m6pb_ResendActivationEmailRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ResendActivationEmailResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ResendActivationEmailResponse, global::lanravan.ResendActivationEmailResponse.Builder> internal__static_m6pb_ResendActivationEmailResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_UserUpdateEvent__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.UserUpdateEvent, global::lanravan.UserUpdateEvent.Builder> internal__static_m6pb_UserUpdateEvent__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// The body is empty because no extensions are declared here, so a registry passed in comes
    /// back unchanged. The static constructor still calls it alongside the imported files'
    /// registrations.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this property triggers the static constructor, so the first access builds this
    /// descriptor and its dependencies. Every later access returns the same cached instance.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set only inside the assigner callback, so it is null until the static constructor reaches
    /// that point.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Runs once, before the first use of any static member of this class. If building the
    /// descriptor throws, the runtime wraps the error in a TypeInitializationException, and every
    /// later use of the class fails the same way.
    /// </summary>
    static Msg_Account_pb() {
      // The serialized descriptor is stored as Base64 split into string chunks. string.Concat
      // rejoins them before decoding, and a damaged chunk makes FromBase64String throw a
      // FormatException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFNc2dfQWNjb3VudC5wcm90bxIEbTZwYhoKR3VpZC5wcm90bxoKVXNlci5w",
            "cm90bxoSVXNlclNldHRpbmdzLnByb3RvGhFTZXNzaW9uSW5mby5wcm90bxok",
            "Z29vZ2xlL3Byb3RvYnVmL2NzaGFycF9vcHRpb25zLnByb3RvIlQKD1VzZXJM",
            "aXN0UmVxdWVzdBIgChFpbmNsdWRlX2ludmlzaWJsZRgBIAEoCDoFZmFsc2US",
            "HwoQaW5jbHVkZV9kaXNhYmxlZBgCIAEoCDoFZmFsc2UiLAoQVXNlckxpc3RS",
            "ZXNwb25zZRIYCgR1c2VyGAIgAygLMgoubTZwYi5Vc2VyIkIKFENyZWF0ZUFj",
            "Y291bnRSZXF1ZXN0EhgKBHVzZXIYAiACKAsyCi5tNnBiLlVzZXISEAoIcGFz",
            "c3dvcmQYAyABKAkiWQoVQ3JlYXRlQWNjb3VudFJlc3BvbnNlEg8KB3N1Y2Nl",
            "c3MYAiACKAgSFQoNZXJyb3JfbWVzc2FnZRgDIAEoCRIYCgR1c2VyGAQgASgL",
            "MgoubTZwYi5Vc2VyIjMKFERlbGV0ZUFjY291bnRSZXF1ZXN0EhsKB3VzZXJf",
            "aWQYAiACKAsyCi5tNnBiLkd1aWQiPwoVRGVsZXRlQWNjb3VudFJlc3BvbnNl",
            "Eg8KB3N1Y2Nlc3MYAiACKAgSFQoNZXJyb3JfbWVzc2FnZRgDIAEoCSJCChRV",
            "cGRhdGVBY2NvdW50UmVxdWVzdBIYCgR1c2VyGAIgAigLMgoubTZwYi5Vc2Vy",
            "EhAKCHBhc3N3b3JkGAMgASgJIj8KFVVwZGF0ZUFjY291bnRSZXNwb25zZRIP",
            "CgdzdWNjZXNzGAIgAigIEhUKDWVycm9yX21lc3NhZ2UYAyABKAkiXgoXU2F2",
            "ZVVzZXJTZXR0aW5nc1JlcXVlc3QSGAoEdXNlchgCIAIoCzIKLm02cGIuVXNl",
            "chIpCg11c2VyX3NldHRpbmdzGAMgAigLMhIubTZwYi5Vc2VyU2V0dGluZ3Mi",
            "QgoYU2F2ZVVzZXJTZXR0aW5nc1Jlc3BvbnNlEg8KB3N1Y2Nlc3MYAiACKAgS",
            "FQoNZXJyb3JfbWVzc2FnZRgDIAEoCSI0ChVTZXNzaW9uSGlzdG9yeVJlcXVl",
            "c3QSGwoHdXNlcl9pZBgBIAIoCzIKLm02cGIuR3VpZCJpChZTZXNzaW9uSGlz",
            "dG9yeVJlc3BvbnNlEicKDHNlc3Npb25faW5mbxgBIAMoCzIRLm02cGIuU2Vz",
            "c2lvbkluZm8SDwoHc3VjY2VzcxgCIAIoCBIVCg1lcnJvcl9tZXNzYWdlGAMg",
            "ASgJIjsKGVJlc29sdmVTZXNzaW9uSW5mb1JlcXVlc3QSHgoKc2Vzc2lvbl9p",
            "ZBgBIAIoCzIKLm02cGIuR3VpZCKKAQoaUmVzb2x2ZVNlc3Npb25JbmZvUmVz",
            "cG9uc2USGwoHdXNlcl9pZBgBIAEoCzIKLm02cGIuR3VpZBInCgxzZXNzaW9u",
            "X2luZm8YAiADKAsyES5tNnBiLlNlc3Npb25JbmZvEg8KB3N1Y2Nlc3MYAyAC",
            "KAgSFQoNZXJyb3JfbWVzc2FnZRgEIAEoCSJbChxSZXNlbmRBY3RpdmF0aW9u",
            "RW1haWxSZXF1ZXN0Eh4KCnJlcXVlc3RfaWQYASACKAsyCi5tNnBiLkd1aWQS",
            "GwoHdXNlcl9pZBgCIAEoCzIKLm02cGIuR3VpZCKEAQodUmVzZW5kQWN0aXZh",
            "dGlvbkVtYWlsUmVzcG9uc2USHgoKcmVxdWVzdF9pZBgBIAIoCzIKLm02cGIu",
            "R3VpZBIPCgdzdWNjZXNzGAIgAigIEhsKB3VzZXJfaWQYAyABKAsyCi5tNnBi",
            "Lkd1aWQSFQoNZXJyb3JfbWVzc2FnZRgEIAEoCSKZAQoPVXNlclVwZGF0ZUV2",
            "ZW50Ei4KBHR5cGUYASACKA4yIC5tNnBiLlVzZXJVcGRhdGVFdmVudC5VcGRh",
            "dGVUeXBlEhgKBHVzZXIYAiACKAsyCi5tNnBiLlVzZXIiPAoKVXBkYXRlVHlw",
            "ZRIMCghBRERfVVNFUhAAEg8KC1JFTU9WRV9VU0VSEAESDwoLVVBEQVRFX1VT",
            "RVIQAkI3ChJjb20ubV9zaXgucHJvdG9idWZCDk1zZ19BY2NvdW50X3Biwj4Q",
            "Eg5Nc2dfQWNjb3VudF9wYg=="));
      // The library invokes this callback with the fully built and cross-linked file descriptor.
      // All state that depends on the root is set up inside it.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Stored first because the lines below read the root back through the Descriptor property.
        descriptor = root;
        // MessageTypes lists messages in their order of declaration in the serialized data, so
        // indexes 0 through 16 must match the types on the left. A mismatch would pair a class
        // with another message's fields.
        internal__static_m6pb_UserListRequest__Descriptor = Descriptor.MessageTypes[0];
        // The name array is matched to the descriptor's fields by position. Here IncludeInvisible
        // goes with field 0 and IncludeDisabled with field 1. Each name must match members on both
        // UserListRequest and its Builder, and reordering fields without reordering names pairs
        // the wrong members.
        internal__static_m6pb_UserListRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.UserListRequest, global::lanravan.UserListRequest.Builder>(internal__static_m6pb_UserListRequest__Descriptor,
                new string[] { "IncludeInvisible", "IncludeDisabled", });
        // One name, so this message's descriptor is expected to have exactly one field, and the
        // table covers only that field.
        internal__static_m6pb_UserListResponse__Descriptor = Descriptor.MessageTypes[1];
        internal__static_m6pb_UserListResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.UserListResponse, global::lanravan.UserListResponse.Builder>(internal__static_m6pb_UserListResponse__Descriptor,
                new string[] { "User", });
        // User then Password are matched to fields 0 and 1 of this message, the same order
        // UpdateAccountRequest uses below.
        internal__static_m6pb_CreateAccountRequest__Descriptor = Descriptor.MessageTypes[2];
        internal__static_m6pb_CreateAccountRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.CreateAccountRequest, global::lanravan.CreateAccountRequest.Builder>(internal__static_m6pb_CreateAccountRequest__Descriptor,
                new string[] { "User", "Password", });
        // Response tables repeat Success and ErrorMessage, but each table is bound to its own
        // descriptor. The shared names do not link the types to each other.
        internal__static_m6pb_CreateAccountResponse__Descriptor = Descriptor.MessageTypes[3];
        internal__static_m6pb_CreateAccountResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.CreateAccountResponse, global::lanravan.CreateAccountResponse.Builder>(internal__static_m6pb_CreateAccountResponse__Descriptor,
                new string[] { "Success", "ErrorMessage", "User", });
        // UserId here resolves against DeleteAccountRequest alone. The UserId entries in other
        // tables are separate fields of other messages.
        internal__static_m6pb_DeleteAccountRequest__Descriptor = Descriptor.MessageTypes[4];
        internal__static_m6pb_DeleteAccountRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.DeleteAccountRequest, global::lanravan.DeleteAccountRequest.Builder>(internal__static_m6pb_DeleteAccountRequest__Descriptor,
                new string[] { "UserId", });
        internal__static_m6pb_DeleteAccountResponse__Descriptor = Descriptor.MessageTypes[5];
        internal__static_m6pb_DeleteAccountResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.DeleteAccountResponse, global::lanravan.DeleteAccountResponse.Builder>(internal__static_m6pb_DeleteAccountResponse__Descriptor,
                new string[] { "Success", "ErrorMessage", });
        internal__static_m6pb_UpdateAccountRequest__Descriptor = Descriptor.MessageTypes[6];
        internal__static_m6pb_UpdateAccountRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.UpdateAccountRequest, global::lanravan.UpdateAccountRequest.Builder>(internal__static_m6pb_UpdateAccountRequest__Descriptor,
                new string[] { "User", "Password", });
        internal__static_m6pb_UpdateAccountResponse__Descriptor = Descriptor.MessageTypes[7];
        internal__static_m6pb_UpdateAccountResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.UpdateAccountResponse, global::lanravan.UpdateAccountResponse.Builder>(internal__static_m6pb_UpdateAccountResponse__Descriptor,
                new string[] { "Success", "ErrorMessage", });
        // Two names, User then UserSettings, matched to fields 0 and 1 of this request.
        internal__static_m6pb_SaveUserSettingsRequest__Descriptor = Descriptor.MessageTypes[8];
        internal__static_m6pb_SaveUserSettingsRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.SaveUserSettingsRequest, global::lanravan.SaveUserSettingsRequest.Builder>(internal__static_m6pb_SaveUserSettingsRequest__Descriptor,
                new string[] { "User", "UserSettings", });
        internal__static_m6pb_SaveUserSettingsResponse__Descriptor = Descriptor.MessageTypes[9];
        internal__static_m6pb_SaveUserSettingsResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.SaveUserSettingsResponse, global::lanravan.SaveUserSettingsResponse.Builder>(internal__static_m6pb_SaveUserSettingsResponse__Descriptor,
                new string[] { "Success", "ErrorMessage", });
        internal__static_m6pb_SessionHistoryRequest__Descriptor = Descriptor.MessageTypes[10];
        internal__static_m6pb_SessionHistoryRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.SessionHistoryRequest, global::lanravan.SessionHistoryRequest.Builder>(internal__static_m6pb_SessionHistoryRequest__Descriptor,
                new string[] { "UserId", });
        // SessionInfo comes before Success here, unlike the other responses. The order follows
        // this message's own field order, not a shared layout.
        internal__static_m6pb_SessionHistoryResponse__Descriptor = Descriptor.MessageTypes[11];
        internal__static_m6pb_SessionHistoryResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.SessionHistoryResponse, global::lanravan.SessionHistoryResponse.Builder>(internal__static_m6pb_SessionHistoryResponse__Descriptor,
                new string[] { "SessionInfo", "Success", "ErrorMessage", });
        internal__static_m6pb_ResolveSessionInfoRequest__Descriptor = Descriptor.MessageTypes[12];
        internal__static_m6pb_ResolveSessionInfoRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ResolveSessionInfoRequest, global::lanravan.ResolveSessionInfoRequest.Builder>(internal__static_m6pb_ResolveSessionInfoRequest__Descriptor,
                new string[] { "SessionId", });
        // Four names, the longest tables in this class. UserId leads, so it must be this message's
        // first field, with ErrorMessage last at position 3.
        internal__static_m6pb_ResolveSessionInfoResponse__Descriptor = Descriptor.MessageTypes[13];
        internal__static_m6pb_ResolveSessionInfoResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ResolveSessionInfoResponse, global::lanravan.ResolveSessionInfoResponse.Builder>(internal__static_m6pb_ResolveSessionInfoResponse__Descriptor,
                new string[] { "UserId", "SessionInfo", "Success", "ErrorMessage", });
        internal__static_m6pb_ResendActivationEmailRequest__Descriptor = Descriptor.MessageTypes[14];
        internal__static_m6pb_ResendActivationEmailRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ResendActivationEmailRequest, global::lanravan.ResendActivationEmailRequest.Builder>(internal__static_m6pb_ResendActivationEmailRequest__Descriptor,
                new string[] { "RequestId", "UserId", });
        // Field order differs from the request: RequestId, then Success, then UserId. So UserId
        // sits at position 2 here but at position 1 in the request table above.
        internal__static_m6pb_ResendActivationEmailResponse__Descriptor = Descriptor.MessageTypes[15];
        internal__static_m6pb_ResendActivationEmailResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ResendActivationEmailResponse, global::lanravan.ResendActivationEmailResponse.Builder>(internal__static_m6pb_ResendActivationEmailResponse__Descriptor,
                new string[] { "RequestId", "Success", "UserId", "ErrorMessage", });
        // The last index is 16, so seventeen message types are wired up. A message added to the
        // serialized data without its own field pair and entry here would have no accessor table.
        internal__static_m6pb_UserUpdateEvent__Descriptor = Descriptor.MessageTypes[16];
        internal__static_m6pb_UserUpdateEvent__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.UserUpdateEvent, global::lanravan.UserUpdateEvent.Builder>(internal__static_m6pb_UserUpdateEvent__Descriptor,
                new string[] { "Type", "User", });
        // A fresh registry collects the extensions of this file and of every imported file, so
        // custom options inside the serialized data can be read.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // One call per dependency passed to InternalBuildGeneratedFileFrom below. The two lists
        // name the same files and should be kept in step when an import changes.
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.User_pb.RegisterAllExtensions(registry);
        global::lanravan.UserSettings_pb.RegisterAllExtensions(registry);
        global::lanravan.SessionInfo_pb.RegisterAllExtensions(registry);
        // Registers the C# options extensions. That file is also listed among the dependencies
        // below.
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        // Returning a registry rather than null makes the library parse the descriptor bytes again
        // with these extensions known, so option values are recognised instead of left as unknown
        // fields.
        return registry;
      };
      // Parses the bytes into a descriptor, links it to the dependency descriptors, then calls the
      // assigner. Reading each dependency's Descriptor property runs that class's static
      // constructor first, so imports are built before this file. The array must list the imports
      // in the order and number the serialized data declares them, or the library throws a
      // validation error.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::lanravan.Guid_pb.Descriptor, 
            global::lanravan.User_pb.Descriptor, 
            global::lanravan.UserSettings_pb.Descriptor, 
            global::lanravan.SessionInfo_pb.Descriptor, 
            global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}
