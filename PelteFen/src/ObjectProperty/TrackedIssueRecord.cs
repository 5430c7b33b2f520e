/*
 * Defines the Tracked Issue record type: forty typed fields over the Record base, plus string
 * constants for status, open status, subtype, workflow context and category values. A static
 * constructor runs once, on first use of the type, and builds the shared RecordMetadata in a fixed
 * order. Field metadata comes first, then a default UI descriptor and table info, which both read
 * the FMD_ statics the first step assigns, then registration with RecordFactory under the name
 * "issue". Each property maps one field through GetField and SetField; an absent value reads as
 * null and a null write clears the field. Every constructed instance, including the registered
 * prototype, starts with a new random InstanceId.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

using lanravan;

namespace PelteFen.ObjectProperty {
   
  //************
  // Record
  //************
  public class TrackedIssueRecord : Record, CreatedRecord {
    /// <summary>
    /// Fixed identity of this record type. The static constructor copies it into the metadata Id
    /// and passes it as the key to RecordFactory.RegisterStaticWithName, so any change alters the
    /// key this type is registered under.
    /// </summary>
    public static readonly System.Guid RecordMetadataId = new System.Guid("{68d6449a-445f-4709-8045-faf3db32582f}");
    /// <summary>
    /// Assigned once, at the end of the static constructor. The parameterless constructor hands it
    /// to the base. The registered prototype is built only after this assignment, so it receives
    /// the finished metadata rather than null.
    /// </summary>
    public static readonly RecordMetadata RecordMetadata;

    //Field Metadata
    public static FieldMetadata FMD_INSTANCE_ID;
    /// <summary>
    /// Each FMD_ static in this block stays null until initializeRecordMetadata assigns it. The
    /// properties, UI setup, table info and DebugString all dereference them. Creating an instance
    /// makes the runtime run the static constructor first, so they are set before any instance
    /// exists.
    /// </summary>
    public static FieldMetadata FMD_SPIID;
    public static FieldMetadata FMD_CREATED_DATE;
    public static FieldMetadata FMD_CREATED_BY;
    public static FieldMetadata FMD_LAST_MODIFIED_DATE;
    public static FieldMetadata FMD_LAST_MODIFIED_BY;
    public static FieldMetadata FMD_WORKSPACE;
    public static FieldMetadata FMD_MAJOR_DISCIPLINE;
    public static FieldMetadata FMD_CORE_UPN;
    public static FieldMetadata FMD_DISCIPLINE;
    public static FieldMetadata FMD_SUB_UPN;
    public static FieldMetadata FMD_SUBTYPE;
    public static FieldMetadata FMD_CATEGORY;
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
    public static FieldMetadata FMD_SUBCONTRACTOR;
    public static FieldMetadata FMD_SUBCONTRACTOR_CONTACT;
    public static FieldMetadata FMD_STATUS;
    public static FieldMetadata FMD_OPEN_STATUS;
    public static FieldMetadata FMD_CX_PHASE;
    public static FieldMetadata FMD_DESCRIPTION;
    public static FieldMetadata FMD_RESPONSIBLE_TEAM;
    public static FieldMetadata FMD_RESPONSIBLE_PERSON;
    public static FieldMetadata FMD_DUE_DATE;
    public static FieldMetadata FMD_SPATIAL_HIERARCHY;
    public static FieldMetadata FMD_SPATIAL_NODE_LOCATION;
    public static FieldMetadata FMD_PERMIT_NUM;
    public static FieldMetadata FMD_RESOLUTION_DATE;
    public static FieldMetadata FMD_RESOLUTION_NOTE;
    public static FieldMetadata FMD_CREATING_INSTANCE_TYPE;
    public static FieldMetadata FMD_CREATING_INSTANCE_ID;
    /// <summary>
    /// This is the one field stored as INT. Its property is a nullable int, not a bool, so any
    /// integer can be written.
    /// </summary>
    public static FieldMetadata FMD_INACTIVE;

    /// <summary>
    /// Text values for the Status field. Nothing in this file checks Status against them; the
    /// setter stores any string. STATUS_Open and STATUS_Closed share their text with
    /// OPEN_STATUS_Open and OPEN_STATUS_Closed, so a bare "Open" does not tell which field it came
    /// from.
    /// </summary>
    public const string STATUS_Submitted = "Submitted";
    public const string STATUS_Valid_by_DB = "Valid by DB";
    public const string STATUS_Fixed_by_Sub = "Fixed by Sub";
    public const string STATUS_Repair_Not_Approved_by_DB = "Repair Not Approved by DB";
    public const string STATUS_Approved_by_DB = "Approved by DB";
    public const string STATUS_Approved_by_Client = "Approved by Client";
    public const string STATUS_Rejected_by_Client = "Rejected by Client";
    public const string STATUS_Reopened_by_DB = "Reopened by DB";
    public const string STATUS_Rejected_by_DB = "Rejected by DB";
    public const string STATUS_Withdrawn_by_Requestor = "Withdrawn by Requestor";
    public const string STATUS_Open = "Open";
    public const string STATUS_In_Progress = "In Progress";
    public const string STATUS_Ready_for_Inspection = "Ready for Inspection";
    public const string STATUS_Disputed = "Disputed";
    public const string STATUS_Closed = "Closed";

    /// <summary>
    /// Text values for the OpenStatus field, which is kept apart from Status; the setter accepts
    /// other strings as well.
    /// </summary>
    public const string OPEN_STATUS_Open = "Open";
    public const string OPEN_STATUS_Closed = "Closed";
    public const string OPEN_STATUS_Invalid = "Invalid";

    /// <summary>
    /// Short codes for the Subtype field, which stores plain text and accepts any value. The
    /// description strings below are separate constants, and this class holds no mapping between a
    /// code and a description.
    /// </summary>
    public const string ISSUE_SUBTYPE_DWN = "DWN";
    public const string ISSUE_SUBTYPE_NCR = "NCR";
    public const string ISSUE_SUBTYPE_COR = "COR";
    public const string ISSUE_SUBTYPE_Unspecified = "Unspecified";
    public const string ISSUE_SUBTYPE_FieldObservation = "FieldObservation";
    public const string ISSUE_SUBTYPE_NNC = "NNC";
    public const string ISSUE_SUBTYPE_DESCRIPTION_Defective_Work_Notice = "Defective Work Notice";
    public const string ISSUE_SUBTYPE_DESCRIPTION_Non_Compliance_Report = "Non Compliance Report";
    public const string ISSUE_SUBTYPE_DESCRIPTION_Construction_Observation_Report = "Construction Observation Report";


    /// <summary>
    /// Keys naming workflow context entries; this class defines them for other code and never reads
    /// or writes them itself.
    /// </summary>
    public const string WORKFLOW_CONTEXT_Creatable_Issue_Types = "Creatable Issue Types";
    public const string WORKFLOW_CONTEXT_Default_Next_Assignee_Role = "Default Next Assignee Role";
    public const string WORKFLOW_CONTEXT_Note_Requirement = "Note Requirement";
    public const string WORKFLOW_CONTEXT_Update_Status_Permission = "Update Status Permission";
    public const string WORKFLOW_CONTEXT_Comment_Permission = "Comment Permission";


    /// <summary>
    /// Keyword text; this class never assigns it to any field.
    /// </summary>
    public const string LIST_VALUE_KEYWORD_none = "none";

    /// <summary>
    /// Category text; the Category property stores any string, and this constant is one value for
    /// it, not a default applied at construction.
    /// </summary>
    public const string WFE_CATEGORY_Issues = "Issues";

    /// <summary>
    /// Though empty, a call still registers the type. Referencing a static member makes the runtime
    /// run the static constructor first if it has not yet run, and that constructor performs the
    /// RecordFactory registration.
    /// </summary>
    public static void RegisterWithRecordFactory() {}

    
    /// <summary>
    /// Primary key of the record and the field the metadata marks as the instance id. The
    /// constructor fills it with a new random GUID, so on a new instance it is non-null until
    /// someone writes null.
    /// </summary>
    public global::System.Nullable<global::System.Guid> 
        InstanceId {
	get {
	    // Each read calls GetField anew; the property caches nothing.
	    Field.Builder mField = GetField(FMD_INSTANCE_ID);
	    if (mField.HasValueGuid) {
            // Guid here is not System.Guid, which this file always writes in full; its Convert
            // maps the stored field value to the System.Guid returned.
            return Guid.Convert(mField.ValueGuid);
	    }
	    return null;
	}
	set {
	    // Each write makes a new, empty builder instead of editing the stored one. When value is
	    // null nothing is set, so SetField stores a field with no GUID and the getter then returns
	    // null.
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueGuid(Guid.Convert(value.Value));
	    }
	    SetField(FMD_INSTANCE_ID, mField);
	}
    }
  

    
    /// <summary>
    /// Labelled "Id" in the field metadata and separate from InstanceId. An unset string field
    /// reads as null, and writing null clears it the same way the GUID setters do.
    /// </summary>
    public string 
        SPIID {
	get {
	    Field.Builder mField = GetField(FMD_SPIID);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_SPIID, mField);
	}
    }
  

    
    /// <summary>
    /// Timestamps go through DateTime.Convert in both directions. Like Guid, the unqualified
    /// DateTime is not the System type this property exposes, since System.DateTime has no static
    /// Convert.
    /// </summary>
    public global::System.Nullable<global::System.DateTime> 
        Created {
	get {
	    Field.Builder mField = GetField(FMD_CREATED_DATE);
	    if (mField.HasValueTimestamp) {
            return DateTime.Convert(mField.ValueTimestamp);
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueTimestamp(DateTime.Convert(value.Value));
	    }
	    SetField(FMD_CREATED_DATE, mField);
	}
    }
  

    
    /// <summary>
    /// User id of the creator, which the default UI resolves to a name as a user id. Nothing in
    /// this class fills it when a record is created.
    /// </summary>
    public global::System.Nullable<global::System.Guid> 
        CreatedBy {
	get {
	    Field.Builder mField = GetField(FMD_CREATED_BY);
	    if (mField.HasValueGuid) {
            return Guid.Convert(mField.ValueGuid);
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueGuid(Guid.Convert(value.Value));
	    }
	    SetField(FMD_CREATED_BY, mField);
	}
    }
  

    
    /// <summary>
    /// Its field index is registered as the record's modified-timestamp field at the end of
    /// initializeRecordMetadata. This class never updates it itself.
    /// </summary>
    public global::System.Nullable<global::System.DateTime> 
        LastModified {
	get {
	    Field.Builder mField = GetField(FMD_LAST_MODIFIED_DATE);
	    if (mField.HasValueTimestamp) {
            return DateTime.Convert(mField.ValueTimestamp);
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueTimestamp(DateTime.Convert(value.Value));
	    }
	    SetField(FMD_LAST_MODIFIED_DATE, mField);
	}
    }
  

    
    /// <summary>
    /// Its field index is registered as the modified-by user id, and the default UI resolves it to
    /// a name as a user, like CreatedBy.
    /// </summary>
    public global::System.Nullable<global::System.Guid> 
        LastModifiedBy {
	get {
	    Field.Builder mField = GetField(FMD_LAST_MODIFIED_BY);
	    if (mField.HasValueGuid) {
            return Guid.Convert(mField.ValueGuid);
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueGuid(Guid.Convert(value.Value));
	    }
	    SetField(FMD_LAST_MODIFIED_BY, mField);
	}
    }
  

    
    /// <summary>
    /// Plain text field; the setter does no validation, and a null write clears it.
    /// </summary>
    public string 
        Workspace {
	get {
	    Field.Builder mField = GetField(FMD_WORKSPACE);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_WORKSPACE, mField);
	}
    }
  

    
    public string 
        MajorDiscipline {
	get {
	    Field.Builder mField = GetField(FMD_MAJOR_DISCIPLINE);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_MAJOR_DISCIPLINE, mField);
	}
    }
  

    
    /// <summary>
    /// Stored as plain STRING like MajorDiscipline and Discipline; no format is checked here.
    /// </summary>
    public string 
        CoreUPN {
	get {
	    Field.Builder mField = GetField(FMD_CORE_UPN);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_CORE_UPN, mField);
	}
    }
  

    
    public string 
        Discipline {
	get {
	    Field.Builder mField = GetField(FMD_DISCIPLINE);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_DISCIPLINE, mField);
	}
    }
  

    
    /// <summary>
    /// Independent of CoreUPN; nothing in this class links or compares the two.
    /// </summary>
    public string 
        SubUPN {
	get {
	    Field.Builder mField = GetField(FMD_SUB_UPN);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_SUB_UPN, mField);
	}
    }
  

    
    /// <summary>
    /// Meant to hold one of the ISSUE_SUBTYPE_ codes, though any string is stored as given.
    /// </summary>
    public string 
        Subtype {
	get {
	    Field.Builder mField = GetField(FMD_SUBTYPE);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_SUBTYPE, mField);
	}
    }
  

    
    /// <summary>
    /// Free text; WFE_CATEGORY_Issues is one value defined for it and is not applied automatically.
    /// </summary>
    public string 
        Category {
	get {
	    Field.Builder mField = GetField(FMD_CATEGORY);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_CATEGORY, mField);
	}
    }
  

    
    /// <summary>
    /// Declared LARGE_TEXT in the metadata, yet read and written through the same string slot as
    /// the STRING fields.
    /// </summary>
    public string 
        Summary {
	get {
	    Field.Builder mField = GetField(FMD_SUMMARY);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_SUMMARY, mField);
	}
    }
  

    
    /// <summary>
    /// Kept as STRING, so non-numeric values are accepted as given.
    /// </summary>
    public string 
        CxItemNumber {
	get {
	    Field.Builder mField = GetField(FMD_CX_ITEM_NUMBER);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_CX_ITEM_NUMBER, mField);
	}
    }
  

    
    public string 
        CxItemDescription {
	get {
	    Field.Builder mField = GetField(FMD_CX_ITEM_DESCRIPTION);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_CX_ITEM_DESCRIPTION, mField);
	}
    }
  

    
    /// <summary>
    /// Campus, Building, Level and Room are separate free-text fields. This code does not relate
    /// them to the GUID-based SpatialHierarchyId and SpatialNodeId.
    /// </summary>
    public string 
        Campus {
	get {
	    Field.Builder mField = GetField(FMD_CAMPUS);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_CAMPUS, mField);
	}
    }
  

    
    public string 
        Building {
	get {
	    Field.Builder mField = GetField(FMD_BUILDING);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_BUILDING, mField);
	}
    }
  

    
    public string 
        Level {
	get {
	    Field.Builder mField = GetField(FMD_LEVEL);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_LEVEL, mField);
	}
    }
  

    
    public string 
        Room {
	get {
	    Field.Builder mField = GetField(FMD_ROOM);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_ROOM, mField);
	}
    }
  

    
    /// <summary>
    /// Milestone, Package and WBS are free text with no lookup or validation in this class.
    /// </summary>
    public string 
        Milestone {
	get {
	    Field.Builder mField = GetField(FMD_MILESTONE);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_MILESTONE, mField);
	}
    }
  

    
    public string 
        Package {
	get {
	    Field.Builder mField = GetField(FMD_PACKAGE);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_PACKAGE, mField);
	}
    }
  

    
    public string 
        WBS {
	get {
	    Field.Builder mField = GetField(FMD_WBS);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_WBS, mField);
	}
    }
  

    
    /// <summary>
    /// Backed by FMD_SUBCONTRACTOR, so the property and field names differ; the default UI resolves
    /// the GUID as a team id.
    /// </summary>
    public global::System.Nullable<global::System.Guid> 
        SubcontractorTeam {
	get {
	    Field.Builder mField = GetField(FMD_SUBCONTRACTOR);
	    if (mField.HasValueGuid) {
            return Guid.Convert(mField.ValueGuid);
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueGuid(Guid.Convert(value.Value));
	    }
	    SetField(FMD_SUBCONTRACTOR, mField);
	}
    }
  

    
    /// <summary>
    /// Backed by FMD_SUBCONTRACTOR_CONTACT and shown as a user id. Nothing here checks that the
    /// person belongs to SubcontractorTeam.
    /// </summary>
    public global::System.Nullable<global::System.Guid> 
        SubcontractorPerson {
	get {
	    Field.Builder mField = GetField(FMD_SUBCONTRACTOR_CONTACT);
	    if (mField.HasValueGuid) {
            return Guid.Convert(mField.ValueGuid);
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueGuid(Guid.Convert(value.Value));
	    }
	    SetField(FMD_SUBCONTRACTOR_CONTACT, mField);
	}
    }
  

    
    /// <summary>
    /// Holds workflow text such as the STATUS_ constants. Changing it does not update OpenStatus,
    /// which is a separate field.
    /// </summary>
    public string 
        Status {
	get {
	    Field.Builder mField = GetField(FMD_STATUS);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_STATUS, mField);
	}
    }
  

    
    /// <summary>
    /// Set apart from Status; values are meant to be OPEN_STATUS_ constants but are not checked.
    /// </summary>
    public string 
        OpenStatus {
	get {
	    Field.Builder mField = GetField(FMD_OPEN_STATUS);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_OPEN_STATUS, mField);
	}
    }
  

    
    public string 
        CxPhase {
	get {
	    Field.Builder mField = GetField(FMD_CX_PHASE);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_CX_PHASE, mField);
	}
    }
  

    
    /// <summary>
    /// The second LARGE_TEXT field, handled through the string slot like Summary.
    /// </summary>
    public string 
        Description {
	get {
	    Field.Builder mField = GetField(FMD_DESCRIPTION);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_DESCRIPTION, mField);
	}
    }
  

    
    /// <summary>
    /// Team id, resolved to a name by the default UI. ResponsiblePerson is a separate field and is
    /// not kept in step with it.
    /// </summary>
    public global::System.Nullable<global::System.Guid> 
        ResponsibleTeam {
	get {
	    Field.Builder mField = GetField(FMD_RESPONSIBLE_TEAM);
	    if (mField.HasValueGuid) {
            return Guid.Convert(mField.ValueGuid);
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueGuid(Guid.Convert(value.Value));
	    }
	    SetField(FMD_RESPONSIBLE_TEAM, mField);
	}
    }
  

    
    /// <summary>
    /// User id that the default UI resolves to a name with the user-id subtype.
    /// </summary>
    public global::System.Nullable<global::System.Guid> 
        ResponsiblePerson {
	get {
	    Field.Builder mField = GetField(FMD_RESPONSIBLE_PERSON);
	    if (mField.HasValueGuid) {
            return Guid.Convert(mField.ValueGuid);
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueGuid(Guid.Convert(value.Value));
	    }
	    SetField(FMD_RESPONSIBLE_PERSON, mField);
	}
    }
  

    
    /// <summary>
    /// Drives the default sort: initializeRecordTableInfo orders results by this field in
    /// descending order, so later due dates come first.
    /// </summary>
    public global::System.Nullable<global::System.DateTime> 
        DueDate {
	get {
	    Field.Builder mField = GetField(FMD_DUE_DATE);
	    if (mField.HasValueTimestamp) {
            return DateTime.Convert(mField.ValueTimestamp);
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueTimestamp(DateTime.Convert(value.Value));
	    }
	    SetField(FMD_DUE_DATE, mField);
	}
    }
  

    
    /// <summary>
    /// Unlike the team and user GUIDs, its UI descriptor does not enable the name service, so the
    /// default UI has only the raw id.
    /// </summary>
    public global::System.Nullable<global::System.Guid> 
        SpatialHierarchyId {
	get {
	    Field.Builder mField = GetField(FMD_SPATIAL_HIERARCHY);
	    if (mField.HasValueGuid) {
            return Guid.Convert(mField.ValueGuid);
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueGuid(Guid.Convert(value.Value));
	    }
	    SetField(FMD_SPATIAL_HIERARCHY, mField);
	}
    }
  

    
    /// <summary>
    /// Backed by FMD_SPATIAL_NODE_LOCATION and labelled "Location". Like SpatialHierarchyId, it
    /// gets no name lookup in the default UI.
    /// </summary>
    public global::System.Nullable<global::System.Guid> 
        SpatialNodeId {
	get {
	    Field.Builder mField = GetField(FMD_SPATIAL_NODE_LOCATION);
	    if (mField.HasValueGuid) {
            return Guid.Convert(mField.ValueGuid);
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueGuid(Guid.Convert(value.Value));
	    }
	    SetField(FMD_SPATIAL_NODE_LOCATION, mField);
	}
    }
  

    
    /// <summary>
    /// Labelled "Permit #" in the metadata and stored as plain text.
    /// </summary>
    public string 
        PermitNum {
	get {
	    Field.Builder mField = GetField(FMD_PERMIT_NUM);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_PERMIT_NUM, mField);
	}
    }
  

    
    /// <summary>
    /// No code here sets it when Status or OpenStatus changes; it holds only what is written to it.
    /// </summary>
    public global::System.Nullable<global::System.DateTime> 
        ResolutionDate {
	get {
	    Field.Builder mField = GetField(FMD_RESOLUTION_DATE);
	    if (mField.HasValueTimestamp) {
            return DateTime.Convert(mField.ValueTimestamp);
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueTimestamp(DateTime.Convert(value.Value));
	    }
	    SetField(FMD_RESOLUTION_DATE, mField);
	}
    }
  

    
    /// <summary>
    /// Stored as STRING, not LARGE_TEXT like Summary and Description.
    /// </summary>
    public string 
        ResolutionNote {
	get {
	    Field.Builder mField = GetField(FMD_RESOLUTION_NOTE);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_RESOLUTION_NOTE, mField);
	}
    }
  

    
    /// <summary>
    /// Read-only in the default UI, but the setter is public, so code can still change it; the
    /// read-only flag lives only in the UI descriptor.
    /// </summary>
    public string 
        CreatingInstanceType {
	get {
	    Field.Builder mField = GetField(FMD_CREATING_INSTANCE_TYPE);
	    if (mField.HasValueString) {
		return mField.ValueString;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueString(value);
	    }
	    SetField(FMD_CREATING_INSTANCE_TYPE, mField);
	}
    }
  

    
    /// <summary>
    /// Paired with CreatingInstanceType and, like it, read-only in the UI descriptor alone.
    /// </summary>
    public global::System.Nullable<global::System.Guid> 
        CreatingInstanceId {
	get {
	    Field.Builder mField = GetField(FMD_CREATING_INSTANCE_ID);
	    if (mField.HasValueGuid) {
            return Guid.Convert(mField.ValueGuid);
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueGuid(Guid.Convert(value.Value));
	    }
	    SetField(FMD_CREATING_INSTANCE_ID, mField);
	}
    }
  

    
    /// <summary>
    /// Nullable int: an unset field reads as null, which is distinct from 0.
    /// </summary>
    public global::System.Nullable<int> 
        Inactive {
	get {
	    Field.Builder mField = GetField(FMD_INACTIVE);
	    if (mField.HasValueInt) {
            return mField.ValueInt;
	    }
	    return null;
	}
	set {
	    Field.Builder mField = new Field.Builder();
	    if (value != null) {
	        mField.SetValueInt(value.Value);
	    }
	    SetField(FMD_INACTIVE, mField);
	}
    }
  

    // constructors
    public TrackedIssueRecord() : this(RecordMetadata) {}

    /// <summary>
    /// Each construction gets a fresh InstanceId, including NewInstance and the prototype
    /// registered in the static constructor. A caller restoring a known record writes InstanceId
    /// afterward to replace it.
    /// </summary>
    public TrackedIssueRecord(RecordMetadata rmd) : base(rmd) 
    {
      initFields();

      Field.Builder mField = Field.CreateBuilder();
      // NewGuid gives a random id, so two instances built independently do not share an InstanceId
      // in practice.
      mField.ValueGuid = Guid.Convert(System.Guid.NewGuid());
      SetField(FMD_INSTANCE_ID, mField);

    }

    /// <summary>
    /// Override the base uses to get a new instance of this concrete type for given metadata. It
    /// goes through the constructor, so the result also carries a new InstanceId.
    /// </summary>
    internal override Record NewInstance(RecordMetadata rmd){
      return new TrackedIssueRecord(rmd);
    }

    protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder) {
      // Starts from the builder's current count. That is 0 for the empty builder the static
      // constructor passes, so the forty fields receive indices 0 through 39 in the order written
      // below.
      int idx = rmdBuilder.FieldMetadataList.Count;
      // Each setupField is followed at once by AddFieldMetadata, and idx rises by one per field,
      // so a field's index equals its position in the list. Inserting a field means adding both
      // lines at the intended spot, which shifts every later index.
      FMD_INSTANCE_ID = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
      FMD_SPIID = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_SPIID", "Id", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_SPIID);
      FMD_CREATED_DATE = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_CREATED_DATE", "Created", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
      rmdBuilder.AddFieldMetadata(FMD_CREATED_DATE);
      FMD_CREATED_BY = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_CREATED_BY", "Created By", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_CREATED_BY);
      FMD_LAST_MODIFIED_DATE = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_LAST_MODIFIED_DATE", "Last Modified", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
      rmdBuilder.AddFieldMetadata(FMD_LAST_MODIFIED_DATE);
      FMD_LAST_MODIFIED_BY = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_LAST_MODIFIED_BY", "Last Modified By", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_LAST_MODIFIED_BY);
      FMD_WORKSPACE = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_WORKSPACE", "Workspace", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_WORKSPACE);
      FMD_MAJOR_DISCIPLINE = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_MAJOR_DISCIPLINE", "Major Discipline", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_MAJOR_DISCIPLINE);
      FMD_CORE_UPN = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_CORE_UPN", "Core UPN", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_CORE_UPN);
      FMD_DISCIPLINE = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_DISCIPLINE", "Discipline", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_DISCIPLINE);
      FMD_SUB_UPN = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_SUB_UPN", "Sub UPN", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_SUB_UPN);
      FMD_SUBTYPE = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_SUBTYPE", "Subtype", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_SUBTYPE);
      FMD_CATEGORY = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_CATEGORY", "Category", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_CATEGORY);
      // Summary is stored as LARGE_TEXT rather than STRING; Description is the one other such
      // field.
      FMD_SUMMARY = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_SUMMARY", "Summary", FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT);
      rmdBuilder.AddFieldMetadata(FMD_SUMMARY);
      FMD_CX_ITEM_NUMBER = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_CX_ITEM_NUMBER", "Cx Item Number", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_CX_ITEM_NUMBER);
      FMD_CX_ITEM_DESCRIPTION = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_CX_ITEM_DESCRIPTION", "Cx Item Description", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_CX_ITEM_DESCRIPTION);
      FMD_CAMPUS = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_CAMPUS", "Campus", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_CAMPUS);
      FMD_BUILDING = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_BUILDING", "Building", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_BUILDING);
      FMD_LEVEL = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_LEVEL", "Level", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_LEVEL);
      FMD_ROOM = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_ROOM", "Room", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_ROOM);
      FMD_MILESTONE = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_MILESTONE", "Milestone", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_MILESTONE);
      FMD_PACKAGE = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_PACKAGE", "Package", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_PACKAGE);
      FMD_WBS = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_WBS", "WBS", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_WBS);
      FMD_SUBCONTRACTOR = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_SUBCONTRACTOR", "Subcontractor", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_SUBCONTRACTOR);
      FMD_SUBCONTRACTOR_CONTACT = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_SUBCONTRACTOR_CONTACT", "Subcontractor Contact", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_SUBCONTRACTOR_CONTACT);
      FMD_STATUS = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_STATUS", "Status", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_STATUS);
      FMD_OPEN_STATUS = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_OPEN_STATUS", "Open Status", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_OPEN_STATUS);
      FMD_CX_PHASE = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_CX_PHASE", "Cx Phase", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_CX_PHASE);
      FMD_DESCRIPTION = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_DESCRIPTION", "Description", FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT);
      rmdBuilder.AddFieldMetadata(FMD_DESCRIPTION);
      FMD_RESPONSIBLE_TEAM = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_RESPONSIBLE_TEAM", "Responsible Team", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_TEAM);
      FMD_RESPONSIBLE_PERSON = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_RESPONSIBLE_PERSON", "Responsible Person", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_PERSON);
      FMD_DUE_DATE = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_DUE_DATE", "Due Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
      rmdBuilder.AddFieldMetadata(FMD_DUE_DATE);
      FMD_SPATIAL_HIERARCHY = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_SPATIAL_HIERARCHY", "Spatial Hierarchy", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_SPATIAL_HIERARCHY);
      // The display label is "Location" even though the property is SpatialNodeId.
      FMD_SPATIAL_NODE_LOCATION = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_SPATIAL_NODE_LOCATION", "Location", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_SPATIAL_NODE_LOCATION);
      FMD_PERMIT_NUM = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_PERMIT_NUM", "Permit #", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_PERMIT_NUM);
      FMD_RESOLUTION_DATE = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_RESOLUTION_DATE", "Resolution Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
      rmdBuilder.AddFieldMetadata(FMD_RESOLUTION_DATE);
      FMD_RESOLUTION_NOTE = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_RESOLUTION_NOTE", "Resolution Note", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_RESOLUTION_NOTE);
      FMD_CREATING_INSTANCE_TYPE = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_CREATING_INSTANCE_TYPE", "Creating Instance Type", FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_CREATING_INSTANCE_TYPE);
      FMD_CREATING_INSTANCE_ID = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_CREATING_INSTANCE_ID", "Creating Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_CREATING_INSTANCE_ID);
      // INT storage matches the HasValueInt and ValueInt accessors the Inactive property uses.
      FMD_INACTIVE = setupField(typeof(TrackedIssueRecord).Name, idx++, "FMD_INACTIVE", "Inactive", FieldMetadata.Types.FieldValueStorageType.INT);
      rmdBuilder.AddFieldMetadata(FMD_INACTIVE);

      // Uses the Index of the metadata objects built above rather than fixed numbers, so these
      // markers follow the fields if the list is reordered.
      rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
      rmdBuilder.SetFieldIndexModifiedByUserId(FMD_LAST_MODIFIED_BY.Index);
      rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_LAST_MODIFIED_DATE.Index);
    }


    /// <summary>
    /// Builds one UI descriptor per field, in the same order as the field metadata. A descriptor is
    /// added only when the field's storage type is not RECORD. None of the forty fields is declared
    /// RECORD, so all are added and UI index i lines up with field index i. A RECORD field would be
    /// skipped without advancing idx, and every later UI index would then fall one behind its field
    /// index.
    /// </summary>
    protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder) {
      int idx = ruidBuilder.FieldUiDescriptorList.Count;
      
      // One builder variable is reused; each branch assigns a new descriptor to it before
      // configuring and adding it.
      FieldUIDescriptor.Builder fuidBuilder = null;

      if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_INSTANCE_ID);
        // Instance id is shown read-only, as are the two creating-instance fields at the end.
        // Every other field is editable in the default UI, including the created and modified
        // stamps.
        fuidBuilder.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_SPIID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_SPIID);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_CREATED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_CREATED_DATE);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_CREATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_CREATED_BY);
        fuidBuilder.ReadOnly = false;
        // The user-id subtype has the name service resolve the GUID as a user. The same pair is
        // set for LastModifiedBy, SubcontractorPerson and ResponsiblePerson.
        fuidBuilder.UseGuidToNameService = true;
        fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_LAST_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_LAST_MODIFIED_DATE);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_LAST_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_LAST_MODIFIED_BY);
        fuidBuilder.ReadOnly = false;
        fuidBuilder.UseGuidToNameService = true;
        fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_WORKSPACE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_WORKSPACE);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_MAJOR_DISCIPLINE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_MAJOR_DISCIPLINE);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_CORE_UPN.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_CORE_UPN);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_DISCIPLINE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_DISCIPLINE);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_SUB_UPN.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_SUB_UPN);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_SUBTYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_SUBTYPE);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_CATEGORY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_CATEGORY);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_SUMMARY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_SUMMARY);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_CX_ITEM_NUMBER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_CX_ITEM_NUMBER);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_CX_ITEM_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_CX_ITEM_DESCRIPTION);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_CAMPUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_CAMPUS);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_BUILDING.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_BUILDING);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_LEVEL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_LEVEL);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_ROOM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_ROOM);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_MILESTONE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_MILESTONE);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_PACKAGE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_PACKAGE);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_WBS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_WBS);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_SUBCONTRACTOR.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_SUBCONTRACTOR);
        fuidBuilder.ReadOnly = false;
        fuidBuilder.UseGuidToNameService = true;
        // Team-id subtype, used here and for ResponsibleTeam. The instance id, the two spatial
        // GUIDs and the creating-instance id get no subtype.
        fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_SUBCONTRACTOR_CONTACT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_SUBCONTRACTOR_CONTACT);
        fuidBuilder.ReadOnly = false;
        fuidBuilder.UseGuidToNameService = true;
        fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_STATUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_STATUS);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_OPEN_STATUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_OPEN_STATUS);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_CX_PHASE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_CX_PHASE);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_DESCRIPTION);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_RESPONSIBLE_TEAM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_RESPONSIBLE_TEAM);
        fuidBuilder.ReadOnly = false;
        fuidBuilder.UseGuidToNameService = true;
        fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_RESPONSIBLE_PERSON.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_RESPONSIBLE_PERSON);
        fuidBuilder.ReadOnly = false;
        fuidBuilder.UseGuidToNameService = true;
        fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_DUE_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_DUE_DATE);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      // No name service here, so the default UI has only the raw GUID for this field.
      if (FMD_SPATIAL_HIERARCHY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_SPATIAL_HIERARCHY);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_SPATIAL_NODE_LOCATION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_SPATIAL_NODE_LOCATION);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_PERMIT_NUM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_PERMIT_NUM);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_RESOLUTION_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_RESOLUTION_DATE);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_RESOLUTION_NOTE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_RESOLUTION_NOTE);
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_CREATING_INSTANCE_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_CREATING_INSTANCE_TYPE);
        // Read-only in the UI descriptor alone; the CreatingInstanceType setter remains public.
        fuidBuilder.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_CREATING_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_CREATING_INSTANCE_ID);
        fuidBuilder.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }

      if (FMD_INACTIVE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(TrackedIssueRecord).Name, idx++, FMD_INACTIVE);
        // Editable and added last; with the builder empty at entry, it receives UI index 39.
        fuidBuilder.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
    }

    /// <summary>
    /// Reads FMD_INSTANCE_ID and FMD_DUE_DATE, so it must run after initializeRecordMetadata has
    /// assigned them.
    /// </summary>
    protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti) {
      rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.TRACKED_ISSUE_LIST;
      // The primary key is the instance id alone, the field the constructor fills with a random
      // GUID.
      rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);

      ResultOrder.Builder roBuilder = ResultOrder.CreateBuilder();
      // Column takes the metadata object itself, not its index.
      roBuilder.Column = FMD_DUE_DATE;
      // DESC puts the latest due date first in the default result order.
      roBuilder.Order = ResultOrder.Types.Order.DESC;
      rti.AddDefaultResultOrder(roBuilder);

      // Group name attached to the table info; it differs from the type name "Tracked Issue" set
      // in the static constructor.
      rti.AddGroupName("Tracked Issues");
    }

    /// <summary>
    /// Order matters here. Metadata comes first because the UI descriptor and table info steps read
    /// the FMD_ statics it assigns. The built metadata is stored in RecordMetadata before the
    /// prototype is created, so that instance does not get null metadata.
    /// </summary>
    static TrackedIssueRecord() {
      RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
      rmdBuilder.Id = Guid.Convert(RecordMetadataId);
      rmdBuilder.RecordTypeName = "Tracked Issue";
      initializeRecordMetadata(rmdBuilder);

      RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
      initializeDefaultRuid(ruidBuilder);
      // The UI descriptor is built before assignment, while the table info below is passed as a
      // builder.
      rmdBuilder.DefaultRuid = ruidBuilder.Build();

      RecordTableInfo.Builder rtiBuilder = RecordTableInfo.CreateBuilder();
      initializeRecordTableInfo(rtiBuilder);
      rmdBuilder.SetRecordTableInfo(rtiBuilder);

      RecordMetadata = rmdBuilder.Build();
      // Registers the metadata and a prototype instance under the key RecordMetadataId and the
      // name "issue"; building that prototype also draws a random InstanceId. The name must stay
      // equal to the literal in GetCanonicalName, because nothing ties the two copies together.
      RecordFactory.RegisterStaticWithName(RecordMetadataId, RecordMetadata, new TrackedIssueRecord(RecordMetadata), "issue");
    }

    /// <summary>
    /// Returns the same literal used as the registration name in the static constructor; changing
    /// one without the other makes them disagree.
    /// </summary>
    public static string GetCanonicalName() {
      return "issue";
    }

    /// <summary>
    /// Lists every property in declaration order after a header line. Null values concatenate as
    /// empty text, so an unset field shows nothing after the equals sign, and dates and GUIDs use
    /// their default string forms. The result ends with an extra blank line.
    /// </summary>
    public override string DebugString() {
      return 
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
             "\tSubcontractorTeam = " + SubcontractorTeam + "\n" +
             "\tSubcontractorPerson = " + SubcontractorPerson + "\n" +
             "\tStatus = " + Status + "\n" +
             "\tOpenStatus = " + OpenStatus + "\n" +
             "\tCxPhase = " + CxPhase + "\n" +
             "\tDescription = " + Description + "\n" +
             "\tResponsibleTeam = " + ResponsibleTeam + "\n" +
             "\tResponsiblePerson = " + ResponsiblePerson + "\n" +
             "\tDueDate = " + DueDate + "\n" +
             "\tSpatialHierarchyId = " + SpatialHierarchyId + "\n" +
             "\tSpatialNodeId = " + SpatialNodeId + "\n" +
             "\tPermitNum = " + PermitNum + "\n" +
             "\tResolutionDate = " + ResolutionDate + "\n" +
             "\tResolutionNote = " + ResolutionNote + "\n" +
             "\tCreatingInstanceType = " + CreatingInstanceType + "\n" +
             "\tCreatingInstanceId = " + CreatingInstanceId + "\n" +
             "\tInactive = " + Inactive + "\n" +
        "\n";
    }
  }
}

#endregion Designer generated code
