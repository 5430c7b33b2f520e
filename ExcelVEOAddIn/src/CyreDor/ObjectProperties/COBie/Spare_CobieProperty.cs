/*
 * Defines the spare record type for COBie properties. The static constructor appends four string
 * fields to the common fields, derives a default UI column layout from the field list and
 * registers a prototype in recordFactoryRepository. The value constructor writes each spare field
 * through its FMD_ metadata after initFields. Create copies fields by position from a
 * lanravan.Record whose type id matches.
 */
using System;
using System.Text;
using PelteFen;

namespace CyreDor.ObjectProperties.COBie
{
    public class Spare_CobieProperty : AbstractCobieProperty
    {
        public static readonly Guid RecordMetadataId = new Guid("{E671F240-481C-4e91-A395-DF31994C1D27}");
        public new static readonly lanravan.RecordMetadata RecordMetadata = null;

        private static readonly lanravan.RecordUIDescriptor DefaultRUID = null;

        /// <summary>
        /// These are assigned in the static constructor and let the value constructor address
        /// typeName, suppliers, setNumber and partNumber.
        /// </summary>
        public static lanravan.FieldMetadata FMD_TYPE_NAME = null;
        public static lanravan.FieldMetadata FMD_SUPPLIERS = null;
        public static lanravan.FieldMetadata FMD_SET_NUMBER = null;
        public static lanravan.FieldMetadata FMD_PART_NUMBER = null;

        /// <summary>
        /// The body is empty. Calling it ensures that the static constructor, and therefore the
        /// registration, has run.
        /// </summary>
        public static void RegisterWithRecordFactory()
		{
		}

        static Spare_CobieProperty()
		{
            Guid recordId = Spare_CobieProperty.RecordMetadataId;
			lanravan.RecordMetadata.Builder rb = lanravan.RecordMetadata.CreateBuilder();
			rb.Id = lanravan.Guid.Convert(recordId);
			rb.RecordTypeName = "Spare_CobieProperty";

			// The four spare fields take consecutive indices starting at the returned value. For
			// example, 7 gives typeName 7 and partNumber 10.
			int metaIndex = initCommonFieldMetadata(rb);
			lanravan.FieldMetadata.Builder fmdB = lanravan.FieldMetadata.CreateBuilder();
                    
			fmdB.Index = metaIndex++;
			fmdB.FieldName = "typeName";
			fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
			FMD_TYPE_NAME = fmdB.Build();
			rb.AddFieldMetadata(FMD_TYPE_NAME);
            Record.SetDefaultFieldDisplayName(recordId, FMD_TYPE_NAME, "TypeName");
			// Build has already taken the snapshot, so Clear only resets the shared builder for
			// the next field.
			fmdB.Clear();

			fmdB.Index = metaIndex++;
			fmdB.FieldName = "suppliers";
			fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
			FMD_SUPPLIERS = fmdB.Build();
			rb.AddFieldMetadata(FMD_SUPPLIERS);
            Record.SetDefaultFieldDisplayName(recordId, FMD_SUPPLIERS, "Suppliers");
			fmdB.Clear();

			fmdB.Index = metaIndex++;
			fmdB.FieldName = "setNumber";
			fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
			FMD_SET_NUMBER = fmdB.Build();
			rb.AddFieldMetadata(FMD_SET_NUMBER);
            Record.SetDefaultFieldDisplayName(recordId, FMD_SET_NUMBER, "SetNumber");
			fmdB.Clear();

			fmdB.Index = metaIndex++;
			fmdB.FieldName = "partNumber";
			fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
			FMD_PART_NUMBER = fmdB.Build();
			rb.AddFieldMetadata(FMD_PART_NUMBER);
			// This is the final field, and the builder is not reused afterwards, so no Clear
			// follows.
			Record.SetDefaultFieldDisplayName(recordId, FMD_PART_NUMBER, "PartNumber");

			lanravan.RecordUIDescriptor.Builder ruidb = lanravan.RecordUIDescriptor.CreateBuilder();
			int columnIndex = 0;

			foreach (lanravan.FieldMetadata fmd in rb.FieldMetadataList)
			{
				lanravan.FieldUIDescriptor.Builder fuidb = null;
				// The property value and created-by fields get no default UI column. Every other
				// field asks getDefaultFieldUIDescriptor.
				if (!FMD_PROPERTY_VALUE.Equals(fmd) && !FMD_CREATED_BY_ID.Equals(fmd))
				{
					fuidb = getDefaultFieldUIDescriptor(recordId, fmd);
				}
				// Only non-null descriptors consume a column index, which keeps columns gapless.
				if (fuidb != null)
				{
					fuidb.ColumnIndex = columnIndex++;
					ruidb.AddFieldUiDescriptor(fuidb);
				}
			}
			
			// The descriptor must be on rb before rb.Build so the metadata includes it.
			DefaultRUID = ruidb.Build();
			rb.DefaultRuid = DefaultRUID;

			RecordMetadata = rb.Build();
            // The prototype is created after RecordMetadata is assigned, so its overrides return
            // the built values.
            recordFactoryRepository[recordId] = new Spare_CobieProperty();
		}

        public Spare_CobieProperty()
        {
            initFields();
        }

        /// <summary>
        /// Common values go to the base constructor with String.Empty as its third argument. Each
        /// spare value is then written with a fresh field builder.
        /// </summary>
        public Spare_CobieProperty(Guid raldevanObjectId, Guid propertyId,
            String name, String category, String description, 
            String typeName, String suppliers, String setNumber, String partNumber,
            String createdBy, DateTime createdOn )
            : base(raldevanObjectId, propertyId, String.Empty, name,
                category, description, createdBy, createdOn)
        {
        	initFields();

			lanravan.Field.Builder fb = lanravan.Field.CreateBuilder();
        	
        	fb.ValueString = typeName;
            SetField(FMD_TYPE_NAME, fb);
            
        	fb = lanravan.Field.CreateBuilder();
        	fb.ValueString = suppliers;
            SetField(FMD_SUPPLIERS, fb);
            
        	fb = lanravan.Field.CreateBuilder();
        	fb.ValueString = setNumber;
            SetField(FMD_SET_NUMBER, fb);

        	fb = lanravan.Field.CreateBuilder();
        	fb.ValueString = partNumber;
            SetField(FMD_PART_NUMBER, fb);
        }
        
        public override Guid GetRecordMetadataId() { return RecordMetadataId; }
        public override lanravan.RecordMetadata GetRecordMetadata() { return RecordMetadata; }
        public override lanravan.RecordUIDescriptor GetDefaultRUID() { return DefaultRUID; }

        public override Record Create(lanravan.Record r)
        {
            Spare_CobieProperty spare = new Spare_CobieProperty();
            // On a type id mismatch, Create writes an error to the console and returns null.
            if (!lanravan.Guid.Convert(r.TypeId).Equals(RecordMetadataId))
            {
                Console.WriteLine("ERROR: Spare_CobieProperty::Create() called w/ incompatible record: " + r);
                return null;
            }
            // The copy is positional, so the source record's field order must match the metadata
            // indices.
            for (int i = 0; i < r.FieldCount; i++)
            {
                lanravan.Field f = r.GetField(i);
                spare.setField( i, lanravan.Field.CreateBuilder(f) );
            }
            return spare;
        }
    }
}
