/*
 * Defines the Issues record type. Its seventeen fields are an instance GUID, an SPIID string,
 * scope, subtype, summary, note, status, opened and last-modified dates with their users, a
 * responsible team and person, location, source, permit number and resolution note. The static
 * constructor builds the metadata once, filling the field list, then the default UI layout, then
 * table info, and registers the result with RecordFactory along with an instance. Every instance
 * shares the static FMD_ handles. Each typed property reads or writes one field via GetField and
 * SetField, mapping between .NET Guid/DateTime and lanravan values and treating null as no value.
 */
using System;
using lanravan;
using Guid = System.Guid;
using DateTime = System.DateTime;
using System.Text;
namespace PelteFen.ObjectProperty {
	/// <summary>Static definition for Issue records.</summary>
	public class IssueRecord : Record {
		/// <summary>
		/// Fixed type identifier, used both as the metadata Id and as the RecordFactory
		/// registration key.
		/// </summary>
		public static readonly Guid RecordMetadataId = new Guid("{46e8c46c-471b-4a88-b7df-1ef07f2c7738}");
		/// <summary>
		/// Assigned once in the static constructor and read by the parameterless constructor.
		/// </summary>
		public static readonly RecordMetadata RecordMetadata;
		/// <summary>
		/// Field handles filled by initializeRecordMetadata during static construction; the
		/// constructors, every accessor and the UI and table setup dereference them.
		/// </summary>
		public static FieldMetadata FMD_INSTANCE_ID;
		public static FieldMetadata FMD_SPIID;
		public static FieldMetadata FMD_SCOPE;
		public static FieldMetadata FMD_SUBTYPE;
		public static FieldMetadata FMD_SUMMARY;
		public static FieldMetadata FMD_NOTE;
		public static FieldMetadata FMD_STATUS;
		public static FieldMetadata FMD_OPENED_DATE;
		public static FieldMetadata FMD_OPENED_BY;
		public static FieldMetadata FMD_LAST_MODIFIED_DATE;
		public static FieldMetadata FMD_LAST_MODIFIED_BY;
		/// <summary>
		/// Responsible team and person store GUIDs, which the default UI resolves to names instead
		/// of showing them raw.
		/// </summary>
		public static FieldMetadata FMD_RESPONSIBLE_TEAM;
		public static FieldMetadata FMD_RESPONSIBLE_PERSON;
		public static FieldMetadata FMD_LOCATION;
		public static FieldMetadata FMD_SOURCE;
		public static FieldMetadata FMD_PERMIT_NUM;
		public static FieldMetadata FMD_RESOLUTION_NOTE;
		/// <summary>
		/// Named values for Subtype; the Subtype setter stores any string and does not check it
		/// against these.
		/// </summary>
		public const string ISSUE_SUBTYPE_Unspecified = "Unspecified";
		public const string ISSUE_SUBTYPE_FieldObservation = "FieldObservation";
		public const string ISSUE_SUBTYPE_NNC = "NNC";
		/// <summary>
		/// Uses the shared metadata built by the static constructor, which the language runs to
		/// completion before any instance constructor.
		/// </summary>
		public IssueRecord() : this(RecordMetadata) {
		}
		/// <summary>
		/// After initFields, a new random GUID is written to the instance id, so each constructed
		/// record starts with its own key. This includes the instance registered with RecordFactory
		/// and those made by NewInstance.
		/// </summary>
		public IssueRecord(RecordMetadata rmd) : base(rmd) {
			initFields();
			Field.Builder valueBuilder = Field.CreateBuilder();
			valueBuilder.ValueGuid = lanravan.Guid.Convert(Guid.NewGuid());
			SetField(FMD_INSTANCE_ID, valueBuilder);
		}
		/// <summary>
		/// Creates a fresh IssueRecord for the given metadata, with a new instance id from the
		/// constructor.
		/// </summary>
		internal override Record NewInstance(RecordMetadata rmd) {
			return new IssueRecord(rmd);
		}
		protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder) {
			// Positions start at the builder's current count and advance once per field. From an
			// empty builder, the instance id is 0, SPIID is 1 and the resolution note is 16.
			// Reordering these calls renumbers every later field.
			int n = rmdBuilder.FieldMetadataList.Count;
			FMD_INSTANCE_ID = setupField(typeof(IssueRecord).Name, n++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
			//{ "fvst": "g" }
			FMD_SPIID = setupField(typeof(IssueRecord).Name, n++, "FMD_SPIID", "Id", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_SPIID);
			//{ "fvst": "s" }
			FMD_SCOPE = setupField(typeof(IssueRecord).Name, n++, "FMD_SCOPE", "Scope", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_SCOPE);
			//{ "fvst": "s" }
			FMD_SUBTYPE = setupField(typeof(IssueRecord).Name, n++, "FMD_SUBTYPE", "Subtype", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_SUBTYPE);
			//{ "fvst": "s" }
			FMD_SUMMARY = setupField(typeof(IssueRecord).Name, n++, "FMD_SUMMARY", "Summary", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_SUMMARY);
			//{ "fvst": "s" }
			FMD_NOTE = setupField(typeof(IssueRecord).Name, n++, "FMD_NOTE", "Note", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_NOTE);
			//{ "fvst": "s" }
			FMD_STATUS = setupField(typeof(IssueRecord).Name, n++, "FMD_STATUS", "Status", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_STATUS);
			//{ "fvst": "s" }
			FMD_OPENED_DATE = setupField(typeof(IssueRecord).Name, n++, "FMD_OPENED_DATE", "Opened", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
			rmdBuilder.AddFieldMetadata(FMD_OPENED_DATE);
			//{ "fvst": "t" }
			FMD_OPENED_BY = setupField(typeof(IssueRecord).Name, n++, "FMD_OPENED_BY", "Opened By", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_OPENED_BY);
			//{ "fvst": "g" }
			FMD_LAST_MODIFIED_DATE = setupField(typeof(IssueRecord).Name, n++, "FMD_LAST_MODIFIED_DATE", "Last Modified", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
			rmdBuilder.AddFieldMetadata(FMD_LAST_MODIFIED_DATE);
			//{ "fvst": "t" }
			FMD_LAST_MODIFIED_BY = setupField(typeof(IssueRecord).Name, n++, "FMD_LAST_MODIFIED_BY", "Last Modified By", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_LAST_MODIFIED_BY);
			//{ "fvst": "g" }
			FMD_RESPONSIBLE_TEAM = setupField(typeof(IssueRecord).Name, n++, "FMD_RESPONSIBLE_TEAM", "Responsible Team", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_TEAM);
			//{ "fvst": "g" }
			FMD_RESPONSIBLE_PERSON = setupField(typeof(IssueRecord).Name, n++, "FMD_RESPONSIBLE_PERSON", "Responsible Person", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_PERSON);
			//{ "fvst": "g" }
			FMD_LOCATION = setupField(typeof(IssueRecord).Name, n++, "FMD_LOCATION", "Location", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_LOCATION);
			//{ "fvst": "s" }
			FMD_SOURCE = setupField(typeof(IssueRecord).Name, n++, "FMD_SOURCE", "Source", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_SOURCE);
			//{ "fvst": "s" }
			FMD_PERMIT_NUM = setupField(typeof(IssueRecord).Name, n++, "FMD_PERMIT_NUM", "Permit #", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_PERMIT_NUM);
			//{ "fvst": "s" }
			FMD_RESOLUTION_NOTE = setupField(typeof(IssueRecord).Name, n++, "FMD_RESOLUTION_NOTE", "Resolution Note", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_RESOLUTION_NOTE);
			//{ "fvst": "s" }
			//VERSIONING
			rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
			rmdBuilder.SetFieldIndexModifiedByUserId(FMD_LAST_MODIFIED_BY.Index);
			rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_LAST_MODIFIED_DATE.Index);
		}
		/// <summary>
		/// Has no body, but calling it as a static method triggers the static constructor and so
		/// the RecordFactory registration.
		/// </summary>
		public static void RegisterWithRecordFactory() {
		}
		protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder) {
			// Descriptor positions advance only when a field is added. Every field here has
			// non-RECORD storage, so all seventeen get descriptors, at positions 0 to 16 from an
			// empty builder.
			int n = ruidBuilder.FieldUiDescriptorList.Count;
			FieldUIDescriptor.Builder fuidBuilder = null;
			if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(typeof(IssueRecord).Name, n++, FMD_INSTANCE_ID);
				// The instance id, SPIID, scope and subtype are read-only in the default UI, while
				// summary, note and status below are editable.
				fuidBuilder.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_SPIID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(typeof(IssueRecord).Name, n++, FMD_SPIID);
				fuidBuilder.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_SCOPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(typeof(IssueRecord).Name, n++, FMD_SCOPE);
				fuidBuilder.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_SUBTYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(typeof(IssueRecord).Name, n++, FMD_SUBTYPE);
				fuidBuilder.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_SUMMARY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(typeof(IssueRecord).Name, n++, FMD_SUMMARY);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_NOTE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(typeof(IssueRecord).Name, n++, FMD_NOTE);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_STATUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(typeof(IssueRecord).Name, n++, FMD_STATUS);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_OPENED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				// The opened and last-modified date and user fields are read-only, whereas the
				// responsible team and person further down stay editable.
				fuidBuilder = setupFieldUIDescriptor(typeof(IssueRecord).Name, n++, FMD_OPENED_DATE);
				fuidBuilder.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_OPENED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(typeof(IssueRecord).Name, n++, FMD_OPENED_BY);
				fuidBuilder.ReadOnly = true;
				// User GUIDs are displayed through the name lookup service as user ids rather than
				// raw GUIDs.
				fuidBuilder.UseGuidToNameService = true;
				fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_LAST_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(typeof(IssueRecord).Name, n++, FMD_LAST_MODIFIED_DATE);
				fuidBuilder.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_LAST_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(typeof(IssueRecord).Name, n++, FMD_LAST_MODIFIED_BY);
				fuidBuilder.ReadOnly = true;
				fuidBuilder.UseGuidToNameService = true;
				fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_RESPONSIBLE_TEAM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(typeof(IssueRecord).Name, n++, FMD_RESPONSIBLE_TEAM);
				fuidBuilder.ReadOnly = false;
				fuidBuilder.UseGuidToNameService = true;
				// The team field uses the team-id subtype, unlike the user-id subtype on the
				// person and audit fields, so the name lookup treats its GUID as a team.
				fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_RESPONSIBLE_PERSON.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(typeof(IssueRecord).Name, n++, FMD_RESPONSIBLE_PERSON);
				fuidBuilder.ReadOnly = false;
				fuidBuilder.UseGuidToNameService = true;
				fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			// The remaining string fields, which are location, source, permit number and
			// resolution note, are all editable.
			if (FMD_LOCATION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(typeof(IssueRecord).Name, n++, FMD_LOCATION);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_SOURCE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(typeof(IssueRecord).Name, n++, FMD_SOURCE);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_PERMIT_NUM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(typeof(IssueRecord).Name, n++, FMD_PERMIT_NUM);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_RESOLUTION_NOTE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidBuilder = setupFieldUIDescriptor(typeof(IssueRecord).Name, n++, FMD_RESOLUTION_NOTE);
				fuidBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
		}
		protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti) {
			// The instance id is the primary key; rows default to the most recently modified first
			// (descending last-modified date) and are listed under the Issues group.
			rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.ISSUE_LIST;
			rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
			ResultOrder.Builder resBuilder = ResultOrder.CreateBuilder();
			resBuilder.Column = FMD_LAST_MODIFIED_DATE;
			resBuilder.Order = ResultOrder.Types.Order.DESC;
			rti.AddDefaultResultOrder(resBuilder);
			rti.AddGroupName("Issues");
		}
		/// <summary>
		/// Order matters here. initializeRecordMetadata must run before the UI and table setup
		/// because both read the FMD_ handles. The instance passed to RegisterStatic is built only
		/// after RecordMetadata is assigned, so its constructor gets the finished metadata.
		/// </summary>
		static IssueRecord() {
			RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
			rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
			rmdBuilder.RecordTypeName = "Issues";
			initializeRecordMetadata(rmdBuilder);
			RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
			initializeDefaultRuid(ruidBuilder);
			rmdBuilder.DefaultRuid = ruidBuilder.Build();
			RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
			initializeRecordTableInfo(rti);
			rmdBuilder.SetRecordTableInfo(rti);
			RecordMetadata = rmdBuilder.Build();
			RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new IssueRecord(RecordMetadata));
		}
		//GENERATED METHODS
		public override string DebugString() {
			// Writes one tab-indented line per property. A null string concatenates as empty text,
			// and a missing Guid? or DateTime? gives an empty ToString, so unset fields appear as
			// "Name = " with nothing after.
			StringBuilder sb = new StringBuilder("RMD: Issues\n");
			sb.Append("\tInstanceId = " + InstanceId.ToString() + "\n");
			sb.Append("\tSPIID = " + SPIID + "\n");
			sb.Append("\tScope = " + Scope + "\n");
			sb.Append("\tSubtype = " + Subtype + "\n");
			sb.Append("\tSummary = " + Summary + "\n");
			sb.Append("\tNote = " + Note + "\n");
			sb.Append("\tStatus = " + Status + "\n");
			sb.Append("\tOpened = " + Opened.ToString() + "\n");
			sb.Append("\tOpenedBy = " + OpenedBy.ToString() + "\n");
			sb.Append("\tLastModified = " + LastModified.ToString() + "\n");
			sb.Append("\tLastModifiedBy = " + LastModifiedBy.ToString() + "\n");
			sb.Append("\tResponsibleTeam = " + ResponsibleTeam.ToString() + "\n");
			sb.Append("\tResponsiblePerson = " + ResponsiblePerson.ToString() + "\n");
			sb.Append("\tLocation = " + Location + "\n");
			sb.Append("\tSource = " + Source + "\n");
			sb.Append("\tPermitNum = " + PermitNum + "\n");
			sb.Append("\tResolutionNote = " + ResolutionNote + "\n");
			sb.Append("\n");
			return sb.ToString();
		}
		/// <summary>
		/// The getter yields null when the field has no GUID, otherwise the converted value. The
		/// setter always stores a new builder, so assigning null leaves the primary-key field empty
		/// rather than keeping the old id.
		/// </summary>
		public Nullable<Guid> InstanceId {
			get {
				Field.Builder fb = GetField(PelteFen.ObjectProperty.IssueRecord.FMD_INSTANCE_ID);
				Nullable<Guid> value = null;
				if (fb.HasValueGuid) {
					value = lanravan.Guid.Convert(fb.ValueGuid);
				}
				return value;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value.HasValue) {
					fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}
				SetField(PelteFen.ObjectProperty.IssueRecord.FMD_INSTANCE_ID, fb);
			}
		}
		/// <summary>
		/// Same pattern as every string property here: the getter returns null for an unset field,
		/// and the setter writes an empty field for null, clearing any earlier text.
		/// </summary>
		public string SPIID {
			get {
				Field.Builder fb = GetField(PelteFen.ObjectProperty.IssueRecord.FMD_SPIID);
				string value = null;
				if (fb.HasValueString) {
					value = fb.ValueString;
				}
				return value;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				SetField(PelteFen.ObjectProperty.IssueRecord.FMD_SPIID, fb);
			}
		}
		public string Scope {
			get {
				Field.Builder fb = GetField(PelteFen.ObjectProperty.IssueRecord.FMD_SCOPE);
				string value = null;
				if (fb.HasValueString) {
					value = fb.ValueString;
				}
				return value;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				SetField(PelteFen.ObjectProperty.IssueRecord.FMD_SCOPE, fb);
			}
		}
		/// <summary>
		/// The ISSUE_SUBTYPE_ constants are the named values for this field, but any string is
		/// stored.
		/// </summary>
		public string Subtype {
			get {
				Field.Builder fb = GetField(PelteFen.ObjectProperty.IssueRecord.FMD_SUBTYPE);
				string value = null;
				if (fb.HasValueString) {
					value = fb.ValueString;
				}
				return value;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				SetField(PelteFen.ObjectProperty.IssueRecord.FMD_SUBTYPE, fb);
			}
		}
		public string Summary {
			get {
				Field.Builder fb = GetField(PelteFen.ObjectProperty.IssueRecord.FMD_SUMMARY);
				string value = null;
				if (fb.HasValueString) {
					value = fb.ValueString;
				}
				return value;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				SetField(PelteFen.ObjectProperty.IssueRecord.FMD_SUMMARY, fb);
			}
		}
		public string Note {
			get {
				Field.Builder fb = GetField(PelteFen.ObjectProperty.IssueRecord.FMD_NOTE);
				string value = null;
				if (fb.HasValueString) {
					value = fb.ValueString;
				}
				return value;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				SetField(PelteFen.ObjectProperty.IssueRecord.FMD_NOTE, fb);
			}
		}
		/// <summary>
		/// Free text; no status constants are declared for issues, and the default UI leaves this
		/// field editable.
		/// </summary>
		public string Status {
			get {
				Field.Builder fb = GetField(PelteFen.ObjectProperty.IssueRecord.FMD_STATUS);
				string value = null;
				if (fb.HasValueString) {
					value = fb.ValueString;
				}
				return value;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				SetField(PelteFen.ObjectProperty.IssueRecord.FMD_STATUS, fb);
			}
		}
		/// <summary>
		/// Timestamp values pass through lanravan.DateTime.Convert on read and write, and null on
		/// either side means no timestamp is stored.
		/// </summary>
		public Nullable<DateTime> Opened {
			get {
				Field.Builder fb = GetField(PelteFen.ObjectProperty.IssueRecord.FMD_OPENED_DATE);
				Nullable<DateTime> value = null;
				if (fb.HasValueTimestamp) {
					value = lanravan.DateTime.Convert(fb.ValueTimestamp);
				}
				return value;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value.HasValue) {
					fb.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
				}
				SetField(PelteFen.ObjectProperty.IssueRecord.FMD_OPENED_DATE, fb);
			}
		}
		/// <summary>
		/// User GUID of the opener, shown read-only through the name lookup in the default UI.
		/// </summary>
		public Nullable<Guid> OpenedBy {
			get {
				Field.Builder fb = GetField(PelteFen.ObjectProperty.IssueRecord.FMD_OPENED_BY);
				Nullable<Guid> value = null;
				if (fb.HasValueGuid) {
					value = lanravan.Guid.Convert(fb.ValueGuid);
				}
				return value;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value.HasValue) {
					fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}
				SetField(PelteFen.ObjectProperty.IssueRecord.FMD_OPENED_BY, fb);
			}
		}
		/// <summary>
		/// Backs the field registered as modification time, which is also the default sort column,
		/// newest first.
		/// </summary>
		public Nullable<DateTime> LastModified {
			get {
				Field.Builder fb = GetField(PelteFen.ObjectProperty.IssueRecord.FMD_LAST_MODIFIED_DATE);
				Nullable<DateTime> value = null;
				if (fb.HasValueTimestamp) {
					value = lanravan.DateTime.Convert(fb.ValueTimestamp);
				}
				return value;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value.HasValue) {
					fb.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
				}
				SetField(PelteFen.ObjectProperty.IssueRecord.FMD_LAST_MODIFIED_DATE, fb);
			}
		}
		/// <summary>
		/// Backs the field registered as the modifier user id.
		/// </summary>
		public Nullable<Guid> LastModifiedBy {
			get {
				Field.Builder fb = GetField(PelteFen.ObjectProperty.IssueRecord.FMD_LAST_MODIFIED_BY);
				Nullable<Guid> value = null;
				if (fb.HasValueGuid) {
					value = lanravan.Guid.Convert(fb.ValueGuid);
				}
				return value;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value.HasValue) {
					fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}
				SetField(PelteFen.ObjectProperty.IssueRecord.FMD_LAST_MODIFIED_BY, fb);
			}
		}
		/// <summary>
		/// Team GUID; the setter accepts any GUID, and null clears the field.
		/// </summary>
		public Nullable<Guid> ResponsibleTeam {
			get {
				Field.Builder fb = GetField(PelteFen.ObjectProperty.IssueRecord.FMD_RESPONSIBLE_TEAM);
				Nullable<Guid> value = null;
				if (fb.HasValueGuid) {
					value = lanravan.Guid.Convert(fb.ValueGuid);
				}
				return value;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value.HasValue) {
					fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}
				SetField(PelteFen.ObjectProperty.IssueRecord.FMD_RESPONSIBLE_TEAM, fb);
			}
		}
		public Nullable<Guid> ResponsiblePerson {
			get {
				Field.Builder fb = GetField(PelteFen.ObjectProperty.IssueRecord.FMD_RESPONSIBLE_PERSON);
				Nullable<Guid> value = null;
				if (fb.HasValueGuid) {
					value = lanravan.Guid.Convert(fb.ValueGuid);
				}
				return value;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value.HasValue) {
					fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}
				SetField(PelteFen.ObjectProperty.IssueRecord.FMD_RESPONSIBLE_PERSON, fb);
			}
		}
		public string Location {
			get {
				Field.Builder fb = GetField(PelteFen.ObjectProperty.IssueRecord.FMD_LOCATION);
				string value = null;
				if (fb.HasValueString) {
					value = fb.ValueString;
				}
				return value;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				SetField(PelteFen.ObjectProperty.IssueRecord.FMD_LOCATION, fb);
			}
		}
		public string Source {
			get {
				Field.Builder fb = GetField(PelteFen.ObjectProperty.IssueRecord.FMD_SOURCE);
				string value = null;
				if (fb.HasValueString) {
					value = fb.ValueString;
				}
				return value;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				SetField(PelteFen.ObjectProperty.IssueRecord.FMD_SOURCE, fb);
			}
		}
		/// <summary>
		/// Permit number kept as free text under the label "Permit #".
		/// </summary>
		public string PermitNum {
			get {
				Field.Builder fb = GetField(PelteFen.ObjectProperty.IssueRecord.FMD_PERMIT_NUM);
				string value = null;
				if (fb.HasValueString) {
					value = fb.ValueString;
				}
				return value;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				SetField(PelteFen.ObjectProperty.IssueRecord.FMD_PERMIT_NUM, fb);
			}
		}
		/// <summary>
		/// Last field in declaration order, so from an empty builder it holds position 16 in both
		/// the metadata and the UI layout.
		/// </summary>
		public string ResolutionNote {
			get {
				Field.Builder fb = GetField(PelteFen.ObjectProperty.IssueRecord.FMD_RESOLUTION_NOTE);
				string value = null;
				if (fb.HasValueString) {
					value = fb.ValueString;
				}
				return value;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				SetField(PelteFen.ObjectProperty.IssueRecord.FMD_RESOLUTION_NOTE, fb);
			}
		}
	}
}
