/*
 * Defines a record type with twelve typed fields: eight strings, one int, two GUIDs and one
 * timestamp. The static constructor runs once and builds a single shared RecordMetadata. It first
 * creates the per-field FieldMetadata, then the default UI descriptors and the table info, and
 * finally registers a prototype instance with RecordFactory under "workflow_state". Every property
 * reads and writes through GetField/SetField, keyed by one of the static FMD_* objects, and a null
 * value stores a field with no value. The FMD_* statics stay null until initializeRecordMetadata
 * assigns them, so every later step of the static setup depends on that call coming first.
 */
using System;
using lanravan;

namespace PelteFen.ObjectProperty
{
	public class WorkflowStateRecord : Record
	{
		/// <summary>
		/// Assigned only in the static constructor, and used both as the metadata Id and as the key
		/// for factory registration.
		/// </summary>
		public static readonly System.Guid RecordMetadataId;
		/// <summary>
		/// Built once in the static constructor and shared by every instance made through the
		/// parameterless constructor.
		/// </summary>
		public static readonly RecordMetadata RecordMetadata;

		/// <summary>
		/// The body is empty, but calling any static method on a class with an explicit static
		/// constructor triggers that constructor. Calling this therefore guarantees that the
		/// RecordFactory registration has happened.
		/// </summary>
		public static void RegisterWithRecordFactory() {}

		/// <summary>
		/// Assigned in initializeRecordMetadata and null before the static constructor runs. The
		/// property below passes it to GetField/SetField as the key for this field.
		/// </summary>
		public static FieldMetadata FMD_CATEGORY;
		/// <summary>
		/// Every string property follows the same pattern. The getter returns null when no string
		/// is stored. The setter always writes a fresh builder, so assigning null stores a field
		/// with no value, which reads back as null rather than as an empty string.
		/// </summary>
		public String Category {
			get {
				var f = GetField(FMD_CATEGORY);
				return f.HasValueString ? f.ValueString : null;
			}
			set {
				var b = new Field.Builder();
				if (value != null)
					b.SetValueString(value);
				SetField(FMD_CATEGORY, b);
			}
		}
		public static FieldMetadata FMD_CONTEXT;
		public String Context {
			get {
				var f = GetField(FMD_CONTEXT);
				return f.HasValueString ? f.ValueString : null;
			}
			set {
				var b = new Field.Builder();
				if (value != null)
					b.SetValueString(value);
				SetField(FMD_CONTEXT, b);
			}
		}
		public static FieldMetadata FMD_NOUN;
		public String Noun {
			get {
				var f = GetField(FMD_NOUN);
				return f.HasValueString ? f.ValueString : null;
			}
			set {
				var b = new Field.Builder();
				if (value != null)
					b.SetValueString(value);
				SetField(FMD_NOUN, b);
			}
		}
		public static FieldMetadata FMD_CRITERIA_A;
		public String CriteriaA {
			get {
				var f = GetField(FMD_CRITERIA_A);
				return f.HasValueString ? f.ValueString : null;
			}
			set {
				var b = new Field.Builder();
				if (value != null)
					b.SetValueString(value);
				SetField(FMD_CRITERIA_A, b);
			}
		}
		public static FieldMetadata FMD_CRITERIA_B;
		public String CriteriaB {
			get {
				var f = GetField(FMD_CRITERIA_B);
				return f.HasValueString ? f.ValueString : null;
			}
			set {
				var b = new Field.Builder();
				if (value != null)
					b.SetValueString(value);
				SetField(FMD_CRITERIA_B, b);
			}
		}
		public static FieldMetadata FMD_CRITERIA_C;
		public String CriteriaC {
			get {
				var f = GetField(FMD_CRITERIA_C);
				return f.HasValueString ? f.ValueString : null;
			}
			set {
				var b = new Field.Builder();
				if (value != null)
					b.SetValueString(value);
				SetField(FMD_CRITERIA_C, b);
			}
		}
		public static FieldMetadata FMD_CRITERIA_D;
		public String CriteriaD {
			get {
				var f = GetField(FMD_CRITERIA_D);
				return f.HasValueString ? f.ValueString : null;
			}
			set {
				var b = new Field.Builder();
				if (value != null)
					b.SetValueString(value);
				SetField(FMD_CRITERIA_D, b);
			}
		}
		public static FieldMetadata FMD_ORDINAL;
		/// <summary>
		/// Mirrors the string pattern, using the int accessors. A null assignment leaves the
		/// builder empty, and the cast to int only runs when HasValue is true.
		/// </summary>
		public int? Ordinal {
			get {
				var f = GetField(FMD_ORDINAL);
				return f.HasValueInt ? (int?)f.ValueInt : null;
			}
			set {
				var b = new Field.Builder();
				if (value.HasValue)
					b.SetValueInt((int)value);
				SetField(FMD_ORDINAL, b);
			}
		}
		public static FieldMetadata FMD_DESCRIPTION;
		public String Description {
			get {
				var f = GetField(FMD_DESCRIPTION);
				return f.HasValueString ? f.ValueString : null;
			}
			set {
				var b = new Field.Builder();
				if (value != null)
					b.SetValueString(value);
				SetField(FMD_DESCRIPTION, b);
			}
		}
		public static FieldMetadata FMD_INSTANCE_ID;
		/// <summary>
		/// The value is stored in the lanravan GUID form and converted both ways with
		/// lanravan.Guid.Convert. The constructor fills it with a new GUID, and assigning null
		/// afterwards clears it.
		/// </summary>
		public System.Guid? InstanceId {
			get {
				var f = GetField(FMD_INSTANCE_ID);
				return f.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(f.ValueGuid) : null;
			}
			set {
				var b = new Field.Builder();
				if (value.HasValue)
					b.SetValueGuid(lanravan.Guid.Convert((System.Guid)value));
				SetField(FMD_INSTANCE_ID, b);
			}
		}
		public static FieldMetadata FMD_MODIFIED_BY;
		/// <summary>
		/// Uses the same GUID conversion as InstanceId. The UI descriptor marks it read-only and
		/// resolves it to a name as a user id.
		/// </summary>
		public System.Guid? ModifiedBy {
			get {
				var f = GetField(FMD_MODIFIED_BY);
				return f.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(f.ValueGuid) : null;
			}
			set {
				var b = new Field.Builder();
				if (value.HasValue)
					b.SetValueGuid(lanravan.Guid.Convert((System.Guid)value));
				SetField(FMD_MODIFIED_BY, b);
			}
		}
		public static FieldMetadata FMD_MODIFIED_DATE;
		/// <summary>
		/// The value is stored as a lanravan timestamp, and lanravan.DateTime.Convert maps it to
		/// and from System.DateTime. A null assignment stores no value.
		/// </summary>
		public System.DateTime? ModifiedDate {
			get {
				var f = GetField(FMD_MODIFIED_DATE);
				return f.HasValueTimestamp ? (System.DateTime?)lanravan.DateTime.Convert(f.ValueTimestamp) : null;
			}
			set {
				var b = new Field.Builder();
				if (value.HasValue)
					b.SetValueTimestamp(lanravan.DateTime.Convert((System.DateTime)value));
				SetField(FMD_MODIFIED_DATE, b);
			}
		}

		/// <summary>
		/// Passes the shared static metadata, so it must not run before RecordMetadata is assigned
		/// in the static constructor.
		/// </summary>
		public WorkflowStateRecord() : this(RecordMetadata) {}
		/// <summary>
		/// After initFields, writes a newly generated GUID into the instance-id field. This gives
		/// every instance its own id, including the registered prototype and any copy made through
		/// NewInstance.
		/// </summary>
		public WorkflowStateRecord(RecordMetadata rmd) : base(rmd) {
			initFields();
			var e = Field.CreateBuilder();
			e.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
			SetField(FMD_INSTANCE_ID, e);
		}

		/// <summary>
		/// Goes through the full constructor, so the returned record carries a new InstanceId
		/// instead of sharing one with the instance it was created from.
		/// </summary>
		internal override Record NewInstance(RecordMetadata rmd) { return new WorkflowStateRecord(rmd); }

		protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder) {
			// Numbering starts at the builder's current count, so these fields follow any fields
			// already present. With an empty builder the indices are Category 0 through CriteriaD
			// 6, Ordinal 7, Description 8, InstanceId 9, ModifiedBy 10 and ModifiedDate 11.
			var index = rmdBuilder.FieldMetadataList.Count;
			// Each field is created with index++ and added right away, so the order of additions
			// must match the order of the indices. Reordering these pairs renumbers every field
			// after the change.
			FMD_CATEGORY = setupField(typeof(WorkflowStateRecord).Name, index++, "FMD_CATEGORY", "Category", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_CATEGORY);
			FMD_CONTEXT = setupField(typeof(WorkflowStateRecord).Name, index++, "FMD_CONTEXT", "Context", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_CONTEXT);
			FMD_NOUN = setupField(typeof(WorkflowStateRecord).Name, index++, "FMD_NOUN", "Noun", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_NOUN);
			FMD_CRITERIA_A = setupField(typeof(WorkflowStateRecord).Name, index++, "FMD_CRITERIA_A", "Criteria A", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_CRITERIA_A);
			FMD_CRITERIA_B = setupField(typeof(WorkflowStateRecord).Name, index++, "FMD_CRITERIA_B", "Criteria B", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_CRITERIA_B);
			FMD_CRITERIA_C = setupField(typeof(WorkflowStateRecord).Name, index++, "FMD_CRITERIA_C", "Criteria C", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_CRITERIA_C);
			FMD_CRITERIA_D = setupField(typeof(WorkflowStateRecord).Name, index++, "FMD_CRITERIA_D", "Criteria D", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_CRITERIA_D);
			FMD_ORDINAL = setupField(typeof(WorkflowStateRecord).Name, index++, "FMD_ORDINAL", "Ordinal", FieldMetadata.Types.FieldValueStorageType.INT);
			rmdBuilder.AddFieldMetadata(FMD_ORDINAL);
			FMD_DESCRIPTION = setupField(typeof(WorkflowStateRecord).Name, index++, "FMD_DESCRIPTION", "Description", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_DESCRIPTION);
			FMD_INSTANCE_ID = setupField(typeof(WorkflowStateRecord).Name, index++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
			FMD_MODIFIED_BY = setupField(typeof(WorkflowStateRecord).Name, index++, "FMD_MODIFIED_BY", "Modified By", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);
			FMD_MODIFIED_DATE = setupField(typeof(WorkflowStateRecord).Name, index++, "FMD_MODIFIED_DATE", "Modified Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
			rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);

			// Reads each Index back from its metadata, so these three markers follow the fields
			// even if the order above changes.
			rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
			rmdBuilder.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
			rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);
		}

		protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder) {
			// Descriptor indices also start at the builder's current count. Because none of the
			// storage types passed to setupField is RECORD, every check below passes and one
			// descriptor is added per field, in metadata order.
			var fieldUiDescriptorIndex = ruidBuilder.FieldUiDescriptorList.Count;
			// A single builder variable is reassigned for each field, and each built descriptor
			// has already been added before the variable is overwritten.
			FieldUIDescriptor.Builder fieldUiDescriptorBuilder = null;
			// The eight content fields, Category through Description, are left editable (ReadOnly
			// false). Only the three system fields further down are locked.
			if (FMD_CATEGORY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fieldUiDescriptorBuilder = setupFieldUIDescriptor(typeof(WorkflowStateRecord).Name, fieldUiDescriptorIndex++, FMD_CATEGORY);
				fieldUiDescriptorBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptorBuilder);
			}
			if (FMD_CONTEXT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fieldUiDescriptorBuilder = setupFieldUIDescriptor(typeof(WorkflowStateRecord).Name, fieldUiDescriptorIndex++, FMD_CONTEXT);
				fieldUiDescriptorBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptorBuilder);
			}
			if (FMD_NOUN.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fieldUiDescriptorBuilder = setupFieldUIDescriptor(typeof(WorkflowStateRecord).Name, fieldUiDescriptorIndex++, FMD_NOUN);
				fieldUiDescriptorBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptorBuilder);
			}
			if (FMD_CRITERIA_A.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fieldUiDescriptorBuilder = setupFieldUIDescriptor(typeof(WorkflowStateRecord).Name, fieldUiDescriptorIndex++, FMD_CRITERIA_A);
				fieldUiDescriptorBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptorBuilder);
			}
			if (FMD_CRITERIA_B.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fieldUiDescriptorBuilder = setupFieldUIDescriptor(typeof(WorkflowStateRecord).Name, fieldUiDescriptorIndex++, FMD_CRITERIA_B);
				fieldUiDescriptorBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptorBuilder);
			}
			if (FMD_CRITERIA_C.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fieldUiDescriptorBuilder = setupFieldUIDescriptor(typeof(WorkflowStateRecord).Name, fieldUiDescriptorIndex++, FMD_CRITERIA_C);
				fieldUiDescriptorBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptorBuilder);
			}
			if (FMD_CRITERIA_D.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fieldUiDescriptorBuilder = setupFieldUIDescriptor(typeof(WorkflowStateRecord).Name, fieldUiDescriptorIndex++, FMD_CRITERIA_D);
				fieldUiDescriptorBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptorBuilder);
			}
			if (FMD_ORDINAL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fieldUiDescriptorBuilder = setupFieldUIDescriptor(typeof(WorkflowStateRecord).Name, fieldUiDescriptorIndex++, FMD_ORDINAL);
				fieldUiDescriptorBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptorBuilder);
			}
			if (FMD_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fieldUiDescriptorBuilder = setupFieldUIDescriptor(typeof(WorkflowStateRecord).Name, fieldUiDescriptorIndex++, FMD_DESCRIPTION);
				fieldUiDescriptorBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptorBuilder);
			}
			// The instance id is set by the constructor, so it is shown read-only.
			if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fieldUiDescriptorBuilder = setupFieldUIDescriptor(typeof(WorkflowStateRecord).Name, fieldUiDescriptorIndex++, FMD_INSTANCE_ID);
				fieldUiDescriptorBuilder.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptorBuilder);
			}
			// Shown read-only and displayed as a user name through the GUID-to-name service, not
			// as a raw GUID.
			if (FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fieldUiDescriptorBuilder = setupFieldUIDescriptor(typeof(WorkflowStateRecord).Name, fieldUiDescriptorIndex++, FMD_MODIFIED_BY);
				fieldUiDescriptorBuilder.ReadOnly = true;
				fieldUiDescriptorBuilder.UseGuidToNameService = true;
				fieldUiDescriptorBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptorBuilder);
			}
			// Read-only, like the other bookkeeping fields.
			if (FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fieldUiDescriptorBuilder = setupFieldUIDescriptor(typeof(WorkflowStateRecord).Name, fieldUiDescriptorIndex++, FMD_MODIFIED_DATE);
				fieldUiDescriptorBuilder.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptorBuilder);
			}
		}
		
		protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti) {
			// The primary key is the instance-id index, which is 9 when the builder started empty.
			// The default result orders are added in sequence, each ascending: Category, Context,
			// Noun, then CriteriaA to CriteriaD. Ordinal and Description are not among them.
			rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.WORKFLOW_STATE_LIST;
			rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
			var rfCATEGORY = ResultOrder.CreateBuilder();
			rfCATEGORY.Column = FMD_CATEGORY;
			rfCATEGORY.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(rfCATEGORY);
			var rfCONTEXT = ResultOrder.CreateBuilder();
			rfCONTEXT.Column = FMD_CONTEXT;
			rfCONTEXT.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(rfCONTEXT);
			var rfNOUN = ResultOrder.CreateBuilder();
			rfNOUN.Column = FMD_NOUN;
			rfNOUN.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(rfNOUN);
			var rfCRITERIA_A = ResultOrder.CreateBuilder();
			rfCRITERIA_A.Column = FMD_CRITERIA_A;
			rfCRITERIA_A.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(rfCRITERIA_A);
			var rfCRITERIA_B = ResultOrder.CreateBuilder();
			rfCRITERIA_B.Column = FMD_CRITERIA_B;
			rfCRITERIA_B.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(rfCRITERIA_B);
			var rfCRITERIA_C = ResultOrder.CreateBuilder();
			rfCRITERIA_C.Column = FMD_CRITERIA_C;
			rfCRITERIA_C.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(rfCRITERIA_C);
			var rfCRITERIA_D = ResultOrder.CreateBuilder();
			rfCRITERIA_D.Column = FMD_CRITERIA_D;
			rfCRITERIA_D.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(rfCRITERIA_D);

		}

		static WorkflowStateRecord()
		{
			// A fixed literal, so the metadata Id stays the same across runs.
			RecordMetadataId = new System.Guid("{817d3e82-598b-4d96-b59e-45d5099c7a0c}");
			var rmdBuilder = RecordMetadata.CreateBuilder();
			rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
			// The display name, which DebugString repeats in its header.
			rmdBuilder.RecordTypeName = "Workflow State";
			// Must run first, because initializeDefaultRuid and initializeRecordTableInfo
			// dereference the FMD_* statics that this call assigns. Moving it later would throw a
			// NullReferenceException.
			initializeRecordMetadata(rmdBuilder);
			var ruidBuilder = RecordUIDescriptor.CreateBuilder();
			initializeDefaultRuid(ruidBuilder);
			// The UI descriptor is built and attached before the metadata itself is built, so the
			// final RecordMetadata includes it.
			rmdBuilder.DefaultRuid = ruidBuilder.Build();
			var rti = RecordTableInfo.CreateBuilder();
			initializeRecordTableInfo(rti);
			rmdBuilder.SetRecordTableInfo(rti);
			// Assigned before the prototype is constructed. The constructor on the next line
			// writes through FMD_INSTANCE_ID, which is set by this point.
			RecordMetadata = rmdBuilder.Build();
			// The prototype gets the fully built metadata and its own random InstanceId. It is
			// registered under the same name that GetCanonicalName returns.
			RecordFactory.RegisterStaticWithName(RecordMetadataId, RecordMetadata, new WorkflowStateRecord(RecordMetadata), "workflow_state");
		}
		/// <summary>
		/// Repeats the registration literal from the static constructor, so the two must be changed
		/// together.
		/// </summary>
		public static String GetCanonicalName() { return "workflow_state"; }

		/// <summary>
		/// Unset fields print as blank after the equals sign. String concatenation turns a null
		/// string into an empty one, and ToString on an empty nullable also returns an empty
		/// string, so none of these lines throws.
		/// </summary>
		public override String DebugString() {
			return "RMD: Workflow State\n"
				+ "\tCategory = " + Category + "\n"
				+ "\tContext = " + Context + "\n"
				+ "\tNoun = " + Noun + "\n"
				+ "\tCriteriaA = " + CriteriaA + "\n"
				+ "\tCriteriaB = " + CriteriaB + "\n"
				+ "\tCriteriaC = " + CriteriaC + "\n"
				+ "\tCriteriaD = " + CriteriaD + "\n"
				+ "\tOrdinal = " + Ordinal.ToString() + "\n"
				+ "\tDescription = " + Description + "\n"
				+ "\tInstanceId = " + InstanceId.ToString() + "\n"
				+ "\tModifiedBy = " + ModifiedBy.ToString() + "\n"
				+ "\tModifiedDate = " + ModifiedDate.ToString() + "\n"
				+ "\n";
		}
		/// <summary>
		/// These are compile-time constants, so their values are copied into any assembly that
		/// references them. Changing one requires rebuilding those callers.
		/// </summary>
		public const String CONTEXT_Boolean_Decision = "Boolean Decision";
		public const String CONTEXT_Permission_Decision = "Permission Decision";
		public const String NOUN_PREFIX_CxItem_ = "CxItem_";
		public const String MODE_PERMISSION_DECISION_Permission_Granted = "Permission Granted";
		public const String MODE_PERMISSION_DECISION_Permission_Denied = "Permission Denied";
		public const String WORKFLOW_STATE_no_value_m6 = "no_value_m6";
	}
}
