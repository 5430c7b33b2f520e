using System;
using Google.ProtocolBuffers.Collections;
using lanravan;
using Guid = System.Guid;

namespace PelteFen.ObjectProperty
{
 /// <summary>
  /// __RECORD METADATA__
  /// </summary>
  public class ChecklistQuestionTemplateRecord : DependentTemplateRecord
  {
    /// <summary>
    /// This identifier establishes the link between a record, the schema for
    /// that record,
    /// and all the automatically generated code decorating that record. This is a
    /// version
    /// 5 UUID https://en.wikipedia.org/wiki/Universally_unique_identifier. To
    /// generate a
    /// new version 5 UUID for your codification, use the provided codification
    /// script idgen.py that can be found in your installation scripts directory.
    /// </summary>
    public static readonly Guid RecordMetadataId = new Guid("{4b8154b8-5996-4485-b656-8cd45e206d46}");

    /// <summary>
    /// This is the _prototype_ instance of a particular record. This object is
    /// constructed before many
    /// of the metadata runtime systems are available. Do not use this object for any
    /// purpose besides
    /// RecordFactory preregistration.
    /// </summary>
    public static readonly RecordMetadata RecordMetadata;

    /// <summary>
    /// __FIELD METADATA__
    /// </summary>
    public static FieldMetadata FMD_QUESTION_TEXT;
    /// <summary>
    /// __FIELD METADATA__
    /// </summary>
    public static FieldMetadata FMD_QUESTION_TYPE;
    /// <summary>
    /// __FIELD METADATA__
    /// </summary>
    public static FieldMetadata FMD_INPUT_RANGE;
    /// <summary>
    /// __FIELD METADATA__
    /// </summary>
    public static FieldMetadata FMD_RESOLUTION_CRITERIA;
    /// <summary>
    /// __FIELD METADATA__
    /// </summary>
    public static FieldMetadata FMD_CATEGORY_ID;
    /// <summary>
    /// __FIELD METADATA__
    /// </summary>
    public static FieldMetadata FMD_SORT_ORDER;

    // static __ENUMERATION METADATA__

    /// <summary>
    /// "choice"
    /// </summary>
    public const string QUESTION_TYPE_choice = "choice";
    /// <summary>
    /// "user"
    /// </summary>
    public const string QUESTION_TYPE_user = "user";
    /// <summary>
    /// "team"
    /// </summary>
    public const string QUESTION_TYPE_team = "team";
    /// <summary>
    /// "userorteam"
    /// </summary>
    public const string QUESTION_TYPE_userorteam = "userorteam";
    /// <summary>
    /// "text"
    /// </summary>
    public const string QUESTION_TYPE_text = "text";
    /// <summary>
    /// "date"
    /// </summary>
    public const string QUESTION_TYPE_date = "date";
    /// <summary>
    /// "dateandtime"
    /// </summary>
    public const string QUESTION_TYPE_dateandtime = "dateandtime";
    /// <summary>
    /// "numeric"
    /// </summary>
    public const string QUESTION_TYPE_numeric = "numeric";
    /// <summary>
    /// "signature"
    /// </summary>
    public const string QUESTION_TYPE_signature = "signature";

    /// <summary>
    /// This registrar must be executed in the module initializer to register this
    /// record definition
    /// with the runtime system.
    /// </summary>
    public static void RegisterWithRecordFactory() { }

    /// <summary>
    /// __PROPERTY ACCESSOR__
    /// </summary>
    public String QuestionText
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_QUESTION_TEXT);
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
        SetField(FMD_QUESTION_TEXT, fieldBuilder);
      }
    }

    /// <summary>
    /// __PROPERTY ACCESSOR__
    /// </summary>
    public String QuestionType
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_QUESTION_TYPE);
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
        SetField(FMD_QUESTION_TYPE, fieldBuilder);
      }
    }

    /// <summary>
    /// __PROPERTY ACCESSOR__
    /// </summary>
    public String InputRange
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_INPUT_RANGE);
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
        SetField(FMD_INPUT_RANGE, fieldBuilder);
      }
    }

    /// <summary>
    /// __PROPERTY ACCESSOR__
    /// </summary>
    public String ResolutionCriteria
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_RESOLUTION_CRITERIA);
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
        SetField(FMD_RESOLUTION_CRITERIA, fieldBuilder);
      }
    }

    /// <summary>
    /// __PROPERTY ACCESSOR__
    /// </summary>
    public Guid? CategoryId
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_CATEGORY_ID);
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
        SetField(FMD_CATEGORY_ID, fieldBuilder);
      }
    }

    /// <summary>
    /// __PROPERTY ACCESSOR__
    /// </summary>
    public int? SortOrder
    {
      get
      {
        Field.Builder fieldBuilder = GetField(FMD_SORT_ORDER);
        return fieldBuilder.HasValueInt ? (int?)fieldBuilder.ValueInt : null;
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
          fieldBuilder.SetValueInt(value.Value);
        }
        SetField(FMD_SORT_ORDER, fieldBuilder);
      }
    }


    /// <summary>
    /// Normal object constructor
    /// </summary>
    public ChecklistQuestionTemplateRecord() : this(RecordMetadata)
    {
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

    public ChecklistQuestionTemplateRecord(RecordMetadata rmd) : base(rmd)
    {
      // Prepare the singleton field metadata variables the first time this
      // class' constructor is invoked.
      this.initFields();

      // Set the parent type of this type to our parent, so we can check that our
      // parent is set
      parentType = "checklisttemplate";

    }

    override internal Record NewInstance(RecordMetadata rmd)
    {
      return new ChecklistQuestionTemplateRecord(rmd);
    }

    /// <summary>
    /// __RECORD METADATA INITIALIZER__
    /// </summary>
    /// <param name="rmdBuilder">a builder for the record metadata field being initialized by this method</param>
    protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
    {

      // Set the base type fields.
      DependentTemplateRecord.initializeRecordMetadata(rmdBuilder);

      // Set the field numbering to start from the next base type field
      int fieldNum = rmdBuilder.FieldMetadataList.Count;

      // __LOCAL FIELD ID INITIALIZATION__
      FMD_QUESTION_TEXT = setupField(typeof(ChecklistQuestionTemplateRecord).Name,
          fieldNum++, "FMD_QUESTION_TEXT", "Question Text", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_QUESTION_TEXT);

      // __LOCAL FIELD ID INITIALIZATION__
      FMD_QUESTION_TYPE = setupField(typeof(ChecklistQuestionTemplateRecord).Name,
          fieldNum++, "FMD_QUESTION_TYPE", "Question Type", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_QUESTION_TYPE);

      // __LOCAL FIELD ID INITIALIZATION__
      FMD_INPUT_RANGE = setupField(typeof(ChecklistQuestionTemplateRecord).Name,
          fieldNum++, "FMD_INPUT_RANGE", "Input Range", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_INPUT_RANGE);

      // __LOCAL FIELD ID INITIALIZATION__
      FMD_RESOLUTION_CRITERIA = setupField(typeof(ChecklistQuestionTemplateRecord).Name,
          fieldNum++, "FMD_RESOLUTION_CRITERIA", "Resolution Criteria", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_RESOLUTION_CRITERIA);

      // __LOCAL FIELD ID INITIALIZATION__
      FMD_CATEGORY_ID = setupField(typeof(ChecklistQuestionTemplateRecord).Name,
          fieldNum++, "FMD_CATEGORY_ID", "Category Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_CATEGORY_ID);

      // __LOCAL FIELD ID INITIALIZATION__
      FMD_SORT_ORDER = setupField(typeof(ChecklistQuestionTemplateRecord).Name,
          fieldNum++, "FMD_SORT_ORDER", "Sort Order", FieldMetadata.Types.FieldValueStorageType.INT, null);
      rmdBuilder.AddFieldMetadata(FMD_SORT_ORDER);

    }

    /// <summary>
    /// __RECORD DEFAULT UI DESCRIPTOR INITIALIZER__
    /// </summary>
    /// <param name="ruidBuilder">a builder for the record UI descriptor of this record type</param>
    protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
    {

      // Set the base type fields.
      DependentTemplateRecord.initializeDefaultRuid(ruidBuilder);
      // Set the field UI numbering to start from the next base ui descriptor
      int fieldNum = ruidBuilder.FieldUiDescriptorList.Count;

      // Find the field metadata entry corresponding to this field element, in order to construct
      // a default UI element for this field and add it to the type's default UI descriptor collection.
      // __LOCAL FIELD UI INITIALIZATION__
      FieldUIDescriptor.Builder fuidBuilder = null;
      if (FMD_QUESTION_TEXT.ValueStorageType
          != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ChecklistQuestionTemplateRecord).Name, fieldNum++, FMD_QUESTION_TEXT);
        // __PROPERTY UI DESCRIPTOR SETUP__
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      // __LOCAL FIELD UI INITIALIZATION__
      if (FMD_QUESTION_TYPE.ValueStorageType
          != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ChecklistQuestionTemplateRecord).Name, fieldNum++, FMD_QUESTION_TYPE);
        // __PROPERTY UI DESCRIPTOR SETUP__
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      // __LOCAL FIELD UI INITIALIZATION__
      if (FMD_INPUT_RANGE.ValueStorageType
          != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ChecklistQuestionTemplateRecord).Name, fieldNum++, FMD_INPUT_RANGE);
        // __PROPERTY UI DESCRIPTOR SETUP__
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      // __LOCAL FIELD UI INITIALIZATION__
      if (FMD_RESOLUTION_CRITERIA.ValueStorageType
          != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ChecklistQuestionTemplateRecord).Name, fieldNum++, FMD_RESOLUTION_CRITERIA);
        // __PROPERTY UI DESCRIPTOR SETUP__
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      // __LOCAL FIELD UI INITIALIZATION__
      if (FMD_CATEGORY_ID.ValueStorageType
          != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ChecklistQuestionTemplateRecord).Name, fieldNum++, FMD_CATEGORY_ID);
        // __PROPERTY UI DESCRIPTOR SETUP__
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      // __LOCAL FIELD UI INITIALIZATION__
      if (FMD_SORT_ORDER.ValueStorageType
          != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBuilder = setupFieldUIDescriptor(typeof(ChecklistQuestionTemplateRecord).Name, fieldNum++, FMD_SORT_ORDER);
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

      // Set the base type fields.
      DependentTemplateRecord.initializeRecordTableInfo(rti);
      rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.CHECKLIST_QUESTION;
      ResultOrder.Builder defaultOrder;

      // Record Construction-Time Default Ordering
      defaultOrder = ResultOrder.CreateBuilder();
      defaultOrder.Column = DependentTemplateRecord.FMD_PARENT_INSTANCE_ID;
      defaultOrder.Order = ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(defaultOrder);

      // Record Construction-Time Default Ordering
      defaultOrder = ResultOrder.CreateBuilder();
      defaultOrder.Column = FMD_SORT_ORDER;
      defaultOrder.Order = ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(defaultOrder);

      rti.AddGroupName("Checklists");
    }

    static ChecklistQuestionTemplateRecord()
    {
      // Create the actual prototype object for this record
      RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
      rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
      rmdBuilder.RecordTypeName = "Checklist Question";
      initializeRecordMetadata(rmdBuilder);

      RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
      initializeDefaultRuid(ruidBuilder);
      rmdBuilder.DefaultRuid = ruidBuilder.Build();

      RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
      initializeRecordTableInfo(rti);
      rmdBuilder.SetRecordTableInfo(rti);

      RecordMetadata = rmdBuilder.Build();

      // Register the prototype object and associated helper objects with the
      // RecordFactory
      RecordFactory.RegisterStaticWithName(ChecklistQuestionTemplateRecord.RecordMetadataId,
          RecordMetadata, new ChecklistQuestionTemplateRecord(RecordMetadata), "checklistquestiontemplate");
    }
    public new static string GetCanonicalName() { return "checklistquestiontemplate"; }

    /// <summary>
    /// __TO_STRING__
    /// </summary>
    public override string DebugString()
    {
      return "RMD: Checklist Question\n"
        + "\tQuestionText = " + QuestionText + "\n"
        + "\tQuestionType = " + QuestionType + "\n"
        + "\tInputRange = " + InputRange + "\n"
        + "\tResolutionCriteria = " + ResolutionCriteria + "\n"
        + "\tCategoryId = " + CategoryId + "\n"
        + "\tSortOrder = " + SortOrder + "\n"
        + "\n";
    }
  }
}
