/*
 * Defines a record type that holds a project role id, a module id, a display ordinal and two audit
 * fields, each stored as a typed field builder looked up through a static field-metadata object.
 * The static constructor runs in a fixed order. It first builds the field metadata, then the
 * default UI descriptor and the table info, both of which read those field statics. Last, it
 * registers the finished metadata together with a prototype instance with RecordFactory. Each
 * property converts between a .NET nullable value and a field builder through GetField and
 * SetField.
 */
using System;
using System.Data.SqlTypes;
using System.Resources;
using lanravan;

namespace PelteFen.ObjectProperty
{
	/// <summary>
    
    ///     A record to track a user's preferences about a module's visibility.
    /// </summary>
    /// 
	public class ModuleVisibilityRecord : Record
	{
         /// <summary>
         /// This fixed id names the record type. As a static field initializer it is assigned
         /// before the static constructor body runs, which copies it into the metadata and uses it
         /// as the registration key.
         /// </summary>
         public static readonly System.Guid RecordMetadataId = 
            new System.Guid("{fb80e0a2-7a9e-4d17-805f-c623c0eeea7b}");
		/// <summary>
		/// Assigned once, at the end of the static constructor. The parameterless constructor
		/// passes it on to the metadata-taking constructor.
		/// </summary>
		public static readonly lanravan.RecordMetadata RecordMetadata;

		/// <summary>
		/// The empty body is intended: calling any static method makes the runtime run the static
		/// constructor first, so this call alone builds and registers the metadata.
		/// </summary>
		public static void RegisterWithRecordFactory()
		{
            //
            // This exists just to ensure that the
            // metadata can be registered by clients of the library in the
            // correct order. Callers need only ensure that at least this method
            // is called.
            //
		}

        #region Field metadata

        /// <summary>
        /// Like the other FMD_ statics, this is assigned in initializeRecordMetadata during type
        /// initialization. The properties, the constructor, and the UI and table setup all locate
        /// their field through these objects.
        /// </summary>
        public static lanravan.FieldMetadata FMD_INSTANCE_ID;
        public System.Guid? InstanceId
        {
            get
            {
                // A field with no GUID value reads back as null rather than throwing; otherwise
                // the stored form is converted to System.Guid.
                Field.Builder f = GetField(FMD_INSTANCE_ID);
                  if(f.HasValueGuid)
                    return  lanravan.Guid.Convert(f.ValueGuid);
                  else
                    return null;
            }
            set 
            {
                // Starting from a new builder means the whole field is replaced. Assigning null
                // stores a builder with nothing set, which the getter reads back as null.
                Field.Builder f = new Field.Builder();
                if (value.HasValue)
                    f.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_INSTANCE_ID, f);
            }
        }


         public static lanravan.FieldMetadata FMD_PROJECT_ROLE_ID;
        public System.Guid? ProjectRoleId
        {
            get
            {
                Field.Builder f = GetField(FMD_PROJECT_ROLE_ID);
                  if(f.HasValueGuid)
                    return  lanravan.Guid.Convert(f.ValueGuid);
                  else
                    return null;
            }
            set 
            {
                Field.Builder f = new Field.Builder();
                if (value.HasValue)
                    f.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_PROJECT_ROLE_ID, f);
            }
        }


         public static lanravan.FieldMetadata FMD_MODULE_ID;
        public System.Guid? ModuleId
        {
            get
            {
                Field.Builder f = GetField(FMD_MODULE_ID);
                  if(f.HasValueGuid)
                    return  lanravan.Guid.Convert(f.ValueGuid);
                  else
                    return null;
            }
            set 
            {
                Field.Builder f = new Field.Builder();
                if (value.HasValue)
                    f.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_MODULE_ID, f);
            }
        }


         public static lanravan.FieldMetadata FMD_DISPLAY_ORDINAL;
        public int? DisplayOrdinal
        {
            get
            {
                // Same pattern as the GUID properties but using the integer slot, so a stored 0
                // comes back as 0, not null.
                Field.Builder f = GetField(FMD_DISPLAY_ORDINAL);
                  if(f.HasValueInt)
                    return  f.ValueInt;
                  else
                    return null;
            }
            set 
            {
                Field.Builder f = new Field.Builder();
                if (value.HasValue)
                    f.SetValueInt(value.Value);
                SetField(FMD_DISPLAY_ORDINAL, f);
            }
        }


         public static lanravan.FieldMetadata FMD_MODIFIED_BY;
        /// <summary>
        /// Registered in the metadata as the modifying-user field and shown read-only with user-id
        /// name lookup.
        /// </summary>
        public System.Guid? ModifiedBy
        {
            get
            {
                Field.Builder f = GetField(FMD_MODIFIED_BY);
                  if(f.HasValueGuid)
                    return  lanravan.Guid.Convert(f.ValueGuid);
                  else
                    return null;
            }
            set 
            {
                Field.Builder f = new Field.Builder();
                if (value.HasValue)
                    f.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_MODIFIED_BY, f);
            }
        }


         public static lanravan.FieldMetadata FMD_MODIFIED_DATE;
        /// <summary>
        /// Registered in the metadata as the modification-timestamp field and shown read-only.
        /// </summary>
        public System.DateTime? ModifiedDate
        {
            get
            {
                Field.Builder f = GetField(FMD_MODIFIED_DATE);
                  if(f.HasValueTimestamp)
                    return  lanravan.DateTime.Convert(f.ValueTimestamp);
                  else
                    return null;
            }
            set 
            {
                Field.Builder f = new Field.Builder();
                if (value.HasValue)
                    f.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
                SetField(FMD_MODIFIED_DATE, f);
            }
        }

        #endregion

		/// <summary>
		/// Chains to the metadata built by the static constructor. Type initialization finishes
		/// before this constructor can be called from outside, so RecordMetadata is already
		/// assigned.
		/// </summary>
		public ModuleVisibilityRecord() : this(RecordMetadata) {}

        public ModuleVisibilityRecord(lanravan.RecordMetadata rmd) : base(rmd) 
        {
            initFields();

            // Initialize primary key.
            Field.Builder pkField = Field.CreateBuilder();
            // Every new instance gets a fresh random InstanceId, including the prototype
            // registered in the static constructor and any record made through NewInstance. To
            // keep an existing id, set InstanceId after construction.
            pkField.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            SetField(FMD_INSTANCE_ID, pkField);
        }

        /// <summary>
        /// Lets code that holds a prototype create another record of this type for given metadata.
        /// The result gets its own new InstanceId.
        /// </summary>
        internal override Record NewInstance(lanravan.RecordMetadata rmd) 
        { 
            return new ModuleVisibilityRecord(rmd); 
        }

        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            // Numbering continues after any fields already in the builder. With an empty builder
            // the post-increments pass 0 to FMD_INSTANCE_ID, then 1, 2 and so on, up to 5 for
            // FMD_MODIFIED_DATE.
            int nextFieldIndex = rmdBuilder.FieldMetadataList.Count;

 	        FMD_INSTANCE_ID = setupField(typeof(ModuleVisibilityRecord).Name,
                                          nextFieldIndex++,
                                          "FMD_INSTANCE_ID",
                                          "Instance Id",
                                          FieldMetadata.Types.FieldValueStorageType.GUID,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);

 	        FMD_PROJECT_ROLE_ID = setupField(typeof(ModuleVisibilityRecord).Name,
                                          nextFieldIndex++,
                                          "FMD_PROJECT_ROLE_ID",
                                          "Project Role Id",
                                          FieldMetadata.Types.FieldValueStorageType.GUID,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_PROJECT_ROLE_ID);

 	        FMD_MODULE_ID = setupField(typeof(ModuleVisibilityRecord).Name,
                                          nextFieldIndex++,
                                          "FMD_MODULE_ID",
                                          "Module Id",
                                          FieldMetadata.Types.FieldValueStorageType.GUID,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_MODULE_ID);

 	        FMD_DISPLAY_ORDINAL = setupField(typeof(ModuleVisibilityRecord).Name,
                                          nextFieldIndex++,
                                          "FMD_DISPLAY_ORDINAL",
                                          "Display Ordinal",
                                          FieldMetadata.Types.FieldValueStorageType.INT,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_DISPLAY_ORDINAL);

 	        FMD_MODIFIED_BY = setupField(typeof(ModuleVisibilityRecord).Name,
                                          nextFieldIndex++,
                                          "FMD_MODIFIED_BY",
                                          "Modified By",
                                          FieldMetadata.Types.FieldValueStorageType.GUID,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);

 	        FMD_MODIFIED_DATE = setupField(typeof(ModuleVisibilityRecord).Name,
                                          nextFieldIndex++,
                                          "FMD_MODIFIED_DATE",
                                          "Modified Date",
                                          FieldMetadata.Types.FieldValueStorageType.TIMESTAMP,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);

            // These calls mark which fields hold the primary key, the modifying user and the
            // modification time. They read .Index, so they have to come after the setupField calls
            // that assign these statics.
            rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            rmdBuilder.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
            rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);
        }

        protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            // Descriptor indices count only the descriptors actually added, so a field skipped by
            // the RECORD check would shift the later indices down by one.
            int nextFieldIndex = ruidBuilder.FieldUiDescriptorList.Count;
            FieldUIDescriptor.Builder fuidBuilder = null;
            // A field gets a descriptor only when it is not record-valued. All six fields here are
            // declared with GUID, INT or TIMESTAMP storage.
            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(ModuleVisibilityRecord).Name, nextFieldIndex++, FMD_INSTANCE_ID);
                // The primary key is shown but cannot be edited; the two audit fields below are
                // read-only too.
                fuidBuilder.ReadOnly = true;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

            if (FMD_PROJECT_ROLE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(ModuleVisibilityRecord).Name, nextFieldIndex++, FMD_PROJECT_ROLE_ID);
                fuidBuilder.ReadOnly = false;
                // Marks the GUID as a role id for the GUID-to-name lookup, while the field itself
                // stays editable.
                fuidBuilder.UseGuidToNameService = true;
                fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_ROLE_ID;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

            if (FMD_MODULE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(ModuleVisibilityRecord).Name, nextFieldIndex++, FMD_MODULE_ID);
                fuidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

            if (FMD_DISPLAY_ORDINAL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(ModuleVisibilityRecord).Name, nextFieldIndex++, FMD_DISPLAY_ORDINAL);
                fuidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

            if (FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(ModuleVisibilityRecord).Name, nextFieldIndex++, FMD_MODIFIED_BY);
                fuidBuilder.ReadOnly = true;
                fuidBuilder.UseGuidToNameService = true;
                fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

            if (FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(ModuleVisibilityRecord).Name, nextFieldIndex++, FMD_MODIFIED_DATE);
                fuidBuilder.ReadOnly = true;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
        }

        protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti) 
        {
            // Rows are keyed by the instance id and listed by default in ascending project role
            // order. This reads the FMD_ statics, so it must run after initializeRecordMetadata.
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.MODULE_VISIBILITY_LIST;
            rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
            ResultOrder.Builder ro = ResultOrder.CreateBuilder();
            ro.Column = FMD_PROJECT_ROLE_ID;
            ro.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(ro);
            rti.AddGroupName("admin");
            rti.AddGroupName("config");
        }

   
        static ModuleVisibilityRecord()
        {
            // Order matters here. initializeRecordMetadata assigns the FMD_ statics that the UI
            // descriptor and table-info steps read, and RecordMetadata must be built before the
            // prototype instance is constructed with it.
            lanravan.RecordMetadata.Builder rmdBuilder = lanravan.RecordMetadata.CreateBuilder();
            rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdBuilder.RecordTypeName = "Module Visibility Record";

            initializeRecordMetadata(rmdBuilder);

            RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(ruidBuilder);
            rmdBuilder.DefaultRuid = ruidBuilder.Build();

            RecordTableInfo.Builder rtiBuilder = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rtiBuilder);
            rmdBuilder.SetRecordTableInfo(rtiBuilder);

            // The prototype handed to RegisterStatic is built from this metadata and, through the
            // constructor, gets its own random InstanceId.
            RecordMetadata = rmdBuilder.Build();
            RecordFactory.RegisterStatic(RecordMetadataId, 
                                         RecordMetadata, 
                                         new ModuleVisibilityRecord(RecordMetadata));
        }

        /// <summary>
        /// Each field goes on its own tab-indented line. An empty nullable prints as an empty
        /// string, so a record holding only its key and ordinal 3 shows "DisplayOrdinal = 3" but
        /// "ProjectRoleId = " with nothing after it.
        /// </summary>
        public override string DebugString()
        {
            return "RMD: Module Visibility Record\n" +
                "\tInstanceId = " + this.InstanceId.ToString() + "\n" +
                "\tProjectRoleId = " + this.ProjectRoleId.ToString() + "\n" +
                "\tModuleId = " + this.ModuleId.ToString() + "\n" +
                "\tDisplayOrdinal = " + this.DisplayOrdinal.ToString() + "\n" +
                "\tModifiedBy = " + this.ModifiedBy.ToString() + "\n" +
                "\tModifiedDate = " + this.ModifiedDate.ToString() + "\n" +
                "\n";
        }
	}
}
