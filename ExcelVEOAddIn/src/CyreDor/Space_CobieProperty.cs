/*
 * Defines the Space record type: two string fields (floorName, roomTag) and three double fields
 * (usableHeight, grossArea, netArea) appended after the common fields. The static constructor
 * builds the metadata and a default column layout, then registers a prototype in
 * Record.recordFactoryRepository. The parameterized constructor fills each field with the value
 * type its metadata declares. Create restores an instance from a stored record by copying fields
 * by position once the TypeId matches.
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
public class Space_CobieProperty : AbstractCobieProperty {
  public static readonly Guid RecordMetadataId = new Guid("{C3954BB8-D288-4ab7-9CC4-66E2F4B507DF}");
  public static readonly RecordMetadata RecordMetadata;
  private static readonly RecordUIDescriptor DefaultRUID;
  /// <summary>
  /// The first two handles are strings and the last three are doubles, matching the
  /// ValueStorageType set in the static constructor.
  /// </summary>
  public static FieldMetadata FMD_FLOOR_NAME;
  public static FieldMetadata FMD_ROOM_TAG;
  public static FieldMetadata FMD_USABLE_HEIGHT;
  public static FieldMetadata FMD_GROSS_AREA;
  public static FieldMetadata FMD_NET_AREA;

  /// <summary>
  /// Empty. Calling it forces the static constructor, and with it the registration, to run.
  /// </summary>
  public static void RegisterWithRecordFactory() {}

  static Space_CobieProperty() {
    RecordMetadata.Builder recordMDBuilder = RecordMetadata.CreateBuilder();
    recordMDBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
    recordMDBuilder.RecordTypeName = "Space_CobieProperty";
    // With a return of n, floorName gets n, roomTag n+1, usableHeight n+2, grossArea n+3 and
    // netArea n+4.
    int idx = AbstractCobieProperty.initCommonFieldMetadata(recordMDBuilder);

    //
    // Create and configure field metadata
    //

    FieldMetadata.Builder FMDBuilder = FieldMetadata.CreateBuilder();
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "floorName";
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
    FMD_FLOOR_NAME = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_FLOOR_NAME);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_FLOOR_NAME, "FloorName");

    FMDBuilder.Clear();
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "roomTag";
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
    FMD_ROOM_TAG = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_ROOM_TAG);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_ROOM_TAG, "RoomTag");

    FMDBuilder.Clear();
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "usableHeight";
    // The storage type switches from STRING to DOUBLE here. The constructor must set ValueDouble
    // for this field and the two after it.
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.DOUBLE;
    FMD_USABLE_HEIGHT = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_USABLE_HEIGHT);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_USABLE_HEIGHT, "UsableHeight");

    FMDBuilder.Clear();
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "grossArea";
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.DOUBLE;
    FMD_GROSS_AREA = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_GROSS_AREA);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_GROSS_AREA, "GrossArea");

    FMDBuilder.Clear();
    FMDBuilder.Index=idx++;
    FMDBuilder.FieldName = "netArea";
    FMDBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.DOUBLE;
    FMD_NET_AREA = FMDBuilder.Build();
    recordMDBuilder.AddFieldMetadata(FMD_NET_AREA);
    Record.SetDefaultFieldDisplayName(RecordMetadataId, FMD_NET_AREA, "NetArea");

    //
    // Create and configure RUIDescriptor
    //

    RecordUIDescriptor.Builder RUIBuilder = RecordUIDescriptor.CreateBuilder();
    int columnIdx = 0;
    foreach (FieldMetadata fmd in recordMDBuilder.FieldMetadataList) {
      FieldUIDescriptor.Builder FUIBuilder = null;
      // FMD_PROPERTY_VALUE and FMD_CREATED_BY_ID get no column. Every other field is offered to
      // getDefaultFieldUIDescriptor, and only non-null results use up a column number.
      if ((ObjectProperty.FMD_PROPERTY_VALUE != fmd) && (ObjectProperty.FMD_CREATED_BY_ID != fmd)) {
        FUIBuilder = getDefaultFieldUIDescriptor(RecordMetadataId, fmd);
      }
      if (FUIBuilder != null) { 
        FUIBuilder.ColumnIndex = columnIdx++;
        RUIBuilder.AddFieldUiDescriptor(FUIBuilder);
      }
    }
    DefaultRUID = RUIBuilder.Build();
    // Assigned before Build so the layout is part of RecordMetadata.
    recordMDBuilder.DefaultRuid = DefaultRUID;


    //
    // Register record
    //

    RecordMetadata = recordMDBuilder.Build();
    // Stores the prototype that Create is later called on. It comes after RecordMetadata is
    // assigned.
    Record.recordFactoryRepository[RecordMetadataId] = new Space_CobieProperty();
  }

  public Space_CobieProperty() {
    initFields();
  }
  
  /// <summary>
  /// Passes "IfcSpace" as the base constructor's third argument. The double parameters are stored
  /// as given, without range checks.
  /// </summary>
  public Space_CobieProperty(Guid veoObjectId, Guid propertyId, String name, String category, String description,
                             String floorName, String roomTag, double usableHeight, double grossArea, double netArea,
                             String createdBy, DateTime createdOn) :
      base(veoObjectId, propertyId, "IfcSpace", name, category, description, createdBy, createdOn) {
    initFields();

    Field.Builder FBuilder = Field.CreateBuilder();

    // String values go into ValueString. The doubles below go into ValueDouble, in line with each
    // field's storage type.
    FBuilder.ValueString = floorName;
    SetField(FMD_FLOOR_NAME, FBuilder);

    FBuilder = Field.CreateBuilder();
    FBuilder.ValueString = roomTag;
    SetField(FMD_ROOM_TAG, FBuilder);

    FBuilder = Field.CreateBuilder();
    FBuilder.ValueDouble = usableHeight;
    SetField(FMD_USABLE_HEIGHT, FBuilder);

    FBuilder = Field.CreateBuilder();
    FBuilder.ValueDouble = grossArea;
    SetField(FMD_GROSS_AREA, FBuilder);

    FBuilder = Field.CreateBuilder();
    FBuilder.ValueDouble = netArea;
    SetField(FMD_NET_AREA, FBuilder);
  }

  public override Guid GetRecordMetadataId() { return RecordMetadataId;}
  public override RecordMetadata GetRecordMetadata() { return RecordMetadata;}
  public override RecordUIDescriptor GetDefaultRUID() { return DefaultRUID; }
  /// <summary>
  /// Returns null with a console message when the record's TypeId is not this type's id. Otherwise
  /// it returns a new instance holding copies of every source field.
  /// </summary>
  public override Record Create(lanravan.Record r) {
    Space_CobieProperty result = new Space_CobieProperty();

    if(lanravan.Guid.Convert(r.TypeId) != RecordMetadataId) {
      System.Console.WriteLine("ERROR: Space_CobieProperty::Create() called w/ incompatible record: " + r);
      return null;
    }

    // Fields are matched only by position, so a source record whose field order differs from the
    // Index order built above would fill the wrong slots.
    for(int i=0; i<r.FieldCount; i++) {
      Field f = r.GetField(i);
      result.setField(i, Field.CreateBuilder(f));
    }

    return result;
  }
}
}}}
