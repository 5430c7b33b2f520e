/*
 * Builds the schema description of the User message once, from embedded serialized bytes, and
 * links it to the Guid and ContactInfo schemas it depends on. The static constructor decodes the
 * bytes and passes them, with the dependency descriptors, to the library, which calls back into
 * the assigner. The assigner stores the file descriptor, takes the message type and builds the
 * property accessor table. Other code reads these through Descriptor and the internal fields.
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
  public static class User_pb {
  
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_m6pb_User__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.User, global::lanravan.User.Builder> internal__static_m6pb_User__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// The body is empty, so callers building a shared registry, such as the assigner, get no
    /// extensions from this schema.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pbd::FileDescriptor descriptor;
    #endregion
    #region Static constructor
    static User_pb() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgpVc2VyLnByb3RvEgRtNnBiGgpHdWlkLnByb3RvGhFDb250YWN0SW5mby5w",
            "cm90bxokZ29vZ2xlL3Byb3RvYnVmL2NzaGFycF9vcHRpb25zLnByb3RvIr8C",
            "CgRVc2VyEhsKB3VzZXJfaWQYASACKAsyCi5tNnBiLkd1aWQSGwoHZmlybV9p",
            "ZBgCIAIoCzIKLm02cGIuR3VpZBIRCgl1c2VyX25hbWUYCiABKAkSEgoKdXNl",
            "cl9lbWFpbBgLIAEoCRIXCghpc19hZG1pbhgMIAEoCDoFZmFsc2USGwoMaXNf",
            "cmVhZF9vbmx5GA0gASgIOgVmYWxzZRIaCgxpc19hY3RpdmF0ZWQYDiABKAg6",
            "BHRydWUSGgoLaXNfZGlzYWJsZWQYDyABKAg6BWZhbHNlEhgKCmlzX3Zpc2li",
            "bGUYECABKAg6BHRydWUSEgoKbGFzdF9sb2dpbhgRIAEoCRIRCglmaXJtX25h",
            "bWUYEiABKAkSJwoMY29udGFjdF9pbmZvGBQgASgLMhEubTZwYi5Db250YWN0",
            "SW5mb0IrChJjb20ubV9zaXgucHJvdG9idWZCB1VzZXJfcGJIAcI+CRIHVXNl",
            "cl9wYg=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // This reads through the Descriptor property, so the assignment on the line above must
        // come first or this would dereference null.
        internal__static_m6pb_User__Descriptor = Descriptor.MessageTypes[0];
        // The accessor table pairs these property names with the descriptor's fields by position,
        // so the list must keep the message's field order.
        internal__static_m6pb_User__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.User, global::lanravan.User.Builder>(internal__static_m6pb_User__Descriptor,
                new string[] { "UserId", "FirmId", "UserName", "UserEmail", "IsAdmin", "IsReadOnly", "IsActivated", "IsDisabled", "IsVisible", "LastLogin", "FirmName", "ContactInfo", });
        // The returned registry lets the library resolve extension options in the schema bytes,
        // including the C# options extensions registered below.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.ContactInfo_pb.RegisterAllExtensions(registry);
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each dependency's Descriptor runs that class's static constructor first, so those
      // schemas exist before this one links to them.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::lanravan.Guid_pb.Descriptor, 
          global::lanravan.ContactInfo_pb.Descriptor, 
          global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
          }, assigner);
    }
    #endregion
    public static pbd::FileDescriptor Descriptor { get { return descriptor; } }
  }
  
  #region Messages
  #endregion
  
}

#endregion Designer generated code
