/*
 * Defines a record type for a project role definition, holding an instance id, a role name, a role
 * type and who last modified it and when. The static constructor builds one shared RecordMetadata,
 * in this order: field metadata, then a default UI descriptor, then table info. It then registers
 * the type with RecordFactory under the name "role", together with a prototype instance. Every
 * property reads and writes through GetField and SetField, keyed by the static FieldMetadata
 * handles, so those handles must be set before any instance touches a field. Each constructed
 * instance gets a fresh random instance id.
 */
using System;
using System.Text;

using lanravan;

namespace PelteFen.ObjectProperty
{
    public class ProjectRoleDefinitionRecord : Record
    {
        /// <summary>
        /// Fixed id for this record type; the static constructor copies it into the metadata and
        /// uses it as the RecordFactory registration key.
        /// </summary>
        public static readonly System.Guid RecordMetadataId = new System.Guid("{c830f963-9c1f-42bc-b3b5-c7c5c8028be2}");
        public static readonly RecordMetadata RecordMetadata;

        /// <summary>
        /// Values meant for RoleType; nothing in this class checks RoleType against them.
        /// </summary>
        public const String
            ROLE_TYPE_assigned = "assigned",
            ROLE_TYPE_stateful = "stateful",
            ROLE_TYPE_special = "special";

        /// <summary>
        /// Role names grouped by role type, as the inline comments mark; RoleName accepts any
        /// string, not only these.
        /// </summary>
        public const String
                    // assigned roles
            ASSIGNED_ROLE_Project_Admin = "Project Admin",
            ASSIGNED_ROLE_DBGC = "DBGC",
            ASSIGNED_ROLE_Owner = "Owner",
            ASSIGNED_ROLE_Office_Employee = "Office Employee",
            ASSIGNED_ROLE_Field_Employee = "Field Employee",
            ASSIGNED_ROLE_QCCompany = "QCCompany",
            ASSIGNED_ROLE_QCAdmin = "QCAdmin",
            ASSIGNED_ROLE_QCManager = "QCManager",
            ASSIGNED_ROLE_IoRCompany = "IoRCompany",
            ASSIGNED_ROLE_LeadIoR = "LeadIoR",
            ASSIGNED_ROLE_Beta_Tester = "Beta Tester",
                    // stateful roles
            STATEFUL_ROLE_Subcontractor = "Subcontractor",
            STATEFUL_ROLE_Subcontractor_Contact = "Subcontractor Contact",
            STATEFUL_ROLE_Original_Requestor = "Original Requestor",
            STATEFUL_ROLE_Original_Requestor_Team = "Original Requestor Team",
            STATEFUL_ROLE_Current_Assignee_Team = "Current Assignee Team",
            STATEFUL_ROLE_Current_Assignee = "Current Assignee",
            STATEFUL_ROLE_Cx_Item_Assignee_Team = "Cx Item Assignee Team",
            STATEFUL_ROLE_Cx_Item_Assignee = "Cx Item Assignee",
            STATEFUL_ROLE_Cx_Item_Phase_Assignee_Team = "Cx Item Phase Assignee Team",
            STATEFUL_ROLE_Cx_Item_Phase_Assignee = "Cx Item Phase Assignee",
            STATEFUL_ROLE_Responsible_Owner = "Responsible Owner",
                    // special roles
            SPECIAL_ROLE_Wildcard = "Wildcard",
            SPECIAL_ROLE_Undesignated = "Undesignated",
            SPECIAL_ROLE_Current_User = "Current User",
            SPECIAL_ROLE_Current_User_Team = "Current User Team";

        // Static and instance interface to Record:

        public new static void RegisterWithRecordFactory() { }    // dummy method to trigger registration of this class

        /// <summary>
        /// Handles stay null until the static constructor assigns them; every property below
        /// depends on them.
        /// </summary>
        public static FieldMetadata FMD_INSTANCE_ID;
        // Project Role Definition instance identifier
        public System.Guid? InstanceId
        {
            // An unset field reads as null rather than an empty Guid; the value is converted from
            // the library Guid form to System.Guid.
            get { Field.Builder f = GetField(FMD_INSTANCE_ID); return (f.HasValueGuid ? lanravan.Guid.Convert(f.ValueGuid) : (System.Guid?)null); }
            // Assigning null stores a builder with no value, which clears the field instead of
            // keeping the old one.
            set { Field.Builder f = new Field.Builder(); if (value.HasValue) f.SetValueGuid(lanravan.Guid.Convert(value.Value)); SetField(FMD_INSTANCE_ID, f); }
        }
        public static FieldMetadata FMD_ROLE_NAME;
        // Role name
        public String RoleName
        {
            // Returns null when the field has no string value, so callers must tell null apart
            // from an empty role name.
            get { Field.Builder f = GetField(FMD_ROLE_NAME); return (f.HasValueString ? f.ValueString : null); }
            set { Field.Builder f = new Field.Builder(); if (value != null) f.SetValueString(value); SetField(FMD_ROLE_NAME, f); }
        }
        public static FieldMetadata FMD_ROLE_TYPE;
        // Role type
        public String RoleType
        {
            get { Field.Builder f = GetField(FMD_ROLE_TYPE); return (f.HasValueString ? f.ValueString : null); }
            set { Field.Builder f = new Field.Builder(); if (value != null) f.SetValueString(value); SetField(FMD_ROLE_TYPE, f); }
        }
        public static FieldMetadata FMD_MODIFIED_BY;
        // Modified by who
        // Field Metadata Tags: ModifiedByUserId
        public System.Guid? ModifiedBy
        {
            // Read-only in the default UI; it is linked to the modified-by-user index in the
            // metadata.
            get { Field.Builder f = GetField(FMD_MODIFIED_BY); return (f.HasValueGuid ? lanravan.Guid.Convert(f.ValueGuid) : (System.Guid?)null); }
            set { Field.Builder f = new Field.Builder(); if (value.HasValue) f.SetValueGuid(lanravan.Guid.Convert(value.Value)); SetField(FMD_MODIFIED_BY, f); }
        }
        public static FieldMetadata FMD_MODIFIED_DATE;
        // Modified date
        // Field Metadata Tags: ModifiedTimestamp
        public System.DateTime? ModifiedDate
        {
            // Timestamps are converted between the library form and System.DateTime in both
            // directions; an unset value reads as null.
            get { Field.Builder f = GetField(FMD_MODIFIED_DATE); return (f.HasValueTimestamp ? lanravan.DateTime.Convert(f.ValueTimestamp) : (System.DateTime?)null); }
            set { Field.Builder f = new Field.Builder(); if (value.HasValue) f.SetValueTimestamp(lanravan.DateTime.Convert(value.Value)); SetField(FMD_MODIFIED_DATE, f); }
        }

        /// <summary>
        /// Uses the shared metadata, which the static constructor has already built by the time
        /// this runs.
        /// </summary>
        public ProjectRoleDefinitionRecord() : this(RecordMetadata) { }

        /// <summary>
        /// initFields runs first, then the instance id is overwritten with a new GUID, so the
        /// initializer cannot reset it; the prototype and every factory-made copy each get a
        /// distinct id.
        /// </summary>
        public ProjectRoleDefinitionRecord(RecordMetadata rmd) : base(rmd)
        {
            initFields(); // instance field initializer
            // set unique values as appropriate
            Field.Builder fb;
            fb = Field.CreateBuilder();
            fb.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid()); SetField(FMD_INSTANCE_ID, fb);
        }

        /// <summary>
        /// Lets the factory build new instances from the registered prototype; each one passes
        /// through the constructor above and so gets its own id.
        /// </summary>
        internal override Record NewInstance(RecordMetadata rmd) { return new ProjectRoleDefinitionRecord(rmd); }

        protected new static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            // Indices start at the builder's current count, so these fields are appended after any
            // already present; with an empty builder they take 0 to 4, matching the hex notes.
            int iField = rmdBuilder.FieldMetadataList.Count;
            const String className = "ProjectRoleDefinitionRecord";
            FMD_INSTANCE_ID = setupField(className, iField++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);      // 0x0
            rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
            FMD_ROLE_NAME = setupField(className, iField++, "FMD_ROLE_NAME", "Role Name", FieldMetadata.Types.FieldValueStorageType.STRING, null);      // 0x1
            rmdBuilder.AddFieldMetadata(FMD_ROLE_NAME);
            FMD_ROLE_TYPE = setupField(className, iField++, "FMD_ROLE_TYPE", "Role Type", FieldMetadata.Types.FieldValueStorageType.STRING, null);      // 0x2
            rmdBuilder.AddFieldMetadata(FMD_ROLE_TYPE);
            FMD_MODIFIED_BY = setupField(className, iField++, "FMD_MODIFIED_BY", "Modified By", FieldMetadata.Types.FieldValueStorageType.GUID, null);      // 0x3
            rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);
            FMD_MODIFIED_DATE = setupField(className, iField++, "FMD_MODIFIED_DATE", "Modified Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);      // 0x4
            rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);
            // Tells the metadata which field indices act as instance id, modifier user id and
            // modification timestamp.
            rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            rmdBuilder.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
            rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);
        }

        protected new static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            // Descriptors follow the same field order; a field stored as RECORD gets none and does
            // not advance iField, which keeps descriptor indices contiguous.
            int iField = ruidBuilder.FieldUiDescriptorList.Count;
            const String className = "ProjectRoleDefinitionRecord";
            FieldUIDescriptor.Builder fduidb = null;
            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fduidb = setupFieldUIDescriptor(className, iField++, FMD_INSTANCE_ID);
                // The generated id is shown but not editable, while role name and type below are
                // editable.
                fduidb.ReadOnly = true;
                ruidBuilder.AddFieldUiDescriptor(fduidb);
            }
            if (FMD_ROLE_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fduidb = setupFieldUIDescriptor(className, iField++, FMD_ROLE_NAME);
                fduidb.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fduidb);
            }
            if (FMD_ROLE_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fduidb = setupFieldUIDescriptor(className, iField++, FMD_ROLE_TYPE);
                fduidb.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fduidb);
            }
            if (FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fduidb = setupFieldUIDescriptor(className, iField++, FMD_MODIFIED_BY);
                fduidb.ReadOnly = true;
                // The stored user GUID is shown through the GUID-to-name lookup as a user id
                // rather than as a raw GUID.
                fduidb.UseGuidToNameService = true;
                fduidb.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
                ruidBuilder.AddFieldUiDescriptor(fduidb);
            }
            if (FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fduidb = setupFieldUIDescriptor(className, iField++, FMD_MODIFIED_DATE);
                fduidb.ReadOnly = true;
                ruidBuilder.AddFieldUiDescriptor(fduidb);
            }
        }

        protected new static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            // The instance id is the primary key, and rows are listed by role name in ascending
            // order by default.
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.PROJECT_ROLE_DEFINITION_LIST;
            rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
            ResultOrder.Builder rob = ResultOrder.CreateBuilder();
            rob.Column = FMD_ROLE_NAME;
            rob.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(rob);
            // The table is tagged with both the "admin" and the "config" groups.
            rti.AddGroupName("admin");
            rti.AddGroupName("config");
        }

        /// <summary>
        /// Order matters: field metadata must exist before the UI descriptor and table info read
        /// the FMD handles, and RecordMetadata must be built before the prototype instance is
        /// created from it.
        /// </summary>
        static ProjectRoleDefinitionRecord()
        {
            RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
            rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdBuilder.RecordTypeName = "Project Role Definition";
            initializeRecordMetadata(rmdBuilder);
            RecordUIDescriptor.Builder ruidb = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(ruidb);
            rmdBuilder.DefaultRuid = ruidb.Build();
            RecordTableInfo.Builder rtib = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rtib);
            rmdBuilder.RecordTableInfo = rtib.Build();
            RecordMetadata = rmdBuilder.Build();
            // The prototype is built only after every FMD handle is set, so its constructor can
            // safely write the instance id.
            RecordFactory.RegisterStaticWithName(RecordMetadataId, RecordMetadata, new ProjectRoleDefinitionRecord(RecordMetadata), GetCanonicalName());
        }

        public static String GetCanonicalName()
        {
            // Short name paired with RecordMetadataId when the type is registered.
            return "role";
        }

        public override String DebugString()
        {
            // An unset nullable prints as an empty string and a null string concatenates as empty,
            // so missing values appear blank rather than throwing.
            String s = "";

            s += "RMD: Project Role Definition\n";
            s += "\tInstanceId = " + InstanceId.ToString() + "\n";
            s += "\tRoleName = " + RoleName + "\n";
            s += "\tRoleType = " + RoleType + "\n";
            s += "\tModifiedBy = " + ModifiedBy.ToString() + "\n";
            s += "\tModifiedDate = " + ModifiedDate.ToString() + "\n";
            s += "\n";
            return s;
        }
    }
}
