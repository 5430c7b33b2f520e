/*
 * Defines a record type with six typed fields: two strings, an int, an instance GUID, a modifier
 * GUID and a timestamp. Each field's value lives in a field builder keyed by static field
 * metadata. The static constructor builds that metadata once (field indexes, default UI
 * descriptors and table info) and registers a prototype instance with the record factory. Property
 * getters return null when the typed value is absent, and setters store an empty builder for null.
 * Every constructed instance gets a freshly generated instance ID.
 */
namespace PelteFen.ObjectProperty
{
  using lanravan;
  using Google.ProtocolBuffers;
  using System;
  
  public class OLD_IntelCxItemPhaseSetRecord : Record
  {
    
    public static readonly System.Guid RecordMetadataId = new System.Guid("{037291bc-ce09-41dc-b304-ec60232f1d3a}");
    /// <summary>
    /// Static field initializers run before the static constructor body, so this null is replaced
    /// by the built metadata before any constructor can read it.
    /// </summary>
    public static readonly RecordMetadata RecordMetadata = null;
    
    /// <summary>
    /// Registration happens in the static constructor. Calling this empty method still forces that
    /// constructor to run first, because the type declares an explicit static constructor.
    /// </summary>
    public static void RegisterWithRecordFactory()
    {
    }
    
    /// <summary>
    /// Like the other FMD_ fields, this stays null until initializeRecordMetadata assigns it during
    /// type initialization.
    /// </summary>
    public static FieldMetadata FMD_WORKSPACE_NAME;
    public string WorkspaceName
    {
      get
      {
        Field.Builder fb = GetField(FMD_WORKSPACE_NAME);
        // An unset field yields null rather than an empty string.
        return (fb.HasValueString ? fb.ValueString : null);
      }
      set
      {
        // A fresh builder replaces the old field on every set. For null nothing is set on it, so
        // HasValueString is false and the getter returns null.
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueString(value);
        }
        SetField(FMD_WORKSPACE_NAME, fb);
      }
    }
    
    public static FieldMetadata FMD_PHASE_NAME;
    public string Phase
    {
      get
      {
        Field.Builder fb = GetField(FMD_PHASE_NAME);
        return (fb.HasValueString ? fb.ValueString : null);
      }
      set
      {
        Field.Builder fb = new Field.Builder();
        if (value != null) {
          fb.SetValueString(value);
        }
        SetField(FMD_PHASE_NAME, fb);
      }
    }
    
    public static FieldMetadata FMD_ORDINAL;
    public int? Ordinal
    {
      get
      {
        Field.Builder fb = GetField(FMD_ORDINAL);
        return (fb.HasValueInt ? fb.ValueInt : (int?)null);
      }
      set
      {
        Field.Builder fb = new Field.Builder();
        if (value.HasValue) {
          fb.SetValueInt(value.Value);
        }
        SetField(FMD_ORDINAL, fb);
      }
    }
    
    public static FieldMetadata FMD_INSTANCE_ID;
    public System.Guid? InstanceId
    {
      get
      {
        Field.Builder fb = GetField(FMD_INSTANCE_ID);
        // Stored GUIDs use the lanravan representation and are converted to System.Guid on each
        // read and back on each write.
        return (fb.HasValueGuid ? lanravan.Guid.Convert(fb.ValueGuid) : (System.Guid?)null);
      }
      set
      {
        Field.Builder fb = new Field.Builder();
        if (value.HasValue) {
          fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_INSTANCE_ID, fb);
      }
    }
    
    public static FieldMetadata FMD_MODIFIED_BY;
    public System.Guid? ModifiedBy
    {
      get
      {
        Field.Builder fb = GetField(FMD_MODIFIED_BY);
        return (fb.HasValueGuid ? lanravan.Guid.Convert(fb.ValueGuid) : (System.Guid?)null);
      }
      set
      {
        Field.Builder fb = new Field.Builder();
        if (value.HasValue) {
          fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_MODIFIED_BY, fb);
      }
    }
    
    public static FieldMetadata FMD_MODIFIED_DATE;
    public System.DateTime? ModifiedDate
    {
      get
      {
        Field.Builder fb = GetField(FMD_MODIFIED_DATE);
        // Timestamps are converted through lanravan.DateTime in both directions, mirroring the
        // GUID properties.
        return (fb.HasValueTimestamp ? lanravan.DateTime.Convert(fb.ValueTimestamp) : (System.DateTime?)null);
      }
      set
      {
        Field.Builder fb = new Field.Builder();
        if (value.HasValue) {
          fb.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
        }
        SetField(FMD_MODIFIED_DATE, fb);
      }
    }
    
    public OLD_IntelCxItemPhaseSetRecord() : 
        this(RecordMetadata)
    {
    }
    
    public OLD_IntelCxItemPhaseSetRecord(RecordMetadata rmd) : 
        base(rmd)
    {
      // The instance ID is written after initFields with a new GUID. As a result, the prototype at
      // registration and each instance made through NewInstance carry distinct IDs unless
      // InstanceId is later assigned.
      this.initFields();
      Field.Builder iid = Field.CreateBuilder();
      iid.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
      SetField(FMD_INSTANCE_ID, iid);
    }
    
    /// <summary>
    /// Lets the factory create further instances from the registered prototype with the supplied
    /// metadata.
    /// </summary>
    internal override Record NewInstance(RecordMetadata rmd)
    {
      return new OLD_IntelCxItemPhaseSetRecord(rmd);
    }
    
    protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
    {
      // Indexes continue after any field metadata already in the builder. From the empty builder
      // made in the static constructor, the fields get 0 through 5: workspace name 0, phase 1,
      // ordinal 2, instance ID 3, modified by 4, modified date 5.
      int fieldIndex = (rmdBuilder.FieldMetadataList.Count + 0);
      FMD_WORKSPACE_NAME = setupField(typeof(OLD_IntelCxItemPhaseSetRecord).Name, fieldIndex++, "FMD_WORKSPACE_NAME", "Workspace Name", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_WORKSPACE_NAME);
      FMD_PHASE_NAME = setupField(typeof(OLD_IntelCxItemPhaseSetRecord).Name, fieldIndex++, "FMD_PHASE_NAME", "Phase", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_PHASE_NAME);
      FMD_ORDINAL = setupField(typeof(OLD_IntelCxItemPhaseSetRecord).Name, fieldIndex++, "FMD_ORDINAL", "Ordinal", FieldMetadata.Types.FieldValueStorageType.INT);
      rmdBuilder.AddFieldMetadata(FMD_ORDINAL);
      FMD_INSTANCE_ID = setupField(typeof(OLD_IntelCxItemPhaseSetRecord).Name, fieldIndex++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
      FMD_MODIFIED_BY = setupField(typeof(OLD_IntelCxItemPhaseSetRecord).Name, fieldIndex++, "FMD_MODIFIED_BY", "Modified By", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);
      FMD_MODIFIED_DATE = setupField(typeof(OLD_IntelCxItemPhaseSetRecord).Name, fieldIndex++, "FMD_MODIFIED_DATE", "Modified Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
      rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);
      // These read .Index from the metadata assigned above, so they must come after the setupField
      // calls.
      rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);    // Specifies use as instance ID
      rmdBuilder.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);    // Specifies value for auto set
      rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);    // Specifies value for auto set
    }
    
    protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
    {
      // UI descriptor indexes follow the same scheme as field indexes, starting after any
      // descriptors already present.
      int fuidIndex = (ruidBuilder.FieldUiDescriptorList.Count + 0);
      FieldUIDescriptor.Builder fuidBuilder = null;
      // Each field's descriptor is added only when its storage type is not RECORD. All six fields
      // are declared with non-RECORD types, so all six get descriptors, indexed 0 through 5 from
      // an empty builder.
      if ((FMD_WORKSPACE_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)) {
        fuidBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemPhaseSetRecord).Name, fuidIndex++, FMD_WORKSPACE_NAME);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if ((FMD_PHASE_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)) {
        fuidBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemPhaseSetRecord).Name, fuidIndex++, FMD_PHASE_NAME);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if ((FMD_ORDINAL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)) {
        fuidBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemPhaseSetRecord).Name, fuidIndex++, FMD_ORDINAL);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      // The instance ID and the two auto-set modification fields are marked read-only, unlike the
      // three editable fields above.
      if ((FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)) {
        fuidBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemPhaseSetRecord).Name, fuidIndex++, FMD_INSTANCE_ID);
        fuidBuilder.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if ((FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)) {
        fuidBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemPhaseSetRecord).Name, fuidIndex++, FMD_MODIFIED_BY);
        fuidBuilder.ReadOnly = true;
        // Modified By is tagged as a user ID, so it can be displayed through the GUID-to-name
        // service rather than as a raw GUID.
        fuidBuilder.UseGuidToNameService = true;
        fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if ((FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)) {
        fuidBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemPhaseSetRecord).Name, fuidIndex++, FMD_MODIFIED_DATE);
        fuidBuilder.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
    }
    
    protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
    {
      rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.CX_ITEM_PHASE_SET;
      // Rows are keyed by instance ID. The default result order sorts by workspace name and then
      // by ordinal, both ascending.
      rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
      ResultOrder.Builder ro0 = ResultOrder.CreateBuilder();
      ro0.Column = FMD_WORKSPACE_NAME;
      ro0.Order = ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(ro0);
      ResultOrder.Builder ro1 = ResultOrder.CreateBuilder();
      ro1.Column = FMD_ORDINAL;
      ro1.Order = ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(ro1);
      rti.AddGroupName("Intel");
      rti.AddGroupName("Commissioning");
    }
    
    /// <summary>
    /// The order matters here. initializeRecordMetadata must run first, because the UI and table
    /// setup read the FMD_ fields it assigns and would otherwise dereference null.
    /// </summary>
    static OLD_IntelCxItemPhaseSetRecord()
    {
      RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
      rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
      rmdBuilder.RecordTypeName = "Cx Item Phase Set";
      initializeRecordMetadata(rmdBuilder);
      RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
      initializeDefaultRuid(ruidBuilder);
      rmdBuilder.DefaultRuid = ruidBuilder.Build();
      RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
      initializeRecordTableInfo(rti);
      rmdBuilder.SetRecordTableInfo(rti);
      // RecordMetadata is assigned before the prototype is built, so the factory receives the
      // finished metadata.
      RecordMetadata = rmdBuilder.Build();
      RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new OLD_IntelCxItemPhaseSetRecord(RecordMetadata));
    }
    
    public override String DebugString()
    {
      // Null strings concatenate as empty text, and ToString on a null nullable returns an empty
      // string, so missing values print as blanks rather than throwing.
      return (("RMD: Cx Item Phase Set\n" + "\tWorkspaceName = " + WorkspaceName + "\n") + "\tPhase = " + Phase + "\n") + "\tOrdinal = " + Ordinal.ToString() + "\n" + "\tInstanceId = " + InstanceId.ToString() + "\n" + "\tModifiedBy = " + ModifiedBy.ToString() + "\n" + "\tModifiedDate = " + ModifiedDate.ToString() + "\n\n";
    }
  }
}
