/*
 * Defines a record type with six fields: two strings and four GUIDs. The static constructor builds
 * the type's metadata once: field definitions, a default UI descriptor and table info, in that
 * order. It then registers a prototype instance with RecordFactory. Instance properties read and
 * write values through GetField/SetField, keyed by the static field metadata, and convert between
 * System.Guid and lanravan's Guid. Every instance gets a fresh random instance id, which the
 * metadata treats as both the identity field and the table's primary key.
 */
using lanravan;

namespace PelteFen.ObjectProperty {

	#region Record

	public class C3AttachmentRecord : Record {
		public static readonly System.Guid RecordMetadataId = new System.Guid("{00292301-823e-4938-a98c-485ff75c5f8a}");
		public static readonly RecordMetadata RecordMetadata;

		/// <summary>
		/// These are assigned only inside initializeRecordMetadata during static construction, so
		/// they stay null until the static constructor has run.
		/// </summary>
		public static FieldMetadata FMD_INSTANCE_ID;
		public static FieldMetadata FMD_KEY;
		public static FieldMetadata FMD_CONTEXT;
		public static FieldMetadata FMD_NAME;
		public static FieldMetadata FMD_DOC_ID;
		public static FieldMetadata FMD_DOC_REV;

		/// <summary>
		/// The body is empty, but calling any static member runs the static constructor first, and
		/// that constructor performs the registration.
		/// </summary>
		public static void RegisterWithRecordFactory() {
		}

		/// <summary>
		/// All properties follow one pattern. The getter returns null when the field holds no
		/// value. The setter, given null, stores an empty builder, which clears the field rather
		/// than leaving the old value.
		/// </summary>
		public System.Guid? InstanceId {
			get {
				var fb = GetField(FMD_INSTANCE_ID);
				return fb.HasValueGuid ? Guid.Convert(fb.ValueGuid) : (System.Guid?)null;
			}
			set {
				var fb = new Field.Builder();
				if (value.HasValue) fb.SetValueGuid(Guid.Convert(value.Value));
				SetField(FMD_INSTANCE_ID, fb);
			}
		}

		public System.Guid? Key {
			get {
				var fb = GetField(FMD_KEY);
				return fb.HasValueGuid ? Guid.Convert(fb.ValueGuid) : (System.Guid?)null;
			}
			set {
				var fb = new Field.Builder();
				if (value.HasValue) fb.SetValueGuid(Guid.Convert(value.Value));
				SetField(FMD_KEY, fb);
			}
		}

		public string Context {
			get {
				var fb = GetField(FMD_CONTEXT);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				var fb = new Field.Builder();
				if (value != null) fb.SetValueString(value);
				SetField(FMD_CONTEXT, fb);
			}
		}

		public string Name {
			get {
				var fb = GetField(FMD_NAME);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				var fb = new Field.Builder();
				if (value != null) fb.SetValueString(value);
				SetField(FMD_NAME, fb);
			}
		}

		public System.Guid? DocId {
			get {
				var fb = GetField(FMD_DOC_ID);
				return fb.HasValueGuid ? Guid.Convert(fb.ValueGuid) : (System.Guid?)null;
			}
			set {
				var fb = new Field.Builder();
				if (value.HasValue) fb.SetValueGuid(Guid.Convert(value.Value));
				SetField(FMD_DOC_ID, fb);
			}
		}

		public System.Guid? DocRev {
			get {
				var fb = GetField(FMD_DOC_REV);
				return fb.HasValueGuid ? Guid.Convert(fb.ValueGuid) : (System.Guid?)null;
			}
			set {
				var fb = new Field.Builder();
				if (value.HasValue) fb.SetValueGuid(Guid.Convert(value.Value));
				SetField(FMD_DOC_REV, fb);
			}
		}

		public C3AttachmentRecord() : this(RecordMetadata) { }

		/// <summary>
		/// initFields runs before the instance id is set. Each instance, including the prototype
		/// built in the static constructor, receives a distinct random id.
		/// </summary>
		public C3AttachmentRecord(RecordMetadata rmd)
			: base(rmd) {
			initFields();
			var instanceIdFb = Field.CreateBuilder();
			instanceIdFb.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
			SetField(FMD_INSTANCE_ID, instanceIdFb);
		}

		/// <summary>
		/// Returns this concrete subclass for the given metadata, so code holding only a Record can
		/// create instances of the right type.
		/// </summary>
		internal override Record NewInstance(RecordMetadata rmd) {
			return new C3AttachmentRecord(rmd);
		}

		protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder) {
			// Numbering continues from the fields already in the builder. With an empty builder,
			// the six fields get indices 0 through 5 in the order written.
			var i = rmdBuilder.FieldMetadataList.Count;

			FMD_INSTANCE_ID = setupField(nameof(C3AttachmentRecord), i++, "FMD_INSTANCE_ID",
				"Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);

			FMD_KEY = setupField(nameof(C3AttachmentRecord), i++, "FMD_KEY",
				"Key", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_KEY);

			FMD_CONTEXT = setupField(nameof(C3AttachmentRecord), i++, "FMD_CONTEXT",
				"Context", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_CONTEXT);

			FMD_NAME = setupField(nameof(C3AttachmentRecord), i++, "FMD_NAME",
				"Name", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_NAME);

			FMD_DOC_ID = setupField(nameof(C3AttachmentRecord), i++, "FMD_DOC_ID",
				"Doc Id", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_DOC_ID);

			FMD_DOC_REV = setupField(nameof(C3AttachmentRecord), i++, "FMD_DOC_REV",
				"Doc Rev", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_DOC_REV);

			// The same index is used as the table primary key in initializeRecordTableInfo, so
			// both must keep pointing at the instance id field.
			rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
		}

		protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder) {
			var i = ruidBuilder.FieldUiDescriptorList.Count;
			FieldUIDescriptor.Builder fuidBuilder = null;

			// Fields stored as RECORD get no UI descriptor. All six fields here are GUID or
			// STRING, so all six are added. Only the instance id is read-only, because the
			// constructor generates it.
			if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(nameof(C3AttachmentRecord), i++, FMD_INSTANCE_ID);
				fuidBuilder.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}

			if (FMD_KEY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(nameof(C3AttachmentRecord), i++, FMD_KEY);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}

			if (FMD_CONTEXT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(nameof(C3AttachmentRecord), i++, FMD_CONTEXT);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}

			if (FMD_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(nameof(C3AttachmentRecord), i++, FMD_NAME);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}

			if (FMD_DOC_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(nameof(C3AttachmentRecord), i++, FMD_DOC_ID);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}

			if (FMD_DOC_REV.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(nameof(C3AttachmentRecord), i++, FMD_DOC_REV);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
		}

		protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti) {
			rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.ATTACHMENT_LIST;
			rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);

			// The default ordering sorts ascending by context, then by key among rows that share a
			// context.
			var order = ResultOrder.CreateBuilder();
			order.Column = FMD_CONTEXT;
			order.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(order);

			order = ResultOrder.CreateBuilder();
			order.Column = FMD_KEY;
			order.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(order);

			rti.AddGroupName("admin");
			rti.AddGroupName("links");
		}

		/// <summary>
		/// The field statics must exist before the UI and table steps read them. RecordMetadata
		/// must be built before the prototype is constructed, because the prototype's constructor
		/// receives it.
		/// </summary>
		static C3AttachmentRecord() {
			var rmdBuilder = RecordMetadata.CreateBuilder();
			rmdBuilder.Id = Guid.Convert(RecordMetadataId);
			rmdBuilder.RecordTypeName = "Attachments";
			initializeRecordMetadata(rmdBuilder);

			var ruidBuilder = RecordUIDescriptor.CreateBuilder();
			initializeDefaultRuid(ruidBuilder);
			rmdBuilder.DefaultRuid = ruidBuilder.Build();

			var rtiBuilder = RecordTableInfo.CreateBuilder();
			initializeRecordTableInfo(rtiBuilder);
			rmdBuilder.SetRecordTableInfo(rtiBuilder);

			RecordMetadata = rmdBuilder.Build();

			RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new C3AttachmentRecord(RecordMetadata));
		}

		/// <summary>
		/// A null Guid? prints as an empty string, and concatenating a null string adds nothing.
		/// Unset fields therefore show as, for example, "Key = " with no value.
		/// </summary>
		public override string DebugString() {
			var sb = "RMD: Attachments\n";
			sb += "\tInstanceId = " + InstanceId.ToString() + "\n";
			sb += "\tKey = " + Key.ToString() + "\n";
			sb += "\tContext = " + Context + "\n";
			sb += "\tName = " + Name + "\n";
			sb += "\tDocId = " + DocId.ToString() + "\n";
			sb += "\tDocRev = " + DocRev.ToString() + "\n";

			sb += "\n";
			return sb;
		}
	}
	#endregion
}
