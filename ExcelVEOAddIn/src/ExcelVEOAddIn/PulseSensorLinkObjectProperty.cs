/*
 * Describes a child-only object property that links a tag name and tag value to a sensor GUID with
 * a note, built on the ObjectProperty base type. The static constructor lets
 * initCommonFieldMetadata add the inherited fields and return the next free position, then appends
 * four fields after them. It then builds a seven-column UI descriptor, sets the table hint and
 * default sort, and registers a prototype under RecordMetadataId. Each new instance gets a fresh
 * GUID in the inherited property-id field, and Create copies an incoming record of the same type
 * id field by field.
 */
using System;
using Google.ProtocolBuffers;
using lanravan;
using PelteFen;
using Guid = System.Guid;
using Record = PelteFen.Record;

namespace ExcelVEOAddIn
{
    public class PulseSensorLinkObjectProperty : ObjectProperty
    {
        /// <summary>
        /// The type id is used in the metadata, as the factory key, and by Create to reject records
        /// of any other type.
        /// </summary>
        public static readonly Guid RecordMetadataId = new Guid("{CB9BFE9C-2E25-40BD-88F3-EAB7F160ACCE}");
        public static readonly RecordMetadata RecordMetadata;
        private static readonly RecordUIDescriptor DefaultRUID;

        public static FieldMetadata FMD_TAG_NAME;
        public static FieldMetadata FMD_TAG_VALUE;
        public static FieldMetadata FMD_SENSOR_ID;
        public static FieldMetadata FMD_NOTE;
        // Field constants defined, Note: Inherits FMD_PROPERTY_ID etc from ObjectProperty


        public static void RegisterWithRecordFactory()
        {
        }

        /// <summary>
        /// The new GUID goes into the inherited property-id field, since this type declares no
        /// instance-id field of its own.
        /// </summary>
        public PulseSensorLinkObjectProperty()
        {
            initFields();
            // Each new link gets a new GUID as its PROPERTY_ID
            Field.Builder field = Field.CreateBuilder();
            field.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            SetField(ObjectProperty.FMD_PROPERTY_ID, field);
        }

        public override Guid GetRecordMetadataId()
        {
            return RecordMetadataId;
        }

        public override RecordMetadata GetRecordMetadata()
        {
            return RecordMetadata;
        }

        public override RecordUIDescriptor GetDefaultRUID()
        {
            return DefaultRUID;
        }

        public override Record Create(lanravan.Record r)
        {
            // The instance is created before the type check and dropped with a null return on a
            // mismatch. Matching records are copied by position, so the source must follow the
            // inherited fields first, then the four declared here.
            PulseSensorLinkObjectProperty newRecord = new PulseSensorLinkObjectProperty();
            if (lanravan.Guid.Convert(r.TypeId) != RecordMetadataId)
            {
                return null;
            }

            for (int i = 0; i < r.FieldCount; i++)
            {
                Field field = r.GetField(i);
                // this is a copy of it, via create builder
                newRecord.setField(i, lanravan.Field.CreateBuilder(field));
            }

            return newRecord;
        }
        static PulseSensorLinkObjectProperty()
        {
            RecordMetadata.Builder metadata = RecordMetadata.CreateBuilder();
            metadata.Id = lanravan.Guid.Convert(RecordMetadataId);
            metadata.RecordTypeName = "Pulse_Sensor_Links";

            // initCommonFieldMetadata adds the inherited fields to the builder and returns the
            // first free position. If it returns n, tag name is at n, tag value at n+1, sensor id
            // at n+2 and note at n+3.
            int fieldCount = initCommonFieldMetadata(metadata);

            FMD_TAG_NAME = Record.setupField(RecordMetadataId, fieldCount++, "FMD_TAG_NAME", "Tag Name", FieldMetadata.Types.FieldValueStorageType.FIELD_STRING);
            metadata.AddFieldMetadata(FMD_TAG_NAME);
            FMD_TAG_VALUE = Record.setupField(RecordMetadataId, fieldCount++, "FMD_TAG_VALUE", "Tag Value", FieldMetadata.Types.FieldValueStorageType.FIELD_STRING);
            metadata.AddFieldMetadata(FMD_TAG_VALUE);
            FMD_SENSOR_ID = Record.setupField(RecordMetadataId, fieldCount++, "FMD_SENSOR_ID", "Sensor Id", FieldMetadata.Types.FieldValueStorageType.FIELD_GUID);
            metadata.AddFieldMetadata(FMD_SENSOR_ID);
            FMD_NOTE = Record.setupField(RecordMetadataId, fieldCount++, "FMD_NOTE", "Note", FieldMetadata.Types.FieldValueStorageType.FIELD_STRING);
            metadata.AddFieldMetadata(FMD_NOTE);

            RecordUIDescriptor.Builder ruid = RecordUIDescriptor.CreateBuilder();

            int ruidFieldCount = 0;
            // UI column order is tag name 0, tag value 1, sensor id 2, note 3, property id 4,
            // created by 5, created on 6. The four fields declared here are added unconditionally,
            // and their ReadOnly flag is left as setupFieldUIDescriptor sets it.
            FieldUIDescriptor.Builder fudbuilder = Record.setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_TAG_NAME);
            ruid.AddFieldUiDescriptor(fudbuilder);

            fudbuilder = Record.setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_TAG_VALUE);
            ruid.AddFieldUiDescriptor(fudbuilder);

            fudbuilder = Record.setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_SENSOR_ID);
            ruid.AddFieldUiDescriptor(fudbuilder);

            fudbuilder = Record.setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_NOTE);
            ruid.AddFieldUiDescriptor(fudbuilder);

            fudbuilder = Record.setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_PROPERTY_ID);
            // A width of 0 keeps the property-id column in the descriptor while giving it no width
            // in the table. The column is also read-only, as are the created-by and created-on
            // columns.
            fudbuilder.ColumnWidth = 0;
            fudbuilder.ReadOnly = true;
            ruid.AddFieldUiDescriptor(fudbuilder);

            fudbuilder = Record.setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_CREATED_BY);
            fudbuilder.ReadOnly = true;
            ruid.AddFieldUiDescriptor(fudbuilder);

            fudbuilder = Record.setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_CREATED_ON);
            fudbuilder.ReadOnly = true;
            ruid.AddFieldUiDescriptor(fudbuilder);

            DefaultRUID = ruid.Build();

            metadata.DefaultRuid = DefaultRUID;

            RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();

            if (metadata.HasRecordTableInfo)
            {
                rti.MergeFrom(metadata.RecordTableInfo);
            }
            // Marked as a child-only record table. The default sort is by tag name, then by tag
            // value, with no sort direction set here.
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.CHILD_ONLY_RECORD;
            ResultOrder.Builder roTN = ResultOrder.CreateBuilder();
            roTN.Column = FMD_TAG_NAME;
            rti.AddDefaultResultOrder(roTN);
            ResultOrder.Builder roTV = ResultOrder.CreateBuilder();
            roTV.Column = FMD_TAG_VALUE;
            rti.AddDefaultResultOrder(roTV);

            metadata.SetRecordTableInfo(rti);

            RecordMetadata = metadata.Build();

            // Registers a prototype keyed by the type id; calling RegisterWithRecordFactory forces
            // this static constructor, and so this registration, to run.
            recordFactoryRepository[RecordMetadataId] = new PulseSensorLinkObjectProperty();
        }
    }
}
