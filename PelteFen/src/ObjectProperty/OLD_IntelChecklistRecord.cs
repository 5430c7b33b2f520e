/*
 * Defines a checklist record type on the lanravan Record model. A static constructor builds one
 * RecordMetadata that describes 32 typed fields, a default UI descriptor and table info, then
 * registers that metadata with RecordFactory together with a prototype instance. The FMD_* statics
 * are filled in by initializeRecordMetadata and then read by the UI, table-info and property code,
 * so those steps must run in that order. The typed properties convert between .NET Guid, DateTime
 * and string values and the record's field builders; assigning null stores a builder with no value
 * set. Every instance built through either constructor starts with a freshly generated checklist
 * id.
 */
using System;
using lanravan;
using Guid = System.Guid;
using DateTime = System.DateTime;

namespace PelteFen.ObjectProperty{
    /// <summary>
    /// Every property reads and writes through the inherited GetField and SetField, keyed by one of
    /// the FMD_* statics. Those statics must be set before any property is used. C# runs the static
    /// constructor before any instance is created, and that constructor fills them in through
    /// initializeRecordMetadata.
    /// </summary>
    public class OLD_IntelChecklistRecord : Record {
		// OLD_IntelChecklist Id and RecordMetadata
		public static readonly Guid RecordMetadataId = new Guid("{951d2d20-188f-4e2a-8e87-37738c24aeb6}");
        /// <summary>
        /// Assigned once, at the end of the static constructor, after the field, UI and table
        /// descriptions are built. The parameterless constructor passes it to the base class, and
        /// the prototype handed to RecordFactory is built from it.
        /// </summary>
        public static readonly RecordMetadata RecordMetadata;

        // Register with the record factory
        public static void RegisterWithRecordFactory()
        {
            // this is a no-op to allow the object property class to be registered
            // with the record factory via the static constructor.
        }

        // OLD_IntelChecklist Field Metadata
        // NOTE: FieldMetadata can only be initialized by call to 
        // initializeRecordMetadata, not at the time the static RecordMetadata
        // is initialized at the start of the static constructor.
        public static FieldMetadata FMD_TEMPLATE_ID;
        /// <summary>
        /// Besides holding a Guid per record, this field is the metadata's instance-id index, the
        /// second primary key and the second default sort column. The constructor fills it with a
        /// new Guid on every instance.
        /// </summary>
        public static FieldMetadata FMD_CHECKLIST_ID;
        public static FieldMetadata FMD_DESCRIPTION;
        public static FieldMetadata FMD_PRIORITY;
        public static FieldMetadata FMD_STATUS;
        /// <summary>
        /// In the default UI this field is shown through the Guid-to-name service as a team id.
        /// FMD_RESPONSIBLE_PERSON, FMD_MODIFIED_BY and FMD_CREATED_BY use the same service as user
        /// ids.
        /// </summary>
        public static FieldMetadata FMD_RESPONSIBLE_TEAM;
        public static FieldMetadata FMD_RESPONSIBLE_PERSON;
        /// <summary>
        /// Stored as a Guid like FMD_WRITE_ACCESS_GROUP. Unlike the team and user fields, the
        /// default UI asks for no Guid-to-name lookup for either access group.
        /// </summary>
        public static FieldMetadata FMD_READ_ACCESS_GROUP;
        public static FieldMetadata FMD_WRITE_ACCESS_GROUP;
        /// <summary>
        /// A string field whose display name, as passed to setupField, is just "Id". It is separate
        /// from the template and checklist Guids that form the primary key.
        /// </summary>
        public static FieldMetadata FMD_SPIID;
        /// <summary>
        /// FMD_SPATIAL_HIERARCHY and FMD_SPATIAL_NODE_LOCATION are Guid fields, and the default UI
        /// gives neither of them a Guid subtype or name lookup.
        /// </summary>
        public static FieldMetadata FMD_SPATIAL_HIERARCHY;
        public static FieldMetadata FMD_SPATIAL_NODE_LOCATION;
        public static FieldMetadata FMD_CATEGORY;
        public static FieldMetadata FMD_WORKSPACE;
        public static FieldMetadata FMD_MAJOR_DISCIPLINE;
        public static FieldMetadata FMD_CORE_UPN;
        public static FieldMetadata FMD_DISCIPLINE;
        public static FieldMetadata FMD_SUB_UPN;
        public static FieldMetadata FMD_CX_ITEM_NUMBER;
        public static FieldMetadata FMD_CX_ITEM_DESCRIPTION;
        public static FieldMetadata FMD_CAMPUS;
        public static FieldMetadata FMD_BUILDING;
        public static FieldMetadata FMD_LEVEL;
        public static FieldMetadata FMD_ROOM;
        public static FieldMetadata FMD_MILESTONE;
        public static FieldMetadata FMD_PACKAGE;
        public static FieldMetadata FMD_WBS;
        public static FieldMetadata FMD_CX_PHASE;
        /// <summary>
        /// FMD_MODIFIED_BY and FMD_MODIFIED_DATE are registered as the metadata's modified-by-user
        /// and modified-timestamp indexes. This class never writes them itself when other fields
        /// change; a value appears when the ModifiedBy or ModifiedDate setter, or another SetField
        /// call, stores one.
        /// </summary>
        public static FieldMetadata FMD_MODIFIED_BY;
        public static FieldMetadata FMD_MODIFIED_DATE;
        /// <summary>
        /// FMD_CREATED_AT and FMD_CREATED_BY are ordinary fields to the metadata. Unlike the
        /// modified pair, they are not registered as default indexes.
        /// </summary>
        public static FieldMetadata FMD_CREATED_AT;
        public static FieldMetadata FMD_CREATED_BY;


        /// <summary>
        /// Each Guid? property follows this pattern. The getter returns null when the stored
        /// builder has no Guid value; otherwise it converts the lanravan Guid to System.Guid. The
        /// setter always creates a new builder and sets a value only when one is given. Assigning
        /// null therefore still calls SetField, with a builder that has no Guid value, rather than
        /// skipping the write.
        /// </summary>
        public Guid? TemplateId {
                get { Field.Builder f = GetField(FMD_TEMPLATE_ID);
                        return f.HasValueGuid ? (Guid?)lanravan.Guid.Convert(f.ValueGuid):null; }
                set { Field.Builder f=new Field.Builder();
                        if (value.HasValue) { f.SetValueGuid(lanravan.Guid.Convert(value.Value)); }
                        SetField(FMD_TEMPLATE_ID, f); } }
        /// <summary>
        /// A new instance already holds a random Guid here. Assigning to this property replaces it,
        /// and because the field is both a primary key and the instance-id index, the change alters
        /// the key values this record carries.
        /// </summary>
        public Guid? CheckListId {
                get { Field.Builder f = GetField(FMD_CHECKLIST_ID);
                        return f.HasValueGuid ? (Guid?)lanravan.Guid.Convert(f.ValueGuid):null; }
                set { Field.Builder f=new Field.Builder();
                        if (value.HasValue) { f.SetValueGuid(lanravan.Guid.Convert(value.Value)); }
                        SetField(FMD_CHECKLIST_ID, f); } }
        /// <summary>
        /// String properties have the same shape, using HasValueString. A field without a string
        /// value reads back as null, and setting null writes a builder with no value. An empty
        /// string is not null, so it is passed to SetValueString like any other value.
        /// </summary>
        public string Description {
                get { Field.Builder f = GetField(FMD_DESCRIPTION);
                        return f.HasValueString ? f.ValueString : null; }
                set { Field.Builder f=new Field.Builder();
                        if (value!=null) { f.SetValueString(value); }
                        SetField(FMD_DESCRIPTION, f); } }
        public string Priority {
                get { Field.Builder f = GetField(FMD_PRIORITY);
                        return f.HasValueString ? f.ValueString : null; }
                set { Field.Builder f=new Field.Builder();
                        if (value!=null) { f.SetValueString(value); }
                        SetField(FMD_PRIORITY, f); } }
        public string Status {
                get { Field.Builder f = GetField(FMD_STATUS);
                        return f.HasValueString ? f.ValueString : null; }
                set { Field.Builder f=new Field.Builder();
                        if (value!=null) { f.SetValueString(value); }
                        SetField(FMD_STATUS, f); } }
        public Guid? ResponsibleTeam {
                get { Field.Builder f = GetField(FMD_RESPONSIBLE_TEAM);
                        return f.HasValueGuid ? (Guid?)lanravan.Guid.Convert(f.ValueGuid):null; }
                set { Field.Builder f=new Field.Builder();
                        if (value.HasValue) { f.SetValueGuid(lanravan.Guid.Convert(value.Value)); }
                        SetField(FMD_RESPONSIBLE_TEAM, f); } }
        public Guid? ResponsiblePerson {
                get { Field.Builder f = GetField(FMD_RESPONSIBLE_PERSON);
                        return f.HasValueGuid ? (Guid?)lanravan.Guid.Convert(f.ValueGuid):null; }
                set { Field.Builder f=new Field.Builder();
                        if (value.HasValue) { f.SetValueGuid(lanravan.Guid.Convert(value.Value)); }
                        SetField(FMD_RESPONSIBLE_PERSON, f); } }
        public Guid? ReadAccessGroup {
                get { Field.Builder f = GetField(FMD_READ_ACCESS_GROUP);
                        return f.HasValueGuid ? (Guid?)lanravan.Guid.Convert(f.ValueGuid):null; }
                set { Field.Builder f=new Field.Builder();
                        if (value.HasValue) { f.SetValueGuid(lanravan.Guid.Convert(value.Value)); }
                        SetField(FMD_READ_ACCESS_GROUP, f); } }
        public Guid? WriteAccessGroup {
                get { Field.Builder f = GetField(FMD_WRITE_ACCESS_GROUP);
                        return f.HasValueGuid ? (Guid?)lanravan.Guid.Convert(f.ValueGuid):null; }
                set { Field.Builder f=new Field.Builder();
                        if (value.HasValue) { f.SetValueGuid(lanravan.Guid.Convert(value.Value)); }
                        SetField(FMD_WRITE_ACCESS_GROUP, f); } }
        public string SPIID {
                get { Field.Builder f = GetField(FMD_SPIID);
                        return f.HasValueString ? f.ValueString : null; }
                set { Field.Builder f=new Field.Builder();
                        if (value!=null) { f.SetValueString(value); }
                        SetField(FMD_SPIID, f); } }
        public Guid? SpatialHierarchy {
                get { Field.Builder f = GetField(FMD_SPATIAL_HIERARCHY);
                        return f.HasValueGuid ? (Guid?)lanravan.Guid.Convert(f.ValueGuid):null; }
                set { Field.Builder f=new Field.Builder();
                        if (value.HasValue) { f.SetValueGuid(lanravan.Guid.Convert(value.Value)); }
                        SetField(FMD_SPATIAL_HIERARCHY, f); } }
        public Guid? SpatialNodeLocation {
                get { Field.Builder f = GetField(FMD_SPATIAL_NODE_LOCATION);
                        return f.HasValueGuid ? (Guid?)lanravan.Guid.Convert(f.ValueGuid):null; }
                set { Field.Builder f=new Field.Builder();
                        if (value.HasValue) { f.SetValueGuid(lanravan.Guid.Convert(value.Value)); }
                        SetField(FMD_SPATIAL_NODE_LOCATION, f); } }
        public string Category {
                get { Field.Builder f = GetField(FMD_CATEGORY);
                        return f.HasValueString ? f.ValueString : null; }
                set { Field.Builder f=new Field.Builder();
                        if (value!=null) { f.SetValueString(value); }
                        SetField(FMD_CATEGORY, f); } }
        public string Workspace {
                get { Field.Builder f = GetField(FMD_WORKSPACE);
                        return f.HasValueString ? f.ValueString : null; }
                set { Field.Builder f=new Field.Builder();
                        if (value!=null) { f.SetValueString(value); }
                        SetField(FMD_WORKSPACE, f); } }
        public string MajorDiscipline {
                get { Field.Builder f = GetField(FMD_MAJOR_DISCIPLINE);
                        return f.HasValueString ? f.ValueString : null; }
                set { Field.Builder f=new Field.Builder();
                        if (value!=null) { f.SetValueString(value); }
                        SetField(FMD_MAJOR_DISCIPLINE, f); } }
        public string CoreUPN {
                get { Field.Builder f = GetField(FMD_CORE_UPN);
                        return f.HasValueString ? f.ValueString : null; }
                set { Field.Builder f=new Field.Builder();
                        if (value!=null) { f.SetValueString(value); }
                        SetField(FMD_CORE_UPN, f); } }
        public string Discipline {
                get { Field.Builder f = GetField(FMD_DISCIPLINE);
                        return f.HasValueString ? f.ValueString : null; }
                set { Field.Builder f=new Field.Builder();
                        if (value!=null) { f.SetValueString(value); }
                        SetField(FMD_DISCIPLINE, f); } }
        public string SubUPN {
                get { Field.Builder f = GetField(FMD_SUB_UPN);
                        return f.HasValueString ? f.ValueString : null; }
                set { Field.Builder f=new Field.Builder();
                        if (value!=null) { f.SetValueString(value); }
                        SetField(FMD_SUB_UPN, f); } }
        public string CxItemNumber {
                get { Field.Builder f = GetField(FMD_CX_ITEM_NUMBER);
                        return f.HasValueString ? f.ValueString : null; }
                set { Field.Builder f=new Field.Builder();
                        if (value!=null) { f.SetValueString(value); }
                        SetField(FMD_CX_ITEM_NUMBER, f); } }
        public string CxItemDescription {
                get { Field.Builder f = GetField(FMD_CX_ITEM_DESCRIPTION);
                        return f.HasValueString ? f.ValueString : null; }
                set { Field.Builder f=new Field.Builder();
                        if (value!=null) { f.SetValueString(value); }
                        SetField(FMD_CX_ITEM_DESCRIPTION, f); } }
        public string Campus {
                get { Field.Builder f = GetField(FMD_CAMPUS);
                        return f.HasValueString ? f.ValueString : null; }
                set { Field.Builder f=new Field.Builder();
                        if (value!=null) { f.SetValueString(value); }
                        SetField(FMD_CAMPUS, f); } }
        public string Building {
                get { Field.Builder f = GetField(FMD_BUILDING);
                        return f.HasValueString ? f.ValueString : null; }
                set { Field.Builder f=new Field.Builder();
                        if (value!=null) { f.SetValueString(value); }
                        SetField(FMD_BUILDING, f); } }
        public string Level {
                get { Field.Builder f = GetField(FMD_LEVEL);
                        return f.HasValueString ? f.ValueString : null; }
                set { Field.Builder f=new Field.Builder();
                        if (value!=null) { f.SetValueString(value); }
                        SetField(FMD_LEVEL, f); } }
        public string Room {
                get { Field.Builder f = GetField(FMD_ROOM);
                        return f.HasValueString ? f.ValueString : null; }
                set { Field.Builder f=new Field.Builder();
                        if (value!=null) { f.SetValueString(value); }
                        SetField(FMD_ROOM, f); } }
        public string Milestone {
                get { Field.Builder f = GetField(FMD_MILESTONE);
                        return f.HasValueString ? f.ValueString : null; }
                set { Field.Builder f=new Field.Builder();
                        if (value!=null) { f.SetValueString(value); }
                        SetField(FMD_MILESTONE, f); } }
        public string Package {
                get { Field.Builder f = GetField(FMD_PACKAGE);
                        return f.HasValueString ? f.ValueString : null; }
                set { Field.Builder f=new Field.Builder();
                        if (value!=null) { f.SetValueString(value); }
                        SetField(FMD_PACKAGE, f); } }
        public string WBS {
                get { Field.Builder f = GetField(FMD_WBS);
                        return f.HasValueString ? f.ValueString : null; }
                set { Field.Builder f=new Field.Builder();
                        if (value!=null) { f.SetValueString(value); }
                        SetField(FMD_WBS, f); } }
        public string CxPhase {
                get { Field.Builder f = GetField(FMD_CX_PHASE);
                        return f.HasValueString ? f.ValueString : null; }
                set { Field.Builder f=new Field.Builder();
                        if (value!=null) { f.SetValueString(value); }
                        SetField(FMD_CX_PHASE, f); } }
        /// <summary>
        /// Displayed as a user id through the Guid-to-name service, the same as
        /// FMD_RESPONSIBLE_PERSON and FMD_CREATED_BY.
        /// </summary>
        public Guid? ModifiedBy {
                get { Field.Builder f = GetField(FMD_MODIFIED_BY);
                        return f.HasValueGuid ? (Guid?)lanravan.Guid.Convert(f.ValueGuid):null; }
                set { Field.Builder f=new Field.Builder();
                        if (value.HasValue) { f.SetValueGuid(lanravan.Guid.Convert(value.Value)); }
                        SetField(FMD_MODIFIED_BY, f); } }
        /// <summary>
        /// The two DateTime? properties follow the Guid pattern, with HasValueTimestamp,
        /// ValueTimestamp, SetValueTimestamp and lanravan.DateTime.Convert in place of the Guid
        /// members.
        /// </summary>
        public DateTime? ModifiedDate {
                get { Field.Builder f = GetField(FMD_MODIFIED_DATE);
                        return f.HasValueTimestamp ? (DateTime?)lanravan.DateTime.Convert(f.ValueTimestamp):null; }
                set { Field.Builder f=new Field.Builder();
                        if (value.HasValue) { f.SetValueTimestamp(lanravan.DateTime.Convert(value.Value)); }
                        SetField(FMD_MODIFIED_DATE, f); } }
        public DateTime? CreatedAt {
                get { Field.Builder f = GetField(FMD_CREATED_AT);
                        return f.HasValueTimestamp ? (DateTime?)lanravan.DateTime.Convert(f.ValueTimestamp):null; }
                set { Field.Builder f=new Field.Builder();
                        if (value.HasValue) { f.SetValueTimestamp(lanravan.DateTime.Convert(value.Value)); }
                        SetField(FMD_CREATED_AT, f); } }
        public Guid? CreatedBy {
                get { Field.Builder f = GetField(FMD_CREATED_BY);
                        return f.HasValueGuid ? (Guid?)lanravan.Guid.Convert(f.ValueGuid):null; }
                set { Field.Builder f=new Field.Builder();
                        if (value.HasValue) { f.SetValueGuid(lanravan.Guid.Convert(value.Value)); }
                        SetField(FMD_CREATED_BY, f); } }

        // OLD_IntelChecklist constructors

        public OLD_IntelChecklistRecord() : this(RecordMetadata) {}
        /// <summary>
        /// initFields is called first and the checklist id is written after it returns, so whatever
        /// initFields does to the fields cannot replace the new id. Every construction gets its own
        /// Guid from Guid.NewGuid: the prototype in the static constructor, each NewInstance call,
        /// and each parameterless construction.
        /// </summary>
        public OLD_IntelChecklistRecord(RecordMetadata rmd) : base(rmd) {
			initFields();
			// generate a new Checklist Id
			Field.Builder fld = Field.CreateBuilder();
			// The value is converted from System.Guid to the lanravan Guid form that the builder
			// holds, the same conversion the CheckListId setter applies.
			fld.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
			SetField(OLD_IntelChecklistRecord.FMD_CHECKLIST_ID, fld);
		}

        /// <summary>
        /// Overrides the Record hook that creates another record of this type for given metadata.
        /// Because it goes through the main constructor, the new record gets its own fresh
        /// checklist id instead of the prototype's.
        /// </summary>
        internal override Record NewInstance(RecordMetadata rmd) {
            return new OLD_IntelChecklistRecord(rmd);
        }

        /// <summary>
        /// Appends all 32 field definitions to the builder and stores each one in its FMD_* static.
        /// The statics stay null until this runs, and initializeDefaultRuid and
        /// initializeRecordTableInfo both depend on them.
        /// </summary>
        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder) {

            // Indexes continue from however many field metadata entries the builder already holds.
            // With an empty builder, TEMPLATE_ID is given 0, CHECKLIST_ID 1, DESCRIPTION 2, and so
            // on up to CREATED_BY at 31.
            int index = rmdBuilder.FieldMetadataList.Count;
            // Each step makes one FieldMetadata from the class name, the next index, a key string,
            // a display name and a storage type, then adds it to the builder. The order of these
            // steps fixes the order of the indexes.
            FMD_TEMPLATE_ID = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_TEMPLATE_ID", "Template Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_TEMPLATE_ID);

            FMD_CHECKLIST_ID = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_CHECKLIST_ID", "Checklist Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_CHECKLIST_ID);

            FMD_DESCRIPTION = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_DESCRIPTION", "Description", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_DESCRIPTION);

            FMD_PRIORITY = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_PRIORITY", "Priority", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_PRIORITY);

            FMD_STATUS = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_STATUS", "Status", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_STATUS);

            FMD_RESPONSIBLE_TEAM = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_RESPONSIBLE_TEAM", "Responsible Team", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_TEAM);

            FMD_RESPONSIBLE_PERSON = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_RESPONSIBLE_PERSON", "Responsible Person", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_PERSON);

            FMD_READ_ACCESS_GROUP = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_READ_ACCESS_GROUP", "Read Access Group", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_READ_ACCESS_GROUP);

            FMD_WRITE_ACCESS_GROUP = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_WRITE_ACCESS_GROUP", "Write Access Group", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_WRITE_ACCESS_GROUP);

            // Unlike its neighbours, the display name given here is "Id" rather than a form of the
            // key name.
            FMD_SPIID = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_SPIID", "Id", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_SPIID);

            FMD_SPATIAL_HIERARCHY = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_SPATIAL_HIERARCHY", "Spatial Hierarchy", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_SPATIAL_HIERARCHY);

            FMD_SPATIAL_NODE_LOCATION = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_SPATIAL_NODE_LOCATION", "Spatial Node Location", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_SPATIAL_NODE_LOCATION);

            FMD_CATEGORY = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_CATEGORY", "Category", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_CATEGORY);

            FMD_WORKSPACE = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_WORKSPACE", "Workspace", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_WORKSPACE);

            FMD_MAJOR_DISCIPLINE = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_MAJOR_DISCIPLINE", "Major Discipline", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_MAJOR_DISCIPLINE);

            FMD_CORE_UPN = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_CORE_UPN", "Core UPN", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_CORE_UPN);

            FMD_DISCIPLINE = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_DISCIPLINE", "Discipline", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_DISCIPLINE);

            FMD_SUB_UPN = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_SUB_UPN", "Sub UPN", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_SUB_UPN);

            FMD_CX_ITEM_NUMBER = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_CX_ITEM_NUMBER", "Cx Item Number", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_CX_ITEM_NUMBER);

            FMD_CX_ITEM_DESCRIPTION = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_CX_ITEM_DESCRIPTION", "Cx Item Description", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_CX_ITEM_DESCRIPTION);

            FMD_CAMPUS = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_CAMPUS", "Campus", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_CAMPUS);

            FMD_BUILDING = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_BUILDING", "Building", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_BUILDING);

            FMD_LEVEL = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_LEVEL", "Level", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_LEVEL);

            FMD_ROOM = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_ROOM", "Room", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_ROOM);

            FMD_MILESTONE = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_MILESTONE", "Milestone", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_MILESTONE);

            FMD_PACKAGE = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_PACKAGE", "Package", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_PACKAGE);

            FMD_WBS = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_WBS", "WBS", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_WBS);

            FMD_CX_PHASE = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_CX_PHASE", "Cx Phase", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_CX_PHASE);

            FMD_MODIFIED_BY = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_MODIFIED_BY", "Modified By", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);

            // FMD_MODIFIED_DATE and FMD_CREATED_AT are the only TIMESTAMP fields. Ten fields use
            // GUID storage and the other twenty use STRING.
            FMD_MODIFIED_DATE = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_MODIFIED_DATE", "Modified Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);

            FMD_CREATED_AT = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_CREATED_AT", "Created At", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            rmdBuilder.AddFieldMetadata(FMD_CREATED_AT);

            FMD_CREATED_BY = setupField(typeof(OLD_IntelChecklistRecord).Name, index++, "FMD_CREATED_BY", "Created By", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_CREATED_BY);

            // set indexes for the default indexes
			rmdBuilder.SetFieldIndexInstanceId(FMD_CHECKLIST_ID.Index);
			// Like the instance-id call above, these read .Index from statics assigned earlier in
			// this method, so they must stay after the AddFieldMetadata calls. The instance id
			// points at the checklist id; the user and timestamp indexes point at the two modified
			// fields.
			rmdBuilder.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
			rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);

		}

        /// <summary>
        /// Builds one UI descriptor per field, in the same order as the metadata, from the FMD_*
        /// statics, so it must run after initializeRecordMetadata. The index advances only when a
        /// descriptor is added, so a skipped field leaves no gap. With an empty builder and no
        /// field skipped, TEMPLATE_ID is 0 and CREATED_BY is 31.
        /// </summary>
        protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder) {
            int index = ruidBuilder.FieldUiDescriptorList.Count;
            FieldUIDescriptor.Builder fuid;

			// A field stored as RECORD would get no descriptor here. None of the storage types
			// passed in initializeRecordMetadata is RECORD.
			if (FMD_TEMPLATE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_TEMPLATE_ID);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_CHECKLIST_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_CHECKLIST_ID);
				// The checklist id is the one descriptor marked read-only. Every other descriptor
				// is editable, including the created and modified audit fields.
				fuid.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_DESCRIPTION);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_PRIORITY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_PRIORITY);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_STATUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_STATUS);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_RESPONSIBLE_TEAM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_RESPONSIBLE_TEAM);
				fuid.ReadOnly = false;
				// Marks this Guid for name lookup as a team id, so the UI can show a name rather
				// than the raw Guid.
				fuid.UseGuidToNameService = true;
				fuid.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_RESPONSIBLE_PERSON.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_RESPONSIBLE_PERSON);
				fuid.ReadOnly = false;
				fuid.UseGuidToNameService = true;
				// The same lookup, but typed as a user id. The modified-by and created-by
				// descriptors below repeat this pair of settings.
				fuid.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			// The access-group and spatial Guid fields get neither UseGuidToNameService nor a Guid
			// subtype.
			if (FMD_READ_ACCESS_GROUP.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_READ_ACCESS_GROUP);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_WRITE_ACCESS_GROUP.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_WRITE_ACCESS_GROUP);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_SPIID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_SPIID);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_SPATIAL_HIERARCHY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_SPATIAL_HIERARCHY);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_SPATIAL_NODE_LOCATION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_SPATIAL_NODE_LOCATION);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_CATEGORY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_CATEGORY);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_WORKSPACE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_WORKSPACE);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_MAJOR_DISCIPLINE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_MAJOR_DISCIPLINE);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_CORE_UPN.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_CORE_UPN);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_DISCIPLINE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_DISCIPLINE);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_SUB_UPN.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_SUB_UPN);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_CX_ITEM_NUMBER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_CX_ITEM_NUMBER);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_CX_ITEM_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_CX_ITEM_DESCRIPTION);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_CAMPUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_CAMPUS);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_BUILDING.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_BUILDING);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_LEVEL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_LEVEL);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_ROOM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_ROOM);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_MILESTONE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_MILESTONE);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_PACKAGE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_PACKAGE);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_WBS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_WBS);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_CX_PHASE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_CX_PHASE);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_MODIFIED_BY);
				fuid.ReadOnly = false;
				// Modified-by uses the user-id lookup even though its value is also the metadata's
				// modified-by-user index.
				fuid.UseGuidToNameService = true;
				fuid.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_MODIFIED_DATE);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			if (FMD_CREATED_AT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_CREATED_AT);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

			// The last descriptor. Its position follows the metadata order, so adding a field in
			// initializeRecordMetadata without a matching block here leaves that field with no
			// default UI descriptor.
			if (FMD_CREATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				fuid = setupFieldUIDescriptor(typeof(OLD_IntelChecklistRecord).Name, index++, FMD_CREATED_BY);
				fuid.ReadOnly = false;
				fuid.UseGuidToNameService = true;
				fuid.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}
		}

        /// <summary>
        /// Reads FMD_*.Index, so like the UI step it depends on initializeRecordMetadata having
        /// already run.
        /// </summary>
        protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti) {
			// Set up the Record Table Info
            // first set up the type hint
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.INTEL_CHECKLIST;

            // set up the primary keys
            rti.AddPrimaryKey(FMD_TEMPLATE_ID.Index);
            // The primary key is the pair (template id, checklist id), in that order, so both
            // Guids together identify a row.
            rti.AddPrimaryKey(FMD_CHECKLIST_ID.Index);

            // set up the default Result Order for the templates and checklists.
            ResultOrder.Builder ro1=ResultOrder.CreateBuilder();
            // The default sort is descending by template id, then by checklist id within each
            // template. The checklist ids come from Guid.NewGuid, so this order does not follow
            // the order in which records were created.
            ro1.Column = FMD_TEMPLATE_ID;
            ro1.Order = ResultOrder.Types.Order.DESC;
            rti.AddDefaultResultOrder(ro1);

            ResultOrder.Builder ro2 = ResultOrder.CreateBuilder();
            ro2.Column = FMD_CHECKLIST_ID;
            ro2.Order = ResultOrder.Types.Order.DESC;
            rti.AddDefaultResultOrder(ro2);

            // add the group name
			rti.AddGroupName("Checklists");
		}

        // build the record metadata and register with the record factory
        static OLD_IntelChecklistRecord() {
            RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
            // The metadata id is the fixed RecordMetadataId, which is the same Guid used as the
            // factory key in the registration below.
            rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            // The type name stored in the metadata is IntelChecklist, while the field and UI setup
            // calls receive the class name OLD_IntelChecklistRecord.
            rmdBuilder.RecordTypeName = "IntelChecklist";
            // This must come first, because the UI and table-info steps below read the FMD_*
            // statics it assigns.
            initializeRecordMetadata(rmdBuilder);

            RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(ruidBuilder);
            // The UI descriptor is finished with Build() and attached, whereas the table-info
            // builder below is passed to SetRecordTableInfo without being built.
            rmdBuilder.DefaultRuid = ruidBuilder.Build();

            RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rti);
            rmdBuilder.SetRecordTableInfo(rti);

            // This is the only assignment of RecordMetadata. Until this line the static is null,
            // so no instance may be constructed earlier in this constructor.
            RecordMetadata = rmdBuilder.Build();
            // Registers the metadata and a prototype under RecordMetadataId. The prototype is
            // built with the RecordMetadata just assigned, and through the constructor it already
            // carries its own random checklist id.
            RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new OLD_IntelChecklistRecord(RecordMetadata));
        }

        /// <summary>
        /// Concatenates each property on its own tab-indented line under a header. C# string
        /// concatenation treats null as empty, so an unset property prints nothing after the equals
        /// sign. Nullable Guid and DateTime values use their default ToString, so dates follow the
        /// current culture. The result ends with an extra blank line.
        /// </summary>
        public override string DebugString() {
            return "RMD: IntelChecklist\n"
                + "\tTemplateId = " + TemplateId + "\n"
                + "\tCheckListId = " + CheckListId + "\n"
                + "\tDescription = " + Description + "\n"
                + "\tPriority = " + Priority + "\n"
                + "\tStatus = " + Status + "\n"
                + "\tResponsibleTeam = " + ResponsibleTeam + "\n"
                + "\tResponsiblePerson = " + ResponsiblePerson + "\n"
                + "\tReadAccessGroup = " + ReadAccessGroup + "\n"
                + "\tWriteAccessGroup = " + WriteAccessGroup + "\n"
                + "\tSPIID = " + SPIID + "\n"
                + "\tSpatialHierarchy = " + SpatialHierarchy + "\n"
                + "\tSpatialNodeLocation = " + SpatialNodeLocation + "\n"
                + "\tCategory = " + Category + "\n"
                + "\tWorkspace = " + Workspace + "\n"
                + "\tMajorDiscipline = " + MajorDiscipline + "\n"
                + "\tCoreUPN = " + CoreUPN + "\n"
                + "\tDiscipline = " + Discipline + "\n"
                + "\tSubUPN = " + SubUPN + "\n"
                + "\tCxItemNumber = " + CxItemNumber + "\n"
                + "\tCxItemDescription = " + CxItemDescription + "\n"
                + "\tCampus = " + Campus + "\n"
                + "\tBuilding = " + Building + "\n"
                + "\tLevel = " + Level + "\n"
                + "\tRoom = " + Room + "\n"
                + "\tMilestone = " + Milestone + "\n"
                + "\tPackage = " + Package + "\n"
                + "\tWBS = " + WBS + "\n"
                + "\tCxPhase = " + CxPhase + "\n"
                + "\tModifiedBy = " + ModifiedBy + "\n"
                + "\tModifiedDate = " + ModifiedDate + "\n"
                + "\tCreatedAt = " + CreatedAt + "\n"
                + "\tCreatedBy = " + CreatedBy + "\n"
                + "\n";
        }
    }

}
