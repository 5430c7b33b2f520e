using System;
using lanravan;
using PelteFen;

// Auto-generated code. DO NOT EDIT

namespace ExcelVEOAddIn
{
    /** The record class described by the Proteus record IntelCxItemPhaseSet. */
     public class IntelCxItemPhaseSetRecord : PelteFen.Record
     {
        public new static readonly System.Guid RecordMetadataId = new System.Guid(0x037291bc, unchecked((short)0xce09), 0x41dc, 
            0xb3, 0x04, 0xec, 0x60, 0x23, 0x2f, 0x1d, 0x3a);

        public static readonly RecordMetadata RecordMetadata;

        private static readonly RecordUIDescriptor DefaultRUID;

        public static FieldMetadata FMD_WORKSPACE_NAME;
        public static FieldMetadata FMD_PHASE_NAME;
        public static FieldMetadata FMD_ORDINAL;
        public static FieldMetadata FMD_INSTANCE_ID;
        public static FieldMetadata FMD_MODIFIED_BY;
        public static FieldMetadata FMD_MODIFIED_DATE;


        public static void RegisterWithRecordFactory()
        {
        }

        public IntelCxItemPhaseSetRecord()
             : base()
        {
            initFields();
            Field.Builder obj = Field.CreateBuilder();
            obj.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            SetField(FMD_INSTANCE_ID, obj);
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
            IntelCxItemPhaseSetRecord obj = new IntelCxItemPhaseSetRecord();
            System.Guid id = lanravan.Guid.Convert(r.TypeId);
            if (id != RecordMetadataId)
            {
                return null;
            }
            for (int i = 0; i < r.FieldCount; i++)
            {
                Field f = r.GetField(i);
                obj.setField(i, Field.CreateBuilder(f));
            }
            return obj;
         }

        static IntelCxItemPhaseSetRecord()
        {
            RecordMetadata.Builder builder = RecordMetadata.CreateBuilder();
            builder.Id = lanravan.Guid.Convert(RecordMetadataId);
            builder.RecordTypeName = "Cx Item Phase Set";
            int fieldIndex = 0;
            FMD_WORKSPACE_NAME = setupField(RecordMetadataId, fieldIndex++, "FMD_WORKSPACE_NAME", "Workspace Name", FieldMetadata.Types.FieldValueStorageType.STRING);
            builder.AddFieldMetadata(FMD_WORKSPACE_NAME);
            FMD_PHASE_NAME = setupField(RecordMetadataId, fieldIndex++, "FMD_PHASE_NAME", "Phase", FieldMetadata.Types.FieldValueStorageType.STRING);
            builder.AddFieldMetadata(FMD_PHASE_NAME);
            FMD_ORDINAL = setupField(RecordMetadataId, fieldIndex++, "FMD_ORDINAL", "Ordinal", FieldMetadata.Types.FieldValueStorageType.INT64);
            builder.AddFieldMetadata(FMD_ORDINAL);
            FMD_INSTANCE_ID = setupField(RecordMetadataId, fieldIndex++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            builder.AddFieldMetadata(FMD_INSTANCE_ID);
            FMD_MODIFIED_BY = setupField(RecordMetadataId, fieldIndex++, "FMD_MODIFIED_BY", "Modified By", FieldMetadata.Types.FieldValueStorageType.GUID);
            builder.AddFieldMetadata(FMD_MODIFIED_BY);
            FMD_MODIFIED_DATE = setupField(RecordMetadataId, fieldIndex++, "FMD_MODIFIED_DATE", "Modified Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            builder.AddFieldMetadata(FMD_MODIFIED_DATE);
            builder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            builder.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
            builder.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);

            RecordUIDescriptor.Builder ruid_builder = RecordUIDescriptor.CreateBuilder();
            int obj1 = 0;
            FieldUIDescriptor.Builder fuid_builder = null;
            if (FMD_WORKSPACE_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.DOCUMENT_BODY)
            {
                fuid_builder = setupFieldUIDescriptor(RecordMetadataId, obj1++, FMD_WORKSPACE_NAME);
                fuid_builder.ReadOnly = false;
                ruid_builder.AddFieldUiDescriptor(fuid_builder);
            }
            if (FMD_PHASE_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.DOCUMENT_BODY)
            {
                fuid_builder = setupFieldUIDescriptor(RecordMetadataId, obj1++, FMD_PHASE_NAME);
                fuid_builder.ReadOnly = false;
                ruid_builder.AddFieldUiDescriptor(fuid_builder);
            }
            if (FMD_ORDINAL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.DOCUMENT_BODY)
            {
                fuid_builder = setupFieldUIDescriptor(RecordMetadataId, obj1++, FMD_ORDINAL);
                fuid_builder.ReadOnly = false;
                ruid_builder.AddFieldUiDescriptor(fuid_builder);
            }
            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.DOCUMENT_BODY)
            {
                fuid_builder = setupFieldUIDescriptor(RecordMetadataId, obj1++, FMD_INSTANCE_ID);
                fuid_builder.ReadOnly = true;
                ruid_builder.AddFieldUiDescriptor(fuid_builder);
            }
            if (FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.DOCUMENT_BODY)
            {
                fuid_builder = setupFieldUIDescriptor(RecordMetadataId, obj1++, FMD_MODIFIED_BY);
                fuid_builder.ReadOnly = true;
                fuid_builder.UseGuidToNameService = true;
                fuid_builder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.USER;
                ruid_builder.AddFieldUiDescriptor(fuid_builder);
            }
            if (FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.DOCUMENT_BODY)
            {
                fuid_builder = setupFieldUIDescriptor(RecordMetadataId, obj1++, FMD_MODIFIED_DATE);
                fuid_builder.ReadOnly = true;
                ruid_builder.AddFieldUiDescriptor(fuid_builder);
            }
            DefaultRUID = ruid_builder.Build();
            builder.DefaultRuid = DefaultRUID;

            RecordTableInfo.Builder ri_builder = RecordTableInfo.CreateBuilder();
            if (builder.HasRecordTableInfo)
                ri_builder.MergeFrom(builder.RecordTableInfo);
            ri_builder.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.WORKFLOW_CONTEXT_ITEMS;
            ri_builder.AddPrimaryKey(FMD_INSTANCE_ID.Index);
            ResultOrder.Builder orderbuilder = ResultOrder.CreateBuilder();
            orderbuilder.Column = FMD_WORKSPACE_NAME;
            orderbuilder.Order = ResultOrder.Types.Order.ASCENDING;
            ri_builder.AddDefaultResultOrder(orderbuilder);
            orderbuilder = ResultOrder.CreateBuilder();
            orderbuilder.Column = FMD_ORDINAL;
            orderbuilder.Order = ResultOrder.Types.Order.ASCENDING;
            ri_builder.AddDefaultResultOrder(orderbuilder);
            ri_builder.AddGroupName("Intel");
            ri_builder.AddGroupName("Commissioning");
            builder.SetRecordTableInfo(ri_builder);

            RecordMetadata = builder.Build();
            PelteFen.Record.recordFactoryRepository[RecordMetadataId] = new IntelCxItemPhaseSetRecord();
        }
    }
}
