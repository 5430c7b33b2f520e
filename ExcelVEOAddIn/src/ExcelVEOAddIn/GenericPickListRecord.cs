using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using PelteFen;

using lanravan;

using Guid = System.Guid;

namespace ExcelVEOAddIn
{
    public class GenericPickListRecord : PelteFen.Record
    {
        public static readonly Guid RecordMetadataId = new Guid("{40291ec0-e39d-4e46-a81a-1c99b519efde}");
        public static readonly RecordMetadata RecordMetadata;
        private static readonly RecordUIDescriptor DefaultRUID;

        public static FieldMetadata FMD_INSTANCE_ID;

        public static FieldMetadata FMD_CATEGORY;

        public static FieldMetadata FMD_LIST_NAME;

        public static FieldMetadata FMD_ITEM_NAME;

        public static FieldMetadata FMD_ORDINAL;

        // indicates that this record type is being used.  since we are using static initializers, we need
        // some way to force the class loader to go and initialize a particular class, even if it doesn't
        // otherwise get used.  we'll call here on initialization; we know that the loader will go through
        // all of the static fields (which will in turn load all the other appropriate object factory classes).
        public static void RegisterWithRecordFactory()
        {
            // nothing to do here; this just forces the static builder in this class to run, which does the record factory
            // registration business.
        }

        // there must be zero-argument constructor for 'placeholder'; 'domain' record instances are normally
        // created via 'Create'.
        public GenericPickListRecord()
        {
            initFields();

            Field.Builder b = Field.CreateBuilder();
            b.ValueGuid = lanravan.Guid.Convert(Guid.NewGuid());
            SetField(FMD_INSTANCE_ID, b);
        }

        #region Factory method overrides

        public override Guid GetRecordMetadataId()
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

        public override PelteFen.Record Create(lanravan.Record r)
        {
            Guid rid = lanravan.Guid.Convert(r.TypeId);
            if (rid != RecordMetadataId) return null;

            GenericPickListRecord ret = new GenericPickListRecord();
            for (int i = 0; i < r.FieldCount; i++)
            {
                Field f = r.GetField(i);
                ret.setField(i, Field.CreateBuilder(f));
            }

            return ret;
        }

        #endregion overrides

        static GenericPickListRecord()
        {
            // first build the RecordMetadata
            RecordMetadata.Builder rmdb = RecordMetadata.CreateBuilder();
            rmdb.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdb.RecordTypeName = "Generic Pick List";

            // the index numbers for the fields are allocated in order here, starting at zero.

            int nextindex = 0;

            FMD_INSTANCE_ID = setupField(RecordMetadataId, nextindex++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.BYTE_STRING);
            rmdb.AddFieldMetadata(FMD_INSTANCE_ID);
            
            FMD_CATEGORY = setupField(RecordMetadataId, nextindex++, "FMD_CATEGORY", "Category", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_CATEGORY);
            
            FMD_LIST_NAME = setupField(RecordMetadataId, nextindex++, "FMD_LIST_NAME", "List Name", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_LIST_NAME);
            
            FMD_ITEM_NAME = setupField(RecordMetadataId, nextindex++, "FMD_ITEM_NAME", "Item Name", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_ITEM_NAME);

            FMD_ORDINAL = setupField(RecordMetadataId, nextindex++, "FMD_ORDINAL", "Ordinal", FieldMetadata.Types.FieldValueStorageType.INTEGER);
            rmdb.AddFieldMetadata(FMD_ORDINAL);

            // common field
            rmdb.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);


            //
            // DefaultRUID
            //

            int delidx = 0;  // field descriptor column index (order across the 'table')

            RecordUIDescriptor.Builder rudb = RecordUIDescriptor.CreateBuilder();
            FieldUIDescriptor.Builder fudb = null;

            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.NONE)
            {
                fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_INSTANCE_ID);
                fudb.ReadOnly = true;
                rudb.AddFieldUiDescriptor(fudb);
            }

            if (FMD_CATEGORY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.NONE)
            {
                fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_CATEGORY);
                fudb.ReadOnly = false;
                rudb.AddFieldUiDescriptor(fudb);
            }

            if (FMD_LIST_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.NONE)
            {
                fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_LIST_NAME);
                fudb.ReadOnly = false;
                rudb.AddFieldUiDescriptor(fudb);
            }

            if (FMD_ITEM_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.NONE)
            {
                fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_ITEM_NAME);
                fudb.ReadOnly = false;
                rudb.AddFieldUiDescriptor(fudb);
            }

            if (FMD_ORDINAL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.NONE)
            {
                fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_ORDINAL);
                fudb.ReadOnly = false;
                rudb.AddFieldUiDescriptor(fudb);
            }

            DefaultRUID = rudb.Build();

            // plug it into the RecordMetadata; we'll build and then add RecordMetadata to the singleton.
            rmdb.DefaultRuid = DefaultRUID;

            // now fill in the 'RecordTableInfo'.  this is stuff that we want to share with SQL
            // queries, and contains some 'hints' regarding fields which will be used in particular
            // ways.  (i.e. fields for co-registering multiple record tables.)

            RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
            if (rmdb.HasRecordTableInfo) rti.MergeFrom(rmdb.RecordTableInfo);

            // this table will contain :all: of the different tables' picklist entries for all users, all orgs.
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.VOCABULARY;

            rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);

            // just sort by the three key fields
            ResultOrder.Builder ro = ResultOrder.CreateBuilder();
            ro.Column = FMD_CATEGORY;
            ro.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(ro);

            ro = ResultOrder.CreateBuilder();
            ro.Column = FMD_LIST_NAME;
            ro.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(ro);

            ro = ResultOrder.CreateBuilder();
            ro.Column = FMD_ORDINAL;
            ro.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(ro);

            // set admin and config to be groups (ICs)
            rti.AddGroupName("admin");
            rti.AddGroupName("config");

            rmdb.SetRecordTableInfo(rti);

            RecordMetadata = rmdb.Build();

            // register factory instance
            recordFactoryRepository[RecordMetadataId] = new GenericPickListRecord();
        }
    }
}
