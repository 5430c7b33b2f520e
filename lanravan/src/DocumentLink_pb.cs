/*
 * Builds, once per process, the protobuf runtime metadata for the DocumentLink and
 * DocumentLinkCollection message types. The static constructor decodes an embedded serialized file
 * descriptor and hands it to the library with its two dependency descriptors. The library then
 * calls back into the assigner, which stores the built file descriptor, picks out both message
 * descriptors by index, builds a property accessor table for each, and returns an extension
 * registry. Other code reaches all of this through the static fields and the Descriptor property,
 * which are ready as soon as the class is first touched.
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
  public static class DocumentLink_pb {
    #region Static variables
    /// <summary>
    /// Set only inside the assigner callback, never directly by the static constructor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_DocumentLink__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.DocumentLink, global::lanravan.DocumentLink.Builder> internal__static_m6pb_DocumentLink__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_DocumentLinkCollection__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.DocumentLinkCollection, global::lanravan.DocumentLinkCollection.Builder> internal__static_m6pb_DocumentLinkCollection__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// Adds nothing because this class declares no extensions, but the assigner still calls it so
    /// the registry is built the same way for every file.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Runs before the first use of any static member, so Descriptor is never read unset from
    /// outside.
    /// </summary>
    static DocumentLink_pb() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJEb2N1bWVudExpbmsucHJvdG8SBG02cGIaCkd1aWQucHJvdG8aJGdvb2dsZS", 
            "9wcm90b2J1Zi9jc2hhcnBfb3B0aW9ucy5wcm90byKxAgoMRG9jdW1lbnRMaW5r", 
            "EhsKB2xpbmtfaWQYASACKAsyCi5tNnBiLkd1aWQSGgoGZG9jX2lkGAIgAigLMg", 
            "oubTZwYi5HdWlkEh8KC2RvY192ZXJzaW9uGAMgAigLMgoubTZwYi5HdWlkEjYK", 
            "CWxpbmtfdHlwZRgEIAIoDjIbLm02cGIuRG9jdW1lbnRMaW5rLkxpbmtUeXBlOg", 
            "ZPQkpFQ1QSHQoJb2JqZWN0X2lkGAUgASgLMgoubTZwYi5HdWlkEhQKDHRhZ19j", 
            "YXRlZ29yeRgGIAEoCRIRCgl0YWdfdmFsdWUYByABKAkSEwoIcGFnZV9udW0YCC", 
            "ABKAU6ATESEQoJbGlua19uYW1lGAkgASgJIh8KCExpbmtUeXBlEgoKBk9CSkVD", 
            "VBAAEgcKA1RBRxABIkMKFkRvY3VtZW50TGlua0NvbGxlY3Rpb24SKQoNZG9jdW", 
            "1lbnRfbGluaxgBIAMoCzISLm02cGIuRG9jdW1lbnRMaW5rQjsKEmNvbS5tX3Np", 
            "eC5wcm90b2J1ZkIPRG9jdW1lbnRMaW5rX3BiSAHCPhESD0RvY3VtZW50TGlua1", 
            "9wYg=="));
      // The library calls this only after the file is built, with its dependencies resolved.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come first, because the next lines read the message types through Descriptor.
        descriptor = root;
        internal__static_m6pb_DocumentLink__Descriptor = Descriptor.MessageTypes[0];
        // The library pairs these nine property names with the message's fields by position, so
        // their order has to follow the field order.
        internal__static_m6pb_DocumentLink__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.DocumentLink, global::lanravan.DocumentLink.Builder>(internal__static_m6pb_DocumentLink__Descriptor,
                new string[] { "LinkId", "DocId", "DocVersion", "LinkType", "ObjectId", "TagCategory", "TagValue", "PageNum", "LinkName", });
        internal__static_m6pb_DocumentLinkCollection__Descriptor = Descriptor.MessageTypes[1];
        internal__static_m6pb_DocumentLinkCollection__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.DocumentLinkCollection, global::lanravan.DocumentLinkCollection.Builder>(internal__static_m6pb_DocumentLinkCollection__Descriptor,
                new string[] { "DocumentLink", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Also registers the dependencies' extensions, so a single registry covers this file and
        // everything it imports.
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading Guid_pb.Descriptor and CSharpOptions.Descriptor here runs their own static setup
      // first, so both dependencies are built before this file.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::lanravan.Guid_pb.Descriptor, 
          global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
  #endregion
}

#endregion Designer generated code
