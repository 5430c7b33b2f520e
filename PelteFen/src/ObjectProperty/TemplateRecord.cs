/*
 * Defines a record type that extends the entity record with one string field, "Template Name". The
 * static constructor builds the type's metadata in a fixed order: it lets the parent add its
 * fields first, then adds this type's field after them, and does the same for the UI descriptor.
 * The table info is taken from the parent unchanged. Instances read and write the field through a
 * field builder keyed by the static FMD_TEMPLATE_NAME.
 */
using System;
using System.Text;
using lanravan;

namespace PelteFen.ObjectProperty
{
    public class TemplateRecord : EntityRecord
    {
        /// <summary>
        /// Register the record and register the record with the RecordFactory here. 
        /// Do not delete this otherwise TestingRecordFactory will not work.
        /// </summary>
        public static void RegisterWithRecordFactory() {
        }

        /// <summary>
        /// Field Metadata get and set methods<p>
        /// </summary>
		public static FieldMetadata FMD_TEMPLATE_NAME = null;
        public String TemplateName
        {
            get
            {
                Field.Builder field = GetField(FMD_TEMPLATE_NAME);
                // An unset field reads back as null rather than an empty string.
                return field.HasValueString ? field.ValueString : null;
            }
            set
            {
                // Assigning null stores a builder with no string value, so a later read returns
                // null.
                Field.Builder field = new Field.Builder();
                if (value != null) field.SetValueString(value);
                SetField(FMD_TEMPLATE_NAME, field);
            }
        }

        /// <summary>
        /// Inherited methods that need to be implemented:
        /// </summary>
        /// <param name="rmd"></param>
        public TemplateRecord(RecordMetadata rmd) : base(rmd) { initFields(); }

        internal override Record NewInstance(RecordMetadata rmd)
        {
            return new TemplateRecord(rmd);
        }

        /// <summary>
        /// Initialize our RecordMetadata and DefaultRuid from our parent classes then initialize our own.
        /// </summary>
        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            EntityRecord.initializeRecordMetadata(rmdBuilder);

            // The new field's index continues after the parent's fields; if the parent added 3
            // fields, Template Name gets index 3.
            int fieldIndex = rmdBuilder.FieldMetadataList.Count;
            FMD_TEMPLATE_NAME = setupField(typeof(TemplateRecord).Name,
                                      fieldIndex++, "FMD_TEMPLATE_NAME", "Template Name", FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(FMD_TEMPLATE_NAME);
        }

        protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            EntityRecord.initializeDefaultRuid(ruidBuilder);

            // UI indexes likewise continue after the parent's UI descriptors.
            int UIfieldIndex = ruidBuilder.FieldUiDescriptorList.Count;
            FieldUIDescriptor.Builder fudBuilder = null;
            // This reads FMD_TEMPLATE_NAME, which stays null until initializeRecordMetadata has
            // run. Because that field is declared as STRING, the check passes and the field gets a
            // UI descriptor.
            if (FMD_TEMPLATE_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fudBuilder = setupFieldUIDescriptor(typeof(TemplateRecord).Name, UIfieldIndex++, FMD_TEMPLATE_NAME);
                fudBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fudBuilder);
            }
        }

        protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            EntityRecord.initializeRecordTableInfo(rti);
        }

        static TemplateRecord()
        {
            RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
            rmdBuilder.Id = lanravan.Guid.Convert(new System.Guid("ffffffff-ffff-ffff-ffff-ffffffffffff"));
            rmdBuilder.RecordTypeName = "";

            // Must run before initializeDefaultRuid, because that step dereferences
            // FMD_TEMPLATE_NAME.
            initializeRecordMetadata(rmdBuilder);

            RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(ruidBuilder);
            rmdBuilder.DefaultRuid = ruidBuilder.Build();

            RecordTableInfo.Builder recTableInfoBuilder = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(recTableInfoBuilder);
            rmdBuilder.SetRecordTableInfo(recTableInfoBuilder);
        }

        public override String DebugString()
        {
            // A null TemplateName concatenates as an empty string here.
            return
                "RMD: \n" +
                "\tTemplateName = " + TemplateName + "\n" +
            "\n";
        }
	}
}
