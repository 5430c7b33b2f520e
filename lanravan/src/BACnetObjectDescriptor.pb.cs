/*
 * Builds the protocol buffer file descriptor for one message type when the class is first touched,
 * and shares that descriptor, the message descriptor and its field accessor table with the rest of
 * the namespace. The static constructor decodes the embedded descriptor bytes and passes them,
 * with the descriptors of the files this schema depends on, to the runtime. The runtime then calls
 * back into the assigner delegate, which fills the shared static fields and returns an extension
 * registry.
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
  public static class BACnetObjectDescriptor_pb {

    #region Extension registration
    /// <summary>
    /// Adds nothing to the registry, but the assigner still calls it before adding the extensions
    /// of the dependencies.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_m6pb_BACnetObjectDescriptor__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.BACnetObjectDescriptor, global::lanravan.BACnetObjectDescriptor.Builder> internal__static_m6pb_BACnetObjectDescriptor__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Stays null until the assigner runs inside the static constructor, so readers always see it
    /// set.
    /// </summary>
    private static pbd::FileDescriptor descriptor;

    static BACnetObjectDescriptor_pb() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChxCQUNuZXRPYmplY3REZXNjcmlwdG9yLnByb3RvEgRtNnBiGgpHdWlkLnByb3RvGiRnb29nbGUvcHJvdG9idWYvY3NoYXJwX29wdGlvbnMucHJvdG8imwIKFkJBQ25ldE9iamVjdERlc2NyaXB0b3ISIQoNdmVvX3NlbnNvcl9pZBgBIAEoCzIKLm02cGIuR3VpZBIXCg9kZXZpY2VfaW5zdGFuY2UYAiABKA0SGgoSYmFjbmV0X29iamVjdF90eXBlGAMgASgFEhcKD29iamVjdF9pbnN0YW5jZRgEIAEoDRITCgtwcm9wZXJ0eV9pZBgFIAEoBRIUCgxvYmplY3RfaW5kZXgYBiABKAUSHQoOb3V0X29mX3NlcnZpY2UYFCABKAg6BWZhbHNlEhMKC2Rlc2NyaXB0aW9uGBUgASgJEgwKBG5hbWUYZSABKAkSEwoLc2Vuc29yX3R5cGUYZiABKAUSDgoGZXhpc3RzGGcgASgIQk0KEmNvbS5tX3NpeC5wcm90b2J1ZkIZQkFDbmV0T2JqZWN0RGVzY3JpcHRvcl9wYsI+GxIZQkFDbmV0T2JqZWN0RGVzY3JpcHRvcl9wYg==");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Takes the first message type of the built file; the accessor table below is bound to it.
        internal__static_m6pb_BACnetObjectDescriptor__Descriptor = Descriptor.MessageTypes[0];
        // The names are matched to the message's fields by position, so reordering them would bind
        // each accessor to the wrong field.
        internal__static_m6pb_BACnetObjectDescriptor__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.BACnetObjectDescriptor, global::lanravan.BACnetObjectDescriptor.Builder>(internal__static_m6pb_BACnetObjectDescriptor__Descriptor,
                new string[] { "VeoSensorId", "DeviceInstance", "BacnetObjectType", "ObjectInstance", "PropertyId", "ObjectIndex", "OutOfService", "Description", "Name", "SensorType", "Exists", });
        // The runtime uses the returned registry to resolve the custom options declared in the
        // embedded descriptor.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading the Guid descriptor here runs that class's own initialization first, so the
      // dependency is ready before this file is linked against it.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::lanravan.Guid_pb.Descriptor,
          global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor,
          }, assigner);
    }
    #endregion

  }
  #region Messages

  #endregion

  #region Static variables
  #endregion
  #region Extensions

  #endregion

  #region Services
  #endregion
}

#endregion Designer generated code
