/*
 * Defines the "Daily Inspection Report" record type on top of the lanravan record framework. The
 * static constructor builds the type's metadata in a fixed order: field definitions first, then
 * the default UI descriptor, then table info. It then registers the metadata, together with a
 * prototype instance, with RecordFactory under RecordMetadataId. Each typed property reads or
 * writes one lanravan field builder through GetField/SetField, keyed by one of the shared static
 * FMD_* descriptors. Every new instance gets a fresh random InstanceId.
 */
namespace PelteFen.ObjectProperty {
  /// <summary>
  /// Each property maps a nullable CLR value onto one lanravan field. A missing value comes back as
  /// null rather than a default Guid or DateTime.
  /// </summary>
  public class OLD_DailyInspectionReportRecord: Record {

    /// <summary>
    /// Fixed identity of this record type. It is converted to the lanravan Guid form for the
    /// metadata Id and also serves as the key for RecordFactory.RegisterStatic.
    /// </summary>
    public static readonly global::System.Guid RecordMetadataId = new global::System.Guid("{077c1429-2cee-4453-9fa7-fe434b6d026d}");
    public static readonly global::lanravan.RecordMetadata RecordMetadata;

    /// <summary>
    /// Order matters here. initializeRecordMetadata assigns every FMD_* field, and the UI
    /// descriptor, table info and instance constructor all read those fields. Moving either of the
    /// later calls above it would make them dereference null descriptors.
    /// </summary>
    static OLD_DailyInspectionReportRecord() {
      global::lanravan.RecordMetadata.Builder rmdBuilder = global::lanravan.RecordMetadata.CreateBuilder();
      rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
      rmdBuilder.RecordTypeName = "Daily Inspection Report";
      initializeRecordMetadata(rmdBuilder);
      global::lanravan.RecordUIDescriptor.Builder ruidBuilder = global::lanravan.RecordUIDescriptor.CreateBuilder();
      initializeDefaultRuid(ruidBuilder);
      rmdBuilder.DefaultRuid = ruidBuilder.Build();
      // Table info goes onto the metadata builder before Build, so the built RecordMetadata
      // carries it.
      global::lanravan.RecordTableInfo.Builder rti = global::lanravan.RecordTableInfo.CreateBuilder();
      initializeRecordTableInfo(rti);
      rmdBuilder.SetRecordTableInfo(rti);
      RecordMetadata = rmdBuilder.Build();
      // The prototype instance is constructed after RecordMetadata is assigned, because the
      // instance constructor needs both it and FMD_INSTANCE_ID. Like any instance, the prototype
      // receives its own random InstanceId.
      RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new OLD_DailyInspectionReportRecord(RecordMetadata));
      }

	  /// <summary>
	  /// Calling this empty method is enough to make the runtime run the static constructor first,
	  /// and with it the registration. The language guarantees that before any static member of the
	  /// class is used.
	  /// </summary>
	  public static void RegisterWithRecordFactory() {}
    /// <summary>
    /// These descriptors stay null until initializeRecordMetadata runs inside the static
    /// constructor. They are public and static, so every instance and the UI and table setup share
    /// the same objects.
    /// </summary>
    public static global::lanravan.FieldMetadata FMD_INSTANCE_ID;
    public static global::lanravan.FieldMetadata FMD_CREATED_DATE;
    public static global::lanravan.FieldMetadata FMD_CREATED_BY;
    public static global::lanravan.FieldMetadata FMD_LAST_MODIFIED_DATE;
    public static global::lanravan.FieldMetadata FMD_LAST_MODIFIED_BY;
    public static global::lanravan.FieldMetadata FMD_LOCATION;
    public static global::lanravan.FieldMetadata FMD_SPATIAL_HIERARCHY;
    public static global::lanravan.FieldMetadata FMD_SPATIAL_NODE_LOCATION;
    public static global::lanravan.FieldMetadata FMD_PERMIT_NUM;
    public static global::lanravan.FieldMetadata FMD_TIME_IN;
    public static global::lanravan.FieldMetadata FMD_TIME_OUT;
    public static global::lanravan.FieldMetadata FMD_WEATHER;
    public static global::lanravan.FieldMetadata FMD_LOG_TEXT;

		    		
		/// <summary>
		/// Getter returns null when the stored field has no Guid. Setter always replaces the field
		/// with a new builder. Passing null stores an empty field, so a later get returns null
		/// again.
		/// </summary>
		public global::System.Guid? InstanceId { 
	    get {
	        global::lanravan.Field.Builder field = GetField(FMD_INSTANCE_ID);
	        return field.HasValueGuid ? lanravan.Guid.Convert(field.ValueGuid) : (global::System.Guid?) null;
	    }
        set {
	        global::lanravan.Field.Builder field = global::lanravan.Field.CreateBuilder();
	        if (value.HasValue) {
	            field.SetValueGuid(lanravan.Guid.Convert(value.Value));
	        }
            SetField(FMD_INSTANCE_ID, field);
	    }
    }
		    		
		/// <summary>
		/// Same pattern for timestamps. Values cross between System.DateTime and the lanravan
		/// timestamp through lanravan.DateTime.Convert in both directions. Setting null leaves the
		/// new field without a timestamp, which clears it.
		/// </summary>
		public global::System.DateTime? Created { 
	    get {
	        global::lanravan.Field.Builder field = GetField(FMD_CREATED_DATE);
	        return field.HasValueTimestamp ? lanravan.DateTime.Convert(field.ValueTimestamp) : (global::System.DateTime?) null;
	    }
        set {
	        global::lanravan.Field.Builder field = global::lanravan.Field.CreateBuilder();
	        if (value.HasValue) {
	            field.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
	        }
            SetField(FMD_CREATED_DATE, field);
	    }
    }
		    		
		public global::System.Guid? CreatedBy { 
	    get {
	        global::lanravan.Field.Builder field = GetField(FMD_CREATED_BY);
	        return field.HasValueGuid ? lanravan.Guid.Convert(field.ValueGuid) : (global::System.Guid?) null;
	    }
        set {
	        global::lanravan.Field.Builder field = global::lanravan.Field.CreateBuilder();
	        if (value.HasValue) {
	            field.SetValueGuid(lanravan.Guid.Convert(value.Value));
	        }
            SetField(FMD_CREATED_BY, field);
	    }
    }
		    		
		public global::System.DateTime? LastModified { 
	    get {
	        global::lanravan.Field.Builder field = GetField(FMD_LAST_MODIFIED_DATE);
	        return field.HasValueTimestamp ? lanravan.DateTime.Convert(field.ValueTimestamp) : (global::System.DateTime?) null;
	    }
        set {
	        global::lanravan.Field.Builder field = global::lanravan.Field.CreateBuilder();
	        if (value.HasValue) {
	            field.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
	        }
            SetField(FMD_LAST_MODIFIED_DATE, field);
	    }
    }
		    		
		public global::System.Guid? LastModifiedBy { 
	    get {
	        global::lanravan.Field.Builder field = GetField(FMD_LAST_MODIFIED_BY);
	        return field.HasValueGuid ? lanravan.Guid.Convert(field.ValueGuid) : (global::System.Guid?) null;
	    }
        set {
	        global::lanravan.Field.Builder field = global::lanravan.Field.CreateBuilder();
	        if (value.HasValue) {
	            field.SetValueGuid(lanravan.Guid.Convert(value.Value));
	        }
            SetField(FMD_LAST_MODIFIED_BY, field);
	    }
    }
		    		
		/// <summary>
		/// For strings, null means "no value" rather than an empty string. Assigning "" still
		/// stores a value and reads back as "", while assigning null stores an empty field and
		/// reads back as null.
		/// </summary>
		public string Location { 
	    get {
	        global::lanravan.Field.Builder field = GetField(FMD_LOCATION);
	        return field.HasValueString ? field.ValueString : null;
	    }
        set {
	        global::lanravan.Field.Builder field = global::lanravan.Field.CreateBuilder();
	        if (value != null) {
	            field.SetValueString(value);
	        }
            SetField(FMD_LOCATION, field);
	    }
    }
		    		
		public global::System.Guid? SpatialHierarchy { 
	    get {
	        global::lanravan.Field.Builder field = GetField(FMD_SPATIAL_HIERARCHY);
	        return field.HasValueGuid ? lanravan.Guid.Convert(field.ValueGuid) : (global::System.Guid?) null;
	    }
        set {
	        global::lanravan.Field.Builder field = global::lanravan.Field.CreateBuilder();
	        if (value.HasValue) {
	            field.SetValueGuid(lanravan.Guid.Convert(value.Value));
	        }
            SetField(FMD_SPATIAL_HIERARCHY, field);
	    }
    }
		    		
		/// <summary>
		/// Its metadata gives this Guid field the display label "Location", the same label as the
		/// string property Location. Only the field key tells the two apart.
		/// </summary>
		public global::System.Guid? SpatialNodeLocation { 
	    get {
	        global::lanravan.Field.Builder field = GetField(FMD_SPATIAL_NODE_LOCATION);
	        return field.HasValueGuid ? lanravan.Guid.Convert(field.ValueGuid) : (global::System.Guid?) null;
	    }
        set {
	        global::lanravan.Field.Builder field = global::lanravan.Field.CreateBuilder();
	        if (value.HasValue) {
	            field.SetValueGuid(lanravan.Guid.Convert(value.Value));
	        }
            SetField(FMD_SPATIAL_NODE_LOCATION, field);
	    }
    }
		    		
		public string PermitNum { 
	    get {
	        global::lanravan.Field.Builder field = GetField(FMD_PERMIT_NUM);
	        return field.HasValueString ? field.ValueString : null;
	    }
        set {
	        global::lanravan.Field.Builder field = global::lanravan.Field.CreateBuilder();
	        if (value != null) {
	            field.SetValueString(value);
	        }
            SetField(FMD_PERMIT_NUM, field);
	    }
    }
		    		
		public global::System.DateTime? TimeIn { 
	    get {
	        global::lanravan.Field.Builder field = GetField(FMD_TIME_IN);
	        return field.HasValueTimestamp ? lanravan.DateTime.Convert(field.ValueTimestamp) : (global::System.DateTime?) null;
	    }
        set {
	        global::lanravan.Field.Builder field = global::lanravan.Field.CreateBuilder();
	        if (value.HasValue) {
	            field.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
	        }
            SetField(FMD_TIME_IN, field);
	    }
    }
		    		
		public global::System.DateTime? TimeOut { 
	    get {
	        global::lanravan.Field.Builder field = GetField(FMD_TIME_OUT);
	        return field.HasValueTimestamp ? lanravan.DateTime.Convert(field.ValueTimestamp) : (global::System.DateTime?) null;
	    }
        set {
	        global::lanravan.Field.Builder field = global::lanravan.Field.CreateBuilder();
	        if (value.HasValue) {
	            field.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
	        }
            SetField(FMD_TIME_OUT, field);
	    }
    }
		    		
		public string Weather { 
	    get {
	        global::lanravan.Field.Builder field = GetField(FMD_WEATHER);
	        return field.HasValueString ? field.ValueString : null;
	    }
        set {
	        global::lanravan.Field.Builder field = global::lanravan.Field.CreateBuilder();
	        if (value != null) {
	            field.SetValueString(value);
	        }
            SetField(FMD_WEATHER, field);
	    }
    }
		    		
		/// <summary>
		/// Backed by a LARGE_TEXT field, but read and written through the field's string value, the
		/// same as the other string properties.
		/// </summary>
		public string Log { 
	    get {
	        global::lanravan.Field.Builder field = GetField(FMD_LOG_TEXT);
	        return field.HasValueString ? field.ValueString : null;
	    }
        set {
	        global::lanravan.Field.Builder field = global::lanravan.Field.CreateBuilder();
	        if (value != null) {
	            field.SetValueString(value);
	        }
            SetField(FMD_LOG_TEXT, field);
	    }
    }
    /// <summary>
    /// Parameterless form always binds to this type's own RecordMetadata, so the static constructor
    /// must have completed before it runs.
    /// </summary>
    public OLD_DailyInspectionReportRecord() :
        this(RecordMetadata) {}

    /// <summary>
    /// initFields runs before the instance id is written, so the id is set on the initialized field
    /// storage. A new Guid.NewGuid value is assigned on every construction, including copies made
    /// through NewInstance.
    /// </summary>
    public OLD_DailyInspectionReportRecord(global::lanravan.RecordMetadata rmd) : base(rmd) {
		initFields();
	    // assign record instance id
	    global::lanravan.Field.Builder instanceIdField = global::lanravan.Field.CreateBuilder();
	    instanceIdField.ValueGuid = lanravan.Guid.Convert(global::System.Guid.NewGuid());
	    SetField(FMD_INSTANCE_ID, instanceIdField);
		    			    }

    /// <summary>
    /// Builds a new record from the supplied metadata instead of the static one. The result still
    /// gets its own new InstanceId.
    /// </summary>
    internal override Record NewInstance(global::lanravan.RecordMetadata rmd) {
        return new OLD_DailyInspectionReportRecord(rmd);
    }

  /// <summary>
  /// Indices continue from whatever the builder already holds. For an empty list, FMD_INSTANCE_ID
  /// is given 0, FMD_CREATED_DATE 1, and so on up to FMD_LOG_TEXT at 12. index++ passes the current
  /// value and then advances it. Each descriptor is created and then appended right away, so list
  /// order and passed index advance together.
  /// </summary>
  protected static void initializeRecordMetadata(global::lanravan.RecordMetadata.Builder rmdBuilder) {
      int index = rmdBuilder.FieldMetadataList.Count;

	  			FMD_INSTANCE_ID = setupField(typeof(OLD_DailyInspectionReportRecord).Name, index++,
				"FMD_INSTANCE_ID", "Instance Id", global::lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
						            rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
	  			FMD_CREATED_DATE = setupField(typeof(OLD_DailyInspectionReportRecord).Name, index++,
				"FMD_CREATED_DATE", "Created", global::lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
						            rmdBuilder.AddFieldMetadata(FMD_CREATED_DATE);
	  			FMD_CREATED_BY = setupField(typeof(OLD_DailyInspectionReportRecord).Name, index++,
				"FMD_CREATED_BY", "Created By", global::lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
						            rmdBuilder.AddFieldMetadata(FMD_CREATED_BY);
	  			FMD_LAST_MODIFIED_DATE = setupField(typeof(OLD_DailyInspectionReportRecord).Name, index++,
				"FMD_LAST_MODIFIED_DATE", "Last Modified", global::lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
						            rmdBuilder.AddFieldMetadata(FMD_LAST_MODIFIED_DATE);
	  			FMD_LAST_MODIFIED_BY = setupField(typeof(OLD_DailyInspectionReportRecord).Name, index++,
				"FMD_LAST_MODIFIED_BY", "Last Modified By", global::lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
						            rmdBuilder.AddFieldMetadata(FMD_LAST_MODIFIED_BY);
	  			FMD_LOCATION = setupField(typeof(OLD_DailyInspectionReportRecord).Name, index++,
				"FMD_LOCATION", "Location", global::lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
						            rmdBuilder.AddFieldMetadata(FMD_LOCATION);
	  			FMD_SPATIAL_HIERARCHY = setupField(typeof(OLD_DailyInspectionReportRecord).Name, index++,
				"FMD_SPATIAL_HIERARCHY", "Spatial Hierarchy", global::lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
						            rmdBuilder.AddFieldMetadata(FMD_SPATIAL_HIERARCHY);
	  			FMD_SPATIAL_NODE_LOCATION = setupField(typeof(OLD_DailyInspectionReportRecord).Name, index++,
				"FMD_SPATIAL_NODE_LOCATION", "Location", global::lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
						            rmdBuilder.AddFieldMetadata(FMD_SPATIAL_NODE_LOCATION);
	  			FMD_PERMIT_NUM = setupField(typeof(OLD_DailyInspectionReportRecord).Name, index++,
				"FMD_PERMIT_NUM", "Permit #", global::lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
						            rmdBuilder.AddFieldMetadata(FMD_PERMIT_NUM);
	  			FMD_TIME_IN = setupField(typeof(OLD_DailyInspectionReportRecord).Name, index++,
				"FMD_TIME_IN", "Time In", global::lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
						            rmdBuilder.AddFieldMetadata(FMD_TIME_IN);
	  			FMD_TIME_OUT = setupField(typeof(OLD_DailyInspectionReportRecord).Name, index++,
				"FMD_TIME_OUT", "Time Out", global::lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
						            rmdBuilder.AddFieldMetadata(FMD_TIME_OUT);
	  			FMD_WEATHER = setupField(typeof(OLD_DailyInspectionReportRecord).Name, index++,
				"FMD_WEATHER", "Weather", global::lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
						            rmdBuilder.AddFieldMetadata(FMD_WEATHER);
	  			// The last of thirteen fields. Any field added after it would need its own static
	  			// descriptor, property, UI block and DebugString entry to behave like the rest.
	  			FMD_LOG_TEXT = setupField(typeof(OLD_DailyInspectionReportRecord).Name, index++,
				"FMD_LOG_TEXT", "Log", global::lanravan.FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT, null);
						            rmdBuilder.AddFieldMetadata(FMD_LOG_TEXT);
																				

			            // These role assignments read .Index from descriptors created above, so
			            // they must stay after the AddFieldMetadata calls. They mark which fields
			            // the framework treats as the instance id, the modifying user and the
			            // modification timestamp.
			            rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
			            rmdBuilder.SetFieldIndexModifiedByUserId(FMD_LAST_MODIFIED_BY.Index);
			            rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_LAST_MODIFIED_DATE.Index);
	}
	  	
	/// <summary>
	/// UI indices continue from the descriptors already present in the builder. index is only
	/// advanced when a field is actually added, which keeps the positions contiguous.
	/// </summary>
	protected static void initializeDefaultRuid(global::lanravan.RecordUIDescriptor.Builder ruidBuilder) {
      	int index = ruidBuilder.FieldUiDescriptorList.Count;
  			global::lanravan.FieldUIDescriptor.Builder field = null;
  	// Fields stored as RECORD get no descriptor. With the storage types declared above (GUID,
  	// TIMESTAMP, STRING, LARGE_TEXT), none is RECORD, so all thirteen fields are added.
  	if (
FMD_INSTANCE_ID.ValueStorageType != global::lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD
){
    // The single builder variable is reassigned in each block before use, so no settings carry
    // over from the previous field.
    field = setupFieldUIDescriptor(typeof(OLD_DailyInspectionReportRecord).Name, index++, FMD_INSTANCE_ID);
field.ReadOnly = true
;
    ruidBuilder.AddFieldUiDescriptor(field);
  }
  	if (
FMD_CREATED_DATE.ValueStorageType != global::lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD
){
    field = setupFieldUIDescriptor(typeof(OLD_DailyInspectionReportRecord).Name, index++, FMD_CREATED_DATE);
field.ReadOnly = true
;
    ruidBuilder.AddFieldUiDescriptor(field);
  }
  	if (
FMD_CREATED_BY.ValueStorageType != global::lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD
){
    // The user-id Guid is marked read-only and flagged to be shown through the Guid-to-name
    // service with the user-id subtype, not as a raw Guid.
    field = setupFieldUIDescriptor(typeof(OLD_DailyInspectionReportRecord).Name, index++, FMD_CREATED_BY);
field.ReadOnly = true
;
    field.UseGuidToNameService = true
;
    field.GuidSubtype = global::lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID
;
    ruidBuilder.AddFieldUiDescriptor(field);
  }
  	if (
FMD_LAST_MODIFIED_DATE.ValueStorageType != global::lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD
){
    field = setupFieldUIDescriptor(typeof(OLD_DailyInspectionReportRecord).Name, index++, FMD_LAST_MODIFIED_DATE);
field.ReadOnly = true
;
    ruidBuilder.AddFieldUiDescriptor(field);
  }
  	if (
FMD_LAST_MODIFIED_BY.ValueStorageType != global::lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD
){
    // Receives the same read-only and user-id name-lookup settings as CreatedBy.
    field = setupFieldUIDescriptor(typeof(OLD_DailyInspectionReportRecord).Name, index++, FMD_LAST_MODIFIED_BY);
field.ReadOnly = true
;
    field.UseGuidToNameService = true
;
    field.GuidSubtype = global::lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID
;
    ruidBuilder.AddFieldUiDescriptor(field);
  }
  	if (
FMD_LOCATION.ValueStorageType != global::lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD
){
    // From here on the fields are editable (ReadOnly = false). The five fields above are
    // read-only.
    field = setupFieldUIDescriptor(typeof(OLD_DailyInspectionReportRecord).Name, index++, FMD_LOCATION);
field.ReadOnly = false
;
    ruidBuilder.AddFieldUiDescriptor(field);
  }
  	if (
FMD_SPATIAL_HIERARCHY.ValueStorageType != global::lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD
){
    field = setupFieldUIDescriptor(typeof(OLD_DailyInspectionReportRecord).Name, index++, FMD_SPATIAL_HIERARCHY);
field.ReadOnly = false
;
    ruidBuilder.AddFieldUiDescriptor(field);
  }
  	if (
FMD_SPATIAL_NODE_LOCATION.ValueStorageType != global::lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD
){
    field = setupFieldUIDescriptor(typeof(OLD_DailyInspectionReportRecord).Name, index++, FMD_SPATIAL_NODE_LOCATION);
field.ReadOnly = false
;
    ruidBuilder.AddFieldUiDescriptor(field);
  }
  	if (
FMD_PERMIT_NUM.ValueStorageType != global::lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD
){
    field = setupFieldUIDescriptor(typeof(OLD_DailyInspectionReportRecord).Name, index++, FMD_PERMIT_NUM);
field.ReadOnly = false
;
    ruidBuilder.AddFieldUiDescriptor(field);
  }
  	if (
FMD_TIME_IN.ValueStorageType != global::lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD
){
    field = setupFieldUIDescriptor(typeof(OLD_DailyInspectionReportRecord).Name, index++, FMD_TIME_IN);
field.ReadOnly = false
;
    ruidBuilder.AddFieldUiDescriptor(field);
  }
  	if (
FMD_TIME_OUT.ValueStorageType != global::lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD
){
    field = setupFieldUIDescriptor(typeof(OLD_DailyInspectionReportRecord).Name, index++, FMD_TIME_OUT);
field.ReadOnly = false
;
    ruidBuilder.AddFieldUiDescriptor(field);
  }
  	if (
FMD_WEATHER.ValueStorageType != global::lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD
){
    field = setupFieldUIDescriptor(typeof(OLD_DailyInspectionReportRecord).Name, index++, FMD_WEATHER);
field.ReadOnly = false
;
    ruidBuilder.AddFieldUiDescriptor(field);
  }
  	if (
FMD_LOG_TEXT.ValueStorageType != global::lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD
){
    field = setupFieldUIDescriptor(typeof(OLD_DailyInspectionReportRecord).Name, index++, FMD_LOG_TEXT);
field.ReadOnly = false
;
    ruidBuilder.AddFieldUiDescriptor(field);
  }
  	}

  /// <summary>
  /// Runs after initializeRecordMetadata, because it reads the Index of FMD_INSTANCE_ID and passes
  /// the FMD_TIME_IN descriptor itself as a sort column.
  /// </summary>
  protected static void initializeRecordTableInfo(global::lanravan.RecordTableInfo.Builder rti) {
    rti.RecordTableTypeHint = global::lanravan.RecordTableInfo.Types.RecordTableTypeHint.DAILY_INSPECTION_REPORT;
    // The per-instance random Guid serves as the primary key, which is why every constructor
    // assigns one.
    rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
    global::lanravan.ResultOrder.Builder ro = global::lanravan.ResultOrder.CreateBuilder();
    // Default listing sorts by TimeIn, earliest first.
    ro.Column = FMD_TIME_IN;
    ro.Order = global::lanravan.ResultOrder.Types.Order.ASC;
    rti.AddDefaultResultOrder(ro);
    // Adds the group name "Issues" to the table info.
    rti.AddGroupName("Issues");
  }

    /// <summary>
    /// Produces one tab-indented "Name = value" line per property, in field order, followed by a
    /// blank line. In C# string concatenation a null value becomes an empty string, so an unset
    /// field prints as "Location = ". Dates and Guids are rendered with their default ToString.
    /// </summary>
    public override string DebugString() { 
	    return "RMD: " + "Daily Inspection Report" + "\n"
				
			+ "\tInstanceId = " + InstanceId + "\n"
		 
			+ "\tCreated = " + Created + "\n"
		 
			+ "\tCreatedBy = " + CreatedBy + "\n"
		 
			+ "\tLastModified = " + LastModified + "\n"
		 
			+ "\tLastModifiedBy = " + LastModifiedBy + "\n"
		 
			+ "\tLocation = " + Location + "\n"
		 
			+ "\tSpatialHierarchy = " + SpatialHierarchy + "\n"
		 
			+ "\tSpatialNodeLocation = " + SpatialNodeLocation + "\n"
		 
			+ "\tPermitNum = " + PermitNum + "\n"
		 
			+ "\tTimeIn = " + TimeIn + "\n"
		 
			+ "\tTimeOut = " + TimeOut + "\n"
		 
			+ "\tWeather = " + Weather + "\n"
		 
			+ "\tLog = " + Log + "\n"
		 
            + "\n";
	}
  }
}
