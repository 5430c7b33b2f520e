/*
 * Defines an estimate line record on EntityRecord with a CBS code, a quantity, a unit, a
 * description and an assembly value. The quantity is stored as a double; the other four are
 * strings. The static initialize methods extend the EntityRecord metadata, UI descriptors and
 * table info, appending this type's five fields after the base ones. The static constructor runs
 * them in that order before building RecordMetadata and registering it under a canonical name.
 * Each property reads null for an unset field and clears the field when given null.
 */
using lanravan;
using Google.ProtocolBuffers;
using System;
using System.Text;

namespace PelteFen.ObjectProperty
{
    public class DTOEstimateRecord : EntityRecord
    {
        public static readonly System.Guid RecordMetadataId = new System.Guid("{2ADFCF3D-25E4-46D3-A551-7FCCE6B20844}");
        public static readonly RecordMetadata RecordMetadata;

        /// <summary>
        /// Assigned in initializeRecordMetadata and null until the static constructor has run; each
        /// property uses one of them as its field key.
        /// </summary>
        public static FieldMetadata FMD_CBS;
        public static FieldMetadata FMD_QTY;
        public static FieldMetadata FMD_UNIT;
        public static FieldMetadata FMD_DESCRIPTION;
        public static FieldMetadata FMD_ASSEMBLY;

        /// <summary>
        /// The body is empty; calling it forces the static constructor to run, which builds and
        /// registers the metadata.
        /// </summary>
        public static void RegisterWithRecordFactory() { }

        /// <summary>
        /// A null assignment stores an empty field; any other string is stored as given. Unit,
        /// Description and Assembly behave the same way.
        /// </summary>
        public string CBS 
        {
            get    
            {
                Field.Builder field = GetField(FMD_CBS);
                return field.HasValueString ? field.ValueString : null;
            }
            set 
            {
                Field.Builder field = new Field.Builder();
                if (value != null) { field.SetValueString(value); }
                SetField(FMD_CBS, field);
            }
        }

        /// <summary>
        /// Uses the double slot. HasValueDouble tells an unset quantity, which reads as null, apart
        /// from a stored 0.
        /// </summary>
        public double? Qty 
        {
            get    
            {
                Field.Builder field = GetField(FMD_QTY);
                return field.HasValueDouble ? field.ValueDouble : (double?)null;
            }
            set 
            {
                Field.Builder field = new Field.Builder();
                if (value.HasValue) { field.SetValueDouble(value.Value); }
                SetField(FMD_QTY, field);
            }
        }

        public string Unit 
        {
            get    
            {
                Field.Builder field = GetField(FMD_UNIT);
                return field.HasValueString ? field.ValueString : null;
            }
            set 
            {
                Field.Builder field = new Field.Builder();
                if (value != null) { field.SetValueString(value); }
                SetField(FMD_UNIT, field);
            }
        }

        public string Description 
        {
            get    
            {
                Field.Builder field = GetField(FMD_DESCRIPTION);
                return field.HasValueString ? field.ValueString : null;
            }
            set 
            {
                Field.Builder field = new Field.Builder();
                if (value != null) { field.SetValueString(value); }
                SetField(FMD_DESCRIPTION, field);
            }
        }

        public string Assembly 
        {
            get    
            {
                Field.Builder field = GetField(FMD_ASSEMBLY);
                return field.HasValueString ? field.ValueString : null;
            }
            set 
            {
                Field.Builder field = new Field.Builder();
                if (value != null) { field.SetValueString(value); }
                SetField(FMD_ASSEMBLY, field);
            }
        }

        public DTOEstimateRecord() : this(RecordMetadata) {}
        /// <summary>
        /// Initializes the fields after the EntityRecord base constructor. Both NewInstance and the
        /// static constructor's prototype come through here.
        /// </summary>
        public DTOEstimateRecord(RecordMetadata rmd) : base(rmd) { initFields(); }

        internal override Record NewInstance(RecordMetadata rmd) 
        {
            return new DTOEstimateRecord(rmd);
        }

        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            EntityRecord.initializeRecordMetadata(rmdBuilder);
            // Appends after EntityRecord's fields: if the base adds n fields, CBS gets index n and
            // Assembly gets n+4, in the order listed below.
            int fieldNum = rmdBuilder.FieldMetadataList.Count;
            { FMD_CBS = setupField(typeof(DTOEstimateRecord).Name, fieldNum++, "FMD_CBS", "CBS", FieldMetadata.Types.FieldValueStorageType.STRING, null); rmdBuilder.AddFieldMetadata(FMD_CBS); }
            { FMD_QTY = setupField(typeof(DTOEstimateRecord).Name, fieldNum++, "FMD_QTY", "Qty", FieldMetadata.Types.FieldValueStorageType.DOUBLE, null); rmdBuilder.AddFieldMetadata(FMD_QTY); }
            { FMD_UNIT = setupField(typeof(DTOEstimateRecord).Name, fieldNum++, "FMD_UNIT", "Unit", FieldMetadata.Types.FieldValueStorageType.STRING, null); rmdBuilder.AddFieldMetadata(FMD_UNIT); }
            { FMD_DESCRIPTION = setupField(typeof(DTOEstimateRecord).Name, fieldNum++, "FMD_DESCRIPTION", "Description", FieldMetadata.Types.FieldValueStorageType.STRING, null); rmdBuilder.AddFieldMetadata(FMD_DESCRIPTION); }
            { FMD_ASSEMBLY = setupField(typeof(DTOEstimateRecord).Name, fieldNum++, "FMD_ASSEMBLY", "Assembly", FieldMetadata.Types.FieldValueStorageType.STRING, null); rmdBuilder.AddFieldMetadata(FMD_ASSEMBLY); }
        }

        protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            EntityRecord.initializeDefaultRuid(ruidBuilder);
            // Descriptors follow the base ones in the same order as the fields. None of the five
            // fields is stored as RECORD, so each descriptor is added, and all are editable.
            int fieldNum = ruidBuilder.FieldUiDescriptorList.Count;
            FieldUIDescriptor.Builder fuid = null;
            if (FMD_CBS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) { fuid = setupFieldUIDescriptor(typeof(DTOEstimateRecord).Name, fieldNum++, FMD_CBS); fuid.ReadOnly = false; ruidBuilder.AddFieldUiDescriptor(fuid); }
            if (FMD_QTY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) { fuid = setupFieldUIDescriptor(typeof(DTOEstimateRecord).Name, fieldNum++, FMD_QTY); fuid.ReadOnly = false; ruidBuilder.AddFieldUiDescriptor(fuid); }
            if (FMD_UNIT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) { fuid = setupFieldUIDescriptor(typeof(DTOEstimateRecord).Name, fieldNum++, FMD_UNIT); fuid.ReadOnly = false; ruidBuilder.AddFieldUiDescriptor(fuid); }
            if (FMD_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) { fuid = setupFieldUIDescriptor(typeof(DTOEstimateRecord).Name, fieldNum++, FMD_DESCRIPTION); fuid.ReadOnly = false; ruidBuilder.AddFieldUiDescriptor(fuid); }
            if (FMD_ASSEMBLY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) { fuid = setupFieldUIDescriptor(typeof(DTOEstimateRecord).Name, fieldNum++, FMD_ASSEMBLY); fuid.ReadOnly = false; ruidBuilder.AddFieldUiDescriptor(fuid); }
        }

        protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            EntityRecord.initializeRecordTableInfo(rti);
            // Replaces any hint the base set. The default sort is CBS ascending, and the table
            // joins the admin, config and DTO groups.
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.OTHER;
            { ResultOrder.Builder rs = ResultOrder.CreateBuilder(); rs.Column = FMD_CBS; rs.Order = ResultOrder.Types.Order.ASC; rti.AddDefaultResultOrder(rs); }
            rti.AddGroupName("admin"); rti.AddGroupName("config"); rti.AddGroupName("DTO");
        }

        /// <summary>
        /// Field metadata is built first because initializeDefaultRuid and
        /// initializeRecordTableInfo read the FMD_ fields it assigns. RecordMetadata is then set
        /// before the prototype that is registered with it.
        /// </summary>
        static DTOEstimateRecord() 
        {
            RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
            rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdBuilder.RecordTypeName = "DTO Estimate Record";
            initializeRecordMetadata(rmdBuilder);
            RecordUIDescriptor.Builder ruidb = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(ruidb);
            rmdBuilder.DefaultRuid = ruidb.Build();
            RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rti);
            rmdBuilder.SetRecordTableInfo(rti);
            RecordMetadata = rmdBuilder.Build();
            RecordFactory.RegisterStaticWithName(RecordMetadataId, RecordMetadata, new DTOEstimateRecord(RecordMetadata), GetCanonicalName());
        }

        /// <summary>
        /// Lowercase name passed to RecordFactory alongside the id at registration.
        /// </summary>
        public static string GetCanonicalName() {return "dtoestimaterecord";}

        /// <summary>
        /// Prints only this type's fields. Strings are concatenated directly and Qty goes through
        /// Nullable ToString, so unset values print as nothing.
        /// </summary>
        public override string DebugString() 
        {
            return 
              "RMD: DTO Estimate Record\n" +
              "\tCBS = " + CBS + "\n" +
              "\tQty = " + Qty.ToString() + "\n" +
              "\tUnit = " + Unit + "\n" +
              "\tDescription = " + Description + "\n" +
              "\tAssembly = " + Assembly + "\n" +
              "\n";
        }
    }
}
