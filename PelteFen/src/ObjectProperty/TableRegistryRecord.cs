/*
 * Defines a record type on top of EntityRecord with four fields: a canonical name, a GUID, a
 * template type and a parent type. It registers the type's metadata with RecordFactory once, from
 * the static constructor. That constructor builds the metadata in a fixed order: field metadata
 * first, then UI descriptors that read the field statics set in the first step, then table info.
 * Each property reads and writes its value through GetField/SetField using those shared
 * FieldMetadata statics, and an absent value maps to null.
 */
using System;
using System.Text;
using Google.ProtocolBuffers;
using lanravan;
namespace PelteFen.ObjectProperty
{
  public class TableRegistryRecord: EntityRecord
  {
    
    /// <summary>
    /// Fixed id that becomes both the metadata's own Id and the key under which the prototype is
    /// registered with RecordFactory.
    /// </summary>
    public static readonly System.Guid RecordMetadataId = new System.Guid("{88f917dc-4f50-419a-99b7-19c0a55c22a6}");
    public static readonly RecordMetadata RecordMetadata;
    
    /// <summary>
    /// These four statics are assigned only inside initializeRecordMetadata, so they stay null
    /// until the static constructor has run that step.
    /// </summary>
    public static FieldMetadata FMD_CANONICAL_NAME;
    
    public static FieldMetadata FMD_RMD_ID;
    
    public static FieldMetadata FMD_TEMPLATE_TYPE;
    
    public static FieldMetadata FMD_PARENT_TYPE;
    
    static TableRegistryRecord()
    {
      RecordMetadata.Builder builder = RecordMetadata.CreateBuilder();
      builder.Id = lanravan.Guid.Convert(RecordMetadataId);

      // type name for voe metamodel table RecordMetadata field
      // RecordTypeName
      builder.RecordTypeName = "Table Registry";
      // Must come before initializeDefaultRuid, which dereferences the FMD_ statics that this call
      // assigns.
      initializeRecordMetadata(builder);
      
      RecordUIDescriptor.Builder rUidB = RecordUIDescriptor.CreateBuilder();
      initializeDefaultRuid(rUidB);        
      builder.DefaultRuid = rUidB.Build();

      RecordTableInfo.Builder rTiInfoB = RecordTableInfo.CreateBuilder();
      initializeRecordTableInfo(rTiInfoB);
      builder.SetRecordTableInfo(rTiInfoB);
      RecordMetadata = builder.Build();
      // Registers a prototype instance built from the finished metadata; its constructor runs the
      // base constructor and then initFields.
      RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new TableRegistryRecord(RecordMetadata));
    }

    /// <summary>
    /// The body is empty, but any call to it runs the static constructor first, and that
    /// constructor performs the registration.
    /// </summary>
    public static void RegisterWithRecordFactory()
    {
    }

    public String CanonicalName
    {
      get
      {
        Field.Builder fB = GetField(FMD_CANONICAL_NAME);
        // Returns null when the stored field carries no string value.
        return (fB.HasValueString ? fB.ValueString : null);
      }
      set
      {
        // Each set replaces the field with a fresh builder, so assigning null stores a field with
        // no value and the getter then returns null.
        Field.Builder fB = new Field.Builder();
        if (value != null)
          fB.SetValueString(value);
        SetField(FMD_CANONICAL_NAME, fB);
      }
    }
    
    public System.Guid? RmdId
    {
      get
      {
        Field.Builder fB = GetField(FMD_RMD_ID);
        // Converts the stored GUID back to System.Guid; when no GUID is present, the result is
        // null.
        return (fB.HasValueGuid ? lanravan.Guid.Convert(fB.ValueGuid) : (System.Guid?)null);
      }
      set
      {
        Field.Builder fB = new Field.Builder();
        if (value != null)
          fB.SetValueGuid(lanravan.Guid.Convert((System.Guid)value));
        SetField(FMD_RMD_ID, fB);
      }
    }
    
    public String TemplateType
    {
      get
      {
        Field.Builder fB = GetField(FMD_TEMPLATE_TYPE);
        return (fB.HasValueString ? fB.ValueString : null);
      }
      set
      {
        Field.Builder fB = new Field.Builder();
        if (value != null)
          fB.SetValueString(value);
        SetField(FMD_TEMPLATE_TYPE, fB);
      }
    }
    
    public String ParentType
    {
      get
      {
        Field.Builder fB = GetField(FMD_PARENT_TYPE);
        return (fB.HasValueString ? fB.ValueString : null);
      }
      set
      {
        Field.Builder fB = new Field.Builder();
        if (value != null)
          fB.SetValueString(value);
        SetField(FMD_PARENT_TYPE, fB);
      }
    }
    

    /// <summary>
    /// The parameterless form uses the static metadata built by the static constructor.
    /// </summary>
    public TableRegistryRecord(): this(RecordMetadata)
    {
    }

    public TableRegistryRecord(RecordMetadata rmd): base(rmd)
    {
      initFields();
    }
    
    /// <summary>
    /// Lets base-class code create instances of this type for a given metadata object.
    /// </summary>
    internal override Record NewInstance(RecordMetadata rmd)
    {
      return new TableRegistryRecord(rmd);
    }
      
    protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
    {
      EntityRecord.initializeRecordMetadata(rmdBuilder);
      // Field indexes continue after those added by EntityRecord; if the base added 3 fields,
      // these four get indexes 3, 4, 5 and 6 in the order shown.
      int fieldIndex = rmdBuilder.FieldMetadataCount;

      // type name for voe metamodel table field
      // TableRegistryRecord
      FMD_CANONICAL_NAME = setupField(typeof(TableRegistryRecord).Name, fieldIndex++, "FMD_CANONICAL_NAME", 
          "Canonical Name", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_CANONICAL_NAME);

      // type name for voe metamodel table field
      // TableRegistryRecord
      FMD_RMD_ID = setupField(typeof(TableRegistryRecord).Name, fieldIndex++, "FMD_RMD_ID", 
          "RecordMetadata Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_RMD_ID);

      // type name for voe metamodel table field
      // TableRegistryRecord
      FMD_TEMPLATE_TYPE = setupField(typeof(TableRegistryRecord).Name, fieldIndex++, "FMD_TEMPLATE_TYPE", 
          "Template Type", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_TEMPLATE_TYPE);

      // type name for voe metamodel table field
      // TableRegistryRecord
      FMD_PARENT_TYPE = setupField(typeof(TableRegistryRecord).Name, fieldIndex++, "FMD_PARENT_TYPE", 
          "Parent Type", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_PARENT_TYPE);

    }

    protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
    {
      EntityRecord.initializeDefaultRuid(ruidBuilder);
      // UI descriptor indexes likewise continue after the base class's descriptors, and each one
      // added below takes the next index.
      int fieldIndex = ruidBuilder.FieldUiDescriptorCount;
      FieldUIDescriptor.Builder fUidB = null;

      // All four fields are declared as STRING or GUID, so each check passes and all four get
      // editable descriptors.
      if (FMD_CANONICAL_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fUidB = setupFieldUIDescriptor(typeof(TableRegistryRecord).Name, fieldIndex++,FMD_CANONICAL_NAME);
        fUidB.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fUidB);
      }

      if (FMD_RMD_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fUidB = setupFieldUIDescriptor(typeof(TableRegistryRecord).Name, fieldIndex++,FMD_RMD_ID);
        fUidB.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fUidB);
      }

      if (FMD_TEMPLATE_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fUidB = setupFieldUIDescriptor(typeof(TableRegistryRecord).Name, fieldIndex++,FMD_TEMPLATE_TYPE);
        fUidB.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fUidB);
      }

      if (FMD_PARENT_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fUidB = setupFieldUIDescriptor(typeof(TableRegistryRecord).Name, fieldIndex++,FMD_PARENT_TYPE);
        fUidB.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fUidB);
      }

    }

    protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
    {
      EntityRecord.initializeRecordTableInfo(rti);
      // Adds two group names after whatever groups the base class has already set.
      rti.AddGroupName("admin");
      rti.AddGroupName("other");
      // We do not want to set the primary key for this record.
    }

    /// <summary>
    /// Builds one line per field under a header. A null string or null GUID concatenates as empty
    /// text, so unset fields print with nothing after the equals sign.
    /// </summary>
    public override String DebugString() 
    {
      String ret = "RMD: Table Registry" + "\n";
      ret = ret + "\t" + "CanonicalName" + " = " + CanonicalName + "\n";
      ret = ret + "\t" + "RmdId" + " = " + RmdId + "\n";
      ret = ret + "\t" + "TemplateType" + " = " + TemplateType + "\n";
      ret = ret + "\t" + "ParentType" + " = " + ParentType + "\n";
      ret = ret + "\n";
      return ret;
    }

  }
}
