/*
 * Describes the record type named "Cx Item Phase Configuration" and registers it. The static
 * constructor runs once: it sets up 13 field definitions at indices 0 to 12, builds the default UI
 * descriptor and the table info, and freezes them into RecordMetadata. It then stores an instance
 * in the shared factory repository under RecordMetadataId. Every instance returns the same static
 * metadata and UI descriptor from its getters. New instances get a random instance id. Create
 * turns a generic record with a matching type id into this type by copying its fields by position.
 */
#define OPTIONAL_FIELD_NEW_RECORD
#define OPTIONAL_FIELD_EXISTING_RECORD
#define POPULATE_DEFAULT_VALUE

using System;
using lanravan;
namespace ExcelVEOAddIn
{
    public class IntelCxItemPhaseConfigurationRecord : PelteFen.Record
    {
        /// <summary>
        /// Fixed type id with three uses. Create compares each incoming record's TypeId against it.
        /// The static constructor uses it as the metadata Id and as the key for the factory
        /// repository entry.
        /// </summary>
        public static readonly System.Guid RecordMetadataId = new System.Guid("d878f91e-7bab-4e1f-9f50-5cb24b9d8acd");
        /// <summary>
        /// Assigned once, at the end of the static constructor, and returned unchanged by
        /// GetRecordMetadata to every instance.
        /// </summary>
        public static readonly RecordMetadata RecordMetadata;
        /// <summary>
        /// Built in the static constructor before RecordMetadata is frozen, because the metadata
        /// also carries it as its DefaultRuid.
        /// </summary>
        private static readonly RecordUIDescriptor DefaultRUID;
        /// <summary>
        /// Each FMD_ field holds the metadata for one column. Its index comes from the position
        /// passed to setupField in the static constructor, not from the order of these
        /// declarations.
        /// </summary>
        public static FieldMetadata FMD_PHASE_NAME;
        public static FieldMetadata FMD_USES_CHECKLISTS;
        public static FieldMetadata FMD_USES_NCR;
        public static FieldMetadata FMD_USES_COR;
        public static FieldMetadata FMD_USES_DWN;
        public static FieldMetadata FMD_IS_MINOR_CHECKPOINT;
        public static FieldMetadata FMD_IS_MAJOR_CHECKPOINT;
        public static FieldMetadata FMD_IS_PARALLEL;
        public static FieldMetadata FMD_ORDINAL;
        public static FieldMetadata FMD_RESPONSIBLE_GROUP;
        public static FieldMetadata FMD_INSTANCE_ID;
        public static FieldMetadata FMD_MODIFIED_BY;
        public static FieldMetadata FMD_MODIFIED_DATE;
        /// <summary>
        /// Fixed string values kept with this record type. Nothing in this class reads or writes
        /// them.
        /// </summary>
        public const string RESPONSIBLE_GROUP_DB_Super = "DB_Super";
        public const string RESPONSIBLE_GROUP_DB_AandE = "DB_AandE";
        public const string RESPONSIBLE_GROUP_DB_QC = "DB_QC";
        public const string RESPONSIBLE_GROUP_Intel_QC = "Intel_QC";
        public const string RESPONSIBLE_GROUP_Intel_CSO = "Intel_CSO";
        public const string RESPONSIBLE_GROUP_3rd_Party = "3rd_Party";
        public const string VALIDATOR_NAME_AllPredecessorPhasesComplete = "AllPredecessorPhasesComplete";
        public const string VALIDATOR_NAME_AllChecklistsClosed = "AllChecklistsClosed";
        public const string VALIDATOR_NAME_AllIssuesClosed = "AllIssuesClosed";

        public static void RegisterWithRecordFactory()
        {
        }

        /// <summary>
        /// After initFields, the instance id field gets a newly generated GUID, so each record
        /// built this way starts with its own id. Create relies on this constructor too, and then
        /// overwrites that id if the source record has a field at that index.
        /// </summary>
        public IntelCxItemPhaseConfigurationRecord() : base()
        {
            base.initFields();
            SetField(FMD_INSTANCE_ID, new Field.Builder() { ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid()) });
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
        /// Returns null when the incoming TypeId, converted to a System.Guid, differs from
        /// RecordMetadataId. Otherwise fields are copied purely by position: source field i is
        /// written to index i. The source must therefore use the same index layout that the static
        /// constructor assigns.
        /// </summary>
        public override PelteFen.Record Create(Record r)
        {
            IntelCxItemPhaseConfigurationRecord record = new IntelCxItemPhaseConfigurationRecord();
            if (lanravan.Guid.Convert(r.TypeId) != RecordMetadataId)
            {
                return null;
            }

            // Only r.FieldCount fields are copied. For example, a source with 10 fields fills
            // indices 0 to 9, and index 10 (FMD_INSTANCE_ID) keeps the GUID the constructor
            // generated.
            for (int i = 0; i < r.FieldCount; i++)
            {
                Field f = r.GetField(i);
                record.setField(i, Field.CreateBuilder(f));
            }

            return record;
        }

        /// <summary>
        /// The order of the setupField calls fixes the field indices. fieldIndex counts 0, 1, 2 and
        /// so on, so FMD_PHASE_NAME is 0, FMD_ORDINAL 8, FMD_RESPONSIBLE_GROUP 9, FMD_INSTANCE_ID
        /// 10, FMD_MODIFIED_BY 11 and FMD_MODIFIED_DATE 12. Inserting or moving a call shifts every
        /// later index, which changes what Create's positional copy puts where.
        /// </summary>
        static IntelCxItemPhaseConfigurationRecord()
        {
            RecordMetadata.Builder rmd = RecordMetadata.CreateBuilder();
            rmd.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmd.RecordTypeName = "Cx Item Phase Configuration";

            int fieldIndex = 0;

            FMD_PHASE_NAME = setupField(RecordMetadataId, fieldIndex++, "FMD_PHASE_NAME", "Phase",
                FieldMetadata.Types.FieldValueStorageType.SHORT_STRING);
            rmd.AddFieldMetadata(FMD_PHASE_NAME);

            FMD_USES_CHECKLISTS = setupField(RecordMetadataId, fieldIndex++, "FMD_USES_CHECKLISTS", "Uses Checklists",
                FieldMetadata.Types.FieldValueStorageType.BOOL);
            rmd.AddFieldMetadata(FMD_USES_CHECKLISTS);

            FMD_USES_NCR = setupField(RecordMetadataId, fieldIndex++, "FMD_USES_NCR", "Uses NCR",
                FieldMetadata.Types.FieldValueStorageType.BOOL);
            rmd.AddFieldMetadata(FMD_USES_NCR);

            FMD_USES_COR = setupField(RecordMetadataId, fieldIndex++, "FMD_USES_COR", "Uses COR",
                FieldMetadata.Types.FieldValueStorageType.BOOL);
            rmd.AddFieldMetadata(FMD_USES_COR);

            FMD_USES_DWN = setupField(RecordMetadataId, fieldIndex++, "FMD_USES_DWN", "Uses DWN",
                FieldMetadata.Types.FieldValueStorageType.BOOL);
            rmd.AddFieldMetadata(FMD_USES_DWN);

            FMD_IS_MINOR_CHECKPOINT = setupField(RecordMetadataId, fieldIndex++, "FMD_IS_MINOR_CHECKPOINT", "Is Minor Checkpoint",
                FieldMetadata.Types.FieldValueStorageType.BOOL);
            rmd.AddFieldMetadata(FMD_IS_MINOR_CHECKPOINT);

            FMD_IS_MAJOR_CHECKPOINT = setupField(RecordMetadataId, fieldIndex++, "FMD_IS_MAJOR_CHECKPOINT", "Is Major Checkpoint",
                FieldMetadata.Types.FieldValueStorageType.BOOL);
            rmd.AddFieldMetadata(FMD_IS_MAJOR_CHECKPOINT);

            FMD_IS_PARALLEL = setupField(RecordMetadataId, fieldIndex++, "FMD_IS_PARALLEL", "Is Parallel",
                FieldMetadata.Types.FieldValueStorageType.BOOL);
            rmd.AddFieldMetadata(FMD_IS_PARALLEL);

            FMD_ORDINAL = setupField(RecordMetadataId, fieldIndex++, "FMD_ORDINAL", "Ordinal",
                FieldMetadata.Types.FieldValueStorageType.INT);
            rmd.AddFieldMetadata(FMD_ORDINAL);

            FMD_RESPONSIBLE_GROUP = setupField(RecordMetadataId, fieldIndex++, "FMD_RESPONSIBLE_GROUP", "Responsible Group",
                FieldMetadata.Types.FieldValueStorageType.SHORT_STRING);
            rmd.AddFieldMetadata(FMD_RESPONSIBLE_GROUP);

            FMD_INSTANCE_ID = setupField(RecordMetadataId, fieldIndex++, "FMD_INSTANCE_ID", "Instance Id",
                FieldMetadata.Types.FieldValueStorageType.GUID);
            rmd.AddFieldMetadata(FMD_INSTANCE_ID);

            FMD_MODIFIED_BY = setupField(RecordMetadataId, fieldIndex++, "FMD_MODIFIED_BY", "Modified By",
                FieldMetadata.Types.FieldValueStorageType.GUID);
            rmd.AddFieldMetadata(FMD_MODIFIED_BY);

            FMD_MODIFIED_DATE = setupField(RecordMetadataId, fieldIndex++, "FMD_MODIFIED_DATE", "Modified Date",
                FieldMetadata.Types.FieldValueStorageType.TIMESTAMPLIKE);
            rmd.AddFieldMetadata(FMD_MODIFIED_DATE);

            // Tells the metadata which indices hold the instance id, the modifying user and the
            // modification time: here 10, 11 and 12.
            rmd.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            rmd.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
            rmd.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);

            // UI descriptors use their own counter, fieldUiIndex. It advances only for fields
            // whose storage type is not VOID, so a VOID field leaves no gap and every later field
            // moves down one UI slot.
            RecordUIDescriptor.Builder ruiBuilder = RecordUIDescriptor.CreateBuilder();
            int fieldUiIndex = 0;
            FieldUIDescriptor.Builder fuiBuilder = null;

            if (FMD_PHASE_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_PHASE_NAME);
                // The configuration columns from FMD_PHASE_NAME through FMD_RESPONSIBLE_GROUP are
                // marked editable. The three bookkeeping fields after them are read-only.
                fuiBuilder.ReadOnly = false;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_USES_CHECKLISTS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_USES_CHECKLISTS);
                fuiBuilder.ReadOnly = false;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_USES_NCR.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_USES_NCR);
                fuiBuilder.ReadOnly = false;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_USES_COR.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_USES_COR);
                fuiBuilder.ReadOnly = false;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_USES_DWN.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_USES_DWN);
                fuiBuilder.ReadOnly = false;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_IS_MINOR_CHECKPOINT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_IS_MINOR_CHECKPOINT);
                fuiBuilder.ReadOnly = false;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_IS_MAJOR_CHECKPOINT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_IS_MAJOR_CHECKPOINT);
                fuiBuilder.ReadOnly = false;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_IS_PARALLEL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_IS_PARALLEL);
                fuiBuilder.ReadOnly = false;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_ORDINAL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_ORDINAL);
                fuiBuilder.ReadOnly = false;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_RESPONSIBLE_GROUP.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_RESPONSIBLE_GROUP);
                fuiBuilder.ReadOnly = false;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_INSTANCE_ID);
                fuiBuilder.ReadOnly = true;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_MODIFIED_BY);
                fuiBuilder.ReadOnly = true;
                // The stored value is a GUID. The UI is told to turn it into a name through the
                // GUID-to-name service, treating it as a USER.
                fuiBuilder.UseGuidToNameService = true;
                fuiBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.USER;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_MODIFIED_DATE);
                fuiBuilder.ReadOnly = true;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            // Built before the table info and before rmd.Build, so the frozen metadata includes it
            // as DefaultRuid.
            DefaultRUID = ruiBuilder.Build();
            rmd.DefaultRuid = DefaultRUID;

            RecordTableInfo.Builder rtiBuilder = RecordTableInfo.CreateBuilder();
            // Any table info already on the metadata builder is merged in and extended rather than
            // replaced.
            if (rmd.HasRecordTableInfo)
            {
                rtiBuilder.MergeFrom(rmd.RecordTableInfo);
            }
            rtiBuilder.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.CxItemPhaseConfiguration;
            // Rows are keyed by the instance id column (index 10). By default they are ordered by
            // FMD_ORDINAL ascending, so configurations with ordinals 3, 1, 2 come back as 1, 2, 3.
            rtiBuilder.AddPrimaryKey(FMD_INSTANCE_ID.Index);
            ResultOrder.Builder roBuilder = ResultOrder.CreateBuilder();
            roBuilder.Column = FMD_ORDINAL;
            roBuilder.Order = ResultOrder.Types.Order.ASCENDING;
            rtiBuilder.AddDefaultResultOrder(roBuilder);
            rtiBuilder.AddGroupName("Intel");
            rtiBuilder.AddGroupName("Commissioning");
            rmd.SetRecordTableInfo(rtiBuilder);

            // Freezes the builder. From here on, one metadata object is shared by every instance.
            RecordMetadata = rmd.Build();

            // This must stay the last step. The instance constructor reads FMD_INSTANCE_ID, which
            // is still null until it is assigned above. The key matches the TypeId check that
            // Create performs on records it converts.
            PelteFen.Record.recordFactoryRepository[RecordMetadataId] = new IntelCxItemPhaseConfigurationRecord();
        }
    }
}
