/*
 * Builds, once per process, the protocol buffer file descriptor for three message types
 * (PresetSettings, MeasureConfig and MasterPreset) and the reflection tables the library uses to
 * read and write their fields. The static constructor decodes an embedded serialized descriptor
 * and links it against the descriptors of the schemas it imports. A callback then stores the built
 * descriptor, looks up each message type by index and pairs it with an accessor table. The
 * callback also builds an extension registry from this schema and every import. All state here is
 * static and is filled before any member of the class can be used.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using pbcg = global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions;
namespace lanravan {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static partial class MasterPreset_pb {

    #region Extension registration
    /// <summary>
    /// The body is empty, so it leaves the registry unchanged; the assigner below still calls it
    /// alongside the imports' registrations.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Descriptor and accessor-table pairs, one per message type, stay null until the assigner
    /// below runs inside the static constructor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_m6pb_PresetSettings__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.PresetSettings, global::lanravan.PresetSettings.Builder> internal__static_m6pb_PresetSettings__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_MeasureConfig__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.MeasureConfig, global::lanravan.MeasureConfig.Builder> internal__static_m6pb_MeasureConfig__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_m6pb_MasterPreset__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::lanravan.MasterPreset, global::lanravan.MasterPreset.Builder> internal__static_m6pb_MasterPreset__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading a static property first runs the static constructor, so callers see the descriptor
    /// the assigner stored.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    static MasterPreset_pb() {
      // Serialized descriptor bytes kept as Base64 text; they are only decoded here and handed to
      // the library to build the descriptor.
      byte[] descriptorData = global::System.Convert.FromBase64String("ChJNYXN0ZXJQcmVzZXQucHJvdG8SBG02cGIaCkd1aWQucHJvdG8aFENhbWVyYVNldHRpbmdzLnByb3RvGh5Qcm9qZWN0U0dMaW5rT3ZlcnJpZGVTZXQucHJvdG8aD1dvcmtzcGFjZS5wcm90bxokZ29vZ2xlL3Byb3RvYnVmL2NzaGFycF9vcHRpb25zLnByb3RvGhlDbGFzaERldGVjdG9yQ29uZmlnLnByb3RvGhRUYWdnZWRHdWlkTGlzdC5wcm90bxoOU2VjdGlvbnMucHJvdG8aE0FyY2hpdmVDb25maWcucHJvdG8iiwIKDlByZXNldFNldHRpbmdzEhwKFHN0cnVjdHVyZV92aXNpYmlsaXR5GAEgASgIEhkKEW9iamVjdF92aXNpYmlsaXR5GAIgASgIEhgKEG9iamVjdF9zZWxlY3Rpb24YAyABKAgSEAoIc3R5bGVzZXQYBCABKAgSDgoGY2FtZXJhGAUgASgIEhEKCXdvcmtzcGFjZRgGIAEoCBIRCgl2aWV3X3RhYnMYByABKAgSEAoIc2VxdWVuY2UYCCABKAgSFgoOY2xhc2hfZGV0ZWN0b3IYCSABKAgSEgoKc2VjdGlvbmluZxgKIAEoCBIPCgdhcmNoaXZlGAsgASgIEg8KB21lYXN1cmUYDCABKAgiYQoNTWVhc3VyZUNvbmZpZxInChNzZWxlY3RlZF9tZWFzdXJlX2lkGAEgAygLMgoubTZwYi5HdWlkEicKE2V4cGFuZGVkX21lYXN1cmVfaWQYAiADKAsyCi5tNnBiLkd1aWQiogcKDE1hc3RlclByZXNldBIWCgJpZBgBIAIoCzIKLm02cGIuR3VpZBIjCgRuYW1lGAIgASgJOhVVbm5hbWVkIE1hc3RlciBQcmVzZXQSIwoPbWF0ZXJpYWxfc2V0X2lkGAMgASgLMgoubTZwYi5HdWlkEiAKDHByb3h5X3NldF9pZBgEIAEoCzIKLm02cGIuR3VpZBIlChF2aXNpYmlsaXR5X3NldF9pZBgFIAEoCzIKLm02cGIuR3VpZBIhCg1yZW5kZXJfdGFiX2lkGAYgAygLMgoubTZwYi5HdWlkEh0KEnNlbGVjdGVkX3RhYl9pbmRleBgHIAEoBToBMBIfCgtzZXF1ZW5jZV9pZBgIIAEoCzIKLm02cGIuR3VpZBIZChFzZXF1ZW5jZV9wcm9ncmVzcxgJIAEoARInChNhY3RpdmVfcHJveHlfc2V0X2lkGAogAygLMgoubTZwYi5HdWlkEi0KD2NhbWVyYV9zZXR0aW5ncxgLIAEoCzIULm02cGIuQ2FtZXJhU2V0dGluZ3MSIgoJd29ya3NwYWNlGAwgASgLMg8ubTZwYi5Xb3Jrc3BhY2USJgoSc2VsZWN0ZWRfb2JqZWN0X2lkGA0gAygLMgoubTZwYi5HdWlkEhkKEWNhcHR1cmVfc2VsZWN0aW9uGA4gASgIEjgKFWNsYXNoX2RldGVjdG9yX2NvbmZpZxgPIAEoCzIZLm02cGIuQ2xhc2hEZXRlY3RvckNvbmZpZxIlCgtzZWN0aW9uX2JveBgQIAEoCzIQLm02cGIuU2VjdGlvbkJveBIrCg5hcmNoaXZlX2NvbmZpZxgRIAEoCzITLm02cGIuQXJjaGl2ZUNvbmZpZxIrCg5tZWFzdXJlX2NvbmZpZxgSIAEoCzITLm02cGIuTWVhc3VyZUNvbmZpZxJEChxwcm9qZWN0X3NnX2xpbmtfb3ZlcnJpZGVfc2V0GBQgASgLMh4ubTZwYi5Qcm9qZWN0U0dMaW5rT3ZlcnJpZGVTZXQSJgoNdGFnX3NlbGVjdGlvbhgZIAMoCzIPLm02cGIuU3RhdGljVGFnEhAKCGNhdGVnb3J5GGQgAygJEhMKC2Rlc2NyaXB0aW9uGGUgASgJEiYKCHNldHRpbmdzGGYgASgLMhQubTZwYi5QcmVzZXRTZXR0aW5ncxIWCg1uZXdmb3JtYV90eXBlGMgBIAEoCRIaChFuZXdmb3JtYV9jYWxsYmFjaxjJASABKAlCOQoSY29tLm1fc2l4LnByb3RvYnVmQg9NYXN0ZXJQcmVzZXRfcGLCPhESD01hc3RlclByZXNldF9wYg==");
      // The library invokes this with the built root descriptor. The root must be stored first,
      // because the indexing lines below read it back through the Descriptor property.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // The code takes PresetSettings at index 0, MeasureConfig at 1 and MasterPreset at 2;
        // adding or reordering message types in the descriptor would require shifting these
        // indices.
        internal__static_m6pb_PresetSettings__Descriptor = Descriptor.MessageTypes[0];
        // Each name is a property stem on the message and its builder. The list is matched to the
        // descriptor's fields by position, so its order and length must track the field list.
        internal__static_m6pb_PresetSettings__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.PresetSettings, global::lanravan.PresetSettings.Builder>(internal__static_m6pb_PresetSettings__Descriptor,
                new string[] { "StructureVisibility", "ObjectVisibility", "ObjectSelection", "Styleset", "Camera", "Workspace", "ViewTabs", "Sequence", "ClashDetector", "Sectioning", "Archive", "Measure", });
        internal__static_m6pb_MeasureConfig__Descriptor = Descriptor.MessageTypes[1];
        internal__static_m6pb_MeasureConfig__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.MeasureConfig, global::lanravan.MeasureConfig.Builder>(internal__static_m6pb_MeasureConfig__Descriptor,
                new string[] { "SelectedMeasureId", "ExpandedMeasureId", });
        internal__static_m6pb_MasterPreset__Descriptor = Descriptor.MessageTypes[2];
        // Twenty-five names for MasterPreset, one per field and in field order; one entry out of
        // place would bind a property to the wrong field.
        internal__static_m6pb_MasterPreset__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::lanravan.MasterPreset, global::lanravan.MasterPreset.Builder>(internal__static_m6pb_MasterPreset__Descriptor,
                new string[] { "Id", "Name", "MaterialSetId", "ProxySetId", "VisibilitySetId", "RenderTabId", "SelectedTabIndex", "SequenceId", "SequenceProgress", "ActiveProxySetId", "CameraSettings", "Workspace", "SelectedObjectId", "CaptureSelection", "ClashDetectorConfig", "SectionBox", "ArchiveConfig", "MeasureConfig", "ProjectSgLinkOverrideSet", "TagSelection", "Category", "Description", "Settings", "NewformaType", "NewformaCallback", });
        // A fresh registry is filled here and returned to the library, which uses it when it reads
        // custom options in the descriptor.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::lanravan.Guid_pb.RegisterAllExtensions(registry);
        global::lanravan.CameraSettings_pb.RegisterAllExtensions(registry);
        global::lanravan.ProjectSGLinkOverrideSet_pb.RegisterAllExtensions(registry);
        global::lanravan.Workspace_pb.RegisterAllExtensions(registry);
        // Registers the extensions of the C# options class aliased as pbcg, which is also listed
        // as an import below.
        pbcg.RegisterAllExtensions(registry);
        global::lanravan.ClashDetectorConfig_pb.RegisterAllExtensions(registry);
        global::lanravan.TaggedGuidList_pb.RegisterAllExtensions(registry);
        global::lanravan.Sections_pb.RegisterAllExtensions(registry);
        global::lanravan.ArchiveConfig_pb.RegisterAllExtensions(registry);
        return registry;
      };
      // The imports are listed in the same order as the registrations in the assigner. Reading
      // each Descriptor property runs that class's static constructor first, so every import is
      // built before this file is linked against it.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::lanravan.Guid_pb.Descriptor,
          global::lanravan.CameraSettings_pb.Descriptor,
          global::lanravan.ProjectSGLinkOverrideSet_pb.Descriptor,
          global::lanravan.Workspace_pb.Descriptor,
          pbcg.Descriptor,
          global::lanravan.ClashDetectorConfig_pb.Descriptor,
          global::lanravan.TaggedGuidList_pb.Descriptor,
          global::lanravan.Sections_pb.Descriptor,
          global::lanravan.ArchiveConfig_pb.Descriptor,
          }, assigner);
    }
    #endregion

  }

}

#endregion Designer generated code
