/*
 * Defines a record type that pairs a user id with a notification name and a string override, keyed
 * by a random instance id. The static constructor first builds the field metadata, then the
 * default UI descriptor and the table info from those field statics. It then registers the result,
 * with a prototype instance, with RecordFactory. The properties map nullable .NET values and
 * strings to field builders. Only the instance-id field index is set, with no audit fields,
 * default sort or group names.
 */
using System;
using System.Data.SqlTypes;
using System.Resources;
using lanravan;

namespace PelteFen.ObjectProperty
{
	/// <summary>
    
    ///     A record to track global notification blacklists and personal overrides.
    /// </summary>
    /// 
	public class NotificationBlacklistRecord : Record
	{
         /// <summary>
         /// This fixed id names the record type. It is assigned by its initializer before the
         /// static constructor body copies it into the metadata and registers under it.
         /// </summary>
         public static readonly System.Guid RecordMetadataId = 
            new System.Guid("{6e4a6539-7153-4117-927c-526916f42e0b}");
		/// <summary>
		/// Assigned once, at the end of the static constructor, and used by the parameterless
		/// constructor.
		/// </summary>
		public static readonly lanravan.RecordMetadata RecordMetadata;

		/// <summary>
		/// The empty body is intended: any static method call forces the static constructor to run
		/// first, so calling this is enough to register the metadata.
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
        /// The FMD_ statics are assigned in initializeRecordMetadata during type initialization and
        /// are used by every property and by the setup methods to locate fields.
        /// </summary>
        public static lanravan.FieldMetadata FMD_INSTANCE_ID;
        public System.Guid? InstanceId
        {
            get
            {
                Field.Builder f = GetField(FMD_INSTANCE_ID);
                  // A field without a GUID value reads back as null.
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
                SetField(FMD_INSTANCE_ID, f);
            }
        }


         public static lanravan.FieldMetadata FMD_USER_ID;
        public System.Guid? UserId
        {
            get
            {
                Field.Builder f = GetField(FMD_USER_ID);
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
                SetField(FMD_USER_ID, f);
            }
        }


         public static lanravan.FieldMetadata FMD_NOTIFICATION_NAME;
        public string NotificationName
        {
            get
            {
                Field.Builder f = GetField(FMD_NOTIFICATION_NAME);
                  // A field that is unset or was cleared with null reads back as null. A string
                  // stored through the setter, even an empty one, comes back as stored.
                  if(f.HasValueString)
                    return  f.ValueString;
                  else
                    return null;
            }
            set 
            {
                Field.Builder f = new Field.Builder();
                // Null leaves the new builder empty, which clears the field. Any non-null string
                // replaces the whole field.
                if (value != null)
                    f.SetValueString(value);
                SetField(FMD_NOTIFICATION_NAME, f);
            }
        }


         public static lanravan.FieldMetadata FMD_BLACKLIST_OVERRIDE;
        public string BlacklistOverride
        {
            get
            {
                Field.Builder f = GetField(FMD_BLACKLIST_OVERRIDE);
                  if(f.HasValueString)
                    return  f.ValueString;
                  else
                    return null;
            }
            set 
            {
                Field.Builder f = new Field.Builder();
                if (value != null)
                    f.SetValueString(value);
                SetField(FMD_BLACKLIST_OVERRIDE, f);
            }
        }

        #endregion

		/// <summary>
		/// Uses the metadata built by the static constructor, which has finished before outside
		/// code can call this.
		/// </summary>
		public NotificationBlacklistRecord() : this(RecordMetadata) {}

        public NotificationBlacklistRecord(lanravan.RecordMetadata rmd) : base(rmd) 
        {
            initFields();

            // Initialize primary key.
            Field.Builder pkField = Field.CreateBuilder();
            // Each construction, including the registered prototype and records from NewInstance,
            // gets a new random InstanceId. Set InstanceId afterwards to keep an existing one.
            pkField.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            SetField(FMD_INSTANCE_ID, pkField);
        }

        /// <summary>
        /// Creates another record of this type from a prototype; the copy has its own new
        /// InstanceId.
        /// </summary>
        internal override Record NewInstance(lanravan.RecordMetadata rmd) 
        { 
            return new NotificationBlacklistRecord(rmd); 
        }

        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            // Numbering continues after any fields already present. With an empty builder, the
            // four fields below get 0 through 3 in order.
            int nextFieldIndex = rmdBuilder.FieldMetadataList.Count;

 	        FMD_INSTANCE_ID = setupField(typeof(NotificationBlacklistRecord).Name,
                                          nextFieldIndex++,
                                          "FMD_INSTANCE_ID",
                                          "Instance Id",
                                          FieldMetadata.Types.FieldValueStorageType.GUID,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);

 	        FMD_USER_ID = setupField(typeof(NotificationBlacklistRecord).Name,
                                          nextFieldIndex++,
                                          "FMD_USER_ID",
                                          "User Id",
                                          FieldMetadata.Types.FieldValueStorageType.GUID,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_USER_ID);

 	        FMD_NOTIFICATION_NAME = setupField(typeof(NotificationBlacklistRecord).Name,
                                          nextFieldIndex++,
                                          "FMD_NOTIFICATION_NAME",
                                          "Notification Name",
                                          FieldMetadata.Types.FieldValueStorageType.STRING,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_NOTIFICATION_NAME);

 	        FMD_BLACKLIST_OVERRIDE = setupField(typeof(NotificationBlacklistRecord).Name,
                                          nextFieldIndex++,
                                          "FMD_BLACKLIST_OVERRIDE",
                                          "Blacklist Override",
                                          FieldMetadata.Types.FieldValueStorageType.STRING,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_BLACKLIST_OVERRIDE);

            // Only the primary-key index is recorded; no field is marked as modifying user or
            // timestamp.
            rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
        }

        protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            // Indices count only the descriptors added. All four fields are declared with GUID or
            // STRING storage, so none is skipped by the RECORD check.
            int nextFieldIndex = ruidBuilder.FieldUiDescriptorList.Count;
            FieldUIDescriptor.Builder fuidBuilder = null;
            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(NotificationBlacklistRecord).Name, nextFieldIndex++, FMD_INSTANCE_ID);
                fuidBuilder.ReadOnly = true;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

            if (FMD_USER_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(NotificationBlacklistRecord).Name, nextFieldIndex++, FMD_USER_ID);
                fuidBuilder.ReadOnly = false;
                // The user id stays editable but is shown through the GUID-to-name lookup as a
                // user id.
                fuidBuilder.UseGuidToNameService = true;
                fuidBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

            if (FMD_NOTIFICATION_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(NotificationBlacklistRecord).Name, nextFieldIndex++, FMD_NOTIFICATION_NAME);
                fuidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

            if (FMD_BLACKLIST_OVERRIDE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(NotificationBlacklistRecord).Name, nextFieldIndex++, FMD_BLACKLIST_OVERRIDE);
                fuidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

        }

        protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti) 
        {
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.NOTIFICATION_BLACKLIST;
            // Keys rows by the instance id. This reads FMD_INSTANCE_ID, so it must run after
            // initializeRecordMetadata.
            rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
        }

   
        static NotificationBlacklistRecord()
        {
            // Field metadata is built first because the UI descriptor and table-info steps read
            // the FMD_ statics, and RecordMetadata must exist before the prototype is constructed
            // with it.
            lanravan.RecordMetadata.Builder rmdBuilder = lanravan.RecordMetadata.CreateBuilder();
            rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdBuilder.RecordTypeName = "Notification Blacklist";

            initializeRecordMetadata(rmdBuilder);

            RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(ruidBuilder);
            rmdBuilder.DefaultRuid = ruidBuilder.Build();

            RecordTableInfo.Builder rtiBuilder = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rtiBuilder);
            rmdBuilder.SetRecordTableInfo(rtiBuilder);

            RecordMetadata = rmdBuilder.Build();
            RecordFactory.RegisterStatic(RecordMetadataId, 
                                         RecordMetadata, 
                                         new NotificationBlacklistRecord(RecordMetadata));
        }

        public override string DebugString()
        {
            // A null UserId or InstanceId prints as an empty string, and so does a null string
            // field, so an unset NotificationName shows as "NotificationName = " with nothing
            // after it.
            return "RMD: Notification Blacklist\n" +
                "\tInstanceId = " + this.InstanceId.ToString() + "\n" +
                "\tUserId = " + this.UserId.ToString() + "\n" +
                "\tNotificationName = " + this.NotificationName + "\n" +
                "\tBlacklistOverride = " + this.BlacklistOverride + "\n" +
                "\n";
        }
	}
}
