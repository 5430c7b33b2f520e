/*
 * Defines the schema of a "Project Permit" record type and registers a prototype instance that
 * turns raw records of that type into typed objects. The static constructor runs once and works in
 * a fixed order: it builds field metadata with increasing positions, then a UI descriptor for each
 * field, then table settings. It freezes the result into the shared RecordMetadata and
 * DefaultRUID. Only after those statics are set does it store a new instance in the base class's
 * factory repository, keyed by the type GUID. Instances report the shared schema through the
 * overrides, and Create copies fields by position from an incoming record.
 */
namespace ExcelVEOAddIn
{
    using lanravan;
    using PelteFen;
    
    public class ProjectPermitRecord : PelteFen.Record
    {
        
        /// <summary>
        /// Type key used for the metadata Id, for every setupField and setupFieldUIDescriptor call,
        /// as the factory repository key, and as the check in Create, so changing it makes records
        /// stored under the old key stop matching this class.
        /// </summary>
        public static readonly global::System.Guid RecordMetadataId = new global::System.Guid("{31851666-cda6-4502-b051-87d1f9cc4510}");
        
        /// <summary>
        /// Built once at the end of the static constructor and shared by every instance through
        /// GetRecordMetadata.
        /// </summary>
        public static readonly lanravan.RecordMetadata RecordMetadata;
        
        private static readonly lanravan.RecordUIDescriptor DefaultRUID;

        /// <summary>
        /// The nine field metadata statics are assigned in the static constructor with positions 0
        /// to 8, passed to setupField in the order declared here; Create copies incoming fields by
        /// position, so inserting or reordering a field shifts every later position.
        /// </summary>
        public static lanravan.FieldMetadata FMD_INSTANCE_ID;

        public static lanravan.FieldMetadata FMD_GROUP;

        public static lanravan.FieldMetadata FMD_INCREMENT;

        public static lanravan.FieldMetadata FMD_PERMIT_NUMBER;

        public static lanravan.FieldMetadata FMD_PROJECT_NUMBER;

        public static lanravan.FieldMetadata FMD_DISPLAY_NAME;

        public static lanravan.FieldMetadata FMD_ORDINAL;

        public static lanravan.FieldMetadata FMD_LAST_UPDATED_BY;

        public static lanravan.FieldMetadata FMD_LAST_UPDATED_DATE;
        
        static ProjectPermitRecord()
        {
            RecordMetadata.Builder recordMetadataBuilder = RecordMetadata.CreateBuilder();
            recordMetadataBuilder.Id = Guid.Convert(RecordMetadataId);
            recordMetadataBuilder.RecordTypeName = "Project Permit";
            // Post-incremented for each field, so the instance id is passed 0, group 1, and so on
            // up to 8 for the last-updated date.
            int index = 0;
            FMD_INSTANCE_ID = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeGuid);
            recordMetadataBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
            FMD_GROUP = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_GROUP", "Group", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeString);
            recordMetadataBuilder.AddFieldMetadata(FMD_GROUP);
            FMD_INCREMENT = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_INCREMENT", "Increment", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeString);
            recordMetadataBuilder.AddFieldMetadata(FMD_INCREMENT);
            FMD_PERMIT_NUMBER = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_PERMIT_NUMBER", "Permit Number", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeString);
            recordMetadataBuilder.AddFieldMetadata(FMD_PERMIT_NUMBER);
            FMD_PROJECT_NUMBER = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_PROJECT_NUMBER", "Project Number", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeString);
            recordMetadataBuilder.AddFieldMetadata(FMD_PROJECT_NUMBER);
            FMD_DISPLAY_NAME = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_DISPLAY_NAME", "Display Name", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeString);
            recordMetadataBuilder.AddFieldMetadata(FMD_DISPLAY_NAME);
            FMD_ORDINAL = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_ORDINAL", "Ordinal", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeLong);
            recordMetadataBuilder.AddFieldMetadata(FMD_ORDINAL);
            FMD_LAST_UPDATED_BY = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_LAST_UPDATED_BY", "Updated By", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeGuid);
            recordMetadataBuilder.AddFieldMetadata(FMD_LAST_UPDATED_BY);
            FMD_LAST_UPDATED_DATE = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_LAST_UPDATED_DATE", "Updated Date", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeDateTime);
            recordMetadataBuilder.AddFieldMetadata(FMD_LAST_UPDATED_DATE);
            // Tells the metadata which fields hold the instance id, the modifying user and the
            // modification time, reading each Index back from the field metadata rather than
            // reusing the counter.
            recordMetadataBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            recordMetadataBuilder.SetFieldIndexModifiedByUserId(FMD_LAST_UPDATED_BY.Index);
            recordMetadataBuilder.SetFieldIndexModifiedTimestamp(FMD_LAST_UPDATED_DATE.Index);
            RecordUIDescriptor.Builder recordUIDescriptorBuilder = RecordUIDescriptor.CreateBuilder();
            // Counts only fields that receive a UI descriptor, because a Container field is
            // skipped and does not use a number; none of the nine fields here is a Container, so
            // the descriptors are numbered 0 to 8 in field order.
            int fuidIndex = 0;
            FieldUIDescriptor.Builder fieldUIDescriptorBuilder = null;
            // The instance id is shown but read-only, since the constructor fills it with a new
            // GUID.
            if ((FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_INSTANCE_ID);
                fieldUIDescriptorBuilder.ReadOnly = true;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            if ((FMD_GROUP.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_GROUP);
                fieldUIDescriptorBuilder.ReadOnly = false;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            if ((FMD_INCREMENT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_INCREMENT);
                fieldUIDescriptorBuilder.ReadOnly = false;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            if ((FMD_PERMIT_NUMBER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_PERMIT_NUMBER);
                fieldUIDescriptorBuilder.ReadOnly = false;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            if ((FMD_PROJECT_NUMBER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_PROJECT_NUMBER);
                fieldUIDescriptorBuilder.ReadOnly = false;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            if ((FMD_DISPLAY_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_DISPLAY_NAME);
                fieldUIDescriptorBuilder.ReadOnly = false;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            if ((FMD_ORDINAL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_ORDINAL);
                fieldUIDescriptorBuilder.ReadOnly = false;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            if ((FMD_LAST_UPDATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                // The updater is stored as a GUID, so the descriptor marks it as a user id to be
                // shown through the GUID-to-name service, and keeps it read-only.
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_LAST_UPDATED_BY);
                fieldUIDescriptorBuilder.ReadOnly = true;
                fieldUIDescriptorBuilder.UseGuidToNameService = true;
                fieldUIDescriptorBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GuidSubtypeUserId;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            if ((FMD_LAST_UPDATED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_LAST_UPDATED_DATE);
                fieldUIDescriptorBuilder.ReadOnly = true;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            // Built before the metadata is finished so that the same object is both the metadata's
            // default descriptor and the value GetDefaultRUID returns.
            DefaultRUID = recordUIDescriptorBuilder.Build();
            recordMetadataBuilder.DefaultRuid = DefaultRUID;
            RecordTableInfo.Builder recordTableInfoBuilder = RecordTableInfo.CreateBuilder();
            // Keeps any table settings already on the builder; the lines below then set the type
            // hint and add the key, sort order and groups on top of them.
            if (recordMetadataBuilder.HasRecordTableInfo)
            {
                recordTableInfoBuilder.MergeFrom(recordMetadataBuilder.RecordTableInfo);
            }
            recordTableInfoBuilder.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.RecordTableTypeHintConfigUser;
            // The instance id is the primary key, so records are told apart by the GUID each one
            // carries.
            recordTableInfoBuilder.AddPrimaryKey(FMD_INSTANCE_ID.Index);
            // Rows sort by Ordinal ascending by default; for example, ordinals 3, 1 and 2 come
            // back as 1, 2, 3.
            ResultOrder.Builder resultOrderBuilder_0 = ResultOrder.CreateBuilder();
            resultOrderBuilder_0.Column = FMD_ORDINAL;
            resultOrderBuilder_0.Order = ResultOrder.Types.Order.Ascending;
            recordTableInfoBuilder.AddDefaultResultOrder(resultOrderBuilder_0);
            recordTableInfoBuilder.AddGroupName("admin");
            recordTableInfoBuilder.AddGroupName("config");
            recordMetadataBuilder.SetRecordTableInfo(recordTableInfoBuilder);
            RecordMetadata = recordMetadataBuilder.Build();
            // Registration comes last because building the prototype runs the instance
            // constructor, which needs FMD_INSTANCE_ID to be assigned already.
            PelteFen.Record.recordFactoryRepository[RecordMetadataId] = new ProjectPermitRecord();
        }
        
        /// <summary>
        /// Has no body, but calling it makes the runtime run the static constructor first if it has
        /// not yet run, which performs the registration.
        /// </summary>
        public static void RegisterWithRecordFactory()
        {
        }
        
        /// <summary>
        /// Every new instance starts with initialised fields and a fresh random GUID in the
        /// instance id field; this includes the registered prototype and each record built in
        /// Create.
        /// </summary>
        public ProjectPermitRecord() : 
                base()
        {
            this.initFields();
            Field.Builder fieldBuilder = Field.CreateBuilder();
            fieldBuilder.ValueGuid = Guid.Convert(global::System.Guid.NewGuid());
            this.SetField(FMD_INSTANCE_ID, fieldBuilder);
        }
        
        /// <summary>
        /// This override and the two below return the shared statics, so every instance reports the
        /// same type key, metadata and default UI descriptor.
        /// </summary>
        public override global::System.Guid GetRecordMetadataId()
        {
            return RecordMetadataId;
        }
        
        public override lanravan.RecordMetadata GetRecordMetadata()
        {
            return RecordMetadata;
        }
        
        public override lanravan.RecordUIDescriptor GetDefaultRUID()
        {
            return DefaultRUID;
        }
        
        /// <summary>
        /// Returns null when the record's type GUID differs from RecordMetadataId, so callers must
        /// check for null. Otherwise each field i of r is copied into slot i, so r must follow the
        /// field order set in the static constructor. If r has fewer fields, the remaining slots
        /// keep the values the constructor gave them.
        /// </summary>
        public override PelteFen.Record Create(lanravan.Record r)
        {
            ProjectPermitRecord record = new ProjectPermitRecord();
            if ((Guid.Convert(r.TypeId) != RecordMetadataId))
            {
                return null;
            }
            for (int fieldIndex = 0; (fieldIndex < r.FieldCount); fieldIndex = (fieldIndex + 1))
            {
                lanravan.Field f = r.GetField(fieldIndex);
                record.setField(fieldIndex, Field.CreateBuilder(f));
            }
            return record;
        }
    }
}
