/*
 * Defines a record type with ten fields on top of the Record base class: workspace, section,
 * subsection, an integer UPN, UPI, system name, WBS, an instance GUID, an updating-user GUID and
 * an update timestamp. The static constructor runs once for the type. It first adds the field
 * definitions to a RecordMetadata builder, which assigns the FieldMetadata statics. It then builds
 * the default UI descriptor and the table info, both of which read those statics, so this order
 * must hold. Finally it registers the finished metadata and a prototype instance with
 * RecordFactory. Each property reads or writes its value through GetField and SetField, keyed by
 * one of those statics.
 */
using System;
using System.Text;
using lanravan;
using Guid = System.Guid;
using DateTime = System.DateTime;
using log4net;
using Google.ProtocolBuffers;

namespace PelteFen.ObjectProperty
{
    //===================================================================
    //  Auto Generated IntelUPNRecord
    //===================================================================
    public class IntelUPNRecord : Record
    {
        //==============================================================
        //  Public RecordMetadataId
        //==============================================================

        public static   readonly    Guid    RecordMetadataId;

        //==============================================================
        //  Public RecordMetaData
        //==============================================================

        public static   readonly    RecordMetadata  RecordMetadata;

        //==============================================================
        //  Public Field Constants and Variables
        //==============================================================

        public  static FieldMetadata    FMD_WORKSPACE;
        /// <summary>
        /// These FieldMetadata statics, together with FMD_WORKSPACE above, stay null until
        /// initializeRecordMetadata assigns them in the static constructor. Every property
        /// accessor, the UI descriptor builder and the table info builder use them as keys.
        /// </summary>
        public  static FieldMetadata    FMD_SECTION;
        public  static FieldMetadata    FMD_SUBSECTION;
        public  static FieldMetadata    FMD_UPN;
        public  static FieldMetadata    FMD_UPI;
        public  static FieldMetadata    FMD_SYSTEM_NAME;
        public  static FieldMetadata    FMD_WBS;
        /// <summary>
        /// FMD_INSTANCE_ID is the metadata's instance-id field and the table's only primary key,
        /// and the constructor fills it for every new record.
        /// </summary>
        public  static FieldMetadata    FMD_INSTANCE_ID;
        public  static FieldMetadata    FMD_LAST_UPDATED_BY;
        public  static FieldMetadata    FMD_LAST_UPDATED_DATE;

        //==============================================================
        //  RegisterWithRecordFactory
        //==============================================================
        public static void RegisterWithRecordFactory() { }

        //==============================================================
        //  Getter/Setters for Fields
        //==============================================================
        public string Workspace
        {
            // Every string property follows this pattern, keyed by its own FieldMetadata.
            get
            {
                Field.Builder   fb = GetField(FMD_WORKSPACE);
                // HasValueString tells an unset field apart from one holding an empty string, so
                // null means nothing was stored, while "" comes back as a real value.
                return( fb.HasValueString ? fb.ValueString : null);
            }
            set
            {
                // The setter gives SetField a new builder rather than editing the current one.
                // When value is null, no string is set on the builder, so the getter reads it back
                // as null.
                Field.Builder   fb = new Field.Builder();
                if (value != null) fb.SetValueString(value);
                SetField(FMD_WORKSPACE,fb);
            }
        }

        /// <summary>
        /// Same pattern as Workspace, keyed by FMD_SECTION.
        /// </summary>
        public string Section
        {
            get
            {
                Field.Builder   fb = GetField(FMD_SECTION);
                return( fb.HasValueString ? fb.ValueString : null);
            }
            set
            {
                Field.Builder   fb = new Field.Builder();
                if (value != null) fb.SetValueString(value);
                SetField(FMD_SECTION,fb);
            }
        }

        /// <summary>
        /// Same pattern, keyed by FMD_SUBSECTION.
        /// </summary>
        public string Subsection
        {
            get
            {
                Field.Builder   fb = GetField(FMD_SUBSECTION);
                return( fb.HasValueString ? fb.ValueString : null);
            }
            set
            {
                Field.Builder   fb = new Field.Builder();
                if (value != null) fb.SetValueString(value);
                SetField(FMD_SUBSECTION,fb);
            }
        }

        /// <summary>
        /// UPN is the only integer field, and it is also the column used for the default sort order
        /// in initializeRecordTableInfo.
        /// </summary>
        public int? UPN
        {
            get
            {
                Field.Builder   fb = GetField(FMD_UPN);
                // The cast to int? gives both branches of the conditional a type in common with
                // null.
                return( fb.HasValueInt ? (int?) fb.ValueInt : null);
            }
            set
            {
                Field.Builder   fb = new Field.Builder();
                // Only a value with HasValue sets the int. Null leaves the builder empty, so an
                // unset UPN reads back as null and stays distinct from a stored 0.
                if (value.HasValue) fb.SetValueInt((int) value);
                SetField(FMD_UPN,fb);
            }
        }

        /// <summary>
        /// Same string pattern, keyed by FMD_UPI.
        /// </summary>
        public string UPI
        {
            get
            {
                Field.Builder   fb = GetField(FMD_UPI);
                return( fb.HasValueString ? fb.ValueString : null);
            }
            set
            {
                Field.Builder   fb = new Field.Builder();
                if (value != null) fb.SetValueString(value);
                SetField(FMD_UPI,fb);
            }
        }

        /// <summary>
        /// Same string pattern, keyed by FMD_SYSTEM_NAME, whose display label is "System Name".
        /// </summary>
        public string SystemName
        {
            get
            {
                Field.Builder   fb = GetField(FMD_SYSTEM_NAME);
                return( fb.HasValueString ? fb.ValueString : null);
            }
            set
            {
                Field.Builder   fb = new Field.Builder();
                if (value != null) fb.SetValueString(value);
                SetField(FMD_SYSTEM_NAME,fb);
            }
        }

        /// <summary>
        /// Same string pattern, keyed by FMD_WBS.
        /// </summary>
        public string WBS
        {
            get
            {
                Field.Builder   fb = GetField(FMD_WBS);
                return( fb.HasValueString ? fb.ValueString : null);
            }
            set
            {
                Field.Builder   fb = new Field.Builder();
                if (value != null) fb.SetValueString(value);
                SetField(FMD_WBS,fb);
            }
        }

        public Guid? InstanceId
        {
            get
            {
                Field.Builder   fb = GetField(FMD_INSTANCE_ID);
                // lanravan.Guid.Convert turns the stored GUID form back into a System.Guid. The
                // setter below converts the other way, so the two conversions have to stay paired.
                return( fb.HasValueGuid ? (Guid?) lanravan.Guid.Convert(fb.ValueGuid) : null);
            }
            set
            {
                Field.Builder   fb = new Field.Builder();
                if (value.HasValue) fb.SetValueGuid(lanravan.Guid.Convert((Guid) value));
                SetField(FMD_INSTANCE_ID,fb);
            }
        }

        /// <summary>
        /// Reads FMD_LAST_UPDATED_BY, which the metadata marks as the modified-by user field and
        /// the UI shows read-only.
        /// </summary>
        public Guid? UpdatedBy
        {
            get
            {
                Field.Builder   fb = GetField(FMD_LAST_UPDATED_BY);
                return( fb.HasValueGuid ? (Guid?) lanravan.Guid.Convert(fb.ValueGuid) : null);
            }
            set
            {
                Field.Builder   fb = new Field.Builder();
                if (value.HasValue) fb.SetValueGuid(lanravan.Guid.Convert((Guid) value));
                SetField(FMD_LAST_UPDATED_BY,fb);
            }
        }

        public DateTime? LastModified
        {
            get
            {
                Field.Builder   fb = GetField(FMD_LAST_UPDATED_DATE);
                // The stored timestamp is turned into a DateTime by lanravan.DateTime.Convert, and
                // the setter uses the same helper in the other direction.
                return( fb.HasValueTimestamp ? (DateTime?) lanravan.DateTime.Convert(fb.ValueTimestamp) : null);
            }
            set
            {
                Field.Builder   fb = new Field.Builder();
                if (value.HasValue) fb.SetValueTimestamp(lanravan.DateTime.Convert((DateTime) value));
                SetField(FMD_LAST_UPDATED_DATE,fb);
            }
        }

        //==============================================================
        //  Constructors
        //==============================================================

        public IntelUPNRecord()                                       : this(RecordMetadata)  {}

        /// <summary>
        /// Both constructors end up here. The parameterless one passes the static RecordMetadata,
        /// which the runtime fills by running the static constructor before any outside caller can
        /// create an instance.
        /// </summary>
        public IntelUPNRecord(RecordMetadata rmd)            : base(rmd)
        {
            // The instance id is written only after initFields has run.
            initFields();

            Field.Builder   fb = Field.CreateBuilder();
            // Every new record gets a newly generated random GUID as its instance id, which is
            // also its primary key. This includes the prototype registered with RecordFactory and
            // each NewInstance result.
            fb.ValueGuid = lanravan.Guid.Convert(Guid.NewGuid());
            SetField(FMD_INSTANCE_ID,fb);
        }

        // called by Record when getting a copy
        internal override Record NewInstance(RecordMetadata rmd)
        {
            // The constructor gives the returned record a new random instance id of its own.
            return new IntelUPNRecord(rmd);
        }

        //==============================================================
        //  initializeRecordMetadata
        //==============================================================
        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            // Field indexes continue from the number of fields already in the builder. Starting
            // from the empty builder made in the static constructor, Workspace gets 0, Section 1,
            // Subsection 2, UPN 3, UPI 4, SystemName 5, WBS 6, InstanceId 7, UpdatedBy 8 and the
            // date 9.
            int     i = rmdBuilder.FieldMetadataList.Count;

            // Each setupField call gets the class name, the current index (i++ passes it and then
            // advances), the constant's name, a display label and the storage type. The label can
            // differ from the property name, as with "System Name" and "Updated Date".
            FMD_WORKSPACE = setupField(typeof(IntelUPNRecord).Name,i++,
                                      "FMD_WORKSPACE",
                                      "Workspace",
                                      FieldMetadata.Types.FieldValueStorageType.STRING,
                                      null);
            // Each field is added right after it is created, so its position in FieldMetadataList
            // matches the index it was given. Reordering these pairs shifts every later index.
            rmdBuilder.AddFieldMetadata(FMD_WORKSPACE);

            FMD_SECTION = setupField(typeof(IntelUPNRecord).Name,i++,
                                      "FMD_SECTION",
                                      "Section",
                                      FieldMetadata.Types.FieldValueStorageType.STRING,
                                      null);
            rmdBuilder.AddFieldMetadata(FMD_SECTION);

            FMD_SUBSECTION = setupField(typeof(IntelUPNRecord).Name,i++,
                                      "FMD_SUBSECTION",
                                      "Subsection",
                                      FieldMetadata.Types.FieldValueStorageType.STRING,
                                      null);
            rmdBuilder.AddFieldMetadata(FMD_SUBSECTION);

            // UPN is stored as INT, which matches the int? property and its SetValueInt call.
            FMD_UPN = setupField(typeof(IntelUPNRecord).Name,i++,
                                      "FMD_UPN",
                                      "UPN",
                                      FieldMetadata.Types.FieldValueStorageType.INT,
                                      null);
            rmdBuilder.AddFieldMetadata(FMD_UPN);

            FMD_UPI = setupField(typeof(IntelUPNRecord).Name,i++,
                                      "FMD_UPI",
                                      "UPI",
                                      FieldMetadata.Types.FieldValueStorageType.STRING,
                                      null);
            rmdBuilder.AddFieldMetadata(FMD_UPI);

            FMD_SYSTEM_NAME = setupField(typeof(IntelUPNRecord).Name,i++,
                                      "FMD_SYSTEM_NAME",
                                      "System Name",
                                      FieldMetadata.Types.FieldValueStorageType.STRING,
                                      null);
            rmdBuilder.AddFieldMetadata(FMD_SYSTEM_NAME);

            FMD_WBS = setupField(typeof(IntelUPNRecord).Name,i++,
                                      "FMD_WBS",
                                      "WBS",
                                      FieldMetadata.Types.FieldValueStorageType.STRING,
                                      null);
            rmdBuilder.AddFieldMetadata(FMD_WBS);

            // The instance id is stored as GUID, as are the updating user's id below.
            FMD_INSTANCE_ID = setupField(typeof(IntelUPNRecord).Name,i++,
                                      "FMD_INSTANCE_ID",
                                      "Instance Id",
                                      FieldMetadata.Types.FieldValueStorageType.GUID,
                                      null);
            rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);

            FMD_LAST_UPDATED_BY = setupField(typeof(IntelUPNRecord).Name,i++,
                                      "FMD_LAST_UPDATED_BY",
                                      "Updated By",
                                      FieldMetadata.Types.FieldValueStorageType.GUID,
                                      null);
            rmdBuilder.AddFieldMetadata(FMD_LAST_UPDATED_BY);

            FMD_LAST_UPDATED_DATE = setupField(typeof(IntelUPNRecord).Name,i++,
                                      "FMD_LAST_UPDATED_DATE",
                                      "Updated Date",
                                      FieldMetadata.Types.FieldValueStorageType.TIMESTAMP,
                                      null);
            rmdBuilder.AddFieldMetadata(FMD_LAST_UPDATED_DATE);

            // These three calls record which field indexes hold the instance id, the modifying
            // user and the modification time. They use the Index values just assigned, which are
            // 7, 8 and 9 from an empty builder.
            rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            rmdBuilder.SetFieldIndexModifiedByUserId(FMD_LAST_UPDATED_BY.Index);
            rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_LAST_UPDATED_DATE.Index);
        }

        //==============================================================
        //  initializeDefaultRuid
        //==============================================================
        protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            // Descriptor positions also continue from the current count, and i advances only when
            // a descriptor is added. A RECORD-typed field would therefore be skipped without
            // leaving a gap. None of the ten fields here is RECORD-typed, so all ten are added at
            // positions 0 to 9.
            int  i = ruidBuilder.FieldUiDescriptorList.Count;
            FieldUIDescriptor.Builder   builder = null;

            // FMD_WORKSPACE
            if (FMD_WORKSPACE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                builder = setupFieldUIDescriptor(typeof(IntelUPNRecord).Name,i++,FMD_WORKSPACE);
                // Fields the user fills in are editable, while the instance id and both
                // last-updated fields below are marked read-only.
                builder.ReadOnly     = false;
                ruidBuilder.AddFieldUiDescriptor(builder);
            }

            // FMD_SECTION
            if (FMD_SECTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                builder = setupFieldUIDescriptor(typeof(IntelUPNRecord).Name,i++,FMD_SECTION);
                builder.ReadOnly     = false;
                ruidBuilder.AddFieldUiDescriptor(builder);
            }

            // FMD_SUBSECTION
            if (FMD_SUBSECTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                builder = setupFieldUIDescriptor(typeof(IntelUPNRecord).Name,i++,FMD_SUBSECTION);
                builder.ReadOnly     = false;
                ruidBuilder.AddFieldUiDescriptor(builder);
            }

            // FMD_UPN
            if (FMD_UPN.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                builder = setupFieldUIDescriptor(typeof(IntelUPNRecord).Name,i++,FMD_UPN);
                builder.ReadOnly     = false;
                ruidBuilder.AddFieldUiDescriptor(builder);
            }

            // FMD_UPI
            if (FMD_UPI.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                builder = setupFieldUIDescriptor(typeof(IntelUPNRecord).Name,i++,FMD_UPI);
                builder.ReadOnly     = false;
                ruidBuilder.AddFieldUiDescriptor(builder);
            }

            // FMD_SYSTEM_NAME
            if (FMD_SYSTEM_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                builder = setupFieldUIDescriptor(typeof(IntelUPNRecord).Name,i++,FMD_SYSTEM_NAME);
                builder.ReadOnly     = false;
                ruidBuilder.AddFieldUiDescriptor(builder);
            }

            // FMD_WBS
            if (FMD_WBS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                builder = setupFieldUIDescriptor(typeof(IntelUPNRecord).Name,i++,FMD_WBS);
                builder.ReadOnly     = false;
                ruidBuilder.AddFieldUiDescriptor(builder);
            }

            // FMD_INSTANCE_ID
            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                builder = setupFieldUIDescriptor(typeof(IntelUPNRecord).Name,i++,FMD_INSTANCE_ID);
                // Read-only because the constructor generates this value for every record.
                builder.ReadOnly     = true;
                ruidBuilder.AddFieldUiDescriptor(builder);
            }

            // FMD_LAST_UPDATED_BY
            if (FMD_LAST_UPDATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                builder = setupFieldUIDescriptor(typeof(IntelUPNRecord).Name,i++,FMD_LAST_UPDATED_BY);
                builder.ReadOnly = true;
                // The user GUID is flagged for the GUID-to-name service and given the user-id
                // subtype, so the UI treats it as a user id.
                builder.UseGuidToNameService = true;
                builder.GuidSubtype          = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
                ruidBuilder.AddFieldUiDescriptor(builder);
            }

            // FMD_LAST_UPDATED_DATE
            if (FMD_LAST_UPDATED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                builder = setupFieldUIDescriptor(typeof(IntelUPNRecord).Name,i++,FMD_LAST_UPDATED_DATE);
                builder.ReadOnly     = true;
                ruidBuilder.AddFieldUiDescriptor(builder);
            }
        }

        //==============================================================
        //  initializeRecordTableInfo
        //==============================================================
        protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            // The type hint UPN_LIST is attached to this record's table.
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.UPN_LIST;
            // The primary key is the instance id's index, 7 when the metadata builder started
            // empty.
            rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);

            ResultOrder.Builder	    roBuilder = ResultOrder.CreateBuilder();
            // Column takes the FieldMetadata itself, not its index, and the default ordering sorts
            // rows by UPN ascending.
            roBuilder.Column	    = FMD_UPN;
            roBuilder.Order         = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(roBuilder);

            // The type is listed under both group names, in the order they are added.
            rti.AddGroupName("Intel");  
            rti.AddGroupName("Commissioning");  


        }

        //==============================================================
        //  Constructor
        //==============================================================
        // Implementation Note:  The StaticCtor technically doesn't have to be declared.  It is implicitly declared.  It is done
        //     only to declare and comment on it properly.
        //
        static IntelUPNRecord()
        {
            //-----------------------------------
            // Record Meta-data
            //-----------------------------------
            RecordMetadataId = new Guid("{f9eca18c-bf63-4838-9217-22f5f64cbaf8}");

            RecordMetadata.Builder  rmdBuilder = RecordMetadata.CreateBuilder();
            rmdBuilder.Id                      = lanravan.Guid.Convert(RecordMetadataId);
            // This type name is the same label that DebugString prints in its header line.
            rmdBuilder.RecordTypeName          = "UPN";

            // This call must come before initializeDefaultRuid and initializeRecordTableInfo,
            // because both read the FMD_ statics it assigns and would otherwise meet null.
            initializeRecordMetadata(rmdBuilder);


            //-----------------------------------
            // Record Default UI Descriptor
            //-----------------------------------
            RecordUIDescriptor.Builder  defaultRuid = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(defaultRuid);


            // The UI descriptor is built and attached to the metadata before the table info is
            // added.
            rmdBuilder.DefaultRuid = defaultRuid.Build();


            //-----------------------------------
            // Record Table Into 
            //-----------------------------------

            RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rti);
            // The table info is passed as its builder. RecordMetadata, a static readonly field,
            // can be assigned only in this static constructor.
            rmdBuilder.SetRecordTableInfo(rti);

            //-----------------------------------
            // finish up RecordMetaData
            //-----------------------------------

            RecordMetadata = rmdBuilder.Build();


            //-----------------------------------
            // Register w/Factory
            //-----------------------------------
            RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new IntelUPNRecord(RecordMetadata));
            // Registration comes last because the prototype instance is made from the finished
            // RecordMetadata.
            return;
        }

        //==============================================================
        //  DebugString methods
        //==============================================================
        public override String DebugString()
        {
            // Unset values print as empty text, because concatenating a null string or an empty
            // nullable adds nothing. InstanceId, UpdatedBy and LastModified print their ToString
            // forms, and the date uses the current culture's format.
            StringBuilder   buf = new StringBuilder();

            buf.Append("RMD: UPN\n");
            buf.Append("\tWorkspace = " + Workspace + "\n");
            buf.Append("\tSection = " + Section + "\n");
            buf.Append("\tSubsection = " + Subsection + "\n");
            buf.Append("\tUPN = " + UPN + "\n");
            buf.Append("\tUPI = " + UPI + "\n");
            buf.Append("\tSystemName = " + SystemName + "\n");
            // For example, with WBS unset this appends a tab, "WBS = " and a newline with nothing
            // in between.
            buf.Append("\tWBS = " + WBS + "\n");
            buf.Append("\tInstanceId = " + InstanceId + "\n");
            buf.Append("\tUpdatedBy = " + UpdatedBy + "\n");
            buf.Append("\tLastModified = " + LastModified + "\n");
            // The dump ends with an empty line after the last field.
            buf.Append("\n");

            return(buf.ToString());
        }


    }       // END:  IntelUPNRecord


}           // END:  namespace PelteFen.ObjectProperty
