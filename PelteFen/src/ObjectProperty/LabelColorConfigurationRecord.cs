/*
 * Defines a label color configuration record type: each record ties a label type and label value
 * to a red, green and blue float color, plus an instance id and modified-by and modified-date
 * stamps. The static constructor builds the shared RecordMetadata in a fixed order and registers
 * it with RecordFactory. First it creates the field descriptors, then the default UI layout, then
 * the table info. The typed properties read and write fields through the base Record's GetField
 * and SetField, using the static FieldMetadata handles as keys.
 */
using System;
using lanravan;

namespace PelteFen.ObjectProperty
{
  /***** Class Declaration *****/

  /// <summary>
  /// ObjectProperty::LabelColorConfigurationRecord
  /// </summary>
  public class LabelColorConfigurationRecord : Record
    {
    /***** Class Methods *****/

    public static readonly System.Guid RecordMetadataId = new System.Guid("{ce65736b-8a46-4198-b5ee-8af3e1ce70ca}");

    /// <summary>
    /// Field initializers run before the static constructor body, so this null holds only briefly;
    /// the static constructor replaces it with the built metadata before any instance can be
    /// created.
    /// </summary>
    public static readonly RecordMetadata RecordMetadata = null;

    /// <summary>
    /// The body is empty, but calling any static member of this class runs the static constructor
    /// first, so this call is enough to register the record type with RecordFactory.
    /// </summary>
    public static void RegisterWithRecordFactory()
      {
      }

/// <summary>
/// These handles stay null until initializeRecordMetadata assigns them. Every property, the UI
/// setup and the table setup dereference them, so none of those can run before that step.
/// </summary>
public static FieldMetadata FMD_LABEL_TYPE;
public static FieldMetadata FMD_LABEL_VALUE;
public static FieldMetadata FMD_LABEL_COLOR_RED;
public static FieldMetadata FMD_LABEL_COLOR_GREEN;
public static FieldMetadata FMD_LABEL_COLOR_BLUE;
public static FieldMetadata FMD_INSTANCE_ID;
public static FieldMetadata FMD_MODIFIED_BY;
public static FieldMetadata FMD_MODIFIED_DATE;

/// <summary>
/// Named string values for LabelType. The LabelType setter does not check against them, so any
/// string, including one outside this set, is stored as given.
/// </summary>
public const String LABEL_TYPE_Issue_Status = "Issue Status";
public const String LABEL_TYPE_Issue_Open_Status = "Issue Open Status";
public const String LABEL_TYPE_Issue_Type = "Issue Type";
public const String LABEL_TYPE_Inspection_Status = "Inspection Status";
public const String LABEL_TYPE_Cx_Item_Phase_Status = "Cx Item Phase Status";
public const String LABEL_TYPE_Cx_Workspace = "Cx Workspace";
public const String LABEL_TYPE_Cx_Item_Template_Name = "Cx Item Template Name";

/***** Property Accessors *****/
/// <summary>
/// Property: LabelType
/// </summary>
public String LabelType
  {
  // Returns null when the field holds no string value, so an unset field and one cleared by
  // assigning null look the same to callers.
  get
    {
    Field.Builder fb = GetField( FMD_LABEL_TYPE ) ;
    return fb.HasValueString ? fb.ValueString : null ;
    }
  // A fresh builder is stored every time, so assigning null does not keep the old value: it writes
  // a field with no string value, and the getter then returns null.
  set
    {
    Field.Builder fb = new Field.Builder() ;
    if ( value != null ) fb.SetValueString( value );
    SetField( FMD_LABEL_TYPE, fb );
    }
  }
/// <summary>
/// Property: LabelValue
/// </summary>
public String LabelValue
  {
  get
    {
    Field.Builder fb = GetField( FMD_LABEL_VALUE ) ;
    return fb.HasValueString ? fb.ValueString : null ;
    }
  set
    {
    Field.Builder fb = new Field.Builder() ;
    if ( value != null ) fb.SetValueString( value );
    SetField( FMD_LABEL_VALUE, fb );
    }
  }
/// <summary>
/// Property: LabelColorRedComponent
/// </summary>
public float? LabelColorRedComponent
  {
  // The float? getter and setter mirror the string pattern: setting 0.5f stores 0.5 and the getter
  // returns 0.5, while setting null stores an empty field and the getter returns null. No range is
  // enforced on the component.
  get
    {
    Field.Builder fb = GetField( FMD_LABEL_COLOR_RED ) ;
    return fb.HasValueFloat ? fb.ValueFloat : ( float? )null ;
    }
  // The nullable value is cast to float only inside the null check, so the cast never sees null.
  set
    {
    Field.Builder fb = new Field.Builder() ;
    if ( value != null ) fb.SetValueFloat( ( float ) value );
    SetField( FMD_LABEL_COLOR_RED, fb );
    }
  }
/// <summary>
/// Property: LabelColorGreenComponent
/// </summary>
public float? LabelColorGreenComponent
  {
  get
    {
    Field.Builder fb = GetField( FMD_LABEL_COLOR_GREEN ) ;
    return fb.HasValueFloat ? fb.ValueFloat : ( float? )null ;
    }
  set
    {
    Field.Builder fb = new Field.Builder() ;
    if ( value != null ) fb.SetValueFloat( ( float ) value );
    SetField( FMD_LABEL_COLOR_GREEN, fb );
    }
  }
/// <summary>
/// Property: LabelColorBlueComponent
/// </summary>
public float? LabelColorBlueComponent
  {
  get
    {
    Field.Builder fb = GetField( FMD_LABEL_COLOR_BLUE ) ;
    return fb.HasValueFloat ? fb.ValueFloat : ( float? )null ;
    }
  set
    {
    Field.Builder fb = new Field.Builder() ;
    if ( value != null ) fb.SetValueFloat( ( float ) value );
    SetField( FMD_LABEL_COLOR_BLUE, fb );
    }
  }
/// <summary>
/// Property: InstanceId
/// </summary>
public System.Guid? InstanceId
  {
  // The stored value is the library's Guid type. It is converted to System.Guid on the way out and
  // back on the way in, so callers only ever handle System.Guid.
  get
    {
    Field.Builder fb = GetField( FMD_INSTANCE_ID ) ;
    return fb.HasValueGuid ? ( System.Guid? )lanravan.Guid.Convert( fb.ValueGuid ) : null ;
    }
  // Overwriting InstanceId replaces the random id that the constructor assigned.
  set
    {
    Field.Builder fb = new Field.Builder() ;
    if ( value != null ) fb.SetValueGuid( lanravan.Guid.Convert( ( System.Guid ) value) );
    SetField( FMD_INSTANCE_ID, fb );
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
  // Timestamps go through lanravan.DateTime.Convert in both directions; a field with no timestamp
  // reads back as null.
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
      /// Touching RecordMetadata here runs the static constructor first, so the parameterless form
      /// always gets the fully built, registered metadata.
      /// </summary>
      public LabelColorConfigurationRecord() : this( RecordMetadata ) { }

      public LabelColorConfigurationRecord( RecordMetadata rmd ) : base( rmd )
  {
    // initFields runs before the instance id is written, so the id set below is the last value
    // stored for that field.
    initFields();

    // create default instance id for "new" object
    Field.Builder fb = Field.CreateBuilder();
    // Each construction draws a new random Guid, so two records built with the same metadata still
    // get distinct primary-key values.
    fb.ValueGuid = lanravan.Guid.Convert( System.Guid.NewGuid() );
    SetField( FMD_INSTANCE_ID, fb );
  }

    /// <summary>
    /// Builds a new record of this type for the given metadata through the same constructor, so the
    /// result also gets a fresh random instance id.
    /// </summary>
    internal override Record NewInstance( RecordMetadata rmd )
      {
      return new LabelColorConfigurationRecord( rmd );
      }

    protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
    {
      // Indexes continue from the builder's existing field count. With an empty builder,
      // FMD_LABEL_TYPE gets 0 and FMD_MODIFIED_DATE gets 7. Reordering these calls changes every
      // later index.
      int index = rmdBuilder.FieldMetadataCount;

      FMD_LABEL_TYPE = setupField( typeof(LabelColorConfigurationRecord).Name, index++, "FMD_LABEL_TYPE", "Label Type", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata( FMD_LABEL_TYPE );
      FMD_LABEL_VALUE = setupField( typeof(LabelColorConfigurationRecord).Name, index++, "FMD_LABEL_VALUE", "Label Value", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata( FMD_LABEL_VALUE );
      FMD_LABEL_COLOR_RED = setupField( typeof(LabelColorConfigurationRecord).Name, index++, "FMD_LABEL_COLOR_RED", "Label Color - Red Component", FieldMetadata.Types.FieldValueStorageType.FLOAT, null);
      rmdBuilder.AddFieldMetadata( FMD_LABEL_COLOR_RED );
      FMD_LABEL_COLOR_GREEN = setupField( typeof(LabelColorConfigurationRecord).Name, index++, "FMD_LABEL_COLOR_GREEN", "Label Color - Green Component", FieldMetadata.Types.FieldValueStorageType.FLOAT, null);
      rmdBuilder.AddFieldMetadata( FMD_LABEL_COLOR_GREEN );
      FMD_LABEL_COLOR_BLUE = setupField( typeof(LabelColorConfigurationRecord).Name, index++, "FMD_LABEL_COLOR_BLUE", "Label Color - Blue Component", FieldMetadata.Types.FieldValueStorageType.FLOAT, null);
      rmdBuilder.AddFieldMetadata( FMD_LABEL_COLOR_BLUE );
      FMD_INSTANCE_ID = setupField( typeof(LabelColorConfigurationRecord).Name, index++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata( FMD_INSTANCE_ID );
      FMD_MODIFIED_BY = setupField( typeof(LabelColorConfigurationRecord).Name, index++, "FMD_MODIFIED_BY", "Modified By", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata( FMD_MODIFIED_BY );
      FMD_MODIFIED_DATE = setupField( typeof(LabelColorConfigurationRecord).Name, index++, "FMD_MODIFIED_DATE", "Modified Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
      rmdBuilder.AddFieldMetadata( FMD_MODIFIED_DATE );

      // indicate these field IDs are special
      rmdBuilder.SetFieldIndexInstanceId( FMD_INSTANCE_ID.Index );
      // These calls read the Index values assigned just above, so they must stay after the field
      // setup.
      rmdBuilder.SetFieldIndexModifiedByUserId( FMD_MODIFIED_BY.Index );
      rmdBuilder.SetFieldIndexModifiedTimestamp( FMD_MODIFIED_DATE.Index );
    }

    /// <summary>
    /// Lays out one UI descriptor per field, in the same order as the metadata. The index counter
    /// moves only when a descriptor is actually added, so positions stay contiguous.
    /// </summary>
    protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
    {
      int index = ruidBuilder.FieldUiDescriptorCount;

      FieldUIDescriptor.Builder fuidBuilder = null;

      // Fields stored as RECORD get no descriptor here. Every field in this class uses a scalar
      // storage type, so each condition passes and all eight fields are listed.
      if ( FMD_LABEL_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD )
        {
        fuidBuilder = setupFieldUIDescriptor( typeof(LabelColorConfigurationRecord).Name, index++, FMD_LABEL_TYPE );
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor( fuidBuilder );
        }
      if ( FMD_LABEL_VALUE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD )
        {
        fuidBuilder = setupFieldUIDescriptor( typeof(LabelColorConfigurationRecord).Name, index++, FMD_LABEL_VALUE );
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor( fuidBuilder );
        }
      if ( FMD_LABEL_COLOR_RED.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD )
        {
        fuidBuilder = setupFieldUIDescriptor( typeof(LabelColorConfigurationRecord).Name, index++, FMD_LABEL_COLOR_RED );
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor( fuidBuilder );
        }
      if ( FMD_LABEL_COLOR_GREEN.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD )
        {
        fuidBuilder = setupFieldUIDescriptor( typeof(LabelColorConfigurationRecord).Name, index++, FMD_LABEL_COLOR_GREEN );
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor( fuidBuilder );
        }
      if ( FMD_LABEL_COLOR_BLUE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD )
        {
        fuidBuilder = setupFieldUIDescriptor( typeof(LabelColorConfigurationRecord).Name, index++, FMD_LABEL_COLOR_BLUE );
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor( fuidBuilder );
        }
      // Instance id, modified-by and modified-date are shown read-only, while label type, value
      // and color components stay editable.
      if ( FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD )
        {
        fuidBuilder = setupFieldUIDescriptor( typeof(LabelColorConfigurationRecord).Name, index++, FMD_INSTANCE_ID );
        fuidBuilder.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor( fuidBuilder );
        }
      if ( FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD )
        {
        fuidBuilder = setupFieldUIDescriptor( typeof(LabelColorConfigurationRecord).Name, index++, FMD_MODIFIED_BY );
        fuidBuilder.ReadOnly = true;
        // The modified-by Guid is marked as a user id and flagged for the name service, so the UI
        // can show a name in place of a raw Guid.
        fuidBuilder.UseGuidToNameService = true;
        fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor( fuidBuilder );
        }
      if ( FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD )
        {
        fuidBuilder = setupFieldUIDescriptor( typeof(LabelColorConfigurationRecord).Name, index++, FMD_MODIFIED_DATE );
        fuidBuilder.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor( fuidBuilder );
        }
    }

    /// <summary>
    /// Rows are keyed by instance id and sorted by default first by LabelType ascending, then by
    /// LabelValue ascending as a tie-breaker.
    /// </summary>
    protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
    {
      rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.LABEL_COLOR_CONFIGURATION_LIST;
      rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);

      ResultOrder.Builder rob = null;
      rob = ResultOrder.CreateBuilder();
      rob.Column = FMD_LABEL_TYPE;
      rob.Order = ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder( rob );
      rob = ResultOrder.CreateBuilder();
      rob.Column = FMD_LABEL_VALUE;
      rob.Order = ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder( rob );

      // The record type is tagged with two group names, admin and config.
      rti.AddGroupName("admin");
      rti.AddGroupName("config");
    }

    /// <summary>
    /// The order is fixed: initializeRecordMetadata must run before the UI and table setup, because
    /// both read the FMD handles it assigns. Calling them earlier would hit null references.
    /// </summary>
    static LabelColorConfigurationRecord()
    {
      RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
      rmdBuilder.Id = lanravan.Guid.Convert( RecordMetadataId );
      rmdBuilder.RecordTypeName = "Label Color Configuration";

      initializeRecordMetadata(rmdBuilder);

      RecordUIDescriptor.Builder defRuidBuilder = RecordUIDescriptor.CreateBuilder();
      initializeDefaultRuid(defRuidBuilder);
      // The UI descriptor is built and frozen into the metadata builder before the table info is
      // attached.
      rmdBuilder.DefaultRuid = defRuidBuilder.Build();

      RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
      initializeRecordTableInfo(rti);
      rmdBuilder.SetRecordTableInfo(rti);

      // RecordMetadata becomes non-null only here, after all three setup steps. The instance
      // passed to RegisterStatic is built from this final metadata.
      RecordMetadata = rmdBuilder.Build();

      // register metadata for CreateRecord(guid) interface
      RecordFactory.RegisterStatic( RecordMetadataId, RecordMetadata, new LabelColorConfigurationRecord (RecordMetadata) );

    }

    /// <summary>
    /// Null property values concatenate as empty text, so an unset field prints as "Name = " with
    /// nothing after it. The output ends with an extra blank line.
    /// </summary>
    public override string DebugString()
      {
      return
        "RMD: Label Color Configuration" + "\n" +

        "\tLabelType = " + LabelType + "\n" +
        "\tLabelValue = " + LabelValue + "\n" +
        "\tLabelColorRedComponent = " + LabelColorRedComponent + "\n" +
        "\tLabelColorGreenComponent = " + LabelColorGreenComponent + "\n" +
        "\tLabelColorBlueComponent = " + LabelColorBlueComponent + "\n" +
        "\tInstanceId = " + InstanceId + "\n" +
        "\tModifiedBy = " + ModifiedBy + "\n" +
        "\tModifiedDate = " + ModifiedDate + "\n" +
      "" + "\n";
      }
    }
  }
