/*
 * Builds the protocol buffer file descriptor for six message types once, then exposes a descriptor
 * and a reflection accessor table for each type: ItemScope, AccessScopeCommand,
 * Msg_SubmitAccessScopeCommand, Msg_AccessScopeCommandCatalog, EditAccessGroup and SetAccess. The
 * static constructor decodes the embedded descriptor bytes and hands them, together with the
 * descriptors of five dependency files, to InternalBuildGeneratedFileFrom in the protocol buffers
 * library. That call then invokes the assigner delegate, which fills every static field and
 * returns an extension registry. The message classes read these internal fields, and the fields
 * are set only once type initialization of this class has finished.
 */
namespace lanravan {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static class AccessScopeCommand_pb {
  
    #region Extension registration
    /// <summary>
    /// The body is empty because this file declares no extensions of its own. The assigner still
    /// calls it, so this file and its dependencies all register into the same registry the same
    /// way.
    /// </summary>
    public static void RegisterAllExtensions(Google.ProtocolBuffers.ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// This descriptor is bound to message index 0 by the assigner and stays null until the static
    /// constructor runs. Each descriptor and accessor-table pair below follows the same pattern for
    /// its own message type.
    /// </summary>
    internal static Google.ProtocolBuffers.Descriptors.MessageDescriptor internal__static_m6pb_ItemScope__Descriptor;
    /// <summary>
    /// The accessor table lets reflection-based code get and set ItemScope fields by descriptor,
    /// going through the named properties of the message and its Builder.
    /// </summary>
    internal static Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<global::lanravan.ItemScope, global::lanravan.ItemScope.Builder> internal__static_m6pb_ItemScope__FieldAccessorTable;
    internal static Google.ProtocolBuffers.Descriptors.MessageDescriptor internal__static_m6pb_AccessScopeCommand__Descriptor;
    internal static Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<global::lanravan.AccessScopeCommand, global::lanravan.AccessScopeCommand.Builder> internal__static_m6pb_AccessScopeCommand__FieldAccessorTable;
    internal static Google.ProtocolBuffers.Descriptors.MessageDescriptor internal__static_m6pb_Msg_SubmitAccessScopeCommand__Descriptor;
    internal static Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<global::lanravan.Msg_SubmitAccessScopeCommand, global::lanravan.Msg_SubmitAccessScopeCommand.Builder> internal__static_m6pb_Msg_SubmitAccessScopeCommand__FieldAccessorTable;
    internal static Google.ProtocolBuffers.Descriptors.MessageDescriptor internal__static_m6pb_Msg_AccessScopeCommandCatalog__Descriptor;
    internal static Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<global::lanravan.Msg_AccessScopeCommandCatalog, global::lanravan.Msg_AccessScopeCommandCatalog.Builder> internal__static_m6pb_Msg_AccessScopeCommandCatalog__FieldAccessorTable;
    internal static Google.ProtocolBuffers.Descriptors.MessageDescriptor internal__static_m6pb_EditAccessGroup__Descriptor;
    internal static Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<global::lanravan.EditAccessGroup, global::lanravan.EditAccessGroup.Builder> internal__static_m6pb_EditAccessGroup__FieldAccessorTable;
    internal static Google.ProtocolBuffers.Descriptors.MessageDescriptor internal__static_m6pb_SetAccess__Descriptor;
    internal static Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<global::lanravan.SetAccess, global::lanravan.SetAccess.Builder> internal__static_m6pb_SetAccess__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this property triggers the static constructor, so callers outside this class always
    /// see the fully built descriptor.
    /// </summary>
    public static Google.ProtocolBuffers.Descriptors.FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// This field is assigned only inside the assigner delegate, from the root descriptor the
    /// library passes in.
    /// </summary>
    private static Google.ProtocolBuffers.Descriptors.FileDescriptor descriptor;
    
    /// <summary>
    /// The CLR runs the static constructor once per process, on first access to any static member,
    /// before any caller can see the fields.
    /// </summary>
    static AccessScopeCommand_pb() {
      // These decoded bytes are the serialized file descriptor, and they must agree with the
      // message indexes and property-name arrays used in the assigner.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChhBY2Nlc3NTY29wZUNvbW1hbmQucHJvdG8SBG02cGIaCkd1aWQucHJvdG8a" +
          "DkRhdGVUaW1lLnByb3RvGg1Qcm9qZWN0LnByb3RvGhxQZXJzaXN0ZW5jZU1h" +
          "bmFnZXJJdGVtLnByb3RvGiRnb29nbGUvcHJvdG9idWYvY3NoYXJwX29wdGlv" +
          "bnMucHJvdG8itgEKCUl0ZW1TY29wZRIqCgRpdGVtGAEgAygLMhwubTZwYi5Q" +
          "ZXJzaXN0ZW5jZU1hbmFnZXJJdGVtEigKFGFjY2Vzc19ncm91cF9pZF9zeW5j" +
          "GAIgAygLMgoubTZwYi5HdWlkEigKFGFjY2Vzc19ncm91cF9pZF9yZWFkGAMg" +
          "AygLMgoubTZwYi5HdWlkEikKFWFjY2Vzc19ncm91cF9pZF93cml0ZRgEIAMo" +
          "CzIKLm02cGIuR3VpZCLhBQoSQWNjZXNzU2NvcGVDb21tYW5kEhoKBmFzY19p" +
          "ZBgBIAEoCzIKLm02cGIuR3VpZBI4Cg50YXJnZXRfZGJfdHlwZRgDIAEoDjIg" +
          "Lm02cGIuQWNjZXNzU2NvcGVDb21tYW5kLkRCX1R5cGUSIAoMdGFyZ2V0X2Ri" +
          "X2lkGAQgASgLMgoubTZwYi5HdWlkEiEKCXRpbWVzdGFtcBgFIAEoCzIOLm02" +
          "cGIuRGF0ZVRpbWUSKAoUYWNjZXNzX2dyb3VwX2lkX3N5bmMYBiADKAsyCi5t" +
          "NnBiLkd1aWQSMwoIYXNjX3R5cGUYCCABKA4yIS5tNnBiLkFjY2Vzc1Njb3Bl" +
          "Q29tbWFuZC5BU0NfVHlwZRIbCgdmaXJtX2lkGAkgASgLMgoubTZwYi5HdWlk" +
          "EhMKB3NlcV9udW0YFCABKAU6Ai0xEhoKDm51bV9hc2NfY2h1bmtzGBYgASgF" +
          "OgItMRIeCgpzZXNzaW9uX2lkGB4gASgLMgoubTZwYi5HdWlkEhsKB3VzZXJf" +
          "aWQYHyABKAsyCi5tNnBiLkd1aWQSMAoRZWRpdF9hY2Nlc3NfZ3JvdXAYZCAD" +
          "KAsyFS5tNnBiLkVkaXRBY2Nlc3NHcm91cBIkCgpzZXRfYWNjZXNzGMgBIAMo" +
          "CzIPLm02cGIuU2V0QWNjZXNzEiMKCml0ZW1fc2NvcGUYAiADKAsyDy5tNnBi" +
          "Lkl0ZW1TY29wZRIeCgdwcm9qZWN0GAogASgLMg0ubTZwYi5Qcm9qZWN0EisK" +
          "EnByaW1hcnlfaXRlbV9zY29wZRgLIAEoCzIPLm02cGIuSXRlbVNjb3BlIiAK" +
          "B0RCX1R5cGUSCwoHUFJPSkVDVBAAEggKBEZJUk0QASJaCghBU0NfVHlwZRIV" +
          "ChFFRElUX0FDQ0VTU19HUk9VUBACEg4KClNFVF9BQ0NFU1MQAxIQCgxDTEVB" +
          "Ul9BQ0NFU1MQBBILCgdQVUJMSVNIEAASCAoESElERRABIlYKHE1zZ19TdWJt" +
          "aXRBY2Nlc3NTY29wZUNvbW1hbmQSNgoUYWNjZXNzX3Njb3BlX2NvbW1hbmQY" +
          "ASADKAsyGC5tNnBiLkFjY2Vzc1Njb3BlQ29tbWFuZCKIAQodTXNnX0FjY2Vz" +
          "c1Njb3BlQ29tbWFuZENhdGFsb2cSNgoUYWNjZXNzX3Njb3BlX2NvbW1hbmQY" +
          "ASADKAsyGC5tNnBiLkFjY2Vzc1Njb3BlQ29tbWFuZBIXCg9pc19mdWxsX2Nh" +
          "dGFsb2cYAiACKAgSFgoOcmVidWlsZF9hY2Nlc3MYAyABKAgi+wQKD0VkaXRB" +
          "Y2Nlc3NHcm91cBIjCg9hY2Nlc3NfZ3JvdXBfaWQYASABKAsyCi5tNnBiLkd1" +
          "aWQSDAoEbmFtZRgCIAEoCRIgCgxzdWJfZ3JvdXBfaWQYAyADKAsyCi5tNnBi" +
          "Lkd1aWQSGwoHdXNlcl9pZBgEIAMoCzIKLm02cGIuR3VpZBInChNyZW1vdmVf" +
          "c3ViX2dyb3VwX2lkGAcgAygLMgoubTZwYi5HdWlkEiIKDnJlbW92ZV91c2Vy" +
          "X2lkGAggAygLMgoubTZwYi5HdWlkEioKFmRlbGV0ZV9hY2Nlc3NfZ3JvdXBf" +
          "aWQYCSADKAsyCi5tNnBiLkd1aWQSKQoVZW1wdHlfYWNjZXNzX2dyb3VwX2lk" +
          "GA0gAygLMgoubTZwYi5HdWlkEk4KEWFjY2Vzc19ncm91cF90eXBlGAsgASgO" +
          "MiUubTZwYi5FZGl0QWNjZXNzR3JvdXAuQWNjZXNzR3JvdXBUeXBlOgxVU0VS" +
          "X0NSRUFURUQSHwoLcmVmZXJlbnRfaWQYDCABKAsyCi5tNnBiLkd1aWQSJAoV" +
          "ZGVmYXVsdF9wcm9qZWN0X2dyb3VwGAUgASgIOgVmYWxzZRIeCgpwcm9qZWN0" +
          "X2lkGAYgASgLMgoubTZwYi5HdWlkEhoKEmRlZmF1bHRfZmlybV9ncm91cBgK" +
          "IAEoCCJ/Cg9BY2Nlc3NHcm91cFR5cGUSEAoMVVNFUl9DUkVBVEVEEAASCAoE" +
          "RklSTRABEgsKB1BST0pFQ1QQAhIPCgtTQ0VORV9HUkFQSBADEggKBFVTRVIQ" +
          "BBIQCgxQUk9KRUNUX0lURU0QBRIMCghURUFNX1NFVBAGEggKBFRFQU0QByK/" +
          "AQoJU2V0QWNjZXNzEhYKAmlkGAEgAigLMgoubTZwYi5HdWlkEhsKB3ZlcnNp" +
          "b24YAiACKAsyCi5tNnBiLkd1aWQSKAoUYWNjZXNzX2dyb3VwX2lkX3N5bmMY" +
          "AyADKAsyCi5tNnBiLkd1aWQSKAoUYWNjZXNzX2dyb3VwX2lkX3JlYWQYBCAD" +
          "KAsyCi5tNnBiLkd1aWQSKQoVYWNjZXNzX2dyb3VwX2lkX3dyaXRlGAUgAygL" +
          "MgoubTZwYi5HdWlkQkUKEmNvbS5tX3NpeC5wcm90b2J1ZkIVQWNjZXNzU2Nv" +
          "cGVDb21tYW5kX3Biwj4XEhVBY2Nlc3NTY29wZUNvbW1hbmRfcGI=");
      // The library calls this delegate after it has built the file descriptor and linked it to
      // the dependency descriptors, and it uses the returned registry to resolve extensions.
      Google.ProtocolBuffers.Descriptors.FileDescriptor.InternalDescriptorAssigner assigner = delegate(Google.ProtocolBuffers.Descriptors.FileDescriptor root) {
        // This assignment must come first, because every line below reads message types through
        // the Descriptor property, which returns this field.
        descriptor = root;
        // The index depends on the order in which messages appear in the serialized data. If
        // messages were reordered there, each descriptor would bind to the wrong message type.
        internal__static_m6pb_ItemScope__Descriptor = Descriptor.MessageTypes[0];
        // The library matches the property names to the descriptor's fields by position. The four
        // names here therefore line up, in order, with the four ItemScope fields.
        internal__static_m6pb_ItemScope__FieldAccessorTable = new Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<global::lanravan.ItemScope, global::lanravan.ItemScope.Builder>(internal__static_m6pb_ItemScope__Descriptor,
            new string[] { "Item", "AccessGroupIdSync", "AccessGroupIdRead", "AccessGroupIdWrite", });
        internal__static_m6pb_AccessScopeCommand__Descriptor = Descriptor.MessageTypes[1];
        // There are sixteen property names, one for each AccessScopeCommand field in descriptor
        // order. Adding or reordering a field requires the same change here, or accessors attach
        // to the wrong properties.
        internal__static_m6pb_AccessScopeCommand__FieldAccessorTable = new Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<global::lanravan.AccessScopeCommand, global::lanravan.AccessScopeCommand.Builder>(internal__static_m6pb_AccessScopeCommand__Descriptor,
            new string[] { "AscId", "TargetDbType", "TargetDbId", "Timestamp", "AccessGroupIdSync", "AscType", "FirmId", "SeqNum", "NumAscChunks", "SessionId", "UserId", "EditAccessGroup", "SetAccess", "ItemScope", "Project", "PrimaryItemScope", });
        internal__static_m6pb_Msg_SubmitAccessScopeCommand__Descriptor = Descriptor.MessageTypes[2];
        // There is a single name, because this message carries only the AccessScopeCommand field.
        internal__static_m6pb_Msg_SubmitAccessScopeCommand__FieldAccessorTable = new Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<global::lanravan.Msg_SubmitAccessScopeCommand, global::lanravan.Msg_SubmitAccessScopeCommand.Builder>(internal__static_m6pb_Msg_SubmitAccessScopeCommand__Descriptor,
            new string[] { "AccessScopeCommand", });
        internal__static_m6pb_Msg_AccessScopeCommandCatalog__Descriptor = Descriptor.MessageTypes[3];
        // The three names follow field order: the command list first, then IsFullCatalog, then
        // RebuildAccess.
        internal__static_m6pb_Msg_AccessScopeCommandCatalog__FieldAccessorTable = new Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<global::lanravan.Msg_AccessScopeCommandCatalog, global::lanravan.Msg_AccessScopeCommandCatalog.Builder>(internal__static_m6pb_Msg_AccessScopeCommandCatalog__Descriptor,
            new string[] { "AccessScopeCommand", "IsFullCatalog", "RebuildAccess", });
        internal__static_m6pb_EditAccessGroup__Descriptor = Descriptor.MessageTypes[4];
        internal__static_m6pb_EditAccessGroup__FieldAccessorTable = new Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<global::lanravan.EditAccessGroup, global::lanravan.EditAccessGroup.Builder>(internal__static_m6pb_EditAccessGroup__Descriptor,
            new string[] { "AccessGroupId", "Name", "SubGroupId", "UserId", "RemoveSubGroupId", "RemoveUserId", "DeleteAccessGroupId", "EmptyAccessGroupId", "AccessGroupType", "ReferentId", "DefaultProjectGroup", "ProjectId", "DefaultFirmGroup", });
        internal__static_m6pb_SetAccess__Descriptor = Descriptor.MessageTypes[5];
        internal__static_m6pb_SetAccess__FieldAccessorTable = new Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<global::lanravan.SetAccess, global::lanravan.SetAccess.Builder>(internal__static_m6pb_SetAccess__Descriptor,
            new string[] { "Id", "Version", "AccessGroupIdSync", "AccessGroupIdRead", "AccessGroupIdWrite", });
        // The new registry collects extensions from this file and each dependency, so that options
        // such as the C# options can be read while the descriptor is processed.
        Google.ProtocolBuffers.ExtensionRegistry registry = Google.ProtocolBuffers.ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Each dependency registers in turn. Calling a dependency's method also triggers that
        // class's static initialization if it has not run yet.
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.DateTime_pb.RegisterAllExtensions(registry);
        global::lanravan.Project_pb.RegisterAllExtensions(registry);
        global::lanravan.PersistenceManagerItem_pb.RegisterAllExtensions(registry);
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        // The library uses the returned registry to interpret extension-based options found in the
        // serialized descriptor.
        return registry;
      };
      // The dependency array must list the files in the order the serialized descriptor names its
      // imports. Reading each dependency's Descriptor property builds that file first, so
      // dependencies are ready before this file is linked.
      Google.ProtocolBuffers.Descriptors.FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new Google.ProtocolBuffers.Descriptors.FileDescriptor[] {
          global::lanravan.Guid_pb.Descriptor, 
          global::lanravan.DateTime_pb.Descriptor, 
          global::lanravan.Project_pb.Descriptor, 
          global::lanravan.PersistenceManagerItem_pb.Descriptor, 
          global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}
