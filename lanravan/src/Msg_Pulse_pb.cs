/*
 * Builds, once per process, the protocol buffer file descriptor for ten message types, and exposes
 * a descriptor and a reflection accessor table for each one. The static constructor decodes an
 * embedded serialized descriptor, links it against the descriptors of the imported files, and
 * passes the built result to a callback. That callback fills every static field by position and
 * returns the extension registry used while building. The runtime runs the static constructor
 * before the first access to any static member, so outside code never sees the fields before the
 * build has been attempted.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  
  /// <summary>
  /// Because of these attributes the debugger steps over this class by default, so breakpoints set
  /// inside it may not be hit unless "Just My Code" is turned off.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static class Msg_Pulse_pb {
    #region Static variables
    /// <summary>
    /// Each message has a pair of fields: its descriptor and its accessor table. Both stay null
    /// until the assigner callback in the static constructor runs. The pairs are declared in the
    /// same order as the MessageTypes indexes assigned below.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_SensorDataRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.SensorDataRequest, global::lanravan.SensorDataRequest.Builder> internal__static_m6pb_SensorDataRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_SensorDataResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.SensorDataResponse, global::lanravan.SensorDataResponse.Builder> internal__static_m6pb_SensorDataResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_SensorDataUpdate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.SensorDataUpdate, global::lanravan.SensorDataUpdate.Builder> internal__static_m6pb_SensorDataUpdate__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_SensorDescriptorRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.SensorDescriptorRequest, global::lanravan.SensorDescriptorRequest.Builder> internal__static_m6pb_SensorDescriptorRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_SensorDescriptorResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.SensorDescriptorResponse, global::lanravan.SensorDescriptorResponse.Builder> internal__static_m6pb_SensorDescriptorResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_SensorDescriptorUpdate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.SensorDescriptorUpdate, global::lanravan.SensorDescriptorUpdate.Builder> internal__static_m6pb_SensorDescriptorUpdate__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PollingGroupRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PollingGroupRequest, global::lanravan.PollingGroupRequest.Builder> internal__static_m6pb_PollingGroupRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PollingGroupResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PollingGroupResponse, global::lanravan.PollingGroupResponse.Builder> internal__static_m6pb_PollingGroupResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_CreatePollingGroup__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.CreatePollingGroup, global::lanravan.CreatePollingGroup.Builder> internal__static_m6pb_CreatePollingGroup__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_AddSensorsToGroup__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.AddSensorsToGroup, global::lanravan.AddSensorsToGroup.Builder> internal__static_m6pb_AddSensorsToGroup__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// No extensions are declared here, so this adds nothing to the registry. It is still called
    /// next to the imported files' versions, so every file's extensions are collected the same way.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// This field is set only inside the assigner callback. If the build throws, the type
    /// initializer fails, and any later access to this class throws TypeInitializationException
    /// instead of returning null.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    static Msg_Pulse_pb() {
      // The embedded string is the serialized file descriptor and is decoded here at runtime. A
      // malformed string makes Convert.FromBase64String throw FormatException, which fails the
      // whole type initializer.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "Cg9Nc2dfUHVsc2UucHJvdG8SBG02cGIaCkd1aWQucHJvdG8aDFJlY29yZC5wcm90bxoORGF0ZVRp" +
          "bWUucHJvdG8aHEJBQ25ldE9iamVjdERlc2NyaXB0b3IucHJvdG8aElBvbGxpbmdHcm91cC5wcm90" +
          "bxokZ29vZ2xlL3Byb3RvYnVmL2NzaGFycF9vcHRpb25zLnByb3RvIp0BChFTZW5zb3JEYXRhUmVx" +
          "dWVzdBIdCglzdHJlYW1faWQYASACKAsyCi5tNnBiLkd1aWQSIQoNdmVvX3NlbnNvcl9pZBgCIAMo" +
          "CzIKLm02cGIuR3VpZBIjCgtyYW5nZV9zdGFydBgKIAMoCzIOLm02cGIuRGF0ZVRpbWUSIQoJcmFu" +
          "Z2VfZW5kGAsgAygLMg4ubTZwYi5EYXRlVGltZSJ/ChJTZW5zb3JEYXRhUmVzcG9uc2USIQoLc2Vu" +
          "c29yX2RhdGEYASADKAsyDC5tNnBiLlJlY29yZBIjCgtyYW5nZV9zdGFydBgCIAEoCzIOLm02cGIu" +
          "RGF0ZVRpbWUSIQoJcmFuZ2VfZW5kGAMgASgLMg4ubTZwYi5EYXRlVGltZSKcAQoQU2Vuc29yRGF0" +
          "YVVwZGF0ZRIdCglzdHJlYW1faWQYASACKAsyCi5tNnBiLkd1aWQSIQoLc2Vuc29yX2RhdGEYAiAD" +
          "KAsyDC5tNnBiLlJlY29yZBIjCgtyYW5nZV9zdGFydBgDIAEoCzIOLm02cGIuRGF0ZVRpbWUSIQoJ" +
          "cmFuZ2VfZW5kGAQgASgLMg4ubTZwYi5EYXRlVGltZSI4ChdTZW5zb3JEZXNjcmlwdG9yUmVxdWVz" +
          "dBIdCglzdHJlYW1faWQYASACKAsyCi5tNnBiLkd1aWQiWgoYU2Vuc29yRGVzY3JpcHRvclJlc3Bv" +
          "bnNlEj4KGGJhY25ldF9vYmplY3RfZGVzY3JpcHRvchgBIAMoCzIcLm02cGIuQkFDbmV0T2JqZWN0" +
          "RGVzY3JpcHRvciK1AQoWU2Vuc29yRGVzY3JpcHRvclVwZGF0ZRIdCglzdHJlYW1faWQYASACKAsy" +
          "Ci5tNnBiLkd1aWQSPgoYYmFjbmV0X29iamVjdF9kZXNjcmlwdG9yGAIgAygLMhwubTZwYi5CQUNu" +
          "ZXRPYmplY3REZXNjcmlwdG9yEhYKDnNldEV4aXN0c0ZhbHNlGAMgASgIEiQKEHBvbGxpbmdfZ3Jv" +
          "dXBfaWQYBCABKAsyCi5tNnBiLkd1aWQiUwoTUG9sbGluZ0dyb3VwUmVxdWVzdBIdCglzdHJlYW1f" +
          "aWQYASACKAsyCi5tNnBiLkd1aWQSHQoPaW5jbHVkZV9zZW5zb3JzGAIgASgIOgR0cnVlIoEBChRQ" +
          "b2xsaW5nR3JvdXBSZXNwb25zZRIpCg1wb2xsaW5nX2dyb3VwGAEgAygLMhIubTZwYi5Qb2xsaW5n" +
          "R3JvdXASPgoYYmFjbmV0X29iamVjdF9kZXNjcmlwdG9yGAIgAygLMhwubTZwYi5CQUNuZXRPYmpl" +
          "Y3REZXNjcmlwdG9yIl4KEkNyZWF0ZVBvbGxpbmdHcm91cBIdCglzdHJlYW1faWQYASACKAsyCi5t" +
          "NnBiLkd1aWQSKQoNcG9sbGluZ19ncm91cBgCIAMoCzISLm02cGIuUG9sbGluZ0dyb3VwIncKEUFk" +
          "ZFNlbnNvcnNUb0dyb3VwEh0KCXN0cmVhbV9pZBgBIAIoCzIKLm02cGIuR3VpZBIkChBwb2xsaW5n" +
          "X2dyb3VwX2lkGAIgAigLMgoubTZwYi5HdWlkEh0KCXNlbnNvcl9pZBgDIAMoCzIKLm02cGIuR3Vp" +
          "ZEI1ChJjb20ubV9zaXgucHJvdG9idWZCDE1zZ19QdWxzZV9wYkgBwj4OEgxNc2dfUHVsc2VfcGI=");
      // The build process calls this callback with the finished root. The root has to be stored in
      // descriptor first, because every following line reads it back through the Descriptor
      // property.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // MessageTypes indexes 0 to 9 follow the order in which the messages appear in the
        // serialized descriptor. If that order changes and these indexes do not, a message's
        // descriptor gets paired with another message's accessor table. Each string array lists
        // the message's properties in field order, and the names must match the message's fields
        // and property names one for one.
        internal__static_m6pb_SensorDataRequest__Descriptor = Descriptor.MessageTypes[0];
        internal__static_m6pb_SensorDataRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.SensorDataRequest, global::lanravan.SensorDataRequest.Builder>(internal__static_m6pb_SensorDataRequest__Descriptor,
                new string[] { "StreamId", "VeoSensorId", "RangeStart", "RangeEnd", });
        // Unlike SensorDataRequest and SensorDataUpdate, this message has no StreamId entry, so
        // its table has three names.
        internal__static_m6pb_SensorDataResponse__Descriptor = Descriptor.MessageTypes[1];
        internal__static_m6pb_SensorDataResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.SensorDataResponse, global::lanravan.SensorDataResponse.Builder>(internal__static_m6pb_SensorDataResponse__Descriptor,
                new string[] { "SensorData", "RangeStart", "RangeEnd", });
        internal__static_m6pb_SensorDataUpdate__Descriptor = Descriptor.MessageTypes[2];
        internal__static_m6pb_SensorDataUpdate__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.SensorDataUpdate, global::lanravan.SensorDataUpdate.Builder>(internal__static_m6pb_SensorDataUpdate__Descriptor,
                new string[] { "StreamId", "SensorData", "RangeStart", "RangeEnd", });
        // A one-name table: this request carries only StreamId, so index 3 maps a single field.
        internal__static_m6pb_SensorDescriptorRequest__Descriptor = Descriptor.MessageTypes[3];
        internal__static_m6pb_SensorDescriptorRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.SensorDescriptorRequest, global::lanravan.SensorDescriptorRequest.Builder>(internal__static_m6pb_SensorDescriptorRequest__Descriptor,
                new string[] { "StreamId", });
        internal__static_m6pb_SensorDescriptorResponse__Descriptor = Descriptor.MessageTypes[4];
        internal__static_m6pb_SensorDescriptorResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.SensorDescriptorResponse, global::lanravan.SensorDescriptorResponse.Builder>(internal__static_m6pb_SensorDescriptorResponse__Descriptor,
                new string[] { "BacnetObjectDescriptor", });
        // SensorDescriptorUpdate lists four properties, SetExistsFalse and PollingGroupId
        // included, so the array must keep them in that position after BacnetObjectDescriptor.
        internal__static_m6pb_SensorDescriptorUpdate__Descriptor = Descriptor.MessageTypes[5];
        internal__static_m6pb_SensorDescriptorUpdate__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.SensorDescriptorUpdate, global::lanravan.SensorDescriptorUpdate.Builder>(internal__static_m6pb_SensorDescriptorUpdate__Descriptor,
                new string[] { "StreamId", "BacnetObjectDescriptor", "SetExistsFalse", "PollingGroupId", });
        internal__static_m6pb_PollingGroupRequest__Descriptor = Descriptor.MessageTypes[6];
        internal__static_m6pb_PollingGroupRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PollingGroupRequest, global::lanravan.PollingGroupRequest.Builder>(internal__static_m6pb_PollingGroupRequest__Descriptor,
                new string[] { "StreamId", "IncludeSensors", });
        internal__static_m6pb_PollingGroupResponse__Descriptor = Descriptor.MessageTypes[7];
        internal__static_m6pb_PollingGroupResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PollingGroupResponse, global::lanravan.PollingGroupResponse.Builder>(internal__static_m6pb_PollingGroupResponse__Descriptor,
                new string[] { "PollingGroup", "BacnetObjectDescriptor", });
        // CreatePollingGroup and PollingGroupResponse both expose a PollingGroup property. Each
        // table is bound to its own descriptor, so the shared name does not mix them up.
        internal__static_m6pb_CreatePollingGroup__Descriptor = Descriptor.MessageTypes[8];
        internal__static_m6pb_CreatePollingGroup__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.CreatePollingGroup, global::lanravan.CreatePollingGroup.Builder>(internal__static_m6pb_CreatePollingGroup__Descriptor,
                new string[] { "StreamId", "PollingGroup", });
        // Index 9 is the last message type, so the array holds exactly ten descriptors in total. A
        // message added to the descriptor needs a new field pair, a new index here, and its own
        // property list.
        internal__static_m6pb_AddSensorsToGroup__Descriptor = Descriptor.MessageTypes[9];
        internal__static_m6pb_AddSensorsToGroup__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.AddSensorsToGroup, global::lanravan.AddSensorsToGroup.Builder>(internal__static_m6pb_AddSensorsToGroup__Descriptor,
                new string[] { "StreamId", "PollingGroupId", "SensorId", });
        // A new registry is created on every build. It collects this file's extensions, each
        // imported file's extensions, and the C# options extensions. It is returned so the library
        // can read extension-valued options in the descriptor it has just built.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.Record_pb.RegisterAllExtensions(registry);
        global::lanravan.DateTime_pb.RegisterAllExtensions(registry);
        global::lanravan.BACnetObjectDescriptor_pb.RegisterAllExtensions(registry);
        global::lanravan.PollingGroup_pb.RegisterAllExtensions(registry);
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        return registry;
      };
      // Each element of this array reads another file's Descriptor property, which runs that
      // file's static constructor first, so every import is built before this file. The library
      // checks these dependencies against the imports recorded in the serialized data, so leaving
      // one out or reordering them makes the build throw.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::lanravan.Guid_pb.Descriptor, 
          global::lanravan.Record_pb.Descriptor, 
          global::lanravan.DateTime_pb.Descriptor, 
          global::lanravan.BACnetObjectDescriptor_pb.Descriptor, 
          global::lanravan.PollingGroup_pb.Descriptor, 
          global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
          }, assigner);
    }
  }
}

#endregion Designer generated code
