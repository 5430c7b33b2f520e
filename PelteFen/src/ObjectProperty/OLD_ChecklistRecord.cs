/*
 * Defines a checklist record type whose values live in typed fields that are looked up through
 * shared static field metadata. The static constructor builds that metadata once. It registers
 * sixteen fields in a fixed order, marks which fields act as instance id, modifier and
 * modification time, and adds a default UI descriptor and table info. It then registers a
 * prototype instance with RecordFactory. Each property reads or writes one field through
 * GetField/SetField, maps an absent value to null, and converts Guid and DateTime values through
 * the lanravan converters. Every constructed instance gets a newly generated checklist id.
 */
namespace PelteFen.ObjectProperty {
  using System;

  using lanravan;

  using GPB = global::Google.ProtocolBuffers;

  /// <summary>
  /// A Record subclass whose whole layout comes from the static metadata built in the static
  /// constructor. Instances hold only field values, and the FMD_* descriptors they are accessed by
  /// are shared by every instance.
  /// </summary>
  public class OLD_ChecklistRecord : Record {
    /// <summary>
    /// Used both as the Id stored in the built RecordMetadata and as the key passed to
    /// RecordFactory.RegisterStatic. Both places must stay equal for the factory entry to match the
    /// metadata.
    /// </summary>
    public static readonly System.Guid RecordMetadataId = new System.Guid("{b0f32d5c-7e13-4b0d-873a-5166932e3f7a}");

    /// <summary>
    /// Assigned only in the static constructor. Because the class has an explicit static
    /// constructor, the runtime runs it before any static member is read or any instance is
    /// created, so callers never see it unset.
    /// </summary>
    public static readonly RecordMetadata RecordMetadata;
    /// <summary>
    /// Each FMD_* descriptor is assigned exactly once, inside initializeRecordMetadata, and its
    /// Index is the position handed out there. Until that method runs these are null, and
    /// everything that reads them (properties, UI and table setup) depends on that ordering.
    /// </summary>
    public static FieldMetadata FMD_TEMPLATE_ID;
    public static FieldMetadata FMD_CHECKLIST_ID;
    public static FieldMetadata FMD_DESCRIPTION;
    public static FieldMetadata FMD_PRIORITY;
    public static FieldMetadata FMD_STATUS;
    public static FieldMetadata FMD_CREATED_BY;
    public static FieldMetadata FMD_CREATED_AT;
    public static FieldMetadata FMD_LAST_MODIFIED;
    public static FieldMetadata FMD_RESPONSIBLE_TEAM;
    public static FieldMetadata FMD_RESPONSIBLE_PERSON;
    public static FieldMetadata FMD_LOCATION;
    public static FieldMetadata FMD_READ_ACCESS_GROUP;
    public static FieldMetadata FMD_WRITE_ACCESS_GROUP;
    public static FieldMetadata FMD_SPIID;
    public static FieldMetadata FMD_SPATIAL_HIERARCHY;
    public static FieldMetadata FMD_SPATIAL_NODE_LOCATION;

    public const string WORKFLOW_CONTEXT_View_Permission = "View Permission";
    public const string WORKFLOW_CONTEXT_Close_Permission = "Close Permission";

    public const string VALIDATOR_NAME_Execute_Configured_Answered_Questions_Requirement = "Execute Configured Answered Questions Requirement";

    /// <summary>
    /// The body is empty, but calling any static member triggers the static constructor on first
    /// use. That constructor builds the metadata and registers the prototype, so this call alone is
    /// enough to perform the registration.
    /// </summary>
    public static void RegisterWithRecordFactory() {
    }

    /// <summary>
    /// Reads the field and returns null whenever no Guid is stored. The setter always starts from a
    /// fresh builder, so assigning null stores an empty field rather than keeping the old value.
    /// After that the getter again returns null.
    /// </summary>
    public System.Guid? TemplateId {
      get {
        Field.Builder fb = GetField(FMD_TEMPLATE_ID);
        if (fb.HasValueGuid) {
          return lanravan.Guid.Convert(fb.ValueGuid);
        }
        return null;
      }

      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_TEMPLATE_ID, fb);
      }
    }

    /// <summary>
    /// Set to a new Guid by the instance constructor. It is also the metadata's instance-id field
    /// and the second primary key column. Assigning null here leaves the field empty.
    /// </summary>
    public System.Guid? CheckListId {
      get {
        Field.Builder fb = GetField(FMD_CHECKLIST_ID);
        if (fb.HasValueGuid) {
          return lanravan.Guid.Convert(fb.ValueGuid);
        }
        return null;
      }

      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_CHECKLIST_ID, fb);
      }
    }

    /// <summary>
    /// Any non-null string is stored, including an empty one. Only null takes the path that leaves
    /// the field without a string value, which reads back as null.
    /// </summary>
    public string Description {
      get {
        Field.Builder fb = GetField(FMD_DESCRIPTION);
        if (fb.HasValueString) {
          return fb.ValueString;
        }
        return null;
      }

      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueString(value);
        }
        SetField(FMD_DESCRIPTION, fb);
      }
    }

    public string Priority {
      get {
        Field.Builder fb = GetField(FMD_PRIORITY);
        if (fb.HasValueString) {
          return fb.ValueString;
        }
        return null;
      }

      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueString(value);
        }
        SetField(FMD_PRIORITY, fb);
      }
    }

    public string Status {
      get {
        Field.Builder fb = GetField(FMD_STATUS);
        if (fb.HasValueString) {
          return fb.ValueString;
        }
        return null;
      }

      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueString(value);
        }
        SetField(FMD_STATUS, fb);
      }
    }

    /// <summary>
    /// Registered in the metadata as the modified-by user index. This means the user recorded here
    /// is the one the metadata reports as modifier, and the UI resolves it to a name as a user id.
    /// </summary>
    public System.Guid? CreatedBy {
      get {
        Field.Builder fb = GetField(FMD_CREATED_BY);
        if (fb.HasValueGuid) {
          return lanravan.Guid.Convert(fb.ValueGuid);
        }
        return null;
      }

      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_CREATED_BY, fb);
      }
    }

    /// <summary>
    /// Registered as the modified-timestamp index in the metadata, so this field, not LastModified,
    /// is what the metadata treats as the record's modification time. Both directions go through
    /// lanravan.DateTime.Convert.
    /// </summary>
    public System.DateTime? CreatedAt {
      get {
        Field.Builder fb = GetField(FMD_CREATED_AT);
        if (fb.HasValueTimestamp) {
          return lanravan.DateTime.Convert(fb.ValueTimestamp);
        }
        return null;
      }

      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
        }
        SetField(FMD_CREATED_AT, fb);
      }
    }

    /// <summary>
    /// Plain timestamp field with the same null handling as CreatedAt. It is not wired to any
    /// metadata role or table setting in this class.
    /// </summary>
    public System.DateTime? LastModified {
      get {
        Field.Builder fb = GetField(FMD_LAST_MODIFIED);
        if (fb.HasValueTimestamp) {
          return lanravan.DateTime.Convert(fb.ValueTimestamp);
        }
        return null;
      }

      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
        }
        SetField(FMD_LAST_MODIFIED, fb);
      }
    }

    /// <summary>
    /// The UI descriptor resolves this Guid to a name using the team-id subtype, unlike the
    /// access-group Guids, which get no name lookup.
    /// </summary>
    public System.Guid? ResponsibleTeam {
      get {
        Field.Builder fb = GetField(FMD_RESPONSIBLE_TEAM);
        if (fb.HasValueGuid) {
          return lanravan.Guid.Convert(fb.ValueGuid);
        }
        return null;
      }

      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_RESPONSIBLE_TEAM, fb);
      }
    }

    public System.Guid? ResponsiblePerson {
      get {
        Field.Builder fb = GetField(FMD_RESPONSIBLE_PERSON);
        if (fb.HasValueGuid) {
          return lanravan.Guid.Convert(fb.ValueGuid);
        }
        return null;
      }

      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_RESPONSIBLE_PERSON, fb);
      }
    }

    public string Location {
      get {
        Field.Builder fb = GetField(FMD_LOCATION);
        if (fb.HasValueString) {
          return fb.ValueString;
        }
        return null;
      }

      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueString(value);
        }
        SetField(FMD_LOCATION, fb);
      }
    }

    public System.Guid? ReadAccessGroup {
      get {
        Field.Builder fb = GetField(FMD_READ_ACCESS_GROUP);
        if (fb.HasValueGuid) {
          return lanravan.Guid.Convert(fb.ValueGuid);
        }
        return null;
      }

      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_READ_ACCESS_GROUP, fb);
      }
    }

    public System.Guid? WriteAccessGroup {
      get {
        Field.Builder fb = GetField(FMD_WRITE_ACCESS_GROUP);
        if (fb.HasValueGuid) {
          return lanravan.Guid.Convert(fb.ValueGuid);
        }
        return null;
      }

      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_WRITE_ACCESS_GROUP, fb);
      }
    }

    /// <summary>
    /// Stored as a string field whose display label is "Id". It is separate from the Guid checklist
    /// id that serves as instance id.
    /// </summary>
    public string SPIID {
      get {
        Field.Builder fb = GetField(FMD_SPIID);
        if (fb.HasValueString) {
          return fb.ValueString;
        }
        return null;
      }

      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueString(value);
        }
        SetField(FMD_SPIID, fb);
      }
    }

    public System.Guid? SpatialHierarchy {
      get {
        Field.Builder fb = GetField(FMD_SPATIAL_HIERARCHY);
        if (fb.HasValueGuid) {
          return lanravan.Guid.Convert(fb.ValueGuid);
        }
        return null;
      }

      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_SPATIAL_HIERARCHY, fb);
      }
    }

    public System.Guid? SpatialNodeLocation {
      get {
        Field.Builder fb = GetField(FMD_SPATIAL_NODE_LOCATION);
        if (fb.HasValueGuid) {
          return lanravan.Guid.Convert(fb.ValueGuid);
        }
        return null;
      }

      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_SPATIAL_NODE_LOCATION, fb);
      }
    }

    /// <summary>
    /// Uses the shared metadata. The static constructor has always completed before this runs, so
    /// RecordMetadata is set.
    /// </summary>
    public OLD_ChecklistRecord() : this(RecordMetadata) {
    }

    /// <summary>
    /// Runs initFields first and then stores a freshly generated Guid as the checklist id. This
    /// applies to every instance made through this constructor, including the prototype registered
    /// with RecordFactory and every copy made by NewInstance, so each starts with its own id.
    /// </summary>
    public OLD_ChecklistRecord(RecordMetadata rmd) : base(rmd) {
      initFields();
      Field.Builder fieldBuilder = Field.CreateBuilder();
      fieldBuilder.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
      this.SetField(FMD_CHECKLIST_ID, fieldBuilder);
    }

    /// <summary>
    /// Factory hook that creates instances for the given metadata. It goes through the metadata
    /// constructor, so each new instance also receives a new checklist id.
    /// </summary>
    internal override Record NewInstance(RecordMetadata rmd) {
      return new OLD_ChecklistRecord(rmd);
    }

    /// <summary>
    /// Field indices continue from the number of fields already in the builder. With an empty
    /// builder, as created in the static constructor, FMD_TEMPLATE_ID gets index 0,
    /// FMD_CHECKLIST_ID gets 1, and so on up to FMD_SPATIAL_NODE_LOCATION at 15. Reordering these
    /// calls shifts every later index.
    /// </summary>
    protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder) {
      int fieldIndex = rmdBuilder.FieldMetadataList.Count;

      // Each setupField call receives the type name, the next index, the descriptor key, the
      // display label and the storage type. The result is kept in the static field and added to
      // the builder, so both refer to the same descriptor.
      FMD_TEMPLATE_ID = setupField(typeof(OLD_ChecklistRecord).Name, fieldIndex++, "FMD_TEMPLATE_ID", "Template Id", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_TEMPLATE_ID);

      FMD_CHECKLIST_ID = setupField(typeof(OLD_ChecklistRecord).Name, fieldIndex++, "FMD_CHECKLIST_ID", "Checklist Id", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_CHECKLIST_ID);

      FMD_DESCRIPTION = setupField(typeof(OLD_ChecklistRecord).Name, fieldIndex++, "FMD_DESCRIPTION", "Description", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_DESCRIPTION);

      FMD_PRIORITY = setupField(typeof(OLD_ChecklistRecord).Name, fieldIndex++, "FMD_PRIORITY", "Priority", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_PRIORITY);

      FMD_STATUS = setupField(typeof(OLD_ChecklistRecord).Name, fieldIndex++, "FMD_STATUS", "Status", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_STATUS);

      FMD_CREATED_BY = setupField(typeof(OLD_ChecklistRecord).Name, fieldIndex++, "FMD_CREATED_BY", "Created By", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_CREATED_BY);

      FMD_CREATED_AT = setupField(typeof(OLD_ChecklistRecord).Name, fieldIndex++, "FMD_CREATED_AT", "Created At", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
      rmdBuilder.AddFieldMetadata(FMD_CREATED_AT);

      FMD_LAST_MODIFIED = setupField(typeof(OLD_ChecklistRecord).Name, fieldIndex++, "FMD_LAST_MODIFIED", "Last Modified", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
      rmdBuilder.AddFieldMetadata(FMD_LAST_MODIFIED);

      FMD_RESPONSIBLE_TEAM = setupField(typeof(OLD_ChecklistRecord).Name, fieldIndex++, "FMD_RESPONSIBLE_TEAM", "Responsible Team", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_TEAM);

      FMD_RESPONSIBLE_PERSON = setupField(typeof(OLD_ChecklistRecord).Name, fieldIndex++, "FMD_RESPONSIBLE_PERSON", "Responsible Person", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_PERSON);

      FMD_LOCATION = setupField(typeof(OLD_ChecklistRecord).Name, fieldIndex++, "FMD_LOCATION", "Location", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_LOCATION);

      FMD_READ_ACCESS_GROUP = setupField(typeof(OLD_ChecklistRecord).Name, fieldIndex++, "FMD_READ_ACCESS_GROUP", "Read Access Group", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_READ_ACCESS_GROUP);

      FMD_WRITE_ACCESS_GROUP = setupField(typeof(OLD_ChecklistRecord).Name, fieldIndex++, "FMD_WRITE_ACCESS_GROUP", "Write Access Group", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_WRITE_ACCESS_GROUP);

      FMD_SPIID = setupField(typeof(OLD_ChecklistRecord).Name, fieldIndex++, "FMD_SPIID", "Id", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_SPIID);

      FMD_SPATIAL_HIERARCHY = setupField(typeof(OLD_ChecklistRecord).Name, fieldIndex++, "FMD_SPATIAL_HIERARCHY", "Spatial Hierarchy", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_SPATIAL_HIERARCHY);

      FMD_SPATIAL_NODE_LOCATION = setupField(typeof(OLD_ChecklistRecord).Name, fieldIndex++, "FMD_SPATIAL_NODE_LOCATION", "Spatial Node Location", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_SPATIAL_NODE_LOCATION);

      // Must come after all fields are set up, because it reads their assigned indices. The
      // checklist id becomes the instance id, created-by becomes the modifier user, and created-at
      // becomes the modification timestamp.
      rmdBuilder.SetFieldIndexInstanceId(FMD_CHECKLIST_ID.Index);
      rmdBuilder.SetFieldIndexModifiedByUserId(FMD_CREATED_BY.Index);
      rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_CREATED_AT.Index);
    }

    /// <summary>
    /// Reads the FMD_* descriptors, so it must run after initializeRecordMetadata or it would
    /// dereference null. UI numbering continues from the descriptor count already present. None of
    /// the sixteen fields here use RECORD storage, so every guard passes and all sixteen get a UI
    /// entry, in the same order as the metadata.
    /// </summary>
    protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder) {
      int fieldUiNoStart = ruidBuilder.FieldUiDescriptorList.Count;
      FieldUIDescriptor.Builder fieldUidBuilder = null;
      if (FMD_TEMPLATE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUidBuilder = setupFieldUIDescriptor(typeof(OLD_ChecklistRecord).Name, fieldUiNoStart++, FMD_TEMPLATE_ID);
        fieldUidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUidBuilder);
      }

      // The only field marked read-only in the UI, matching its role as the generated instance id.
      if (FMD_CHECKLIST_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUidBuilder = setupFieldUIDescriptor(typeof(OLD_ChecklistRecord).Name, fieldUiNoStart++, FMD_CHECKLIST_ID);
        fieldUidBuilder.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fieldUidBuilder);
      }

      if (FMD_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUidBuilder = setupFieldUIDescriptor(typeof(OLD_ChecklistRecord).Name, fieldUiNoStart++, FMD_DESCRIPTION);
        fieldUidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUidBuilder);
      }

      if (FMD_PRIORITY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUidBuilder = setupFieldUIDescriptor(typeof(OLD_ChecklistRecord).Name, fieldUiNoStart++, FMD_PRIORITY);
        fieldUidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUidBuilder);
      }

      if (FMD_STATUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUidBuilder = setupFieldUIDescriptor(typeof(OLD_ChecklistRecord).Name, fieldUiNoStart++, FMD_STATUS);
        fieldUidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUidBuilder);
      }

      // Turns on Guid-to-name lookup with the user-id subtype, so the stored Guid is shown as a
      // user name. ResponsiblePerson below uses the same setting, and ResponsibleTeam uses the
      // team subtype.
      if (FMD_CREATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUidBuilder = setupFieldUIDescriptor(typeof(OLD_ChecklistRecord).Name, fieldUiNoStart++, FMD_CREATED_BY);
        fieldUidBuilder.ReadOnly = false;
        fieldUidBuilder.UseGuidToNameService = true;
        fieldUidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor(fieldUidBuilder);
      }

      if (FMD_CREATED_AT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUidBuilder = setupFieldUIDescriptor(typeof(OLD_ChecklistRecord).Name, fieldUiNoStart++, FMD_CREATED_AT);
        fieldUidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUidBuilder);
      }

      if (FMD_LAST_MODIFIED.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUidBuilder = setupFieldUIDescriptor(typeof(OLD_ChecklistRecord).Name, fieldUiNoStart++, FMD_LAST_MODIFIED);
        fieldUidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUidBuilder);
      }

      if (FMD_RESPONSIBLE_TEAM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUidBuilder = setupFieldUIDescriptor(typeof(OLD_ChecklistRecord).Name, fieldUiNoStart++, FMD_RESPONSIBLE_TEAM);
        fieldUidBuilder.ReadOnly = false;
        fieldUidBuilder.UseGuidToNameService = true;
        fieldUidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
        ruidBuilder.AddFieldUiDescriptor(fieldUidBuilder);
      }

      if (FMD_RESPONSIBLE_PERSON.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUidBuilder = setupFieldUIDescriptor(typeof(OLD_ChecklistRecord).Name, fieldUiNoStart++, FMD_RESPONSIBLE_PERSON);
        fieldUidBuilder.ReadOnly = false;
        fieldUidBuilder.UseGuidToNameService = true;
        fieldUidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor(fieldUidBuilder);
      }

      if (FMD_LOCATION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUidBuilder = setupFieldUIDescriptor(typeof(OLD_ChecklistRecord).Name, fieldUiNoStart++, FMD_LOCATION);
        fieldUidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUidBuilder);
      }

      // Both access-group Guids are editable and have no name-service lookup, so they are shown as
      // raw Guids.
      if (FMD_READ_ACCESS_GROUP.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUidBuilder = setupFieldUIDescriptor(typeof(OLD_ChecklistRecord).Name, fieldUiNoStart++, FMD_READ_ACCESS_GROUP);
        fieldUidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUidBuilder);
      }

      if (FMD_WRITE_ACCESS_GROUP.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUidBuilder = setupFieldUIDescriptor(typeof(OLD_ChecklistRecord).Name, fieldUiNoStart++, FMD_WRITE_ACCESS_GROUP);
        fieldUidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUidBuilder);
      }

      if (FMD_SPIID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUidBuilder = setupFieldUIDescriptor(typeof(OLD_ChecklistRecord).Name, fieldUiNoStart++, FMD_SPIID);
        fieldUidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUidBuilder);
      }

      if (FMD_SPATIAL_HIERARCHY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUidBuilder = setupFieldUIDescriptor(typeof(OLD_ChecklistRecord).Name, fieldUiNoStart++, FMD_SPATIAL_HIERARCHY);
        fieldUidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUidBuilder);
      }

      if (FMD_SPATIAL_NODE_LOCATION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUidBuilder = setupFieldUIDescriptor(typeof(OLD_ChecklistRecord).Name, fieldUiNoStart++, FMD_SPATIAL_NODE_LOCATION);
        fieldUidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUidBuilder);
      }
    }

    /// <summary>
    /// Declares a two-column primary key of template id then checklist id. It also sets a default
    /// sort ascending on the same two columns in the same order. For example, rows with template
    /// ids A and B are grouped by template first, and within each template they are ordered by
    /// checklist id.
    /// </summary>
    protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti) {
      rti.RecordTableTypeHint = global::lanravan.RecordTableInfo.Types.RecordTableTypeHint.CHECKLIST;
      rti.AddPrimaryKey(FMD_TEMPLATE_ID.Index);
      rti.AddPrimaryKey(FMD_CHECKLIST_ID.Index);

      ResultOrder.Builder resultOrder0 = ResultOrder.CreateBuilder();
      resultOrder0.Column = FMD_TEMPLATE_ID;
      resultOrder0.Order = ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(resultOrder0);

      ResultOrder.Builder resultOrder1 = ResultOrder.CreateBuilder();
      resultOrder1.Column = FMD_CHECKLIST_ID;
      resultOrder1.Order = ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(resultOrder1);

      // Places this record type under the "Checklists" group name in the table info.
      rti.AddGroupName("Checklists");

    }

    /// <summary>
    /// The order of steps matters. Field metadata is created first because the UI descriptor and
    /// table info both read the FMD_* descriptors and their indices. RecordMetadata is assigned
    /// only after the full build, and the prototype handed to RecordFactory is constructed from
    /// that finished metadata.
    /// </summary>
    static OLD_ChecklistRecord() {
      RecordMetadata.Builder rmdb = RecordMetadata.CreateBuilder();
      rmdb.Id = lanravan.Guid.Convert(PelteFen.ObjectProperty.OLD_ChecklistRecord.RecordMetadataId);
      rmdb.RecordTypeName = "Checklist";
      initializeRecordMetadata(rmdb);
      RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
      initializeDefaultRuid(ruidBuilder);
      rmdb.DefaultRuid = ruidBuilder.Build();
      RecordTableInfo.Builder rtiBuilder = RecordTableInfo.CreateBuilder();
      initializeRecordTableInfo(rtiBuilder);
      rmdb.SetRecordTableInfo(rtiBuilder);
      OLD_ChecklistRecord.RecordMetadata = rmdb.Build();
      // Registers the metadata together with a prototype instance under RecordMetadataId. The
      // prototype already carries its own generated checklist id from the constructor.
      RecordFactory.RegisterStatic(RecordMetadataId, OLD_ChecklistRecord.RecordMetadata, new OLD_ChecklistRecord(OLD_ChecklistRecord.RecordMetadata));
    }

    /// <summary>
    /// Builds one line per property in declaration order. Null values come out as nothing after the
    /// equals sign, because string concatenation turns null into empty text. For example, a fresh
    /// record shows "TemplateId = " followed by an empty value, while "CheckListId = " is followed
    /// by its generated Guid.
    /// </summary>
    public override string DebugString() {
      return "RMD: Checklist" + "\n" +
            "\t" + "TemplateId = " + this.TemplateId + "\n" +
            "\t" + "CheckListId = " + this.CheckListId + "\n" +
            "\t" + "Description = " + this.Description + "\n" +
            "\t" + "Priority = " + this.Priority + "\n" +
            "\t" + "Status = " + this.Status + "\n" +
            "\t" + "CreatedBy = " + this.CreatedBy + "\n" +
            "\t" + "CreatedAt = " + this.CreatedAt + "\n" +
            "\t" + "LastModified = " + this.LastModified + "\n" +
            "\t" + "ResponsibleTeam = " + this.ResponsibleTeam + "\n" +
            "\t" + "ResponsiblePerson = " + this.ResponsiblePerson + "\n" +
            "\t" + "Location = " + this.Location + "\n" +
            "\t" + "ReadAccessGroup = " + this.ReadAccessGroup + "\n" +
            "\t" + "WriteAccessGroup = " + this.WriteAccessGroup + "\n" +
            "\t" + "SPIID = " + this.SPIID + "\n" +
            "\t" + "SpatialHierarchy = " + this.SpatialHierarchy + "\n" +
            "\t" + "SpatialNodeLocation = " + this.SpatialNodeLocation + "\n" +
            "\n";
    }
  }
}
