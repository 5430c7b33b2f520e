/*
 * Defines a record type holding a task type and two sides, A and B, each with a string id and a
 * Guid, plus instance-id and audit fields stored in the base Record. The static constructor builds
 * field metadata, then the default UI descriptor, then table info. It then registers the result
 * with RecordFactory under RecordMetadataId and the name from GetCanonicalName, along with a
 * prototype instance. The properties map to fields through the FMD_ statics that this constructor
 * assigns before any property can run. Each instance starts with a fresh random instance id.
 */
using System;
using System.Text;
using Google.ProtocolBuffers;
using lanravan;
namespace PelteFen.ObjectProperty
{
  public class TaskDependencyRecord: Record
  {
    
    /// <summary>
    /// Id of this record type; the static constructor writes it into the metadata and passes it to
    /// RegisterStaticWithName as the registration key.
    /// </summary>
    public static readonly System.Guid RecordMetadataId = new System.Guid("{75C83AE0-1E66-428D-AD08-511363AFF95F}");
    /// <summary>
    /// Assigned once at the end of the static constructor and read by the parameterless
    /// constructor.
    /// </summary>
    public static readonly RecordMetadata RecordMetadata;
    
    /// <summary>
    /// Each FMD_ static is set by initializeRecordMetadata during static construction and is the
    /// key the matching property passes to GetField and SetField.
    /// </summary>
    public static FieldMetadata FMD_TASK_TYPE;
    
    public static FieldMetadata FMD_ID_A;
    
    public static FieldMetadata FMD_GUID_A;
    
    public static FieldMetadata FMD_ID_B;
    
    public static FieldMetadata FMD_GUID_B;
    
    public static FieldMetadata FMD_INSTANCE_ID;
    
    public static FieldMetadata FMD_MODIFIED_BY;
    
    public static FieldMetadata FMD_MODIFIED_DATE;
    

    /// <summary>
    /// Task type values used by convention; the TaskType setter stores any string and does not
    /// check against these.
    /// </summary>
    public const string TASK_TYPE_Issue = "Issue";
    public const string TASK_TYPE_CxItem = "CxItem";
    
    /// <summary>
    /// The initializers must run in this order, because initializeDefaultRuid and
    /// initializeRecordTableInfo read the FMD_ statics that initializeRecordMetadata assigns.
    /// </summary>
    static TaskDependencyRecord()
    {
      RecordMetadata.Builder builder = RecordMetadata.CreateBuilder();
      builder.Id = lanravan.Guid.Convert(RecordMetadataId);

      // type name for voe metamodel table RecordMetadata field
      // RecordTypeName
      builder.RecordTypeName = "Task Dependency";
      initializeRecordMetadata(builder);
      
      RecordUIDescriptor.Builder rUidB = RecordUIDescriptor.CreateBuilder();
      initializeDefaultRuid(rUidB);        
      builder.DefaultRuid = rUidB.Build();

      RecordTableInfo.Builder rTiInfoB = RecordTableInfo.CreateBuilder();
      initializeRecordTableInfo(rTiInfoB);
      builder.SetRecordTableInfo(rTiInfoB);
      RecordMetadata = builder.Build();
      // The prototype is constructed only after RecordMetadata is assigned, so it carries the
      // finished metadata; the type is registered under both the Guid and the canonical name.
      RecordFactory.RegisterStaticWithName(RecordMetadataId, RecordMetadata, new TaskDependencyRecord(RecordMetadata), GetCanonicalName());
    }

    /// <summary>
    /// Empty body; the first call to a static member runs the static constructor, so calling this
    /// performs the registration.
    /// </summary>
    public static void RegisterWithRecordFactory()
    {
    }

    public String TaskType
    {
      get
      {
        Field.Builder fB = GetField(FMD_TASK_TYPE);
        // Yields null when the field has no string value, never an empty string.
        return (fB.HasValueString ? fB.ValueString : null);
      }
      set
      {
        Field.Builder fB = new Field.Builder();
        // With a null value, SetField still receives a builder that has no value set.
        if (value != null)
          fB.SetValueString(value);
        SetField(FMD_TASK_TYPE, fB);
      }
    }
    
    /// <summary>
    /// Id_A and GUID_A are separate fields; setting one never updates the other, and the same holds
    /// for Id_B and GUID_B.
    /// </summary>
    public String Id_A
    {
      get
      {
        Field.Builder fB = GetField(FMD_ID_A);
        return (fB.HasValueString ? fB.ValueString : null);
      }
      set
      {
        Field.Builder fB = new Field.Builder();
        if (value != null)
          fB.SetValueString(value);
        SetField(FMD_ID_A, fB);
      }
    }
    
    public System.Guid? GUID_A
    {
      get
      {
        Field.Builder fB = GetField(FMD_GUID_A);
        return (fB.HasValueGuid ? lanravan.Guid.Convert(fB.ValueGuid) : (System.Guid?)null);
      }
      set
      {
        Field.Builder fB = new Field.Builder();
        // The cast unwraps the nullable and is reached only when value is non-null.
        if (value != null)
          fB.SetValueGuid(lanravan.Guid.Convert((System.Guid)value));
        SetField(FMD_GUID_A, fB);
      }
    }
    
    public String Id_B
    {
      get
      {
        Field.Builder fB = GetField(FMD_ID_B);
        return (fB.HasValueString ? fB.ValueString : null);
      }
      set
      {
        Field.Builder fB = new Field.Builder();
        if (value != null)
          fB.SetValueString(value);
        SetField(FMD_ID_B, fB);
      }
    }
    
    public System.Guid? GUID_B
    {
      get
      {
        Field.Builder fB = GetField(FMD_GUID_B);
        return (fB.HasValueGuid ? lanravan.Guid.Convert(fB.ValueGuid) : (System.Guid?)null);
      }
      set
      {
        Field.Builder fB = new Field.Builder();
        if (value != null)
          fB.SetValueGuid(lanravan.Guid.Convert((System.Guid)value));
        SetField(FMD_GUID_B, fB);
      }
    }
    
    /// <summary>
    /// Setting this replaces the random id the constructor generated; this field is the table's
    /// primary key, so changing it changes the record's key.
    /// </summary>
    public System.Guid? InstanceId
    {
      get
      {
        Field.Builder fB = GetField(FMD_INSTANCE_ID);
        return (fB.HasValueGuid ? lanravan.Guid.Convert(fB.ValueGuid) : (System.Guid?)null);
      }
      set
      {
        Field.Builder fB = new Field.Builder();
        if (value != null)
          fB.SetValueGuid(lanravan.Guid.Convert((System.Guid)value));
        SetField(FMD_INSTANCE_ID, fB);
      }
    }
    
    public System.Guid? ModifiedBy
    {
      get
      {
        Field.Builder fB = GetField(FMD_MODIFIED_BY);
        return (fB.HasValueGuid ? lanravan.Guid.Convert(fB.ValueGuid) : (System.Guid?)null);
      }
      set
      {
        Field.Builder fB = new Field.Builder();
        if (value != null)
          fB.SetValueGuid(lanravan.Guid.Convert((System.Guid)value));
        SetField(FMD_MODIFIED_BY, fB);
      }
    }
    
    public System.DateTime? ModifiedDate
    {
      get
      {
        Field.Builder fB = GetField(FMD_MODIFIED_DATE);
        // A field without a timestamp reads as null; present values are converted with
        // lanravan.DateTime.Convert.
        return (fB.HasValueTimestamp ? lanravan.DateTime.Convert(fB.ValueTimestamp) : (System.DateTime?)null);
      }
      set
      {
        Field.Builder fB = new Field.Builder();
        if (value != null)
          fB.SetValueTimestamp(lanravan.DateTime.Convert((System.DateTime)value));
        SetField(FMD_MODIFIED_DATE, fB);
      }
    }
    

    /// <summary>
    /// Binds the record to the static RecordMetadata built by the static constructor.
    /// </summary>
    public TaskDependencyRecord(): this(RecordMetadata)
    {
    }

    /// <summary>
    /// The instance id is written after initFields, so every record, including the prototype and
    /// those from NewInstance, ends construction with its own random id.
    /// </summary>
    public TaskDependencyRecord(RecordMetadata rmd): base(rmd)
    {
      initFields();
      Field.Builder idFb = Field.CreateBuilder();
      idFb.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
      SetField(FMD_INSTANCE_ID, idFb);
    }
    
    /// <summary>
    /// Creates another record of this type for the given metadata; it receives a new instance id
    /// through the constructor.
    /// </summary>
    internal override Record NewInstance(RecordMetadata rmd)
    {
      return new TaskDependencyRecord(rmd);
    }
      
    /// <summary>
    /// Numbers fields from the builder's current FieldMetadataCount, in call order. With an empty
    /// builder FMD_TASK_TYPE gets counter 0 and FMD_MODIFIED_DATE gets 7. Reordering these calls
    /// changes every later field's position.
    /// </summary>
    protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
    {
      int fieldIndex = rmdBuilder.FieldMetadataCount;

      // type name for voe metamodel table field
      // TaskDependencyRecord
      FMD_TASK_TYPE = setupField(typeof(TaskDependencyRecord).Name, fieldIndex++, "FMD_TASK_TYPE", 
          "Task Type", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_TASK_TYPE);

      // type name for voe metamodel table field
      // TaskDependencyRecord
      FMD_ID_A = setupField(typeof(TaskDependencyRecord).Name, fieldIndex++, "FMD_ID_A", 
          "Id A", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_ID_A);

      // type name for voe metamodel table field
      // TaskDependencyRecord
      FMD_GUID_A = setupField(typeof(TaskDependencyRecord).Name, fieldIndex++, "FMD_GUID_A", 
          "GUID A", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_GUID_A);

      // type name for voe metamodel table field
      // TaskDependencyRecord
      FMD_ID_B = setupField(typeof(TaskDependencyRecord).Name, fieldIndex++, "FMD_ID_B", 
          "Id B", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_ID_B);

      // type name for voe metamodel table field
      // TaskDependencyRecord
      FMD_GUID_B = setupField(typeof(TaskDependencyRecord).Name, fieldIndex++, "FMD_GUID_B", 
          "GUID B", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_GUID_B);

      // type name for voe metamodel table field
      // TaskDependencyRecord
      FMD_INSTANCE_ID = setupField(typeof(TaskDependencyRecord).Name, fieldIndex++, "FMD_INSTANCE_ID", 
          "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);

      // type name for voe metamodel table field
      // TaskDependencyRecord
      FMD_MODIFIED_BY = setupField(typeof(TaskDependencyRecord).Name, fieldIndex++, "FMD_MODIFIED_BY", 
          "Modified By", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);

      // type name for voe metamodel table field
      // TaskDependencyRecord
      FMD_MODIFIED_DATE = setupField(typeof(TaskDependencyRecord).Name, fieldIndex++, "FMD_MODIFIED_DATE", 
          "Modified Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
      rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);

      // Run after all eight fields exist; each call reads the index back from the field metadata
      // created above.
      rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
      rmdBuilder.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
      rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);
    }

    /// <summary>
    /// Must follow initializeRecordMetadata, since it reads the FMD_ statics. Each field gets a
    /// descriptor unless its storage type is RECORD, and none of the eight is, so all are added.
    /// Numbering starts at the builder's existing descriptor count.
    /// </summary>
    protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
    {
      int fieldIndex = ruidBuilder.FieldUiDescriptorCount;
      FieldUIDescriptor.Builder fUidB = null;

      if (FMD_TASK_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fUidB = setupFieldUIDescriptor(typeof(TaskDependencyRecord).Name, fieldIndex++,FMD_TASK_TYPE);
        // The task type and both A and B fields are editable; the instance-id and audit
        // descriptors are read-only.
        fUidB.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fUidB);
      }

      if (FMD_ID_A.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fUidB = setupFieldUIDescriptor(typeof(TaskDependencyRecord).Name, fieldIndex++,FMD_ID_A);
        fUidB.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fUidB);
      }

      if (FMD_GUID_A.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fUidB = setupFieldUIDescriptor(typeof(TaskDependencyRecord).Name, fieldIndex++,FMD_GUID_A);
        fUidB.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fUidB);
      }

      if (FMD_ID_B.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fUidB = setupFieldUIDescriptor(typeof(TaskDependencyRecord).Name, fieldIndex++,FMD_ID_B);
        fUidB.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fUidB);
      }

      if (FMD_GUID_B.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fUidB = setupFieldUIDescriptor(typeof(TaskDependencyRecord).Name, fieldIndex++,FMD_GUID_B);
        fUidB.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fUidB);
      }

      if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fUidB = setupFieldUIDescriptor(typeof(TaskDependencyRecord).Name, fieldIndex++,FMD_INSTANCE_ID);
        fUidB.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fUidB);
      }

      if (FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fUidB = setupFieldUIDescriptor(typeof(TaskDependencyRecord).Name, fieldIndex++,FMD_MODIFIED_BY);
        fUidB.ReadOnly = true;
        // The modifier Guid is tagged with the user-id subtype and flagged for the guid-to-name
        // service.
        fUidB.UseGuidToNameService = true;
        fUidB.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor(fUidB);
      }
      if (FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fUidB = setupFieldUIDescriptor(typeof(TaskDependencyRecord).Name, fieldIndex++,FMD_MODIFIED_DATE);
        fUidB.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fUidB);
      }

    }

    /// <summary>
    /// Keys the table on the instance id. The default order is task type, then Id_A, then Id_B, all
    /// ascending and by the string ids rather than the Guids; for example, two Issue rows with the
    /// same Id_A are ordered by Id_B. Adds the Commissioning group name.
    /// </summary>
    protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
    {
      rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.TASK_DEPENDENCY_LIST;
      rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
      ResultOrder.Builder ro = ResultOrder.CreateBuilder();
      ro.Column = FMD_TASK_TYPE;
      ro.Order = ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(ro);
      ro = ResultOrder.CreateBuilder();
      ro.Column = FMD_ID_A;
      ro.Order = ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(ro);
      ro = ResultOrder.CreateBuilder();
      ro.Column = FMD_ID_B;
      ro.Order = ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(ro);
      rti.AddGroupName("Commissioning");
    }

    public override String DebugString() 
    {
      // Builds the text by repeated concatenation; null values print as nothing after the equals
      // sign.
      String ret = "RMD: Task Dependency" + "\n";
      ret = ret + "\t" + "TaskType" + " = " + TaskType + "\n";
      ret = ret + "\t" + "Id_A" + " = " + Id_A + "\n";
      ret = ret + "\t" + "GUID_A" + " = " + GUID_A + "\n";
      ret = ret + "\t" + "Id_B" + " = " + Id_B + "\n";
      ret = ret + "\t" + "GUID_B" + " = " + GUID_B + "\n";
      ret = ret + "\t" + "InstanceId" + " = " + InstanceId + "\n";
      ret = ret + "\t" + "ModifiedBy" + " = " + ModifiedBy + "\n";
      ret = ret + "\t" + "ModifiedDate" + " = " + ModifiedDate + "\n";
      ret = ret + "\n";
      return ret;
    }

    /// <summary>
    ///  Method to return the unique table identifier that is used by voe.
    ///  This identifier is canonically equal to the record name less any "Record" suffix
    /// </summary>
    public static String GetCanonicalName()
    {
        // A fixed literal passed to RegisterStaticWithName, so renaming the class does not change
        // the registered name.
        return "taskdependency";
    }
  }
}
