using System;
using System.Text;
using lanravan;
using Guid = System.Guid;
using DateTime = System.DateTime;
using log4net;
using Google.ProtocolBuffers.Collections;


namespace PelteFen.ObjectProperty
{

    /// <summary>
    /// Record type for the Workflow State Record
    /// </summary>
    public class C3WorkflowStateRecord : Record
    {
        //! Public static read only member which contains the Id for the record type
        /*! Value equals a Guid defining the this record type, "{8be5ea3b-94e9-422d-8d30-5f6e84aeb264}" in standard Guid format. */
        public static readonly Guid RecordMetadataId;


        //! Public static read only member which contains the RecordMetadata for this record type.
        /*! Value is a RecordMetadata object which contains the metadata for this record type. */
        public static readonly RecordMetadata RecordMetadata;


        // ### Field Setters/Getters (FSG) Fields : FieldMetadata
        //! Public static FieldMetadata for the Record Category Field.
        public static FieldMetadata FMD_CATEGORY;
        //! Public static FieldMetadata and Constants for the Record Context Field.
        public static FieldMetadata FMD_CONTEXT;
        //! Public static FieldMetadata for the Record Noun Field.
        public static FieldMetadata FMD_NOUN;
        //! Public static FieldMetadata and Constants for the Record Major Mode Field.
        public static FieldMetadata FMD_MAJOR_MODE;
        //! Public static FieldMetadata and Constants for the Record Minor Mode Field.
        public static FieldMetadata FMD_MINOR_MODE;
        //! Public static FieldMetadata for the Record Ordinal Field.
        public static FieldMetadata FMD_ORDINAL;
        //! Public static FieldMetadata for the Record Description Field.
        public static FieldMetadata FMD_DESCRIPTION;
        //! Public static FieldMetadata for the Record InstanceId Field.
        public static FieldMetadata FMD_INSTANCE_ID;
        //! Public static FieldMetadata for the Record ModifiedBy Field.
        public static FieldMetadata FMD_MODIFIED_BY;
        //! Public static FieldMetadata for the Record ModifiedDate Field.
        public static FieldMetadata FMD_MODIFIED_DATE;

        // ### Field FSG Conditional Constants: 
        public const string CATEGORY_Cx = "Cx";
        public const string CATEGORY_Issues = "Issues";
        public const string CATEGORY_Checklists = "Checklists";
        public const string CATEGORY_Inspections = "Inspections";
        public const string COMMON_CONTEXTS_Boolean_Decision = "Boolean Decision";
        public const string COMMON_CONTEXTS_Permission_Decision = "Permission Decision";
        public const string COMMON_CONTEXTS_Modify_Link_Permission = "Modify Link Permission";
        public const string COMMON_CONTEXTS_Modify_Attachments_Permission = "Modify Attachments Permission";
        public const string NOUN_PREFIX_CxItem_ = "CxItem_";
        public const string NOUN_Issue = "Issue";
        public const string NOUN_Issue_History_Event = "Issue History Event";
        public const string NOUN_Checklist = "Checklist";
        public const string NOUN_Checklist_Question = "Checklist Question";
        public const string NOUN_Inspection = "Inspection";
        public const string NOUN_Inspection_History_Event = "Inspection History Event";
        public const string NOUN_Daily_Inspection_Log = "Daily Inspection Log";
        public const string NOUN_Asset = "Asset";
        public const string NOUN_Cx_Item = "Cx Item";
        public const string MODE_PERMISSION_DECISION_Permission_Granted = "Permission Granted";
        public const string MODE_PERMISSION_DECISION_Permission_Denied = "Permission Denied";

        // ### Method to Register this record type with a RecordFactory
        /// <summary>
        /// Registers the static RecordMetadata and the Type of this record type with the RecordFactory.  Only needs to
        /// be called once at program startup.
        /// </summary>
        public static void RegisterWithRecordFactory()
        {
        }

        #region FSGs

        /// <summary>
        /// Gets and Sets the Category FieldValueString.
        /// </summary>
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
                }
                SetField(FMD_CATEGORY, fieldBuilder);
            }
        }

        /// <summary>
        /// Gets and Sets the Context FieldValueString.  Permissible Values are found in constants "Boolean Decision", "Permission Decision", "Modify Link Permission", "Modify Attachments Permission". Other constants may be used as well.
        /// </summary>
        public string Context
        {
            get
            {
                Field.Builder fieldBuilder = GetField(FMD_CONTEXT);
                return fieldBuilder.HasValueString ? fieldBuilder.ValueString : null;
            }
            set
            {
                Field.Builder fieldBuilder = new Field.Builder();
                if (value != null)
                {
                    fieldBuilder.SetValueString(value);
                }
                SetField(FMD_CONTEXT, fieldBuilder);
            }
        }

        /// <summary>
        /// Gets and Sets the Noun FieldValueString.
        /// </summary>
        public string Noun
        {
            get
            {
                Field.Builder fieldBuilder = GetField(FMD_NOUN);
                return fieldBuilder.HasValueString ? fieldBuilder.ValueString : null;
            }
            set
            {
                Field.Builder fieldBuilder = new Field.Builder();
                if (value != null)
                {
                    fieldBuilder.SetValueString(value);
                }
                SetField(FMD_NOUN, fieldBuilder);
            }
        }

        /// <summary>
        /// Gets and Sets the Major Mode FieldValueString.
        /// </summary>
        public string MajorMode
        {
            get
            {
                Field.Builder fieldBuilder = GetField(FMD_MAJOR_MODE);
                return fieldBuilder.HasValueString ? fieldBuilder.ValueString : null;
            }
            set
            {
                Field.Builder fieldBuilder = new Field.Builder();
                if (value != null)
                {
                    fieldBuilder.SetValueString(value);
                }
                SetField(FMD_MAJOR_MODE, fieldBuilder);
            }
        }

        /// <summary>
        /// Gets and Sets the Minor Mode FieldValueString.  Permissible Values are found in constants "Permission Granted", "Permission Denied". Other constants may be used as well.
        /// </summary>
        public string MinorMode
        {
            get
            {
                Field.Builder fieldBuilder = GetField(FMD_MINOR_MODE);
                return fieldBuilder.HasValueString ? fieldBuilder.ValueString : null;
            }
            set
            {
                Field.Builder fieldBuilder = new Field.Builder();
                if (value != null)
                {
                    fieldBuilder.SetValueString(value);
                }
                SetField(FMD_MINOR_MODE, fieldBuilder);
            }
        }

        /// <summary>
        /// Gets and Sets the Ordinal FieldValueInt.
        /// </summary>
        public int? Ordinal
        {
            get
            {
                Field.Builder fieldBuilder = GetField(FMD_ORDINAL);
                return fieldBuilder.HasValueInt ? fieldBuilder.ValueInt : (int?)null;
            }
            set
            {
                Field.Builder fieldBuilder = new Field.Builder();
                if (value.HasValue)
                {
                    fieldBuilder.SetValueInt(value.Value);
                }
                SetField(FMD_ORDINAL, fieldBuilder);
            }
        }

        /// <summary>
        /// Gets and Sets the Description FieldValueString.
        /// </summary>
        public string Description
        {
            get
            {
                Field.Builder fieldBuilder = GetField(FMD_DESCRIPTION);
                return fieldBuilder.HasValueString ? fieldBuilder.ValueString : null;
            }
            set
            {
                Field.Builder fieldBuilder = new Field.Builder();
                if (value != null)
                {
                    fieldBuilder.SetValueString(value);
                }
                SetField(FMD_DESCRIPTION, fieldBuilder);
            }
        }

        /// <summary>
        /// Gets and Sets the InstanceId FieldValueGuid.
        /// </summary>
        public Guid? InstanceId
        {
            get
            {
                Field.Builder fieldBuilder = GetField(FMD_INSTANCE_ID);
                return fieldBuilder.HasValueGuid ? lanravan.Guid.Convert(fieldBuilder.ValueGuid) : (Guid?)null;
            }
            set
            {
                Field.Builder fieldBuilder = new Field.Builder();
                if (value.HasValue)
                {
                    fieldBuilder.SetValueGuid(lanravan.Guid.Convert(value.Value));
                }
                SetField(FMD_INSTANCE_ID, fieldBuilder);
            }
        }

        /// <summary>
        /// Gets and Sets the ModifiedBy FieldValueGuid.
        /// </summary>
        public Guid? ModifiedBy
        {
            get
            {
                Field.Builder fieldBuilder = GetField(FMD_MODIFIED_BY);
                return fieldBuilder.HasValueGuid ? lanravan.Guid.Convert(fieldBuilder.ValueGuid) : (Guid?)null;
            }
            set
            {
                Field.Builder fieldBuilder = new Field.Builder();
                if (value.HasValue)
                {
                    fieldBuilder.SetValueGuid(lanravan.Guid.Convert(value.Value));
                }
                SetField(FMD_MODIFIED_BY, fieldBuilder);
            }
        }

        /// <summary>
        /// Gets and Sets the ModifiedDate FieldValueTimestamp.
        /// </summary>
        public DateTime? ModifiedDate
        {
            get
            {
                Field.Builder fieldBuilder = GetField(FMD_MODIFIED_DATE);
                return fieldBuilder.HasValueTimestamp ? lanravan.DateTime.Convert(fieldBuilder.ValueTimestamp) : (DateTime?)null;
            }
            set
            {
                Field.Builder fieldBuilder = new Field.Builder();
                if (value.HasValue)
                {
                    fieldBuilder.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
                }
                SetField(FMD_MODIFIED_DATE, fieldBuilder);
            }
        }

        #endregion  // FSGs

        #region Constructors

        /// <summary>
        /// Constructor that creates the root record with a new InstanceId.
        /// </summary>
        public C3WorkflowStateRecord() :
            this(RecordMetadata)
        {
        }

        /// <summary>
        /// Constructor used when deserializing.
        /// </summary>
        /// <param name="rmd">The Record Metadata for this record type.</param>
        public C3WorkflowStateRecord(RecordMetadata rmd) :
            base(rmd)
        {
            this.initFields();
            Field.Builder fieldBuilder = Field.CreateBuilder();
            fieldBuilder.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            this.SetField(C3WorkflowStateRecord.FMD_INSTANCE_ID, fieldBuilder);
        }

        /// <summary>
        /// C3WorkflowStateRecord instantiator, overides the base virtual function.
        /// </summary>
        /// <param name="rmd">The Record Metadata for this record type.</param>
        /// <returns></returns>
        internal override Record NewInstance(RecordMetadata rmd)
        {
            return new C3WorkflowStateRecord(rmd);
        }
        #endregion // Constructors

        #region Methods used by RecordMetadata Protocol Buffer

        /// <summary>
        /// Called from the C3WorkflowStateRecord static constructor to initialize the RecordMetadataBuilder and the contained FieldMetadata.
        /// </summary>
        /// <param name="rmdBuilder"></param>
        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            int nextFieldId = rmdBuilder.FieldMetadataList.Count;


            FMD_CATEGORY =
                setupField(typeof(C3WorkflowStateRecord).Name, nextFieldId++,
                                        "FMD_CATEGORY", "Category",
                                        FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_CATEGORY);

            FMD_CONTEXT =
                setupField(typeof(C3WorkflowStateRecord).Name, nextFieldId++,
                                        "FMD_CONTEXT", "Context",
                                        FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_CONTEXT);

            FMD_NOUN =
                setupField(typeof(C3WorkflowStateRecord).Name, nextFieldId++,
                                        "FMD_NOUN", "Noun",
                                        FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_NOUN);

            FMD_MAJOR_MODE =
                setupField(typeof(C3WorkflowStateRecord).Name, nextFieldId++,
                                        "FMD_MAJOR_MODE", "Major Mode",
                                        FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_MAJOR_MODE);

            FMD_MINOR_MODE =
                setupField(typeof(C3WorkflowStateRecord).Name, nextFieldId++,
                                        "FMD_MINOR_MODE", "Minor Mode",
                                        FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_MINOR_MODE);

            FMD_ORDINAL =
                setupField(typeof(C3WorkflowStateRecord).Name, nextFieldId++,
                                        "FMD_ORDINAL", "Ordinal",
                                        FieldMetadata.Types.FieldValueStorageType.INT);
            rmdBuilder.AddFieldMetadata(FMD_ORDINAL);

            FMD_DESCRIPTION =
                setupField(typeof(C3WorkflowStateRecord).Name, nextFieldId++,
                                        "FMD_DESCRIPTION", "Description",
                                        FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_DESCRIPTION);

            FMD_INSTANCE_ID =
                setupField(typeof(C3WorkflowStateRecord).Name, nextFieldId++,
                                        "FMD_INSTANCE_ID", "Instance Id",
                                        FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
            FMD_MODIFIED_BY =
                setupField(typeof(C3WorkflowStateRecord).Name, nextFieldId++,
                                        "FMD_MODIFIED_BY", "Modified By",
                                        FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);
            FMD_MODIFIED_DATE =
                setupField(typeof(C3WorkflowStateRecord).Name, nextFieldId++,
                                        "FMD_MODIFIED_DATE", "Modified Date",
                                        FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);

            rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            rmdBuilder.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
            rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);
        }

        /// <summary>
        /// Called from the C3WorkflowStateRecord static constructor to initialize the RecordUIDescriptorBuilder and the contained FieldUIDescriptors.
        /// </summary>
        /// <param name="ruidBuilder"></param>
        protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            int nextFieldId = ruidBuilder.FieldUiDescriptorList.Count;

            FieldUIDescriptor.Builder fuidBuilder = null;
            if (FMD_CATEGORY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder =
                    setupFieldUIDescriptor(typeof(C3WorkflowStateRecord).Name, nextFieldId++, FMD_CATEGORY);
                fuidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
            if (FMD_CONTEXT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder =
                    setupFieldUIDescriptor(typeof(C3WorkflowStateRecord).Name, nextFieldId++, FMD_CONTEXT);
                fuidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
            if (FMD_NOUN.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder =
                    setupFieldUIDescriptor(typeof(C3WorkflowStateRecord).Name, nextFieldId++, FMD_NOUN);
                fuidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
            if (FMD_MAJOR_MODE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder =
                    setupFieldUIDescriptor(typeof(C3WorkflowStateRecord).Name, nextFieldId++, FMD_MAJOR_MODE);
                fuidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
            if (FMD_MINOR_MODE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder =
                    setupFieldUIDescriptor(typeof(C3WorkflowStateRecord).Name, nextFieldId++, FMD_MINOR_MODE);
                fuidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
            if (FMD_ORDINAL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder =
                    setupFieldUIDescriptor(typeof(C3WorkflowStateRecord).Name, nextFieldId++, FMD_ORDINAL);
                fuidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
            if (FMD_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder =
                    setupFieldUIDescriptor(typeof(C3WorkflowStateRecord).Name, nextFieldId++, FMD_DESCRIPTION);
                fuidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder =
                    setupFieldUIDescriptor(typeof(C3WorkflowStateRecord).Name, nextFieldId++, FMD_INSTANCE_ID);
                fuidBuilder.ReadOnly = true;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
            if (FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder =
                    setupFieldUIDescriptor(typeof(C3WorkflowStateRecord).Name, nextFieldId++, FMD_MODIFIED_BY);
                fuidBuilder.ReadOnly = true;
                fuidBuilder.UseGuidToNameService = true;
                fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
            if (FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder =
                    setupFieldUIDescriptor(typeof(C3WorkflowStateRecord).Name, nextFieldId++, FMD_MODIFIED_DATE);
                fuidBuilder.ReadOnly = true;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
        }

        /// <summary>
        /// Called from the C3WorkflowStateRecord static constructor to initialize the RecordTableInfoBuilder.
        /// </summary>
        /// <param name="rti"></param>
        protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.WORKFLOW_STATE_LIST;
            rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);

            ResultOrder.Builder order = null;
            order = ResultOrder.CreateBuilder();
            order.Column = FMD_CATEGORY;
            order.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(order);

            order = ResultOrder.CreateBuilder();
            order.Column = FMD_CONTEXT;
            order.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(order);

            order = ResultOrder.CreateBuilder();
            order.Column = FMD_NOUN;
            order.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(order);

            order = ResultOrder.CreateBuilder();
            order.Column = FMD_MAJOR_MODE;
            order.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(order);

            order = ResultOrder.CreateBuilder();
            order.Column = FMD_MINOR_MODE;
            order.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(order);

        }

        #endregion // Methods used by RecordMetadata Protocol Buffer

        #region Static C3WorkflowStateRecord

        /// <summary>
        /// Static constructor for the C3WorkflowStateRecord, creates RecordMetadata, defines FieldMetadata, RecordUIDescriptor, and FieldUIDescriptor.  Registers this record type Type information and RecordMetadata with the RecordFactory.
        /// </summary>
        static C3WorkflowStateRecord()
        {
            RecordMetadataId = new Guid("{8be5ea3b-94e9-422d-8d30-5f6e84aeb264}");
            RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
            rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdBuilder.RecordTypeName = "Workflow State";
            initializeRecordMetadata(rmdBuilder);


            RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(ruidBuilder);
            rmdBuilder.DefaultRuid = ruidBuilder.Build();

            RecordTableInfo.Builder ri = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(ri);
            rmdBuilder.SetRecordTableInfo(ri);

            RecordMetadata = rmdBuilder.Build();
            RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new C3WorkflowStateRecord(RecordMetadata));
        }
        #endregion // Static C3WorkflowStateRecord

        #region Debugging methods
        /// <summary>
        /// Scans through all fields (from non-record fields through all nested fields) and returns a string contain the contents of the scanned fields.
        /// </summary>
        /// <returns>string contain the contents of the scanned fields.</returns>
        public override string DebugString()
        {
            return string.Concat(
        "RMD: Workflow State" +
        "\n" +
        "\t" + "Category = " + this.Category + "\n" +
        "\t" + "Context = " + this.Context + "\n" +
        "\t" + "Noun = " + this.Noun + "\n" +
        "\t" + "MajorMode = " + this.MajorMode + "\n" +
        "\t" + "MinorMode = " + this.MinorMode + "\n" +
        "\t" + "Ordinal = " + this.Ordinal + "\n" +
        "\t" + "Description = " + this.Description + "\n" +
        "\t" + "InstanceId = " + this.InstanceId + "\n" +
        "\t" + "ModifiedBy = " + this.ModifiedBy + "\n" +
        "\t" + "ModifiedDate = " + this.ModifiedDate + "\n" +
        "\n");
        }


        #endregion // Debugging methods

    }
}
