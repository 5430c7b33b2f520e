/*
 * Adds one GUID-valued template id field on top of PrimaryNounRecord. The static constructor fills
 * the metadata builder in a fixed order: the parent's fields and UI descriptors first, then this
 * class's own. That puts the new field's index after the parent's. TemplateId reads and writes the
 * field through GetField and SetField, keyed by FMD_TEMPLATE_ID, so it depends on
 * initializeRecordMetadata having assigned that static.
 */
using System;
using lanravan;

namespace PelteFen.ObjectProperty
{
    public class TemplatedPrimaryNounRecord : PrimaryNounRecord, TemplatedRecord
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
		public static FieldMetadata FMD_TEMPLATE_ID;
        protected String templateType;
        /// <summary>
        /// An absent GUID reads back as null. Writing null stores a fresh empty field builder,
        /// which clears any earlier id instead of leaving it in place.
        /// </summary>
        public System.Nullable<System.Guid> TemplateId
        {
            get
            {
                Field.Builder field = GetField(FMD_TEMPLATE_ID);
                return field.HasValueGuid ? (System.Nullable<System.Guid>)(lanravan.Guid.Convert(field.ValueGuid)) : null;
            }
            set
            {
                Field.Builder field = new Field.Builder();
                if (value != null) field.SetValueGuid(lanravan.Guid.Convert(value.Value));
                SetField(FMD_TEMPLATE_ID, field);
            }
        }

        /// <summary>
        /// Inherited methods that need to be implemented:
        /// </summary>
        /// <param name="rmd"></param>
        public TemplatedPrimaryNounRecord(RecordMetadata rmd) : base(rmd) { initFields(); }

        /// <summary>
        /// Lets base-class code get a blank record of this concrete type for given metadata;
        /// initFields runs for it through the constructor.
        /// </summary>
        internal override Record NewInstance(RecordMetadata rmd)
        {
            return new TemplatedPrimaryNounRecord(rmd);
        }

        /// <summary>
        /// Initialize our RecordMetadata and DefaultRuid from our parent classes then initialize our own.
        /// </summary>
        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            PrimaryNounRecord.initializeRecordMetadata(rmdBuilder);

            // Counting from the parent's field count gives the new field the next free index: with
            // five parent fields at 0 to 4, the template id gets 5.
            int fieldIndex = rmdBuilder.FieldMetadataList.Count;
            FMD_TEMPLATE_ID = setupField(typeof(TemplatedPrimaryNounRecord).Name,
                                      fieldIndex++, "FMD_TEMPLATE_ID", "Template Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_TEMPLATE_ID);
        }

        protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            PrimaryNounRecord.initializeDefaultRuid(ruidBuilder);

            // The UI index likewise continues after the parent's descriptors. FMD_TEMPLATE_ID is
            // declared GUID, so the RECORD check below passes, but it must already be assigned or
            // the check dereferences null.
            int UIfieldIndex = ruidBuilder.FieldUiDescriptorList.Count;
            FieldUIDescriptor.Builder fudBuilder = null;
            if (FMD_TEMPLATE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fudBuilder = setupFieldUIDescriptor(typeof(TemplatedPrimaryNounRecord).Name, UIfieldIndex++, FMD_TEMPLATE_ID);
                // The template id is shown in the default UI but cannot be edited there.
                fudBuilder.ReadOnly = true;
                ruidBuilder.AddFieldUiDescriptor(fudBuilder);
            }
        }

        protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            PrimaryNounRecord.initializeRecordTableInfo(rti);
        }

        static TemplatedPrimaryNounRecord()
        {
            RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
            rmdBuilder.Id = lanravan.Guid.Convert(new System.Guid("ffffffff-ffff-ffff-ffff-ffffffffffff"));
            rmdBuilder.RecordTypeName = "";

            // Metadata comes before the UI step because initializeDefaultRuid reads
            // FMD_TEMPLATE_ID, which is assigned here.
            initializeRecordMetadata(rmdBuilder);

            RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(ruidBuilder);
            rmdBuilder.DefaultRuid = ruidBuilder.Build();

            RecordTableInfo.Builder recTableInfoBuilder = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(recTableInfoBuilder);
            rmdBuilder.SetRecordTableInfo(recTableInfoBuilder);
        }

        public String getTemplateType()
        {
            return this.templateType;
        }

        /// <summary>
        /// Prints TemplateId alone; a null id leaves nothing after the equals sign.
        /// </summary>
        public override String DebugString()
        {
            return
                "RMD: \n" +
                "\tTemplateId = " + TemplateId + "\n" +
            "\n";
        }
	}
}
