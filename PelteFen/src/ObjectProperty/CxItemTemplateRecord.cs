/*
 * Defines a record type that extends PrimaryTemplateRecord with one nullable integer field,
 * Ordinal. The static constructor builds the type's metadata once. It sets a fixed id and type
 * name, then lets each initialize helper add the base type's field metadata, UI descriptors and
 * table info before this type's own. Finally it registers a prototype instance with RecordFactory
 * under "cxitemtemplate". Instances read and write Ordinal through GetField and SetField, keyed by
 * the FMD_ORDINAL metadata assigned during that setup.
 */
using System;
using System.Text;

using lanravan;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;


namespace PelteFen.ObjectProperty
{
    public class CxItemTemplateRecord
        : PrimaryTemplateRecord
    {
        static public readonly System.Guid
            	RecordMetadataId;
        public static readonly new RecordMetadata RecordMetadata;

        static CxItemTemplateRecord()
        {
            RecordMetadataId = new System.Guid("{9a42d186-727a-4468-82bd-97424c9aa7a7}");
            RecordMetadata.Builder bldr = RecordMetadata.CreateBuilder();
            bldr.Id = lanravan.Guid.Convert(RecordMetadataId);
            bldr.RecordTypeName = "Cx Item Template";
            // This must run before initializeDefaultRuid, because that method reads FMD_ORDINAL,
            // which stays null until this call assigns it.
            initializeRecordMetadata(bldr);

            RecordUIDescriptor.Builder ruidBldr = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(ruidBldr);
            bldr.DefaultRuid = ruidBldr.Build();
            
            RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rti);
            bldr.SetRecordTableInfo(rti);
            
            RecordMetadata = bldr.Build();
            // Registration comes last, so the factory receives the finished metadata along with
            // the prototype instance built from it.
            RecordFactory.RegisterStaticWithName(RecordMetadataId, RecordMetadata, new CxItemTemplateRecord(RecordMetadata), "cxitemtemplate");
        }

        /// <summary>
        /// The body is empty, but calling any static member runs the static constructor first, and
        /// that is where registration happens.
        /// </summary>
        public static new void RegisterWithRecordFactory()
        {
        }   // RegisterWithRecordFactory

        public CxItemTemplateRecord() : this(RecordMetadata)
        {
        }
        public CxItemTemplateRecord(RecordMetadata rmd)
            : base(rmd)
        {
            initFields();
        }
        internal override Record NewInstance(RecordMetadata rmd)
        {
            return new CxItemTemplateRecord(rmd);
        }

        [FieldMetadataAttribute("Commissioning_2", 0)]
        public static FieldMetadata FMD_ORDINAL;
        /// <summary>
        /// Returns null when the stored field holds no integer value.
        /// </summary>
        public int? Ordinal { 
            get {
            Field.Builder pf = GetField(FMD_ORDINAL);
            int? val;
            if (pf.HasValueInt) val = pf.ValueInt;
            else val = null;
            return val;
        }
          set {
            // A null value leaves the new builder without an integer, so an empty field is stored
            // and the getter later reads it back as null.
            Field.Builder pf = new Field.Builder();
            if (value.HasValue) pf.SetValueInt(value.Value);
            SetField(FMD_ORDINAL, pf);
        }
        }

        protected static new void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            PrimaryTemplateRecord.initializeRecordMetadata(rmdBuilder);

            // Ordinal's index follows the base type's fields; if the base added 5 fields, Ordinal
            // gets index 5.
            int fldCount = rmdBuilder.FieldMetadataList.Count;
            FMD_ORDINAL = setupField(typeof(CxItemTemplateRecord).Name, fldCount++, "FMD_ORDINAL",
                    "Ordinal", FieldMetadata.Types.FieldValueStorageType.INT, null);
            rmdBuilder.AddFieldMetadata(FMD_ORDINAL);

        }   // initializeRecordMetadata
        protected static new void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            PrimaryTemplateRecord.initializeDefaultRuid(ruidBuilder);

            int fldCount = ruidBuilder.FieldUiDescriptorList.Count;
            FieldUIDescriptor.Builder fuid;
            // Ordinal is declared with INT storage, so it passes this check and gets an editable
            // UI descriptor.
            if (FMD_ORDINAL.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(CxItemTemplateRecord).Name, fldCount++,
                    FMD_ORDINAL);
                fuid.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuid);
            }
        }   // initializeDefaultRuid

        protected static new void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            PrimaryTemplateRecord.initializeRecordTableInfo(rti);
            rti.AddGroupName("Commissioning");
        }
        
        public static new string GetCanonicalName()
        {
            return "cxitemtemplate";
        }

	    public override string DebugString()
        {
            // When Ordinal is null, the concatenation adds nothing after the equals sign.
            return "RMD: Cx Item Template\n" +
                "\tOrdinal = " + this.Ordinal + "\n" + "\n";
        }

    }   // CxItemTemplateRecord
}   // namespace PelteFen.ObjectProperty
