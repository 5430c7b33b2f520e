/*
 * Defines the record type for asset entries and the static metadata that describes it: sixteen
 * typed fields, their default UI descriptors and table settings. The static constructor builds one
 * RecordMetadata in a fixed order. First it fills the field metadata, which assigns every FMD_
 * static. Then it builds the UI descriptors and table info from those statics, and finally it
 * registers a prototype instance with RecordFactory under the name "asset". Each instance property
 * reads or writes one field through the base class's GetField and SetField. It converts between
 * lanravan's Guid and DateTime wrappers and the System types, and uses null for a field that has
 * no value.
 */
using System;
using System.Text;
using Google.ProtocolBuffers;
using lanravan;
using Guid = lanravan.Guid;
using DateTime = lanravan.DateTime;
namespace PelteFen.ObjectProperty
{
  public class VelrabexAssetRecord : Record
  {
    /// <summary>
    /// Used twice: converted to become the metadata Id, and passed as the registration key to
    /// RecordFactory, so both always carry the same value.
    /// </summary>
    public static readonly System.Guid RecordMetadataId = new System.Guid("{3e478144-543e-4e91-bcb8-8c48745773e7}");

    /// <summary>
    /// Assigned exactly once, near the end of the static constructor. The prototype registered with
    /// RecordFactory and the parameterless constructor both take this same object.
    /// </summary>
    public static readonly lanravan.RecordMetadata RecordMetadata;

    /// <summary>
    /// These FMD_ statics stay null until initializeRecordMetadata assigns them. Any code that
    /// reads them before the static constructor finishes would get null. That is why field setup
    /// has to come before the UI descriptor and table info steps.
    /// </summary>
    public static FieldMetadata FMD_INSTANCE_ID;
    public static FieldMetadata FMD_UNIQUE_ID;
    public static FieldMetadata FMD_BUILDING;
    public static FieldMetadata FMD_LEVEL;
    public static FieldMetadata FMD_ROOM;
    public static FieldMetadata FMD_SYSTEM;
    public static FieldMetadata FMD_COMPONENT;
    public static FieldMetadata FMD_MANUFACTURER;
    public static FieldMetadata FMD_MODEL;
    public static FieldMetadata FMD_SERIAL_NUMBER;
    public static FieldMetadata FMD_NOTES;
    public static FieldMetadata FMD_THUMBNAIL_ID;
    public static FieldMetadata FMD_CREATED_BY;
    public static FieldMetadata FMD_CREATED_DATE;
    public static FieldMetadata FMD_SPATIAL_HIERARCHY;
    public static FieldMetadata FMD_SPATIAL_NODE_LOCATION;

    /// <summary>
    /// The body is empty, but calling any static member makes the runtime run the static
    /// constructor first if it has not run yet. That constructor is where the registration happens.
    /// </summary>
    public static void RegisterWithRecordFactory()
    {
    }

    static VelrabexAssetRecord()
    {
      // Note: Order matters of initialization matters here.
      // All fields must be initialized before you can call BasisFactory.
      // ALL 3 methods must be called.

      //
      // Start with the RecordMetadata
      //
      RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();

      //
      // Must have an Id -- then fill in the best technical documentation you can here now:)
      //
      rmdBuilder.Id = Guid.Convert(RecordMetadataId);
      // This name also appears in the header line that DebugString writes.
      rmdBuilder.RecordTypeName = "RENBEZO Assets";


      //
      // Initialize the field metadata as a group
      //  Note: will also control some order of behavior.
      //
      initializeRecordMetadata(rmdBuilder);

      //
      // Default ordered list (order IS order)
      //

      // Only appropriate/easy to initialize in the DefaultRuid
      // OPTIONAL. 

      RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();

      // initializeDefaultRuid reads the FMD_ statics, so it must run after
      // initializeRecordMetadata has filled them.
      initializeDefaultRuid(ruidBuilder);

      // The built descriptor is stored as the metadata's default UI layout. Its entries follow the
      // order in which they were added.
      rmdBuilder.DefaultRuid = ruidBuilder.Build();

      //
      // Table Info
      //
      RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
      // The primary key, sort column, spatial, unique-id and thumbnail settings all refer to FMD_
      // statics, so this step also depends on field setup having run.
      initializeRecordTableInfo(rti);

      // The table info is attached before Build, so the final RecordMetadata includes it.
      rmdBuilder.SetRecordTableInfo(rti);
      //
      // Build the RMD for static access
      //
      RecordMetadata = rmdBuilder.Build();

      //
      // Register with the RecordFactory and give it an instance of a new record.
      //
      RecordFactory.RegisterStaticWithName(RecordMetadataId, RecordMetadata, new VelrabexAssetRecord(RecordMetadata), "asset");
    }


    public System.Guid? InstanceId
    {

      // Returns null when the field has no GUID value. Otherwise it converts lanravan's Guid into
      // a System.Guid. The other Guid-typed properties follow the same pattern.
      get { return GetField(FMD_INSTANCE_ID).HasValueGuid ? (System.Guid?)Guid.Convert(GetField(FMD_INSTANCE_ID).ValueGuid) : null; }
      // Assigning null still calls SetField, but with a builder that has no value set. Clearing a
      // field therefore goes through the same path as writing one.
      set { Field.Builder builder = new Field.Builder(); if (value.HasValue) { builder.SetValueGuid(Guid.Convert(value.Value)); } SetField(FMD_INSTANCE_ID, builder); }
    }


    public string UniqueId
    {

      // Returns null when the field holds no string value. All string properties below follow this
      // read/write pattern, with null written as an empty builder.
      get { return GetField(FMD_UNIQUE_ID).HasValueString ? GetField(FMD_UNIQUE_ID).ValueString : null; }
      set { Field.Builder builder = new Field.Builder(); if (value != null) { builder.SetValueString(value); } SetField(FMD_UNIQUE_ID, builder); }
    }


    public string Building
    {

      get { return GetField(FMD_BUILDING).HasValueString ? GetField(FMD_BUILDING).ValueString : null; }
      set { Field.Builder builder = new Field.Builder(); if (value != null) { builder.SetValueString(value); } SetField(FMD_BUILDING, builder); }
    }


    public string Level
    {

      get { return GetField(FMD_LEVEL).HasValueString ? GetField(FMD_LEVEL).ValueString : null; }
      set { Field.Builder builder = new Field.Builder(); if (value != null) { builder.SetValueString(value); } SetField(FMD_LEVEL, builder); }
    }


    public string Room
    {

      get { return GetField(FMD_ROOM).HasValueString ? GetField(FMD_ROOM).ValueString : null; }
      set { Field.Builder builder = new Field.Builder(); if (value != null) { builder.SetValueString(value); } SetField(FMD_ROOM, builder); }
    }


    /// <summary>
    /// Inside this class, the simple name System refers to this property. Expression code that
    /// needs the namespace therefore has to use global::System.
    /// </summary>
    public string System
    {

      get { return GetField(FMD_SYSTEM).HasValueString ? GetField(FMD_SYSTEM).ValueString : null; }
      set { Field.Builder builder = new Field.Builder(); if (value != null) { builder.SetValueString(value); } SetField(FMD_SYSTEM, builder); }
    }


    public string Component
    {

      get { return GetField(FMD_COMPONENT).HasValueString ? GetField(FMD_COMPONENT).ValueString : null; }
      set { Field.Builder builder = new Field.Builder(); if (value != null) { builder.SetValueString(value); } SetField(FMD_COMPONENT, builder); }
    }


    public string Manufacturer
    {

      get { return GetField(FMD_MANUFACTURER).HasValueString ? GetField(FMD_MANUFACTURER).ValueString : null; }
      set { Field.Builder builder = new Field.Builder(); if (value != null) { builder.SetValueString(value); } SetField(FMD_MANUFACTURER, builder); }
    }


    public string Model
    {

      get { return GetField(FMD_MODEL).HasValueString ? GetField(FMD_MODEL).ValueString : null; }
      set { Field.Builder builder = new Field.Builder(); if (value != null) { builder.SetValueString(value); } SetField(FMD_MODEL, builder); }
    }


    public string SerialNumber
    {

      get { return GetField(FMD_SERIAL_NUMBER).HasValueString ? GetField(FMD_SERIAL_NUMBER).ValueString : null; }
      set { Field.Builder builder = new Field.Builder(); if (value != null) { builder.SetValueString(value); } SetField(FMD_SERIAL_NUMBER, builder); }
    }


    public string Notes
    {

      get { return GetField(FMD_NOTES).HasValueString ? GetField(FMD_NOTES).ValueString : null; }
      set { Field.Builder builder = new Field.Builder(); if (value != null) { builder.SetValueString(value); } SetField(FMD_NOTES, builder); }
    }


    public System.Guid? ThumbnailId
    {

      get { return GetField(FMD_THUMBNAIL_ID).HasValueGuid ? (System.Guid?)Guid.Convert(GetField(FMD_THUMBNAIL_ID).ValueGuid) : null; }
      set { Field.Builder builder = new Field.Builder(); if (value.HasValue) { builder.SetValueGuid(Guid.Convert(value.Value)); } SetField(FMD_THUMBNAIL_ID, builder); }
    }


    public System.Guid? CreatedBy
    {

      get { return GetField(FMD_CREATED_BY).HasValueGuid ? (System.Guid?)Guid.Convert(GetField(FMD_CREATED_BY).ValueGuid) : null; }
      set { Field.Builder builder = new Field.Builder(); if (value.HasValue) { builder.SetValueGuid(Guid.Convert(value.Value)); } SetField(FMD_CREATED_BY, builder); }
    }


    public System.DateTime? Created
    {

      // Timestamp fields are converted both ways through lanravan.DateTime.Convert. A field with
      // no timestamp value comes back as null.
      get { return GetField(FMD_CREATED_DATE).HasValueTimestamp ? (System.DateTime?)DateTime.Convert(GetField(FMD_CREATED_DATE).ValueTimestamp) : null; }
      set { Field.Builder builder = new Field.Builder(); if (value.HasValue) { builder.SetValueTimestamp(DateTime.Convert(value.Value)); } SetField(FMD_CREATED_DATE, builder); }
    }


    public System.Guid? SpatialHierarchy
    {

      get { return GetField(FMD_SPATIAL_HIERARCHY).HasValueGuid ? (System.Guid?)Guid.Convert(GetField(FMD_SPATIAL_HIERARCHY).ValueGuid) : null; }
      set { Field.Builder builder = new Field.Builder(); if (value.HasValue) { builder.SetValueGuid(Guid.Convert(value.Value)); } SetField(FMD_SPATIAL_HIERARCHY, builder); }
    }


    public System.Guid? SpatialNodeLocation
    {

      get { return GetField(FMD_SPATIAL_NODE_LOCATION).HasValueGuid ? (System.Guid?)Guid.Convert(GetField(FMD_SPATIAL_NODE_LOCATION).ValueGuid) : null; }
      set { Field.Builder builder = new Field.Builder(); if (value.HasValue) { builder.SetValueGuid(Guid.Convert(value.Value)); } SetField(FMD_SPATIAL_NODE_LOCATION, builder); }
    }

    /// <summary>
    /// Uses the shared static metadata. Creating a record with this constructor triggers the static
    /// constructor and registration if they have not run yet.
    /// </summary>
    public VelrabexAssetRecord()
      : this(RecordMetadata)
    { }

    /// <summary>
    /// The RecordFactory prototype is created through this constructor, so it also receives a
    /// freshly generated instance id.
    /// </summary>
    public VelrabexAssetRecord(RecordMetadata rmd)
      : base(rmd)
    {
      // initFields runs before the instance id is written, so the default id is set on fields the
      // base class has already prepared.
      initFields();
      // Initialize the default id of a new record
      Field.Builder f = Field.CreateBuilder();
      // Every new record, the factory prototype included, gets a random GUID as its instance id.
      // global:: is needed because System would otherwise resolve to the string property of that
      // name.
      f.ValueGuid = Guid.Convert(global::System.Guid.NewGuid());

      SetField(FMD_INSTANCE_ID, f);
    }

    /// <summary>
    /// Lets code holding only a Record create a new record of this same type for given metadata.
    /// The result goes through the full constructor, so it gets its own new instance id.
    /// </summary>
    internal override Record NewInstance(RecordMetadata rmd)
    {
      return new VelrabexAssetRecord(rmd);
    }

    /// <summary>
    /// Each call to setupField receives the running index, and each result is added to the builder
    /// in that same order. On a fresh builder the list is empty, so the indexes run from 0 for
    /// Instance Id to 15 for Location, matching the order of the calls.
    /// </summary>
    protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
    {
      // Starting from the current count keeps the indexes in line with the builder's list
      // positions, even if the builder already holds entries.
      int fmdIndex = rmdBuilder.FieldMetadataList.Count;

      FMD_INSTANCE_ID = setupField(typeof(VelrabexAssetRecord).Name, fmdIndex++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);

      FMD_UNIQUE_ID = setupField(typeof(VelrabexAssetRecord).Name, fmdIndex++, "FMD_UNIQUE_ID", "Unique ID", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_UNIQUE_ID);

      FMD_BUILDING = setupField(typeof(VelrabexAssetRecord).Name, fmdIndex++, "FMD_BUILDING", "Building", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_BUILDING);

      FMD_LEVEL = setupField(typeof(VelrabexAssetRecord).Name, fmdIndex++, "FMD_LEVEL", "Level", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_LEVEL);

      FMD_ROOM = setupField(typeof(VelrabexAssetRecord).Name, fmdIndex++, "FMD_ROOM", "Room", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_ROOM);

      FMD_SYSTEM = setupField(typeof(VelrabexAssetRecord).Name, fmdIndex++, "FMD_SYSTEM", "System", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_SYSTEM);

      FMD_COMPONENT = setupField(typeof(VelrabexAssetRecord).Name, fmdIndex++, "FMD_COMPONENT", "Component", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_COMPONENT);

      FMD_MANUFACTURER = setupField(typeof(VelrabexAssetRecord).Name, fmdIndex++, "FMD_MANUFACTURER", "Manufacturer", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_MANUFACTURER);

      FMD_MODEL = setupField(typeof(VelrabexAssetRecord).Name, fmdIndex++, "FMD_MODEL", "Model", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_MODEL);

      FMD_SERIAL_NUMBER = setupField(typeof(VelrabexAssetRecord).Name, fmdIndex++, "FMD_SERIAL_NUMBER", "Serial Number", FieldMetadata.Types.FieldValueStorageType.STRING, null);
      rmdBuilder.AddFieldMetadata(FMD_SERIAL_NUMBER);

      // Notes is the only field stored as LARGE_TEXT. Every other text field uses STRING.
      FMD_NOTES = setupField(typeof(VelrabexAssetRecord).Name, fmdIndex++, "FMD_NOTES", "Notes", FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT, null);
      rmdBuilder.AddFieldMetadata(FMD_NOTES);

      FMD_THUMBNAIL_ID = setupField(typeof(VelrabexAssetRecord).Name, fmdIndex++, "FMD_THUMBNAIL_ID", "Thumbnail Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_THUMBNAIL_ID);

      FMD_CREATED_BY = setupField(typeof(VelrabexAssetRecord).Name, fmdIndex++, "FMD_CREATED_BY", "Created By", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_CREATED_BY);

      FMD_CREATED_DATE = setupField(typeof(VelrabexAssetRecord).Name, fmdIndex++, "FMD_CREATED_DATE", "Created", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
      rmdBuilder.AddFieldMetadata(FMD_CREATED_DATE);
      
      FMD_SPATIAL_HIERARCHY = setupField(typeof(VelrabexAssetRecord).Name, fmdIndex++, "FMD_SPATIAL_HIERARCHY", "Spatial Hierarchy", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_SPATIAL_HIERARCHY);

      // The field's programmatic name is FMD_SPATIAL_NODE_LOCATION, but its display label is
      // "Location".
      FMD_SPATIAL_NODE_LOCATION = setupField(typeof(VelrabexAssetRecord).Name, fmdIndex++, "FMD_SPATIAL_NODE_LOCATION", "Location", FieldMetadata.Types.FieldValueStorageType.GUID, null);
      rmdBuilder.AddFieldMetadata(FMD_SPATIAL_NODE_LOCATION);

      // Specify any index (for the record array or UpdateNotifications
      rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
      // The modified-by and modified-timestamp slots point at the Created By and Created fields.
      // With indexes starting at 0, those slots are 12 and 13.
      rmdBuilder.SetFieldIndexModifiedByUserId(FMD_CREATED_BY.Index);
      rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_CREATED_DATE.Index);
    }

    /// <summary>
    /// Adds one UI descriptor per field, in the same order as the field metadata. The index starts
    /// at the descriptor list's current count. None of the sixteen fields uses RECORD storage, so
    /// every guard passes and all sixteen descriptors are added. The single fud variable is reused,
    /// with each builder added before it is replaced.
    /// </summary>
    protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
    {
      int fudIndex = ruidBuilder.FieldUiDescriptorList.Count;
      FieldUIDescriptor.Builder fud = null;
      // Only fields whose storage type is not RECORD get a descriptor. A field later changed to
      // RECORD storage would be left out of the default layout, and the descriptors after it would
      // each move up one index.
      if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fud = setupFieldUIDescriptor(typeof(VelrabexAssetRecord).Name, fudIndex++, FMD_INSTANCE_ID);
        // The instance id is shown but cannot be edited, since the constructor generates it.
        fud.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fud);
      }
      if (FMD_UNIQUE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fud = setupFieldUIDescriptor(typeof(VelrabexAssetRecord).Name, fudIndex++, FMD_UNIQUE_ID);
        fud.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fud);
      }
      if (FMD_BUILDING.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fud = setupFieldUIDescriptor(typeof(VelrabexAssetRecord).Name, fudIndex++, FMD_BUILDING);
        fud.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fud);
      }
      if (FMD_LEVEL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fud = setupFieldUIDescriptor(typeof(VelrabexAssetRecord).Name, fudIndex++, FMD_LEVEL);
        fud.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fud);
      }
      if (FMD_ROOM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fud = setupFieldUIDescriptor(typeof(VelrabexAssetRecord).Name, fudIndex++, FMD_ROOM);
        fud.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fud);
      }
      if (FMD_SYSTEM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fud = setupFieldUIDescriptor(typeof(VelrabexAssetRecord).Name, fudIndex++, FMD_SYSTEM);
        fud.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fud);
      }
      if (FMD_COMPONENT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fud = setupFieldUIDescriptor(typeof(VelrabexAssetRecord).Name, fudIndex++, FMD_COMPONENT);
        fud.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fud);
      }
      if (FMD_MANUFACTURER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fud = setupFieldUIDescriptor(typeof(VelrabexAssetRecord).Name, fudIndex++, FMD_MANUFACTURER);
        fud.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fud);
      }
      if (FMD_MODEL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fud = setupFieldUIDescriptor(typeof(VelrabexAssetRecord).Name, fudIndex++, FMD_MODEL);
        fud.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fud);
      }
      if (FMD_SERIAL_NUMBER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fud = setupFieldUIDescriptor(typeof(VelrabexAssetRecord).Name, fudIndex++, FMD_SERIAL_NUMBER);
        fud.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fud);
      }
      if (FMD_NOTES.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fud = setupFieldUIDescriptor(typeof(VelrabexAssetRecord).Name, fudIndex++, FMD_NOTES);
        fud.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fud);
      }
      if (FMD_THUMBNAIL_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fud = setupFieldUIDescriptor(typeof(VelrabexAssetRecord).Name, fudIndex++, FMD_THUMBNAIL_ID);
        fud.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fud);
      }
      if (FMD_CREATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fud = setupFieldUIDescriptor(typeof(VelrabexAssetRecord).Name, fudIndex++, FMD_CREATED_BY);
        fud.ReadOnly = true;
        // Created By holds a user GUID. These two settings mark it as a user id and have it
        // displayed through the name lookup service instead of as a raw GUID.
        fud.UseGuidToNameService = true;
        fud.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor(fud);
      }
      if (FMD_CREATED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fud = setupFieldUIDescriptor(typeof(VelrabexAssetRecord).Name, fudIndex++, FMD_CREATED_DATE);
        // Created Date is read-only, and so are Instance Id, Created By and Spatial Hierarchy.
        // Location stays editable.
        fud.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fud);
      }
      if (FMD_SPATIAL_HIERARCHY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fud = setupFieldUIDescriptor(typeof(VelrabexAssetRecord).Name, fudIndex++, FMD_SPATIAL_HIERARCHY);
        fud.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fud);
      }
      if (FMD_SPATIAL_NODE_LOCATION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fud = setupFieldUIDescriptor(typeof(VelrabexAssetRecord).Name, fudIndex++, FMD_SPATIAL_NODE_LOCATION);
        fud.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fud);
      }
    }

    /// <summary>
    /// Table setup uses field indexes for the primary key, spatial filter, unique-id tag and
    /// thumbnail field. The records are tagged as an asset list and placed in the "Assets" group.
    /// The thumbnail field index tells the view which field holds the thumbnail id, and the spatial
    /// field allows filtering by location.
    /// </summary>
    protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
    {
      rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.ASSET_LIST;
      // The generated instance id is the table's only primary key column.
      rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);

      //
      // Result orders here.
      //
      ResultOrder.Builder resultOrderBuilder = ResultOrder.CreateBuilder();
      // Unlike the other table settings, the sort column is given the FieldMetadata object itself,
      // not its index.
      resultOrderBuilder.Column = FMD_UNIQUE_ID;
      // By default, rows are sorted by Unique ID in ascending order.
      resultOrderBuilder.Order = ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(resultOrderBuilder);


      //
      // Spatial node field to allow filtering by spatial location
      // 
      rti.AddSpatialField(FMD_SPATIAL_NODE_LOCATION.Index);

      // 
      // The unique Id field
      //
      rti.AddUniqueIdTag(FMD_UNIQUE_ID.Index);

      // 
      // The thumbnail Id field
      //
      // We need this so the view knows which field has the thumbnail id;
      rti.SetThumbnailIdField(FMD_THUMBNAIL_ID.Index);

      //
      // The default table group name.
      //
      rti.AddGroupName("Assets");

    }

    /// <summary>
    /// Returns the same name that the static constructor passes to
    /// RecordFactory.RegisterStaticWithName.
    /// </summary>
    static public string GetCanonicalName()
    {
      return "asset";
    }

    /// <summary>
    /// Builds a multi-line dump with one tab-indented "Name = value" line per property, followed by
    /// a blank line.
    /// </summary>
    public override string DebugString()
    {
      // Calling ToString on an empty nullable gives an empty string, and concatenating a null
      // string adds nothing. A field without a value therefore prints as "Name = " with nothing
      // after it, and no exception is thrown.
      string ds = "RMD: RENBEZO Assets" + "\n"
          + "\tInstanceId = " + InstanceId.ToString() + "\n"
          + "\tUniqueId = " + UniqueId + "\n"
          + "\tBuilding = " + Building + "\n"
          + "\tLevel = " + Level + "\n"
          + "\tRoom = " + Room + "\n"
          + "\tSystem = " + System + "\n"
          + "\tComponent = " + Component + "\n"
          + "\tManufacturer = " + Manufacturer + "\n"
          + "\tModel = " + Model + "\n"
          + "\tSerialNumber = " + SerialNumber + "\n"
          + "\tNotes = " + Notes + "\n"
          + "\tThumbnailId = " + ThumbnailId.ToString() + "\n"
          + "\tCreatedBy = " + CreatedBy.ToString() + "\n"
          + "\tCreated = " + Created.ToString() + "\n"
          + "\tSpatialHierarchy = " + SpatialHierarchy.ToString() + "\n"
          + "\tSpatialNodeLocation = " + SpatialNodeLocation.ToString() + "\n"
          + "\n";
      // The header text matches the RecordTypeName set in the static constructor.
      return ds;
    }
  }
}
