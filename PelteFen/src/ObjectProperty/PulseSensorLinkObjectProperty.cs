/*
 * Defines the Pulse_Sensor_Links record type: the eight common object-property fields plus tag
 * name, tag value, sensor id and note. The static constructor builds the RecordMetadata, including
 * the fields, the UI column layout, a table type hint and a default sort. It then registers a
 * prototype instance with RecordFactory under a fixed metadata id. After that, the factory creates
 * instances through NewInstance, and Create copies an incoming protobuf record of this type field
 * by field.
 */
namespace PelteFen.ObjectProperty {
  using lanravan;

  public class PulseSensorLinkObjectProperty : ObjectProperty {
    #region Constants

    /// <summary>
    /// This fixed id is the key for the factory registration, and Create compares it against an
    /// incoming record's TypeId.
    /// </summary>
    public static readonly System.Guid RecordMetadataId = new System.Guid("{CB9BFE9C-2E25-40BD-88F3-EAB7F160ACCE}");
    public static readonly RecordMetadata RecordMetadata;

    #endregion

    #region RecordMetadata

    private static readonly RecordUIDescriptor DefaultRUID;

    #endregion

    #region FieldMetadata

    public static FieldMetadata FMD_TAG_NAME;
    public static FieldMetadata FMD_TAG_VALUE;
    public static FieldMetadata FMD_SENSOR_ID;
    public static FieldMetadata FMD_NOTE;
    #endregion

    /// <summary>
    /// Calling any static member triggers the static constructor, which does the registration.
    /// Repeat calls are harmless because the static constructor runs only once, so Dictionary.Add
    /// in RegisterStatic never sees the same id twice from here.
    /// </summary>
    public static void RegisterWithRecordFactory() {
      // nothing to do here - static ctor gets called when this gets called
    }

    internal override Record NewInstance(RecordMetadata rmd) {
      return new PulseSensorLinkObjectProperty(rmd);
    }

    /// <summary>
    /// Calling initCommonFieldMetadata first runs ObjectProperty's static constructor, so the
    /// common field metadata exists before it is used. Because it returns 8, tag name, tag value,
    /// sensor id and note get indices 8, 9, 10 and 11.
    /// </summary>
    static PulseSensorLinkObjectProperty() {
      RecordMetadata.Builder recordMetadataBuilder = RecordMetadata.CreateBuilder();
      recordMetadataBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
      recordMetadataBuilder.RecordTypeName = "Pulse_Sensor_Links";
      // add common fields
      int field_ctr = initCommonFieldMetadata(recordMetadataBuilder);

      FMD_TAG_NAME = setupField(typeof(PulseSensorLinkObjectProperty).Name, field_ctr++, "FMD_TAG_NAME",
                              "Tag Name", FieldMetadata.Types.FieldValueStorageType.STRING);
      recordMetadataBuilder.AddFieldMetadata(FMD_TAG_NAME);

      FMD_TAG_VALUE = setupField(typeof(PulseSensorLinkObjectProperty).Name, field_ctr++, "FMD_TAG_VALUE",
                              "Tag Value", FieldMetadata.Types.FieldValueStorageType.STRING);
      recordMetadataBuilder.AddFieldMetadata(FMD_TAG_VALUE);

      FMD_SENSOR_ID = setupField(typeof(PulseSensorLinkObjectProperty).Name, field_ctr++, "FMD_SENSOR_ID",
                              "Sensor Id", FieldMetadata.Types.FieldValueStorageType.GUID);
      recordMetadataBuilder.AddFieldMetadata(FMD_SENSOR_ID);

      FMD_NOTE = setupField(typeof(PulseSensorLinkObjectProperty).Name, field_ctr++, "FMD_NOTE",
                              "Note", FieldMetadata.Types.FieldValueStorageType.STRING);
      recordMetadataBuilder.AddFieldMetadata(FMD_NOTE);

      // UI columns are numbered from 0, separately from field indices. The four own fields come
      // first, then property id, created by and created on. The remaining common fields get no
      // column.
      RecordUIDescriptor.Builder ruiDescriptorbldr = RecordUIDescriptor.CreateBuilder();
      int fuicounter = 0;
      FieldUIDescriptor.Builder ffuiDesc;


      ffuiDesc = setupFieldUIDescriptor(typeof(PulseSensorLinkObjectProperty).Name, fuicounter++, FMD_TAG_NAME);
      ruiDescriptorbldr.AddFieldUiDescriptor(ffuiDesc);
      ffuiDesc = setupFieldUIDescriptor(typeof(PulseSensorLinkObjectProperty).Name, fuicounter++, FMD_TAG_VALUE);
      ruiDescriptorbldr.AddFieldUiDescriptor(ffuiDesc);
      ffuiDesc = setupFieldUIDescriptor(typeof(PulseSensorLinkObjectProperty).Name, fuicounter++, FMD_SENSOR_ID);
      ruiDescriptorbldr.AddFieldUiDescriptor(ffuiDesc);
      ffuiDesc = setupFieldUIDescriptor(typeof(PulseSensorLinkObjectProperty).Name, fuicounter++, FMD_NOTE);
      ruiDescriptorbldr.AddFieldUiDescriptor(ffuiDesc);
      
      
      ffuiDesc = setupFieldUIDescriptor(typeof(PulseSensorLinkObjectProperty).Name, fuicounter++, FMD_PROPERTY_ID);
      // property_id gets a zero column width and is marked read-only.
      ffuiDesc.ColumnWidth = 0;
      ffuiDesc.ReadOnly = true;
      ruiDescriptorbldr.AddFieldUiDescriptor(ffuiDesc);
      ffuiDesc = setupFieldUIDescriptor(typeof(PulseSensorLinkObjectProperty).Name, fuicounter++, FMD_CREATED_BY);
      ffuiDesc.ReadOnly = true;
      ruiDescriptorbldr.AddFieldUiDescriptor(ffuiDesc);
      ffuiDesc = setupFieldUIDescriptor(typeof(PulseSensorLinkObjectProperty).Name, fuicounter++, FMD_CREATED_ON);
      ffuiDesc.ReadOnly = true;
      ruiDescriptorbldr.AddFieldUiDescriptor(ffuiDesc);

      DefaultRUID = ruiDescriptorbldr.Build();
      recordMetadataBuilder.DefaultRuid = DefaultRUID;

      RecordTableInfo.Builder recordTableInfoBldr = RecordTableInfo.CreateBuilder();
      // initCommonFieldMetadata has already set table info holding the property_id primary key, so
      // that info is merged in here rather than replaced.
      if (recordMetadataBuilder.HasRecordTableInfo) {
        recordTableInfoBldr.MergeFrom(recordMetadataBuilder.RecordTableInfo);
      }
      recordTableInfoBldr.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.PULSE_SENSOR_LINK;
      // Results sort by tag name first, then by tag value.
      recordTableInfoBldr.AddDefaultResultOrder(ResultOrder.CreateBuilder().SetColumn(FMD_TAG_NAME).Build());
      recordTableInfoBldr.AddDefaultResultOrder(ResultOrder.CreateBuilder().SetColumn(FMD_TAG_VALUE).Build());
      recordMetadataBuilder.SetRecordTableInfo(recordTableInfoBldr);

      // The factory hands this same metadata to the prototype's NewInstance for every instance it
      // creates.
      RecordMetadata = recordMetadataBuilder.Build();
      // Register it with the factory
      RecordFactory.RegisterStatic(RecordMetadataId, recordMetadataBuilder.Build(), new PulseSensorLinkObjectProperty(RecordMetadata));
    }

    /// <summary>
    /// Private, so instances come only from the static constructor's prototype, NewInstance and
    /// Create.
    /// </summary>
    private PulseSensorLinkObjectProperty(RecordMetadata rmd) : base(rmd) {
      initFields();
      // and create default
      Field.Builder fieldValueBuilder = Field.CreateBuilder();
      fieldValueBuilder.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
      SetField(FMD_PROPERTY_ID, fieldValueBuilder);
    }

    /// <summary>
    /// Returns null unless r's TypeId equals RecordMetadataId. Fields are copied by position, so
    /// r's field order must match the indices set up above: 0 to 7 for the common fields and 8 to
    /// 11 for this type's own.
    /// </summary>
    public override Record Create(lanravan.Record r) {
      PulseSensorLinkObjectProperty sensorLink = new PulseSensorLinkObjectProperty(PulseSensorLinkObjectProperty.RecordMetadata);

      if (lanravan.Guid.Convert(r.TypeId) != RecordMetadataId) {
        return null;
      }

      for (int i = 0; i < r.FieldCount; i++) {
        Field field = r.GetField(i);
        sensorLink.setField(i, Field.CreateBuilder(field));
      }

      return sensorLink;
    }
  }
}
