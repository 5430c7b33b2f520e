using lanravan;

// Derived from user-input-validator-definition.m6. Do not modify.
// DO NOT EDIT OR CUT AND PASTE.
// NO MODIFIABLE CODE HERE.
// Just load this file, and start using the library.
// No modifications here, because it could be managed at the schema level.

namespace PelteFen.ObjectProperty
{

public class UserInputValidatorDefinitionRecord : Record
{
    public static readonly System.Guid RecordMetadataId; // attachable metadata.
    public static readonly RecordMetadata RecordMetadata; // attachable desc

    //  Metadata for field: Instance Id
    public static FieldMetadata FMD_INSTANCE_ID;

    //  DATA_TUPLE(NAME, Name)
    
    // automatically generated as UserInputValidatorDefinitionRecord.FMD_NAME
    public static FieldMetadata FMD_NAME;

    //  DATA_TUPLE(TYPE, Type)
    
    // automatically generated as UserInputValidatorDefinitionRecord.FMD_TYPE
    public static FieldMetadata FMD_TYPE;

    //  DATA_TUPLE(VALIDATION_SPEC, Validation_Spec)
    
    // automatically generated as UserInputValidatorDefinitionRecord.FMD_VALIDATION_SPEC
    public static FieldMetadata FMD_VALIDATION_SPEC;



   /// <summary>
   /// Use code generation to create a static constant that associates a proper string with
   /// each name.
   /// </summary>
    public const string NAME_email_address = "email address";
    public const string NAME_phone_number = "phone number";
    public const string NAME_number = "number";

   /// <summary>
   /// Use code generation to create a static constant that associates a proper string with
   /// each type.
   /// </summary>
    public const string TYPE_regex = "regex";
    public const string TYPE_numeric_range = "numeric range";

    public static void RegisterWithRecordFactory() { /* idempotent static init to ensure succes */ }

    // Accessors, Getters and Setters
    /// <summary>
    /// The accessor function generated for the field Instance Id
    /// </summary>
    public System.Nullable<System.Guid> InstanceId
    {
            get {
		Field.Builder fb = GetField(UserInputValidatorDefinitionRecord.FMD_INSTANCE_ID);
		return fb.HasValueGuid ? Guid.Convert(fb.ValueGuid) : (System.Nullable<System.Guid>) null;
            }

            set {
                Field.Builder fb = new Field.Builder() ;
		if (value.HasValue)
			{ fb.SetValueGuid (Guid.Convert ( (System.Guid) value)) ; }
                SetField(UserInputValidatorDefinitionRecord.FMD_INSTANCE_ID, fb);
            }
    }

    /// <summary>
    /// DATA_TUPLE(NAME, Name)
    /// </summary>
    public System.String Name
    {
            get {
		Field.Builder fb = GetField(UserInputValidatorDefinitionRecord.FMD_NAME);
		return fb.HasValueString ? fb.ValueString : null;
            }

            set {
                Field.Builder fb = new Field.Builder() ;
		if (value != null)
			{ fb.SetValueString (value) ; }
                SetField(UserInputValidatorDefinitionRecord.FMD_NAME, fb);
            }
    }

    /// <summary>
    /// DATA_TUPLE(TYPE, Type)
    /// </summary>
    public System.String Type
    {
            get {
		Field.Builder fb = GetField(UserInputValidatorDefinitionRecord.FMD_TYPE);
		return fb.HasValueString ? fb.ValueString : null;
            }

            set {
                Field.Builder fb = new Field.Builder() ;
		if (value != null)
			{ fb.SetValueString (value) ; }
                SetField(UserInputValidatorDefinitionRecord.FMD_TYPE, fb);
            }
    }

    /// <summary>
    /// DATA_TUPLE(VALIDATION_SPEC, Validation_Spec)
    /// </summary>
    public System.String ValidationSpec
    {
            get {
		Field.Builder fb = GetField(UserInputValidatorDefinitionRecord.FMD_VALIDATION_SPEC);
		return fb.HasValueString ? fb.ValueString : null;
            }

            set {
                Field.Builder fb = new Field.Builder() ;
		if (value != null)
			{ fb.SetValueString (value) ; }
                SetField(UserInputValidatorDefinitionRecord.FMD_VALIDATION_SPEC, fb);
            }
    }



    // Constructors
    /// <summary>
    /// Build a record with 'this' class's metadata, not always the same as .RecordMetadata. 
    /// </summary>
    public UserInputValidatorDefinitionRecord () : this (UserInputValidatorDefinitionRecord.RecordMetadata) {}

    /// <summary>
    /// Build a record with 'this' class's metadata, not always the same as .RecordMetadata,
    /// and a caller-supplied RecordMetadata. This is the preferred model in question, as it
    /// allows callers to override not only attributes such as Name and Id, but also anything
    /// about the listed fields, else can not the caller rely on modifying the proto. 
    /// </summary>
    /// <param name='rmd'>
    /// The source of the record metadata for construction. 
    /// </param>
    public UserInputValidatorDefinitionRecord(RecordMetadata rmd) : base (rmd)
    {
	initFields();
	//Generate primary key:
	Field.Builder fb = Field.CreateBuilder();
	fb.ValueGuid = Guid.Convert(System.Guid.NewGuid());
	SetField(UserInputValidatorDefinitionRecord.FMD_INSTANCE_ID, fb);
    }

   /// <summary>
   /// To create a new instance of the 'this' class, and then invoke the metadata initialization
   /// function on it. This definition allows us access to the derived class if we only have an
   /// instance.  Used in SetupFromMetadata, IIRC.
   /// </summary>
   /// <param name="rmd">Record Metadata: Describes the record.</param>
    internal override Record NewInstance(RecordMetadata rmd)
    {
        return new UserInputValidatorDefinitionRecord(rmd);
    }

    // This function builds the RecordInfo instance, which describes the fields of the record.
    // Here, we just create 
    protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
    {
        // FMD_INSTANCE_ID:= INSTANCE_ID Instance Id 7 0
        int index = rmdBuilder.FieldMetadataList.Count;
        FMD_INSTANCE_ID = setupField(typeof(UserInputValidatorDefinitionRecord).Name, index++, "FMD_INSTANCE_ID",
			    "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID,
			    null);
        rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);

        // DATA_TUPLE(NAME, Name)
        
        // FMD_NAME := (5, "Name", "Name");
        FMD_NAME = Record.setupField (typeof(UserInputValidatorDefinitionRecord).Name, index++, "FMD_NAME",
                                     "Name", FieldMetadata.Types.FieldValueStorageType.STRING, null);
        rmdBuilder.AddFieldMetadata(FMD_NAME);

        // DATA_TUPLE(TYPE, Type)
        
        // FMD_TYPE := (5, "Type", "Type");
        FMD_TYPE = Record.setupField (typeof(UserInputValidatorDefinitionRecord).Name, index++, "FMD_TYPE",
                                     "Type", FieldMetadata.Types.FieldValueStorageType.STRING, null);
        rmdBuilder.AddFieldMetadata(FMD_TYPE);

        // DATA_TUPLE(VALIDATION_SPEC, Validation_Spec)
        
        // FMD_VALIDATION_SPEC := (10, "Validation_Spec", "Validation Spec");
        FMD_VALIDATION_SPEC = Record.setupField (typeof(UserInputValidatorDefinitionRecord).Name, index++, "FMD_VALIDATION_SPEC",
                                     "Validation Spec", FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT, null);
        rmdBuilder.AddFieldMetadata(FMD_VALIDATION_SPEC);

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
            fuiBuilder = setupFieldUIDescriptor (typeof(UserInputValidatorDefinitionRecord).Name, index++, FMD_INSTANCE_ID);

            fuiBuilder.ReadOnly = true;
            ruidBuilder.AddFieldUiDescriptor (fuiBuilder); 
        }

        // DATA_TUPLE(NAME, Name)
        
        // FMD_NAME := (false, "Name", false);
        if (FMD_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES)
        {
            fuiBuilder = setupFieldUIDescriptor (typeof(UserInputValidatorDefinitionRecord).Name, index++, FMD_NAME);
            fuiBuilder.ReadOnly = false;
            ruidBuilder.AddFieldUiDescriptor (fuiBuilder); 
        }

        // DATA_TUPLE(TYPE, Type)
        
        // FMD_TYPE := (false, "Type", false);
        if (FMD_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES)
        {
            fuiBuilder = setupFieldUIDescriptor (typeof(UserInputValidatorDefinitionRecord).Name, index++, FMD_TYPE);
            fuiBuilder.ReadOnly = false;
            ruidBuilder.AddFieldUiDescriptor (fuiBuilder); 
        }

        // DATA_TUPLE(VALIDATION_SPEC, Validation_Spec)
        
        // FMD_VALIDATION_SPEC := (false, "Validation Spec", true);
        if (FMD_VALIDATION_SPEC.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES)
        {
            fuiBuilder = setupFieldUIDescriptor (typeof(UserInputValidatorDefinitionRecord).Name, index++, FMD_VALIDATION_SPEC);
            fuiBuilder.ReadOnly = false;
            ruidBuilder.AddFieldUiDescriptor (fuiBuilder); 
        }

    }

   /// <summary>
   /// This function builds the RecordTableInfo instance, which describes the underlying
   /// table that the database allocates to implement a record of this type. Here, we build
   /// the
   /// <c>RecordTableInfo</c>
   /// for the 'user-input-validator-definition' record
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
    static UserInputValidatorDefinitionRecord ()
    {

        RecordMetadataId = new System.Guid ("{81a85c89-ddb4-4eee-ab5d-a2ca35a55f21}"); 
        // 51:Guid.Parse ("81a85c89ddb44eeeab5da2ca35a55f21")
        RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
        rmdBuilder.Id = Guid.Convert (RecordMetadataId);
        rmdBuilder.RecordTypeName = "User Input Validator Definitions";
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
       
        RecordFactory.RegisterStaticWithName(    RecordMetadataId, RecordMetadata, new UserInputValidatorDefinitionRecord(RecordMetadata), "user_input_validator_definition");
    }

    public static string GetCanonicalName ()
    {
        return "user_input_validator_definition";
    }


    public override string DebugString()
    {
        return "RMD: User Input Validator Definitions\n"
        + "\tInstanceId = " + InstanceId + "\n" 
        + "\tName = " + Name + "\n" 
        + "\tType = " + Type + "\n" 
        + "\tValidationSpec = " + ValidationSpec + "\n" 
        + "\n";
    }

}

} // end namespace PelteFen.ObjectProperty
