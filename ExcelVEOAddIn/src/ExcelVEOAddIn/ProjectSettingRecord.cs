/*
 * Describes a "Project Setting" record type, a category, name and value triple with audit fields,
 * and registers it with the PelteFen record framework. The static constructor runs once and lays
 * out six fields at positions 0 to 5. It builds a UI descriptor with read-only instance-id and
 * audit columns and table info sorted by category then name, then stores a prototype in
 * recordFactoryRepository under RecordMetadataId. Each new instance gets a fresh instance-id GUID,
 * and Create copies an incoming lanravan.Record of the same type id into a new instance by field
 * position.
 */
using System;
using Google.ProtocolBuffers;
using lanravan;
using PelteFen;
using Guid = System.Guid;
using Record = PelteFen.Record;

namespace ExcelVEOAddIn
{
    public class ProjectSettingRecord : Record
    {
        /// <summary>
        /// This type id goes into the metadata and is the factory key. Create rejects any incoming
        /// record whose TypeId differs from it.
        /// </summary>
        public static readonly Guid RecordMetadataId = new Guid("{148433e7-dfd2-470e-84b6-309b80de5414}");
        public static readonly RecordMetadata RecordMetadata;
        private static readonly RecordUIDescriptor DefaultRUID;

        /// <summary>
        /// Field descriptors set by the static constructor and shared by all instances.
        /// </summary>
        public static FieldMetadata FMD_INSTANCE_ID;
        public static FieldMetadata FMD_SETTING_CATEGORY;
        public static FieldMetadata FMD_SETTING_NAME;
        public static FieldMetadata FMD_SETTING_VALUE;
        public static FieldMetadata FMD_LAST_UPDATED_BY;
        public static FieldMetadata FMD_LAST_UPDATED_DATE;

        /// <summary>
        /// Category strings, the first key of the default sort.
        /// </summary>
        public const string SETTING_CATEGORY_General = "General";
        public const string SETTING_CATEGORY_MobileServices = "MobileServices";
        public const string SETTING_CATEGORY_Site = "Site";
        public const string SETTING_CATEGORY_SiteExtents = "SiteExtents";
        public const string SETTING_CATEGORY_Inspections = "Inspections";
        public const string SETTING_CATEGORY_Excel = "Excel";
        public const string SETTING_CATEGORY_Other = "Other";
        public const string SETTING_CATEGORY_Issues = "Issues";
        public const string SETTING_CATEGORY_Checklists = "Checklists";
        /// <summary>
        /// Setting-name strings. The same name string, "UserAssignmentRequired", appears under the
        /// Inspections, Issues and Checklists categories, so a name alone does not pick one setting
        /// and the category is needed too. The site-extents names cover a minimum and a maximum for
        /// each of X, Y and Z.
        /// </summary>
        public const string SETTING_NAME_SITE_Latitude = "Latitude";
        public const string SETTING_NAME_SITE_Longitude = "Longitude";
        public const string SETTING_NAME_SITE_EXTENTS_MinX = "MinX";
        public const string SETTING_NAME_SITE_EXTENTS_MinY = "MinY";
        public const string SETTING_NAME_SITE_EXTENTS_MinZ = "MinZ";
        public const string SETTING_NAME_SITE_EXTENTS_MaxX = "MaxX";
        public const string SETTING_NAME_SITE_EXTENTS_MaxY = "MaxY";
        public const string SETTING_NAME_SITE_EXTENTS_MaxZ = "MaxZ";
        public const string SETTING_NAME_INSPECTIONS_NoteTextForPassedInspections = "NoteTextForPassedInspections";
        public const string SETTING_NAME_INSPECTIONS_UserAssignmentRequired = "UserAssignmentRequired";
        public const string SETTING_NAME_MOBILE_SERVICES_AssetsEnabled = "AssetsEnabled";
        public const string SETTING_NAME_MOBILE_SERVICES_IssuesEnabled = "IssuesEnabled";
        public const string SETTING_NAME_MOBILE_SERVICES_ChecklistsEnabled = "ChecklistsEnabled";
        public const string SETTING_NAME_MOBILE_SERVICES_InspectionsEnabled = "InspectionsEnabled";
        public const string SETTING_NAME_MOBILE_SERVICES_DailyLogEnabled = "DailyLogEnabled";
        public const string SETTING_NAME_MOBILE_SERVICES_ArchiveLibraryEnabled = "ArchiveLibraryEnabled";
        public const string SETTING_NAME_MOBILE_SERVICES_IntelCxEnabled = "IntelCxEnabled";
        public const string SETTING_NAME_EXCEL_ReportsEnabled = "ReportsEnabled";
        public const string SETTING_NAME_ISSUES_UserAssignmentRequired = "UserAssignmentRequired";
        public const string SETTING_NAME_CHECKLISTS_UserAssignmentRequired = "UserAssignmentRequired";


        /// <summary>
        /// The body is empty. Calling it still runs the static constructor first, and that
        /// constructor performs the factory registration.
        /// </summary>
        public static void RegisterWithRecordFactory()
        {
        }

        /// <summary>
        /// The constructor runs only after the static constructor has set FMD_INSTANCE_ID. Each
        /// instance, the registered prototype included, receives its own random GUID after
        /// initFields.
        /// </summary>
        public ProjectSettingRecord()
        {
            initFields();
            Field.Builder field = Field.CreateBuilder();
            // The System.Guid from NewGuid is converted to the lanravan representation the Field
            // builder holds.
            field.ValueGuid = lanravan.Guid.Convert(Guid.NewGuid());
            SetField(FMD_INSTANCE_ID, field);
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
            // The new instance is created before the type check. On a type-id mismatch it is
            // discarded and null is returned, so callers must check for null.
            ProjectSettingRecord newRecord = new ProjectSettingRecord();
            if (lanravan.Guid.Convert(r.TypeId) != RecordMetadataId)
            {
                return null;
            }

            // Copying goes by index, so the source's field order must match this type's layout.
            // For a six-field source, index 0 (instance id) overwrites the constructor's GUID, and
            // indexes 1 to 5 fill category, name, value, updated by and updated date.
            for (int i = 0; i < r.FieldCount; i++)
            {
                Field field = r.GetField(i);
                // this is a copy of it, via create builder
                newRecord.setField(i, lanravan.Field.CreateBuilder(field));
            }

            return newRecord;
        }
        static ProjectSettingRecord()
        {
            // Descriptors must be created before the UI descriptor and table info that refer to
            // them. The prototype must be created last, because its constructor reads
            // FMD_INSTANCE_ID.
            RecordMetadata.Builder metadata = RecordMetadata.CreateBuilder();
            metadata.Id = lanravan.Guid.Convert(RecordMetadataId);
            metadata.RecordTypeName = "Project Setting";

            // Each setupField call uses the current count and then increments it, giving instance
            // id 0, category 1, name 2, value 3, updated by 4, updated date 5. Reordering or
            // inserting calls changes these positions, and Create's copy by index relies on them.
            int fieldCount = 0;

            FMD_INSTANCE_ID = Record.setupField(RecordMetadataId, fieldCount++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.FIELD_GUID);
            metadata.AddFieldMetadata(FMD_INSTANCE_ID);
            FMD_SETTING_CATEGORY = Record.setupField(RecordMetadataId, fieldCount++, "FMD_SETTING_CATEGORY", "Category", FieldMetadata.Types.FieldValueStorageType.FIELD_STRING);
            metadata.AddFieldMetadata(FMD_SETTING_CATEGORY);
            FMD_SETTING_NAME = Record.setupField(RecordMetadataId, fieldCount++, "FMD_SETTING_NAME", "Setting Name", FieldMetadata.Types.FieldValueStorageType.FIELD_STRING);
            metadata.AddFieldMetadata(FMD_SETTING_NAME);
            FMD_SETTING_VALUE = Record.setupField(RecordMetadataId, fieldCount++, "FMD_SETTING_VALUE", "Setting Value", FieldMetadata.Types.FieldValueStorageType.FIELD_STRING);
            metadata.AddFieldMetadata(FMD_SETTING_VALUE);
            FMD_LAST_UPDATED_BY = Record.setupField(RecordMetadataId, fieldCount++, "FMD_LAST_UPDATED_BY", "Updated By", FieldMetadata.Types.FieldValueStorageType.FIELD_GUID);
            metadata.AddFieldMetadata(FMD_LAST_UPDATED_BY);
            FMD_LAST_UPDATED_DATE = Record.setupField(RecordMetadataId, fieldCount++, "FMD_LAST_UPDATED_DATE", "Updated Date", FieldMetadata.Types.FieldValueStorageType.FIELD_TIME_DATE);
            metadata.AddFieldMetadata(FMD_LAST_UPDATED_DATE);

            // Marks which fields carry the instance id, the modifying user id and the modification
            // timestamp.
            metadata.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            metadata.SetFieldIndexModifiedByUserId(FMD_LAST_UPDATED_BY.Index);
            metadata.SetFieldIndexModifiedTimestamp(FMD_LAST_UPDATED_DATE.Index);

            RecordUIDescriptor.Builder ruid = RecordUIDescriptor.CreateBuilder();

            // This count advances only when a descriptor is actually added, so UI positions stay
            // contiguous even if a field with storage type FIELD_NULL is skipped.
            int ruidFieldCount = 0;
            FieldUIDescriptor.Builder fudbuilder = null;

            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FIELD_NULL)
            {
                fudbuilder = Record.setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_INSTANCE_ID);
                fudbuilder.ReadOnly = true; // Very useful for referring to an instance
                ruid.AddFieldUiDescriptor(fudbuilder);
            }


            if (FMD_SETTING_CATEGORY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FIELD_NULL)
            {
                // Category, name and value are the editable columns. The setting value is stored
                // as a string whatever it represents.
                fudbuilder = Record.setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_SETTING_CATEGORY);
                fudbuilder.ReadOnly = false;
                ruid.AddFieldUiDescriptor(fudbuilder);
            }
            if (FMD_SETTING_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FIELD_NULL)
            {
                fudbuilder = Record.setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_SETTING_NAME);
                fudbuilder.ReadOnly = false;
                ruid.AddFieldUiDescriptor(fudbuilder);
            }
            if (FMD_SETTING_VALUE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FIELD_NULL)
            {
                fudbuilder = Record.setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_SETTING_VALUE);
                fudbuilder.ReadOnly = false;
                ruid.AddFieldUiDescriptor(fudbuilder);
            }
            if (FMD_LAST_UPDATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FIELD_NULL)
            {
                // Updated-by is read-only and its GUID is shown as a user name through the
                // GUID-to-name service. Updated-date below is also read-only.
                fudbuilder = Record.setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_LAST_UPDATED_BY);
                fudbuilder.ReadOnly = true;
                fudbuilder.UseGuidToNameService = true;
                fudbuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_USER_INFO;
                ruid.AddFieldUiDescriptor(fudbuilder);
            }
            if (FMD_LAST_UPDATED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FIELD_NULL)
            {
                fudbuilder = Record.setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_LAST_UPDATED_DATE);
                fudbuilder.ReadOnly = true;
                ruid.AddFieldUiDescriptor(fudbuilder);
            }

            // The built descriptor is kept for GetDefaultRUID and is also set as the metadata's
            // default.
            DefaultRUID = ruid.Build();

            metadata.DefaultRuid = DefaultRUID;

            RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();

            // Merging first keeps any table info already on the builder, so the hint, key, sort
            // and groups below are added to it rather than replacing it.
            if (metadata.HasRecordTableInfo)
            {
                rti.MergeFrom(metadata.RecordTableInfo);
            }
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.GEN22_PROJECT_SETTING_VIEW;
            // The instance id is the primary key. Rows sort ascending by category, then by setting
            // name, which keeps same-named settings from different categories apart.
            rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
            ResultOrder.Builder roRC = ResultOrder.CreateBuilder();
            roRC.Column = FMD_SETTING_CATEGORY;
            roRC.Order = ResultOrder.Types.Order.ORDER_ASC;
            rti.AddDefaultResultOrder(roRC);
            ResultOrder.Builder roRN = ResultOrder.CreateBuilder();
            roRN.Column = FMD_SETTING_NAME;
            roRN.Order = ResultOrder.Types.Order.ORDER_ASC;
            rti.AddDefaultResultOrder(roRN);

            // Places this table in the "admin" and "config" groups.
            rti.AddGroupName("admin");
            rti.AddGroupName("config");

            metadata.SetRecordTableInfo(rti);

            RecordMetadata = metadata.Build();

            // Registers a prototype keyed by the type id; its Create method builds
            // ProjectSettingRecord instances from incoming records of this type.
            recordFactoryRepository[RecordMetadataId] = new ProjectSettingRecord();
        }
    }
}
