using System;

using lanravan;
using Google.ProtocolBuffers;

namespace PelteFen.ObjectProperty
{
  /// <summary>
  /// <para>Base record that provides metadata for external systems connection information. This is separate from the ep_* records, which deal with device-specific providers.
  /// </para>
  /// </summary>
  public class ConnectableEntityRecord : Record
  {
    /// <summary>
    /// Record Metadata ID.
    /// </summary>
    public static readonly System.Guid RecordMetadataId = new System.Guid("{c14fd2eb-0793-4473-ae31-4e2c977ef117}");

    /// <summary>
    /// Record Metadata Data.
    /// </summary>
    public static readonly RecordMetadata RecordMetadata;

    /// <summary>
    /// <para>Default constructor for ConnectableEntityRecord. Used for deserialization or RecordFactory.New* calls.</para>
    /// </summary>
    public ConnectableEntityRecord()
      : this(RecordMetadata)
    { }

    /// <summary>
    /// <para>Constructor used for specialization only. Should NEVER get called by a user-level code.</para>
    /// </summary>
    public ConnectableEntityRecord(RecordMetadata rmd)
      : base(rmd)
    {
      // Extract Fields.
      initFields();

      // Set default primary key
      {
        // -auto generate the instance id using standard method for generating
        string newGuid = System.Guid.NewGuid().ToString();
        Field.Builder FieldHelper = Field.CreateBuilder();
        FieldHelper.ValueGuid = lanravan.Guid.Convert(new System.Guid(newGuid));
        SetField(FMD_INSTANCE_ID, FieldHelper);
      }
    }

    internal override Record NewInstance(RecordMetadata rmd)
    {
      return new ConnectableEntityRecord(rmd);
    }

    // Field Metadatas.
    public static FieldMetadata FMD_INSTANCE_ID;
    public static FieldMetadata FMD_CONNECTION_NAME;
    public static FieldMetadata FMD_MODIFIED_BY;
    public static FieldMetadata FMD_MODIFIED_DATE;
    public const string NOUN_ENTITY_TYPE_asset = "asset";
    public const string NOUN_ENTITY_TYPE_checklist = "checklist";
    public const string NOUN_ENTITY_TYPE_checklistquestion = "checklistquestion";
    public const string NOUN_ENTITY_TYPE_cxitem = "cxitem";
    public const string NOUN_ENTITY_TYPE_cxitemphase = "cxitemphase";
    public const string NOUN_ENTITY_TYPE_dailyreport = "dailyreport";
    public const string NOUN_ENTITY_TYPE_inspection = "inspection";
    public const string NOUN_ENTITY_TYPE_inspectionhistoryevent = "inspectionhistoryevent";
    public const string NOUN_ENTITY_TYPE_issue = "issue";
    public const string NOUN_ENTITY_TYPE_issuehistoryevent = "issuehistoryevent";
    public const string ENTITY_TYPE_attachment = "attachment";
    public const string ENTITY_TYPE_comment = "comment";
    public const string ENTITY_TYPE_signature = "signature";
    public const string ENTITY_TYPE_documentlink = "documentlink";
    public const string ENTITY_TYPE_projectreportlogo = "projectreportlogo";
    public const string ENTITY_TYPE_thumbnail = "thumbnail";

    /// <summary>
    /// Initializes record metadata.
    /// </summary>
    /// <param name="rmdBuilder">The rmd builder.</param>
    protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
    {
      int fieldIndex = rmdBuilder.FieldMetadataList.Count;

      FMD_INSTANCE_ID = setupField(typeof(ConnectableEntityRecord).Name, fieldIndex++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);

      FMD_CONNECTION_NAME = setupField(typeof(ConnectableEntityRecord).Name, fieldIndex++, "FMD_CONNECTION_NAME", "Connection Name", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_CONNECTION_NAME);

      FMD_MODIFIED_BY = setupField(typeof(ConnectableEntityRecord).Name, fieldIndex++, "FMD_MODIFIED_BY", "Modified By", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);

      FMD_MODIFIED_DATE = setupField(typeof(ConnectableEntityRecord).Name, fieldIndex++, "FMD_MODIFIED_DATE", "Modified Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
      rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);

      // set special fields
      rmdBuilder.FieldIndexInstanceId = FMD_INSTANCE_ID.Index;
      rmdBuilder.FieldIndexModifiedByUserId = FMD_MODIFIED_BY.Index;
      rmdBuilder.FieldIndexModifiedTimestamp = FMD_MODIFIED_DATE.Index;
    }

    /// <summary>
    /// Initializes default ruid.
    /// </summary>
    /// <param name="ruidBuilder">The ruid builder.</param>
    protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
    {
      int fieldIndex = ruidBuilder.FieldUiDescriptorList.Count;

      FieldUIDescriptor.Builder fuidBuilder = null;

      if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) // Not a sub-record
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ConnectableEntityRecord).Name, fieldIndex++, FMD_INSTANCE_ID);
        fuidBuilder.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_CONNECTION_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) // Not a sub-record
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ConnectableEntityRecord).Name, fieldIndex++, FMD_CONNECTION_NAME);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) // Not a sub-record
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ConnectableEntityRecord).Name, fieldIndex++, FMD_MODIFIED_BY);
        fuidBuilder.ReadOnly = true;
        fuidBuilder.UseGuidToNameService = true;
        fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID; // users
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) // Not a sub-record
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ConnectableEntityRecord).Name, fieldIndex++, FMD_MODIFIED_DATE);
        fuidBuilder.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
    }

    /// <summary>
    /// Initializes record table info.
    /// </summary>
    /// <param name="rti">The rti.</param>
    protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
    {
      rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.CONNECTABLE_ENTITY_LIST;

      rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);

      ResultOrder.Builder roBuilder = ResultOrder.CreateBuilder();
      roBuilder.Column = FMD_CONNECTION_NAME;
      roBuilder.Order = ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(roBuilder);

      rti.AddGroupName("admin");

      rti.AddGroupName("links");
    }

    static ConnectableEntityRecord()
    {
      //** Start genned code **
      // This snippet of code inits the Record Metadata and Record UI Descriptor.
      {
        RecordMetadata.Builder builder = RecordMetadata.CreateBuilder();
        builder.Id = lanravan.Guid.Convert(RecordMetadataId);
        builder.RecordTypeName = "Connectable Entity Record";
        initializeRecordMetadata(builder);

        RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
        initializeDefaultRuid(ruidBuilder);

        builder.DefaultRuid = ruidBuilder.Build();

        RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
        initializeRecordTableInfo(rti);

        builder.SetRecordTableInfo(rti);

        RecordMetadata = builder.Build();
      }

      // Register with Record Factory
      RecordFactory.RegisterStatic(
        RecordMetadataId,
        RecordMetadata,
        new ConnectableEntityRecord(RecordMetadata));

      //** End genned code **
    }

    /// <summary>
    /// Registers this instance with Record Factory.
    /// </summary>
    public static void RegisterWithRecordFactory()
    { /* Schema registration done using static ctor above. */ }
    // End RegisterWithRecordFactory();

    // This controls ToString() which is used in ConsoleRefreshRecord.Dump() and various noisy output.
    public override string DebugString()
    {
      /*** Edit Code Below ***/

      string tempStr = "RMD: Connectable Entity Record\n";
      tempStr += "\tInstanceId = " + InstanceId + "\n";
      tempStr += "\tConnectionName = " + ConnectionName + "\n";
      tempStr += "\tModifiedBy = " + ModifiedBy + "\n";
      tempStr += "\tModifiedDate = " + ModifiedDate + "\n";
      tempStr += "\n";

      return tempStr;

      /*** Edit Code Above ***/
    } // End DebugString().

    //==============================================
    // Property helper for connectableEntityRecord.instanceId.
    //==============================================
    public System.Guid? InstanceId
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_INSTANCE_ID);
        return fieldBuilder.HasValueGuid ? lanravan.Guid.Convert(fieldBuilder.ValueGuid) : default(Nullable<System.Guid>);
      }
      set
      {
        Field.Builder fieldBuilder = new Field.Builder();
        if (value.HasValue)
        {
          fieldBuilder.SetValueGuid(lanravan.Guid.Convert(value.Value));
        } // end if not null

        SetField(FMD_INSTANCE_ID, fieldBuilder);
      }
    }

    //==============================================
    // Property helper for connectableEntityRecord.connectionName.
    //==============================================
    public string ConnectionName
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_CONNECTION_NAME);
        return fieldBuilder.HasValueString ? fieldBuilder.ValueString : null;
      }
      set
      {
        Field.Builder fieldBuilder = new Field.Builder();
        if (value != null)
        {
          fieldBuilder.SetValueString(value);
        } // end if not null

        SetField(FMD_CONNECTION_NAME, fieldBuilder);
      }
    }

    //==============================================
    // Property helper for connectableEntityRecord.modifiedBy.
    //==============================================
    public System.Guid? ModifiedBy
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_MODIFIED_BY);
        return fieldBuilder.HasValueGuid ? lanravan.Guid.Convert(fieldBuilder.ValueGuid) : default(Nullable<System.Guid>);
      }
      set
      {
        Field.Builder fieldBuilder = new Field.Builder();
        if (value.HasValue)
        {
          fieldBuilder.SetValueGuid(lanravan.Guid.Convert(value.Value));
        } // end if not null

        SetField(FMD_MODIFIED_BY, fieldBuilder);
      }
    }

    //==============================================
    // Property helper for connectableEntityRecord.modifiedDate.
    //==============================================
    public System.DateTime? ModifiedDate
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_MODIFIED_DATE);
        return fieldBuilder.HasValueTimestamp ? lanravan.DateTime.Convert(fieldBuilder.ValueTimestamp) : default(Nullable<System.DateTime>);
      }
      set
      {
        Field.Builder fieldBuilder = new Field.Builder();
        if (value.HasValue)
        {
          fieldBuilder.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
        } // end if not null

        SetField(FMD_MODIFIED_DATE, fieldBuilder);
      }
    }
  } // End Record Class
} // End Namespace
