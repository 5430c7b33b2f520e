/*
 * Defines a record type with fourteen typed fields, and a static constructor builds all of its
 * shared descriptions once, the first time the type is used. That constructor fills the field
 * metadata, a UI descriptor for each field and the table info, then freezes them into
 * RecordMetadata. It then stores one instance in recordFactoryRepository under RecordMetadataId,
 * and that instance serves as the prototype whose Create turns an incoming lanravan.Record into
 * this type. Each field's position in the static constructor is the index that Create relies on
 * when it copies incoming fields.
 */
using System;
using System.Linq;
using System.Text;
using lanravan;
using PelteFen;
using Google.ProtocolBuffers;

namespace ExcelVEOAddIn
{
    public class InspectionDetailRecord : PelteFen.Record
    {
        /// <summary>
        /// Fixed type id; Create compares the incoming record's TypeId against it, and it also keys
        /// this type's repository entry.
        /// </summary>
        public static readonly System.Guid RecordMetadataId = new System.Guid("{464d2996-b2d5-4113-a88f-978a40155ecb}");
        /// <summary>
        /// Stays null until the static constructor finishes building the metadata, then holds the
        /// frozen result.
        /// </summary>
        public static readonly RecordMetadata RecordMetadata;
        /// <summary>
        /// Built from the UI builder in the static constructor and also attached to RecordMetadata
        /// as its DefaultRuid.
        /// </summary>
        private static readonly RecordUIDescriptor DefaultRUID;

        /// <summary>
        /// Assigned in declaration order with indexes 0 to 13, so FMD_INSTANCE_ID is index 0 and
        /// FMD_CREATED_DATE is index 6.
        /// </summary>
        public static FieldMetadata
        FMD_INSTANCE_ID,
        FMD_PARENT_INSTANCE_ID,
        FMD_SPIID,
        FMD_SUMMARY,
        FMD_STATUS,
        FMD_CREATED_BY,
        FMD_CREATED_DATE,
        FMD_LAST_MODIFIED_DATE,
        FMD_RESPONSIBLE_TEAM,
        FMD_RESPONSIBLE_PERSON,
        FMD_SCHEDULED_TIME,
        FMD_NOTE,
        FMD_SIGNEE_TEAM_NAME,
        FMD_SIGNEE_USER_NAME;

        /// <summary>
        /// The new modifier hides the base method, and the body is empty, so calling this does
        /// nothing; the repository entry is made by the static constructor instead.
        /// </summary>
        public new static void RegisterWithRecordFactory()
        {
        }

        public InspectionDetailRecord() : base()
        {
            initFields();
            // Every instance starts with a freshly generated random value in the instance id
            // field, so two records built here never share an id unless one is later overwritten.
            Field.Builder instanceIdField = Field.CreateBuilder();
            instanceIdField.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            SetField(FMD_INSTANCE_ID, instanceIdField);
        }

        public override System.Guid GetRecordMetadataId()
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

        public override PelteFen.Record Create(lanravan.Record r)
        {
            // The result is created before the type check, so a mismatched record still costs one
            // construction and one new GUID.
            InspectionDetailRecord newRecord = new InspectionDetailRecord();

            // A record of any other type yields null rather than an exception, so callers of
            // Create must check for null.
            if (lanravan.Guid.Convert(r.TypeId) != RecordMetadataId)
            {
                return null;
            }

            // Copies incoming field idx into slot idx, so the sender must use this class's field
            // order; if field 0 is present it replaces the GUID set by the constructor.
            for (int idx = 0; idx < r.FieldCount; idx++)
            {
                Field field = r.GetField(idx);
                newRecord.setField(idx, Field.CreateBuilder(field));
            }

            return newRecord;
        }

        static InspectionDetailRecord()
        {
            var bld = RecordMetadata.CreateBuilder();
            bld.Id = lanravan.Guid.Convert(RecordMetadataId);
            bld.RecordTypeName = "Inspection Detail";
            // Incremented once per field below, so the order of these calls fixes each field's
            // index.
            int field_index = 0;

            FMD_INSTANCE_ID = setupField(RecordMetadataId, field_index++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            bld.AddFieldMetadata(FMD_INSTANCE_ID);
            FMD_PARENT_INSTANCE_ID = setupField(RecordMetadataId, field_index++, "FMD_PARENT_INSTANCE_ID", "Parent Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            bld.AddFieldMetadata(FMD_PARENT_INSTANCE_ID);
            FMD_SPIID = setupField(RecordMetadataId, field_index++, "FMD_SPIID", "Id", FieldMetadata.Types.FieldValueStorageType.INTEGER);
            bld.AddFieldMetadata(FMD_SPIID);
            FMD_SUMMARY = setupField(RecordMetadataId, field_index++, "FMD_SUMMARY", "Summary", FieldMetadata.Types.FieldValueStorageType.INTEGER);
            bld.AddFieldMetadata(FMD_SUMMARY);
            FMD_STATUS = setupField(RecordMetadataId, field_index++, "FMD_STATUS", "Status", FieldMetadata.Types.FieldValueStorageType.INTEGER);
            bld.AddFieldMetadata(FMD_STATUS);
            FMD_CREATED_BY = setupField(RecordMetadataId, field_index++, "FMD_CREATED_BY", "Created By", FieldMetadata.Types.FieldValueStorageType.GUID);
            bld.AddFieldMetadata(FMD_CREATED_BY);
            FMD_CREATED_DATE = setupField(RecordMetadataId, field_index++, "FMD_CREATED_DATE", "Created", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            bld.AddFieldMetadata(FMD_CREATED_DATE);
            FMD_LAST_MODIFIED_DATE = setupField(RecordMetadataId, field_index++, "FMD_LAST_MODIFIED_DATE", "Last Modified", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            bld.AddFieldMetadata(FMD_LAST_MODIFIED_DATE);
            FMD_RESPONSIBLE_TEAM = setupField(RecordMetadataId, field_index++, "FMD_RESPONSIBLE_TEAM", "Responsible Team", FieldMetadata.Types.FieldValueStorageType.GUID);
            bld.AddFieldMetadata(FMD_RESPONSIBLE_TEAM);
            FMD_RESPONSIBLE_PERSON = setupField(RecordMetadataId, field_index++, "FMD_RESPONSIBLE_PERSON", "Responsible Person", FieldMetadata.Types.FieldValueStorageType.GUID);
            bld.AddFieldMetadata(FMD_RESPONSIBLE_PERSON);
            FMD_SCHEDULED_TIME = setupField(RecordMetadataId, field_index++, "FMD_SCHEDULED_TIME", "Scheduled Time", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            bld.AddFieldMetadata(FMD_SCHEDULED_TIME);
            FMD_NOTE = setupField(RecordMetadataId, field_index++, "FMD_NOTE", "Note", FieldMetadata.Types.FieldValueStorageType.INTEGER);
            bld.AddFieldMetadata(FMD_NOTE);
            FMD_SIGNEE_TEAM_NAME = setupField(RecordMetadataId, field_index++, "FMD_SIGNEE_TEAM_NAME", "Signee Team Name", FieldMetadata.Types.FieldValueStorageType.INTEGER);
            bld.AddFieldMetadata(FMD_SIGNEE_TEAM_NAME);
            FMD_SIGNEE_USER_NAME = setupField(RecordMetadataId, field_index++, "FMD_SIGNEE_USER_NAME", "Signee User Name", FieldMetadata.Types.FieldValueStorageType.INTEGER);
            bld.AddFieldMetadata(FMD_SIGNEE_USER_NAME);
            // Index 0 becomes the instance id, while the modified-by and modified-timestamp roles
            // point at the created-by field (5) and the created date field (6).
            bld.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            bld.SetFieldIndexModifiedByUserId(FMD_CREATED_BY.Index);
            bld.SetFieldIndexModifiedTimestamp(FMD_CREATED_DATE.Index);

            var rui = RecordUIDescriptor.CreateBuilder();
            // The UI descriptors get their own running index, which is reset here and advances
            // only when a descriptor is added.
            field_index = 0;
            FieldUIDescriptor.Builder fui;

            // A field whose storage type is ABSTRACT gets no UI descriptor and uses no UI index,
            // so every later UI index would shift down by one.
            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.ABSTRACT)
            {
                fui = setupFieldUIDescriptor(RecordMetadataId, field_index++, FMD_INSTANCE_ID);
                // Identifier fields are shown read-only so the values that link records together
                // cannot be edited in the grid.
                fui.ReadOnly = true;
                rui.AddFieldUiDescriptor(fui);
            }

            if (FMD_PARENT_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.ABSTRACT)
            {
                fui = setupFieldUIDescriptor(RecordMetadataId, field_index++, FMD_PARENT_INSTANCE_ID);
                fui.ReadOnly = true;
                rui.AddFieldUiDescriptor(fui);
            }

            if (FMD_SPIID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.ABSTRACT)
            {
                fui = setupFieldUIDescriptor(RecordMetadataId, field_index++, FMD_SPIID);
                fui.ReadOnly = true;
                rui.AddFieldUiDescriptor(fui);
            }

            if (FMD_SUMMARY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.ABSTRACT)
            {
                fui = setupFieldUIDescriptor(RecordMetadataId, field_index++, FMD_SUMMARY);
                fui.ReadOnly = false;
                rui.AddFieldUiDescriptor(fui);
            }

            if (FMD_STATUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.ABSTRACT)
            {
                fui = setupFieldUIDescriptor(RecordMetadataId, field_index++, FMD_STATUS);
                fui.ReadOnly = false;
                rui.AddFieldUiDescriptor(fui);
            }

            if (FMD_CREATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.ABSTRACT)
            {
                fui = setupFieldUIDescriptor(RecordMetadataId, field_index++, FMD_CREATED_BY);
                fui.ReadOnly = true;
                // Marks the stored GUID for the name lookup service with the USER subtype, so it
                // can be shown as a name instead of a raw id.
                fui.UseGuidToNameService = true;
                fui.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.USER;
                rui.AddFieldUiDescriptor(fui);
            }

            if (FMD_CREATED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.ABSTRACT)
            {
                fui = setupFieldUIDescriptor(RecordMetadataId, field_index++, FMD_CREATED_DATE);
                fui.ReadOnly = true;
                rui.AddFieldUiDescriptor(fui);
            }

            if (FMD_LAST_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.ABSTRACT)
            {
                fui = setupFieldUIDescriptor(RecordMetadataId, field_index++, FMD_LAST_MODIFIED_DATE);
                // The last-modified date is editable, while the created date above is read-only.
                fui.ReadOnly = false;
                rui.AddFieldUiDescriptor(fui);
            }

            if (FMD_RESPONSIBLE_TEAM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.ABSTRACT)
            {
                fui = setupFieldUIDescriptor(RecordMetadataId, field_index++, FMD_RESPONSIBLE_TEAM);
                fui.ReadOnly = false;
                fui.UseGuidToNameService = true;
                // Same name lookup as the creator field, but with the TEAM subtype because this
                // GUID refers to a team.
                fui.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.TEAM;
                rui.AddFieldUiDescriptor(fui);
            }

            if (FMD_RESPONSIBLE_PERSON.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.ABSTRACT)
            {
                fui = setupFieldUIDescriptor(RecordMetadataId, field_index++, FMD_RESPONSIBLE_PERSON);
                fui.ReadOnly = false;
                fui.UseGuidToNameService = true;
                fui.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.USER;
                rui.AddFieldUiDescriptor(fui);
            }

            if (FMD_SCHEDULED_TIME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.ABSTRACT)
            {
                fui = setupFieldUIDescriptor(RecordMetadataId, field_index++, FMD_SCHEDULED_TIME);
                fui.ReadOnly = false;
                rui.AddFieldUiDescriptor(fui);
            }

            if (FMD_NOTE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.ABSTRACT)
            {
                fui = setupFieldUIDescriptor(RecordMetadataId, field_index++, FMD_NOTE);
                fui.ReadOnly = false;
                rui.AddFieldUiDescriptor(fui);
            }

            if (FMD_SIGNEE_TEAM_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.ABSTRACT)
            {
                fui = setupFieldUIDescriptor(RecordMetadataId, field_index++, FMD_SIGNEE_TEAM_NAME);
                fui.ReadOnly = false;
                rui.AddFieldUiDescriptor(fui);
            }

            if (FMD_SIGNEE_USER_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.ABSTRACT)
            {
                fui = setupFieldUIDescriptor(RecordMetadataId, field_index++, FMD_SIGNEE_USER_NAME);
                fui.ReadOnly = false;
                rui.AddFieldUiDescriptor(fui);
            }

            // The descriptor is frozen once here and the same object is then shared by
            // GetDefaultRUID and the metadata.
            DefaultRUID = rui.Build();
            bld.DefaultRuid = DefaultRUID;

            var rti = RecordTableInfo.CreateBuilder();
            // Any table info already on the builder is merged in first, so the settings below are
            // added to it rather than discarding it.
            if (bld.HasRecordTableInfo)
            {
                rti.MergeFrom(bld.RecordTableInfo);
            }

            // Sets a timeline display hint, a primary key on index 0 (the instance id) and a
            // default sort on the created date (index 6), descending so the newest records come
            // first.
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.TIME_LINE;
            rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
            var ro = ResultOrder.CreateBuilder();
            ro.Column = FMD_CREATED_DATE;
            ro.Order = ResultOrder.Types.Order.DESCENDING;
            rti.AddDefaultResultOrder(ro);
            // Places this record type under the group name "Inspections" in the table info.
            rti.AddGroupName("Inspections");
            bld.SetRecordTableInfo(rti);

            // Building the metadata here, after the UI descriptor and table info are attached,
            // means RecordMetadata already includes both when it is published.
            RecordMetadata = bld.Build();

            // The prototype is created last, so its instance constructor sees all field metadata
            // already assigned; the indexer assignment replaces any earlier entry with the same
            // id.
            recordFactoryRepository[RecordMetadataId] = new InspectionDetailRecord();
        }
    }
}
