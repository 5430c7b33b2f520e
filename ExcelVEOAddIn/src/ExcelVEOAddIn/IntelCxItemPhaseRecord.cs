/*
 * Describes the record type named "Cx Item Phase" and registers it. Each record carries a parent
 * instance id, and default listings are sorted by that parent id and then by ordinal. The static
 * constructor runs once: it sets up 13 field definitions at indices 0 to 12, builds the default UI
 * descriptor and table info, and freezes them into RecordMetadata. It then stores an instance in
 * the shared factory repository under RecordMetadataId. New instances get a random instance id.
 * Create turns a generic record with a matching type id into this type by copying its fields by
 * position.
 */
#define OPTIONAL_FIELD_NEW_RECORD
#define OPTIONAL_FIELD_EXISTING_RECORD
#define POPULATE_DEFAULT_VALUE

using System;
using lanravan;
namespace ExcelVEOAddIn
{
    public class IntelCxItemPhaseRecord : PelteFen.Record
    {
        /// <summary>
        /// Fixed type id with three uses. Create checks incoming records' TypeId against it. The
        /// static constructor uses it as the metadata Id and as the key for the factory repository
        /// entry.
        /// </summary>
        public static readonly System.Guid RecordMetadataId = new System.Guid("4056cd44-9a42-43c0-85ee-1e69a53d5332");
        /// <summary>
        /// Assigned once, at the end of the static constructor, and returned to every instance by
        /// GetRecordMetadata.
        /// </summary>
        public static readonly RecordMetadata RecordMetadata;
        /// <summary>
        /// Built before RecordMetadata is frozen, because the metadata also stores it as
        /// DefaultRuid.
        /// </summary>
        private static readonly RecordUIDescriptor DefaultRUID;
        /// <summary>
        /// Each FMD_ field holds one column's metadata. Its index is the position passed to
        /// setupField in the static constructor, not its place among these declarations.
        /// </summary>
        public static FieldMetadata FMD_PHASE_NAME;
        public static FieldMetadata FMD_STATUS;
        public static FieldMetadata FMD_SCHEDULED_DATE_BASELINE;
        public static FieldMetadata FMD_SCHEDULED_DATE_FORECAST;
        public static FieldMetadata FMD_RESPONSIBLE_TEAM;
        public static FieldMetadata FMD_RESPONSIBLE_PERSON;
        public static FieldMetadata FMD_SIGNEE_TEAM_NAME;
        public static FieldMetadata FMD_SIGNEE_USER_NAME;
        public static FieldMetadata FMD_ORDINAL;
        public static FieldMetadata FMD_INSTANCE_ID;
        public static FieldMetadata FMD_PARENT_INSTANCE_ID;
        public static FieldMetadata FMD_MODIFIED_BY;
        public static FieldMetadata FMD_MODIFIED_DATE;
        /// <summary>
        /// Fixed string values kept with this record type. Nothing in this class reads or writes
        /// them.
        /// </summary>
        public const string PHASE_STATUS_NotStarted = "NotStarted";
        public const string PHASE_STATUS_InProgress = "InProgress";
        public const string PHASE_STATUS_Complete = "Complete";
        public const string WORKFLOW_CONTEXT_UpdatePhaseStatus = "UpdatePhaseStatus";
        public const string WORKFLOW_CONTEXT_MajorCheckpoint = "MajorCheckpoint";
        public const string WORKFLOW_CONTEXT_MinorCheckpoint = "MinorCheckpoint";

        public static void RegisterWithRecordFactory()
        {
        }

        /// <summary>
        /// After initFields, the instance id field gets a newly generated GUID, so every record
        /// built here starts with its own id. Create also goes through this constructor, and then
        /// overwrites that id if the source record has a field at index 9.
        /// </summary>
        public IntelCxItemPhaseRecord() : base()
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
        /// RecordMetadataId. Otherwise field i of the source is written to index i. The source must
        /// therefore follow the index layout fixed in the static constructor, or values land in the
        /// wrong columns.
        /// </summary>
        public override PelteFen.Record Create(Record r)
        {
            IntelCxItemPhaseRecord record = new IntelCxItemPhaseRecord();
            if (lanravan.Guid.Convert(r.TypeId) != RecordMetadataId)
            {
                return null;
            }

            // Only r.FieldCount fields are copied. For example, a source with 9 fields fills
            // indices 0 to 8. Index 9 (FMD_INSTANCE_ID) then keeps the constructor's fresh GUID,
            // and index 10 (FMD_PARENT_INSTANCE_ID) keeps whatever initFields left.
            for (int i = 0; i < r.FieldCount; i++)
            {
                Field f = r.GetField(i);
                record.setField(i, Field.CreateBuilder(f));
            }

            return record;
        }

        /// <summary>
        /// The order of the setupField calls fixes the indices, because fieldIndex counts up from
        /// 0. FMD_PHASE_NAME is 0, FMD_STATUS 1, FMD_RESPONSIBLE_TEAM 4, FMD_RESPONSIBLE_PERSON 5,
        /// FMD_ORDINAL 8, FMD_INSTANCE_ID 9, FMD_PARENT_INSTANCE_ID 10, FMD_MODIFIED_BY 11 and
        /// FMD_MODIFIED_DATE 12. Adding or moving a call shifts every later index and changes the
        /// mapping Create's positional copy depends on.
        /// </summary>
        static IntelCxItemPhaseRecord()
        {
            RecordMetadata.Builder rmd = RecordMetadata.CreateBuilder();
            rmd.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmd.RecordTypeName = "Cx Item Phase";

            int fieldIndex = 0;

            FMD_PHASE_NAME = setupField(RecordMetadataId, fieldIndex++, "FMD_PHASE_NAME", "Phase",
                FieldMetadata.Types.FieldValueStorageType.SHORT_STRING);
            rmd.AddFieldMetadata(FMD_PHASE_NAME);

            FMD_STATUS = setupField(RecordMetadataId, fieldIndex++, "FMD_STATUS", "Status",
                FieldMetadata.Types.FieldValueStorageType.SHORT_STRING);
            rmd.AddFieldMetadata(FMD_STATUS);

            FMD_SCHEDULED_DATE_BASELINE = setupField(RecordMetadataId, fieldIndex++, "FMD_SCHEDULED_DATE_BASELINE", "Baseline Date",
                FieldMetadata.Types.FieldValueStorageType.TIMESTAMPLIKE);
            rmd.AddFieldMetadata(FMD_SCHEDULED_DATE_BASELINE);

            FMD_SCHEDULED_DATE_FORECAST = setupField(RecordMetadataId, fieldIndex++, "FMD_SCHEDULED_DATE_FORECAST", "Forecast Date",
                FieldMetadata.Types.FieldValueStorageType.TIMESTAMPLIKE);
            rmd.AddFieldMetadata(FMD_SCHEDULED_DATE_FORECAST);

            FMD_RESPONSIBLE_TEAM = setupField(RecordMetadataId, fieldIndex++, "FMD_RESPONSIBLE_TEAM", "Responsible Team",
                FieldMetadata.Types.FieldValueStorageType.GUID);
            rmd.AddFieldMetadata(FMD_RESPONSIBLE_TEAM);

            FMD_RESPONSIBLE_PERSON = setupField(RecordMetadataId, fieldIndex++, "FMD_RESPONSIBLE_PERSON", "Responsible Person",
                FieldMetadata.Types.FieldValueStorageType.GUID);
            rmd.AddFieldMetadata(FMD_RESPONSIBLE_PERSON);

            FMD_SIGNEE_TEAM_NAME = setupField(RecordMetadataId, fieldIndex++, "FMD_SIGNEE_TEAM_NAME", "Signee Team Name",
                FieldMetadata.Types.FieldValueStorageType.SHORT_STRING);
            rmd.AddFieldMetadata(FMD_SIGNEE_TEAM_NAME);

            FMD_SIGNEE_USER_NAME = setupField(RecordMetadataId, fieldIndex++, "FMD_SIGNEE_USER_NAME", "Signee User Name",
                FieldMetadata.Types.FieldValueStorageType.SHORT_STRING);
            rmd.AddFieldMetadata(FMD_SIGNEE_USER_NAME);

            FMD_ORDINAL = setupField(RecordMetadataId, fieldIndex++, "FMD_ORDINAL", "Ordinal",
                FieldMetadata.Types.FieldValueStorageType.INT);
            rmd.AddFieldMetadata(FMD_ORDINAL);

            FMD_INSTANCE_ID = setupField(RecordMetadataId, fieldIndex++, "FMD_INSTANCE_ID", "Instance Id",
                FieldMetadata.Types.FieldValueStorageType.GUID);
            rmd.AddFieldMetadata(FMD_INSTANCE_ID);

            FMD_PARENT_INSTANCE_ID = setupField(RecordMetadataId, fieldIndex++, "FMD_PARENT_INSTANCE_ID", "Parent Instance Id",
                FieldMetadata.Types.FieldValueStorageType.GUID);
            rmd.AddFieldMetadata(FMD_PARENT_INSTANCE_ID);

            FMD_MODIFIED_BY = setupField(RecordMetadataId, fieldIndex++, "FMD_MODIFIED_BY", "Modified By",
                FieldMetadata.Types.FieldValueStorageType.GUID);
            rmd.AddFieldMetadata(FMD_MODIFIED_BY);

            FMD_MODIFIED_DATE = setupField(RecordMetadataId, fieldIndex++, "FMD_MODIFIED_DATE", "Modified Date",
                FieldMetadata.Types.FieldValueStorageType.TIMESTAMPLIKE);
            rmd.AddFieldMetadata(FMD_MODIFIED_DATE);

            // Tells the metadata which indices hold the instance id, the modifying user and the
            // modification time: here 9, 11 and 12. The parent instance id at 10 is not one of
            // them.
            rmd.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            rmd.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
            rmd.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);

            // UI descriptors have their own counter, fieldUiIndex. It advances only when a field's
            // storage type is not VOID, so a VOID field is left out and every later field takes
            // the previous UI slot.
            RecordUIDescriptor.Builder ruiBuilder = RecordUIDescriptor.CreateBuilder();
            int fieldUiIndex = 0;
            FieldUIDescriptor.Builder fuiBuilder = null;

            if (FMD_PHASE_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_PHASE_NAME);
                // Phase name through ordinal are marked editable. The instance id, parent instance
                // id and the two modification fields below are read-only.
                fuiBuilder.ReadOnly = false;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_STATUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_STATUS);
                fuiBuilder.ReadOnly = false;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_SCHEDULED_DATE_BASELINE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_SCHEDULED_DATE_BASELINE);
                fuiBuilder.ReadOnly = false;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_SCHEDULED_DATE_FORECAST.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_SCHEDULED_DATE_FORECAST);
                fuiBuilder.ReadOnly = false;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_RESPONSIBLE_TEAM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_RESPONSIBLE_TEAM);
                fuiBuilder.ReadOnly = false;
                // The team is stored as a GUID and shown as a name through the GUID-to-name
                // service, typed as a USERGROUP. The person field that follows is typed as a USER
                // instead.
                fuiBuilder.UseGuidToNameService = true;
                fuiBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.USERGROUP;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_RESPONSIBLE_PERSON.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_RESPONSIBLE_PERSON);
                fuiBuilder.ReadOnly = false;
                fuiBuilder.UseGuidToNameService = true;
                fuiBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.USER;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_SIGNEE_TEAM_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_SIGNEE_TEAM_NAME);
                fuiBuilder.ReadOnly = false;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_SIGNEE_USER_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_SIGNEE_USER_NAME);
                fuiBuilder.ReadOnly = false;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_ORDINAL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_ORDINAL);
                fuiBuilder.ReadOnly = false;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_INSTANCE_ID);
                fuiBuilder.ReadOnly = true;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_PARENT_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_PARENT_INSTANCE_ID);
                // Read-only in the UI. The parent link is not edited through this descriptor, even
                // though the default ordering groups rows by it.
                fuiBuilder.ReadOnly = true;
                ruiBuilder.AddFieldUiDescriptor(fuiBuilder);
            }

            if (FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.VOID)
            {
                fuiBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldUiIndex++, FMD_MODIFIED_BY);
                fuiBuilder.ReadOnly = true;
                // The modifying user's GUID is shown as a name through the GUID-to-name service,
                // typed as a USER.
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

            // Built before the table info and before rmd.Build, so the frozen metadata carries it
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
            rtiBuilder.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.CxItemPhase;
            // Rows are keyed by the instance id column, index 9.
            rtiBuilder.AddPrimaryKey(FMD_INSTANCE_ID.Index);
            ResultOrder.Builder roBuilder = ResultOrder.CreateBuilder();
            // Two sort keys are added in order: parent instance id first, then ordinal, both
            // ascending. Rows (parent A, ordinal 2), (parent B, ordinal 1) and (parent A, ordinal
            // 1) therefore come back as A1, A2, B1, with each parent's phases kept together in
            // ordinal order.
            roBuilder.Column = FMD_PARENT_INSTANCE_ID;
            roBuilder.Order = ResultOrder.Types.Order.ASCENDING;
            rtiBuilder.AddDefaultResultOrder(roBuilder);
            // A new builder is needed here. Reusing the first one would change the sort key that
            // was already added.
            roBuilder = ResultOrder.CreateBuilder();
            roBuilder.Column = FMD_ORDINAL;
            roBuilder.Order = ResultOrder.Types.Order.ASCENDING;
            rtiBuilder.AddDefaultResultOrder(roBuilder);
            rtiBuilder.AddGroupName("Intel");
            rtiBuilder.AddGroupName("Commissioning");
            rmd.SetRecordTableInfo(rtiBuilder);

            // Freezes the builder. From here on, one metadata object is shared by every instance.
            RecordMetadata = rmd.Build();

            // This must stay the last step. The instance constructor reads FMD_INSTANCE_ID, which
            // is still null until it is assigned above. The repository key is the same
            // RecordMetadataId that Create checks incoming records against.
            PelteFen.Record.recordFactoryRepository[RecordMetadataId] = new IntelCxItemPhaseRecord();
        }
    }
}
