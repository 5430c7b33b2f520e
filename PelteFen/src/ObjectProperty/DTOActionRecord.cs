/*
 * Defines an action record layered on EntityRecord, adding a parent instance id, a sequence number
 * and an action type string. Each static initialize method first calls its EntityRecord
 * counterpart, then appends this type's fields, UI descriptors or table settings after what the
 * base added. The static constructor runs them in that order, builds RecordMetadata, and registers
 * it with a prototype under the canonical name. Properties map an unset field to null and a null
 * assignment to an empty field.
 */
using lanravan;
using Google.ProtocolBuffers;
using System;
using System.Text;

namespace PelteFen.ObjectProperty
{
    public class DTOActionRecord : EntityRecord
    {
        public static readonly System.Guid RecordMetadataId = new System.Guid("{FB89B6A7-7079-438F-8CA8-0A461AA68935}");
        public static readonly RecordMetadata RecordMetadata;

        public static FieldMetadata FMD_PARENT_INSTANCE_ID;
        public static FieldMetadata FMD_SEQUENCE_NUM;
        public static FieldMetadata FMD_ACTION_TYPE;

        /// <summary>
        /// The body is empty; calling it forces the static constructor, and with it the
        /// registration, to run.
        /// </summary>
        public static void RegisterWithRecordFactory() { }

        public System.Guid? ParentInstanceId 
        {
            get    
            {
                Field.Builder field = GetField(FMD_PARENT_INSTANCE_ID);
                return field.HasValueGuid ? lanravan.Guid.Convert(field.ValueGuid) : (System.Guid?)null;
            }
            set 
            {
                Field.Builder field = new Field.Builder();
                if (value.HasValue) { field.SetValueGuid(lanravan.Guid.Convert(value.Value)); }
                SetField(FMD_PARENT_INSTANCE_ID, field);
            }
        }

        /// <summary>
        /// Reads the int slot: an unset field reads as null, and assigning null stores an empty
        /// field.
        /// </summary>
        public int? SequenceNum 
        {
            get    
            {
                Field.Builder field = GetField(FMD_SEQUENCE_NUM);
                return field.HasValueInt ? field.ValueInt : (int?)null;
            }
            set 
            {
                Field.Builder field = new Field.Builder();
                if (value.HasValue) { field.SetValueInt(value.Value); }
                SetField(FMD_SEQUENCE_NUM, field);
            }
        }

        /// <summary>
        /// A null assignment stores an empty field; any non-null string is stored as given.
        /// </summary>
        public string ActionType 
        {
            get    
            {
                Field.Builder field = GetField(FMD_ACTION_TYPE);
                return field.HasValueString ? field.ValueString : null;
            }
            set 
            {
                Field.Builder field = new Field.Builder();
                if (value != null) { field.SetValueString(value); }
                SetField(FMD_ACTION_TYPE, field);
            }
        }

        public DTOActionRecord() : this(RecordMetadata) {}
        /// <summary>
        /// Takes explicit metadata so that NewInstance and the static constructor can pass
        /// RecordMetadata; initFields runs after the EntityRecord base constructor.
        /// </summary>
        public DTOActionRecord(RecordMetadata rmd) : base(rmd) { initFields(); }

        internal override Record NewInstance(RecordMetadata rmd) 
        {
            return new DTOActionRecord(rmd);
        }

        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            EntityRecord.initializeRecordMetadata(rmdBuilder);
            // Counting after the base call places these three fields after EntityRecord's. If the
            // base adds n fields, the parent id gets index n, the sequence number n+1 and the
            // action type n+2.
            int fieldNum = rmdBuilder.FieldMetadataList.Count;
            { FMD_PARENT_INSTANCE_ID = setupField(typeof(DTOActionRecord).Name, fieldNum++, "FMD_PARENT_INSTANCE_ID", "Parent Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null); rmdBuilder.AddFieldMetadata(FMD_PARENT_INSTANCE_ID); }
            { FMD_SEQUENCE_NUM = setupField(typeof(DTOActionRecord).Name, fieldNum++, "FMD_SEQUENCE_NUM", "Sequence Num", FieldMetadata.Types.FieldValueStorageType.INT, null); rmdBuilder.AddFieldMetadata(FMD_SEQUENCE_NUM); }
            { FMD_ACTION_TYPE = setupField(typeof(DTOActionRecord).Name, fieldNum++, "FMD_ACTION_TYPE", "Action Type", FieldMetadata.Types.FieldValueStorageType.STRING, null); rmdBuilder.AddFieldMetadata(FMD_ACTION_TYPE); }
        }

        protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            EntityRecord.initializeDefaultRuid(ruidBuilder);
            // UI descriptors are offset the same way, following the base ones. None of the three
            // fields is stored as RECORD, so all three are added, and all are editable.
            int fieldNum = ruidBuilder.FieldUiDescriptorList.Count;
            FieldUIDescriptor.Builder fuid = null;
            if (FMD_PARENT_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) { fuid = setupFieldUIDescriptor(typeof(DTOActionRecord).Name, fieldNum++, FMD_PARENT_INSTANCE_ID); fuid.ReadOnly = false; ruidBuilder.AddFieldUiDescriptor(fuid); }
            if (FMD_SEQUENCE_NUM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) { fuid = setupFieldUIDescriptor(typeof(DTOActionRecord).Name, fieldNum++, FMD_SEQUENCE_NUM); fuid.ReadOnly = false; ruidBuilder.AddFieldUiDescriptor(fuid); }
            if (FMD_ACTION_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) { fuid = setupFieldUIDescriptor(typeof(DTOActionRecord).Name, fieldNum++, FMD_ACTION_TYPE); fuid.ReadOnly = false; ruidBuilder.AddFieldUiDescriptor(fuid); }
        }

        protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            EntityRecord.initializeRecordTableInfo(rti);
            // Set after the base call, so this hint replaces any the base assigned. The default
            // sort is by parent instance id, then by sequence number within a parent, both
            // ascending.
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.OTHER;
            { ResultOrder.Builder rs = ResultOrder.CreateBuilder(); rs.Column = FMD_PARENT_INSTANCE_ID; rs.Order = ResultOrder.Types.Order.ASC; rti.AddDefaultResultOrder(rs); }
            { ResultOrder.Builder rs = ResultOrder.CreateBuilder(); rs.Column = FMD_SEQUENCE_NUM; rs.Order = ResultOrder.Types.Order.ASC; rti.AddDefaultResultOrder(rs); }
            // Adds the admin, config and DTO group names to whatever the base table info already
            // holds.
            rti.AddGroupName("admin"); rti.AddGroupName("config"); rti.AddGroupName("DTO");
        }

        static DTOActionRecord() 
        {
            RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
            rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdBuilder.RecordTypeName = "DTO Action Record";
            initializeRecordMetadata(rmdBuilder);
            RecordUIDescriptor.Builder ruidb = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(ruidb);
            rmdBuilder.DefaultRuid = ruidb.Build();
            RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rti);
            rmdBuilder.SetRecordTableInfo(rti);
            RecordMetadata = rmdBuilder.Build();
            // Passes the canonical name along with the id, the metadata and the prototype when
            // registering.
            RecordFactory.RegisterStaticWithName(RecordMetadataId, RecordMetadata, new DTOActionRecord(RecordMetadata), GetCanonicalName());
        }

        public static string GetCanonicalName() {return "dtoactionrecord";}

        /// <summary>
        /// Prints only this type's three fields and nothing from the EntityRecord base. ActionType
        /// is concatenated directly, so a null shows as nothing.
        /// </summary>
        public override string DebugString() 
        {
            return 
              "RMD: DTO Action Record\n" +
              "\tParentInstanceId = " + ParentInstanceId.ToString() + "\n" +
              "\tSequenceNum = " + SequenceNum.ToString() + "\n" +
              "\tActionType = " + ActionType + "\n" +
              "\n";
        }
    }
}
