/*
 * Defines a concrete object-property record type that has no fields of its own. Its static
 * constructor builds the type's record metadata from the common property fields. It then registers
 * an instance under the type's Guid so generic code can find this type by id. Create later turns a
 * raw record carrying that same type id into a populated BasicObjectProperty.
 */
using System;

using VEOError = PelteFen.PelteFenError;
using VEORecordType = PelteFen.Record;
using VEOProperty = PelteFen.ObjectProperty;
using VEOFieldMetadata = lanravan.FieldMetadata;
using VEODateTime = lanravan.DateTime;
using VEOGuid = lanravan.Guid;

namespace CyreDor
{
    namespace ObjectProperties
    {
        public class BasicObjectProperty : VEOProperty
        {
            public static readonly Guid RecordMetadataId = new Guid("{314624da-37ef-4af0-bcf6-3914438ec75c}");
            public static readonly lanravan.RecordMetadata RecordMetadata = null;
            // Useful to simplify class loading (static init)
            public static void RegisterWithRecordFactory()
            {
            }

            /// <summary>
            /// Because this class declares a static constructor, its first use runs this body once
            /// before anything else touches the type. The empty RegisterWithRecordFactory call
            /// counts as such a use.
            /// </summary>
            static BasicObjectProperty()
            {
                lanravan.RecordMetadata.Builder rmdB = lanravan.RecordMetadata.CreateBuilder();
                rmdB.Id = VEOGuid.Convert(RecordMetadataId);
                rmdB.RecordTypeName = "BasicObjectProperty";
                // The metadata gets only the shared property fields; nothing type-specific is
                // added here.
                initCommonFieldMetadata(rmdB);
                RecordMetadata = rmdB.Build();

                // This initialization orders are important, make sure record types
                // are initialized before the instances
                VEORecordType.recordFactoryRepository[RecordMetadataId] = new BasicObjectProperty();
            }

            /**Private constructor for creation of BasicObjectProperty via the recordFactoryRepository.*/
            private BasicObjectProperty()
                : base()
            {
                initFields();
            }

            public override Guid GetRecordMetadataId()
            {
                return RecordMetadataId;   
            }

            public override lanravan.RecordMetadata GetRecordMetadata()
            {
                return (RecordMetadata);
            }

            public override VEORecordType Create(lanravan.Record r)
            {
                BasicObjectProperty rObj = new BasicObjectProperty();
                // A record of any other type is rejected with a console message and a null result,
                // so callers must check what comes back.
                if (VEOGuid.Convert(r.TypeId) != RecordMetadataId)
                {
                    System.Console.WriteLine("ERROR: BasicObjectProperty::Create() called w/ incompatible record: " + r);
                    return null;
                }

                // Fields are copied by position: each source field i is wrapped in a fresh builder
                // and stored at index i of the new object.
                for (int i = 0; i < r.FieldCount; ++i)
                {
                    lanravan.Field.Builder field = lanravan.Field.CreateBuilder(r.GetField(i));
                    rObj.setField(i, field);
                }
                return (rObj);
            }
        }
    }
}
