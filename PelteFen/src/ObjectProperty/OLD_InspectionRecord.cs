/*
 * Defines an inspection record type on top of the lanravan Record base class. The static
 * constructor builds one shared RecordMetadata that describes 23 typed fields, a default UI
 * descriptor for those fields and the table info, and then registers a prototype instance with
 * RecordFactory. Each property reads or writes one field through GetField and SetField, keyed by a
 * static FieldMetadata handle. It converts between the .NET Guid and DateTime types and the
 * library's own types, and an absent value becomes null. The FMD_* handles must be assigned before
 * the UI setup, the table setup, any constructor or any accessor uses them, and the order of steps
 * in the static constructor makes sure of that.
 */
using System;
using System.Text;

using lanravan;
using Guid = System.Guid;
using DateTime = System.DateTime;
using FieldValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType;
using GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype;
using RecordTableTypeHint = lanravan.RecordTableInfo.Types.RecordTableTypeHint;
namespace PelteFen.ObjectProperty
{
    /// <summary>
    /// A strongly typed view over a generic Record. Every property is a thin wrapper around one
    /// field slot, and every field slot is described once in the shared static metadata.
    /// </summary>
    public class OLD_InspectionRecord : Record
    {

	    /// <summary>
	    /// Identifier of this record type. It becomes the metadata Id in the static constructor and
	    /// is also the key passed to RecordFactory.RegisterStatic. As a static field initializer it
	    /// is set before the static constructor body runs, so the body can read it.
	    /// </summary>
	    public static readonly Guid RecordMetadataId = new Guid("{aec82ce4-a981-4b8a-9f9c-8a5ce595299d}");
	    /// <summary>
	    /// Shared metadata used by the parameterless constructor. Because it is readonly, the
	    /// static constructor is where it gets assigned, and it stays null until rmdBuilder.Build()
	    /// returns there.
	    /// </summary>
	    public static readonly RecordMetadata RecordMetadata;
        /// <summary>
        /// One field handle per property below. They are not readonly because
        /// initializeRecordMetadata assigns them while the static constructor runs. Until then they
        /// are null, so every accessor and every setup method depends on that method having run
        /// first.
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

        /// <summary>
        /// Status texts as plain strings. STATUS_Pending__Passed is a single value whose text
        /// contains a comma, not a pair of statuses. The Status setter stores any string it is
        /// given, so nothing in this class limits Status to these values.
        /// </summary>
        public const string STATUS_Ready_for_QC = "Ready for QC";
        public const string STATUS_Ready_for_IoR = "Ready for IoR";
        public const string STATUS_Pending__Passed = "Pending, Passed";
        public const string STATUS_Passed = "Passed";
        public const string STATUS_Passed_QC = "Passed QC";
        public const string STATUS_Failed = "Failed";
        public const string STATUS_Failed_QC = "Failed QC";
        public const string STATUS_Rejected = "Rejected";
        public const string STATUS_Cancelled = "Cancelled";
        /// <summary>
        /// Names of workflow context entries, each kept as fixed text: the permission kinds, the
        /// default next assignee role, the next status options and the signature requirement. The
        /// exact spelling, spaces included, is the value.
        /// </summary>
        public const string WORKFLOW_CONTEXT_Create_Permission = "Create Permission";
        public const string WORKFLOW_CONTEXT_Update_Status_Permission = "Update Status Permission";
        public const string WORKFLOW_CONTEXT_View_Permission = "View Permission";
        public const string WORKFLOW_CONTEXT_Reschedule_Permission = "Reschedule Permission";
        public const string WORKFLOW_CONTEXT_Reassign_Permission = "Reassign Permission";
        public const string WORKFLOW_CONTEXT_Edit_Permission = "Edit Permission";
        public const string WORKFLOW_CONTEXT_Comment_Permission = "Comment Permission";
        public const string WORKFLOW_CONTEXT_Modify_Attachments_Permission = "Modify Attachments Permission";
        public const string WORKFLOW_CONTEXT_Default_Next_Assignee_Role = "Default Next Assignee Role";
        public const string WORKFLOW_CONTEXT_Next_Status_Options = "Next Status Options";
        public const string WORKFLOW_CONTEXT_Signature_Requirement = "Signature Requirement";
        /// <summary>
        /// The two decision texts for a permission outcome, as literal strings.
        /// </summary>
        public const string MINOR_MODE_PERMISSION_DECISION_Granted = "Granted";
        public const string MINOR_MODE_PERMISSION_DECISION_Denied = "Denied";
        /// <summary>
        /// Names of two validators as literal text. The second one contains a hyphen inside the
        /// string.
        /// </summary>
        public const string VALIDATOR_NAME_Inspection_Is_Frozen_On_Failed = "Inspection Is Frozen On Failed";
        public const string VALIDATOR_NAME_Hiding_Internal_IoR_Updates_From_Non_IoR = "Hiding Internal IoR Updates From Non-IoR";
        
        /// <summary>
        /// The body is empty, but calling this static method still makes the runtime run the static
        /// constructor first if it has not run yet. The static constructor is where the
        /// registration with RecordFactory actually happens.
        /// </summary>
        public static void RegisterWithRecordFactory()
        {
        }

        /// <summary>
        /// Identifier of this record instance. The metadata also declares it as the instance-id
        /// field and the table's primary key. The constructor fills it with a new random Guid, so
        /// it reads as null only after a caller assigns null.
        /// </summary>
        public Nullable<Guid> InstanceId
        {
            get
            {
                // GetField returns the builder held for this field. The HasValueGuid flag is what
                // tells an unset field from a set one. Only a set value is converted to
                // System.Guid; otherwise the property reports null.
                lanravan.Field.Builder field = GetField(FMD_INSTANCE_ID);
                if (field.HasValueGuid)
                    return lanravan.Guid.Convert(field.ValueGuid);
                return null;
            }

            set
            {
				// A new builder is created on every assignment rather than editing the stored one.
				// That way the field passed to SetField carries only the new value.
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				// A null value leaves the builder empty, so SetField receives a field with no Guid
				// set. That is the same state the getter maps to null.
				if (value != null)
					fieldBuilder.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_INSTANCE_ID, fieldBuilder);
            }
        }

        /// <summary>
        /// The string form of the same get/set pattern: HasValueString chooses between the stored
        /// text and null, and assigning null passes an empty field. Its UI descriptor marks it
        /// read-only, and its display label is "Id".
        /// </summary>
        public string SPIID
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_SPIID);
                if (field.HasValueString)
                    return field.ValueString;
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueString(value);
                SetField(FMD_SPIID, fieldBuilder);
            }
        }

        /// <summary>
        /// A Guid field that the default UI resolves through the Guid-to-name service as a team id.
        /// </summary>
        public Nullable<Guid> Subcontractor
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_SUBCONTRACTOR);
                if (field.HasValueGuid)
                    return lanravan.Guid.Convert(field.ValueGuid);
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_SUBCONTRACTOR, fieldBuilder);
            }
        }

        /// <summary>
        /// Same Guid pattern, but its UI descriptor resolves the value as a user id rather than a
        /// team id.
        /// </summary>
        public Nullable<Guid> SubcontractorContact
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_SUBCONTRACTOR_CONTACT);
                if (field.HasValueGuid)
                    return lanravan.Guid.Convert(field.ValueGuid);
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_SUBCONTRACTOR_CONTACT, fieldBuilder);
            }
        }

        /// <summary>
        /// Free text. The setter accepts any string, including an empty one, and stores it as
        /// given.
        /// </summary>
        public string InspectionType
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_INSPECTION_TYPE);
                if (field.HasValueString)
                    return field.ValueString;
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueString(value);
                SetField(FMD_INSPECTION_TYPE, fieldBuilder);
            }
        }

        /// <summary>
        /// A plain string with no check against the STATUS_ constants. For example, assigning
        /// "passed" in lower case is stored exactly as given and is not equal to STATUS_Passed.
        /// </summary>
        public string Status
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_STATUS);
                if (field.HasValueString)
                    return field.ValueString;
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueString(value);
                SetField(FMD_STATUS, fieldBuilder);
            }
        }

        /// <summary>
        /// A string field with the display label "Location". SpatialNodeLocation is registered with
        /// the same label but holds a Guid, so the two fields are told apart by their FMD handles
        /// and field names, not by their labels.
        /// </summary>
        public string Location
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_LOCATION);
                if (field.HasValueString)
                    return field.ValueString;
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueString(value);
                SetField(FMD_LOCATION, fieldBuilder);
            }
        }

        /// <summary>
        /// A Guid field whose UI descriptor is editable. Unlike Subcontractor or ResponsibleTeam,
        /// it sets no Guid-to-name service and no subtype.
        /// </summary>
        public Nullable<Guid> SpatialHierarchy
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_SPATIAL_HIERARCHY);
                if (field.HasValueGuid)
                    return lanravan.Guid.Convert(field.ValueGuid);
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_SPATIAL_HIERARCHY, fieldBuilder);
            }
        }

        /// <summary>
        /// A Guid field displayed under the label "Location". Like SpatialHierarchy, it gets no
        /// name-service setting in the default UI.
        /// </summary>
        public Nullable<Guid> SpatialNodeLocation
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_SPATIAL_NODE_LOCATION);
                if (field.HasValueGuid)
                    return lanravan.Guid.Convert(field.ValueGuid);
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_SPATIAL_NODE_LOCATION, fieldBuilder);
            }
        }

        public string PermitNum
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_PERMIT_NUM);
                if (field.HasValueString)
                    return field.ValueString;
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueString(value);
                SetField(FMD_PERMIT_NUM, fieldBuilder);
            }
        }

        /// <summary>
        /// Stored as text, not as a number, so a value such as "007" keeps its leading zeros.
        /// </summary>
        public string Increment
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_INCREMENT);
                if (field.HasValueString)
                    return field.ValueString;
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueString(value);
                SetField(FMD_INCREMENT, fieldBuilder);
            }
        }

        /// <summary>
        /// Guid of the creating user. The metadata also points its modified-by-user index at this
        /// field. The default UI shows it read-only, resolved as a user name.
        /// </summary>
        public Nullable<Guid> CreatedBy
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_CREATED_BY);
                if (field.HasValueGuid)
                    return lanravan.Guid.Convert(field.ValueGuid);
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_CREATED_BY, fieldBuilder);
            }
        }

        /// <summary>
        /// Timestamp converted by lanravan.DateTime.Convert in both directions. The metadata points
        /// its modified-timestamp index at this field, and the default table order sorts on it with
        /// the newest first.
        /// </summary>
        public Nullable<DateTime> Created
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_CREATED_DATE);
                if (field.HasValueTimestamp)
                    return lanravan.DateTime.Convert(field.ValueTimestamp);
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
                SetField(FMD_CREATED_DATE, fieldBuilder);
            }
        }

        /// <summary>
        /// A separate timestamp field. Unlike Created, it is editable in the default UI and is not
        /// wired to the modified-timestamp index.
        /// </summary>
        public Nullable<DateTime> LastModified
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_LAST_MODIFIED_DATE);
                if (field.HasValueTimestamp)
                    return lanravan.DateTime.Convert(field.ValueTimestamp);
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
                SetField(FMD_LAST_MODIFIED_DATE, fieldBuilder);
            }
        }

        /// <summary>
        /// A Guid field resolved in the default UI as a team name. ResponsiblePerson below uses the
        /// user-id subtype instead.
        /// </summary>
        public Nullable<Guid> ResponsibleTeam
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_RESPONSIBLE_TEAM);
                if (field.HasValueGuid)
                    return lanravan.Guid.Convert(field.ValueGuid);
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_RESPONSIBLE_TEAM, fieldBuilder);
            }
        }

        public Nullable<Guid> ResponsiblePerson
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_RESPONSIBLE_PERSON);
                if (field.HasValueGuid)
                    return lanravan.Guid.Convert(field.ValueGuid);
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_RESPONSIBLE_PERSON, fieldBuilder);
            }
        }

        /// <summary>
        /// A timestamp field that is editable in the UI. It takes no part in the metadata indexes
        /// or the default sort order.
        /// </summary>
        public Nullable<DateTime> ScheduledTime
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_SCHEDULED_TIME);
                if (field.HasValueTimestamp)
                    return lanravan.DateTime.Convert(field.ValueTimestamp);
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
                SetField(FMD_SCHEDULED_TIME, fieldBuilder);
            }
        }

        /// <summary>
        /// Registered with LARGE_TEXT storage, yet read and written through the same ValueString
        /// and SetValueString slot as the STRING fields. TIORefNum works the same way.
        /// </summary>
        public string Note
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_NOTE);
                if (field.HasValueString)
                    return field.ValueString;
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueString(value);
                SetField(FMD_NOTE, fieldBuilder);
            }
        }

        /// <summary>
        /// A string field labelled "Drawing #". It is editable in the default UI.
        /// </summary>
        public string DrawingNum
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_DRAWING_NUM);
                if (field.HasValueString)
                    return field.ValueString;
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueString(value);
                SetField(FMD_DRAWING_NUM, fieldBuilder);
            }
        }

        public string CSISpecSection
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_CSI_SPEC_SECTION);
                if (field.HasValueString)
                    return field.ValueString;
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueString(value);
                SetField(FMD_CSI_SPEC_SECTION, fieldBuilder);
            }
        }

        /// <summary>
        /// Declared with LARGE_TEXT storage, like Note, but accessed as an ordinary string value.
        /// </summary>
        public string TIORefNum
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_TIO_REF_NUM);
                if (field.HasValueString)
                    return field.ValueString;
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueString(value);
                SetField(FMD_TIO_REF_NUM, fieldBuilder);
            }
        }

        public string ChangeOrder
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_CHANGE_ORDER);
                if (field.HasValueString)
                    return field.ValueString;
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueString(value);
                SetField(FMD_CHANGE_ORDER, fieldBuilder);
            }
        }

        /// <summary>
        /// The last field added to the metadata. With an empty metadata builder it is given running
        /// index 22.
        /// </summary>
        public string RFI
        {
            get
            {
                lanravan.Field.Builder field = GetField(FMD_RFI);
                if (field.HasValueString)
                    return field.ValueString;
                return null;
            }

            set
            {
				lanravan.Field.Builder fieldBuilder = new lanravan.Field.Builder();
				if (value != null)
					fieldBuilder.SetValueString(value);
                SetField(FMD_RFI, fieldBuilder);
            }
        }

	    /// <summary>
	    /// Passes the shared static metadata. Creating an instance from outside the class makes the
	    /// runtime finish the static constructor first, so RecordMetadata is already assigned by
	    /// then.
	    /// </summary>
	    public OLD_InspectionRecord()
		    : this(RecordMetadata) {
	    }

	    /// <summary>
	    /// Takes the metadata explicitly so that NewInstance and the static constructor can build
	    /// an instance from a given metadata object.
	    /// </summary>
	    public OLD_InspectionRecord(RecordMetadata rmd)
		    : base(rmd) {
		    // initFields runs after the base constructor and before the instance id is written.
		    // The Guid set next is therefore the last write to that field in this constructor.
		    initFields();
            // Every construction gets its own Guid.NewGuid() value: the prototype passed to
            // RecordFactory, each object from NewInstance, and each direct new. Code that needs a
            // particular id must assign InstanceId afterwards.
            lanravan.Field.Builder fb = lanravan.Field.CreateBuilder();
            fb.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            SetField(FMD_INSTANCE_ID, fb);
	    }

	    #region Record implementation

	    /// <summary>
	    /// Factory hook that creates a new instance with the given metadata. Because it runs the
	    /// constructor above, the result gets a fresh instance id and does not copy this object's
	    /// fields.
	    /// </summary>
	    internal override Record NewInstance(RecordMetadata rmd) {
		    return new OLD_InspectionRecord(rmd);
	    }

	    /// <summary>
	    /// Creates one FieldMetadata per property, appends each to the builder and stores it in its
	    /// static handle. It then names which fields serve as instance id, modified-by user and
	    /// modified timestamp. The order of the setupField calls sets the running index each field
	    /// receives.
	    /// </summary>
	    protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder) {

		    // Counting starts from the fields already present in the builder, so these fields are
		    // appended after any earlier entries instead of overwriting them.
		    int builderIndex = rmdBuilder.FieldMetadataCount;

		    // With an empty builder, FMD_INSTANCE_ID is passed index 0, FMD_SPIID index 1, and so
		    // on up to FMD_RFI at 22. Inserting or reordering a call shifts the index passed to
		    // every later field.
		    FMD_INSTANCE_ID = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_INSTANCE_ID", "Instance Id", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);

            FMD_SPIID = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_SPIID", "Id", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_SPIID);

            FMD_SUBCONTRACTOR = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_SUBCONTRACTOR", "Subcontractor", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_SUBCONTRACTOR);

            FMD_SUBCONTRACTOR_CONTACT = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_SUBCONTRACTOR_CONTACT", "Subcontractor Contact", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_SUBCONTRACTOR_CONTACT);

            FMD_INSPECTION_TYPE = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_INSPECTION_TYPE", "Inspection Type", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_INSPECTION_TYPE);

            FMD_STATUS = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_STATUS", "Status", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_STATUS);

            FMD_LOCATION = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_LOCATION", "Location", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_LOCATION);

            FMD_SPATIAL_HIERARCHY = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_SPATIAL_HIERARCHY", "Spatial Hierarchy", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_SPATIAL_HIERARCHY);

            // Registered with the same "Location" label as FMD_LOCATION but with GUID storage.
            FMD_SPATIAL_NODE_LOCATION = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_SPATIAL_NODE_LOCATION", "Location", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_SPATIAL_NODE_LOCATION);

            FMD_PERMIT_NUM = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_PERMIT_NUM", "Permit #", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_PERMIT_NUM);

            FMD_INCREMENT = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_INCREMENT", "Increment", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_INCREMENT);

            FMD_CREATED_BY = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_CREATED_BY", "Created By", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_CREATED_BY);

            FMD_CREATED_DATE = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_CREATED_DATE", "Created", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            rmdBuilder.AddFieldMetadata(FMD_CREATED_DATE);

            FMD_LAST_MODIFIED_DATE = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_LAST_MODIFIED_DATE", "Last Modified", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            rmdBuilder.AddFieldMetadata(FMD_LAST_MODIFIED_DATE);

            FMD_RESPONSIBLE_TEAM = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_RESPONSIBLE_TEAM", "Responsible Team", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_TEAM);

            FMD_RESPONSIBLE_PERSON = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_RESPONSIBLE_PERSON", "Responsible Person", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_PERSON);

            FMD_SCHEDULED_TIME = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_SCHEDULED_TIME", "Scheduled Time", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            rmdBuilder.AddFieldMetadata(FMD_SCHEDULED_TIME);

            // LARGE_TEXT storage. FMD_TIO_REF_NUM further down uses it too; every other text field
            // here is STRING.
            FMD_NOTE = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_NOTE", "Note", lanravan.FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT);
            rmdBuilder.AddFieldMetadata(FMD_NOTE);

            FMD_DRAWING_NUM = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_DRAWING_NUM", "Drawing #", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_DRAWING_NUM);

            FMD_CSI_SPEC_SECTION = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_CSI_SPEC_SECTION", "CSI Spec Section", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_CSI_SPEC_SECTION);

            FMD_TIO_REF_NUM = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_TIO_REF_NUM", "TIO Ref #", lanravan.FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT);
            rmdBuilder.AddFieldMetadata(FMD_TIO_REF_NUM);

            FMD_CHANGE_ORDER = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_CHANGE_ORDER", "Change Order", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_CHANGE_ORDER);

            FMD_RFI = setupField(typeof(OLD_InspectionRecord).Name, builderIndex++, "FMD_RFI", "RFI", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_RFI);

            // These calls read Index from handles assigned above, so they must come after all the
            // setupField calls.
            rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            // The modified-by-user index and the modified-timestamp index are set to the creation
            // fields, FMD_CREATED_BY and FMD_CREATED_DATE, not to FMD_LAST_MODIFIED_DATE.
            rmdBuilder.SetFieldIndexModifiedByUserId(FMD_CREATED_BY.Index);
            rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_CREATED_DATE.Index);
	    }


	    /// <summary>
	    /// Builds the default UI descriptor with one entry per field, in the same order as the
	    /// metadata. It reads the FMD_* handles, so initializeRecordMetadata must have run first.
	    /// Each entry sets whether the field is read-only, and Guid entries may also name a lookup
	    /// subtype.
	    /// </summary>
	    protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder) {

		    // The UI index starts after any existing descriptors and advances only when an entry
		    // is actually added. Entries therefore stay contiguous even if a field is skipped.
		    int builderIndex = ruidBuilder.FieldUiDescriptorCount;

		    // A single variable is reused. Each block assigns it a fresh builder from
		    // setupFieldUIDescriptor before setting any flags on it.
		    lanravan.FieldUIDescriptor.Builder fieldUIDBuilder = null;

		    // Fields with RECORD storage get no UI entry. None of the storage types passed to
		    // setupField above is RECORD.
		    if (FMD_INSTANCE_ID.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_INSTANCE_ID);
			    // The instance id is read-only because the constructor generates it.
			    fieldUIDBuilder.ReadOnly = true;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_SPIID.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_SPIID);
			    fieldUIDBuilder.ReadOnly = true;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_SUBCONTRACTOR.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_SUBCONTRACTOR);
			    fieldUIDBuilder.ReadOnly = false;
			    // The Guid-to-name service with the team subtype displays this Guid as a team. The
			    // same pairing is used later for FMD_RESPONSIBLE_TEAM.
			    fieldUIDBuilder.UseGuidToNameService = true;
			    fieldUIDBuilder.GuidSubtype = GuidSubtype.GUID_SUBTYPE_TEAM_ID;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_SUBCONTRACTOR_CONTACT.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_SUBCONTRACTOR_CONTACT);
			    fieldUIDBuilder.ReadOnly = false;
			    fieldUIDBuilder.UseGuidToNameService = true;
			    // The user subtype is used here and again for FMD_CREATED_BY and
			    // FMD_RESPONSIBLE_PERSON.
			    fieldUIDBuilder.GuidSubtype = GuidSubtype.GUID_SUBTYPE_USER_ID;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_INSPECTION_TYPE.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_INSPECTION_TYPE);
			    fieldUIDBuilder.ReadOnly = false;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_STATUS.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_STATUS);
			    fieldUIDBuilder.ReadOnly = false;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_LOCATION.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_LOCATION);
			    fieldUIDBuilder.ReadOnly = false;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    // Only ReadOnly is set here, so this Guid gets no name lookup. The same holds for
		    // FMD_SPATIAL_NODE_LOCATION below.
		    if (FMD_SPATIAL_HIERARCHY.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_SPATIAL_HIERARCHY);
			    fieldUIDBuilder.ReadOnly = false;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_SPATIAL_NODE_LOCATION.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_SPATIAL_NODE_LOCATION);
			    fieldUIDBuilder.ReadOnly = false;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_PERMIT_NUM.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_PERMIT_NUM);
			    fieldUIDBuilder.ReadOnly = false;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_INCREMENT.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_INCREMENT);
			    fieldUIDBuilder.ReadOnly = false;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_CREATED_BY.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_CREATED_BY);
			    // The creator is read-only in the UI but is still resolved to a user name.
			    fieldUIDBuilder.ReadOnly = true;
			    fieldUIDBuilder.UseGuidToNameService = true;
			    fieldUIDBuilder.GuidSubtype = GuidSubtype.GUID_SUBTYPE_USER_ID;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_CREATED_DATE.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_CREATED_DATE);
			    // The creation timestamp is read-only, matching its role as the modified-timestamp
			    // index.
			    fieldUIDBuilder.ReadOnly = true;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_LAST_MODIFIED_DATE.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_LAST_MODIFIED_DATE);
			    // Unlike FMD_CREATED_DATE, this timestamp is editable.
			    fieldUIDBuilder.ReadOnly = false;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_RESPONSIBLE_TEAM.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_RESPONSIBLE_TEAM);
			    fieldUIDBuilder.ReadOnly = false;
			    fieldUIDBuilder.UseGuidToNameService = true;
			    fieldUIDBuilder.GuidSubtype = GuidSubtype.GUID_SUBTYPE_TEAM_ID;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_RESPONSIBLE_PERSON.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_RESPONSIBLE_PERSON);
			    fieldUIDBuilder.ReadOnly = false;
			    fieldUIDBuilder.UseGuidToNameService = true;
			    fieldUIDBuilder.GuidSubtype = GuidSubtype.GUID_SUBTYPE_USER_ID;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_SCHEDULED_TIME.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_SCHEDULED_TIME);
			    fieldUIDBuilder.ReadOnly = false;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_NOTE.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_NOTE);
			    fieldUIDBuilder.ReadOnly = false;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_DRAWING_NUM.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_DRAWING_NUM);
			    fieldUIDBuilder.ReadOnly = false;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_CSI_SPEC_SECTION.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_CSI_SPEC_SECTION);
			    fieldUIDBuilder.ReadOnly = false;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_TIO_REF_NUM.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_TIO_REF_NUM);
			    fieldUIDBuilder.ReadOnly = false;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_CHANGE_ORDER.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_CHANGE_ORDER);
			    fieldUIDBuilder.ReadOnly = false;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

		    if (FMD_RFI.ValueStorageType != FieldValueStorageType.RECORD)
            {
                fieldUIDBuilder = setupFieldUIDescriptor(typeof(OLD_InspectionRecord).Name, builderIndex++, FMD_RFI);
			    fieldUIDBuilder.ReadOnly = false;
			    ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
		    }

	    }

	    /// <summary>
	    /// Sets the list hint, the primary key, the default sort and the group name for the table
	    /// view. It uses FMD_INSTANCE_ID.Index and FMD_CREATED_DATE, so the metadata handles must
	    /// already exist.
	    /// </summary>
	    protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti) {
		    rti.RecordTableTypeHint = RecordTableTypeHint.INSPECTION_LIST;
		    rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
            // The sort column is given as the FieldMetadata object itself, not as its index.
            lanravan.ResultOrder.Builder ro = ResultOrder.CreateBuilder();
            ro.Column = FMD_CREATED_DATE;
            // Descending order lists the newest records first. A record created later sorts above
            // one created earlier, and ties have no further order key here.
            ro.Order = ResultOrder.Types.Order.DESC;
            rti.AddDefaultResultOrder(ro);
		    rti.AddGroupName("Inspections");
	    }


	    #endregion

	    /// <summary>
	    /// Runs once, before the first use of the type. The steps go in a fixed order: field
	    /// metadata first, because the UI and table setup read the FMD_* handles; then the UI
	    /// descriptor and the table info; then Build; and finally registration, which needs the
	    /// finished RecordMetadata.
	    /// </summary>
	    static OLD_InspectionRecord() {

            RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
		    // The System.Guid identifier is converted to the library's Guid type for the builder.
		    rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdBuilder.RecordTypeName = "Inspection Record";
		    // Must run before initializeDefaultRuid and initializeRecordTableInfo, because both of
		    // them read the handles assigned here.
		    initializeRecordMetadata(rmdBuilder);

            RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
		    initializeDefaultRuid(ruidBuilder);
		    // The UI descriptor is built and attached before the metadata itself is built.
		    rmdBuilder.DefaultRuid = ruidBuilder.Build();

            RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
		    initializeRecordTableInfo(rti);
		    // Unlike DefaultRuid, the table info is passed as its builder and not as a built
		    // object.
		    rmdBuilder.SetRecordTableInfo(rti);

		    // From this point on, RecordMetadata is non-null and the parameterless constructor can
		    // use it.
		    RecordMetadata = rmdBuilder.Build();

		    // Constructing the prototype runs the instance constructor inside the static
		    // constructor. That works because RecordMetadata and every FMD_* handle are assigned
		    // by this point.
		    RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new OLD_InspectionRecord(RecordMetadata));
	    }

        /// <summary>
        /// Produces a multi-line text dump with one tab-indented line per property. Nullable
        /// ToString gives empty text when there is no value, and concatenating a null string adds
        /// nothing, so unset fields print as "Name = " with nothing after it. Dates use
        /// DateTime.ToString with the current culture, and the output ends with an extra blank
        /// line.
        /// </summary>
        public override string DebugString()
        {
            return "RMD: Inspection Record\n" + 
							"\tInstanceId = " + InstanceId.ToString() + "\n" +
							"\tSPIID = " + SPIID + "\n" +
							"\tSubcontractor = " + Subcontractor.ToString() + "\n" +
							"\tSubcontractorContact = " + SubcontractorContact.ToString() + "\n" +
							"\tInspectionType = " + InspectionType + "\n" +
							"\tStatus = " + Status + "\n" +
							"\tLocation = " + Location + "\n" +
							"\tSpatialHierarchy = " + SpatialHierarchy.ToString() + "\n" +
							"\tSpatialNodeLocation = " + SpatialNodeLocation.ToString() + "\n" +
							"\tPermitNum = " + PermitNum + "\n" +
							"\tIncrement = " + Increment + "\n" +
							"\tCreatedBy = " + CreatedBy.ToString() + "\n" +
							"\tCreated = " + Created.ToString() + "\n" +
							"\tLastModified = " + LastModified.ToString() + "\n" +
							"\tResponsibleTeam = " + ResponsibleTeam.ToString() + "\n" +
							"\tResponsiblePerson = " + ResponsiblePerson.ToString() + "\n" +
							"\tScheduledTime = " + ScheduledTime.ToString() + "\n" +
							"\tNote = " + Note + "\n" +
							"\tDrawingNum = " + DrawingNum + "\n" +
							"\tCSISpecSection = " + CSISpecSection + "\n" +
							"\tTIORefNum = " + TIORefNum + "\n" +
							"\tChangeOrder = " + ChangeOrder + "\n" +
							"\tRFI = " + RFI + "\n" +
							"\n";
        }
    }
}
