/*
 * Defines a checklist question response record type with twelve typed fields, each exposed as a
 * nullable property that reads and writes a field builder through GetField and SetField. The
 * static constructor builds the type's metadata once. It first creates the field metadata, then
 * the default UI descriptors and the table info, both of which read those field metadata objects.
 * It then stores the built metadata and registers it with RecordFactory along with a prototype
 * instance. Every instance, the prototype included, gets a freshly generated ResponseId when
 * constructed.
 */
#pragma warning disable 1591
namespace PelteFen.ObjectProperty {
  /// <summary>
  /// Field values live in the base Record's storage, addressed by the static FMD_* metadata
  /// objects, so the properties hold no state of their own.
  /// </summary>
  public class OLD_ChecklistQuestionResponseRecord : Record {
    /// <summary>
    /// Fixed identifier for this record type. It is copied into the metadata builder's Id and used
    /// as the key when registering with RecordFactory.
    /// </summary>
    public static readonly System.Guid RecordMetadataId = new System.Guid("{835d2808-29d7-4d67-a956-ead846e0241b}");
    /// <summary>
    /// Assigned exactly once, at the end of the static constructor, after the field metadata, UI
    /// descriptors and table info have all been built into it.
    /// </summary>
    public static readonly lanravan.RecordMetadata RecordMetadata;
    /// <summary>
    /// The FMD_* fields are shared by all instances and stay null until initializeRecordMetadata
    /// assigns them. Any code that reads their Index or ValueStorageType must run after that
    /// method.
    /// </summary>
    public static lanravan.FieldMetadata FMD_TEMPLATE_ID;
    public static lanravan.FieldMetadata FMD_RESPONSE_ID;
    public static lanravan.FieldMetadata FMD_CHECKLIST_ID;
    public static lanravan.FieldMetadata FMD_QUESTION_ID;
    public static lanravan.FieldMetadata FMD_STRING_ANSWER;
    public static lanravan.FieldMetadata FMD_GUID_ANSWER;
    public static lanravan.FieldMetadata FMD_DATETIME_ANSWER;
    public static lanravan.FieldMetadata FMD_FLOAT_ANSWER;
    public static lanravan.FieldMetadata FMD_TIMESTAMP;
    public static lanravan.FieldMetadata FMD_USER;
    public static lanravan.FieldMetadata FMD_SIGNEE_TEAM_NAME;
    public static lanravan.FieldMetadata FMD_SIGNEE_USER_NAME;
    /// <summary>
    /// Each Guid property follows one pattern: the getter converts the stored lanravan Guid to
    /// System.Guid, and the setter writes a whole new builder rather than changing the existing
    /// one.
    /// </summary>
    public System.Guid? TemplateId {
      get {
        lanravan.Field.Builder bldr = GetField(FMD_TEMPLATE_ID);
        // An absent value comes back as null rather than Guid.Empty, so callers can tell "never
        // set" apart from a zero Guid.
        return bldr.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(bldr.ValueGuid) :  null;
      }
      set {
        // A fresh builder is created on every set. When value is null it stays empty, and storing
        // it leaves the field with no Guid, so a later read yields null.
        lanravan.Field.Builder bldr = new lanravan.Field.Builder();
        if(value != null) bldr.SetValueGuid(lanravan.Guid.Convert((System.Guid) value));
        SetField(FMD_TEMPLATE_ID, bldr);
      }
    }
    /// <summary>
    /// Filled with a random Guid by the instance constructor. It serves as the metadata's instance
    /// id and is read-only in the default UI.
    /// </summary>
    public System.Guid? ResponseId {
      get {
        lanravan.Field.Builder bldr = GetField(FMD_RESPONSE_ID);
        return bldr.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(bldr.ValueGuid) :  null;
      }
      set {
        lanravan.Field.Builder bldr = new lanravan.Field.Builder();
        if(value != null) bldr.SetValueGuid(lanravan.Guid.Convert((System.Guid) value));
        SetField(FMD_RESPONSE_ID, bldr);
      }
    }
    public System.Guid? ChecklistId {
      get {
        lanravan.Field.Builder bldr = GetField(FMD_CHECKLIST_ID);
        return bldr.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(bldr.ValueGuid) :  null;
      }
      set {
        lanravan.Field.Builder bldr = new lanravan.Field.Builder();
        if(value != null) bldr.SetValueGuid(lanravan.Guid.Convert((System.Guid) value));
        SetField(FMD_CHECKLIST_ID, bldr);
      }
    }
    public System.Guid? QuestionId {
      get {
        lanravan.Field.Builder bldr = GetField(FMD_QUESTION_ID);
        return bldr.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(bldr.ValueGuid) :  null;
      }
      set {
        lanravan.Field.Builder bldr = new lanravan.Field.Builder();
        if(value != null) bldr.SetValueGuid(lanravan.Guid.Convert((System.Guid) value));
        SetField(FMD_QUESTION_ID, bldr);
      }
    }
    /// <summary>
    /// String fields use HasValueString in the same way, so an empty string stays distinct from
    /// null.
    /// </summary>
    public string StringAnswer {
      get {
        lanravan.Field.Builder bldr = GetField(FMD_STRING_ANSWER);
        // Returns null when no string is stored, so DebugString prints nothing after the equals
        // sign for an unset string field.
        return bldr.HasValueString ? bldr.ValueString  :  null;
      }
      set {
        lanravan.Field.Builder bldr = new lanravan.Field.Builder();
        if(value != null) bldr.SetValueString(value);
        SetField(FMD_STRING_ANSWER, bldr);
      }
    }
    public System.Guid? GuidAnswer {
      get {
        lanravan.Field.Builder bldr = GetField(FMD_GUID_ANSWER);
        return bldr.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(bldr.ValueGuid) :  null;
      }
      set {
        lanravan.Field.Builder bldr = new lanravan.Field.Builder();
        if(value != null) bldr.SetValueGuid(lanravan.Guid.Convert((System.Guid) value));
        SetField(FMD_GUID_ANSWER, bldr);
      }
    }
    /// <summary>
    /// Stored as a TIMESTAMP field. Conversion both ways goes through lanravan.DateTime.Convert.
    /// </summary>
    public System.DateTime? DateTimeAnswewr {
      get {
        lanravan.Field.Builder bldr = GetField(FMD_DATETIME_ANSWER);
        return bldr.HasValueTimestamp ? (System.DateTime?)lanravan.DateTime.Convert(bldr.ValueTimestamp) :  null;
      }
      set {
        lanravan.Field.Builder bldr = new lanravan.Field.Builder();
        if(value != null) bldr.SetValueTimestamp(lanravan.DateTime.Convert((System.DateTime) value));
        SetField(FMD_DATETIME_ANSWER, bldr);
      }
    }
    /// <summary>
    /// The float is stored directly with no conversion helper. A stored 0.0f still reads back as 0
    /// and not null, because only HasValueFloat decides null.
    /// </summary>
    public float? FloatAnswer {
      get {
        lanravan.Field.Builder bldr = GetField(FMD_FLOAT_ANSWER);
        return bldr.HasValueFloat ? (float?)bldr.ValueFloat :  null;
      }
      set {
        lanravan.Field.Builder bldr = new lanravan.Field.Builder();
        if(value != null) bldr.SetValueFloat((float) value);
        SetField(FMD_FLOAT_ANSWER, bldr);
      }
    }
    /// <summary>
    /// Registered as the metadata's modified-timestamp field in initializeRecordMetadata.
    /// </summary>
    public System.DateTime? Timestamp {
      get {
        lanravan.Field.Builder bldr = GetField(FMD_TIMESTAMP);
        return bldr.HasValueTimestamp ? (System.DateTime?)lanravan.DateTime.Convert(bldr.ValueTimestamp) :  null;
      }
      set {
        lanravan.Field.Builder bldr = new lanravan.Field.Builder();
        if(value != null) bldr.SetValueTimestamp(lanravan.DateTime.Convert((System.DateTime) value));
        SetField(FMD_TIMESTAMP, bldr);
      }
    }
    /// <summary>
    /// Registered as the metadata's modified-by-user field. Its UI descriptor marks it as a user id
    /// resolved through the Guid-to-name service.
    /// </summary>
    public System.Guid? User {
      get {
        lanravan.Field.Builder bldr = GetField(FMD_USER);
        return bldr.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(bldr.ValueGuid) :  null;
      }
      set {
        lanravan.Field.Builder bldr = new lanravan.Field.Builder();
        if(value != null) bldr.SetValueGuid(lanravan.Guid.Convert((System.Guid) value));
        SetField(FMD_USER, bldr);
      }
    }
    public string SigneeTeamName {
      get {
        lanravan.Field.Builder bldr = GetField(FMD_SIGNEE_TEAM_NAME);
        return bldr.HasValueString ? bldr.ValueString  :  null;
      }
      set {
        lanravan.Field.Builder bldr = new lanravan.Field.Builder();
        if(value != null) bldr.SetValueString(value);
        SetField(FMD_SIGNEE_TEAM_NAME, bldr);
      }
    }
    public string SigneeUserName {
      get {
        lanravan.Field.Builder bldr = GetField(FMD_SIGNEE_USER_NAME);
        return bldr.HasValueString ? bldr.ValueString  :  null;
      }
      set {
        lanravan.Field.Builder bldr = new lanravan.Field.Builder();
        if(value != null) bldr.SetValueString(value);
        SetField(FMD_SIGNEE_USER_NAME, bldr);
      }
    }
    /// <summary>
    /// Chains to the metadata constructor using the static RecordMetadata. The static constructor
    /// runs first, so that value is already built when this executes.
    /// </summary>
    public OLD_ChecklistQuestionResponseRecord() : this(RecordMetadata) {
    }
    public OLD_ChecklistQuestionResponseRecord(lanravan.RecordMetadata rmd) : base(rmd) {
      // initFields runs before ResponseId is assigned, so the generated Guid overwrites whatever
      // initFields left in that field.
      initFields();
      lanravan.Field.Builder responseIdField = lanravan.Field.CreateBuilder();
      // Each construction produces a new random ResponseId. This includes instances made through
      // NewInstance and the prototype registered in the static constructor.
      responseIdField.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
      SetField(FMD_RESPONSE_ID, responseIdField);
    }
    /// <summary>
    /// Factory hook that returns a new instance bound to the given metadata. It goes through the
    /// constructor, so each result carries its own new ResponseId.
    /// </summary>
    internal override Record NewInstance(lanravan.RecordMetadata rmd) {
      return new OLD_ChecklistQuestionResponseRecord(rmd);
    }
    /// <summary>
    /// Declared with new, so it hides any base static of the same name. The static constructor
    /// below therefore calls this version.
    /// </summary>
    protected static new void initializeRecordMetadata(lanravan.RecordMetadata.Builder rmdBuilder) {
      // Numbering starts at the builder's current field count so that new indexes follow any
      // existing entries. If the builder starts empty, FMD_TEMPLATE_ID gets 0, FMD_RESPONSE_ID 1,
      // and so on up to FMD_SIGNEE_USER_NAME at 11.
      int startMetadataCount = rmdBuilder.FieldMetadataList.Count;
      // The postfix increment passes the current count as the index and then advances it. The
      // order of these calls therefore fixes each field's index, and the Index values read later
      // come from here.
      FMD_TEMPLATE_ID = setupField(typeof(OLD_ChecklistQuestionResponseRecord).Name, startMetadataCount++, "FMD_TEMPLATE_ID", "Template Id", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_TEMPLATE_ID);
      FMD_RESPONSE_ID = setupField(typeof(OLD_ChecklistQuestionResponseRecord).Name, startMetadataCount++, "FMD_RESPONSE_ID", "Response Id", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_RESPONSE_ID);
      FMD_CHECKLIST_ID = setupField(typeof(OLD_ChecklistQuestionResponseRecord).Name, startMetadataCount++, "FMD_CHECKLIST_ID", "Checklist Id", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_CHECKLIST_ID);
      FMD_QUESTION_ID = setupField(typeof(OLD_ChecklistQuestionResponseRecord).Name, startMetadataCount++, "FMD_QUESTION_ID", "Question Id", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_QUESTION_ID);
      FMD_STRING_ANSWER = setupField(typeof(OLD_ChecklistQuestionResponseRecord).Name, startMetadataCount++, "FMD_STRING_ANSWER", "String Answer", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_STRING_ANSWER);
      FMD_GUID_ANSWER = setupField(typeof(OLD_ChecklistQuestionResponseRecord).Name, startMetadataCount++, "FMD_GUID_ANSWER", "Guid Answer", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_GUID_ANSWER);
      FMD_DATETIME_ANSWER = setupField(typeof(OLD_ChecklistQuestionResponseRecord).Name, startMetadataCount++, "FMD_DATETIME_ANSWER", "Date Time Answer", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
      rmdBuilder.AddFieldMetadata(FMD_DATETIME_ANSWER);
      FMD_FLOAT_ANSWER = setupField(typeof(OLD_ChecklistQuestionResponseRecord).Name, startMetadataCount++, "FMD_FLOAT_ANSWER", "Float Answer", lanravan.FieldMetadata.Types.FieldValueStorageType.FLOAT, null);
      rmdBuilder.AddFieldMetadata(FMD_FLOAT_ANSWER);
      FMD_TIMESTAMP = setupField(typeof(OLD_ChecklistQuestionResponseRecord).Name, startMetadataCount++, "FMD_TIMESTAMP", "Timestamp", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
      rmdBuilder.AddFieldMetadata(FMD_TIMESTAMP);
      FMD_USER = setupField(typeof(OLD_ChecklistQuestionResponseRecord).Name, startMetadataCount++, "FMD_USER", "User", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_USER);
      FMD_SIGNEE_TEAM_NAME = setupField(typeof(OLD_ChecklistQuestionResponseRecord).Name, startMetadataCount++, "FMD_SIGNEE_TEAM_NAME", "Signee Team Name", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_SIGNEE_TEAM_NAME);
      FMD_SIGNEE_USER_NAME = setupField(typeof(OLD_ChecklistQuestionResponseRecord).Name, startMetadataCount++, "FMD_SIGNEE_USER_NAME", "Signee User Name", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_SIGNEE_USER_NAME);
      // These three lines read Index from metadata assigned just above, so they must stay after
      // all setupField calls. ResponseId becomes the instance id, User the modified-by field and
      // Timestamp the modified time.
      rmdBuilder.SetFieldIndexInstanceId(OLD_ChecklistQuestionResponseRecord.FMD_RESPONSE_ID.Index);
      rmdBuilder.SetFieldIndexModifiedByUserId(OLD_ChecklistQuestionResponseRecord.FMD_USER.Index);
      rmdBuilder.SetFieldIndexModifiedTimestamp(OLD_ChecklistQuestionResponseRecord.FMD_TIMESTAMP.Index);
    }
    /// <summary>
    /// Builds one UI descriptor per field, in the same order as the field metadata.
    /// </summary>
    protected static new void initializeDefaultRuid(lanravan.RecordUIDescriptor.Builder ruidBuilder) {
      // startFUID only advances when a descriptor is added, so descriptor numbers stay contiguous
      // even if a field is skipped.
      int startFUID = ruidBuilder.FieldUiDescriptorList.Count;
      lanravan.FieldUIDescriptor.Builder curField = null;
      // Only fields not stored as RECORD get a descriptor. None of the twelve fields here uses
      // RECORD storage, so all twelve are added.
      if (OLD_ChecklistQuestionResponseRecord.FMD_TEMPLATE_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        curField = setupFieldUIDescriptor(typeof(OLD_ChecklistQuestionResponseRecord).Name, startFUID++, OLD_ChecklistQuestionResponseRecord.FMD_TEMPLATE_ID);
        curField.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(curField);
      }
      if (OLD_ChecklistQuestionResponseRecord.FMD_RESPONSE_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        curField = setupFieldUIDescriptor(typeof(OLD_ChecklistQuestionResponseRecord).Name, startFUID++, OLD_ChecklistQuestionResponseRecord.FMD_RESPONSE_ID);
        // ResponseId is the only field marked read-only in the default UI.
        curField.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(curField);
      }
      if (OLD_ChecklistQuestionResponseRecord.FMD_CHECKLIST_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        curField = setupFieldUIDescriptor(typeof(OLD_ChecklistQuestionResponseRecord).Name, startFUID++, OLD_ChecklistQuestionResponseRecord.FMD_CHECKLIST_ID);
        curField.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(curField);
      }
      if (OLD_ChecklistQuestionResponseRecord.FMD_QUESTION_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        curField = setupFieldUIDescriptor(typeof(OLD_ChecklistQuestionResponseRecord).Name, startFUID++, OLD_ChecklistQuestionResponseRecord.FMD_QUESTION_ID);
        curField.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(curField);
      }
      if (OLD_ChecklistQuestionResponseRecord.FMD_STRING_ANSWER.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        curField = setupFieldUIDescriptor(typeof(OLD_ChecklistQuestionResponseRecord).Name, startFUID++, OLD_ChecklistQuestionResponseRecord.FMD_STRING_ANSWER);
        curField.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(curField);
      }
      if (OLD_ChecklistQuestionResponseRecord.FMD_GUID_ANSWER.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        curField = setupFieldUIDescriptor(typeof(OLD_ChecklistQuestionResponseRecord).Name, startFUID++, OLD_ChecklistQuestionResponseRecord.FMD_GUID_ANSWER);
        curField.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(curField);
      }
      if (OLD_ChecklistQuestionResponseRecord.FMD_DATETIME_ANSWER.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        curField = setupFieldUIDescriptor(typeof(OLD_ChecklistQuestionResponseRecord).Name, startFUID++, OLD_ChecklistQuestionResponseRecord.FMD_DATETIME_ANSWER);
        curField.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(curField);
      }
      if (OLD_ChecklistQuestionResponseRecord.FMD_FLOAT_ANSWER.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        curField = setupFieldUIDescriptor(typeof(OLD_ChecklistQuestionResponseRecord).Name, startFUID++, OLD_ChecklistQuestionResponseRecord.FMD_FLOAT_ANSWER);
        curField.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(curField);
      }
      if (OLD_ChecklistQuestionResponseRecord.FMD_TIMESTAMP.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        curField = setupFieldUIDescriptor(typeof(OLD_ChecklistQuestionResponseRecord).Name, startFUID++, OLD_ChecklistQuestionResponseRecord.FMD_TIMESTAMP);
        curField.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(curField);
      }
      if (OLD_ChecklistQuestionResponseRecord.FMD_USER.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        curField = setupFieldUIDescriptor(typeof(OLD_ChecklistQuestionResponseRecord).Name, startFUID++, OLD_ChecklistQuestionResponseRecord.FMD_USER);
        curField.ReadOnly = false;
        // The UI shows a resolved name for the User Guid instead of the raw value, with the
        // subtype marking it as a user id.
        curField.UseGuidToNameService = true;
        curField.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor(curField);
      }
      if (OLD_ChecklistQuestionResponseRecord.FMD_SIGNEE_TEAM_NAME.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        curField = setupFieldUIDescriptor(typeof(OLD_ChecklistQuestionResponseRecord).Name, startFUID++, OLD_ChecklistQuestionResponseRecord.FMD_SIGNEE_TEAM_NAME);
        curField.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(curField);
      }
      if (OLD_ChecklistQuestionResponseRecord.FMD_SIGNEE_USER_NAME.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        curField = setupFieldUIDescriptor(typeof(OLD_ChecklistQuestionResponseRecord).Name, startFUID++, OLD_ChecklistQuestionResponseRecord.FMD_SIGNEE_USER_NAME);
        curField.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(curField);
      }
    }
    /// <summary>
    /// Sets the table type hint, primary key, default ordering and group name for this record type.
    /// </summary>
    protected static new void initializeRecordTableInfo(lanravan.RecordTableInfo.Builder rti) {
      rti.RecordTableTypeHint = lanravan.RecordTableInfo.Types.RecordTableTypeHint.CHECKLIST_QUESTION_RESPONSE;
      // The primary key is made of TemplateId, ChecklistId and QuestionId. ResponseId is not part
      // of it, even though it is the instance id.
      rti.AddPrimaryKey(OLD_ChecklistQuestionResponseRecord.FMD_TEMPLATE_ID.Index);
      rti.AddPrimaryKey(OLD_ChecklistQuestionResponseRecord.FMD_CHECKLIST_ID.Index);
      rti.AddPrimaryKey(OLD_ChecklistQuestionResponseRecord.FMD_QUESTION_ID.Index);
      // Default results are sorted by TemplateId ascending and then by ResponseId ascending as a
      // tie-breaker.
      lanravan.ResultOrder.Builder resultOrder0 = lanravan.ResultOrder.CreateBuilder();
      resultOrder0.Column = OLD_ChecklistQuestionResponseRecord.FMD_TEMPLATE_ID;
      resultOrder0.Order = lanravan.ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(resultOrder0);
      lanravan.ResultOrder.Builder resultOrder1 = lanravan.ResultOrder.CreateBuilder();
      resultOrder1.Column = OLD_ChecklistQuestionResponseRecord.FMD_RESPONSE_ID;
      resultOrder1.Order = lanravan.ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(resultOrder1);
      rti.AddGroupName(@"Checklists");
    }
    /// <summary>
    /// Runs once before the first use of the type. The order of the steps below matters because
    /// later steps depend on statics set by earlier ones.
    /// </summary>
    static OLD_ChecklistQuestionResponseRecord() {
      lanravan.RecordMetadata.Builder rmdBuilder = lanravan.RecordMetadata.CreateBuilder();
      rmdBuilder.Id = lanravan.Guid.Convert(OLD_ChecklistQuestionResponseRecord.RecordMetadataId);
      rmdBuilder.RecordTypeName = @"Checklist Question Response";
      // Must run before initializeDefaultRuid and initializeRecordTableInfo. Both dereference the
      // FMD_* statics, which are null until this call.
      initializeRecordMetadata(rmdBuilder);
      lanravan.RecordUIDescriptor.Builder ruidBuilder = lanravan.RecordUIDescriptor.CreateBuilder();
      initializeDefaultRuid(ruidBuilder);
      // The UI descriptor is built and fixed into the metadata builder before the table info is
      // added.
      rmdBuilder.DefaultRuid = ruidBuilder.Build();
      lanravan.RecordTableInfo.Builder rti = lanravan.RecordTableInfo.CreateBuilder();
      initializeRecordTableInfo(rti);
      rmdBuilder.SetRecordTableInfo(rti);
      // Once built, the metadata is the value that the parameterless constructor and RecordFactory
      // registration both use.
      OLD_ChecklistQuestionResponseRecord.RecordMetadata = rmdBuilder.Build();
      // Registration needs the built metadata, so it comes last. The prototype passed here is
      // constructed with that metadata and gets its own random ResponseId.
      RecordFactory.RegisterStatic(OLD_ChecklistQuestionResponseRecord.RecordMetadataId, OLD_ChecklistQuestionResponseRecord.RecordMetadata, new OLD_ChecklistQuestionResponseRecord(OLD_ChecklistQuestionResponseRecord.RecordMetadata));
    }
    public static void RegisterWithRecordFactory() {
    }
    /// <summary>
    /// Prints a header line and then one tab-indented "Name = value" line per property, ending with
    /// a blank line. Unset nullable values print nothing after the equals sign, because Nullable
    /// ToString returns an empty string and concatenating a null string adds nothing. For example,
    /// a fresh instance shows "TemplateId = " alongside a populated ResponseId.
    /// </summary>
    public override string DebugString() {
      return "RMD: Checklist Question Response\n\t" + "TemplateId = " + this.TemplateId.ToString() + "\n" + "\t" + "ResponseId = " + this.ResponseId.ToString() + "\n" + "\t" + "ChecklistId = " + this.ChecklistId.ToString() + "\n" + "\t" + "QuestionId = " + this.QuestionId.ToString() + "\n" + "\t" + "StringAnswer = " + this.StringAnswer + "\n" + "\t" + "GuidAnswer = " + this.GuidAnswer.ToString() + "\n" + "\t" + "DateTimeAnswewr = " + this.DateTimeAnswewr.ToString() + "\n" + "\t" + "FloatAnswer = " + this.FloatAnswer.ToString() + "\n" + "\t" + "Timestamp = " + this.Timestamp.ToString() + "\n" + "\t" + "User = " + this.User.ToString() + "\n" + "\t" + "SigneeTeamName = " + this.SigneeTeamName + "\n" + "\t" + "SigneeUserName = " + this.SigneeUserName + "\n" + "\n";
    }
  }
}
#pragma warning restore 1591
