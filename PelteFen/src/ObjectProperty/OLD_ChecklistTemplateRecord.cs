/*
 * Defines a checklist template record type with seven fields and registers it once with the record
 * factory. The fields are a template id, name, category, read and write access groups, and who
 * last modified it and when. The static constructor builds one shared metadata object.
 * initializeRecordMetadata creates the field metadata and fills the public FMD_* statics;
 * initializeDefaultRuid and initializeRecordTableInfo then read those statics, so that order must
 * be kept. Each instance reads and writes its values through GetField and SetField, keyed by those
 * statics, and every constructed instance starts with its own random template id.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#region Messages
namespace PelteFen.ObjectProperty {

  /// <summary>
  /// Provides static Record typing support.
  /// </summary>
  public class OLD_ChecklistTemplateRecord : global::PelteFen.ObjectProperty.Record {

    /// <summary>
    /// Reading RecordMetadata here runs the static constructor first if it has not run yet, so the
    /// metadata and the FMD_* statics exist before the chained constructor uses them.
    /// </summary>
    public OLD_ChecklistTemplateRecord () : this (RecordMetadata) { }
    public OLD_ChecklistTemplateRecord (lanravan.RecordMetadata rmd) : base (rmd) {
      initFields ();
      // Instance initializers seems to be broken probably because RecordMetadata is static and updated ...
      lanravan.Field.Builder fld = lanravan.Field.CreateBuilder ();
      // A new random GUID is assigned on every construction, including the prototype built by the
      // static constructor and each object made by NewInstance, so each instance starts with its
      // own template id.
      fld.ValueGuid = lanravan.Guid.Convert (global::System.Guid.NewGuid ());
      // FMD_TEMPLATE_ID is already assigned at this point, because initializeRecordMetadata runs
      // inside the static constructor before any instance is created.
      SetField (FMD_TEMPLATE_ID, fld);
    }

    // Make it a Singleton on RecordMetadataId
    public static readonly global::System.Guid RecordMetadataId = new global::System.Guid("{9674e70b-f666-42df-8389-60114668c509}");

    /// <summary>
    /// Assigned once near the end of the static constructor and passed to the base class by the
    /// parameterless constructor, so every such instance shares it.
    /// </summary>
    public static readonly lanravan.RecordMetadata RecordMetadata;

    // Get prototype's RecordMetadataId and add new instance (this) to RecordFactory
    static OLD_ChecklistTemplateRecord () {
      // Static field initializers run before this body, so RecordMetadataId is already set when it
      // is converted into the builder's Id.
      lanravan.RecordMetadata.Builder builder = lanravan.RecordMetadata.CreateBuilder ();
      builder.Id = lanravan.Guid.Convert (RecordMetadataId);
      builder.RecordTypeName = "Checklist Template";

      // Must come first: it assigns the FMD_* statics that the UI descriptor and table info steps
      // below dereference, and running those steps earlier would throw a NullReferenceException.
      initializeRecordMetadata (builder);
      lanravan.RecordUIDescriptor.Builder ruidBuilder = lanravan.RecordUIDescriptor.CreateBuilder ();
      initializeDefaultRuid (ruidBuilder);
      builder.DefaultRuid = ruidBuilder.Build ();
      lanravan.RecordTableInfo.Builder rti = lanravan.RecordTableInfo.CreateBuilder ();
      initializeRecordTableInfo (rti);
      builder.SetRecordTableInfo (rti);

      RecordMetadata = builder.Build ();
      // RecordMetadata is assigned on the previous line, so the prototype handed to the factory is
      // built from the finished metadata rather than a null reference.
      RecordFactory.RegisterStatic (RecordMetadataId, RecordMetadata, new OLD_ChecklistTemplateRecord (RecordMetadata));
    }

    // No-op but used to activate static constructors.
    public static void RegisterWithRecordFactory () { }

    // This is called through the constructor to allow for de-serialization
    internal override global::PelteFen.ObjectProperty.Record NewInstance (lanravan.RecordMetadata rmd) {
      // The new object goes through the full constructor, so it also receives a fresh random
      // template id.
      return new OLD_ChecklistTemplateRecord (rmd);
    }



    public static global::lanravan.FieldMetadata FMD_TEMPLATE_ID;
    /// <summary>
    /// The getter returns null when the stored field has no GUID. The setter builds a new empty
    /// field and only sets the GUID when a value is present, so assigning null clears the stored id
    /// rather than keeping the old one.
    /// </summary>
    public global::System.Nullable<global::System.Guid> TemplateId {
      get { lanravan.Field.Builder fld = GetField (FMD_TEMPLATE_ID);
        return fld.HasValueGuid ? lanravan.Guid.Convert (fld.ValueGuid) : null as global::System.Nullable<global::System.Guid>; }
      set { lanravan.Field.Builder fld = new lanravan.Field.Builder();
        if (value.HasValue) fld.SetValueGuid (lanravan.Guid.Convert (value.Value));
        SetField (FMD_TEMPLATE_ID, fld);
      }
    }

    public static global::lanravan.FieldMetadata FMD_TEMPLATE_NAME;
    /// <summary>
    /// Follows the same pattern as the GUID properties: assigning null writes an empty field, and
    /// an empty field reads back as null.
    /// </summary>
    public string TemplateName {
      get { lanravan.Field.Builder fld = GetField (FMD_TEMPLATE_NAME);
        return fld.HasValueString ? fld.ValueString : null; }
      set { lanravan.Field.Builder fld = new lanravan.Field.Builder();
        if (value != null) fld.SetValueString (value);
        SetField (FMD_TEMPLATE_NAME, fld);
      }
    }

    public static global::lanravan.FieldMetadata FMD_CATEGORY;
    /// <summary>
    /// Uses the same string pattern as TemplateName, keyed by FMD_CATEGORY.
    /// </summary>
    public string Category {
      get { lanravan.Field.Builder fld = GetField (FMD_CATEGORY);
        return fld.HasValueString ? fld.ValueString : null; }
      set { lanravan.Field.Builder fld = new lanravan.Field.Builder();
        if (value != null) fld.SetValueString (value);
        SetField (FMD_CATEGORY, fld);
      }
    }

    public static global::lanravan.FieldMetadata FMD_READ_ACCESS_GROUP;
    /// <summary>
    /// Uses the same nullable GUID pattern as TemplateId; assigning null clears the stored group
    /// id.
    /// </summary>
    public global::System.Nullable<global::System.Guid> ReadAccessGroup {
      get { lanravan.Field.Builder fld = GetField (FMD_READ_ACCESS_GROUP);
        return fld.HasValueGuid ? lanravan.Guid.Convert (fld.ValueGuid) : null as global::System.Nullable<global::System.Guid>; }
      set { lanravan.Field.Builder fld = new lanravan.Field.Builder();
        if (value.HasValue) fld.SetValueGuid (lanravan.Guid.Convert (value.Value));
        SetField (FMD_READ_ACCESS_GROUP, fld);
      }
    }

    public static global::lanravan.FieldMetadata FMD_WRITE_ACCESS_GROUP;
    public global::System.Nullable<global::System.Guid> WriteAccessGroup {
      get { lanravan.Field.Builder fld = GetField (FMD_WRITE_ACCESS_GROUP);
        return fld.HasValueGuid ? lanravan.Guid.Convert (fld.ValueGuid) : null as global::System.Nullable<global::System.Guid>; }
      set { lanravan.Field.Builder fld = new lanravan.Field.Builder();
        if (value.HasValue) fld.SetValueGuid (lanravan.Guid.Convert (value.Value));
        SetField (FMD_WRITE_ACCESS_GROUP, fld);
      }
    }

    public static global::lanravan.FieldMetadata FMD_MODIFIED_BY;
    public global::System.Nullable<global::System.Guid> ModifiedBy {
      get { lanravan.Field.Builder fld = GetField (FMD_MODIFIED_BY);
        return fld.HasValueGuid ? lanravan.Guid.Convert (fld.ValueGuid) : null as global::System.Nullable<global::System.Guid>; }
      set { lanravan.Field.Builder fld = new lanravan.Field.Builder();
        if (value.HasValue) fld.SetValueGuid (lanravan.Guid.Convert (value.Value));
        SetField (FMD_MODIFIED_BY, fld);
      }
    }

    public static global::lanravan.FieldMetadata FMD_MODIFIED_DATE;
    /// <summary>
    /// Stored as a timestamp converted through lanravan.DateTime; null clears it, just as with the
    /// GUID properties.
    /// </summary>
    public global::System.Nullable<global::System.DateTime> ModifiedDate {
      get { lanravan.Field.Builder fld = GetField (FMD_MODIFIED_DATE);
        return fld.HasValueTimestamp ? lanravan.DateTime.Convert (fld.ValueTimestamp) : null as global::System.Nullable<global::System.DateTime>; }
      set { lanravan.Field.Builder fld = new lanravan.Field.Builder();
        if (value.HasValue) fld.SetValueTimestamp (lanravan.DateTime.Convert (value.Value));
        SetField (FMD_MODIFIED_DATE, fld);
      }
    }


    protected static void initializeRecordMetadata (lanravan.RecordMetadata.Builder rmdBuilder) {
      // Numbering starts after any field metadata already in the builder. For the fresh builder
      // from the static constructor that count is 0, so the seven fields get indexes 0 to 6 in the
      // order added, from TEMPLATE_ID at 0 through MODIFIED_DATE at 6.
      int fieldIndex = rmdBuilder.FieldMetadataList.Count;

      // Add the provided Fields (in order), setting up the Static field references
      FMD_TEMPLATE_ID = setupField (typeof (OLD_ChecklistTemplateRecord).Name, fieldIndex++, "FMD_TEMPLATE_ID", "Template Id", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
      // Each field is added straight after setupField creates it, so the list order follows the
      // increasing fieldIndex values.
      rmdBuilder.AddFieldMetadata (FMD_TEMPLATE_ID);
      FMD_TEMPLATE_NAME = setupField (typeof (OLD_ChecklistTemplateRecord).Name, fieldIndex++, "FMD_TEMPLATE_NAME", "Template Name", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata (FMD_TEMPLATE_NAME);
      FMD_CATEGORY = setupField (typeof (OLD_ChecklistTemplateRecord).Name, fieldIndex++, "FMD_CATEGORY", "Category", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata (FMD_CATEGORY);
      FMD_READ_ACCESS_GROUP = setupField (typeof (OLD_ChecklistTemplateRecord).Name, fieldIndex++, "FMD_READ_ACCESS_GROUP", "Read Access Group", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata (FMD_READ_ACCESS_GROUP);
      FMD_WRITE_ACCESS_GROUP = setupField (typeof (OLD_ChecklistTemplateRecord).Name, fieldIndex++, "FMD_WRITE_ACCESS_GROUP", "Write Access Group", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata (FMD_WRITE_ACCESS_GROUP);

      // Add Base Data fields
      // NOTE: FMD_READONLY_FIELDS_RESERVE_COUNT needs to be updated if base data fields are added.
      FMD_MODIFIED_BY = setupField (typeof (OLD_ChecklistTemplateRecord).Name, fieldIndex++, "FMD_MODIFIED_BY", "Modified By", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata (FMD_MODIFIED_BY);
      FMD_MODIFIED_DATE = setupField (typeof (OLD_ChecklistTemplateRecord).Name, fieldIndex++, "FMD_MODIFIED_DATE", "Modified Date", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
      rmdBuilder.AddFieldMetadata (FMD_MODIFIED_DATE);

      // Set INDEX references Always set the Modified Time and User Id just before each save.
      rmdBuilder.SetFieldIndexInstanceId (FMD_TEMPLATE_ID.Index);
      // Together with the instance id line above, this marks indexes 0, 5 and 6 as the instance
      // id, the modifying user and the modification timestamp fields.
      rmdBuilder.SetFieldIndexModifiedByUserId (FMD_MODIFIED_BY.Index); // For updating! and/or enabling Defaults.
      rmdBuilder.SetFieldIndexModifiedTimestamp (FMD_MODIFIED_DATE.Index); // for updating! and/or enabling Defaults.
    }

    protected static void initializeDefaultRuid (lanravan.RecordUIDescriptor.Builder ruidBuilder) {
      // Descriptor numbering also starts from the builder's current count and only advances when a
      // descriptor is added, so a skipped field leaves no gap. No field here has RECORD storage,
      // so all seven are added with indexes 0 to 6.
      int fieldIndex = ruidBuilder.FieldUiDescriptorList.Count;
      lanravan.FieldUIDescriptor.Builder fuid = null;

      if (FMD_TEMPLATE_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor (typeof (OLD_ChecklistTemplateRecord).Name, fieldIndex++, FMD_TEMPLATE_ID);
        // The template id is generated in the constructor and shown read-only, while the name,
        // category and both access groups stay editable.
        fuid.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor (fuid);
      }
      if (FMD_TEMPLATE_NAME.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor (typeof (OLD_ChecklistTemplateRecord).Name, fieldIndex++, FMD_TEMPLATE_NAME);
        fuid.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor (fuid);
      }
      if (FMD_CATEGORY.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor (typeof (OLD_ChecklistTemplateRecord).Name, fieldIndex++, FMD_CATEGORY);
        fuid.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor (fuid);
      }
      if (FMD_READ_ACCESS_GROUP.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor (typeof (OLD_ChecklistTemplateRecord).Name, fieldIndex++, FMD_READ_ACCESS_GROUP);
        fuid.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor (fuid);
      }
      if (FMD_WRITE_ACCESS_GROUP.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor (typeof (OLD_ChecklistTemplateRecord).Name, fieldIndex++, FMD_WRITE_ACCESS_GROUP);
        fuid.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor (fuid);
      }

      // NOTE: FMD_READONLY_FIELDS_RESERVE_COUNT needs to be updated if base data fields are added.
      if (FMD_MODIFIED_BY.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor (typeof (OLD_ChecklistTemplateRecord).Name, fieldIndex++, FMD_MODIFIED_BY);
        fuid.ReadOnly = true;
        // The modifying user is read-only and flagged as a user id, so it is resolved to a name
        // for display.
        fuid.UseGuidToNameService = true;
        fuid.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor (fuid);
      }
      if (FMD_MODIFIED_DATE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor (typeof (OLD_ChecklistTemplateRecord).Name, fieldIndex++, FMD_MODIFIED_DATE);
        // The modification time is read-only, like the modifying user.
        fuid.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor (fuid);
      }
    }

    protected static void initializeRecordTableInfo (lanravan.RecordTableInfo.Builder rti) {
      // The primary key is the template id's index, which is 0, and the table is listed under the
      // Checklists group name.
      rti.RecordTableTypeHint = lanravan.RecordTableInfo.Types.RecordTableTypeHint.CHECKLIST_TEMPLATE;
      rti.AddPrimaryKey (FMD_TEMPLATE_ID.Index);
      rti.AddGroupName ("Checklists");
    }

    public override string DebugString() {
      // An unset nullable prints as empty text because Nullable.ToString returns an empty string
      // when there is no value, and null strings are replaced with empty ones through ??.
      return   "RMD: " + "Checklist Template\n"
      + "\t" + "TemplateId = " + TemplateId.ToString() + "\n"
      + "\t" + "TemplateName = " + (TemplateName ?? "") + "\n"
      + "\t" + "Category = " + (Category ?? "") + "\n"
      + "\t" + "ReadAccessGroup = " + ReadAccessGroup.ToString() + "\n"
      + "\t" + "WriteAccessGroup = " + WriteAccessGroup.ToString() + "\n"
      + "\t" + "ModifiedBy = " + ModifiedBy.ToString() + "\n"
      + "\t" + "ModifiedDate = " + ModifiedDate.ToString() + "\n"
      + "\n";
    }
  }

}


#endregion Messages


#endregion Designer generated code
