/*
 * Defines the checklist template record type in the same way as ChecklistRecord. The static
 * constructor builds four field definitions, their UI descriptors, the table info and the
 * RecordMetadata once, then registers a prototype in recordFactoryRepository under a fixed GUID.
 * FMD_TEMPLATE_ID is the instance id: the constructor fills it with a new GUID, and Create
 * rebuilds an instance from a generic Record after checking its TypeId. The getters return the
 * shared statics.
 */
using System;
using Google.ProtocolBuffers;
using lanravan;

namespace ExcelVEOAddIn
{
    public class ChecklistTemplateRecord : PelteFen.Record
    {
        /// <summary>
        /// Type key used for factory registration and checked in Create. It differs from
        /// ChecklistRecord's key, so neither type's Create accepts the other's records.
        /// </summary>
        public static readonly System.Guid RecordMetadataId = new System.Guid("{D93A70A1-7264-4B67-ADB4-6D2465EBDC86}");
        public static readonly RecordMetadata RecordMetadata;
        private static readonly RecordUIDescriptor DefaultRUID;

        public static FieldMetadata FMD_TEMPLATE_ID;
        public static FieldMetadata FMD_TEMPLATE_NAME;
        public static FieldMetadata FMD_READ_ACCESS_GROUP;
        public static FieldMetadata FMD_WRITE_ACCESS_GROUP;

        static ChecklistTemplateRecord()
        {
            RecordMetadata.Builder RMDBuilder = RecordMetadata.CreateBuilder();

            RMDBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            RMDBuilder.RecordTypeName = "Checklist Template";

            int fieldIndex = 0;

            // Field indexes run 0 to 3 in this order: template id, name, read group, write group.
            // Create copies fields by these positions.
            FMD_TEMPLATE_ID = setupField(RecordMetadataId, fieldIndex++, "FMD_TEMPLATE_ID",
                "Template Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            RMDBuilder.AddFieldMetadata(FMD_TEMPLATE_ID);

            FMD_TEMPLATE_NAME = setupField(RecordMetadataId, fieldIndex++, "FMD_TEMPLATE_NAME",
                "Template Name", FieldMetadata.Types.FieldValueStorageType.STRING);
            RMDBuilder.AddFieldMetadata(FMD_TEMPLATE_NAME);

            FMD_READ_ACCESS_GROUP = setupField(RecordMetadataId, fieldIndex++, "FMD_READ_ACCESS_GROUP",
                "Read Access Group", FieldMetadata.Types.FieldValueStorageType.GUID);
            RMDBuilder.AddFieldMetadata(FMD_READ_ACCESS_GROUP);

            FMD_WRITE_ACCESS_GROUP = setupField(RecordMetadataId, fieldIndex++, "FMD_WRITE_ACCESS_GROUP",
                "Write Access Group", FieldMetadata.Types.FieldValueStorageType.GUID);
            RMDBuilder.AddFieldMetadata(FMD_WRITE_ACCESS_GROUP);

            // Here the template id is the instance id. In ChecklistRecord, FMD_TEMPLATE_ID is an
            // ordinary editable field and FMD_CHECKLIST_ID is the instance id.
            RMDBuilder.SetFieldIndexInstanceId(FMD_TEMPLATE_ID.Index);

            RecordUIDescriptor.Builder RUIDBuilder = RecordUIDescriptor.CreateBuilder();

            fieldIndex = 0;
            FieldUIDescriptor.Builder FUIDBuilder = null;

            if (FMD_TEMPLATE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.IMAGE)
            {
                FUIDBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldIndex++, FMD_TEMPLATE_ID);
                // Read-only because the constructor generates this value.
                FUIDBuilder.ReadOnly = true;
                RUIDBuilder.AddFieldUiDescriptor(FUIDBuilder);
            }

            if (FMD_TEMPLATE_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.IMAGE)
            {
                FUIDBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldIndex++, FMD_TEMPLATE_NAME);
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

            DefaultRUID = RUIDBuilder.Build();
            RMDBuilder.DefaultRuid = DefaultRUID;

            RecordTableInfo.Builder RTIBuilder = RecordTableInfo.CreateBuilder();

            if (RMDBuilder.HasRecordTableInfo)
            {
                RTIBuilder.MergeFrom(RMDBuilder.RecordTableInfo);
            }

            // Type hint LFIJ with a single-field primary key on the template id.
            RTIBuilder.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.LFIJ;
            RTIBuilder.AddPrimaryKey(FMD_TEMPLATE_ID.Index);

            ResultOrder.Builder ROBuilder;

            // The default sort is by template name, a string field, in descending order, not by
            // the key.
            ROBuilder = ResultOrder.CreateBuilder();
            ROBuilder.Column = FMD_TEMPLATE_NAME;
            ROBuilder.Order = ResultOrder.Types.Order.DESCENDING;
            RTIBuilder.AddDefaultResultOrder(ROBuilder);

            // Same group name as ChecklistRecord.
            RTIBuilder.AddGroupName("Checklists");
            RMDBuilder.SetRecordTableInfo(RTIBuilder);

            RecordMetadata = RMDBuilder.Build();

            // This is the last step, after FMD_TEMPLATE_ID is assigned, because the prototype's
            // constructor writes that field.
            recordFactoryRepository[RecordMetadataId] = new ChecklistTemplateRecord();
        }

        /// <summary>
        /// Calling this empty method forces the static constructor to run, which builds the
        /// metadata and registers the type.
        /// </summary>
        public static void RegisterWithRecordFactory()
        {
            // Do nothing, only here to ensure call to static.
        }

        /// <summary>
        /// Every instance starts with a newly generated GUID in FMD_TEMPLATE_ID, set after
        /// initFields.
        /// </summary>
        public ChecklistTemplateRecord() : base()
        {
            initFields();
            Field.Builder FB = Field.CreateBuilder();
            FB.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            SetField(FMD_TEMPLATE_ID, FB);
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
        /// Returns null for a record of another type. Otherwise field i of r is copied into index
        /// i, so r's field at position 0 overwrites the generated template id.
        /// </summary>
        public override PelteFen.Record Create(Record r)
        {
            ChecklistTemplateRecord NCR = new ChecklistTemplateRecord();

            if (lanravan.Guid.Convert(r.TypeId) != RecordMetadataId)
                return null;

            for (int i = 0; i < r.FieldCount; i++)
            {
                Field F = r.GetField(i);
                NCR.setField(i, Field.CreateBuilder(F));
            }
            return NCR;
        }
    }
}
