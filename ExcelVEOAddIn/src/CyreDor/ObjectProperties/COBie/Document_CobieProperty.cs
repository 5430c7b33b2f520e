/*
 * Defines the record type for COBie document properties along the same lines as the contact type.
 * A static constructor appends seven string fields, approvalBy through reference, after those from
 * initCommonFieldMetadata, labels each one, builds a default column layout and stores the finished
 * metadata in statics. The directory column gets a hand-made descriptor that is bold and 60 wide,
 * and the long constructor forwards an extObject string to the base. An instance is registered in
 * PelteFen.Record.recordFactoryRepository under RecordMetadataId, and its Create rebuilds objects
 * of this type from stored lanravan.Records by copying fields by position.
 */
using System;

using lanravan;
using Guid = System.Guid;
using DateTime = System.DateTime;

namespace CyreDor.ObjectProperties.COBie
{
    public class Document_CobieProperty : AbstractCobieProperty
    {
        /// <summary>
        /// Fixed type id: the metadata Id, the key for labels and the factory entry, and the value
        /// Create checks each incoming record's TypeId against.
        /// </summary>
        public static readonly Guid RecordMetadataId
                = new Guid("{6B0172E1-A2A0-4348-8770-7819B2BB4151}");

        /// <summary>
        /// Built once in the static constructor and shared by all instances through
        /// GetRecordMetadata.
        /// </summary>
        public static readonly RecordMetadata RecordMetadata;
        private static readonly RecordUIDescriptor DefaultRUID;

        // field metadata
        public static FieldMetadata FMD_REVIT_INTEGER_ID;
        public static FieldMetadata FMD_APPROVAL_BY;
        public static FieldMetadata FMD_STAGE;
        public static FieldMetadata FMD_SHEET_NAME;
        public static FieldMetadata FMD_ROW_NAME;
        public static FieldMetadata FMD_DIRECTORY;
        public static FieldMetadata FMD_FILE;
        public static FieldMetadata FMD_REFERENCE;


        static Document_CobieProperty()
        {
            RecordMetadata.Builder metadataRecBuilder = RecordMetadata.CreateBuilder();
            metadataRecBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            metadataRecBuilder.RecordTypeName = "Document_CobieProperty";

            // Numbering continues from the shared fields: if initCommonFieldMetadata returned 5,
            // approvalBy is 5, stage 6 and reference 11.
            int fmdIndex = initCommonFieldMetadata(metadataRecBuilder);

            FieldMetadata.Builder fmdBuilder = FieldMetadata.CreateBuilder();
            fmdBuilder.Index = fmdIndex++;
            fmdBuilder.FieldName = "approvalBy";
            fmdBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_APPROVAL_BY = fmdBuilder.Build();
            metadataRecBuilder.AddFieldMetadata(FMD_APPROVAL_BY);
            PelteFen.Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_APPROVAL_BY, "ApprovalBy");

            // The single builder is reset before each new field so it can describe the next one.
            fmdBuilder.Clear();
            fmdBuilder.Index = fmdIndex++;
            fmdBuilder.FieldName = "stage";
            fmdBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_STAGE = fmdBuilder.Build();
            metadataRecBuilder.AddFieldMetadata(FMD_STAGE);
            PelteFen.Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_STAGE, "Stage");

            fmdBuilder.Clear();
            fmdBuilder.Index = fmdIndex++;
            fmdBuilder.FieldName = "sheetName";
            fmdBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_SHEET_NAME = fmdBuilder.Build();
            metadataRecBuilder.AddFieldMetadata(FMD_SHEET_NAME);
            PelteFen.Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_SHEET_NAME, "SheetName");

            fmdBuilder.Clear();
            fmdBuilder.Index = fmdIndex++;
            fmdBuilder.FieldName = "rowName";
            fmdBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_ROW_NAME = fmdBuilder.Build();
            metadataRecBuilder.AddFieldMetadata(FMD_ROW_NAME);
            PelteFen.Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_ROW_NAME, "RowName");

            fmdBuilder.Clear();
            fmdBuilder.Index = fmdIndex++;
            fmdBuilder.FieldName = "directory";
            fmdBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_DIRECTORY = fmdBuilder.Build();
            metadataRecBuilder.AddFieldMetadata(FMD_DIRECTORY);
            PelteFen.Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_DIRECTORY, "Directory");

            fmdBuilder.Clear();
            fmdBuilder.Index = fmdIndex++;
            fmdBuilder.FieldName = "file";
            fmdBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_FILE = fmdBuilder.Build();
            metadataRecBuilder.AddFieldMetadata(FMD_FILE);
            PelteFen.Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_FILE, "File");

            fmdBuilder.Clear();
            fmdBuilder.Index = fmdIndex++;
            fmdBuilder.FieldName = "reference";
            fmdBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_REFERENCE = fmdBuilder.Build();
            metadataRecBuilder.AddFieldMetadata(FMD_REFERENCE);
            PelteFen.Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_REFERENCE, "Reference");

            // create default UID
            RecordUIDescriptor.Builder defaultRUIDBuilder = RecordUIDescriptor.CreateBuilder();
            int cI = 0;
            foreach( FieldMetadata fmd in metadataRecBuilder.FieldMetadataList )
            {
                FieldUIDescriptor.Builder fuidb = null;

                // The property value and created-by id fields are left out of the layout.
                if( PelteFen.ObjectProperty.FMD_PROPERTY_VALUE != fmd && PelteFen.ObjectProperty.FMD_CREATED_BY_ID != fmd )
                {
                    // The directory column is built by hand instead of through
                    // getDefaultFieldUIDescriptor: its label comes from GetDefaultFieldDisplayName
                    // for this type id and field, and it is shown bold at width 60.
                    if( FMD_DIRECTORY == fmd )
                    {
                        fuidb = FieldUIDescriptor.CreateBuilder();
                        fuidb.Fmd = fmd;
                        fuidb.FieldDisplayName = PelteFen.Record.GetDefaultFieldDisplayName( RecordMetadataId, fmd );
                        fuidb.IsBold = true;
                        fuidb.ColumnWidth = 60;
                    }
                    else
                    {
                        fuidb = getDefaultFieldUIDescriptor( RecordMetadataId, fmd );
                    }
                }

                // Only non-null descriptors take a column index, so indices are consecutive; the
                // directory column's index depends on its place in field order, for example 4 if
                // it is the fifth field that receives a column.
                if( null != fuidb )
                {
                    fuidb.ColumnIndex = cI++;
                    defaultRUIDBuilder.AddFieldUiDescriptor( fuidb );
                }
            }
            // The layout is attached to the builder before the metadata is built so RecordMetadata
            // carries it; the factory entry is made afterwards, with every static field assigned.
            DefaultRUID = defaultRUIDBuilder.Build();
            metadataRecBuilder.DefaultRuid = DefaultRUID;

            RecordMetadata = metadataRecBuilder.Build();

            // add self to Record's recordFactoryRepository
            PelteFen.Record.recordFactoryRepository[RecordMetadataId] =
                new Document_CobieProperty();
        }
        /// <summary>
        /// Has no body; calling it forces the static constructor to run first if it has not yet,
        /// which builds the metadata and registers the factory entry.
        /// </summary>
        public static void RegisterWithRecordFactory()
        { }

        /// <summary>
        /// Used by Create and by the factory registration; only initFields runs, so no document
        /// values are set.
        /// </summary>
        public Document_CobieProperty()
        { initFields(); }

        /// <summary>
        /// Unlike the contact constructor, extObject is passed on to the base; the seven document
        /// values each go into a new Field.Builder keyed by their FieldMetadata.
        /// </summary>
        public Document_CobieProperty( Guid veoObjectId, Guid propertyId,
                string name,
                string category, string description,
                string approvalBy, string stage, string sheetName, string rowName, string directory,
                string file, string reference, string extObject,
                string createdBy, DateTime createdOn )
            : base( veoObjectId, propertyId, extObject, name,
                category, description, createdBy, createdOn )
        {
            initFields();

            Field.Builder fBuilder = Field.CreateBuilder();

            fBuilder.ValueString = approvalBy;
            SetField( FMD_APPROVAL_BY, fBuilder );

            fBuilder = Field.CreateBuilder();
            fBuilder.ValueString = stage;
            SetField( FMD_STAGE, fBuilder );

            fBuilder = Field.CreateBuilder();
            fBuilder.ValueString = sheetName;
            SetField( FMD_SHEET_NAME, fBuilder );

            fBuilder = Field.CreateBuilder();
            fBuilder.ValueString = rowName;
            SetField( FMD_ROW_NAME, fBuilder );

            fBuilder = Field.CreateBuilder();
            fBuilder.ValueString = directory;
            SetField( FMD_DIRECTORY, fBuilder );

            fBuilder = Field.CreateBuilder();
            fBuilder.ValueString = file;
            SetField( FMD_FILE, fBuilder );

            fBuilder = Field.CreateBuilder();
            fBuilder.ValueString = reference;
            SetField( FMD_REFERENCE, fBuilder );
        }

        /// <summary>
        /// These getters return the shared statics, so every instance reports the same id, metadata
        /// and layout.
        /// </summary>
        public override Guid GetRecordMetadataId()
        { return RecordMetadataId; }
        public override RecordMetadata GetRecordMetadata()
        { return RecordMetadata; }
        public override RecordUIDescriptor GetDefaultRUID()
        { return DefaultRUID; }
        /// <summary>
        /// Returns null after a console message if the record's TypeId does not match; otherwise
        /// copies field i of r to index i of the new object, taking the count from r.
        /// </summary>
        public override PelteFen.Record Create( lanravan.Record r )
        {
            Document_CobieProperty toReturn = new Document_CobieProperty();
            if ( lanravan.Guid.Convert( r.TypeId ) != RecordMetadataId )
            {
                Console.WriteLine("ERROR: Document_CobieProperty::Create() called w/ incompatible record: " + r);
                return null;
            }
            for ( int i = 0; i < r.FieldCount; i++ )
            {
                Field field = r.GetField( i );
                toReturn.setField( i, Field.CreateBuilder( field ) );
            }
            return toReturn;
        }
    }
}
