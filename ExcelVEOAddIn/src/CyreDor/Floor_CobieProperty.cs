/*
 * Defines the Floor record type: two double fields, elevation and height, appended after the
 * common fields. The static constructor builds the metadata and column layout and registers a
 * prototype under RecordMetadataId. The parameterized constructor stores the two numbers. Create
 * copies a stored record's fields back by position after checking its TypeId.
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
public class Floor_CobieProperty : AbstractCobieProperty {
  public static readonly Guid RecordMetadataId = new Guid("{D4886419-76EA-4240-B3AE-EA4560A0743A}");
  public static readonly RecordMetadata RecordMetadata;
  private static readonly RecordUIDescriptor DefaultRUID;
  /// <summary>
  /// These are double-valued handles, assigned in the static constructor and used by the
  /// parameterized constructor.
  /// </summary>
  public static FieldMetadata FMD_ELEVATION;
  public static FieldMetadata FMD_HEIGHT;

  /// <summary>
  /// Empty. Calling it triggers the static constructor, which does the registration.
  /// </summary>
  public static void RegisterWithRecordFactory() {}

  static Floor_CobieProperty() {
    RecordMetadata.Builder recordMDBuilder = RecordMetadata.CreateBuilder();
    recordMDBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
    recordMDBuilder.RecordTypeName = "Floor_CobieProperty";
    // The Floor fields start at the index returned here. With a return of n, elevation is n and
    // height is n+1.
    int idx = AbstractCobieProperty.initCommonFieldMetadata(recordMDBuilder);

    //
    // Create and configure field metadata
    //

    FieldMetadata.Builder FMDBuilder = FieldMetadata.CreateBuilder();
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "elevation";
    // Double storage, so the constructor sets ValueDouble rather than ValueString.
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.DOUBLE;
    FMD_ELEVATION = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_ELEVATION);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_ELEVATION, "Elevation");

    FMDBuilder.Clear();
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "height";
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.DOUBLE;
    FMD_HEIGHT = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_HEIGHT);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_HEIGHT, "Height");

    //
    // Create and configure RUIDescriptor
    //

    RecordUIDescriptor.Builder RUIBuilder = RecordUIDescriptor.CreateBuilder();
    int columnIdx = 0;
    foreach (FieldMetadata fmd in recordMDBuilder.FieldMetadataList) {
      FieldUIDescriptor.Builder FUIBuilder = null;
      // Only these two ObjectProperty fields are excluded. Other fields get a column if
      // getDefaultFieldUIDescriptor returns a builder, numbered consecutively from 0.
      if ((ObjectProperty.FMD_PROPERTY_VALUE != fmd) && (ObjectProperty.FMD_CREATED_BY_ID != fmd)) {
        FUIBuilder = getDefaultFieldUIDescriptor(RecordMetadataId, fmd);
      }
      if (FUIBuilder != null) { 
        FUIBuilder.ColumnIndex = columnIdx++;
        RUIBuilder.AddFieldUiDescriptor(FUIBuilder);
      }
    }
    DefaultRUID = RUIBuilder.Build();
    recordMDBuilder.DefaultRuid = DefaultRUID;


    //
    // Register record
    //

    RecordMetadata = recordMDBuilder.Build();
    // Registered after RecordMetadata is built, so the prototype sees complete metadata.
    Record.recordFactoryRepository[RecordMetadataId] = new Floor_CobieProperty();
  }

  public Floor_CobieProperty() {
    initFields();
  }
  
  /// <summary>
  /// Passes "IfcBuildingStorey" as the base constructor's third argument.
  /// </summary>
  public Floor_CobieProperty(Guid veoObjectId, Guid propertyId, String name, String category, String description,
                             double elevation, double height,
                             String createdBy, DateTime createdOn) :
      base(veoObjectId, propertyId, "IfcBuildingStorey", name, category, description, createdBy, createdOn) {
    initFields();

    Field.Builder FBuilder = Field.CreateBuilder();

    FBuilder.ValueDouble = elevation;
    SetField(FMD_ELEVATION, FBuilder);

    FBuilder = Field.CreateBuilder();
    FBuilder.ValueDouble = height;
    SetField(FMD_HEIGHT, FBuilder);
  }

  public override Guid GetRecordMetadataId() { return RecordMetadataId;}
  public override RecordMetadata GetRecordMetadata() { return RecordMetadata;}
  public override RecordUIDescriptor GetDefaultRUID() { return DefaultRUID; }
  /// <summary>
  /// Returns null and writes to the console when the TypeId differs. Otherwise it copies every
  /// field by position into a fresh instance.
  /// </summary>
  public override Record Create(lanravan.Record r) {
    Floor_CobieProperty result = new Floor_CobieProperty();

    if(lanravan.Guid.Convert(r.TypeId) != RecordMetadataId) {
      System.Console.WriteLine("ERROR: Floor_CobieProperty::Create() called w/ incompatible record: " + r);
      return null;
    }

    // Positional copy: source field i must correspond to Index i in this metadata.
    for(int i=0; i<r.FieldCount; i++) {
      Field f = r.GetField(i);
      result.setField(i, Field.CreateBuilder(f));
    }

    return result;
  }
}
}}}
