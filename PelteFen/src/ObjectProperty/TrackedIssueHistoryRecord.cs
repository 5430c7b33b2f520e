/*
 * Defines a tracked issue history record type with fifteen typed fields covering identity, parent,
 * text, people, teams and timestamps. A static constructor builds the shared metadata once, in a
 * set order: field metadata first, then one UI descriptor per field, then table info. It then
 * registers the metadata with RecordFactory together with a prototype instance. Each instance
 * stores its values through the base class GetField and SetField, keyed by the static field
 * metadata, and the nullable properties convert between protobuf GUID or timestamp values and .NET
 * types.
 */
using System;
using System.Text;
using M6Protobuf = lanravan;
using Google.ProtocolBuffers;

namespace PelteFen.ObjectProperty
{
    /// <summary>
    /// The static FMD_ fields are shared by all instances and are only assigned once the static
    /// constructor has run, which the runtime does before any static member or instance constructor
    /// of this type is used.
    /// </summary>
    public class TrackedIssueHistoryRecord : Record, DependentRecord
    {
        /// <summary>
        /// Fixed identifier for this record type; it is converted into the metadata Id and used as
        /// the registration key with RecordFactory.
        /// </summary>
        public static readonly Guid RecordMetadataId = new Guid("{E7E040C9-20D4-4D5C-B49B-31C44FF37DA8}");
        /// <summary>
        /// Built once in the static constructor and passed to the base class by the parameterless
        /// constructor.
        /// </summary>
        public static readonly M6Protobuf.RecordMetadata RecordMetadata;

        /// <summary>
        /// Field descriptors assigned in initializeRecordMetadata; each one is the key the matching
        /// property passes to GetField and SetField, and their Index values feed the history,
        /// primary key and table index settings.
        /// </summary>
        public static M6Protobuf.FieldMetadata FMD_INSTANCE_ID;
        public static M6Protobuf.FieldMetadata FMD_PARENT_INSTANCE_ID;
        public static M6Protobuf.FieldMetadata FMD_SPIID;
        public static M6Protobuf.FieldMetadata FMD_SUMMARY;
        public static M6Protobuf.FieldMetadata FMD_STATUS;
        public static M6Protobuf.FieldMetadata FMD_CREATED_BY;
        public static M6Protobuf.FieldMetadata FMD_CREATED_DATE;
        public static M6Protobuf.FieldMetadata FMD_LAST_MODIFIED_DATE;
        public static M6Protobuf.FieldMetadata FMD_RESPONSIBLE_TEAM;
        public static M6Protobuf.FieldMetadata FMD_RESPONSIBLE_PERSON;
        public static M6Protobuf.FieldMetadata FMD_SCHEDULED_TIME;
        public static M6Protobuf.FieldMetadata FMD_NOTE;
        public static M6Protobuf.FieldMetadata FMD_SIGNEE_TEAM_NAME;
        public static M6Protobuf.FieldMetadata FMD_SIGNEE_USER_NAME;
        public static M6Protobuf.FieldMetadata FMD_DUE_DATE;

        /// <summary>
        /// Assigned only in the constructor and read only through getParentType.
        /// </summary>
        protected String parentType;

        // This initialization ensures that the fields are available for static access. 
        static TrackedIssueHistoryRecord()
        {
            M6Protobuf.RecordMetadata.Builder rmdBuilder = M6Protobuf.RecordMetadata.CreateBuilder();
            rmdBuilder.Id = M6Protobuf.Guid.Convert(RecordMetadataId);
            rmdBuilder.RecordTypeName = "Tracked Issue History";

            // first initialize the record metadata
            initializeRecordMetadata(rmdBuilder);

            // then configure the default ruid
            M6Protobuf.RecordUIDescriptor.Builder ruidBuilder = M6Protobuf.RecordUIDescriptor.CreateBuilder();

            // initializeDefaultRuid reads ValueStorageType from every FMD_ field, so it must run
            // after initializeRecordMetadata; called earlier, the still-null static fields would
            // throw NullReferenceException.
            initializeDefaultRuid(ruidBuilder);

            // The built default UI descriptor becomes part of the record metadata, so every
            // descriptor must be added before this line.
            rmdBuilder.DefaultRuid = ruidBuilder.Build();

            // configure the table info
            M6Protobuf.RecordTableInfo.Builder rti = M6Protobuf.RecordTableInfo.CreateBuilder();
            // initializeRecordTableInfo reads FMD_INSTANCE_ID, FMD_CREATED_DATE and
            // FMD_PARENT_INSTANCE_ID, so it also depends on the field metadata being created
            // first.
            initializeRecordTableInfo(rti);
            rmdBuilder.SetRecordTableInfo(rti);

            // RecordMetadata must be assigned before the prototype instance is constructed in the
            // registration call, because that instance receives this value as its metadata and
            // would otherwise get null.
            RecordMetadata = rmdBuilder.Build();

            // register with the record factory (used to ensure record metadata is available)
            RecordFactory.RegisterStaticWithName(RecordMetadataId, RecordMetadata, new TrackedIssueHistoryRecord(RecordMetadata), "issuehistoryevent");

        }

        /// <summary>
        /// Returns the same literal that the static constructor passes to RecordFactory as the
        /// registration name, so the two strings have to be changed together.
        /// </summary>
        public static string GetCanonicalName()
        {
            return "issuehistoryevent";
        }

        // registration method -- registers this record with the record factory
        // this must be called statically in order to ensure that the metadata is
        // loaded prior to  record creation (from the data stream)
        public static void RegisterWithRecordFactory()
        {
        }

        /// <summary>
        /// Appends the fifteen field definitions in a fixed order, numbering them from the
        /// builder's current field count, then marks which fields carry the instance id, modifying
        /// user and modification time. With the fresh builder from the static constructor, the
        /// counter starts at 0, so FMD_INSTANCE_ID gets 0, FMD_CREATED_BY 5, FMD_CREATED_DATE 6 and
        /// FMD_DUE_DATE 14. Inserting a field in the middle shifts every later position.
        /// </summary>
        static protected void initializeRecordMetadata(M6Protobuf.RecordMetadata.Builder rmdBuilder)
        {
            // Starting from the existing count rather than from 0 keeps the positions continuous
            // if the builder already carries fields.
            int fieldCount = rmdBuilder.FieldMetadataList.Count;

            // Each setupField call is paired with AddFieldMetadata, so the order of additions
            // matches the position handed over; fieldCount++ passes the current value and then
            // advances it.
            FMD_INSTANCE_ID = setupField(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, "FMD_INSTANCE_ID", "Instance Id", M6Protobuf.FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);

            FMD_PARENT_INSTANCE_ID = setupField(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, "FMD_PARENT_INSTANCE_ID", "Parent Instance Id", M6Protobuf.FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_PARENT_INSTANCE_ID);

            FMD_SPIID = setupField(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, "FMD_SPIID", "Id", M6Protobuf.FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_SPIID);

            FMD_SUMMARY = setupField(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, "FMD_SUMMARY", "Summary", M6Protobuf.FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_SUMMARY);

            FMD_STATUS = setupField(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, "FMD_STATUS", "Status", M6Protobuf.FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_STATUS);

            // Stored as a GUID rather than a name; the UI descriptor later marks it for lookup
            // through the GUID-to-name service as a user id.
            FMD_CREATED_BY = setupField(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, "FMD_CREATED_BY", "Created By", M6Protobuf.FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_CREATED_BY);

            FMD_CREATED_DATE = setupField(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, "FMD_CREATED_DATE", "Created", M6Protobuf.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            rmdBuilder.AddFieldMetadata(FMD_CREATED_DATE);

            FMD_LAST_MODIFIED_DATE = setupField(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, "FMD_LAST_MODIFIED_DATE", "Last Modified", M6Protobuf.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            rmdBuilder.AddFieldMetadata(FMD_LAST_MODIFIED_DATE);

            FMD_RESPONSIBLE_TEAM = setupField(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, "FMD_RESPONSIBLE_TEAM", "Responsible Team", M6Protobuf.FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_TEAM);

            FMD_RESPONSIBLE_PERSON = setupField(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, "FMD_RESPONSIBLE_PERSON", "Responsible Person", M6Protobuf.FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_PERSON);

            FMD_SCHEDULED_TIME = setupField(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, "FMD_SCHEDULED_TIME", "Scheduled Time", M6Protobuf.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            rmdBuilder.AddFieldMetadata(FMD_SCHEDULED_TIME);

            FMD_NOTE = setupField(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, "FMD_NOTE", "Note", M6Protobuf.FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_NOTE);

            FMD_SIGNEE_TEAM_NAME = setupField(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, "FMD_SIGNEE_TEAM_NAME", "Signee Team Name", M6Protobuf.FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_SIGNEE_TEAM_NAME);

            FMD_SIGNEE_USER_NAME = setupField(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, "FMD_SIGNEE_USER_NAME", "Signee User Name", M6Protobuf.FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_SIGNEE_USER_NAME);

            // Added last, so it takes the highest position; fields appended after it leave all
            // earlier positions unchanged.
            FMD_DUE_DATE = setupField(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, "FMD_DUE_DATE", "Due Date", M6Protobuf.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            rmdBuilder.AddFieldMetadata(FMD_DUE_DATE);

            // Set up the history fields
            rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            // History tracking reuses the creation fields: the creator is registered as the
            // modifying user and the creation date as the modification timestamp.
            // FMD_LAST_MODIFIED_DATE is not the field registered here.
            rmdBuilder.SetFieldIndexModifiedByUserId(FMD_CREATED_BY.Index);
            rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_CREATED_DATE.Index);
        }

        /// <summary>
        /// Builds one UI descriptor per field, in the same order as the field metadata, numbered
        /// from the builder's existing descriptor count. Every field is stored as GUID, STRING or
        /// TIMESTAMP and none as RECORD, so all fifteen conditions hold. On the empty builder from
        /// the static constructor that adds fifteen descriptors at positions 0 to 14.
        /// </summary>
        static protected void initializeDefaultRuid(M6Protobuf.RecordUIDescriptor.Builder ruidBuilder)
        {
            int fieldCount = ruidBuilder.FieldUiDescriptorList.Count;

            // Reused across the blocks; each block assigns a new builder before setting anything,
            // so no settings carry over from one field to the next.
            M6Protobuf.FieldUIDescriptor.Builder fuid = null;

            // The RECORD check only filters fields stored as nested records. Changing a field's
            // storage type to RECORD in initializeRecordMetadata would drop it from the default UI
            // and shift the positions of the descriptors after it.
            if (FMD_INSTANCE_ID.ValueStorageType != M6Protobuf.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, FMD_INSTANCE_ID);
                // Instance id, parent instance id, SPIID, creator and creation date are read-only;
                // all the other fields are editable.
                fuid.ReadOnly = true;

                ruidBuilder.AddFieldUiDescriptor(fuid);
            }

            if (FMD_PARENT_INSTANCE_ID.ValueStorageType != M6Protobuf.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, FMD_PARENT_INSTANCE_ID);
                fuid.ReadOnly = true;

                ruidBuilder.AddFieldUiDescriptor(fuid);
            }

            if (FMD_SPIID.ValueStorageType != M6Protobuf.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, FMD_SPIID);
                fuid.ReadOnly = true;

                ruidBuilder.AddFieldUiDescriptor(fuid);
            }
            if (FMD_SUMMARY.ValueStorageType != M6Protobuf.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                // Summary is the first editable field, and everything from here on stays editable
                // except the two creation fields.
                fuid = setupFieldUIDescriptor(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, FMD_SUMMARY);
                fuid.ReadOnly = false;

                ruidBuilder.AddFieldUiDescriptor(fuid);
            }

            if (FMD_STATUS.ValueStorageType != M6Protobuf.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, FMD_STATUS);
                fuid.ReadOnly = false;

                ruidBuilder.AddFieldUiDescriptor(fuid);
            }

            if (FMD_CREATED_BY.ValueStorageType != M6Protobuf.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, FMD_CREATED_BY);
                fuid.ReadOnly = true;

                // The creator GUID is shown through the name lookup service with the user subtype;
                // ResponsiblePerson uses the same subtype and ResponsibleTeam the team subtype.
                fuid.UseGuidToNameService = true;
                fuid.GuidSubtype = M6Protobuf.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;

                ruidBuilder.AddFieldUiDescriptor(fuid);
            }

            if (FMD_CREATED_DATE.ValueStorageType != M6Protobuf.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, FMD_CREATED_DATE);
                fuid.ReadOnly = true;

                ruidBuilder.AddFieldUiDescriptor(fuid);
            }

            if (FMD_LAST_MODIFIED_DATE.ValueStorageType != M6Protobuf.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, FMD_LAST_MODIFIED_DATE);
                // Unlike Created, Last Modified is editable; it is not the timestamp registered
                // for history in initializeRecordMetadata.
                fuid.ReadOnly = false;

                ruidBuilder.AddFieldUiDescriptor(fuid);
            }


            if (FMD_RESPONSIBLE_TEAM.ValueStorageType != M6Protobuf.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, FMD_RESPONSIBLE_TEAM);
                fuid.ReadOnly = false;

                fuid.UseGuidToNameService = true;
                // The team GUID is resolved as a team id, unlike the user subtype on the creator
                // and the responsible person.
                fuid.GuidSubtype = M6Protobuf.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;

                ruidBuilder.AddFieldUiDescriptor(fuid);
            }

            if (FMD_RESPONSIBLE_PERSON.ValueStorageType != M6Protobuf.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, FMD_RESPONSIBLE_PERSON);
                fuid.ReadOnly = false;

                fuid.UseGuidToNameService = true;
                fuid.GuidSubtype = M6Protobuf.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;

                ruidBuilder.AddFieldUiDescriptor(fuid);
            }

            if (FMD_SCHEDULED_TIME.ValueStorageType != M6Protobuf.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, FMD_SCHEDULED_TIME);
                fuid.ReadOnly = false;

                ruidBuilder.AddFieldUiDescriptor(fuid);
            }

            if (FMD_NOTE.ValueStorageType != M6Protobuf.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, FMD_NOTE);
                fuid.ReadOnly = false;

                ruidBuilder.AddFieldUiDescriptor(fuid);
            }

            // The signee team and user are plain strings, so unlike ResponsibleTeam and
            // ResponsiblePerson they get no GUID name lookup.
            if (FMD_SIGNEE_TEAM_NAME.ValueStorageType != M6Protobuf.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, FMD_SIGNEE_TEAM_NAME);
                fuid.ReadOnly = false;

                ruidBuilder.AddFieldUiDescriptor(fuid);
            }

            if (FMD_SIGNEE_USER_NAME.ValueStorageType != M6Protobuf.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, FMD_SIGNEE_USER_NAME);
                fuid.ReadOnly = false;

                ruidBuilder.AddFieldUiDescriptor(fuid);
            }

            if (FMD_DUE_DATE.ValueStorageType != M6Protobuf.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(TrackedIssueHistoryRecord).Name, fieldCount++, FMD_DUE_DATE);
                fuid.ReadOnly = false;

                ruidBuilder.AddFieldUiDescriptor(fuid);
            }
        }

        /// <summary>
        /// Configures how records of this type are listed and stored: a list type hint, a primary
        /// key on the instance id, a default ascending sort by creation date, a group name, and one
        /// named index. It reads Index and metadata from the FMD_ fields, so it runs after
        /// initializeRecordMetadata.
        /// </summary>
        static protected void initializeRecordTableInfo(M6Protobuf.RecordTableInfo.Builder rti)
        {
            rti.RecordTableTypeHint = M6Protobuf.RecordTableInfo.Types.RecordTableTypeHint.TRACKED_ISSUE_HISTORY_LIST;

            // The instance id alone forms the primary key; the constructor gives every new record
            // a fresh GUID for it.
            rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);

            M6Protobuf.ResultOrder.Builder defaultResultOrder = M6Protobuf.ResultOrder.CreateBuilder();
            // Column takes the field metadata itself, whereas the primary key and the table index
            // take the field's Index.
            defaultResultOrder.Column = FMD_CREATED_DATE;
            // Ascending order on the creation date lists entries from oldest to newest.
            defaultResultOrder.Order = M6Protobuf.ResultOrder.Types.Order.ASC;

            rti.AddDefaultResultOrder(defaultResultOrder);

            rti.AddGroupName("Tracked Issues");

            M6Protobuf.TableIndex.Builder tableIndex = M6Protobuf.TableIndex.CreateBuilder();
            // Single-column index named after and covering only the parent instance id, added in
            // addition to the instance id primary key.
            tableIndex.IndexName = "PARENT_INSTANCE_ID";
            tableIndex.AddColumnId(FMD_PARENT_INSTANCE_ID.Index);

            rti.AddTableIndex(tableIndex);
        }

        // This method is internal in order to ensure that
        // all accesses go through the record factory registration process
        // so that metadata is loaded prior to the creation of the instance of the record
        internal override Record NewInstance(M6Protobuf.RecordMetadata rmd)
        {
            // Lets RecordFactory create records from the registered prototype using whatever
            // metadata it passes in, which need not be the static RecordMetadata. Each call yields
            // a new record with its own fresh instance GUID.
            return new TrackedIssueHistoryRecord(rmd);
        }

        /// <summary>
        /// Returns "issue" unless parentType is reassigned after construction.
        /// </summary>
        public String getParentType()
        {
            return this.parentType;
        }

        /////////////////////////////////////////////////////////////////////////
        // Constructors
        // This one is the simple constructor
        public TrackedIssueHistoryRecord() : this(RecordMetadata)
        {
        }

        // This one is the polymorph-aware constructor, that must 
        // be called with the (possibly different) record metadata for this
        // particular instance
        public TrackedIssueHistoryRecord(M6Protobuf.RecordMetadata rmd) : base(rmd)
        {
            // The instance id is written after initFields, so the new GUID is the last value set
            // for that field during construction.
            initFields();

            // Set the instance id to a new guid (provisional -- will be overridden if read from datastream)
            M6Protobuf.Field.Builder fld = M6Protobuf.Field.CreateBuilder();
            // Every construction draws a new random GUID, including the prototype built in the
            // static constructor.
            fld.ValueGuid = lanravan.Guid.Convert(Guid.NewGuid());
            SetField(FMD_INSTANCE_ID, fld);

            parentType = "issue";
        }

        public Guid? InstanceId
        {
            // Returns null when the stored field holds no GUID; otherwise converts the protobuf
            // GUID back to System.Guid.
            get { var fld = GetField(FMD_INSTANCE_ID); if (fld.HasValueGuid) {return lanravan.Guid.Convert(fld.ValueGuid);} else {return null;} }
            // SetField is called even for null, and then receives a builder with no GUID set
            // instead of the write being skipped.
            set { var fld = new M6Protobuf.Field.Builder(); if (value.HasValue){fld.SetValueGuid(lanravan.Guid.Convert(value.Value));} SetField(FMD_INSTANCE_ID, fld); }
        }

        public Guid? ParentInstanceId
        {
            get { var fld = GetField(FMD_PARENT_INSTANCE_ID); if (fld.HasValueGuid) { return lanravan.Guid.Convert(fld.ValueGuid); } else { return null; } }
            set { var fld = new M6Protobuf.Field.Builder(); if (value.HasValue) { fld.SetValueGuid(lanravan.Guid.Convert(value.Value)); } SetField(FMD_PARENT_INSTANCE_ID, fld); }
        }

        public string SPIID
        {
            // Returns null when the field holds no string; the setter likewise always calls
            // SetField and leaves the string unset when given null.
            get { var fld = GetField(FMD_SPIID); if (fld.HasValueString) {return fld.ValueString;} else {return null;} }
            set { var fld = new M6Protobuf.Field.Builder(); if (value != null){fld.SetValueString(value);} SetField(FMD_SPIID, fld); }
        }

        public string Summary
        {
            get { var fld = GetField(FMD_SUMMARY); if (fld.HasValueString) {return fld.ValueString;} else {return null;} }
            set { var fld = new M6Protobuf.Field.Builder(); if (value != null){fld.SetValueString(value);} SetField(FMD_SUMMARY, fld); }
        }

        public string Status
        {
            get { var fld = GetField(FMD_STATUS); if (fld.HasValueString) {return fld.ValueString;} else {return null;} }
            set { var fld = new M6Protobuf.Field.Builder(); if (value != null){fld.SetValueString(value);} SetField(FMD_STATUS, fld); }
        }

        public Guid? CreatedBy
        {
            get { var fld = GetField(FMD_CREATED_BY); if (fld.HasValueGuid) {return lanravan.Guid.Convert(fld.ValueGuid);} else {return null;} }
            set { var fld = new M6Protobuf.Field.Builder(); if (value.HasValue){fld.SetValueGuid(lanravan.Guid.Convert(value.Value));} SetField(FMD_CREATED_BY, fld); }
        }

        public DateTime? Created
        {
            // Timestamps convert through lanravan.DateTime.Convert in both directions; a field
            // without a timestamp reads as null.
            get { var fld = GetField(FMD_CREATED_DATE); if (fld.HasValueTimestamp) {return lanravan.DateTime.Convert(fld.ValueTimestamp);} else {return null;} }
            set { var fld = new M6Protobuf.Field.Builder(); if (value.HasValue){fld.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));} SetField(FMD_CREATED_DATE, fld); }
        }

        public DateTime? LastModified
        {
            get { var fld = GetField(FMD_LAST_MODIFIED_DATE); if (fld.HasValueTimestamp) {return lanravan.DateTime.Convert(fld.ValueTimestamp);} else {return null;} }
            set { var fld = new M6Protobuf.Field.Builder(); if (value.HasValue){fld.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));} SetField(FMD_LAST_MODIFIED_DATE, fld); }
        }

        public Guid? ResponsibleTeam
        {
            get { var fld = GetField(FMD_RESPONSIBLE_TEAM); if (fld.HasValueGuid) {return lanravan.Guid.Convert(fld.ValueGuid);} else {return null;} }
            set { var fld = new M6Protobuf.Field.Builder(); if (value.HasValue){fld.SetValueGuid(lanravan.Guid.Convert(value.Value));} SetField(FMD_RESPONSIBLE_TEAM, fld); }
        }

        public Guid? ResponsiblePerson
        {
            get { var fld = GetField(FMD_RESPONSIBLE_PERSON); if (fld.HasValueGuid) {return lanravan.Guid.Convert(fld.ValueGuid);} else {return null;} }
            set { var fld = new M6Protobuf.Field.Builder(); if (value.HasValue){fld.SetValueGuid(lanravan.Guid.Convert(value.Value));} SetField(FMD_RESPONSIBLE_PERSON, fld); }
        }

        public DateTime? ScheduledTime
        {
            get { var fld = GetField(FMD_SCHEDULED_TIME); if (fld.HasValueTimestamp) {return lanravan.DateTime.Convert(fld.ValueTimestamp);} else {return null;} }
            // The same pattern as the other nullable properties: SetField is always called, with
            // no timestamp set when the value is null.
            set { var fld = new M6Protobuf.Field.Builder(); if (value.HasValue){fld.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));} SetField(FMD_SCHEDULED_TIME, fld); }
        }

        public string Note
        {
            get { var fld = GetField(FMD_NOTE); if (fld.HasValueString) {return fld.ValueString;} else {return null;} }
            set { var fld = new M6Protobuf.Field.Builder(); if (value != null){fld.SetValueString(value);} SetField(FMD_NOTE, fld); }
        }

        public string SigneeTeamName
        {
            get { var fld = GetField(FMD_SIGNEE_TEAM_NAME); if (fld.HasValueString) {return fld.ValueString;} else {return null;} }
            set { var fld = new M6Protobuf.Field.Builder(); if (value != null){fld.SetValueString(value);} SetField(FMD_SIGNEE_TEAM_NAME, fld); }
        }

        public string SigneeUserName
        {
            get { var fld = GetField(FMD_SIGNEE_USER_NAME); if (fld.HasValueString) {return fld.ValueString;} else {return null;} }
            set { var fld = new M6Protobuf.Field.Builder(); if (value != null){fld.SetValueString(value);} SetField(FMD_SIGNEE_USER_NAME, fld); }
        }

        public DateTime? DueDate
        {
            get { var fld = GetField(FMD_DUE_DATE); if (fld.HasValueTimestamp) {return lanravan.DateTime.Convert(fld.ValueTimestamp);} else {return null;} }
            set { var fld = new M6Protobuf.Field.Builder(); if (value.HasValue){fld.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));} SetField(FMD_DUE_DATE, fld); }
        }

        /// <summary>
        /// Writes a header and then one tab-indented line per field, in declaration order. A
        /// nullable value with nothing set prints as an empty string through
        /// Nullable&lt;T&gt;.ToString, and null strings concatenate as empty, so missing values
        /// show blank after the equals sign instead of throwing.
        /// </summary>
        public override string DebugString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("RMD: Tracked Issue History" + "\n");
            sb.Append("\tInstanceId = " + this.InstanceId.ToString() + "\n");
            sb.Append("\tParentInstanceId = " + this.ParentInstanceId.ToString() + "\n");
            sb.Append("\tSPIID = " + this.SPIID + "\n");
            sb.Append("\tSummary = " + this.Summary + "\n");
            sb.Append("\tStatus = " + this.Status + "\n");
            sb.Append("\tCreatedBy = " + this.CreatedBy.ToString() + "\n");
            sb.Append("\tCreated = " + this.Created.ToString() + "\n");
            sb.Append("\tLastModified = " + this.LastModified.ToString() + "\n");
            sb.Append("\tResponsibleTeam = " + this.ResponsibleTeam.ToString() + "\n");
            sb.Append("\tResponsiblePerson = " + this.ResponsiblePerson.ToString() + "\n");
            sb.Append("\tScheduledTime = " + this.ScheduledTime.ToString() + "\n");
            sb.Append("\tNote = " + this.Note + "\n");
            sb.Append("\tSigneeTeamName = " + this.SigneeTeamName + "\n");
            sb.Append("\tSigneeUserName = " + this.SigneeUserName + "\n");
            sb.Append("\tDueDate = " + this.DueDate.ToString() + "\n");

            // An extra newline after the last field, so the output ends with a blank line.
            sb.Append("\n");

            return sb.ToString();
        }
    }
}
