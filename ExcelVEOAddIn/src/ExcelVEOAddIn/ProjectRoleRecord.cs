/*
 * Describes a "Project Role" record type and registers it with the PelteFen record framework. The
 * static constructor runs once, before any instance exists, and builds the shared metadata. That
 * metadata has eight fields at positions 0 to 7, a UI descriptor that sets column order, read-only
 * flags and GUID name lookup, and table info with a primary key, a default sort and group names.
 * It ends by storing a prototype instance in recordFactoryRepository under RecordMetadataId. Each
 * new instance gets a fresh instance-id GUID, and Create turns an incoming lanravan.Record of the
 * same type id into a new instance by copying its fields by position.
 */
using System;
using Google.ProtocolBuffers;
using lanravan;
using PelteFen;
using Guid = System.Guid;
using Record = PelteFen.Record;

namespace ExcelVEOAddIn
{
    public class ProjectRoleRecord : Record
    {
        /// <summary>
        /// This type id is written into the metadata and is the key in recordFactoryRepository.
        /// Create compares an incoming record's TypeId against it, so records carrying any other id
        /// are rejected with null.
        /// </summary>
        public static readonly Guid RecordMetadataId = new Guid("{1c1ba746-de56-4637-bb9e-2811ffd54831}");
        /// <summary>
        /// Built once at the end of the static constructor; every instance returns this same object
        /// from GetRecordMetadata.
        /// </summary>
        public static readonly RecordMetadata RecordMetadata;
        private static readonly RecordUIDescriptor DefaultRUID;

        /// <summary>
        /// Field descriptors filled in by the static constructor. They are public static fields, so
        /// every instance and every caller shares the same descriptor objects.
        /// </summary>
        public static FieldMetadata FMD_INSTANCE_ID;
        public static FieldMetadata FMD_ROLE_CATEGORY;
        public static FieldMetadata FMD_ROLE_NAME;
        public static FieldMetadata FMD_ASSIGNMENT_TYPE;
        public static FieldMetadata FMD_ASSIGNED_TEAM;
        public static FieldMetadata FMD_ASSIGNED_PERSON;
        public static FieldMetadata FMD_LAST_UPDATED_BY;
        public static FieldMetadata FMD_LAST_UPDATED_DATE;

        /// <summary>
        /// String values for the role's assignment type. The record has a separate GUID field for a
        /// team and one for a person, and the UI resolves them as a project team and as user info.
        /// </summary>
        public const string ASSIGNMENT_TYPE_Team = "Team";
        public const string ASSIGNMENT_TYPE_Person = "Person";

        /// <summary>
        /// Category strings. Together with the role names below, they are the two keys of the
        /// default table sort.
        /// </summary>
        public const string ROLE_CATEGORY_General = "General";
        public const string ROLE_CATEGORY_Inspections = "Inspections";
        public const string ROLE_CATEGORY_Issues = "Issues";
        public const string ROLE_CATEGORY_Commissioning = "Commissioning";
        public const string ROLE_CATEGORY_Other = "Other";


        /// <summary>
        /// Role-name strings, grouped by category in their constant names. Nothing in this class
        /// checks that a stored role name belongs to the stored category.
        /// </summary>
        public const string ROLE_GENERAL_ProjectAdmin = "ProjectAdmin";

        public const string ROLE_INSPECTIONS_QCCompany = "QCCompany";
        public const string ROLE_INSPECTIONS_QCAdmin = "QCAdmin";
        public const string ROLE_INSPECTIONS_QCManager = "QCManager";
        public const string ROLE_INSPECTIONS_IoRCompany = "IoRCompany";
        public const string ROLE_INSPECTIONS_LeadIoR = "LeadIoR";

        public const string ROLE_ISSUES_TEAM_DBGC = "DBGC";
        public const string ROLE_ISSUES_TEAM_Owner = "Owner";
        public const string ROLE_ISSUES_TEAM_Subcontractor = "Subcontractor";
        public const string ROLE_ISSUES_INDIVIDUAL_OfficeEmployee = "OfficeEmployee";
        public const string ROLE_ISSUES_INDIVIDUAL_FieldEmployee = "FieldEmployee";

        /// <summary>
        /// The body is empty. Calling any static member runs the static constructor first, and that
        /// constructor is where the prototype is actually registered.
        /// </summary>
        public static void RegisterWithRecordFactory()
        {
        }

        /// <summary>
        /// The constructor runs after the static constructor, so FMD_INSTANCE_ID is already set.
        /// initFields is called before the id is written. Each instance, including the prototype
        /// registered by the static constructor, gets its own random GUID.
        /// </summary>
        public ProjectRoleRecord()
        {
            initFields();
            Field.Builder field = Field.CreateBuilder();
            // NewGuid yields a System.Guid, which is converted to the lanravan form that the Field
            // builder stores.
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
            // A fresh instance, already holding a new GUID, is built before the type check. If the
            // type ids do not match, that instance is dropped and null is returned, so callers
            // must handle null.
            ProjectRoleRecord newRecord = new ProjectRoleRecord();
            if (lanravan.Guid.Convert(r.TypeId) != RecordMetadataId)
            {
                return null;
            }

            // Fields are copied by position, not by name, so the source must use this type's
            // layout. With eight source fields, positions 0 to 7 map to instance id through
            // last-updated date, and position 0 replaces the GUID the constructor made. Any
            // positions the source lacks keep what the constructor set.
            for (int i = 0; i < r.FieldCount; i++)
            {
                Field field = r.GetField(i);
                // this is a copy of it, via create builder
                newRecord.setField(i, lanravan.Field.CreateBuilder(field));
            }

            return newRecord;
        }
        static ProjectRoleRecord()
        {
            // Order matters here: field descriptors come first, then the UI descriptor built from
            // them, then table info, then Build. Only after all that is the prototype created,
            // because its constructor reads FMD_INSTANCE_ID.
            RecordMetadata.Builder metadata = RecordMetadata.CreateBuilder();
            metadata.Id = lanravan.Guid.Convert(RecordMetadataId);
            metadata.RecordTypeName = "Project Role";

            // Each setupField call takes the current count and then increments it, so positions
            // follow call order: instance id 0, category 1, name 2, assignment type 3, team 4,
            // person 5, updated by 6, updated date 7. Inserting a call in the middle shifts every
            // later position, and Create's copy by index depends on those positions.
            int fieldCount = 0;

            FMD_INSTANCE_ID = Record.setupField(RecordMetadataId, fieldCount++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.FIELD_GUID);
            metadata.AddFieldMetadata(FMD_INSTANCE_ID);
            FMD_ROLE_CATEGORY = Record.setupField(RecordMetadataId, fieldCount++, "FMD_ROLE_CATEGORY", "Role Category", FieldMetadata.Types.FieldValueStorageType.FIELD_STRING);
            metadata.AddFieldMetadata(FMD_ROLE_CATEGORY);
            FMD_ROLE_NAME = Record.setupField(RecordMetadataId, fieldCount++, "FMD_ROLE_NAME", "Role Name", FieldMetadata.Types.FieldValueStorageType.FIELD_STRING);
            metadata.AddFieldMetadata(FMD_ROLE_NAME);
            FMD_ASSIGNMENT_TYPE = Record.setupField(RecordMetadataId, fieldCount++, "FMD_ASSIGNMENT_TYPE", "Assignment Type", FieldMetadata.Types.FieldValueStorageType.FIELD_STRING);
            metadata.AddFieldMetadata(FMD_ASSIGNMENT_TYPE);
            FMD_ASSIGNED_TEAM = Record.setupField(RecordMetadataId, fieldCount++, "FMD_ASSIGNED_TEAM", "Assigned Team", FieldMetadata.Types.FieldValueStorageType.FIELD_GUID);
            metadata.AddFieldMetadata(FMD_ASSIGNED_TEAM);
            FMD_ASSIGNED_PERSON = Record.setupField(RecordMetadataId, fieldCount++, "FMD_ASSIGNED_PERSON", "Assigned Person", FieldMetadata.Types.FieldValueStorageType.FIELD_GUID);
            metadata.AddFieldMetadata(FMD_ASSIGNED_PERSON);
            FMD_LAST_UPDATED_BY = Record.setupField(RecordMetadataId, fieldCount++, "FMD_LAST_UPDATED_BY", "Updated By", FieldMetadata.Types.FieldValueStorageType.FIELD_GUID);
            metadata.AddFieldMetadata(FMD_LAST_UPDATED_BY);
            FMD_LAST_UPDATED_DATE = Record.setupField(RecordMetadataId, fieldCount++, "FMD_LAST_UPDATED_DATE", "Updated Date", FieldMetadata.Types.FieldValueStorageType.FIELD_TIME_DATE);
            metadata.AddFieldMetadata(FMD_LAST_UPDATED_DATE);

            // These calls tell the metadata which fields hold the instance id, the modifying user
            // and the modified time.
            metadata.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            metadata.SetFieldIndexModifiedByUserId(FMD_LAST_UPDATED_BY.Index);
            metadata.SetFieldIndexModifiedTimestamp(FMD_LAST_UPDATED_DATE.Index);

            RecordUIDescriptor.Builder ruid = RecordUIDescriptor.CreateBuilder();

            // UI positions are counted separately and advance only when a descriptor is added. A
            // field whose storage type is FIELD_NULL is therefore skipped without leaving a gap in
            // the positions.
            int ruidFieldCount = 0;
            FieldUIDescriptor.Builder fudbuilder = null;

            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FIELD_NULL)
            {
                fudbuilder = Record.setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_INSTANCE_ID);
                fudbuilder.ReadOnly = true; // Very useful for referring to an instance
                ruid.AddFieldUiDescriptor(fudbuilder);
            }


            if (FMD_ROLE_CATEGORY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FIELD_NULL)
            {
                fudbuilder = Record.setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_ROLE_CATEGORY);
                fudbuilder.ReadOnly = false;
                ruid.AddFieldUiDescriptor(fudbuilder);
            }
            if (FMD_ROLE_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FIELD_NULL)
            {
                fudbuilder = Record.setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_ROLE_NAME);
                fudbuilder.ReadOnly = false;
                ruid.AddFieldUiDescriptor(fudbuilder);
            }
            if (FMD_ASSIGNMENT_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FIELD_NULL)
            {
                fudbuilder = Record.setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_ASSIGNMENT_TYPE);
                fudbuilder.ReadOnly = false;
                ruid.AddFieldUiDescriptor(fudbuilder);
            }
            if (FMD_ASSIGNED_TEAM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FIELD_NULL)
            {
                // The team GUID is editable and is shown through the GUID-to-name service as a
                // project team rather than as a raw id.
                fudbuilder = Record.setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_ASSIGNED_TEAM);
                fudbuilder.ReadOnly = false;
                fudbuilder.UseGuidToNameService = true;
                fudbuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_PROJECT_TEAM;
                ruid.AddFieldUiDescriptor(fudbuilder);
            }
            if (FMD_ASSIGNED_PERSON.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FIELD_NULL)
            {
                // The person GUID is resolved as user info, the same lookup used for the
                // updated-by field below.
                fudbuilder = Record.setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_ASSIGNED_PERSON);
                fudbuilder.ReadOnly = false;
                fudbuilder.UseGuidToNameService = true;
                fudbuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_USER_INFO;
                ruid.AddFieldUiDescriptor(fudbuilder);
            }
            if (FMD_LAST_UPDATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.FIELD_NULL)
            {
                // The audit fields, updated-by and updated-date, are read-only in the UI.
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

            // The built descriptor is kept for GetDefaultRUID and is also attached to the metadata
            // as its default.
            DefaultRUID = ruid.Build();

            metadata.DefaultRuid = DefaultRUID;

            RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();

            // The merge keeps any table info already on the metadata builder, so the settings
            // below add to it instead of replacing it.
            if (metadata.HasRecordTableInfo)
            {
                rti.MergeFrom(metadata.RecordTableInfo);
            }
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.GEN22_PROJECT_ROLES_VIEW;
            // The instance id is the primary key. The default sort is ascending by role category,
            // then ascending by role name.
            rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
            ResultOrder.Builder roRC = ResultOrder.CreateBuilder();
            roRC.Column = FMD_ROLE_CATEGORY;
            roRC.Order = ResultOrder.Types.Order.ORDER_ASC;
            rti.AddDefaultResultOrder(roRC);
            ResultOrder.Builder roRN = ResultOrder.CreateBuilder();
            roRN.Column = FMD_ROLE_NAME;
            roRN.Order = ResultOrder.Types.Order.ORDER_ASC;
            rti.AddDefaultResultOrder(roRN);

            // Places this table in the "admin" and "config" groups.
            rti.AddGroupName("admin");
            rti.AddGroupName("config");

            metadata.SetRecordTableInfo(rti);

            RecordMetadata = metadata.Build();

            // The prototype is keyed by the type id. Its Create method is what turns an incoming
            // lanravan.Record of this type into a ProjectRoleRecord.
            recordFactoryRepository[RecordMetadataId] = new ProjectRoleRecord();
        }
    }
}
