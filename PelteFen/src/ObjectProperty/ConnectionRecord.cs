/*
 * Defines a connection record type with eleven typed fields: seven strings, three GUIDs and one
 * timestamp. The static constructor builds the shared RecordMetadata, its default UI descriptor
 * and its table info, then registers them with RecordFactory along with a prototype instance. The
 * order is fixed: initializeRecordMetadata must assign the FMD_* fields before
 * initializeDefaultRuid and initializeRecordTableInfo read them. Each property reads or writes one
 * field through GetField or SetField, keyed by its FMD_* metadata, and maps an absent value to
 * null.
 */
using System;
using lanravan;

namespace PelteFen.ObjectProperty
{
    public class ConnectionRecord : Record
    {
        /// <summary>
        /// Fixed identifier of this record type, assigned in the static constructor and passed to
        /// RecordFactory.RegisterStatic together with the built metadata.
        /// </summary>
        public static readonly System.Guid RecordMetadataId;
        /// <summary>
        /// Metadata shared by every instance and used by the parameterless constructor. It is
        /// assigned only after all field, UI and table setup has run in the static constructor.
        /// </summary>
        public static readonly RecordMetadata RecordMetadata;

        /// <summary>
        /// Per-field metadata handles, filled in by initializeRecordMetadata. The properties, the
        /// UI descriptor and the table info all look fields up through these, so they stay null
        /// until the static constructor has run.
        /// </summary>
        public static FieldMetadata FMD_CONNECTION_NAME;
        public static FieldMetadata FMD_CONNECTION_TYPE;
        public static FieldMetadata FMD_CONNECTION_SUBTYPE;
        public static FieldMetadata FMD_FROM_ID;
        public static FieldMetadata FMD_FROM_POC_ID;
        public static FieldMetadata FMD_TO_ID;
        public static FieldMetadata FMD_TO_POC_ID;
        public static FieldMetadata FMD_RESPONSIBLE_TEAM;
        public static FieldMetadata FMD_INSTANCE_ID;
        public static FieldMetadata FMD_CREATED_BY;
        public static FieldMetadata FMD_LAST_MODIFIED_DATE;

        public static void RegisterWithRecordFactory()
        {
        }

        public String ConnectionName {
            get {
                string result;
                // GetField returns a builder. HasValueString separates a stored string from an
                // unset field, and the unset case becomes null.
                Field.Builder fld = GetField(FMD_CONNECTION_NAME);
                if (fld.HasValueString) {
                    result = fld.ValueString;
                }
                else {
                    result = null;
                }
                return result;
            }
            set {
                // A fresh builder is written even for null. A null value is not skipped: SetField
                // still receives a builder, just one with no string set.
                Field.Builder fld = new Field.Builder();
                if (value != null) {
                    fld.SetValueString(value);
                }
                SetField(FMD_CONNECTION_NAME, fld);
            }
        }

        public String ConnectionType {
            get {
                string result;
                Field.Builder fld = GetField(FMD_CONNECTION_TYPE);
                if (fld.HasValueString) {
                    result = fld.ValueString;
                }
                else {
                    result = null;
                }
                return result;
            }
            set {
                Field.Builder fld = new Field.Builder();
                if (value != null) {
                    fld.SetValueString(value);
                }
                SetField(FMD_CONNECTION_TYPE, fld);
            }
        }

        public String ConnectionSubType {
            get {
                string result;
                Field.Builder fld = GetField(FMD_CONNECTION_SUBTYPE);
                if (fld.HasValueString) {
                    result = fld.ValueString;
                }
                else {
                    result = null;
                }
                return result;
            }
            set {
                Field.Builder fld = new Field.Builder();
                if (value != null) {
                    fld.SetValueString(value);
                }
                SetField(FMD_CONNECTION_SUBTYPE, fld);
            }
        }

        public String FromId {
            get {
                string result;
                Field.Builder fld = GetField(FMD_FROM_ID);
                if (fld.HasValueString) {
                    result = fld.ValueString;
                }
                else {
                    result = null;
                }
                return result;
            }
            set {
                Field.Builder fld = new Field.Builder();
                if (value != null) {
                    fld.SetValueString(value);
                }
                SetField(FMD_FROM_ID, fld);
            }
        }

        public String FromPocId {
            get {
                string result;
                Field.Builder fld = GetField(FMD_FROM_POC_ID);
                if (fld.HasValueString) {
                    result = fld.ValueString;
                }
                else {
                    result = null;
                }
                return result;
            }
            set {
                Field.Builder fld = new Field.Builder();
                if (value != null) {
                    fld.SetValueString(value);
                }
                SetField(FMD_FROM_POC_ID, fld);
            }
        }

        public String ToId {
            get {
                string result;
                Field.Builder fld = GetField(FMD_TO_ID);
                if (fld.HasValueString) {
                    result = fld.ValueString;
                }
                else {
                    result = null;
                }
                return result;
            }
            set {
                Field.Builder fld = new Field.Builder();
                if (value != null) {
                    fld.SetValueString(value);
                }
                SetField(FMD_TO_ID, fld);
            }
        }

        public String ToPocId {
            get {
                string result;
                Field.Builder fld = GetField(FMD_TO_POC_ID);
                if (fld.HasValueString) {
                    result = fld.ValueString;
                }
                else {
                    result = null;
                }
                return result;
            }
            set {
                Field.Builder fld = new Field.Builder();
                if (value != null) {
                    fld.SetValueString(value);
                }
                SetField(FMD_TO_POC_ID, fld);
            }
        }

        public System.Guid? ResponsibleTeam {
            get {
                System.Guid? result;
                // The stored GUID is converted back to System.Guid through lanravan.Guid.Convert,
                // and a field with no GUID reads as null.
                Field.Builder fld = GetField(FMD_RESPONSIBLE_TEAM);
                if (fld.HasValueGuid) {
                    result = lanravan.Guid.Convert(fld.ValueGuid);
                }
                else {
                    result = null;
                }
                return result;
            }
            set {
                Field.Builder fld = new Field.Builder();
                // Only a non-null value is converted and stored. A null assignment writes an empty
                // builder for this field.
                if (value.HasValue == true) {
                    fld.SetValueGuid(lanravan.Guid.Convert(value.Value));
                }
                SetField(FMD_RESPONSIBLE_TEAM, fld);
            }
        }

        public System.Guid? InstanceId {
            get {
                System.Guid? result;
                // Reads the field that the instance constructor fills with a new GUID, so a
                // freshly built record never returns null here.
                Field.Builder fld = GetField(FMD_INSTANCE_ID);
                if (fld.HasValueGuid) {
                    result = lanravan.Guid.Convert(fld.ValueGuid);
                }
                else {
                    result = null;
                }
                return result;
            }
            set {
                Field.Builder fld = new Field.Builder();
                if (value.HasValue == true) {
                    fld.SetValueGuid(lanravan.Guid.Convert(value.Value));
                }
                SetField(FMD_INSTANCE_ID, fld);
            }
        }

        public System.Guid? CreatedBy {
            get {
                // The metadata names this field as the modified-by user id, so this property is
                // what that field-usage slot reads.
                System.Guid? result;
                Field.Builder fld = GetField(FMD_CREATED_BY);
                if (fld.HasValueGuid) {
                    result = lanravan.Guid.Convert(fld.ValueGuid);
                }
                else {
                    result = null;
                }
                return result;
            }
            set {
                Field.Builder fld = new Field.Builder();
                if (value.HasValue == true) {
                    fld.SetValueGuid(lanravan.Guid.Convert(value.Value));
                }
                SetField(FMD_CREATED_BY, fld);
            }
        }

        public System.DateTime? LastModified {
            get {
                System.DateTime? result;
                Field.Builder fld = GetField(FMD_LAST_MODIFIED_DATE);
                // Timestamps go through lanravan.DateTime.Convert in both directions. An unset
                // timestamp reads as null.
                if (fld.HasValueTimestamp) {
                    result = lanravan.DateTime.Convert(fld.ValueTimestamp);
                }
                else {
                    result = null;
                }
                return result;
            }
            set {
                Field.Builder fld = new Field.Builder();
                if (value.HasValue == true) {
                    fld.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
                }
                SetField(FMD_LAST_MODIFIED_DATE, fld);
            }
        }

        /// <summary>
        /// Uses the shared static metadata, so it may only run after the static constructor has
        /// built RecordMetadata, which the runtime guarantees before the first instance.
        /// </summary>
        public ConnectionRecord() : this(RecordMetadata)
        {
        }

        /// <summary>
        /// Each instance gets its own new GUID in the instance-id field. Because that field is the
        /// table's primary key, two records built this way never share a key. initFields runs first
        /// so the GUID is written after the base setup rather than before it.
        /// </summary>
        public ConnectionRecord(RecordMetadata rmd) : base(rmd)
        {
            initFields();
            Field.Builder field;
            // set instance id
            field = Field.CreateBuilder();
            field.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            SetField(FMD_INSTANCE_ID, field);
        }

        /// <summary>
        /// Builds a new instance for the given metadata. Each one carries a newly generated
        /// instance id, not a copy of this object's fields.
        /// </summary>
        internal override Record NewInstance(RecordMetadata rmd)
        {
            return new ConnectionRecord(rmd);
        }

        /// <summary>
        /// Appends this type's eleven fields to the builder. It is called directly by the static
        /// constructor, since a static method declared with new is not reached through the base
        /// class.
        /// </summary>
        protected new static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            // Indices continue from however many fields the builder already holds. With an empty
            // list, FMD_CONNECTION_NAME gets 0, FMD_INSTANCE_ID gets 8 and FMD_LAST_MODIFIED_DATE
            // gets 10. Each handle is added to the builder right after creation, so list order
            // matches index order.
            int fieldIndex = rmdBuilder.FieldMetadataList.Count;
            FMD_CONNECTION_NAME = setupField(typeof(ConnectionRecord).Name, fieldIndex++, "FMD_CONNECTION_NAME", "Connection Name", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_CONNECTION_NAME);
            FMD_CONNECTION_TYPE = setupField(typeof(ConnectionRecord).Name, fieldIndex++, "FMD_CONNECTION_TYPE", "Connection Type", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_CONNECTION_TYPE);
            FMD_CONNECTION_SUBTYPE = setupField(typeof(ConnectionRecord).Name, fieldIndex++, "FMD_CONNECTION_SUBTYPE", "Connection SubType", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_CONNECTION_SUBTYPE);
            FMD_FROM_ID = setupField(typeof(ConnectionRecord).Name, fieldIndex++, "FMD_FROM_ID", "From Id", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_FROM_ID);
            FMD_FROM_POC_ID = setupField(typeof(ConnectionRecord).Name, fieldIndex++, "FMD_FROM_POC_ID", "From Poc Id", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_FROM_POC_ID);
            FMD_TO_ID = setupField(typeof(ConnectionRecord).Name, fieldIndex++, "FMD_TO_ID", "To Id", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_TO_ID);
            FMD_TO_POC_ID = setupField(typeof(ConnectionRecord).Name, fieldIndex++, "FMD_TO_POC_ID", "To Poc Id", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdBuilder.AddFieldMetadata(FMD_TO_POC_ID);
            FMD_RESPONSIBLE_TEAM = setupField(typeof(ConnectionRecord).Name, fieldIndex++, "FMD_RESPONSIBLE_TEAM", "Responsible Team", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_TEAM);
            FMD_INSTANCE_ID = setupField(typeof(ConnectionRecord).Name, fieldIndex++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
            FMD_CREATED_BY = setupField(typeof(ConnectionRecord).Name, fieldIndex++, "FMD_CREATED_BY", "Created By", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdBuilder.AddFieldMetadata(FMD_CREATED_BY);
            FMD_LAST_MODIFIED_DATE = setupField(typeof(ConnectionRecord).Name, fieldIndex++, "FMD_LAST_MODIFIED_DATE", "Last Modified", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            rmdBuilder.AddFieldMetadata(FMD_LAST_MODIFIED_DATE);
            // set field usage
            rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            rmdBuilder.SetFieldIndexModifiedByUserId(FMD_CREATED_BY.Index);
            rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_LAST_MODIFIED_DATE.Index);
        }

        /// <summary>
        /// Builds one UI descriptor per field, in the same order as the metadata. It depends on the
        /// FMD_* handles already set by initializeRecordMetadata.
        /// </summary>
        protected new static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            // The UI index is its own counter, separate from the metadata index. It advances only
            // when a descriptor is actually added, so skipped fields leave no gaps.
            int fieldIndex = ruidBuilder.FieldUiDescriptorList.Count;
            FieldUIDescriptor.Builder fieldDescriptor = null;
            // Fields stored as RECORD get no descriptor. Every field set up in
            // initializeRecordMetadata is STRING, GUID or TIMESTAMP, so each of these checks
            // passes and all eleven descriptors are added.
            if (FMD_CONNECTION_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                fieldDescriptor = setupFieldUIDescriptor(typeof(ConnectionRecord).Name, fieldIndex++, FMD_CONNECTION_NAME);
                fieldDescriptor.ReadOnly = false;            
                ruidBuilder.AddFieldUiDescriptor(fieldDescriptor);
            }
            if (FMD_CONNECTION_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                fieldDescriptor = setupFieldUIDescriptor(typeof(ConnectionRecord).Name, fieldIndex++, FMD_CONNECTION_TYPE);
                fieldDescriptor.ReadOnly = false;            
                ruidBuilder.AddFieldUiDescriptor(fieldDescriptor);
            }
            if (FMD_CONNECTION_SUBTYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                fieldDescriptor = setupFieldUIDescriptor(typeof(ConnectionRecord).Name, fieldIndex++, FMD_CONNECTION_SUBTYPE);
                fieldDescriptor.ReadOnly = false;            
                ruidBuilder.AddFieldUiDescriptor(fieldDescriptor);
            }
            if (FMD_FROM_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                fieldDescriptor = setupFieldUIDescriptor(typeof(ConnectionRecord).Name, fieldIndex++, FMD_FROM_ID);
                fieldDescriptor.ReadOnly = false;            
                ruidBuilder.AddFieldUiDescriptor(fieldDescriptor);
            }
            if (FMD_FROM_POC_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                fieldDescriptor = setupFieldUIDescriptor(typeof(ConnectionRecord).Name, fieldIndex++, FMD_FROM_POC_ID);
                fieldDescriptor.ReadOnly = false;            
                ruidBuilder.AddFieldUiDescriptor(fieldDescriptor);
            }
            if (FMD_TO_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                fieldDescriptor = setupFieldUIDescriptor(typeof(ConnectionRecord).Name, fieldIndex++, FMD_TO_ID);
                fieldDescriptor.ReadOnly = false;            
                ruidBuilder.AddFieldUiDescriptor(fieldDescriptor);
            }
            if (FMD_TO_POC_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                fieldDescriptor = setupFieldUIDescriptor(typeof(ConnectionRecord).Name, fieldIndex++, FMD_TO_POC_ID);
                fieldDescriptor.ReadOnly = false;            
                ruidBuilder.AddFieldUiDescriptor(fieldDescriptor);
            }
            // The team GUID is read-only in the UI and shown through the GUID-to-name lookup as a
            // team id rather than as a raw GUID.
            if (FMD_RESPONSIBLE_TEAM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                fieldDescriptor = setupFieldUIDescriptor(typeof(ConnectionRecord).Name, fieldIndex++, FMD_RESPONSIBLE_TEAM);
                fieldDescriptor.ReadOnly = true; 
                fieldDescriptor.UseGuidToNameService = true;
                fieldDescriptor.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;  
                ruidBuilder.AddFieldUiDescriptor(fieldDescriptor);
            }
            // The generated instance id is read-only because it serves as the table's primary key.
            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                fieldDescriptor = setupFieldUIDescriptor(typeof(ConnectionRecord).Name, fieldIndex++, FMD_INSTANCE_ID);
                fieldDescriptor.ReadOnly = true;
                ruidBuilder.AddFieldUiDescriptor(fieldDescriptor);
            }
            // The creator GUID is displayed as a user id through the name lookup and cannot be
            // edited.
            if (FMD_CREATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                fieldDescriptor = setupFieldUIDescriptor(typeof(ConnectionRecord).Name, fieldIndex++, FMD_CREATED_BY);
                fieldDescriptor.ReadOnly = true; 
                fieldDescriptor.UseGuidToNameService = true;
                fieldDescriptor.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
                ruidBuilder.AddFieldUiDescriptor(fieldDescriptor);
            }
            // Unlike the other audit fields, the last-modified timestamp is left editable in the
            // UI.
            if (FMD_LAST_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                fieldDescriptor = setupFieldUIDescriptor(typeof(ConnectionRecord).Name, fieldIndex++, FMD_LAST_MODIFIED_DATE);
                fieldDescriptor.ReadOnly = false;            
                ruidBuilder.AddFieldUiDescriptor(fieldDescriptor);
            }
        } 

        /// <summary>
        /// Sets the table hint and makes the instance-id field the only primary key. Default
        /// sorting is ascending by FromId, then ConnectionType, then ToId. For example, rows
        /// sharing a FromId are grouped and then ordered by type. The table is filed under the
        /// "Assets" group.
        /// </summary>
        protected new static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.ASSET_CONNECTION_LIST;
            rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
            ResultOrder.Builder defaultOrder;
            defaultOrder = ResultOrder.CreateBuilder();
            // The sort columns are added in priority order, so the order of these three blocks
            // decides the sort precedence.
            defaultOrder.Column = FMD_FROM_ID;
            defaultOrder.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(defaultOrder);
            defaultOrder = ResultOrder.CreateBuilder();
            defaultOrder.Column = FMD_CONNECTION_TYPE;
            defaultOrder.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(defaultOrder);
            defaultOrder = ResultOrder.CreateBuilder();
            defaultOrder.Column = FMD_TO_ID;
            defaultOrder.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(defaultOrder);
            rti.AddGroupName("Assets");

        }

        /// <summary>
        /// Runs once, before the first use of the type. It builds the metadata, then the UI
        /// descriptor, then the table info, because the later steps read the FMD_* handles that the
        /// first step assigns.
        /// </summary>
        static ConnectionRecord() 
        {
            RecordMetadataId = new System.Guid("{69b1808a-aab4-4033-8358-4320bdf456b0}");
            RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
            rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdBuilder.RecordTypeName = "Connection Record";
            initializeRecordMetadata(rmdBuilder);
            RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(ruidBuilder);
            // The UI descriptor is built and frozen into the metadata builder before the table
            // info is attached. The metadata itself is built only after both are in place.
            rmdBuilder.DefaultRuid = ruidBuilder.Build();
            RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rti);
            rmdBuilder.SetRecordTableInfo(rti);
            RecordMetadata = rmdBuilder.Build();
            // The prototype instance is created only after RecordMetadata is assigned, so its
            // constructor sees complete metadata. It also receives its own generated instance id.
            RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new ConnectionRecord(RecordMetadata));
	    }

        /// <summary>
        /// Lists every property on its own tab-indented line. Null values concatenate as empty
        /// text, so an unset field shows as "Name = " with nothing after it.
        /// </summary>
        public override string DebugString() {
            return "RMD: Connection Record\n" +
                    "\tConnectionName = " + ConnectionName + "\n" +
                    "\tConnectionType = " + ConnectionType + "\n" +
                    "\tConnectionSubType = " + ConnectionSubType + "\n" +
                    "\tFromId = " + FromId + "\n" +
                    "\tFromPocId = " + FromPocId + "\n" +
                    "\tToId = " + ToId + "\n" +
                    "\tToPocId = " + ToPocId + "\n" +
                    "\tResponsibleTeam = " + ResponsibleTeam + "\n" +
                    "\tInstanceId = " + InstanceId + "\n" +
                    "\tCreatedBy = " + CreatedBy + "\n" +
                    "\tLastModified = " + LastModified + "\n" +
                    "\n";
        }
    }
}
