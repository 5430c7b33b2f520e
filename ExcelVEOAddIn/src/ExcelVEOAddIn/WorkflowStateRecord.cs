/*
 * Defines a workflow state record type with ten fields: category, context, noun, major mode and
 * minor mode strings, an integer ordinal, a description, a generated instance id, and
 * modifying-user and modified-time fields. The static constructor runs once and builds the field
 * metadata in index order. It points the metadata at the instance, modifier and timestamp fields,
 * and creates a UI descriptor for each field, editable for the descriptive fields and read-only
 * for the rest. It then sets table info with a primary key, a five-column ascending sort and one
 * group, and stores an instance in the shared factory repository under the type GUID. Create
 * rebuilds a typed record from a lanravan.Record by copying its fields by position.
 */
using System;
using System.Linq;
using System.Web;
using lanravan;
using PelteFen;

namespace ExcelVEOAddIn
{
    public class WorkflowStateRecord : PelteFen.Record
    {

        /// <summary>
        /// Serves as the metadata id and as the repository key. Create uses it to reject records of
        /// other types.
        /// </summary>
        public static readonly System.Guid RecordMetadataId = new System.Guid("{8be5ea3b-94e9-422d-8d30-5f6e84aeb264}");
        public static readonly RecordMetadata RecordMetadata;
        private static readonly RecordUIDescriptor DefaultRUID;

        /// <summary>
        /// Assigned in the static constructor. The positions passed to setupField follow the
        /// declaration order, from CATEGORY at 0 to MODIFIED_DATE at 9.
        /// </summary>
        public static FieldMetadata FMD_CATEGORY;
        public static FieldMetadata FMD_CONTEXT;
        public static FieldMetadata FMD_NOUN;
        public static FieldMetadata FMD_MAJOR_MODE;
        public static FieldMetadata FMD_MINOR_MODE;
        public static FieldMetadata FMD_ORDINAL;
        public static FieldMetadata FMD_DESCRIPTION;
        public static FieldMetadata FMD_INSTANCE_ID;
        public static FieldMetadata FMD_MODIFIED_BY;
        public static FieldMetadata FMD_MODIFIED_DATE;

        public const string CATEGORY_Cx = "Cx";
        public const string CATEGORY_Issues = "Issues";
        public const string CATEGORY_Checklists = "Checklists";
        public const string CATEGORY_Inspections = "Inspections";

        public const string NOUN_PREFIX_CxItem_ = "CxItem_";




        /// <summary>
        /// Calling this is enough: C# runs the static constructor before the first static member is
        /// used, so the metadata and the repository entry are ready once the call returns.
        /// </summary>
        public static void RegisterWithRecordFactory()
        {
            /* empty method forces  class static initializer to run */
        }

        /// <summary>
        /// Each new record gets a random GUID in FMD_INSTANCE_ID, the field named below as both the
        /// instance id and the primary key. Unlike SavedQuery, this id is not the first field.
        /// </summary>
        public WorkflowStateRecord()
        {
            initFields();

            var fb = Field.CreateBuilder();
            fb.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());

           

            this.SetField(FMD_INSTANCE_ID, fb);

        }

        public override System.Guid GetRecordMetadataId()
        {
            return RecordMetadataId;
        }
        public override RecordMetadata GetRecordMetadata()
        {
            return RecordMetadata;
        }

        public override RecordUIDescriptor GetDefaultRUID()
        {
            return DefaultRUID;
        }
        /// <summary>
        /// A TypeId mismatch returns null before any field is copied. On a match each field of r
        /// goes to the same position, so the field at position 7 (the findex given to
        /// FMD_INSTANCE_ID) replaces the GUID the constructor generated. Fields of r must come in
        /// the setupField order below.
        /// </summary>
        public override PelteFen.Record Create(lanravan.Record r)
        {
            var rtn = new WorkflowStateRecord();
            if (lanravan.Guid.Convert(r.TypeId) != RecordMetadataId)
            {
                return null;
            }

            for (var i = 0; i < r.FieldCount; i++)
            {
                var field = r.GetField(i);
                rtn.setField(i, Field.CreateBuilder(field));

            }
            return rtn;
        }

        static WorkflowStateRecord()
        {
            var rmdb = RecordMetadata.CreateBuilder();
            rmdb.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdb.RecordTypeName = "Workflow State";

            // findex rises by one per call, so reordering these calls shifts every later field's
            // position and breaks Create for records laid out in the earlier order.
            var findex = 0;
            FMD_CATEGORY = setupField(RecordMetadataId, findex++, "FMD_CATEGORY", "Category", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_CATEGORY);

            FMD_CONTEXT = setupField(RecordMetadataId, findex++, "FMD_CONTEXT", "Context", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_CONTEXT);

            FMD_NOUN = setupField(RecordMetadataId, findex++, "FMD_NOUN", "Noun", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_NOUN);

            FMD_MAJOR_MODE = setupField(RecordMetadataId, findex++, "FMD_MAJOR_MODE", "Major Mode", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_MAJOR_MODE);

            FMD_MINOR_MODE = setupField(RecordMetadataId, findex++, "FMD_MINOR_MODE", "Minor Mode", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_MINOR_MODE);

            FMD_ORDINAL = setupField(RecordMetadataId, findex++, "FMD_ORDINAL", "Ordinal", FieldMetadata.Types.FieldValueStorageType.INT);
            rmdb.AddFieldMetadata(FMD_ORDINAL);

            FMD_DESCRIPTION = setupField(RecordMetadataId, findex++, "FMD_DESCRIPTION", "Description", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_DESCRIPTION);

            FMD_INSTANCE_ID = setupField(RecordMetadataId, findex++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdb.AddFieldMetadata(FMD_INSTANCE_ID);

            FMD_MODIFIED_BY = setupField(RecordMetadataId, findex++, "FMD_MODIFIED_BY", "Modified By", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdb.AddFieldMetadata(FMD_MODIFIED_BY);

            FMD_MODIFIED_DATE = setupField(RecordMetadataId, findex++, "FMD_MODIFIED_DATE", "Modified Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            rmdb.AddFieldMetadata(FMD_MODIFIED_DATE);

            // These calls identify the instance-id, modifying-user and modified-time fields by
            // their Index. They must follow the setupField calls, because the handles are
            // unassigned until then.
            rmdb.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            rmdb.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
            rmdb.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);

            var ruidb = RecordUIDescriptor.CreateBuilder();
            var ruidgindex = 0;



            FieldUIDescriptor.Builder fduidb = null;

            // No field here is BYTESTREAM, so all ten blocks run and UI indexes 0 to 9 follow the
            // field order. ruidgindex advances only inside a block, so the indexes would stay
            // contiguous if a field later became a byte stream.
            if (FMD_CATEGORY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTESTREAM)
            {
                fduidb = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, ruidgindex++, FMD_CATEGORY);
                fduidb.ReadOnly = false;

                ruidb.AddFieldUiDescriptor(fduidb);

            }
            if (FMD_CONTEXT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTESTREAM)
            {
                fduidb = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, ruidgindex++, FMD_CONTEXT);
                fduidb.ReadOnly = false;

                ruidb.AddFieldUiDescriptor(fduidb);

            }
            if (FMD_NOUN.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTESTREAM)
            {
                fduidb = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, ruidgindex++, FMD_NOUN);
                fduidb.ReadOnly = false;

                ruidb.AddFieldUiDescriptor(fduidb);

            }
            if (FMD_MAJOR_MODE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTESTREAM)
            {
                fduidb = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, ruidgindex++, FMD_MAJOR_MODE);
                fduidb.ReadOnly = false;

                ruidb.AddFieldUiDescriptor(fduidb);

            }
            if (FMD_MINOR_MODE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTESTREAM)
            {
                fduidb = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, ruidgindex++, FMD_MINOR_MODE);
                fduidb.ReadOnly = false;

                ruidb.AddFieldUiDescriptor(fduidb);

            }
            if (FMD_ORDINAL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTESTREAM)
            {
                fduidb = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, ruidgindex++, FMD_ORDINAL);
                fduidb.ReadOnly = false;

                ruidb.AddFieldUiDescriptor(fduidb);

            }
            if (FMD_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTESTREAM)
            {
                fduidb = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, ruidgindex++, FMD_DESCRIPTION);
                fduidb.ReadOnly = false;

                ruidb.AddFieldUiDescriptor(fduidb);

            }
            // The identity and modification fields are read-only, while the seven descriptive
            // fields above stay editable.
            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTESTREAM)
            {
                fduidb = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, ruidgindex++, FMD_INSTANCE_ID);
                fduidb.ReadOnly = true;

                ruidb.AddFieldUiDescriptor(fduidb);

            }

            if (FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTESTREAM)
            {
                fduidb = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, ruidgindex++, FMD_MODIFIED_BY);
                fduidb.ReadOnly = true;
                // The modifier GUID is marked for the GUID-to-name service and tagged with the
                // user-id subtype.
                fduidb.UseGuidToNameService = true;
                fduidb.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.MODMETADATA_USERID;

                ruidb.AddFieldUiDescriptor(fduidb);

            }


            if (FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTESTREAM)
            {
                fduidb = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, ruidgindex++, FMD_MODIFIED_DATE);
                fduidb.ReadOnly = true;

                ruidb.AddFieldUiDescriptor(fduidb);

            }




            // Built once and stored both in DefaultRUID and in the metadata, so GetDefaultRUID
            // returns the same descriptor the metadata holds.
            DefaultRUID = ruidb.Build();
            rmdb.DefaultRuid = DefaultRUID;

            var rtidb = RecordTableInfo.CreateBuilder();
            // Merging keeps any table info already on the builder, so the settings below add to
            // it.
            if (rmdb.HasRecordTableInfo)
            {
                rtidb.MergeFrom(rmdb.RecordTableInfo);
            }
            rtidb.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.WORKFLOW_STATE;
            // The primary key is the field the constructor fills with a new GUID, so each new
            // record starts with its own key.
            rtidb.AddPrimaryKey(FMD_INSTANCE_ID.Index);

            // Default results order by Category, Context, Noun, Major Mode, Ordinal
            var ro1 = ResultOrder.CreateBuilder();
            // Each sort column takes a FieldMetadata handle directly, so these lines rely on the
            // assignments above. Minor mode, description and the modification fields take no part
            // in the default sort.
            ro1.Column = FMD_CATEGORY;
            ro1.Order = ResultOrder.Types.Order.ASC;
            rtidb.AddDefaultResultOrder(ro1);

            var ro2 = ResultOrder.CreateBuilder();
            ro2.Column = FMD_CONTEXT;
            ro2.Order = ResultOrder.Types.Order.ASC;
            rtidb.AddDefaultResultOrder(ro2);

            var ro3 = ResultOrder.CreateBuilder();
            ro3.Column = FMD_NOUN;
            ro3.Order = ResultOrder.Types.Order.ASC;
            rtidb.AddDefaultResultOrder(ro3);

            var ro4 = ResultOrder.CreateBuilder();
            ro4.Column = FMD_MAJOR_MODE;
            ro4.Order = ResultOrder.Types.Order.ASC;
            rtidb.AddDefaultResultOrder(ro4);

            var ro5 = ResultOrder.CreateBuilder();
            ro5.Column = FMD_ORDINAL;
            ro5.Order = ResultOrder.Types.Order.ASC;
            rtidb.AddDefaultResultOrder(ro5);

            rtidb.AddGroupName("Workflow");



            rmdb.SetRecordTableInfo(rtidb);

            RecordMetadata = rmdb.Build();
            // This has to come last because the constructor sets FMD_INSTANCE_ID, which is
            // assigned above. The stored instance supplies Create for records whose type id is
            // this GUID.
            PelteFen.Record.recordFactoryRepository[RecordMetadataId] = new WorkflowStateRecord();


        }

    }
}
