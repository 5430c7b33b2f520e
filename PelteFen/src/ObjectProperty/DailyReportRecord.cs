/*
 * Defines a daily-report record whose values live in fields held by the Record base class, reached
 * through GetField and SetField. Each typed property converts between .NET values and the lanravan
 * Guid and timestamp forms, and uses an empty field builder to mean "no value". The static
 * constructor builds the shared RecordMetadata in a fixed order: field metadata first, which
 * assigns every FMD_* static, then the UI descriptors and table info that read those statics. It
 * then registers a prototype instance with RecordFactory. Each instance gets a freshly generated
 * InstanceId at construction.
 */
using System;
using System.Text;
using g = global::Google.ProtocolBuffers.DescriptorProtos;
using pb = global::Google.ProtocolBuffers;
using lanravan;
using Guid = System.Guid;
using DateTime = System.DateTime;
/* ***** WARNING - This file is MACHINE GENERATED *****
   any modifications will be lost!
*/

namespace PelteFen.ObjectProperty
{
  /// <summary>
  /// Typed view over a Record. All per-instance state sits in the base class's field storage, and
  /// the static members hold the schema that every instance shares.
  /// </summary>
  public class DailyReportRecord : Record, CreatedRecord
  {
    #region Fields
    /* Guid: {a3b71f75-3848-4fd7-9201-274e9c795b30} */
    public static readonly Guid RecordMetadataId = new Guid("{a3b71f75-3848-4fd7-9201-274e9c795b30}");
    /// <summary>
    /// Assigned exactly once, near the end of the static constructor, after the field metadata, UI
    /// descriptor and table info have all been built into it.
    /// </summary>
    public static readonly RecordMetadata RecordMetadata;
    
    /// <summary>
    /// These statics stay null until initializeRecordMetadata assigns them, so the property
    /// accessors and the other initializers depend on the static constructor having run first.
    /// Their Index values are what the rest of the schema refers to.
    /// </summary>
    public static FieldMetadata FMD_INSTANCE_ID;
    public static FieldMetadata FMD_CREATED_DATE;
    public static FieldMetadata FMD_CREATED_BY;
    public static FieldMetadata FMD_LAST_MODIFIED_DATE;
    public static FieldMetadata FMD_LAST_MODIFIED_BY;
    public static FieldMetadata FMD_LOCATION;
    public static FieldMetadata FMD_SPATIAL_HIERARCHY;
    public static FieldMetadata FMD_SPATIAL_NODE_LOCATION;
    public static FieldMetadata FMD_PERMIT_NUM;
    public static FieldMetadata FMD_TIME_IN;
    public static FieldMetadata FMD_TIME_OUT;
    public static FieldMetadata FMD_WEATHER;
    public static FieldMetadata FMD_LOG_TEXT;
    public static FieldMetadata FMD_CREATING_INSTANCE_TYPE;
    public static FieldMetadata FMD_CREATING_INSTANCE_ID;
    public static FieldMetadata FMD_INACTIVE;
    #endregion

    #region RecordMetadata
    /// <summary>
    /// Has an empty body, but calling any static member forces the static constructor to run first.
    /// That run builds RecordMetadata and registers the type with RecordFactory.
    /// </summary>
    public static void RegisterWithRecordFactory()
    {
    }
    
    /// <summary>
    /// Used as the primary key and as the metadata's instance-id field. Every constructor
    /// overwrites it with a new random Guid, so it only needs setting to adopt an existing
    /// identity.
    /// </summary>
    public Guid? InstanceId
    {
      // A field with no Guid value reads back as null, not as Guid.Empty.
      get {
        Field.Builder fb = GetField(FMD_INSTANCE_ID);
        return fb.HasValueGuid ? lanravan.Guid.Convert(fb.ValueGuid) : (Guid?)null;
      }
      set {
        // A new builder is made on every set. For null, an empty builder is still passed to
        // SetField, so clearing works by writing a field with no value rather than by skipping the
        // write.
        Field.Builder fb = new Field.Builder();
        if (value.HasValue) fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        SetField(FMD_INSTANCE_ID, fb);
      }
    }
    
    /// <summary>
    /// Stored as a lanravan timestamp and converted both ways through lanravan.DateTime.Convert.
    /// The getter returns null when no timestamp is present.
    /// </summary>
    public DateTime? Created
    {
      get {
        Field.Builder fb = GetField(FMD_CREATED_DATE);
        return fb.HasValueTimestamp ? lanravan.DateTime.Convert(fb.ValueTimestamp) : (DateTime?)null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value.HasValue) fb.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
        SetField(FMD_CREATED_DATE, fb);
      }
    }
    
    public Guid? CreatedBy
    {
      get {
        Field.Builder fb = GetField(FMD_CREATED_BY);
        return fb.HasValueGuid ? lanravan.Guid.Convert(fb.ValueGuid) : (Guid?)null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value.HasValue) fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        SetField(FMD_CREATED_BY, fb);
      }
    }
    
    /// <summary>
    /// Its field index is registered as the record's modified-timestamp field in
    /// initializeRecordMetadata.
    /// </summary>
    public DateTime? LastModified
    {
      get {
        Field.Builder fb = GetField(FMD_LAST_MODIFIED_DATE);
        return fb.HasValueTimestamp ? lanravan.DateTime.Convert(fb.ValueTimestamp) : (DateTime?)null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value.HasValue) fb.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
        SetField(FMD_LAST_MODIFIED_DATE, fb);
      }
    }
    
    /// <summary>
    /// Its field index is registered as the modified-by user field. The UI shows it read-only and
    /// resolves it to a name as a user id.
    /// </summary>
    public Guid? LastModifiedBy
    {
      get {
        Field.Builder fb = GetField(FMD_LAST_MODIFIED_BY);
        return fb.HasValueGuid ? lanravan.Guid.Convert(fb.ValueGuid) : (Guid?)null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value.HasValue) fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        SetField(FMD_LAST_MODIFIED_BY, fb);
      }
    }
    
    /// <summary>
    /// Only a null value leaves the field empty. An empty string "" is stored as a real value and
    /// reads back as "", not null.
    /// </summary>
    public string Location
    {
      get {
        Field.Builder fb = GetField(FMD_LOCATION);
        return fb.HasValueString ? fb.ValueString : null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) fb.SetValueString(value);
        SetField(FMD_LOCATION, fb);
      }
    }
    
    public Guid? SpatialHierarchy
    {
      get {
        Field.Builder fb = GetField(FMD_SPATIAL_HIERARCHY);
        return fb.HasValueGuid ? lanravan.Guid.Convert(fb.ValueGuid) : (Guid?)null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value.HasValue) fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        SetField(FMD_SPATIAL_HIERARCHY, fb);
      }
    }
    
    public Guid? SpatialNodeLocation
    {
      get {
        Field.Builder fb = GetField(FMD_SPATIAL_NODE_LOCATION);
        return fb.HasValueGuid ? lanravan.Guid.Convert(fb.ValueGuid) : (Guid?)null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value.HasValue) fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        SetField(FMD_SPATIAL_NODE_LOCATION, fb);
      }
    }
    
    /// <summary>
    /// Same string rules as Location: null clears the field, and any other string, including an
    /// empty one, is stored as is.
    /// </summary>
    public string PermitNum
    {
      get {
        Field.Builder fb = GetField(FMD_PERMIT_NUM);
        return fb.HasValueString ? fb.ValueString : null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) fb.SetValueString(value);
        SetField(FMD_PERMIT_NUM, fb);
      }
    }
    
    /// <summary>
    /// This field is the default sort column set in initializeRecordTableInfo, ascending.
    /// </summary>
    public DateTime? TimeIn
    {
      get {
        Field.Builder fb = GetField(FMD_TIME_IN);
        return fb.HasValueTimestamp ? lanravan.DateTime.Convert(fb.ValueTimestamp) : (DateTime?)null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value.HasValue) fb.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
        SetField(FMD_TIME_IN, fb);
      }
    }
    
    /// <summary>
    /// Nothing in this class checks TimeOut against TimeIn; either can be set or cleared on its
    /// own.
    /// </summary>
    public DateTime? TimeOut
    {
      get {
        Field.Builder fb = GetField(FMD_TIME_OUT);
        return fb.HasValueTimestamp ? lanravan.DateTime.Convert(fb.ValueTimestamp) : (DateTime?)null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value.HasValue) fb.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
        SetField(FMD_TIME_OUT, fb);
      }
    }
    
    public string Weather
    {
      get {
        Field.Builder fb = GetField(FMD_WEATHER);
        return fb.HasValueString ? fb.ValueString : null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) fb.SetValueString(value);
        SetField(FMD_WEATHER, fb);
      }
    }
    
    /// <summary>
    /// Backed by a field declared with LARGE_TEXT storage, yet read and written through the same
    /// string slot as the STRING fields.
    /// </summary>
    public string Log
    {
      get {
        Field.Builder fb = GetField(FMD_LOG_TEXT);
        return fb.HasValueString ? fb.ValueString : null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) fb.SetValueString(value);
        SetField(FMD_LOG_TEXT, fb);
      }
    }
    
    /// <summary>
    /// Read-only applies only to the UI descriptor; this setter still writes the value.
    /// </summary>
    public string CreatingInstanceType
    {
      get {
        Field.Builder fb = GetField(FMD_CREATING_INSTANCE_TYPE);
        return fb.HasValueString ? fb.ValueString : null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value != null) fb.SetValueString(value);
        SetField(FMD_CREATING_INSTANCE_TYPE, fb);
      }
    }
    
    public Guid? CreatingInstanceId
    {
      get {
        Field.Builder fb = GetField(FMD_CREATING_INSTANCE_ID);
        return fb.HasValueGuid ? lanravan.Guid.Convert(fb.ValueGuid) : (Guid?)null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value.HasValue) fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        SetField(FMD_CREATING_INSTANCE_ID, fb);
      }
    }
    
    /// <summary>
    /// Any int is accepted and stored unchanged; this class enforces no range on it.
    /// </summary>
    public int? Inactive
    {
      get {
        Field.Builder fb = GetField(FMD_INACTIVE);
        return fb.HasValueInt ? fb.ValueInt : (int?)null;
      }
      set {
        Field.Builder fb = new Field.Builder();
        if (value.HasValue) fb.SetValueInt(value.Value);
        SetField(FMD_INACTIVE, fb);
      }
    }
    #endregion
    
    #region constructor
    /// <summary>
    /// Uses the shared static RecordMetadata, so creating an instance first triggers the static
    /// constructor.
    /// </summary>
    public DailyReportRecord() : this(RecordMetadata) {}

    public DailyReportRecord(RecordMetadata rmd) : base(rmd)
    {
      // The fresh id is written after initFields, so any value initFields might place in the
      // instance-id field is replaced.
      initFields();
      Field.Builder fb = Field.CreateBuilder();
      fb.ValueGuid = lanravan.Guid.Convert(Guid.NewGuid());
      SetField(FMD_INSTANCE_ID, fb);
    }
    
    /// <summary>
    /// Lets code that holds a prototype, such as the one registered in the static constructor,
    /// create new instances for given metadata. Each one gets its own new InstanceId through the
    /// constructor.
    /// </summary>
    internal override Record NewInstance(RecordMetadata rmd)
    {
      return new DailyReportRecord(rmd);
    }
    #endregion
    
    #region RecordMetadata
    protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
    {
      // Indices continue from whatever fields the builder already holds. From the fresh builder in
      // the static constructor this starts at 0, so the sixteen fields take indices 0 to 15.
      int fieldIndex = rmdBuilder.FieldMetadataList.Count;
      
      // Each setupField takes the next index and the field is then appended, keeping each field's
      // Index equal to its list position. Reordering the add calls without the index calls would
      // break that match.
      FMD_INSTANCE_ID = setupField(typeof(DailyReportRecord).Name, fieldIndex++,
        "FMD_INSTANCE_ID", "Instance Id",
        FieldMetadata.Types.FieldValueStorageType.GUID, /* Was not registered with record factory at the time of generation*/null);
      rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
      FMD_CREATED_DATE = setupField(typeof(DailyReportRecord).Name, fieldIndex++,
        "FMD_CREATED_DATE", "Created",
        FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, /* Was not registered with record factory at the time of generation*/null);
      rmdBuilder.AddFieldMetadata(FMD_CREATED_DATE);
      FMD_CREATED_BY = setupField(typeof(DailyReportRecord).Name, fieldIndex++,
        "FMD_CREATED_BY", "Created By",
        FieldMetadata.Types.FieldValueStorageType.GUID, /* Was not registered with record factory at the time of generation*/null);
      rmdBuilder.AddFieldMetadata(FMD_CREATED_BY);
      FMD_LAST_MODIFIED_DATE = setupField(typeof(DailyReportRecord).Name, fieldIndex++,
        "FMD_LAST_MODIFIED_DATE", "Last Modified",
        FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, /* Was not registered with record factory at the time of generation*/null);
      rmdBuilder.AddFieldMetadata(FMD_LAST_MODIFIED_DATE);
      FMD_LAST_MODIFIED_BY = setupField(typeof(DailyReportRecord).Name, fieldIndex++,
        "FMD_LAST_MODIFIED_BY", "Last Modified By",
        FieldMetadata.Types.FieldValueStorageType.GUID, /* Was not registered with record factory at the time of generation*/null);
      rmdBuilder.AddFieldMetadata(FMD_LAST_MODIFIED_BY);
      FMD_LOCATION = setupField(typeof(DailyReportRecord).Name, fieldIndex++,
        "FMD_LOCATION", "Location",
        FieldMetadata.Types.FieldValueStorageType.STRING, /* Was not registered with record factory at the time of generation*/null);
      rmdBuilder.AddFieldMetadata(FMD_LOCATION);
      FMD_SPATIAL_HIERARCHY = setupField(typeof(DailyReportRecord).Name, fieldIndex++,
        "FMD_SPATIAL_HIERARCHY", "Spatial Hierarchy",
        FieldMetadata.Types.FieldValueStorageType.GUID, /* Was not registered with record factory at the time of generation*/null);
      rmdBuilder.AddFieldMetadata(FMD_SPATIAL_HIERARCHY);
      FMD_SPATIAL_NODE_LOCATION = setupField(typeof(DailyReportRecord).Name, fieldIndex++,
        "FMD_SPATIAL_NODE_LOCATION", "Location",
        FieldMetadata.Types.FieldValueStorageType.GUID, /* Was not registered with record factory at the time of generation*/null);
      rmdBuilder.AddFieldMetadata(FMD_SPATIAL_NODE_LOCATION);
      FMD_PERMIT_NUM = setupField(typeof(DailyReportRecord).Name, fieldIndex++,
        "FMD_PERMIT_NUM", "Permit #",
        FieldMetadata.Types.FieldValueStorageType.STRING, /* Was not registered with record factory at the time of generation*/null);
      rmdBuilder.AddFieldMetadata(FMD_PERMIT_NUM);
      FMD_TIME_IN = setupField(typeof(DailyReportRecord).Name, fieldIndex++,
        "FMD_TIME_IN", "Time In",
        FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, /* Was not registered with record factory at the time of generation*/null);
      rmdBuilder.AddFieldMetadata(FMD_TIME_IN);
      FMD_TIME_OUT = setupField(typeof(DailyReportRecord).Name, fieldIndex++,
        "FMD_TIME_OUT", "Time Out",
        FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, /* Was not registered with record factory at the time of generation*/null);
      rmdBuilder.AddFieldMetadata(FMD_TIME_OUT);
      FMD_WEATHER = setupField(typeof(DailyReportRecord).Name, fieldIndex++,
        "FMD_WEATHER", "Weather",
        FieldMetadata.Types.FieldValueStorageType.STRING, /* Was not registered with record factory at the time of generation*/null);
      rmdBuilder.AddFieldMetadata(FMD_WEATHER);
      // Declared LARGE_TEXT, unlike the STRING fields, while the Log accessor uses ValueString.
      FMD_LOG_TEXT = setupField(typeof(DailyReportRecord).Name, fieldIndex++,
        "FMD_LOG_TEXT", "Log",
        FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT, /* Was not registered with record factory at the time of generation*/null);
      rmdBuilder.AddFieldMetadata(FMD_LOG_TEXT);
      FMD_CREATING_INSTANCE_TYPE = setupField(typeof(DailyReportRecord).Name, fieldIndex++,
        "FMD_CREATING_INSTANCE_TYPE", "Creating Instance Type",
        FieldMetadata.Types.FieldValueStorageType.STRING, /* Was not registered with record factory at the time of generation*/null);
      rmdBuilder.AddFieldMetadata(FMD_CREATING_INSTANCE_TYPE);
      FMD_CREATING_INSTANCE_ID = setupField(typeof(DailyReportRecord).Name, fieldIndex++,
        "FMD_CREATING_INSTANCE_ID", "Creating Instance Id",
        FieldMetadata.Types.FieldValueStorageType.GUID, /* Was not registered with record factory at the time of generation*/null);
      rmdBuilder.AddFieldMetadata(FMD_CREATING_INSTANCE_ID);
      // INT storage, matching the int? accessor Inactive.
      FMD_INACTIVE = setupField(typeof(DailyReportRecord).Name, fieldIndex++,
        "FMD_INACTIVE", "Inactive",
        FieldMetadata.Types.FieldValueStorageType.INT, /* Was not registered with record factory at the time of generation*/null);
      rmdBuilder.AddFieldMetadata(FMD_INACTIVE);
      
      // These must follow the field setup because they read the Index values just assigned.
      // Instance id gets index 0, modified-by 4 and modified timestamp 3 when starting from an
      // empty builder.
      rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
      rmdBuilder.SetFieldIndexModifiedByUserId(FMD_LAST_MODIFIED_BY.Index);
      rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_LAST_MODIFIED_DATE.Index);
    }
    #endregion
    #region RecordUIDescriptor
    protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
    {
      // Descriptor indices count only descriptors actually added, continuing from the builder's
      // current count. A skipped field does not consume an index.
      int uiDescriptorIndex = ruidBuilder.FieldUiDescriptorList.Count;
      FieldUIDescriptor.Builder fuidBuilder = null;
      // Fields stored as RECORD get no descriptor. None of the sixteen fields here uses RECORD
      // storage, so each gets one, numbered 0 to 15 from an empty builder.
      if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(DailyReportRecord).Name, uiDescriptorIndex++,
          FMD_INSTANCE_ID);
        // The id and audit fields are shown read-only; the record itself maintains them.
        fuidBuilder.ReadOnly = (true);
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if (FMD_CREATED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(DailyReportRecord).Name, uiDescriptorIndex++,
          FMD_CREATED_DATE);
        fuidBuilder.ReadOnly = (true);
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if (FMD_CREATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(DailyReportRecord).Name, uiDescriptorIndex++,
          FMD_CREATED_BY);
        // Marks the Guid as a user id and asks for it to be shown through the Guid-to-name service
        // instead of as raw Guid text.
        fuidBuilder.ReadOnly = (true); fuidBuilder.UseGuidToNameService = (true);
        fuidBuilder.GuidSubtype = (FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID);
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if (FMD_LAST_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(DailyReportRecord).Name, uiDescriptorIndex++,
          FMD_LAST_MODIFIED_DATE);
        fuidBuilder.ReadOnly = (true);
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if (FMD_LAST_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(DailyReportRecord).Name, uiDescriptorIndex++,
          FMD_LAST_MODIFIED_BY);
        fuidBuilder.ReadOnly = (true); fuidBuilder.UseGuidToNameService = (true);
        fuidBuilder.GuidSubtype = (FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID);
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if (FMD_LOCATION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(DailyReportRecord).Name, uiDescriptorIndex++,
          FMD_LOCATION);
        // From Location through Weather and Log, the descriptors are editable.
        fuidBuilder.ReadOnly = (false);
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if (FMD_SPATIAL_HIERARCHY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(DailyReportRecord).Name, uiDescriptorIndex++,
          FMD_SPATIAL_HIERARCHY);
        fuidBuilder.ReadOnly = (false);
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if (FMD_SPATIAL_NODE_LOCATION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(DailyReportRecord).Name, uiDescriptorIndex++,
          FMD_SPATIAL_NODE_LOCATION);
        fuidBuilder.ReadOnly = (false);
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if (FMD_PERMIT_NUM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(DailyReportRecord).Name, uiDescriptorIndex++,
          FMD_PERMIT_NUM);
        fuidBuilder.ReadOnly = (false);
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if (FMD_TIME_IN.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(DailyReportRecord).Name, uiDescriptorIndex++,
          FMD_TIME_IN);
        fuidBuilder.ReadOnly = (false);
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if (FMD_TIME_OUT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(DailyReportRecord).Name, uiDescriptorIndex++,
          FMD_TIME_OUT);
        fuidBuilder.ReadOnly = (false);
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if (FMD_WEATHER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(DailyReportRecord).Name, uiDescriptorIndex++,
          FMD_WEATHER);
        fuidBuilder.ReadOnly = (false);
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if (FMD_LOG_TEXT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(DailyReportRecord).Name, uiDescriptorIndex++,
          FMD_LOG_TEXT);
        fuidBuilder.ReadOnly = (false);
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if (FMD_CREATING_INSTANCE_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(DailyReportRecord).Name, uiDescriptorIndex++,
          FMD_CREATING_INSTANCE_TYPE);
        // The creating-instance fields are read-only in the UI, like the audit fields.
        fuidBuilder.ReadOnly = (true);
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if (FMD_CREATING_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(DailyReportRecord).Name, uiDescriptorIndex++,
          FMD_CREATING_INSTANCE_ID);
        fuidBuilder.ReadOnly = (true);
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
      if (FMD_INACTIVE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuidBuilder = setupFieldUIDescriptor(typeof(DailyReportRecord).Name, uiDescriptorIndex++,
          FMD_INACTIVE);
        // Inactive is editable in the UI, unlike the preceding two fields.
        fuidBuilder.ReadOnly = (false);
        ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
      }
    }
    #endregion

    #region RecordTableInfo
    /// <summary>
    /// Depends on FMD_INSTANCE_ID and FMD_TIME_IN already being assigned, so it must run after
    /// initializeRecordMetadata.
    /// </summary>
    protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
    {
      rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.DAILY_INSPECTION_REPORT;
      // The primary key is given by field index, 0 when the metadata builder started empty.
      rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
      ResultOrder.Builder ro = ResultOrder.CreateBuilder();
      // Default results are sorted by Time In, earliest first.
      ro.Column = FMD_TIME_IN; ro.Order = ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(ro);
rti.AddGroupName("Issues");
    }
    #endregion

    /// <summary>
    /// Order matters here: field metadata must exist before the UI descriptor and table info read
    /// the FMD_* statics. RecordMetadata must also be assigned before the prototype instance is
    /// created and registered.
    /// </summary>
    static DailyReportRecord()
    {
      RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
      // The fixed RecordMetadataId becomes the metadata's id in lanravan Guid form; the same Guid
      // is used as the registration key below.
      rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
      rmdBuilder.RecordTypeName = "Daily Report";
      initializeRecordMetadata(rmdBuilder);

      RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
      initializeDefaultRuid(ruidBuilder);
      // The descriptor is built and stored as the metadata's default, so later changes to
      // ruidBuilder would not reach it.
      rmdBuilder.DefaultRuid = ruidBuilder.Build();

      RecordTableInfo.Builder rtiBuilder = RecordTableInfo.CreateBuilder();
      initializeRecordTableInfo(rtiBuilder);
      // Unlike the descriptor, the table info is passed as a builder.
      rmdBuilder.SetRecordTableInfo(rtiBuilder);
      RecordMetadata = rmdBuilder.Build();
      // The prototype is built with the just-assigned RecordMetadata. Calling the constructor
      // before that assignment would hand it null metadata. Registration is keyed by both the
      // metadata id and the canonical name.
      RecordFactory.RegisterStaticWithName(RecordMetadataId, RecordMetadata, new DailyReportRecord(RecordMetadata),
        GetCanonicalName());
    }
    
    /// <summary>
    /// The short name passed to RecordFactory at registration.
    /// </summary>
    public static string GetCanonicalName() { return "dailyreport"; }

    /// <summary>
    /// Writes one tab-indented "Name = value" line per property and ends with a blank line. An
    /// unset nullable prints as an empty string, because Nullable ToString returns "" when there is
    /// no value. A null string also adds nothing in Concat, so an unset TimeIn yields "\tTimeIn =
    /// \n".
    /// </summary>
    public override string DebugString()
    {
      return System.String.Concat( "RMD: Daily Report\n"
        , "\tInstanceId = ", InstanceId.ToString(), "\n"
        , "\tCreated = ", Created.ToString(), "\n"
        , "\tCreatedBy = ", CreatedBy.ToString(), "\n"
        , "\tLastModified = ", LastModified.ToString(), "\n"
        , "\tLastModifiedBy = ", LastModifiedBy.ToString(), "\n"
        , "\tLocation = ", Location, "\n"
        , "\tSpatialHierarchy = ", SpatialHierarchy.ToString(), "\n"
        , "\tSpatialNodeLocation = ", SpatialNodeLocation.ToString(), "\n"
        , "\tPermitNum = ", PermitNum, "\n"
        , "\tTimeIn = ", TimeIn.ToString(), "\n"
        , "\tTimeOut = ", TimeOut.ToString(), "\n"
        , "\tWeather = ", Weather, "\n"
        , "\tLog = ", Log, "\n"
        , "\tCreatingInstanceType = ", CreatingInstanceType, "\n"
        , "\tCreatingInstanceId = ", CreatingInstanceId.ToString(), "\n"
        , "\tInactive = ", Inactive.ToString(), "\n"
        , "\n");
    }
  }
}
