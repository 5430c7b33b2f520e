/*
 * Defines a module record type: a named module with a type id string, a generated instance id, and
 * modified-by and modified-date stamps. A static constructor builds the shared RecordMetadata in a
 * fixed order and registers it with RecordFactory. It first assigns the FMD field handles, then
 * builds the default UI descriptor and the table info from them. Typed properties map to base
 * Record fields through those handles; null in a getter means the field holds no value.
 */
using System;
using lanravan;

namespace PelteFen.ObjectProperty
{

  /***** Class Declaration *****/

  /// <summary>
  /// ObjectProperty::ModuleRecord
  /// </summary>
  public class ModuleRecord : Record
    {
    /***** Class Methods *****/

    public static readonly System.Guid RecordMetadataId = new System.Guid("{76341628-42ae-414d-b5ba-afcd1e74c92c}");

    /// <summary>
    /// This null initializer runs before the static constructor body, which assigns the built
    /// metadata before any instance exists.
    /// </summary>
    public static readonly RecordMetadata RecordMetadata = null;

    /// <summary>
    /// Empty, but invoking it forces the static constructor, which performs the RecordFactory
    /// registration.
    /// </summary>
    public static void RegisterWithRecordFactory()
      {
      }

/// <summary>
/// Null until initializeRecordMetadata runs. The properties, UI setup and table setup all depend on
/// them.
/// </summary>
public static FieldMetadata FMD_INSTANCE_ID;
public static FieldMetadata FMD_MODULE_NAME;
public static FieldMetadata FMD_MODULE_TYPE_ID;
public static FieldMetadata FMD_MODIFIED_BY;
public static FieldMetadata FMD_MODIFIED_DATE;

/// <summary>
/// String values named for ModuleTypeId. The setter accepts any string, so these are not enforced.
/// </summary>
public const String MODULE_TYPE_ID_issues = "issues";
public const String MODULE_TYPE_ID_assets = "assets";
public const String MODULE_TYPE_ID_checklists = "checklists";
public const String MODULE_TYPE_ID_archive_library = "archive library";
public const String MODULE_TYPE_ID_cx_items = "cx items";
public const String MODULE_TYPE_ID_daily_reports = "daily reports";
public const String MODULE_TYPE_ID_inspections = "inspections";
public const String MODULE_TYPE_ID_dashboard = "dashboard";
public const String MODULE_TYPE_ID_models = "models";

/***** Property Accessors *****/
/// <summary>
/// Property: InstanceId
/// </summary>
public System.Guid? InstanceId
  {
  // Converts the stored library Guid to System.Guid; an empty field yields null.
  get
    {
    Field.Builder fb = GetField( FMD_INSTANCE_ID ) ;
    return fb.HasValueGuid ? ( System.Guid? )lanravan.Guid.Convert( fb.ValueGuid ) : null ;
    }
  // Always writes a fresh builder, so assigning null clears the field rather than leaving the
  // previous id.
  set
    {
    Field.Builder fb = new Field.Builder() ;
    if ( value != null ) fb.SetValueGuid( lanravan.Guid.Convert( ( System.Guid ) value) );
    SetField( FMD_INSTANCE_ID, fb );
    }
  }
/// <summary>
/// Property: ModuleName
/// </summary>
public String ModuleName
  {
  // Returns null both for a never-set field and for one cleared by assigning null.
  get
    {
    Field.Builder fb = GetField( FMD_MODULE_NAME ) ;
    return fb.HasValueString ? fb.ValueString : null ;
    }
  set
    {
    Field.Builder fb = new Field.Builder() ;
    if ( value != null ) fb.SetValueString( value );
    SetField( FMD_MODULE_NAME, fb );
    }
  }
/// <summary>
/// Property: ModuleTypeId
/// </summary>
public String ModuleTypeId
  {
  get
    {
    Field.Builder fb = GetField( FMD_MODULE_TYPE_ID ) ;
    return fb.HasValueString ? fb.ValueString : null ;
    }
  // No check against the MODULE_TYPE_ID constants: "reports" would be stored just like "issues".
  set
    {
    Field.Builder fb = new Field.Builder() ;
    if ( value != null ) fb.SetValueString( value );
    SetField( FMD_MODULE_TYPE_ID, fb );
    }
  }
/// <summary>
/// Property: ModifiedBy
/// </summary>
public System.Guid? ModifiedBy
  {
  get
    {
    Field.Builder fb = GetField( FMD_MODIFIED_BY ) ;
    return fb.HasValueGuid ? ( System.Guid? )lanravan.Guid.Convert( fb.ValueGuid ) : null ;
    }
  set
    {
    Field.Builder fb = new Field.Builder() ;
    if ( value != null ) fb.SetValueGuid( lanravan.Guid.Convert( ( System.Guid ) value) );
    SetField( FMD_MODIFIED_BY, fb );
    }
  }
/// <summary>
/// Property: ModifiedDate
/// </summary>
public System.DateTime? ModifiedDate
  {
  // The timestamp converts through lanravan.DateTime in both directions; an empty field gives
  // null.
  get
    {
    Field.Builder fb = GetField( FMD_MODIFIED_DATE ) ;
    return fb.HasValueTimestamp ? ( System.DateTime? )lanravan.DateTime.Convert( fb.ValueTimestamp ) : null ;
    }
  set
    {
    Field.Builder fb = new Field.Builder() ;
    if ( value != null ) fb.SetValueTimestamp( lanravan.DateTime.Convert( ( System.DateTime ) value) );
    SetField( FMD_MODIFIED_DATE, fb );
    }
  }

      /// <summary>
      /// Reading RecordMetadata here triggers the static constructor, so the metadata passed on is
      /// always the built one.
      /// </summary>
      public ModuleRecord() : this( RecordMetadata ) { }

      public ModuleRecord( RecordMetadata rmd ) : base( rmd )
  {
    // Field initialization comes first so the random instance id written afterwards is not
    // overwritten.
    initFields();

    // create default instance id for "new" object
    Field.Builder fb = Field.CreateBuilder();
    fb.ValueGuid = lanravan.Guid.Convert( System.Guid.NewGuid() );
    SetField( FMD_INSTANCE_ID, fb );
  }

    /// <summary>
    /// Creates a new record for the supplied metadata; it receives its own new random instance id.
    /// </summary>
    internal override Record NewInstance( RecordMetadata rmd )
      {
      return new ModuleRecord( rmd );
      }

    protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
    {
      // Indexes count up from the builder's current field count. From an empty builder, instance
      // id is 0, module name is 1, and modified date is 4.
      int index = rmdBuilder.FieldMetadataCount;

      FMD_INSTANCE_ID = setupField( typeof(ModuleRecord).Name, index++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata( FMD_INSTANCE_ID );
      FMD_MODULE_NAME = setupField( typeof(ModuleRecord).Name, index++, "FMD_MODULE_NAME", "Module Name", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata( FMD_MODULE_NAME );
      FMD_MODULE_TYPE_ID = setupField( typeof(ModuleRecord).Name, index++, "FMD_MODULE_TYPE_ID", "Module Type Id", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata( FMD_MODULE_TYPE_ID );
      FMD_MODIFIED_BY = setupField( typeof(ModuleRecord).Name, index++, "FMD_MODIFIED_BY", "Modified By", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata( FMD_MODIFIED_BY );
      FMD_MODIFIED_DATE = setupField( typeof(ModuleRecord).Name, index++, "FMD_MODIFIED_DATE", "Modified Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
      rmdBuilder.AddFieldMetadata( FMD_MODIFIED_DATE );

      // indicate these field IDs are special
      rmdBuilder.SetFieldIndexInstanceId( FMD_INSTANCE_ID.Index );
      // Uses the Index values just assigned, so this step must follow the field setup.
      rmdBuilder.SetFieldIndexModifiedByUserId( FMD_MODIFIED_BY.Index );
      rmdBuilder.SetFieldIndexModifiedTimestamp( FMD_MODIFIED_DATE.Index );
    }

    /// <summary>
    /// Instance id and both modification fields are read-only, while the module name and type id
    /// are editable. The index advances only for added descriptors.
    /// </summary>
    protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
    {
      int index = ruidBuilder.FieldUiDescriptorCount;

      FieldUIDescriptor.Builder fuidBuilder = null;

      // None of these fields is stored as RECORD, so all five get a UI descriptor.
      if ( FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD )
        {
        fuidBuilder = setupFieldUIDescriptor( typeof(ModuleRecord).Name, index++, FMD_INSTANCE_ID );
        fuidBuilder.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor( fuidBuilder );
        }
      if ( FMD_MODULE_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD )
        {
        fuidBuilder = setupFieldUIDescriptor( typeof(ModuleRecord).Name, index++, FMD_MODULE_NAME );
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor( fuidBuilder );
        }
      if ( FMD_MODULE_TYPE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD )
        {
        fuidBuilder = setupFieldUIDescriptor( typeof(ModuleRecord).Name, index++, FMD_MODULE_TYPE_ID );
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor( fuidBuilder );
        }
      if ( FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD )
        {
        fuidBuilder = setupFieldUIDescriptor( typeof(ModuleRecord).Name, index++, FMD_MODIFIED_BY );
        fuidBuilder.ReadOnly = true;
        // The modified-by Guid is tagged as a user id and routed through the name service for
        // display.
        fuidBuilder.UseGuidToNameService = true;
        fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor( fuidBuilder );
        }
      if ( FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD )
        {
        fuidBuilder = setupFieldUIDescriptor( typeof(ModuleRecord).Name, index++, FMD_MODIFIED_DATE );
        fuidBuilder.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor( fuidBuilder );
        }
    }

    /// <summary>
    /// Instance id is the primary key. Default ordering is by module name ascending, with no
    /// secondary sort column.
    /// </summary>
    protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
    {
      rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.MODULE_LIST;
      rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);

      ResultOrder.Builder rob = null;
      rob = ResultOrder.CreateBuilder();
      rob.Column = FMD_MODULE_NAME;
      rob.Order = ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder( rob );

      rti.AddGroupName("admin");
      rti.AddGroupName("config");
    }

    /// <summary>
    /// initializeRecordMetadata must come first, because the UI and table setup read the FMD
    /// handles it assigns.
    /// </summary>
    static ModuleRecord()
    {
      RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
      rmdBuilder.Id = lanravan.Guid.Convert( RecordMetadataId );
      rmdBuilder.RecordTypeName = "Module Record";

      initializeRecordMetadata(rmdBuilder);

      RecordUIDescriptor.Builder defRuidBuilder = RecordUIDescriptor.CreateBuilder();
      initializeDefaultRuid(defRuidBuilder);
      rmdBuilder.DefaultRuid = defRuidBuilder.Build();

      RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
      initializeRecordTableInfo(rti);
      rmdBuilder.SetRecordTableInfo(rti);

      // Metadata is built only after all setup steps, then used for the registered instance.
      RecordMetadata = rmdBuilder.Build();

      // register metadata for CreateRecord(guid) interface
      RecordFactory.RegisterStatic( RecordMetadataId, RecordMetadata, new ModuleRecord (RecordMetadata) );

    }

    /// <summary>
    /// Unset properties concatenate as empty text, and the string ends with a blank line.
    /// </summary>
    public override string DebugString()
      {
      return
        "RMD: Module Record" + "\n" +

        "\tInstanceId = " + InstanceId + "\n" +
        "\tModuleName = " + ModuleName + "\n" +
        "\tModuleTypeId = " + ModuleTypeId + "\n" +
        "\tModifiedBy = " + ModifiedBy + "\n" +
        "\tModifiedDate = " + ModifiedDate + "\n" +
      "" + "\n";
      }
    }
  }
