/*
 * Defines a record type with five typed properties: a creating-instance type string, three
 * nullable GUIDs and a nullable integer Inactive. Each property reads and writes its field through
 * the base class's GetField and SetField, keyed by a static FieldMetadata descriptor. The static
 * constructor runs once before first use: it appends the five descriptors to a metadata builder
 * after whatever EntityRecord added, then builds UI descriptors that reference them, then fills
 * table info from the parent. The UI step reads the FMD_ fields, so it has to follow the metadata
 * step. DebugString prints the five property values.
 */
using System;
using System.Text;

using Google.ProtocolBuffers;

namespace PelteFen.ObjectProperty
{
	public class PrimaryNounRecord : EntityRecord, CreatedRecord
	{
		/// <summary>
		/// These descriptors are assigned only inside initializeRecordMetadata, which the static
		/// constructor runs. Until then they are null, yet the property accessors and
		/// initializeDefaultRuid index fields by them.
		/// </summary>
		public static lanravan.FieldMetadata FMD_CREATING_INSTANCE_TYPE;
		public static lanravan.FieldMetadata FMD_CREATING_INSTANCE_ID;
		public static lanravan.FieldMetadata FMD_SPATIAL_HIERARCHY_ID;
		public static lanravan.FieldMetadata FMD_SPATIAL_NODE_ID;
		public static lanravan.FieldMetadata FMD_INACTIVE;

        public static void RegisterWithRecordFactory()
        {
        }

        public string CreatingInstanceType
        {
            get
            {
                // Getter and setter meet through field presence. The setter stores a builder with
                // no string when given null, so HasValueString is false and the getter returns
                // null rather than an empty string. A non-null value, including an empty one, is
                // stored with SetValueString.
                lanravan.Field.Builder val = GetField(FMD_CREATING_INSTANCE_TYPE);
                string retval = (val.HasValueString ? val.ValueString : null);
                return retval;
            }
            set
            {
                lanravan.Field.Builder val = new lanravan.Field.Builder();
                if (value != null) val.SetValueString(value);
                SetField(FMD_CREATING_INSTANCE_TYPE, val);
            }
        }

        public Guid? CreatingInstanceId
        {
            get
            {
                lanravan.Field.Builder val = GetField(FMD_CREATING_INSTANCE_ID);
                // GUIDs follow the same presence rule. The stored value is in the lanravan Guid
                // form and is converted back to System.Guid only when HasValueGuid is set; an
                // unset field yields null.
                Guid? retval = (val.HasValueGuid ? (Guid?)lanravan.Guid.Convert(val.ValueGuid) : (null));
                return retval;
            }
            set
            {
                // A null argument leaves the builder without a GUID, which clears the field as the
                // getter sees it.
                lanravan.Field.Builder val = new lanravan.Field.Builder();
                if (value.HasValue) val.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_CREATING_INSTANCE_ID, val);
            }
        }

        public Guid? SpatialHierarchyId
        {
            get
            {
                lanravan.Field.Builder val = GetField(FMD_SPATIAL_HIERARCHY_ID);
                Guid? retval = (val.HasValueGuid ? (Guid?)lanravan.Guid.Convert(val.ValueGuid) : (null));
                return retval;
            }
            set
            {
                lanravan.Field.Builder val = new lanravan.Field.Builder();
                if (value.HasValue) val.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_SPATIAL_HIERARCHY_ID, val);
            }
        }

        public Guid? SpatialNodeId
        {
            get
            {
                lanravan.Field.Builder val = GetField(FMD_SPATIAL_NODE_ID);
                Guid? retval = (val.HasValueGuid ? (Guid?)lanravan.Guid.Convert(val.ValueGuid) : (null));
                return retval;
            }
            set
            {
                lanravan.Field.Builder val = new lanravan.Field.Builder();
                if (value.HasValue) val.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_SPATIAL_NODE_ID, val);
            }
        }

        public int? Inactive
        {
            get
            {
                lanravan.Field.Builder val = GetField(FMD_INACTIVE);
                // Inactive is a nullable int, so null means the field holds no int at all, which
                // is distinct from a stored 0.
                int? retval = (val.HasValueInt ? (int?)val.ValueInt : (null));
                return retval;
            }
            set
            {
                lanravan.Field.Builder val = new lanravan.Field.Builder();
                if (value.HasValue) val.SetValueInt(value.Value);
                SetField(FMD_INACTIVE, val);
            }
        }

        /// <summary>
        /// NewInstance calls this constructor, so records created from a prototype go through the
        /// same base(rmd) then initFields sequence.
        /// </summary>
        public PrimaryNounRecord(lanravan.RecordMetadata rmd) : base(rmd) { initFields(); }

        internal override Record NewInstance(lanravan.RecordMetadata rmd)
        {
            return new PrimaryNounRecord(rmd);
        }

        protected static void initializeRecordMetadata(lanravan.RecordMetadata.Builder rmdBuilder)
        {
            EntityRecord.initializeRecordMetadata(rmdBuilder);
            // Indices continue after the fields EntityRecord registered. If it registered 3,
            // Creating Instance Type is passed i = 3, Creating Instance Id 4, and Inactive 7, so
            // the order of the five setupField calls fixes each index.
            int i = rmdBuilder.FieldMetadataList.Count;
            FMD_CREATING_INSTANCE_TYPE = setupField(typeof(PrimaryNounRecord).Name, i++, "FMD_CREATING_INSTANCE_TYPE", "Creating Instance Type", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(FMD_CREATING_INSTANCE_TYPE);
            FMD_CREATING_INSTANCE_ID = setupField(typeof(PrimaryNounRecord).Name, i++, "FMD_CREATING_INSTANCE_ID", "Creating Instance Id", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_CREATING_INSTANCE_ID);
            FMD_SPATIAL_HIERARCHY_ID = setupField(typeof(PrimaryNounRecord).Name, i++, "FMD_SPATIAL_HIERARCHY_ID", "Spatial Hierarchy Id", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_SPATIAL_HIERARCHY_ID);
            FMD_SPATIAL_NODE_ID = setupField(typeof(PrimaryNounRecord).Name, i++, "FMD_SPATIAL_NODE_ID", "Spatial Node Id", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_SPATIAL_NODE_ID);
            FMD_INACTIVE = setupField(typeof(PrimaryNounRecord).Name, i++, "FMD_INACTIVE", "Inactive", lanravan.FieldMetadata.Types.FieldValueStorageType.INT, null);
            rmdBuilder.AddFieldMetadata(FMD_INACTIVE);
        }

        protected static void initializeDefaultRuid(lanravan.RecordUIDescriptor.Builder ruidBuilder)
        {
            EntityRecord.initializeDefaultRuid(ruidBuilder);
            // UI positions likewise continue after the parent's descriptors. a++ advances only for
            // fields that pass the RECORD check, so the positions stay contiguous.
            int a = ruidBuilder.FieldUiDescriptorList.Count;
            lanravan.FieldUIDescriptor.Builder fldUidBuilder = null;
            // Fields stored as RECORD get no descriptor here; all five were declared as STRING,
            // GUID or INT in initializeRecordMetadata.
            if (FMD_CREATING_INSTANCE_TYPE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fldUidBuilder = setupFieldUIDescriptor(typeof(PrimaryNounRecord).Name, a++, FMD_CREATING_INSTANCE_TYPE);
                // The two creating-instance fields are marked read-only in the UI, while the
                // spatial ids and Inactive below are editable.
                fldUidBuilder.ReadOnly = true;
                ruidBuilder.AddFieldUiDescriptor(fldUidBuilder);
            }
            if (FMD_CREATING_INSTANCE_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fldUidBuilder = setupFieldUIDescriptor(typeof(PrimaryNounRecord).Name, a++, FMD_CREATING_INSTANCE_ID);
                fldUidBuilder.ReadOnly = true;
                ruidBuilder.AddFieldUiDescriptor(fldUidBuilder);
            }
            if (FMD_SPATIAL_HIERARCHY_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fldUidBuilder = setupFieldUIDescriptor(typeof(PrimaryNounRecord).Name, a++, FMD_SPATIAL_HIERARCHY_ID);
                fldUidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fldUidBuilder);
            }
            if (FMD_SPATIAL_NODE_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fldUidBuilder = setupFieldUIDescriptor(typeof(PrimaryNounRecord).Name, a++, FMD_SPATIAL_NODE_ID);
                fldUidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fldUidBuilder);
            }
            if (FMD_INACTIVE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fldUidBuilder = setupFieldUIDescriptor(typeof(PrimaryNounRecord).Name, a++, FMD_INACTIVE);
                fldUidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fldUidBuilder);
            }
        }

        protected static void initializeRecordTableInfo(lanravan.RecordTableInfo.Builder rti)
        {
            EntityRecord.initializeRecordTableInfo(rti);
        }

        public const string WFE_CONTEXT_Next_Status_Options = "Next Status Options";
        public const string WFE_CONTEXT_Initial_Status = "Initial Status";
        public const string WFE_CONTEXT_View_Permission = "View Permission";
        public const string WFE_CONTEXT_Edit_Permission = "Edit Permission";
        public const string WFE_CONTEXT_Reassign_Permission = "Reassign Permission";
        public const string WFE_CONTEXT_Reschedule_Permission = "Reschedule Permission";

        static PrimaryNounRecord()
        {
            // The three initializers run in the order the UI step depends on. Field metadata comes
            // first, because initializeDefaultRuid dereferences the FMD_ fields that step assigns.
            lanravan.RecordMetadata.Builder rmdBuilder = lanravan.RecordMetadata.CreateBuilder();
            rmdBuilder.Id = lanravan.Guid.Convert(new Guid("ffffffff-ffff-ffff-ffff-ffffffffffff"));
            rmdBuilder.RecordTypeName = "";
            initializeRecordMetadata(rmdBuilder);
            lanravan.RecordUIDescriptor.Builder ruidBuilder = lanravan.RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(ruidBuilder);
            // The UI descriptor is built into a message before it is attached, whereas the table
            // info builder is passed to SetRecordTableInfo as a builder.
            rmdBuilder.DefaultRuid = ruidBuilder.Build();
            lanravan.RecordTableInfo.Builder rti = lanravan.RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rti);
            rmdBuilder.SetRecordTableInfo(rti);
        }

        public override string DebugString()
        {
            // Null strings and null nullable values concatenate as empty text, so an unset field
            // prints with nothing after its equals sign.
            StringBuilder sb = new StringBuilder(
                "RMD: \n"
                + "\tCreatingInstanceType = " + CreatingInstanceType + "\n"
                + "\tCreatingInstanceId = " + CreatingInstanceId + "\n"
                + "\tSpatialHierarchyId = " + SpatialHierarchyId + "\n"
                + "\tSpatialNodeId = " + SpatialNodeId + "\n"
                + "\tInactive = " + Inactive + "\n"
                + "\n");
            return sb.ToString();
        }

    }

}
