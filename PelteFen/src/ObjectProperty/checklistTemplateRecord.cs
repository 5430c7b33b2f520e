using System;

using lanravan;
using Google.ProtocolBuffers;

namespace PelteFen.ObjectProperty
{
  /// <summary>
  /// <para>checklisttemplate descendant of Primary Template Record and is the canonical schema for client and server.
  /// </para>
  /// </summary>
  public class ChecklistTemplateRecord : PrimaryTemplateRecord
  {
    /// <summary>
    /// Record Metadata ID.
    /// </summary>
    public static readonly System.Guid RecordMetadataId = new System.Guid("{58c1fb4f-b225-4723-a3f9-2edaab712ca5}");

    /// <summary>
    /// Record Metadata Data.
    /// </summary>
    public static readonly RecordMetadata RecordMetadata;

    /// <summary>
    /// <para>Default constructor for ChecklistTemplateRecord. Used for deserialization or RecordFactory.New* calls.</para>
    /// </summary>
    public ChecklistTemplateRecord()
      : this(RecordMetadata)
    { }

    /// <summary>
    /// <para>Constructor used for specialization only. Should NEVER get called by a user-level code.</para>
    /// </summary>
    public ChecklistTemplateRecord(RecordMetadata rmd)
      : base(rmd)
    {
      // Extract Fields.
      initFields();
    }

    internal override Record NewInstance(RecordMetadata rmd)
    {
      return new ChecklistTemplateRecord(rmd);
    }

    /// <summary>
    /// Checklist template category.
    /// </summary>
    public const string CATEGORY_Uncategorized = "Uncategorized";

    // Field Metadatas.
    public static FieldMetadata FMD_CATEGORY;
    public static FieldMetadata FMD_READ_ACCESS_GROUP;
    public static FieldMetadata FMD_WRITE_ACCESS_GROUP;

    /// <summary>
    /// Initializes record metadata.
    /// </summary>
    /// <param name="rmdBuilder">The rmd builder.</param>
    protected static new void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
    {
      PrimaryTemplateRecord.initializeRecordMetadata(rmdBuilder);

      int fieldIndex = rmdBuilder.FieldMetadataList.Count;

      FMD_CATEGORY = setupField(typeof(ChecklistTemplateRecord).Name, fieldIndex++, "FMD_CATEGORY", "Category", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_CATEGORY);

      FMD_READ_ACCESS_GROUP = setupField(typeof(ChecklistTemplateRecord).Name, fieldIndex++, "FMD_READ_ACCESS_GROUP", "Read Access Group", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_READ_ACCESS_GROUP);

      FMD_WRITE_ACCESS_GROUP = setupField(typeof(ChecklistTemplateRecord).Name, fieldIndex++, "FMD_WRITE_ACCESS_GROUP", "Write Access Group", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_WRITE_ACCESS_GROUP);
    }

    /// <summary>
    /// Initializes default ruid.
    /// </summary>
    /// <param name="ruidBuilder">The ruid builder.</param>
    protected static new void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
    {
      PrimaryTemplateRecord.initializeDefaultRuid(ruidBuilder);

      int fieldIndex = ruidBuilder.FieldUiDescriptorList.Count;

      FieldUIDescriptor.Builder fuidBuilder = null;

      if (FMD_CATEGORY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) // Not a sub-record
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ChecklistTemplateRecord).Name, fieldIndex++, FMD_CATEGORY);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_READ_ACCESS_GROUP.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) // Not a sub-record
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ChecklistTemplateRecord).Name, fieldIndex++, FMD_READ_ACCESS_GROUP);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_WRITE_ACCESS_GROUP.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) // Not a sub-record
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ChecklistTemplateRecord).Name, fieldIndex++, FMD_WRITE_ACCESS_GROUP);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
    }

    /// <summary>
    /// Initializes record table info.
    /// </summary>
    /// <param name="rti">The rti.</param>
    protected static new void initializeRecordTableInfo(RecordTableInfo.Builder rti)
    {
      PrimaryTemplateRecord.initializeRecordTableInfo(rti);

      rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.CHECKLIST_TEMPLATE;

      rti.AddGroupName("Checklists");
    }

    static ChecklistTemplateRecord()
    {
      //** Start genned code **
      // This snippet of code inits the Record Metadata and Record UI Descriptor.
      {
        RecordMetadata.Builder builder = RecordMetadata.CreateBuilder();
        builder.Id = lanravan.Guid.Convert(RecordMetadataId);
        builder.RecordTypeName = "Checklist Template";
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
        new ChecklistTemplateRecord(RecordMetadata),
        "checklisttemplate");

      //** End genned code **
    }

    // This is for use with Ext, REST, etc, to identify a specific type by name.
    public static string GetCanonicalName()
    {
      /*** Edit Code Below ***/


      return "checklisttemplate";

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

      string tempStr = "RMD: Checklist Template\n";
      tempStr += "\tCategory = " + Category + "\n";
      tempStr += "\tReadAccessGroup = " + ReadAccessGroup + "\n";
      tempStr += "\tWriteAccessGroup = " + WriteAccessGroup + "\n";
      tempStr += "\n";

      return tempStr;

      /*** Edit Code Above ***/
    } // End DebugString().

    //==============================================
    // Property helper for checklistTemplate.category.
    //==============================================
    public string Category
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_CATEGORY);
        return fieldBuilder.HasValueString ? fieldBuilder.ValueString : null;
      }
      set
      {
        Field.Builder fieldBuilder = new Field.Builder();
        if (value != null)
        {
          fieldBuilder.SetValueString(value);
        } // end if not null

        SetField(FMD_CATEGORY, fieldBuilder);
      }
    }

    //==============================================
    // Property helper for checklistTemplate.readAccessGroup.
    //==============================================
    public System.Guid? ReadAccessGroup
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_READ_ACCESS_GROUP);
        return fieldBuilder.HasValueGuid ? lanravan.Guid.Convert(fieldBuilder.ValueGuid) : default(Nullable<System.Guid>);
      }
      set
      {
        Field.Builder fieldBuilder = new Field.Builder();
        if (value.HasValue)
        {
          fieldBuilder.SetValueGuid(lanravan.Guid.Convert(value.Value));
        } // end if not null

        SetField(FMD_READ_ACCESS_GROUP, fieldBuilder);
      }
    }

    //==============================================
    // Property helper for checklistTemplate.writeAccessGroup.
    //==============================================
    public System.Guid? WriteAccessGroup
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_WRITE_ACCESS_GROUP);
        return fieldBuilder.HasValueGuid ? lanravan.Guid.Convert(fieldBuilder.ValueGuid) : default(Nullable<System.Guid>);
      }
      set
      {
        Field.Builder fieldBuilder = new Field.Builder();
        if (value.HasValue)
        {
          fieldBuilder.SetValueGuid(lanravan.Guid.Convert(value.Value));
        } // end if not null

        SetField(FMD_WRITE_ACCESS_GROUP, fieldBuilder);
      }
    }
  } // End Record Class
} // End Namespace
