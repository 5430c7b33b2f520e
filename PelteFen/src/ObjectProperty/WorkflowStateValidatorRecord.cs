/*
 * Defines a record type for a workflow state validator with ten typed fields, built on the shared
 * Record base and the M6PB metadata builders. The static constructor builds the type's metadata
 * once: the field list, then the default UI descriptors, then the table info. It then registers a
 * prototype instance with RecordFactory under a fixed id. The UI and table steps read the FMD_
 * statics, so initializeRecordMetadata must run first. Each instance reads and writes its values
 * through the typed properties, which go through the base class's GetField and SetField, and every
 * constructed instance starts with a newly generated instance id.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using log4net;
using M6PB = lanravan; 

namespace PelteFen.ObjectProperty
{
  /// <summary>
  /// Each instance holds its values in field builders keyed by the FMD_ metadata. The class itself
  /// keeps only static schema state, plus constants naming the validator types.
  /// </summary>
  public class WorkflowStateValidatorRecord : Record
  {
    #region Metadata

    /// <summary>
    /// Fixed identity of this record type. It is converted into the metadata Id and also used as
    /// the registration key with RecordFactory, so both refer to the same value.
    /// </summary>
    public static readonly System.Guid RecordMetadataId = new System.Guid("{1418cd96-63fb-4451-a4ac-3647c5a6edf5}");
    /// <summary>
    /// Assigned only once, at the end of the static constructor, after all three initializers have
    /// filled in the builder.
    /// </summary>
    public static readonly M6PB.RecordMetadata RecordMetadata;

    /// <summary>
    /// These field descriptors are not readonly and remain null until initializeRecordMetadata
    /// assigns them. The UI setup, the table setup, every property and the instance constructor all
    /// dereference them, so they must be read only after the static constructor has run.
    /// </summary>
    public static M6PB.FieldMetadata FMD_CATEGORY;
    public static M6PB.FieldMetadata FMD_CONTEXT;
    public static M6PB.FieldMetadata FMD_STATE_ID;
    public static M6PB.FieldMetadata FMD_DESCRIPTION;
    public static M6PB.FieldMetadata FMD_VALIDATOR_TYPE;
    public static M6PB.FieldMetadata FMD_VALIDATOR_NAME;
    public static M6PB.FieldMetadata FMD_RECORD_QUERY_BYTES;
    public static M6PB.FieldMetadata FMD_INSTANCE_ID;
    public static M6PB.FieldMetadata FMD_MODIFIED_BY;
    public static M6PB.FieldMetadata FMD_MODIFIED_DATE;

    /// <summary>
    /// The order matters. Fields are defined first because the UI descriptors and the primary key
    /// and sort columns reference FMD_ statics. RecordMetadata is built before the prototype
    /// instance, whose constructor passes it to the base class.
    /// </summary>
    static WorkflowStateValidatorRecord()
    {
      M6PB.RecordMetadata.Builder rmdBuilder = M6PB.RecordMetadata.CreateBuilder();
      rmdBuilder.Id = M6PB.Guid.Convert(WorkflowStateValidatorRecord.RecordMetadataId);
      rmdBuilder.RecordTypeName = "Workflow State Validator";
      WorkflowStateValidatorRecord.initializeRecordMetadata(rmdBuilder);
      M6PB.RecordUIDescriptor.Builder ruidBuilder = M6PB.RecordUIDescriptor.CreateBuilder();
      WorkflowStateValidatorRecord.initializeDefaultRuid(ruidBuilder);
      rmdBuilder.DefaultRuid = ruidBuilder.Build();
      M6PB.RecordTableInfo.Builder rti = M6PB.RecordTableInfo.CreateBuilder();
      WorkflowStateValidatorRecord.initializeRecordTableInfo(rti);
      rmdBuilder.SetRecordTableInfo(rti);
      RecordMetadata = rmdBuilder.Build();
      // The prototype is built by the ordinary constructor, so it also receives its own random
      // instance id. By this point RecordMetadata and all FMD_ statics are already set.
      RecordFactory.RegisterStatic(WorkflowStateValidatorRecord.RecordMetadataId, WorkflowStateValidatorRecord.RecordMetadata, new WorkflowStateValidatorRecord(WorkflowStateValidatorRecord.RecordMetadata));
    }

    // Call this method to ensure the static constructor gets invoked
    public static void RegisterWithRecordFactory()
    {
    }

    /// <summary>
    /// Indices continue from the number of fields already in the builder. With an empty builder,
    /// Category gets 0, Context 1, and so on through Modified Date at 9, which puts Instance Id at
    /// 7. Reordering these blocks changes every index.
    /// </summary>
    protected static void initializeRecordMetadata(M6PB.RecordMetadata.Builder rmdBuilder)
    {
      int fieldIndex = rmdBuilder.FieldMetadataList.Count;

      WorkflowStateValidatorRecord.FMD_CATEGORY = Record.setupField(typeof(WorkflowStateValidatorRecord).Name, fieldIndex++, "FMD_CATEGORY", "Category", M6PB.FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(WorkflowStateValidatorRecord.FMD_CATEGORY);

      WorkflowStateValidatorRecord.FMD_CONTEXT = Record.setupField(typeof(WorkflowStateValidatorRecord).Name, fieldIndex++, "FMD_CONTEXT", "Context", M6PB.FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(WorkflowStateValidatorRecord.FMD_CONTEXT);

      WorkflowStateValidatorRecord.FMD_STATE_ID = Record.setupField(typeof(WorkflowStateValidatorRecord).Name, fieldIndex++, "FMD_STATE_ID", "State Id", M6PB.FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(WorkflowStateValidatorRecord.FMD_STATE_ID);

      WorkflowStateValidatorRecord.FMD_DESCRIPTION = Record.setupField(typeof(WorkflowStateValidatorRecord).Name, fieldIndex++, "FMD_DESCRIPTION", "Description", M6PB.FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(WorkflowStateValidatorRecord.FMD_DESCRIPTION);

      WorkflowStateValidatorRecord.FMD_VALIDATOR_TYPE = Record.setupField(typeof(WorkflowStateValidatorRecord).Name, fieldIndex++, "FMD_VALIDATOR_TYPE", "Validator Type", M6PB.FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(WorkflowStateValidatorRecord.FMD_VALIDATOR_TYPE);

      WorkflowStateValidatorRecord.FMD_VALIDATOR_NAME = Record.setupField(typeof(WorkflowStateValidatorRecord).Name, fieldIndex++, "FMD_VALIDATOR_NAME", "Validator Name", M6PB.FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(WorkflowStateValidatorRecord.FMD_VALIDATOR_NAME);

      WorkflowStateValidatorRecord.FMD_RECORD_QUERY_BYTES = Record.setupField(typeof(WorkflowStateValidatorRecord).Name, fieldIndex++, "FMD_RECORD_QUERY_BYTES", "Record Query", M6PB.FieldMetadata.Types.FieldValueStorageType.BYTES);
      rmdBuilder.AddFieldMetadata(WorkflowStateValidatorRecord.FMD_RECORD_QUERY_BYTES);

      WorkflowStateValidatorRecord.FMD_INSTANCE_ID = Record.setupField(typeof(WorkflowStateValidatorRecord).Name, fieldIndex++, "FMD_INSTANCE_ID", "Instance Id", M6PB.FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(WorkflowStateValidatorRecord.FMD_INSTANCE_ID);

      WorkflowStateValidatorRecord.FMD_MODIFIED_BY = Record.setupField(typeof(WorkflowStateValidatorRecord).Name, fieldIndex++, "FMD_MODIFIED_BY", "Modified By", M6PB.FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(WorkflowStateValidatorRecord.FMD_MODIFIED_BY);

      WorkflowStateValidatorRecord.FMD_MODIFIED_DATE = Record.setupField(typeof(WorkflowStateValidatorRecord).Name, fieldIndex++, "FMD_MODIFIED_DATE", "Modified Date", M6PB.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
      rmdBuilder.AddFieldMetadata(WorkflowStateValidatorRecord.FMD_MODIFIED_DATE);

      // Tells the metadata which field indices carry the instance id, the modifying user and the
      // modification timestamp. For that reason these three calls must come after their fields are
      // set up.
      rmdBuilder.SetFieldIndexInstanceId(WorkflowStateValidatorRecord.FMD_INSTANCE_ID.Index);
      rmdBuilder.SetFieldIndexModifiedByUserId(WorkflowStateValidatorRecord.FMD_MODIFIED_BY.Index);
      rmdBuilder.SetFieldIndexModifiedTimestamp(WorkflowStateValidatorRecord.FMD_MODIFIED_DATE.Index);

      }

    /// <summary>
    /// A UI descriptor is added only for fields whose storage type is not BYTES, and uiIndex
    /// advances only when one is added. With an empty descriptor list the UI indices run from 0 to
    /// 8 across nine fields, so they drift from the field indices after Validator Name.
    /// </summary>
    protected static void initializeDefaultRuid(M6PB.RecordUIDescriptor.Builder ruidBuilder)
    {
      int uiIndex = ruidBuilder.FieldUiDescriptorList.Count;
      // A single builder variable is reassigned for each field. Each branch sets up and adds its
      // own descriptor before the next one overwrites the variable.
      M6PB.FieldUIDescriptor.Builder fieldUI = null;

      if (WorkflowStateValidatorRecord.FMD_CATEGORY.ValueStorageType != M6PB.FieldMetadata.Types.FieldValueStorageType.BYTES)
      {
        fieldUI = Record.setupFieldUIDescriptor(typeof(WorkflowStateValidatorRecord).Name, uiIndex++, WorkflowStateValidatorRecord.FMD_CATEGORY);
        fieldUI.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUI);
      }

      if (WorkflowStateValidatorRecord.FMD_CONTEXT.ValueStorageType != M6PB.FieldMetadata.Types.FieldValueStorageType.BYTES)
      {
        fieldUI = Record.setupFieldUIDescriptor(typeof(WorkflowStateValidatorRecord).Name, uiIndex++, WorkflowStateValidatorRecord.FMD_CONTEXT);
        fieldUI.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUI);
      }

      if (WorkflowStateValidatorRecord.FMD_STATE_ID.ValueStorageType != M6PB.FieldMetadata.Types.FieldValueStorageType.BYTES)
      {
        fieldUI = Record.setupFieldUIDescriptor(typeof(WorkflowStateValidatorRecord).Name, uiIndex++, WorkflowStateValidatorRecord.FMD_STATE_ID);
        fieldUI.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUI);
      }

      if (WorkflowStateValidatorRecord.FMD_DESCRIPTION.ValueStorageType != M6PB.FieldMetadata.Types.FieldValueStorageType.BYTES)
      {
        fieldUI = Record.setupFieldUIDescriptor(typeof(WorkflowStateValidatorRecord).Name, uiIndex++, WorkflowStateValidatorRecord.FMD_DESCRIPTION);
        fieldUI.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUI);
      }

      if (WorkflowStateValidatorRecord.FMD_VALIDATOR_TYPE.ValueStorageType != M6PB.FieldMetadata.Types.FieldValueStorageType.BYTES)
      {
        fieldUI = Record.setupFieldUIDescriptor(typeof(WorkflowStateValidatorRecord).Name, uiIndex++, WorkflowStateValidatorRecord.FMD_VALIDATOR_TYPE);
        fieldUI.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUI);
      }

      if (WorkflowStateValidatorRecord.FMD_VALIDATOR_NAME.ValueStorageType != M6PB.FieldMetadata.Types.FieldValueStorageType.BYTES)
      {
        fieldUI = Record.setupFieldUIDescriptor(typeof(WorkflowStateValidatorRecord).Name, uiIndex++, WorkflowStateValidatorRecord.FMD_VALIDATOR_NAME);
        fieldUI.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUI);
      }

      // Record Query is declared with BYTES storage when the fields are set up, so it gets no UI
      // descriptor and consumes no UI index.
      if (WorkflowStateValidatorRecord.FMD_RECORD_QUERY_BYTES.ValueStorageType != M6PB.FieldMetadata.Types.FieldValueStorageType.BYTES)
      {
        fieldUI = Record.setupFieldUIDescriptor(typeof(WorkflowStateValidatorRecord).Name, uiIndex++, WorkflowStateValidatorRecord.FMD_RECORD_QUERY_BYTES);
        fieldUI.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUI);
      }

      // The last three fields are shown read-only, while every other descriptor here is editable.
      if (WorkflowStateValidatorRecord.FMD_INSTANCE_ID.ValueStorageType != M6PB.FieldMetadata.Types.FieldValueStorageType.BYTES)
      {
        fieldUI = Record.setupFieldUIDescriptor(typeof(WorkflowStateValidatorRecord).Name, uiIndex++, WorkflowStateValidatorRecord.FMD_INSTANCE_ID);
        fieldUI.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fieldUI);
      }

      if (WorkflowStateValidatorRecord.FMD_MODIFIED_BY.ValueStorageType != M6PB.FieldMetadata.Types.FieldValueStorageType.BYTES)
      {
        fieldUI = Record.setupFieldUIDescriptor(typeof(WorkflowStateValidatorRecord).Name, uiIndex++, WorkflowStateValidatorRecord.FMD_MODIFIED_BY);
        fieldUI.ReadOnly = true;
        // The modifying user's GUID is displayed through the GUID-to-name service, typed as a user
        // id rather than shown as a raw GUID.
        fieldUI.UseGuidToNameService = true;
        fieldUI.GuidSubtype = M6PB.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor(fieldUI);
      }

      if (WorkflowStateValidatorRecord.FMD_MODIFIED_DATE.ValueStorageType != M6PB.FieldMetadata.Types.FieldValueStorageType.BYTES)
      {
        fieldUI = Record.setupFieldUIDescriptor(typeof(WorkflowStateValidatorRecord).Name, uiIndex++, WorkflowStateValidatorRecord.FMD_MODIFIED_DATE);
        fieldUI.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fieldUI);
      }

      }

    /// <summary>
    /// Sets up the list-table hint, the primary key and the default result order. It relies on the
    /// FMD_ statics already holding their indices.
    /// </summary>
    protected static void initializeRecordTableInfo(M6PB.RecordTableInfo.Builder rti)
    {
      rti.RecordTableTypeHint = M6PB.RecordTableInfo.Types.RecordTableTypeHint.WORKFLOW_STATE_VALIDATOR_LIST;
      // The primary key is the instance id's field index, which is 7 when fields were added to an
      // empty builder.
      rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
      // describes the default sort field for query results

      M6PB.ResultOrder.Builder orderBy0 = M6PB.ResultOrder.CreateBuilder();
      // The five ascending sort keys are applied in the order they are added. Results sort by
      // Category, then Context, State Id, Validator Type and Validator Name. Description and the
      // audit fields play no part in the default order.
      orderBy0.Column = FMD_CATEGORY;
      orderBy0.Order = M6PB.ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(orderBy0);
      M6PB.ResultOrder.Builder orderBy1 = M6PB.ResultOrder.CreateBuilder();
      orderBy1.Column = FMD_CONTEXT;
      orderBy1.Order = M6PB.ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(orderBy1);
      M6PB.ResultOrder.Builder orderBy2 = M6PB.ResultOrder.CreateBuilder();
      orderBy2.Column = FMD_STATE_ID;
      orderBy2.Order = M6PB.ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(orderBy2);
      M6PB.ResultOrder.Builder orderBy3 = M6PB.ResultOrder.CreateBuilder();
      orderBy3.Column = FMD_VALIDATOR_TYPE;
      orderBy3.Order = M6PB.ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(orderBy3);
      M6PB.ResultOrder.Builder orderBy4 = M6PB.ResultOrder.CreateBuilder();
      orderBy4.Column = FMD_VALIDATOR_NAME;
      orderBy4.Order = M6PB.ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(orderBy4);
    }

    #endregion

    // validator type field allowed values
    public const string VALIDATOR_TYPE_NamedValidator = "NamedValidator";
    /// <summary>
    /// The ValidatorType setter accepts any string, and nothing in this class checks it against
    /// these two constants.
    /// </summary>
    public const string VALIDATOR_TYPE_RecordQuery = "RecordQuery";

    #region Constructors

    /// <summary>
    /// Uses the static metadata, which forces the static constructor to run first if it has not
    /// already.
    /// </summary>
    public WorkflowStateValidatorRecord() : this(WorkflowStateValidatorRecord.RecordMetadata)
    {
    }

    /// <summary>
    /// initFields runs before the instance id is written. The id is then set to a new random GUID,
    /// so two instances never share one unless InstanceId is later assigned.
    /// </summary>
    public WorkflowStateValidatorRecord (M6PB.RecordMetadata rmd) : base(rmd)
    {
      initFields();
      M6PB.Field.Builder fieldBuilder = M6PB.Field.CreateBuilder();
      fieldBuilder.ValueGuid = M6PB.Guid.Convert(System.Guid.NewGuid());
      SetField(WorkflowStateValidatorRecord.FMD_INSTANCE_ID, fieldBuilder);
    }
    #endregion

    #region Instance Factory

    /// <summary>
    /// Lets RecordFactory create instances from a registered prototype. Each instance it makes also
    /// gets its own new instance id from the constructor.
    /// </summary>
    internal override Record NewInstance(M6PB.RecordMetadata rmd)
    {
      return new WorkflowStateValidatorRecord(rmd);
    }
    #endregion

    #region Typed Fields
    /// <summary>
    /// All typed properties follow the same pattern. The getter returns null when the stored field
    /// has no value of the expected kind. The setter always builds a fresh field and fills it only
    /// for a non-null value, so assigning null stores an empty field, which the getter then reads
    /// back as null.
    /// </summary>
    public string Category
    {
      get
      {
        M6PB.Field.Builder field = GetField(WorkflowStateValidatorRecord.FMD_CATEGORY);
        return field.HasValueString ? field.ValueString : null;
      }
      set
      {
        M6PB.Field.Builder field = new M6PB.Field.Builder();
        if(value != null)
        {
          field.SetValueString(value);
        }
        SetField(WorkflowStateValidatorRecord.FMD_CATEGORY, field);
      }
    }
    public string Context
    {
      get
      {
        M6PB.Field.Builder field = GetField(WorkflowStateValidatorRecord.FMD_CONTEXT);
        return field.HasValueString ? field.ValueString : null;
      }
      set
      {
        M6PB.Field.Builder field = new M6PB.Field.Builder();
        if(value != null)
        {
          field.SetValueString(value);
        }
        SetField(WorkflowStateValidatorRecord.FMD_CONTEXT, field);
      }
    }
    /// <summary>
    /// The GUID passes through M6PB.Guid.Convert in both directions, converting between System.Guid
    /// and the stored GUID form.
    /// </summary>
    public System.Guid? StateId
    {
      get
      {
        M6PB.Field.Builder field = GetField(WorkflowStateValidatorRecord.FMD_STATE_ID);
        return field.HasValueGuid ? M6PB.Guid.Convert(field.ValueGuid) : (System.Guid?) null;
      }
      set
      {
        M6PB.Field.Builder field = new M6PB.Field.Builder();
        if(value != null)
        {
          field.SetValueGuid(M6PB.Guid.Convert(value.Value));
        }
        SetField(WorkflowStateValidatorRecord.FMD_STATE_ID, field);
      }
    }
    public string Description
    {
      get
      {
        M6PB.Field.Builder field = GetField(WorkflowStateValidatorRecord.FMD_DESCRIPTION);
        return field.HasValueString ? field.ValueString : null;
      }
      set
      {
        M6PB.Field.Builder field = new M6PB.Field.Builder();
        if(value != null)
        {
          field.SetValueString(value);
        }
        SetField(WorkflowStateValidatorRecord.FMD_DESCRIPTION, field);
      }
    }
    public string ValidatorType
    {
      get
      {
        M6PB.Field.Builder field = GetField(WorkflowStateValidatorRecord.FMD_VALIDATOR_TYPE);
        return field.HasValueString ? field.ValueString : null;
      }
      set
      {
        M6PB.Field.Builder field = new M6PB.Field.Builder();
        if(value != null)
        {
          field.SetValueString(value);
        }
        SetField(WorkflowStateValidatorRecord.FMD_VALIDATOR_TYPE, field);
      }
    }
    public string ValidatorName
    {
      get
      {
        M6PB.Field.Builder field = GetField(WorkflowStateValidatorRecord.FMD_VALIDATOR_NAME);
        return field.HasValueString ? field.ValueString : null;
      }
      set
      {
        M6PB.Field.Builder field = new M6PB.Field.Builder();
        if(value != null)
        {
          field.SetValueString(value);
        }
        SetField(WorkflowStateValidatorRecord.FMD_VALIDATOR_NAME, field);
      }
    }
    /// <summary>
    /// Both directions copy the bytes. ByteString.CopyFrom snapshots the array on set, and
    /// ToByteArray returns a new array on get. Changing an array after setting it, or an array
    /// returned by the getter, therefore leaves the stored value unchanged.
    /// </summary>
    public byte[] RecordQuery
    {
      get
      {
        M6PB.Field.Builder field = GetField(WorkflowStateValidatorRecord.FMD_RECORD_QUERY_BYTES);
        return field.HasValueBytes ? field.ValueBytes.ToByteArray() : null;
      }
      set
      {
        M6PB.Field.Builder field = new M6PB.Field.Builder();
        if(value != null)
        {
          field.SetValueBytes(Google.ProtocolBuffers.ByteString.CopyFrom(value));
        }
        SetField(WorkflowStateValidatorRecord.FMD_RECORD_QUERY_BYTES, field);
      }
    }
    /// <summary>
    /// Assigning a value here replaces the GUID generated in the constructor, which is also the
    /// table's primary key field.
    /// </summary>
    public System.Guid? InstanceId
    {
      get
      {
        M6PB.Field.Builder field = GetField(WorkflowStateValidatorRecord.FMD_INSTANCE_ID);
        return field.HasValueGuid ? M6PB.Guid.Convert(field.ValueGuid) : (System.Guid?) null;
      }
      set
      {
        M6PB.Field.Builder field = new M6PB.Field.Builder();
        if(value != null)
        {
          field.SetValueGuid(M6PB.Guid.Convert(value.Value));
        }
        SetField(WorkflowStateValidatorRecord.FMD_INSTANCE_ID, field);
      }
    }
    /// <summary>
    /// A user id stored as a GUID; the UI descriptor resolves it to a name for display.
    /// </summary>
    public System.Guid? ModifiedBy
    {
      get
      {
        M6PB.Field.Builder field = GetField(WorkflowStateValidatorRecord.FMD_MODIFIED_BY);
        return field.HasValueGuid ? M6PB.Guid.Convert(field.ValueGuid) : (System.Guid?) null;
      }
      set
      {
        M6PB.Field.Builder field = new M6PB.Field.Builder();
        if(value != null)
        {
          field.SetValueGuid(M6PB.Guid.Convert(value.Value));
        }
        SetField(WorkflowStateValidatorRecord.FMD_MODIFIED_BY, field);
      }
    }
    /// <summary>
    /// The timestamp converts through M6PB.DateTime.Convert in both directions, and null maps to an
    /// empty field.
    /// </summary>
    public System.DateTime? ModifiedDate
    {
      get
      {
        M6PB.Field.Builder field = GetField(WorkflowStateValidatorRecord.FMD_MODIFIED_DATE);
        return field.HasValueTimestamp ? M6PB.DateTime.Convert(field.ValueTimestamp) : (System.DateTime?) null;
      }
      set
      {
        M6PB.Field.Builder field = new M6PB.Field.Builder();
        if(value != null)
        {
          field.SetValueTimestamp(M6PB.DateTime.Convert(value.Value));
        }
        SetField(WorkflowStateValidatorRecord.FMD_MODIFIED_DATE, field);
      }
    }


    #endregion

    /// <summary>
    /// Produces a header line followed by one tab-indented line per property. Null values
    /// concatenate as empty text, so unset fields print as "Name = " with nothing after the equals
    /// sign. RecordQuery is a byte array, so string concatenation prints its type name rather than
    /// its contents.
    /// </summary>
    public override string DebugString()
    {
        return "RMD: Workflow State Validator\n" + "\t" + "Category = " + Category + "\n"
+ "\t" + "Context = " + Context + "\n" + "\t" + "StateId = " + StateId + "\n" + "\t" + "Description = "
 + Description + "\n" + "\t" + "ValidatorType = " + ValidatorType + "\n" + "\t" + "ValidatorName = " + ValidatorName + "\n"
 + "\t" + "RecordQuery = " + RecordQuery + "\n" + "\t" + "InstanceId = " + InstanceId + "\n" + "\t" + "ModifiedBy = "
 + ModifiedBy + "\n" + "\t" + "ModifiedDate = " + ModifiedDate + "\n" + "\n";
    }
  }
}
#endregion
#pragma warning restore 1591, 0612
