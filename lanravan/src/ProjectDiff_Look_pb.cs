/*
 * Builds, once per process, the protocol buffer file descriptor for a set of look and style change
 * messages, and exposes it together with a descriptor and a field accessor table for each message
 * type, which the library's reflection uses. The static constructor decodes an embedded Base64
 * descriptor. It passes that descriptor and the descriptors of the files it depends on to the
 * library, which then calls back into an assigner delegate. The delegate stores the root
 * descriptor first, then fills sixteen descriptor and accessor-table pairs by position, and
 * returns an extension registry. Every static field is written only inside that callback.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace lanravan {
  /// <summary>
  /// The DebuggerNonUserCode attribute marks every member as non-user code, so by default the
  /// debugger steps over this class instead of into it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static class ProjectDiff_Look_pb {
    #region Static variables
    /// <summary>
    /// Each message type gets a pair of fields: its descriptor, taken from the file descriptor by
    /// index, and an accessor table that links that descriptor's fields to properties on the
    /// message and builder classes. They are internal so the message classes in the same assembly
    /// can read them, and they are assigned only in the assigner delegate below.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_ProjectDiff_Look__Descriptor;
    /// <summary>
    /// The table is typed on both the message and its Builder because reflective reads go through
    /// the immutable message while reflective writes go through the builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectDiff_Look, global::lanravan.ProjectDiff_Look.Builder> internal__static_m6pb_ProjectDiff_Look__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_AddStyleSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_AddStyleSet, global::lanravan.PD_AddStyleSet.Builder> internal__static_m6pb_PD_AddStyleSet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_RemoveStyleSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_RemoveStyleSet, global::lanravan.PD_RemoveStyleSet.Builder> internal__static_m6pb_PD_RemoveStyleSet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_SetDefaultStyle__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_SetDefaultStyle, global::lanravan.PD_SetDefaultStyle.Builder> internal__static_m6pb_PD_SetDefaultStyle__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_RenameStyleSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_RenameStyleSet, global::lanravan.PD_RenameStyleSet.Builder> internal__static_m6pb_PD_RenameStyleSet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_AssignObjectsStyle__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_AssignObjectsStyle, global::lanravan.PD_AssignObjectsStyle.Builder> internal__static_m6pb_PD_AssignObjectsStyle__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_AssignTagStyle__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_AssignTagStyle, global::lanravan.PD_AssignTagStyle.Builder> internal__static_m6pb_PD_AssignTagStyle__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_RemoveObjectsStyle__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_RemoveObjectsStyle, global::lanravan.PD_RemoveObjectsStyle.Builder> internal__static_m6pb_PD_RemoveObjectsStyle__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_RemoveTagStyle__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_RemoveTagStyle, global::lanravan.PD_RemoveTagStyle.Builder> internal__static_m6pb_PD_RemoveTagStyle__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_AddStyle__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_AddStyle, global::lanravan.PD_AddStyle.Builder> internal__static_m6pb_PD_AddStyle__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_UpdateStyle__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_UpdateStyle, global::lanravan.PD_UpdateStyle.Builder> internal__static_m6pb_PD_UpdateStyle__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_RemoveStyle__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_RemoveStyle, global::lanravan.PD_RemoveStyle.Builder> internal__static_m6pb_PD_RemoveStyle__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_SetTransparencyLayersForStyleSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_SetTransparencyLayersForStyleSet, global::lanravan.PD_SetTransparencyLayersForStyleSet.Builder> internal__static_m6pb_PD_SetTransparencyLayersForStyleSet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_PD_SetTagPrecedenceForStyleSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_SetTagPrecedenceForStyleSet, global::lanravan.PD_SetTagPrecedenceForStyleSet.Builder> internal__static_m6pb_PD_SetTagPrecedenceForStyleSet__FieldAccessorTable;
    /// <summary>
    /// UndoLookInfo and LookSnapshot take the last two indices, 14 and 15, and unlike the PD_ types
    /// they have no property in the ProjectDiff_Look accessor names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_UndoLookInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.UndoLookInfo, global::lanravan.UndoLookInfo.Builder> internal__static_m6pb_UndoLookInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_LookSnapshot__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.LookSnapshot, global::lanravan.LookSnapshot.Builder> internal__static_m6pb_LookSnapshot__FieldAccessorTable;
    #endregion

    #region Static variables
    /// <summary>
    /// Root descriptor of the whole file, exposed through Descriptor; the assigner sets it before
    /// anything else so the following lines can read message types from it.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    #endregion

    /// <summary>
    /// The body is empty, so a call adds nothing to the registry; the assigner still calls it next
    /// to the dependencies' versions, treating all of them the same way.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }

    #region External mapping
    /// <summary>
    /// Any access to this static member first runs the static constructor, so outside callers get
    /// the finished descriptor; code inside the assigner relies on the assignment to descriptor
    /// having already happened.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    /// <summary>
    /// The runtime runs a static constructor once, before the first use of any static member, so
    /// the descriptor bytes are parsed once and every field is set before outside code can read it.
    /// </summary>
    static ProjectDiff_Look_pb() {
      // The concatenated Base64 pieces decode to a serialized file descriptor, the byte form the
      // library parses. Breaking the Base64 makes FromBase64String throw a FormatException, which
      // callers see as a TypeInitializationException on their first use of this class.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZQcm9qZWN0RGlmZl9Mb29rLnByb3RvEgRtNnBiGgpHdWlkLnByb3RvGhRUYWdnZWRHdWlkTGlzdC5wcm90",
            "bxoXRHJhd2luZ0F0dHJpYnV0ZXMucHJvdG8aCkxvb2sucHJvdG8aJGdvb2dsZS9wcm90b2J1Zi9jc2hhcnBf",
            "b3B0aW9ucy5wcm90byLZCAoQUHJvamVjdERpZmZfTG9vaxIyCglkaWZmX3R5cGUYASACKA4yHy5tNnBiLlBy",
            "b2plY3REaWZmX0xvb2suRGlmZlR5cGUSKwoNYWRkX3N0eWxlX3NldBgLIAEoCzIULm02cGIuUERfQWRkU3R5",
            "bGVTZXQSMQoQcmVtb3ZlX3N0eWxlX3NldBgMIAEoCzIXLm02cGIuUERfUmVtb3ZlU3R5bGVTZXQSMwoRc2V0",
            "X2RlZmF1bHRfc3R5bGUYDSABKAsyGC5tNnBiLlBEX1NldERlZmF1bHRTdHlsZRIxChByZW5hbWVfc3R5bGVf",
            "c2V0GA4gASgLMhcubTZwYi5QRF9SZW5hbWVTdHlsZVNldBI5ChRhc3NpZ25fb2JqZWN0c19zdHlsZRgPIAEo",
            "CzIbLm02cGIuUERfQXNzaWduT2JqZWN0c1N0eWxlEjEKEGFzc2lnbl90YWdfc3R5bGUYECABKAsyFy5tNnBi",
            "LlBEX0Fzc2lnblRhZ1N0eWxlEiQKCWFkZF9zdHlsZRgRIAEoCzIRLm02cGIuUERfQWRkU3R5bGUSKgoMdXBk",
            "YXRlX3N0eWxlGBIgASgLMhQubTZwYi5QRF9VcGRhdGVTdHlsZRIqCgxyZW1vdmVfc3R5bGUYEyABKAsyFC5t",
            "NnBiLlBEX1JlbW92ZVN0eWxlElgKJXNldF90cmFuc3BhcmVuY3lfbGF5ZXJzX2Zvcl9zdHlsZV9zZXQYFCAB",
            "KAsyKS5tNnBiLlBEX1NldFRyYW5zcGFyZW5jeUxheWVyc0ZvclN0eWxlU2V0Ek4KIHNldF90YWdfcHJlY2Vk",
            "ZW5jZV9mb3Jfc3R5bGVfc2V0GBUgASgLMiQubTZwYi5QRF9TZXRUYWdQcmVjZWRlbmNlRm9yU3R5bGVTZXQS",
            "OQoUcmVtb3ZlX29iamVjdHNfc3R5bGUYFiABKAsyGy5tNnBiLlBEX1JlbW92ZU9iamVjdHNTdHlsZRIxChBy",
            "ZW1vdmVfdGFnX3N0eWxlGBcgASgLMhcubTZwYi5QRF9SZW1vdmVUYWdTdHlsZSLEAgoIRGlmZlR5cGUSEQoN",
            "QUREX1NUWUxFX1NFVBABEhQKEFJFTU9WRV9TVFlMRV9TRVQQAhIUChBSRU5BTUVfU1RZTEVfU0VUEAMSFQoR",
            "U0VUX0RFRkFVTFRfU1RZTEUQBBIYChRBU1NJR05fT0JKRUNUU19TVFlMRRAFEhQKEEFTU0lHTl9UQUdfU1RZ",
            "TEUQBhINCglBRERfU1RZTEUQBxIQCgxVUERBVEVfU1RZTEUQCBIQCgxSRU1PVkVfU1RZTEUQCRIpCiVTRVRf",
            "VFJBTlNQQVJFTkNZX0xBWUVSU19GT1JfU1RZTEVfU0VUEAoSJAogU0VUX1RBR19QUkVDRURFTkNFX0ZPUl9T",
            "VFlMRV9TRVQQCxIYChRSRU1PVkVfT0JKRUNUU19TVFlMRRAMEhQKEFJFTU9WRV9UQUdfU1RZTEUQDSIqCg5Q",
            "RF9BZGRTdHlsZVNldBIYCgRsb29rGAEgAigLMgoubTZwYi5Mb29rIi0KEVBEX1JlbW92ZVN0eWxlU2V0EhgK",
            "BGxvb2sYASACKAsyCi5tNnBiLkxvb2si0wEKElBEX1NldERlZmF1bHRTdHlsZRIbCgdsb29rX2lkGAEgAigL",
            "MgoubTZwYi5HdWlkEikKFWRyYXdpbmdfYXR0cmlidXRlc19pZBgCIAEoCzIKLm02cGIuR3VpZBIuChp1bmRv",
            "X2RyYXdpbmdfYXR0cmlidXRlc19pZBgDIAEoCzIKLm02cGIuR3VpZBIfCgttYXRlcmlhbF9pZBgEIAEoCzIK",
            "Lm02cGIuR3VpZBIkChB1bmRvX21hdGVyaWFsX2lkGAUgASgLMgoubTZwYi5HdWlkIlEKEVBEX1JlbmFtZVN0",
            "eWxlU2V0EhsKB2xvb2tfaWQYASACKAsyCi5tNnBiLkd1aWQSDAoEbmFtZRgCIAIoCRIRCgl1bmRvX25hbWUY",
            "AyACKAki8gEKFVBEX0Fzc2lnbk9iamVjdHNTdHlsZRIbCgdsb29rX2lkGAEgAigLMgoubTZwYi5HdWlkEhoK",
            "Bm9iamVjdBgCIAMoCzIKLm02cGIuR3VpZBIpChVkcmF3aW5nX2F0dHJpYnV0ZXNfaWQYAyABKAsyCi5tNnBi",
            "Lkd1aWQSLgoadW5kb19kcmF3aW5nX2F0dHJpYnV0ZXNfaWQYBCADKAsyCi5tNnBiLkd1aWQSHwoLbWF0ZXJp",
            "YWxfaWQYBSABKAsyCi5tNnBiLkd1aWQSJAoQdW5kb19tYXRlcmlhbF9pZBgGIAMoCzIKLm02cGIuR3VpZCLw",
            "AQoRUERfQXNzaWduVGFnU3R5bGUSGwoHbG9va19pZBgBIAIoCzIKLm02cGIuR3VpZBIcCgN0YWcYAiACKAsy",
            "Dy5tNnBiLlN0YXRpY1RhZxIpChVkcmF3aW5nX2F0dHJpYnV0ZXNfaWQYAyABKAsyCi5tNnBiLkd1aWQSLgoa",
            "dW5kb19kcmF3aW5nX2F0dHJpYnV0ZXNfaWQYBCABKAsyCi5tNnBiLkd1aWQSHwoLbWF0ZXJpYWxfaWQYBSAB",
            "KAsyCi5tNnBiLkd1aWQSJAoQdW5kb19tYXRlcmlhbF9pZBgGIAEoCzIKLm02cGIuR3VpZCKmAQoVUERfUmVt",
            "b3ZlT2JqZWN0c1N0eWxlEhsKB2xvb2tfaWQYASABKAsyCi5tNnBiLkd1aWQSGgoGb2JqZWN0GAIgAygLMgou",
            "bTZwYi5HdWlkEi4KGnVuZG9fZHJhd2luZ19hdHRyaWJ1dGVzX2lkGAMgASgLMgoubTZwYi5HdWlkEiQKEHVu",
            "ZG9fbWF0ZXJpYWxfaWQYBCABKAsyCi5tNnBiLkd1aWQipAEKEVBEX1JlbW92ZVRhZ1N0eWxlEhsKB2xvb2tf",
            "aWQYASABKAsyCi5tNnBiLkd1aWQSHAoDdGFnGAIgASgLMg8ubTZwYi5TdGF0aWNUYWcSLgoadW5kb19kcmF3",
            "aW5nX2F0dHJpYnV0ZXNfaWQYAyABKAsyCi5tNnBiLkd1aWQSJAoQdW5kb19tYXRlcmlhbF9pZBgEIAEoCzIK",
            "Lm02cGIuR3VpZCJCCgtQRF9BZGRTdHlsZRIzChJkcmF3aW5nX2F0dHJpYnV0ZXMYASACKAsyFy5tNnBiLkRy",
            "YXdpbmdBdHRyaWJ1dGVzIn8KDlBEX1VwZGF0ZVN0eWxlEjMKEmRyYXdpbmdfYXR0cmlidXRlcxgBIAIoCzIX",
            "Lm02cGIuRHJhd2luZ0F0dHJpYnV0ZXMSOAoXdW5kb19kcmF3aW5nX2F0dHJpYnV0ZXMYAiACKAsyFy5tNnBi",
            "LkRyYXdpbmdBdHRyaWJ1dGVzInEKDlBEX1JlbW92ZVN0eWxlEjMKEmRyYXdpbmdfYXR0cmlidXRlcxgBIAIo",
            "CzIXLm02cGIuRHJhd2luZ0F0dHJpYnV0ZXMSKgoOdW5kb19sb29rX2luZm8YAiADKAsyEi5tNnBiLlVuZG9M",
            "b29rSW5mbyKBAQojUERfU2V0VHJhbnNwYXJlbmN5TGF5ZXJzRm9yU3R5bGVTZXQSGwoHbG9va19pZBgBIAIo",
            "CzIKLm02cGIuR3VpZBIbChN0cmFuc3BhcmVuY3lfbGF5ZXJzGAIgAigNEiAKGHVuZG9fdHJhbnNwYXJlbmN5",
            "X2xheWVycxgDIAIoDSJyCh5QRF9TZXRUYWdQcmVjZWRlbmNlRm9yU3R5bGVTZXQSGwoHbG9va19pZBgBIAIo",
            "CzIKLm02cGIuR3VpZBIWCg50YWdfcHJlY2VkZW5jZRgCIAMoCRIbChN1bmRvX3RhZ19wcmVjZWRlbmNlGAMg",
            "AygJIogBCgxVbmRvTG9va0luZm8SGwoHbG9va19pZBgBIAIoCzIKLm02cGIuR3VpZBIUCgxpc19waG90b3Jl",
            "YWwYAiACKAgSIQoIdGFnX2xpc3QYAyADKAsyDy5tNnBiLlN0YXRpY1RhZxIiCg5vYmplY3RfaWRfbGlzdBgE",
            "IAMoCzIKLm02cGIuR3VpZCJUCgxMb29rU25hcHNob3QSHAoIc3R5bGVzZXQYASADKAsyCi5tNnBiLkxvb2sS",
            "JgoFc3R5bGUYAiADKAsyFy5tNnBiLkRyYXdpbmdBdHRyaWJ1dGVzQkMKEmNvbS5tX3NpeC5wcm90b2J1ZkIT",
            "UHJvamVjdERpZmZfTG9va19wYkgBwj4VEhNQcm9qZWN0RGlmZl9Mb29rX3Bi"));
      // The library calls this once it has built the FileDescriptor from the bytes and linked it
      // to the dependency descriptors. The registry it returns lets the library read
      // extension-based options in the descriptor data.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must run first: every following line reads Descriptor, which is still null before this
        // assignment, so any reordering would throw a NullReferenceException inside type
        // initialization.
        descriptor = root;
        // MessageTypes lists the messages in the order they appear in the descriptor data, so
        // index 0 has to be the ProjectDiff_Look message; a shifted index would bind a class to
        // another message's descriptor.
        internal__static_m6pb_ProjectDiff_Look__Descriptor = Descriptor.MessageTypes[0];
        // The property names pair with the descriptor's fields by position, in the order the
        // descriptor lists its fields. This message has 14 names: DiffType, then one property for
        // each kind of change that the other PD_ messages describe.
        internal__static_m6pb_ProjectDiff_Look__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.ProjectDiff_Look, global::lanravan.ProjectDiff_Look.Builder>(internal__static_m6pb_ProjectDiff_Look__Descriptor,
                new string[] { "DiffType", "AddStyleSet", "RemoveStyleSet", "SetDefaultStyle", "RenameStyleSet", "AssignObjectsStyle", "AssignTagStyle", "AddStyle", "UpdateStyle", "RemoveStyle", "SetTransparencyLayersForStyleSet", "SetTagPrecedenceForStyleSet", "RemoveObjectsStyle", "RemoveTagStyle", });
        // PD_AddStyleSet at index 1 and PD_RemoveStyleSet at index 2 each map a single property,
        // Look, so their arrays hold one name.
        internal__static_m6pb_PD_AddStyleSet__Descriptor = Descriptor.MessageTypes[1];
        internal__static_m6pb_PD_AddStyleSet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_AddStyleSet, global::lanravan.PD_AddStyleSet.Builder>(internal__static_m6pb_PD_AddStyleSet__Descriptor,
                new string[] { "Look", });
        internal__static_m6pb_PD_RemoveStyleSet__Descriptor = Descriptor.MessageTypes[2];
        internal__static_m6pb_PD_RemoveStyleSet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_RemoveStyleSet, global::lanravan.PD_RemoveStyleSet.Builder>(internal__static_m6pb_PD_RemoveStyleSet__Descriptor,
                new string[] { "Look", });
        // Five names: LookId plus two ids, each followed by its Undo-prefixed counterpart, so
        // reflection can reach the new value and the previous value by name.
        internal__static_m6pb_PD_SetDefaultStyle__Descriptor = Descriptor.MessageTypes[3];
        internal__static_m6pb_PD_SetDefaultStyle__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_SetDefaultStyle, global::lanravan.PD_SetDefaultStyle.Builder>(internal__static_m6pb_PD_SetDefaultStyle__Descriptor,
                new string[] { "LookId", "DrawingAttributesId", "UndoDrawingAttributesId", "MaterialId", "UndoMaterialId", });
        internal__static_m6pb_PD_RenameStyleSet__Descriptor = Descriptor.MessageTypes[4];
        internal__static_m6pb_PD_RenameStyleSet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_RenameStyleSet, global::lanravan.PD_RenameStyleSet.Builder>(internal__static_m6pb_PD_RenameStyleSet__Descriptor,
                new string[] { "LookId", "Name", "UndoName", });
        // Six names; PD_AssignTagStyle at index 6 has the same layout with Tag in place of Object.
        internal__static_m6pb_PD_AssignObjectsStyle__Descriptor = Descriptor.MessageTypes[5];
        internal__static_m6pb_PD_AssignObjectsStyle__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_AssignObjectsStyle, global::lanravan.PD_AssignObjectsStyle.Builder>(internal__static_m6pb_PD_AssignObjectsStyle__Descriptor,
                new string[] { "LookId", "Object", "DrawingAttributesId", "UndoDrawingAttributesId", "MaterialId", "UndoMaterialId", });
        internal__static_m6pb_PD_AssignTagStyle__Descriptor = Descriptor.MessageTypes[6];
        internal__static_m6pb_PD_AssignTagStyle__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_AssignTagStyle, global::lanravan.PD_AssignTagStyle.Builder>(internal__static_m6pb_PD_AssignTagStyle__Descriptor,
                new string[] { "LookId", "Tag", "DrawingAttributesId", "UndoDrawingAttributesId", "MaterialId", "UndoMaterialId", });
        // The remove variants at indices 7 and 8 list four names each: LookId, Object or Tag, and
        // only the two Undo-prefixed ids, whereas the assign variants also carry the new ids.
        internal__static_m6pb_PD_RemoveObjectsStyle__Descriptor = Descriptor.MessageTypes[7];
        internal__static_m6pb_PD_RemoveObjectsStyle__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_RemoveObjectsStyle, global::lanravan.PD_RemoveObjectsStyle.Builder>(internal__static_m6pb_PD_RemoveObjectsStyle__Descriptor,
                new string[] { "LookId", "Object", "UndoDrawingAttributesId", "UndoMaterialId", });
        internal__static_m6pb_PD_RemoveTagStyle__Descriptor = Descriptor.MessageTypes[8];
        internal__static_m6pb_PD_RemoveTagStyle__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_RemoveTagStyle, global::lanravan.PD_RemoveTagStyle.Builder>(internal__static_m6pb_PD_RemoveTagStyle__Descriptor,
                new string[] { "LookId", "Tag", "UndoDrawingAttributesId", "UndoMaterialId", });
        // PD_AddStyle maps one name, DrawingAttributes, while PD_UpdateStyle at index 10 adds
        // UndoDrawingAttributes, for two.
        internal__static_m6pb_PD_AddStyle__Descriptor = Descriptor.MessageTypes[9];
        internal__static_m6pb_PD_AddStyle__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_AddStyle, global::lanravan.PD_AddStyle.Builder>(internal__static_m6pb_PD_AddStyle__Descriptor,
                new string[] { "DrawingAttributes", });
        internal__static_m6pb_PD_UpdateStyle__Descriptor = Descriptor.MessageTypes[10];
        internal__static_m6pb_PD_UpdateStyle__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_UpdateStyle, global::lanravan.PD_UpdateStyle.Builder>(internal__static_m6pb_PD_UpdateStyle__Descriptor,
                new string[] { "DrawingAttributes", "UndoDrawingAttributes", });
        // PD_RemoveStyle pairs DrawingAttributes with UndoLookInfo, the message whose own
        // descriptor is filled at index 14 further down in this same callback.
        internal__static_m6pb_PD_RemoveStyle__Descriptor = Descriptor.MessageTypes[11];
        internal__static_m6pb_PD_RemoveStyle__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_RemoveStyle, global::lanravan.PD_RemoveStyle.Builder>(internal__static_m6pb_PD_RemoveStyle__Descriptor,
                new string[] { "DrawingAttributes", "UndoLookInfo", });
        // Indices 12 and 13 each map three names in the same pattern: LookId, the new value and
        // its Undo-prefixed counterpart.
        internal__static_m6pb_PD_SetTransparencyLayersForStyleSet__Descriptor = Descriptor.MessageTypes[12];
        internal__static_m6pb_PD_SetTransparencyLayersForStyleSet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_SetTransparencyLayersForStyleSet, global::lanravan.PD_SetTransparencyLayersForStyleSet.Builder>(internal__static_m6pb_PD_SetTransparencyLayersForStyleSet__Descriptor,
                new string[] { "LookId", "TransparencyLayers", "UndoTransparencyLayers", });
        internal__static_m6pb_PD_SetTagPrecedenceForStyleSet__Descriptor = Descriptor.MessageTypes[13];
        internal__static_m6pb_PD_SetTagPrecedenceForStyleSet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PD_SetTagPrecedenceForStyleSet, global::lanravan.PD_SetTagPrecedenceForStyleSet.Builder>(internal__static_m6pb_PD_SetTagPrecedenceForStyleSet__Descriptor,
                new string[] { "LookId", "TagPrecedence", "UndoTagPrecedence", });
        // UndoLookInfo maps four names. The final pair, LookSnapshot at index 15, maps two, which
        // closes the sixteen entries 0 to 15; an index past the end of MessageTypes would throw
        // when read.
        internal__static_m6pb_UndoLookInfo__Descriptor = Descriptor.MessageTypes[14];
        internal__static_m6pb_UndoLookInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.UndoLookInfo, global::lanravan.UndoLookInfo.Builder>(internal__static_m6pb_UndoLookInfo__Descriptor,
                new string[] { "LookId", "IsPhotoreal", "TagList", "ObjectIdList", });
        internal__static_m6pb_LookSnapshot__Descriptor = Descriptor.MessageTypes[15];
        internal__static_m6pb_LookSnapshot__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.LookSnapshot, global::lanravan.LookSnapshot.Builder>(internal__static_m6pb_LookSnapshot__Descriptor,
                new string[] { "Styleset", "Style", });
        // A fresh registry is filled by this file and by each dependency, in the same order as the
        // dependency array passed to the builder below, so every extension those files define is
        // known.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        // This file's own call adds nothing because its body is empty, but it keeps the sequence
        // uniform with the dependency calls that follow.
        RegisterAllExtensions(registry);
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.TaggedGuidList_pb.RegisterAllExtensions(registry);
        global::lanravan.DrawingAttributes_pb.RegisterAllExtensions(registry);
        global::lanravan.Look_pb.RegisterAllExtensions(registry);
        // The C# options extensions are registered so that options defined in that file can be
        // read from the descriptor data as typed values.
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        // Returning the registry rather than null tells the library to use these extensions when
        // it reads options from the descriptor bytes.
        return registry;
      };
      // Reading each dependency's Descriptor runs that class's static constructor first, so those
      // descriptors exist before this one is built. The array must match the dependencies named in
      // the descriptor data, in the same order, or building throws and type initialization fails.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::lanravan.Guid_pb.Descriptor, 
          global::lanravan.TaggedGuidList_pb.Descriptor, 
          global::lanravan.DrawingAttributes_pb.Descriptor, 
          global::lanravan.Look_pb.Descriptor, 
          global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
          }, assigner);
    }
  }
}
