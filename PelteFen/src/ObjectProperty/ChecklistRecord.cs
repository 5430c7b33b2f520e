using System;
using Google.ProtocolBuffers.Collections;
using lanravan;
using Guid = System.Guid;

namespace PelteFen.ObjectProperty
{
  /// <summary>
  /// __RECORD METADATA__
  /// </summary>
  public class ChecklistRecord : TemplatedPrimaryNounRecord
  {
    /// <summary>
    /// This is the _prototype_ instance of a particular record. This object is
    /// constructed before many
    /// of the metadata runtime systems are available. Do not use this object for any
    /// purpose besides
    /// RecordFactory preregistration.
    /// </summary>
    public static readonly RecordMetadata RecordMetadataPrototype;

    /// <summary>
    /// __FIELD METADATA__
    /// </summary>
    public static FieldMetadata FMD_CATEGORY;
    /// <summary>
    /// __FIELD METADATA__
    /// </summary>
    public static FieldMetadata FMD_RESPONSIBLE_PERSON;
    /// <summary>
    /// __FIELD METADATA__
    /// </summary>
    public static FieldMetadata FMD_RESPONSIBLE_TEAM;
    public static FieldMetadata FMD_SPIID;
    /// <summary>
    /// __FIELD METADATA__
    /// </summary>
    public static FieldMetadata FMD_DESCRIPTION;
    /// <summary>
    /// __FIELD METADATA__
    /// </summary>
    public static FieldMetadata FMD_PRIORITY;
    /// <summary>
    /// __FIELD METADATA__
    /// </summary>
    public static FieldMetadata FMD_STATUS;
    /// <summary>
    /// __FIELD METADATA__
    /// </summary>
    public static FieldMetadata FMD_READ_ACCESS_GROUP;
    /// <summary>
    /// __FIELD METADATA__
    /// </summary>
    public static FieldMetadata FMD_WRITE_ACCESS_GROUP;

    // static __ENUMERATION METADATA__

    /// <summary>
    /// "Open"
    /// </summary>
    public const string OPEN_STATUS_Open = "Open";
    /// <summary>
    /// "Closed"
    /// </summary>
    public const string OPEN_STATUS_Closed = "Closed";


    // static __WORKFLOW CONTEXT SERVICE METADATA__
    public const string WORKFLOW_CONTEXT_Creatable_Checklist_Types = "Creatable Checklist Types";

    // static metadata COREWORKFLOW_CONTEXT_Bulk_Answer_Permission__
    public const string WORKFLOW_CONTEXT_Bulk_Answer_Permission = "Bulk Answer Permission";


    // static metadata SEXECUTE_CONFIGURED_ANSWERED_QUESTIONS_REQUIREMENT_VALIDATOR__
    public const string VALIDATOR_NAME_Execute_Configured_Answered_Questions_Requirement = "Execute Configured Answered Questions Requirement";


    // CWFE_CATEGORY_CHECKLISTS
    public const string WFE_CATEGORY_Checklists = "Checklists";

    /// <summary>
    /// This registrar must be executed in the module initializer to register this
    /// record definition
    /// with the runtime system.
    /// </summary>
    public static void RegisterWithRecordFactory() { }

    /// <summary>
    /// __PROPERTY ACCESSOR__
    /// </summary>
    public String Category
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_CATEGORY);
        return fieldBuilder.HasValueString ? fieldBuilder.ValueString : null;
      }
      set
      {
        Field.Builder fieldBuilder = new Field.Builder();

        // According to the rules of establishing a boundary on mutation
        // operations in the RecordContext class, expressed as an assertion
        // of the corresponding member function's ExecutionMode,
        // a property accessor named "Foo" is equivalent to the member function
        // with the signature void Set_Foo(Foo value), e.g., if you want to enforce
        // transactionality on the creator of the accessor, then you need to
        // insert the appropriate assertion into this property accessor definition.
        //

        if (value != null)
        {
          fieldBuilder.SetValueString(value);
        }
        SetField(FMD_CATEGORY, fieldBuilder);
      }
    }

    /// <summary>
    /// __PROPERTY ACCESSOR__
    /// </summary>
    public Guid? ResponsiblePerson
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_RESPONSIBLE_PERSON);
        return fieldBuilder.HasValueGuid ? (Guid?)lanravan.Guid.Convert(fieldBuilder.ValueGuid) : null;
      }
      set
      {
        Field.Builder fieldBuilder = new Field.Builder();

        // According to the rules of establishing a boundary on mutation
        // operations in the RecordContext class, expressed as an assertion
        // of the corresponding member function's ExecutionMode,
        // a property accessor named "Foo" is equivalent to the member function
        // with the signature void Set_Foo(Foo value), e.g., if you want to enforce
        // transactionality on the creator of the accessor, then you need to
        // insert the appropriate assertion into this property accessor definition.
        //

        if (value != null)
        {
          fieldBuilder.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_RESPONSIBLE_PERSON, fieldBuilder);
      }
    }

    /// <summary>
    /// __PROPERTY ACCESSOR__
    /// </summary>
    public Guid? ResponsibleTeam
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_RESPONSIBLE_TEAM);
        return fieldBuilder.HasValueGuid ? (Guid?)lanravan.Guid.Convert(fieldBuilder.ValueGuid) : null;
      }
      set
      {
        Field.Builder fieldBuilder = new Field.Builder();

        // According to the rules of establishing a boundary on mutation
        // operations in the RecordContext class, expressed as an assertion
        // of the corresponding member function's ExecutionMode,
        // a property accessor named "Foo" is equivalent to the member function
        // with the signature void Set_Foo(Foo value), e.g., if you want to enforce
        // transactionality on the creator of the accessor, then you need to
        // insert the appropriate assertion into this property accessor definition.
        //

        if (value != null)
        {
          fieldBuilder.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_RESPONSIBLE_TEAM, fieldBuilder);
      }
    }

    /// <summary>
    /// __PROPERTY ACCESSOR__
    /// </summary>
    public String Spiid
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_SPIID);
        return fieldBuilder.HasValueString ? fieldBuilder.ValueString : null;
      }
      set
      {
        Field.Builder fieldBuilder = new Field.Builder();

        // According to the rules of establishing a boundary on mutation
        // operations in the RecordContext class, expressed as an assertion
        // of the corresponding member function's ExecutionMode,
        // a property accessor named "Foo" is equivalent to the member function
        // with the signature void Set_Foo(Foo value), e.g., if you want to enforce
        // transactionality on the creator of the accessor, then you need to
        // insert the appropriate assertion into this property accessor definition.
        //

        if (value != null)
        {
          fieldBuilder.SetValueString(value);
        }
        SetField(FMD_SPIID, fieldBuilder);
      }
    }

    /// <summary>
    /// __PROPERTY ACCESSOR__
    /// </summary>
    public String Description
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_DESCRIPTION);
        return fieldBuilder.HasValueString ? fieldBuilder.ValueString : null;
      }
      set
      {
        Field.Builder fieldBuilder = new Field.Builder();

        // According to the rules of establishing a boundary on mutation
        // operations in the RecordContext class, expressed as an assertion
        // of the corresponding member function's ExecutionMode,
        // a property accessor named "Foo" is equivalent to the member function
        // with the signature void Set_Foo(Foo value), e.g., if you want to enforce
        // transactionality on the creator of the accessor, then you need to
        // insert the appropriate assertion into this property accessor definition.
        //

        if (value != null)
        {
          fieldBuilder.SetValueString(value);
        }
        SetField(FMD_DESCRIPTION, fieldBuilder);
      }
    }

    /// <summary>
    /// __PROPERTY ACCESSOR__
    /// </summary>
    public String Priority
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_PRIORITY);
        return fieldBuilder.HasValueString ? fieldBuilder.ValueString : null;
      }
      set
      {
        Field.Builder fieldBuilder = new Field.Builder();

        // According to the rules of establishing a boundary on mutation
        // operations in the RecordContext class, expressed as an assertion
        // of the corresponding member function's ExecutionMode,
        // a property accessor named "Foo" is equivalent to the member function
        // with the signature void Set_Foo(Foo value), e.g., if you want to enforce
        // transactionality on the creator of the accessor, then you need to
        // insert the appropriate assertion into this property accessor definition.
        //

        if (value != null)
        {
          fieldBuilder.SetValueString(value);
        }
        SetField(FMD_PRIORITY, fieldBuilder);
      }
    }

    /// <summary>
    /// __PROPERTY ACCESSOR__
    /// </summary>
    public String Status
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_STATUS);
        return fieldBuilder.HasValueString ? fieldBuilder.ValueString : null;
      }
      set
      {
        Field.Builder fieldBuilder = new Field.Builder();

        // According to the rules of establishing a boundary on mutation
        // operations in the RecordContext class, expressed as an assertion
        // of the corresponding member function's ExecutionMode,
        // a property accessor named "Foo" is equivalent to the member function
        // with the signature void Set_Foo(Foo value), e.g., if you want to enforce
        // transactionality on the creator of the accessor, then you need to
        // insert the appropriate assertion into this property accessor definition.
        //

        if (value != null)
        {
          fieldBuilder.SetValueString(value);
        }
        SetField(FMD_STATUS, fieldBuilder);
      }
    }

    /// <summary>
    /// __PROPERTY ACCESSOR__
    /// </summary>
    public Guid? ReadAccessGroup
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_READ_ACCESS_GROUP);
        return fieldBuilder.HasValueGuid ? (Guid?)lanravan.Guid.Convert(fieldBuilder.ValueGuid) : null;
      }
      set
      {
        Field.Builder fieldBuilder = new Field.Builder();

        // According to the rules of establishing a boundary on mutation
        // operations in the RecordContext class, expressed as an assertion
        // of the corresponding member function's ExecutionMode,
        // a property accessor named "Foo" is equivalent to the member function
        // with the signature void Set_Foo(Foo value), e.g., if you want to enforce
        // transactionality on the creator of the accessor, then you need to
        // insert the appropriate assertion into this property accessor definition.
        //

        if (value != null)
        {
          fieldBuilder.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_READ_ACCESS_GROUP, fieldBuilder);
      }
    }

    /// <summary>
    /// __PROPERTY ACCESSOR__
    /// </summary>
    public Guid? WriteAccessGroup
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_WRITE_ACCESS_GROUP);
        return fieldBuilder.HasValueGuid ? (Guid?)lanravan.Guid.Convert(fieldBuilder.ValueGuid) : null;
      }
      set
      {
        Field.Builder fieldBuilder = new Field.Builder();

        // According to the rules of establishing a boundary on mutation
        // operations in the RecordContext class, expressed as an assertion
        // of the corresponding member function's ExecutionMode,
        // a property accessor named "Foo" is equivalent to the member function
        // with the signature void Set_Foo(Foo value), e.g., if you want to enforce
        // transactionality on the creator of the accessor, then you need to
        // insert the appropriate assertion into this property accessor definition.
        //

        if (value != null)
        {
          fieldBuilder.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_WRITE_ACCESS_GROUP, fieldBuilder);
      }
    }


    /// <summary>
    /// Real constructor
    /// </summary>
    /// <param name="rmd">
    /// You can only construct an object instance if you provide the specific
    /// runtime metadata object that governs the construction of the instance.
    /// This ensures that each object instance can carry its own identity and
    /// behavioral determinants in the context of distributed systems.
    /// </param>

    public ChecklistRecord(RecordMetadata rmd) : base(rmd)
    {
      // Prepare the singleton field metadata variables the first time this
      // class' constructor is invoked.
      this.initFields();

      // Set the template type for the subclass.
      templateType = "checklisttemplate";
    }

    override internal Record NewInstance(RecordMetadata rmd)
    {
      return new ChecklistRecord(rmd);
    }

    /// <summary>
    /// __RECORD METADATA INITIALIZER__
    /// </summary>
    /// <param name="rmdBuilder">a builder for the record metadata field being initialized by this method</param>
    protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
    {
      // Call the super class intializer.
      TemplatedPrimaryNounRecord.initializeRecordMetadata(rmdBuilder);

      // Set the field numbering to start from the next base type field
      int fieldNum = rmdBuilder.FieldMetadataList.Count;

      // __LOCAL FIELD ID INITIALIZATION__
      FMD_CATEGORY = setupField(typeof(ChecklistRecord).Name,
          fieldNum++, "FMD_CATEGORY", "Category", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_CATEGORY);

      // __LOCAL FIELD ID INITIALIZATION__
      FMD_RESPONSIBLE_PERSON = setupField(typeof(ChecklistRecord).Name,
          fieldNum++, "FMD_RESPONSIBLE_PERSON", "Responsible Person", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_PERSON);

      // __LOCAL FIELD ID INITIALIZATION__
      FMD_RESPONSIBLE_TEAM = setupField(typeof(ChecklistRecord).Name,
          fieldNum++, "FMD_RESPONSIBLE_TEAM", "Responsible Team", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_TEAM);

      // __LOCAL FIELD ID INITIALIZATION__
      FMD_SPIID = setupField(typeof(ChecklistRecord).Name,
          fieldNum++, "FMD_SPIID", "Spiid", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_SPIID);

      // __LOCAL FIELD ID INITIALIZATION__
      FMD_DESCRIPTION = setupField(typeof(ChecklistRecord).Name,
          fieldNum++, "FMD_DESCRIPTION", "Description", FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT, null);
      rmdBuilder.AddFieldMetadata(FMD_DESCRIPTION);

      // __LOCAL FIELD ID INITIALIZATION__
      FMD_PRIORITY = setupField(typeof(ChecklistRecord).Name,
          fieldNum++, "FMD_PRIORITY", "Priority", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_PRIORITY);

      // __LOCAL FIELD ID INITIALIZATION__
      FMD_STATUS = setupField(typeof(ChecklistRecord).Name,
          fieldNum++, "FMD_STATUS", "Status", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_STATUS);

      // __LOCAL FIELD ID INITIALIZATION__
      FMD_READ_ACCESS_GROUP = setupField(typeof(ChecklistRecord).Name,
          fieldNum++, "FMD_READ_ACCESS_GROUP", "Read Access Group", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_READ_ACCESS_GROUP);

      // __LOCAL FIELD ID INITIALIZATION__
      FMD_WRITE_ACCESS_GROUP = setupField(typeof(ChecklistRecord).Name,
          fieldNum++, "FMD_WRITE_ACCESS_GROUP", "Write Access Group", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_WRITE_ACCESS_GROUP);

    }

    /// <summary>
    /// __RECORD DEFAULT UI DESCRIPTOR INITIALIZER__
    /// </summary>
    /// <param name="ruidBuilder">a builder for the record UI descriptor of this record type</param>
    protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
    {
      // Call the super class intializer.
      TemplatedPrimaryNounRecord.initializeDefaultRuid(ruidBuilder);

      // Set the field UI numbering to start from the next base ui descriptor
      int fieldNum = ruidBuilder.FieldUiDescriptorList.Count;

      // Find the field metadata entry corresponding to this field element, in order to construct
      // a default UI element for this field and add it to the type's default UI descriptor collection.
      // __LOCAL FIELD UI INITIALIZATION__
      FieldUIDescriptor.Builder fuidBuilder = null;
      if (FMD_CATEGORY.ValueStorageType
          != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ChecklistRecord).Name, fieldNum++, FMD_CATEGORY);
        // __PROPERTY UI DESCRIPTOR SETUP__
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      // __LOCAL FIELD UI INITIALIZATION__
      if (FMD_RESPONSIBLE_PERSON.ValueStorageType
          != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ChecklistRecord).Name, fieldNum++, FMD_RESPONSIBLE_PERSON);
        // __PROPERTY UI DESCRIPTOR SETUP__
        fuidBuilder.ReadOnly = false;
        fuidBuilder.UseGuidToNameService = true;
        fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      // __LOCAL FIELD UI INITIALIZATION__
      if (FMD_RESPONSIBLE_TEAM.ValueStorageType
          != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ChecklistRecord).Name, fieldNum++, FMD_RESPONSIBLE_TEAM);
        // __PROPERTY UI DESCRIPTOR SETUP__
        fuidBuilder.ReadOnly = false;
        fuidBuilder.UseGuidToNameService = true;
        fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      // __LOCAL FIELD UI INITIALIZATION__
      if (FMD_SPIID.ValueStorageType
          != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ChecklistRecord).Name, fieldNum++, FMD_SPIID);
        // __PROPERTY UI DESCRIPTOR SETUP__
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      // __LOCAL FIELD UI INITIALIZATION__
      if (FMD_DESCRIPTION.ValueStorageType
          != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ChecklistRecord).Name, fieldNum++, FMD_DESCRIPTION);
        // __PROPERTY UI DESCRIPTOR SETUP__
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      // __LOCAL FIELD UI INITIALIZATION__
      if (FMD_PRIORITY.ValueStorageType
          != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ChecklistRecord).Name, fieldNum++, FMD_PRIORITY);
        // __PROPERTY UI DESCRIPTOR SETUP__
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      // __LOCAL FIELD UI INITIALIZATION__
      if (FMD_STATUS.ValueStorageType
          != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ChecklistRecord).Name, fieldNum++, FMD_STATUS);
        // __PROPERTY UI DESCRIPTOR SETUP__
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      // __LOCAL FIELD UI INITIALIZATION__
      if (FMD_READ_ACCESS_GROUP.ValueStorageType
          != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ChecklistRecord).Name, fieldNum++, FMD_READ_ACCESS_GROUP);
        // __PROPERTY UI DESCRIPTOR SETUP__
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      // __LOCAL FIELD UI INITIALIZATION__
      if (FMD_WRITE_ACCESS_GROUP.ValueStorageType
          != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ChecklistRecord).Name, fieldNum++, FMD_WRITE_ACCESS_GROUP);
        // __PROPERTY UI DESCRIPTOR SETUP__
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

    }

    /// <summary>
    /// __RECORD TABLE INFO INITIALIZER__
    /// </summary>
    /// <param name="rti">a RecordTableInfo builder for graphically rendering tables of this record</param>
    protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
    {
      // Call the super class intializer.
      TemplatedPrimaryNounRecord.initializeRecordTableInfo(rti);

      // Set table ordering hint
      rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.CHECKLIST;

      ResultOrder.Builder defaultOrder;

      // Record Construction-Time Default Ordering
      defaultOrder = ResultOrder.CreateBuilder();
      defaultOrder.Column = TemplatedPrimaryNounRecord.FMD_TEMPLATE_ID;
      defaultOrder.Order = ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(defaultOrder);

      // Record Construction-Time Default Ordering
      defaultOrder = ResultOrder.CreateBuilder();
      defaultOrder.Column = EntityRecord.FMD_INSTANCE_ID;
      defaultOrder.Order = ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(defaultOrder);

      rti.AddGroupName(WFE_CATEGORY_Checklists);
    }

    static ChecklistRecord()
    {
      // Create the actual prototype object for this record
      RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
      rmdBuilder.Id = lanravan.Guid.Convert(new Guid("ffffffff-ffff-ffff-ffff-ffffffffffff"));
      rmdBuilder.RecordTypeName = "Checklist";
      initializeRecordMetadata(rmdBuilder);

      RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
      initializeDefaultRuid(ruidBuilder);
      rmdBuilder.DefaultRuid = ruidBuilder.Build();

      RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
      initializeRecordTableInfo(rti);
      rmdBuilder.SetRecordTableInfo(rti);

      RecordMetadataPrototype = rmdBuilder.Build();

      // Register the prototype object and associated helper objects with the
      // RecordFactory
      RecordFactory.RegisterGeneric("checklist", RecordMetadataPrototype, new ChecklistRecord(RecordMetadataPrototype));
    }
    public new static string GetCanonicalName() { return "checklist"; }
    public static Guid GetRecordMetadataId(Guid firmId, Guid projectId) { return RecordFactory.GetRecordFactory(firmId, projectId).GetTableId<ChecklistRecord>(); }
    public static RecordMetadata GetRecordMetadata(Guid firmId, Guid projectId) { return RecordFactory.GetRecordFactory(firmId, projectId).GetRecordMetadata<ChecklistRecord>(); }

    /// <summary>
    /// __TO_STRING__
    /// </summary>
    public override string DebugString()
    {
      return "RMD: Checklist\n"
        + "\tCategory = " + Category + "\n"
        + "\tResponsiblePerson = " + ResponsiblePerson + "\n"
        + "\tResponsibleTeam = " + ResponsibleTeam + "\n"
        + "\tSpiid = " + Spiid + "\n"
        + "\tDescription = " + Description + "\n"
        + "\tPriority = " + Priority + "\n"
        + "\tStatus = " + Status + "\n"
        + "\tReadAccessGroup = " + ReadAccessGroup + "\n"
        + "\tWriteAccessGroup = " + WriteAccessGroup + "\n"
        + "\n";
    }
  }
}
