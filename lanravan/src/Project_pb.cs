/*
 * Builds the protocol buffer file descriptor for four message types, Project, ProjectMetadata,
 * ProjectStructureNode and ProjectCollection, when the class is first used. The static constructor
 * turns an embedded Base64 text into serialized descriptor bytes. It passes them, with the
 * descriptors of the files they depend on, to the library's builder. The builder then calls back
 * into a delegate, which stores the finished file descriptor and fills in a descriptor and a
 * reflection accessor table for each message type. The generated message classes read these
 * internal static fields, so they are valid only after the static constructor has finished.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static class Project_pb {
    #region Static variables
    /// <summary>
    /// Each Descriptor and FieldAccessorTable pair stays null until the assigner delegate in the
    /// static constructor sets it, and is never reassigned after that.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_Project__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.Project, global::lanravan.Project.Builder> internal__static_m6pb_Project__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ProjectMetadata__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectMetadata, global::lanravan.ProjectMetadata.Builder> internal__static_m6pb_ProjectMetadata__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ProjectStructureNode__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectStructureNode, global::lanravan.ProjectStructureNode.Builder> internal__static_m6pb_ProjectStructureNode__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_ProjectCollection__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectCollection, global::lanravan.ProjectCollection.Builder> internal__static_m6pb_ProjectCollection__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Backing field for Descriptor, written once by the assigner delegate.
    /// </summary>
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Empty because this file declares no extensions; the assigner still calls it so the registry
    /// is built the same way as for every other file.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Other generated files pass this value as a dependency when they build their own descriptors,
    /// as this file does with Guid_pb.Descriptor and the rest.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// The runtime runs this once, before the first access to any static member of the class, so
    /// every field above is ready by the time Descriptor is read.
    /// </summary>
    static Project_pb() {
      // The joined text is Base64; decoding it gives the serialized file descriptor bytes that
      // InternalBuildGeneratedFileFrom parses below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1Qcm9qZWN0LnByb3RvEgRtNnBiGgpHdWlkLnByb3RvGg5EYXRlVGltZS5w",
            "cm90bxoSTWFzdGVyUHJlc2V0LnByb3RvGhVDYW1lcmFCb29rbWFya3MucHJv",
            "dG8aEVByb2plY3REaWZmLnByb3RvGhZQcm9qZWN0U0dMaW5rU2V0LnByb3Rv",
            "GgxTdHJlYW0ucHJvdG8aJGdvb2dsZS9wcm90b2J1Zi9jc2hhcnBfb3B0aW9u",
            "cy5wcm90byLVCAoHUHJvamVjdBIWCgJpZBgBIAIoCzIKLm02cGIuR3VpZBIb",
            "Cgd2ZXJzaW9uGAIgAigLMgoubTZwYi5HdWlkEhwKBG5hbWUYAyABKAk6DlVu",
            "bmFtZWRQcm9qZWN0EhUKDXJldmlzaW9uX25hbWUYBCABKAkSJAoMZGF0ZV9j",
            "cmVhdGVkGAggASgLMg4ubTZwYi5EYXRlVGltZRIvChBwcm9qZWN0X21ldGFk",
            "YXRhGAkgASgLMhUubTZwYi5Qcm9qZWN0TWV0YWRhdGESKQoNbWFzdGVyX3By",
            "ZXNldBgLIAMoCzISLm02cGIuTWFzdGVyUHJlc2V0EiMKD2xvb2tfbGlicmFy",
            "eV9pZBgMIAEoCzIKLm02cGIuR3VpZBIfCgtzZXF1ZW5jZV9pZBgNIAMoCzIK",
            "Lm02cGIuR3VpZBIvChBjYW1lcmFfYm9va21hcmtzGA4gASgLMhUubTZwYi5D",
            "YW1lcmFCb29rbWFya3MSHgoKY3JlYXRlZF9ieRgPIAEoCzIKLm02cGIuR3Vp",
            "ZBIgCgxwcm94eV9zZXRfaWQYECADKAsyCi5tNnBiLkd1aWQSHgoWY3JlYXRl",
            "ZF9ieV9uYW1lX3N0cmluZxgRIAEoCRIVCg1wbmdfdGh1bWJuYWlsGBIgASgM",
            "EjMKE3Byb2plY3Rfc2dfbGlua19zZXQYHiABKAsyFi5tNnBiLlByb2plY3RT",
            "R0xpbmtTZXQSJAoQcHJldmlvdXNfdmVyc2lvbhg0IAEoCzIKLm02cGIuR3Vp",
            "ZBIeCgpwdWJsaXNoX2lkGDUgASgLMgoubTZwYi5HdWlkEhkKEW51bV9wcm9q",
            "ZWN0X2RpZmZzGDwgASgFEjoKFnByb2plY3Rfc3RydWN0dXJlX25vZGUYWyAB",
            "KAsyGi5tNnBiLlByb2plY3RTdHJ1Y3R1cmVOb2RlEiQKEHByb2plY3RfZ3Jv",
            "dXBfaWQYXCABKAsyCi5tNnBiLkd1aWQSKQoVcHJvamVjdF9ncm91cF92ZXJz",
            "aW9uGF0gASgLMgoubTZwYi5HdWlkEjIKEmNhbmNlbGxlZF9kaWZmX3NldBhk",
            "IAEoCzIWLm02cGIuQ2FuY2VsbGVkRGlmZlNldBItChlERVBSRUNBVEVEX3Nj",
            "ZW5lX2dyYXBoX2lkGAUgASgLMgoubTZwYi5HdWlkEjIKHkRFUFJFQ0FURURf",
            "c2NlbmVfZ3JhcGhfdmVyc2lvbhgGIAEoCzIKLm02cGIuR3VpZBIvChdERVBS",
            "RUNBVEVEX2RhdGVfY3JlYXRlZBgHIAEoCzIOLm02cGIuRGF0ZVRpbWUSIgoU",
            "REVQUkVDQVRFRF9yZWFkX29ubHkYCiABKAg6BHRydWUSLwobREVQUkVDQVRF",
            "RF9yZXZpc2lvbl9oaXN0b3J5GDIgAygLMgoubTZwYi5HdWlkEi4KGkRFUFJF",
            "Q0FURURfcHVibGlzaF9oaXN0b3J5GDMgAygLMgoubTZwYi5HdWlkIh8KD1By",
            "b2plY3RNZXRhZGF0YRIMCgRub3RlGAEgAygJIoYBChRQcm9qZWN0U3RydWN0",
            "dXJlTm9kZRIeCgpwcm9qZWN0X2lkGAEgAigLMgoubTZwYi5HdWlkEiMKD3By",
            "b2plY3RfdmVyc2lvbhgCIAIoCzIKLm02cGIuR3VpZBIpCgVjaGlsZBgUIAMo",
            "CzIaLm02cGIuUHJvamVjdFN0cnVjdHVyZU5vZGUiMwoRUHJvamVjdENvbGxl",
            "Y3Rpb24SHgoHcHJvamVjdBgBIAMoCzINLm02cGIuUHJvamVjdEIvChJjb20u",
            "bV9zaXgucHJvdG9idWZCClByb2plY3RfcGLCPgwSClByb2plY3RfcGI="));
      // The library calls this after it has built and linked the FileDescriptor from the bytes;
      // the registry it returns is used to resolve extensions and options.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // MessageTypes lists messages in the order they are declared in the descriptor, so indexes
        // 0 to 3 map to Project, ProjectMetadata, ProjectStructureNode and ProjectCollection.
        // Reordering the messages in the descriptor would require changing these indexes.
        internal__static_m6pb_Project__Descriptor = Descriptor.MessageTypes[0];
        // The property names are matched to descriptor fields by position, so the array must list
        // one name per field in descriptor order. For Project that is 28 names, from Id through
        // DEPRECATEDPublishHistory.
        internal__static_m6pb_Project__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.Project, global::lanravan.Project.Builder>(internal__static_m6pb_Project__Descriptor,
                new string[] { "Id", "Version", "Name", "RevisionName", "DateCreated", "ProjectMetadata", "MasterPreset", "LookLibraryId", "SequenceId", "CameraBookmarks", "CreatedBy", "ProxySetId", "CreatedByNameString", "PngThumbnail", "ProjectSgLinkSet", "PreviousVersion", "PublishId", "NumProjectDiffs", "ProjectStructureNode", "ProjectGroupId", "ProjectGroupVersion", "CancelledDiffSet", "DEPRECATEDSceneGraphId", "DEPRECATEDSceneGraphVersion", "DEPRECATEDDateCreated", "DEPRECATEDReadOnly", "DEPRECATEDRevisionHistory", "DEPRECATEDPublishHistory", });
        internal__static_m6pb_ProjectMetadata__Descriptor = Descriptor.MessageTypes[1];
        internal__static_m6pb_ProjectMetadata__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectMetadata, global::lanravan.ProjectMetadata.Builder>(internal__static_m6pb_ProjectMetadata__Descriptor,
                new string[] { "Note", });
        internal__static_m6pb_ProjectStructureNode__Descriptor = Descriptor.MessageTypes[2];
        internal__static_m6pb_ProjectStructureNode__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectStructureNode, global::lanravan.ProjectStructureNode.Builder>(internal__static_m6pb_ProjectStructureNode__Descriptor,
                new string[] { "ProjectId", "ProjectVersion", "Child", });
        internal__static_m6pb_ProjectCollection__Descriptor = Descriptor.MessageTypes[3];
        internal__static_m6pb_ProjectCollection__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectCollection, global::lanravan.ProjectCollection.Builder>(internal__static_m6pb_ProjectCollection__Descriptor,
                new string[] { "Project", });
        // The registry gathers extensions from this file, from each dependency and from the C#
        // options file, so options declared through those extensions can be read when the
        // descriptor is resolved.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        lanravan.Guid_pb.RegisterAllExtensions(registry);
        lanravan.DateTime_pb.RegisterAllExtensions(registry);
        lanravan.MasterPreset_pb.RegisterAllExtensions(registry);
        lanravan.CameraBookmarks_pb.RegisterAllExtensions(registry);
        lanravan.ProjectDiff_pb.RegisterAllExtensions(registry);
        lanravan.ProjectSGLinkSet_pb.RegisterAllExtensions(registry);
        lanravan.Stream_pb.RegisterAllExtensions(registry);
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each dependency's Descriptor property runs that class's static constructor first,
      // so the dependencies are built before this file. The array order must match the order in
      // which the descriptor bytes list their imports.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          lanravan.Guid_pb.Descriptor, lanravan.DateTime_pb.Descriptor, lanravan.MasterPreset_pb.Descriptor, lanravan.CameraBookmarks_pb.Descriptor, lanravan.ProjectDiff_pb.Descriptor, lanravan.ProjectSGLinkSet_pb.Descriptor, lanravan.Stream_pb.Descriptor, global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
