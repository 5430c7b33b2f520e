using lanravan;

// date: 2018-07-30 16:56:36 
// Derived from trigger.m6. Do not modify.
// DO NOT EDIT OR CUT AND PASTE.
// NO MODIFIABLE CODE HERE.
// Just load this file, and start using the library.
// No modifications here, because it could be managed at the schema level.

namespace PelteFen.ObjectProperty
{

public class TriggerRecord : Record
{
    public static readonly System.Guid RecordMetadataId; // attachable metadata.
    public static readonly RecordMetadata RecordMetadata; // attachable desc

    //  Metadata for field: Trigger Id
    public static FieldMetadata FMD_TRIGGER_ID;

    //  Metadata for field: Name
    public static FieldMetadata FMD_NAME;

    //  Metadata for field: Description
    public static FieldMetadata FMD_DESCRIPTION;

    //  Metadata for field: User Id
    public static FieldMetadata FMD_USER_ID;

    //  Metadata for field: Query Protobuf Bytes
    public static FieldMetadata FMD_BYTES;


    public static void RegisterWithRecordFactory() { /* idempotent static init to ensure succes */ }

    // Accessors, Getters and Setters
    /// <summary>
    /// The accessor function generated for the field Trigger Id
    /// </summary>
    public System.Nullable<System.Guid> TriggerId
    {
            get {
		Field.Builder fb = GetField(TriggerRecord.FMD_TRIGGER_ID);
		return fb.HasValueGuid ? Guid.Convert(fb.ValueGuid) : (System.Nullable<System.Guid>) null;
            }

            set {
                Field.Builder fb = new Field.Builder() ;
		if (value.HasValue)
			{ fb.SetValueGuid (Guid.Convert ( (System.Guid) value)) ; }
                SetField(TriggerRecord.FMD_TRIGGER_ID, fb);
            }
    }

    /// <summary>
    /// The accessor function generated for the field Name
    /// </summary>
    public System.String Name
    {
            get {
		Field.Builder fb = GetField(TriggerRecord.FMD_NAME);
		return fb.HasValueString ? fb.ValueString : null;
            }

            set {
                Field.Builder fb = new Field.Builder() ;
		if (value != null)
			{ fb.SetValueString (value) ; }
                SetField(TriggerRecord.FMD_NAME, fb);
            }
    }

    /// <summary>
    /// The accessor function generated for the field Description
    /// </summary>
    public System.String Description
    {
            get {
		Field.Builder fb = GetField(TriggerRecord.FMD_DESCRIPTION);
		return fb.HasValueString ? fb.ValueString : null;
            }

            set {
                Field.Builder fb = new Field.Builder() ;
		if (value != null)
			{ fb.SetValueString (value) ; }
                SetField(TriggerRecord.FMD_DESCRIPTION, fb);
            }
    }

    /// <summary>
    /// The accessor function generated for the field User Id
    /// </summary>
    public System.Nullable<System.Guid> UserId
    {
            get {
		Field.Builder fb = GetField(TriggerRecord.FMD_USER_ID);
		return fb.HasValueGuid ? Guid.Convert(fb.ValueGuid) : (System.Nullable<System.Guid>) null;
            }

            set {
                Field.Builder fb = new Field.Builder() ;
		if (value.HasValue)
			{ fb.SetValueGuid (Guid.Convert ( (System.Guid) value)) ; }
                SetField(TriggerRecord.FMD_USER_ID, fb);
            }
    }

    /// <summary>
    /// The accessor function generated for the field Query Protobuf Bytes
    /// </summary>
    public System.Byte[] ProtobufBytes
    {
            get {
		Field.Builder fb = GetField(TriggerRecord.FMD_BYTES);
		return fb.HasValueBytes ? fb.ValueBytes.ToByteArray() : null;
            }

            set {
                Field.Builder fb = new Field.Builder() ;
		if (value != null)
			{ fb.SetValueBytes (Google.ProtocolBuffers.ByteString.CopyFrom(value)) ; }
                SetField(TriggerRecord.FMD_BYTES, fb);
            }
    }



    // Constructors
    /// <summary>
    /// Build a record with 'this' class's metadata, not always the same as .RecordMetadata. 
    /// </summary>
    public TriggerRecord () : this (TriggerRecord.RecordMetadata) {}

    /// <summary>
    /// Build a record with 'this' class's metadata, not always the same as .RecordMetadata,
    /// and a caller-supplied RecordMetadata. This is the preferred model in question, as it
    /// allows callers to override not only attributes such as Name and Id, but also anything
    /// about the listed fields, else can not the caller rely on modifying the proto. 
    /// </summary>
    /// <param name='rmd'>
    /// The source of the record metadata for construction. 
    /// </param>
    public TriggerRecord(RecordMetadata rmd) : base (rmd)
    {
	initFields();
	//Generate primary key:
	Field.Builder fb = Field.CreateBuilder();
	fb.ValueGuid = Guid.Convert(System.Guid.NewGuid());
	SetField(TriggerRecord.FMD_TRIGGER_ID, fb);
    }

   /// <summary>
   /// To create a new instance of the 'this' class, and then invoke the metadata initialization
   /// function on it. This definition allows us access to the derived class if we only have an
   /// instance.  Used in SetupFromMetadata, IIRC.
   /// </summary>
   /// <param name="rmd">Record Metadata: Describes the record.</param>
    internal override Record NewInstance(RecordMetadata rmd)
    {
        return new TriggerRecord(rmd);
    }

    // This function builds the RecordInfo instance, which describes the fields of the record.
    // Here, we just create 
    protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
    {
        // FMD_TRIGGER_ID:= TRIGGER_ID Trigger Id 7 0
        int index = rmdBuilder.FieldMetadataList.Count;
        FMD_TRIGGER_ID = setupField(typeof(TriggerRecord).Name, index++, "FMD_TRIGGER_ID",
			    "Trigger Id", FieldMetadata.Types.FieldValueStorageType.GUID,
			    null);
        rmdBuilder.AddFieldMetadata(FMD_TRIGGER_ID);

        // FMD_NAME:= NAME Name 5 255
        FMD_NAME = setupField(typeof(TriggerRecord).Name, index++, "FMD_NAME",
			    "Name", FieldMetadata.Types.FieldValueStorageType.STRING,
			    null);
        rmdBuilder.AddFieldMetadata(FMD_NAME);

        // FMD_DESCRIPTION:= DESCRIPTION Description 5 0
        FMD_DESCRIPTION = setupField(typeof(TriggerRecord).Name, index++, "FMD_DESCRIPTION",
			    "Description", FieldMetadata.Types.FieldValueStorageType.STRING,
			    null);
        rmdBuilder.AddFieldMetadata(FMD_DESCRIPTION);

        // FMD_USER_ID:= USER_ID User Id 7 0
        FMD_USER_ID = setupField(typeof(TriggerRecord).Name, index++, "FMD_USER_ID",
			    "User Id", FieldMetadata.Types.FieldValueStorageType.GUID,
			    null);
        rmdBuilder.AddFieldMetadata(FMD_USER_ID);

        // FMD_BYTES:= BYTES Query Protobuf Bytes 6 0
        FMD_BYTES = setupField(typeof(TriggerRecord).Name, index++, "FMD_BYTES",
			    "Query Protobuf Bytes", FieldMetadata.Types.FieldValueStorageType.BYTES,
			    null);
        rmdBuilder.AddFieldMetadata(FMD_BYTES);

        rmdBuilder.SetFieldIndexInstanceId (FMD_TRIGGER_ID.Index);
    }

   /// <summary>
   /// This function builds the 'default' RecordUiDescriptor.  This is the RUID one gets
   /// when one calls het home page of the record or some such. 
   /// </summary>
   /// <param name="ruidBuilder">The Ruid Builder that we nee to finish.</param>
    protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
    {
        int index = ruidBuilder.FieldUiDescriptorList.Count;
        FieldUIDescriptor.Builder fuiBuilder = null;

        // MFD_TRIGGER_ID
        if (FMD_TRIGGER_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES)
        {
            fuiBuilder = setupFieldUIDescriptor (typeof(TriggerRecord).Name, index++, FMD_TRIGGER_ID);

            fuiBuilder.ReadOnly = false;
            ruidBuilder.AddFieldUiDescriptor (fuiBuilder); 
        }

        // MFD_NAME
        if (FMD_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES)
        {
            fuiBuilder = setupFieldUIDescriptor (typeof(TriggerRecord).Name, index++, FMD_NAME);

            fuiBuilder.ReadOnly = false;
            ruidBuilder.AddFieldUiDescriptor (fuiBuilder); 
        }

        // MFD_DESCRIPTION
        if (FMD_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES)
        {
            fuiBuilder = setupFieldUIDescriptor (typeof(TriggerRecord).Name, index++, FMD_DESCRIPTION);

            fuiBuilder.ReadOnly = false;
            ruidBuilder.AddFieldUiDescriptor (fuiBuilder); 
        }

        // MFD_USER_ID
        if (FMD_USER_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES)
        {
            fuiBuilder = setupFieldUIDescriptor (typeof(TriggerRecord).Name, index++, FMD_USER_ID);

            fuiBuilder.ReadOnly = false;
            fuiBuilder.UseGuidToNameService = true;
            fuiBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
            ruidBuilder.AddFieldUiDescriptor (fuiBuilder); 
        }

        // MFD_BYTES
        if (FMD_BYTES.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES)
        {
            fuiBuilder = setupFieldUIDescriptor (typeof(TriggerRecord).Name, index++, FMD_BYTES);

            fuiBuilder.ReadOnly = false;
            ruidBuilder.AddFieldUiDescriptor (fuiBuilder); 
        }

    }

   /// <summary>
   /// This function builds the RecordTableInfo instance, which describes the underlying
   /// table that the database allocates to implement a record of this type. Here, we build
   /// the
   /// <c>RecordTableInfo</c>
   /// for the 'trigger' record
   /// </summary>
   /// <param name="rti">RecordTableInfo builder: Ultimately results in the built proto.</param>
    protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
    {
      rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.TRIGGER;
      rti.AddPrimaryKey (FMD_TRIGGER_ID.Index);
    ResultOrder.Builder resultOrder = ResultOrder.CreateBuilder();
    resultOrder.Column = FMD_NAME;
    resultOrder.Order = ResultOrder.Types.Order.ASC;
    rti.AddDefaultResultOrder(resultOrder);
    }

    /// <summary>
    /// Static constructor for the class. I use the default here because I want more control
    /// with respect to how the RecordMetadata initializer is called, and how the builder is
    /// setup for final construction (e.g. if one wanted to override the name or id of the
    /// record, provide more information, etc., e.g. for testing purposes). To facilitate
    /// that, we do everything manually using the 'initializeRecordMetadata()' function,
    /// which allows once to set everything up before the .Build() on the builder is performed.
    /// </summary>
    static TriggerRecord ()
    {

        RecordMetadataId = new System.Guid ("{c55c580d-9f12-4317-b354-235fbe3c1703}"); 
        RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
        rmdBuilder.Id = Guid.Convert (RecordMetadataId);
        rmdBuilder.RecordTypeName = "Trigger";
        // Note: record name is different to class name, because of namespace uniqueness
        initializeRecordMetadata (rmdBuilder);

       // This block works through each field, defining how it should be edited from a user
       // interface perspective (e.g. show a checkbox for a bool field, or show a model popup
       // for a ref() field. We need a better name to refer to these in the future, but for now
       // the word 'widget' is the one used to describe them, e.g. the RUID widget (i.e. record
       // user interface definition) or an RTI widget (e.g. record table info)
        RecordUIDescriptor.Builder ruid = RecordUIDescriptor.CreateBuilder();
        initializeDefaultRuid(ruid);
        rmdBuilder.DefaultRuid  = ruid.Build () ;
        RecordTableInfo.Builder rtiBuilder = RecordTableInfo.CreateBuilder();
        initializeRecordTableInfo (rtiBuilder);
        rmdBuilder.SetRecordTableInfo(rtiBuilder);


        RecordMetadata = rmdBuilder.Build ();
       
        RecordFactory.RegisterStatic(    RecordMetadataId, RecordMetadata, new TriggerRecord(RecordMetadata));
    }



    public override string DebugString()
    {
        return "RMD: Trigger\n"
        + "\tTriggerId = " + TriggerId + "\n" 
        + "\tName = " + Name + "\n" 
        + "\tDescription = " + Description + "\n" 
        + "\tUserId = " + UserId + "\n" 
        + "\tProtobufBytes = " + ProtobufBytes + "\n" 
        + "\n";
    }

}

} // end namespace PelteFen.ObjectProperty
