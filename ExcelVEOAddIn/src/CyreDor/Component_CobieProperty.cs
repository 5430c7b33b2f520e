/*
 * Defines a COBie component record type that appends seven fields after the common fields from
 * initCommonFieldMetadata: space, serial number, installation date, warranty start date, tag
 * number, bar code and asset identifier. The static constructor relabels the inherited category
 * field as TypeName and builds the metadata and a default UI descriptor once. It then registers a
 * prototype in recordFactoryRepository keyed by RecordMetadataId. The full constructor routes
 * typeName into the base category slot and fills the seven extra fields, converting the two dates
 * into timestamps. Create rebuilds an instance from a stored record by copying fields by position
 * after a type id check, and all instances share the static metadata and field handles.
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
            /// Shares AbstractCobieProperty's common fields and adds seven component fields; the
            /// overrides below return the one static metadata set for every instance.
            /// </summary>
            public class Component_CobieProperty : AbstractCobieProperty
            {
                /// <summary>
                /// Registry key and metadata id; Create compares each incoming record's TypeId
                /// against it.
                /// </summary>
                public static readonly Guid RecordMetadataId = new Guid("{2BB5A708-3EAB-48b1-B0D3-4D29A6A1F53F}");
                /// <summary>
                /// Both this and DefaultRUID stay null until the static constructor assigns them
                /// once.
                /// </summary>
                public static readonly lanravan.RecordMetadata RecordMetadata = null;
                private static readonly lanravan.RecordUIDescriptor DefaultRUID = null;

                // Define rtype fields indexes
                /* NOTE: These FieldMetadata.Index values start where the last set of static fields
                 * ended and need to be appropriately increased when a new subclass is implemented.
                 */
                public static lanravan.FieldMetadata FMD_SPACE = null;
                /// <summary>
                /// Handles built in the static constructor in declaration order after FMD_SPACE;
                /// each is null until then, and any code passing them to SetField depends on that
                /// setup having run.
                /// </summary>
                public static lanravan.FieldMetadata FMD_SERIAL_NUMBER = null;
                public static lanravan.FieldMetadata FMD_INSTALLATION_DATE = null;
                public static lanravan.FieldMetadata FMD_WARRANTY_START_DATE = null;
                public static lanravan.FieldMetadata FMD_TAG_NUMBER = null;
                public static lanravan.FieldMetadata FMD_BAR_CODE = null;
                public static lanravan.FieldMetadata FMD_ASSET_IDENTIFIER = null;

                // Useful to simplify class loading (static init)
                public static void RegisterWithRecordFactory()
                {
                }

                /// <summary>
                /// Runs once before the type is first used; the empty RegisterWithRecordFactory
                /// exists only to trigger it.
                /// </summary>
                static Component_CobieProperty()
                {
                    // Initialize record metadata
                    lanravan.RecordMetadata.Builder rmdB = lanravan.RecordMetadata.CreateBuilder();
                    rmdB.Id = VEOGuid.Convert(RecordMetadataId);
                    rmdB.RecordTypeName = "Component_CobieProperty";
                    // Returns the next free field index; if it returns k, space is k, serialNumber
                    // k+1, installationDate k+2, warrantyStartDate k+3, tagNumber k+4, barCode k+5
                    // and assetIdentifier k+6.
                    int fid = AbstractCobieProperty.initCommonFieldMetadata(rmdB);

                    // Overrides from above base init
                    SetDefaultFieldDisplayName(RecordMetadataId, FMD_CATEGORY, "TypeName");

                    lanravan.FieldMetadata.Builder fmdB = lanravan.FieldMetadata.CreateBuilder();
                    fmdB.Index = fid++;
                    fmdB.FieldName = "space";
                    fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
                    FMD_SPACE = fmdB.Build();
                    rmdB.AddFieldMetadata(FMD_SPACE);
                    SetDefaultFieldDisplayName(RecordMetadataId, FMD_SPACE, "Space");

                    // Clear stops the previous field's settings from carrying into the next one
                    // built on the same builder.
                    fmdB.Clear();
                    fmdB.Index = fid++;
                    fmdB.FieldName = "serialNumber";
                    fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
                    FMD_SERIAL_NUMBER = fmdB.Build();
                    rmdB.AddFieldMetadata(FMD_SERIAL_NUMBER);
                    SetDefaultFieldDisplayName(RecordMetadataId, FMD_SERIAL_NUMBER, "SerialNumber");

                    fmdB.Clear();
                    fmdB.Index = fid++;
                    fmdB.FieldName = "installationDate";
                    // Both date fields are stored as TIMESTAMP, matching the ValueTimestamp that
                    // the full constructor writes into them.
                    fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP;
                    FMD_INSTALLATION_DATE = fmdB.Build();
                    rmdB.AddFieldMetadata(FMD_INSTALLATION_DATE);
                    SetDefaultFieldDisplayName(RecordMetadataId, FMD_INSTALLATION_DATE, "InstallationDate");

                    fmdB.Clear();
                    fmdB.Index = fid++;
                    fmdB.FieldName = "warrantyStartDate";
                    fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP;
                    FMD_WARRANTY_START_DATE = fmdB.Build();
                    rmdB.AddFieldMetadata(FMD_WARRANTY_START_DATE);
                    SetDefaultFieldDisplayName(RecordMetadataId, FMD_WARRANTY_START_DATE, "WarrantyStartDate");

                    fmdB.Clear();
                    fmdB.Index = fid++;
                    fmdB.FieldName = "tagNumber";
                    fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
                    FMD_TAG_NUMBER = fmdB.Build();
                    rmdB.AddFieldMetadata(FMD_TAG_NUMBER);
                    SetDefaultFieldDisplayName(RecordMetadataId, FMD_TAG_NUMBER, "TagNumber");

                    fmdB.Clear();
                    fmdB.Index = fid++;
                    fmdB.FieldName = "barCode";
                    fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
                    FMD_BAR_CODE = fmdB.Build();
                    rmdB.AddFieldMetadata(FMD_BAR_CODE);
                    SetDefaultFieldDisplayName(RecordMetadataId, FMD_BAR_CODE, "BarCode");

                    fmdB.Clear();
                    fmdB.Index = fid++;
                    fmdB.FieldName = "assetIdentifier";
                    fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
                    FMD_ASSET_IDENTIFIER = fmdB.Build();
                    rmdB.AddFieldMetadata(FMD_ASSET_IDENTIFIER);
                    SetDefaultFieldDisplayName(RecordMetadataId, FMD_ASSET_IDENTIFIER, "AssetIdentifier");

                    // Initialize RUID
                    lanravan.RecordUIDescriptor.Builder ruidB = lanravan.RecordUIDescriptor.CreateBuilder();

                    // Counts only the descriptors that are added, so ColumnIndex values run 0, 1,
                    // 2 and so on without gaps even when fields are skipped.
                    int ruidIdx = 0;
                    foreach( lanravan.FieldMetadata ruidFMD in rmdB.FieldMetadataList)
                    {
                        lanravan.FieldUIDescriptor.Builder fuidB = null;
                        // The base property-value and created-by fields get no default column; all
                        // other fields are offered to getDefaultFieldUIDescriptor.
                        if (VEOObjectProperty.FMD_PROPERTY_VALUE != ruidFMD
                            && VEOObjectProperty.FMD_CREATED_BY_ID != ruidFMD)
                        {
                            fuidB = getDefaultFieldUIDescriptor(RecordMetadataId, ruidFMD);
                        }

                        // A null builder, coming from an excluded field or from no default
                        // descriptor, adds nothing and does not use up a column.
                        if (null != fuidB)
                        {
                            fuidB.ColumnIndex = ruidIdx++;
                            ruidB.AddFieldUiDescriptor(fuidB);
                        }
                    }
                    // Built before RecordMetadata because it is embedded in the metadata as
                    // DefaultRuid.
                    DefaultRUID = ruidB.Build();

                    // Done initializing RUID
                    rmdB.DefaultRuid = DefaultRUID;
                    RecordMetadata = rmdB.Build();

                    // This initialization orders are important, make sure record types
                    // are initialized before the instances
                    VEORecordType.recordFactoryRepository[RecordMetadataId] = new Component_CobieProperty();
                }

                /**Public constructor for creation of Component_CobieProperty via the recordFactoryRepository.*/
                public Component_CobieProperty()
                    : base()
                {
                    // Prepares the instance's fields; Create and the registered prototype use this
                    // empty form.
                    initFields();
                }

                /// <summary>
                /// typeName is passed as the base category, which the static constructor labels
                /// TypeName, and extObject also goes to the base; the remaining values fill the
                /// component fields.
                /// </summary>
                public Component_CobieProperty(Guid veoObjectId, Guid propertyId, String name, String typeName,
                                          String description, String space, String serialNumber,
                                          DateTime installationDate, DateTime warrantyStartDate,
                                          String tagNumber, String barCode, String assetIdentifier,
                                          String extObject, String createdBy, DateTime createdOn)
                    : base(veoObjectId, propertyId, extObject, name, typeName, description, createdBy, createdOn)
                {
                    initFields();

                    // Each field gets its own new builder so values are not shared between fields.
                    VEOField.Builder fieldV;

                    fieldV = VEOField.CreateBuilder();
                    fieldV.ValueString = space;
                    SetField(FMD_SPACE, fieldV);

                    fieldV = VEOField.CreateBuilder();
                    fieldV.ValueString = serialNumber;
                    SetField(FMD_SERIAL_NUMBER, fieldV);

                    fieldV = VEOField.CreateBuilder();
                    // VEODateTime.Convert turns each .NET DateTime into the timestamp value that
                    // this TIMESTAMP field stores; no check for an unset date is made here.
                    fieldV.ValueTimestamp = VEODateTime.Convert(installationDate);
                    SetField(FMD_INSTALLATION_DATE, fieldV);

                    fieldV = VEOField.CreateBuilder();
                    fieldV.ValueTimestamp = VEODateTime.Convert(warrantyStartDate);
                    SetField(FMD_WARRANTY_START_DATE, fieldV);

                    fieldV = VEOField.CreateBuilder();
                    fieldV.ValueString = tagNumber;
                    SetField(FMD_TAG_NUMBER, fieldV);

                    fieldV = VEOField.CreateBuilder();
                    fieldV.ValueString = barCode;
                    SetField(FMD_BAR_CODE, fieldV);

                    fieldV = VEOField.CreateBuilder();
                    fieldV.ValueString = assetIdentifier;
                    SetField(FMD_ASSET_IDENTIFIER, fieldV);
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
                /// Starts from an empty instance, logs to the console and returns null if the
                /// record is of another type, and otherwise copies each field by index.
                /// </summary>
                public override VEORecordType Create(lanravan.Record r)
                {
                    Component_CobieProperty rObj = new Component_CobieProperty();
                    if (VEOGuid.Convert(r.TypeId) != RecordMetadataId)
                    {
                        System.Console.WriteLine("ERROR: Component_CobieProperty::Create() called w/ incompatible record: " + r);
                        return null;
                    }

                    // Positional copy: field i of the stored record lands in slot i, so the stored
                    // layout must match the order built in the static constructor.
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
