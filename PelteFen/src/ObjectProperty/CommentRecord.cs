using System;

using lanravan;
using Google.ProtocolBuffers;

namespace PelteFen.ObjectProperty
{
  /// <summary>
  /// <para>comment is the canonical schema for client and server.
  /// </para>
  /// </summary>
  public class CommentRecord : Record
  {
    /// <summary>
    /// Record Metadata ID.
    /// </summary>
    public static readonly System.Guid RecordMetadataId = new System.Guid("{23db4dc5-dcf4-4baf-b75f-42a09d6846c0}");

    /// <summary>
    /// Record Metadata Data.
    /// </summary>
    public static readonly RecordMetadata RecordMetadata;

    /// <summary>
    /// <para>Default constructor for CommentRecord. Used for deserialization or RecordFactory.New* calls.</para>
    /// </summary>
    public CommentRecord()
      : this(RecordMetadata)
    { }

    /// <summary>
    /// <para>Constructor used for specialization only. Should NEVER get called by a user-level code.</para>
    /// </summary>
    public CommentRecord(RecordMetadata rmd)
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
      return new CommentRecord(rmd);
    }

    // Field Metadatas.
    public static FieldMetadata FMD_INSTANCE_ID;
    public static FieldMetadata FMD_USER_ID;
    public static FieldMetadata FMD_CREATED_DATE;
    public static FieldMetadata FMD_COMMENT;

    /// <summary>
    /// Initializes record metadata.
    /// </summary>
    /// <param name="rmdBuilder">The rmd builder.</param>
    protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
    {
      int fieldIndex = rmdBuilder.FieldMetadataList.Count;

      FMD_INSTANCE_ID = setupField(typeof(CommentRecord).Name, fieldIndex++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);

      FMD_USER_ID = setupField(typeof(CommentRecord).Name, fieldIndex++, "FMD_USER_ID", "User Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_USER_ID);

      FMD_CREATED_DATE = setupField(typeof(CommentRecord).Name, fieldIndex++, "FMD_CREATED_DATE", "Created", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
      rmdBuilder.AddFieldMetadata(FMD_CREATED_DATE);

      FMD_COMMENT = setupField(typeof(CommentRecord).Name, fieldIndex++, "FMD_COMMENT", "Comment", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_COMMENT);

      // set special fields
      rmdBuilder.FieldIndexInstanceId = FMD_INSTANCE_ID.Index;
      rmdBuilder.FieldIndexModifiedByUserId = FMD_USER_ID.Index;
      rmdBuilder.FieldIndexModifiedTimestamp = FMD_CREATED_DATE.Index;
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
        fuidBuilder = setupFieldUIDescriptor(typeof(CommentRecord).Name, fieldIndex++, FMD_INSTANCE_ID);
        fuidBuilder.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_USER_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) // Not a sub-record
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(CommentRecord).Name, fieldIndex++, FMD_USER_ID);
        fuidBuilder.ReadOnly = false;
        fuidBuilder.UseGuidToNameService = true;
        fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID; // users
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_CREATED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) // Not a sub-record
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(CommentRecord).Name, fieldIndex++, FMD_CREATED_DATE);
        fuidBuilder.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_COMMENT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) // Not a sub-record
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(CommentRecord).Name, fieldIndex++, FMD_COMMENT);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
    }

    /// <summary>
    /// Initializes record table info.
    /// </summary>
    /// <param name="rti">The rti.</param>
    protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
    {
      rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.COMMENT_LIST;

      rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);

      rti.AddGroupName("admin");

      rti.AddGroupName("links");
    }

    static CommentRecord()
    {
      //** Start genned code **
      // This snippet of code inits the Record Metadata and Record UI Descriptor.
      {
        RecordMetadata.Builder builder = RecordMetadata.CreateBuilder();
        builder.Id = lanravan.Guid.Convert(RecordMetadataId);
        builder.RecordTypeName = "Comments";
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
      RecordFactory.RegisterStaticWithName(
        RecordMetadataId,
        RecordMetadata,
        new CommentRecord(RecordMetadata),
        "comment");

      //** End genned code **
    }

    // This is for use with Ext, REST, etc, to identify a specific type by name.
    public static string GetCanonicalName()
    {
      /*** Edit Code Below ***/


      return "comment";

      /*** Edit Code Above ***/
    } // End GetCanonicalName().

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

      string tempStr = "RMD: Comments\n";
      tempStr += "\tInstanceId = " + InstanceId + "\n";
      tempStr += "\tUserId = " + UserId + "\n";
      tempStr += "\tCreated = " + Created + "\n";
      tempStr += "\tComment = " + Comment + "\n";
      tempStr += "\n";

      return tempStr;

      /*** Edit Code Above ***/
    } // End DebugString().

    //==============================================
    // Property helper for comment.instanceId.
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
    // Property helper for comment.userId.
    //==============================================
    public System.Guid? UserId
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_USER_ID);
        return fieldBuilder.HasValueGuid ? lanravan.Guid.Convert(fieldBuilder.ValueGuid) : default(Nullable<System.Guid>);
      }
      set
      {
        Field.Builder fieldBuilder = new Field.Builder();
        if (value.HasValue)
        {
          fieldBuilder.SetValueGuid(lanravan.Guid.Convert(value.Value));
        } // end if not null

        SetField(FMD_USER_ID, fieldBuilder);
      }
    }

    //==============================================
    // Property helper for comment.created.
    //==============================================
    public System.DateTime? Created
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_CREATED_DATE);
        return fieldBuilder.HasValueTimestamp ? lanravan.DateTime.Convert(fieldBuilder.ValueTimestamp) : default(Nullable<System.DateTime>);
      }
      set
      {
        Field.Builder fieldBuilder = new Field.Builder();
        if (value.HasValue)
        {
          fieldBuilder.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
        } // end if not null

        SetField(FMD_CREATED_DATE, fieldBuilder);
      }
    }

    //==============================================
    // Property helper for comment.comment.
    //==============================================
    public string Comment
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_COMMENT);
        return fieldBuilder.HasValueString ? fieldBuilder.ValueString : null;
      }
      set
      {
        Field.Builder fieldBuilder = new Field.Builder();
        if (value != null)
        {
          fieldBuilder.SetValueString(value);
        } // end if not null

        SetField(FMD_COMMENT, fieldBuilder);
      }
    }
  } // End Record Class
} // End Namespace
