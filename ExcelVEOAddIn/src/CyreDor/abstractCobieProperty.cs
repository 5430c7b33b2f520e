/*
 * Provides the shared base for COBie-style object properties, adding three string fields (external
 * system, category, description) after the fields of the generic object property. The static
 * constructor gives those fields consecutive indexes starting at the parent's field count and
 * records the new total. initCommonFieldMetadata returns that total, so a concrete subclass can
 * build its record metadata and keep numbering its own fields. The value constructor fills both
 * inherited and added fields from its arguments. getDefaultFieldUIDescriptor produces per-field
 * display settings with two fixed overrides.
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
            public abstract class AbstractCobieProperty : VEOObjectProperty
            {
                // Define rtype fields indexes
                /* NOTE: These FieldMetadata.Index values start where the last set of static fields
                 * ended and need to be appropriately increased when a new subclass is implemented.
                 */
                public static lanravan.FieldMetadata FMD_EXT_SYSTEM = null;
                public static lanravan.FieldMetadata FMD_CATEGORY = null;
                public static lanravan.FieldMetadata FMD_DESCRIPTION = null;
                /// <summary>
                /// Holds the first free field index after this class's fields; it stays 0 until the
                /// static constructor has run.
                /// </summary>
                protected static int numFields_AbstractCobiePropertyClass = 0;

                /**Public constructor for internal field initialization by subclasses only*/
                public AbstractCobieProperty()
                    : base()
                {
                    initFields();
                }
                /**Public constructor for creation of AbstractCobieProperty objects*/
                public AbstractCobieProperty(Guid veoObjectId, Guid propertyId, String extObject, String name, String category,
                                          String description, String createdBy, DateTime createdOn)
                    : base()
                {
                    initFields();

                    VEOField.Builder fieldV;

                    // A new builder is created for every field, so no two fields are handed the
                    // same builder object.
                    fieldV = VEOField.CreateBuilder();
                    fieldV.ValueGuid = VEOGuid.Convert(propertyId);
                    SetField(FMD_PROPERTY_ID, fieldV);

                    fieldV = VEOField.CreateBuilder();
                    fieldV.ValueGuid = VEOGuid.Convert(veoObjectId);
                    SetField(FMD_RALDEVAN_OBJECT_ID, fieldV);

                    fieldV = VEOField.CreateBuilder();
                    fieldV.ValueString = extObject;
                    SetField(FMD_PROPERTY_GROUP_NAME, fieldV);

                    fieldV = VEOField.CreateBuilder();
                    fieldV.ValueString = name;
                    SetField(FMD_PROPERTY_NAME, fieldV);

                    fieldV = VEOField.CreateBuilder();
                    // ExtSystem does not come from the arguments; every object made by this
                    // constructor stores the fixed value "VEO".
                    fieldV.ValueString = "VEO";
                    SetField(FMD_EXT_SYSTEM, fieldV);

                    fieldV = VEOField.CreateBuilder();
                    fieldV.ValueString = category;
                    SetField(FMD_CATEGORY, fieldV);

                    fieldV = VEOField.CreateBuilder();
                    fieldV.ValueString = description;
                    SetField(FMD_DESCRIPTION, fieldV);

                    fieldV = VEOField.CreateBuilder();
                    fieldV.ValueString = createdBy;
                    SetField(FMD_CREATED_BY, fieldV);

                    fieldV = VEOField.CreateBuilder();
                    // The .NET DateTime is converted to the lanravan timestamp type before it is
                    // stored.
                    fieldV.ValueTimestamp = VEODateTime.Convert(createdOn);
                    SetField(FMD_CREATED_ON, fieldV);
                }

                // Initialize FieldMetadata for all fields in this class
                static AbstractCobieProperty()
                {
                    // One builder is reused for all three fields; calling Clear between Build
                    // calls keeps one field's settings from carrying into the next.
                    lanravan.FieldMetadata.Builder fmdB = lanravan.FieldMetadata.CreateBuilder();
                    // ObjectProperty's static constructor sets numFields_RecordClass; run it first so these
                    // fields follow its 8 fields instead of reusing indexes 0 to 2.
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VEOObjectProperty).TypeHandle);
                    // Worked example: if numFields_RecordClass is 8, then extSystem, category and
                    // description get indexes 8, 9 and 10, and the stored total becomes 11.
                    int fid = numFields_RecordClass;

                    fmdB.Index = fid++;
                    fmdB.FieldName = "extSystem";
                    fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
                    FMD_EXT_SYSTEM = fmdB.Build();
                    // These default display names are registered under ABSTRACT_CLASS_TEMP_ID
                    // rather than under any concrete record type id.
                    SetDefaultFieldDisplayName(ABSTRACT_CLASS_TEMP_ID, FMD_EXT_SYSTEM, "ExtSystem");

                    fmdB.Clear();
                    fmdB.Index = fid++;
                    fmdB.FieldName = "category";
                    fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
                    FMD_CATEGORY = fmdB.Build();
                    SetDefaultFieldDisplayName(ABSTRACT_CLASS_TEMP_ID, FMD_CATEGORY, "Category");

                    fmdB.Clear();
                    fmdB.Index = fid++;
                    fmdB.FieldName = "description";
                    fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
                    FMD_DESCRIPTION = fmdB.Build();
                    SetDefaultFieldDisplayName(ABSTRACT_CLASS_TEMP_ID, FMD_DESCRIPTION, "Description");

                    // Subclasses read this value to start numbering their own fields after these
                    // three.
                    numFields_AbstractCobiePropertyClass = fid;
                }

                /// <summary>
                /// Meant to be called from a concrete subclass's metadata setup with its builder.
                /// The parent's common fields are added first, then these three, so the added
                /// fields follow the parent's.
                /// </summary>
                protected static int initCommonFieldMetadata(lanravan.RecordMetadata.Builder rmd)
                {
                    Guid rtId = VEOGuid.Convert(rmd.Id);
                    VEOObjectProperty.initCommonFieldMetadata(rmd);
                    rmd.AddFieldMetadata(FMD_EXT_SYSTEM);
                    rmd.AddFieldMetadata(FMD_CATEGORY);
                    rmd.AddFieldMetadata(FMD_DESCRIPTION);
                    // These names are keyed by the concrete type id taken from the builder, so
                    // each record type gets its own labels for the inherited fields.
                    SetDefaultFieldDisplayName(rtId, FMD_RALDEVAN_OBJECT_ID, "ExtIdentifier");
                    SetDefaultFieldDisplayName(rtId, FMD_PROPERTY_GROUP_NAME, "ExtObject");
                    SetDefaultFieldDisplayName(rtId, FMD_PROPERTY_NAME, "Name");
                    SetDefaultFieldDisplayName(rtId, FMD_CREATED_BY, "CreatedBy");
                    // Returns the next free field index, which is this class's running total
                    // rather than the number of fields added by this call.
                    return ( numFields_AbstractCobiePropertyClass );
                }

                /// <summary>
                /// Starts from the display name registered for this record type and field, then
                /// applies the fixed overrides. The builder is returned unbuilt so callers can
                /// adjust it further.
                /// </summary>
                protected static lanravan.FieldUIDescriptor.Builder
                    getDefaultFieldUIDescriptor(Guid RecordMetadataId, lanravan.FieldMetadata fmd)
                {
                    lanravan.FieldUIDescriptor.Builder fuiB = lanravan.FieldUIDescriptor.CreateBuilder();
                    fuiB.Fmd = fmd;
                    fuiB.FieldDisplayName = VEORecordType.GetDefaultFieldDisplayName(RecordMetadataId, fmd);

                    // some default hardcoded overrides
                    if (FMD_PROPERTY_ID == fmd)
                    {
                        // A column width of zero keeps the property id out of view.
                        fuiB.ColumnWidth = 0;
                    }
                    else if (FMD_DESCRIPTION == fmd)
                    {
                        // Description is made editable and given a background colour of RGB 220,
                        // 220, 200.
                        fuiB.ReadOnly = false;
                        fuiB.ColorBg = (lanravan.RGBA_uint8.BuildColor(220, 220, 200));
                    }
                    return (fuiB);
                }
            }
        }
    }
}
