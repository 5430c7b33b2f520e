/*
 * Defines one concrete object-property record type. The static constructor builds its metadata
 * under a fixed id and registers that metadata, with a prototype instance, in RecordFactory. Every
 * instance gets a fresh random guid in its property-id field, and Create rebuilds an instance from
 * a protobuf record after checking the record's type id.
 */
using System;
using Google.ProtocolBuffers;
using lanravan;

namespace PelteFen.ObjectProperty {
    public class BasicObjectProperty : ObjectProperty {
        public static readonly System.Guid RecordMetadataId = new System.Guid("{314624da-37ef-4af0-bcf6-3914438ec75c}");
        public static readonly lanravan.RecordMetadata RecordMetadata;

        /// <summary>
        /// Has no body, but calling it still forces the static constructor to run first, and that
        /// constructor does the registration.
        /// </summary>
        public static void RegisterWithRecordFactory() {
        }
        static BasicObjectProperty() {
            RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
            rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdBuilder.RecordTypeName = "BasicObjectProperty";
            initCommonFieldMetadata(rmdBuilder);
                    
            // RecordMetadata must be assigned before the prototype below is created, because the
            // private constructor passes this field to the base constructor.
            RecordMetadata = rmdBuilder.Build();
            RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata,
                new BasicObjectProperty());
        }
               
        private BasicObjectProperty() : this(RecordMetadata) {
        }

        internal override Record NewInstance(RecordMetadata rmd) {
            return new BasicObjectProperty(rmd);
        }

        public BasicObjectProperty(RecordMetadata rmd) : base(rmd) { 
            initFields();
            Field.Builder fBuilder = Field.CreateBuilder();
            fBuilder.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            SetField(FMD_PROPERTY_ID, fBuilder);            
        }
           
        /// <summary>
        /// Logs and returns null when r's type id differs from this type's id; otherwise it copies
        /// r's fields, by position, onto a new instance.
        /// </summary>
        public override Record Create(lanravan.Record r) {
             BasicObjectProperty bop = new BasicObjectProperty();
             System.Guid recordMetadataId = lanravan.Guid.Convert(r.TypeId);
             if (recordMetadataId != RecordMetadataId) { 
                Console.WriteLine("ERROR: BasicObjectProperty::Create() called w/ incompatible record: " + r);
                return null;            
             }
             for (int i = 0; i < r.FieldCount; ++i) { 
                Field f_pb = r.GetField(i);
                bop.setField(i, Field.CreateBuilder(f_pb));
             }
             return bop;        
        }    
   } 
}
