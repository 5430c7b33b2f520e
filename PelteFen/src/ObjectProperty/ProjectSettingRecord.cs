/*
 * Defines a project setting record type. Each record holds a category, a setting name and a text
 * value, plus an instance id and who last updated it and when. String constants name the known
 * categories, setting names and some allowed values. The static constructor calls
 * initializeRecordMetadata, initializeDefaultRuid and initializeRecordTableInfo in that order,
 * since the last two read the FMD_* statics the first assigns. It then registers the metadata and
 * a prototype instance with the record factory. Instances read and write fields through GetField
 * and SetField keyed by those statics, and each new instance gets a random instance id.
 */
namespace PelteFen.ObjectProperty
{
    using System;
    using lanravan;

    public class ProjectSettingRecord : PelteFen.ObjectProperty.Record
    {
        /// <summary>
        /// Set by a static field initializer, which runs before the static constructor body copies
        /// it into the metadata Id.
        /// </summary>
        public static readonly System.Guid RecordMetadataId = new System.Guid("{148433e7-dfd2-470e-84b6-309b80de5414}");
        /// <summary>
        /// Assigned once at the end of the static constructor; the parameterless constructor passes
        /// it to the base class.
        /// </summary>
        public static readonly lanravan.RecordMetadata RecordMetadata;

        // Fields
        public static lanravan.FieldMetadata FMD_INSTANCE_ID;
        /// <summary>
        /// These FMD_* statics, together with FMD_INSTANCE_ID above, are assigned by
        /// initializeRecordMetadata and used as keys for GetField and SetField. They stay null
        /// until the static constructor has run.
        /// </summary>
        public static lanravan.FieldMetadata FMD_SETTING_CATEGORY;
        public static lanravan.FieldMetadata FMD_SETTING_NAME;
        public static lanravan.FieldMetadata FMD_SETTING_VALUE;
        public static lanravan.FieldMetadata FMD_LAST_UPDATED_BY;
        public static lanravan.FieldMetadata FMD_LAST_UPDATED_DATE;

        // Values
        public const string SETTING_CATEGORY_General = "General";
        /// <summary>
        /// Category strings; the setting name constants below are grouped under matching prefixes
        /// such as SITE, INSPECTIONS and CHECKLISTS.
        /// </summary>
        public const string SETTING_CATEGORY_Site = "Site";
        public const string SETTING_CATEGORY_SiteExtents = "SiteExtents";
        public const string SETTING_CATEGORY_Inspections = "Inspections";
        public const string SETTING_CATEGORY_Excel = "Excel";
        public const string SETTING_CATEGORY_Other = "Other";
        public const string SETTING_CATEGORY_Issues = "Issues";
        public const string SETTING_CATEGORY_Checklists = "Checklists";

        /// <summary>
        /// The setting name constants are plain strings. Nothing in this class links a name to a
        /// category, so pairing them consistently rests with the code that uses them.
        /// </summary>
        public const string SETTING_NAME_GENERAL_TimezoneMode = "TimezoneMode";
        public const string SETTING_NAME_GENERAL_DefaultMasterPreset = "DefaultMasterPreset";

        /// <summary>
        /// These value strings are grouped under the TimezoneMode name. SettingValue is a STRING
        /// field, so such values are stored as text.
        /// </summary>
        public const string SETTING_VALUE_GENERAL_TimezoneMode_UTC = "UTC";
        public const string SETTING_VALUE_GENERAL_TimezoneMode_Local = "Local";

        public const string SETTING_NAME_SITE_Latitude = "Latitude";
        public const string SETTING_NAME_SITE_Longitude = "Longitude";

        public const string SETTING_NAME_SITE_EXTENTS_MinX = "MinX";
        public const string SETTING_NAME_SITE_EXTENTS_MinY = "MinY";
        public const string SETTING_NAME_SITE_EXTENTS_MinZ = "MinZ";
        public const string SETTING_NAME_SITE_EXTENTS_MaxX = "MaxX";
        public const string SETTING_NAME_SITE_EXTENTS_MaxY = "MaxY";
        public const string SETTING_NAME_SITE_EXTENTS_MaxZ = "MaxZ";

        public const string SETTING_NAME_SITE_ROTATION_Z = "Z";

        public const string SETTING_NAME_NOUN_CATEGORY_UserAssignmentRequired = "UserAssignmentRequired";

        public const string SETTING_NAME_INSPECTIONS_NoteTextForPassedInspections = "NoteTextForPassedInspections";
        public const string SETTING_NAME_INSPECTIONS_HideIoRHistory = "HideIoRHistory";
        public const string SETTING_NAME_INSPECTIONS_CollapseStatusEnabled = "CollapseStatusEnabled";
        public const string SETTING_NAME_INSPECTIONS_FreezeStatusEnabled = "FreezeStatusEnabled";
        public const string SETTING_NAME_EXCEL_ReportsEnabled = "ReportsEnabled";

        public const string SETTING_NAME_ISSUES_AllTeamsCreateIssues = "AllTeamsCreateIssues";
        public const string SETTING_NAME_ISSUES_UserCanCreateIssues = "UserCanCreateIssues";
        public const string SETTING_NAME_ISSUES_TeamCanCreateIssues = "TeamCanCreateIssues";
        public const string SETTING_NAME_ISSUES_StandaloneIssueCreation = "StandaloneIssueCreation";

        public const string SETTING_NAME_CHECKLISTS_RequiredQuestionStatusBeforeClosing = "RequiredQuestionStatusBeforeClosing";
        public const string SETTING_NAME_CHECKLISTS_StandaloneChecklistCreation = "StandaloneChecklistCreation";

        /// <summary>
        /// These are the three value strings grouped under RequiredQuestionStatusBeforeClosing.
        /// Changing any of them changes the text written by code that uses the constant, and
        /// records stored with the old text would no longer equal it.
        /// </summary>
        public const string SETTING_NAME_CHECKLISTS_RequiredQuestionStatusBeforeClosing_None = "None";
        public const string SETTING_NAME_CHECKLISTS_RequiredQuestionStatusBeforeClosing_AllAnswered = "AllAnswered";
        public const string SETTING_NAME_CHECKLISTS_RequiredQuestionStatusBeforeClosing_AllResolved = "AllResolved";

        /// <summary>
        /// Empty, but calling it still forces the static constructor to run, which builds the
        /// metadata and registers the type with the record factory.
        /// </summary>
        public static void RegisterWithRecordFactory()
        {
            
        }

        /// <summary>
        /// Reads null when the field holds no GUID. The setter always writes a freshly built field,
        /// so assigning null clears the stored id rather than leaving the old one in place.
        /// </summary>
        public System.Nullable<System.Guid> InstanceId
        {
            get
            {
                var fb = GetField(FMD_INSTANCE_ID);
        
                // The cast to Guid? gives both branches of the conditional the same type, so null
                // can be returned in the other branch.
                return fb.HasValueGuid ? (System.Nullable<System.Guid>)lanravan.Guid.Convert(fb.ValueGuid) : null;
            }
            set
            {
                var fb = new lanravan.Field.Builder();
        
                // For a Guid?, comparing with null checks HasValue, so the cast below only runs
                // when a value exists.
                if (value != null)
                    fb.SetValueGuid(lanravan.Guid.Convert((System.Guid)value));
                this.SetField(FMD_INSTANCE_ID, fb);
            }
        }
        /// <summary>
        /// Category, SettingName and SettingValue share one pattern: an unset field reads as null,
        /// and assigning null writes an empty field.
        /// </summary>
        public string Category
        {
            get
            {
                var fb = GetField(FMD_SETTING_CATEGORY);
                return fb.HasValueString ? fb.ValueString : null;
            }
            set
            {
                var fb = new lanravan.Field.Builder();
                if (value != null)
                    fb.SetValueString(value);
                this.SetField(FMD_SETTING_CATEGORY, fb);
            }
        }
        public string SettingName
        {
            get
            {
                var fb = GetField(FMD_SETTING_NAME);
                return fb.HasValueString ? fb.ValueString : null;
            }
            set
            {
                var fb = new lanravan.Field.Builder();
                if (value != null)
                    fb.SetValueString(value);
                this.SetField(FMD_SETTING_NAME, fb);
            }
        }
        public string SettingValue
        {
            get
            {
                var fb = GetField(FMD_SETTING_VALUE);
                return fb.HasValueString ? fb.ValueString : null;
            }
            set
            {
                var fb = new lanravan.Field.Builder();
                if (value != null)
                    fb.SetValueString(value);
                this.SetField(FMD_SETTING_VALUE, fb);
            }
        }
        /// <summary>
        /// UpdatedBy and LastModified use the fields that initializeRecordMetadata marks as the
        /// modifying user id and the modified timestamp.
        /// </summary>
        public System.Nullable<System.Guid> UpdatedBy
        {
            get
            {
                var fb = GetField(FMD_LAST_UPDATED_BY);
                return fb.HasValueGuid ? (System.Nullable<System.Guid>)lanravan.Guid.Convert(fb.ValueGuid) : null;
            }
            set
            {
                var fb = new lanravan.Field.Builder();
                if (value != null)
                    fb.SetValueGuid(lanravan.Guid.Convert((System.Guid)value));
                this.SetField(FMD_LAST_UPDATED_BY, fb);
            }
        }
        public System.Nullable<System.DateTime> LastModified
        {
            get
            {
                var fb = GetField(FMD_LAST_UPDATED_DATE);        
                return fb.HasValueTimestamp ? (System.Nullable<System.DateTime>)lanravan.DateTime.Convert(fb.ValueTimestamp) : null;
            }
            set
            {
                var fb = new lanravan.Field.Builder();        
                if (value != null)
                    fb.SetValueTimestamp(lanravan.DateTime.Convert((System.DateTime)value));
                this.SetField(FMD_LAST_UPDATED_DATE, fb);
            }
        }

        /// <summary>
        /// Reading RecordMetadata runs the static constructor first if needed, so FMD_INSTANCE_ID
        /// is set before the chained constructor uses it.
        /// </summary>
        public ProjectSettingRecord() : this(RecordMetadata)
        {            
        }
        public ProjectSettingRecord(lanravan.RecordMetadata rmd) : base(rmd)
        {
            initFields();
            
            // Field instance id needs to be initialized
            // and commit so that it can be used in an update
            var fb = lanravan.Field.CreateBuilder();
            // A new random GUID is assigned on every construction, including the factory prototype
            // and objects made by NewInstance.
            fb.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            this.SetField(FMD_INSTANCE_ID, fb);
        }

        internal override PelteFen.ObjectProperty.Record NewInstance(lanravan.RecordMetadata rmd)
        {
            // Goes through the full constructor, so the new object also gets a fresh instance id.
            return new ProjectSettingRecord(rmd);
        }

        #region initializeRecordMetadata

        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            // Indexes start at the builder's current field count, which is 0 for the fresh builder
            // from the static constructor. This gives InstanceId 0, Category 1, Name 2, Value 3,
            // UpdatedBy 4 and UpdatedDate 5.
            int index = rmdBuilder.FieldMetadataList.Count;
            
            FMD_INSTANCE_ID = PelteFen.ObjectProperty.Record.setupField(typeof(ProjectSettingRecord).Name, index++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
            FMD_SETTING_CATEGORY = PelteFen.ObjectProperty.Record.setupField(typeof(ProjectSettingRecord).Name, index++, "FMD_SETTING_CATEGORY", "Category", FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(FMD_SETTING_CATEGORY);
            FMD_SETTING_NAME = PelteFen.ObjectProperty.Record.setupField(typeof(ProjectSettingRecord).Name, index++, "FMD_SETTING_NAME", "Setting Name", FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(FMD_SETTING_NAME);
            FMD_SETTING_VALUE = PelteFen.ObjectProperty.Record.setupField(typeof(ProjectSettingRecord).Name, index++, "FMD_SETTING_VALUE", "Setting Value", FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(FMD_SETTING_VALUE);
            FMD_LAST_UPDATED_BY = PelteFen.ObjectProperty.Record.setupField(typeof(ProjectSettingRecord).Name, index++, "FMD_LAST_UPDATED_BY", "Updated By", FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_LAST_UPDATED_BY);
            FMD_LAST_UPDATED_DATE = PelteFen.ObjectProperty.Record.setupField(typeof(ProjectSettingRecord).Name, index++, "FMD_LAST_UPDATED_DATE", "Updated Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
            rmdBuilder.AddFieldMetadata(FMD_LAST_UPDATED_DATE);

            // Marks indexes 0, 4 and 5 as the instance id, modifying user and modified timestamp
            // fields.
            rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);            
            rmdBuilder.SetFieldIndexModifiedByUserId(FMD_LAST_UPDATED_BY.Index);
            rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_LAST_UPDATED_DATE.Index);
            
        }

        #endregion
        #region initializeDefaultRuid

        protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            // Descriptor indexes advance only when a descriptor is added. Fields with BYTES
            // storage would be skipped, but all six fields here are GUID, STRING or TIMESTAMP, so
            // all get descriptors at indexes 0 to 5.
            int index = ruidBuilder.FieldUiDescriptorList.Count;
            lanravan.FieldUIDescriptor.Builder ruidFieldBuilder = null;
            
            if(FMD_INSTANCE_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.BYTES)
            {
                ruidFieldBuilder = PelteFen.ObjectProperty.Record.setupFieldUIDescriptor(typeof(ProjectSettingRecord).Name, index++, FMD_INSTANCE_ID);
                // The generated instance id is shown read-only; the category, name and value stay
                // editable.
                ruidFieldBuilder.ReadOnly = true;
                
                ruidBuilder.AddFieldUiDescriptor(ruidFieldBuilder);
            }
            if(FMD_SETTING_CATEGORY.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.BYTES)
            {
                ruidFieldBuilder = PelteFen.ObjectProperty.Record.setupFieldUIDescriptor(typeof(ProjectSettingRecord).Name, index++, FMD_SETTING_CATEGORY);
                ruidFieldBuilder.ReadOnly = false;
                
                ruidBuilder.AddFieldUiDescriptor(ruidFieldBuilder);
            }
            if(FMD_SETTING_NAME.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.BYTES)
            {
                ruidFieldBuilder = PelteFen.ObjectProperty.Record.setupFieldUIDescriptor(typeof(ProjectSettingRecord).Name, index++, FMD_SETTING_NAME);
                ruidFieldBuilder.ReadOnly = false;
                
                ruidBuilder.AddFieldUiDescriptor(ruidFieldBuilder);
            }
            if(FMD_SETTING_VALUE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.BYTES)
            {
                ruidFieldBuilder = PelteFen.ObjectProperty.Record.setupFieldUIDescriptor(typeof(ProjectSettingRecord).Name, index++, FMD_SETTING_VALUE);
                ruidFieldBuilder.ReadOnly = false;
                
                ruidBuilder.AddFieldUiDescriptor(ruidFieldBuilder);
            }
            if(FMD_LAST_UPDATED_BY.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.BYTES)
            {
                ruidFieldBuilder = PelteFen.ObjectProperty.Record.setupFieldUIDescriptor(typeof(ProjectSettingRecord).Name, index++, FMD_LAST_UPDATED_BY);
                // The updating user is read-only and marked as a user id, so it is resolved to a
                // name when shown.
                ruidFieldBuilder.ReadOnly = true;
                ruidFieldBuilder.UseGuidToNameService = true;
                ruidFieldBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
                
                ruidBuilder.AddFieldUiDescriptor(ruidFieldBuilder);
            }
            if(FMD_LAST_UPDATED_DATE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.BYTES)
            {
                ruidFieldBuilder = PelteFen.ObjectProperty.Record.setupFieldUIDescriptor(typeof(ProjectSettingRecord).Name, index++, FMD_LAST_UPDATED_DATE);
                // The update time is also read-only.
                ruidFieldBuilder.ReadOnly = true;
                
                ruidBuilder.AddFieldUiDescriptor(ruidFieldBuilder);
            }
            
        }
        #endregion
        #region initializeRecordTableInfo

        protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.PROJECT_SETTING_LIST;
            // The primary key is the instance id's index, which is 0.
            rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
            
            ResultOrder.Builder ro;
            // The default ordering is added in two steps: category ascending first, then setting
            // name ascending.
            ro = ResultOrder.CreateBuilder();
            ro.Column = FMD_SETTING_CATEGORY;
            ro.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(ro);
            ro = ResultOrder.CreateBuilder();
            ro.Column = FMD_SETTING_NAME;
            ro.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(ro);            
            
        }
        #endregion

        static ProjectSettingRecord()
        {
            // Build up the metadata
            var rmdBuilder = lanravan.RecordMetadata.CreateBuilder();
            // RecordMetadataId is already set here, because static field initializers run before
            // this body.
            rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdBuilder.RecordTypeName = "Project Setting";
            // Must come first: it assigns the FMD_* statics that the UI descriptor and table info
            // steps read.
            initializeRecordMetadata(rmdBuilder);
            
            // Build up the default Record UI Descriptor
            var ruidBuilder = lanravan.RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(ruidBuilder);
            rmdBuilder.DefaultRuid = ruidBuilder.Build();

            // Build up the Database Table information
            var rti = lanravan.RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rti);
            rmdBuilder.SetRecordTableInfo(rti);
                        
            // Initialize
            RecordMetadata = rmdBuilder.Build();                        
            // RecordMetadata is assigned before the prototype is built, so both the prototype and
            // later parameterless constructions use the finished metadata.
            RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new ProjectSettingRecord(RecordMetadata));
        }

        #region Debugging Helper functions
        public override string DebugString()
        {
            // Null strings concatenate as empty text, and unset nullables print empty through
            // Nullable.ToString, so missing values show as blank after the equals sign.
            string retstr = "";
            retstr +=  "RMD: Project Setting" + "\n";
            retstr += "\t" + "InstanceId" + " = " + InstanceId.ToString() + "\n";
            retstr += "\t" + "Category" + " = " + Category + "\n";
            retstr += "\t" + "SettingName" + " = " + SettingName + "\n";
            retstr += "\t" + "SettingValue" + " = " + SettingValue + "\n";
            retstr += "\t" + "UpdatedBy" + " = " + UpdatedBy.ToString() + "\n";
            retstr += "\t" + "LastModified" + " = " + LastModified.ToString() + "\n";
            retstr += "\n";
            return retstr;
        }
        #endregion
    }
}
