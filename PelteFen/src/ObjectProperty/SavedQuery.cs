using System;
using lanravan;
using Guid = System.Guid;
using Google.ProtocolBuffers;

namespace PelteFen.ObjectProperty
{
    /// <summary>
    /// Record type with five fields: query id, table id, name, description and a byte blob. The
    /// static constructor builds the field, UI and table metadata once and registers it. Each
    /// property then reads or writes its field through the matching FMD_ descriptor.
    /// </summary>
    public class SavedQuery : Record
    {
        /// <summary>
        /// Fixed identity of this record type. It is used both as the metadata Id and as the key
        /// passed to RecordFactory.RegisterStatic.
        /// </summary>
        static public readonly System.Guid RecordMetadataId = new System.Guid("{7afc65d3-fd2a-4261-bb5e-80bef035d706}");
        /// <summary>
        /// Assigned only at the end of the static constructor, after every FMD_ descriptor and the
        /// UI and table info have been built into it.
        /// </summary>
        static public readonly RecordMetadata RecordMetadata;

        /// <summary>
        /// Each FMD_ descriptor stays null until initializeRecordMetadata assigns it. Every
        /// property, the instance constructor and the UI and table setup dereference these
        /// descriptors, so they rely on that method having run first.
        /// </summary>
        static public FieldMetadata FMD_QUERY_ID = null;

        static public FieldMetadata FMD_TABLE_ID = null;

        static public FieldMetadata FMD_NAME = null;

        static public FieldMetadata FMD_DESCRIPTION = null;

        static public FieldMetadata FMD_BYTES = null;


        /// <summary>
        /// The body is empty, but this type has a static constructor, so the first call to any of
        /// its static members runs that constructor and its RecordFactory registration.
        /// </summary>
        static public void RegisterWithRecordFactory()
        {
        }

        public Nullable<Guid> QueryId
        {
            get
            {
                // A field with no GUID value maps to null. Otherwise the stored lanravan.Guid is
                // converted back to a System.Guid.
                Field.Builder field = GetField(FMD_QUERY_ID);
                return field.HasValueGuid ? lanravan.Guid.Convert(field.ValueGuid) : (Nullable<Guid>)null;
            }

            set
            {
                // A fresh builder replaces the stored field. Setting null therefore stores an
                // empty field, and the getter then returns null rather than an old value.
                Field.Builder field = new Field.Builder();
                if (value.HasValue)
                    field.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_QUERY_ID, field);
            }
        }

        public Nullable<Guid> TableId
        {
            get
            {
                Field.Builder field = GetField(FMD_TABLE_ID);
                return field.HasValueGuid ? lanravan.Guid.Convert(field.ValueGuid) : (Nullable<Guid>)null;
            }

            set
            {
                Field.Builder field = new Field.Builder();
                if (value.HasValue)
                    field.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_TABLE_ID, field);
            }
        }

        public string Name
        {
            get
            {
                // Strings follow the same rule as the GUID fields: an absent value reads back as
                // null, not as an empty string.
                Field.Builder field = GetField(FMD_NAME);
                return (field.HasValueString) ? field.ValueString : null;
            }

            set
            {
                Field.Builder field = new Field.Builder();
                if (value != null)
                    field.SetValueString(value);
                SetField(FMD_NAME, field);
            }
        }

        public string Description
        {
            get
            {
                Field.Builder field = GetField(FMD_DESCRIPTION);
                return (field.HasValueString) ? field.ValueString : null;
            }

            set
            {
                Field.Builder field = new Field.Builder();
                if (value != null)
                    field.SetValueString(value);
                SetField(FMD_DESCRIPTION, field);
            }
        }

        /// <summary>
        /// Return Blob Contents, if any.
        /// </summary>
        public byte[] ProtobufBytes
        {
            get
            {
                Field.Builder field = GetField(FMD_BYTES);
                // ToByteArray builds a new array on each read.
                return (field.HasValueBytes) ? field.ValueBytes.ToByteArray() : null;
            }

            set
            {
                Field.Builder field = new Field.Builder();
                // CopyFrom copies the caller's array, so later changes to that array do not reach
                // the stored field.
                if (value != null)
                    field.SetValueBytes(ByteString.CopyFrom(value));
                SetField(FMD_BYTES, field);
            }
        }


        /// <summary>
        /// Uses the static RecordMetadata, so the static constructor must have completed first.
        /// </summary>
        public SavedQuery()
            : this(RecordMetadata)
        {
        }

        public SavedQuery(RecordMetadata rmd)
            : base(rmd)
        {
            // The id is set after initFields. As a result every new instance, including the
            // prototype registered in the static constructor, starts with its own fresh random
            // QueryId.
            initFields();

            Field.Builder field = Field.CreateBuilder();
            field.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            SetField(FMD_QUERY_ID, field);
        }

        /// <summary>
        /// Lets the record framework create instances bound to a given metadata, as the registered
        /// prototype requires.
        /// </summary>
        internal override Record NewInstance(RecordMetadata rmd)
        {
            return new SavedQuery(rmd);
        }


        static protected void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            // Indices continue from fields the builder already holds. On an empty builder,
            // QUERY_ID gets 0, TABLE_ID 1, NAME 2, DESCRIPTION 3 and BYTES 4.
            int index = rmdBuilder.FieldMetadataList.Count;
            FMD_QUERY_ID = 
               setupField(typeof(SavedQuery).Name, index++, "FMD_QUERY_ID", "Query Id", 
               			  FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_QUERY_ID);

            FMD_TABLE_ID = 
               setupField(typeof(SavedQuery).Name, index++, "FMD_TABLE_ID", "Table Id", 
               			  FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_TABLE_ID);

            FMD_NAME = 
               setupField(typeof(SavedQuery).Name, index++, "FMD_NAME", "Name", 
               			  FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(FMD_NAME);

            FMD_DESCRIPTION = 
               setupField(typeof(SavedQuery).Name, index++, "FMD_DESCRIPTION", "Description", 
               			  FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(FMD_DESCRIPTION);

            FMD_BYTES = 
               setupField(typeof(SavedQuery).Name, index++, "FMD_BYTES", "Query Protobuf Bytes", 
               			  FieldMetadata.Types.FieldValueStorageType.BYTES, null);
            rmdBuilder.AddFieldMetadata(FMD_BYTES);

		    // Marks the query id field, by its assigned index, as the one that identifies each
		    // instance.
		    rmdBuilder.SetFieldIndexInstanceId(FMD_QUERY_ID.Index);
	    }

        static protected void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            // UI descriptor indices likewise continue from the descriptors already present and
            // rise only when a descriptor is added.
            int index = ruidBuilder.FieldUiDescriptorList.Count;
            FieldUIDescriptor.Builder fieldUiDescriptor = null;

            // Fields stored as BYTES get no UI descriptor. For the four GUID and STRING fields
            // this test passes, giving indices 0 to 3 on an empty builder.
            if (FMD_QUERY_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES)
            {
                fieldUiDescriptor = setupFieldUIDescriptor(typeof(SavedQuery).Name, index++, FMD_QUERY_ID);
                fieldUiDescriptor.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
            }

            if (FMD_TABLE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES)
            {
                fieldUiDescriptor = setupFieldUIDescriptor(typeof(SavedQuery).Name, index++, FMD_TABLE_ID);
                fieldUiDescriptor.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
            }

            if (FMD_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES)
            {
                fieldUiDescriptor = setupFieldUIDescriptor(typeof(SavedQuery).Name, index++, FMD_NAME);
                fieldUiDescriptor.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
            }

            if (FMD_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES)
            {
                fieldUiDescriptor = setupFieldUIDescriptor(typeof(SavedQuery).Name, index++, FMD_DESCRIPTION);
                fieldUiDescriptor.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
            }

            // FMD_BYTES is registered with BYTES storage, so this branch is not taken and the blob
            // gets no UI descriptor.
            if (FMD_BYTES.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES)
            {
                fieldUiDescriptor = setupFieldUIDescriptor(typeof(SavedQuery).Name, index++, FMD_BYTES);
                fieldUiDescriptor.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
            }
        }

        static protected void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.SAVED_QUERY;

            // The query id is the primary key, matching the field set as the instance id.
            rti.AddPrimaryKey(FMD_QUERY_ID.Index);

		    // Two default orderings are added, table id first and then name, both ascending.
		    ResultOrder.Builder orderBuilder = ResultOrder.CreateBuilder();
            orderBuilder.Column = FMD_TABLE_ID;
            orderBuilder.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(orderBuilder);

            orderBuilder = ResultOrder.CreateBuilder();
            orderBuilder.Column = FMD_NAME;
            orderBuilder.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(orderBuilder);

            rti.AddGroupName("admin");
            rti.AddGroupName("other");
        }

        /// <summary>
        /// The order of steps matters. Field metadata must exist before the UI and table setup,
        /// which read .ValueStorageType and .Index from the FMD_ descriptors and would throw on
        /// null. RecordMetadata must be assigned before the prototype instance is built from it and
        /// registered.
        /// </summary>
        static SavedQuery()
        {
            RecordMetadata.Builder builder = RecordMetadata.CreateBuilder();
            builder.Id = lanravan.Guid.Convert(RecordMetadataId);
            builder.RecordTypeName = "SavedQuery";
            initializeRecordMetadata(builder);
            
            RecordUIDescriptor.Builder recordUIDescriptor = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(recordUIDescriptor);
            builder.DefaultRuid = recordUIDescriptor.Build();

            RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rti);
            builder.SetRecordTableInfo(rti);

            RecordMetadata = builder.Build();
            RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new SavedQuery(RecordMetadata));
        }

        /// <summary>
        /// A null QueryId or TableId prints as an empty string, because Nullable.ToString returns
        /// that for no value. For the blob, byte[].ToString gives the type name rather than the
        /// contents, and ProtobufBytes is read twice, converting the field each time.
        /// </summary>
        public override string DebugString()
        {
            return "RMD: SavedQuery" + "\n"
                 + "\tQueryId = " + QueryId.ToString() + "\n"
                 + "\tTableId = " + TableId.ToString() + "\n"
                 + "\tName = " + (Name ?? "") + "\n"
                 + "\tDescription = " + (Description ?? "") + "\n"
                 + "\tProtobufBytes = " + (ProtobufBytes != null ? ProtobufBytes.ToString() : "") + "\n"
                 + "\n";
        }

    }
}
