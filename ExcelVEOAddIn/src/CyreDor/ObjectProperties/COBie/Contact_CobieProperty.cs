/*
 * Defines the record type for COBie contact properties. A static constructor builds the type's
 * metadata once: it appends twelve string fields, company through country, after the fields added
 * by initCommonFieldMetadata, records a display name for each, and derives a default column layout
 * from the full field list. The finished RecordMetadata and default layout are kept in statics
 * that the override getters return, and an instance is stored in
 * PelteFen.Record.recordFactoryRepository under RecordMetadataId. That instance's Create rebuilds
 * a Contact_CobieProperty from a stored lanravan.Record of the same type by copying fields by
 * position, while the long constructor fills the twelve fields from plain strings.
 */
using System;

using lanravan;
using Guid = System.Guid;
using DateTime = System.DateTime;

namespace CyreDor.ObjectProperties.COBie
{
    public class Contact_CobieProperty : AbstractCobieProperty
    {
        /// <summary>
        /// Fixed type id that ties stored records to this class: it becomes the metadata Id and the
        /// key for display names and the factory entry, and Create rejects any record whose TypeId
        /// converts to a different value.
        /// </summary>
        public static readonly Guid RecordMetadataId
                = new Guid("{A431B9DC-4D73-4d09-BD94-E3717E5985D6}");

        /// <summary>
        /// Assigned once at the end of the static constructor, after DefaultRUID has been set on
        /// its builder, so the built metadata carries the default layout.
        /// </summary>
        public static readonly RecordMetadata RecordMetadata;
        /// <summary>
        /// Default column layout returned by GetDefaultRUID; the same descriptor is also set as
        /// DefaultRuid on the metadata.
        /// </summary>
        private static readonly RecordUIDescriptor DefaultRUID;

        // field metadata
        public static FieldMetadata FMD_COMPANY;
        public static FieldMetadata FMD_PHONE;
        public static FieldMetadata FMD_DEPARTMENT;
        public static FieldMetadata FMD_ORGANIZATION_CODE;
        public static FieldMetadata FMD_GIVEN_NAME;
        public static FieldMetadata FMD_FAMILY_NAME;
        public static FieldMetadata FMD_STREET;
        public static FieldMetadata FMD_POSTAL_BOX;
        public static FieldMetadata FMD_TOWN;
        public static FieldMetadata FMD_STATE_REGION;
        public static FieldMetadata FMD_POSTAL_CODE;
        public static FieldMetadata FMD_COUNTRY;

        static Contact_CobieProperty()
        {
            // Metadata is assembled on a builder and only built at the very end, after every field
            // and the default layout have been added.
            RecordMetadata.Builder metadataRecBuilder = RecordMetadata.CreateBuilder();
            metadataRecBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            metadataRecBuilder.RecordTypeName = "Contact_CobieProperty";

            // Numbering starts after the shared fields and each later field takes the next index:
            // if initCommonFieldMetadata returned 5, company is 5, phone 6 and country 16.
            int fmdIndex = initCommonFieldMetadata(metadataRecBuilder);

            FieldMetadata.Builder fmdBuilder = FieldMetadata.CreateBuilder();
            fmdBuilder.Index = fmdIndex++;
            fmdBuilder.FieldName = "company";
            fmdBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_COMPANY = fmdBuilder.Build();
            metadataRecBuilder.AddFieldMetadata(FMD_COMPANY);
            // Stores the display label for this field under RecordMetadataId; every label is set
            // before the layout loop below asks getDefaultFieldUIDescriptor for descriptors with
            // the same id.
            PelteFen.Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_COMPANY, "Company");

            // One builder is reused for all fields; Clear resets it before the next field is
            // described.
            fmdBuilder.Clear();
            fmdBuilder.Index = fmdIndex++;
            fmdBuilder.FieldName = "phone";
            fmdBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_PHONE = fmdBuilder.Build();
            metadataRecBuilder.AddFieldMetadata(FMD_PHONE);
            PelteFen.Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_PHONE, "Phone");

            fmdBuilder.Clear();
            fmdBuilder.Index = fmdIndex++;
            fmdBuilder.FieldName = "department";
            fmdBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_DEPARTMENT = fmdBuilder.Build();
            metadataRecBuilder.AddFieldMetadata(FMD_DEPARTMENT);
            PelteFen.Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_DEPARTMENT, "Department");

            fmdBuilder.Clear();
            fmdBuilder.Index = fmdIndex++;
            fmdBuilder.FieldName = "organizationCode";
            fmdBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_ORGANIZATION_CODE = fmdBuilder.Build();
            metadataRecBuilder.AddFieldMetadata(FMD_ORGANIZATION_CODE);
            PelteFen.Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_ORGANIZATION_CODE, "OrganizationCode");

            fmdBuilder.Clear();
            fmdBuilder.Index = fmdIndex++;
            fmdBuilder.FieldName = "givenName";
            fmdBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_GIVEN_NAME = fmdBuilder.Build();
            metadataRecBuilder.AddFieldMetadata(FMD_GIVEN_NAME);
            PelteFen.Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_GIVEN_NAME, "GivenName");

            fmdBuilder.Clear();
            fmdBuilder.Index = fmdIndex++;
            fmdBuilder.FieldName = "familyName";
            fmdBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_FAMILY_NAME = fmdBuilder.Build();
            metadataRecBuilder.AddFieldMetadata(FMD_FAMILY_NAME);
            PelteFen.Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_FAMILY_NAME, "FamilyName");

            fmdBuilder.Clear();
            fmdBuilder.Index = fmdIndex++;
            fmdBuilder.FieldName = "street";
            fmdBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_STREET = fmdBuilder.Build();
            metadataRecBuilder.AddFieldMetadata(FMD_STREET);
            PelteFen.Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_STREET, "Street");

            fmdBuilder.Clear();
            fmdBuilder.Index = fmdIndex++;
            fmdBuilder.FieldName = "postalBox";
            fmdBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_POSTAL_BOX = fmdBuilder.Build();
            metadataRecBuilder.AddFieldMetadata(FMD_POSTAL_BOX);
            PelteFen.Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_POSTAL_BOX, "PostalBox");

            fmdBuilder.Clear();
            fmdBuilder.Index = fmdIndex++;
            fmdBuilder.FieldName = "town";
            fmdBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_TOWN = fmdBuilder.Build();
            metadataRecBuilder.AddFieldMetadata(FMD_TOWN);
            PelteFen.Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_TOWN, "Town");

            fmdBuilder.Clear();
            fmdBuilder.Index = fmdIndex++;
            fmdBuilder.FieldName = "stateRegion";
            fmdBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_STATE_REGION = fmdBuilder.Build();
            metadataRecBuilder.AddFieldMetadata(FMD_STATE_REGION);
            PelteFen.Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_STATE_REGION, "StateRegion");

            fmdBuilder.Clear();
            fmdBuilder.Index = fmdIndex++;
            fmdBuilder.FieldName = "postalCode";
            fmdBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_POSTAL_CODE = fmdBuilder.Build();
            metadataRecBuilder.AddFieldMetadata(FMD_POSTAL_CODE);
            PelteFen.Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_POSTAL_CODE, "PostalCode");

            fmdBuilder.Clear();
            fmdBuilder.Index = fmdIndex++;
            fmdBuilder.FieldName = "country";
            fmdBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_COUNTRY = fmdBuilder.Build();
            metadataRecBuilder.AddFieldMetadata(FMD_COUNTRY);
            PelteFen.Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_COUNTRY, "Country");

            // create default UID
            RecordUIDescriptor.Builder defaultRUIDBuilder = RecordUIDescriptor.CreateBuilder();
            int cI = 0;
            // Walks every field on the builder, common ones included, in the order they were
            // added, so column order follows field order.
            foreach( FieldMetadata fmd in metadataRecBuilder.FieldMetadataList )
            {
                FieldUIDescriptor.Builder fuidb = null;

                // The property value and created-by id fields get no default column.
                if( PelteFen.ObjectProperty.FMD_PROPERTY_VALUE != fmd && PelteFen.ObjectProperty.FMD_CREATED_BY_ID != fmd ) {
                    fuidb = getDefaultFieldUIDescriptor( RecordMetadataId, fmd );
                }

                // A null descriptor, whether from the exclusion above or from
                // getDefaultFieldUIDescriptor, adds no column, and the counter only advances for
                // fields that get one, so columns stay gapless: with fields A, property value, B,
                // A gets column 0 and B column 1.
                if( null != fuidb )
                {
                    fuidb.ColumnIndex = cI++;
                    defaultRUIDBuilder.AddFieldUiDescriptor( fuidb );
                }
            }
            // The layout is built and attached before the metadata itself is built, so
            // RecordMetadata includes it.
            DefaultRUID = defaultRUIDBuilder.Build();
            metadataRecBuilder.DefaultRuid = DefaultRUID;

            // Built last among the statics; the factory registration that follows runs with every
            // static field already assigned.
            RecordMetadata = metadataRecBuilder.Build();

            // add self to Record's recordFactoryRepository
            PelteFen.Record.recordFactoryRepository[RecordMetadataId] =
                new Contact_CobieProperty();
        }
        /// <summary>
        /// Has no body; calling it still forces the static constructor to run first if it has not
        /// yet, which builds the metadata and stores the factory entry.
        /// </summary>
        public static void RegisterWithRecordFactory()
        { }

        /// <summary>
        /// Used by Create and by the factory registration; only initFields runs, so no contact
        /// values are set.
        /// </summary>
        public Contact_CobieProperty()
        { initFields(); }

        /// <summary>
        /// Passes string.Empty to the base in the position where the document type passes its
        /// extObject, then stores each of the twelve strings in its own newly created Field.Builder
        /// keyed by its FieldMetadata.
        /// </summary>
        public Contact_CobieProperty( Guid veoObjectId, Guid propertyId,
                string name,
                string category, string description,
                string company, string phone, string department, string organizationCode,
                string givenName, string familyName, string street, string postalBox,
                string town, string stateRegion, string postalCode, string country,
                string createdBy, DateTime createdOn )
            : base( veoObjectId, propertyId, string.Empty, name,
                category, description, createdBy, createdOn )
        {
            initFields();

            Field.Builder fBuilder = Field.CreateBuilder();

            fBuilder.ValueString = company;
            SetField( FMD_COMPANY, fBuilder );

            fBuilder = Field.CreateBuilder();
            fBuilder.ValueString = phone;
            SetField( FMD_PHONE, fBuilder );

            fBuilder = Field.CreateBuilder();
            fBuilder.ValueString = department;
            SetField( FMD_DEPARTMENT, fBuilder );

            fBuilder = Field.CreateBuilder();
            fBuilder.ValueString = organizationCode;
            SetField( FMD_ORGANIZATION_CODE, fBuilder );

            fBuilder = Field.CreateBuilder();
            fBuilder.ValueString = givenName;
            SetField( FMD_GIVEN_NAME, fBuilder );

            fBuilder = Field.CreateBuilder();
            fBuilder.ValueString = familyName;
            SetField( FMD_FAMILY_NAME, fBuilder );

            fBuilder = Field.CreateBuilder();
            fBuilder.ValueString = street;
            SetField( FMD_STREET, fBuilder );

            fBuilder = Field.CreateBuilder();
            fBuilder.ValueString = postalBox;
            SetField( FMD_POSTAL_BOX, fBuilder );

            fBuilder = Field.CreateBuilder();
            fBuilder.ValueString = town;
            SetField( FMD_TOWN, fBuilder );

            fBuilder = Field.CreateBuilder();
            fBuilder.ValueString = stateRegion;
            SetField( FMD_STATE_REGION, fBuilder );

            fBuilder = Field.CreateBuilder();
            fBuilder.ValueString = postalCode;
            SetField( FMD_POSTAL_CODE, fBuilder );

            fBuilder = Field.CreateBuilder();
            fBuilder.ValueString = country;
            SetField( FMD_COUNTRY, fBuilder );
        }

        /// <summary>
        /// These three return the shared statics, so every instance reports the same id, metadata
        /// and layout.
        /// </summary>
        public override Guid GetRecordMetadataId()
        { return RecordMetadataId; }
        public override RecordMetadata GetRecordMetadata()
        { return RecordMetadata; }
        public override RecordUIDescriptor GetDefaultRUID()
        { return DefaultRUID; }
        /// <summary>
        /// Builds a new object from a stored record of this type; on a TypeId mismatch it writes to
        /// the console and returns null, so callers have to check the result.
        /// </summary>
        public override PelteFen.Record Create( lanravan.Record r )
        {
            Contact_CobieProperty toReturn = new Contact_CobieProperty();
            if ( lanravan.Guid.Convert( r.TypeId ) != RecordMetadataId )
            {
                Console.WriteLine("ERROR: Contact_CobieProperty::Create() called w/ incompatible record: " + r);
                return null;
            }
            // Copies by position: field i of r is set at index i of the new object through
            // setField, which takes an index rather than a FieldMetadata, and the count comes from
            // r alone.
            for ( int i = 0; i < r.FieldCount; i++ )
            {
                Field field = r.GetField( i );
                toReturn.setField( i, Field.CreateBuilder( field ) );
            }
            return toReturn;
        }
    }
}
