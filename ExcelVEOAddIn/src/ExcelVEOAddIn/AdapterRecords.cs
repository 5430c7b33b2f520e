/*
 * Defines two record types, a connection and a daily inspection report, for the PelteFen record
 * framework. Each static constructor builds the type's RecordMetadata once: field definitions in a
 * fixed positional order, a default UI descriptor per field, and table info with a primary key, a
 * default sort and a group name. It then stores a prototype instance in recordFactoryRepository
 * under the type's metadata GUID. Create later rebuilds a typed record from a lanravan.Record by
 * copying fields by position, so the order of the setupField calls is part of the data contract.
 */
using System;
using System.Text;

using lanravan;
using PelteFen;

namespace ExcelVEOAddIn
{
    /// <summary>
    /// Record type for a connection between two ids, each paired with a point-of-contact id, plus
    /// team, instance, author and timestamp fields; all its metadata is static and shared by every
    /// instance.
    /// </summary>
    public class ConnectionRecord : PelteFen.Record
    {
        /// <summary>
        /// Fixed type GUID that identifies this record type; it becomes the metadata Id, the key in
        /// recordFactoryRepository and the value Create checks incoming TypeId against.
        /// </summary>
        public static readonly System.Guid RecordMetadataId = new System.Guid("{69B1808A-AAB4-4033-8358-4320BDF456B0}");
        public static readonly RecordMetadata RecordMetadata;
        /// <summary>
        /// Field display settings built once in the static constructor and returned by
        /// GetDefaultRUID and also attached to the metadata as DefaultRuid.
        /// </summary>
        private static readonly RecordUIDescriptor DefaultRUID;

        /// <summary>
        /// Field definitions shared by all instances; the constructor, Create's callers and the
        /// table info refer to fields through these objects and their Index values.
        /// </summary>
        public static FieldMetadata FMD_CONNECTION_NAME, FMD_CONNECTION_TYPE, FMD_CONNECTION_SUBTYPE,
            FMD_FROM_ID, FMD_FROM_POC_ID, FMD_TO_ID, FMD_TO_POC_ID, FMD_RESPONSIBLE_TEAM, 
            FMD_INSTANCE_ID, FMD_CREATED_BY, FMD_LAST_MODIFIED_DATE;

        /// <summary>
        /// Builds the whole metadata in one pass: fields, special-field indexes, UI descriptors,
        /// table info, then the final Build and the prototype registration, which must come last
        /// because the instance constructor reads FMD_INSTANCE_ID.
        /// </summary>
        static ConnectionRecord()
        {
            // Running position handed to setupField, so declaration order fixes the counter
            // values: Connection Name gets 0, Connection Type 1 and so on up to Last Modified at
            // 10. Inserting or moving a field shifts every later position, and Create copies
            // stored fields by position.
            int cnt = 0;
            RecordMetadata.Builder bldr = RecordMetadata.CreateBuilder();
            bldr.Id = lanravan.Guid.Convert(RecordMetadataId);
            bldr.RecordTypeName = "Connection Record";

            // The seven descriptive fields, names and the from/to ids with their contact ids, are
            // all stored as strings.
            FMD_CONNECTION_NAME = setupField(RecordMetadataId, cnt++, "FMD_CONNECTION_NAME", "Connection Name",
                FieldMetadata.Types.FieldValueStorageType.STRING);
            bldr.AddFieldMetadata(FMD_CONNECTION_NAME);
            FMD_CONNECTION_TYPE = setupField(RecordMetadataId, cnt++, "FMD_CONNECTION_TYPE", "Connection Type",
                FieldMetadata.Types.FieldValueStorageType.STRING);
            bldr.AddFieldMetadata(FMD_CONNECTION_TYPE);
            FMD_CONNECTION_SUBTYPE = setupField(RecordMetadataId, cnt++, "FMD_CONNECTION_SUBTYPE", "Connection SubType",
                FieldMetadata.Types.FieldValueStorageType.STRING);
            bldr.AddFieldMetadata(FMD_CONNECTION_SUBTYPE);

            FMD_FROM_ID = setupField(RecordMetadataId, cnt++, "FMD_FROM_ID", "From Id",
                FieldMetadata.Types.FieldValueStorageType.STRING);
            bldr.AddFieldMetadata(FMD_FROM_ID);
            FMD_FROM_POC_ID = setupField(RecordMetadataId, cnt++, "FMD_FROM_POC_ID", "From Poc Id",
                FieldMetadata.Types.FieldValueStorageType.STRING);
            bldr.AddFieldMetadata(FMD_FROM_POC_ID);
            FMD_TO_ID = setupField(RecordMetadataId, cnt++, "FMD_TO_ID", "To Id",
                FieldMetadata.Types.FieldValueStorageType.STRING);
            bldr.AddFieldMetadata(FMD_TO_ID);
            FMD_TO_POC_ID = setupField(RecordMetadataId, cnt++, "FMD_TO_POC_ID", "To Poc Id",
                FieldMetadata.Types.FieldValueStorageType.STRING);
            bldr.AddFieldMetadata(FMD_TO_POC_ID);

            // Team, instance and author are GUID-valued and the modified time is a DATETIME; the
            // instance id lands at counter value 8 among these.
            FMD_RESPONSIBLE_TEAM = setupField(RecordMetadataId, cnt++, "FMD_RESPONSIBLE_TEAM", "Responsible Team",
                FieldMetadata.Types.FieldValueStorageType.GUID);
            bldr.AddFieldMetadata(FMD_RESPONSIBLE_TEAM);
            FMD_INSTANCE_ID = setupField(RecordMetadataId, cnt++, "FMD_INSTANCE_ID", "Instance Id",
                FieldMetadata.Types.FieldValueStorageType.GUID);
            bldr.AddFieldMetadata(FMD_INSTANCE_ID);
            FMD_CREATED_BY = setupField(RecordMetadataId, cnt++, "FMD_CREATED_BY", "Created By",
                FieldMetadata.Types.FieldValueStorageType.GUID);
            bldr.AddFieldMetadata(FMD_CREATED_BY);
            FMD_LAST_MODIFIED_DATE = setupField(RecordMetadataId, cnt++, "FMD_LAST_MODIFIED_DATE", "Last Modified",
                FieldMetadata.Types.FieldValueStorageType.DATETIME);
            bldr.AddFieldMetadata(FMD_LAST_MODIFIED_DATE);

            // Tells the framework which positions hold the instance id, the modifying user and the
            // modification time; for this type the Created By field fills the modifying-user role.
            bldr.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            bldr.SetFieldIndexModifiedByUserId(FMD_CREATED_BY.Index);
            bldr.SetFieldIndexModifiedTimestamp(FMD_LAST_MODIFIED_DATE.Index);

            // Builds one UI descriptor per field. descriptorCount numbers them independently of
            // the field counter, so a skipped field would not leave a gap in descriptor positions.
            RecordUIDescriptor.Builder ruidBldr = RecordUIDescriptor.CreateBuilder();
            int descriptorCount = 0;
            FieldUIDescriptor.Builder fuidBldr = null;
            // Fields with BINARY storage get no descriptor. None of the types passed to setupField
            // above is BINARY, so as declared all eleven fields are described, numbered 0 through
            // 10.
            if (FMD_CONNECTION_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY ) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_CONNECTION_NAME);
                fuidBldr.ReadOnly = false;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }
            if (FMD_CONNECTION_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_CONNECTION_TYPE);
                fuidBldr.ReadOnly = false;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }
            if (FMD_CONNECTION_SUBTYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_CONNECTION_SUBTYPE);
                fuidBldr.ReadOnly = false;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }

           if (FMD_FROM_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_FROM_ID);
                fuidBldr.ReadOnly = false;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }
            if (FMD_FROM_POC_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_FROM_POC_ID);
                fuidBldr.ReadOnly = false;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }
            if (FMD_TO_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_TO_ID);
                fuidBldr.ReadOnly = false;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }
            if (FMD_TO_POC_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_TO_POC_ID);
                fuidBldr.ReadOnly = false;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }

            // The team GUID is shown read-only and resolved to a display name through the
            // GUID-to-name service as a TEAM, rather than shown as a raw GUID.
            if (FMD_RESPONSIBLE_TEAM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_RESPONSIBLE_TEAM);
                fuidBldr.ReadOnly = true;
                fuidBldr.UseGuidToNameService = true;
                fuidBldr.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.TEAM;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }
            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_INSTANCE_ID);
                fuidBldr.ReadOnly = true;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }
            // The author GUID is resolved to a user name in the same way, with the USER subtype;
            // it stays read-only like the instance id above.
            if (FMD_CREATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_CREATED_BY);
                fuidBldr.ReadOnly = true;
                fuidBldr.UseGuidToNameService = true;
                fuidBldr.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.USER;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }
            // Unlike the other three GUID/DATETIME fields, Last Modified is left editable in this
            // type's UI descriptor.
            if (FMD_LAST_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_LAST_MODIFIED_DATE);
                fuidBldr.ReadOnly = false;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }

            // The finished descriptor is kept in the static field and also placed on the metadata
            // so both lookups return the same object.
            DefaultRUID = ruidBldr.Build();
            bldr.DefaultRuid = DefaultRUID;

            RecordTableInfo.Builder rtiBldr = RecordTableInfo.CreateBuilder();
            // Starts the table info from whatever the metadata builder already carries, then adds
            // the hints and keys below on top of it.
            if (bldr.HasRecordTableInfo) rtiBldr.MergeFrom(bldr.RecordTableInfo);

                // Marks the table as an asset table and makes the generated instance GUID its sole
                // primary key, which is why each constructor assigns a new GUID.
                rtiBldr.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.ASSET;
                rtiBldr.AddPrimaryKey(FMD_INSTANCE_ID.Index);

            // Default sort entries are added in this sequence, each ascending: From Id, then
            // Connection Type, then To Id. A fresh ResultOrder builder is created for each entry
            // instead of reusing the previous one.
            ResultOrder.Builder rob = ResultOrder.CreateBuilder();
            rob.Column = FMD_FROM_ID;
            rob.Order = ResultOrder.Types.Order.ASCENDING;
            rtiBldr.AddDefaultResultOrder(rob);
            rob = ResultOrder.CreateBuilder();
            rob.Column = FMD_CONNECTION_TYPE;
            rob.Order = ResultOrder.Types.Order.ASCENDING;
            rtiBldr.AddDefaultResultOrder(rob);
            rob = ResultOrder.CreateBuilder();
            rob.Column = FMD_TO_ID;
            rob.Order = ResultOrder.Types.Order.ASCENDING;
            rtiBldr.AddDefaultResultOrder(rob);
            // Puts this table under the "Assets" group name.
            rtiBldr.AddGroupName("Assets");

            bldr.SetRecordTableInfo(rtiBldr);

            // From here RecordMetadata is immutable; anything added to bldr after Build would not
            // reach it.
            RecordMetadata = bldr.Build();

            // Registers a prototype under the type GUID. Its constructor runs here, after every
            // FMD_ field is assigned, so the instance-id field it sets already exists.
            recordFactoryRepository[RecordMetadataId] = new ConnectionRecord();
        }
        /// <summary>
        /// Empty on purpose: calling any static member runs the static constructor first, and that
        /// constructor performs the registration, so one call is enough to make the type known to
        /// the factory repository.
        /// </summary>
        public static void RegisterWithRecordFactory() { }

        /// <summary>
        /// initFields runs before the instance id is set. Each new record then receives a freshly
        /// generated GUID in FMD_INSTANCE_ID, the table's primary key.
        /// </summary>
        public ConnectionRecord():base()
        {
            initFields();

            Field.Builder fld = Field.CreateBuilder();
            fld.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            this.SetField(FMD_INSTANCE_ID, fld);
        }

        public override System.Guid GetRecordMetadataId() { return RecordMetadataId; }
        public override RecordMetadata GetRecordMetadata() { return RecordMetadata; }
        public override RecordUIDescriptor GetDefaultRUID() { return DefaultRUID; }

        /// <summary>
        /// Rebuilds a ConnectionRecord from a stored record and returns null when the stored TypeId
        /// converts to a different GUID than RecordMetadataId. The new record is constructed before
        /// that check, so it already holds a generated instance id when the copy begins.
        /// </summary>
        public override PelteFen.Record Create(lanravan.Record r)
        {
            ConnectionRecord crec = new ConnectionRecord();
            if (lanravan.Guid.Convert(r.TypeId) != RecordMetadataId) return null;
            // Copies every stored field into the same position. If the source has a value at the
            // instance-id position (8), it replaces the GUID generated by the constructor, so a
            // rebuilt record keeps its stored identity.
            for (int i = 0; i < r.FieldCount; i++)
            {
                Field fld = r.GetField(i);
                crec.setField(i, Field.CreateBuilder(fld));
            }
            return crec;
        }
    }
    /// <summary>
    /// Record type for a daily inspection report with audit fields first, then location, permit
    /// number, time in/out, weather and a free-text log; it mirrors ConnectionRecord's static
    /// setup.
    /// </summary>
    public class DailyInspectionReportRecord : PelteFen.Record
    {
        public static readonly System.Guid RecordMetadataId = new System.Guid("{AB5C574C-5688-45D4-899D-FD031C513B6E}");
        public static readonly RecordMetadata RecordMetadata;
        private static readonly RecordUIDescriptor DefaultRUID;

        /// <summary>
        /// Field definitions for this type, separate from ConnectionRecord's fields of the same
        /// names; positions come from this type's own counter.
        /// </summary>
        public static FieldMetadata FMD_INSTANCE_ID, FMD_CREATED_DATE, FMD_CREATED_BY,
            FMD_LAST_MODIFIED_DATE, FMD_LAST_MODIFIED_BY, FMD_LOCATION, FMD_PERMIT_NUM,
            FMD_TIME_IN, FMD_TIME_OUT, FMD_WEATHER, FMD_LOG_TEXT;

        static DailyInspectionReportRecord()
        {
            int cnt = 0;
            RecordMetadata.Builder bldr = RecordMetadata.CreateBuilder();
            bldr.Id = lanravan.Guid.Convert(RecordMetadataId);
            bldr.RecordTypeName = "Daily Inspection Report";

            // Here the instance id is declared first and takes counter value 0, followed by
            // created date 1, created by 2, last modified date 3 and last modified by 4; the user
            // fields run from Location at 5 to Log at 10.
            FMD_INSTANCE_ID = setupField(RecordMetadataId, cnt++, "FMD_INSTANCE_ID", "Instance Id",
                FieldMetadata.Types.FieldValueStorageType.GUID);
            bldr.AddFieldMetadata(FMD_INSTANCE_ID);
            FMD_CREATED_DATE = setupField(RecordMetadataId, cnt++, "FMD_CREATED_DATE", "Created",
                FieldMetadata.Types.FieldValueStorageType.DATETIME);
            bldr.AddFieldMetadata(FMD_CREATED_DATE);
            FMD_CREATED_BY = setupField(RecordMetadataId, cnt++, "FMD_CREATED_BY", "Created By",
                FieldMetadata.Types.FieldValueStorageType.GUID);
            bldr.AddFieldMetadata(FMD_CREATED_BY);
            FMD_LAST_MODIFIED_DATE = setupField(RecordMetadataId, cnt++, "FMD_LAST_MODIFIED_DATE", "Last Modified",
                FieldMetadata.Types.FieldValueStorageType.DATETIME);
            bldr.AddFieldMetadata(FMD_LAST_MODIFIED_DATE);
            FMD_LAST_MODIFIED_BY = setupField(RecordMetadataId, cnt++, "FMD_LAST_MODIFIED_BY", "Last Modified By",
                FieldMetadata.Types.FieldValueStorageType.GUID);
            bldr.AddFieldMetadata(FMD_LAST_MODIFIED_BY);

            FMD_LOCATION = setupField(RecordMetadataId, cnt++, "FMD_LOCATION", "Location",
                FieldMetadata.Types.FieldValueStorageType.STRING);
            bldr.AddFieldMetadata(FMD_LOCATION);
            FMD_PERMIT_NUM = setupField(RecordMetadataId, cnt++, "FMD_PERMIT_NUM", "Permit #",
                FieldMetadata.Types.FieldValueStorageType.STRING);
            bldr.AddFieldMetadata(FMD_PERMIT_NUM);
            FMD_TIME_IN = setupField(RecordMetadataId, cnt++, "FMD_TIME_IN", "Time In",
                FieldMetadata.Types.FieldValueStorageType.DATETIME);
            bldr.AddFieldMetadata(FMD_TIME_IN);
            FMD_TIME_OUT = setupField(RecordMetadataId, cnt++, "FMD_TIME_OUT", "Time Out",
                FieldMetadata.Types.FieldValueStorageType.DATETIME);
            bldr.AddFieldMetadata(FMD_TIME_OUT);
            FMD_WEATHER = setupField(RecordMetadataId, cnt++, "FMD_WEATHER", "Weather",
                FieldMetadata.Types.FieldValueStorageType.STRING);
            bldr.AddFieldMetadata(FMD_WEATHER);
            FMD_LOG_TEXT = setupField(RecordMetadataId, cnt++, "FMD_LOG_TEXT", "Log",
                FieldMetadata.Types.FieldValueStorageType.STRING);
            bldr.AddFieldMetadata(FMD_LOG_TEXT);
            
            // Unlike ConnectionRecord, the modifying user is the dedicated Last Modified By field,
            // at counter value 4.
            bldr.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            bldr.SetFieldIndexModifiedByUserId(FMD_LAST_MODIFIED_BY.Index);
            bldr.SetFieldIndexModifiedTimestamp(FMD_LAST_MODIFIED_DATE.Index);

            RecordUIDescriptor.Builder ruidBldr = RecordUIDescriptor.CreateBuilder();
            int descriptorCount = 0;
            FieldUIDescriptor.Builder fuidBldr = null;
            // The five audit fields are all read-only in the UI, and both user GUIDs are shown as
            // names through the GUID-to-name service with the USER subtype.
            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_INSTANCE_ID);
                fuidBldr.ReadOnly = true;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }
            if (FMD_CREATED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_CREATED_DATE);
                fuidBldr.ReadOnly = true;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }
            if (FMD_CREATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_CREATED_BY);
                fuidBldr.ReadOnly = true;
                fuidBldr.UseGuidToNameService = true;
                fuidBldr.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.USER;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }
            if (FMD_LAST_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_LAST_MODIFIED_DATE);
                fuidBldr.ReadOnly = true;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }
            if (FMD_LAST_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_LAST_MODIFIED_BY);
                fuidBldr.ReadOnly = true;
                fuidBldr.UseGuidToNameService = true;
                fuidBldr.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.USER;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }
            // The six report fields, Location through Log, are editable; with no BINARY types
            // declared, descriptors run 0 through 10 in field order.
            if (FMD_LOCATION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_LOCATION);
                fuidBldr.ReadOnly = false;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }
            if (FMD_PERMIT_NUM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_PERMIT_NUM);
                fuidBldr.ReadOnly = false;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }
            if (FMD_TIME_IN.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_TIME_IN);
                fuidBldr.ReadOnly = false;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }
            if (FMD_TIME_OUT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_TIME_OUT);
                fuidBldr.ReadOnly = false;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }
            if (FMD_WEATHER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_WEATHER);
                fuidBldr.ReadOnly = false;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }
            if (FMD_LOG_TEXT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BINARY) {
                fuidBldr = setupFieldUIDescriptor(RecordMetadataId, descriptorCount++, FMD_LOG_TEXT);
                fuidBldr.ReadOnly = false;
                ruidBldr.AddFieldUiDescriptor(fuidBldr);
            }

            DefaultRUID = ruidBldr.Build();
            bldr.DefaultRuid = DefaultRUID;

            RecordTableInfo.Builder rtiBldr = RecordTableInfo.CreateBuilder();
            if (bldr.HasRecordTableInfo) rtiBldr.MergeFrom(bldr.RecordTableInfo);

            // Marks the table as an issue table, keyed only by the generated instance GUID, and
            // places it under the "Issues" group name below.
            rtiBldr.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.ISSUE;
                rtiBldr.AddPrimaryKey(FMD_INSTANCE_ID.Index);

            // A single default sort on Time In, descending, so the most recent entries come first;
            // reports without a Time In value depend on how the framework orders them.
            ResultOrder.Builder rob = ResultOrder.CreateBuilder();
            rob.Column = FMD_TIME_IN;
            rob.Order = ResultOrder.Types.Order.DESCENDING;
            rtiBldr.AddDefaultResultOrder(rob);

            rtiBldr.AddGroupName("Issues");

            bldr.SetRecordTableInfo(rtiBldr);

            RecordMetadata = bldr.Build();

            // Registration comes last so the prototype's constructor can use FMD_INSTANCE_ID,
            // which is already assigned at this point.
            recordFactoryRepository[RecordMetadataId] = new DailyInspectionReportRecord();
        }
        /// <summary>
        /// Empty; like ConnectionRecord's version, calling it only ensures the static constructor
        /// has run and the prototype is registered.
        /// </summary>
        public static void RegisterWithRecordFactory() { }

        /// <summary>
        /// Gives each new report its own generated instance GUID after initFields, matching the
        /// primary key set in the table info.
        /// </summary>
        public DailyInspectionReportRecord(): base()
        {
            initFields();

            Field.Builder fld = Field.CreateBuilder();
            fld.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            this.SetField(FMD_INSTANCE_ID, fld);
        }

        public override System.Guid GetRecordMetadataId() { return RecordMetadataId; }
        public override RecordMetadata GetRecordMetadata() { return RecordMetadata; }
        public override RecordUIDescriptor GetDefaultRUID() { return DefaultRUID; }

        /// <summary>
        /// Returns null for a stored record whose type GUID differs from this report type;
        /// otherwise it yields a report holding the stored field values.
        /// </summary>
        public override PelteFen.Record Create(lanravan.Record r)
        {
            DailyInspectionReportRecord gvr = new DailyInspectionReportRecord();
            if (lanravan.Guid.Convert(r.TypeId) != RecordMetadataId) return null;
            // Positional copy across all FieldCount fields; a stored value at position 0
            // overwrites the GUID generated by the constructor, so the report keeps its stored
            // instance id.
            for (int i = 0; i < r.FieldCount; i++)
            {
                Field fld = r.GetField(i);
                gvr.setField(i, Field.CreateBuilder(fld));
            }
            return gvr;
        }
    }
}
