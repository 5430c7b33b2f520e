/*
 * Describes three checklist record types on the shared Record base: categories, questions, and
 * responses to questions. Each class's static constructor builds its metadata once. It assigns
 * field metadata in a fixed positional order, marks one GUID field as the instance id, and builds
 * a UI descriptor per field. It then sets table info (type hint, composite primary key, default
 * sort, group "Checklists") and stores an instance in recordFactoryRepository under the type's
 * Guid. The public constructor puts a fresh random Guid into each new record's instance-id field.
 * Create turns a M6P.Record into the matching typed record by checking its type id and copying
 * fields by position.
 */
using System;

using M6P = lanravan;
using PelteFen;

namespace ExcelVEOAddIn {
  #region ChecklistQuestionCategoryRecord
  /// <summary>
  /// Category record within a template, holding a name, a parent category Guid and a sort position.
  /// </summary>
  public class ChecklistQuestionCategoryRecord : Record {
    /// <summary>
    /// Type identity: Create compares an incoming TypeId against it, and the static constructor
    /// uses it both as the metadata Id and as the key for the registered instance.
    /// </summary>
    public static readonly Guid RecordMetadataId = new Guid("{A0BB4B6B-C584-435B-BB8A-B50B2BBC4ACB}");
    /// <summary>
    /// Built once at the end of the static constructor's metadata block and returned to every
    /// instance by GetRecordMetadata.
    /// </summary>
    public static readonly M6P.RecordMetadata RecordMetadata;
    /// <summary>
    /// Built before RecordMetadata because the metadata builder embeds it as DefaultRuid;
    /// GetDefaultRUID returns this same object.
    /// </summary>
    private static readonly M6P.RecordUIDescriptor DefaultRUID;

    /// <summary>
    /// Filled by the static constructor with positions 0 (template) through 4 (sort order) in
    /// declaration order; Create's positional copy relies on incoming fields following that order.
    /// </summary>
    public static M6P.FieldMetadata FMD_TEMPLATE_ID;
    public static M6P.FieldMetadata FMD_CATEGORY_ID;
    public static M6P.FieldMetadata FMD_CATEGORY_NAME;
    public static M6P.FieldMetadata FMD_PARENT_CATEGORY_ID;
    public static M6P.FieldMetadata FMD_SORT_ORDER;

    public static void RegisterWithRecordFactory() {
    }

    /// <summary>
    /// initFields runs before the category id is written; each new category then carries a random
    /// Guid, and its UI descriptor is marked read-only below.
    /// </summary>
    public ChecklistQuestionCategoryRecord() {
      initFields();

      M6P.Field.Builder fb = M6P.Field.CreateBuilder();
      fb.ValueGuid = M6P.Guid.Convert(Guid.NewGuid());
      SetField(FMD_CATEGORY_ID, fb);
    }
    public override Guid GetRecordMetadataId() {
      return RecordMetadataId;
    }

    public override M6P.RecordMetadata GetRecordMetadata() {
      return RecordMetadata;
    }

    public override M6P.RecordUIDescriptor GetDefaultRUID() {
      return DefaultRUID;
    }
    
    /// <summary>
    /// The result is constructed before the type check, so it already holds a random category id,
    /// and a TypeId mismatch returns null instead. Fields are copied by position i: with a matching
    /// five-field record, index 1 overwrites the random id with the stored one. If r has only one
    /// field, position 1 is never copied and the random id stays.
    /// </summary>
    public override Record Create(M6P.Record r) {
      ChecklistQuestionCategoryRecord result = new ChecklistQuestionCategoryRecord();
      if (M6P.Guid.Convert(r.TypeId) != RecordMetadataId) {
        return null;
      }
      for (int i = 0; i < r.FieldCount; ++i) {
        M6P.Field f = r.GetField(i);
        result.setField(i, M6P.Field.CreateBuilder(f));
      }

      return result;
    }

    /// <summary>
    /// Runs once before the type is first used: builds field metadata, UI descriptors and table
    /// info, then registers an instance.
    /// </summary>
    static ChecklistQuestionCategoryRecord() {
      #region INIT RECORD METADATA
      {
        M6P.RecordMetadata.Builder rmb = M6P.RecordMetadata.CreateBuilder();
        rmb.Id = M6P.Guid.Convert(RecordMetadataId);

        rmb.RecordTypeName = "Checklist Question Category";

        // FMDIdx hands out consecutive positions: template 0, category id 1, name 2, parent 3,
        // sort order 4.
        int FMDIdx = 0;
        #region FIELD PUBLIC METADATAS
        FMD_TEMPLATE_ID = setupField(RecordMetadataId, FMDIdx++, "FMD_TEMPLATE_ID", "Template Id", M6P.FieldMetadata.Types.FieldValueStorageType.GUID); rmb.AddFieldMetadata(FMD_TEMPLATE_ID);
        FMD_CATEGORY_ID = setupField(RecordMetadataId, FMDIdx++, "FMD_CATEGORY_ID", "Category Id", M6P.FieldMetadata.Types.FieldValueStorageType.GUID); rmb.AddFieldMetadata(FMD_CATEGORY_ID);
        FMD_CATEGORY_NAME = setupField(RecordMetadataId, FMDIdx++, "FMD_CATEGORY_NAME", "Category Name", M6P.FieldMetadata.Types.FieldValueStorageType.STRING); rmb.AddFieldMetadata(FMD_CATEGORY_NAME);
        FMD_PARENT_CATEGORY_ID = setupField(RecordMetadataId, FMDIdx++, "FMD_PARENT_CATEGORY_ID", "Parent Category Id", M6P.FieldMetadata.Types.FieldValueStorageType.GUID); rmb.AddFieldMetadata(FMD_PARENT_CATEGORY_ID);
        FMD_SORT_ORDER = setupField(RecordMetadataId, FMDIdx++, "FMD_SORT_ORDER", "Sort Order", M6P.FieldMetadata.Types.FieldValueStorageType.INT64); rmb.AddFieldMetadata(FMD_SORT_ORDER);
        #endregion

        #region FIELD METADATA EXTENTIONS
        // Marks the category id as the field that identifies an instance, the same field the
        // constructor fills with a random Guid.
        rmb.SetFieldIndexInstanceId(FMD_CATEGORY_ID.Index);
        #endregion

        #region DEFAULT FIELD UI DESCRIPTORS
        M6P.RecordUIDescriptor.Builder rbuild = M6P.RecordUIDescriptor.CreateBuilder();
        int UICount = 0;
        M6P.FieldUIDescriptor.Builder ubuild = null;

        // None of the five fields is GUID_ARRAY, so every check passes and UICount ends at 5. A
        // GUID_ARRAY field would be skipped, and later descriptors would shift down one position.
        if (FMD_TEMPLATE_ID.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_TEMPLATE_ID);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_CATEGORY_ID.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_CATEGORY_ID);
          // Only the instance-id field is read-only in the default UI.
          ubuild.ReadOnly = true;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_CATEGORY_NAME.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_CATEGORY_NAME);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_PARENT_CATEGORY_ID.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_PARENT_CATEGORY_ID);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_SORT_ORDER.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_SORT_ORDER);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }

        // Built here so the finished descriptor can be both kept in the static field and attached
        // to the metadata builder.
        DefaultRUID = rbuild.Build();
        rmb.DefaultRuid = DefaultRUID;
        #endregion

        #region RECORD TABLE INFO 
        {
          var rtbuild = M6P.RecordTableInfo.CreateBuilder();
          // Starts from any table info already on the builder, so the settings below are layered
          // on it.
          if (rmb.HasRecordTableInfo) {
            rtbuild.MergeFrom(rmb.RecordTableInfo);
          }
          rtbuild.RecordTableTypeHint = M6P.RecordTableInfo.Types.RecordTableTypeHint.TABLE_TYPE_HINT_DETAIL;

          // Primary key is the pair (template, category id), so one category id under two
          // templates forms two distinct keys.
          rtbuild.AddPrimaryKey(FMD_TEMPLATE_ID.Index);
          rtbuild.AddPrimaryKey(FMD_CATEGORY_ID.Index);

          // Default order sorts by template first, then sort order. Within one template,
          // categories with sort orders 3, 1, 2 list as 1, 2, 3.
          M6P.ResultOrder.Builder rorel = M6P.ResultOrder.CreateBuilder();
          rorel.Column = FMD_TEMPLATE_ID;
          rorel.Order = M6P.ResultOrder.Types.Order.ASC;
          rtbuild.AddDefaultResultOrder(rorel);

          rorel = M6P.ResultOrder.CreateBuilder();
          rorel.Column = FMD_SORT_ORDER;
          rorel.Order = M6P.ResultOrder.Types.Order.ASC;
          rtbuild.AddDefaultResultOrder(rorel);

          rtbuild.AddGroupName("Checklists");

          rmb.SetRecordTableInfo(rtbuild);
        }
        #endregion

        // Built after every field, UI and table setting is on rmb, since the built metadata is
        // what each instance returns.
        RecordMetadata = rmb.Build();
      }
      #endregion

      // Must come last: the constructor writes FMD_CATEGORY_ID, which is null until the field
      // setup above has run. The instance is stored under this type's Guid.
      recordFactoryRepository[RecordMetadataId] = new ChecklistQuestionCategoryRecord();
    }

  }
  #endregion

  #region ChecklistQuestionRecord
  /// <summary>
  /// Question record within a template, holding text, a question type string, an input range
  /// string, resolution criteria, a category Guid and a sort position.
  /// </summary>
  public class ChecklistQuestionRecord : Record {
    /// <summary>
    /// Compared against TypeId in Create and used as the registration key in the static
    /// constructor.
    /// </summary>
    public static readonly Guid RecordMetadataId = new Guid("{F20EA0FC-D384-4D9D-A5E7-F152788FEF9C}");
    public static readonly M6P.RecordMetadata RecordMetadata;
    private static readonly M6P.RecordUIDescriptor DefaultRUID;

    /// <summary>
    /// Assigned positions 0 to 7 in declaration order by the static constructor.
    /// </summary>
    public static M6P.FieldMetadata FMD_TEMPLATE_ID;
    public static M6P.FieldMetadata FMD_QUESTION_ID;
    public static M6P.FieldMetadata FMD_QUESTION_TEXT;
    public static M6P.FieldMetadata FMD_QUESTION_TYPE;
    public static M6P.FieldMetadata FMD_INPUT_RANGE;
    public static M6P.FieldMetadata FMD_RESOLUTION_CRITERIA;
    public static M6P.FieldMetadata FMD_CATEGORY_ID;
    public static M6P.FieldMetadata FMD_SORT_ORDER;

    public static void RegisterWithRecordFactory() {
    }

    /// <summary>
    /// Same pattern as the category constructor, but the random Guid goes into the question id.
    /// </summary>
    public ChecklistQuestionRecord() {
      initFields();

      M6P.Field.Builder fb = M6P.Field.CreateBuilder();
      fb.ValueGuid = M6P.Guid.Convert(Guid.NewGuid());
      SetField(FMD_QUESTION_ID, fb);
    }
    public override Guid GetRecordMetadataId() {
      return RecordMetadataId;
    }

    public override M6P.RecordMetadata GetRecordMetadata() {
      return RecordMetadata;
    }

    public override M6P.RecordUIDescriptor GetDefaultRUID() {
      return DefaultRUID;
    }

    /// <summary>
    /// Same flow as the category Create: a type mismatch gives null. Otherwise fields 0 to
    /// FieldCount-1 are copied by position, and the question id at position 1 replaces the
    /// generated one when present.
    /// </summary>
    public override Record Create(M6P.Record r) {
      ChecklistQuestionRecord result = new ChecklistQuestionRecord();
      if (M6P.Guid.Convert(r.TypeId) != RecordMetadataId) {
        return null;
      }
      for (int i = 0; i < r.FieldCount; ++i) {
        M6P.Field f = r.GetField(i);
        result.setField(i, M6P.Field.CreateBuilder(f));
      }

      return result;
    }

    static ChecklistQuestionRecord() {
      #region INIT RECORD METADATA
      {
        M6P.RecordMetadata.Builder rmb = M6P.RecordMetadata.CreateBuilder();
        rmb.Id = M6P.Guid.Convert(RecordMetadataId);

        rmb.RecordTypeName = "Checklist Question";

        // Positions run template 0, question id 1, text 2, type 3, input range 4, criteria 5,
        // category id 6, sort order 7.
        int FMDIdx = 0;
        #region FIELD PUBLIC METADATAS
        FMD_TEMPLATE_ID = setupField(RecordMetadataId, FMDIdx++, "FMD_TEMPLATE_ID", "Template Id", M6P.FieldMetadata.Types.FieldValueStorageType.GUID); rmb.AddFieldMetadata(FMD_TEMPLATE_ID);
        FMD_QUESTION_ID = setupField(RecordMetadataId, FMDIdx++, "FMD_QUESTION_ID", "Question Id", M6P.FieldMetadata.Types.FieldValueStorageType.GUID); rmb.AddFieldMetadata(FMD_QUESTION_ID);
        FMD_QUESTION_TEXT = setupField(RecordMetadataId, FMDIdx++, "FMD_QUESTION_TEXT", "Question Text", M6P.FieldMetadata.Types.FieldValueStorageType.STRING); rmb.AddFieldMetadata(FMD_QUESTION_TEXT);
        FMD_QUESTION_TYPE = setupField(RecordMetadataId, FMDIdx++, "FMD_QUESTION_TYPE", "Question Type", M6P.FieldMetadata.Types.FieldValueStorageType.STRING); rmb.AddFieldMetadata(FMD_QUESTION_TYPE);
        FMD_INPUT_RANGE = setupField(RecordMetadataId, FMDIdx++, "FMD_INPUT_RANGE", "Input Range", M6P.FieldMetadata.Types.FieldValueStorageType.STRING); rmb.AddFieldMetadata(FMD_INPUT_RANGE);
        FMD_RESOLUTION_CRITERIA = setupField(RecordMetadataId, FMDIdx++, "FMD_RESOLUTION_CRITERIA", "Resolution Criteria", M6P.FieldMetadata.Types.FieldValueStorageType.STRING); rmb.AddFieldMetadata(FMD_RESOLUTION_CRITERIA);
        // This FMD_CATEGORY_ID is this class's own field metadata, set up with this type's id; it
        // is a separate object from the category record's field of the same name.
        FMD_CATEGORY_ID = setupField(RecordMetadataId, FMDIdx++, "FMD_CATEGORY_ID", "Category Id", M6P.FieldMetadata.Types.FieldValueStorageType.GUID); rmb.AddFieldMetadata(FMD_CATEGORY_ID);
        FMD_SORT_ORDER = setupField(RecordMetadataId, FMDIdx++, "FMD_SORT_ORDER", "Sort Order", M6P.FieldMetadata.Types.FieldValueStorageType.INT64); rmb.AddFieldMetadata(FMD_SORT_ORDER);
        #endregion

        #region FIELD METADATA EXTENTIONS
        // The question id identifies an instance.
        rmb.SetFieldIndexInstanceId(FMD_QUESTION_ID.Index);
        #endregion

        #region DEFAULT FIELD UI DESCRIPTORS
        M6P.RecordUIDescriptor.Builder rbuild = M6P.RecordUIDescriptor.CreateBuilder();
        int UICount = 0;
        M6P.FieldUIDescriptor.Builder ubuild = null;

        // All eight storage types are GUID, STRING or INT64, so eight descriptors are added with
        // UI positions 0 to 7. Only the question id is read-only; the category id stays editable.
        if (FMD_TEMPLATE_ID.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_TEMPLATE_ID);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_QUESTION_ID.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_QUESTION_ID);
          ubuild.ReadOnly = true;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_QUESTION_TEXT.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_QUESTION_TEXT);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_QUESTION_TYPE.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_QUESTION_TYPE);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_INPUT_RANGE.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_INPUT_RANGE);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_RESOLUTION_CRITERIA.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_RESOLUTION_CRITERIA);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_CATEGORY_ID.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_CATEGORY_ID);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_SORT_ORDER.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_SORT_ORDER);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }

        // Attached to rmb so the built metadata carries the same default descriptor.
        DefaultRUID = rbuild.Build();
        rmb.DefaultRuid = DefaultRUID;
        #endregion

        #region RECORD TABLE INFO 
        {
          var rtbuild = M6P.RecordTableInfo.CreateBuilder();
          if (rmb.HasRecordTableInfo) {
            rtbuild.MergeFrom(rmb.RecordTableInfo);
          }
          // Uses the outline table hint, where categories use the detail hint.
          rtbuild.RecordTableTypeHint = M6P.RecordTableInfo.Types.RecordTableTypeHint.TABLE_TYPE_HINT_OUTLINE;

          // Key is (template, question id); the category id is not part of it.
          rtbuild.AddPrimaryKey(FMD_TEMPLATE_ID.Index);
          rtbuild.AddPrimaryKey(FMD_QUESTION_ID.Index);

          // Default order is template, then sort order, without regard to category.
          M6P.ResultOrder.Builder rorel = M6P.ResultOrder.CreateBuilder();
          rorel.Column = FMD_TEMPLATE_ID;
          rorel.Order = M6P.ResultOrder.Types.Order.ASC;
          rtbuild.AddDefaultResultOrder(rorel);

          rorel = M6P.ResultOrder.CreateBuilder();
          rorel.Column = FMD_SORT_ORDER;
          rorel.Order = M6P.ResultOrder.Types.Order.ASC;
          rtbuild.AddDefaultResultOrder(rorel);

          rtbuild.AddGroupName("Checklists");

          rmb.SetRecordTableInfo(rtbuild);
        }
        #endregion

        // Built only after the table info above has been set on rmb.
        RecordMetadata = rmb.Build();
      }
      #endregion

      // Kept last for the same reason as in the category record: the constructor writes
      // FMD_QUESTION_ID, which the setup above assigns.
      recordFactoryRepository[RecordMetadataId] = new ChecklistQuestionRecord();
    }

  }
  #endregion

  #region ChecklistQuestionResponseRecord
  /// <summary>
  /// Response record holding one answer to a question within a checklist. It has separate string,
  /// Guid, date-time and double answer fields, plus a timestamp, a user Guid and signee team and
  /// user names.
  /// </summary>
  public class ChecklistQuestionResponseRecord : Record {
    /// <summary>
    /// Compared against TypeId in Create and used as the registration key in the static
    /// constructor.
    /// </summary>
    public static readonly Guid RecordMetadataId = new Guid("{9df257f2-06fd-4f9d-ac30-fa77ecb06f1a}");
    public static readonly M6P.RecordMetadata RecordMetadata;
    private static readonly M6P.RecordUIDescriptor DefaultRUID;

    /// <summary>
    /// Assigned positions 0 to 11 in declaration order by the static constructor.
    /// </summary>
    public static M6P.FieldMetadata FMD_TEMPLATE_ID;
    public static M6P.FieldMetadata FMD_RESPONSE_ID;
    public static M6P.FieldMetadata FMD_CHECKLIST_ID;
    public static M6P.FieldMetadata FMD_QUESTION_ID;
    public static M6P.FieldMetadata FMD_STRING_ANSWER;
    public static M6P.FieldMetadata FMD_GUID_ANSWER;
    public static M6P.FieldMetadata FMD_DATETIME_ANSWER;
    public static M6P.FieldMetadata FMD_FLOAT_ANSWER;
    public static M6P.FieldMetadata FMD_TIMESTAMP;
    public static M6P.FieldMetadata FMD_USER;
    public static M6P.FieldMetadata FMD_SIGNEE_TEAM_NAME;
    public static M6P.FieldMetadata FMD_SIGNEE_USER_NAME;

    public static void RegisterWithRecordFactory() {
    }

    /// <summary>
    /// Each new response gets a random response id.
    /// </summary>
    public ChecklistQuestionResponseRecord() {
      initFields();

      M6P.Field.Builder fb = M6P.Field.CreateBuilder();
      fb.ValueGuid = M6P.Guid.Convert(Guid.NewGuid());
      SetField(FMD_RESPONSE_ID, fb);
    }
    public override Guid GetRecordMetadataId() {
      return RecordMetadataId;
    }

    public override M6P.RecordMetadata GetRecordMetadata() {
      return RecordMetadata;
    }

    public override M6P.RecordUIDescriptor GetDefaultRUID() {
      return DefaultRUID;
    }

    /// <summary>
    /// Same flow as the other Create methods. With a twelve-field record, position 1 carries the
    /// stored response id over the generated one, and positions 4 to 7 bring whichever answer
    /// fields the source filled.
    /// </summary>
    public override Record Create(M6P.Record r) {
      ChecklistQuestionResponseRecord result = new ChecklistQuestionResponseRecord();
      if (M6P.Guid.Convert(r.TypeId) != RecordMetadataId) {
        return null;
      }
      for (int i = 0; i < r.FieldCount; ++i) {
        M6P.Field f = r.GetField(i);
        result.setField(i, M6P.Field.CreateBuilder(f));
      }

      return result;
    }

    static ChecklistQuestionResponseRecord() {
      #region INIT RECORD METADATA
      {
        M6P.RecordMetadata.Builder rmb = M6P.RecordMetadata.CreateBuilder();
        rmb.Id = M6P.Guid.Convert(RecordMetadataId);

        rmb.RecordTypeName = "Checklist Question Response";

        // Positions run template 0, response id 1, checklist 2, question 3, string 4, Guid 5,
        // date-time 6, double 7, timestamp 8, user 9, signee team 10, signee user 11.
        int FMDIdx = 0;
        #region FIELD PUBLIC METADATAS
        FMD_TEMPLATE_ID = setupField(RecordMetadataId, FMDIdx++, "FMD_TEMPLATE_ID", "Template Id", M6P.FieldMetadata.Types.FieldValueStorageType.GUID); rmb.AddFieldMetadata(FMD_TEMPLATE_ID);
        FMD_RESPONSE_ID = setupField(RecordMetadataId, FMDIdx++, "FMD_RESPONSE_ID", "Response Id", M6P.FieldMetadata.Types.FieldValueStorageType.GUID); rmb.AddFieldMetadata(FMD_RESPONSE_ID);
        FMD_CHECKLIST_ID = setupField(RecordMetadataId, FMDIdx++, "FMD_CHECKLIST_ID", "Checklist Id", M6P.FieldMetadata.Types.FieldValueStorageType.GUID); rmb.AddFieldMetadata(FMD_CHECKLIST_ID);
        FMD_QUESTION_ID = setupField(RecordMetadataId, FMDIdx++, "FMD_QUESTION_ID", "Question Id", M6P.FieldMetadata.Types.FieldValueStorageType.GUID); rmb.AddFieldMetadata(FMD_QUESTION_ID);
        FMD_STRING_ANSWER = setupField(RecordMetadataId, FMDIdx++, "FMD_STRING_ANSWER", "String Answer", M6P.FieldMetadata.Types.FieldValueStorageType.STRING); rmb.AddFieldMetadata(FMD_STRING_ANSWER);
        FMD_GUID_ANSWER = setupField(RecordMetadataId, FMDIdx++, "FMD_GUID_ANSWER", "Guid Answer", M6P.FieldMetadata.Types.FieldValueStorageType.GUID); rmb.AddFieldMetadata(FMD_GUID_ANSWER);
        FMD_DATETIME_ANSWER = setupField(RecordMetadataId, FMDIdx++, "FMD_DATETIME_ANSWER", "Date Time Answer", M6P.FieldMetadata.Types.FieldValueStorageType.DATETIME); rmb.AddFieldMetadata(FMD_DATETIME_ANSWER);
        FMD_FLOAT_ANSWER = setupField(RecordMetadataId, FMDIdx++, "FMD_FLOAT_ANSWER", "Float Answer", M6P.FieldMetadata.Types.FieldValueStorageType.DOUBLE); rmb.AddFieldMetadata(FMD_FLOAT_ANSWER);
        FMD_TIMESTAMP = setupField(RecordMetadataId, FMDIdx++, "FMD_TIMESTAMP", "Timestamp", M6P.FieldMetadata.Types.FieldValueStorageType.DATETIME); rmb.AddFieldMetadata(FMD_TIMESTAMP);
        FMD_USER = setupField(RecordMetadataId, FMDIdx++, "FMD_USER", "User", M6P.FieldMetadata.Types.FieldValueStorageType.GUID); rmb.AddFieldMetadata(FMD_USER);
        FMD_SIGNEE_TEAM_NAME = setupField(RecordMetadataId, FMDIdx++, "FMD_SIGNEE_TEAM_NAME", "Signee Team Name", M6P.FieldMetadata.Types.FieldValueStorageType.STRING); rmb.AddFieldMetadata(FMD_SIGNEE_TEAM_NAME);
        FMD_SIGNEE_USER_NAME = setupField(RecordMetadataId, FMDIdx++, "FMD_SIGNEE_USER_NAME", "Signee User Name", M6P.FieldMetadata.Types.FieldValueStorageType.STRING); rmb.AddFieldMetadata(FMD_SIGNEE_USER_NAME);
        #endregion

        #region FIELD METADATA EXTENTIONS
        // The response id identifies an instance.
        rmb.SetFieldIndexInstanceId(FMD_RESPONSE_ID.Index);
        #endregion

        #region DEFAULT FIELD UI DESCRIPTORS
        M6P.RecordUIDescriptor.Builder rbuild = M6P.RecordUIDescriptor.CreateBuilder();
        int UICount = 0;
        M6P.FieldUIDescriptor.Builder ubuild = null;

        // Twelve descriptors are added, with positions 0 to 11; only the response id is read-only.
        if (FMD_TEMPLATE_ID.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_TEMPLATE_ID);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_RESPONSE_ID.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_RESPONSE_ID);
          ubuild.ReadOnly = true;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_CHECKLIST_ID.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_CHECKLIST_ID);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_QUESTION_ID.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_QUESTION_ID);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_STRING_ANSWER.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_STRING_ANSWER);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_GUID_ANSWER.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_GUID_ANSWER);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_DATETIME_ANSWER.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_DATETIME_ANSWER);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_FLOAT_ANSWER.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_FLOAT_ANSWER);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_TIMESTAMP.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_TIMESTAMP);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_USER.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_USER);
          ubuild.ReadOnly = false;
          // The user field stores a Guid. This descriptor asks the UI to show it through the
          // Guid-to-name service as a user.
          ubuild.UseGuidToNameService = true;
          ubuild.GuidSubtype = M6P.FieldUIDescriptor.Types.GuidSubtype.GUID_SUB_USER;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_SIGNEE_TEAM_NAME.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_SIGNEE_TEAM_NAME);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }
        if (FMD_SIGNEE_USER_NAME.ValueStorageType != M6P.FieldMetadata.Types.FieldValueStorageType.GUID_ARRAY) {
          ubuild = setupFieldUIDescriptor(RecordMetadataId, UICount++, FMD_SIGNEE_USER_NAME);
          ubuild.ReadOnly = false;
          rbuild.AddFieldUiDescriptor(ubuild);
        }

        // Attached to rmb below so the built metadata carries the same default descriptor.
        DefaultRUID = rbuild.Build();
        rmb.DefaultRuid = DefaultRUID;
        #endregion

        #region RECORD TABLE INFO 
        {
          var rtbuild = M6P.RecordTableInfo.CreateBuilder();
          if (rmb.HasRecordTableInfo) {
            rtbuild.MergeFrom(rmb.RecordTableInfo);
          }
          // Uses the detail-outline table hint.
          rtbuild.RecordTableTypeHint = M6P.RecordTableInfo.Types.RecordTableTypeHint.TABLE_TYPE_HINT_DETAIL_OUTLINE;

          // Key is (template, checklist id, question id); the response id is not part of it. Two
          // responses to the same question in the same checklist therefore share a key.
          rtbuild.AddPrimaryKey(FMD_TEMPLATE_ID.Index);
          rtbuild.AddPrimaryKey(FMD_CHECKLIST_ID.Index);
          rtbuild.AddPrimaryKey(FMD_QUESTION_ID.Index);

          // Default order is template, then response id. Because response ids are random Guids,
          // order within a template does not follow creation time.
          M6P.ResultOrder.Builder rorel = M6P.ResultOrder.CreateBuilder();
          rorel.Column = FMD_TEMPLATE_ID;
          rorel.Order = M6P.ResultOrder.Types.Order.ASC;
          rtbuild.AddDefaultResultOrder(rorel);

          rorel = M6P.ResultOrder.CreateBuilder();
          rorel.Column = FMD_RESPONSE_ID;
          rorel.Order = M6P.ResultOrder.Types.Order.ASC;
          rtbuild.AddDefaultResultOrder(rorel);

          rtbuild.AddGroupName("Checklists");

          rmb.SetRecordTableInfo(rtbuild);
        }
        #endregion

        // Built after all field, UI and table settings are on rmb.
        RecordMetadata = rmb.Build();
      }
      #endregion

      // Kept last: the constructor writes FMD_RESPONSE_ID, which is only assigned by the setup
      // above.
      recordFactoryRepository[RecordMetadataId] = new ChecklistQuestionResponseRecord();
    }

  }
  #endregion


}
