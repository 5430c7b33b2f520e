/*
 * Defines a saved-query record type with five fields: a generated query id, a table id, a name, a
 * description and a byte stream. The static constructor runs once and builds the field metadata in
 * index order, a UI descriptor for each field that is not a byte stream, and table info with the
 * primary key, default sort and group names. It then stores an instance in the shared factory
 * repository under the type GUID. Instances answer metadata queries from these statics, and Create
 * rebuilds a typed record from a lanravan.Record by copying its fields by position.
 */
using System;
using System.Linq;
using System.Web;
using lanravan;
using PelteFen;

namespace ExcelVEOAddIn
{
    public class SavedQuery : PelteFen.Record
    {

        /// <summary>
        /// Serves as the metadata id and as the repository key. Create also compares each incoming
        /// TypeId against it.
        /// </summary>
        public static readonly System.Guid RecordMetadataId = new System.Guid("{7afc65d3-fd2a-4261-bb5e-80bef035d706}");
        public static readonly RecordMetadata RecordMetadata;
        private static readonly RecordUIDescriptor DefaultRUID;

        /// <summary>
        /// Assigned in the static constructor. The positions passed to setupField follow the
        /// declaration order, from 0 for the query id to 4 for the bytes.
        /// </summary>
        public static FieldMetadata FMD_QUERY_ID;
        public static FieldMetadata FMD_TABLE_ID;
        public static FieldMetadata FMD_NAME;
        public static FieldMetadata FMD_DESCRIPTION;
        public static FieldMetadata FMD_BYTES;

        /// <summary>
        /// Calling this is enough: C# runs the static constructor before the first static member is
        /// used, so the metadata and the repository entry exist once the call returns.
        /// </summary>
        public static void RegisterWithRecordFactory()
        {
            /* empty method forces  class static initializer to run */
        }

        /// <summary>
        /// Each new record gets a random GUID in FMD_QUERY_ID, which the static constructor also
        /// names as the instance-id field and the primary key.
        /// </summary>
        public SavedQuery()
        {
            initFields();

            var fb = Field.CreateBuilder();
            fb.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());

            this.SetField(FMD_QUERY_ID, fb);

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
        /// goes to the same position i, so field 0 of r replaces the query GUID the constructor
        /// generated. Fields of r must therefore come in the setupField order below.
        /// </summary>
        public override PelteFen.Record Create(lanravan.Record r)
        {
            var rtn = new SavedQuery();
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

        static SavedQuery()
        {
            var rmdb = RecordMetadata.CreateBuilder();
            rmdb.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdb.RecordTypeName = "SavedQuery";

            // findex rises by one per call, so reordering these calls shifts the position of every
            // later field and breaks Create's positional copy.
            var findex = 0;
            FMD_QUERY_ID = setupField(RecordMetadataId, findex++, "FMD_QUERY_ID", "Query Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdb.AddFieldMetadata(FMD_QUERY_ID);

            FMD_TABLE_ID = setupField(RecordMetadataId, findex++, "FMD_TABLE_ID", "Table Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdb.AddFieldMetadata(FMD_TABLE_ID);

            FMD_NAME = setupField(RecordMetadataId, findex++, "FMD_NAME", "Name", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_NAME);

            FMD_DESCRIPTION = setupField(RecordMetadataId, findex++, "FMD_DESCRIPTION", "Description", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_DESCRIPTION);

            FMD_BYTES = setupField(RecordMetadataId, findex++, "FMD_BYTES", "Query Protobuf Bytes", FieldMetadata.Types.FieldValueStorageType.BYTESTREAM);
            rmdb.AddFieldMetadata(FMD_BYTES);

            rmdb.SetFieldIndexInstanceId(FMD_QUERY_ID.Index);

            var ruidb = RecordUIDescriptor.CreateBuilder();
            var ruidgindex = 0;



            FieldUIDescriptor.Builder fduidb = null;

            // FMD_BYTES is the only BYTESTREAM field, so its block is skipped and four descriptors
            // are built with UI indexes 0 to 3. ruidgindex advances only inside a block, which
            // keeps those indexes contiguous.
            if (FMD_QUERY_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTESTREAM)
            {
                fduidb = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, ruidgindex++, FMD_QUERY_ID);
                fduidb.ReadOnly = false; // Cannot be true, need to save in table via getData Stored Proc

                ruidb.AddFieldUiDescriptor(fduidb);

            }

            if (FMD_TABLE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTESTREAM)
            {
                fduidb = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, ruidgindex++, FMD_TABLE_ID);
                fduidb.ReadOnly = false;

                ruidb.AddFieldUiDescriptor(fduidb);

            }

            if (FMD_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTESTREAM)
            {
                fduidb = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, ruidgindex++, FMD_NAME);
                fduidb.ReadOnly = false;

                ruidb.AddFieldUiDescriptor(fduidb);

            }

            if (FMD_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTESTREAM)
            {
                fduidb = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, ruidgindex++, FMD_DESCRIPTION);
                fduidb.ReadOnly = false;

                ruidb.AddFieldUiDescriptor(fduidb);

            }

            if (FMD_BYTES.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTESTREAM)
            {
                fduidb = PelteFen.Record.setupFieldUIDescriptor(RecordMetadataId, ruidgindex++, FMD_BYTES);
                fduidb.ReadOnly = false;

                ruidb.AddFieldUiDescriptor(fduidb);

            }





            DefaultRUID = ruidb.Build();
            rmdb.DefaultRuid = DefaultRUID;

            var rtidb = RecordTableInfo.CreateBuilder();
            // Merging keeps any table info already on the builder, so the settings below add to it
            // instead of discarding it.
            if (rmdb.HasRecordTableInfo)
            {
                rtidb.MergeFrom(rmdb.RecordTableInfo);
            }
            rtidb.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.SAVED_QUERY;
            rtidb.AddPrimaryKey(FMD_QUERY_ID.Index);

            // Default results order by Table, Name
            var ro1 = ResultOrder.CreateBuilder();
            ro1.Column = FMD_TABLE_ID;
            ro1.Order = ResultOrder.Types.Order.ASC;
            rtidb.AddDefaultResultOrder(ro1);

            var ro2 = ResultOrder.CreateBuilder();
            ro2.Column = FMD_NAME;
            ro2.Order = ResultOrder.Types.Order.ASC;
            rtidb.AddDefaultResultOrder(ro2);

            rtidb.AddGroupName("admin");
            rtidb.AddGroupName("other");

            rmdb.SetRecordTableInfo(rtidb);

            RecordMetadata = rmdb.Build();
            // This has to come last because the constructor calls SetField with FMD_QUERY_ID,
            // which is assigned above. The stored instance supplies Create for records carrying
            // this type GUID.
            PelteFen.Record.recordFactoryRepository[RecordMetadataId] = new SavedQuery();


        }

    }
}
