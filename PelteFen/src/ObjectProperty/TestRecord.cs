using System;
using System.Text;
using lanravan;

namespace PelteFen.ObjectProperty
{
    public class TestRecord : Record
    {
        /// <summary>
        /// The record metadata for the test record.
        /// <p>
        /// The initializeRecordMetadata() method must be invoked once per class loader
        /// otherwise RecordFactory will not work. This has been done in the static
        /// constructor considering .NET is a single class loader environment,however,
        /// if not, then get the class and invoke the initializeRecordMetadata()
        /// manually once. This will add the FieldMetadata to the RecordMetadata.
        /// </summary>
        public static readonly System.Guid RecordMetadataId = System.Guid.Parse("{952e8ad6-c2af-4d7d-9e4d-3c4161a67249}");
        public static readonly RecordMetadata RecordMetadata;

        /// <summary>
        /// Register the record and register the record with the RecordFactory here. 
        /// Do not delete this otherwise TestingRecordFactory will not work.
        /// </summary>
        public static void RegisterWithRecordFactory() {
        }

        /// <summary>
        /// Field Metadata to set values in FieldMetadata.<p>
        /// The pattern on setting the FieldMetadata values is to set the data in the
        /// FieldMetadata.Builder then build the FieldMetadata and assign it into an
        /// instance variable in the class.
        /// <p>
        /// Loop through the list of FieldMetadata to parse the metadata, validate and
        /// perform any automatic calculations for the record.
        /// </summary>
		public static FieldMetadata FMD_RECORD_ID;
		public static FieldMetadata FMD_VALUE;
		public static FieldMetadata FMD_NAME;
        public static FieldMetadata FMD_DATE;

        /// <summary>
        /// Field Metadata get and set methods<p>
        /// </summary>
        public System.Nullable<System.Guid> RecordId
        {
            get
            {
                Field.Builder field = GetField(FMD_RECORD_ID);
                return field.HasValueGuid ? (System.Nullable<System.Guid>)(lanravan.Guid.Convert(field.ValueGuid)) : null;
            }
            set
            {
                Field.Builder field = new Field.Builder();
                if (value != null) field.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_RECORD_ID, field);
            }
        }

        public System.Nullable<int> Value
        {
            get
            {
                Field.Builder field = GetField(FMD_VALUE);
                return field.HasValueInt ? (System.Nullable<int>)(field.ValueInt) : null;
            }
            set
            {
                Field.Builder field = new Field.Builder();
                if (value != null) field.SetValueInt(value.Value);
                SetField(FMD_VALUE, field);
            }
        }

        public String Name
        {
            get
            {
                Field.Builder field = GetField(FMD_NAME);
                return field.HasValueString ? field.ValueString : null;
            }
            set
            {
                Field.Builder field = new Field.Builder();
                if (value != null) field.SetValueString(value);
                SetField(FMD_NAME, field);
            }
        }

        public System.Nullable<System.DateTime> Date
        {
            get
            {
                Field.Builder field = GetField(FMD_DATE);
                return field.HasValueTimestamp ? (System.Nullable<System.DateTime>)(lanravan.DateTime.Convert(field.ValueTimestamp)) : null;
            }
            set
            {
                Field.Builder field = new Field.Builder();
                if (value != null) field.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
                SetField(FMD_DATE, field);
            }
        }

        /// <summary>
        /// TestRecord ObjectProperty interface<p>
        /// <p>
        /// Constructor uses the static RecordMetadata and must pass it up to Record.
        /// </summary>
        public TestRecord() : this(RecordMetadata) {
        }

        /// <summary>
        /// All constructors must invoke the initFields() for the FieldMetadata to
        /// get loaded. This constructor also sets a new Guid into the record id field
        /// otherwise it will be NULL if not specified.
        /// </summary>
        /// <param name="rmd"></param>
        public TestRecord(RecordMetadata rmd) : base(rmd) {
            initFields();

            // instance id has to be set so that the DB layer can identify it as a unique
            // record otherwise it is null and the DB will generate a NULL pkey error.
            Field.Builder field = Field.CreateBuilder();
            field.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            SetField(FMD_RECORD_ID, field);
        }

        internal override Record NewInstance(RecordMetadata rmd)
        {
            return new TestRecord(rmd);
        }

        /// <summary>
        /// Class static methods to initialize the RecordMetadata
        /// <p>
        /// There are three methods defined to initialize the RecordMetadata,
        /// RecordTableInfo and the default RecordUIDescriptor, all of those will get
        /// the index number from the RecordMetadata field count to extend upon.
        /// </summary>
        /// <param name="rmdBuilder"></param>
        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            // setup the FieldMetadata field value metadata then build the FieldMetadata
            // this is classified as meta data/data dictionary information but is actually
            // associated to the Record type.
            int fieldIndex = rmdBuilder.FieldMetadataList.Count; // should be 0
            FMD_RECORD_ID = setupField(typeof(TestRecord).Name, 
                fieldIndex++, "FMD_RECORD_ID", "Record Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_RECORD_ID);

            FMD_VALUE = setupField(typeof(TestRecord).Name, 
                fieldIndex++, "FMD_VALUE", "Value", FieldMetadata.Types.FieldValueStorageType.INT, null);
            rmdBuilder.AddFieldMetadata(FMD_VALUE);

			FMD_NAME = setupField(typeof(TestRecord).Name,
				fieldIndex++, "FMD_NAME", "Name", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_NAME);

            FMD_DATE = setupField(typeof(TestRecord).Name,
                fieldIndex++, "FMD_DATE", "Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
            rmdBuilder.AddFieldMetadata(FMD_DATE);

            // setup the Instance ID field so that it can use a back-end collection
            rmdBuilder.SetFieldIndexInstanceId(FMD_RECORD_ID.Index);
        }

        /// <summary>
        /// Create the Record Layout definition for the Record UI (labels and layout).
        /// <p>
        /// Create one RecordUIDescriptor for the RecordMetadata, multiple
        /// RecordUIDescription can be inserted into the database separately
        /// when a Record is sent separately.
        /// @see FieldUIDescriptor
        /// @see RecordUIDescriptor
        /// </summary>
        /// <param name="ruidBuilder"></param>
        protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            int UIfieldIndex = ruidBuilder.FieldUiDescriptorList.Count;
            FieldUIDescriptor.Builder fudBuilder = null;
            if (FMD_RECORD_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
              fudBuilder = setupFieldUIDescriptor(typeof(TestRecord).Name, UIfieldIndex++, FMD_RECORD_ID);
              fudBuilder.ReadOnly = false;
              ruidBuilder.AddFieldUiDescriptor(fudBuilder);
            }

            if (FMD_VALUE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
              fudBuilder = setupFieldUIDescriptor(typeof(TestRecord).Name, UIfieldIndex++, FMD_VALUE);
              fudBuilder.ReadOnly = false;
              ruidBuilder.AddFieldUiDescriptor(fudBuilder);
            }

			if (FMD_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fudBuilder = setupFieldUIDescriptor(typeof(TestRecord).Name, UIfieldIndex++, FMD_NAME);
				fudBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fudBuilder);
			}

            if (FMD_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fudBuilder = setupFieldUIDescriptor(typeof(TestRecord).Name, UIfieldIndex++, FMD_DATE);
                fudBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fudBuilder);
            }
        }

        /// <summary>
        /// Create the Database table definition for the Record.
        /// <p>
        /// This method will always use the FMD_RECORD_ID for the storage primary key (pkey).
        /// The developer is free to use the "prop_instance_id" (UUID auto generated RunId)
        /// instead of the Record Id for a primary key. Decide the issue of how the record
        /// is to be stored after the initializeRecordMetadataand before this method then
        /// set the value into FMD_RECORD_ID instead of the calling the method with the
        /// value.<p>
        /// The same goes for the "owner_group" - either use the predefined one for each
        /// record or specify the owner_group to have some access control.
        /// <p>
        /// NOTE: This class table name must always be added by the implementing class.
        /// the data just fails in the DB and doesn't tell anyone about the mis-match.
        /// </summary>
        /// <param name="rti"></param>
        protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            // add the primary key to the record
            rti.AddPrimaryKey(FMD_RECORD_ID.Index);

            // an example of how to specify default result order in the record
            ResultOrder.Builder orderBuilder = ResultOrder.CreateBuilder();
            orderBuilder.Column = FMD_NAME;
            orderBuilder.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(orderBuilder);

            // setup the group names that the records can be retrieved by
            rti.AddGroupName("admin");
            rti.AddGroupName("other");
        }

        /// <summary>
        /// Static constructor for the record and to register the record with the RecordFactory.
        /// <p>
        /// This method will initialize the RecordMetadata, create the UIDecriptor for the Record
        /// then register the record metadata with the RecordFactory along with an instance of 
        /// itself. The developer shouldn't have to modify anything in this constructor.
        /// </summary>
        static TestRecord()
        {
            // first initialize the RecordMetadata builder
            RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
            rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdBuilder.RecordTypeName = "Test Record";

            // initialize the record metadata builder then build it
            initializeRecordMetadata(rmdBuilder);

            // initialize the record metadata ruid builder then build it
            RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(ruidBuilder);
            rmdBuilder.DefaultRuid = ruidBuilder.Build();

            // initialize the record table info and set it into the record metadata
            RecordTableInfo.Builder recTableInfoBuilder = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(recTableInfoBuilder);
            rmdBuilder.SetRecordTableInfo(recTableInfoBuilder);

            // now build the record metadata and register it with the record factory
            RecordMetadata = rmdBuilder.Build();
            RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new TestRecord(RecordMetadata));
        }

        public override String DebugString()
        {
            return
                "RMD: Test Record\n" +
                "\tRecordId = " + RecordId + "\n" +
                "\tValue = " + Value + "\n" +
                "\tName = " + Name + "\n" +
                "\tDate = " + Date + "\n" +
            "\n";
        }
    }
}
