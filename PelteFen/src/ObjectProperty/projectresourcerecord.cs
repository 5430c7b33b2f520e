#define FORTIFY // uncommmet this to enable Fortify security scans
using System;
using System.Security.Permissions;
using lanravan;
using Google.ProtocolBuffers;
using Guid = System.Guid;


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
 *
 *
 */
	public class ProjectResourceRecord : EntityRecord
	{
	// public enumeration,static fields and static methods
			// //////////////////////////////////////////
	// Static constructor to build RecordMetadata Protobuf, register class

   public static readonly Guid RecordMetadataId = new Guid("{cdcafc26-1d26-4d1e-82ff-680d8538e081}");
   public static readonly RecordMetadata RecordMetadata;

   // Placeholders for static field metadata

	public static FieldMetadata FMD_RESOURCE_TYPE;
	public static FieldMetadata FMD_RESOURCE_NAME;
	public static FieldMetadata FMD_DOC_ID;
	public static FieldMetadata FMD_DOC_VERSION;

	// Placeholders for method to install in RecordFactory
	public static void RegisterWithRecordFactory() {}

	// constants for all strings in all comboboxes, not the visible string version

   	public const string TYPE_Summary_Report_Template = "Summary Report Template";
   	public const string TYPE_Detail_Report_Template = "Detail Report Template";

	// Instance properties, fields and methods
			// ////////////////////////////////

	public string ResourceType
	{
		get {
			Field.Builder fb= GetField(FMD_RESOURCE_TYPE);
			return fb.HasValueString ? fb.ValueString : null; }
		set{
			Field.Builder v= new Field.Builder();
		  	if (value != null) v.SetValueString(value);
		  	SetField(FMD_RESOURCE_TYPE, v); }
	} // end property


	public string ResourceName
	{
		get {
			Field.Builder fb= GetField(FMD_RESOURCE_NAME);
			return fb.HasValueString ? fb.ValueString : null; }
		set{
			Field.Builder v= new Field.Builder();
		  	if (value != null) v.SetValueString(value);
		  	SetField(FMD_RESOURCE_NAME, v); }
	} // end property


	public Guid? DocId
	{
		get { // can only get as Guid?
		 	Field.Builder fb= GetField(FMD_DOC_ID);
			return fb.HasValueGuid ? (Guid?)lanravan.Guid.Convert(fb.ValueGuid) : null; }
		set { // can set from Guid? only
		 	Field.Builder v= new Field.Builder();
		  	if (value.HasValue == true) v.SetValueGuid(lanravan.Guid.Convert( (Guid)value ));
		  	SetField(FMD_DOC_ID, v);
		}
	} // end property


	public Guid? DocVersion
	{
		get { // can only get as Guid?
		 	Field.Builder fb= GetField(FMD_DOC_VERSION);
			return fb.HasValueGuid ? (Guid?)lanravan.Guid.Convert(fb.ValueGuid) : null; }
		set { // can set from Guid? only
		 	Field.Builder v= new Field.Builder();
		  	if (value.HasValue == true) v.SetValueGuid(lanravan.Guid.Convert( (Guid)value ));
		  	SetField(FMD_DOC_VERSION, v);
		}
	} // end property


	/**
	 * @brief Default constructor, create a new empty ProjectResourceRecord.
	 */
   public ProjectResourceRecord() : this(ProjectResourceRecord.RecordMetadata)
   {
   }

   /**
	 * @brief optional constructor allows creation of subclasses with a different RMD
	 */
   public ProjectResourceRecord(RecordMetadata rmd) : base(rmd)
   {
	  initFields();
   }


   /*
	 * \brief
	 * @see Record.newInstance
	 */
 	internal override Record NewInstance(RecordMetadata rmd)
	{
		return new ProjectResourceRecord(rmd);
	}

   //Static constructor to build RecordMetadata Protobuf, register class
   static ProjectResourceRecord()
   {
      RecordMetadata.Builder rmdBuilder  = RecordMetadata.CreateBuilder();

      rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
      rmdBuilder.RecordTypeName = "Project Resource";
      initializeRecordMetadata(rmdBuilder);

      RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
      initializeDefaultRuid(ruidBuilder);
      rmdBuilder.DefaultRuid = ruidBuilder.Build();

      RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
	  initializeRecordTableInfo(rti);
      rmdBuilder.SetRecordTableInfo(rti);

      RecordMetadata = rmdBuilder.Build();
      RecordFactory.RegisterStaticWithName(RecordMetadataId, RecordMetadata, new ProjectResourceRecord(RecordMetadata), ProjectResourceRecord.GetCanonicalName());
  } // end Static Constructor


 	protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
 	{
		EntityRecord.initializeRecordMetadata(rmdBuilder);

		int fieldIndex = rmdBuilder.FieldMetadataCount;

		FMD_RESOURCE_TYPE = Record.setupField(typeof(ProjectResourceRecord).Name, fieldIndex++, "FMD_RESOURCE_TYPE", "Resource Type", FieldMetadata.Types.FieldValueStorageType.STRING );
		rmdBuilder.AddFieldMetadata(FMD_RESOURCE_TYPE);

		FMD_RESOURCE_NAME = Record.setupField(typeof(ProjectResourceRecord).Name, fieldIndex++, "FMD_RESOURCE_NAME", "Resource Name", FieldMetadata.Types.FieldValueStorageType.STRING );
		rmdBuilder.AddFieldMetadata(FMD_RESOURCE_NAME);

		FMD_DOC_ID = Record.setupField(typeof(ProjectResourceRecord).Name, fieldIndex++, "FMD_DOC_ID", "Doc Id", FieldMetadata.Types.FieldValueStorageType.GUID );
		rmdBuilder.AddFieldMetadata(FMD_DOC_ID);

		FMD_DOC_VERSION = Record.setupField(typeof(ProjectResourceRecord).Name, fieldIndex++, "FMD_DOC_VERSION", "Doc Version", FieldMetadata.Types.FieldValueStorageType.GUID );
		rmdBuilder.AddFieldMetadata(FMD_DOC_VERSION);

	} // end method initializeRecordMetadata

	protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
	{
		EntityRecord.initializeDefaultRuid(ruidBuilder);

		int fieldIndex = ruidBuilder.FieldUiDescriptorCount;

		FieldUIDescriptor.Builder fd = null;

		if (FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_RESOURCE_TYPE.ValueStorageType) {
			fd = Record.setupFieldUIDescriptor(typeof(ProjectResourceRecord).Name, fieldIndex++, FMD_RESOURCE_TYPE);
			fd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(fd);
		} // end if FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_RESOURCE_TYPE.ValueStorageType

		if (FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_RESOURCE_NAME.ValueStorageType) {
			fd = Record.setupFieldUIDescriptor(typeof(ProjectResourceRecord).Name, fieldIndex++, FMD_RESOURCE_NAME);
			fd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(fd);
		} // end if FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_RESOURCE_NAME.ValueStorageType

		if (FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_DOC_ID.ValueStorageType) {
			fd = Record.setupFieldUIDescriptor(typeof(ProjectResourceRecord).Name, fieldIndex++, FMD_DOC_ID);
			fd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(fd);
		} // end if FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_DOC_ID.ValueStorageType

		if (FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_DOC_VERSION.ValueStorageType) {
			fd = Record.setupFieldUIDescriptor(typeof(ProjectResourceRecord).Name, fieldIndex++, FMD_DOC_VERSION);
			fd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(fd);
		} // end if FieldMetadata.Types.FieldValueStorageType.RECORD != FMD_DOC_VERSION.ValueStorageType

		return;
	} // end method initializeDefaultRuid

	protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
	{
		EntityRecord.initializeRecordTableInfo(rti);

		ResultOrder.Builder resultOrderBuilder;

		resultOrderBuilder = ResultOrder.CreateBuilder();
		resultOrderBuilder.Column = ProjectResourceRecord.FMD_RESOURCE_TYPE;
		resultOrderBuilder.Order = ResultOrder.Types.Order.ASC;
		rti.AddDefaultResultOrder(resultOrderBuilder);

		resultOrderBuilder = ResultOrder.CreateBuilder();
		resultOrderBuilder.Column = ProjectResourceRecord.FMD_RESOURCE_NAME;
		resultOrderBuilder.Order = ResultOrder.Types.Order.ASC;
		rti.AddDefaultResultOrder(resultOrderBuilder);

		resultOrderBuilder = ResultOrder.CreateBuilder();
		resultOrderBuilder.Column = ProjectResourceRecord.FMD_DOC_ID;
		resultOrderBuilder.Order = ResultOrder.Types.Order.ASC;
		rti.AddDefaultResultOrder(resultOrderBuilder);

		rti.AddGroupName("admin");
		return;
	} // end method initializeRecordTableInfo

  #region METHOD get cononical name of this record
  /// <summary>
  /// brief METHOD The canonical name is the "official" name used by M6.<br></br>
  /// Used to look up a record type in the RecordFactory and RMD registry
  /// </summary>
  /// <returns></returns>

  public static string GetCanonicalName()
  {
    return "projectresource";
  }
  #endregion

	/// <summary>
	/// Returns object information as a string
	/// </summary>
    public override string DebugString()
	{
		return
	 "RMD: Project Resource" + "\n" +
	 "\t"  + "ResourceType = " + ResourceType + "\n" +
	 "\t"  + "ResourceName = " + ResourceName + "\n" +
	 "\t"  + "DocId = " + DocId + "\n" +
	 "\t"  + "DocVersion = " + DocVersion + "\n" +
	 "" + "\n";
	} //end DebugString
	} // end class ProjectResourceRecord()
} // end namespace
