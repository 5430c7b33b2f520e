/*
 * Adds a parent instance id to TemplateRecord and implements DependentRecord, exposing a
 * parentType string through getParentType. Its static methods extend the TemplateRecord metadata
 * and UI descriptors with that one field, which is read-only in the UI. The static constructor
 * runs them to assign FMD_PARENT_INSTANCE_ID, but it keeps no RecordMetadata and registers
 * nothing, so instances are built from metadata the caller supplies.
 */
using lanravan;
using Google.ProtocolBuffers;
using System;
using System.Text;

namespace PelteFen.ObjectProperty
{
    public class DependentTemplateRecord : TemplateRecord, DependentRecord
    {
        public static FieldMetadata FMD_PARENT_INSTANCE_ID;

        /// <summary>
        /// Returned by getParentType; nothing in this class assigns it, so it stays null unless a
        /// subclass sets it.
        /// </summary>
        protected string parentType;

        public static void RegisterWithRecordFactory() { }

        /// <summary>
        /// An unset field reads as null, and assigning null stores an empty field.
        /// </summary>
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
        /// There is no parameterless constructor, so every caller must pass the metadata to use.
        /// </summary>
        public DependentTemplateRecord(RecordMetadata rmd) : base(rmd) { initFields(); }

        internal override Record NewInstance(RecordMetadata rmd) 
        {
            return new DependentTemplateRecord(rmd);
        }

        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            TemplateRecord.initializeRecordMetadata(rmdBuilder);
            // Counting after the TemplateRecord call places the parent id after all base fields.
            // Each call reassigns the shared static FMD_PARENT_INSTANCE_ID.
            int fieldNum = rmdBuilder.FieldMetadataList.Count;
            { FMD_PARENT_INSTANCE_ID = setupField(typeof(DependentTemplateRecord).Name, fieldNum++, "FMD_PARENT_INSTANCE_ID", "Parent Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null); rmdBuilder.AddFieldMetadata(FMD_PARENT_INSTANCE_ID); }
        }

        protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            TemplateRecord.initializeDefaultRuid(ruidBuilder);
            int fieldNum = ruidBuilder.FieldUiDescriptorList.Count;
            FieldUIDescriptor.Builder fuid = null;
            // The parent link is shown read-only in the UI.
            if (FMD_PARENT_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) { fuid = setupFieldUIDescriptor(typeof(DependentTemplateRecord).Name, fieldNum++, FMD_PARENT_INSTANCE_ID); fuid.ReadOnly = true; ruidBuilder.AddFieldUiDescriptor(fuid); }
        }

        protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            TemplateRecord.initializeRecordTableInfo(rti);
        }

        /// <summary>
        /// Runs once before first use, so FMD_PARENT_INSTANCE_ID is set before any property reads
        /// it. The builders it fills are locals and are not kept after it returns.
        /// </summary>
        static DependentTemplateRecord() 
        {
            RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
            rmdBuilder.Id = lanravan.Guid.Convert(new System.Guid("ffffffff-ffff-ffff-ffff-ffffffffffff"));
            rmdBuilder.RecordTypeName = "";
            initializeRecordMetadata(rmdBuilder);
            RecordUIDescriptor.Builder ruidb = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(ruidb);
            rmdBuilder.DefaultRuid = ruidb.Build();
            RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rti);
            rmdBuilder.SetRecordTableInfo(rti);
        }

        public string getParentType()
        {
            return parentType;
        }
        /// <summary>
        /// Prints only the parent id and nothing from the TemplateRecord base.
        /// </summary>
        public override string DebugString() 
        {
            return 
              "RMD: \n" +
              "\tParentInstanceId = " + ParentInstanceId.ToString() + "\n" +
              "\n";
        }
    }
}
