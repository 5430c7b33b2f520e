/*
 * Builds the protocol buffer file descriptor for five message types (Measurement, MeasureTreeNode,
 * MeasureTreeNode_Snapshot, ProjectDiff_Logic, Logic_Snapshot) once per process, then publishes a
 * message descriptor and a field accessor table for each type. The static constructor decodes the
 * embedded descriptor bytes and passes them to the library with the descriptors of seven
 * dependency files. The library then calls back an assigner delegate. The assigner stores the root
 * descriptor, picks each message type by index and builds an accessor table from a property-name
 * list. It returns an extension registry filled by this class's RegisterAllExtensions and by each
 * dependency's.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static class ProjectDiff_Logic_pb {
    #region Static variables
    /// <summary>
    /// These descriptor and accessor-table fields stay null until the assigner delegate runs inside
    /// the static constructor. They are internal so that the message classes in the same assembly
    /// can read them.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_Measurement__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Measurement, global::lanravan.Measurement.Builder> internal__static_m6pb_Measurement__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_MeasureTreeNode__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.MeasureTreeNode, global::lanravan.MeasureTreeNode.Builder> internal__static_m6pb_MeasureTreeNode__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_MeasureTreeNode_Snapshot__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.MeasureTreeNode_Snapshot, global::lanravan.MeasureTreeNode_Snapshot.Builder> internal__static_m6pb_MeasureTreeNode_Snapshot__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ProjectDiff_Logic__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectDiff_Logic, global::lanravan.ProjectDiff_Logic.Builder> internal__static_m6pb_ProjectDiff_Logic__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_Logic_Snapshot__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Logic_Snapshot, global::lanravan.Logic_Snapshot.Builder> internal__static_m6pb_Logic_Snapshot__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Leaves the registry unchanged. The assigner below still calls it alongside the dependencies'
    /// versions, so every file is registered the same way.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Assigned only inside the assigner delegate, with the root descriptor the library has built.
    /// It is null until then.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Reading this property runs the static constructor first, so callers always see the built
    /// descriptor. Other descriptor classes read this property the same way this class reads its
    /// dependencies' Descriptor properties.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static ProjectDiff_Logic_pb() {
      // The decoded bytes are the serialized file descriptor. If they change, the message-type
      // indices and the field-name lists in the assigner must still line up with them, or building
      // the descriptor or the accessor tables fails at type initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChdQcm9qZWN0RGlmZl9Mb2dpYy5wcm90bxIEbTZwYhoXQ2xhc2hEZXRlY3Rv" + 
          "clJ1bGUucHJvdG8aIkNsYXNoRGV0ZWN0b3JSdWxlU2V0VHJlZU5vZGUucHJv" + 
          "dG8aIENsYXNoRGV0ZWN0b3JJc3N1ZVRyZWVOb2RlLnByb3RvGiRnb29nbGUv" + 
          "cHJvdG9idWYvY3NoYXJwX29wdGlvbnMucHJvdG8aCkd1aWQucHJvdG8aDVZl" + 
          "Y3RvcjMucHJvdG8aFENhbWVyYVNldHRpbmdzLnByb3RvIqoHCgtNZWFzdXJl" + 
          "bWVudBIWCgJpZBgBIAIoCzIKLm02cGIuR3VpZBIkCgRtb2RlGAIgAigOMhYu" + 
          "bTZwYi5NZWFzdXJlbWVudC5Nb2RlEiYKBXVuaXRzGAMgAigOMhcubTZwYi5N" + 
          "ZWFzdXJlbWVudC5Vbml0cxIoCgZmb3JtYXQYBCACKA4yGC5tNnBiLk1lYXN1" + 
          "cmVtZW50LkZvcm1hdBIRCglwcmVjaXNpb24YBSACKAUSHAoFcG9pbnQYBiAD" + 
          "KAsyDS5tNnBiLlZlY3RvcjMSIwoPcG9pbnRfb2JqZWN0X2lkGAcgAygLMgou" + 
          "bTZwYi5HdWlkEioKCnBvaW50X3NuYXAYCCADKA4yFi5tNnBiLk1lYXN1cmVt" + 
          "ZW50LlNuYXASIgoacG9pbnRfdmVydGV4X29yX2ZhY2VfaW5kZXgYCSADKAUS" + 
          "LQoPY2FtZXJhX3NldHRpbmdzGAogASgLMhQubTZwYi5DYW1lcmFTZXR0aW5n" + 
          "cxIoCgZzdGF0dXMYCyABKA4yGC5tNnBiLk1lYXN1cmVtZW50LlN0YXR1cxIc" + 
          "ChRwb2ludF9iYXJ5Y2VudHJpY191dhgMIAMoASJMCgRNb2RlEhIKDlBvaW50" + 
          "X3RvX1BvaW50EAESDgoKQ29udGludW91cxACEggKBEFyZWEQAxIJCgVBbmds" + 
          "ZRAEEgsKB1Nwb3RfSUQQBSJiCgZGb3JtYXQSCwoHRGVjaW1hbBABEg4KCkZy" + 
          "YWN0aW9uYWwQAhIRCg1BcmNoaXRlY3R1cmFsEAMSEwoPRGVjaW1hbF9EZWdy" + 
          "ZWVzEAQSEwoPRGVncmVlc19NaW5fU2VjEAUimwEKBVVuaXRzEgoKBkluY2hl" + 
          "cxABEggKBEZlZXQQAhIJCgVZYXJkcxADEgkKBU1pbGVzEAQSCQoFQWNyZXMQ" + 
          "BRIPCgtNaWxsaW1ldGVycxAGEgoKBk1ldGVycxAHEgwKCEhlY3RhcmVzEAgS" + 
          "DgoKS2lsb21ldGVycxAJEgsKB0RlZ3JlZXMQChITCg9GZWV0X2FuZF9JbmNo" + 
          "ZXMQCyJCCgRTbmFwEgoKBk9iamVjdBABEggKBEZhY2UQAhIKCgZWZXJ0ZXgQ" + 
          "AxIMCghNaWRwb2ludBAEEgoKBkNlbnRlchAFIloKBlN0YXR1cxIWChJWQUxJ" + 
          "RF9PQkpFQ1RTX1NBTUUQARIbChdJTlZBTElEX09CSkVDVFNfQ0hBTkdFRBAC" + 
          "EhsKF0lOVkFMSURfT0JKRUNUU19NSVNTSU5HEAMiygEKD01lYXN1cmVUcmVl" + 
          "Tm9kZRIWCgJpZBgBIAIoCzIKLm02cGIuR3VpZBIoCgR0eXBlGAIgAigOMhou" + 
          "bTZwYi5NZWFzdXJlVHJlZU5vZGUuVHlwZRIMCgRuYW1lGAMgAigJEhoKBnBh" + 
          "cmVudBgEIAIoCzIKLm02cGIuR3VpZBImCgttZWFzdXJlbWVudBgFIAEoCzIR" + 
          "Lm02cGIuTWVhc3VyZW1lbnQiIwoEVHlwZRIPCgtNRUFTVVJFTUVOVBABEgoK" + 
          "BkZPTERFUhACIm4KGE1lYXN1cmVUcmVlTm9kZV9TbmFwc2hvdBIjCgRub2Rl" + 
          "GAEgASgLMhUubTZwYi5NZWFzdXJlVHJlZU5vZGUSLQoFY2hpbGQYAiADKAsy" + 
          "Hi5tNnBiLk1lYXN1cmVUcmVlTm9kZV9TbmFwc2hvdCLGCAoRUHJvamVjdERp" + 
          "ZmZfTG9naWMSMwoJZGlmZl90eXBlGAEgAigOMiAubTZwYi5Qcm9qZWN0RGlm" + 
          "Zl9Mb2dpYy5EaWZmVHlwZRIbCgdub2RlX2lkGAIgAygLMgoubTZwYi5HdWlk" + 
          "EhcKD29sZF9zdGF0dXNfZW51bRgDIAMoBRIXCg9uZXdfc3RhdHVzX2VudW0Y" + 
          "BCABKAUSEQoJb2xkX3NwaWlkGAUgAygJEhEKCW5ld19zcGlpZBgGIAMoCRIl" + 
          "CgRydWxlGAsgASgLMhcubTZwYi5DbGFzaERldGVjdG9yUnVsZRIuCg1vcmln" + 
          "aW5hbF9ydWxlGAwgASgLMhcubTZwYi5DbGFzaERldGVjdG9yUnVsZRI4Cgxy" + 
          "dWxlc2V0X25vZGUYDyABKAsyIi5tNnBiLkNsYXNoRGV0ZWN0b3JSdWxlU2V0" + 
          "VHJlZU5vZGUSQQoVb3JpZ2luYWxfcnVsZXNldF9ub2RlGBAgASgLMiIubTZw" + 
          "Yi5DbGFzaERldGVjdG9yUnVsZVNldFRyZWVOb2RlEjMKCWFkZF9pc3N1ZRgS" + 
          "IAMoCzIgLm02cGIuQ2xhc2hEZXRlY3Rvcklzc3VlVHJlZU5vZGUSNAoKaXNz" + 
          "dWVfbm9kZRgTIAEoCzIgLm02cGIuQ2xhc2hEZXRlY3Rvcklzc3VlVHJlZU5v" + 
          "ZGUSPQoTb3JpZ2luYWxfaXNzdWVfbm9kZRgUIAEoCzIgLm02cGIuQ2xhc2hE" + 
          "ZXRlY3Rvcklzc3VlVHJlZU5vZGUSKwoMbWVhc3VyZV9ub2RlGBUgASgLMhUu" + 
          "bTZwYi5NZWFzdXJlVHJlZU5vZGUSNAoVb3JpZ2luYWxfbWVhc3VyZV9ub2Rl" + 
          "GBYgASgLMhUubTZwYi5NZWFzdXJlVHJlZU5vZGUSLgoaYWRkX21lYXN1cmVt" + 
          "ZW50c19wYXJlbnRfaWQYFyABKAsyCi5tNnBiLkd1aWQSKgoPYWRkX21lYXN1" + 
          "cmVtZW50GBggAygLMhEubTZwYi5NZWFzdXJlbWVudCLJAgoIRGlmZlR5cGUS" + 
          "DAoIQUREX1JVTEUQARIPCgtSRU1PVkVfUlVMRRACEg8KC1VQREFURV9SVUxF" + 
          "EAMSDwoLQUREX1JVTEVTRVQQBBISCg5SRU1PVkVfUlVMRVNFVBAFEhIKDlVQ" + 
          "REFURV9SVUxFU0VUEAYSEgoOQUREX0lTU1VFX05PREUQBxIVChFSRU1PVkVf" + 
          "SVNTVUVfTk9ERRAIEhUKEVVQREFURV9JU1NVRV9OT0RFEAkSEQoNQ0hBTkdF" + 
          "X1NUQVRVUxAKEhQKEEFERF9NRUFTVVJFX05PREUQCxIXChNSRU1PVkVfTUVB" + 
          "U1VSRV9OT0RFEAwSFwoTVVBEQVRFX01FQVNVUkVfTk9ERRANEhQKEEFERF9N" + 
          "RUFTVVJFTUVOVFMQDhIRCg1DSEFOR0VfU1BJSURTEA8SDgoKQUREX0lTU1VF" + 
          "UxAQIvMBCg5Mb2dpY19TbmFwc2hvdBI3Cg1ydWxlX3NuYXBzaG90GAEgASgL" + 
          "MiAubTZwYi5DbGFzaERldGVjdG9yUnVsZV9TbmFwc2hvdBI4ChBydWxlc2V0" + 
          "X3NuYXBzaG90GAIgASgLMh4ubTZwYi5SdWxlU2V0VHJlZU5vZGVfU25hcHNo" + 
          "b3QSNAoOaXNzdWVfc25hcHNob3QYAyABKAsyHC5tNnBiLklzc3VlVHJlZU5v" + 
          "ZGVfU25hcHNob3QSOAoQbWVhc3VyZV9zbmFwc2hvdBgEIAEoCzIeLm02cGIu" + 
          "TWVhc3VyZVRyZWVOb2RlX1NuYXBzaG90QkUKEmNvbS5tX3NpeC5wcm90b2J1" + 
          "ZkIUUHJvamVjdERpZmZfTG9naWNfcGJIAcI+FhIUUHJvamVjdERpZmZfTG9n" + 
          "aWNfcGI=");
      // The library invokes this after it has parsed the bytes and linked them with the dependency
      // descriptors. The registry this delegate returns goes back to the library.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // This assignment must come first: the following lines read the Descriptor property, which
        // returns this field. If the order were swapped, they would dereference null.
        descriptor = root;
        // MessageTypes lists the message types in the order the descriptor declares them. Index 0
        // is Measurement, and indices 1 to 4 follow the same order as the fields above.
        internal__static_m6pb_Measurement__Descriptor = Descriptor.MessageTypes[0];
        // The twelve names are matched by position to Measurement's fields, so their order and
        // count must follow the descriptor. For example, "Id" pairs with the first field and
        // "PointBarycentricUv" with the twelfth.
        internal__static_m6pb_Measurement__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Measurement, global::lanravan.Measurement.Builder>(internal__static_m6pb_Measurement__Descriptor,
                new string[] { "Id", "Mode", "Units", "Format", "Precision", "Point", "PointObjectId", "PointSnap", "PointVertexOrFaceIndex", "CameraSettings", "Status", "PointBarycentricUv", });
        // MeasureTreeNode takes index 1, and its five names pair with its fields in order.
        internal__static_m6pb_MeasureTreeNode__Descriptor = Descriptor.MessageTypes[1];
        internal__static_m6pb_MeasureTreeNode__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.MeasureTreeNode, global::lanravan.MeasureTreeNode.Builder>(internal__static_m6pb_MeasureTreeNode__Descriptor,
                new string[] { "Id", "Type", "Name", "Parent", "Measurement", });
        // The snapshot type has two fields: Node and Child.
        internal__static_m6pb_MeasureTreeNode_Snapshot__Descriptor = Descriptor.MessageTypes[2];
        internal__static_m6pb_MeasureTreeNode_Snapshot__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.MeasureTreeNode_Snapshot, global::lanravan.MeasureTreeNode_Snapshot.Builder>(internal__static_m6pb_MeasureTreeNode_Snapshot__Descriptor,
                new string[] { "Node", "Child", });
        // ProjectDiff_Logic has the longest list, seventeen names from DiffType to AddMeasurement.
        // Inserting or reordering a field in the descriptor without updating this list would pair
        // accessors with the wrong fields.
        internal__static_m6pb_ProjectDiff_Logic__Descriptor = Descriptor.MessageTypes[3];
        internal__static_m6pb_ProjectDiff_Logic__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectDiff_Logic, global::lanravan.ProjectDiff_Logic.Builder>(internal__static_m6pb_ProjectDiff_Logic__Descriptor,
                new string[] { "DiffType", "NodeId", "OldStatusEnum", "NewStatusEnum", "OldSpiid", "NewSpiid", "Rule", "OriginalRule", "RulesetNode", "OriginalRulesetNode", "AddIssue", "IssueNode", "OriginalIssueNode", "MeasureNode", "OriginalMeasureNode", "AddMeasurementsParentId", "AddMeasurement", });
        // Logic_Snapshot is the last type, at index 4, with four snapshot names. A sixth type
        // would need its own index and table here.
        internal__static_m6pb_Logic_Snapshot__Descriptor = Descriptor.MessageTypes[4];
        internal__static_m6pb_Logic_Snapshot__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Logic_Snapshot, global::lanravan.Logic_Snapshot.Builder>(internal__static_m6pb_Logic_Snapshot__Descriptor,
                new string[] { "RuleSnapshot", "RulesetSnapshot", "IssueSnapshot", "MeasureSnapshot", });
        // A new registry is created on each call of the delegate. It starts empty and is filled
        // only by the calls that follow.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        // Registers this class's extensions first. The call currently adds nothing.
        RegisterAllExtensions(registry);
        // The dependency registrations follow the same order as the dependency array passed to the
        // build call below. Each call reads its class, which runs that class's static constructor
        // if it has not run yet.
        global::lanravan.ClashDetectorRule_pb.RegisterAllExtensions(registry);
        global::lanravan.ClashDetectorRuleSetTreeNode_pb.RegisterAllExtensions(registry);
        global::lanravan.ClashDetectorIssueTreeNode_pb.RegisterAllExtensions(registry);
        // This entry comes from the protocol buffers library's C# options rather than from this
        // namespace. Registering it lets the library recognize those option extensions.
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.Vector3_pb.RegisterAllExtensions(registry);
        global::lanravan.CameraSettings_pb.RegisterAllExtensions(registry);
        // The library receives this registry once the message types and accessor tables above are
        // in place.
        return registry;
      };
      // Reading each dependency's Descriptor here builds those files before this one. The library
      // checks the array against the dependencies recorded in the bytes, so adding, removing or
      // reordering entries must match them. The assigner is called from within this call, so when
      // the static constructor returns, every static field above is set.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::lanravan.ClashDetectorRule_pb.Descriptor, global::lanravan.ClashDetectorRuleSetTreeNode_pb.Descriptor, global::lanravan.ClashDetectorIssueTreeNode_pb.Descriptor, global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, global::lanravan.Guid_pb.Descriptor, global::lanravan.Vector3_pb.Descriptor, global::lanravan.CameraSettings_pb.Descriptor, 
          }, assigner);
    }
    #endregion

  }
  #endregion
  
}

#endregion Designer generated code
