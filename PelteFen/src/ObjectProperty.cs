using System;
using System.Text;

using lanravan;


using Guid = System.Guid;

namespace PelteFen
{
    /// <summary>
    /// Represents an Object Property (e.g. the base class) in the RALDEVAN Model.
    /// </summary>
    /// <remarks>
    /// Properties are arbitrary name/value pairs, where the property name is the key and the property name + value may appear multiple times.  For any instance
    /// there is only one unique value for each property name.
    /// </remarks>
    public class ObjectProperty : Record
    {
        #region  -------- Common field metadata, field indexes, etc. --------
        // the field indexes for each field on this instance.  Each subclass will have its field indexes immediately follow
        // the ones in its superclasses, so as to avoid collisions.  The METADATA is stored as static (class) info.
        // These variables are initialized in the static constructor.
        public static readonly FieldMetadata FMD_PROPERTY_ID;
        /// <summary>
        /// Holds the owning object's Guid. Several property records can point at the same object,
        /// so this is a link, not a key.
        /// </summary>
        public static readonly FieldMetadata FMD_RALDEVAN_OBJECT_ID;
        public static readonly FieldMetadata FMD_PROPERTY_GROUP_NAME;
        public static readonly FieldMetadata FMD_PROPERTY_NAME;
        public static readonly FieldMetadata FMD_CREATED_BY;
        public static readonly FieldMetadata FMD_CREATED_BY_ID;
        public static readonly FieldMetadata FMD_CREATED_ON;
        public static readonly FieldMetadata FMD_PROPERTY_VALUE;
        /// <summary>
        /// Read from the property_id field, so the value is only meaningful once a constructor or
        /// Create() has set that field.
        /// </summary>
        public override Guid InstanceId
        {
            get
            {
                Field.Builder fb = GetField(FMD_PROPERTY_ID);
                return lanravan.Guid.Convert(fb.ValueGuid);
            }
        }
        public Guid RaldevanObjectId
        {
            get
            {
                Field.Builder fb = GetField(FMD_RALDEVAN_OBJECT_ID);
                return lanravan.Guid.Convert(fb.ValueGuid);
            }
        }

        /// <summary>
        /// Writes created_by, created_by_id and created_on together as three separate fields.
        /// initCommonFieldMetadata maps them to the record's modified-by name, id and timestamp
        /// slots.
        /// </summary>
        public override void SetCreationInfo(string createdBy, Guid createdById, System.DateTime createdOn)
        {
            Field.Builder createdByField = Field.CreateBuilder();
            createdByField.ValueString = createdBy;
            SetField(ObjectProperty.FMD_CREATED_BY, createdByField);
            Field.Builder createdByIdField = Field.CreateBuilder();
            createdByIdField.ValueGuid = lanravan.Guid.Convert(createdById);
            SetField(ObjectProperty.FMD_CREATED_BY_ID, createdByIdField);
            Field.Builder createdOnField = Field.CreateBuilder();
            createdOnField.ValueTimestamp = lanravan.DateTime.Convert(createdOn);
            SetField(ObjectProperty.FMD_CREATED_ON, createdOnField);
        }
        // Initializes the fields and metadata for this class.
        static ObjectProperty()
        {
            // The numFields counter is used to assign field indexes to each field.  Subclasses continue
            // the counter starting where this ctor left off.
            int numFields = 0;

            // One builder is reused for every field. Clear() must run before each new field so
            // that no setting from the previous field carries over into the next Build().
            FieldMetadata.Builder fmd_builder = FieldMetadata.CreateBuilder();

            // PROPERTY_ID
            fmd_builder.Index = numFields++;
            // Field names and indexes are what stored records are matched by, so renaming or
            // reordering them changes how existing data is read.
            fmd_builder.FieldName = "property_id";
            // NOTE - the INSTANCE_ID field must always use the GUID storage type, per the Platform API
            fmd_builder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.GUID;
            FMD_PROPERTY_ID = fmd_builder.Build();
            // Display names are registered under ABSTRACT_CLASS_TEMP_ID because this class has no
            // record metadata id of its own. Subclasses look names up under their own id.
            SetDefaultFieldDisplayName(ABSTRACT_CLASS_TEMP_ID, FMD_PROPERTY_ID, "Property Id");

            // RALDEVAN_OBJECT_ID
            fmd_builder.Clear();
            fmd_builder.Index = numFields++;
            fmd_builder.FieldName = "raldevan_object_id";
            fmd_builder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.GUID;
            FMD_RALDEVAN_OBJECT_ID = fmd_builder.Build();
            SetDefaultFieldDisplayName(ABSTRACT_CLASS_TEMP_ID, FMD_RALDEVAN_OBJECT_ID, "RALDEVAN Object Id");

            // PROPERTY_GROUP_NAME
            fmd_builder.Clear();
            fmd_builder.Index = numFields++;
            fmd_builder.FieldName = "property_group_name";
            fmd_builder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_PROPERTY_GROUP_NAME = fmd_builder.Build();
            SetDefaultFieldDisplayName(ABSTRACT_CLASS_TEMP_ID, FMD_PROPERTY_GROUP_NAME, "Property Group");

            // PROPERTY_NAME
            fmd_builder.Clear();
            fmd_builder.Index = numFields++;
            fmd_builder.FieldName = "property_name";
            fmd_builder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_PROPERTY_NAME = fmd_builder.Build();
            SetDefaultFieldDisplayName(ABSTRACT_CLASS_TEMP_ID, FMD_PROPERTY_NAME, "Property Name");

            // CREATED_BY
            fmd_builder.Clear();
            fmd_builder.Index = numFields++;
            fmd_builder.FieldName = "created_by";
            fmd_builder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_CREATED_BY = fmd_builder.Build();
            SetDefaultFieldDisplayName(ABSTRACT_CLASS_TEMP_ID, FMD_CREATED_BY, "Created By");

            // CREATED_BY_ID
            fmd_builder.Clear();
            fmd_builder.Index = numFields++;
            fmd_builder.FieldName = "created_by_id";
            fmd_builder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.GUID;
            FMD_CREATED_BY_ID = fmd_builder.Build();
            SetDefaultFieldDisplayName(ABSTRACT_CLASS_TEMP_ID, FMD_CREATED_BY_ID, "Created By Id");

            // CREATED_ON
            fmd_builder.Clear();
            fmd_builder.Index = numFields++;
            fmd_builder.FieldName = "created_on";
            fmd_builder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.TIMESTAMP;
            FMD_CREATED_ON = fmd_builder.Build();
            SetDefaultFieldDisplayName(ABSTRACT_CLASS_TEMP_ID, FMD_CREATED_ON, "Created On");

            // PROPERTY_VALUE
            fmd_builder.Clear();
            fmd_builder.Index = numFields++;
            fmd_builder.FieldName = "property_value";
            fmd_builder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_PROPERTY_VALUE = fmd_builder.Build();
            SetDefaultFieldDisplayName(ABSTRACT_CLASS_TEMP_ID, FMD_PROPERTY_VALUE, "Property Value");

            // This gives 8 fields at indexes 0 to 7. A subclass's first field gets index 8, so
            // adding a field here shifts every subclass index.
            numFields_RecordClass = numFields;

        } // static ObjectProperty()

        /// <summary>
        /// Called from subclass ctors to initialize the metadata for the available fields in this class.
        /// Returns the number of fields in this class, for use in incementing field counter when initializing
        /// subclasses of this class.
        /// </summary>
        /// <remarks>
        /// Using "protected" to make sure this interface can't be globally called.
        /// </remarks>
        protected static int initCommonFieldMetadata(RecordMetadata.Builder rmd)
        {
            // The table info is rebuilt and assigned back at the end, because the record metadata
            // builder holds a built copy that cannot be changed in place.
            RecordTableInfo.Builder rdt_info = RecordTableInfo.CreateBuilder();

            // Copy any existing TableInfo so we can amend it.
            if (rmd.HasRecordTableInfo)
                rdt_info.MergeFrom(rmd.RecordTableInfo);

            // PROPERTY_ID
            rmd.AddFieldMetadata(FMD_PROPERTY_ID);
            // The instance id slot, the primary key and the deprecated primary key must all name
            // the same index. InstanceId reads property_id, so a different key here would split
            // identity from lookup.
            rmd.SetFieldIndexInstanceId(FMD_PROPERTY_ID.Index);
            // NOTE - the INSTANCE_ID is the table primary key.
            // Platform is anticipating that other columns may be used as a primary key, so
            // we set the STD_INSTANCE_ID column explicitly to be a primary key here.
            rdt_info.AddPrimaryKey(FMD_PROPERTY_ID.Index);
            // and, for legacy support, continue to set the "deprecated" primary key.
            rmd.AddDEPRECATEDPrimaryKey(FMD_PROPERTY_ID.Index);

            // Adding these fields has no side effect beyond registration. Their indexes come from
            // the static constructor, not from the order of these calls.
            rmd.AddFieldMetadata(FMD_RALDEVAN_OBJECT_ID);
            rmd.AddFieldMetadata(FMD_PROPERTY_GROUP_NAME);
            rmd.AddFieldMetadata(FMD_PROPERTY_NAME);

            rmd.AddFieldMetadata(FMD_CREATED_BY);
            // created_by fills the modified-by-user slot. SetCreationInfo is the only code here
            // that writes it, so the creation info doubles as last-modified info.
            rmd.SetFieldIndexModifiedByUserName(FMD_CREATED_BY.Index);
            rmd.AddFieldMetadata(FMD_CREATED_BY_ID);
            rmd.SetFieldIndexModifiedByUserId(FMD_CREATED_BY_ID.Index);
            rmd.AddFieldMetadata(FMD_CREATED_ON);
            rmd.SetFieldIndexModifiedTimestamp(FMD_CREATED_ON.Index);

            rmd.AddFieldMetadata(FMD_PROPERTY_VALUE);

            // Assigned only after every primary key has been added. Moving this line up would drop
            // later keys.
            rmd.RecordTableInfo = rdt_info.Build();

            // NOTE, the other subclasses increment this counter using their own ctors to initialize.
            return numFields_RecordClass;
        }
        #endregion

        #region  -------- Tmp stuff. ---------
        /// <summary>
        /// A public pass-through to the protected initializer, letting code outside the class
        /// hierarchy build the common metadata.
        /// </summary>
        public static int TemporaryInitCommonFieldMetadata(RecordMetadata.Builder rmd) { return initCommonFieldMetadata(rmd); }
        #endregion

    } // ObjectProperty
}
