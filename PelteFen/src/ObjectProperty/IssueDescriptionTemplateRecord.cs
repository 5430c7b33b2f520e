/*
 * Defines a record type with four fields on top of the Record base class: an instance GUID, issue
 * type, issue description and subtype. The static constructor first adds the field definitions to
 * a RecordMetadata builder, which assigns the FieldMetadata statics. It then builds the default UI
 * descriptor and the table info, which read those statics. Finally it registers the finished
 * metadata and a prototype instance with RecordFactory. Properties read and write values through
 * GetField and SetField keyed by those statics, and each new instance receives a fresh random
 * instance id.
 */
using System;
using System.Text;
using lanravan;
using Guid = System.Guid;
using log4net;
using Google.ProtocolBuffers;

namespace PelteFen.ObjectProperty
{
    //===================================================================
    //  Auto Generated IssueDescriptionTemplateRecord
    //===================================================================
    public class IssueDescriptionTemplateRecord : Record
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

        public  static FieldMetadata    FMD_INSTANCE_ID;
        /// <summary>
        /// Like FMD_INSTANCE_ID above, these stay null until initializeRecordMetadata runs inside
        /// the static constructor, and every property accessor depends on them.
        /// </summary>
        public  static FieldMetadata    FMD_ISSUE_TYPE;
        public  static FieldMetadata    FMD_ISSUE_DESCRIPTION;
        public  static FieldMetadata    FMD_SUBTYPE;

        //==============================================================
        //  Public PropertyGroup Constants only
        //==============================================================

        public const String WORKFLOW_CONTEXT_Create_Issue_Description = "Create Issue Description";

        //==============================================================
        //  RegisterWithRecordFactory
        //==============================================================
        public static void RegisterWithRecordFactory() { }

        //==============================================================
        //  Getter/Setters for Fields
        //==============================================================
        public Guid? InstanceId
        {
            get
            {
                Field.Builder   fb = GetField(FMD_INSTANCE_ID);
                // An unset field reads as null. Otherwise lanravan.Guid.Convert turns the stored
                // GUID form into a System.Guid, and the setter converts back with the same helper.
                return( fb.HasValueGuid ? (Guid?) lanravan.Guid.Convert(fb.ValueGuid) : null);
            }
            set
            {
                Field.Builder   fb = new Field.Builder();
                // A null value leaves the new builder without a GUID, so the field reads back as
                // null afterwards.
                if (value.HasValue) fb.SetValueGuid(lanravan.Guid.Convert((Guid) value));
                SetField(FMD_INSTANCE_ID,fb);
            }
        }

        public string IssueType
        {
            get
            {
                Field.Builder   fb = GetField(FMD_ISSUE_TYPE);
                // HasValueString separates an unset field, returned as null, from a stored empty
                // string, returned as "".
                return( fb.HasValueString ? fb.ValueString : null);
            }
            set
            {
                // The setter hands SetField a new builder, and when value is null no string is set
                // on it.
                Field.Builder   fb = new Field.Builder();
                if (value != null) fb.SetValueString(value);
                SetField(FMD_ISSUE_TYPE,fb);
            }
        }

        /// <summary>
        /// Same string pattern as IssueType, keyed by FMD_ISSUE_DESCRIPTION.
        /// </summary>
        public string IssueDescription
        {
            get
            {
                Field.Builder   fb = GetField(FMD_ISSUE_DESCRIPTION);
                return( fb.HasValueString ? fb.ValueString : null);
            }
            set
            {
                Field.Builder   fb = new Field.Builder();
                if (value != null) fb.SetValueString(value);
                SetField(FMD_ISSUE_DESCRIPTION,fb);
            }
        }

        /// <summary>
        /// Same string pattern, keyed by FMD_SUBTYPE.
        /// </summary>
        public string Subtype
        {
            get
            {
                Field.Builder   fb = GetField(FMD_SUBTYPE);
                return( fb.HasValueString ? fb.ValueString : null);
            }
            set
            {
                Field.Builder   fb = new Field.Builder();
                if (value != null) fb.SetValueString(value);
                SetField(FMD_SUBTYPE,fb);
            }
        }

        //==============================================================
        //  Constructors
        //==============================================================

        public IssueDescriptionTemplateRecord()                                       : this(RecordMetadata)  {}

        /// <summary>
        /// The parameterless constructor passes the static RecordMetadata, which the static
        /// constructor has filled before any outside caller can get here.
        /// </summary>
        public IssueDescriptionTemplateRecord(RecordMetadata rmd)            : base(rmd)
        {
            initFields();

            Field.Builder   fb = Field.CreateBuilder();
            // Each new record, including the registered prototype, starts with a newly generated
            // random GUID as its instance id and primary key.
            fb.ValueGuid = lanravan.Guid.Convert(Guid.NewGuid());
            SetField(FMD_INSTANCE_ID,fb);
        }

        // called by Record when getting a copy
        internal override Record NewInstance(RecordMetadata rmd)
        {
            // The record returned here carries the new random instance id set by the constructor.
            return new IssueDescriptionTemplateRecord(rmd);
        }

        //==============================================================
        //  initializeRecordMetadata
        //==============================================================
        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            // Indexes continue from the current field count, and the instance id comes first in
            // this type. From the empty builder, InstanceId gets 0, IssueType 1, IssueDescription
            // 2 and Subtype 3.
            int     i = rmdBuilder.FieldMetadataList.Count;

            FMD_INSTANCE_ID = setupField(typeof(IssueDescriptionTemplateRecord).Name,i++,
                                      "FMD_INSTANCE_ID",
                                      "Instance Id",
                                      FieldMetadata.Types.FieldValueStorageType.GUID,
                                      null);
            // Each field is added right after it is created, so its list position matches its
            // index. Reordering these pairs shifts every later index.
            rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);

            FMD_ISSUE_TYPE = setupField(typeof(IssueDescriptionTemplateRecord).Name,i++,
                                      "FMD_ISSUE_TYPE",
                                      "Issue Type",
                                      FieldMetadata.Types.FieldValueStorageType.STRING,
                                      null);
            rmdBuilder.AddFieldMetadata(FMD_ISSUE_TYPE);

            FMD_ISSUE_DESCRIPTION = setupField(typeof(IssueDescriptionTemplateRecord).Name,i++,
                                      "FMD_ISSUE_DESCRIPTION",
                                      "Issue Description",
                                      FieldMetadata.Types.FieldValueStorageType.STRING,
                                      null);
            rmdBuilder.AddFieldMetadata(FMD_ISSUE_DESCRIPTION);

            FMD_SUBTYPE = setupField(typeof(IssueDescriptionTemplateRecord).Name,i++,
                                      "FMD_SUBTYPE",
                                      "Subtype",
                                      FieldMetadata.Types.FieldValueStorageType.STRING,
                                      null);
            rmdBuilder.AddFieldMetadata(FMD_SUBTYPE);

            // Only the instance-id index is set, because this type has no modified-by or
            // modified-timestamp fields.
            rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
        }

        //==============================================================
        //  initializeDefaultRuid
        //==============================================================
        protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            // The counter advances only when a descriptor is added, so RECORD-typed fields would
            // leave no gap. All four fields here are non-RECORD, so they take positions 0 to 3.
            int  i = ruidBuilder.FieldUiDescriptorList.Count;
            FieldUIDescriptor.Builder   builder = null;

            // FMD_INSTANCE_ID
            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                builder = setupFieldUIDescriptor(typeof(IssueDescriptionTemplateRecord).Name,i++,FMD_INSTANCE_ID);
                // Read-only because the constructor generates this value.
                builder.ReadOnly     = true;
                ruidBuilder.AddFieldUiDescriptor(builder);
            }

            // FMD_ISSUE_TYPE
            if (FMD_ISSUE_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                builder = setupFieldUIDescriptor(typeof(IssueDescriptionTemplateRecord).Name,i++,FMD_ISSUE_TYPE);
                // Issue type, description and subtype are the user-editable fields.
                builder.ReadOnly     = false;
                ruidBuilder.AddFieldUiDescriptor(builder);
            }

            // FMD_ISSUE_DESCRIPTION
            if (FMD_ISSUE_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                builder = setupFieldUIDescriptor(typeof(IssueDescriptionTemplateRecord).Name,i++,FMD_ISSUE_DESCRIPTION);
                builder.ReadOnly     = false;
                ruidBuilder.AddFieldUiDescriptor(builder);
            }

            // FMD_SUBTYPE
            if (FMD_SUBTYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                builder = setupFieldUIDescriptor(typeof(IssueDescriptionTemplateRecord).Name,i++,FMD_SUBTYPE);
                builder.ReadOnly     = false;
                ruidBuilder.AddFieldUiDescriptor(builder);
            }

        }

        //==============================================================
        //  initializeRecordTableInfo
        //==============================================================
        protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            // The type hint ISSUE_DESCRIPTION_TEMPLATE is attached to this record's table.
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.ISSUE_DESCRIPTION_TEMPLATE;
            // The primary key is the instance id's index, 0 when the metadata builder started
            // empty.
            rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);

            ResultOrder.Builder	    roBuilder = ResultOrder.CreateBuilder();
            // The default ordering lists issue type first, ascending.
            roBuilder.Column	    = FMD_ISSUE_TYPE;
            roBuilder.Order         = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(roBuilder);

            // A new builder is created for the second ordering instead of editing the one already
            // added, and the description is sorted ascending after the issue type.
            roBuilder       = ResultOrder.CreateBuilder();
            roBuilder.Column	    = FMD_ISSUE_DESCRIPTION;
            roBuilder.Order         = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(roBuilder);

            // The type is listed under the single group name "Tracked Issues".
            rti.AddGroupName("Tracked Issues");  



        }

        //==============================================================
        //  Constructor
        //==============================================================
        // Implementation Note:  The StaticCtor technically doesn't have to be declared.  It is implicitly declared.  It is done
        //     only to declare and comment on it properly.
        //
        static IssueDescriptionTemplateRecord()
        {
            //-----------------------------------
            // Record Meta-data
            //-----------------------------------
            RecordMetadataId = new Guid("{2f40e630-abe5-4133-a3d1-ba31d493d76b}");

            RecordMetadata.Builder  rmdBuilder = RecordMetadata.CreateBuilder();
            rmdBuilder.Id                      = lanravan.Guid.Convert(RecordMetadataId);
            // This type name matches the header that DebugString prints.
            rmdBuilder.RecordTypeName          = "Issue Description Template";

            // This call must run before initializeDefaultRuid and initializeRecordTableInfo,
            // because both read the FMD_ statics it assigns.
            initializeRecordMetadata(rmdBuilder);


            //-----------------------------------
            // Record Default UI Descriptor
            //-----------------------------------
            RecordUIDescriptor.Builder  defaultRuid = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(defaultRuid);


            // The UI descriptor is built and attached before the table info is added.
            rmdBuilder.DefaultRuid = defaultRuid.Build();


            //-----------------------------------
            // Record Table Into 
            //-----------------------------------

            RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rti);
            // The table info is passed as its builder, just before the metadata itself is built
            // into the static readonly RecordMetadata.
            rmdBuilder.SetRecordTableInfo(rti);

            //-----------------------------------
            // finish up RecordMetaData
            //-----------------------------------

            RecordMetadata = rmdBuilder.Build();


            //-----------------------------------
            // Register w/Factory
            //-----------------------------------
            RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new IssueDescriptionTemplateRecord(RecordMetadata));
            // Registration comes last because the prototype instance needs the finished
            // RecordMetadata.
            return;
        }

        //==============================================================
        //  DebugString methods
        //==============================================================
        public override String DebugString()
        {
            // Unset values print as empty text, because concatenating null or an empty nullable
            // adds nothing. For example, an unset Subtype gives a tab, "Subtype = " and a newline.
            StringBuilder   buf = new StringBuilder();

            buf.Append("RMD: Issue Description Template\n");
            buf.Append("\tInstanceId = " + InstanceId + "\n");
            buf.Append("\tIssueType = " + IssueType + "\n");
            buf.Append("\tIssueDescription = " + IssueDescription + "\n");
            buf.Append("\tSubtype = " + Subtype + "\n");
            buf.Append("\n");

            return(buf.ToString());
        }


    }       // END:  IssueDescriptionTemplateRecord


}           // END:  namespace PelteFen.ObjectProperty
