/*
 * Supplies the five fields shared by entity records: a random instance id, creation and
 * last-modified timestamps, and the ids of the creating and last-modifying users. Its protected
 * static initialize methods add these fields' metadata, UI descriptors and primary key to a
 * builder. DTOSelectorRuleRecord calls each of them first from its own method of the same name, so
 * the common fields precede its own. The static FMD_ fields are shared by the accessors here and
 * by subclass setup, and each run of initializeRecordMetadata replaces them. Every constructor
 * call assigns a fresh instance id.
 */
using System;
using System.Linq;
using System.Text;
using log4net;
using lanravan;
using Google.ProtocolBuffers;

namespace PelteFen.ObjectProperty
{
    public class EntityRecord : Record
    {
        /// <summary>
        /// Shared descriptors for the common fields. Each call to initializeRecordMetadata
        /// reassigns them, so they hold the descriptors from the latest call.
        /// </summary>
        public static FieldMetadata FMD_INSTANCE_ID;
        public static FieldMetadata FMD_CREATED_DATE;
        public static FieldMetadata FMD_CREATED_BY;
        public static FieldMetadata FMD_LAST_MODIFIED_DATE;
        public static FieldMetadata FMD_LAST_MODIFIED_BY;

        // Strings for WFE_CATEGORY values are used for
        // WorkflowStateInfo rows to describe the category
        // of the WorkflowStateInfo row being processed
        public const string WFE_CATEGORY_Relationships = "Relationships";

        // Strings for WFE_CONTEXT values are used for
        // WorkflowStateInfo rows to describe the context
        // of the WorkflowStateInfo row being processed
        public const string WFE_CONTEXT_Create_and_Connect_Permission = "Create and Connect Permission";
        public const string WFE_CONTEXT_Connect_Permission = "Connect Permission";
        public const string WFE_CONTEXT_Disconnect_Permission = "Disconnect Permission";
        public const string WFE_CONTEXT_Modify_Connected_Entity_Permission = "Modify Connected Entity Permission";

        public static void RegisterWithRecordFactory()
        { }

        // FieldAccessor methods for field InstanceId
        public System.Guid? InstanceId
        {
            // Null when no GUID is stored. Otherwise the stored form is converted to System.Guid.
            get
            {
                Field.Builder fb = GetField(EntityRecord.FMD_INSTANCE_ID);
                return (fb.HasValueGuid) ? (System.Guid?)lanravan.Guid.Convert(fb.ValueGuid) : null;
            }
            set
            {
                Field.Builder fb = new Field.Builder();
                if (value != null)
                {
                    fb.SetValueGuid(lanravan.Guid.Convert((System.Guid)value));
                }
                SetField(EntityRecord.FMD_INSTANCE_ID, fb);
            }
        }

        // FieldAccessor methods for field CreatedDate
        public System.DateTime? CreatedDate
        {
            // Stored as a timestamp and converted to and from System.DateTime on each access. Null
            // means no timestamp is stored.
            get
            {
                Field.Builder fb = GetField(EntityRecord.FMD_CREATED_DATE);
                return (fb.HasValueTimestamp) ? (System.DateTime?)lanravan.DateTime.Convert(fb.ValueTimestamp) : null;
            }
            // Always replaces the field with a new builder, so assigning null clears any earlier
            // date.
            set
            {
                Field.Builder fb = new Field.Builder();
                if (value != null)
                {
                    fb.SetValueTimestamp(lanravan.DateTime.Convert((System.DateTime)value));
                }
                SetField(EntityRecord.FMD_CREATED_DATE, fb);
            }
        }

        // FieldAccessor methods for field CreatedBy
        public System.Guid? CreatedBy
        {
            get
            {
                Field.Builder fb = GetField(EntityRecord.FMD_CREATED_BY);
                return (fb.HasValueGuid) ? (System.Guid?)lanravan.Guid.Convert(fb.ValueGuid) : null;
            }
            set
            {
                Field.Builder fb = new Field.Builder();
                if (value != null)
                {
                    fb.SetValueGuid(lanravan.Guid.Convert((System.Guid)value));
                }
                SetField(EntityRecord.FMD_CREATED_BY, fb);
            }
        }

        // FieldAccessor methods for field LastModifiedDate
        public System.DateTime? LastModifiedDate
        {
            get
            {
                Field.Builder fb = GetField(EntityRecord.FMD_LAST_MODIFIED_DATE);
                return (fb.HasValueTimestamp) ? (System.DateTime?)lanravan.DateTime.Convert(fb.ValueTimestamp) : null;
            }
            set
            {
                Field.Builder fb = new Field.Builder();
                if (value != null)
                {
                    fb.SetValueTimestamp(lanravan.DateTime.Convert((System.DateTime)value));
                }
                SetField(EntityRecord.FMD_LAST_MODIFIED_DATE, fb);
            }
        }

        // FieldAccessor methods for field LastModifiedBy
        public System.Guid? LastModifiedBy
        {
            get
            {
                Field.Builder fb = GetField(EntityRecord.FMD_LAST_MODIFIED_BY);
                return (fb.HasValueGuid) ? (System.Guid?)lanravan.Guid.Convert(fb.ValueGuid) : null;
            }
            set
            {
                Field.Builder fb = new Field.Builder();
                if (value != null)
                {
                    fb.SetValueGuid(lanravan.Guid.Convert((System.Guid)value));
                }
                SetField(EntityRecord.FMD_LAST_MODIFIED_BY, fb);
            }
        }

        /// <summary>
        /// Runs initFields and then stores System.Guid.NewGuid() as InstanceId. Every record built
        /// through this constructor, including factory prototypes and those made by NewInstance,
        /// therefore starts with its own random id.
        /// </summary>
        public EntityRecord(RecordMetadata rmd) : base(rmd)
        {
            this.initFields();

            Field.Builder instanceId = Field.CreateBuilder();
            instanceId.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            SetField(EntityRecord.FMD_INSTANCE_ID, instanceId);
        }

        /// <summary>
        /// Factory hook that returns a plain EntityRecord for the given metadata.
        /// DTOSelectorRuleRecord overrides it to return its own type.
        /// </summary>
        internal override Record NewInstance(RecordMetadata rmd)
        {
            return new EntityRecord(rmd);
        }

        /// <summary>
        /// Appends the common fields after any already on the builder. On a fresh builder they are
        /// passed indexes 0 to 4, with InstanceId first and LastModifiedBy last.
        /// </summary>
        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            int fieldIndex = rmdBuilder.FieldMetadataList.Count;

            FMD_INSTANCE_ID = setupField(typeof(EntityRecord).Name,
                                          fieldIndex++,
                                          "FMD_INSTANCE_ID",
                                          "Instance Id",
                                          FieldMetadata.Types.FieldValueStorageType.GUID,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);

            FMD_CREATED_DATE = setupField(typeof(EntityRecord).Name,
                                          fieldIndex++,
                                          "FMD_CREATED_DATE",
                                          "Created Date",
                                          FieldMetadata.Types.FieldValueStorageType.TIMESTAMP,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_CREATED_DATE);

            FMD_CREATED_BY = setupField(typeof(EntityRecord).Name,
                                          fieldIndex++,
                                          "FMD_CREATED_BY",
                                          "Created By",
                                          FieldMetadata.Types.FieldValueStorageType.GUID,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_CREATED_BY);

            FMD_LAST_MODIFIED_DATE = setupField(typeof(EntityRecord).Name,
                                          fieldIndex++,
                                          "FMD_LAST_MODIFIED_DATE",
                                          "Last Modified Date",
                                          FieldMetadata.Types.FieldValueStorageType.TIMESTAMP,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_LAST_MODIFIED_DATE);

            FMD_LAST_MODIFIED_BY = setupField(typeof(EntityRecord).Name,
                                          fieldIndex++,
                                          "FMD_LAST_MODIFIED_BY",
                                          "Last Modified By",
                                          FieldMetadata.Types.FieldValueStorageType.GUID,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_LAST_MODIFIED_BY);

            // Records which fields hold the instance id, the modifying user and the modification
            // time. On a fresh builder these are the fields passed indexes 0, 4 and 3, and
            // subclass fields are added after them.
            rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            rmdBuilder.SetFieldIndexModifiedByUserId(FMD_LAST_MODIFIED_BY.Index);
            rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_LAST_MODIFIED_DATE.Index);
        }

        /// <summary>
        /// Adds UI descriptors only for fields not stored as RECORD, counting only those it adds.
        /// All five here are GUID or TIMESTAMP, so all five are added.
        /// </summary>
        protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            int fieldIndex = ruidBuilder.FieldUiDescriptorList.Count;
            FieldUIDescriptor.Builder fuidBuilder = null;

            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(EntityRecord).Name, fieldIndex++, FMD_INSTANCE_ID);
                // The only common field set read-only here. The constructor assigns its value.
                fuidBuilder.ReadOnly = true;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
            if (FMD_CREATED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(EntityRecord).Name, fieldIndex++, FMD_CREATED_DATE);
                fuidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
            if (FMD_CREATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(EntityRecord).Name, fieldIndex++, FMD_CREATED_BY);
                fuidBuilder.ReadOnly = false;
                // Marks this GUID as a user id and sets the flag to use the GUID-to-name service
                // for it; LastModifiedBy gets the same two settings.
                fuidBuilder.UseGuidToNameService = true;
                fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
            if (FMD_LAST_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(EntityRecord).Name, fieldIndex++, FMD_LAST_MODIFIED_DATE);
                fuidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
            if (FMD_LAST_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(EntityRecord).Name, fieldIndex++, FMD_LAST_MODIFIED_BY);
                fuidBuilder.ReadOnly = false;
                fuidBuilder.UseGuidToNameService = true;
                fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
        }

        /// <summary>
        /// The instance id is the primary key. DTOSelectorRuleRecord calls this before its own
        /// table setup and adds no other key.
        /// </summary>
        protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
        }

        /// <summary>
        /// Runs the three setup steps on a local builder. What persists afterwards is the FMD_
        /// fields assigned along the way, which the accessors and subclass setup read. C# runs this
        /// before any static member of the class is first used, including a subclass calling the
        /// static initialize methods.
        /// </summary>
        static EntityRecord()
        {
            RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
            rmdBuilder.Id = lanravan.Guid.Convert(new System.Guid("ffffffff-ffff-ffff-ffff-ffffffffffff"));
            rmdBuilder.RecordTypeName = "";
            initializeRecordMetadata(rmdBuilder);

            RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(ruidBuilder);
            rmdBuilder.DefaultRuid = ruidBuilder.Build();

            RecordTableInfo.Builder rtiBuilder = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rtiBuilder);
            rmdBuilder.SetRecordTableInfo(rtiBuilder);
        }

        /// <summary>
        /// Uses the same one-line-per-field layout as DTOSelectorRuleRecord under a bare header.
        /// Absent nullable values print nothing after the equals sign.
        /// </summary>
        public override string DebugString()
        {
            return ("RMD: \n" +
                    "\tInstanceId = " + this.InstanceId.ToString() + "\n" +
                    "\tCreatedDate = " + this.CreatedDate.ToString() + "\n" +
                    "\tCreatedBy = " + this.CreatedBy.ToString() + "\n" +
                    "\tLastModifiedDate = " + this.LastModifiedDate.ToString() + "\n" +
                    "\tLastModifiedBy = " + this.LastModifiedBy.ToString() + "\n" +
                    "\n");

        }
    }
}
