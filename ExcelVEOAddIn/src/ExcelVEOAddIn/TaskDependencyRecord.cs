/*
 * Defines a Task Dependency record type that links two string ids, Id A and Id B, under a task
 * type, with a GUID instance id and modified-by and modified-date audit fields. The static
 * constructor numbers the six fields 0 to 5, marks the instance id and audit positions on the
 * metadata, and adds a UI descriptor per field. It also attaches table info with the instance id
 * as primary key, ascending ordering and the Intel and Commissioning groups. It ends by
 * registering a prototype in recordFactoryRepository under RecordMetadataId, which the empty
 * RegisterWithRecordFactory exists to trigger. Each new instance gets a fresh instance id, and
 * Create copies a stored record's fields by position after checking its type id.
 */
using System;
using System.Linq;
using System.Web;
using lanravan;
using PelteFen;

namespace ExcelVEOAddIn
{
    /// <summary>
    /// Intended use is to map dependencies so that when a task is completed, roll up task can see if all dependencies are closed.  Currently for Commissioning Items and OPR
    /// </summary>
    public class TaskDependencyRecord : PelteFen.Record
    {

        /// <summary>
        /// Metadata id and factory key; Create returns null for records with any other TypeId.
        /// </summary>
        public static readonly System.Guid RecordMetadataId = new System.Guid("{ca331b6b-51b5-4bec-bdd9-2815585f6213}");
        public static readonly RecordMetadata RecordMetadata;
        private static readonly RecordUIDescriptor DefaultRUID;

        /// <summary>
        /// Handles built by the static constructor with indexes 0 to 5 in declaration order; they
        /// are null until then.
        /// </summary>
        public static FieldMetadata FMD_TASK_TYPE;
        public static FieldMetadata FMD_ID_A;
        public static FieldMetadata FMD_ID_B;
        public static FieldMetadata FMD_INSTANCE_ID;
        public static FieldMetadata FMD_MODIFIED_BY;
        public static FieldMetadata FMD_MODIFIED_DATE;

        public const string TASK_TYPE_Issue = "Issue";
        public const string TASK_TYPE_CxItem = "CxItem";

        public static void RegisterWithRecordFactory()
        {
            /* empty method forces  class static initializer to run */
        }

        /// <summary>
        /// Each new instance, including the registered prototype and the instance Create builds,
        /// gets a random instance id.
        /// </summary>
        public TaskDependencyRecord()
        {
            initFields();

            var fb = Field.CreateBuilder();
            fb.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());

           

            // This handle must already be set, and that holds because the static constructor runs
            // before the first instance is built.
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
        /// Builds the instance first and then checks the type; copying field 3 of r replaces the
        /// random instance id set by the constructor.
        /// </summary>
        public override PelteFen.Record Create(lanravan.Record r)
        {
            var rtn = new TaskDependencyRecord();
            if (lanravan.Guid.Convert(r.TypeId) != RecordMetadataId)
            {
                return null;
            }

            // Positional copy: r must follow this type's order of task type, Id A, Id B, instance
            // id, modified by, modified date.
            for (var i = 0; i < r.FieldCount; i++)
            {
                var field = r.GetField(i);
                rtn.setField(i, Field.CreateBuilder(field));

            }
            return rtn;
        }

        /// <summary>
        /// C# runs this once before the type is first used, even though it appears after the
        /// instance members.
        /// </summary>
        static TaskDependencyRecord()
        {
            var rmdb = RecordMetadata.CreateBuilder();
            rmdb.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdb.RecordTypeName = "Task Dependency";

            var findex = 0;
            // The post-increment gives task type 0, Id A 1, Id B 2, instance id 3, modified by 4
            // and modified date 5.
            FMD_TASK_TYPE = setupField(RecordMetadataId, findex++, "FMD_TASK_TYPE", "Task Type", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_TASK_TYPE);

            FMD_ID_A = setupField(RecordMetadataId, findex++, "FMD_ID_A", "Id A", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_ID_A);

            FMD_ID_B = setupField(RecordMetadataId, findex++, "FMD_ID_B", "Id B", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_ID_B);

            FMD_INSTANCE_ID = setupField(RecordMetadataId, findex++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdb.AddFieldMetadata(FMD_INSTANCE_ID);

            FMD_MODIFIED_BY = setupField(RecordMetadataId, findex++, "FMD_MODIFIED_BY", "Modified By", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdb.AddFieldMetadata(FMD_MODIFIED_BY);

            FMD_MODIFIED_DATE = setupField(RecordMetadataId, findex++, "FMD_MODIFIED_DATE", "Modified Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            rmdb.AddFieldMetadata(FMD_MODIFIED_DATE);

            // Points the metadata at the instance id (3), modified-by user (4) and modified
            // timestamp (5) positions.
            rmdb.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            rmdb.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
            rmdb.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);

            var ruidb = RecordUIDescriptor.CreateBuilder();
            var ruidgindex = 0;



            FieldUIDescriptor.Builder fduidb = null;

            // Fields stored as BYTESTREAM are kept out of the grid; ruidgindex only advances for
            // added descriptors, so the columns stay contiguous.
            if (FMD_TASK_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTESTREAM)
            {
                fduidb = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, ruidgindex++, FMD_TASK_TYPE);
                // The three dependency fields are editable; the id and audit fields below are
                // read-only.
                fduidb.ReadOnly = false;

                ruidb.AddFieldUiDescriptor(fduidb);

            }

            if (FMD_ID_A.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTESTREAM)
            {
                fduidb = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, ruidgindex++, FMD_ID_A);
                fduidb.ReadOnly = false;

                ruidb.AddFieldUiDescriptor(fduidb);

            }

            if (FMD_ID_B.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTESTREAM)
            {
                fduidb = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, ruidgindex++, FMD_ID_B);
                fduidb.ReadOnly = false;

                ruidb.AddFieldUiDescriptor(fduidb);

            }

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
                fduidb.UseGuidToNameService = true;
                // The modifier GUID is shown as a name through the guid-to-name service, using the
                // MODMETADATA_USERID subtype instead of the person subtypes.
                fduidb.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.MODMETADATA_USERID;

                ruidb.AddFieldUiDescriptor(fduidb);

            }


            if (FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTESTREAM)
            {
                fduidb = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, ruidgindex++, FMD_MODIFIED_DATE);
                fduidb.ReadOnly = true;

                ruidb.AddFieldUiDescriptor(fduidb);

            }




            DefaultRUID = ruidb.Build();
            rmdb.DefaultRuid = DefaultRUID;

            var rtidb = RecordTableInfo.CreateBuilder();
            // Keeps any table info already on the builder before setting the hint, key, ordering
            // and groups.
            if (rmdb.HasRecordTableInfo)
            {
                rtidb.MergeFrom(rmdb.RecordTableInfo);
            }
            rtidb.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.TASK_DEPENDENCY;
            // The primary key is the GUID instance id alone, so two rows with the same task type,
            // Id A and Id B are still separate records.
            rtidb.AddPrimaryKey(FMD_INSTANCE_ID.Index);

            // Default results order by TASK_TYPE, A, B
            var ro1 = ResultOrder.CreateBuilder();
            ro1.Column = FMD_TASK_TYPE;
            ro1.Order = ResultOrder.Types.Order.ASC;
            rtidb.AddDefaultResultOrder(ro1);

            var ro2 = ResultOrder.CreateBuilder();
            ro2.Column = FMD_ID_A;
            ro2.Order = ResultOrder.Types.Order.ASC;
            rtidb.AddDefaultResultOrder(ro2);

            var ro3 = ResultOrder.CreateBuilder();
            ro3.Column = FMD_ID_B;
            ro3.Order = ResultOrder.Types.Order.ASC;
            rtidb.AddDefaultResultOrder(ro3);

            // Places the table in both the Intel and the Commissioning groups.
            rtidb.AddGroupName("Intel");
            rtidb.AddGroupName("Commissioning");

            rmdb.SetRecordTableInfo(rtidb);

            // The metadata must be built before the prototype, whose constructor uses
            // FMD_INSTANCE_ID.
            RecordMetadata = rmdb.Build();
            PelteFen.Record.recordFactoryRepository[RecordMetadataId] = new TaskDependencyRecord();


        }

    }
}
