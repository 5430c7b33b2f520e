/*
 * Defines a record type with nine nullable values: GUIDs for document id, document version,
 * spatial hierarchy id and spatial node id, and integers for page number, origin X, origin Y,
 * width and height. The static constructor builds one shared RecordMetadata. It appends these nine
 * fields after the EntityRecord fields, creates an editable UI descriptor for each, adds table
 * group names, and then registers the metadata and a prototype instance with RecordFactory. Each
 * typed property reads or writes its value through the base GetField and SetField, keyed by the
 * matching static field metadata, so that metadata must exist before any property is used.
 */
using System;
using lanravan;
using Guid = System.Guid;
using Google.ProtocolBuffers;

namespace PelteFen.ObjectProperty
{
    /// <summary>
    /// This file is responsible for creating the 
    /// SpatialDocumentRecord - which is the Basis 
    /// Record that represents spatial information for a
    /// Document (which can be any kind of image - pdf, jpeg, tiff, tiled-tiff, etc.)
    /// </summary>
    public class SpatialDocumentRecord : EntityRecord
    {
        /// <summary>
        /// Fixed identity of this record type. The static constructor converts it into the metadata
        /// Id and also uses it as the RecordFactory registration key, so the two always agree.
        /// </summary>
        static public readonly System.Guid /*read-only*/ RecordMetadataId = new System.Guid("{ae9c305e-fb65-4e01-9e08-1fa8bb415c40}");
        /// <summary>
        /// Assigned only in the static constructor. The parameterless constructor passes it to the
        /// base, so every default-constructed instance shares this one metadata object.
        /// </summary>
        static public readonly RecordMetadata RecordMetadata;

        /// <summary>
        /// Each FMD_* field stays null until initializeRecordMetadata assigns it inside the static
        /// constructor. The properties and initializeDefaultRuid dereference these fields, so they
        /// must not run before that point.
        /// </summary>
        static public FieldMetadata FMD_DOC_ID = null;

        static public FieldMetadata FMD_DOC_VERSION = null;

        static public FieldMetadata FMD_PAGE_NUM = null;

        static public FieldMetadata FMD_ORIGIN_X = null;

        static public FieldMetadata FMD_ORIGIN_Y = null;

        static public FieldMetadata FMD_WIDTH = null;

        static public FieldMetadata FMD_HEIGHT = null;

        static public FieldMetadata FMD_SPATIAL_HIERARCHY_ID = null;

        static public FieldMetadata FMD_SPATIAL_NODE_ID = null;


        /// <summary>
        /// The body is empty, but calling any static method makes the runtime run the static
        /// constructor first if it has not yet run, which builds and registers the metadata.
        /// </summary>
        static public void RegisterWithRecordFactory()
        {
        }

        public Nullable<Guid> DocId
        {
            // Returns null when the stored field carries no GUID; otherwise converts the stored
            // GUID to a System.Guid through lanravan.Guid.Convert.
            get
            {
                Field.Builder field = GetField(FMD_DOC_ID);
                return field.HasValueGuid ? lanravan.Guid.Convert(field.ValueGuid) : (Nullable<Guid>)null;
            }

            set
            {
                // A fresh builder is used on every write, so assigning null passes a field with no
                // GUID set, which the getter then reports as null.
                Field.Builder field = new Field.Builder();
                if (value.HasValue)
                    field.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_DOC_ID, field);
            }
        }

        public Nullable<Guid> DocVersion
        {
            // Same GUID-or-null conversion as DocId, keyed by FMD_DOC_VERSION.
            get
            {
                Field.Builder field = GetField(FMD_DOC_VERSION);
                return field.HasValueGuid ? lanravan.Guid.Convert(field.ValueGuid) : (Nullable<Guid>)null;
            }

            set
            {
                Field.Builder field = new Field.Builder();
                if (value.HasValue)
                    field.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_DOC_VERSION, field);
            }
        }

        public Nullable<int> PageNum
        {
            get
            {
                // Uses the integer slot, and the choice rests on HasValueInt rather than on the
                // value, so a stored 0 comes back as 0 rather than null.
                Field.Builder field = GetField(FMD_PAGE_NUM);
                return field.HasValueInt ? field.ValueInt : (Nullable<int>)null;
            }

            set
            {
                Field.Builder field = new Field.Builder();
                // Only a non-null value sets the integer, so null is written as a field with no
                // int.
                if (value.HasValue)
                    field.SetValueInt(value.Value);
                SetField(FMD_PAGE_NUM, field);
            }
        }

        public Nullable<int> OriginX
        {
            get
            {
                // Same int-or-null pattern as PageNum; OriginY, Width and Height below follow it
                // too, each with its own field metadata.
                Field.Builder field = GetField(FMD_ORIGIN_X);
                return field.HasValueInt ? field.ValueInt : (Nullable<int>)null;
            }

            set
            {
                Field.Builder field = new Field.Builder();
                if (value.HasValue)
                    field.SetValueInt(value.Value);
                SetField(FMD_ORIGIN_X, field);
            }
        }

        public Nullable<int> OriginY
        {
            get
            {
                Field.Builder field = GetField(FMD_ORIGIN_Y);
                return field.HasValueInt ? field.ValueInt : (Nullable<int>)null;
            }

            set
            {
                Field.Builder field = new Field.Builder();
                if (value.HasValue)
                    field.SetValueInt(value.Value);
                SetField(FMD_ORIGIN_Y, field);
            }
        }

        public Nullable<int> Width
        {
            get
            {
                Field.Builder field = GetField(FMD_WIDTH);
                return field.HasValueInt ? field.ValueInt : (Nullable<int>)null;
            }

            set
            {
                Field.Builder field = new Field.Builder();
                if (value.HasValue)
                    field.SetValueInt(value.Value);
                SetField(FMD_WIDTH, field);
            }
        }

        public Nullable<int> Height
        {
            get
            {
                Field.Builder field = GetField(FMD_HEIGHT);
                return field.HasValueInt ? field.ValueInt : (Nullable<int>)null;
            }

            set
            {
                Field.Builder field = new Field.Builder();
                if (value.HasValue)
                    field.SetValueInt(value.Value);
                SetField(FMD_HEIGHT, field);
            }
        }

        public Nullable<Guid> SpatialHierarchyId
        {
            get
            {
                // Same GUID conversion as DocId, keyed by FMD_SPATIAL_HIERARCHY_ID; SpatialNodeId
                // below does the same with FMD_SPATIAL_NODE_ID.
                Field.Builder field = GetField(FMD_SPATIAL_HIERARCHY_ID);
                return field.HasValueGuid ? lanravan.Guid.Convert(field.ValueGuid) : (Nullable<Guid>)null;
            }

            set
            {
                Field.Builder field = new Field.Builder();
                if (value.HasValue)
                    field.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_SPATIAL_HIERARCHY_ID, field);
            }
        }

        public Nullable<Guid> SpatialNodeId
        {
            get
            {
                Field.Builder field = GetField(FMD_SPATIAL_NODE_ID);
                return field.HasValueGuid ? lanravan.Guid.Convert(field.ValueGuid) : (Nullable<Guid>)null;
            }

            set
            {
                Field.Builder field = new Field.Builder();
                if (value.HasValue)
                    field.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_SPATIAL_NODE_ID, field);
            }
        }



        /// <summary>
        /// Relies on the static RecordMetadata, which is already built because using the class runs
        /// the static constructor first.
        /// </summary>
        public SpatialDocumentRecord()
            : this(RecordMetadata)
        {
        }

        public SpatialDocumentRecord(RecordMetadata rmd)
            : base(rmd)
        {
            initFields();
        }

        /// <summary>
        /// Lets base-class code create an instance of this subtype, rather than a plain record, for
        /// a supplied metadata object.
        /// </summary>
        internal override Record NewInstance(RecordMetadata rmd)
        {
            return new SpatialDocumentRecord(rmd);
        }


        static protected void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            // Base fields are added first so that the count read next makes this class's indices
            // start after them.
            EntityRecord.initializeRecordMetadata(rmdBuilder);

            // Each index equals the position its field takes in the list. For example, if
            // EntityRecord contributed 4 fields, FMD_DOC_ID gets index 4 and FMD_SPATIAL_NODE_ID
            // gets 12. Each index++ must stay paired with one AddFieldMetadata in the same order.
            int index = rmdBuilder.FieldMetadataList.Count;
            FMD_DOC_ID = 
               setupField(typeof(SpatialDocumentRecord).Name, index++, "FMD_DOC_ID", "Doc Id", 
               			  FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_DOC_ID);

            FMD_DOC_VERSION = 
               setupField(typeof(SpatialDocumentRecord).Name, index++, "FMD_DOC_VERSION", "Doc Version", 
               			  FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_DOC_VERSION);

            FMD_PAGE_NUM = 
               setupField(typeof(SpatialDocumentRecord).Name, index++, "FMD_PAGE_NUM", "Page Num", 
               			  FieldMetadata.Types.FieldValueStorageType.INT, null);
            rmdBuilder.AddFieldMetadata(FMD_PAGE_NUM);

            FMD_ORIGIN_X = 
               setupField(typeof(SpatialDocumentRecord).Name, index++, "FMD_ORIGIN_X", "Origin X", 
               			  FieldMetadata.Types.FieldValueStorageType.INT, null);
            rmdBuilder.AddFieldMetadata(FMD_ORIGIN_X);

            FMD_ORIGIN_Y = 
               setupField(typeof(SpatialDocumentRecord).Name, index++, "FMD_ORIGIN_Y", "Origin Y", 
               			  FieldMetadata.Types.FieldValueStorageType.INT, null);
            rmdBuilder.AddFieldMetadata(FMD_ORIGIN_Y);

            FMD_WIDTH = 
               setupField(typeof(SpatialDocumentRecord).Name, index++, "FMD_WIDTH", "Width", 
               			  FieldMetadata.Types.FieldValueStorageType.INT, null);
            rmdBuilder.AddFieldMetadata(FMD_WIDTH);

            FMD_HEIGHT = 
               setupField(typeof(SpatialDocumentRecord).Name, index++, "FMD_HEIGHT", "Height", 
               			  FieldMetadata.Types.FieldValueStorageType.INT, null);
            rmdBuilder.AddFieldMetadata(FMD_HEIGHT);

            FMD_SPATIAL_HIERARCHY_ID = 
               setupField(typeof(SpatialDocumentRecord).Name, index++, "FMD_SPATIAL_HIERARCHY_ID", "Spatial Hierarchy Id", 
               			  FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_SPATIAL_HIERARCHY_ID);

            FMD_SPATIAL_NODE_ID = 
               setupField(typeof(SpatialDocumentRecord).Name, index++, "FMD_SPATIAL_NODE_ID", "Spatial Node Id", 
               			  FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_SPATIAL_NODE_ID);

		}

        static protected void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            // Base descriptors come first, and the counter below continues from their count.
            EntityRecord.initializeDefaultRuid(ruidBuilder);

            int index = ruidBuilder.FieldUiDescriptorList.Count;
            FieldUIDescriptor.Builder fieldUiDescriptor = null;

            // Reads FMD_DOC_ID, so initializeRecordMetadata must have run first. Only RECORD-typed
            // fields are skipped, and all nine fields here are GUID or INT, so each one gets an
            // editable descriptor at the next index.
            if ( FMD_DOC_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fieldUiDescriptor = setupFieldUIDescriptor(typeof(SpatialDocumentRecord).Name, index++, FMD_DOC_ID);
                fieldUiDescriptor.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
            }

            if ( FMD_DOC_VERSION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fieldUiDescriptor = setupFieldUIDescriptor(typeof(SpatialDocumentRecord).Name, index++, FMD_DOC_VERSION);
                fieldUiDescriptor.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
            }

            if ( FMD_PAGE_NUM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fieldUiDescriptor = setupFieldUIDescriptor(typeof(SpatialDocumentRecord).Name, index++, FMD_PAGE_NUM);
                fieldUiDescriptor.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
            }

            if ( FMD_ORIGIN_X.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fieldUiDescriptor = setupFieldUIDescriptor(typeof(SpatialDocumentRecord).Name, index++, FMD_ORIGIN_X);
                fieldUiDescriptor.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
            }

            if ( FMD_ORIGIN_Y.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fieldUiDescriptor = setupFieldUIDescriptor(typeof(SpatialDocumentRecord).Name, index++, FMD_ORIGIN_Y);
                fieldUiDescriptor.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
            }

            if ( FMD_WIDTH.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fieldUiDescriptor = setupFieldUIDescriptor(typeof(SpatialDocumentRecord).Name, index++, FMD_WIDTH);
                fieldUiDescriptor.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
            }

            if ( FMD_HEIGHT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fieldUiDescriptor = setupFieldUIDescriptor(typeof(SpatialDocumentRecord).Name, index++, FMD_HEIGHT);
                fieldUiDescriptor.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
            }

            if ( FMD_SPATIAL_HIERARCHY_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fieldUiDescriptor = setupFieldUIDescriptor(typeof(SpatialDocumentRecord).Name, index++, FMD_SPATIAL_HIERARCHY_ID);
                fieldUiDescriptor.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
            }

            if ( FMD_SPATIAL_NODE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fieldUiDescriptor = setupFieldUIDescriptor(typeof(SpatialDocumentRecord).Name, index++, FMD_SPATIAL_NODE_ID);
                fieldUiDescriptor.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
            }
        }

        static protected void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            // This type's group names are added after whatever the base table info adds.
            EntityRecord.initializeRecordTableInfo(rti);
            rti.AddGroupName("admin");
            rti.AddGroupName("other");
        }

        /// <summary>
        /// The order matters. Field metadata is built before the UI descriptor, which reads the
        /// FMD_* fields. RecordMetadata is assigned before the prototype instance is constructed
        /// with it and registered.
        /// </summary>
        static SpatialDocumentRecord()
        {
            RecordMetadata.Builder builder = RecordMetadata.CreateBuilder();
            builder.Id = lanravan.Guid.Convert(RecordMetadataId);
            builder.RecordTypeName = "Spatial Document";
            initializeRecordMetadata(builder);

            RecordUIDescriptor.Builder recordUIDescriptor = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(recordUIDescriptor);
            builder.DefaultRuid = recordUIDescriptor.Build();

            RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rti);
            builder.SetRecordTableInfo(rti);

            RecordMetadata = builder.Build();
            // The prototype is built with the freshly built metadata, under the same id that was
            // written into that metadata.
            RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new SpatialDocumentRecord(RecordMetadata));
        }

        public override string DebugString()
        {
            // Nullable ToString yields an empty string when no value is present, so an unset field
            // prints as nothing after its equals sign.
            return "RMD: Spatial Document" + "\n"
                 + "\tDocId = " + DocId.ToString() + "\n"
                 + "\tDocVersion = " + DocVersion.ToString() + "\n"
                 + "\tPageNum = " + PageNum.ToString() + "\n"
                 + "\tOriginX = " + OriginX.ToString() + "\n"
                 + "\tOriginY = " + OriginY.ToString() + "\n"
                 + "\tWidth = " + Width.ToString() + "\n"
                 + "\tHeight = " + Height.ToString() + "\n"
                 + "\tSpatialHierarchyId = " + SpatialHierarchyId.ToString() + "\n"
                 + "\tSpatialNodeId = " + SpatialNodeId.ToString() + "\n"
                 + "\n";
        }

    }
}
