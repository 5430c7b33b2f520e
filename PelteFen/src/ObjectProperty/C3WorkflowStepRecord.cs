/*
 * Defines a workflow-step record type whose eleven typed properties read and write field builders
 * held by the Record base, each keyed by a static FieldMetadata. The static constructor builds the
 * type's metadata once: initializeRecordMetadata creates the field metadata and assigns the FMD_
 * statics, initializeDefaultRuid builds UI descriptors from them, and initializeRecordTableInfo
 * sets the primary key and default sort. The result is then registered with RecordFactory together
 * with a prototype instance. The order matters, because the UI and table steps read FMD_ statics
 * that stay null until the metadata step has run. In every property an empty field builder stands
 * for null, and each new instance gets a freshly generated InstanceId.
 */
using System;
using System.Linq;
using System.Text;
using log4net;
using Google.ProtocolBuffers;
using lanravan;

namespace PelteFen.ObjectProperty
{
    public class C3WorkflowStepRecord : Record
    {
	/// <summary>
	/// Hides the base member of the same name; the static constructor sets it to the fixed Guid
	/// that identifies this record type.
	/// </summary>
	public static new readonly System.Guid RecordMetadataId;
        /// <summary>
        /// Built once by the static constructor, and also the metadata that the parameterless
        /// constructor passes to the base.
        /// </summary>
        public static new readonly RecordMetadata RecordMetadata;

        /// <summary>
        /// These statics are writable and stay null until initializeRecordMetadata assigns them;
        /// each one's Index is its position in the metadata field list, and the properties, UI
        /// descriptors and table info all look fields up through them.
        /// </summary>
        public static FieldMetadata FMD_CATEGORY;
        public static FieldMetadata FMD_CONTEXT;
        public static FieldMetadata FMD_CURRENT_STATE_ID;
        public static FieldMetadata FMD_ROLE;
        public static FieldMetadata FMD_FUTURE_STATE_ID;
        public static FieldMetadata FMD_ORDINAL;
        public static FieldMetadata FMD_DESCRIPTION;
        public static FieldMetadata FMD_VALIDATOR_TYPE;
        public static FieldMetadata FMD_INSTANCE_ID;
        public static FieldMetadata FMD_MODIFIED_BY;
        public static FieldMetadata FMD_MODIFIED_DATE;

	/// <summary>
	/// Has an empty body, but because the class has an explicit static constructor, calling any
	/// static member such as this one forces that constructor to run, which performs the
	/// RecordFactory registration.
	/// </summary>
	public static new void RegisterWithRecordFactory() { }  

	/// <summary>
	/// The getter returns null when the stored field carries no string; the setter always replaces
	/// the field with a new builder and leaves it empty for null, so assigning null clears the
	/// value rather than storing an empty string.
	/// </summary>
	public string Category
        {
            get
            {
                Field.Builder value = GetField(FMD_CATEGORY);
                return value.HasValueString ? value.ValueString : null;
            }
	    set
            {      
                Field.Builder value1 = Field.CreateBuilder();
                if (value != null)
                    value1.SetValueString(value);
                SetField(FMD_CATEGORY, value1);
            }
	}
	public string Context
        {
            get
            {
                Field.Builder value = GetField(FMD_CONTEXT);
                return value.HasValueString ? value.ValueString : null;
            }
	    set
            {      
                Field.Builder value1 = Field.CreateBuilder();
                if (value != null)
                    value1.SetValueString(value);
                SetField(FMD_CONTEXT, value1);
            }
	}
	/// <summary>
	/// Converts between System.Guid and the lanravan Guid storage form in both directions; a null
	/// value is written as an empty field builder.
	/// </summary>
	public System.Guid? CurrentStateId
        {
            get
            {
                Field.Builder value = GetField(FMD_CURRENT_STATE_ID);
                return value.HasValueGuid ? lanravan.Guid.Convert(value.ValueGuid) : (System.Guid?) null;
            }
	    set
            {      
                Field.Builder value1 = Field.CreateBuilder();
                if (value.HasValue)
                    value1.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_CURRENT_STATE_ID, value1);
            }
	}
	public string Role
        {
            get
            {
                Field.Builder value = GetField(FMD_ROLE);
                return value.HasValueString ? value.ValueString : null;
            }
	    set
            {      
                Field.Builder value1 = Field.CreateBuilder();
                if (value != null)
                    value1.SetValueString(value);
                SetField(FMD_ROLE, value1);
            }
	}
	public System.Guid? FutureStateId
        {
            get
            {
                Field.Builder value = GetField(FMD_FUTURE_STATE_ID);
                return value.HasValueGuid ? lanravan.Guid.Convert(value.ValueGuid) : (System.Guid?) null;
            }
	    set
            {      
                Field.Builder value1 = Field.CreateBuilder();
                if (value.HasValue)
                    value1.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_FUTURE_STATE_ID, value1);
            }
	}
	/// <summary>
	/// Stored as an int field; null is written as an empty builder, and the getter returns null
	/// whenever no int value is present.
	/// </summary>
	public int? Ordinal
        {
            get
            {
                Field.Builder value = GetField(FMD_ORDINAL);
                return value.HasValueInt ? value.ValueInt : (int?) null;
            }
	    set
            {      
                Field.Builder value1 = Field.CreateBuilder();
                if (value.HasValue)
                    value1.SetValueInt(value.Value);
                SetField(FMD_ORDINAL, value1);
            }
	}
	public string Description
        {
            get
            {
                Field.Builder value = GetField(FMD_DESCRIPTION);
                return value.HasValueString ? value.ValueString : null;
            }
	    set
            {      
                Field.Builder value1 = Field.CreateBuilder();
                if (value != null)
                    value1.SetValueString(value);
                SetField(FMD_DESCRIPTION, value1);
            }
	}
	public string ValidatorType
        {
            get
            {
                Field.Builder value = GetField(FMD_VALIDATOR_TYPE);
                return value.HasValueString ? value.ValueString : null;
            }
	    set
            {      
                Field.Builder value1 = Field.CreateBuilder();
                if (value != null)
                    value1.SetValueString(value);
                SetField(FMD_VALIDATOR_TYPE, value1);
            }
	}
	/// <summary>
	/// The constructor fills this with a new Guid, and the setter can overwrite it; assigning null
	/// empties the field that the table info uses as its primary key.
	/// </summary>
	public System.Guid? InstanceId
        {
            get
            {
                Field.Builder value = GetField(FMD_INSTANCE_ID);
                return value.HasValueGuid ? lanravan.Guid.Convert(value.ValueGuid) : (System.Guid?) null;
            }
	    set
            {      
                Field.Builder value1 = Field.CreateBuilder();
                if (value.HasValue)
                    value1.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_INSTANCE_ID, value1);
            }
	}
	public System.Guid? ModifiedBy
        {
            get
            {
                Field.Builder value = GetField(FMD_MODIFIED_BY);
                return value.HasValueGuid ? lanravan.Guid.Convert(value.ValueGuid) : (System.Guid?) null;
            }
	    set
            {      
                Field.Builder value1 = Field.CreateBuilder();
                if (value.HasValue)
                    value1.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_MODIFIED_BY, value1);
            }
	}
	/// <summary>
	/// Stored as a timestamp field, converted to and from System.DateTime by
	/// lanravan.DateTime.Convert; an empty builder reads back as null.
	/// </summary>
	public System.DateTime? ModifiedDate
        {
            get
            {
                Field.Builder value = GetField(FMD_MODIFIED_DATE);
                return value.HasValueTimestamp ? lanravan.DateTime.Convert(value.ValueTimestamp) : (System.DateTime?) null;
            }
	    set
            {      
                Field.Builder value1 = Field.CreateBuilder();
                if (value.HasValue)
                    value1.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
                SetField(FMD_MODIFIED_DATE, value1);
            }
	}

        /// <summary>
        /// Uses the shared static metadata, so it relies on the static constructor having already
        /// completed.
        /// </summary>
        public C3WorkflowStepRecord()
            : this(RecordMetadata)
        {
        }

        /// <summary>
        /// Calls initFields first and only then assigns a random Guid as InstanceId, so every
        /// instance starts with its own id; this includes the prototype that the static constructor
        /// registers.
        /// </summary>
        public C3WorkflowStepRecord(RecordMetadata rmd) : base(rmd)
        {
            initFields();
            Field.Builder f = Field.CreateBuilder();
            f.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            SetField(FMD_INSTANCE_ID, f);
        }

        /// <summary>
        /// Lets the factory create further instances from the given metadata; each one also gets a
        /// new InstanceId through the constructor.
        /// </summary>
        internal override Record NewInstance(RecordMetadata rmd)
        {
            return new C3WorkflowStepRecord(rmd);
        }
        
        /// <summary>
        /// Numbering starts at the builder's current field count, so indices continue after any
        /// entries already present. With an empty builder, Category gets 0, Context 1, and so on up
        /// to ModifiedDate at 10. Reordering these calls changes every later index.
        /// </summary>
        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            int index = rmdBuilder.FieldMetadataList.Count;

	    FMD_CATEGORY = setupField(typeof(C3WorkflowStepRecord).Name, index++, "FMD_CATEGORY", "Category", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_CATEGORY);
            FMD_CONTEXT = setupField(typeof(C3WorkflowStepRecord).Name, index++, "FMD_CONTEXT", "Context", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_CONTEXT);
            FMD_CURRENT_STATE_ID = setupField(typeof(C3WorkflowStepRecord).Name, index++, "FMD_CURRENT_STATE_ID", "Current State Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_CURRENT_STATE_ID);
            FMD_ROLE = setupField(typeof(C3WorkflowStepRecord).Name, index++, "FMD_ROLE", "Role", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_ROLE);
            FMD_FUTURE_STATE_ID = setupField(typeof(C3WorkflowStepRecord).Name, index++, "FMD_FUTURE_STATE_ID", "Future State Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_FUTURE_STATE_ID);
            FMD_ORDINAL = setupField(typeof(C3WorkflowStepRecord).Name, index++, "FMD_ORDINAL", "Ordinal", FieldMetadata.Types.FieldValueStorageType.INT);
            rmdBuilder.AddFieldMetadata(FMD_ORDINAL);
            FMD_DESCRIPTION = setupField(typeof(C3WorkflowStepRecord).Name, index++, "FMD_DESCRIPTION", "Description", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_DESCRIPTION);
            FMD_VALIDATOR_TYPE = setupField(typeof(C3WorkflowStepRecord).Name, index++, "FMD_VALIDATOR_TYPE", "Validator Type", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_VALIDATOR_TYPE);
            FMD_INSTANCE_ID = setupField(typeof(C3WorkflowStepRecord).Name, index++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
            FMD_MODIFIED_BY = setupField(typeof(C3WorkflowStepRecord).Name, index++, "FMD_MODIFIED_BY", "Modified By", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);
            FMD_MODIFIED_DATE = setupField(typeof(C3WorkflowStepRecord).Name, index++, "FMD_MODIFIED_DATE", "Modified Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);

            // Records which indices hold the instance id, the modifying user and the modification
            // time; with an empty builder these are 8, 9 and 10.
            rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            rmdBuilder.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
            rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);
        }

	/// <summary>
	/// Must run after initializeRecordMetadata, because it reads the FMD_ statics. It keeps its own
	/// descriptor counter, which starts from the descriptor builder's existing count and is
	/// unrelated to the field indices.
	/// </summary>
	protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
	{
            int index = ruidBuilder.FieldUiDescriptorList.Count;

            FieldUIDescriptor.Builder fd;
            // Only fields that are not stored as RECORD get a descriptor. Every field defined here
            // uses STRING, GUID, INT or TIMESTAMP storage, so all eleven pass this check.
            if (FMD_CATEGORY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fd = setupFieldUIDescriptor(typeof(C3WorkflowStepRecord).Name, index++, FMD_CATEGORY);
		fd.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fd);
            }
            if (FMD_CONTEXT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fd = setupFieldUIDescriptor(typeof(C3WorkflowStepRecord).Name, index++, FMD_CONTEXT);
		fd.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fd);
            }
            if (FMD_CURRENT_STATE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fd = setupFieldUIDescriptor(typeof(C3WorkflowStepRecord).Name, index++, FMD_CURRENT_STATE_ID);
		fd.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fd);
            }
            if (FMD_ROLE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fd = setupFieldUIDescriptor(typeof(C3WorkflowStepRecord).Name, index++, FMD_ROLE);
		fd.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fd);
            }
            if (FMD_FUTURE_STATE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fd = setupFieldUIDescriptor(typeof(C3WorkflowStepRecord).Name, index++, FMD_FUTURE_STATE_ID);
		fd.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fd);
            }
            if (FMD_ORDINAL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fd = setupFieldUIDescriptor(typeof(C3WorkflowStepRecord).Name, index++, FMD_ORDINAL);
		fd.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fd);
            }
            if (FMD_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fd = setupFieldUIDescriptor(typeof(C3WorkflowStepRecord).Name, index++, FMD_DESCRIPTION);
		fd.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fd);
            }
            if (FMD_VALIDATOR_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fd = setupFieldUIDescriptor(typeof(C3WorkflowStepRecord).Name, index++, FMD_VALIDATOR_TYPE);
		fd.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fd);
            }
            // The instance id and the two audit fields are marked read-only, while the earlier
            // eight are editable.
            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fd = setupFieldUIDescriptor(typeof(C3WorkflowStepRecord).Name, index++, FMD_INSTANCE_ID);
		fd.ReadOnly = true;
                ruidBuilder.AddFieldUiDescriptor(fd);
            }
            if (FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fd = setupFieldUIDescriptor(typeof(C3WorkflowStepRecord).Name, index++, FMD_MODIFIED_BY);
		fd.ReadOnly = true;
                // Shows ModifiedBy through the Guid-to-name service as a user id rather than as a
                // raw Guid.
                fd.UseGuidToNameService = true;
                fd.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
                ruidBuilder.AddFieldUiDescriptor(fd);
            }
            if (FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fd = setupFieldUIDescriptor(typeof(C3WorkflowStepRecord).Name, index++, FMD_MODIFIED_DATE);
		fd.ReadOnly = true;
                ruidBuilder.AddFieldUiDescriptor(fd);
            }
	}

        /// <summary>
        /// The primary key is the instance id alone. The default sort is ascending on Category,
        /// then Context, then Role, then Ordinal, so steps that share all three text values appear
        /// in ordinal order. Neither state id takes part in the sort.
        /// </summary>
        protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.WORKFLOW_STEP_LIST;
            rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);

            ResultOrder.Builder ro = ResultOrder.CreateBuilder();
            ro.Column = FMD_CATEGORY;
            ro.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(ro);
            ro = ResultOrder.CreateBuilder();
            ro.Column = FMD_CONTEXT;
            ro.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(ro);
            ro = ResultOrder.CreateBuilder();
            ro.Column = FMD_ROLE;
            ro.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(ro);
            ro = ResultOrder.CreateBuilder();
            ro.Column = FMD_ORDINAL;
            ro.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(ro);
        }

        // Instantiate a new static metadata for record type C3WorkflowStepRecord
	static C3WorkflowStepRecord()
        {
            // This fixed identifier is also written into the metadata and used as the registration
            // key below.
            RecordMetadataId = new System.Guid("{035f1bb1-46a2-4a4b-a8ec-6da4d93f634a}");

            RecordMetadata.Builder cls = RecordMetadata.CreateBuilder();
            cls.Id = lanravan.Guid.Convert(RecordMetadataId);
            cls.RecordTypeName = "Workflow Step";

            // Metadata comes first because the UI descriptor and table-info steps below read the
            // FMD_ statics it assigns.
            initializeRecordMetadata(cls);

            RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
	    initializeDefaultRuid(ruidBuilder);
            cls.DefaultRuid = ruidBuilder.Build();

            RecordTableInfo.Builder rtiBuilder = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rtiBuilder);
            cls.SetRecordTableInfo(rtiBuilder);

            RecordMetadata = cls.Build();

            // RecordMetadata is assigned before the prototype is built here, and the constructor's
            // SetField call needs FMD_INSTANCE_ID, which is already set at this point.
            RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new C3WorkflowStepRecord(RecordMetadata));
        } //end static

        /// <summary>
        /// Null strings concatenate as empty text, and ToString on a nullable with no value returns
        /// an empty string, so unset fields print as blank values without throwing.
        /// </summary>
        public override string DebugString()
        {
	    return "RMD: Workflow Step\n" +
		   "\tCategory = " + Category + "\n" +
		   "\tContext = " + Context + "\n" +
		   "\tCurrentStateId = " + CurrentStateId.ToString() + "\n" +
		   "\tRole = " + Role + "\n" +
		   "\tFutureStateId = " + FutureStateId.ToString() + "\n" +
		   "\tOrdinal = " + Ordinal.ToString() + "\n" +
		   "\tDescription = " + Description + "\n" +
		   "\tValidatorType = " + ValidatorType + "\n" +
		   "\tInstanceId = " + InstanceId.ToString() + "\n" +
		   "\tModifiedBy = " + ModifiedBy.ToString() + "\n" +
		   "\tModifiedDate = " + ModifiedDate.ToString() + "\n" +
		   "\n";
        }
    }
}
