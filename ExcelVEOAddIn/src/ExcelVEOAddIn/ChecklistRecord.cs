/*
 * Describes a checklist record type to the PelteFen.Record base. The static constructor runs once
 * and builds everything the type shares: fourteen typed field definitions, a UI descriptor per
 * field, table info with a two-field primary key and a default sort, and the finished
 * RecordMetadata. It then stores a prototype instance in recordFactoryRepository under
 * RecordMetadataId. Each new instance gets a fresh GUID in FMD_CHECKLIST_ID, and Create rebuilds a
 * ChecklistRecord from a generic Record after a type check, copying fields by position. The
 * getters return the shared static objects.
 */
using System;
using Google.ProtocolBuffers;
using lanravan;

namespace ExcelVEOAddIn
{
    public class ChecklistRecord : PelteFen.Record
    {
        /// <summary>
        /// Fixed type key used three ways: as the metadata Id, as the key in
        /// recordFactoryRepository, and as the value Create compares the incoming TypeId against,
        /// so a record tagged with any other GUID is refused.
        /// </summary>
        public static readonly System.Guid RecordMetadataId = new System.Guid("{0d9099dd-c077-4bad-9a8f-24a8a17d58bb}");
        public static readonly RecordMetadata RecordMetadata;
        private static readonly RecordUIDescriptor DefaultRUID;

        /// <summary>
        /// These field definitions are public and writable but are assigned only in the static
        /// constructor. The order of those assignments, not the order of these declarations, sets
        /// each field's index.
        /// </summary>
        public static FieldMetadata FMD_TEMPLATE_ID;
        public static FieldMetadata FMD_CHECKLIST_ID;
        public static FieldMetadata FMD_DESCRIPTION;
        public static FieldMetadata FMD_PRIORITY;
        public static FieldMetadata FMD_STATUS;
        public static FieldMetadata FMD_CREATED_BY;
        public static FieldMetadata FMD_CREATED_AT;
        public static FieldMetadata FMD_LAST_MODIFIED;
        public static FieldMetadata FMD_RESPONSIBLE_TEAM;
        public static FieldMetadata FMD_RESPONSIBLE_PERSON;
        public static FieldMetadata FMD_LOCATION;
        public static FieldMetadata FMD_READ_ACCESS_GROUP;
        public static FieldMetadata FMD_WRITE_ACCESS_GROUP;
        public static FieldMetadata FMD_SPIID;

        static ChecklistRecord()
        {
            RecordMetadata.Builder RMDBuilder = RecordMetadata.CreateBuilder();

            RMDBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            RMDBuilder.RecordTypeName = "Checklist";

            // Shared counter for field indexes: FMD_TEMPLATE_ID gets 0, FMD_CHECKLIST_ID 1, and so
            // on up to FMD_SPIID at 13. Inserting a field mid-list shifts every later index, which
            // changes where Create's positional copy puts each value.
            int fieldIndex = 0;

            FMD_TEMPLATE_ID = setupField(RecordMetadataId, fieldIndex++, "FMD_TEMPLATE_ID",
                "Template Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            RMDBuilder.AddFieldMetadata(FMD_TEMPLATE_ID);

            FMD_CHECKLIST_ID = setupField(RecordMetadataId, fieldIndex++, "FMD_CHECKLIST_ID",
                "Checklist Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            RMDBuilder.AddFieldMetadata(FMD_CHECKLIST_ID);

            FMD_DESCRIPTION = setupField(RecordMetadataId, fieldIndex++, "FMD_DESCRIPTION",
                "Description", FieldMetadata.Types.FieldValueStorageType.STRING);
            RMDBuilder.AddFieldMetadata(FMD_DESCRIPTION);

            FMD_PRIORITY = setupField(RecordMetadataId, fieldIndex++, "FMD_PRIORITY",
                "Priority", FieldMetadata.Types.FieldValueStorageType.STRING);
            RMDBuilder.AddFieldMetadata(FMD_PRIORITY);

            FMD_STATUS = setupField(RecordMetadataId, fieldIndex++, "FMD_STATUS",
                "Status", FieldMetadata.Types.FieldValueStorageType.STRING);
            RMDBuilder.AddFieldMetadata(FMD_STATUS);

            FMD_CREATED_BY = setupField(RecordMetadataId, fieldIndex++, "FMD_CREATED_BY",
                "Created By", FieldMetadata.Types.FieldValueStorageType.GUID);
            RMDBuilder.AddFieldMetadata(FMD_CREATED_BY);

            FMD_CREATED_AT = setupField(RecordMetadataId, fieldIndex++, "FMD_CREATED_AT",
                "Created At", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            RMDBuilder.AddFieldMetadata(FMD_CREATED_AT);

            FMD_LAST_MODIFIED = setupField(RecordMetadataId, fieldIndex++, "FMD_LAST_MODIFIED",
                "Last Modified", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            RMDBuilder.AddFieldMetadata(FMD_LAST_MODIFIED);

            FMD_RESPONSIBLE_TEAM = setupField(RecordMetadataId, fieldIndex++, "FMD_RESPONSIBLE_TEAM",
                "Responsible Team", FieldMetadata.Types.FieldValueStorageType.GUID);
            RMDBuilder.AddFieldMetadata(FMD_RESPONSIBLE_TEAM);

            FMD_RESPONSIBLE_PERSON = setupField(RecordMetadataId, fieldIndex++, "FMD_RESPONSIBLE_PERSON",
                "Responsible Person", FieldMetadata.Types.FieldValueStorageType.GUID);
            RMDBuilder.AddFieldMetadata(FMD_RESPONSIBLE_PERSON);

            FMD_LOCATION = setupField(RecordMetadataId, fieldIndex++, "FMD_LOCATION",
                "Location", FieldMetadata.Types.FieldValueStorageType.STRING);
            RMDBuilder.AddFieldMetadata(FMD_LOCATION);

            FMD_READ_ACCESS_GROUP = setupField(RecordMetadataId, fieldIndex++, "FMD_READ_ACCESS_GROUP",
                "Read Access Group", FieldMetadata.Types.FieldValueStorageType.GUID);
            RMDBuilder.AddFieldMetadata(FMD_READ_ACCESS_GROUP);

            FMD_WRITE_ACCESS_GROUP = setupField(RecordMetadataId, fieldIndex++, "FMD_WRITE_ACCESS_GROUP",
                "Write Access Group", FieldMetadata.Types.FieldValueStorageType.GUID);
            RMDBuilder.AddFieldMetadata(FMD_WRITE_ACCESS_GROUP);

            // FMD_SPIID is labelled Id but is a string field, separate from the GUID instance id
            // held in FMD_CHECKLIST_ID.
            FMD_SPIID = setupField(RecordMetadataId, fieldIndex++, "FMD_SPIID",
                "Id", FieldMetadata.Types.FieldValueStorageType.STRING);
            RMDBuilder.AddFieldMetadata(FMD_SPIID);

            // Marks FMD_CHECKLIST_ID as the per-instance id; the constructor fills exactly this
            // field with a generated GUID.
            RMDBuilder.SetFieldIndexInstanceId(FMD_CHECKLIST_ID.Index);

            RecordUIDescriptor.Builder RUIDBuilder = RecordUIDescriptor.CreateBuilder();

            // UI descriptor indexes restart at 0 and are counted apart from field indexes,
            // advancing only for fields that actually get a descriptor.
            fieldIndex = 0;
            FieldUIDescriptor.Builder FUIDBuilder = null;

            // IMAGE fields get no UI descriptor. None here is IMAGE, so all fourteen get
            // descriptors with UI indexes 0 to 13. If FMD_DESCRIPTION were switched to IMAGE, it
            // would be skipped and FMD_PRIORITY would take UI index 2 instead of 3.
            if (FMD_TEMPLATE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.IMAGE)
            {
                FUIDBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldIndex++, FMD_TEMPLATE_ID);
                FUIDBuilder.ReadOnly = false;
                RUIDBuilder.AddFieldUiDescriptor(FUIDBuilder);
            }

            if (FMD_CHECKLIST_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.IMAGE)
            {
                FUIDBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldIndex++, FMD_CHECKLIST_ID);
                // The only read-only field in this type, because its value comes from the GUID the
                // constructor generates.
                FUIDBuilder.ReadOnly = true;
                RUIDBuilder.AddFieldUiDescriptor(FUIDBuilder);
            }

            if (FMD_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.IMAGE)
            {
                FUIDBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldIndex++, FMD_DESCRIPTION);
                FUIDBuilder.ReadOnly = false;
                RUIDBuilder.AddFieldUiDescriptor(FUIDBuilder);
            }

            if (FMD_PRIORITY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.IMAGE)
            {
                FUIDBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldIndex++, FMD_PRIORITY);
                FUIDBuilder.ReadOnly = false;
                RUIDBuilder.AddFieldUiDescriptor(FUIDBuilder);
            }

            if (FMD_STATUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.IMAGE)
            {
                FUIDBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldIndex++, FMD_STATUS);
                FUIDBuilder.ReadOnly = false;
                RUIDBuilder.AddFieldUiDescriptor(FUIDBuilder);
            }

            if (FMD_CREATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.IMAGE)
            {
                FUIDBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldIndex++, FMD_CREATED_BY);
                FUIDBuilder.ReadOnly = false;
                // The creator GUID is flagged for the GUID-to-name lookup as a user;
                // FMD_RESPONSIBLE_PERSON gets the same two settings.
                FUIDBuilder.UseGuidToNameService = true;
                FUIDBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.USER;
                RUIDBuilder.AddFieldUiDescriptor(FUIDBuilder);
            }

            if (FMD_CREATED_AT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.IMAGE)
            {
                FUIDBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldIndex++, FMD_CREATED_AT);
                FUIDBuilder.ReadOnly = false;
                RUIDBuilder.AddFieldUiDescriptor(FUIDBuilder);
            }

            if (FMD_LAST_MODIFIED.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.IMAGE)
            {
                FUIDBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldIndex++, FMD_LAST_MODIFIED);
                FUIDBuilder.ReadOnly = false;
                RUIDBuilder.AddFieldUiDescriptor(FUIDBuilder);
            }

            if (FMD_RESPONSIBLE_TEAM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.IMAGE)
            {
                FUIDBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldIndex++, FMD_RESPONSIBLE_TEAM);
                FUIDBuilder.ReadOnly = false;
                FUIDBuilder.UseGuidToNameService = true;
                // The team is looked up as a group, not a user. The read and write access group
                // GUIDs further down get no lookup flags and carry only the ReadOnly setting.
                FUIDBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GROUP;
                RUIDBuilder.AddFieldUiDescriptor(FUIDBuilder);
            }

            if (FMD_RESPONSIBLE_PERSON.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.IMAGE)
            {
                FUIDBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldIndex++, FMD_RESPONSIBLE_PERSON);
                FUIDBuilder.ReadOnly = false;
                FUIDBuilder.UseGuidToNameService = true;
                FUIDBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.USER;
                RUIDBuilder.AddFieldUiDescriptor(FUIDBuilder);
            }

            if (FMD_LOCATION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.IMAGE)
            {
                FUIDBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldIndex++, FMD_LOCATION);
                FUIDBuilder.ReadOnly = false;
                RUIDBuilder.AddFieldUiDescriptor(FUIDBuilder);
            }

            if (FMD_READ_ACCESS_GROUP.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.IMAGE)
            {
                FUIDBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldIndex++, FMD_READ_ACCESS_GROUP);
                FUIDBuilder.ReadOnly = false;
                RUIDBuilder.AddFieldUiDescriptor(FUIDBuilder);
            }

            if (FMD_WRITE_ACCESS_GROUP.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.IMAGE)
            {
                FUIDBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldIndex++, FMD_WRITE_ACCESS_GROUP);
                FUIDBuilder.ReadOnly = false;
                RUIDBuilder.AddFieldUiDescriptor(FUIDBuilder);
            }

            if (FMD_SPIID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.IMAGE)
            {
                FUIDBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldIndex++, FMD_SPIID);
                FUIDBuilder.ReadOnly = false;
                RUIDBuilder.AddFieldUiDescriptor(FUIDBuilder);
            }

            // Built before being put into the metadata, so the finished descriptor is both
            // embedded in RecordMetadata and kept in DefaultRUID for GetDefaultRUID.
            DefaultRUID = RUIDBuilder.Build();
            RMDBuilder.DefaultRuid = DefaultRUID;

            RecordTableInfo.Builder RTIBuilder = RecordTableInfo.CreateBuilder();

            // Keeps any table info already on the builder and layers the settings below on top of
            // it.
            if (RMDBuilder.HasRecordTableInfo)
            {
                RTIBuilder.MergeFrom(RMDBuilder.RecordTableInfo);
            }

            // Type hint SPII with a composite primary key, so a checklist row is identified by the
            // pair of template id and checklist id, in that order.
            RTIBuilder.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.SPII;
            RTIBuilder.AddPrimaryKey(FMD_TEMPLATE_ID.Index);
            RTIBuilder.AddPrimaryKey(FMD_CHECKLIST_ID.Index);

            ResultOrder.Builder ROBuilder;

            // Two default sort entries are added, template id first and checklist id second, both
            // descending. Each entry gets a new builder rather than editing the one already added.
            ROBuilder = ResultOrder.CreateBuilder();
            ROBuilder.Column = FMD_TEMPLATE_ID;
            ROBuilder.Order = ResultOrder.Types.Order.DESCENDING;
            RTIBuilder.AddDefaultResultOrder(ROBuilder);

            ROBuilder = ResultOrder.CreateBuilder();
            ROBuilder.Column = FMD_CHECKLIST_ID;
            ROBuilder.Order = ResultOrder.Types.Order.DESCENDING;
            RTIBuilder.AddDefaultResultOrder(ROBuilder);

            // Same group name that ChecklistTemplateRecord adds, so both types are listed under
            // Checklists.
            RTIBuilder.AddGroupName("Checklists");
            RMDBuilder.SetRecordTableInfo(RTIBuilder);

            // Built only after the field list, the instance-id index, the UI descriptor and the
            // table info are all set on the builder.
            RecordMetadata = RMDBuilder.Build();

            // Registration comes last so that the prototype's constructor finds FMD_CHECKLIST_ID
            // already assigned.
            recordFactoryRepository[RecordMetadataId] = new ChecklistRecord();
        }

        /// <summary>
        /// Calling this empty method forces the static constructor to run, so the metadata is built
        /// and the prototype registered before the caller continues.
        /// </summary>
        public static void RegisterWithRecordFactory()
        {
            // Do nothing, only here to ensure call to static.
        }

        /// <summary>
        /// initFields runs before the id is written. FMD_CHECKLIST_ID then receives a newly
        /// generated GUID, so every instance, including the prototype and those made by Create,
        /// starts with its own id.
        /// </summary>
        public ChecklistRecord() : base()
        {
            initFields();
            Field.Builder FB = Field.CreateBuilder();
            FB.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            SetField(FMD_CHECKLIST_ID, FB);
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

        /// <summary>
        /// Builds a ChecklistRecord from a generic Record. It returns null when r's TypeId is not
        /// this type's GUID; otherwise it copies each field of r by position into a fresh instance.
        /// </summary>
        public override PelteFen.Record Create(Record r)
        {
            ChecklistRecord NCR = new ChecklistRecord();

            // The new instance, with its generated id, already exists when this check runs; on a
            // mismatch it is simply dropped.
            if (lanravan.Guid.Convert(r.TypeId) != RecordMetadataId)
                return null;

            // Field i of r lands in index i, so r must follow this type's field order. r's field
            // at position 1 replaces the generated FMD_CHECKLIST_ID; if r has fewer than two
            // fields, the generated GUID stays.
            for (int i = 0; i < r.FieldCount; i++)
            {
                Field F = r.GetField(i);
                NCR.setField(i, Field.CreateBuilder(F));
            }
            return NCR;
        }
    }
}
