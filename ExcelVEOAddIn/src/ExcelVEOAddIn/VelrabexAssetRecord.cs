/*
 * Defines the schema of the asset record type named "RENBEZO Assets" and registers a prototype
 * instance that converts raw records of that type into typed objects. The static constructor
 * builds fourteen field metadata entries with positions 0 to 13, then a UI descriptor for each
 * field, then table settings. Those table settings mark the key, the sort column, three spatial
 * fields, a unique-id tag and a thumbnail field. The constructor then freezes everything into the
 * shared RecordMetadata and DefaultRUID before adding a prototype to the base class's factory
 * repository. Instances expose the shared schema through the overrides, and Create copies fields
 * by position from an incoming record.
 */
namespace ExcelVEOAddIn
{
    using lanravan;
    using PelteFen;
    
    public class VelrabexAssetRecord : PelteFen.Record
    {
        
        /// <summary>
        /// Type key used for the metadata Id, for every setupField and setupFieldUIDescriptor call,
        /// as the factory repository key, and as the type check in Create.
        /// </summary>
        public static readonly global::System.Guid RecordMetadataId = new global::System.Guid("{d8f6b918-11eb-4b17-98f8-add7dca2e56c}");
        
        /// <summary>
        /// Built once at the end of the static constructor and shared by all instances;
        /// GetRecordMetadata returns this object.
        /// </summary>
        public static readonly lanravan.RecordMetadata RecordMetadata;
        
        /// <summary>
        /// Built in the static constructor, attached to the metadata as its default descriptor, and
        /// returned by GetDefaultRUID.
        /// </summary>
        private static readonly lanravan.RecordUIDescriptor DefaultRUID;

        /// <summary>
        /// The fourteen field metadata statics are assigned in the static constructor with
        /// positions 0 to 13, passed to setupField in the order declared here. Create copies by
        /// position, so adding a field anywhere but the end shifts every later position, and
        /// records laid out the old way would then land in the wrong slots.
        /// </summary>
        public static lanravan.FieldMetadata FMD_INSTANCE_ID;

        public static lanravan.FieldMetadata FMD_UNIQUE_ID;

        public static lanravan.FieldMetadata FMD_BUILDING;

        public static lanravan.FieldMetadata FMD_LEVEL;

        public static lanravan.FieldMetadata FMD_ROOM;

        public static lanravan.FieldMetadata FMD_SYSTEM;

        public static lanravan.FieldMetadata FMD_COMPONENT;

        public static lanravan.FieldMetadata FMD_MANUFACTURER;

        public static lanravan.FieldMetadata FMD_MODEL;

        public static lanravan.FieldMetadata FMD_SERIAL_NUMBER;

        public static lanravan.FieldMetadata FMD_NOTES;

        public static lanravan.FieldMetadata FMD_THUMBNAIL_ID;

        public static lanravan.FieldMetadata FMD_CREATED_BY;

        public static lanravan.FieldMetadata FMD_CREATED_DATE;
        
        static VelrabexAssetRecord()
        {
            RecordMetadata.Builder recordMetadataBuilder = RecordMetadata.CreateBuilder();
            recordMetadataBuilder.Id = Guid.Convert(RecordMetadataId);
            recordMetadataBuilder.RecordTypeName = "RENBEZO Assets";
            // Post-incremented per field: the instance id is passed 0, the unique id 1, building
            // 2, level 3, room 4, and so on up to 13 for the created date.
            int index = 0;
            FMD_INSTANCE_ID = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeGuid);
            recordMetadataBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
            FMD_UNIQUE_ID = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_UNIQUE_ID", "Unique ID", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeString);
            recordMetadataBuilder.AddFieldMetadata(FMD_UNIQUE_ID);
            FMD_BUILDING = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_BUILDING", "Building", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeString);
            recordMetadataBuilder.AddFieldMetadata(FMD_BUILDING);
            FMD_LEVEL = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_LEVEL", "Level", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeString);
            recordMetadataBuilder.AddFieldMetadata(FMD_LEVEL);
            FMD_ROOM = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_ROOM", "Room", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeString);
            recordMetadataBuilder.AddFieldMetadata(FMD_ROOM);
            FMD_SYSTEM = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_SYSTEM", "System", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeString);
            recordMetadataBuilder.AddFieldMetadata(FMD_SYSTEM);
            FMD_COMPONENT = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_COMPONENT", "Component", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeString);
            recordMetadataBuilder.AddFieldMetadata(FMD_COMPONENT);
            FMD_MANUFACTURER = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_MANUFACTURER", "Manufacturer", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeString);
            recordMetadataBuilder.AddFieldMetadata(FMD_MANUFACTURER);
            FMD_MODEL = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_MODEL", "Model", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeString);
            recordMetadataBuilder.AddFieldMetadata(FMD_MODEL);
            FMD_SERIAL_NUMBER = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_SERIAL_NUMBER", "Serial Number", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeString);
            recordMetadataBuilder.AddFieldMetadata(FMD_SERIAL_NUMBER);
            FMD_NOTES = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_NOTES", "Notes", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeString);
            recordMetadataBuilder.AddFieldMetadata(FMD_NOTES);
            // The thumbnail id is stored as a GUID and later named as the table's thumbnail field.
            FMD_THUMBNAIL_ID = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_THUMBNAIL_ID", "Thumbnail Id", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeGuid);
            recordMetadataBuilder.AddFieldMetadata(FMD_THUMBNAIL_ID);
            FMD_CREATED_BY = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_CREATED_BY", "Created By", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeGuid);
            recordMetadataBuilder.AddFieldMetadata(FMD_CREATED_BY);
            FMD_CREATED_DATE = PelteFen.Record.setupField(RecordMetadataId, index++, "FMD_CREATED_DATE", "Created", FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeDateTime);
            recordMetadataBuilder.AddFieldMetadata(FMD_CREATED_DATE);
            // The modifying-user and modification-time slots point at the created-by and
            // created-date fields, so this type uses its creation fields wherever the metadata
            // asks who changed a record and when.
            recordMetadataBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            recordMetadataBuilder.SetFieldIndexModifiedByUserId(FMD_CREATED_BY.Index);
            recordMetadataBuilder.SetFieldIndexModifiedTimestamp(FMD_CREATED_DATE.Index);
            RecordUIDescriptor.Builder recordUIDescriptorBuilder = RecordUIDescriptor.CreateBuilder();
            // Counts only fields that receive a UI descriptor, because a Container field is
            // skipped and does not use a number; none of the fourteen fields is a Container, so
            // descriptors are numbered 0 to 13 in field order.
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
            // The descriptive fields from unique id through notes are editable; each block repeats
            // the Container check and takes the next descriptor number.
            if ((FMD_UNIQUE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_UNIQUE_ID);
                fieldUIDescriptorBuilder.ReadOnly = false;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            if ((FMD_BUILDING.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_BUILDING);
                fieldUIDescriptorBuilder.ReadOnly = false;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            if ((FMD_LEVEL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_LEVEL);
                fieldUIDescriptorBuilder.ReadOnly = false;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            if ((FMD_ROOM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_ROOM);
                fieldUIDescriptorBuilder.ReadOnly = false;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            if ((FMD_SYSTEM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_SYSTEM);
                fieldUIDescriptorBuilder.ReadOnly = false;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            if ((FMD_COMPONENT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_COMPONENT);
                fieldUIDescriptorBuilder.ReadOnly = false;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            if ((FMD_MANUFACTURER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_MANUFACTURER);
                fieldUIDescriptorBuilder.ReadOnly = false;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            if ((FMD_MODEL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_MODEL);
                fieldUIDescriptorBuilder.ReadOnly = false;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            if ((FMD_SERIAL_NUMBER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_SERIAL_NUMBER);
                fieldUIDescriptorBuilder.ReadOnly = false;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            if ((FMD_NOTES.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_NOTES);
                fieldUIDescriptorBuilder.ReadOnly = false;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            // The thumbnail id stays editable, unlike the other GUID fields, and is given no GUID
            // subtype or name service.
            if ((FMD_THUMBNAIL_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_THUMBNAIL_ID);
                fieldUIDescriptorBuilder.ReadOnly = false;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            // The creator is stored as a GUID, so the descriptor marks it as a user id to be shown
            // through the GUID-to-name service, and keeps it read-only.
            if ((FMD_CREATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_CREATED_BY);
                fieldUIDescriptorBuilder.ReadOnly = true;
                fieldUIDescriptorBuilder.UseGuidToNameService = true;
                fieldUIDescriptorBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GuidSubtypeUserId;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            // The created date is read-only, matching its use as the metadata's modification
            // timestamp.
            if ((FMD_CREATED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FieldValueStorageTypeContainer))
            {
                fieldUIDescriptorBuilder = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, fuidIndex++, FMD_CREATED_DATE);
                fieldUIDescriptorBuilder.ReadOnly = true;
                recordUIDescriptorBuilder.AddFieldUiDescriptor(fieldUIDescriptorBuilder);
            }
            // Built before the table settings so that the same object becomes both the metadata's
            // default descriptor and what GetDefaultRUID returns.
            DefaultRUID = recordUIDescriptorBuilder.Build();
            recordMetadataBuilder.DefaultRuid = DefaultRUID;
            RecordTableInfo.Builder recordTableInfoBuilder = RecordTableInfo.CreateBuilder();
            // Keeps any table settings already on the builder; the lines below then set the type
            // hint and add the key, order, spatial fields, tag, thumbnail field and group on top
            // of them.
            if (recordMetadataBuilder.HasRecordTableInfo)
            {
                recordTableInfoBuilder.MergeFrom(recordMetadataBuilder.RecordTableInfo);
            }
            recordTableInfoBuilder.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.MemberTable;
            // The instance id is the primary key, so records are told apart by the GUID each one
            // carries rather than by the unique id string.
            recordTableInfoBuilder.AddPrimaryKey(FMD_INSTANCE_ID.Index);
            // Rows sort by the unique id string ascending by default.
            ResultOrder.Builder resultOrderBuilder_0 = ResultOrder.CreateBuilder();
            resultOrderBuilder_0.Column = FMD_UNIQUE_ID;
            resultOrderBuilder_0.Order = ResultOrder.Types.Order.Ascending;
            recordTableInfoBuilder.AddDefaultResultOrder(resultOrderBuilder_0);
            // Building, level and room are added as spatial fields in that order, each by the
            // position assigned earlier, namely 2, 3 and 4.
            recordTableInfoBuilder.AddSpatialField(FMD_BUILDING.Index);
            recordTableInfoBuilder.AddSpatialField(FMD_LEVEL.Index);
            recordTableInfoBuilder.AddSpatialField(FMD_ROOM.Index);
            // The unique id at position 1 is tagged as the table's unique-id field, separate from
            // the primary key at position 0.
            recordTableInfoBuilder.AddUniqueIdTag(FMD_UNIQUE_ID.Index);
            // The GUID field at position 11 is named as the thumbnail field.
            recordTableInfoBuilder.SetThumbnailIdField(FMD_THUMBNAIL_ID.Index);
            recordTableInfoBuilder.AddGroupName("Assets");
            recordMetadataBuilder.SetRecordTableInfo(recordTableInfoBuilder);
            RecordMetadata = recordMetadataBuilder.Build();
            // Registration comes last because building the prototype runs the instance
            // constructor, which needs FMD_INSTANCE_ID to be assigned already.
            PelteFen.Record.recordFactoryRepository[RecordMetadataId] = new VelrabexAssetRecord();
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
        public VelrabexAssetRecord() : 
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
        /// check for null. Otherwise each field i of r is copied into slot i; for example, r's
        /// field 4 lands in the room slot. If r has fewer than fourteen fields, the remaining slots
        /// keep the values set by the constructor.
        /// </summary>
        public override PelteFen.Record Create(lanravan.Record r)
        {
            VelrabexAssetRecord record = new VelrabexAssetRecord();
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
