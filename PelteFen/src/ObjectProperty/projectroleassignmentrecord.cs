#define FORTIFY // uncommmet this to enable Fortify security scans
using System;
using System.Security.Permissions;
using lanravan;
using Google.ProtocolBuffers;
using Guid = System.Guid;
using DateTime = System.DateTime;


namespace PelteFen.ObjectProperty
{
	/*
   	 * Access record fields directly  to improve performance --
   	 *	For Read Only access, use GetField(FMD_XXX).
   	 *		To convert a byte array field value to a Guid, use lanravan.Guid.Convert(byte[]).
   	 *	For Read - Modify - Write, get the field value using GetBuilder
   	 *		To convert to Guid, use lanravan.Guid.Convert
  */
  /**
 * @object_cs_gen
 * @version 1.0
 */
	public class ProjectRoleAssignmentRecord : Record
	{
	// public enumeration,static fields and static methods
			// //////////////////////////////////////////
	// Static constructor to build RecordMetadata Protobuf, register class

   public static readonly Guid RecordMetadataId = new Guid("{d2300be9-08dc-4ce5-a7e7-2ae6ecbebe3b}");
   public static readonly RecordMetadata RecordMetadata;

   // Placeholders for static field metadata

	public static FieldMetadata FMD_INSTANCE_ID;
	public static FieldMetadata FMD_PROJECT_ROLE_ID;
	public static FieldMetadata FMD_ASSIGNMENT_TYPE;
	public static FieldMetadata FMD_ASSIGNED_TEAM;
	public static FieldMetadata FMD_ASSIGNED_PERSON;
	public static FieldMetadata FMD_MODIFIED_BY;
	public static FieldMetadata FMD_MODIFIED_DATE;


	// Placeholders for method to install in RecordFactory
	public static void RegisterWithRecordFactory() {}

	// constants for all strings in all comboboxes, not the visible string version

   	public const string ASSIGNMENT_TYPE_Team = "Team";
   	public const string ASSIGNMENT_TYPE_Person = "Person";

	// Instance properties, fields and methods
			// ////////////////////////////////

	public Guid? InstanceId
	{
		get { // can only get as Guid?
		 	Field.Builder fb= GetField(FMD_INSTANCE_ID);
			return fb.HasValueGuid ? (Guid?)lanravan.Guid.Convert(fb.ValueGuid) : null; }
		set { // can set from Guid? only
		 	Field.Builder v= new Field.Builder();
		  	if (value.HasValue == true) v.SetValueGuid(lanravan.Guid.Convert( (Guid)value ));
		  	SetField(FMD_INSTANCE_ID, v);
		}
	} // end property


	public Guid? ProjectRoleId
	{
		get { // can only get as Guid?
		 	Field.Builder fb= GetField(FMD_PROJECT_ROLE_ID);
			return fb.HasValueGuid ? (Guid?)lanravan.Guid.Convert(fb.ValueGuid) : null; }
		set { // can set from Guid? only
		 	Field.Builder v= new Field.Builder();
		  	if (value.HasValue == true) v.SetValueGuid(lanravan.Guid.Convert( (Guid)value ));
		  	SetField(FMD_PROJECT_ROLE_ID, v);
		}
	} // end property


	public string AssignmentType
	{
		get {
			Field.Builder fb= GetField(FMD_ASSIGNMENT_TYPE);
			return fb.HasValueString ? fb.ValueString : null; }
		set{
			Field.Builder v= new Field.Builder();
		  	if (value != null) v.SetValueString(value);
		  	SetField(FMD_ASSIGNMENT_TYPE, v); }
	} // end property


	public Guid? AssignedTeam
	{
		get { // can only get as Guid?
		 	Field.Builder fb= GetField(FMD_ASSIGNED_TEAM);
			return fb.HasValueGuid ? (Guid?)lanravan.Guid.Convert(fb.ValueGuid) : null; }
		set { // can set from Guid? only
		 	Field.Builder v= new Field.Builder();
		  	if (value.HasValue == true) v.SetValueGuid(lanravan.Guid.Convert( (Guid)value ));
		  	SetField(FMD_ASSIGNED_TEAM, v);
		}
	} // end property


	public Guid? AssignedPerson
	{
		get { // can only get as Guid?
		 	Field.Builder fb= GetField(FMD_ASSIGNED_PERSON);
			return fb.HasValueGuid ? (Guid?)lanravan.Guid.Convert(fb.ValueGuid) : null; }
		set { // can set from Guid? only
		 	Field.Builder v= new Field.Builder();
		  	if (value.HasValue == true) v.SetValueGuid(lanravan.Guid.Convert( (Guid)value ));
		  	SetField(FMD_ASSIGNED_PERSON, v);
		}
	} // end property


	public Guid? ModifiedBy
	{
		get { // can only get as Guid?
		 	Field.Builder fb= GetField(FMD_MODIFIED_BY);
			return fb.HasValueGuid ? (Guid?)lanravan.Guid.Convert(fb.ValueGuid) : null; }
		set { // can set from Guid? only
		 	Field.Builder v= new Field.Builder();
		  	if (value.HasValue == true) v.SetValueGuid(lanravan.Guid.Convert( (Guid)value ));
		  	SetField(FMD_MODIFIED_BY, v);
		}
	} // end property


	public DateTime? ModifiedDate
	{
		get { // can only get as DateTime?
		 	Field.Builder fb= GetField(FMD_MODIFIED_DATE);
			return fb.HasValueTimestamp ? (DateTime?)lanravan.DateTime.Convert(fb.ValueTimestamp) : null; }
		set { // can set from DateTime? only
		 	Field.Builder v= new Field.Builder();
		  	if (value.HasValue == true) v.SetValueTimestamp(lanravan.DateTime.Convert( (DateTime)value ));
		  	SetField(FMD_MODIFIED_DATE, v);
		}
	} // end property


	/**
	 * @brief Default constructor, create a new empty ProjectRoleAssignmentRecord.
	 */
   public ProjectRoleAssignmentRecord() : this(ProjectRoleAssignmentRecord.RecordMetadata)
   {
   }

   /**
	 * @brief optional constructor allows creation of subclasses with a different RMD
	 */
   public ProjectRoleAssignmentRecord(RecordMetadata rmd) : base(rmd)
   {
	  initFields();

	  Field.Builder idBuilder = Field.CreateBuilder();   //for builder optimization
	  idBuilder.ValueGuid = lanravan.Guid.Convert(Guid.NewGuid());	
	  SetField(FMD_INSTANCE_ID, idBuilder);
   }


   /*
	 * \brief
	 * @see Record.newInstance
	 */
 	internal override Record NewInstance(RecordMetadata rmd)
	{
		return new ProjectRoleAssignmentRecord(rmd);
	}

   //Static constructor to build RecordMetadata Protobuf, register class
   static ProjectRoleAssignmentRecord()
   {
      RecordMetadata.Builder rmdBuilder  = RecordMetadata.CreateBuilder();

      rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
      rmdBuilder.RecordTypeName = "Project Role Assignment";
      initializeRecordMetadata(rmdBuilder);

      RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
      initializeDefaultRuid(ruidBuilder);
      rmdBuilder.DefaultRuid = ruidBuilder.Build();

      RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
	  initializeRecordTableInfo(rti);
      rmdBuilder.SetRecordTableInfo(rti);

      RecordMetadata = rmdBuilder.Build();
      RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new ProjectRoleAssignmentRecord(RecordMetadata));
  } // end Static Constructor


 	protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
 	{
		int fieldIndex = rmdBuilder.FieldMetadataCount;

		FMD_INSTANCE_ID = Record.setupField(typeof(ProjectRoleAssignmentRecord).Name, fieldIndex++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID );
		rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);

		FMD_PROJECT_ROLE_ID = Record.setupField(typeof(ProjectRoleAssignmentRecord).Name, fieldIndex++, "FMD_PROJECT_ROLE_ID", "Project Role Id", FieldMetadata.Types.FieldValueStorageType.GUID );
		rmdBuilder.AddFieldMetadata(FMD_PROJECT_ROLE_ID);

		FMD_ASSIGNMENT_TYPE = Record.setupField(typeof(ProjectRoleAssignmentRecord).Name, fieldIndex++, "FMD_ASSIGNMENT_TYPE", "Assignment Type", FieldMetadata.Types.FieldValueStorageType.STRING );
		rmdBuilder.AddFieldMetadata(FMD_ASSIGNMENT_TYPE);

		FMD_ASSIGNED_TEAM = Record.setupField(typeof(ProjectRoleAssignmentRecord).Name, fieldIndex++, "FMD_ASSIGNED_TEAM", "Assigned Team", FieldMetadata.Types.FieldValueStorageType.GUID );
		rmdBuilder.AddFieldMetadata(FMD_ASSIGNED_TEAM);

		FMD_ASSIGNED_PERSON = Record.setupField(typeof(ProjectRoleAssignmentRecord).Name, fieldIndex++, "FMD_ASSIGNED_PERSON", "Assigned Person", FieldMetadata.Types.FieldValueStorageType.GUID );
		rmdBuilder.AddFieldMetadata(FMD_ASSIGNED_PERSON);

		FMD_MODIFIED_BY = Record.setupField(typeof(ProjectRoleAssignmentRecord).Name, fieldIndex++, "FMD_MODIFIED_BY", "Modified By", FieldMetadata.Types.FieldValueStorageType.GUID );
		rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);

		FMD_MODIFIED_DATE = Record.setupField(typeof(ProjectRoleAssignmentRecord).Name, fieldIndex++, "FMD_MODIFIED_DATE", "Modified Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP );
		rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);


		rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
		rmdBuilder.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
		rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);
   } // end method initializeRecordMetadata

   protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
   {
  	  int fieldIndex = ruidBuilder.FieldUiDescriptorCount;

	  FieldUIDescriptor.Builder fd = null;

	  if (FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_INSTANCE_ID.ValueStorageType) {
		  fd = Record.setupFieldUIDescriptor(typeof(ProjectRoleAssignmentRecord).Name, fieldIndex++, FMD_INSTANCE_ID);
		  fd.ReadOnly = true;
		  ruidBuilder.AddFieldUiDescriptor(fd);
	  } // end if FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_INSTANCE_ID.ValueStorageType
  
	  if (FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_PROJECT_ROLE_ID.ValueStorageType) {
		  fd = Record.setupFieldUIDescriptor(typeof(ProjectRoleAssignmentRecord).Name, fieldIndex++, FMD_PROJECT_ROLE_ID);
		  fd.ReadOnly = false;
		  fd.UseGuidToNameService = true;
		  fd.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_ROLE_ID;
		  ruidBuilder.AddFieldUiDescriptor(fd);
	  } // end if FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_PROJECT_ROLE_ID.ValueStorageType
  
	  if (FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_ASSIGNMENT_TYPE.ValueStorageType) {
		  fd = Record.setupFieldUIDescriptor(typeof(ProjectRoleAssignmentRecord).Name, fieldIndex++, FMD_ASSIGNMENT_TYPE);
		  fd.ReadOnly = false;
		  ruidBuilder.AddFieldUiDescriptor(fd);
	  } // end if FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_ASSIGNMENT_TYPE.ValueStorageType
  
	  if (FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_ASSIGNED_TEAM.ValueStorageType) {
		  fd = Record.setupFieldUIDescriptor(typeof(ProjectRoleAssignmentRecord).Name, fieldIndex++, FMD_ASSIGNED_TEAM);
		  fd.ReadOnly = false;
		  fd.UseGuidToNameService = true;
		  fd.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
		  ruidBuilder.AddFieldUiDescriptor(fd);
	  } // end if FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_ASSIGNED_TEAM.ValueStorageType
  
	  if (FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_ASSIGNED_PERSON.ValueStorageType) {
		  fd = Record.setupFieldUIDescriptor(typeof(ProjectRoleAssignmentRecord).Name, fieldIndex++, FMD_ASSIGNED_PERSON);
		  fd.ReadOnly = false;
		  fd.UseGuidToNameService = true;
		  fd.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
		  ruidBuilder.AddFieldUiDescriptor(fd);
	  } // end if FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_ASSIGNED_PERSON.ValueStorageType
  
	  if (FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_MODIFIED_BY.ValueStorageType) {
		  fd = Record.setupFieldUIDescriptor(typeof(ProjectRoleAssignmentRecord).Name, fieldIndex++, FMD_MODIFIED_BY);
		  fd.ReadOnly = true;
		  fd.UseGuidToNameService = true;
		  fd.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
		  ruidBuilder.AddFieldUiDescriptor(fd);
	  } // end if FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_MODIFIED_BY.ValueStorageType
  
	  if (FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_MODIFIED_DATE.ValueStorageType) {
		  fd = Record.setupFieldUIDescriptor(typeof(ProjectRoleAssignmentRecord).Name, fieldIndex++, FMD_MODIFIED_DATE);
		  fd.ReadOnly = true;
		  ruidBuilder.AddFieldUiDescriptor(fd);
	  } // end if FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_MODIFIED_DATE.ValueStorageType
  
	  return;
   } // end method initializeDefaultRuid


   protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
   {
		 rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.PROJECT_ROLE_ASSIGNMENT_LIST;

		 rti.AddPrimaryKey(ProjectRoleAssignmentRecord.FMD_INSTANCE_ID.Index);

		 ResultOrder.Builder resultOrderBuilder;

		  resultOrderBuilder = ResultOrder.CreateBuilder();
		  resultOrderBuilder.Column = ProjectRoleAssignmentRecord.FMD_PROJECT_ROLE_ID;
		  resultOrderBuilder.Order = ResultOrder.Types.Order.ASC;
		  rti.AddDefaultResultOrder(resultOrderBuilder);

		  resultOrderBuilder = ResultOrder.CreateBuilder();
		  resultOrderBuilder.Column = ProjectRoleAssignmentRecord.FMD_ASSIGNED_TEAM;
		  resultOrderBuilder.Order = ResultOrder.Types.Order.ASC;
		  rti.AddDefaultResultOrder(resultOrderBuilder);

		  resultOrderBuilder = ResultOrder.CreateBuilder();
		  resultOrderBuilder.Column = ProjectRoleAssignmentRecord.FMD_ASSIGNED_PERSON;
		  resultOrderBuilder.Order = ResultOrder.Types.Order.ASC;
		  rti.AddDefaultResultOrder(resultOrderBuilder);

		  rti.AddGroupName("admin");
		  rti.AddGroupName("config");
	      return;
   } // end method initializeRecordTableInfo

	/// <summary>
	/// Returns object information as a string
	/// </summary>
    public override string DebugString()
	{
		return
	 "RMD: Project Role Assignment" + "\n" +
	 "\t"  + "InstanceId = " + InstanceId + "\n" +
	 "\t"  + "ProjectRoleId = " + ProjectRoleId + "\n" +
	 "\t"  + "AssignmentType = " + AssignmentType + "\n" +
	 "\t"  + "AssignedTeam = " + AssignedTeam + "\n" +
	 "\t"  + "AssignedPerson = " + AssignedPerson + "\n" +
	 "\t"  + "ModifiedBy = " + ModifiedBy + "\n" +
	 "\t"  + "ModifiedDate = " + ModifiedDate + "\n" +
	 "" + "\n";
	} //end DebugString

} // end class ProjectRoleAssignmentRecord()
} // end namespace
