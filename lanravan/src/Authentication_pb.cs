/*
 * Builds and holds the protocol buffer file descriptor for six authentication message types, along
 * with a message descriptor and a field accessor table for each type. The static constructor
 * decodes an embedded Base64 descriptor and passes it, with six dependency file descriptors, to
 * InternalBuildGeneratedFileFrom. The library then calls back into an assigner delegate, which
 * fills every static field and returns an extension registry. All these fields stay null until
 * that constructor has run, and the first access to any static member of the class runs it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  
  /// <summary>
  /// DebuggerNonUserCode makes the debugger step over this class by default, so breakpoints inside
  /// it are not hit during Just My Code debugging.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static class Authentication_pb {
    #region Static variables
    /// <summary>
    /// Each message type gets a pair: a descriptor and an accessor table. The pairs are assigned
    /// only inside the assigner delegate, so they remain null until the static constructor
    /// finishes.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_AuthToken__Descriptor;
    /// <summary>
    /// The accessor table links the descriptor's fields to properties on AuthToken and its Builder.
    /// This allows fields to be read and set by descriptor rather than by named property.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.AuthToken, global::lanravan.AuthToken.Builder> internal__static_m6pb_AuthToken__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ProjectSetInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectSetInfo, global::lanravan.ProjectSetInfo.Builder> internal__static_m6pb_ProjectSetInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_AuthenticationRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_AuthenticationRequest, global::lanravan.Msg_AuthenticationRequest.Builder> internal__static_m6pb_Msg_AuthenticationRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_AuthenticationResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_AuthenticationResponse, global::lanravan.Msg_AuthenticationResponse.Builder> internal__static_m6pb_Msg_AuthenticationResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_AuthLoginRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_AuthLoginRequest, global::lanravan.Msg_AuthLoginRequest.Builder> internal__static_m6pb_Msg_AuthLoginRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_Msg_AuthLoginResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_AuthLoginResponse, global::lanravan.Msg_AuthLoginResponse.Builder> internal__static_m6pb_Msg_AuthLoginResponse__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// The body is empty, so this file adds no extensions to the registry. The assigner still calls
    /// it alongside the dependencies' registration methods.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Backing field for Descriptor. It is written once, at the start of the assigner, and is null
    /// before that.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Other code reaches the built descriptor through this property, and the assigner reads
    /// MessageTypes through it. Its value is only meaningful after the static constructor has
    /// completed.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Runs once per application domain, before any static member is used. If decoding or building
    /// throws, later uses of the class fail with a TypeInitializationException.
    /// </summary>
    static Authentication_pb() {
      // Decodes the embedded serialized descriptor into bytes. A malformed string would throw a
      // FormatException here, before any field is assigned.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChRBdXRoZW50aWNhdGlvbi5wcm90bxIEbTZwYhoKR3VpZC5wcm90bxoORGF0" +
          "ZVRpbWUucHJvdG8aD01zZ19Mb2dpbi5wcm90bxoWVXNlckVudGl0bGVtZW50" +
          "cy5wcm90bxoSVXNlclNldHRpbmdzLnByb3RvGiRnb29nbGUvcHJvdG9idWYv" +
          "Y3NoYXJwX29wdGlvbnMucHJvdG8i2AEKCUF1dGhUb2tlbhIbCgd1c2VyX2lk" +
          "GAogAigLMgoubTZwYi5HdWlkEhEKCXVzZXJfbmFtZRgLIAIoCRISCgp1c2Vy" +
          "X2VtYWlsGAwgAigJEh4KCmNvbXBhbnlfaWQYFCACKAsyCi5tNnBiLkd1aWQS" +
          "FAoMY29tcGFueV9uYW1lGBUgAigJEh4KCnNlc3Npb25faWQYHiACKAsyCi5t" +
          "NnBiLkd1aWQSHgoGZXhwaXJ5GCggAigLMg4ubTZwYi5EYXRlVGltZRIRCgl2" +
          "YWxpZF91cmkYMiADKAkiQwoOUHJvamVjdFNldEluZm8SDAoEbmFtZRgBIAIo" +
          "CRIWCgJpZBgCIAIoCzIKLm02cGIuR3VpZBILCgN1cmkYAyACKAkiwQEKGU1z" +
          "Z19BdXRoZW50aWNhdGlvblJlcXVlc3QSEQoJdXNlcl9uYW1lGAEgAigJEhQK" +
          "DGNvbXBhbnlfbmFtZRgCIAIoCRIQCghwYXNzd29yZBgDIAIoCRJBCgxhY2Nv" +
          "dW50X3R5cGUYBCACKA4yKy5tNnBiLk1zZ19BdXRoZW50aWNhdGlvblJlcXVl" +
          "c3QuQWNjb3VudFR5cGUiJgoLQWNjb3VudFR5cGUSCQoFTV9TSVgQARIMCghO" +
          "RVdGT1JNQRACIoIDChpNc2dfQXV0aGVudGljYXRpb25SZXNwb25zZRI3CgZy" +
          "ZXN1bHQYASACKA4yJy5tNnBiLk1zZ19BdXRoZW50aWNhdGlvblJlc3BvbnNl" +
          "LlJlc3VsdBIbCgd1c2VyX2lkGGUgASgLMgoubTZwYi5HdWlkEh4KCmNvbXBh" +
          "bnlfaWQYZiABKAsyCi5tNnBiLkd1aWQSEgoKYXV0aF90b2tlbhhnIAEoDBIu" +
          "ChBwcm9qZWN0X3NldF9pbmZvGGggAygLMhQubTZwYi5Qcm9qZWN0U2V0SW5m" +
          "bxIVCg1jb21wYW55X2FkbWluGG8gASgIEh0KFXByb21wdF9wYXNzd29yZF9y" +
          "ZXNldBhwIAEoCBIXCg5mYWlsdXJlX3JlYXNvbhjJASABKAkSFQoMcmVkaXJl" +
          "Y3RfdXJsGK0CIAEoCRISCglpbmZvX2h0bWwYkQMgASgJIjAKBlJlc3VsdBIL" +
          "CgdTVUNDRVNTEAASCwoHRkFJTFVSRRABEgwKCFJFRElSRUNUEAIikwIKFE1z" +
          "Z19BdXRoTG9naW5SZXF1ZXN0EhsKB3VzZXJfaWQYASACKAsyCi5tNnBiLkd1" +
          "aWQSHgoKY29tcGFueV9pZBgCIAIoCzIKLm02cGIuR3VpZBIlCgtjbGllbnRf" +
          "dHlwZRgDIAIoCzIQLm02cGIuQ2xpZW50VHlwZRIlCg5jbGllbnRfdmVyc2lv" +
          "bhgEIAIoCzINLm02cGIuVmVyc2lvbhISCgphdXRoX3Rva2VuGAUgAigMEiIK" +
          "DnByb2plY3Rfc2V0X2lkGAYgAigLMgoubTZwYi5HdWlkEh8KEXNlbmRfcHJv" +
          "amVjdF9pbmZvGAcgASgIOgR0cnVlEhcKD2NsaWVudF9zdWJfdHlwZRgIIAEo" +
          "CSL5AgoVTXNnX0F1dGhMb2dpblJlc3BvbnNlEjIKBnJlc3VsdBgBIAIoDjIi" +
          "Lm02cGIuTXNnX0F1dGhMb2dpblJlc3BvbnNlLlJlc3VsdBInCgxwcm9qZWN0" +
          "X2luZm8YZSADKAsyES5tNnBiLlByb2plY3RJbmZvEjEKEXVzZXJfZW50aXRs" +
          "ZW1lbnRzGGYgASgLMhYubTZwYi5Vc2VyRW50aXRsZW1lbnRzEhEKCWNhY2hl" +
          "X3VybBhnIAEoCRIpCg11c2VyX3NldHRpbmdzGGggASgLMhIubTZwYi5Vc2Vy" +
          "U2V0dGluZ3MSFwoOZmFpbHVyZV9yZWFzb24YyQEgASgJEhUKDHJlZGlyZWN0" +
          "X3VybBitAiABKAkSHAoTcmVkaXJlY3RfYXV0aF90b2tlbhiuAiABKAwSEgoJ" +
          "aW5mb19odG1sGJEDIAEoCSIwCgZSZXN1bHQSCwoHU1VDQ0VTUxAAEgsKB0ZB" +
          "SUxVUkUQARIMCghSRURJUkVDVBACQj0KEmNvbS5tX3NpeC5wcm90b2J1ZkIR" +
          "QXV0aGVudGljYXRpb25fcGLCPhMSEUF1dGhlbnRpY2F0aW9uX3Bi");
      // The library invokes this callback with the built root descriptor. It has to set descriptor
      // first, because every following line reads Descriptor.MessageTypes through the property,
      // and a null descriptor would throw.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // MessageTypes is indexed in declaration order within the descriptor, running 0 through 5
        // for the six types. A wrong index would pair a C# type with the descriptor of a different
        // message.
        internal__static_m6pb_AuthToken__Descriptor = Descriptor.MessageTypes[0];
        // Each name must match a property on the message and Builder types, listed in the
        // descriptor's field order. Here there are eight names for the eight AuthToken fields.
        internal__static_m6pb_AuthToken__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.AuthToken, global::lanravan.AuthToken.Builder>(internal__static_m6pb_AuthToken__Descriptor,
                new string[] { "UserId", "UserName", "UserEmail", "CompanyId", "CompanyName", "SessionId", "Expiry", "ValidUri", });
        // Index 1 covers the three fields Name, Id and Uri.
        internal__static_m6pb_ProjectSetInfo__Descriptor = Descriptor.MessageTypes[1];
        internal__static_m6pb_ProjectSetInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectSetInfo, global::lanravan.ProjectSetInfo.Builder>(internal__static_m6pb_ProjectSetInfo__Descriptor,
                new string[] { "Name", "Id", "Uri", });
        // Index 2 pairs four property names with this request's fields, with AccountType last.
        internal__static_m6pb_Msg_AuthenticationRequest__Descriptor = Descriptor.MessageTypes[2];
        internal__static_m6pb_Msg_AuthenticationRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_AuthenticationRequest, global::lanravan.Msg_AuthenticationRequest.Builder>(internal__static_m6pb_Msg_AuthenticationRequest__Descriptor,
                new string[] { "UserName", "CompanyName", "Password", "AccountType", });
        // Index 3 lists ten names, matching the response's ten fields.
        internal__static_m6pb_Msg_AuthenticationResponse__Descriptor = Descriptor.MessageTypes[3];
        internal__static_m6pb_Msg_AuthenticationResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_AuthenticationResponse, global::lanravan.Msg_AuthenticationResponse.Builder>(internal__static_m6pb_Msg_AuthenticationResponse__Descriptor,
                new string[] { "Result", "UserId", "CompanyId", "AuthToken", "ProjectSetInfo", "CompanyAdmin", "PromptPasswordReset", "FailureReason", "RedirectUrl", "InfoHtml", });
        // Index 4 covers eight fields, from UserId through ClientSubType.
        internal__static_m6pb_Msg_AuthLoginRequest__Descriptor = Descriptor.MessageTypes[4];
        internal__static_m6pb_Msg_AuthLoginRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_AuthLoginRequest, global::lanravan.Msg_AuthLoginRequest.Builder>(internal__static_m6pb_Msg_AuthLoginRequest__Descriptor,
                new string[] { "UserId", "CompanyId", "ClientType", "ClientVersion", "AuthToken", "ProjectSetId", "SendProjectInfo", "ClientSubType", });
        // Index 5, the last entry, lists nine names for the login response, including
        // RedirectAuthToken.
        internal__static_m6pb_Msg_AuthLoginResponse__Descriptor = Descriptor.MessageTypes[5];
        internal__static_m6pb_Msg_AuthLoginResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Msg_AuthLoginResponse, global::lanravan.Msg_AuthLoginResponse.Builder>(internal__static_m6pb_Msg_AuthLoginResponse__Descriptor,
                new string[] { "Result", "ProjectInfo", "UserEntitlements", "CacheUrl", "UserSettings", "FailureReason", "RedirectUrl", "RedirectAuthToken", "InfoHtml", });
        // The registry returned from the assigner is what the library uses to resolve extensions
        // found in the descriptor. Every file this one depends on therefore registers its own
        // extensions here.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // These calls cover the same dependencies, in the same order, as the descriptor array
        // passed to InternalBuildGeneratedFileFrom below.
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.DateTime_pb.RegisterAllExtensions(registry);
        global::lanravan.Msg_Login_pb.RegisterAllExtensions(registry);
        global::lanravan.UserEntitlements_pb.RegisterAllExtensions(registry);
        global::lanravan.UserSettings_pb.RegisterAllExtensions(registry);
        // CSharpOptions is a library type, not part of this project. Its extensions are registered
        // because its descriptor is one of the dependencies.
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each dependency's Descriptor property runs that class's static constructor first.
      // Their descriptors are therefore built before this file's descriptor is assembled from the
      // decoded bytes and handed to the assigner.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::lanravan.Guid_pb.Descriptor, 
          global::lanravan.DateTime_pb.Descriptor, 
          global::lanravan.Msg_Login_pb.Descriptor, 
          global::lanravan.UserEntitlements_pb.Descriptor, 
          global::lanravan.UserSettings_pb.Descriptor, 
          global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
