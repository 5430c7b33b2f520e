/*
 * Defines the Project Permit record type with nine typed properties: an instance GUID, five
 * strings, an ordinal, an updater GUID and a timestamp, stored through GetField and SetField under
 * static FieldMetadata keys. The static constructor assigns those keys, builds UI descriptors and
 * table info, and builds everything into the RecordMetadata field. It then registers that metadata
 * with RecordFactory along with a prototype instance whose NewInstance creates further records.
 * Each constructed record gets a fresh random instance id, which the table info declares as the
 * primary key, and default results sort by Ordinal ascending. The metadata also marks which fields
 * hold the instance id, the modifier and the modification time.
 */
using System;

namespace PelteFen.ObjectProperty {
    public class ProjectPermitRecord : Record {
        /// <summary>
        /// This is the fixed id under which this type's metadata is built and registered with
        /// RecordFactory.
        /// </summary>
        public readonly static Guid RecordMetadataId = new Guid("{31851666-cda6-4502-b051-87d1f9cc4510}");
        /// <summary>
        /// Built once in the static constructor; the parameterless constructor and the registered
        /// prototype both use it.
        /// </summary>
        public readonly static lanravan.RecordMetadata RecordMetadata;
        /// <summary>
        /// Assigned in initializeRecordMetadata during static construction and null before that.
        /// </summary>
        public static lanravan.FieldMetadata FMD_INSTANCE_ID;
        public static lanravan.FieldMetadata FMD_GROUP;
        public static lanravan.FieldMetadata FMD_INCREMENT;
        public static lanravan.FieldMetadata FMD_PERMIT_NUMBER;
        public static lanravan.FieldMetadata FMD_PROJECT_NUMBER;
        public static lanravan.FieldMetadata FMD_DISPLAY_NAME;
        public static lanravan.FieldMetadata FMD_ORDINAL;
        public static lanravan.FieldMetadata FMD_LAST_UPDATED_BY;
        public static lanravan.FieldMetadata FMD_LAST_UPDATED_DATE;


        public static void RegisterWithRecordFactory() {

        }

        public System.Nullable<System.Guid> InstanceId {
            get {
                lanravan.Field.Builder val = GetField(FMD_INSTANCE_ID);
                // Presence decides the result: a field with no GUID gives null, otherwise the
                // lanravan form is converted back to System.Guid.
                System.Guid? retVal = val.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(val.ValueGuid) : (null);
                return retVal;
            }
            set {
                lanravan.Field.Builder val = new lanravan.Field.Builder();
                // Setting null stores a builder with no GUID, so the getter afterwards reports
                // null instead of the id generated in the constructor.
                if (value.HasValue) val.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_INSTANCE_ID, val);
            }
        }

        public string Group {
            get {
                lanravan.Field.Builder val = GetField(FMD_GROUP);
                // A null string is stored as an absent value and read back as null; the other
                // string properties below follow the same rule.
                string retVal = val.HasValueString ? val.ValueString : (null);
                return retVal;
            }
            set {
                lanravan.Field.Builder val = new lanravan.Field.Builder();
                if (value != null)
                    val.SetValueString(value);
                SetField(FMD_GROUP, val);
            }
        }

        public string Increment {
            get {
                lanravan.Field.Builder val = GetField(FMD_INCREMENT);
                string retVal = val.HasValueString ? val.ValueString : (null);
                return retVal;
            }
            set {
                lanravan.Field.Builder val = new lanravan.Field.Builder();
                if (value != null)
                    val.SetValueString(value);
                SetField(FMD_INCREMENT, val);
            }
        }

        public string PermitNumber {
            get {
                lanravan.Field.Builder val = GetField(FMD_PERMIT_NUMBER);
                string retVal = val.HasValueString ? val.ValueString : (null);
                return retVal;
            }
            set {
                lanravan.Field.Builder val = new lanravan.Field.Builder();
                if (value != null)
                    val.SetValueString(value);
                SetField(FMD_PERMIT_NUMBER, val);
            }
        }

        public string ProjectNumber {
            get {
                lanravan.Field.Builder val = GetField(FMD_PROJECT_NUMBER);
                string retVal = val.HasValueString ? val.ValueString : (null);
                return retVal;
            }
            set {
                lanravan.Field.Builder val = new lanravan.Field.Builder();
                if (value != null)
                    val.SetValueString(value);
                SetField(FMD_PROJECT_NUMBER, val);
            }
        }

        public string DisplayName {
            get {
                lanravan.Field.Builder val = GetField(FMD_DISPLAY_NAME);
                string retVal = val.HasValueString ? val.ValueString : (null);
                return retVal;
            }
            set {
                lanravan.Field.Builder val = new lanravan.Field.Builder();
                if (value != null)
                    val.SetValueString(value);
                SetField(FMD_DISPLAY_NAME, val);
            }
        }

        public int? Ordinal {
            get {
                lanravan.Field.Builder val = GetField(FMD_ORDINAL);
                // Ordinal is the default sort column set in initializeRecordTableInfo, and an
                // unset ordinal reads as null.
                int? retVal = val.HasValueInt ? (int?)val.ValueInt : (null);
                return retVal;
            }
            set {
                lanravan.Field.Builder val = new lanravan.Field.Builder();
                if (value.HasValue) val.SetValueInt(value.Value);
                SetField(FMD_ORDINAL, val);
            }
        }

        public System.Nullable<System.Guid> UpdatedBy {
            get {
                lanravan.Field.Builder val = GetField(FMD_LAST_UPDATED_BY);
                // Holds a user id, which the UI descriptor resolves to a name through the
                // GUID-to-name service.
                System.Guid? retVal = val.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(val.ValueGuid) : (null);
                return retVal;
            }
            set {
                lanravan.Field.Builder val = new lanravan.Field.Builder();
                if (value.HasValue) val.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_LAST_UPDATED_BY, val);
            }
        }

        public System.Nullable<System.DateTime> LastModified {
            get {
                lanravan.Field.Builder val = GetField(FMD_LAST_UPDATED_DATE);
                // Stored as a lanravan timestamp and converted to and from System.DateTime on each
                // access; an absent value means null.
                DateTime? retVal = val.HasValueTimestamp ? (DateTime?)lanravan.DateTime.Convert(val.ValueTimestamp) : (null);
                return retVal;
            }
            set {
                lanravan.Field.Builder val = new lanravan.Field.Builder();
                if (value.HasValue) val.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
                SetField(FMD_LAST_UPDATED_DATE, val);
            }
        }

        /// <summary>
        /// Uses the static RecordMetadata, which C# guarantees the static constructor has run
        /// before any instance is created from outside it.
        /// </summary>
        public ProjectPermitRecord() : this(RecordMetadata) { }

        public ProjectPermitRecord(lanravan.RecordMetadata rmd)
            : base(rmd) {
            initFields();
            // Every construction gets a new random GUID as its instance id, including the
            // prototype and each NewInstance result.
            lanravan.Field.Builder val = lanravan.Field.CreateBuilder();
            val.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            SetField(FMD_INSTANCE_ID, val);
        }

        /// <summary>
        /// Called through the registered prototype; it delegates to the metadata constructor, so
        /// the result also receives a fresh instance id.
        /// </summary>
        internal override Record NewInstance(lanravan.RecordMetadata rmd) {
            return new ProjectPermitRecord(rmd);
        }

        protected static void initializeRecordMetadata(lanravan.RecordMetadata.Builder rmdBuilder) {

            // No parent fields are added first, so with the fresh builder from the static
            // constructor i starts at 0 and the nine fields are passed 0 through 8 in the order
            // below. Reordering these calls changes every index.
            int i = rmdBuilder.FieldMetadataList.Count;

            FMD_INSTANCE_ID = setupField(typeof(ProjectPermitRecord).Name, i++, "FMD_INSTANCE_ID", "Instance Id", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
            FMD_GROUP = setupField(typeof(ProjectPermitRecord).Name, i++, "FMD_GROUP", "Group", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(FMD_GROUP);
            FMD_INCREMENT = setupField(typeof(ProjectPermitRecord).Name, i++, "FMD_INCREMENT", "Increment", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(FMD_INCREMENT);
            FMD_PERMIT_NUMBER = setupField(typeof(ProjectPermitRecord).Name, i++, "FMD_PERMIT_NUMBER", "Permit Number", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(FMD_PERMIT_NUMBER);
            FMD_PROJECT_NUMBER = setupField(typeof(ProjectPermitRecord).Name, i++, "FMD_PROJECT_NUMBER", "Project Number", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(FMD_PROJECT_NUMBER);
            FMD_DISPLAY_NAME = setupField(typeof(ProjectPermitRecord).Name, i++, "FMD_DISPLAY_NAME", "Display Name", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(FMD_DISPLAY_NAME);
            FMD_ORDINAL = setupField(typeof(ProjectPermitRecord).Name, i++, "FMD_ORDINAL", "Ordinal", lanravan.FieldMetadata.Types.FieldValueStorageType.INT, null);
            rmdBuilder.AddFieldMetadata(FMD_ORDINAL);
            FMD_LAST_UPDATED_BY = setupField(typeof(ProjectPermitRecord).Name, i++, "FMD_LAST_UPDATED_BY", "Updated By", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_LAST_UPDATED_BY);
            FMD_LAST_UPDATED_DATE = setupField(typeof(ProjectPermitRecord).Name, i++, "FMD_LAST_UPDATED_DATE", "Updated Date", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
            rmdBuilder.AddFieldMetadata(FMD_LAST_UPDATED_DATE);

            // These three indices tell the metadata which fields carry the instance id, the
            // modifying user and the modification time. With the order above they were passed i =
            // 0, 7 and 8.
            rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            rmdBuilder.SetFieldIndexModifiedByUserId(FMD_LAST_UPDATED_BY.Index);
            rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_LAST_UPDATED_DATE.Index);
        }

        protected static void initializeDefaultRuid(lanravan.RecordUIDescriptor.Builder ruidBuilder) {
            // UI positions start at the builder's current count and advance only for fields that
            // pass the RECORD check; all nine fields were declared with scalar types.
            int a = ruidBuilder.FieldUiDescriptorList.Count;
            lanravan.FieldUIDescriptor.Builder fldUidBuilder = null;
            if (FMD_INSTANCE_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
                fldUidBuilder = setupFieldUIDescriptor(typeof(ProjectPermitRecord).Name, a++, FMD_INSTANCE_ID);
                // Instance id is read-only in the UI, while group, increment, permit number,
                // project number, display name and ordinal are editable.
                fldUidBuilder.ReadOnly = true;
                ruidBuilder.AddFieldUiDescriptor(fldUidBuilder);
            }
            if (FMD_GROUP.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
                fldUidBuilder = setupFieldUIDescriptor(typeof(ProjectPermitRecord).Name, a++, FMD_GROUP);
                fldUidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fldUidBuilder);
            }
            if (FMD_INCREMENT.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
                fldUidBuilder = setupFieldUIDescriptor(typeof(ProjectPermitRecord).Name, a++, FMD_INCREMENT);
                fldUidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fldUidBuilder);
            }
            if (FMD_PERMIT_NUMBER.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
                fldUidBuilder = setupFieldUIDescriptor(typeof(ProjectPermitRecord).Name, a++, FMD_PERMIT_NUMBER);
                fldUidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fldUidBuilder);
            }
            if (FMD_PROJECT_NUMBER.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
                fldUidBuilder = setupFieldUIDescriptor(typeof(ProjectPermitRecord).Name, a++, FMD_PROJECT_NUMBER);
                fldUidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fldUidBuilder);
            }
            if (FMD_DISPLAY_NAME.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
                fldUidBuilder = setupFieldUIDescriptor(typeof(ProjectPermitRecord).Name, a++, FMD_DISPLAY_NAME);
                fldUidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fldUidBuilder);
            }
            if (FMD_ORDINAL.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
                fldUidBuilder = setupFieldUIDescriptor(typeof(ProjectPermitRecord).Name, a++, FMD_ORDINAL);
                fldUidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fldUidBuilder);
            }
            if (FMD_LAST_UPDATED_BY.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
                fldUidBuilder = setupFieldUIDescriptor(typeof(ProjectPermitRecord).Name, a++, FMD_LAST_UPDATED_BY);
                fldUidBuilder.ReadOnly = true;
                // The updater GUID is shown through the GUID-to-name service as a user id and
                // cannot be edited.
                fldUidBuilder.UseGuidToNameService = true;
                fldUidBuilder.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
                ruidBuilder.AddFieldUiDescriptor(fldUidBuilder);
            }
            if (FMD_LAST_UPDATED_DATE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
                fldUidBuilder = setupFieldUIDescriptor(typeof(ProjectPermitRecord).Name, a++, FMD_LAST_UPDATED_DATE);
                // The modification time is also read-only, matching the updater field.
                fldUidBuilder.ReadOnly = true;
                ruidBuilder.AddFieldUiDescriptor(fldUidBuilder);
            }

        }

        protected static void initializeRecordTableInfo(lanravan.RecordTableInfo.Builder rti) {
            // Rows are keyed by the instance-id field index and sort by Ordinal ascending by
            // default. ob.Column takes the FieldMetadata itself, while AddPrimaryKey takes its
            // index.
            rti.RecordTableTypeHint = lanravan.RecordTableInfo.Types.RecordTableTypeHint.PROJECT_PERMIT_LIST;
            rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
            lanravan.ResultOrder.Builder ob = lanravan.ResultOrder.CreateBuilder();
            ob.Column = FMD_ORDINAL;
            ob.Order = lanravan.ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(ob);
            // Two group names, admin and config, are attached to the table info.
            rti.AddGroupName("admin");
            rti.AddGroupName("config");
        }

        static ProjectPermitRecord() {
            lanravan.RecordMetadata.Builder rmdBuilder = lanravan.RecordMetadata.CreateBuilder();
            // Step order matters: initializeRecordMetadata assigns the FMD_ fields that
            // initializeDefaultRuid and initializeRecordTableInfo read, and all three run before
            // Build.
            rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdBuilder.RecordTypeName = "Project Permit";
            initializeRecordMetadata(rmdBuilder);
            lanravan.RecordUIDescriptor.Builder ruidBuilder = lanravan.RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(ruidBuilder);
            rmdBuilder.DefaultRuid = ruidBuilder.Build();
            lanravan.RecordTableInfo.Builder rti = lanravan.RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rti);
            rmdBuilder.SetRecordTableInfo(rti);
            // RecordMetadata must be assigned before the prototype below is constructed, because
            // that constructor receives this metadata and calls SetField with FMD_INSTANCE_ID.
            RecordMetadata = rmdBuilder.Build();
            // Registers the id, the built metadata and a prototype instance; the prototype gets
            // its own random instance id like any other record.
            RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new ProjectPermitRecord(RecordMetadata));
        }

        public override string DebugString() {
            // Null strings and null nullable values concatenate as empty text, so unset fields
            // print with nothing after the equals sign. LastModified uses DateTime's default
            // formatting for the current culture.
            string retVal =
            "RMD: Project Permit\n" +
            "\tInstanceId = " + InstanceId + "\n" +
            "\tGroup = " + Group + "\n" +
            "\tIncrement = " + Increment + "\n" +
            "\tPermitNumber = " + PermitNumber + "\n" +
            "\tProjectNumber = " + ProjectNumber + "\n" +
            "\tDisplayName = " + DisplayName + "\n" +
            "\tOrdinal = " + Ordinal + "\n" +
            "\tUpdatedBy = " + UpdatedBy + "\n" +
            "\tLastModified = " + LastModified + "\n" +
            "\n";
            return retVal;
        }
    }
}
