/*
 * Defines a "Checklist Question" record type on top of Record and builds its schema once, in the
 * static constructor. The constructor first runs initializeRecordMetadata, which assigns the FMD_
 * field descriptors. It then runs initializeDefaultRuid and initializeRecordTableInfo, which both
 * read those descriptors, so the order matters. Finally it registers the finished metadata and a
 * prototype instance with RecordFactory under RecordMetadataId. Each typed property reads or
 * replaces one Field.Builder through GetField/SetField, converting Guid and DateTime values
 * through the lanravan helpers, and an absent value reads back as null.
 */
using System;
using System.Linq; 
using System.Text;
using Google.ProtocolBuffers;
using lanravan;
using PelteFen;

namespace PelteFen.ObjectProperty {
	public class OLD_ChecklistQuestionRecord : Record {
		/// <summary>
		/// Fixed type id, used both as the metadata Id and as the key passed to
		/// RecordFactory.RegisterStatic.
		/// </summary>
		public static readonly System.Guid	RecordMetadataId	= new System.Guid("{7c128e5f-3d2b-49ad-bc47-17b181dfe3ac}");
		
		/// <summary>
		/// Assigned only at the end of the static constructor, after all three initializers have
		/// filled the builder.
		/// </summary>
		public static readonly RecordMetadata		RecordMetadata;

		/// <summary>
		/// These descriptors are assigned in initializeRecordMetadata, and each one's Index is its
		/// position in the metadata field list. They are not readonly, but the static constructor
		/// runs before any outside access, so readers see them already set.
		/// </summary>
		public static FieldMetadata		FMD_TEMPLATE_ID;
		public static FieldMetadata		FMD_QUESTION_ID;
		public static FieldMetadata		FMD_QUESTION_TEXT;
		public static FieldMetadata		FMD_QUESTION_TYPE;
		public static FieldMetadata		FMD_INPUT_RANGE;
		public static FieldMetadata		FMD_RESOLUTION_CRITERIA;
		public static FieldMetadata		FMD_CATEGORY_ID;
		public static FieldMetadata		FMD_SORT_ORDER;
		public static FieldMetadata 	FMD_MODIFIED_BY;
		public static FieldMetadata		FMD_MODIFIED_DATE;
		/// <summary>
		/// The body is empty, but calling any static member forces the static constructor to run,
		/// which performs the factory registration.
		/// </summary>
		public static void RegisterWithRecordFactory(){}

		/// <summary>
		/// Known question type values; the QuestionType property stores any string and does not
		/// check it against these.
		/// </summary>
		public const string QUESTION_TYPE_choice = "choice";
		public const string QUESTION_TYPE_user = "user";
		public const string QUESTION_TYPE_text = "text";
		public const string QUESTION_TYPE_date = "date";
		public const string QUESTION_TYPE_dateandtime = "dateandtime";
		public const string QUESTION_TYPE_numeric = "numeric";
		public const string QUESTION_TYPE_signature = "signature";
		/// <summary>
		/// The getter returns null when no Guid is stored. The setter always writes a fresh
		/// builder, and for null it leaves that builder empty, so assigning null clears the field
		/// and it reads back as null.
		/// </summary>
		public System.Guid? TemplateId {
			get { Field.Builder val = GetField(FMD_TEMPLATE_ID);
				System.Guid? guidField = val.HasValueGuid ? lanravan.Guid.Convert(val.ValueGuid) : (System.Guid?)null;
				return guidField; }
			set { Field.Builder val = new Field.Builder();
				if (value != null) val.SetValueGuid(lanravan.Guid.Convert(value.Value)); 
				SetField(FMD_TEMPLATE_ID, val); } }

		/// <summary>
		/// Filled with a new Guid by the instance constructor; this field is the record's instance
		/// id and part of the primary key.
		/// </summary>
		public System.Guid? QuestionId {
			get { Field.Builder val = GetField(FMD_QUESTION_ID);
				System.Guid? guidField = val.HasValueGuid ? lanravan.Guid.Convert(val.ValueGuid) : (System.Guid?)null;
				return guidField; }
			set { Field.Builder val = new Field.Builder();
				if (value != null) val.SetValueGuid(lanravan.Guid.Convert(value.Value)); 
				SetField(FMD_QUESTION_ID, val); } }

		/// <summary>
		/// Plain string field using the same pattern: null in means an empty field, and an empty
		/// field reads as null.
		/// </summary>
		public String QuestionText {
			get { Field.Builder val = GetField(FMD_QUESTION_TEXT);
				String theValue = val.HasValueString ? val.ValueString : null;
				return theValue; }
			set { Field.Builder val = new Field.Builder();
				if (value != null) val.SetValueString(value); 
				SetField(FMD_QUESTION_TEXT, val); } }

		public String QuestionType {
			get { Field.Builder val = GetField(FMD_QUESTION_TYPE);
				String theValue = val.HasValueString ? val.ValueString : null;
				return theValue; }
			set { Field.Builder val = new Field.Builder();
				if (value != null) val.SetValueString(value); 
				SetField(FMD_QUESTION_TYPE, val); } }

		/// <summary>
		/// Kept as an uninterpreted string; nothing here parses or enforces a range.
		/// </summary>
		public String InputRange {
			get { Field.Builder val = GetField(FMD_INPUT_RANGE);
				String theValue = val.HasValueString ? val.ValueString : null;
				return theValue; }
			set { Field.Builder val = new Field.Builder();
				if (value != null) val.SetValueString(value); 
				SetField(FMD_INPUT_RANGE, val); } }

		public String ResolutionCriteria {
			get { Field.Builder val = GetField(FMD_RESOLUTION_CRITERIA);
				String theValue = val.HasValueString ? val.ValueString : null;
				return theValue; }
			set { Field.Builder val = new Field.Builder();
				if (value != null) val.SetValueString(value); 
				SetField(FMD_RESOLUTION_CRITERIA, val); } }

		public System.Guid? CategoryId {
			get { Field.Builder val = GetField(FMD_CATEGORY_ID);
				System.Guid? guidField = val.HasValueGuid ? lanravan.Guid.Convert(val.ValueGuid) : (System.Guid?)null;
				return guidField; }
			set { Field.Builder val = new Field.Builder();
				if (value != null) val.SetValueGuid(lanravan.Guid.Convert(value.Value)); 
				SetField(FMD_CATEGORY_ID, val); } }

		/// <summary>
		/// Stored as an INT field; it is the second default sort key after TemplateId.
		/// </summary>
		public int? SortOrder {
			get { Field.Builder val = GetField(FMD_SORT_ORDER);
				int? theValue = val.HasValueInt ? val.ValueInt : (Int32?)null;
				return theValue; }
			set { Field.Builder val = new Field.Builder();
				if (value != null) val.SetValueInt((Int32)value); 
				SetField(FMD_SORT_ORDER, val); } }

		/// <summary>
		/// Registered as the modified-by-user index and shown read-only, resolved to a name as a
		/// user id.
		/// </summary>
		public System.Guid? ModifiedBy {
			get { Field.Builder val = GetField(FMD_MODIFIED_BY);
				System.Guid? guidField = val.HasValueGuid ? lanravan.Guid.Convert(val.ValueGuid) : (System.Guid?)null;
				return guidField; }
			set { Field.Builder val = new Field.Builder();
				if (value != null) val.SetValueGuid(lanravan.Guid.Convert(value.Value)); 

				SetField(FMD_MODIFIED_BY, val); } }

		/// <summary>
		/// Converted to and from the stored timestamp through lanravan.DateTime.Convert; registered
		/// as the modified-timestamp index.
		/// </summary>
		public System.DateTime? ModifiedDate {
			get { Field.Builder val = GetField(FMD_MODIFIED_DATE);
				System.DateTime? theValue = val.HasValueTimestamp ? lanravan.DateTime.Convert(val.ValueTimestamp) : (System.DateTime?)null;
				return theValue; }
			set { Field.Builder val = new Field.Builder();
				if (value != null) val.SetValueTimestamp(lanravan.DateTime.Convert(value.Value)); 
				SetField(FMD_MODIFIED_DATE, val); } }

		/// <summary>
		/// Uses the static RecordMetadata, which the static constructor has already built before
		/// this constructor can run.
		/// </summary>
		public OLD_ChecklistQuestionRecord()
			: this(RecordMetadata) {}
		/// <summary>
		/// After initFields, a new random Guid is stored as QuestionId. As a result every instance,
		/// including the registered prototype, starts with its own id.
		/// </summary>
		public OLD_ChecklistQuestionRecord(RecordMetadata rmd)
			: base(rmd) { initFields();
			Field.Builder val = Field.CreateBuilder();
			val.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
			SetField(FMD_QUESTION_ID, val); }
		/// <summary>
		/// Lets the factory create fresh instances from the registered prototype; each one goes
		/// through the constructor above and gets a new QuestionId.
		/// </summary>
		internal override Record NewInstance(RecordMetadata rmd) { return new OLD_ChecklistQuestionRecord(rmd); }
	
		/// <summary>
		/// Indexes continue from however many fields the builder already holds. From an empty list,
		/// TEMPLATE_ID gets 0, QUESTION_ID 1, and so on up to MODIFIED_DATE at 9. Inserting a field
		/// in the middle shifts the index of every field after it.
		/// </summary>
		protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder) {
			int fieldIndex = rmdBuilder.FieldMetadataList.Count;
			FMD_TEMPLATE_ID = setupField("OLD_ChecklistQuestionRecord", fieldIndex++, "FMD_TEMPLATE_ID", "Template Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
			rmdBuilder.AddFieldMetadata(FMD_TEMPLATE_ID);

			FMD_QUESTION_ID = setupField("OLD_ChecklistQuestionRecord", fieldIndex++, "FMD_QUESTION_ID", "Question Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
			rmdBuilder.AddFieldMetadata(FMD_QUESTION_ID);

			FMD_QUESTION_TEXT = setupField("OLD_ChecklistQuestionRecord", fieldIndex++, "FMD_QUESTION_TEXT", "Question Text", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_QUESTION_TEXT);

			FMD_QUESTION_TYPE = setupField("OLD_ChecklistQuestionRecord", fieldIndex++, "FMD_QUESTION_TYPE", "Question Type", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_QUESTION_TYPE);

			FMD_INPUT_RANGE = setupField("OLD_ChecklistQuestionRecord", fieldIndex++, "FMD_INPUT_RANGE", "Input Range", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_INPUT_RANGE);

			FMD_RESOLUTION_CRITERIA = setupField("OLD_ChecklistQuestionRecord", fieldIndex++, "FMD_RESOLUTION_CRITERIA", "Resolution Criteria", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_RESOLUTION_CRITERIA);

			FMD_CATEGORY_ID = setupField("OLD_ChecklistQuestionRecord", fieldIndex++, "FMD_CATEGORY_ID", "Category Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
			rmdBuilder.AddFieldMetadata(FMD_CATEGORY_ID);
			
			FMD_SORT_ORDER = setupField("OLD_ChecklistQuestionRecord", fieldIndex++, "FMD_SORT_ORDER", "Sort Order", FieldMetadata.Types.FieldValueStorageType.INT, null);
			rmdBuilder.AddFieldMetadata(FMD_SORT_ORDER);
			
			FMD_MODIFIED_BY = setupField("OLD_ChecklistQuestionRecord", fieldIndex++, "FMD_MODIFIED_BY", "Modified By", FieldMetadata.Types.FieldValueStorageType.GUID, null);
			rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);

			FMD_MODIFIED_DATE = setupField("OLD_ChecklistQuestionRecord", fieldIndex++, "FMD_MODIFIED_DATE", "Modified Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
			rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);

			// Set the indexes
			rmdBuilder.SetFieldIndexInstanceId ( FMD_QUESTION_ID.Index );
			// QuestionId, set just above, serves as the instance id; the audit indexes point at
			// the two modified fields.
			rmdBuilder.SetFieldIndexModifiedByUserId ( FMD_MODIFIED_BY.Index );
			rmdBuilder.SetFieldIndexModifiedTimestamp ( FMD_MODIFIED_DATE.Index );
		}
	
		/// <summary>
		/// The descriptor index starts at the existing list count and advances only for fields
		/// whose storage type is not RECORD. None of the fields declared above is RECORD, so all
		/// ten get descriptors in declaration order.
		/// </summary>
		protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder) {
		                int fieldDescriptorIndex = ruidBuilder.FieldUiDescriptorList.Count;
		                FieldUIDescriptor.Builder fdBuilder = null;

				if (FMD_TEMPLATE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
						fdBuilder = setupFieldUIDescriptor("OLD_ChecklistQuestionRecord", fieldDescriptorIndex++, FMD_TEMPLATE_ID);
						fdBuilder.ReadOnly = false;
						ruidBuilder.AddFieldUiDescriptor(fdBuilder); } 

				if (FMD_QUESTION_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
						fdBuilder = setupFieldUIDescriptor("OLD_ChecklistQuestionRecord", fieldDescriptorIndex++, FMD_QUESTION_ID);
						// Read-only because the constructor generates this value.
						fdBuilder.ReadOnly = true;
						ruidBuilder.AddFieldUiDescriptor(fdBuilder); } 

				if (FMD_QUESTION_TEXT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
						fdBuilder = setupFieldUIDescriptor("OLD_ChecklistQuestionRecord", fieldDescriptorIndex++, FMD_QUESTION_TEXT);
						fdBuilder.ReadOnly = false;
						ruidBuilder.AddFieldUiDescriptor(fdBuilder); }

				if (FMD_QUESTION_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
						fdBuilder = setupFieldUIDescriptor("OLD_ChecklistQuestionRecord", fieldDescriptorIndex++, FMD_QUESTION_TYPE);
						fdBuilder.ReadOnly = false;
						ruidBuilder.AddFieldUiDescriptor(fdBuilder); }

				if (FMD_INPUT_RANGE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
						fdBuilder = setupFieldUIDescriptor("OLD_ChecklistQuestionRecord", fieldDescriptorIndex++, FMD_INPUT_RANGE);
						fdBuilder.ReadOnly = false;
						ruidBuilder.AddFieldUiDescriptor(fdBuilder); }

				if (FMD_RESOLUTION_CRITERIA.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
						fdBuilder = setupFieldUIDescriptor("OLD_ChecklistQuestionRecord", fieldDescriptorIndex++, FMD_RESOLUTION_CRITERIA);
						fdBuilder.ReadOnly = false;
						ruidBuilder.AddFieldUiDescriptor(fdBuilder); }
				
				if (FMD_CATEGORY_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
						fdBuilder = setupFieldUIDescriptor("OLD_ChecklistQuestionRecord", fieldDescriptorIndex++, FMD_CATEGORY_ID);
						fdBuilder.ReadOnly = false;
						ruidBuilder.AddFieldUiDescriptor(fdBuilder); } 

				if (FMD_SORT_ORDER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
						fdBuilder = setupFieldUIDescriptor("OLD_ChecklistQuestionRecord", fieldDescriptorIndex++, FMD_SORT_ORDER);
						fdBuilder.ReadOnly = false;
						ruidBuilder.AddFieldUiDescriptor(fdBuilder); } 

				if (FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
						fdBuilder = setupFieldUIDescriptor("OLD_ChecklistQuestionRecord", fieldDescriptorIndex++, FMD_MODIFIED_BY);
						fdBuilder.ReadOnly = true;
						// The stored Guid is displayed through the name service, treated as a user
						// id.
						fdBuilder.UseGuidToNameService = true;
						fdBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
						ruidBuilder.AddFieldUiDescriptor(fdBuilder); } 

				if (FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
						fdBuilder = setupFieldUIDescriptor("OLD_ChecklistQuestionRecord", fieldDescriptorIndex++, FMD_MODIFIED_DATE);
						// Read-only like ModifiedBy, since both are audit values.
						fdBuilder.ReadOnly = true;
						ruidBuilder.AddFieldUiDescriptor(fdBuilder); }
		}

		/// <summary>
		/// The primary key is the pair (TemplateId, QuestionId). Default ordering sorts by
		/// TemplateId, then SortOrder, both ascending, so questions appear grouped per template in
		/// their sort order.
		/// </summary>
		protected static void initializeRecordTableInfo ( RecordTableInfo.Builder rti ) {
			rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.CHECKLIST_QUESTION;
			rti.AddPrimaryKey( FMD_TEMPLATE_ID.Index);
			rti.AddPrimaryKey( FMD_QUESTION_ID.Index);
			ResultOrder.Builder sortResultTVCT = ResultOrder.CreateBuilder();
			sortResultTVCT.Column = FMD_TEMPLATE_ID;
			sortResultTVCT.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(sortResultTVCT);
			ResultOrder.Builder sortResultSortOrder = ResultOrder.CreateBuilder();
			sortResultSortOrder.Column = FMD_SORT_ORDER;
			sortResultSortOrder.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(sortResultSortOrder);
			// group record
			rti.AddGroupName("Checklists");
		}
	
		/// <summary>
		/// Runs once, before first use of the type. It must fill field metadata before building the
		/// UI descriptor and table info, because both dereference the FMD_ statics, which stay null
		/// until initializeRecordMetadata runs.
		/// </summary>
		static OLD_ChecklistQuestionRecord () {
			  RecordMetadata.Builder builder = RecordMetadata.CreateBuilder();
			  builder.Id = lanravan.Guid.Convert(RecordMetadataId);
			  builder.RecordTypeName = "Checklist Question";

			  initializeRecordMetadata(builder);
			  RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
				initializeDefaultRuid(ruidBuilder);
			  // The UI descriptor is built and attached here, before the table info is added and
			  // the whole metadata is built.
			  builder.DefaultRuid = ruidBuilder.Build();

			  RecordTableInfo.Builder rtiBuilder =  RecordTableInfo.CreateBuilder();
			  initializeRecordTableInfo ( rtiBuilder );
			  builder.SetRecordTableInfo( rtiBuilder );

			  // RecordMetadata must be assigned before the prototype is created and registered
			  // with the factory.
			  RecordMetadata = builder.Build();

			  RecordFactory.RegisterStatic ( RecordMetadataId, RecordMetadata,
				new OLD_ChecklistQuestionRecord(RecordMetadata));
		}

		/// <summary>
		/// Multi-line dump of every field. A null nullable value prints as an empty string through
		/// ToString, and a null string concatenates as empty, so unset fields show nothing after
		/// the equals sign. The result ends with an extra blank line.
		/// </summary>
		public override string DebugString() {
			string result = "RMD: Checklist Question\n";
 			result += "\tTemplateId = " + TemplateId.ToString() + "\n";
			result += "\tQuestionId = " + QuestionId.ToString() + "\n";
			result += "\tQuestionText = " + QuestionText + "\n";
			result += "\tQuestionType = " + QuestionType + "\n";
			result += "\tInputRange = " + InputRange + "\n";
			result += "\tResolutionCriteria = " + ResolutionCriteria + "\n";
			result += "\tCategoryId = " + CategoryId.ToString() + "\n";
			result += "\tSortOrder = " + SortOrder.ToString() + "\n";
			result += "\tModifiedBy = " + ModifiedBy.ToString() + "\n";
 			result += "\tModifiedDate = " + ModifiedDate.ToString() + "\n";
			return result + "\n";
		}
	}
}
