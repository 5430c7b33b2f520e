/*
 * Defines a typed inspection record on top of the lanravan Record base. The static constructor
 * builds a single RecordMetadata describing 27 fields, their default UI descriptors and table
 * settings, then registers it with RecordFactory under the name "inspection". The static
 * FieldMetadata handles are filled during that build, and every property passes its handle to
 * GetField or SetField to reach the record's field storage. Each property converts between .NET
 * types (System.Guid, System.DateTime, string, int) and the stored field values, with null
 * standing for an absent value in both directions. Constructing an instance stamps a fresh random
 * instance id, and the string constants hold the status texts and other names tied to inspections.
 */
using System;

using lanravan;

namespace PelteFen.ObjectProperty {
	/// <summary>
	/// Record subclass whose field layout is fixed by the static RecordMetadata. Both public
	/// constructors and NewInstance all end in the metadata-taking constructor.
	/// </summary>
	public class InspectionRecord : Record, CreatedRecord
	{

		/// <summary>
		/// Fixed identity of this record type, used both as the built metadata's Id and as the
		/// RecordFactory registration key. Changing it gives the type a different identity in
		/// anything keyed on it.
		/// </summary>
		public static readonly System.Guid RecordMetadataId = new System.Guid("{51311101-f18a-4fc3-9a5b-679db2b2afc1}");
		/// <summary>
		/// Assigned once in the static constructor and readonly afterwards. The parameterless
		/// constructor passes it to the base; the static constructor has already run by the time
		/// any instance is built outside it.
		/// </summary>
		public static readonly RecordMetadata RecordMetadata;
		/// <summary>
		/// Field handles for the record layout. All stay null until initializeRecordMetadata
		/// assigns them from the static constructor, which runs before any member of the class is
		/// used. Every property below selects its storage slot through one of these handles. They
		/// are public and writable, so reassigning one would redirect the matching property.
		/// </summary>
		public static FieldMetadata FMD_INSTANCE_ID;
		public static FieldMetadata FMD_SPIID;
		public static FieldMetadata FMD_SUBCONTRACTOR;
		public static FieldMetadata FMD_SUBCONTRACTOR_CONTACT;
		public static FieldMetadata FMD_INSPECTION_TYPE;
		public static FieldMetadata FMD_STATUS;
		public static FieldMetadata FMD_LOCATION;
		public static FieldMetadata FMD_SPATIAL_HIERARCHY;
		public static FieldMetadata FMD_SPATIAL_NODE_LOCATION;
		public static FieldMetadata FMD_PERMIT_NUM;
		public static FieldMetadata FMD_INCREMENT;
		public static FieldMetadata FMD_CREATED_BY;
		public static FieldMetadata FMD_CREATED_DATE;
		public static FieldMetadata FMD_LAST_MODIFIED_DATE;
		public static FieldMetadata FMD_RESPONSIBLE_TEAM;
		public static FieldMetadata FMD_RESPONSIBLE_PERSON;
		public static FieldMetadata FMD_SCHEDULED_TIME;
		public static FieldMetadata FMD_NOTE;
		public static FieldMetadata FMD_DRAWING_NUM;
		public static FieldMetadata FMD_CSI_SPEC_SECTION;
		public static FieldMetadata FMD_TIO_REF_NUM;
		public static FieldMetadata FMD_CHANGE_ORDER;
		public static FieldMetadata FMD_RFI;
		public static FieldMetadata FMD_CREATING_INSTANCE_TYPE;
		public static FieldMetadata FMD_CREATING_INSTANCE_ID;
		public static FieldMetadata FMD_INACTIVE;
		public static FieldMetadata FMD_LAST_MODIFIED_BY;

		/// <summary>
		/// Reads the stored GUID and converts it to System.Guid, returning null when the field
		/// carries no GUID value. The setter always calls SetField. When given null it writes a
		/// builder with no GUID set, so assigning null still writes the field instead of leaving
		/// the old one untouched.
		/// </summary>
		public System.Guid? InstanceId {
			get {
				var fb = this.GetField(FMD_INSTANCE_ID);
				if (fb.HasValueGuid) {
					return lanravan.Guid.Convert(fb.ValueGuid);
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}
				this.SetField(FMD_INSTANCE_ID, fb);
			}
		}

		/// <summary>
		/// String version of the same pattern: HasValueString picks between the stored text and
		/// null, and a null assignment writes a builder with no string. An empty string is not
		/// null, so it goes through SetValueString like any other text. The metadata labels this
		/// field "Id" and the default UI makes it read-only.
		/// </summary>
		public	string SPIID {
			get {
				var fb = this.GetField(FMD_SPIID);
				if (fb.HasValueString) {
					return fb.ValueString;
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				this.SetField(FMD_SPIID, fb);
			}
		}

		/// <summary>
		/// Backed by FMD_SUBCONTRACTOR despite the different property name. The default UI resolves
		/// this GUID to a name with the team subtype.
		/// </summary>
		public System.Guid? SubcontractorTeam {
			get {
				var fb = this.GetField(FMD_SUBCONTRACTOR);
				if (fb.HasValueGuid) {
					return lanravan.Guid.Convert(fb.ValueGuid);
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}
				this.SetField(FMD_SUBCONTRACTOR, fb);
			}
		}

		/// <summary>
		/// Backed by FMD_SUBCONTRACTOR_CONTACT. The default UI resolves this GUID to a name with
		/// the user subtype.
		/// </summary>
		public System.Guid? SubcontractorPerson {
			get {
				var fb = this.GetField(FMD_SUBCONTRACTOR_CONTACT);
				if (fb.HasValueGuid) {
					return lanravan.Guid.Convert(fb.ValueGuid);
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}
				this.SetField(FMD_SUBCONTRACTOR_CONTACT, fb);
			}
		}

		/// <summary>
		/// Free text. Any string can be stored, and a null assignment writes a builder with no
		/// value.
		/// </summary>
		public	string InspectionType {
			get {
				var fb = this.GetField(FMD_INSPECTION_TYPE);
				if (fb.HasValueString) {
					return fb.ValueString;
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				this.SetField(FMD_INSPECTION_TYPE, fb);
			}
		}

		/// <summary>
		/// The setter accepts any string, not only the STATUS_ constants below. For example, Status
		/// = "Passed" and Status = STATUS_Passed store the same value, while "passed" in lower case
		/// is a different one.
		/// </summary>
		public	string Status {
			get {
				var fb = this.GetField(FMD_STATUS);
				if (fb.HasValueString) {
					return fb.ValueString;
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				this.SetField(FMD_STATUS, fb);
			}
		}

		/// <summary>
		/// Plain text location, separate from the GUID in SpatialNodeId. Both fields carry the
		/// display label "Location" in the metadata.
		/// </summary>
		public	string Location {
			get {
				var fb = this.GetField(FMD_LOCATION);
				if (fb.HasValueString) {
					return fb.ValueString;
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				this.SetField(FMD_LOCATION, fb);
			}
		}

		/// <summary>
		/// GUID for which the default descriptor does not enable the GUID-to-name service.
		/// </summary>
		public System.Guid? SpatialHierarchyId {
			get {
				var fb = this.GetField(FMD_SPATIAL_HIERARCHY);
				if (fb.HasValueGuid) {
					return lanravan.Guid.Convert(fb.ValueGuid);
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}
				this.SetField(FMD_SPATIAL_HIERARCHY, fb);
			}
		}

		/// <summary>
		/// Backed by FMD_SPATIAL_NODE_LOCATION. Like SpatialHierarchyId, it gets no name-resolution
		/// subtype in the default UI.
		/// </summary>
		public System.Guid? SpatialNodeId {
			get {
				var fb = this.GetField(FMD_SPATIAL_NODE_LOCATION);
				if (fb.HasValueGuid) {
					return lanravan.Guid.Convert(fb.ValueGuid);
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}
				this.SetField(FMD_SPATIAL_NODE_LOCATION, fb);
			}
		}

		/// <summary>
		/// Stored as STRING, so any characters, such as "#" or leading zeros, are kept as given.
		/// </summary>
		public	string PermitNum {
			get {
				var fb = this.GetField(FMD_PERMIT_NUM);
				if (fb.HasValueString) {
					return fb.ValueString;
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				this.SetField(FMD_PERMIT_NUM, fb);
			}
		}

		/// <summary>
		/// Stored as text rather than a number. For example, "2" and "02" are different values, and
		/// no arithmetic happens here.
		/// </summary>
		public	string Increment {
			get {
				var fb = this.GetField(FMD_INCREMENT);
				if (fb.HasValueString) {
					return fb.ValueString;
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				this.SetField(FMD_INCREMENT, fb);
			}
		}

		/// <summary>
		/// The metadata also points the record's modified-by-user index at this field. The default
		/// UI shows it read-only and resolves it as a user.
		/// </summary>
		public System.Guid? CreatedBy {
			get {
				var fb = this.GetField(FMD_CREATED_BY);
				if (fb.HasValueGuid) {
					return lanravan.Guid.Convert(fb.ValueGuid);
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}
				this.SetField(FMD_CREATED_BY, fb);
			}
		}

		/// <summary>
		/// Timestamp converted through lanravan.DateTime.Convert in both directions; null maps to a
		/// builder with no timestamp. This field also serves as the metadata's modified-timestamp
		/// index and as the default sort column, newest first.
		/// </summary>
		public System.DateTime? Created {
			get {
				var fb = this.GetField(FMD_CREATED_DATE);
				if (fb.HasValueTimestamp) {
					return lanravan.DateTime.Convert(fb.ValueTimestamp);
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
				}
				this.SetField(FMD_CREATED_DATE, fb);
			}
		}

		/// <summary>
		/// Not the field the metadata registers as the modified timestamp; that index points at
		/// Created. The default UI leaves it editable.
		/// </summary>
		public System.DateTime? LastModified {
			get {
				var fb = this.GetField(FMD_LAST_MODIFIED_DATE);
				if (fb.HasValueTimestamp) {
					return lanravan.DateTime.Convert(fb.ValueTimestamp);
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
				}
				this.SetField(FMD_LAST_MODIFIED_DATE, fb);
			}
		}

		/// <summary>
		/// The default UI resolves this GUID with the team subtype.
		/// </summary>
		public System.Guid? ResponsibleTeam {
			get {
				var fb = this.GetField(FMD_RESPONSIBLE_TEAM);
				if (fb.HasValueGuid) {
					return lanravan.Guid.Convert(fb.ValueGuid);
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}
				this.SetField(FMD_RESPONSIBLE_TEAM, fb);
			}
		}

		/// <summary>
		/// The default UI resolves this GUID with the user subtype.
		/// </summary>
		public System.Guid? ResponsiblePerson {
			get {
				var fb = this.GetField(FMD_RESPONSIBLE_PERSON);
				if (fb.HasValueGuid) {
					return lanravan.Guid.Convert(fb.ValueGuid);
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}
				this.SetField(FMD_RESPONSIBLE_PERSON, fb);
			}
		}

		/// <summary>
		/// Same timestamp conversion as Created. The default UI leaves it editable.
		/// </summary>
		public System.DateTime? ScheduledTime {
			get {
				var fb = this.GetField(FMD_SCHEDULED_TIME);
				if (fb.HasValueTimestamp) {
					return lanravan.DateTime.Convert(fb.ValueTimestamp);
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
				}
				this.SetField(FMD_SCHEDULED_TIME, fb);
			}
		}

		/// <summary>
		/// The metadata declares LARGE_TEXT storage for this field, while the property reads and
		/// writes it through the same ValueString accessors as the STRING fields.
		/// </summary>
		public	string Note {
			get {
				var fb = this.GetField(FMD_NOTE);
				if (fb.HasValueString) {
					return fb.ValueString;
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				this.SetField(FMD_NOTE, fb);
			}
		}

		/// <summary>
		/// Stored as STRING under the label "Drawing #".
		/// </summary>
		public	string DrawingNum {
			get {
				var fb = this.GetField(FMD_DRAWING_NUM);
				if (fb.HasValueString) {
					return fb.ValueString;
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				this.SetField(FMD_DRAWING_NUM, fb);
			}
		}

		/// <summary>
		/// Stored as STRING under the label "CSI Spec Section".
		/// </summary>
		public	string CSISpecSection {
			get {
				var fb = this.GetField(FMD_CSI_SPEC_SECTION);
				if (fb.HasValueString) {
					return fb.ValueString;
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				this.SetField(FMD_CSI_SPEC_SECTION, fb);
			}
		}

		/// <summary>
		/// Like Note, declared LARGE_TEXT in the metadata but accessed through ValueString.
		/// </summary>
		public	string TIORefNum {
			get {
				var fb = this.GetField(FMD_TIO_REF_NUM);
				if (fb.HasValueString) {
					return fb.ValueString;
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				this.SetField(FMD_TIO_REF_NUM, fb);
			}
		}

		/// <summary>
		/// Stored as STRING under the label "Change Order".
		/// </summary>
		public	string ChangeOrder {
			get {
				var fb = this.GetField(FMD_CHANGE_ORDER);
				if (fb.HasValueString) {
					return fb.ValueString;
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				this.SetField(FMD_CHANGE_ORDER, fb);
			}
		}

		/// <summary>
		/// Stored as STRING under the label "RFI".
		/// </summary>
		public	string RFI {
			get {
				var fb = this.GetField(FMD_RFI);
				if (fb.HasValueString) {
					return fb.ValueString;
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				this.SetField(FMD_RFI, fb);
			}
		}

		/// <summary>
		/// Pairs with CreatingInstanceId. The default UI shows both read-only.
		/// </summary>
		public	string CreatingInstanceType {
			get {
				var fb = this.GetField(FMD_CREATING_INSTANCE_TYPE);
				if (fb.HasValueString) {
					return fb.ValueString;
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueString(value);
				}
				this.SetField(FMD_CREATING_INSTANCE_TYPE, fb);
			}
		}

		/// <summary>
		/// GUID with no GUID-to-name setting in the default UI, so only the raw id is described for
		/// it.
		/// </summary>
		public System.Guid? CreatingInstanceId {
			get {
				var fb = this.GetField(FMD_CREATING_INSTANCE_ID);
				if (fb.HasValueGuid) {
					return lanravan.Guid.Convert(fb.ValueGuid);
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}
				this.SetField(FMD_CREATING_INSTANCE_ID, fb);
			}
		}

		/// <summary>
		/// Nullable int rather than bool. Null means no stored value, and any int, including 0, is
		/// a stored value that HasValueInt reports.
		/// </summary>
		public int? Inactive {
			get {
				var fb = this.GetField(FMD_INACTIVE);
				if (fb.HasValueInt) {
					return fb.ValueInt;
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueInt(value.Value);
				}
				this.SetField(FMD_INACTIVE, fb);
			}
		}

		/// <summary>
		/// The default UI leaves this field editable and resolves it with the user subtype.
		/// </summary>
		public System.Guid? LastModifiedBy {
			get {
				var fb = this.GetField(FMD_LAST_MODIFIED_BY);
				if (fb.HasValueGuid) {
					return lanravan.Guid.Convert(fb.ValueGuid);
				} else  {
					return null;
				}
			}
			set {
				var fb = new Field.Builder();
				if (value != null) {
					fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}
				this.SetField(FMD_LAST_MODIFIED_BY, fb);
			}
		}

		/// <summary>
		/// Exact texts for the Status field. As const strings they are copied into any compiled
		/// code that uses them, so changing a value means rebuilding that code.
		/// </summary>
		public const		string STATUS_Ready_for_QC = "Ready for QC";

		public const		string STATUS_Ready_for_IoR = "Ready for IoR";

		/// <summary>
		/// "Pending, Passed" is one single value that includes its comma.
		/// </summary>
		public const		string STATUS_Pending__Passed = "Pending, Passed";

		public const		string STATUS_Passed = "Passed";

		public const		string STATUS_Passed_QC = "Passed QC";

		public const		string STATUS_Failed = "Failed";

		public const		string STATUS_Failed_QC = "Failed QC";

		public const		string STATUS_Rejected = "Rejected";

		public const		string STATUS_Cancelled = "Cancelled";

		/// <summary>
		/// Workflow context names, kept as exact text, including spaces and capitalisation.
		/// </summary>
		public const		string WORKFLOW_CONTEXT_Creatable_Inspection_Types = "Creatable Inspection Types";

		public const		string WORKFLOW_CONTEXT_Update_Status_Permission = "Update Status Permission";

		public const		string WORKFLOW_CONTEXT_Default_Next_Assignee_Role = "Default Next Assignee Role";

		public const		string WORKFLOW_CONTEXT_Signature_Requirement = "Signature Requirement";

		/// <summary>
		/// Permission decision texts, matched as exact strings wherever compared.
		/// </summary>
		public const		string MINOR_MODE_PERMISSION_DECISION_Granted = "Granted";

		public const		string MINOR_MODE_PERMISSION_DECISION_Denied = "Denied";

		/// <summary>
		/// Validator names. The second one contains a hyphen in "Non-IoR", which is part of the
		/// text.
		/// </summary>
		public const		string VALIDATOR_NAME_Inspection_Is_Frozen_On_Failed = "Inspection Is Frozen On Failed";

		public const		string VALIDATOR_NAME_Hiding_Internal_IoR_Updates_From_Non_IoR = "Hiding Internal IoR Updates From Non-IoR";

		/// <summary>
		/// Also used by initializeRecordTableInfo as the table's group name.
		/// </summary>
		public const		string WFE_CATEGORY_Inspections = "Inspections";

		/// <summary>
		/// The class declares a static constructor, so calling even this empty method first runs
		/// type initialization if it has not happened yet. That initialization performs the
		/// RecordFactory registration.
		/// </summary>
		public static void RegisterWithRecordFactory() {
		}

		/// <summary>
		/// Passes the static RecordMetadata to the main constructor.
		/// </summary>
		public InspectionRecord () : this (RecordMetadata) {
		}

		/// <summary>
		/// Every construction ends with a newly generated random InstanceId. That includes the
		/// prototype registered in the static constructor and each record from NewInstance. The id
		/// is written after initFields returns, so it is the last field write during construction.
		/// </summary>
		public InspectionRecord (RecordMetadata rmd) : base (rmd) {
			initFields();
			var fb = Field.CreateBuilder().SetValueGuid(lanravan.Guid.Convert(System.Guid.NewGuid()));
			this.SetField(FMD_INSTANCE_ID, fb);
		}

		/// <summary>
		/// Factory hook that builds a new record bound to the given metadata. No field values are
		/// copied from this instance, and the result gets its own new InstanceId.
		/// </summary>
		internal override Record NewInstance(RecordMetadata rmd) {
			return new InspectionRecord (rmd);
		}

		/// <summary>
		/// Appends the 27 fields in a fixed order. fieldId starts at the builder's existing field
		/// count and rises by one per field. With an empty builder, the ids run from 0
		/// (FMD_INSTANCE_ID) to 26 (FMD_LAST_MODIFIED_BY), and inserting or reordering a field
		/// shifts every id after it.
		/// </summary>
		protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder) {
			int fieldId = rmdBuilder.FieldMetadataList.Count;
			// Each setupField call takes the type name, the next id, the handle's own name, the
			// display label and the storage kind. The returned handle is stored in its static
			// field and then added to the builder.
			FMD_INSTANCE_ID =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_INSTANCE_ID",
			                "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
			FMD_SPIID =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_SPIID",
			                "Id", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_SPIID);
			FMD_SUBCONTRACTOR =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_SUBCONTRACTOR",
			                "Subcontractor", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_SUBCONTRACTOR);
			FMD_SUBCONTRACTOR_CONTACT =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_SUBCONTRACTOR_CONTACT",
			                "Subcontractor Contact", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_SUBCONTRACTOR_CONTACT);
			FMD_INSPECTION_TYPE =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_INSPECTION_TYPE",
			                "Inspection Type", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_INSPECTION_TYPE);
			FMD_STATUS =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_STATUS",
			                "Status", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_STATUS);
			FMD_LOCATION =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_LOCATION",
			                "Location", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_LOCATION);
			FMD_SPATIAL_HIERARCHY =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_SPATIAL_HIERARCHY",
			                "Spatial Hierarchy", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_SPATIAL_HIERARCHY);
			// Display label "Location" again, the same as FMD_LOCATION, but with GUID storage.
			FMD_SPATIAL_NODE_LOCATION =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_SPATIAL_NODE_LOCATION",
			                "Location", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_SPATIAL_NODE_LOCATION);
			FMD_PERMIT_NUM =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_PERMIT_NUM",
			                "Permit #", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_PERMIT_NUM);
			FMD_INCREMENT =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_INCREMENT",
			                "Increment", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_INCREMENT);
			FMD_CREATED_BY =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_CREATED_BY",
			                "Created By", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_CREATED_BY);
			FMD_CREATED_DATE =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_CREATED_DATE",
			                "Created", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
			rmdBuilder.AddFieldMetadata(FMD_CREATED_DATE);
			FMD_LAST_MODIFIED_DATE =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_LAST_MODIFIED_DATE",
			                "Last Modified", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
			rmdBuilder.AddFieldMetadata(FMD_LAST_MODIFIED_DATE);
			FMD_RESPONSIBLE_TEAM =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_RESPONSIBLE_TEAM",
			                "Responsible Team", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_TEAM);
			FMD_RESPONSIBLE_PERSON =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_RESPONSIBLE_PERSON",
			                "Responsible Person", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_PERSON);
			FMD_SCHEDULED_TIME =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_SCHEDULED_TIME",
			                "Scheduled Time", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
			rmdBuilder.AddFieldMetadata(FMD_SCHEDULED_TIME);
			// Note and, further down, TIO Ref # are the two fields with LARGE_TEXT storage.
			FMD_NOTE =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_NOTE",
			                "Note", FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT);
			rmdBuilder.AddFieldMetadata(FMD_NOTE);
			FMD_DRAWING_NUM =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_DRAWING_NUM",
			                "Drawing #", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_DRAWING_NUM);
			FMD_CSI_SPEC_SECTION =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_CSI_SPEC_SECTION",
			                "CSI Spec Section", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_CSI_SPEC_SECTION);
			FMD_TIO_REF_NUM =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_TIO_REF_NUM",
			                "TIO Ref #", FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT);
			rmdBuilder.AddFieldMetadata(FMD_TIO_REF_NUM);
			FMD_CHANGE_ORDER =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_CHANGE_ORDER",
			                "Change Order", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_CHANGE_ORDER);
			FMD_RFI =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_RFI",
			                "RFI", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_RFI);
			FMD_CREATING_INSTANCE_TYPE =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_CREATING_INSTANCE_TYPE",
			                "Creating Instance Type", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_CREATING_INSTANCE_TYPE);
			FMD_CREATING_INSTANCE_ID =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_CREATING_INSTANCE_ID",
			                "Creating Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_CREATING_INSTANCE_ID);
			// The only field with INT storage.
			FMD_INACTIVE =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_INACTIVE",
			                "Inactive", FieldMetadata.Types.FieldValueStorageType.INT);
			rmdBuilder.AddFieldMetadata(FMD_INACTIVE);
			FMD_LAST_MODIFIED_BY =
			    setupField (typeof(InspectionRecord).Name,
			                fieldId++,
			                "FMD_LAST_MODIFIED_BY",
			                "Last Modified By", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_LAST_MODIFIED_BY);
			// Runs after every field has been added, using each handle's Index. It marks the
			// instance id field and points the modified-by-user and modified-timestamp indices at
			// Created By and Created rather than at the last-modified fields.
			rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
			rmdBuilder.SetFieldIndexModifiedByUserId(FMD_CREATED_BY.Index);
			rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_CREATED_DATE.Index);
		}

		/// <summary>
		/// Builds UI descriptors in the same order as the metadata, skipping any field whose
		/// storage type is RECORD. None of the 27 fields is RECORD, so all get descriptors. pid
		/// starts at the builder's existing count and advances only when a descriptor is added. It
		/// reads the static handles, so it must run after initializeRecordMetadata.
		/// </summary>
		protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder) {
			int pid = ruidBuilder.FieldUiDescriptorList.Count;
			FieldUIDescriptor.Builder fuidb = null;
			// ReadOnly is true here and for SPIID, CreatedBy, Created, CreatingInstanceType and
			// CreatingInstanceId. Every other descriptor is editable.
			if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_INSTANCE_ID);
				fuidb.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_SPIID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_SPIID);
				fuidb.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			// GUID fields that name a team or user are set up for the GUID-to-name service with a
			// subtype. Subcontractor and Responsible Team use the team subtype. Subcontractor
			// Contact, Created By, Responsible Person and Last Modified By use the user subtype.
			if (FMD_SUBCONTRACTOR.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_SUBCONTRACTOR);
				fuidb.ReadOnly = false;
				fuidb.UseGuidToNameService = true;
				fuidb.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_SUBCONTRACTOR_CONTACT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_SUBCONTRACTOR_CONTACT);
				fuidb.ReadOnly = false;
				fuidb.UseGuidToNameService = true;
				fuidb.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_INSPECTION_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_INSPECTION_TYPE);
				fuidb.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_STATUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_STATUS);
				fuidb.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_LOCATION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_LOCATION);
				fuidb.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			// The spatial ids, like Instance Id and Creating Instance Id, get no GUID-to-name
			// setting.
			if (FMD_SPATIAL_HIERARCHY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_SPATIAL_HIERARCHY);
				fuidb.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_SPATIAL_NODE_LOCATION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_SPATIAL_NODE_LOCATION);
				fuidb.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_PERMIT_NUM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_PERMIT_NUM);
				fuidb.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_INCREMENT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_INCREMENT);
				fuidb.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_CREATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_CREATED_BY);
				fuidb.ReadOnly = true;
				fuidb.UseGuidToNameService = true;
				fuidb.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_CREATED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_CREATED_DATE);
				fuidb.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			// Last Modified stays editable, unlike Created just above.
			if (FMD_LAST_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_LAST_MODIFIED_DATE);
				fuidb.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_RESPONSIBLE_TEAM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_RESPONSIBLE_TEAM);
				fuidb.ReadOnly = false;
				fuidb.UseGuidToNameService = true;
				fuidb.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_RESPONSIBLE_PERSON.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_RESPONSIBLE_PERSON);
				fuidb.ReadOnly = false;
				fuidb.UseGuidToNameService = true;
				fuidb.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_SCHEDULED_TIME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_SCHEDULED_TIME);
				fuidb.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_NOTE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_NOTE);
				fuidb.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_DRAWING_NUM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_DRAWING_NUM);
				fuidb.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_CSI_SPEC_SECTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_CSI_SPEC_SECTION);
				fuidb.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_TIO_REF_NUM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_TIO_REF_NUM);
				fuidb.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_CHANGE_ORDER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_CHANGE_ORDER);
				fuidb.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_RFI.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_RFI);
				fuidb.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			// Creating Instance Type and Id are both read-only and have no name resolution.
			if (FMD_CREATING_INSTANCE_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_CREATING_INSTANCE_TYPE);
				fuidb.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_CREATING_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_CREATING_INSTANCE_ID);
				fuidb.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			// Inactive is editable and has no extra UI settings.
			if (FMD_INACTIVE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_INACTIVE);
				fuidb.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
			if (FMD_LAST_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuidb = setupFieldUIDescriptor(typeof(InspectionRecord).Name, pid++, FMD_LAST_MODIFIED_BY);
				fuidb.ReadOnly = false;
				fuidb.UseGuidToNameService = true;
				fuidb.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor(fuidb);
			}
		}

		/// <summary>
		/// Marks the table as an inspection list and keys rows by the instance id field. It sorts
		/// by Created in descending order by default, so the newest inspection comes first, and
		/// files the table under the Inspections group. It depends on the FMD_ handles, so it must
		/// also follow initializeRecordMetadata.
		/// </summary>
		protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti) {
			rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.INSPECTION_LIST;
			rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
			var ro = ResultOrder.CreateBuilder();
			// The sort column is the field handle itself, not its index.
			ro.Column = FMD_CREATED_DATE;
			ro.Order = ResultOrder.Types.Order.DESC;
			rti.AddDefaultResultOrder(ro);
			rti.AddGroupName(WFE_CATEGORY_Inspections);
		}

		/// <summary>
		/// The step order matters. Fields come first, then the UI descriptor and table info that
		/// read those handles, then Build. Registration comes last because its prototype instance
		/// needs the finished RecordMetadata. The runtime executes this once, before any static
		/// member is accessed or any instance is created.
		/// </summary>
		static InspectionRecord() {
			var rmd = RecordMetadata.CreateBuilder();
			rmd.Id = lanravan.Guid.Convert(RecordMetadataId);
			rmd.RecordTypeName = "Inspection Record";
			initializeRecordMetadata(rmd);
			RecordUIDescriptor.Builder ruid = RecordUIDescriptor.CreateBuilder();
			initializeDefaultRuid(ruid);
			rmd.DefaultRuid = ruid.Build();
			RecordTableInfo.Builder rtib = RecordTableInfo.CreateBuilder();
			initializeRecordTableInfo(rtib);
			rmd.SetRecordTableInfo(rtib);
			RecordMetadata = rmd.Build();
			// Registers the id, the metadata, a prototype instance and the name "inspection". The
			// prototype's constructor reads the RecordMetadata assigned on the previous line.
			RecordFactory.RegisterStaticWithName(RecordMetadataId, RecordMetadata, new InspectionRecord(RecordMetadata), "inspection");
		}

		/// <summary>
		/// Returns the same literal used in the registration above; keep the two in step if either
		/// changes.
		/// </summary>
		public static string GetCanonicalName() {
			return "inspection";
		}

		/// <summary>
		/// Builds a multi-line dump of every property, tab-indented under a header line. Unset
		/// nullable values print as empty text, because Nullable&lt;T&gt;.ToString returns an empty
		/// string when there is no value and null strings concatenate as empty. For example, an
		/// unset Status prints as "\tStatus = " followed by a newline. Dates use the current
		/// culture's default format.
		/// </summary>
		public override string DebugString() {
			return 
				"RMD: Inspection Record\n" +
				"\tInstanceId = " + InstanceId.ToString() + "\n" +
				"\tSPIID = " + SPIID + "\n" +
				"\tSubcontractorTeam = " + SubcontractorTeam.ToString() + "\n" +
				"\tSubcontractorPerson = " + SubcontractorPerson.ToString() + "\n" +
				"\tInspectionType = " + this.InspectionType  + "\n" +
				"\tStatus = " + Status  + "\n" +
				"\tLocation = " + Location  + "\n" +
				"\tSpatialHierarchyId = " + SpatialHierarchyId.ToString() + "\n" +
				"\tSpatialNodeId = " + SpatialNodeId.ToString() + "\n" +
				"\tPermitNum = " + PermitNum  + "\n" +
				"\tIncrement = " + Increment  + "\n" +
				"\tCreatedBy = " + CreatedBy.ToString() + "\n" +
				"\tCreated = " + Created.ToString() + "\n" +
				"\tLastModified = " + LastModified.ToString() + "\n" +
				"\tResponsibleTeam = " + ResponsibleTeam.ToString() + "\n" +
				"\tResponsiblePerson = " + ResponsiblePerson.ToString() + "\n" +
				"\tScheduledTime = " + ScheduledTime.ToString() + "\n" +
				"\tNote = " + Note  + "\n" +
				"\tDrawingNum = " + DrawingNum  + "\n" +
				"\tCSISpecSection = " + CSISpecSection  + "\n" +
				"\tTIORefNum = " + TIORefNum  + "\n" +
				"\tChangeOrder = " + ChangeOrder  + "\n" +
				"\tRFI = " + RFI  + "\n" +
				"\tCreatingInstanceType = " + CreatingInstanceType  + "\n" +
				"\tCreatingInstanceId = " + CreatingInstanceId.ToString() + "\n" +
				"\tInactive = " + Inactive.ToString() + "\n" +
				"\tLastModifiedBy = " + LastModifiedBy.ToString() + "\n\n";
		}
	}
}
