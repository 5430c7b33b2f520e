/*
 * Defines a record that pairs an issue status name with an open-status label and carries an
 * instance id, the modifying user's id and a modification time. The static constructor builds the
 * record's metadata once, in this order: field metadata, default UI descriptor, then table info.
 * It then registers a prototype instance with RecordFactory. Every property reads and writes
 * through GetField/SetField, keyed by the static FieldMetadata handles, so they rely on that
 * static setup having run. Each constructed record gets a fresh random instance id.
 */
using System;
using lanravan;
using Guid = System.Guid;
using DateTime = System.DateTime;

using PelteFen;

namespace PelteFen.ObjectProperty
{

  public class IssueOpenStatusConfigurationRecord : Record
  {
    /// <summary>
    /// Metadata Id
    /// </summary>
    public static readonly Guid RecordMetadataId;

    /// <summary>
    /// Metadata/Factory
    /// </summary>
    public static readonly RecordMetadata RecordMetadata;
    /// <summary>
    /// These handles stay null until initializeRecordMetadata assigns them during static
    /// construction; the accessors and the UI and table setup all read them.
    /// </summary>
    public static FieldMetadata FMD_ISSUE_STATUS;
    public static FieldMetadata FMD_OPEN_STATUS;
    public static FieldMetadata FMD_INSTANCE_ID;
    public static FieldMetadata FMD_MODIFIED_BY;
    public static FieldMetadata FMD_MODIFIED_DATE;

    /// <summary>
    /// The body is empty, but a call still forces the static constructor to run first, which builds
    /// the metadata and registers with RecordFactory.
    /// </summary>
    public static void RegisterWithRecordFactory() { }

    public String IssueStatus
    {
      // The getter returns null when no string is stored; setting null stores an empty field
      // builder, which clears the value.
      get { Field.Builder field = GetField(FMD_ISSUE_STATUS); return (field.HasValueString) ? field.ValueString : null; }
      set { Field.Builder field = new Field.Builder(); if (value != null) field.SetValueString(value); SetField(FMD_ISSUE_STATUS, field); }
    }

    /// <summary>
    /// Candidate values for OpenStatus; the OpenStatus setter accepts any string and does not check
    /// against them.
    /// </summary>
    public const string OPEN_STATUS_Open = "Open" ;
    public const string OPEN_STATUS_Closed = "Closed" ;
    public const string OPEN_STATUS_Invalid = "Invalid" ;

    public String OpenStatus
    {
      get { Field.Builder field = GetField(FMD_OPEN_STATUS); return (field.HasValueString) ? field.ValueString : null; }
      set { Field.Builder field = new Field.Builder(); if (value != null) field.SetValueString(value); SetField(FMD_OPEN_STATUS, field); }
    }

    public Guid? InstanceId
    {
      // Values are converted between the library Guid form and System.Guid in both directions; a
      // null value stores an empty field.
      get { Field.Builder field = GetField(FMD_INSTANCE_ID); return (field.HasValueGuid) ? (Guid?)lanravan.Guid.Convert(field.ValueGuid) : null; }
      set { Field.Builder field = new Field.Builder(); if (value.HasValue) field.SetValueGuid(lanravan.Guid.Convert((Guid)value)); SetField(FMD_INSTANCE_ID, field); }
    }

    public Guid? ModifiedBy
    {
      get { Field.Builder field = GetField(FMD_MODIFIED_BY); return (field.HasValueGuid) ? (Guid?)lanravan.Guid.Convert(field.ValueGuid) : null; }
      set { Field.Builder field = new Field.Builder(); if (value.HasValue) field.SetValueGuid(lanravan.Guid.Convert((Guid)value)); SetField(FMD_MODIFIED_BY, field); }
    }

    public DateTime? ModifiedDate
    {
      // Timestamps are converted through lanravan.DateTime in both directions, and null clears the
      // field the same way as the other setters.
      get { Field.Builder field = GetField(FMD_MODIFIED_DATE); return (field.HasValueTimestamp) ? (DateTime?)lanravan.DateTime.Convert(field.ValueTimestamp) : null; }
      set { Field.Builder field = new Field.Builder(); if (value.HasValue) field.SetValueTimestamp(lanravan.DateTime.Convert((DateTime)value)); SetField(FMD_MODIFIED_DATE, field); }
    }

    /// <summary>
    /// Default constructor.
    /// </summary>
    public IssueOpenStatusConfigurationRecord() : this(RecordMetadata) { }

    /// <summary>
    /// Constructor for the given record metadata.
    /// </summary>
    public IssueOpenStatusConfigurationRecord(RecordMetadata rmd) : base(rmd)
    {
      // Fields are initialised before the instance id is written, so the new Guid is stored in the
      // freshly initialised field. The prototype built in the static constructor also receives its
      // own Guid.
      initFields();
      Field.Builder instanceIdField = lanravan.Field.CreateBuilder();
      instanceIdField.ValueGuid = lanravan.Guid.Convert(Guid.NewGuid());
      SetField(FMD_INSTANCE_ID, instanceIdField);
    }

    /// <see cref="Record.NewInstance"/>
    internal override Record NewInstance(RecordMetadata rmd)
    {
      return new IssueOpenStatusConfigurationRecord(rmd);
    }

    /// <summary>
    /// Record metadata
    /// </summary>
    protected static new void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
    {
      // Indexes continue after any field metadata already in the builder. With an empty list, the
      // five fields get indexes 0 through 4 in declaration order.
      int fieldIndex = rmdBuilder.FieldMetadataList.Count;

      FMD_ISSUE_STATUS = setupField(typeof(IssueOpenStatusConfigurationRecord).Name, fieldIndex++, "FMD_ISSUE_STATUS", "Issue Status", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_ISSUE_STATUS);

      FMD_OPEN_STATUS = setupField(typeof(IssueOpenStatusConfigurationRecord).Name, fieldIndex++, "FMD_OPEN_STATUS", "Open Status", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_OPEN_STATUS);

      FMD_INSTANCE_ID = setupField(typeof(IssueOpenStatusConfigurationRecord).Name, fieldIndex++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);

      FMD_MODIFIED_BY = setupField(typeof(IssueOpenStatusConfigurationRecord).Name, fieldIndex++, "FMD_MODIFIED_BY", "Modified By", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);

      FMD_MODIFIED_DATE = setupField(typeof(IssueOpenStatusConfigurationRecord).Name, fieldIndex++, "FMD_MODIFIED_DATE", "Modified Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
      rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);

      // Tells the metadata which field indexes fill the instance-id, modified-by and
      // modified-timestamp roles.
      rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
      rmdBuilder.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
      rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);
    }

    /// <summary>
    /// RecordUiDescriptor
    /// </summary>
    protected static new void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
    {
      // UI descriptor indexes are counted separately from field metadata indexes and also start
      // after any existing entries.
      int fieldIndex = ruidBuilder.FieldUiDescriptorList.Count;

      FieldUIDescriptor.Builder fuidBuilder = null;
      // None of the five fields is stored as RECORD, so every branch runs and each field gets a
      // descriptor. The same builder variable is reused for each one.
      if (FMD_ISSUE_STATUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(IssueOpenStatusConfigurationRecord).Name, fieldIndex++, FMD_ISSUE_STATUS);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if (FMD_OPEN_STATUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(IssueOpenStatusConfigurationRecord).Name, fieldIndex++, FMD_OPEN_STATUS);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(IssueOpenStatusConfigurationRecord).Name, fieldIndex++, FMD_INSTANCE_ID);
        // The instance id, modifier and modification date are shown read-only; only the two status
        // strings can be edited.
        fuidBuilder.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if (FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(IssueOpenStatusConfigurationRecord).Name, fieldIndex++, FMD_MODIFIED_BY);
        fuidBuilder.ReadOnly = true;
        // The modifier Guid is marked as a user id and resolved to a name for display instead of
        // being shown raw.
        fuidBuilder.UseGuidToNameService = true;
        fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if (FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(IssueOpenStatusConfigurationRecord).Name, fieldIndex++, FMD_MODIFIED_DATE);
        fuidBuilder.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
    }

    protected static new void initializeRecordTableInfo(RecordTableInfo.Builder rti)
    {
      rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.ISSUE_OPEN_STATUS_CONFIGURATION_LIST;
      // The instance id is the primary key. Default ordering is by issue status, then by open
      // status, both ascending.
      rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);

      ResultOrder.Builder defaultOrder = ResultOrder.CreateBuilder();
      defaultOrder.Column = FMD_ISSUE_STATUS;
      defaultOrder.Order = ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(defaultOrder);

      ResultOrder.Builder defaultOrder2 = ResultOrder.CreateBuilder();
      defaultOrder2.Column = FMD_OPEN_STATUS;
      defaultOrder2.Order = ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(defaultOrder2);

      // Places this table under the "Tracked Issues" group.
      rti.AddGroupName("Tracked Issues");
		}

    static IssueOpenStatusConfigurationRecord()
    {
      RecordMetadataId = new Guid("{4381bda4-30ac-4300-a0c6-30237d45b50e}");

      RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
      rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
      rmdBuilder.RecordTypeName = "Issue Open Status Configuration";

      // This call must come before the UI and table setup because both read the FMD_ handles it
      // assigns. In the other order they would dereference null.
      initializeRecordMetadata(rmdBuilder);

      RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
      initializeDefaultRuid(ruidBuilder);
      rmdBuilder.DefaultRuid = ruidBuilder.Build();

      RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
      initializeRecordTableInfo(rti);
      rmdBuilder.SetRecordTableInfo(rti);

      // RecordMetadata is published only after all three parts are built, and the prototype
      // created next uses it.
      RecordMetadata = rmdBuilder.Build();

      RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new IssueOpenStatusConfigurationRecord(RecordMetadata));
    }

    /// <summary>
    /// Each property is written on its own tab-indented line. Null values concatenate as empty
    /// text.
    /// </summary>
    public override String DebugString()
    {
      string ret = "RMD: Issue Open Status Configuration\n";
          ret+= "\tIssueStatus = " + IssueStatus + "\n";
          ret+= "\tOpenStatus = " + OpenStatus + "\n";
          ret+= "\tInstanceId = " + InstanceId + "\n";
          ret+= "\tModifiedBy = " + ModifiedBy + "\n";
          ret+= "\tModifiedDate = " + ModifiedDate + "\n";
      ret+= "\n";
      return ret;
    }
  }

}
