/*
 * Defines a record type with six fields (an instance guid, four strings and a byte array) stored
 * in the base Record's list of field builders. The static constructor runs once and builds
 * everything in order: field metadata, the default UI descriptor, table info that makes the
 * instance id the primary key, and then registration with RecordFactory. Each property reads or
 * writes one field builder, found by that field metadata's Index. A null value is stored as an
 * empty builder, so the getter returns null for it. Instances can only be built after the static
 * metadata exists.
 */
namespace PelteFen.ObjectProperty
{
    using System;
    using lanravan;

    public class PrologContextRecord : PelteFen.ObjectProperty.Record
    {
        /// <summary>
        /// This fixed id becomes RecordMetadata.Id and is the key passed to
        /// RecordFactory.RegisterStatic. The base Record compares these ids in RecordsAreEqual and
        /// CheckForRecordUpdates, so records made under a different id stop matching this type.
        /// </summary>
        public static readonly System.Guid RecordMetadataId = new System.Guid("{c0e728a7-bc44-4340-b74d-0c2d8bc4c6cb}");
        public static readonly lanravan.RecordMetadata RecordMetadata;

        // Fields
        public static lanravan.FieldMetadata FMD_INSTANCE_ID;
        /// <summary>
        /// These field metadata values are assigned once, by initializeRecordMetadata in the static
        /// constructor. The property accessors use their Index to pick a slot in the base
        /// fieldList.
        /// </summary>
        public static lanravan.FieldMetadata FMD_HOST;
        public static lanravan.FieldMetadata FMD_USER_NAME;
        public static lanravan.FieldMetadata FMD_PORTFOLIO;
        public static lanravan.FieldMetadata FMD_PROJECT;
        public static lanravan.FieldMetadata FMD_PASSWORD;

        public static void RegisterWithRecordFactory()
        {
            
        }

        /// <summary>
        /// This property hides the virtual base InstanceId rather than overriding it. Code holding
        /// a plain Record reference still reaches the same slot, because the metadata sets the
        /// instance-id index to this field's Index.
        /// </summary>
        public System.Nullable<System.Guid> InstanceId
        {
            get
            {
                var fb = GetField(FMD_INSTANCE_ID);
        
                // An unset slot yields null rather than an empty guid. A newly constructed record
                // always has a value here, because the constructor assigns one.
                return fb.HasValueGuid ? (System.Nullable<System.Guid>)lanravan.Guid.Convert(fb.ValueGuid) : null;
            }
            set
            {
                var fb = new lanravan.Field.Builder();
        
                // A null value leaves the new builder empty, which clears the field. Afterwards
                // FieldIsNull reports it as null and FieldValuesEqual treats it as equal to
                // another empty field.
                if (value != null)
                    fb.SetValueGuid(lanravan.Guid.Convert((System.Guid)value));
                this.SetField(FMD_INSTANCE_ID, fb);
            }
        }
        public string Host
        {
            get
            {
                var fb = GetField(FMD_HOST);
                return fb.HasValueString ? fb.ValueString : null;
            }
            set
            {
                var fb = new lanravan.Field.Builder();
                if (value != null)
                    fb.SetValueString(value);
                this.SetField(FMD_HOST, fb);
            }
        }
        public string UserName
        {
            get
            {
                var fb = GetField(FMD_USER_NAME);
                return fb.HasValueString ? fb.ValueString : null;
            }
            set
            {
                var fb = new lanravan.Field.Builder();
                if (value != null)
                    fb.SetValueString(value);
                this.SetField(FMD_USER_NAME, fb);
            }
        }
        public string Portfolio
        {
            get
            {
                var fb = GetField(FMD_PORTFOLIO);
                return fb.HasValueString ? fb.ValueString : null;
            }
            set
            {
                var fb = new lanravan.Field.Builder();
                if (value != null)
                    fb.SetValueString(value);
                this.SetField(FMD_PORTFOLIO, fb);
            }
        }
        public string Project
        {
            get
            {
                var fb = GetField(FMD_PROJECT);
                return fb.HasValueString ? fb.ValueString : null;
            }
            set
            {
                var fb = new lanravan.Field.Builder();
                if (value != null)
                    fb.SetValueString(value);
                this.SetField(FMD_PROJECT, fb);
            }
        }
        /// <summary>
        /// This field is stored as BYTES, so initializeDefaultRuid adds no UI descriptor for it.
        /// With no descriptor, change summaries show it through GetFieldValueAsString as
        /// "&lt;bytes&gt;".
        /// </summary>
        public byte[] Password
        {
            get
            {
                var fb = GetField(FMD_PASSWORD);
                return fb.HasValueBytes ? fb.ValueBytes.ToByteArray() : null;
            }
            set
            {
                var fb = new lanravan.Field.Builder();
                if (value != null)
                    fb.SetValueBytes(Google.ProtocolBuffers.ByteString.CopyFrom(value));
                this.SetField(FMD_PASSWORD, fb);
            }
        }

        public PrologContextRecord() : this(RecordMetadata)
        {            
        }
        /// <summary>
        /// initFields adds one empty builder per field metadata entry (six here), so GetField finds
        /// a slot for every field. The instance-id slot is then replaced with a fresh guid.
        /// </summary>
        public PrologContextRecord(lanravan.RecordMetadata rmd) : base(rmd)
        {
            initFields();
            
            // Field instance id needs to be initialized
            // and commit so that it can be used in an update
            var fb = lanravan.Field.CreateBuilder();
            fb.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            this.SetField(FMD_INSTANCE_ID, fb);
        }

        /// <summary>
        /// The base Clone uses this method. The new instance first gets its own fresh guid, then
        /// PopulateFields copies every field from the source, including the instance id, so the
        /// clone keeps the source's id.
        /// </summary>
        internal override PelteFen.ObjectProperty.Record NewInstance(lanravan.RecordMetadata rmd)
        {
            return new PrologContextRecord(rmd);
        }

        #region initializeRecordMetadata

        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            // Indexes continue from the entries already in the builder. The builder from the
            // static constructor starts empty, so the instance id is 0, Host 1, through Password
            // 5. Each setupField call also stores the display name in the base map under the class
            // name plus index, for example "PrologContextRecord3" maps to "Portfolio".
            // setupFieldUIDescriptor later reads that map.
            int index = rmdBuilder.FieldMetadataList.Count;
            
            FMD_INSTANCE_ID = PelteFen.ObjectProperty.Record.setupField(typeof(PrologContextRecord).Name, index++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
            FMD_HOST = PelteFen.ObjectProperty.Record.setupField(typeof(PrologContextRecord).Name, index++, "FMD_HOST", "Host", FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(FMD_HOST);
            FMD_USER_NAME = PelteFen.ObjectProperty.Record.setupField(typeof(PrologContextRecord).Name, index++, "FMD_USER_NAME", "User Name", FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(FMD_USER_NAME);
            FMD_PORTFOLIO = PelteFen.ObjectProperty.Record.setupField(typeof(PrologContextRecord).Name, index++, "FMD_PORTFOLIO", "Portfolio", FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(FMD_PORTFOLIO);
            FMD_PROJECT = PelteFen.ObjectProperty.Record.setupField(typeof(PrologContextRecord).Name, index++, "FMD_PROJECT", "Project", FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(FMD_PROJECT);
            FMD_PASSWORD = PelteFen.ObjectProperty.Record.setupField(typeof(PrologContextRecord).Name, index++, "FMD_PASSWORD", "Password", FieldMetadata.Types.FieldValueStorageType.BYTES, null);
            rmdBuilder.AddFieldMetadata(FMD_PASSWORD);

            // This lets the base Record.InstanceId getter and setter read and write slot 0
            // directly, instead of falling back to the ObjectProperty property-id check.
            rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            
        }

        #endregion
        #region initializeDefaultRuid

        protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            // The column counter only advances when a descriptor is added. Starting from an empty
            // builder, the instance id gets column 0 and Host through Project get columns 1 to 4.
            // Password fails the BYTES test and gets no column.
            int index = ruidBuilder.FieldUiDescriptorList.Count;
            lanravan.FieldUIDescriptor.Builder ruidFieldBuilder = null;
            
            if(FMD_INSTANCE_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.BYTES)
            {
                ruidFieldBuilder = PelteFen.ObjectProperty.Record.setupFieldUIDescriptor(typeof(PrologContextRecord).Name, index++, FMD_INSTANCE_ID);
                // The instance id is the primary key, so the UI shows it as read-only. The other
                // descriptors are set editable explicitly.
                ruidFieldBuilder.ReadOnly = true;
                
                ruidBuilder.AddFieldUiDescriptor(ruidFieldBuilder);
            }
            if(FMD_HOST.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.BYTES)
            {
                ruidFieldBuilder = PelteFen.ObjectProperty.Record.setupFieldUIDescriptor(typeof(PrologContextRecord).Name, index++, FMD_HOST);
                ruidFieldBuilder.ReadOnly = false;
                
                ruidBuilder.AddFieldUiDescriptor(ruidFieldBuilder);
            }
            if(FMD_USER_NAME.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.BYTES)
            {
                ruidFieldBuilder = PelteFen.ObjectProperty.Record.setupFieldUIDescriptor(typeof(PrologContextRecord).Name, index++, FMD_USER_NAME);
                ruidFieldBuilder.ReadOnly = false;
                
                ruidBuilder.AddFieldUiDescriptor(ruidFieldBuilder);
            }
            if(FMD_PORTFOLIO.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.BYTES)
            {
                ruidFieldBuilder = PelteFen.ObjectProperty.Record.setupFieldUIDescriptor(typeof(PrologContextRecord).Name, index++, FMD_PORTFOLIO);
                ruidFieldBuilder.ReadOnly = false;
                
                ruidBuilder.AddFieldUiDescriptor(ruidFieldBuilder);
            }
            if(FMD_PROJECT.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.BYTES)
            {
                ruidFieldBuilder = PelteFen.ObjectProperty.Record.setupFieldUIDescriptor(typeof(PrologContextRecord).Name, index++, FMD_PROJECT);
                ruidFieldBuilder.ReadOnly = false;
                
                ruidBuilder.AddFieldUiDescriptor(ruidFieldBuilder);
            }
            if(FMD_PASSWORD.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.BYTES)
            {
                ruidFieldBuilder = PelteFen.ObjectProperty.Record.setupFieldUIDescriptor(typeof(PrologContextRecord).Name, index++, FMD_PASSWORD);
                ruidFieldBuilder.ReadOnly = false;
                
                ruidBuilder.AddFieldUiDescriptor(ruidFieldBuilder);
            }
            
        }
        #endregion
        #region initializeRecordTableInfo

        protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            // GetProjectDiffForEditedRecord copies each primary-key column into the ColumnUpdate's
            // primary keys. An edit diff for this type therefore finds its row by the instance id.
            rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
            
        }
        #endregion

        /// <summary>
        /// The order matters here. Field metadata must exist before the UI descriptor is built,
        /// because setupFieldUIDescriptor reads the display names that setupField stored and
        /// dereferences the FMD_ statics. RecordMetadata must also be assigned before the prototype
        /// instance is constructed.
        /// </summary>
        static PrologContextRecord()
        {
            // Build up the metadata
            var rmdBuilder = lanravan.RecordMetadata.CreateBuilder();
            rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdBuilder.RecordTypeName = "Prolog Context";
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
            // The prototype is built with the finished metadata, so its initFields creates all six
            // slots.
            RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new PrologContextRecord(RecordMetadata));
        }

        #region Debugging Helper functions
        public override string DebugString()
        {
            string retstr = "";
            retstr +=  "RMD: Prolog Context" + "\n";
            // A Nullable Guid with no value prints as an empty string here rather than throwing.
            retstr += "\t" + "InstanceId" + " = " + InstanceId.ToString() + "\n";
            retstr += "\t" + "Host" + " = " + Host + "\n";
            retstr += "\t" + "UserName" + " = " + UserName + "\n";
            retstr += "\t" + "Portfolio" + " = " + Portfolio + "\n";
            retstr += "\t" + "Project" + " = " + Project + "\n";
            retstr += "\t" + "Password" + " = " + Password + "\n";
            retstr += "\n";
            return retstr;
        }
        #endregion
    }
}
