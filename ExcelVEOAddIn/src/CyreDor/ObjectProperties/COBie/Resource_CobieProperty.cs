/*
 * Defines the resource record type for COBie properties, which holds only the common fields. The
 * static constructor builds metadata from initCommonFieldMetadata alone, derives the default UI
 * columns and registers a prototype in recordFactoryRepository. Create rebuilds an instance from a
 * type-matched lanravan.Record by copying its fields by position.
 */
using System;
using System.Text;
using PelteFen;

namespace CyreDor.ObjectProperties.COBie
{
    public class Resource_CobieProperty : AbstractCobieProperty
    {
        public static readonly Guid RecordMetadataId = new Guid("{9D74D852-6DC4-4782-8E90-B164914CB598}");
        public new static readonly lanravan.RecordMetadata RecordMetadata = null;

        private static readonly lanravan.RecordUIDescriptor DefaultRUID = null;

        public static lanravan.FieldMetadata FMD_ELEVATION = null;
        public static lanravan.FieldMetadata FMD_HEIGHT = null;

        /// <summary>
        /// The body is empty. Calling it forces the static constructor, and with it the factory
        /// registration, to run.
        /// </summary>
        public static void RegisterWithRecordFactory()
		{
		}

        static Resource_CobieProperty()
		{
            Guid recordId = Resource_CobieProperty.RecordMetadataId;
			lanravan.RecordMetadata.Builder rb = lanravan.RecordMetadata.CreateBuilder();
			rb.Id = lanravan.Guid.Convert(recordId);
			rb.RecordTypeName = "Resource_CobieProperty";

			// The returned next index is discarded because no resource-specific field is added.
			initCommonFieldMetadata(rb);
			
			lanravan.RecordUIDescriptor.Builder ruidb = lanravan.RecordUIDescriptor.CreateBuilder();
			int columnIndex = 0;

			foreach (lanravan.FieldMetadata fmd in rb.FieldMetadataList)
			{
				lanravan.FieldUIDescriptor.Builder fuidb = null;
				// Property value and created-by are excluded, and the remaining fields get
				// consecutive column indices starting at 0.
				if (!FMD_PROPERTY_VALUE.Equals(fmd) && !FMD_CREATED_BY_ID.Equals(fmd))
				{
					fuidb = getDefaultFieldUIDescriptor(recordId, fmd);
				}
				if (fuidb != null)
				{
					fuidb.ColumnIndex = columnIndex++;
					ruidb.AddFieldUiDescriptor(fuidb);
				}
			}
			
			DefaultRUID = ruidb.Build();
			rb.DefaultRuid = DefaultRUID;

			RecordMetadata = rb.Build();
            // Registration comes after RecordMetadata is built, so the prototype reports finished
            // metadata.
            recordFactoryRepository[recordId] = new Resource_CobieProperty();
        }

        public Resource_CobieProperty()
        {
            initFields();
        }

        public override Guid GetRecordMetadataId() { return RecordMetadataId; }
        public override lanravan.RecordMetadata GetRecordMetadata() { return RecordMetadata; }
        public override lanravan.RecordUIDescriptor GetDefaultRUID() { return DefaultRUID; }

        /// <summary>
        /// Only common values are passed on, with String.Empty as the base's third argument.
        /// </summary>
        public Resource_CobieProperty(Guid raldevanObjectId, Guid propertyId,
            String name, String category, String description, String createdBy, DateTime createdOn
            )
            : base(raldevanObjectId, propertyId, String.Empty, name,
                category, description, createdBy, createdOn)
        {
        	initFields();
        }
                
        public override Record Create(lanravan.Record r)
        {
            Resource_CobieProperty resource = new Resource_CobieProperty();
            // A type id mismatch logs to the console and returns null instead of an instance.
            if (!lanravan.Guid.Convert(r.TypeId).Equals(RecordMetadataId))
            {
                Console.WriteLine("ERROR: Resource_CobieProperty::Create() called w/ incompatible record: " + r);
                return null;
            }
            for (int i = 0; i < r.FieldCount; i++)
            {
                lanravan.Field f = r.GetField(i);
                resource.setField(i, lanravan.Field.CreateBuilder(f));
            }
            return resource;
        }

    }
}
