/*
 * Defines the system record type for COBie properties, which adds one string field,
 * componentNames, to the common fields. The static constructor builds the metadata, derives the
 * default UI columns and registers a prototype in recordFactoryRepository. Instances get values
 * from the value constructor or from Create, which copies the fields of a type-matched
 * lanravan.Record by position.
 */
using System;
using System.Text;
using PelteFen;

namespace CyreDor.ObjectProperties.COBie
{
    public class System_CobieProperty : AbstractCobieProperty
    {
        public static readonly Guid RecordMetadataId = new Guid("{D4D9C65F-D796-410a-8F1A-14C14766533F}");
        public new static readonly lanravan.RecordMetadata RecordMetadata = null;

        private static readonly lanravan.RecordUIDescriptor DefaultRUID = null;

        public static lanravan.FieldMetadata FMD_COMPONENT_NAMES = null;

        /// <summary>
        /// The body is empty. Calling it triggers the static constructor, which performs the
        /// factory registration.
        /// </summary>
        public static void RegisterWithRecordFactory()
		{
		}

        static System_CobieProperty()
		{
            Guid recordId = System_CobieProperty.RecordMetadataId;
			lanravan.RecordMetadata.Builder rb = lanravan.RecordMetadata.CreateBuilder();
			rb.Id = lanravan.Guid.Convert(recordId);
			rb.RecordTypeName = "System_CobieProperty";

			// componentNames takes the index returned by initCommonFieldMetadata, directly after
			// the common fields.
			int metaIndex = initCommonFieldMetadata(rb);

            lanravan.FieldMetadata.Builder fmdB = lanravan.FieldMetadata.CreateBuilder();

            fmdB.Index = metaIndex++;
            fmdB.FieldName = "componentNames";
            fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_COMPONENT_NAMES = fmdB.Build();
            rb.AddFieldMetadata(FMD_COMPONENT_NAMES);
            SetDefaultFieldDisplayName(recordId, FMD_COMPONENT_NAMES, "ComponentNames");
			
			lanravan.RecordUIDescriptor.Builder ruidb = lanravan.RecordUIDescriptor.CreateBuilder();
			int columnIndex = 0;

			foreach (lanravan.FieldMetadata fmd in rb.FieldMetadataList)
			{
				lanravan.FieldUIDescriptor.Builder fuidb = null;
				// The property value and created-by fields are skipped, and included fields get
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
            // The prototype is created last, after RecordMetadata is assigned, so its
            // GetRecordMetadata override returns the finished metadata.
            recordFactoryRepository[recordId] = new System_CobieProperty();
		}

        public System_CobieProperty()
        {
            initFields();
        }

        /// <summary>
        /// Common values go to the base constructor with String.Empty as its third argument.
        /// componentNames is written after initFields.
        /// </summary>
        public System_CobieProperty(Guid raldevanObjectId, Guid propertyId,
            String name, String category, String description, String componentNames,
            String createdBy, DateTime createdOn )
            : base(raldevanObjectId, propertyId, String.Empty, name,
                category, description, createdBy, createdOn)
        {
            initFields();

			lanravan.Field.Builder fb = lanravan.Field.CreateBuilder();

        	fb.ValueString = componentNames;
            SetField(FMD_COMPONENT_NAMES, fb);
        }
        
        public override Guid GetRecordMetadataId() { return RecordMetadataId; }
        public override lanravan.RecordMetadata GetRecordMetadata() { return RecordMetadata; }
        public override lanravan.RecordUIDescriptor GetDefaultRUID() { return DefaultRUID; }

        public override Record Create(lanravan.Record r)
        {
            System_CobieProperty sys = new System_CobieProperty();
            // A record of another type is rejected with a console message and a null result. A
            // matching record has each field copied by position.
            if (!lanravan.Guid.Convert(r.TypeId).Equals(RecordMetadataId))
            {
                Console.WriteLine("ERROR: System_CobieProperty::Create() called w/ incompatible record: " + r);
                return null;
            }
            for (int i = 0; i < r.FieldCount; i++)
            {
                lanravan.Field f = r.GetField(i);
                sys.setField( i, lanravan.Field.CreateBuilder(f) );
            }
            return sys;
        }
    }
}
