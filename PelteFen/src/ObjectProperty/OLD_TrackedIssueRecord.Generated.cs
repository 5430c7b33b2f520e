/*
 * Builds a typed record for tracked issues on top of the Record base class. A static constructor
 * builds one shared RecordMetadata describing 37 fields, their default UI descriptors and the
 * table info, then registers it with RecordFactory along with a prototype instance. Each typed
 * property reads or writes one field through GetField and SetField, converting between System Guid
 * or DateTime values and the lanravan field types. initializeRecordMetadata fills the FMD_
 * statics, and the UI and table setup then read them, so the static constructor must keep that
 * order. Every constructed instance gets a fresh random InstanceId.
 */
using System;
using System.Text;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

using lanravan;
using Guid = System.Guid;

// Leave the namespace alone, the next non-import line is for sourcecontrol purposes only.

namespace PelteFen.ObjectProperty{
//Record class: Tracked Issue
// Begin...
public class OLD_TrackedIssueRecord  : Record {
	/// <summary>
	/// Fixed identifier of this record type. The static constructor converts it into RMD.Id and
	/// also uses it as the key for RecordFactory.RegisterStatic. A static field initializer runs
	/// before the static constructor body, so it is already set when that body reads it.
	/// </summary>
	public static readonly Guid RecordMetadataId = new Guid("{d15c6b17-2501-449e-acdb-1431a7041844}");
	/// <summary>
	/// Assigned once, at the end of the static constructor, from the built metadata. The
	/// parameterless constructor passes it to the base constructor, so every default-constructed
	/// instance shares this single metadata object.
	/// </summary>
	public static readonly RecordMetadata RecordMetadata;
	/// <summary>
	/// Descriptor for the record key. initializeRecordMetadata sets it up first with GUID storage,
	/// so when numbering starts at zero its position is 0. Its Index becomes the table's primary
	/// key and the metadata's FieldIndexInstanceId, and the UI marks it read-only. Like every FMD_
	/// field here, it stays null until the static constructor has run initializeRecordMetadata.
	/// </summary>
	public static FieldMetadata FMD_INSTANCE_ID;
	/// <summary>
	/// Set up with the display label "Id" and STRING storage. It is a separate, editable field and
	/// is not the GUID key held by FMD_INSTANCE_ID.
	/// </summary>
	public static FieldMetadata FMD_SPIID;
	/// <summary>
	/// TIMESTAMP field labelled "Created". The default UI leaves it editable.
	/// </summary>
	public static FieldMetadata FMD_CREATED_DATE;
	/// <summary>
	/// GUID field. The default UI resolves it to a name through the guid-to-name service as a user
	/// id.
	/// </summary>
	public static FieldMetadata FMD_CREATED_BY;
	/// <summary>
	/// TIMESTAMP field whose Index is recorded in the metadata as FieldIndexModifiedTimestamp.
	/// </summary>
	public static FieldMetadata FMD_LAST_MODIFIED_DATE;
	/// <summary>
	/// GUID field whose Index is recorded as FieldIndexModifiedByUserId. The UI shows it as a user
	/// name.
	/// </summary>
	public static FieldMetadata FMD_LAST_MODIFIED_BY;
	public static FieldMetadata FMD_WORKSPACE;
	public static FieldMetadata FMD_MAJOR_DISCIPLINE;
	public static FieldMetadata FMD_CORE_UPN;
	public static FieldMetadata FMD_DISCIPLINE;
	public static FieldMetadata FMD_SUB_UPN;
	public static FieldMetadata FMD_SUBTYPE;
	public static FieldMetadata FMD_CATEGORY;
	/// <summary>
	/// Uses LARGE_TEXT storage, yet the Summary property reads and writes it through the same
	/// string accessors as the STRING fields.
	/// </summary>
	public static FieldMetadata FMD_SUMMARY;
	public static FieldMetadata FMD_CX_ITEM_NUMBER;
	public static FieldMetadata FMD_CX_ITEM_DESCRIPTION;
	public static FieldMetadata FMD_CAMPUS;
	public static FieldMetadata FMD_BUILDING;
	public static FieldMetadata FMD_LEVEL;
	public static FieldMetadata FMD_ROOM;
	public static FieldMetadata FMD_MILESTONE;
	public static FieldMetadata FMD_PACKAGE;
	public static FieldMetadata FMD_WBS;
	/// <summary>
	/// GUID field that the UI resolves as a team id. FMD_SUBCONTRACTOR_CONTACT, which follows it,
	/// is resolved as a user id instead.
	/// </summary>
	public static FieldMetadata FMD_SUBCONTRACTOR;
	public static FieldMetadata FMD_SUBCONTRACTOR_CONTACT;
	/// <summary>
	/// Plain STRING field. The Status setter stores any string and does not compare it against the
	/// STATUS_ constants.
	/// </summary>
	public static FieldMetadata FMD_STATUS;
	/// <summary>
	/// STRING field meant for the OPEN_STATUS_ values. "Open" and "Closed" are also STATUS_ values,
	/// so a bare string cannot show which of the two choice sets it came from.
	/// </summary>
	public static FieldMetadata FMD_OPEN_STATUS;
	public static FieldMetadata FMD_CX_PHASE;
	public static FieldMetadata FMD_DESCRIPTION;
	public static FieldMetadata FMD_RESPONSIBLE_TEAM;
	public static FieldMetadata FMD_RESPONSIBLE_PERSON;
	/// <summary>
	/// TIMESTAMP field that also serves as the default result order column, sorted descending in
	/// initializeRecordTableInfo.
	/// </summary>
	public static FieldMetadata FMD_DUE_DATE;
	public static FieldMetadata FMD_SPATIAL_HIERARCHY;
	/// <summary>
	/// GUID field shown with the display label "Location". Unlike the team and user GUIDs, it gets
	/// no guid-to-name lookup in the default UI.
	/// </summary>
	public static FieldMetadata FMD_SPATIAL_NODE_LOCATION;
	/// <summary>
	/// STRING field shown with the label "Permit #".
	/// </summary>
	public static FieldMetadata FMD_PERMIT_NUM;
	public static FieldMetadata FMD_RESOLUTION_DATE;
	/// <summary>
	/// Last field set up, so with numbering from zero it sits at position 36. It uses STRING
	/// storage, while FMD_DESCRIPTION uses LARGE_TEXT.
	/// </summary>
	public static FieldMetadata FMD_RESOLUTION_NOTE;
	// Status value for referring to the Tracked Issue Status choice's 'Submitted' value.
	public const string STATUS_Submitted = @"Submitted";
	// Status value for referring to the Tracked Issue Status choice's 'Valid by DB' value.
	public const string STATUS_Valid_by_DB = @"Valid by DB";
	// Status value for referring to the Tracked Issue Status choice's 'Fixed by Sub' value.
	public const string STATUS_Fixed_by_Sub = @"Fixed by Sub";
	// Status value for referring to the Tracked Issue Status choice's 'Repair Not Approved by DB' value.
	public const string STATUS_Repair_Not_Approved_by_DB = @"Repair Not Approved by DB";
	// Status value for referring to the Tracked Issue Status choice's 'Approved by DB' value.
	public const string STATUS_Approved_by_DB = @"Approved by DB";
	// Status value for referring to the Tracked Issue Status choice's 'Approved by Client' value.
	public const string STATUS_Approved_by_Client = @"Approved by Client";
	// Status value for referring to the Tracked Issue Status choice's 'Rejected by Client' value.
	public const string STATUS_Rejected_by_Client = @"Rejected by Client";
	// Status value for referring to the Tracked Issue Status choice's 'Reopened by DB' value.
	public const string STATUS_Reopened_by_DB = @"Reopened by DB";
	// Status value for referring to the Tracked Issue Status choice's 'Rejected by DB' value.
	public const string STATUS_Rejected_by_DB = @"Rejected by DB";
	// Status value for referring to the Tracked Issue Status choice's 'Withdrawn by Requestor' value.
	public const string STATUS_Withdrawn_by_Requestor = @"Withdrawn by Requestor";
	// Status value for referring to the Tracked Issue Status choice's 'Open' value.
	public const string STATUS_Open = @"Open";
	// Status value for referring to the Tracked Issue Status choice's 'In Progress' value.
	public const string STATUS_In_Progress = @"In Progress";
	// Status value for referring to the Tracked Issue Status choice's 'Ready for Inspection' value.
	public const string STATUS_Ready_for_Inspection = @"Ready for Inspection";
	// Status value for referring to the Tracked Issue Status choice's 'Disputed' value.
	public const string STATUS_Disputed = @"Disputed";
	// Status value for referring to the Tracked Issue Status choice's 'Closed' value.
	public const string STATUS_Closed = @"Closed";
	// Open Status value for referring to the Tracked Issue Open Status choice's 'Open' value.
	public const string OPEN_STATUS_Open = @"Open";
	// Open Status value for referring to the Tracked Issue Open Status choice's 'Closed' value.
	public const string OPEN_STATUS_Closed = @"Closed";
	// Open Status value for referring to the Tracked Issue Open Status choice's 'Invalid' value.
	public const string OPEN_STATUS_Invalid = @"Invalid";
	// Subtype value for referring to the Issue Subtype choice's 'DWN' value.
	public const string ISSUE_SUBTYPE_DWN = @"DWN";
	// Subtype value for referring to the Issue Subtype choice's 'NCR' value.
	public const string ISSUE_SUBTYPE_NCR = @"NCR";
	// Subtype value for referring to the Issue Subtype choice's 'COR' value.
	public const string ISSUE_SUBTYPE_COR = @"COR";
	// Subtype value for referring to the Issue Subtype choice's 'Unspecified' value.
	public const string ISSUE_SUBTYPE_Unspecified = @"Unspecified";
	// Subtype value for referring to the Issue Subtype choice's 'FieldObservation' value.
	public const string ISSUE_SUBTYPE_FieldObservation = @"FieldObservation";
	// Subtype value for referring to the Issue Subtype choice's 'NNC' value.
	public const string ISSUE_SUBTYPE_NNC = @"NNC";
	// Subtype displayname for referring to the Issue Subtype choice's 'Defective Work Notice' displayname.
	public const string ISSUE_SUBTYPE_DESCRIPTION_Defective_Work_Notice = @"Defective Work Notice";
	// Subtype displayname for referring to the Issue Subtype choice's 'Non Compliance Report' displayname.
	public const string ISSUE_SUBTYPE_DESCRIPTION_Non_Compliance_Report = @"Non Compliance Report";
	// Subtype displayname for referring to the Issue Subtype choice's 'Construction Observation Report' displayname.
	public const string ISSUE_SUBTYPE_DESCRIPTION_Construction_Observation_Report = @"Construction Observation Report";
	// The workflow context value for accessing the 'View Permission' column
	public const string WORKFLOW_CONTEXT_View_Permission = @"View Permission";
	// The workflow context value for accessing the 'Next Status Options' column
	public const string WORKFLOW_CONTEXT_Next_Status_Options = @"Next Status Options";
	// The workflow context value for accessing the 'Creatable Issue Types' column
	public const string WORKFLOW_CONTEXT_Creatable_Issue_Types = @"Creatable Issue Types";
	// The workflow context value for accessing the 'Edit Permission' column
	public const string WORKFLOW_CONTEXT_Edit_Permission = @"Edit Permission";
	// The workflow context value for accessing the 'Default Next Assignee Role' column
	public const string WORKFLOW_CONTEXT_Default_Next_Assignee_Role = @"Default Next Assignee Role";
	// The workflow context value for accessing the 'Note Requirement' column
	public const string WORKFLOW_CONTEXT_Note_Requirement = @"Note Requirement";
	// The workflow context value for accessing the 'Reschedule Permission' column
	public const string WORKFLOW_CONTEXT_Reschedule_Permission = @"Reschedule Permission";
	// The workflow context value for accessing the 'Modify Attachments Permission' column
	public const string WORKFLOW_CONTEXT_Modify_Attachments_Permission = @"Modify Attachments Permission";
	// The workflow context value for accessing the 'Modify Asset Links Permission' column
	public const string WORKFLOW_CONTEXT_Modify_Asset_Links_Permission = @"Modify Asset Links Permission";
	// The workflow context value for accessing the 'Reassign Permission' column
	public const string WORKFLOW_CONTEXT_Reassign_Permission = @"Reassign Permission";
	// The workflow context value for accessing the 'Update Status Permission' column
	public const string WORKFLOW_CONTEXT_Update_Status_Permission = @"Update Status Permission";
	// The workflow context value for accessing the 'Comment Permission' column
	public const string WORKFLOW_CONTEXT_Comment_Permission = @"Comment Permission";
	// Keyword value for referring to the 'none' single-select value.
	public const string LIST_VALUE_KEYWORD_none = @"none";
	/// <summary>
	/// The body does nothing by itself. Because the class declares a static constructor, calling
	/// any static member runs that constructor first, and only once. Registration with
	/// RecordFactory happens there, so calling this method is enough to make the type known to the
	/// factory.
	/// </summary>
	public static void RegisterWithRecordFactory() {
	}
	/// <summary>
	/// Every typed property below follows the same pattern. The getter fetches the field builder by
	/// its descriptor and returns null when no value of the expected kind is set. The setter always
	/// builds a fresh builder and passes it to SetField, leaving it empty when given null.
	/// </summary>
	public System.Nullable<Guid> InstanceId {
			get {
				// The key is the shared static descriptor, so this only works after the static
				// constructor has assigned FMD_INSTANCE_ID.
				Field.Builder fb = GetField(FMD_INSTANCE_ID);
				// lanravan.Guid.Convert maps the stored field guid back to a System.Guid. With no
				// guid stored, the result is an empty Nullable, which reads as null.
				return fb.HasValueGuid ? lanravan.Guid.Convert(fb.ValueGuid) : new System.Nullable<Guid>();
			}
			set {
				// A new builder is made on each assignment, so nothing from the previously stored
				// field carries over into what SetField receives.
				Field.Builder fb = new Field.Builder();
				// The cast unwraps the Nullable. It runs only after the null check, so it cannot
				// throw.
				if (value != null) { fb.SetValueGuid(lanravan.Guid.Convert((Guid)value)); }
				// SetField is reached even when value is null. In that case it receives a builder
				// with no guid set, which the getter reads back as null.
				SetField(FMD_INSTANCE_ID, fb);
			}
	}

	/// <summary>
	/// For string fields, only null is skipped. An empty string is still passed to SetValueString,
	/// so "" and null end up as different field states.
	/// </summary>
	public string SPIID {
			get {
				Field.Builder fb = GetField(FMD_SPIID);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_SPIID, fb);
			}
	}

	/// <summary>
	/// Timestamps are converted in both directions by lanravan.DateTime.Convert. With no timestamp
	/// stored, the getter returns null rather than a default DateTime.
	/// </summary>
	public System.Nullable<System.DateTime> Created {
			get {
				Field.Builder fb = GetField(FMD_CREATED_DATE);
				return fb.HasValueTimestamp ? lanravan.DateTime.Convert(fb.ValueTimestamp) : new System.Nullable<System.DateTime>();
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueTimestamp(lanravan.DateTime.Convert((System.DateTime)value)); }
				SetField(FMD_CREATED_DATE, fb);
			}
	}

	/// <summary>
	/// Holds a user guid. The conversion is the same as for InstanceId, and only the UI descriptor
	/// adds a user-name lookup.
	/// </summary>
	public System.Nullable<Guid> CreatedBy {
			get {
				Field.Builder fb = GetField(FMD_CREATED_BY);
				return fb.HasValueGuid ? lanravan.Guid.Convert(fb.ValueGuid) : new System.Nullable<Guid>();
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueGuid(lanravan.Guid.Convert((Guid)value)); }
				SetField(FMD_CREATED_BY, fb);
			}
	}

	/// <summary>
	/// Its field index is the one registered as the modified timestamp, so other code can find this
	/// value by index and not by descriptor.
	/// </summary>
	public System.Nullable<System.DateTime> LastModified {
			get {
				Field.Builder fb = GetField(FMD_LAST_MODIFIED_DATE);
				return fb.HasValueTimestamp ? lanravan.DateTime.Convert(fb.ValueTimestamp) : new System.Nullable<System.DateTime>();
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueTimestamp(lanravan.DateTime.Convert((System.DateTime)value)); }
				SetField(FMD_LAST_MODIFIED_DATE, fb);
			}
	}

	/// <summary>
	/// Its field index is the one registered as the modified-by user id. The default UI resolves
	/// the guid to a user name.
	/// </summary>
	public System.Nullable<Guid> LastModifiedBy {
			get {
				Field.Builder fb = GetField(FMD_LAST_MODIFIED_BY);
				return fb.HasValueGuid ? lanravan.Guid.Convert(fb.ValueGuid) : new System.Nullable<Guid>();
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueGuid(lanravan.Guid.Convert((Guid)value)); }
				SetField(FMD_LAST_MODIFIED_BY, fb);
			}
	}

	public string Workspace {
			get {
				Field.Builder fb = GetField(FMD_WORKSPACE);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_WORKSPACE, fb);
			}
	}

	public string MajorDiscipline {
			get {
				Field.Builder fb = GetField(FMD_MAJOR_DISCIPLINE);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_MAJOR_DISCIPLINE, fb);
			}
	}

	public string CoreUPN {
			get {
				Field.Builder fb = GetField(FMD_CORE_UPN);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_CORE_UPN, fb);
			}
	}

	public string Discipline {
			get {
				Field.Builder fb = GetField(FMD_DISCIPLINE);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_DISCIPLINE, fb);
			}
	}

	public string SubUPN {
			get {
				Field.Builder fb = GetField(FMD_SUB_UPN);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_SUB_UPN, fb);
			}
	}

	/// <summary>
	/// The setter accepts any string. The ISSUE_SUBTYPE_ constants hold the short codes, and the
	/// ISSUE_SUBTYPE_DESCRIPTION_ constants hold display names for three of them.
	/// </summary>
	public string Subtype {
			get {
				Field.Builder fb = GetField(FMD_SUBTYPE);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_SUBTYPE, fb);
			}
	}

	public string Category {
			get {
				Field.Builder fb = GetField(FMD_CATEGORY);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_CATEGORY, fb);
			}
	}

	/// <summary>
	/// The backing field uses LARGE_TEXT storage, but access goes through HasValueString and
	/// SetValueString like the STRING fields.
	/// </summary>
	public string Summary {
			get {
				Field.Builder fb = GetField(FMD_SUMMARY);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_SUMMARY, fb);
			}
	}

	public string CxItemNumber {
			get {
				Field.Builder fb = GetField(FMD_CX_ITEM_NUMBER);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_CX_ITEM_NUMBER, fb);
			}
	}

	public string CxItemDescription {
			get {
				Field.Builder fb = GetField(FMD_CX_ITEM_DESCRIPTION);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_CX_ITEM_DESCRIPTION, fb);
			}
	}

	public string Campus {
			get {
				Field.Builder fb = GetField(FMD_CAMPUS);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_CAMPUS, fb);
			}
	}

	public string Building {
			get {
				Field.Builder fb = GetField(FMD_BUILDING);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_BUILDING, fb);
			}
	}

	public string Level {
			get {
				Field.Builder fb = GetField(FMD_LEVEL);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_LEVEL, fb);
			}
	}

	public string Room {
			get {
				Field.Builder fb = GetField(FMD_ROOM);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_ROOM, fb);
			}
	}

	public string Milestone {
			get {
				Field.Builder fb = GetField(FMD_MILESTONE);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_MILESTONE, fb);
			}
	}

	public string Package {
			get {
				Field.Builder fb = GetField(FMD_PACKAGE);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_PACKAGE, fb);
			}
	}

	public string WBS {
			get {
				Field.Builder fb = GetField(FMD_WBS);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_WBS, fb);
			}
	}

	/// <summary>
	/// Team guid. The default UI looks it up with GUID_SUBTYPE_TEAM_ID.
	/// </summary>
	public System.Nullable<Guid> Subcontractor {
			get {
				Field.Builder fb = GetField(FMD_SUBCONTRACTOR);
				return fb.HasValueGuid ? lanravan.Guid.Convert(fb.ValueGuid) : new System.Nullable<Guid>();
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueGuid(lanravan.Guid.Convert((Guid)value)); }
				SetField(FMD_SUBCONTRACTOR, fb);
			}
	}

	/// <summary>
	/// User guid. The default UI looks it up with GUID_SUBTYPE_USER_ID.
	/// </summary>
	public System.Nullable<Guid> SubcontractorContact {
			get {
				Field.Builder fb = GetField(FMD_SUBCONTRACTOR_CONTACT);
				return fb.HasValueGuid ? lanravan.Guid.Convert(fb.ValueGuid) : new System.Nullable<Guid>();
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueGuid(lanravan.Guid.Convert((Guid)value)); }
				SetField(FMD_SUBCONTRACTOR_CONTACT, fb);
			}
	}

	/// <summary>
	/// Returns whatever string was stored. For example, after Status = STATUS_Open, reading Status
	/// yields "Open".
	/// </summary>
	public string Status {
			get {
				Field.Builder fb = GetField(FMD_STATUS);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_STATUS, fb);
			}
	}

	/// <summary>
	/// Written separately from Status. Nothing here derives one from the other, so a caller that
	/// changes one must set the other itself.
	/// </summary>
	public string OpenStatus {
			get {
				Field.Builder fb = GetField(FMD_OPEN_STATUS);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_OPEN_STATUS, fb);
			}
	}

	public string CxPhase {
			get {
				Field.Builder fb = GetField(FMD_CX_PHASE);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_CX_PHASE, fb);
			}
	}

	/// <summary>
	/// LARGE_TEXT-backed field exposed as a plain string.
	/// </summary>
	public string Description {
			get {
				Field.Builder fb = GetField(FMD_DESCRIPTION);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_DESCRIPTION, fb);
			}
	}

	/// <summary>
	/// Team guid, resolved by the default UI as a team id.
	/// </summary>
	public System.Nullable<Guid> ResponsibleTeam {
			get {
				Field.Builder fb = GetField(FMD_RESPONSIBLE_TEAM);
				return fb.HasValueGuid ? lanravan.Guid.Convert(fb.ValueGuid) : new System.Nullable<Guid>();
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueGuid(lanravan.Guid.Convert((Guid)value)); }
				SetField(FMD_RESPONSIBLE_TEAM, fb);
			}
	}

	/// <summary>
	/// User guid, resolved by the default UI as a user id.
	/// </summary>
	public System.Nullable<Guid> ResponsiblePerson {
			get {
				Field.Builder fb = GetField(FMD_RESPONSIBLE_PERSON);
				return fb.HasValueGuid ? lanravan.Guid.Convert(fb.ValueGuid) : new System.Nullable<Guid>();
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueGuid(lanravan.Guid.Convert((Guid)value)); }
				SetField(FMD_RESPONSIBLE_PERSON, fb);
			}
	}

	/// <summary>
	/// Read by the default result ordering, so records with a later due date come first in a table.
	/// </summary>
	public System.Nullable<System.DateTime> DueDate {
			get {
				Field.Builder fb = GetField(FMD_DUE_DATE);
				return fb.HasValueTimestamp ? lanravan.DateTime.Convert(fb.ValueTimestamp) : new System.Nullable<System.DateTime>();
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueTimestamp(lanravan.DateTime.Convert((System.DateTime)value)); }
				SetField(FMD_DUE_DATE, fb);
			}
	}

	/// <summary>
	/// GUID field with no guid-to-name setting in the default UI.
	/// </summary>
	public System.Nullable<Guid> SpatialHierarchy {
			get {
				Field.Builder fb = GetField(FMD_SPATIAL_HIERARCHY);
				return fb.HasValueGuid ? lanravan.Guid.Convert(fb.ValueGuid) : new System.Nullable<Guid>();
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueGuid(lanravan.Guid.Convert((Guid)value)); }
				SetField(FMD_SPATIAL_HIERARCHY, fb);
			}
	}

	/// <summary>
	/// Backed by the field labelled "Location".
	/// </summary>
	public System.Nullable<Guid> SpatialNodeLocation {
			get {
				Field.Builder fb = GetField(FMD_SPATIAL_NODE_LOCATION);
				return fb.HasValueGuid ? lanravan.Guid.Convert(fb.ValueGuid) : new System.Nullable<Guid>();
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueGuid(lanravan.Guid.Convert((Guid)value)); }
				SetField(FMD_SPATIAL_NODE_LOCATION, fb);
			}
	}

	/// <summary>
	/// Backed by the field labelled "Permit #".
	/// </summary>
	public string PermitNum {
			get {
				Field.Builder fb = GetField(FMD_PERMIT_NUM);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_PERMIT_NUM, fb);
			}
	}

	/// <summary>
	/// Timestamp converted through lanravan.DateTime.Convert. When none is stored, the getter
	/// returns null.
	/// </summary>
	public System.Nullable<System.DateTime> ResolutionDate {
			get {
				Field.Builder fb = GetField(FMD_RESOLUTION_DATE);
				return fb.HasValueTimestamp ? lanravan.DateTime.Convert(fb.ValueTimestamp) : new System.Nullable<System.DateTime>();
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueTimestamp(lanravan.DateTime.Convert((System.DateTime)value)); }
				SetField(FMD_RESOLUTION_DATE, fb);
			}
	}

	/// <summary>
	/// STRING-backed field, the last property in field order.
	/// </summary>
	public string ResolutionNote {
			get {
				Field.Builder fb = GetField(FMD_RESOLUTION_NOTE);
				return fb.HasValueString ? fb.ValueString : null;
			}
			set {
				Field.Builder fb = new Field.Builder();
				if (value != null) { fb.SetValueString(value); }
				SetField(FMD_RESOLUTION_NOTE, fb);
			}
	}

	// Begin constructors

	public OLD_TrackedIssueRecord() : this(RecordMetadata) {
	}

	/// <summary>
	/// The one constructor that does the work. The parameterless constructor and NewInstance both
	/// end up here, and so does the prototype built in the static constructor.
	/// </summary>
	public OLD_TrackedIssueRecord(RecordMetadata rmd) : base(rmd) {
			// initFields runs before the key is written, so the fresh Guid below is the last value
			// stored in FMD_INSTANCE_ID during construction.
			initFields();
			lanravan.Field.Builder newKeyField = lanravan.Field.CreateBuilder();
			// A new random Guid for every instance. That includes the prototype handed to
			// RecordFactory and every record made through NewInstance, so two constructed records
			// never share a key unless a caller overwrites InstanceId.
			newKeyField.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
			// This uses SetField directly rather than the InstanceId setter, but the stored result
			// is the same: a builder holding one guid.
			SetField(FMD_INSTANCE_ID, newKeyField);
	}
	// End constructors

	internal override Record NewInstance(RecordMetadata rmd) {
			// Builds a separate record with the supplied metadata. Because it goes through the
			// constructor, the result gets its own new InstanceId rather than a copy of the one on
			// the instance it is called on.
			return new OLD_TrackedIssueRecord(rmd);
	}

	// End...
	/*
	* 
	* This code was generated by:  Database.Driver.Language.CSharp.Code.Templates.TmplCsTypedRecordFile$Impl
	* Source code was generated by the method containing this code comment.
	* 
	*/
	protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder) {
		// Numbering continues from the builder's current field count. With a fresh builder at 0,
		// FMD_INSTANCE_ID is given 0, FMD_SPIID 1, and so on up to FMD_RESOLUTION_NOTE at 36.
		int ix = rmdBuilder.FieldMetadataCount;
		// ix++ passes the current position and then advances it. The arguments are the record type
		// name, that position, the constant name, the display label, the storage type and null.
		FMD_INSTANCE_ID = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
		// Each descriptor is appended right after it is created. This keeps the position passed in
		// ix equal to the descriptor's place in the builder's list, and inserting a field anywhere
		// shifts every later position.
		rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
		FMD_SPIID = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_SPIID", "Id", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_SPIID);
		FMD_CREATED_DATE = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_CREATED_DATE", "Created", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
		rmdBuilder.AddFieldMetadata(FMD_CREATED_DATE);
		FMD_CREATED_BY = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_CREATED_BY", "Created By", FieldMetadata.Types.FieldValueStorageType.GUID, null);
		rmdBuilder.AddFieldMetadata(FMD_CREATED_BY);
		FMD_LAST_MODIFIED_DATE = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_LAST_MODIFIED_DATE", "Last Modified", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
		rmdBuilder.AddFieldMetadata(FMD_LAST_MODIFIED_DATE);
		FMD_LAST_MODIFIED_BY = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_LAST_MODIFIED_BY", "Last Modified By", FieldMetadata.Types.FieldValueStorageType.GUID, null);
		rmdBuilder.AddFieldMetadata(FMD_LAST_MODIFIED_BY);
		FMD_WORKSPACE = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_WORKSPACE", "Workspace", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_WORKSPACE);
		FMD_MAJOR_DISCIPLINE = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_MAJOR_DISCIPLINE", "Major Discipline", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_MAJOR_DISCIPLINE);
		FMD_CORE_UPN = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_CORE_UPN", "Core UPN", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_CORE_UPN);
		FMD_DISCIPLINE = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_DISCIPLINE", "Discipline", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_DISCIPLINE);
		FMD_SUB_UPN = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_SUB_UPN", "Sub UPN", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_SUB_UPN);
		FMD_SUBTYPE = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_SUBTYPE", "Subtype", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_SUBTYPE);
		FMD_CATEGORY = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_CATEGORY", "Category", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_CATEGORY);
		// LARGE_TEXT storage. FMD_DESCRIPTION is the only other field set up this way.
		FMD_SUMMARY = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_SUMMARY", "Summary", FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT, null);
		rmdBuilder.AddFieldMetadata(FMD_SUMMARY);
		FMD_CX_ITEM_NUMBER = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_CX_ITEM_NUMBER", "Cx Item Number", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_CX_ITEM_NUMBER);
		FMD_CX_ITEM_DESCRIPTION = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_CX_ITEM_DESCRIPTION", "Cx Item Description", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_CX_ITEM_DESCRIPTION);
		FMD_CAMPUS = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_CAMPUS", "Campus", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_CAMPUS);
		FMD_BUILDING = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_BUILDING", "Building", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_BUILDING);
		FMD_LEVEL = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_LEVEL", "Level", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_LEVEL);
		FMD_ROOM = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_ROOM", "Room", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_ROOM);
		FMD_MILESTONE = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_MILESTONE", "Milestone", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_MILESTONE);
		FMD_PACKAGE = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_PACKAGE", "Package", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_PACKAGE);
		FMD_WBS = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_WBS", "WBS", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_WBS);
		FMD_SUBCONTRACTOR = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_SUBCONTRACTOR", "Subcontractor", FieldMetadata.Types.FieldValueStorageType.GUID, null);
		rmdBuilder.AddFieldMetadata(FMD_SUBCONTRACTOR);
		FMD_SUBCONTRACTOR_CONTACT = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_SUBCONTRACTOR_CONTACT", "Subcontractor Contact", FieldMetadata.Types.FieldValueStorageType.GUID, null);
		rmdBuilder.AddFieldMetadata(FMD_SUBCONTRACTOR_CONTACT);
		FMD_STATUS = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_STATUS", "Status", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_STATUS);
		FMD_OPEN_STATUS = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_OPEN_STATUS", "Open Status", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_OPEN_STATUS);
		FMD_CX_PHASE = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_CX_PHASE", "Cx Phase", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_CX_PHASE);
		FMD_DESCRIPTION = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_DESCRIPTION", "Description", FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT, null);
		rmdBuilder.AddFieldMetadata(FMD_DESCRIPTION);
		FMD_RESPONSIBLE_TEAM = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_RESPONSIBLE_TEAM", "Responsible Team", FieldMetadata.Types.FieldValueStorageType.GUID, null);
		rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_TEAM);
		FMD_RESPONSIBLE_PERSON = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_RESPONSIBLE_PERSON", "Responsible Person", FieldMetadata.Types.FieldValueStorageType.GUID, null);
		rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_PERSON);
		FMD_DUE_DATE = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_DUE_DATE", "Due Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
		rmdBuilder.AddFieldMetadata(FMD_DUE_DATE);
		FMD_SPATIAL_HIERARCHY = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_SPATIAL_HIERARCHY", "Spatial Hierarchy", FieldMetadata.Types.FieldValueStorageType.GUID, null);
		rmdBuilder.AddFieldMetadata(FMD_SPATIAL_HIERARCHY);
		// The display label "Location" differs from the constant name FMD_SPATIAL_NODE_LOCATION.
		FMD_SPATIAL_NODE_LOCATION = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_SPATIAL_NODE_LOCATION", "Location", FieldMetadata.Types.FieldValueStorageType.GUID, null);
		rmdBuilder.AddFieldMetadata(FMD_SPATIAL_NODE_LOCATION);
		// The display label contains a "#" character.
		FMD_PERMIT_NUM = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_PERMIT_NUM", "Permit #", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_PERMIT_NUM);
		FMD_RESOLUTION_DATE = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_RESOLUTION_DATE", "Resolution Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
		rmdBuilder.AddFieldMetadata(FMD_RESOLUTION_DATE);
		// The final field, stored as STRING. After it, the three index assignments below read the
		// Index of descriptors that are already set.
		FMD_RESOLUTION_NOTE = Record.setupField(typeof(OLD_TrackedIssueRecord).Name, ix++, "FMD_RESOLUTION_NOTE", "Resolution Note", FieldMetadata.Types.FieldValueStorageType.STRING, null);
		rmdBuilder.AddFieldMetadata(FMD_RESOLUTION_NOTE);
		// Set the instance Id field index.
		rmdBuilder.FieldIndexInstanceId = FMD_INSTANCE_ID.Index;
		// Set the modified by field index.
		rmdBuilder.FieldIndexModifiedByUserId = FMD_LAST_MODIFIED_BY.Index;
		// Set the modified timestamp field index.
		rmdBuilder.FieldIndexModifiedTimestamp = FMD_LAST_MODIFIED_DATE.Index;
	}
	/*
	* 
	* This code was generated by:  Database.Driver.Language.CSharp.Code.Templates.TmplCsTypedRecordFile$Impl
	* Source code was generated by the method containing this code comment.
	* 
	*/
	protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder) {
		// Descriptor positions start at the builder's existing count. ix only advances inside a
		// taken branch, so a skipped field would leave no gap.
		int ix = ruidBuilder.FieldUiDescriptorCount;
		// This variable is reused for each field. Each branch replaces it with a new descriptor
		// before adding it, so no settings leak from one field to the next.
		FieldUIDescriptor.Builder ffd = null;
		// Fields with RECORD storage get no descriptor. None of the 37 fields set up above use
		// RECORD, so every branch here is taken and every field gets a descriptor, in field order.
		if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_INSTANCE_ID);
			// The instance key is the only field marked read-only. Every other descriptor here,
			// including Created and Last Modified, is set editable.
			ffd.ReadOnly = true;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_SPIID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_SPIID);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_CREATED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_CREATED_DATE);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_CREATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_CREATED_BY);
			ffd.ReadOnly = false;
			// Turns on name lookup for this guid, so the UI can show a name in place of the raw
			// guid.
			ffd.UseGuidToNameService = true;
			// The user-id subtype is used for Created By, Last Modified By, Subcontractor Contact
			// and Responsible Person.
			ffd.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_LAST_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_LAST_MODIFIED_DATE);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_LAST_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_LAST_MODIFIED_BY);
			ffd.ReadOnly = false;
			ffd.UseGuidToNameService = true;
			ffd.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_WORKSPACE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_WORKSPACE);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_MAJOR_DISCIPLINE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_MAJOR_DISCIPLINE);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_CORE_UPN.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_CORE_UPN);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_DISCIPLINE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_DISCIPLINE);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_SUB_UPN.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_SUB_UPN);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_SUBTYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_SUBTYPE);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_CATEGORY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_CATEGORY);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_SUMMARY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_SUMMARY);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_CX_ITEM_NUMBER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_CX_ITEM_NUMBER);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_CX_ITEM_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_CX_ITEM_DESCRIPTION);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_CAMPUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_CAMPUS);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_BUILDING.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_BUILDING);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_LEVEL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_LEVEL);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_ROOM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_ROOM);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_MILESTONE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_MILESTONE);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_PACKAGE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_PACKAGE);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_WBS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_WBS);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_SUBCONTRACTOR.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_SUBCONTRACTOR);
			ffd.ReadOnly = false;
			ffd.UseGuidToNameService = true;
			// The team-id subtype is used only for Subcontractor and Responsible Team.
			ffd.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_SUBCONTRACTOR_CONTACT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_SUBCONTRACTOR_CONTACT);
			ffd.ReadOnly = false;
			ffd.UseGuidToNameService = true;
			ffd.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_STATUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_STATUS);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_OPEN_STATUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_OPEN_STATUS);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_CX_PHASE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_CX_PHASE);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_DESCRIPTION);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_RESPONSIBLE_TEAM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_RESPONSIBLE_TEAM);
			ffd.ReadOnly = false;
			ffd.UseGuidToNameService = true;
			ffd.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_RESPONSIBLE_PERSON.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_RESPONSIBLE_PERSON);
			ffd.ReadOnly = false;
			ffd.UseGuidToNameService = true;
			ffd.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_DUE_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_DUE_DATE);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_SPATIAL_HIERARCHY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			// No guid subtype or name lookup is set for this GUID field.
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_SPATIAL_HIERARCHY);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_SPATIAL_NODE_LOCATION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			// Like Spatial Hierarchy, this GUID field is added with no name lookup.
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_SPATIAL_NODE_LOCATION);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_PERMIT_NUM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_PERMIT_NUM);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_RESOLUTION_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_RESOLUTION_DATE);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
		if (FMD_RESOLUTION_NOTE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
			ffd = Record.setupFieldUIDescriptor(typeof(OLD_TrackedIssueRecord).Name, ix++, FMD_RESOLUTION_NOTE);
			ffd.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(ffd);
		}
	}
	/*
	* 
	* This code was generated by:  Database.Driver.Language.CSharp.Code.Templates.TmplCsTypedRecordFile$Impl
	* Source code was generated by the method containing this code comment.
	* 
	*/
	protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti) {
		// Hint for the table kind this record fills. How it is used is up to whatever reads
		// RecordTableInfo.
		rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.TRACKED_ISSUE_LIST;
		// Object instance level fields
		rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);

			// A default sort is built on the due date column. FMD_DUE_DATE must already be
			// assigned, which holds because the static constructor runs initializeRecordMetadata
			// first.
			ResultOrder.Builder defaultResultOrder = ResultOrder.CreateBuilder();
			defaultResultOrder.Column = FMD_DUE_DATE;
			// With descending order, a record due on the 20th of a month is listed before one due
			// on the 10th.
			defaultResultOrder.Order = ResultOrder.Types.Order.DESC;
			rti.AddDefaultResultOrder(defaultResultOrder);

			// Puts the table in the "Tracked Issues" group.
			rti.AddGroupName("Tracked Issues");
	}
	/// <summary>
	/// Runs once, before first use of the type. The order matters: descriptors must exist before
	/// the UI and table setup read their storage types and indexes, and RecordMetadata must be
	/// built before the prototype is constructed with it.
	/// </summary>
	static OLD_TrackedIssueRecord() {
		RecordMetadata.Builder RMD = RecordMetadata.CreateBuilder();
		// The System.Guid identifier is converted into the lanravan guid form that the metadata
		// builder stores.
		RMD.Id = lanravan.Guid.Convert(RecordMetadataId);
		RMD.RecordTypeName = "Tracked Issue";
		// This assigns every FMD_ static. The UI and table setup that follow would fail on null
		// descriptors if this line were moved after them.
		initializeRecordMetadata(RMD);
		RecordUIDescriptor.Builder DefaultRuid = RecordUIDescriptor.CreateBuilder();
		initializeDefaultRuid(DefaultRuid);
		// The UI descriptor set is built and frozen into the metadata before the metadata itself
		// is built.
		RMD.DefaultRuid = DefaultRuid.Build();
		RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
		initializeRecordTableInfo(rti);
		// Table info is handed over as a builder, unlike DefaultRuid, which is built first.
		RMD.SetRecordTableInfo(rti);
		// From here on, RecordMetadata is the immutable result shared by all default instances.
		RecordMetadata = RMD.Build();
		// The prototype is constructed with the built metadata and gets its own random InstanceId.
		// RegisterStatic receives the type id, the metadata and that instance.
		RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new OLD_TrackedIssueRecord(RecordMetadata));
	}

	/*
		* 
		* This code was generated by the schema compiler
		* 
		* Source code generated by file Database.Driver.Language.CSharp.Code.Templates.TmplCsTypedRecordFile$Impl
		* 
		*/
		/// <summary>
		///  Returns the Tracked Issue data in string form, one member per line; for example:
		///
		/// 	Status = Open
		/// </summary>
		/// <returns>
		///  the record debugging string
		/// </returns>
	public override string DebugString() {
		// Each getter is called in turn, so the text reflects the current field values. A null
		// string or an empty Nullable joins as nothing, giving a line such as "\tDueDate = ".
		// Dates and guids use their default ToString formatting, and the text ends with an extra
		// blank line.
		return(
			"RMD: Tracked Issue\n" +
			"\tInstanceId = " + InstanceId + "\n" +
			"\tSPIID = " + SPIID + "\n" +
			"\tCreated = " + Created + "\n" +
			"\tCreatedBy = " + CreatedBy + "\n" +
			"\tLastModified = " + LastModified + "\n" +
			"\tLastModifiedBy = " + LastModifiedBy + "\n" +
			"\tWorkspace = " + Workspace + "\n" +
			"\tMajorDiscipline = " + MajorDiscipline + "\n" +
			"\tCoreUPN = " + CoreUPN + "\n" +
			"\tDiscipline = " + Discipline + "\n" +
			"\tSubUPN = " + SubUPN + "\n" +
			"\tSubtype = " + Subtype + "\n" +
			"\tCategory = " + Category + "\n" +
			"\tSummary = " + Summary + "\n" +
			"\tCxItemNumber = " + CxItemNumber + "\n" +
			"\tCxItemDescription = " + CxItemDescription + "\n" +
			"\tCampus = " + Campus + "\n" +
			"\tBuilding = " + Building + "\n" +
			"\tLevel = " + Level + "\n" +
			"\tRoom = " + Room + "\n" +
			"\tMilestone = " + Milestone + "\n" +
			"\tPackage = " + Package + "\n" +
			"\tWBS = " + WBS + "\n" +
			"\tSubcontractor = " + Subcontractor + "\n" +
			"\tSubcontractorContact = " + SubcontractorContact + "\n" +
			"\tStatus = " + Status + "\n" +
			"\tOpenStatus = " + OpenStatus + "\n" +
			"\tCxPhase = " + CxPhase + "\n" +
			"\tDescription = " + Description + "\n" +
			"\tResponsibleTeam = " + ResponsibleTeam + "\n" +
			"\tResponsiblePerson = " + ResponsiblePerson + "\n" +
			"\tDueDate = " + DueDate + "\n" +
			"\tSpatialHierarchy = " + SpatialHierarchy + "\n" +
			"\tSpatialNodeLocation = " + SpatialNodeLocation + "\n" +
			"\tPermitNum = " + PermitNum + "\n" +
			"\tResolutionDate = " + ResolutionDate + "\n" +
			"\tResolutionNote = " + ResolutionNote + "\n" +
			"\n");
	}
}
}
