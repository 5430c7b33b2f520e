/*
 * Defines a record type for project roles with eight typed fields: instance id, role category,
 * role name, assignment type, assigned team, assigned person, last updater and last update time.
 * The static constructor builds the type's metadata in a fixed order. It first creates the field
 * descriptors in initializeRecordMetadata, which fill the static FMD_* fields. Next it creates UI
 * descriptors and table info, which read those fields. It then freezes the metadata and registers
 * a prototype instance with RecordFactory. Each property reads or replaces one field through
 * GetField and SetField, converting between System types and the lanravan value types.
 */
namespace PelteFen.ObjectProperty
{
	using System;
    using System.Linq;
	using System.Text;

	using log4net;
	using lanravan;

	using Guid = System.Guid;
	using DateTime = System.DateTime;

	public class ProjectRoleRecord : Record
	{
		/// <summary>
		/// Fixed identifier for this record type, set in the static constructor and used both as
		/// the metadata Id and as the RecordFactory registration key.
		/// </summary>
		public static readonly Guid RecordMetadataId;
		/// <summary>
		/// Built once by the static constructor; the parameterless constructor passes it to the
		/// base class, so it must be assigned before any ordinary instance is created.
		/// </summary>
		public static readonly lanravan.RecordMetadata RecordMetadata;

		#region Field Metadata and Accessors
		/// <summary>
		/// Assigned only inside initializeRecordMetadata; the UI descriptor, table info and
		/// property accessors all dereference these, so they are usable only after the static
		/// constructor has run.
		/// </summary>
		public static lanravan.FieldMetadata FMD_INSTANCE_ID; // Guid
		public static lanravan.FieldMetadata FMD_ROLE_CATEGORY; // string
		public static lanravan.FieldMetadata FMD_ROLE_NAME; // string
		public static lanravan.FieldMetadata FMD_ASSIGNMENT_TYPE; // string
		public static lanravan.FieldMetadata FMD_ASSIGNED_TEAM; // Guid
		public static lanravan.FieldMetadata FMD_ASSIGNED_PERSON; // Guid
		public static lanravan.FieldMetadata FMD_LAST_UPDATED_BY; // Guid
		public static lanravan.FieldMetadata FMD_LAST_UPDATED_DATE; // Timestamp

		/// <summary>
		/// Each accessor below follows one pattern: the getter returns null when the stored field
		/// lacks a value of the expected kind. The setter always replaces the field with a fresh
		/// builder, left empty for null, so assigning null clears the value rather than leaving the
		/// old one.
		/// </summary>
		public Guid? InstanceId
		{
			get
			{
				Field.Builder field = GetField(FMD_INSTANCE_ID);
				if (field.HasValueGuid)
					return lanravan.Guid.Convert(field.ValueGuid);
				return null;
			}
			set
			{
				Field.Builder field = new Field.Builder();
				// The nullable is unwrapped only after HasValue is checked, so a null assignment
				// stores an empty field instead of throwing.
				if (value.HasValue) field.SetValueGuid(lanravan.Guid.Convert((Guid) value));
				SetField (FMD_INSTANCE_ID, field);
			}
		}

		public string RoleCategory
		{
			get
			{
				Field.Builder field = GetField(FMD_ROLE_CATEGORY);
				if (field.HasValueString)
					return field.ValueString;
				return null;
			}
			set
			{
				Field.Builder field = new Field.Builder();
				// Empty strings are stored as values; only null produces an empty field.
				if (value != null) field.SetValueString(value);
				SetField (FMD_ROLE_CATEGORY, field);
			}
		}

		public string RoleName
		{
			get
			{
				Field.Builder field = GetField(FMD_ROLE_NAME);
				if (field.HasValueString)
					return field.ValueString;
				return null;
			}
			set
			{
				Field.Builder field = new Field.Builder();
				if (value != null) field.SetValueString(value);
				SetField (FMD_ROLE_NAME, field);
			}
		}

		public string AssignmentType
		{
			get
			{
				Field.Builder field = GetField(FMD_ASSIGNMENT_TYPE);
				if (field.HasValueString)
					return field.ValueString;
				return null;
			}
			set
			{
				Field.Builder field = new Field.Builder();
				if (value != null) field.SetValueString(value);
				SetField (FMD_ASSIGNMENT_TYPE, field);
			}
		}

		public Guid? AssignedTeam
		{
			get
			{
				Field.Builder field = GetField(FMD_ASSIGNED_TEAM);
				if (field.HasValueGuid)
					return lanravan.Guid.Convert(field.ValueGuid);
				return null;
			}
			set
			{
				Field.Builder field = new Field.Builder();
				if (value.HasValue) field.SetValueGuid(lanravan.Guid.Convert((Guid) value));
				SetField (FMD_ASSIGNED_TEAM, field);
			}
		}

		public Guid? AssignedPerson
		{
			get
			{
				Field.Builder field = GetField(FMD_ASSIGNED_PERSON);
				if (field.HasValueGuid)
					return lanravan.Guid.Convert(field.ValueGuid);
				return null;
			}
			set
			{
				Field.Builder field = new Field.Builder();
				if (value.HasValue) field.SetValueGuid(lanravan.Guid.Convert((Guid) value));
				SetField (FMD_ASSIGNED_PERSON, field);
			}
		}

		public Guid? UpdatedBy
		{
			get
			{
				Field.Builder field = GetField(FMD_LAST_UPDATED_BY);
				if (field.HasValueGuid)
					return lanravan.Guid.Convert(field.ValueGuid);
				return null;
			}
			set
			{
				Field.Builder field = new Field.Builder();
				if (value.HasValue) field.SetValueGuid(lanravan.Guid.Convert((Guid) value));
				SetField (FMD_LAST_UPDATED_BY, field);
			}
		}

		/// <summary>
		/// Read and written as a Timestamp field through lanravan.DateTime.Convert, unlike the
		/// Guid-backed fields above.
		/// </summary>
		public DateTime? LastModified
		{
			get
			{
				Field.Builder field = GetField(FMD_LAST_UPDATED_DATE);
				if (field.HasValueTimestamp)
					return lanravan.DateTime.Convert(field.ValueTimestamp);
				return null;
			}
			set
			{
				Field.Builder field = new Field.Builder();
				if (value.HasValue) field.SetValueTimestamp(lanravan.DateTime.Convert((DateTime) value));
				SetField (FMD_LAST_UPDATED_DATE, field);
			}
		}

		// Constructor methods

		public ProjectRoleRecord(): this(ProjectRoleRecord.RecordMetadata)
		{
		}

		/// <summary>
		/// After initFields, a new random instance id is always written. Records made here or
		/// through NewInstance therefore never share an id, and that includes the prototype
		/// registered by the static constructor.
		/// </summary>
		public ProjectRoleRecord(lanravan.RecordMetadata rmd) : base(rmd)
		{
			initFields();
			Field.Builder InstanceId = Field.CreateBuilder();
			InstanceId.ValueGuid =  lanravan.Guid.Convert(System.Guid.NewGuid ());
			SetField(ProjectRoleRecord.FMD_INSTANCE_ID, InstanceId);
		}

		/// <summary>
		/// Lets RecordFactory create fresh records from the registered prototype. Each one gets its
		/// own new instance id from the constructor.
		/// </summary>
		internal override Record NewInstance(lanravan.RecordMetadata rmd)
		{
			return new ProjectRoleRecord (rmd);
		}
		#endregion

		#region initialize Metadata

		/// <summary>
		/// Starts numbering at the builder's current list count, so positions follow any entries
		/// already present. With an empty builder the eight fields get positions 0 through 7 in
		/// declaration order; if three already existed, they would get 3 through 10.
		/// </summary>
		protected static void initializeRecordMetadata (RecordMetadata.Builder rmdBuilder)
		{
			int fieldOffset = rmdBuilder.FieldMetadataList.Count;

			FMD_INSTANCE_ID = setupField (typeof(ProjectRoleRecord).Name, fieldOffset++, "FMD_INSTANCE_ID", "Instance Id",
				FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata (FMD_INSTANCE_ID);

			FMD_ROLE_CATEGORY = setupField (typeof(ProjectRoleRecord).Name, fieldOffset++, "FMD_ROLE_CATEGORY", "Role Category",
				FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata (FMD_ROLE_CATEGORY);

			FMD_ROLE_NAME = setupField (typeof(ProjectRoleRecord).Name, fieldOffset++, "FMD_ROLE_NAME", "Role Name",
				FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata (FMD_ROLE_NAME);

			FMD_ASSIGNMENT_TYPE = setupField (typeof(ProjectRoleRecord).Name, fieldOffset++, "FMD_ASSIGNMENT_TYPE", "Assignment Type",
				FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata (FMD_ASSIGNMENT_TYPE);

			FMD_ASSIGNED_TEAM = setupField (typeof(ProjectRoleRecord).Name, fieldOffset++, "FMD_ASSIGNED_TEAM", "Assigned Team",
				FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata (FMD_ASSIGNED_TEAM);

			FMD_ASSIGNED_PERSON = setupField (typeof(ProjectRoleRecord).Name, fieldOffset++, "FMD_ASSIGNED_PERSON", "Assigned Person",
				FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata (FMD_ASSIGNED_PERSON);

			FMD_LAST_UPDATED_BY = setupField (typeof(ProjectRoleRecord).Name, fieldOffset++, "FMD_LAST_UPDATED_BY", "Updated By",
				FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata (FMD_LAST_UPDATED_BY);

			FMD_LAST_UPDATED_DATE = setupField (typeof(ProjectRoleRecord).Name, fieldOffset++, "FMD_LAST_UPDATED_DATE", "Updated Date",
				FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
			rmdBuilder.AddFieldMetadata (FMD_LAST_UPDATED_DATE);

			// Marks which fields hold the record's identity, last modifier and last modification
			// time, by the Index values that setupField gave the descriptors.
			rmdBuilder.SetFieldIndexInstanceId (ProjectRoleRecord.FMD_INSTANCE_ID.Index);
			rmdBuilder.SetFieldIndexModifiedByUserId (ProjectRoleRecord.FMD_LAST_UPDATED_BY.Index);
			rmdBuilder.SetFieldIndexModifiedTimestamp (ProjectRoleRecord.FMD_LAST_UPDATED_DATE.Index);
		}

		/// <summary>
		/// Adds one UI descriptor per field in the same order as the metadata, skipping any field
		/// stored as RECORD. None of the eight fields here uses RECORD storage, so all of them get
		/// descriptors.
		/// </summary>
		protected static void initializeDefaultRuid (RecordUIDescriptor.Builder ruidBuilder)
		{
			int fieldOffset = ruidBuilder.FieldUiDescriptorList.Count;

			FieldUIDescriptor.Builder field = null;

			if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				field = setupFieldUIDescriptor (typeof(ProjectRoleRecord).Name, fieldOffset++, FMD_INSTANCE_ID);
				// The instance id is generated in the constructor, so it is shown but not
				// editable.
				field.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(field);
			}

			if (FMD_ROLE_CATEGORY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				field = setupFieldUIDescriptor (typeof(ProjectRoleRecord).Name, fieldOffset++, FMD_ROLE_CATEGORY);
				field.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(field);
			}

			if (FMD_ROLE_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				field = setupFieldUIDescriptor (typeof(ProjectRoleRecord).Name, fieldOffset++, FMD_ROLE_NAME);
				field.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(field);
			}

			if (FMD_ASSIGNMENT_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				field = setupFieldUIDescriptor (typeof(ProjectRoleRecord).Name, fieldOffset++, FMD_ASSIGNMENT_TYPE);
				field.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(field);
			}

			if (FMD_ASSIGNED_TEAM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				field = setupFieldUIDescriptor (typeof(ProjectRoleRecord).Name, fieldOffset++, FMD_ASSIGNED_TEAM);
				field.ReadOnly = false;
				// Team and person Guids are shown through the Guid-to-name service. The subtype
				// tells it whether to resolve a team id or a user id.
				field.UseGuidToNameService = true;
				field.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
				ruidBuilder.AddFieldUiDescriptor(field);
			}

			if (FMD_ASSIGNED_PERSON.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				field = setupFieldUIDescriptor (typeof(ProjectRoleRecord).Name, fieldOffset++, FMD_ASSIGNED_PERSON);
				field.ReadOnly = false;
				field.UseGuidToNameService = true;
				field.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor(field);
			}

			if (FMD_LAST_UPDATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				field = setupFieldUIDescriptor (typeof(ProjectRoleRecord).Name, fieldOffset++, FMD_LAST_UPDATED_BY);
				// The last-updater and last-updated-date fields are the ones registered as
				// modification tracking in initializeRecordMetadata, so they are read-only in the
				// UI.
				field.ReadOnly = true;
				field.UseGuidToNameService = true;
				field.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor(field);
			}

			if (FMD_LAST_UPDATED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				field = setupFieldUIDescriptor (typeof(ProjectRoleRecord).Name, fieldOffset++, FMD_LAST_UPDATED_DATE);
				field.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(field);
			}
		}

		/// <summary>
		/// Uses the instance id as the primary key and sorts lists by category and then name, both
		/// ascending. For example, a General/Owner row comes before an Inspections/LeadIoR row, and
		/// within General the row named DBGC comes before Owner. The type is also tagged with the
		/// "admin" and "config" group names.
		/// </summary>
		protected static void initializeRecordTableInfo (RecordTableInfo.Builder rti)
		{
			rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.PROJECT_ROLE_LIST;
			rti.AddPrimaryKey(ProjectRoleRecord.FMD_INSTANCE_ID.Index);
			ResultOrder.Builder rob = ResultOrder.CreateBuilder();
			rob.Column = ProjectRoleRecord.FMD_ROLE_CATEGORY;
			rob.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(rob);
			ResultOrder.Builder rob0 = ResultOrder.CreateBuilder();
			rob0.Column = ProjectRoleRecord.FMD_ROLE_NAME;
			rob0.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(rob0);
			rti.AddGroupName("admin");
			rti.AddGroupName("config");
		}

		#endregion

		#region Static constructor

		/// <summary>
		/// The order matters here. RecordMetadata must exist before the prototype is built, because
		/// the prototype's constructor receives it, and initializeRecordMetadata must run before
		/// the UI and table setup, which read the FMD_* fields it assigns.
		/// </summary>
		static ProjectRoleRecord(){
		
			RecordMetadataId = new Guid("{1c1ba746-de56-4637-bb9e-2811ffd54831}");

			RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
			rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
			rmdBuilder.RecordTypeName = "Project Role";

			initializeRecordMetadata(rmdBuilder);

			RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
			initializeDefaultRuid(ruidBuilder);
			// The UI descriptor is built and attached before the metadata itself is built, so it
			// is part of the frozen RecordMetadata.
			rmdBuilder.DefaultRuid = ruidBuilder.Build();

			RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
			initializeRecordTableInfo(rti);
			// The table-info builder is handed over unbuilt; SetRecordTableInfo receives the
			// builder itself.
			rmdBuilder.SetRecordTableInfo(rti);

			RecordMetadata = rmdBuilder.Build();
			// Registers the type id, its metadata and a prototype instance so RecordFactory can
			// create records of this type by id.
			RecordFactory.RegisterStatic (ProjectRoleRecord.RecordMetadataId, ProjectRoleRecord.RecordMetadata, new ProjectRoleRecord(RecordMetadata));
		}

		/// <summary>
		/// Calling any static member forces the static constructor to run first, so calling this
		/// empty method is enough to make the type register itself.
		/// </summary>
		public static void RegisterWithRecordFactory(){}

		#endregion

		/// <summary>
		/// Concatenation turns null properties into empty text, so unset fields print as "Name = "
		/// with nothing after the equals sign.
		/// </summary>
		public override string DebugString()
		{
			return "RMD: Project Role\n" +
				"\tInstanceId = " + InstanceId + "\n" +
				"\tRoleCategory = " + RoleCategory + "\n" +
				"\tRoleName = " + RoleName + "\n" +
				"\tAssignmentType = " + AssignmentType + "\n" +
				"\tAssignedTeam = " + AssignedTeam + "\n" +
				"\tAssignedPerson = " + AssignedPerson + "\n" +
				"\tUpdatedBy = " + UpdatedBy + "\n" +
				"\tLastModified = " + LastModified + "\n" +

				"\n";
		}

		// Constants:
		public const string ASSIGNMENT_TYPE_Team = "Team";
		/// <summary>
		/// The string values that the AssignmentType, RoleCategory and RoleName properties are
		/// expected to hold. The setters accept any string, so these values are not enforced here.
		/// </summary>
		public const string ASSIGNMENT_TYPE_Person = "Person";
		public const string ROLE_CATEGORY_General = "General";
		public const string ROLE_CATEGORY_Inspections = "Inspections";
		public const string ROLE_CATEGORY_Commissioning = "Commissioning";
		public const string ROLE_CATEGORY_Other = "Other";
		/// <summary>
		/// Role names grouped by the category they belong to, matched by prefix: GENERAL,
		/// INSPECTIONS and OTHER. No role-name constants are listed for Commissioning.
		/// </summary>
		public const string ROLE_GENERAL_Project_Admin = "Project Admin";
		public const string ROLE_GENERAL_DBGC = "DBGC";
		public const string ROLE_GENERAL_Owner = "Owner";
		public const string ROLE_GENERAL_Office_Employee = "Office Employee";
		public const string ROLE_GENERAL_Field_Employee = "Field Employee";
		public const string ROLE_INSPECTIONS_QCCompany = "QCCompany";
		public const string ROLE_INSPECTIONS_QCAdmin = "QCAdmin";
		public const string ROLE_INSPECTIONS_QCManager = "QCManager";
		public const string ROLE_INSPECTIONS_IoRCompany = "IoRCompany";
		public const string ROLE_INSPECTIONS_LeadIoR = "LeadIoR";
		/// <summary>
		/// These OTHER roles name people or teams by relationship, such as requestor, assignee or
		/// current user, rather than fixed project positions.
		/// </summary>
		public const string ROLE_OTHER_Undesignated = "Undesignated";
		public const string ROLE_OTHER_Subcontractor = "Subcontractor";
		public const string ROLE_OTHER_Subcontractor_Contact = "Subcontractor Contact";
		public const string ROLE_OTHER_Original_Requestor = "Original Requestor";
		public const string ROLE_OTHER_Original_Requestor_Team = "Original Requestor Team";
		public const string ROLE_OTHER_Current_Assignee_Team = "Current Assignee Team";
		public const string ROLE_OTHER_Current_Assignee = "Current Assignee";
		public const string ROLE_OTHER_Cx_Item_Assignee_Team = "Cx Item Assignee Team";
		public const string ROLE_OTHER_Cx_Item_Assignee = "Cx Item Assignee";
		public const string ROLE_OTHER_Cx_Item_Phase_Assignee_Team = "Cx Item Phase Assignee Team";
		public const string ROLE_OTHER_Cx_Item_Phase_Assignee = "Cx Item Phase Assignee";
		public const string ROLE_OTHER_Responsible_Owner = "Responsible Owner";
        public const string ROLE_OTHER_Current_User = "Current User";
        public const string ROLE_OTHER_Current_User_Team = "Current User Team";
    }
}
