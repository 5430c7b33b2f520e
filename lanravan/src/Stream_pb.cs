/*
 * Builds, once per process, the protocol buffer schema for stream headers, stream information,
 * stream diffs, cancel-diff chains, diff references and cancelled diff sets, and exposes it
 * through the Descriptor property. The static constructor decodes an embedded base64 schema and
 * hands it to the library with the descriptors of the files it imports. A callback then stores the
 * root descriptor and builds one descriptor and one field accessor table per message type into
 * shared static fields. Those fields stay null until the static constructor has finished, so first
 * use of the class must go through it.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  #region Serialization Code

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static partial class Stream_pb {
    #region Extension registration
    /// <summary>
    /// Adds nothing because its body is empty. It is still called from the assigner, so every
    /// schema file registers its extensions into the same registry in the same way.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Each descriptor and accessor-table pair below is assigned only inside the assigner callback
    /// in the static constructor, and is null before then.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_StreamHeadCommand__Descriptor;
    /// <summary>
    /// Pairs the StreamHeadCommand message with its builder, so fields can be read and set by
    /// descriptor rather than through typed properties.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.StreamHeadCommand, global::lanravan.StreamHeadCommand.Builder> internal__static_m6pb_StreamHeadCommand__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_StreamInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.StreamInfo, global::lanravan.StreamInfo.Builder> internal__static_m6pb_StreamInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_StreamDiff__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.StreamDiff, global::lanravan.StreamDiff.Builder> internal__static_m6pb_StreamDiff__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_StreamDiff_CancelDiff__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.StreamDiff_CancelDiff, global::lanravan.StreamDiff_CancelDiff.Builder> internal__static_m6pb_StreamDiff_CancelDiff__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_DiffRef__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.DiffRef, global::lanravan.DiffRef.Builder> internal__static_m6pb_DiffRef__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_CancelledDiffSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.CancelledDiffSet, global::lanravan.CancelledDiffSet.Builder> internal__static_m6pb_CancelledDiffSet__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Backing field for Descriptor, written exactly once, by the first statement of the assigner.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Runs before the first access to any static member of Stream_pb, so Descriptor and the
    /// internal tables are always populated when read from outside.
    /// </summary>
    static Stream_pb() {
      // The decoded bytes are a serialized file descriptor. They are passed unchanged to the
      // library, which parses and links them.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("CgxTdHJlYW0ucHJvdG8SBG02cGIaCkd1aWQucHJvdG8aDkRhdGVUaW1lLnByb3RvGhxQZXJz",
            "aXN0ZW5jZU1hbmFnZXJJdGVtLnByb3RvGiRnb29nbGUvcHJvdG9idWYvY3NoYXJwX29wdGlvbnMucHJvdG8i",
            "0AMKEVN0cmVhbUhlYWRDb21tYW5kEhYKAmlkGAEgAigLMgoubTZwYi5HdWlkEhsKB2Zpcm1faWQYAiACKAsy",
            "Ci5tNnBiLkd1aWQSMAoLc3RyZWFtX3R5cGUYAyACKA4yGy5tNnBiLlN0cmVhbUluZm8uU3RyZWFtVHlwZRId",
            "CglzdHJlYW1faWQYBCACKAsyCi5tNnBiLkd1aWQSEwoLc3RyZWFtX25hbWUYBSABKAkSIAoMZnJvbV92ZXJz",
            "aW9uGAYgASgLMgoubTZwYi5HdWlkEh4KCnRvX3ZlcnNpb24YByABKAsyCi5tNnBiLkd1aWQSHgoKcHVibGlz",
            "aF9pZBgIIAEoCzIKLm02cGIuR3VpZBIqCgRpdGVtGAkgAygLMhwubTZwYi5QZXJzaXN0ZW5jZU1hbmFnZXJJ",
            "dGVtEhMKB3NlcV9udW0YFCABKAU6Ai0xEhYKCm51bV9jaHVua3MYFiABKAU6Ai0xEh4KCnNlc3Npb25faWQY",
            "HiABKAsyCi5tNnBiLkd1aWQSGwoHdXNlcl9pZBgfIAEoCzIKLm02cGIuR3VpZBIoChRkZXBlbmRlbnRfcHVi",
            "bGlzaF9pZBhjIAMoCzIKLm02cGIuR3VpZCKPAwoKU3RyZWFtSW5mbxIWCgJpZBgBIAIoCzIKLm02cGIuR3Vp",
            "ZBIMCgRuYW1lGAIgASgJEikKBHR5cGUYAyACKA4yGy5tNnBiLlN0cmVhbUluZm8uU3RyZWFtVHlwZRIbCgd2",
            "ZXJzaW9uGAogAigLMgoubTZwYi5HdWlkEhUKDXJldmlzaW9uX25hbWUYCyABKAkSHgoKcHVibGlzaF9pZBgM",
            "IAEoCzIKLm02cGIuR3VpZBIkChByZXZpc2lvbl9oaXN0b3J5GA0gAygLMgoubTZwYi5HdWlkEiMKD3B1Ymxp",
            "c2hfaGlzdG9yeRgOIAMoCzIKLm02cGIuR3VpZBIkCgxkYXRlX2NyZWF0ZWQYFCABKAsyDi5tNnBiLkRhdGVU",
            "aW1lEh4KCmNyZWF0ZWRfYnkYFSABKAsyCi5tNnBiLkd1aWQSFwoPY3JlYXRlZF9ieV9uYW1lGBYgASgJIjIK",
            "ClN0cmVhbVR5cGUSCwoHUFJPSkVDVBABEgkKBU1PREVMEAISDAoIRE9DVU1FTlQQAyKHAgoKU3RyZWFtRGlm",
            "ZhI5ChBzdHJlYW1fZGlmZl90eXBlGAEgAigOMh8ubTZwYi5TdHJlYW1EaWZmLlN0cmVhbURpZmZUeXBlEiIK",
            "DnN0cmVhbV9kaWZmX2lkGAIgASgLMgoubTZwYi5HdWlkEjwKF3N0cmVhbV9kaWZmX2NhbmNlbF9kaWZmGAsg",
            "ASgLMhsubTZwYi5TdHJlYW1EaWZmX0NhbmNlbERpZmYSJQoRY2FuY2VsbGVkX3ZlcnNpb24YFSABKAsyCi5t",
            "NnBiLkd1aWQiNQoOU3RyZWFtRGlmZlR5cGUSDwoLQ0FOQ0VMX0RJRkYQARISCg5DQU5DRUxfVkVSU0lPThAC",
            "InAKFVN0cmVhbURpZmZfQ2FuY2VsRGlmZhIbCgRkaWZmGAEgAigLMg0ubTZwYi5EaWZmUmVmEjoKFWNhbmNl",
            "bGxlZF9jYW5jZWxfZGlmZhgCIAEoCzIbLm02cGIuU3RyZWFtRGlmZl9DYW5jZWxEaWZmIm0KB0RpZmZSZWYS",
            "GwoHdmVyc2lvbhgBIAIoCzIKLm02cGIuR3VpZBIUCgxzZXF1ZW5jZV9udW0YAiACKAUSEgoKbGlzdF9pbmRl",
            "eBgDIAIoBRIbCgdkaWZmX2lkGAQgASgLMgoubTZwYi5HdWlkImEKEENhbmNlbGxlZERpZmZTZXQSJQoOY2Fu",
            "Y2VsbGVkX2RpZmYYASADKAsyDS5tNnBiLkRpZmZSZWYSJgoSY2FuY2VsbGVkX3ZlcnNpb25zGAIgAygLMgou",
            "bTZwYi5HdWlkQi8KEmNvbS5tX3NpeC5wcm90b2J1ZkIJU3RyZWFtX3BiSAHCPgsSCVN0cmVhbV9wYg=="));
      // Called by InternalBuildGeneratedFileFrom once the root FileDescriptor exists. It fills the
      // static fields and returns the extension registry used to interpret the descriptor data.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come first: the lines after it read the Descriptor property, which would still
        // return null without this assignment.
        descriptor = root;
        // The indices 0 to 5 select message types by their position in the schema, so the order
        // here must match the order in which the messages are declared.
        internal__static_m6pb_StreamHeadCommand__Descriptor = Descriptor.MessageTypes[0];
        // The names are the C# property names of the message's fields in schema order. The table
        // pairs them with fields by position, so a mismatch would attach accessors to the wrong
        // fields.
        internal__static_m6pb_StreamHeadCommand__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.StreamHeadCommand, global::lanravan.StreamHeadCommand.Builder>(internal__static_m6pb_StreamHeadCommand__Descriptor,
                new string[] { "Id", "FirmId", "StreamType", "StreamId", "StreamName", "FromVersion", "ToVersion", "PublishId", "Item", "SeqNum", "NumChunks", "SessionId", "UserId", "DependentPublishId", });
        // StreamInfo gets eleven names here, for fields such as its revision and publish histories
        // and its creator details.
        internal__static_m6pb_StreamInfo__Descriptor = Descriptor.MessageTypes[1];
        internal__static_m6pb_StreamInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.StreamInfo, global::lanravan.StreamInfo.Builder>(internal__static_m6pb_StreamInfo__Descriptor,
                new string[] { "Id", "Name", "Type", "Version", "RevisionName", "PublishId", "RevisionHistory", "PublishHistory", "DateCreated", "CreatedBy", "CreatedByName", });
        // StreamDiff lists a type, an id, a nested cancel diff and a cancelled version, matching
        // its two kinds of cancellation.
        internal__static_m6pb_StreamDiff__Descriptor = Descriptor.MessageTypes[2];
        internal__static_m6pb_StreamDiff__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.StreamDiff, global::lanravan.StreamDiff.Builder>(internal__static_m6pb_StreamDiff__Descriptor,
                new string[] { "StreamDiffType", "StreamDiffId", "StreamDiffCancelDiff", "CancelledVersion", });
        // StreamDiff_CancelDiff names CancelledCancelDiff, a field of its own type, so
        // cancellations of cancellations can nest.
        internal__static_m6pb_StreamDiff_CancelDiff__Descriptor = Descriptor.MessageTypes[3];
        internal__static_m6pb_StreamDiff_CancelDiff__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.StreamDiff_CancelDiff, global::lanravan.StreamDiff_CancelDiff.Builder>(internal__static_m6pb_StreamDiff_CancelDiff__Descriptor,
                new string[] { "Diff", "CancelledCancelDiff", });
        // DiffRef locates one diff by Version, SequenceNum and ListIndex, with DiffId as a further
        // field.
        internal__static_m6pb_DiffRef__Descriptor = Descriptor.MessageTypes[4];
        internal__static_m6pb_DiffRef__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.DiffRef, global::lanravan.DiffRef.Builder>(internal__static_m6pb_DiffRef__Descriptor,
                new string[] { "Version", "SequenceNum", "ListIndex", "DiffId", });
        internal__static_m6pb_CancelledDiffSet__Descriptor = Descriptor.MessageTypes[5];
        internal__static_m6pb_CancelledDiffSet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.CancelledDiffSet, global::lanravan.CancelledDiffSet.Builder>(internal__static_m6pb_CancelledDiffSet__Descriptor,
                new string[] { "CancelledDiff", "CancelledVersions", });
        // A fresh registry is created on each build. It is filled from this file and from every
        // imported file, so options and extensions defined elsewhere can be recognised in the
        // descriptor data.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // These calls mirror the dependency array passed below. Each imported file contributes its
        // own extensions.
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.DateTime_pb.RegisterAllExtensions(registry);
        global::lanravan.PersistenceManagerItem_pb.RegisterAllExtensions(registry);
        // Registers the C# option extensions so that any C# options in the descriptor data are
        // parsed as known fields.
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        return registry;
      };
      // Touching each dependency's Descriptor property runs that file's static constructor first,
      // so every imported descriptor already exists when this file is linked against them.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData, 
          new pbd::FileDescriptor[] {
            global::lanravan.Guid_pb.Descriptor, global::lanravan.DateTime_pb.Descriptor, global::lanravan.PersistenceManagerItem_pb.Descriptor, global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
  #endregion
}

#endregion Designer generated code
