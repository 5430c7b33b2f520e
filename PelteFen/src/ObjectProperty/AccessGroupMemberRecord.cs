using System;
using lanravan;
using Guid = System.Guid;
namespace PelteFen.ObjectProperty
{
	/// <summary>
	/// Record that stores a group entity. It can be either a
	/// user or another group, which is why the record has more fields
	/// than users or groups, because it can hold user or group data.
	/// </summary>
	public class AccessGroupMemberRecord : Record
	{
		//some fields this datatype adds to the base Record type
		public static readonly Guid RecordMetadataId;
		public static readonly RecordMetadata RecordMetadata;
		public static FieldMetadata FMD_INSTANCE_ID;
		public static FieldMetadata FMD_ENTITY_ID;
		public static FieldMetadata FMD_ENTITY_NAME;
		public static FieldMetadata FMD_ENTITY_TYPE;
		public static FieldMetadata FMD_FIRM_ID;
		public static FieldMetadata FMD_ADDRESS;
		public static FieldMetadata FMD_EMAIL;
		public static FieldMetadata FMD_FIRST_NAME;
		public static FieldMetadata FMD_LAST_NAME;
		public static FieldMetadata FMD_JOB_TITLE;
		public static FieldMetadata FMD_MOBILE_PHONE_NUMBER;
		public static FieldMetadata FMD_WORK_PHONE_NUMBER;
		public const String GROUP_MEMBER_TYPE_User = "User";
		public const String GROUP_MEMBER_TYPE_Group = "Group";

		/// <summary>
		/// Method to register this type of record in the RecordFactory
		/// </summary>
		public static void RegisterWithRecordFactory ()
		{
			//noop-- all registration happens in the static initializer
		}

		/// <summary>
		/// Gets or sets the instance id.
		/// </summary>
		/// <value>The instance id.</value>
		public Nullable<Guid> InstanceId { 
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null)
					fb.SetValueGuid(lanravan.Guid.Convert((Guid)value));
				base.SetField(FMD_INSTANCE_ID, fb);
			}
			get {
				Field.Builder fb = base.GetField(FMD_INSTANCE_ID);
				if (fb.HasValueGuid == false) {
					return null;
				} else {
					return lanravan.Guid.Convert(fb.ValueGuid);
				}
			}
		}

		/// <summary>
		/// Gets or sets the entity id.
		/// </summary>
		/// <value>The entity id.</value>
		public Nullable<Guid> EntityId { 
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null)
					fb.SetValueGuid(lanravan.Guid.Convert((Guid)value));
				base.SetField(FMD_ENTITY_ID, fb);
			}
			get {
				Field.Builder fb = base.GetField(FMD_ENTITY_ID);
				if (fb.HasValueGuid == false) {
					return null;
				} else {
					return lanravan.Guid.Convert(fb.ValueGuid);
				}
			}
		}

		/// <summary>
		/// Gets or sets the name of the entity.
		/// </summary>
		/// <value>The name of the entity.</value>
		public String EntityName { 
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null)
					fb.SetValueString(value);
				base.SetField(FMD_ENTITY_NAME, fb);
			}
			get {
				Field.Builder fb = base.GetField(FMD_ENTITY_NAME);
				if (fb.HasValueString == false) {
					return null;
				} else {
					return fb.ValueString;
				}
			}
		}

		/// <summary>
		/// Gets or sets the type of the entity.
		/// </summary>
		/// <value>The type of the entity.</value>
		public String EntityType { 
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null)
					fb.SetValueString(value);
				base.SetField(FMD_ENTITY_TYPE, fb);
			}
			get {
				Field.Builder fb = base.GetField(FMD_ENTITY_TYPE);
				if (fb.HasValueString == false) {
					return null;
				} else {
					return fb.ValueString;
				}
			}
		}

		/// <summary>
		/// Gets or sets the firm id.
		/// </summary>
		/// <value>The firm id.</value>
		public Nullable<Guid> FirmId { 
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null)
					fb.SetValueGuid(lanravan.Guid.Convert((Guid)value));
				base.SetField(FMD_FIRM_ID, fb);
			}
			get {
				Field.Builder fb = base.GetField(FMD_FIRM_ID);
				if (fb.HasValueGuid == false) {
					return null;
				} else {
					return lanravan.Guid.Convert(fb.ValueGuid);
				}
			}
		}

		/// <summary>
		/// Gets or sets the address.
		/// </summary>
		/// <value>The address.</value>
		public String Address { 
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null)
					fb.SetValueString(value);
				base.SetField(FMD_ADDRESS, fb);
			}
			get {
				Field.Builder fb = base.GetField(FMD_ADDRESS);
				if (fb.HasValueString == false) {
					return null;
				} else {
					return fb.ValueString;
				}
			}
		}

		/// <summary>
		/// Gets or sets the email.
		/// </summary>
		/// <value>The email.</value>
		public String Email { 
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null)
					fb.SetValueString(value);
				base.SetField(FMD_EMAIL, fb);
			}
			get {
				Field.Builder fb = base.GetField(FMD_EMAIL);
				if (fb.HasValueString == false) {
					return null;
				} else {
					return fb.ValueString;
				}
			}
		}

		/// <summary>
		/// Gets or sets the first name.
		/// </summary>
		/// <value>The first name.</value>
		public String FirstName { 
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null)
					fb.SetValueString(value);
				base.SetField(FMD_FIRST_NAME, fb);
			}
			get {
				Field.Builder fb = base.GetField(FMD_FIRST_NAME);
				if (fb.HasValueString == false) {
					return null;
				} else {
					return fb.ValueString;
				}
			}
		}

		/// <summary>
		/// Gets or sets the last name.
		/// </summary>
		/// <value>The last name.</value>
		public String LastName { 
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null)
					fb.SetValueString(value);
				base.SetField(FMD_LAST_NAME, fb);
			}
			get {
				Field.Builder fb = base.GetField(FMD_LAST_NAME);
				if (fb.HasValueString == false) {
					return null;
				} else {
					return fb.ValueString;
				}
			}
		}

		/// <summary>
		/// Gets or sets the job title.
		/// </summary>
		/// <value>The job title.</value>
		public String JobTitle { 
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null)
					fb.SetValueString(value);
				base.SetField(FMD_JOB_TITLE, fb);
			}
			get {
				Field.Builder fb = base.GetField(FMD_JOB_TITLE);
				if (fb.HasValueString == false) {
					return null;
				} else {
					return fb.ValueString;
				}
			}
		}

		/// <summary>
		/// Gets or sets the mobile phone number.
		/// </summary>
		/// <value>The mobile phone number.</value>
		public String MobilePhoneNumber { 
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null)
					fb.SetValueString(value);
				base.SetField(FMD_MOBILE_PHONE_NUMBER, fb);
			}
			get {
				Field.Builder fb = base.GetField(FMD_MOBILE_PHONE_NUMBER);
				if (fb.HasValueString == false) {
					return null;
				} else {
					return fb.ValueString;
				}
			}
		}

		/// <summary>
		/// Gets or sets the work phone number.
		/// </summary>
		/// <value>The work phone number.</value>
		public String WorkPhoneNumber { 
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null)
					fb.SetValueString(value);
				base.SetField(FMD_WORK_PHONE_NUMBER, fb);
			}
			get {
				Field.Builder fb = base.GetField(FMD_WORK_PHONE_NUMBER);
				if (fb.HasValueString == false) {
					return null;
				} else {
					return fb.ValueString;
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PelteFen.ObjectProperty.AccessGroupMemberRecord"/> class.
		/// </summary>
		public AccessGroupMemberRecord ()
			: this(RecordMetadata)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PelteFen.ObjectProperty.AccessGroupMemberRecord"/> class.
		/// </summary>
		/// <param name="rmd">The RecordMetadata to use</param>
		public AccessGroupMemberRecord (RecordMetadata rmd)
			: base(rmd)
		{
			initFields ();
			Field.Builder fb = Field.CreateBuilder();
			fb.SetValueGuid (lanravan.Guid.Convert(System.Guid.NewGuid()));
			SetField(FMD_INSTANCE_ID, fb);
		}
		/// <summary>
		/// Creates a new instance of the same type of object using the same RecordMetadata
		/// </summary>
		/// <returns>The new record.</returns>
		/// <param name="rmd">Rmd.</param>
		override internal Record NewInstance (RecordMetadata rmd)
		{
			return new AccessGroupMemberRecord (rmd);
		}
		/// <summary>
		/// Initializes the record metadata.
		/// </summary>
		/// <param name="rmdBuilder">The builder needing the metadata filled in.</param>
		protected static void initializeRecordMetadata (RecordMetadata.Builder rmdBuilder)
		{
			int count = rmdBuilder.FieldMetadataList.Count;
			FMD_INSTANCE_ID = Record.setupField("AccessGroupMemberRecord", count++,
				"FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
			rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
			FMD_ENTITY_ID = Record.setupField("AccessGroupMemberRecord", count++,
				"FMD_ENTITY_ID", "Entity Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
			rmdBuilder.AddFieldMetadata(FMD_ENTITY_ID);
			FMD_ENTITY_NAME = Record.setupField("AccessGroupMemberRecord", count++,
				"FMD_ENTITY_NAME", "Entity Name", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_ENTITY_NAME);
			FMD_ENTITY_TYPE = Record.setupField("AccessGroupMemberRecord", count++,
				"FMD_ENTITY_TYPE", "Entity Type", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_ENTITY_TYPE);
			FMD_FIRM_ID = Record.setupField("AccessGroupMemberRecord", count++,
				"FMD_FIRM_ID", "Firm Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
			rmdBuilder.AddFieldMetadata(FMD_FIRM_ID);
			FMD_ADDRESS = Record.setupField("AccessGroupMemberRecord", count++,
				"FMD_ADDRESS", "Address", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_ADDRESS);
			FMD_EMAIL = Record.setupField("AccessGroupMemberRecord", count++,
				"FMD_EMAIL", "Email", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_EMAIL);
			FMD_FIRST_NAME = Record.setupField("AccessGroupMemberRecord", count++,
				"FMD_FIRST_NAME", "First Name", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_FIRST_NAME);
			FMD_LAST_NAME = Record.setupField("AccessGroupMemberRecord", count++,
				"FMD_LAST_NAME", "Last Name", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_LAST_NAME);
			FMD_JOB_TITLE = Record.setupField("AccessGroupMemberRecord", count++,
				"FMD_JOB_TITLE", "Job Title", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_JOB_TITLE);
			FMD_MOBILE_PHONE_NUMBER = Record.setupField("AccessGroupMemberRecord", count++,
				"FMD_MOBILE_PHONE_NUMBER", "Mobile Phone Number", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_MOBILE_PHONE_NUMBER);
			FMD_WORK_PHONE_NUMBER = Record.setupField("AccessGroupMemberRecord", count++,
				"FMD_WORK_PHONE_NUMBER", "Work Phone Number", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_WORK_PHONE_NUMBER);
			rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
		}

		/// <summary>
		/// Initializes the default RUID.
		/// </summary>
		/// <param name="ruidBuilder">Ruid builder.</param>
		protected static void initializeDefaultRuid (RecordUIDescriptor.Builder ruidBuilder)
		{
			int count = ruidBuilder.FieldUiDescriptorList.Count;
			FieldUIDescriptor.Builder fuidBuilder = null;
			if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = Record.setupFieldUIDescriptor ("AccessGroupMemberRecord", count++, FMD_INSTANCE_ID);
				fuidBuilder.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor (fuidBuilder);
			}
			if (FMD_ENTITY_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = Record.setupFieldUIDescriptor ("AccessGroupMemberRecord", count++, FMD_ENTITY_ID);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor (fuidBuilder);
			}
			if (FMD_ENTITY_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = Record.setupFieldUIDescriptor ("AccessGroupMemberRecord", count++, FMD_ENTITY_NAME);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor (fuidBuilder);
			}
			if (FMD_ENTITY_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = Record.setupFieldUIDescriptor ("AccessGroupMemberRecord", count++, FMD_ENTITY_TYPE);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor (fuidBuilder);
			}
			if (FMD_FIRM_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = Record.setupFieldUIDescriptor ("AccessGroupMemberRecord", count++, FMD_FIRM_ID);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor (fuidBuilder);
			}
			if (FMD_ADDRESS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = Record.setupFieldUIDescriptor ("AccessGroupMemberRecord", count++, FMD_ADDRESS);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor (fuidBuilder);
			}
			if (FMD_EMAIL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = Record.setupFieldUIDescriptor ("AccessGroupMemberRecord", count++, FMD_EMAIL);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor (fuidBuilder);
			}
			if (FMD_FIRST_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = Record.setupFieldUIDescriptor ("AccessGroupMemberRecord", count++, FMD_FIRST_NAME);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor (fuidBuilder);
			}
			if (FMD_LAST_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = Record.setupFieldUIDescriptor ("AccessGroupMemberRecord", count++, FMD_LAST_NAME);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor (fuidBuilder);
			}
			if (FMD_JOB_TITLE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = Record.setupFieldUIDescriptor ("AccessGroupMemberRecord", count++, FMD_JOB_TITLE);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor (fuidBuilder);
			}
			if (FMD_MOBILE_PHONE_NUMBER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = Record.setupFieldUIDescriptor ("AccessGroupMemberRecord", count++, FMD_MOBILE_PHONE_NUMBER);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor (fuidBuilder);
			}
			if (FMD_WORK_PHONE_NUMBER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = Record.setupFieldUIDescriptor ("AccessGroupMemberRecord", count++, FMD_WORK_PHONE_NUMBER);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor (fuidBuilder);
			}
		}
		/// <summary>
		/// Initializes the table information.
		/// </summary>
		/// <param name="rti">The RecordTableInfo builder to use</param>
		protected static void initializeRecordTableInfo (RecordTableInfo.Builder rti)
		{
			rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.OTHER;
			rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
			ResultOrder.Builder sb = ResultOrder.CreateBuilder();
			sb.Column = FMD_ENTITY_NAME;
			sb.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(sb);
			rti.AddGroupName ("Access");
		}
		/// <summary>
		/// Static constructor
		/// </summary>
		static AccessGroupMemberRecord ()
		{
			//PICK a guid for each module that's > 2^32 (avoid collisions).
			//Record id's start at 2^32 to allow users to define record types
			//without worrying about conflicts.
			RecordMetadataId = new Guid ("{3775f2db-2cf5-44b8-92a5-7c90c0db16a0}");
			RecordMetadata.Builder rmdb = RecordMetadata.CreateBuilder();
			rmdb.Id = lanravan.Guid.Convert(RecordMetadataId);
			rmdb.RecordTypeName = "Access Group Member";
			initializeRecordMetadata (rmdb);
			//DEFAULT RUID
			RecordUIDescriptor.Builder defaultRuidb = RecordUIDescriptor.CreateBuilder();
			initializeDefaultRuid(defaultRuidb);
			rmdb.DefaultRuid = (defaultRuidb.Build());
			//DEFAULT RTI
			RecordTableInfo.Builder defaultRti = RecordTableInfo.CreateBuilder();
			initializeRecordTableInfo(defaultRti);
			rmdb.SetRecordTableInfo (defaultRti);
			RecordMetadata = rmdb.Build();
			RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new AccessGroupMemberRecord(RecordMetadata));
		}
		/// <summary>
		/// Prints out pertinent information, one field per line
		/// </summary>
		/// <returns>A multi-line string with high-level information</returns>
		public override String DebugString ()
		{
			return "RMD: Access Group Member" + "\n"
			+ "\tInstanceId = " + InstanceId + "\n"
			+ "\tEntityId = " + EntityId + "\n"
			+ "\tEntityName = " + EntityName + "\n"
			+ "\tEntityType = " + EntityType + "\n"
			+ "\tFirmId = " + FirmId + "\n"
			+ "\tAddress = " + Address + "\n"
			+ "\tEmail = " + Email + "\n"
			+ "\tFirstName = " + FirstName + "\n"
			+ "\tLastName = " + LastName + "\n"
			+ "\tJobTitle = " + JobTitle + "\n"
			+ "\tMobilePhoneNumber = " + MobilePhoneNumber + "\n"
			+ "\tWorkPhoneNumber = " + WorkPhoneNumber + "\n"
			+ "\n";
		}
	}
}// namespace PelteFen.ObjectProperty
