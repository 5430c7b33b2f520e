using log4net;
using lanravan;

namespace PelteFen.ObjectProperty
{
    // ***************************************
    //   Inspection Detail Record 
    //   GENERATED FILE - DO NOT EDIT
    // ***************************************
    public class InspectionDetailRecord : Record, DependentRecord {

    public static readonly System.Guid RecordMetadataId = new System.Guid ("{464d2996-b2d5-4113-a88f-978a40155ecb}");

    // ************************************** 
    // A Record's metadata describes the record's structure.  
    // A FieldMetadata describes a field definition or column.   
    // ************************************** 

    public static readonly RecordMetadata RecordMetadata;
    public static FieldMetadata FMD_INSTANCE_ID;
    public static FieldMetadata FMD_PARENT_INSTANCE_ID;
    public static FieldMetadata FMD_SPIID;
    public static FieldMetadata FMD_SUMMARY;
    public static FieldMetadata FMD_STATUS;
    public static FieldMetadata FMD_CREATED_BY;
    public static FieldMetadata FMD_CREATED_DATE;
    public static FieldMetadata FMD_LAST_MODIFIED_DATE;
    public static FieldMetadata FMD_RESPONSIBLE_TEAM;
    public static FieldMetadata FMD_RESPONSIBLE_PERSON;
    public static FieldMetadata FMD_SCHEDULED_TIME;
    public static FieldMetadata FMD_NOTE;
    public static FieldMetadata FMD_SIGNEE_TEAM_NAME;
    public static FieldMetadata FMD_SIGNEE_USER_NAME;

    public static void RegisterWithRecordFactory() {
    }

    // ************************************** 
    // Virtual Property for each Field.
    //  
    // ************************************** 

    public System.Nullable<System.Guid> InstanceId {
      get {
        Field.Builder field = GetField(FMD_INSTANCE_ID);
        return field.HasValueGuid ? (System.Nullable<System.Guid>) lanravan.Guid.Convert (field.ValueGuid) : null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueGuid(lanravan.Guid.Convert (value.Value));
        }
        SetField(FMD_INSTANCE_ID, fb);
      }
    }

    // ************************************** 
    // ************************************** 
    public System.Nullable<System.Guid> ParentInstanceId {
      get {
        Field.Builder field = GetField(FMD_PARENT_INSTANCE_ID);
        return field.HasValueGuid ? (System.Nullable<System.Guid>) lanravan.Guid.Convert (field.ValueGuid) : null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueGuid(lanravan.Guid.Convert (value.Value));
        }
        SetField(FMD_PARENT_INSTANCE_ID, fb);
      }
    }

    // ************************************** 
    // ************************************** 
    public string SPIID {
      get {
        Field.Builder field = GetField(FMD_SPIID);
        return field.HasValueString ? field.ValueString : null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueString(value);
        }
        SetField(FMD_SPIID, fb);
      }
    }

    // ************************************** 
    // ************************************** 
    public string Summary {
      get {
        Field.Builder field = GetField(FMD_SUMMARY);
        return field.HasValueString ? field.ValueString : null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueString(value);
        }
        SetField(FMD_SUMMARY, fb);
      }
    }

    // ************************************** 
    // ************************************** 
    public string Status {
      get {
        Field.Builder field = GetField(FMD_STATUS);
        return field.HasValueString ? field.ValueString : null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueString(value);
        }
        SetField(FMD_STATUS, fb);
      }
    }

    // ************************************** 
    // ************************************** 
    public System.Nullable<System.Guid> CreatedBy {
      get {
        Field.Builder field = GetField(FMD_CREATED_BY);
        return field.HasValueGuid ? (System.Nullable<System.Guid>) lanravan.Guid.Convert (field.ValueGuid) : null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueGuid(lanravan.Guid.Convert (value.Value));
        }
        SetField(FMD_CREATED_BY, fb);
      }
    }

    // ************************************** 
    // ************************************** 
    public System.Nullable<System.DateTime> Created {
      get {
        Field.Builder field = GetField(FMD_CREATED_DATE);
        return field.HasValueTimestamp ? (System.Nullable<System.DateTime>) lanravan.DateTime.Convert (field.ValueTimestamp) : null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueTimestamp(lanravan.DateTime.Convert (value.Value));
        }
        SetField(FMD_CREATED_DATE, fb);
      }
    }

    // ************************************** 
    // ************************************** 
    public System.Nullable<System.DateTime> LastModified {
      get {
        Field.Builder field = GetField(FMD_LAST_MODIFIED_DATE);
        return field.HasValueTimestamp ? (System.Nullable<System.DateTime>) lanravan.DateTime.Convert (field.ValueTimestamp) : null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueTimestamp(lanravan.DateTime.Convert (value.Value));
        }
        SetField(FMD_LAST_MODIFIED_DATE, fb);
      }
    }

    // ************************************** 
    // ************************************** 
    public System.Nullable<System.Guid> ResponsibleTeam {
      get {
        Field.Builder field = GetField(FMD_RESPONSIBLE_TEAM);
        return field.HasValueGuid ? (System.Nullable<System.Guid>) lanravan.Guid.Convert (field.ValueGuid) : null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueGuid(lanravan.Guid.Convert (value.Value));
        }
        SetField(FMD_RESPONSIBLE_TEAM, fb);
      }
    }

    // ************************************** 
    // ************************************** 
    public System.Nullable<System.Guid> ResponsiblePerson {
      get {
        Field.Builder field = GetField(FMD_RESPONSIBLE_PERSON);
        return field.HasValueGuid ? (System.Nullable<System.Guid>) lanravan.Guid.Convert (field.ValueGuid) : null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueGuid(lanravan.Guid.Convert (value.Value));
        }
        SetField(FMD_RESPONSIBLE_PERSON, fb);
      }
    }

    // ************************************** 
    // ************************************** 
    public System.Nullable<System.DateTime> ScheduledTime {
      get {
        Field.Builder field = GetField(FMD_SCHEDULED_TIME);
        return field.HasValueTimestamp ? (System.Nullable<System.DateTime>) lanravan.DateTime.Convert (field.ValueTimestamp) : null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueTimestamp(lanravan.DateTime.Convert (value.Value));
        }
        SetField(FMD_SCHEDULED_TIME, fb);
      }
    }

    // ************************************** 
    // ************************************** 
    public string Note {
      get {
        Field.Builder field = GetField(FMD_NOTE);
        return field.HasValueString ? field.ValueString : null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueString(value);
        }
        SetField(FMD_NOTE, fb);
      }
    }

    // ************************************** 
    // ************************************** 
    public string SigneeTeamName {
      get {
        Field.Builder field = GetField(FMD_SIGNEE_TEAM_NAME);
        return field.HasValueString ? field.ValueString : null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueString(value);
        }
        SetField(FMD_SIGNEE_TEAM_NAME, fb);
      }
    }

    // ************************************** 
    // ************************************** 
    public string SigneeUserName {
      get {
        Field.Builder field = GetField(FMD_SIGNEE_USER_NAME);
        return field.HasValueString ? field.ValueString : null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueString(value);
        }
        SetField(FMD_SIGNEE_USER_NAME, fb);
      }
    }

    // ************************************** 
    // Constructor where we initialize new instanceId and init all fields to 
    // NULL. 
    // ************************************** 
    public InspectionDetailRecord () : this(RecordMetadata) {
    }

    // ************************************** 
    // Constructor taking the record metadata to build the record from. 
    // ************************************** 
    public InspectionDetailRecord (RecordMetadata rmd) : base(rmd)  {

      initFields();

      // Provide new UUID for InstanceId
      Field.Builder f = Field.CreateBuilder();
      f.ValueGuid = lanravan.Guid.Convert (System.Guid.NewGuid());
      SetField(FMD_INSTANCE_ID, f);
parentType = "inspection";
    }

    // ************************************** 
    internal override Record NewInstance (RecordMetadata rmd) {
      return new InspectionDetailRecord (rmd);
    }

    // ************************************** 
    protected static void initializeRecordMetadata (RecordMetadata.Builder rmdBuilder) {

      int fieldIndexCounter = rmdBuilder.FieldMetadataList.Count;

      // ************************************** 
      // Public static field  FMD_INSTANCE_ID
      // 
      // FieldMetadata order determines base_fmd_id.  Modifying the order 
      // will have negative consequences for backwards compatibility! 
      // This section should be placed before this record's actual fields are 
      // defined. 
      // ************************************** 
      FMD_INSTANCE_ID = Record.setupField(typeof(InspectionDetailRecord).Name, fieldIndexCounter++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder. AddFieldMetadata(FMD_INSTANCE_ID);

      // ************************************** 
      // Public static field  FMD_PARENT_INSTANCE_ID
      // 
      // FieldMetadata order determines base_fmd_id.  Modifying the order 
      // will have negative consequences for backwards compatibility! 
      // This section should be placed before this record's actual fields are 
      // defined. 
      // ************************************** 
      FMD_PARENT_INSTANCE_ID = Record.setupField(typeof(InspectionDetailRecord).Name, fieldIndexCounter++, "FMD_PARENT_INSTANCE_ID", "Parent Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder. AddFieldMetadata(FMD_PARENT_INSTANCE_ID);

      // ************************************** 
      // Public static field  FMD_SPIID
      // 
      // FieldMetadata order determines base_fmd_id.  Modifying the order 
      // will have negative consequences for backwards compatibility! 
      // This section should be placed before this record's actual fields are 
      // defined. 
      // ************************************** 
      FMD_SPIID = Record.setupField(typeof(InspectionDetailRecord).Name, fieldIndexCounter++, "FMD_SPIID", "Id", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder. AddFieldMetadata(FMD_SPIID);

      // ************************************** 
      // Public static field  FMD_SUMMARY
      // 
      // FieldMetadata order determines base_fmd_id.  Modifying the order 
      // will have negative consequences for backwards compatibility! 
      // This section should be placed before this record's actual fields are 
      // defined. 
      // ************************************** 
      FMD_SUMMARY = Record.setupField(typeof(InspectionDetailRecord).Name, fieldIndexCounter++, "FMD_SUMMARY", "Summary", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder. AddFieldMetadata(FMD_SUMMARY);

      // ************************************** 
      // Public static field  FMD_STATUS
      // 
      // FieldMetadata order determines base_fmd_id.  Modifying the order 
      // will have negative consequences for backwards compatibility! 
      // This section should be placed before this record's actual fields are 
      // defined. 
      // ************************************** 
      FMD_STATUS = Record.setupField(typeof(InspectionDetailRecord).Name, fieldIndexCounter++, "FMD_STATUS", "Status", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder. AddFieldMetadata(FMD_STATUS);

      // ************************************** 
      // Public static field  FMD_CREATED_BY
      // 
      // FieldMetadata order determines base_fmd_id.  Modifying the order 
      // will have negative consequences for backwards compatibility! 
      // This section should be placed before this record's actual fields are 
      // defined. 
      // ************************************** 
      FMD_CREATED_BY = Record.setupField(typeof(InspectionDetailRecord).Name, fieldIndexCounter++, "FMD_CREATED_BY", "Created By", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder. AddFieldMetadata(FMD_CREATED_BY);

      // ************************************** 
      // Public static field  FMD_CREATED_DATE
      // 
      // FieldMetadata order determines base_fmd_id.  Modifying the order 
      // will have negative consequences for backwards compatibility! 
      // This section should be placed before this record's actual fields are 
      // defined. 
      // ************************************** 
      FMD_CREATED_DATE = Record.setupField(typeof(InspectionDetailRecord).Name, fieldIndexCounter++, "FMD_CREATED_DATE", "Created", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
      rmdBuilder. AddFieldMetadata(FMD_CREATED_DATE);

      // ************************************** 
      // Public static field  FMD_LAST_MODIFIED_DATE
      // 
      // FieldMetadata order determines base_fmd_id.  Modifying the order 
      // will have negative consequences for backwards compatibility! 
      // This section should be placed before this record's actual fields are 
      // defined. 
      // ************************************** 
      FMD_LAST_MODIFIED_DATE = Record.setupField(typeof(InspectionDetailRecord).Name, fieldIndexCounter++, "FMD_LAST_MODIFIED_DATE", "Last Modified", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
      rmdBuilder. AddFieldMetadata(FMD_LAST_MODIFIED_DATE);

      // ************************************** 
      // Public static field  FMD_RESPONSIBLE_TEAM
      // 
      // FieldMetadata order determines base_fmd_id.  Modifying the order 
      // will have negative consequences for backwards compatibility! 
      // This section should be placed before this record's actual fields are 
      // defined. 
      // ************************************** 
      FMD_RESPONSIBLE_TEAM = Record.setupField(typeof(InspectionDetailRecord).Name, fieldIndexCounter++, "FMD_RESPONSIBLE_TEAM", "Responsible Team", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder. AddFieldMetadata(FMD_RESPONSIBLE_TEAM);

      // ************************************** 
      // Public static field  FMD_RESPONSIBLE_PERSON
      // 
      // FieldMetadata order determines base_fmd_id.  Modifying the order 
      // will have negative consequences for backwards compatibility! 
      // This section should be placed before this record's actual fields are 
      // defined. 
      // ************************************** 
      FMD_RESPONSIBLE_PERSON = Record.setupField(typeof(InspectionDetailRecord).Name, fieldIndexCounter++, "FMD_RESPONSIBLE_PERSON", "Responsible Person", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder. AddFieldMetadata(FMD_RESPONSIBLE_PERSON);

      // ************************************** 
      // Public static field  FMD_SCHEDULED_TIME
      // 
      // FieldMetadata order determines base_fmd_id.  Modifying the order 
      // will have negative consequences for backwards compatibility! 
      // This section should be placed before this record's actual fields are 
      // defined. 
      // ************************************** 
      FMD_SCHEDULED_TIME = Record.setupField(typeof(InspectionDetailRecord).Name, fieldIndexCounter++, "FMD_SCHEDULED_TIME", "Scheduled Time", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
      rmdBuilder. AddFieldMetadata(FMD_SCHEDULED_TIME);

      // ************************************** 
      // Public static field  FMD_NOTE
      // 
      // FieldMetadata order determines base_fmd_id.  Modifying the order 
      // will have negative consequences for backwards compatibility! 
      // This section should be placed before this record's actual fields are 
      // defined. 
      // ************************************** 
      FMD_NOTE = Record.setupField(typeof(InspectionDetailRecord).Name, fieldIndexCounter++, "FMD_NOTE", "Note", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder. AddFieldMetadata(FMD_NOTE);

      // ************************************** 
      // Public static field  FMD_SIGNEE_TEAM_NAME
      // 
      // FieldMetadata order determines base_fmd_id.  Modifying the order 
      // will have negative consequences for backwards compatibility! 
      // This section should be placed before this record's actual fields are 
      // defined. 
      // ************************************** 
      FMD_SIGNEE_TEAM_NAME = Record.setupField(typeof(InspectionDetailRecord).Name, fieldIndexCounter++, "FMD_SIGNEE_TEAM_NAME", "Signee Team Name", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder. AddFieldMetadata(FMD_SIGNEE_TEAM_NAME);

      // ************************************** 
      // Public static field  FMD_SIGNEE_USER_NAME
      // 
      // FieldMetadata order determines base_fmd_id.  Modifying the order 
      // will have negative consequences for backwards compatibility! 
      // This section should be placed before this record's actual fields are 
      // defined. 
      // ************************************** 
      FMD_SIGNEE_USER_NAME = Record.setupField(typeof(InspectionDetailRecord).Name, fieldIndexCounter++, "FMD_SIGNEE_USER_NAME", "Signee User Name", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder. AddFieldMetadata(FMD_SIGNEE_USER_NAME);
      rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
      rmdBuilder.SetFieldIndexModifiedByUserId(FMD_CREATED_BY.Index);
      rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_CREATED_DATE.Index);

     }

    protected static void initializeDefaultRuid (RecordUIDescriptor.Builder ruidBuilder) {
      int ruidFieldUicCounter = ruidBuilder.FieldUiDescriptorList.Count; //track column numbers in record list

      FieldUIDescriptor.Builder fieldUi = null;
      if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUi = Record.setupFieldUIDescriptor(typeof(InspectionDetailRecord).Name, ruidFieldUicCounter++, FMD_INSTANCE_ID);
        fieldUi.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fieldUi);
      }

      if (FMD_PARENT_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUi = Record.setupFieldUIDescriptor(typeof(InspectionDetailRecord).Name, ruidFieldUicCounter++, FMD_PARENT_INSTANCE_ID);
        fieldUi.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fieldUi);
      }

      if (FMD_SPIID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUi = Record.setupFieldUIDescriptor(typeof(InspectionDetailRecord).Name, ruidFieldUicCounter++, FMD_SPIID);
        fieldUi.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fieldUi);
      }

      if (FMD_SUMMARY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUi = Record.setupFieldUIDescriptor(typeof(InspectionDetailRecord).Name, ruidFieldUicCounter++, FMD_SUMMARY);
        fieldUi.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUi);
      }

      if (FMD_STATUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUi = Record.setupFieldUIDescriptor(typeof(InspectionDetailRecord).Name, ruidFieldUicCounter++, FMD_STATUS);
        fieldUi.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUi);
      }

      if (FMD_CREATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUi = Record.setupFieldUIDescriptor(typeof(InspectionDetailRecord).Name, ruidFieldUicCounter++, FMD_CREATED_BY);
        fieldUi.ReadOnly = true;
        fieldUi.UseGuidToNameService = true;
        fieldUi.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor(fieldUi);
      }

      if (FMD_CREATED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUi = Record.setupFieldUIDescriptor(typeof(InspectionDetailRecord).Name, ruidFieldUicCounter++, FMD_CREATED_DATE);
        fieldUi.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fieldUi);
      }

      if (FMD_LAST_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUi = Record.setupFieldUIDescriptor(typeof(InspectionDetailRecord).Name, ruidFieldUicCounter++, FMD_LAST_MODIFIED_DATE);
        fieldUi.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUi);
      }

      if (FMD_RESPONSIBLE_TEAM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUi = Record.setupFieldUIDescriptor(typeof(InspectionDetailRecord).Name, ruidFieldUicCounter++, FMD_RESPONSIBLE_TEAM);
        fieldUi.ReadOnly = false;
        fieldUi.UseGuidToNameService = true;
        fieldUi.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
        ruidBuilder.AddFieldUiDescriptor(fieldUi);
      }

      if (FMD_RESPONSIBLE_PERSON.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUi = Record.setupFieldUIDescriptor(typeof(InspectionDetailRecord).Name, ruidFieldUicCounter++, FMD_RESPONSIBLE_PERSON);
        fieldUi.ReadOnly = false;
        fieldUi.UseGuidToNameService = true;
        fieldUi.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor(fieldUi);
      }

      if (FMD_SCHEDULED_TIME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUi = Record.setupFieldUIDescriptor(typeof(InspectionDetailRecord).Name, ruidFieldUicCounter++, FMD_SCHEDULED_TIME);
        fieldUi.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUi);
      }

      if (FMD_NOTE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUi = Record.setupFieldUIDescriptor(typeof(InspectionDetailRecord).Name, ruidFieldUicCounter++, FMD_NOTE);
        fieldUi.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUi);
      }

      if (FMD_SIGNEE_TEAM_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUi = Record.setupFieldUIDescriptor(typeof(InspectionDetailRecord).Name, ruidFieldUicCounter++, FMD_SIGNEE_TEAM_NAME);
        fieldUi.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUi);
      }

      if (FMD_SIGNEE_USER_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fieldUi = Record.setupFieldUIDescriptor(typeof(InspectionDetailRecord).Name, ruidFieldUicCounter++, FMD_SIGNEE_USER_NAME);
        fieldUi.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUi);
      }

  }

    protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti) {
      rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.INSPECTION_DETAIL_LIST;
      rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);

      ResultOrder.Builder defaultOrder = lanravan.ResultOrder.CreateBuilder();
      defaultOrder.Column = FMD_CREATED_DATE;
      defaultOrder.Order = lanravan.ResultOrder.Types.Order.DESC;
      rti.AddDefaultResultOrder(defaultOrder);

      rti.AddGroupName("Inspections");

      // Index for retrieving objects by parent id
      lanravan.TableIndex.Builder ctidx = TableIndex.CreateBuilder();
      ctidx.IndexName = "PARENT_INSTANCE_ID";
      ctidx.AddColumnId(FMD_PARENT_INSTANCE_ID.Index);
      rti.AddTableIndex(ctidx);
  }

    // ************************************** 
    // Every Record class must have a static constructor that builds its RecordMetadata 
    // object, populates it with fields, then registers itself with the RecordFactory. 
    // ************************************** 
    static InspectionDetailRecord () {

      // Start by building the RecordMetadata then register it.  The code 
      // used to build the record metadata usually lives in the method 
      // initializeRecordMetadata. 
      RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();

      rmdBuilder.Id =  lanravan.Guid.Convert (RecordMetadataId);
      rmdBuilder.RecordTypeName = "Inspection Detail";
      initializeRecordMetadata (rmdBuilder);
      RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
      initializeDefaultRuid (ruidBuilder);
      rmdBuilder.DefaultRuid = ruidBuilder.Build();
      RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
      initializeRecordTableInfo(rti);
      rmdBuilder.SetRecordTableInfo (rti);

      // Save the Record Metadata 
      RecordMetadata =  rmdBuilder.Build();

      // Save the record in the record factory so that it can replicate itself. 
      RecordFactory.RegisterStaticWithName(RecordMetadataId, RecordMetadata,  new InspectionDetailRecord (RecordMetadata), "inspectionhistoryevent");

    }

    public static string GetCanonicalName() {
      return "inspectionhistoryevent";
}
protected string parentType;
public string getParentType() {
return parentType;
}override public string DebugString () {

            string debugString = "RMD: Inspection Detail\n";
      debugString += "\tInstanceId = " + this.InstanceId + "\n";
      debugString += "\tParentInstanceId = " + this.ParentInstanceId + "\n";
      debugString += "\tSPIID = " + this.SPIID + "\n";
      debugString += "\tSummary = " + this.Summary + "\n";
      debugString += "\tStatus = " + this.Status + "\n";
      debugString += "\tCreatedBy = " + this.CreatedBy + "\n";
      debugString += "\tCreated = " + this.Created + "\n";
      debugString += "\tLastModified = " + this.LastModified + "\n";
      debugString += "\tResponsibleTeam = " + this.ResponsibleTeam + "\n";
      debugString += "\tResponsiblePerson = " + this.ResponsiblePerson + "\n";
      debugString += "\tScheduledTime = " + this.ScheduledTime + "\n";
      debugString += "\tNote = " + this.Note + "\n";
      debugString += "\tSigneeTeamName = " + this.SigneeTeamName + "\n";
      debugString += "\tSigneeUserName = " + this.SigneeUserName + "\n";
debugString += "\n";
      return debugString;
    }
}}
