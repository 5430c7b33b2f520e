/*
 * Defines two record types built on EntityRecord. The notification definition holds a name,
 * description and definition text, an integer enabled flag, and admin user and group GUIDs. The
 * noun pin holds a target type, id and version, a canonical name, a noun GUID, and integer X, Y
 * and Z coordinates. Both follow the same build path: the static constructor fills a
 * RecordMetadata builder with inherited and own fields, then adds the UI descriptor and table
 * info, which read the static FMD_* handles set in the field step. Finally it registers a
 * prototype with RecordFactory, under a name for notifications and without one for noun pins.
 */
using System;

namespace PelteFen.ObjectProperty {
  #region NotificationDefinitionRecord
  /// <summary>
  /// Record type for a notification definition; its metadata is built and registered once, by the
  /// static constructor, the first time the type is used.
  /// </summary>
  public class NotificationDefinitionRecord : EntityRecord {
    /// <summary>
    /// This field initializer runs before the static constructor body, so the id is already set
    /// when the constructor copies it into the builder.
    /// </summary>
    public static readonly global::System.Guid RecordMetadataId
        = new Guid("{71bf00da-3289-4713-8710-cb5ea4343227}");
    public static readonly lanravan.RecordMetadata RecordMetadata;
    /// <summary>
    /// The steps run in a required order. Field metadata comes first, because initializeDefaultRuid
    /// and initializeRecordTableInfo dereference the FMD_* fields it assigns; called earlier, they
    /// would hit null handles.
    /// </summary>
    static NotificationDefinitionRecord() {
      #region RecordMetadata
      lanravan.RecordMetadata.Builder rmdBuilder = lanravan.RecordMetadata.CreateBuilder();

      rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
      rmdBuilder.RecordTypeName = "Notification Definition";
      initializeRecordMetadata(rmdBuilder);

      lanravan.RecordUIDescriptor.Builder ruidBuilder = lanravan.RecordUIDescriptor.CreateBuilder();

      initializeDefaultRuid(ruidBuilder);

      rmdBuilder.DefaultRuid = ruidBuilder.Build();

      lanravan.RecordTableInfo.Builder rti = lanravan.RecordTableInfo.CreateBuilder();
      initializeRecordTableInfo(rti);
      rmdBuilder.SetRecordTableInfo(rti);


      // Metadata is frozen here, before the prototype instance below is constructed from it.
      // Registration then uses the literal "notification", which matches GetCanonicalName but is
      // not taken from it, so the two strings have to be changed together.
      RecordMetadata = rmdBuilder.Build();
      #endregion
      // Record Factory registration
      #region RecordFactory Static Constructor Registration
      RecordFactory.RegisterStaticWithName(RecordMetadataId, RecordMetadata, new NotificationDefinitionRecord(RecordMetadata), "notification");
      #endregion
    }

    /// <summary>
    /// The body is empty, but calling it runs the static constructor first if it has not yet run,
    /// which performs the registration.
    /// </summary>
    public static void RegisterWithRecordFactory() {
    }


    #region Get Canonical Names
    /// <summary>
    /// Returns the same name the static constructor registers under; it is a separate literal, not
    /// the value used in that call.
    /// </summary>
    public static string GetCanonicalName() {
      return "notification";
    }
    #endregion

    #region Accessors

    #region Name
    public static lanravan.FieldMetadata FMD_NAME;

    /// <summary>
    /// Also serves as the single default sort column set in initializeRecordTableInfo.
    /// </summary>
    public string Name {
      get {
        lanravan.Field.Builder field = GetField(FMD_NAME);
        return field.HasValueString ?  (field.ValueString) : (null);
      }
      set {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null) {
          field.SetValueString(value);
        }
        SetField(FMD_NAME, field);
      }
    }
    #endregion
    #region Description
    public static lanravan.FieldMetadata FMD_DESCRIPTION;

    /// <summary>
    /// Declared as LARGE_TEXT in the metadata but read and written here as an ordinary string
    /// value; null means no string stored.
    /// </summary>
    public string Description {
      get {
        lanravan.Field.Builder field = GetField(FMD_DESCRIPTION);
        return field.HasValueString ?  (field.ValueString) : (null);
      }
      set {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null) {
          field.SetValueString(value);
        }
        SetField(FMD_DESCRIPTION, field);
      }
    }
    #endregion
    #region Definition
    public static lanravan.FieldMetadata FMD_DEFINITION;

    /// <summary>
    /// Like Description, stored as LARGE_TEXT and handled as a plain string through the string
    /// value of the field.
    /// </summary>
    public string Definition {
      get {
        lanravan.Field.Builder field = GetField(FMD_DEFINITION);
        return field.HasValueString ?  (field.ValueString) : (null);
      }
      set {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null) {
          field.SetValueString(value);
        }
        SetField(FMD_DEFINITION, field);
      }
    }
    #endregion
    #region Enabled
    public static lanravan.FieldMetadata FMD_ENABLED;

    /// <summary>
    /// Enabled is a nullable integer, not a bool. Null means no value stored, and any integer is
    /// stored without range checks.
    /// </summary>
    public int? Enabled {
      get {
        lanravan.Field.Builder field = GetField(FMD_ENABLED);
        return field.HasValueInt ? (int?)(field.ValueInt) : (null);
      }
      set {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value.HasValue) {
          field.SetValueInt(value.Value);
        }
        SetField(FMD_ENABLED, field);
      }
    }
    #endregion
    #region Admin User
    public static lanravan.FieldMetadata FMD_OWNER_USER;

    /// <summary>
    /// The property is named AdminUser but maps to FMD_OWNER_USER; its UI descriptor tags the GUID
    /// as a user id.
    /// </summary>
    public Guid? AdminUser {
      get {
        lanravan.Field.Builder field = GetField(FMD_OWNER_USER);
        return field.HasValueGuid ? (Guid?)(lanravan.Guid.Convert(field.ValueGuid)) : (null);
      }
      set {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value.HasValue) {
          field.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_OWNER_USER, field);
      }
    }
    #endregion
    #region Admin Group
    public static lanravan.FieldMetadata FMD_OWNER_GROUP;

    /// <summary>
    /// The property is named AdminGroup but maps to FMD_OWNER_GROUP; its UI descriptor tags the
    /// GUID as a team id.
    /// </summary>
    public Guid? AdminGroup {
      get {
        lanravan.Field.Builder field = GetField(FMD_OWNER_GROUP);
        return field.HasValueGuid ? (Guid?)(lanravan.Guid.Convert(field.ValueGuid)) : (null);
      }
      set {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value.HasValue) {
          field.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_OWNER_GROUP, field);
      }
    }
    #endregion

    #endregion

    public NotificationDefinitionRecord() : this(RecordMetadata) { }
    /// <summary>
    /// This constructor assigns no field values itself; it only calls initFields after the
    /// EntityRecord base constructor.
    /// </summary>
    public NotificationDefinitionRecord(lanravan.RecordMetadata rmd) : base(rmd) {
      initFields();
    }

    /// <summary>
    /// Factory hook that builds a notification definition for the given metadata.
    /// </summary>
    internal override Record NewInstance(lanravan.RecordMetadata rmd) {
      return new NotificationDefinitionRecord(rmd);
    }

    /// <summary>
    /// Inherited fields go in first, then the six fields here take the next indexes in declaration
    /// order, starting at the count the base step left. With a base count of 5, for example,
    /// FMD_NAME would get 5 and FMD_OWNER_GROUP 10.
    /// </summary>
    protected static void initializeRecordMetadata(lanravan.RecordMetadata.Builder rmdBuilder) {
      // initialize inherited record metadata values
      EntityRecord.initializeRecordMetadata(rmdBuilder);
      // add new fields
      int cnt = rmdBuilder.FieldMetadataList.Count;
      FMD_NAME = setupField(typeof(NotificationDefinitionRecord).Name, cnt++, "FMD_NAME", "Name", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING,  null);
      rmdBuilder.AddFieldMetadata(FMD_NAME);
      // add new fields
      FMD_DESCRIPTION = setupField(typeof(NotificationDefinitionRecord).Name, cnt++, "FMD_DESCRIPTION", "Description", lanravan.FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT,  null);
      rmdBuilder.AddFieldMetadata(FMD_DESCRIPTION);
      // add new fields
      FMD_DEFINITION = setupField(typeof(NotificationDefinitionRecord).Name, cnt++, "FMD_DEFINITION", "Definition", lanravan.FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT,  null);
      rmdBuilder.AddFieldMetadata(FMD_DEFINITION);
      // add new fields
      FMD_ENABLED = setupField(typeof(NotificationDefinitionRecord).Name, cnt++, "FMD_ENABLED", "Enabled", lanravan.FieldMetadata.Types.FieldValueStorageType.INT,  null);
      rmdBuilder.AddFieldMetadata(FMD_ENABLED);
      // add new fields
      FMD_OWNER_USER = setupField(typeof(NotificationDefinitionRecord).Name, cnt++, "FMD_OWNER_USER", "Admin User", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID,  null);
      rmdBuilder.AddFieldMetadata(FMD_OWNER_USER);
      // add new fields
      FMD_OWNER_GROUP = setupField(typeof(NotificationDefinitionRecord).Name, cnt++, "FMD_OWNER_GROUP", "Admin Group", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID,  null);
      rmdBuilder.AddFieldMetadata(FMD_OWNER_GROUP);
    }

    /// <summary>
    /// Positions continue after the inherited descriptors. All six fields are non-RECORD, so each
    /// gets an editable descriptor, and the two ownership GUIDs also get a GUID subtype.
    /// </summary>
    protected static void initializeDefaultRuid(lanravan.RecordUIDescriptor.Builder ruidBuilder) {
      EntityRecord.initializeDefaultRuid(ruidBuilder);

      int pos = ruidBuilder.FieldUiDescriptorList.Count;
      lanravan.FieldUIDescriptor.Builder fuid = null;
      if (FMD_NAME.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor(typeof(NotificationDefinitionRecord).Name, pos++, FMD_NAME);
        fuid.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuid);
      }

      if (FMD_DESCRIPTION.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor(typeof(NotificationDefinitionRecord).Name, pos++, FMD_DESCRIPTION);
        fuid.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuid);
      }

      if (FMD_DEFINITION.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor(typeof(NotificationDefinitionRecord).Name, pos++, FMD_DEFINITION);
        fuid.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuid);
      }

      if (FMD_ENABLED.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor(typeof(NotificationDefinitionRecord).Name, pos++, FMD_ENABLED);
        fuid.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuid);
      }

      if (FMD_OWNER_USER.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor(typeof(NotificationDefinitionRecord).Name, pos++, FMD_OWNER_USER);
        fuid.ReadOnly = false;
        // Turns on the GUID-to-name service option and tags the value with the user-id subtype;
        // the group field below gets the same option with the team-id subtype.
        fuid.UseGuidToNameService = true;
        fuid.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor(fuid);
      }

      if (FMD_OWNER_GROUP.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor(typeof(NotificationDefinitionRecord).Name, pos++, FMD_OWNER_GROUP);
        fuid.ReadOnly = false;
        fuid.UseGuidToNameService = true;
        fuid.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
        ruidBuilder.AddFieldUiDescriptor(fuid);
      }
    }
    /// <summary>
    /// After the base table info, adds one ascending default sort by Name, placed after any sort
    /// the base added, and puts the type in the "Notifications" group.
    /// </summary>
    protected static void initializeRecordTableInfo(lanravan.RecordTableInfo.Builder rti) {
      EntityRecord.initializeRecordTableInfo(rti);
      lanravan.ResultOrder.Builder defResultOrder = lanravan.ResultOrder.CreateBuilder();
      defResultOrder.Column = FMD_NAME;
      defResultOrder.Order = lanravan.ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(defResultOrder);
      rti.AddGroupName("Notifications");
    }
    /// <summary>
    /// Builds the dump by repeated concatenation. Null values print as empty text, and inherited
    /// EntityRecord fields are not included.
    /// </summary>
    public override string DebugString() {
      string tstr = "RMD: Notification Definition\n";
      tstr += "\tName = " + this.Name + "\n";
      tstr += "\tDescription = " + this.Description + "\n";
      tstr += "\tDefinition = " + this.Definition + "\n";
      tstr += "\tEnabled = " + this.Enabled + "\n";
      tstr += "\tAdminUser = " + this.AdminUser + "\n";
      tstr += "\tAdminGroup = " + this.AdminGroup + "\n";
      return tstr + "\n";
    }
  }
  #endregion
  #region NounPinRecord
  /// <summary>
  /// Record type for a pin that attaches a noun to a versioned target at integer X, Y, Z
  /// coordinates; its metadata is built once in the static constructor.
  /// </summary>
  public class NounPinRecord : EntityRecord {
    /// <summary>
    /// This initializer runs before the static constructor body reads the id.
    /// </summary>
    public static readonly global::System.Guid RecordMetadataId
        = new Guid("{3c11c9fa-8953-475f-b9c0-d8edacab6a24}");
    public static readonly lanravan.RecordMetadata RecordMetadata;
    /// <summary>
    /// Same order as the notification type: field setup must precede the UI and table steps, which
    /// dereference the FMD_* handles it assigns.
    /// </summary>
    static NounPinRecord() {
      #region RecordMetadata
      lanravan.RecordMetadata.Builder rmdBuilder = lanravan.RecordMetadata.CreateBuilder();

      rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
      rmdBuilder.RecordTypeName = "Noun Pin";
      initializeRecordMetadata(rmdBuilder);

      lanravan.RecordUIDescriptor.Builder ruidBuilder = lanravan.RecordUIDescriptor.CreateBuilder();

      initializeDefaultRuid(ruidBuilder);

      rmdBuilder.DefaultRuid = ruidBuilder.Build();

      lanravan.RecordTableInfo.Builder rti = lanravan.RecordTableInfo.CreateBuilder();
      initializeRecordTableInfo(rti);
      rmdBuilder.SetRecordTableInfo(rti);


      // Built before the prototype passed to RecordFactory.RegisterStatic below. That call
      // supplies no canonical name, and this class defines no GetCanonicalName.
      RecordMetadata = rmdBuilder.Build();
      #endregion
      // Record Factory registration
      #region RecordFactory Static Constructor Registration
      RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new NounPinRecord(RecordMetadata));
      #endregion
    }

    /// <summary>
    /// The body is empty; calling it runs the static constructor first if it has not yet run, which
    /// performs the registration.
    /// </summary>
    public static void RegisterWithRecordFactory() {
    }



    #region Accessors
    /// <summary>
    /// String constants exposed for target kinds; TargetType is a free string, and its setter does
    /// not check values against them.
    /// </summary>
    public const string TARGET_Spatial_Document = "Spatial Document";
    public const string TARGET_Model_Stream = "Model Stream";


    #region TargetType
    public static lanravan.FieldMetadata FMD_TARGET_TYPE;

    /// <summary>
    /// Null in either direction means no string is stored in FMD_TARGET_TYPE.
    /// </summary>
    public string TargetType {
      get {
        lanravan.Field.Builder field = GetField(FMD_TARGET_TYPE);
        return field.HasValueString ?  (field.ValueString) : (null);
      }
      set {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null) {
          field.SetValueString(value);
        }
        SetField(FMD_TARGET_TYPE, field);
      }
    }
    #endregion
    #region Target Id
    public static lanravan.FieldMetadata FMD_TARGET_ID;

    /// <summary>
    /// A target is identified by a GUID id plus a separate GUID version, and each is independently
    /// nullable.
    /// </summary>
    public Guid? TargetId {
      get {
        lanravan.Field.Builder field = GetField(FMD_TARGET_ID);
        return field.HasValueGuid ? (Guid?)(lanravan.Guid.Convert(field.ValueGuid)) : (null);
      }
      set {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value.HasValue) {
          field.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_TARGET_ID, field);
      }
    }
    #endregion
    #region Target Version
    public static lanravan.FieldMetadata FMD_TARGET_VERSION;

    public Guid? TargetVersion {
      get {
        lanravan.Field.Builder field = GetField(FMD_TARGET_VERSION);
        return field.HasValueGuid ? (Guid?)(lanravan.Guid.Convert(field.ValueGuid)) : (null);
      }
      set {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value.HasValue) {
          field.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_TARGET_VERSION, field);
      }
    }
    #endregion
    #region Canonical Name
    public static lanravan.FieldMetadata FMD_CANONICAL_NAME;

    /// <summary>
    /// A plain string field on the pin; it is unrelated to the canonical name used for factory
    /// registration, which this class does not supply.
    /// </summary>
    public string CanonicalName {
      get {
        lanravan.Field.Builder field = GetField(FMD_CANONICAL_NAME);
        return field.HasValueString ?  (field.ValueString) : (null);
      }
      set {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null) {
          field.SetValueString(value);
        }
        SetField(FMD_CANONICAL_NAME, field);
      }
    }
    #endregion
    #region Noun Id
    public static lanravan.FieldMetadata FMD_NOUN_ID;

    /// <summary>
    /// The noun is referenced only by GUID; no check links it to any other record.
    /// </summary>
    public Guid? NounId {
      get {
        lanravan.Field.Builder field = GetField(FMD_NOUN_ID);
        return field.HasValueGuid ? (Guid?)(lanravan.Guid.Convert(field.ValueGuid)) : (null);
      }
      set {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value.HasValue) {
          field.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_NOUN_ID, field);
      }
    }
    #endregion
    #region X
    public static lanravan.FieldMetadata FMD_X;

    /// <summary>
    /// Coordinates are whole-number INT fields, and each axis is nullable on its own, so a pin can
    /// hold X without Y or Z.
    /// </summary>
    public int? X {
      get {
        lanravan.Field.Builder field = GetField(FMD_X);
        return field.HasValueInt ? (int?)(field.ValueInt) : (null);
      }
      set {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value.HasValue) {
          field.SetValueInt(value.Value);
        }
        SetField(FMD_X, field);
      }
    }
    #endregion
    #region Y
    public static lanravan.FieldMetadata FMD_Y;

    public int? Y {
      get {
        lanravan.Field.Builder field = GetField(FMD_Y);
        return field.HasValueInt ? (int?)(field.ValueInt) : (null);
      }
      set {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value.HasValue) {
          field.SetValueInt(value.Value);
        }
        SetField(FMD_Y, field);
      }
    }
    #endregion
    #region Z
    public static lanravan.FieldMetadata FMD_Z;

    public int? Z {
      get {
        lanravan.Field.Builder field = GetField(FMD_Z);
        return field.HasValueInt ? (int?)(field.ValueInt) : (null);
      }
      set {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value.HasValue) {
          field.SetValueInt(value.Value);
        }
        SetField(FMD_Z, field);
      }
    }
    #endregion

    #endregion

    public NounPinRecord() : this(RecordMetadata) { }
    /// <summary>
    /// This constructor assigns no field values itself; it only calls initFields after the base
    /// constructor.
    /// </summary>
    public NounPinRecord(lanravan.RecordMetadata rmd) : base(rmd) {
      initFields();
    }

    /// <summary>
    /// Factory hook that builds a noun pin for the given metadata.
    /// </summary>
    internal override Record NewInstance(lanravan.RecordMetadata rmd) {
      return new NounPinRecord(rmd);
    }

    /// <summary>
    /// Appends eight fields after the inherited ones, in declaration order. With a base count of 5,
    /// for example, FMD_TARGET_TYPE would get 5 and FMD_Z 12.
    /// </summary>
    protected static void initializeRecordMetadata(lanravan.RecordMetadata.Builder rmdBuilder) {
      // initialize inherited record metadata values
      EntityRecord.initializeRecordMetadata(rmdBuilder);
      // add new fields
      int cnt = rmdBuilder.FieldMetadataList.Count;
      FMD_TARGET_TYPE = setupField(typeof(NounPinRecord).Name, cnt++, "FMD_TARGET_TYPE", "Target Type", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING,  null);
      rmdBuilder.AddFieldMetadata(FMD_TARGET_TYPE);
      // add new fields
      FMD_TARGET_ID = setupField(typeof(NounPinRecord).Name, cnt++, "FMD_TARGET_ID", "Target Id", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID,  null);
      rmdBuilder.AddFieldMetadata(FMD_TARGET_ID);
      // add new fields
      FMD_TARGET_VERSION = setupField(typeof(NounPinRecord).Name, cnt++, "FMD_TARGET_VERSION", "Target Version", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID,  null);
      rmdBuilder.AddFieldMetadata(FMD_TARGET_VERSION);
      // add new fields
      FMD_CANONICAL_NAME = setupField(typeof(NounPinRecord).Name, cnt++, "FMD_CANONICAL_NAME", "Canonical Name", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING,  null);
      rmdBuilder.AddFieldMetadata(FMD_CANONICAL_NAME);
      // add new fields
      FMD_NOUN_ID = setupField(typeof(NounPinRecord).Name, cnt++, "FMD_NOUN_ID", "Noun Id", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID,  null);
      rmdBuilder.AddFieldMetadata(FMD_NOUN_ID);
      // add new fields
      FMD_X = setupField(typeof(NounPinRecord).Name, cnt++, "FMD_X", "X", lanravan.FieldMetadata.Types.FieldValueStorageType.INT,  null);
      rmdBuilder.AddFieldMetadata(FMD_X);
      // add new fields
      FMD_Y = setupField(typeof(NounPinRecord).Name, cnt++, "FMD_Y", "Y", lanravan.FieldMetadata.Types.FieldValueStorageType.INT,  null);
      rmdBuilder.AddFieldMetadata(FMD_Y);
      // add new fields
      FMD_Z = setupField(typeof(NounPinRecord).Name, cnt++, "FMD_Z", "Z", lanravan.FieldMetadata.Types.FieldValueStorageType.INT,  null);
      rmdBuilder.AddFieldMetadata(FMD_Z);
    }
    /// <summary>
    /// All eight fields are non-RECORD, so each gets an editable descriptor, at positions
    /// continuing from the inherited count; none gets a GUID subtype.
    /// </summary>
    protected static void initializeDefaultRuid(lanravan.RecordUIDescriptor.Builder ruidBuilder) {
      EntityRecord.initializeDefaultRuid(ruidBuilder);

      int pos = ruidBuilder.FieldUiDescriptorList.Count;
      lanravan.FieldUIDescriptor.Builder fuid = null;
      if (FMD_TARGET_TYPE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor(typeof(NounPinRecord).Name, pos++, FMD_TARGET_TYPE);
        fuid.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuid);
      }

      if (FMD_TARGET_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor(typeof(NounPinRecord).Name, pos++, FMD_TARGET_ID);
        fuid.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuid);
      }

      if (FMD_TARGET_VERSION.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor(typeof(NounPinRecord).Name, pos++, FMD_TARGET_VERSION);
        fuid.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuid);
      }

      if (FMD_CANONICAL_NAME.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor(typeof(NounPinRecord).Name, pos++, FMD_CANONICAL_NAME);
        fuid.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuid);
      }

      if (FMD_NOUN_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor(typeof(NounPinRecord).Name, pos++, FMD_NOUN_ID);
        fuid.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuid);
      }

      if (FMD_X.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor(typeof(NounPinRecord).Name, pos++, FMD_X);
        fuid.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuid);
      }

      if (FMD_Y.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor(typeof(NounPinRecord).Name, pos++, FMD_Y);
        fuid.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuid);
      }

      if (FMD_Z.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
        fuid = setupFieldUIDescriptor(typeof(NounPinRecord).Name, pos++, FMD_Z);
        fuid.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuid);
      }

    }
    /// <summary>
    /// Adds only the "admin" and "other" group names after the base setup. No default sort or index
    /// is defined at this level, so any ordering comes from what EntityRecord adds.
    /// </summary>
    protected static void initializeRecordTableInfo(lanravan.RecordTableInfo.Builder rti) {
      EntityRecord.initializeRecordTableInfo(rti);
      rti.AddGroupName("admin");
      rti.AddGroupName("other");
    }



    /// <summary>
    /// Lists the eight pin fields only, with nulls printed as empty text; inherited EntityRecord
    /// fields are not shown.
    /// </summary>
    public override string DebugString() {
      string tstr = "RMD: Noun Pin\n";
      tstr += "\tTargetType = " + this.TargetType + "\n";
      tstr += "\tTargetId = " + this.TargetId + "\n";
      tstr += "\tTargetVersion = " + this.TargetVersion + "\n";
      tstr += "\tCanonicalName = " + this.CanonicalName + "\n";
      tstr += "\tNounId = " + this.NounId + "\n";
      tstr += "\tX = " + this.X + "\n";
      tstr += "\tY = " + this.Y + "\n";
      tstr += "\tZ = " + this.Z + "\n";
      return tstr + "\n";

    }
  }
  #endregion
}
