/*
 * Defines the eight fields shared by object-property records: property id, object id, group name,
 * property name, creator name, creator id, creation time and value. The static constructor builds
 * their metadata once, with indices 0 to 7. A subclass's static setup calls
 * initCommonFieldMetadata to add these fields to its metadata builder, and the returned count
 * tells it where its own field indices start. Each new instance gets a random property id, and
 * SetCreationInfo fills the three creation fields.
 */
namespace PelteFen.ObjectProperty
{
  using lanravan;
  using Google.ProtocolBuffers;
  using System;
  using System.Linq;
  using Guid = System.Guid;
  using DateTime = System.DateTime;

  public class ObjectProperty : Record {
    // FieldMetadata
    public static readonly FieldMetadata FMD_PROPERTY_ID;
    /// <summary>
    /// Together with FMD_PROPERTY_ID above, these are built once in the static constructor and
    /// reused by every subclass as its first eight fields.
    /// </summary>
    public static readonly FieldMetadata FMD_RALDEVAN_OBJECT_ID;
    public static readonly FieldMetadata FMD_PROPERTY_GROUP_NAME;
    public static readonly FieldMetadata FMD_PROPERTY_NAME;
    public static readonly FieldMetadata FMD_CREATED_BY;
    public static readonly FieldMetadata FMD_CREATED_BY_ID;
    public static readonly FieldMetadata FMD_CREATED_ON;
    public static readonly FieldMetadata FMD_PROPERTY_VALUE;

    static ObjectProperty() {
			
      // Post-incremented for each field, so property_id gets index 0 and property_value index 7,
      // and the final value, 8, is the field count.
      int fieldNumber = 0;
			
      // One builder serves all eight fields, and Clear() before each later field stops the
      // previous field's settings from carrying over.
      FieldMetadata.Builder fmd = FieldMetadata.CreateBuilder();
      fmd.Index = fieldNumber++; fmd.FieldName = "property_id"; fmd.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.GUID;
      FMD_PROPERTY_ID = fmd.Build();
      Record.SetDefaultFieldDisplayName(typeof(ObjectProperty).Name, FMD_PROPERTY_ID, "Property Id");

      fmd.Clear();  fmd.Index = fieldNumber++; fmd.FieldName = "raldevan_object_id"; fmd.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.GUID;
      FMD_RALDEVAN_OBJECT_ID = fmd.Build();
      Record.SetDefaultFieldDisplayName(typeof(ObjectProperty).Name, FMD_RALDEVAN_OBJECT_ID, "RALDEVAN Object Id");

      fmd.Clear();  fmd.Index = fieldNumber++; fmd.FieldName = "property_group_name"; fmd.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
      FMD_PROPERTY_GROUP_NAME = fmd.Build();
      Record.SetDefaultFieldDisplayName(typeof(ObjectProperty).Name, FMD_PROPERTY_GROUP_NAME, "Property Group");

      fmd.Clear();  fmd.Index = fieldNumber++; fmd.FieldName = "property_name"; fmd.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
      FMD_PROPERTY_NAME = fmd.Build();
      Record.SetDefaultFieldDisplayName(typeof(ObjectProperty).Name, FMD_PROPERTY_NAME, "Property Name");

      fmd.Clear();  fmd.Index = fieldNumber++; fmd.FieldName = "created_by"; fmd.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
      FMD_CREATED_BY = fmd.Build();
      Record.SetDefaultFieldDisplayName(typeof(ObjectProperty).Name, FMD_CREATED_BY, "Created By");

      fmd.Clear();  fmd.Index = fieldNumber++; fmd.FieldName = "created_by_id"; fmd.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.GUID;
      FMD_CREATED_BY_ID = fmd.Build();
      Record.SetDefaultFieldDisplayName(typeof(ObjectProperty).Name, FMD_CREATED_BY_ID, "Created By Id");

      fmd.Clear();  fmd.Index = fieldNumber++; fmd.FieldName = "created_on"; fmd.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.TIMESTAMP;
      FMD_CREATED_ON = fmd.Build();
      Record.SetDefaultFieldDisplayName(typeof(ObjectProperty).Name, FMD_CREATED_ON, "Created On");

      fmd.Clear();  fmd.Index = fieldNumber++; fmd.FieldName = "property_value"; fmd.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING; 
      FMD_PROPERTY_VALUE = fmd.Build();
      Record.SetDefaultFieldDisplayName(typeof(ObjectProperty).Name, FMD_PROPERTY_VALUE, "Property Value");

      // Stores the count, 8, on Record so that initCommonFieldMetadata can return it as the first
      // free index for subclass fields.
      Record.numFields_RecordClass = fieldNumber;
    }

    /// <summary>
    /// RecordFactory calls this on a registered prototype to create fresh records of the same class
    /// with the given metadata.
    /// </summary>
    internal override Record NewInstance(RecordMetadata rmd) {
      return new ObjectProperty(rmd);
    }

    /// <summary>
    /// Returns property_id, which the constructor sets to a new random GUID.
    /// </summary>
    public override Guid? InstanceId {
      get { return lanravan.Guid.Convert(this.GetField(FMD_PROPERTY_ID).ValueGuid); }
    }

    public Guid RaldevanObjectId {
      get { return lanravan.Guid.Convert(this.GetField(FMD_RALDEVAN_OBJECT_ID).ValueGuid); }
    }   

    /// <summary>
    /// initCommonFieldMetadata maps these three fields to the modified-by user name, user id and
    /// timestamp slots, so the values written here are what those slots report.
    /// </summary>
    public override void SetCreationInfo(string createdBy, Guid createdById, DateTime createdOn) {
      Field.Builder fieldValueBuilder = Field.CreateBuilder();
      fieldValueBuilder.ValueString = createdBy;
      this.SetField(FMD_CREATED_BY, fieldValueBuilder);

      fieldValueBuilder = Field.CreateBuilder();
      fieldValueBuilder.ValueGuid = lanravan.Guid.Convert(createdById);
      this.SetField(FMD_CREATED_BY_ID, fieldValueBuilder);

      fieldValueBuilder = Field.CreateBuilder();
      fieldValueBuilder.ValueTimestamp = lanravan.DateTime.Convert(createdOn);
      this.SetField(FMD_CREATED_ON, fieldValueBuilder);
    }

    /// <summary>
    /// initFields runs first so that the field slots exist before property_id is set.
    /// </summary>
    public ObjectProperty(RecordMetadata rmd) : base(rmd) {
      initFields();
      Field.Builder fieldValueBuilder = Field.CreateBuilder();
      fieldValueBuilder.ValueGuid = lanravan.Guid.Convert(Guid.NewGuid());
      this.SetField(FMD_PROPERTY_ID, fieldValueBuilder);
    }

    /// <summary>
    /// Any RecordTableInfo already on rmd is merged into a fresh builder, extended and written
    /// back, so earlier table settings survive. The fields are added in index order, and the return
    /// value, 8, is the index a subclass gives its first own field.
    /// </summary>
    protected static int initCommonFieldMetadata(RecordMetadata.Builder rmd) {
      RecordTableInfo.Builder recordTableInfoBldr = RecordTableInfo.CreateBuilder();
      if (rmd.HasRecordTableInfo) {
        recordTableInfoBldr.MergeFrom(rmd.RecordTableInfo);
      }

      rmd.AddFieldMetadata(FMD_PROPERTY_ID);
      // property_id becomes the instance id and is listed both as the table primary key and in the
      // DEPRECATED primary-key list.
      rmd.SetFieldIndexInstanceId(FMD_PROPERTY_ID.Index);
      recordTableInfoBldr.AddPrimaryKey(FMD_PROPERTY_ID.Index);
      rmd.AddDEPRECATEDPrimaryKey(FMD_PROPERTY_ID.Index);

      rmd.AddFieldMetadata(FMD_RALDEVAN_OBJECT_ID);
      rmd.AddFieldMetadata(FMD_PROPERTY_GROUP_NAME);
      rmd.AddFieldMetadata(FMD_PROPERTY_NAME);

      rmd.AddFieldMetadata(FMD_CREATED_BY);
      rmd.SetFieldIndexModifiedByUserName(FMD_CREATED_BY.Index);
      rmd.AddFieldMetadata(FMD_CREATED_BY_ID);
      rmd.SetFieldIndexModifiedByUserId(FMD_CREATED_BY_ID.Index);
      rmd.AddFieldMetadata(FMD_CREATED_ON);
      rmd.SetFieldIndexModifiedTimestamp(FMD_CREATED_ON.Index);

      rmd.AddFieldMetadata(FMD_PROPERTY_VALUE);

      rmd.RecordTableInfo = recordTableInfoBldr.Build();

      return Record.numFields_RecordClass;
    }

    /// <summary>
    /// Public pass-through that gives callers outside the class hierarchy access to the protected
    /// initCommonFieldMetadata.
    /// </summary>
    public static int TemporaryInitCommonFieldMetadata(RecordMetadata.Builder rmd) {
      return initCommonFieldMetadata(rmd);
    }

  }
}
