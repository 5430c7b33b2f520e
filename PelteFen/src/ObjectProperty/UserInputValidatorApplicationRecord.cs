using lanravan;

// Derived from user-input-validator-application.m6. Do not modify.
// DO NOT EDIT OR CUT AND PASTE.
// NO MODIFIABLE CODE HERE.
// Just load this file, and start using the library.
// No modifications here, because it could be managed at the schema level.

namespace PelteFen.ObjectProperty
{

public class UserInputValidatorApplicationRecord : Record
{
    public static readonly System.Guid RecordMetadataId; // attachable metadata.
    public static readonly RecordMetadata RecordMetadata; // attachable desc

    //  Metadata for field: Instance Id
    public static FieldMetadata FMD_INSTANCE_ID;

    //  Metadata for field: Name
    public static FieldMetadata FMD_NAME;

    //  Metadata for field: Definition Id
    public static FieldMetadata FMD_DEFINITION_ID;

    //  Metadata for field: Mismatch Feedback
    public static FieldMetadata FMD_MISMATCH_FEEDBACK;


    public static void RegisterWithRecordFactory() { /* idempotent static init to ensure succes */ }

    // Accessors, Getters and Setters
    /// <summary>
    /// The accessor function generated for the field Instance Id
    /// </summary>
    public System.Nullable<System.Guid> InstanceId
    {
            get {
		Field.Builder fb = GetField(UserInputValidatorApplicationRecord.FMD_INSTANCE_ID);
		return fb.HasValueGuid ? Guid.Convert(fb.ValueGuid) : (System.Nullable<System.Guid>) null;
            }

            set {
                Field.Builder fb = new Field.Builder() ;
		if (value.HasValue)
			{ fb.SetValueGuid (Guid.Convert ( (System.Guid) value)) ; }
                SetField(UserInputValidatorApplicationRecord.FMD_INSTANCE_ID, fb);
            }
    }

    /// <summary>
    /// The accessor function generated for the field Name
    /// </summary>
    public System.String Name
    {
            get {
		Field.Builder fb = GetField(UserInputValidatorApplicationRecord.FMD_NAME);
		return fb.HasValueString ? fb.ValueString : null;
            }

            set {
                Field.Builder fb = new Field.Builder() ;
		if (value != null)
			{ fb.SetValueString (value) ; }
                SetField(UserInputValidatorApplicationRecord.FMD_NAME, fb);
            }
    }

    /// <summary>
    /// The accessor function generated for the field Definition Id
    /// </summary>
    public System.Nullable<System.Guid> DefinitionId
    {
            get {
		Field.Builder fb = GetField(UserInputValidatorApplicationRecord.FMD_DEFINITION_ID);
		return fb.HasValueGuid ? Guid.Convert(fb.ValueGuid) : (System.Nullable<System.Guid>) null;
            }

            set {
                Field.Builder fb = new Field.Builder() ;
		if (value.HasValue)
			{ fb.SetValueGuid (Guid.Convert ( (System.Guid) value)) ; }
                SetField(UserInputValidatorApplicationRecord.FMD_DEFINITION_ID, fb);
            }
    }

    /// <summary>
    /// The accessor function generated for the field Mismatch Feedback
    /// </summary>
    public System.String MismatchFeedback
    {
            get {
		Field.Builder fb = GetField(UserInputValidatorApplicationRecord.FMD_MISMATCH_FEEDBACK);
		return fb.HasValueString ? fb.ValueString : null;
            }

            set {
                Field.Builder fb = new Field.Builder() ;
		if (value != null)
			{ fb.SetValueString (value) ; }
                SetField(UserInputValidatorApplicationRecord.FMD_MISMATCH_FEEDBACK, fb);
            }
    }



    // Constructors
    /// <summary>
    /// Build a record with 'this' class's metadata, not always the same as .RecordMetadata. 
    /// </summary>
    public UserInputValidatorApplicationRecord () : this (UserInputValidatorApplicationRecord.RecordMetadata) {}

    /// <summary>
    /// Build a record with 'this' class's metadata, not always the same as .RecordMetadata,
    /// and a caller-supplied RecordMetadata. This is the preferred model in question, as it
    /// allows callers to override not only attributes such as Name and Id, but also anything
    /// about the listed fields, else can not the caller rely on modifying the proto. 
    /// </summary>
    /// <param name='rmd'>
    /// The source of the record metadata for construction. 
    /// </param>
    public UserInputValidatorApplicationRecord(RecordMetadata rmd) : base (rmd)
    {
	initFields();
	//Generate primary key:
	Field.Builder fb = Field.CreateBuilder();
	fb.ValueGuid = Guid.Convert(System.Guid.NewGuid());
	SetField(UserInputValidatorApplicationRecord.FMD_INSTANCE_ID, fb);
    }

   /// <summary>
   /// To create a new instance of the 'this' class, and then invoke the metadata initialization
   /// function on it. This definition allows us access to the derived class if we only have an
   /// instance.  Used in SetupFromMetadata, IIRC.
   /// </summary>
   /// <param name="rmd">Record Metadata: Describes the record.</param>
    internal override Record NewInstance(RecordMetadata rmd)
    {
        return new UserInputValidatorApplicationRecord(rmd);
    }

    // This function builds the RecordInfo instance, which describes the fields of the record.
    // Here, we just create 
    protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
    {
        // FMD_INSTANCE_ID:= INSTANCE_ID Instance Id 7 0
        int index = rmdBuilder.FieldMetadataList.Count;
        FMD_INSTANCE_ID = setupField(typeof(UserInputValidatorApplicationRecord).Name, index++, "FMD_INSTANCE_ID",
			    "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID,
			    null);
        rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);

        // FMD_NAME:= NAME Name 5 255
        FMD_NAME = setupField(typeof(UserInputValidatorApplicationRecord).Name, index++, "FMD_NAME",
			    "Name", FieldMetadata.Types.FieldValueStorageType.STRING,
			    null);
        rmdBuilder.AddFieldMetadata(FMD_NAME);

        // FMD_DEFINITION_ID:= DEFINITION_ID Definition Id 7 0
        FMD_DEFINITION_ID = setupField(typeof(UserInputValidatorApplicationRecord).Name, index++, "FMD_DEFINITION_ID",
			    "Definition Id", FieldMetadata.Types.FieldValueStorageType.GUID,
			    null);
        rmdBuilder.AddFieldMetadata(FMD_DEFINITION_ID);

        // FMD_MISMATCH_FEEDBACK:= MISMATCH_FEEDBACK Mismatch Feedback 5 0
        FMD_MISMATCH_FEEDBACK = setupField(typeof(UserInputValidatorApplicationRecord).Name, index++, "FMD_MISMATCH_FEEDBACK",
			    "Mismatch Feedback", FieldMetadata.Types.FieldValueStorageType.STRING,
			    null);
        rmdBuilder.AddFieldMetadata(FMD_MISMATCH_FEEDBACK);

        rmdBuilder.SetFieldIndexInstanceId (FMD_INSTANCE_ID.Index);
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

        // MFD_INSTANCE_ID
        if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES)
        {
            fuiBuilder = setupFieldUIDescriptor (typeof(UserInputValidatorApplicationRecord).Name, index++, FMD_INSTANCE_ID);

            fuiBuilder.ReadOnly = true;
            ruidBuilder.AddFieldUiDescriptor (fuiBuilder); 
        }

        // MFD_NAME
        if (FMD_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES)
        {
            fuiBuilder = setupFieldUIDescriptor (typeof(UserInputValidatorApplicationRecord).Name, index++, FMD_NAME);

            fuiBuilder.ReadOnly = false;
            ruidBuilder.AddFieldUiDescriptor (fuiBuilder); 
        }

        // MFD_DEFINITION_ID
        if (FMD_DEFINITION_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES)
        {
            fuiBuilder = setupFieldUIDescriptor (typeof(UserInputValidatorApplicationRecord).Name, index++, FMD_DEFINITION_ID);

            fuiBuilder.ReadOnly = false;
            ruidBuilder.AddFieldUiDescriptor (fuiBuilder); 
        }

        // MFD_MISMATCH_FEEDBACK
        if (FMD_MISMATCH_FEEDBACK.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES)
        {
            fuiBuilder = setupFieldUIDescriptor (typeof(UserInputValidatorApplicationRecord).Name, index++, FMD_MISMATCH_FEEDBACK);

            fuiBuilder.ReadOnly = false;
            ruidBuilder.AddFieldUiDescriptor (fuiBuilder); 
        }

    }

   /// <summary>
   /// This function builds the RecordTableInfo instance, which describes the underlying
   /// table that the database allocates to implement a record of this type. Here, we build
   /// the
   /// <c>RecordTableInfo</c>
   /// for the 'user-input-validator-application' record
   /// </summary>
   /// <param name="rti">RecordTableInfo builder: Ultimately results in the built proto.</param>
    protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
    {
      rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.OTHER;
      rti.AddPrimaryKey (FMD_INSTANCE_ID.Index);
      rti.AddGroupName("admin");
      rti.AddGroupName("config");
    }

    /// <summary>
    /// Static constructor for the class. I use the default here because I want more control
    /// with respect to how the RecordMetadata initializer is called, and how the builder is
    /// setup for final construction (e.g. if one wanted to override the name or id of the
    /// record, provide more information, etc., e.g. for testing purposes). To facilitate
    /// that, we do everything manually using the 'initializeRecordMetadata()' function,
    /// which allows once to set everything up before the .Build() on the builder is performed.
    /// </summary>
    static UserInputValidatorApplicationRecord ()
    {

        RecordMetadataId = new System.Guid ("{f8884648-c187-4d11-ad1f-9774cf0ed6f1}"); 
        // 51:Guid.Parse ("f8884648c1874d11ad1f9774cf0ed6f1")
        RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
        rmdBuilder.Id = Guid.Convert (RecordMetadataId);
        rmdBuilder.RecordTypeName = "User Input Validator Applications";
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
       
        RecordFactory.RegisterStaticWithName(    RecordMetadataId, RecordMetadata, new UserInputValidatorApplicationRecord(RecordMetadata), "user_input_validator_application");
    }

    public static string GetCanonicalName ()
    {
        return "user_input_validator_application";
    }


    public override string DebugString()
    {
        return "RMD: User Input Validator Applications\n"
        + "\tInstanceId = " + InstanceId + "\n" 
        + "\tName = " + Name + "\n" 
        + "\tDefinitionId = " + DefinitionId + "\n" 
        + "\tMismatchFeedback = " + MismatchFeedback + "\n" 
        + "\n";
    }

}

} // end namespace PelteFen.ObjectProperty
