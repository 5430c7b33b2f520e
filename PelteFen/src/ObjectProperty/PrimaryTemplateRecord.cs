/*
 * Defines a record type that adds one nullable integer field, Inactive, on top of TemplateRecord's
 * fields. The field is stored and read through GetField and SetField under the FMD_INACTIVE
 * descriptor. The static constructor assigns that descriptor by running initializeRecordMetadata
 * before initializeDefaultRuid, which reads it, and then fills table info from the parent only.
 */
using System;
using System.Text;

using Google.ProtocolBuffers;

namespace PelteFen.ObjectProperty
{
    public class PrimaryTemplateRecord : TemplateRecord
    {
        /// <summary>
        /// This stays null until the static constructor's initializeRecordMetadata assigns it, and
        /// the Inactive accessors index by it.
        /// </summary>
        public static lanravan.FieldMetadata FMD_INACTIVE;
        public static void RegisterWithRecordFactory()
        {
        }

        public int? Inactive
        {
            get
            {
                lanravan.Field.Builder val = GetField(FMD_INACTIVE);
                // An unset field gives null, distinct from a stored 0; setting null stores a
                // builder with no int.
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

        public PrimaryTemplateRecord(lanravan.RecordMetadata rmd) : base(rmd) { initFields(); }

        internal override Record NewInstance(lanravan.RecordMetadata rmd)
        {
            return new PrimaryTemplateRecord(rmd);
        }

        protected static void initializeRecordMetadata(lanravan.RecordMetadata.Builder rmdBuilder)
        {
            TemplateRecord.initializeRecordMetadata(rmdBuilder);
            // Inactive is passed the next i after TemplateRecord's fields; for example, if the
            // parent registered 5, it is passed 5.
            int i = rmdBuilder.FieldMetadataList.Count;
            FMD_INACTIVE = setupField(typeof(PrimaryTemplateRecord).Name, i++, "FMD_INACTIVE", "Inactive", lanravan.FieldMetadata.Types.FieldValueStorageType.INT, null);
            rmdBuilder.AddFieldMetadata(FMD_INACTIVE);
        }

        protected static void initializeDefaultRuid(lanravan.RecordUIDescriptor.Builder ruidBuilder)
        {
            TemplateRecord.initializeDefaultRuid(ruidBuilder);
            int a = ruidBuilder.FieldUiDescriptorList.Count;
            lanravan.FieldUIDescriptor.Builder fldUidBuilder = null;
            // Inactive was declared INT, so it passes this non-RECORD check and is added as an
            // editable field at the next UI position.
            if (FMD_INACTIVE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fldUidBuilder = setupFieldUIDescriptor(typeof(PrimaryTemplateRecord).Name, a++, FMD_INACTIVE);
                fldUidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fldUidBuilder);
            }
        }

        protected static void initializeRecordTableInfo(lanravan.RecordTableInfo.Builder rti)
        {
            TemplateRecord.initializeRecordTableInfo(rti);
        }

        static PrimaryTemplateRecord()
        {
            lanravan.RecordMetadata.Builder rmdBuilder = lanravan.RecordMetadata.CreateBuilder();
            // Order matters here: the metadata step must assign FMD_INACTIVE before
            // initializeDefaultRuid dereferences it.
            rmdBuilder.Id = lanravan.Guid.Convert(new Guid("ffffffff-ffff-ffff-ffff-ffffffffffff"));
            rmdBuilder.RecordTypeName = "";
            initializeRecordMetadata(rmdBuilder);
            lanravan.RecordUIDescriptor.Builder ruidBuilder = lanravan.RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(ruidBuilder);
            rmdBuilder.DefaultRuid = ruidBuilder.Build();
            lanravan.RecordTableInfo.Builder rti = lanravan.RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rti);
            rmdBuilder.SetRecordTableInfo(rti);
        }

        public override string DebugString()
        {
            // A null Inactive prints as empty text after the equals sign.
            StringBuilder sb = new StringBuilder(
                "RMD: \n"
                + "\tInactive = " + Inactive + "\n"
                + "\n");
            return sb.ToString();
        }

    }

}
