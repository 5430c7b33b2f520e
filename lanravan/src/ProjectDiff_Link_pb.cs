/*
 * Builds, once per process, the protobuf descriptors for the link-change messages and binds each
 * message class to its reflection accessors. The static constructor decodes an embedded serialized
 * file descriptor and hands it to the library together with the descriptors of the files it
 * depends on. The library then calls back into an assigner delegate, which fills the paired
 * descriptor and accessor-table fields below in message order. Message and builder classes read
 * those static fields, so nothing here may be touched before the static constructor has run. The
 * runtime guarantees that ordering.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace lanravan {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static partial class ProjectDiff_Link_pb {
    #region Static variables
    /// <summary>
    /// Each message type has two static fields: its descriptor and a table that maps descriptor
    /// fields to C# properties. Both stay null until the assigner runs inside the static
    /// constructor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_ProjectDiff_Link__Descriptor;
    /// <summary>
    /// Used by the ProjectDiff_Link message and builder for reflection-based field access. It binds
    /// DiffType plus one property per kind of change.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectDiff_Link, global::lanravan.ProjectDiff_Link.Builder> internal__static_m6pb_ProjectDiff_Link__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_AddLink__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_AddLink, global::lanravan.PD_AddLink.Builder> internal__static_m6pb_PD_AddLink__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_RemoveLink__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_RemoveLink, global::lanravan.PD_RemoveLink.Builder> internal__static_m6pb_PD_RemoveLink__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_UpdateLink__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_UpdateLink, global::lanravan.PD_UpdateLink.Builder> internal__static_m6pb_PD_UpdateLink__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_MoveLink__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_MoveLink, global::lanravan.PD_MoveLink.Builder> internal__static_m6pb_PD_MoveLink__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_RenameLinkGroup__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_RenameLinkGroup, global::lanravan.PD_RenameLinkGroup.Builder> internal__static_m6pb_PD_RenameLinkGroup__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_MoveLinkGroup__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_MoveLinkGroup, global::lanravan.PD_MoveLinkGroup.Builder> internal__static_m6pb_PD_MoveLinkGroup__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_RemoveLinkGroup__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_RemoveLinkGroup, global::lanravan.PD_RemoveLinkGroup.Builder> internal__static_m6pb_PD_RemoveLinkGroup__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_AddLinkGroup__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_AddLinkGroup, global::lanravan.PD_AddLinkGroup.Builder> internal__static_m6pb_PD_AddLinkGroup__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_UpdateLinkGroupInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_UpdateLinkGroupInfo, global::lanravan.PD_UpdateLinkGroupInfo.Builder> internal__static_m6pb_PD_UpdateLinkGroupInfo__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Holds the root file descriptor. The assigner stores it during construction, and the
    /// Descriptor property returns it.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Adds nothing to the registry, because no extensions are declared here. Dependent files can
    /// still call it the same way they call every other file's version.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Accessing this from another type triggers the static constructor first, so callers always
    /// see the assigned descriptor.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Two steps happen in order: the embedded descriptor bytes are decoded, then the file
    /// descriptor is built and cross-linked. Any failure, such as a malformed payload or a
    /// dependency that does not resolve, surfaces as a type initializer exception on first use of
    /// this class.
    /// </summary>
    static ProjectDiff_Link_pb() {
      // The Base64 text is split into chunks and joined with string.Concat before decoding. The
      // chunk boundaries carry no meaning; only the joined string is valid Base64.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZQcm9qZWN0RGlmZl9MaW5rLnByb3RvEgRtNnBiGgpHdWlkLnByb3RvGgxNYX",
            "RyaXgucHJvdG8aDVZlY3RvcjMucHJvdG8aFlByb2plY3RTR0xpbmtTZXQucHJv",
            "dG8aJGdvb2dsZS9wcm90b2J1Zi9jc2hhcnBfb3B0aW9ucy5wcm90byKrBQoQUH",
            "JvamVjdERpZmZfTGluaxIyCglkaWZmX3R5cGUYASACKA4yHy5tNnBiLlByb2pl",
            "Y3REaWZmX0xpbmsuRGlmZlR5cGUSIgoIYWRkX2xpbmsYCyABKAsyEC5tNnBiLl",
            "BEX0FkZExpbmsSKAoLcmVtb3ZlX2xpbmsYDCABKAsyEy5tNnBiLlBEX1JlbW92",
            "ZUxpbmsSKAoLdXBkYXRlX2xpbmsYDSABKAsyEy5tNnBiLlBEX1VwZGF0ZUxpbm",
            "sSJAoJbW92ZV9saW5rGA4gASgLMhEubTZwYi5QRF9Nb3ZlTGluaxIzChFyZW5h",
            "bWVfbGlua19ncm91cBgPIAEoCzIYLm02cGIuUERfUmVuYW1lTGlua0dyb3VwEi",
            "8KD21vdmVfbGlua19ncm91cBgQIAEoCzIWLm02cGIuUERfTW92ZUxpbmtHcm91",
            "cBIzChFyZW1vdmVfbGlua19ncm91cBgRIAEoCzIYLm02cGIuUERfUmVtb3ZlTG",
            "lua0dyb3VwEi0KDmFkZF9saW5rX2dyb3VwGBIgASgLMhUubTZwYi5QRF9BZGRM",
            "aW5rR3JvdXASPAoWdXBkYXRlX2xpbmtfZ3JvdXBfaW5mbxgTIAEoCzIcLm02cG",
            "IuUERfVXBkYXRlTGlua0dyb3VwSW5mbyK8AQoIRGlmZlR5cGUSDAoIQUREX0xJ",
            "TksQARIPCgtSRU1PVkVfTElOSxACEg8KC1VQREFURV9MSU5LEAMSDQoJTU9WRV",
            "9MSU5LEAQSFQoRUkVOQU1FX0xJTktfR1JPVVAQBRITCg9NT1ZFX0xJTktfR1JP",
            "VVAQBhIVChFSRU1PVkVfTElOS19HUk9VUBAHEhIKDkFERF9MSU5LX0dST1VQEA",
            "gSGgoWVVBEQVRFX0xJTktfR1JPVVBfSU5GTxAJIlwKClBEX0FkZExpbmsSIQoE",
            "bGluaxgBIAIoCzITLm02cGIuUHJvamVjdFNHTGluaxIYCgRwYXRoGAIgAygLMg",
            "oubTZwYi5HdWlkEhEKCW5hbWVfcGF0aBgDIAMoCSJQCg1QRF9SZW1vdmVMaW5r",
            "EhwKCGdyb3VwX2lkGAEgAigLMgoubTZwYi5HdWlkEiEKBGxpbmsYAiACKAsyEy",
            "5tNnBiLlByb2plY3RTR0xpbmsiWgoNUERfVXBkYXRlTGluaxIhCgRsaW5rGAEg",
            "AigLMhMubTZwYi5Qcm9qZWN0U0dMaW5rEiYKCXVuZG9fbGluaxgCIAIoCzITLm",
            "02cGIuUHJvamVjdFNHTGluayKIAQoLUERfTW92ZUxpbmsSHAoIZ3JvdXBfaWQY",
            "ASACKAsyCi5tNnBiLkd1aWQSIgoOc2NlbmVfZ3JhcGhfaWQYAiACKAsyCi5tNn",
            "BiLkd1aWQSHgoKcGF0aF9hZnRlchgDIAMoCzIKLm02cGIuR3VpZBIXCg9uYW1l",
            "X3BhdGhfYWZ0ZXIYBCADKAkiUwoSUERfUmVuYW1lTGlua0dyb3VwEhwKCGdyb3",
            "VwX2lkGAEgAigLMgoubTZwYi5HdWlkEgwKBG5hbWUYAiACKAkSEQoJdW5kb19u",
            "YW1lGAMgAigJIo4BChBQRF9Nb3ZlTGlua0dyb3VwEiMKD3BhcmVudF9ncm91cF9",
            "pZBgBIAIoCzIKLm02cGIuR3VpZBIcCghncm91cF9pZBgCIAIoCzIKLm02cGIuR3",
            "VpZBIeCgpwYXRoX2FmdGVyGAMgAygLMgoubTZwYi5HdWlkEhcKD25hbWVfcGF0aF",
            "9hZnRlchgEIAMoCSJjChJQRF9SZW1vdmVMaW5rR3JvdXASIwoPcGFyZW50X2dyb3",
            "VwX2lkGAEgAigLMgoubTZwYi5HdWlkEigKCGxpbmtfc2V0GAIgAigLMhYubTZwYi",
            "5Qcm9qZWN0U0dMaW5rU2V0ImgKD1BEX0FkZExpbmtHcm91cBIYCgRwYXRoGAEgAy",
            "gLMgoubTZwYi5HdWlkEhEKCW5hbWVfcGF0aBgCIAMoCRIoCghsaW5rX3NldBgDIA",
            "IoCzIWLm02cGIuUHJvamVjdFNHTGlua1NldCKTAQoWUERfVXBkYXRlTGlua0dyb3",
            "VwSW5mbxIcCghncm91cF9pZBgBIAIoCzIKLm02cGIuR3VpZBIqCgpncm91cF9pbm",
            "ZvGAIgAigLMhYubTZwYi5Qcm9qZWN0U0dMaW5rU2V0Ei8KD3VuZG9fZ3JvdXBfaW",
            "5mbxgDIAIoCzIWLm02cGIuUHJvamVjdFNHTGlua1NldEJDChJjb20ubV9zaXgucH",
            "JvdG9idWZCE1Byb2plY3REaWZmX0xpbmtfcGJIAcI+FRITUHJvamVjdERpZmZfTG",
            "lua19wYg=="));
      // The library invokes this callback after building the root descriptor. The callback wires
      // up the static fields and returns the registry used to resolve custom options in the
      // serialized descriptor.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // This assignment must come first. The following lines read MessageTypes through the
        // Descriptor property, which would still be null without it.
        descriptor = root;
        // Each index must match the position of the message in the serialized descriptor. For
        // example, index 0 is ProjectDiff_Link and index 3 is PD_UpdateLink. Swapping two indices
        // would bind a class to another message's fields.
        internal__static_m6pb_ProjectDiff_Link__Descriptor = Descriptor.MessageTypes[0];
        // The string array lists property names in the same order as the descriptor's fields. The
        // table pairs field i with name i, so a missing or misordered name breaks reflection
        // access for that field.
        internal__static_m6pb_ProjectDiff_Link__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectDiff_Link, global::lanravan.ProjectDiff_Link.Builder>(internal__static_m6pb_ProjectDiff_Link__Descriptor,
                new string[] { "DiffType", "AddLink", "RemoveLink", "UpdateLink", "MoveLink", "RenameLinkGroup", "MoveLinkGroup", "RemoveLinkGroup", "AddLinkGroup", "UpdateLinkGroupInfo", });
        // PD_AddLink carries the link, a Path of node ids, and a parallel NamePath. These tell
        // where the link is placed.
        internal__static_m6pb_PD_AddLink__Descriptor = Descriptor.MessageTypes[1];
        internal__static_m6pb_PD_AddLink__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_AddLink, global::lanravan.PD_AddLink.Builder>(internal__static_m6pb_PD_AddLink__Descriptor,
                new string[] { "Link", "Path", "NamePath", });
        // PD_RemoveLink keeps the whole link alongside its group id, so the removal can be
        // reversed.
        internal__static_m6pb_PD_RemoveLink__Descriptor = Descriptor.MessageTypes[2];
        internal__static_m6pb_PD_RemoveLink__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_RemoveLink, global::lanravan.PD_RemoveLink.Builder>(internal__static_m6pb_PD_RemoveLink__Descriptor,
                new string[] { "GroupId", "Link", });
        // Field 0 of PD_UpdateLink maps to Link, the new state, and field 1 maps to UndoLink, the
        // prior state. This is a worked case of the index-to-name pairing.
        internal__static_m6pb_PD_UpdateLink__Descriptor = Descriptor.MessageTypes[3];
        internal__static_m6pb_PD_UpdateLink__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_UpdateLink, global::lanravan.PD_UpdateLink.Builder>(internal__static_m6pb_PD_UpdateLink__Descriptor,
                new string[] { "Link", "UndoLink", });
        // PD_MoveLink describes a move as the group and scene graph ids together with the
        // destination path and name path.
        internal__static_m6pb_PD_MoveLink__Descriptor = Descriptor.MessageTypes[4];
        internal__static_m6pb_PD_MoveLink__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_MoveLink, global::lanravan.PD_MoveLink.Builder>(internal__static_m6pb_PD_MoveLink__Descriptor,
                new string[] { "GroupId", "SceneGraphId", "PathAfter", "NamePathAfter", });
        // PD_RenameLinkGroup holds both the new Name and the UndoName, so a rename can be reverted
        // without looking up the old value.
        internal__static_m6pb_PD_RenameLinkGroup__Descriptor = Descriptor.MessageTypes[5];
        internal__static_m6pb_PD_RenameLinkGroup__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_RenameLinkGroup, global::lanravan.PD_RenameLinkGroup.Builder>(internal__static_m6pb_PD_RenameLinkGroup__Descriptor,
                new string[] { "GroupId", "Name", "UndoName", });
        // The layout mirrors PD_MoveLink, but ParentGroupId takes the place of the scene graph id.
        internal__static_m6pb_PD_MoveLinkGroup__Descriptor = Descriptor.MessageTypes[6];
        internal__static_m6pb_PD_MoveLinkGroup__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_MoveLinkGroup, global::lanravan.PD_MoveLinkGroup.Builder>(internal__static_m6pb_PD_MoveLinkGroup__Descriptor,
                new string[] { "ParentGroupId", "GroupId", "PathAfter", "NamePathAfter", });
        // PD_RemoveLinkGroup stores the full LinkSet and its parent group id, which is enough to
        // restore the removed group.
        internal__static_m6pb_PD_RemoveLinkGroup__Descriptor = Descriptor.MessageTypes[7];
        internal__static_m6pb_PD_RemoveLinkGroup__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_RemoveLinkGroup, global::lanravan.PD_RemoveLinkGroup.Builder>(internal__static_m6pb_PD_RemoveLinkGroup__Descriptor,
                new string[] { "ParentGroupId", "LinkSet", });
        // PD_AddLinkGroup carries the set to add plus the Path and NamePath where it is inserted.
        internal__static_m6pb_PD_AddLinkGroup__Descriptor = Descriptor.MessageTypes[8];
        internal__static_m6pb_PD_AddLinkGroup__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_AddLinkGroup, global::lanravan.PD_AddLinkGroup.Builder>(internal__static_m6pb_PD_AddLinkGroup__Descriptor,
                new string[] { "Path", "NamePath", "LinkSet", });
        // PD_UpdateLinkGroupInfo follows the same new-plus-undo pattern as PD_UpdateLink, applied
        // to group info.
        internal__static_m6pb_PD_UpdateLinkGroupInfo__Descriptor = Descriptor.MessageTypes[9];
        internal__static_m6pb_PD_UpdateLinkGroupInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_UpdateLinkGroupInfo, global::lanravan.PD_UpdateLinkGroupInfo.Builder>(internal__static_m6pb_PD_UpdateLinkGroupInfo__Descriptor,
                new string[] { "GroupId", "GroupInfo", "UndoGroupInfo", });
        // A fresh registry is populated with this file's extensions and those of every dependency.
        // Custom options in the descriptor, such as the C# options, are parsed against it.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // The dependency registrations here match the dependency array passed to the build call
        // below.
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.Matrix_pb.RegisterAllExtensions(registry);
        global::lanravan.Vector3_pb.RegisterAllExtensions(registry);
        global::lanravan.ProjectSGLinkSet_pb.RegisterAllExtensions(registry);
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        // Returning the registry tells the library which extensions to use when it reinterprets
        // options on the built descriptors.
        return registry;
      };
      // Reading each dependency's Descriptor property runs that file's static constructor first,
      // so referenced types such as Guid and ProjectSGLinkSet already exist when this file's
      // fields are resolved. The array order must follow the dependency list recorded in the
      // serialized bytes.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::lanravan.Guid_pb.Descriptor, global::lanravan.Matrix_pb.Descriptor, global::lanravan.Vector3_pb.Descriptor, global::lanravan.ProjectSGLinkSet_pb.Descriptor, global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor,
          }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
