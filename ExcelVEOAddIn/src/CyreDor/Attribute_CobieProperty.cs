/*
 * Defines a COBie attribute record type that adds four text fields (sheet name, row name, value
 * and unit) after the common fields that initCommonFieldMetadata builds. The static constructor
 * builds the record metadata and a default UI descriptor once. It then stores a prototype instance
 * in recordFactoryRepository under RecordMetadataId, and calling the empty
 * RegisterWithRecordFactory is enough to make that static setup run. The public constructors fill
 * the four extra fields through the FMD_ handles, and Create copies a stored record into a new
 * instance by field position after checking its type id. All instances share the static metadata,
 * descriptor and field handles, so these must be set before any instance is used.
 */
using System;

using VEORecordType = PelteFen.Record;
using VEOObjectProperty = PelteFen.ObjectProperty;
using VEOFieldMetadata = lanravan.FieldMetadata;
using VEOFieldUIDescriptor = lanravan.FieldUIDescriptor;
using VEODateTime = lanravan.DateTime;
using VEOGuid = lanravan.Guid;
using VEOField = lanravan.Field;

namespace CyreDor
{
    namespace ObjectProperties
    {
        namespace COBie
        {
            /// <summary>
            /// Inherits the common COBie property fields from AbstractCobieProperty and appends
            /// four string fields; every instance reports the same static metadata through the
            /// overrides below.
            /// </summary>
            public class Attribute_CobieProperty : AbstractCobieProperty
            {
                /// <summary>
                /// Type id written into the metadata and used as the registry key; Create rejects
                /// any record whose TypeId converts to a different Guid.
                /// </summary>
                public static readonly Guid RecordMetadataId = new Guid("{A3B6A355-373E-4792-B8B7-3E7BFD114DB6}");
                /// <summary>
                /// Stays null until the static constructor assigns it once, which readonly allows
                /// there.
                /// </summary>
                public static readonly lanravan.RecordMetadata RecordMetadata = null;
                private static readonly lanravan.RecordUIDescriptor DefaultRUID = null;

                // Define rtype fields indexes
                /* NOTE: These FieldMetadata.Index values start where the last set of static fields
                 * ended and need to be appropriately increased when a new subclass is implemented.
                 */
                public static lanravan.FieldMetadata FMD_SHEET_NAME = null;
                /// <summary>
                /// Like FMD_SHEET_NAME, these handles stay null until the static constructor builds
                /// them, and their Index values follow the common fields in the order sheetName,
                /// rowName, value, unit.
                /// </summary>
                public static lanravan.FieldMetadata FMD_ROW_NAME = null;
                public static lanravan.FieldMetadata FMD_VALUE = null;
                public static lanravan.FieldMetadata FMD_UNIT = null;

                // Useful to simplify class loading (static init)
                public static void RegisterWithRecordFactory()
                {
                    
                }

                /// <summary>
                /// Runs once before the type is first used, for example on a call to
                /// RegisterWithRecordFactory.
                /// </summary>
                static Attribute_CobieProperty()
                {
                    // Initialize record metadata
                    lanravan.RecordMetadata.Builder rmdB = lanravan.RecordMetadata.CreateBuilder();
                    rmdB.Id = VEOGuid.Convert(RecordMetadataId);
                    rmdB.RecordTypeName = "Attribute_CobieProperty";
                    // initCommonFieldMetadata adds the shared fields to rmdB and returns the next
                    // free index; if it returns k, sheetName gets k, rowName k+1, value k+2 and
                    // unit k+3.
                    int fid = initCommonFieldMetadata(rmdB);

                    lanravan.FieldMetadata.Builder fmdB = lanravan.FieldMetadata.CreateBuilder();
                    fmdB.Index = fid++;
                    fmdB.FieldName = "sheetName";
                    fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
                    FMD_SHEET_NAME = fmdB.Build();
                    rmdB.AddFieldMetadata(FMD_SHEET_NAME);
                    SetDefaultFieldDisplayName(RecordMetadataId, FMD_SHEET_NAME, "SheetName");

                    // Clear resets the reused builder so no setting from the previous field
                    // carries into the next one.
                    fmdB.Clear();
                    fmdB.Index = fid++;
                    fmdB.FieldName = "rowName";
                    fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
                    FMD_ROW_NAME = fmdB.Build();
                    rmdB.AddFieldMetadata(FMD_ROW_NAME);
                    SetDefaultFieldDisplayName(RecordMetadataId, FMD_ROW_NAME, "RowName");

                    fmdB.Clear();
                    fmdB.Index = fid++;
                    fmdB.FieldName = "value";
                    fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
                    FMD_VALUE = fmdB.Build();
                    rmdB.AddFieldMetadata(FMD_VALUE);
                    SetDefaultFieldDisplayName(RecordMetadataId, FMD_VALUE, "Value");

                    fmdB.Clear();
                    fmdB.Index = fid++;
                    fmdB.FieldName = "unit";
                    fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
                    FMD_UNIT = fmdB.Build();
                    rmdB.AddFieldMetadata(FMD_UNIT);
                    SetDefaultFieldDisplayName(RecordMetadataId, FMD_UNIT, "Unit");

                    // Initialize RUID
                    lanravan.RecordUIDescriptor.Builder ruidB = lanravan.RecordUIDescriptor.CreateBuilder();

                    // Column numbers count only descriptors actually added, so skipped fields
                    // leave no gaps: if the third field in the list is skipped, the fourth gets
                    // ColumnIndex 2.
                    int ruidIdx = 0;
                    foreach( lanravan.FieldMetadata ruidFMD in rmdB.FieldMetadataList)
                    {
                        lanravan.FieldUIDescriptor.Builder fuidB = null;
                        // The base property-value and created-by fields are kept out of the
                        // default grid; every other field is offered to
                        // getDefaultFieldUIDescriptor.
                        if (VEOObjectProperty.FMD_PROPERTY_VALUE != ruidFMD
                            && VEOObjectProperty.FMD_CREATED_BY_ID != ruidFMD)
                        {
                            fuidB = getDefaultFieldUIDescriptor(RecordMetadataId, ruidFMD);
                        }

                        // fuidB is null both for the two excluded fields and whenever no default
                        // descriptor comes back, and then the field gets no column and uses up no
                        // index.
                        if (null != fuidB)
                        {
                            fuidB.ColumnIndex = ruidIdx++;
                            ruidB.AddFieldUiDescriptor(fuidB);
                        }
                    }
                    // The descriptor has to be built before RecordMetadata because it is stored
                    // inside the metadata as DefaultRuid.
                    DefaultRUID = ruidB.Build();

                    // Done initializing RUID
                    rmdB.DefaultRuid = DefaultRUID;
                    RecordMetadata = rmdB.Build();

                    // This initialization orders are important, make sure record types
                    // are initialized before the instances
                    VEORecordType.recordFactoryRepository[RecordMetadataId] = new Attribute_CobieProperty();
                }

                /**Public constructor for creation of Attribute_CobieProperty via the recordFactoryRepository.*/
                public Attribute_CobieProperty()
                    : base()
                {
                    // Sets up this instance's fields before any SetField call can use the static
                    // handles.
                    initFields();
                }

                /// <summary>
                /// Passes name, category, description and the audit values to the base, with an
                /// empty string as the third base argument, then stores the four attribute strings
                /// in their own fields.
                /// </summary>
                public Attribute_CobieProperty(Guid veoObjectId, Guid propertyId, String name, String category,
                                          String description, String sheetName, String rowName,
                                            String value, String unit, String createdBy, DateTime createdOn)
                    : base(veoObjectId, propertyId, String.Empty, name, category, description, createdBy, createdOn)
                {
                    initFields();

                    // A fresh builder is made for each field so each SetField call gets its own
                    // value.
                    VEOField.Builder fieldV;

                    fieldV = VEOField.CreateBuilder();
                    fieldV.ValueString = sheetName;
                    SetField(FMD_SHEET_NAME, fieldV);

                    fieldV = VEOField.CreateBuilder();
                    fieldV.ValueString = rowName;
                    SetField(FMD_ROW_NAME, fieldV);

                    fieldV = VEOField.CreateBuilder();
                    fieldV.ValueString = value;
                    SetField(FMD_VALUE, fieldV);

                    fieldV = VEOField.CreateBuilder();
                    fieldV.ValueString = unit;
                    SetField(FMD_UNIT, fieldV);
                }

                public override Guid GetRecordMetadataId()
                {
                    return RecordMetadataId;
                }

                public override lanravan.RecordMetadata GetRecordMetadata()
                {
                    return (RecordMetadata);
                }

                public override lanravan.RecordUIDescriptor GetDefaultRUID()
                {
                    return (DefaultRUID);
                }

                /// <summary>
                /// Factory entry point used through the registered prototype: it builds an empty
                /// instance, logs and returns null for a record of another type, and otherwise
                /// copies each field.
                /// </summary>
                public override VEORecordType Create(lanravan.Record r)
                {
                    Attribute_CobieProperty rObj = new Attribute_CobieProperty();
                    if (VEOGuid.Convert(r.TypeId) != RecordMetadataId)
                    {
                        System.Console.WriteLine("ERROR: Attribute_CobieProperty::Create() called w/ incompatible record: " + r);
                        return null;
                    }

                    // The copy goes by position, so the stored record must use the same field
                    // order as RecordMetadata: the common fields first, then sheetName, rowName,
                    // value, unit.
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
}
