/*
 * Defines the Facility record type: fourteen string fields appended after the common fields that
 * AbstractCobieProperty.initCommonFieldMetadata adds. The static constructor builds the field
 * metadata and a default column layout, then stores a prototype instance in
 * Record.recordFactoryRepository under RecordMetadataId. The parameterized constructor fills each
 * field from its arguments through the FMD_ handles. Create rebuilds an instance from a
 * lanravan.Record by copying fields by position, so stored field order must match the Index values
 * assigned here.
 */
using System;

using lanravan;
using PelteFen;

using Guid = System.Guid;
using DateTime = System.DateTime;
using Record = PelteFen.Record;

namespace CyreDor {
namespace ObjectProperties {
namespace COBie {
public class Facility_CobieProperty : AbstractCobieProperty {
  /// <summary>
  /// Fixed type id. It keys the factory repository and the default display names, and Create
  /// compares each incoming record's TypeId against it.
  /// </summary>
  public static readonly Guid RecordMetadataId = new Guid("{574856AD-2E81-4b65-9F18-C1CB2BE19E06}");
  public static readonly RecordMetadata RecordMetadata;
  private static readonly RecordUIDescriptor DefaultRUID;
  /// <summary>
  /// These handles are assigned once, in the static constructor, and the parameterized constructor
  /// uses them to address its fields. Each one has string storage.
  /// </summary>
  public static FieldMetadata FMD_PROJECT_NAME;
  public static FieldMetadata FMD_SITE_NAME;
  public static FieldMetadata FMD_LINEAR_UNITS;
  public static FieldMetadata FMD_AREA_UNITS;
  public static FieldMetadata FMD_VOLUME_UNITS;
  public static FieldMetadata FMD_CURRENCY_UNITS;
  public static FieldMetadata FMD_AREA_MEASUREMENT;
  public static FieldMetadata FMD_EXT_SITE_OBJECT;
  public static FieldMetadata FMD_EXT_SITE_IDENTIFIER;
  public static FieldMetadata FMD_EXT_FACILITY_OBJECT;
  public static FieldMetadata FMD_EXT_FACILITY_IDENTIFIER;
  public static FieldMetadata FMD_PROJECT_DESCRIPTION;
  public static FieldMetadata FMD_SITE_DESCRIPTION;
  public static FieldMetadata FMD_PHASE;

  /// <summary>
  /// The body is empty on purpose. Calling it is enough, because C# runs an explicit static
  /// constructor before any static member of the type is used, and that constructor performs the
  /// factory registration.
  /// </summary>
  public static void RegisterWithRecordFactory() {}

  static Facility_CobieProperty() {
    RecordMetadata.Builder recordMDBuilder = RecordMetadata.CreateBuilder();
    recordMDBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
    recordMDBuilder.RecordTypeName = "Facility_CobieProperty";
    // The returned value becomes the Index of the first Facility field, so these fields follow the
    // common ones with no overlap.
    int idx = AbstractCobieProperty.initCommonFieldMetadata(recordMDBuilder);

    //
    // Create and configure field metadata
    //

    FieldMetadata.Builder FMDBuilder = FieldMetadata.CreateBuilder();
    // Indices go up by one per field. If idx starts at n, projectName gets n and phase gets n+13.
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "projectName";
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
    FMD_PROJECT_NAME = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_PROJECT_NAME);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_PROJECT_NAME, "ProjectName");

    // Reset the shared builder so settings from the previous field do not carry into the next
    // FieldMetadata.
    FMDBuilder.Clear();
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "siteName";
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
    FMD_SITE_NAME = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_SITE_NAME);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_SITE_NAME, "SiteName");

    FMDBuilder.Clear();
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "linearUnits";
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
    FMD_LINEAR_UNITS = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_LINEAR_UNITS);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_LINEAR_UNITS, "LinearUnits");

    FMDBuilder.Clear();
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "areaUnits";
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
    FMD_AREA_UNITS = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_AREA_UNITS);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_AREA_UNITS, "AreaUnits");

    FMDBuilder.Clear();
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "volumeUnits";
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
    FMD_VOLUME_UNITS = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_VOLUME_UNITS);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_VOLUME_UNITS, "VolumeUnits");

    FMDBuilder.Clear();
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "currencyUnits";
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
    FMD_CURRENCY_UNITS = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_CURRENCY_UNITS);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_CURRENCY_UNITS, "CurrencyUnits");

    FMDBuilder.Clear();
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "areaMeasurement";
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
    FMD_AREA_MEASUREMENT = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_AREA_MEASUREMENT);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_AREA_MEASUREMENT, "AreaMeasurement");

    FMDBuilder.Clear();
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "extSiteObject";
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
    FMD_EXT_SITE_OBJECT = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_EXT_SITE_OBJECT);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_EXT_SITE_OBJECT, "ExtSiteObject");

    FMDBuilder.Clear();
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "extSiteIdentifier";
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
    FMD_EXT_SITE_IDENTIFIER = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_EXT_SITE_IDENTIFIER);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_EXT_SITE_IDENTIFIER, "ExtSiteIdentifier");

    FMDBuilder.Clear();
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "extFacilityObject";
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
    FMD_EXT_FACILITY_OBJECT = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_EXT_FACILITY_OBJECT);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_EXT_FACILITY_OBJECT, "ExtFacilityObject");

    FMDBuilder.Clear();
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "extFacilityIdentifier";
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
    FMD_EXT_FACILITY_IDENTIFIER = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_EXT_FACILITY_IDENTIFIER);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_EXT_FACILITY_IDENTIFIER, "ExtFacilityIdentifier");

    FMDBuilder.Clear();
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "projectDescription";
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
    FMD_PROJECT_DESCRIPTION = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_PROJECT_DESCRIPTION);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_PROJECT_DESCRIPTION, "ProjectDescription");

    FMDBuilder.Clear();
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "siteDescription";
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
    FMD_SITE_DESCRIPTION = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_SITE_DESCRIPTION);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_SITE_DESCRIPTION, "SiteDescription");

    FMDBuilder.Clear();
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "phase";
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
    FMD_PHASE = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_PHASE);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_PHASE, "Phase");

    //
    // Create and configure RUIDescriptor
    //

    RecordUIDescriptor.Builder RUIBuilder = RecordUIDescriptor.CreateBuilder();
    // Column numbers count only the fields that get a UI descriptor, so skipped fields leave no
    // gaps. For the list [A, FMD_PROPERTY_VALUE, B], A gets column 0 and B gets column 1.
    int columnIdx = 0;
    foreach (FieldMetadata fmd in recordMDBuilder.FieldMetadataList) {
      FieldUIDescriptor.Builder FUIBuilder = null;
      // The two ObjectProperty fields never get a column. Every other field, common or
      // Facility-specific, is offered to getDefaultFieldUIDescriptor.
      if ((ObjectProperty.FMD_PROPERTY_VALUE != fmd) && (ObjectProperty.FMD_CREATED_BY_ID != fmd)) {
        FUIBuilder = getDefaultFieldUIDescriptor(RecordMetadataId, fmd);
      }
      // A null builder, whether from the exclusion above or from getDefaultFieldUIDescriptor,
      // means no column and no column number is used up.
      if (FUIBuilder != null) { 
        FUIBuilder.ColumnIndex = columnIdx++;
        RUIBuilder.AddFieldUiDescriptor(FUIBuilder);
      }
    }
    DefaultRUID = RUIBuilder.Build();
    // This must be set before recordMDBuilder.Build() so the built RecordMetadata carries the
    // layout.
    recordMDBuilder.DefaultRuid = DefaultRUID;


    //
    // Register record
    //

    RecordMetadata = recordMDBuilder.Build();
    // This runs after RecordMetadata is assigned, so the prototype and anything it calls through
    // GetRecordMetadata see the finished metadata. Re-running it replaces any entry under the same
    // id.
    Record.recordFactoryRepository[RecordMetadataId] = new Facility_CobieProperty();
  }

  /// <summary>
  /// Used by Create and by the prototype in the static constructor. It sets up fields through
  /// initFields and assigns no values.
  /// </summary>
  public Facility_CobieProperty() {
    initFields();
  }
  
  /// <summary>
  /// The base constructor gets String.Empty as its third argument, whereas the Floor and Space
  /// constructors pass an Ifc type name there. The parameter ProjectDescription fills
  /// FMD_PROJECT_DESCRIPTION.
  /// </summary>
  public Facility_CobieProperty(Guid veoObjectId, Guid propertyId, String name, String category, String description,
                                String projectName, String siteName, String linearUnits, String areaUnits, String volumeUnits,
                                String currencyUnits, String areaMeasurement, String extSiteObject, String extSiteIdentifier,
                                String extFacilityObject, String extFacilityIdentifier, String ProjectDescription,
                                String siteDescription, String phase, String createdBy, DateTime createdOn) :
      base(veoObjectId, propertyId, String.Empty, name, category, description, createdBy, createdOn) {
    initFields();

    // Each field gets its own newly created Field.Builder, so no builder instance is passed to
    // SetField twice.
    Field.Builder FBuilder = Field.CreateBuilder();

    FBuilder.ValueString = projectName;
    SetField(FMD_PROJECT_NAME, FBuilder);

    FBuilder = Field.CreateBuilder();
    FBuilder.ValueString = siteName;
    SetField(FMD_SITE_NAME, FBuilder);

    FBuilder = Field.CreateBuilder();
    FBuilder.ValueString = linearUnits;
    SetField(FMD_LINEAR_UNITS, FBuilder);

    FBuilder = Field.CreateBuilder();
    FBuilder.ValueString = areaUnits;
    SetField(FMD_AREA_UNITS, FBuilder);

    FBuilder = Field.CreateBuilder();
    FBuilder.ValueString = volumeUnits;
    SetField(FMD_VOLUME_UNITS, FBuilder);

    FBuilder = Field.CreateBuilder();
    FBuilder.ValueString = currencyUnits;
    SetField(FMD_CURRENCY_UNITS, FBuilder);

    FBuilder = Field.CreateBuilder();
    FBuilder.ValueString = areaMeasurement;
    SetField(FMD_AREA_MEASUREMENT, FBuilder);

    FBuilder = Field.CreateBuilder();
    FBuilder.ValueString = extSiteObject;
    SetField(FMD_EXT_SITE_OBJECT, FBuilder);

    FBuilder = Field.CreateBuilder();
    FBuilder.ValueString = extSiteIdentifier;
    SetField(FMD_EXT_SITE_IDENTIFIER, FBuilder);

    FBuilder = Field.CreateBuilder();
    FBuilder.ValueString = extFacilityObject;
    SetField(FMD_EXT_FACILITY_OBJECT, FBuilder);

    FBuilder = Field.CreateBuilder();
    FBuilder.ValueString = extFacilityIdentifier;
    SetField(FMD_EXT_FACILITY_IDENTIFIER, FBuilder);

    FBuilder = Field.CreateBuilder();
    FBuilder.ValueString = ProjectDescription;
    SetField(FMD_PROJECT_DESCRIPTION, FBuilder);

    FBuilder = Field.CreateBuilder();
    FBuilder.ValueString = siteDescription;
    SetField(FMD_SITE_DESCRIPTION, FBuilder);

    FBuilder = Field.CreateBuilder();
    FBuilder.ValueString = phase;
    SetField(FMD_PHASE, FBuilder);
  }

  public override Guid GetRecordMetadataId() { return RecordMetadataId;}
  public override RecordMetadata GetRecordMetadata() { return RecordMetadata;}
  public override RecordUIDescriptor GetDefaultRUID() { return DefaultRUID; }
  /// <summary>
  /// This is the factory entry point called on the registered prototype. It returns a new instance,
  /// or null after a console message if the record's TypeId is not RecordMetadataId.
  /// </summary>
  public override Record Create(lanravan.Record r) {
    // The instance is allocated before the type check, so a mismatch discards it.
    Facility_CobieProperty result = new Facility_CobieProperty();

    if(lanravan.Guid.Convert(r.TypeId) != RecordMetadataId) {
      System.Console.WriteLine("ERROR: Facility_CobieProperty::Create() called w/ incompatible record: " + r);
      return null;
    }

    // Field i of the source goes to slot i of the result. This relies on the source record using
    // the same Index order as the metadata built above, with common fields first and phase last.
    for(int i=0; i<r.FieldCount; i++) {
      Field f = r.GetField(i);
      result.setField(i, Field.CreateBuilder(f));
    }

    return result;
  }
}
}}}
