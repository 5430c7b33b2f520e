/*
 * Defines a facility-management asset record type and, in a static constructor, builds everything
 * that describes it: the metadata for each field, a default grid column layout, and table hints
 * for spatial, tagging and dependent fields. The constructor then registers a placeholder instance
 * in the shared record factory repository, keyed by the type's GUID. Any static member access,
 * such as RegisterWithRecordFactory, runs that static constructor once before instances are made.
 * Incoming records are turned into instances by Create, which copies fields by position. That
 * makes the index order set up in the static constructor the contract between stored data and this
 * class.
 */
using System;
using System.Text;

using lanravan;

using Guid = System.Guid;

namespace ExcelVEOAddIn
{
    /// <summary>
    /// Inherits the common fields (property id, created by, created on) and the helpers initFields,
    /// initCommonFieldMetadata and setField from its base type; the domain fields declared here are
    /// indexed after those common ones.
    /// </summary>
    public class FMRecord_LAX_v4 : PelteFen.ObjectProperty
    {
        /// <summary>
        /// Fixed identity of this record type; Create rejects records whose TypeId differs, and the
        /// factory repository entry is keyed by it, so records stored under another id are not
        /// produced by this class.
        /// </summary>
        public static readonly Guid RecordMetadataId = new Guid("{7ccf3bb1-c801-40d8-bb00-45bd3710c230}");
        /// <summary>
        /// Assigned once, at the end of the static constructor, after every field, UI descriptor
        /// and table hint has been added to its builder.
        /// </summary>
        public static readonly RecordMetadata RecordMetadata;
        /// <summary>
        /// The same object is also embedded in RecordMetadata as its DefaultRuid, so both paths
        /// return one layout.
        /// </summary>
        private static readonly RecordUIDescriptor DefaultRUID;


        /// <summary>
        /// Calling this costs nothing after the first time, because the static constructor runs at
        /// most once per application domain.
        /// </summary>
        public static void RegisterWithRecordFactory()
        {
            // nothing to do here; this just forces the static builder in this class to run, which does the record factory
            // registration business.
        }

        // the FMD for the Unique ID field, the 'anchor' for this record type.  that is, the ID we use to identify different
        // instances of the same record type.
        public static FieldMetadata FMD_UNIQUE_ID;

        /// <summary>
        /// Like the other FMD_* statics, this is assigned in the static constructor; its index
        /// comes from the order of setupField calls there, not from the order of declarations here.
        /// </summary>
        public static FieldMetadata FMD_PARENT_ID;

        public static FieldMetadata FMD_SYSTEM;

        public static FieldMetadata FMD_COMPONENT;

        public static FieldMetadata FMD_ASSET_DESCRIPTION;

        public static FieldMetadata FMD_CAMPUS;

        public static FieldMetadata FMD_FACILITY;

        public static FieldMetadata FMD_LEVEL;

        public static FieldMetadata FMD_LEVEL_NAME;

        public static FieldMetadata FMD_LOCATION_ID;

        public static FieldMetadata FMD_LOCATION_DESCRIPTION;
        public static FieldMetadata FMD_FMG_LOCATION_ID;
        public static FieldMetadata FMD_CSI_DIVISION;
        public static FieldMetadata FMD_CSI_DIVISION_SECTION;
        public static FieldMetadata FMD_MANUFACTURER;
        public static FieldMetadata FMD_MODEL;
        public static FieldMetadata FMD_SERIAL_NUMBER;

        /// <summary>
        /// Stored as INT, as is the life expectancy field, while Original_Cost below is stored as
        /// STRING.
        /// </summary>
        public static FieldMetadata FMD_QUANTITY;

        public static FieldMetadata FMD_ORIGINAL_COST;

        /// <summary>
        /// Both date fields use TIMESTAMP storage.
        /// </summary>
        public static FieldMetadata FMD_INSTALL_DATE;

        public static FieldMetadata FMD_WARRANTY_EXPIRATION_DATE;

        public static FieldMetadata FMD_ASSET_LIFE_EXPECTANCY;

        public static FieldMetadata FMD_NOTES;

        public static FieldMetadata FMD_INSTALLED_BY;

        public static FieldMetadata FMD_MAINTAINED_BY;

        public static FieldMetadata FMD_FIRST_RESPONSE_BY;

        public static FieldMetadata FMD_OPERATED_BY;

        /// <summary>
        /// Holds a GUID; the table info names it as the thumbnail field, and it is given the last
        /// grid column, after the common fields.
        /// </summary>
        public static FieldMetadata FMD_THUMBNAIL_ID;

        // there must be zero-argument constructor for 'placeholder'; 'domain' record instances are normally
        // created via 'Create'.
        public FMRecord_LAX_v4()
        {
            // Field initialization runs first, and the new property id is then set on top of it.
            initFields();

            Field.Builder b = Field.CreateBuilder();
            // Every instance gets a fresh random id, including the placeholder stored in the
            // factory repository and each object Create builds, until Create copies a value from
            // the source record over it.
            b.ValueGuid = lanravan.Guid.Convert(Guid.NewGuid());
            SetField(FMD_PROPERTY_ID, b);
        }


        #region Factory method overrides

        public override Guid GetRecordMetadataId()
        {
            return RecordMetadataId;
        }

        public override RecordMetadata GetRecordMetadata()
        {
            return RecordMetadata;
        }

        public override RecordUIDescriptor GetDefaultRUID()
        {
            return DefaultRUID;
        }

        /// <summary>
        /// Acts as the factory method called on the registered placeholder: it checks the type
        /// GUID, then builds a new instance populated from the generic record.
        /// </summary>
        public override PelteFen.Record Create(Record r)
        {
            Guid rid = lanravan.Guid.Convert(r.TypeId);
            // A mismatched type yields null rather than an exception, so callers must check the
            // result.
            if (rid != RecordMetadataId) return null;

            FMRecord_LAX_v4 ret = new FMRecord_LAX_v4();
            // Copies by position, so field i of the source lands in slot i here; if the source has
            // fewer fields, the remaining slots keep the constructor's values, including the
            // generated property id.
            for (int i = 0; i < r.FieldCount; i++)
            {
                Field f = r.GetField(i);
                ret.setField(i, Field.CreateBuilder(f));
            }

            return ret;
        }

        #endregion

        /// <summary>
        /// Runs once, before the first use of the class, in a fixed order: field metadata, UI
        /// layout, table info, build, register. Registration is last, so the placeholder's
        /// constructor runs after all FMD_* statics and RecordMetadata are assigned.
        /// </summary>
        static FMRecord_LAX_v4()
        {
            RecordMetadata.Builder rmdb = RecordMetadata.CreateBuilder();
            rmdb.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdb.RecordTypeName = "FM_Data_v4";
            // The returned value is the first free index after the common fields. Its 28 domain
            // fields take consecutive indexes from there: if it returned 3, FMD_UNIQUE_ID would be
            // 3 and FMD_THUMBNAIL_ID would be 30.
            int nextindex = initCommonFieldMetadata(rmdb);

            // Each field takes the next index, so inserting a field here shifts every later index
            // and breaks Create's positional copy of stored records; new fields belong after the
            // thumbnail field.
            FMD_UNIQUE_ID = setupField(RecordMetadataId, nextindex++, "FMD_UNIQUE_ID", "Unique ID", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_UNIQUE_ID);

            FMD_PARENT_ID = setupField(RecordMetadataId, nextindex++, "FMD_PARENT_ID", "Control_Parent", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_PARENT_ID);

            FMD_SYSTEM = setupField(RecordMetadataId, nextindex++, "FMD_SYSTEM", "System", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_SYSTEM);
            
            FMD_COMPONENT = setupField(RecordMetadataId, nextindex++, "FMD_COMPONENT", "Component", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_COMPONENT);
            
            FMD_ASSET_DESCRIPTION = setupField(RecordMetadataId, nextindex++, "FMD_ASSET_DESCRIPTION", "Asset_Description", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_ASSET_DESCRIPTION);
            
            FMD_CAMPUS = setupField(RecordMetadataId, nextindex++, "FMD_CAMPUS", "Campus", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_CAMPUS);
            
            FMD_FACILITY = setupField(RecordMetadataId, nextindex++, "FMD_FACILITY", "Facility", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_FACILITY);
            
            FMD_LEVEL = setupField(RecordMetadataId, nextindex++, "FMD_LEVEL", "Level", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_LEVEL);
            
            FMD_LEVEL_NAME = setupField(RecordMetadataId, nextindex++, "FMD_LEVEL_NAME", "Level_Name", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_LEVEL_NAME);
            
            FMD_LOCATION_ID = setupField(RecordMetadataId, nextindex++, "FMD_LOCATION_ID", "Location_ID", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_LOCATION_ID);
            
            FMD_LOCATION_DESCRIPTION = setupField(RecordMetadataId, nextindex++, "FMD_LOCATION_DESCRIPTION", "Location_Description", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_LOCATION_DESCRIPTION);

            FMD_FMG_LOCATION_ID = setupField(RecordMetadataId, nextindex++, "FMD_FMG_LOCATION_ID", "FMG_Location_ID", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_FMG_LOCATION_ID);
            
            FMD_CSI_DIVISION = setupField(RecordMetadataId, nextindex++, "FMD_CSI_DIVISION", "CSI_Division", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_CSI_DIVISION);
            
            FMD_CSI_DIVISION_SECTION = setupField(RecordMetadataId, nextindex++, "FMD_CSI_DIVISION_SECTION", "CSI_Division_Section", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_CSI_DIVISION_SECTION);
            
            FMD_MANUFACTURER = setupField(RecordMetadataId, nextindex++, "FMD_MANUFACTURER", "Manufacturer", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_MANUFACTURER);
            
            FMD_MODEL = setupField(RecordMetadataId, nextindex++, "FMD_MODEL", "Model_ID", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_MODEL);
            
            FMD_SERIAL_NUMBER = setupField(RecordMetadataId, nextindex++, "FMD_SERIAL_NUMBER", "Asset_Serial_Number", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_SERIAL_NUMBER);
            
            // Quantity uses INT storage, unlike the neighbouring text fields.
            FMD_QUANTITY = setupField(RecordMetadataId, nextindex++, "FMD_QUANTITY", "Quantity", FieldMetadata.Types.FieldValueStorageType.INT);
            rmdb.AddFieldMetadata(FMD_QUANTITY);
            
            FMD_ORIGINAL_COST = setupField(RecordMetadataId, nextindex++, "FMD_ORIGINAL_COST", "Original_Cost", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_ORIGINAL_COST);
            
            // The date fields use TIMESTAMP storage rather than text.
            FMD_INSTALL_DATE = setupField(RecordMetadataId, nextindex++, "FMD_INSTALL_DATE", "Install_Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            rmdb.AddFieldMetadata(FMD_INSTALL_DATE);
            
            FMD_WARRANTY_EXPIRATION_DATE = setupField(RecordMetadataId, nextindex++, "FMD_WARRANTY_EXPIRATION_DATE", "Warranty_Expiration_Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            rmdb.AddFieldMetadata(FMD_WARRANTY_EXPIRATION_DATE);
            
            FMD_ASSET_LIFE_EXPECTANCY = setupField(RecordMetadataId, nextindex++, "FMD_ASSET_LIFE_EXPECTANCY", "Asset_Life_Expectancy", FieldMetadata.Types.FieldValueStorageType.INT);
            rmdb.AddFieldMetadata(FMD_ASSET_LIFE_EXPECTANCY);
            
            FMD_NOTES = setupField(RecordMetadataId, nextindex++, "FMD_NOTES", "Notes", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_NOTES);
            
            FMD_INSTALLED_BY = setupField(RecordMetadataId, nextindex++, "FMD_INSTALLED_BY", "Installed_By", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_INSTALLED_BY);
            
            FMD_MAINTAINED_BY = setupField(RecordMetadataId, nextindex++, "FMD_MAINTAINED_BY", "Maintained_By", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_MAINTAINED_BY);
            
            FMD_FIRST_RESPONSE_BY = setupField(RecordMetadataId, nextindex++, "FMD_FIRST_RESPONSE_BY", "First_Response_By", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_FIRST_RESPONSE_BY);
            
            FMD_OPERATED_BY = setupField(RecordMetadataId, nextindex++, "FMD_OPERATED_BY", "Operated_By", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_OPERATED_BY);
            
            // Last domain field, so it has the highest index.
            FMD_THUMBNAIL_ID = setupField(RecordMetadataId, nextindex++, "FMD_THUMBNAIL_ID", "Thumbnail Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdb.AddFieldMetadata(FMD_THUMBNAIL_ID);


            //
            // DefaultRUID
            //

            int delidx = 0;  // field descriptor column index (order across the 'table')

            // Column indexes count independently of field indexes. UNIQUE_ID through OPERATED_BY
            // take columns 0 to 26, the three common fields take 27 to 29, and the thumbnail takes
            // 30.
            RecordUIDescriptor.Builder rudb = RecordUIDescriptor.CreateBuilder();
            FieldUIDescriptor.Builder fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_UNIQUE_ID);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_PARENT_ID);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_SYSTEM);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_COMPONENT);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_ASSET_DESCRIPTION);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_CAMPUS);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_FACILITY);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_LEVEL);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_LEVEL_NAME);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_LOCATION_ID);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_LOCATION_DESCRIPTION);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_FMG_LOCATION_ID);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_CSI_DIVISION);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_CSI_DIVISION_SECTION);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_MANUFACTURER);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_MODEL);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_SERIAL_NUMBER);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_QUANTITY);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_ORIGINAL_COST);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_INSTALL_DATE);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_WARRANTY_EXPIRATION_DATE);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_ASSET_LIFE_EXPECTANCY);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_NOTES);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_INSTALLED_BY);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_MAINTAINED_BY);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_FIRST_RESPONSE_BY);
            rudb.AddFieldUiDescriptor(fudb);
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_OPERATED_BY);
            rudb.AddFieldUiDescriptor(fudb);

            // common fields, then the thumbnail
            
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_PROPERTY_ID);
            // The generated property id gets a zero-width column and cannot be edited; every
            // column not changed here keeps the ReadOnly false set by setupFieldUIDescriptor.
            fudb.ColumnWidth = 0;
            fudb.ReadOnly = true;
            rudb.AddFieldUiDescriptor(fudb);

            // Created-by and created-on are shown but locked against editing.
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_CREATED_BY);
            fudb.ReadOnly = true;
            rudb.AddFieldUiDescriptor(fudb);
            
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_CREATED_ON);
            fudb.ReadOnly = true;
            rudb.AddFieldUiDescriptor(fudb);
            
            fudb = setupFieldUIDescriptor(RecordMetadataId, delidx++, FMD_THUMBNAIL_ID);
            rudb.AddFieldUiDescriptor(fudb);

            // Built once and stored in both places so GetDefaultRUID and the metadata agree.
            DefaultRUID = rudb.Build();
            rmdb.DefaultRuid = DefaultRUID;


            //
            //  TableInfo
            //

            RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
            // Any table info already on the metadata builder is merged in first, so it is kept
            // when SetRecordTableInfo below stores the new builder.
            if (rmdb.HasRecordTableInfo) rti.MergeFrom(rmdb.RecordTableInfo);

            // this is the table will generally have multiple instances in the database, shared across users and org
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.ASSET_LIST;

            // the location fields, from campus down to location id.
            rti.AddSpatialField(FMD_CAMPUS.Index);
            // Only the identifying location fields are spatial; Level_Name and
            // Location_Description are not included.
            rti.AddSpatialField(FMD_FACILITY.Index);
            rti.AddSpatialField(FMD_LEVEL.Index);
            rti.AddSpatialField(FMD_LOCATION_ID.Index);

            // this field uniquely identifies an FM record.
            rti.AddUniqueIdTag(FMD_UNIQUE_ID.Index);

            // the fields by which meaningful subsets of the FM data can be queried.
            rti.AddAutoTagField(FMD_UNIQUE_ID.Index);
            // The unique id is both the unique-id tag and an auto-tag field; the others listed
            // here are only auto-tag fields.
            rti.AddAutoTagField(FMD_SYSTEM.Index);
            rti.AddAutoTagField(FMD_COMPONENT.Index);
            rti.AddAutoTagField(FMD_LOCATION_ID.Index);
            rti.AddAutoTagField(FMD_MANUFACTURER.Index);
            rti.AddAutoTagField(FMD_MODEL.Index);
            rti.AddAutoTagField(FMD_INSTALLED_BY.Index);
            rti.AddAutoTagField(FMD_CSI_DIVISION_SECTION.Index);

            // establish some (hierarchical) dependencies between fields.  the fields specified should be in
            // hierarchical order, from most general to most specific.

            FieldRelationshipInfo.Builder fdi = FieldRelationshipInfo.CreateBuilder();
            // Each relationship lists its field indexes from general to specific, so the order of
            // the AddFieldIndex calls matters.
            fdi.SetName("System / Component");
            fdi.AddFieldIndex(FMD_SYSTEM.Index);
            fdi.AddFieldIndex(FMD_COMPONENT.Index);
            rti.AddDependentFieldInfo(fdi);

            fdi = FieldRelationshipInfo.CreateBuilder();
            fdi.SetName("Manufacturer / Model");
            fdi.AddFieldIndex(FMD_MANUFACTURER.Index);
            fdi.AddFieldIndex(FMD_MODEL.Index);
            rti.AddDependentFieldInfo(fdi);

            fdi = FieldRelationshipInfo.CreateBuilder();
            fdi.SetName("CSI Division / Section");
            fdi.AddFieldIndex(FMD_CSI_DIVISION.Index);
            fdi.AddFieldIndex(FMD_CSI_DIVISION_SECTION.Index);
            rti.AddDependentFieldInfo(fdi);

            // Uses the field index of the thumbnail field, not its column index.
            rti.SetThumbnailIdField(FMD_THUMBNAIL_ID.Index);

            rmdb.SetRecordTableInfo(rti);

            // The metadata becomes immutable here, after the table info is attached.
            RecordMetadata = rmdb.Build();

            // register factory instance
            PelteFen.Record.recordFactoryRepository[RecordMetadataId] = new FMRecord_LAX_v4();
        }

        // most of the 'compact' methods in Record.cs are static -- neccessary since the FMD_* are static.
        private static FieldMetadata setupField(Guid rmdId, int index, string fieldName, string fieldDisplayName, FieldMetadata.Types.FieldValueStorageType storageType)
        {
            // Builds immutable metadata carrying only index, name and storage type; the display
            // name is kept apart from it.
            FieldMetadata.Builder fb = FieldMetadata.CreateBuilder();
            fb.Index = index;
            fb.FieldName = fieldName;
            fb.ValueStorageType = storageType;

            FieldMetadata ret = fb.Build();

            // The display name goes into a registry keyed by record type and field, and
            // setupFieldUIDescriptor reads it back later. A field must therefore pass through here
            // before its UI descriptor is created.
            PelteFen.Record.SetDefaultFieldDisplayName(RecordMetadataId, ret, fieldDisplayName);
            
            return ret;
        }

        /// <summary>
        /// Returns an unbuilt builder so the caller can still adjust ReadOnly or ColumnWidth before
        /// adding it to the record layout.
        /// </summary>
        private static FieldUIDescriptor.Builder setupFieldUIDescriptor(Guid rmdId, int col, FieldMetadata fmd)
        {
            FieldUIDescriptor.Builder ret = FieldUIDescriptor.CreateBuilder();
            ret.Fmd = fmd;
            // Reads the name that setupField registered for this field under the same record type
            // id.
            ret.FieldDisplayName = PelteFen.Record.GetDefaultFieldDisplayName(rmdId, fmd);
            ret.ColumnIndex = col;
            ret.ReadOnly = false;

            return ret;
        }
    }
}
