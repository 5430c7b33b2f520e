/*
 * Holds the shared protocol buffer descriptors for the conduit message types. The static
 * constructor turns an embedded base64 blob into a FileDescriptor and links it against the
 * Message_pb, Stream_pb, Guid_pb, PersistenceManagerItem_pb and CSharpOptions descriptors. It then
 * fills one message descriptor and one reflection accessor table for each of twenty-three message
 * types, and these are kept as internal statics typed to those message classes. They stay null
 * until the static constructor has run, and C# runs it before any static member of the class is
 * first used. Two orders matter: the file descriptor is stored before MessageTypes is read by
 * index, and each index and property-name list must agree with the serialized definition.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using pbdc = global::Google.ProtocolBuffers.DescriptorProtos;
using lanravan;
namespace lanravan {
  
  #region Static variables
  /// <summary>
  /// Stateless apart from the static fields below, which are written once during type
  /// initialization and only read afterwards. No instance of this class exists because it is
  /// static.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static class Conduit_pb {
    #region Descriptor
  /// <summary>
  /// Each message type has a pair of fields: its MessageDescriptor and a FieldAccessorTable that
  /// binds the descriptor's fields to the properties of the matching message and Builder classes.
  /// Both are assigned inside the assigner delegate in the static constructor, never anywhere else.
  /// </summary>
  internal static pbd::MessageDescriptor internal__static_m6pb_ConduitTest__Descriptor;
  /// <summary>
  /// The accessor table is what lets reflective code get or set a field by descriptor instead of
  /// through a typed property. Its property-name list is positional, so entry i serves descriptor
  /// field i.
  /// </summary>
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitTest, global::lanravan.ConduitTest.Builder> internal__static_m6pb_ConduitTest__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_RegisterConduit__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.RegisterConduit, global::lanravan.RegisterConduit.Builder> internal__static_m6pb_RegisterConduit__FieldAccessorTable;
  /// <summary>
  /// ConduitRMStatus and RMStatus further down take the same six property names except the third,
  /// BoundStream here and BoundProject there. They are separate descriptors, so a value of one
  /// cannot be passed where the other is expected.
  /// </summary>
  internal static pbd::MessageDescriptor internal__static_m6pb_ConduitRMStatus__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitRMStatus, global::lanravan.ConduitRMStatus.Builder> internal__static_m6pb_ConduitRMStatus__FieldAccessorTable;
  /// <summary>
  /// The ConduitQueueSHC, ConduitDropFirmCache, ConduitUpdateFirmCatalog, ConduitStreamPublish and
  /// ConduitRMShutdown pairs each have a counterpart without the Conduit prefix further down. The
  /// two members of each pair get the same property names but distinct descriptors and accessor
  /// tables.
  /// </summary>
  internal static pbd::MessageDescriptor internal__static_m6pb_ConduitQueueSHC__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitQueueSHC, global::lanravan.ConduitQueueSHC.Builder> internal__static_m6pb_ConduitQueueSHC__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_ConduitDropFirmCache__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitDropFirmCache, global::lanravan.ConduitDropFirmCache.Builder> internal__static_m6pb_ConduitDropFirmCache__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_ConduitUpdateFirmCatalog__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitUpdateFirmCatalog, global::lanravan.ConduitUpdateFirmCatalog.Builder> internal__static_m6pb_ConduitUpdateFirmCatalog__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_ConduitStreamPublish__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitStreamPublish, global::lanravan.ConduitStreamPublish.Builder> internal__static_m6pb_ConduitStreamPublish__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_ConduitRMShutdown__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitRMShutdown, global::lanravan.ConduitRMShutdown.Builder> internal__static_m6pb_ConduitRMShutdown__FieldAccessorTable;
  /// <summary>
  /// The lock types from here through ConduitDeclareLocks share one vocabulary. A request carries
  /// Name, Type, Fair and Try. A response carries Acquired and LockId. An unlock carries only
  /// LockId. A lock info repeats Name, Type and Fair, adds LockId, and is listed by
  /// ConduitDeclareLocks.
  /// </summary>
  internal static pbd::MessageDescriptor internal__static_m6pb_ConduitLockRequest__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitLockRequest, global::lanravan.ConduitLockRequest.Builder> internal__static_m6pb_ConduitLockRequest__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_ConduitLockResponse__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitLockResponse, global::lanravan.ConduitLockResponse.Builder> internal__static_m6pb_ConduitLockResponse__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_ConduitUnlock__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitUnlock, global::lanravan.ConduitUnlock.Builder> internal__static_m6pb_ConduitUnlock__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_ConduitLockInfo__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitLockInfo, global::lanravan.ConduitLockInfo.Builder> internal__static_m6pb_ConduitLockInfo__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_ConduitDeclareLocks__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitDeclareLocks, global::lanravan.ConduitDeclareLocks.Builder> internal__static_m6pb_ConduitDeclareLocks__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_ConduitParticipantUpdate__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitParticipantUpdate, global::lanravan.ConduitParticipantUpdate.Builder> internal__static_m6pb_ConduitParticipantUpdate__FieldAccessorTable;
  /// <summary>
  /// ConduitRecommitRequests is bound with an empty property-name list. It still gets a descriptor
  /// and an accessor table so that reflection treats it like every other message.
  /// </summary>
  internal static pbd::MessageDescriptor internal__static_m6pb_ConduitRecommitRequests__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitRecommitRequests, global::lanravan.ConduitRecommitRequests.Builder> internal__static_m6pb_ConduitRecommitRequests__FieldAccessorTable;
  /// <summary>
  /// ConduitMessage is the envelope type. Its accessor table starts with Type and then has one slot
  /// for each payload kind that the envelope can carry.
  /// </summary>
  internal static pbd::MessageDescriptor internal__static_m6pb_ConduitMessage__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitMessage, global::lanravan.ConduitMessage.Builder> internal__static_m6pb_ConduitMessage__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_RMStatus__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.RMStatus, global::lanravan.RMStatus.Builder> internal__static_m6pb_RMStatus__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_QueueSHC__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.QueueSHC, global::lanravan.QueueSHC.Builder> internal__static_m6pb_QueueSHC__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_DropFirmCache__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.DropFirmCache, global::lanravan.DropFirmCache.Builder> internal__static_m6pb_DropFirmCache__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_UpdateFirmCatalog__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.UpdateFirmCatalog, global::lanravan.UpdateFirmCatalog.Builder> internal__static_m6pb_UpdateFirmCatalog__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_StreamPublish__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.StreamPublish, global::lanravan.StreamPublish.Builder> internal__static_m6pb_StreamPublish__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_m6pb_RMShutdown__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.RMShutdown, global::lanravan.RMShutdown.Builder> internal__static_m6pb_RMShutdown__FieldAccessorTable;
  /// <summary>
  /// AnonProto is bound to the properties ProtoClass and ProtoData. It is the last entry in both
  /// the field list and the MessageTypes indexing.
  /// </summary>
  internal static pbd::MessageDescriptor internal__static_m6pb_AnonProto__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.AnonProto, global::lanravan.AnonProto.Builder> internal__static_m6pb_AnonProto__FieldAccessorTable;
  #endregion
  #region Extensions
  /// <summary>
  /// Left empty because no extensions are declared by these definitions. The assigner still calls
  /// it next to the dependency registrations, so every file descriptor is handled the same way when
  /// the registry is built.
  /// </summary>
  public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
  }
  #endregion
    #region General message descriptors
    /// <summary>
    /// Backing store for Descriptor. It is null until the assigner runs inside the static
    /// constructor, and after that it is never reassigned.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// Reading this property from outside forces the static constructor to run first. This is how
    /// another file's initialization can depend on this one, in the same way this file reads its
    /// own dependencies' Descriptor properties below.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Initialization happens in three steps. First the serialized file definition is decoded into
    /// bytes. Then an assigner callback is prepared that caches descriptors and builds an extension
    /// registry. Finally the library parses the bytes, resolves cross-file type references against
    /// the dependency descriptors, and invokes the assigner exactly once.
    /// </summary>
    static Conduit_pb() {
      // The definition is stored as base64 text split into string literals and joined by
      // string.Concat before decoding. A single changed or dropped character in any chunk makes
      // Convert.FromBase64String throw FormatException, or it yields bytes that fail to parse, and
      // either way the type initializer fails.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1Db25kdWl0LnByb3RvEgRtNnBiGg1NZXNzYWdlLnByb3RvGgxTdHJlYW0u",
            "cHJvdG8aCkd1aWQucHJvdG8aHFBlcnNpc3RlbmNlTWFuYWdlckl0ZW0ucHJv",
            "dG8aJGdvb2dsZS9wcm90b2J1Zi9jc2hhcnBfb3B0aW9ucy5wcm90byIbCgtD",
            "b25kdWl0VGVzdBIMCgR0ZXh0GAEgAigJIiYKD1JlZ2lzdGVyQ29uZHVpdBIT",
            "CgtpbnN0YW5jZV9pZBgBIAIoCSKsAQoPQ29uZHVpdFJNU3RhdHVzEhQKDGFs",
            "bG93X2xvZ2lucxgBIAIoCBIVCg1zZXNzaW9uX2NvdW50GAIgAigNEiAKDGJv",
            "dW5kX3N0cmVhbRgDIAMoCzIKLm02cGIuR3VpZBIeCgpib3VuZF9maXJtGAQg",
            "AygLMgoubTZwYi5HdWlkEhoKC2JhY2t1cF9tb2RlGAUgASgIOgVmYWxzZRIO",
            "CgZybV91cmwYBiABKAkiNwoPQ29uZHVpdFF1ZXVlU0hDEiQKA3NoYxgBIAIo",
            "CzIXLm02cGIuU3RyZWFtSGVhZENvbW1hbmQiMwoUQ29uZHVpdERyb3BGaXJt",
            "Q2FjaGUSGwoHZmlybV9pZBgBIAIoCzIKLm02cGIuR3VpZCJoChhDb25kdWl0",
            "VXBkYXRlRmlybUNhdGFsb2cSGwoHZmlybV9pZBgBIAIoCzIKLm02cGIuR3Vp",
            "ZBIvCglmaXJtX2l0ZW0YAiADKAsyHC5tNnBiLlBlcnNpc3RlbmNlTWFuYWdl",
            "ckl0ZW0iWgoUQ29uZHVpdFN0cmVhbVB1Ymxpc2gSGwoHZmlybV9pZBgBIAIo",
            "CzIKLm02cGIuR3VpZBIlCgtzdHJlYW1faW5mbxgCIAIoCzIQLm02cGIuU3Ry",
            "ZWFtSW5mbyIjChFDb25kdWl0Uk1TaHV0ZG93bhIOCgZyZWFzb24YASACKAki",
            "mwEKEkNvbmR1aXRMb2NrUmVxdWVzdBIMCgRuYW1lGAEgAigJEi8KBHR5cGUY",
            "AiACKA4yIS5tNnBiLkNvbmR1aXRMb2NrUmVxdWVzdC5Mb2NrVHlwZRIMCgRm",
            "YWlyGAMgAigIEgsKA3RyeRgEIAIoCCIrCghMb2NrVHlwZRIKCgZTSU1QTEUQ",
            "ARIICgRSRUFEEAISCQoFV1JJVEUQAyJEChNDb25kdWl0TG9ja1Jlc3BvbnNl",
            "EhAKCGFjcXVpcmVkGAEgAigIEhsKB2xvY2tfaWQYAiABKAsyCi5tNnBiLkd1",
            "aWQiLAoNQ29uZHVpdFVubG9jaxIbCgdsb2NrX2lkGAEgAigLMgoubTZwYi5H",
            "dWlkInsKD0NvbmR1aXRMb2NrSW5mbxIMCgRuYW1lGAEgAigJEi8KBHR5cGUY",
            "AiACKA4yIS5tNnBiLkNvbmR1aXRMb2NrUmVxdWVzdC5Mb2NrVHlwZRIMCgRm",
            "YWlyGAMgAigIEhsKB2xvY2tfaWQYBCACKAsyCi5tNnBiLkd1aWQiPwoTQ29u",
            "ZHVpdERlY2xhcmVMb2NrcxIoCglsb2NrX2luZm8YASADKAsyFS5tNnBiLkNv",
            "bmR1aXRMb2NrSW5mbyIoChhDb25kdWl0UGFydGljaXBhbnRVcGRhdGUSDAoE",
            "YWRkchgBIAIoCSIZChdDb25kdWl0UmVjb21taXRSZXF1ZXN0cyK0BAoOQ29u",
            "ZHVpdE1lc3NhZ2USNQoEdHlwZRgBIAIoDjInLm02cGIuQ29uZHVpdE1lc3Nh",
            "Z2UuQ29uZHVpdE1lc3NhZ2VUeXBlEh4KB21lc3NhZ2UYCiABKAsyDS5tNnBi",
            "Lk1lc3NhZ2USIQoJcm1fc3RhdHVzGBQgASgLMg4ubTZwYi5STVN0YXR1cxIh",
            "CglxdWV1ZV9zaGMYHiABKAsyDi5tNnBiLlF1ZXVlU0hDEiwKD2Ryb3BfZmly",
            "bV9jYWNoZRgoIAEoCzITLm02cGIuRHJvcEZpcm1DYWNoZRI0ChN1cGRhdGVf",
            "ZmlybV9jYXRhbG9nGDIgASgLMhcubTZwYi5VcGRhdGVGaXJtQ2F0YWxvZxIr",
            "Cg5zdHJlYW1fcHVibGlzaBg8IAEoCzITLm02cGIuU3RyZWFtUHVibGlzaBIl",
            "CgtybV9zaHV0ZG93bhhGIAEoCzIQLm02cGIuUk1TaHV0ZG93bhIkCgphbm9u",
            "X3Byb3RvGOgHIAEoCzIPLm02cGIuQW5vblByb3RvIqYBChJDb25kdWl0TWVz",
            "c2FnZVR5cGUSDwoLVkVPX01FU1NBR0UQARINCglSTV9TVEFUVVMQAhINCglR",
            "VUVVRV9TSEMQAxITCg9EUk9QX0ZJUk1fQ0FDSEUQBBIXChNVUERBVEVfRklS",
            "TV9DQVRBTE9HEAUSEgoOU1RSRUFNX1BVQkxJU0gQBhIPCgtSTV9TSFVURE9X",
            "ThAHEg4KCkFOT05fUFJPVE8QZCKmAQoIUk1TdGF0dXMSFAoMYWxsb3dfbG9n",
            "aW5zGAEgAigIEhUKDXNlc3Npb25fY291bnQYAiACKA0SIQoNYm91bmRfcHJv",
            "amVjdBgDIAMoCzIKLm02cGIuR3VpZBIeCgpib3VuZF9maXJtGAQgAygLMgou",
            "bTZwYi5HdWlkEhoKC2JhY2t1cF9tb2RlGAUgASgIOgVmYWxzZRIOCgZybV91",
            "cmwYBiABKAkiMAoIUXVldWVTSEMSJAoDc2hjGAEgAigLMhcubTZwYi5TdHJl",
            "YW1IZWFkQ29tbWFuZCIsCg1Ecm9wRmlybUNhY2hlEhsKB2Zpcm1faWQYASAC",
            "KAsyCi5tNnBiLkd1aWQiYQoRVXBkYXRlRmlybUNhdGFsb2cSGwoHZmlybV9p",
            "ZBgBIAIoCzIKLm02cGIuR3VpZBIvCglmaXJtX2l0ZW0YAiADKAsyHC5tNnBi",
            "LlBlcnNpc3RlbmNlTWFuYWdlckl0ZW0iUwoNU3RyZWFtUHVibGlzaBIbCgdm",
            "aXJtX2lkGAEgAigLMgoubTZwYi5HdWlkEiUKC3N0cmVhbV9pbmZvGAIgAigL",
            "MhAubTZwYi5TdHJlYW1JbmZvIhwKClJNU2h1dGRvd24SDgoGcmVhc29uGAEg",
            "AigJIjQKCUFub25Qcm90bxITCgtwcm90b19jbGFzcxgBIAIoCRISCgpwcm90",
            "b19kYXRhGAIgAigMQjEKEmNvbS5tX3NpeC5wcm90b2J1ZkIKQ29uZHVpdF9w",
            "YkgBwj4MEgpDb25kdWl0X3Bi"));
      // The library calls this delegate after it has built the root FileDescriptor. The registry
      // the delegate returns is used to interpret extensions found in the file's options.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // This assignment must come first, because every following line reads the Descriptor
        // property, which returns this field. Reading it any earlier would throw a
        // NullReferenceException.
        descriptor = root;
        // MessageTypes lists top-level messages in declaration order. Index 0 must therefore be
        // the first declared message, and if the indices were shifted, each class would be bound
        // to another message's descriptor.
        internal__static_m6pb_ConduitTest__Descriptor = Descriptor.MessageTypes[0];
        // Every table pairs a descriptor with property names in field order. ConduitTest has a
        // single field, so its list is just "Text".
        internal__static_m6pb_ConduitTest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitTest, global::lanravan.ConduitTest.Builder>(internal__static_m6pb_ConduitTest__Descriptor,
                new string[] { "Text", });
        internal__static_m6pb_RegisterConduit__Descriptor = Descriptor.MessageTypes[1];
        internal__static_m6pb_RegisterConduit__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.RegisterConduit, global::lanravan.RegisterConduit.Builder>(internal__static_m6pb_RegisterConduit__Descriptor,
                new string[] { "InstanceId", });
        internal__static_m6pb_ConduitRMStatus__Descriptor = Descriptor.MessageTypes[2];
        internal__static_m6pb_ConduitRMStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitRMStatus, global::lanravan.ConduitRMStatus.Builder>(internal__static_m6pb_ConduitRMStatus__Descriptor,
                new string[] { "AllowLogins", "SessionCount", "BoundStream", "BoundFirm", "BackupMode", "RmUrl", });
        internal__static_m6pb_ConduitQueueSHC__Descriptor = Descriptor.MessageTypes[3];
        internal__static_m6pb_ConduitQueueSHC__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitQueueSHC, global::lanravan.ConduitQueueSHC.Builder>(internal__static_m6pb_ConduitQueueSHC__Descriptor,
                new string[] { "Shc", });
        internal__static_m6pb_ConduitDropFirmCache__Descriptor = Descriptor.MessageTypes[4];
        internal__static_m6pb_ConduitDropFirmCache__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitDropFirmCache, global::lanravan.ConduitDropFirmCache.Builder>(internal__static_m6pb_ConduitDropFirmCache__Descriptor,
                new string[] { "FirmId", });
        internal__static_m6pb_ConduitUpdateFirmCatalog__Descriptor = Descriptor.MessageTypes[5];
        internal__static_m6pb_ConduitUpdateFirmCatalog__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitUpdateFirmCatalog, global::lanravan.ConduitUpdateFirmCatalog.Builder>(internal__static_m6pb_ConduitUpdateFirmCatalog__Descriptor,
                new string[] { "FirmId", "FirmItem", });
        internal__static_m6pb_ConduitStreamPublish__Descriptor = Descriptor.MessageTypes[6];
        internal__static_m6pb_ConduitStreamPublish__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitStreamPublish, global::lanravan.ConduitStreamPublish.Builder>(internal__static_m6pb_ConduitStreamPublish__Descriptor,
                new string[] { "FirmId", "StreamInfo", });
        internal__static_m6pb_ConduitRMShutdown__Descriptor = Descriptor.MessageTypes[7];
        internal__static_m6pb_ConduitRMShutdown__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitRMShutdown, global::lanravan.ConduitRMShutdown.Builder>(internal__static_m6pb_ConduitRMShutdown__Descriptor,
                new string[] { "Reason", });
        internal__static_m6pb_ConduitLockRequest__Descriptor = Descriptor.MessageTypes[8];
        internal__static_m6pb_ConduitLockRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitLockRequest, global::lanravan.ConduitLockRequest.Builder>(internal__static_m6pb_ConduitLockRequest__Descriptor,
                new string[] { "Name", "Type", "Fair", "Try", });
        internal__static_m6pb_ConduitLockResponse__Descriptor = Descriptor.MessageTypes[9];
        internal__static_m6pb_ConduitLockResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitLockResponse, global::lanravan.ConduitLockResponse.Builder>(internal__static_m6pb_ConduitLockResponse__Descriptor,
                new string[] { "Acquired", "LockId", });
        internal__static_m6pb_ConduitUnlock__Descriptor = Descriptor.MessageTypes[10];
        internal__static_m6pb_ConduitUnlock__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitUnlock, global::lanravan.ConduitUnlock.Builder>(internal__static_m6pb_ConduitUnlock__Descriptor,
                new string[] { "LockId", });
        internal__static_m6pb_ConduitLockInfo__Descriptor = Descriptor.MessageTypes[11];
        internal__static_m6pb_ConduitLockInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitLockInfo, global::lanravan.ConduitLockInfo.Builder>(internal__static_m6pb_ConduitLockInfo__Descriptor,
                new string[] { "Name", "Type", "Fair", "LockId", });
        internal__static_m6pb_ConduitDeclareLocks__Descriptor = Descriptor.MessageTypes[12];
        internal__static_m6pb_ConduitDeclareLocks__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitDeclareLocks, global::lanravan.ConduitDeclareLocks.Builder>(internal__static_m6pb_ConduitDeclareLocks__Descriptor,
                new string[] { "LockInfo", });
        internal__static_m6pb_ConduitParticipantUpdate__Descriptor = Descriptor.MessageTypes[13];
        internal__static_m6pb_ConduitParticipantUpdate__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitParticipantUpdate, global::lanravan.ConduitParticipantUpdate.Builder>(internal__static_m6pb_ConduitParticipantUpdate__Descriptor,
                new string[] { "Addr", });
        internal__static_m6pb_ConduitRecommitRequests__Descriptor = Descriptor.MessageTypes[14];
        internal__static_m6pb_ConduitRecommitRequests__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitRecommitRequests, global::lanravan.ConduitRecommitRequests.Builder>(internal__static_m6pb_ConduitRecommitRequests__Descriptor,
                new string[] { });
        internal__static_m6pb_ConduitMessage__Descriptor = Descriptor.MessageTypes[15];
        internal__static_m6pb_ConduitMessage__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ConduitMessage, global::lanravan.ConduitMessage.Builder>(internal__static_m6pb_ConduitMessage__Descriptor,
                new string[] { "Type", "Message", "RmStatus", "QueueShc", "DropFirmCache", "UpdateFirmCatalog", "StreamPublish", "RmShutdown", "AnonProto", });
        internal__static_m6pb_RMStatus__Descriptor = Descriptor.MessageTypes[16];
        internal__static_m6pb_RMStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.RMStatus, global::lanravan.RMStatus.Builder>(internal__static_m6pb_RMStatus__Descriptor,
                new string[] { "AllowLogins", "SessionCount", "BoundProject", "BoundFirm", "BackupMode", "RmUrl", });
        internal__static_m6pb_QueueSHC__Descriptor = Descriptor.MessageTypes[17];
        internal__static_m6pb_QueueSHC__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.QueueSHC, global::lanravan.QueueSHC.Builder>(internal__static_m6pb_QueueSHC__Descriptor,
                new string[] { "Shc", });
        internal__static_m6pb_DropFirmCache__Descriptor = Descriptor.MessageTypes[18];
        internal__static_m6pb_DropFirmCache__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.DropFirmCache, global::lanravan.DropFirmCache.Builder>(internal__static_m6pb_DropFirmCache__Descriptor,
                new string[] { "FirmId", });
        internal__static_m6pb_UpdateFirmCatalog__Descriptor = Descriptor.MessageTypes[19];
        internal__static_m6pb_UpdateFirmCatalog__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.UpdateFirmCatalog, global::lanravan.UpdateFirmCatalog.Builder>(internal__static_m6pb_UpdateFirmCatalog__Descriptor,
                new string[] { "FirmId", "FirmItem", });
        internal__static_m6pb_StreamPublish__Descriptor = Descriptor.MessageTypes[20];
        internal__static_m6pb_StreamPublish__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.StreamPublish, global::lanravan.StreamPublish.Builder>(internal__static_m6pb_StreamPublish__Descriptor,
                new string[] { "FirmId", "StreamInfo", });
        internal__static_m6pb_RMShutdown__Descriptor = Descriptor.MessageTypes[21];
        internal__static_m6pb_RMShutdown__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.RMShutdown, global::lanravan.RMShutdown.Builder>(internal__static_m6pb_RMShutdown__Descriptor,
                new string[] { "Reason", });
        // Index 22 is the last, which gives twenty-three message types numbered 0 through 22, and
        // the field declarations at the top must match that count.
        internal__static_m6pb_AnonProto__Descriptor = Descriptor.MessageTypes[22];
        internal__static_m6pb_AnonProto__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.AnonProto, global::lanravan.AnonProto.Builder>(internal__static_m6pb_AnonProto__Descriptor,
                new string[] { "ProtoClass", "ProtoData", });
        // A fresh registry is filled and returned on every call. Because the library calls the
        // assigner once, a single registry is built per process.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // The dependencies' extensions are registered next to this file's own, so options that
        // refer to extensions declared in those files can be resolved. CSharpOptions is registered
        // last because it supplies the C#-specific option extensions.
        global::lanravan.Message_pb.RegisterAllExtensions(registry);
        global::lanravan.Stream_pb.RegisterAllExtensions(registry);
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.PersistenceManagerItem_pb.RegisterAllExtensions(registry);
        pbdc::CSharpOptions.RegisterAllExtensions(registry);
        return registry;
      };
      // The dependency array is evaluated before the call is made, so reading each Descriptor
      // property runs that file's static constructor and hands a fully built FileDescriptor to the
      // linker. If any dependency fails to initialize, this type's initialization fails too, and
      // later uses throw TypeInitializationException.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::lanravan.Message_pb.Descriptor, global::lanravan.Stream_pb.Descriptor, global::lanravan.Guid_pb.Descriptor, global::lanravan.PersistenceManagerItem_pb.Descriptor, pbdc::CSharpOptions.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
