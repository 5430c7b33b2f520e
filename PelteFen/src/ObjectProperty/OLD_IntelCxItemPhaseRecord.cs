/*
 * Defines a typed record for a "Cx Item Phase" on top of the generic lanravan field store: each
 * public property reads or writes one slot of the inherited field collection, identified by a
 * static FieldMetadata. The static constructor runs once per type. It builds the record metadata
 * with 23 fields, a default UI descriptor and table info. It then registers that metadata,
 * together with a template instance, under a fixed Guid in RecordFactory. Order matters:
 * initializeRecordMetadata must fill the FMD_ statics before initializeDefaultRuid and
 * initializeRecordTableInfo read their storage types and indexes. Every instance receives a new
 * random InstanceId when it is constructed.
 */
using System;

using log4net;

using lanravan;

namespace PelteFen.ObjectProperty
{
/// <summary>
/// Record subclass whose state lives entirely in the base class field store. The properties are
/// thin typed views over GetField and SetField, keyed by the FMD_ statics, so this class holds no
/// instance fields of its own.
/// </summary>
public class OLD_IntelCxItemPhaseRecord : Record
{
  /// <summary>
  /// Fixed identity of this record type, assigned once in the static constructor. It feeds both
  /// rmdBuilder.Id and the RecordFactory.RegisterStatic key, so the same type maps to the same id
  /// on every run.
  /// </summary>
  public static readonly System.Guid RecordMetadataId;
  /// <summary>
  /// Built metadata shared by every instance. The parameterless constructor passes it to the base
  /// class, and RegisterStatic stores it alongside the template.
  /// </summary>
  public static readonly lanravan.RecordMetadata RecordMetadata;

  /// <summary>
  /// Each FMD_ handle is assigned in initializeRecordMetadata and identifies one slot in the field
  /// store. The handles are static and writable, so reassigning one would redirect the getter and
  /// setter of every instance that uses it.
  /// </summary>
  public static lanravan.FieldMetadata FMD_PHASE_NAME;
  public static lanravan.FieldMetadata FMD_DESCRIPTION;
  public static lanravan.FieldMetadata FMD_STATUS;
  public static lanravan.FieldMetadata FMD_SCHEDULED_DATE_BASELINE;
  public static lanravan.FieldMetadata FMD_SCHEDULED_DATE_FORECAST;
  public static lanravan.FieldMetadata FMD_DATE_COMPLETED;
  public static lanravan.FieldMetadata FMD_DURATION;
  public static lanravan.FieldMetadata FMD_DEADLINE;
  public static lanravan.FieldMetadata FMD_PERCENT_COMPLETE;
  public static lanravan.FieldMetadata FMD_NOTE;
  public static lanravan.FieldMetadata FMD_RESPONSIBLE_TEAM;
  public static lanravan.FieldMetadata FMD_RESPONSIBLE_PERSON;
  public static lanravan.FieldMetadata FMD_SIGNEE_TEAM_NAME;
  public static lanravan.FieldMetadata FMD_SIGNEE_USER_NAME;
  public static lanravan.FieldMetadata FMD_ORDINAL;
  public static lanravan.FieldMetadata FMD_INSTANCE_ID;
  public static lanravan.FieldMetadata FMD_PARENT_INSTANCE_ID;
  public static lanravan.FieldMetadata FMD_MODIFIED_BY;
  public static lanravan.FieldMetadata FMD_MODIFIED_DATE;
  public static lanravan.FieldMetadata FMD_EXT_ID_1;
  public static lanravan.FieldMetadata FMD_EXT_ID_2;
  public static lanravan.FieldMetadata FMD_EXT_PREDECESSOR_IDS;
  public static lanravan.FieldMetadata FMD_INACTIVE;

  /**
   * Constants: Phase Statuses
   */
  public const string PHASE_STATUS_Not_Started = "Not Started";
  /// <summary>
  /// The status values are ordinary strings of the kind the Status property stores. Its setter
  /// accepts any text, so code that matches a phase against these names depends on exact spelling,
  /// case and the inner space.
  /// </summary>
  public const string PHASE_STATUS_In_Progress = "In Progress";
  public const string PHASE_STATUS_Complete = "Complete";

  /**
   * Constants: Workflow Contexts
   */
  public const string WORKFLOW_CONTEXT_UpdatePhaseStatus = "UpdatePhaseStatus";
  /// <summary>
  /// These are C# const fields, so any assembly that references one copies the literal in at
  /// compile time; changing a value here only reaches that code once it is recompiled.
  /// </summary>
  public const string WORKFLOW_CONTEXT_UpdatePhaseStatus_Validator = "UpdatePhaseStatus_Validator";
  public const string WORKFLOW_CONTEXT_Modify_Checklist_Linked_To_Phase = "Modify Checklist Linked To Phase";
  public const string WORKFLOW_CONTEXT_Create_Issue_For_Closed_Phase = "Create Issue For Closed Phase";

  /**
   * Constants: Responsible Groups
   */
  public const string RESPONSIBLE_GROUP_DB_Super = "DB_Super";
  public const string RESPONSIBLE_GROUP_DB_AandE = "DB_AandE";
  public const string RESPONSIBLE_GROUP_DB_QC = "DB_QC";
  public const string RESPONSIBLE_GROUP_Intel_QC = "Intel_QC";
  public const string RESPONSIBLE_GROUP_Intel_CSO = "Intel_CSO";
  public const string RESPONSIBLE_GROUP_3rd_Party = "3rd_Party";

  /**
   * Constants: Phase Validator Names
   */
  public const string VALIDATOR_NAME_AllPredecessorPhasesComplete = "AllPredecessorPhasesComplete";
  public const string VALIDATOR_NAME_AllChecklistsClosed = "AllChecklistsClosed";
  public const string VALIDATOR_NAME_AllPredecessorPhaseChecklistsClosed = "AllPredecessorPhaseChecklistsClosed";
  public const string VALIDATOR_NAME_AllIssuesClosed = "AllIssuesClosed";
  public const string VALIDATOR_NAME_AllPredecessorPhaseIssuesClosed = "AllPredecessorPhaseIssuesClosed";
  public const string VALIDATOR_NAME_AllPredecessorCxItemsCCC = "AllPredecessorCxItemsCCC";
  public const string VALIDATOR_NAME_AllPredecessorCxItemsComplete = "AllPredecessorCxItemsComplete";
  public const string VALIDATOR_NAME_AllPredecessorCxItemsEquipmentSet = "AllPredecessorCxItemsEquipmentSet";
  public const string VALIDATOR_NAME_AllPredecessorCxItemsFirstPhase = "AllPredecessorCxItemsFirstPhase";
  public const string VALIDATOR_NAME_PhaseComplete_EquipmentSet = "PhaseComplete_EquipmentSet";
  public const string VALIDATOR_NAME_PhaseComplete_FirstPhase = "PhaseComplete_FirstPhase";
  
  /*
   * Static constructor: builds the record metadata and registers the template instance.
   */
  static OLD_IntelCxItemPhaseRecord()
  {
    // Parsing the same literal on every start keeps the metadata identity stable between runs.
    RecordMetadataId = new System.Guid("{b5700571-ca06-4835-bb24-1b5e5128525e}");

    // The builder collects field metadata, the UI descriptor and the table info; none of these
    // becomes fixed until Build is called below.
    RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
    // RecordMetadata stores the library's own Guid type, so the System.Guid is converted before
    // assignment.
    rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
    rmdBuilder.RecordTypeName = "Cx Item Phase";
    // This must run before the two steps below, because it is the step that assigns the FMD_
    // statics they read.
    initializeRecordMetadata(rmdBuilder);

    RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
    // Reads the storage type of each FMD_ field, so it depends on the metadata step above having
    // already run.
    initializeDefaultRuid(ruidBuilder);
    // The UI descriptor is built separately and attached as the default for the record type.
    rmdBuilder.DefaultRuid = ruidBuilder.Build();

    RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
    // Uses FMD_INSTANCE_ID, FMD_PARENT_INSTANCE_ID and FMD_ORDINAL, so it also depends on the
    // metadata step.
    initializeRecordTableInfo(rti);
    rmdBuilder.SetRecordTableInfo(rti);

    // A static readonly field may be assigned here, in the static constructor, and nowhere else.
    // Build runs only after all three initializers have contributed.
    RecordMetadata = rmdBuilder.Build();

    // The template is constructed with the metadata just built. Like any instance, its constructor
    // also gives it a fresh random InstanceId.
    RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new OLD_IntelCxItemPhaseRecord(RecordMetadata));
  }

  /*
   * Registration method.
   */
  public static void RegisterWithRecordFactory()
  {
  }
  /* override */
  public override string DebugString()
  {
    // Builds a multi-line dump with one tab-indented line per property, in field order. Null
    // strings concatenate as nothing, and calling ToString on an empty nullable also returns an
    // empty string, so unset fields print nothing after the equals sign instead of throwing.
    return (
        "RMD: Cx Item Phase\n"
        + "\tPhase = " + Phase + "\n"
        + "\tDescription = " + Description + "\n"
        + "\tStatus = " + Status + "\n"
        + "\tScheduledDateBaseline = " + ScheduledDateBaseline.ToString() + "\n"
        + "\tScheduledDateForecast = " + ScheduledDateForecast.ToString() + "\n"
        + "\tDateCompleted = " + DateCompleted.ToString() + "\n"
        + "\tDuration = " + Duration.ToString() + "\n"
        + "\tDeadline = " + Deadline.ToString() + "\n"
        + "\tPercentComplete = " + PercentComplete.ToString() + "\n"
        + "\tNote = " + Note + "\n"
        + "\tResponsibleTeam = " + ResponsibleTeam.ToString() + "\n"
        + "\tResponsiblePerson = " + ResponsiblePerson.ToString() + "\n"
        + "\tSigneeTeamName = " + SigneeTeamName + "\n"
        + "\tSigneeUserName = " + SigneeUserName + "\n"
        + "\tOrdinal = " + Ordinal.ToString() + "\n"
        + "\tInstanceId = " + InstanceId.ToString() + "\n"
        + "\tParentInstanceId = " + ParentInstanceId.ToString() + "\n"
        + "\tModifiedBy = " + ModifiedBy.ToString() + "\n"
        + "\tModifiedDate = " + ModifiedDate.ToString() + "\n"
        + "\tExtId1 = " + ExtId1 + "\n"
        + "\tExtId2 = " + ExtId2 + "\n"
        + "\tExtPredecessorIds = " + ExtPredecessorIds + "\n"
        + "\tInactive = " + Inactive.ToString() + "\n"
        + "\n");
  }
  /// <summary>
  /// Parameterless construction uses the shared RecordMetadata. Touching the type runs the static
  /// constructor first, so that value is already built.
  /// </summary>
  public OLD_IntelCxItemPhaseRecord() :this(RecordMetadata){}

  /*
   * Value constructor for default record instance.
   */
  public OLD_IntelCxItemPhaseRecord( lanravan.RecordMetadata rmd) :base(rmd)
  {
    // initFields runs before the instance id is set, so the id assignment is the last write this
    // constructor makes to the field store.
    initFields();
    lanravan.Field.Builder instanceId = lanravan.Field.CreateBuilder();
    // A new random Guid is generated per construction. That includes the registered template and
    // every instance produced through NewInstance, so a new instance never shares an id with the
    // one it was made from at this point.
    instanceId.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
    SetField(FMD_INSTANCE_ID, instanceId);
  }
  // clone
  internal override Record NewInstance( lanravan.RecordMetadata rmd)
  {
    // Returns a fresh instance bound to the given metadata. Through the constructor it already
    // carries its own new InstanceId.
    return new OLD_IntelCxItemPhaseRecord(rmd);
  }
  /// <summary>
  /// Every property follows the same pattern. The getter returns null when the slot holds no value
  /// of the expected kind. The setter always writes a new Field.Builder, so assigning null leaves
  /// an empty field that the getter then reports as null.
  /// </summary>
  public System.String Phase
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_PHASE_NAME);
      // The check is on the string kind only: a slot holding a value of another kind also comes
      // back as null.
      return f.HasValueString ? f.ValueString : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueString( value);
      }

      // The field is replaced in full rather than patched, so any earlier value in this slot is
      // discarded.
      SetField( FMD_PHASE_NAME, f);
    }
  }
  public System.String Description
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_DESCRIPTION);
      return f.HasValueString ? f.ValueString : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueString( value);
      }

      SetField( FMD_DESCRIPTION, f);
    }
  }
  /// <summary>
  /// Status stores free text without checking it against the PHASE_STATUS_ constants, so "complete"
  /// and "Complete" would be stored as different values.
  /// </summary>
  public System.String Status
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_STATUS);
      return f.HasValueString ? f.ValueString : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueString( value);
      }

      SetField( FMD_STATUS, f);
    }
  }
  public System.DateTime? ScheduledDateBaseline
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_SCHEDULED_DATE_BASELINE);
      // The stored timestamp is converted back into a System.DateTime. With no timestamp present
      // the cast is skipped and null is returned.
      return f.HasValueTimestamp ? (System.DateTime?)lanravan.DateTime.Convert(f.ValueTimestamp) : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        // value.Value is read only after the null check, so a null assignment never reaches the
        // conversion.
        f.SetValueTimestamp( lanravan.DateTime.Convert(value.Value));
      }

      SetField( FMD_SCHEDULED_DATE_BASELINE, f);
    }
  }
  public System.DateTime? ScheduledDateForecast
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_SCHEDULED_DATE_FORECAST);
      return f.HasValueTimestamp ? (System.DateTime?)lanravan.DateTime.Convert(f.ValueTimestamp) : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueTimestamp( lanravan.DateTime.Convert(value.Value));
      }

      SetField( FMD_SCHEDULED_DATE_FORECAST, f);
    }
  }
  public System.DateTime? DateCompleted
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_DATE_COMPLETED);
      return f.HasValueTimestamp ? (System.DateTime?)lanravan.DateTime.Convert(f.ValueTimestamp) : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueTimestamp( lanravan.DateTime.Convert(value.Value));
      }

      SetField( FMD_DATE_COMPLETED, f);
    }
  }
  /// <summary>
  /// Duration is kept as a single-precision float. The setter stores the given value as is,
  /// including zero or negative numbers.
  /// </summary>
  public System.Single? Duration
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_DURATION);
      return f.HasValueFloat ? (Single?)f.ValueFloat : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueFloat( value.Value);
      }

      SetField( FMD_DURATION, f);
    }
  }
  public System.DateTime? Deadline
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_DEADLINE);
      return f.HasValueTimestamp ? (System.DateTime?)lanravan.DateTime.Convert(f.ValueTimestamp) : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueTimestamp( lanravan.DateTime.Convert(value.Value));
      }

      SetField( FMD_DEADLINE, f);
    }
  }
  /// <summary>
  /// The percentage is stored as an int exactly as given. For example, 150 or -5 passes through,
  /// because no range check happens in this setter.
  /// </summary>
  public System.Int32? PercentComplete
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_PERCENT_COMPLETE);
      return f.HasValueInt ? (Int32?)f.ValueInt : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueInt( value.Value);
      }

      SetField( FMD_PERCENT_COMPLETE, f);
    }
  }
  /// <summary>
  /// Note is declared with LARGE_TEXT storage, but it is still read and written through the string
  /// accessors, just like the STRING fields.
  /// </summary>
  public System.String Note
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_NOTE);
      return f.HasValueString ? f.ValueString : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueString( value);
      }

      SetField( FMD_NOTE, f);
    }
  }
  /// <summary>
  /// The team is stored as a Guid. The UI descriptor marks it as a team id for name lookup, so the
  /// property itself carries no name.
  /// </summary>
  public System.Guid? ResponsibleTeam
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_RESPONSIBLE_TEAM);
      return f.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(f.ValueGuid) : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueGuid( lanravan.Guid.Convert(value.Value));
      }

      SetField( FMD_RESPONSIBLE_TEAM, f);
    }
  }
  public System.Guid? ResponsiblePerson
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_RESPONSIBLE_PERSON);
      return f.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(f.ValueGuid) : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueGuid( lanravan.Guid.Convert(value.Value));
      }

      SetField( FMD_RESPONSIBLE_PERSON, f);
    }
  }
  public System.String SigneeTeamName
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_SIGNEE_TEAM_NAME);
      return f.HasValueString ? f.ValueString : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueString( value);
      }

      SetField( FMD_SIGNEE_TEAM_NAME, f);
    }
  }
  public System.String SigneeUserName
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_SIGNEE_USER_NAME);
      return f.HasValueString ? f.ValueString : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueString( value);
      }

      SetField( FMD_SIGNEE_USER_NAME, f);
    }
  }
  /// <summary>
  /// Ordinal is the second default sort key for the table, applied within each ParentInstanceId.
  /// </summary>
  public System.Int32? Ordinal
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_ORDINAL);
      return f.HasValueInt ? (Int32?)f.ValueInt : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueInt( value.Value);
      }

      SetField( FMD_ORDINAL, f);
    }
  }
  /// <summary>
  /// The setter can overwrite the id assigned by the constructor, and assigning null clears it.
  /// This is the slot registered as the record's instance id and the table's primary key.
  /// </summary>
  public System.Guid? InstanceId
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_INSTANCE_ID);
      return f.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(f.ValueGuid) : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueGuid( lanravan.Guid.Convert(value.Value));
      }

      SetField( FMD_INSTANCE_ID, f);
    }
  }
  /// <summary>
  /// ParentInstanceId is the first default sort key, so phases of the same parent are listed
  /// together.
  /// </summary>
  public System.Guid? ParentInstanceId
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_PARENT_INSTANCE_ID);
      return f.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(f.ValueGuid) : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueGuid( lanravan.Guid.Convert(value.Value));
      }

      SetField( FMD_PARENT_INSTANCE_ID, f);
    }
  }
  /// <summary>
  /// ModifiedBy is registered as the modified-by user slot. Its UI descriptor is read-only with
  /// user-id name lookup.
  /// </summary>
  public System.Guid? ModifiedBy
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_MODIFIED_BY);
      return f.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(f.ValueGuid) : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueGuid( lanravan.Guid.Convert(value.Value));
      }

      SetField( FMD_MODIFIED_BY, f);
    }
  }
  /// <summary>
  /// ModifiedDate is registered as the modified timestamp slot and is read-only in the default UI
  /// descriptor.
  /// </summary>
  public System.DateTime? ModifiedDate
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_MODIFIED_DATE);
      return f.HasValueTimestamp ? (System.DateTime?)lanravan.DateTime.Convert(f.ValueTimestamp) : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueTimestamp( lanravan.DateTime.Convert(value.Value));
      }

      SetField( FMD_MODIFIED_DATE, f);
    }
  }
  public System.String ExtId1
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_EXT_ID_1);
      return f.HasValueString ? f.ValueString : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueString( value);
      }

      SetField( FMD_EXT_ID_1, f);
    }
  }
  public System.String ExtId2
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_EXT_ID_2);
      return f.HasValueString ? f.ValueString : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueString( value);
      }

      SetField( FMD_EXT_ID_2, f);
    }
  }
  /// <summary>
  /// Predecessor ids are held as a single string. Any splitting or parsing of that string would
  /// happen outside this property.
  /// </summary>
  public System.String ExtPredecessorIds
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_EXT_PREDECESSOR_IDS);
      return f.HasValueString ? f.ValueString : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueString( value);
      }

      SetField( FMD_EXT_PREDECESSOR_IDS, f);
    }
  }
  /// <summary>
  /// Inactive is stored as an Int32 rather than a bool, so the property can hold any integer or
  /// null.
  /// </summary>
  public System.Int32? Inactive
  {
    get
    {
      lanravan.Field.Builder f = GetField( FMD_INACTIVE);
      return f.HasValueInt ? (Int32?)f.ValueInt : null;
    }

    set
    {
      lanravan.Field.Builder f = new lanravan.Field.Builder();

      if( null != value)
      {
        f.SetValueInt( value.Value);
      }

      SetField( FMD_INACTIVE, f);
    }
  }

  /*
   * Initialize record metadata values subclass can override, callee should
   * call superclass as necessary.
   */
  protected static void initializeRecordMetadata( lanravan.RecordMetadata.Builder rmdBuilder)
  {
    // Numbering continues after whatever fields the builder already holds. For example, if it held
    // 3, Phase would get index 3 and Inactive index 25; from 0, the 23 fields take 0 to 22.
    int fmdStartIndex = rmdBuilder.FieldMetadataCount;

    // The post-increment hands setupField the current index and then advances it. This gives each
    // field the next index, in the order these statements appear.
    FMD_PHASE_NAME = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_PHASE_NAME", "Phase", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
    // The AddFieldMetadata calls follow the same order as the index assignments. Inserting a field
    // in the middle would shift the index of every field after it.
    rmdBuilder.AddFieldMetadata( FMD_PHASE_NAME);
    FMD_DESCRIPTION = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_DESCRIPTION", "Description", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
    rmdBuilder.AddFieldMetadata( FMD_DESCRIPTION);
    FMD_STATUS = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_STATUS", "Status", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
    rmdBuilder.AddFieldMetadata( FMD_STATUS);
    FMD_SCHEDULED_DATE_BASELINE = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_SCHEDULED_DATE_BASELINE", "Baseline Date", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
    rmdBuilder.AddFieldMetadata( FMD_SCHEDULED_DATE_BASELINE);
    FMD_SCHEDULED_DATE_FORECAST = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_SCHEDULED_DATE_FORECAST", "Forecast Date", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
    rmdBuilder.AddFieldMetadata( FMD_SCHEDULED_DATE_FORECAST);
    FMD_DATE_COMPLETED = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_DATE_COMPLETED", "Date Completed", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
    rmdBuilder.AddFieldMetadata( FMD_DATE_COMPLETED);
    FMD_DURATION = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_DURATION", "Duration", lanravan.FieldMetadata.Types.FieldValueStorageType.FLOAT, null);
    rmdBuilder.AddFieldMetadata( FMD_DURATION);
    FMD_DEADLINE = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_DEADLINE", "Deadline", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
    rmdBuilder.AddFieldMetadata( FMD_DEADLINE);
    FMD_PERCENT_COMPLETE = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_PERCENT_COMPLETE", "% Complete", lanravan.FieldMetadata.Types.FieldValueStorageType.INT, null);
    rmdBuilder.AddFieldMetadata( FMD_PERCENT_COMPLETE);
    FMD_NOTE = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_NOTE", "Note", lanravan.FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT, null);
    rmdBuilder.AddFieldMetadata( FMD_NOTE);
    FMD_RESPONSIBLE_TEAM = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_RESPONSIBLE_TEAM", "Responsible Team", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
    rmdBuilder.AddFieldMetadata( FMD_RESPONSIBLE_TEAM);
    FMD_RESPONSIBLE_PERSON = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_RESPONSIBLE_PERSON", "Responsible Person", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
    rmdBuilder.AddFieldMetadata( FMD_RESPONSIBLE_PERSON);
    FMD_SIGNEE_TEAM_NAME = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_SIGNEE_TEAM_NAME", "Signee Team Name", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
    rmdBuilder.AddFieldMetadata( FMD_SIGNEE_TEAM_NAME);
    FMD_SIGNEE_USER_NAME = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_SIGNEE_USER_NAME", "Signee User Name", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
    rmdBuilder.AddFieldMetadata( FMD_SIGNEE_USER_NAME);
    FMD_ORDINAL = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_ORDINAL", "Ordinal", lanravan.FieldMetadata.Types.FieldValueStorageType.INT, null);
    rmdBuilder.AddFieldMetadata( FMD_ORDINAL);
    // Starting from 0, this is index 15: the sixteenth field set up here.
    FMD_INSTANCE_ID = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_INSTANCE_ID", "Instance Id", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
    rmdBuilder.AddFieldMetadata( FMD_INSTANCE_ID);
    FMD_PARENT_INSTANCE_ID = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_PARENT_INSTANCE_ID", "Parent Instance Id", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
    rmdBuilder.AddFieldMetadata( FMD_PARENT_INSTANCE_ID);
    FMD_MODIFIED_BY = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_MODIFIED_BY", "Modified By", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
    rmdBuilder.AddFieldMetadata( FMD_MODIFIED_BY);
    FMD_MODIFIED_DATE = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_MODIFIED_DATE", "Modified Date", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
    rmdBuilder.AddFieldMetadata( FMD_MODIFIED_DATE);
    FMD_EXT_ID_1 = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_EXT_ID_1", "Ext Id 1", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
    rmdBuilder.AddFieldMetadata( FMD_EXT_ID_1);
    FMD_EXT_ID_2 = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_EXT_ID_2", "Ext Id 2", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
    rmdBuilder.AddFieldMetadata( FMD_EXT_ID_2);
    FMD_EXT_PREDECESSOR_IDS = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_EXT_PREDECESSOR_IDS", "Ext Predecessor Ids", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
    rmdBuilder.AddFieldMetadata( FMD_EXT_PREDECESSOR_IDS);
    FMD_INACTIVE = setupField( typeof( OLD_IntelCxItemPhaseRecord).Name, fmdStartIndex++,
        "FMD_INACTIVE", "Inactive", lanravan.FieldMetadata.Types.FieldValueStorageType.INT, null);
    rmdBuilder.AddFieldMetadata( FMD_INACTIVE);

    // These calls tell the metadata which slots hold the instance id, the modifying user and the
    // modification time. From a start of 0 they are indexes 15, 17 and 18.
    rmdBuilder.SetFieldIndexInstanceId( FMD_INSTANCE_ID.Index);
    rmdBuilder.SetFieldIndexModifiedByUserId( FMD_MODIFIED_BY.Index);
    rmdBuilder.SetFieldIndexModifiedTimestamp( FMD_MODIFIED_DATE.Index);
  }
  /*
   * Initialize record UI descriptor subclass can override, callee should
   * call superclass as necessary.
   */
  protected static void initializeDefaultRuid( lanravan.RecordUIDescriptor.Builder ruidBuilder)
  {
    // Descriptor numbering continues from any descriptors already in the builder, in the same way
    // the field indexes do.
    int fudStartIndex = ruidBuilder.FieldUiDescriptorCount;

    // One builder variable is reused. Each block assigns it a new descriptor before setting flags
    // on it, so no flags carry over from the previous field.
    FieldUIDescriptor.Builder fudb = null;
    // A descriptor is added only for non-RECORD storage. Every type passed in
    // initializeRecordMetadata here is STRING, LARGE_TEXT, TIMESTAMP, FLOAT, INT or GUID, so each
    // block is expected to add one.
    if( FMD_PHASE_NAME.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      // fudStartIndex advances only when a descriptor is actually added, so descriptor indexes
      // stay contiguous even if a block were skipped.
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_PHASE_NAME);
      fudb.ReadOnly = false;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_DESCRIPTION.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_DESCRIPTION);
      fudb.ReadOnly = false;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_STATUS.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_STATUS);
      fudb.ReadOnly = false;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_SCHEDULED_DATE_BASELINE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_SCHEDULED_DATE_BASELINE);
      fudb.ReadOnly = false;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_SCHEDULED_DATE_FORECAST.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_SCHEDULED_DATE_FORECAST);
      fudb.ReadOnly = false;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_DATE_COMPLETED.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_DATE_COMPLETED);
      fudb.ReadOnly = false;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_DURATION.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_DURATION);
      fudb.ReadOnly = false;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_DEADLINE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_DEADLINE);
      fudb.ReadOnly = false;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_PERCENT_COMPLETE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_PERCENT_COMPLETE);
      fudb.ReadOnly = false;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_NOTE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_NOTE);
      fudb.ReadOnly = false;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_RESPONSIBLE_TEAM.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_RESPONSIBLE_TEAM);
      fudb.ReadOnly = false;
      // UseGuidToNameService combined with GUID_SUBTYPE_TEAM_ID marks the stored Guid as a team id
      // for name lookup.
      fudb.UseGuidToNameService = true;
      fudb.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_RESPONSIBLE_PERSON.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_RESPONSIBLE_PERSON);
      fudb.ReadOnly = false;
      fudb.UseGuidToNameService = true;
      // This Guid is marked as a user id, in the same way as ModifiedBy below.
      fudb.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_SIGNEE_TEAM_NAME.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_SIGNEE_TEAM_NAME);
      fudb.ReadOnly = false;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_SIGNEE_USER_NAME.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_SIGNEE_USER_NAME);
      fudb.ReadOnly = false;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_ORDINAL.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_ORDINAL);
      fudb.ReadOnly = false;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_INSTANCE_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_INSTANCE_ID);
      // InstanceId, ParentInstanceId, ModifiedBy and ModifiedDate are the four descriptors flagged
      // read-only; all the others are left editable.
      fudb.ReadOnly = true;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_PARENT_INSTANCE_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_PARENT_INSTANCE_ID);
      fudb.ReadOnly = true;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_MODIFIED_BY.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_MODIFIED_BY);
      fudb.ReadOnly = true;
      fudb.UseGuidToNameService = true;
      fudb.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_MODIFIED_DATE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_MODIFIED_DATE);
      fudb.ReadOnly = true;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_EXT_ID_1.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_EXT_ID_1);
      fudb.ReadOnly = false;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_EXT_ID_2.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_EXT_ID_2);
      fudb.ReadOnly = false;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_EXT_PREDECESSOR_IDS.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_EXT_PREDECESSOR_IDS);
      fudb.ReadOnly = false;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
    if( FMD_INACTIVE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      fudb = setupFieldUIDescriptor( typeof( OLD_IntelCxItemPhaseRecord).Name, fudStartIndex++, FMD_INACTIVE);
      fudb.ReadOnly = false;
      ruidBuilder.AddFieldUiDescriptor( fudb);
    }
  }

  /*
   * Initialize record table info subclass can override, callee should
   * call superclass as necessary.
   */
  protected static void initializeRecordTableInfo( lanravan.RecordTableInfo.Builder rti)
  {
    // The table type hint is set to CX_ITEM_PHASE_LIST.
    rti.RecordTableTypeHint = lanravan.RecordTableInfo.Types.RecordTableTypeHint.CX_ITEM_PHASE_LIST;

    // The primary key uses the instance id index, so it depends on FMD_INSTANCE_ID having been
    // assigned by initializeRecordMetadata first.
    rti.AddPrimaryKey( FMD_INSTANCE_ID.Index);

    lanravan.ResultOrder.Builder resOrderProject1 = lanravan.ResultOrder.CreateBuilder();
    // Default ordering is by ParentInstanceId first. For example, rows (A, ordinal 2), (B, 1) and
    // (A, 1), with A before B, come out as A/1, A/2, B/1.
    resOrderProject1.Column = FMD_PARENT_INSTANCE_ID;
    resOrderProject1.Order = lanravan.ResultOrder.Types.Order.ASC; // 1
    rti.AddDefaultResultOrder( resOrderProject1);
      
    lanravan.ResultOrder.Builder resOrderProject2 = lanravan.ResultOrder.CreateBuilder();
    // Ordinal breaks ties within one parent, because it is added after the parent order.
    resOrderProject2.Column = FMD_ORDINAL;
    resOrderProject2.Order = lanravan.ResultOrder.Types.Order.ASC; // 1
    rti.AddDefaultResultOrder( resOrderProject2);
    
    // Two group names, "Intel" and "Commissioning", are added to the table info, in that order.
    rti.AddGroupName( "Intel");
    rti.AddGroupName( "Commissioning");
  }
}}
