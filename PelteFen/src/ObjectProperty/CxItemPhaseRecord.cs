/*
 * Defines a record type for one phase belonging to a "cxitem" parent record, with fifteen typed
 * fields that are read and written through the base class's GetField and SetField. The static
 * constructor builds the type's metadata in a fixed order: field metadata, then UI descriptors,
 * then table info. Only then does it freeze the prototype and register it with RecordFactory under
 * the name "cxitemphase". The static FMD_* fields are assigned during the field-metadata step and
 * read by the later steps and by every accessor, so that step must run first. Per-firm,
 * per-project metadata is looked up through RecordFactory rather than read from the prototype.
 */
using System;
using System.CodeDom.Compiler;
using log4net;
using lanravan;

namespace PelteFen
{
	namespace ObjectProperty
	{
		#region Cx Item Phase Record

		/// <summary>
		/// <p>
		/// record definition
		/// </p>
		/// 
		/// </summary>
		public class CxItemPhaseRecord : TemplatedDependentNounRecord
		{
			/// <summary>
			/// Assigned once, at the end of the static constructor, after the field, UI and table
			/// metadata have all been added to the builder.
			/// </summary>
			public static readonly lanravan.RecordMetadata RecordMetadataPrototype;

			#region field definitions

			/// <summary>
			/// Each FMD_* field stays null until initializeRecordMetadata assigns it. Accessors, UI
			/// setup and table setup all dereference these fields, so nothing that uses them may
			/// run before that method.
			/// </summary>
			public static lanravan.FieldMetadata FMD_RESPONSIBLE_PERSON;
			public static lanravan.FieldMetadata FMD_RESPONSIBLE_TEAM;
			public static lanravan.FieldMetadata FMD_SIGNEE_USER_NAME;
			public static lanravan.FieldMetadata FMD_SIGNEE_TEAM_NAME;
			public static lanravan.FieldMetadata FMD_DESCRIPTION;
			public static lanravan.FieldMetadata FMD_ORDINAL;
			public static lanravan.FieldMetadata FMD_PHASE_NAME;
			public static lanravan.FieldMetadata FMD_DISCIPLINE;
			public static lanravan.FieldMetadata FMD_STATUS;
			public static lanravan.FieldMetadata FMD_START_DATE_ESTIMATE;
			public static lanravan.FieldMetadata FMD_START_DATE_FORECAST;
			public static lanravan.FieldMetadata FMD_START_DATE_ACTUAL;
			public static lanravan.FieldMetadata FMD_FINISH_DATE_ESTIMATE;
			public static lanravan.FieldMetadata FMD_FINISH_DATE_FORECAST;
			public static lanravan.FieldMetadata FMD_FINISH_DATE_ACTUAL;

			#endregion

			#region Cx Item Phase states
			/// <summary>
			/// These are the phase status values named by this class. The Status setter stores any
			/// string, so nothing shown restricts Status to these three.
			/// </summary>
			public const string PHASE_STATUS_Not_Started = "Not Started";
			public const string PHASE_STATUS_In_Progress = "In Progress";
			public const string PHASE_STATUS_Complete = "Complete";

			/// <summary>
			/// Workflow context names, kept as plain string constants; the code here does not read
			/// them.
			/// </summary>
			public const string WORKFLOW_CONTEXT_UpdatePhaseStatus = "UpdatePhaseStatus";
			public const string WORKFLOW_CONTEXT_UpdatePhaseStatus_Validator = "UpdatePhaseStatus_Validator";
			public const string WORKFLOW_CONTEXT_Modify_Checklist_Linked_To_Phase = "Modify Checklist Linked To Phase";
			public const string WORKFLOW_CONTEXT_Create_Issue_For_Closed_Phase = "Create Issue For Closed Phase";

			/// <summary>
			/// Validator names, kept as plain string constants; the code here does not reference
			/// them.
			/// </summary>
			public const string VALIDATOR_NAME_AllPredecessorPhasesComplete = "AllPredecessorPhasesComplete";
			public const string VALIDATOR_NAME_AllChecklistsClosed = "AllChecklistsClosed";
			public const string VALIDATOR_NAME_AllPredecessorPhaseChecklistsClosed = "AllPredecessorPhaseChecklistsClosed";
			public const string VALIDATOR_NAME_AllIssuesClosed = "AllIssuesClosed";
			public const string VALIDATOR_NAME_AllPredecessorPhaseIssuesClosed = "AllPredecessorPhaseIssuesClosed";

			public const string VALIDATOR_NAME_AllPredecessorCxItemsComplete = "AllPredecessorCxItemsComplete";
			public const string VALIDATOR_NAME_AllPredecessorCxItemsFirstPhase = "AllPredecessorCxItemsFirstPhase";
			public const string VALIDATOR_NAME_PhaseComplete_FirstPhase = "PhaseComplete_FirstPhase";

			public const string VALIDATOR_NAME_AllPredecessorCxItemsEquipmentSet = "AllPredecessorCxItemsEquipmentSet";
			public const string VALIDATOR_NAME_AllPredecessorCxItemsCCC = "AllPredecessorCxItemsCCC";
			public const string VALIDATOR_NAME_PhaseComplete_EquipmentSet = "PhaseComplete_EquipmentSet";


			#endregion

			public static void RegisterWithRecordFactory()
			{}

			#region field accessors
			/// <summary>
			/// Every accessor follows this pattern. The getter returns null when the stored field
			/// holds no value of the expected kind. The setter always builds a fresh Field.Builder
			/// and fills it only when a value is given, so assigning null stores an empty field and
			/// clears any previous value rather than leaving it in place.
			/// </summary>
			public System.Guid? ResponsiblePerson
			{
				get
				{
					Field.Builder f = GetField( FMD_RESPONSIBLE_PERSON );
					// The stored GUID is in the library's own format, so it is converted to
					// System.Guid on read and back again on write.
					return f.HasValueGuid ? lanravan.Guid.Convert(f.ValueGuid) : (System.Guid?) null;
				}
				set
				{
					Field.Builder f = new Field.Builder();
					if( value.HasValue )
						f.SetValueGuid( lanravan.Guid.Convert( value.Value ) );
					SetField( FMD_RESPONSIBLE_PERSON, f );
				}
			}
			public System.Guid? ResponsibleTeam
			{
				get
				{
					Field.Builder f = GetField( FMD_RESPONSIBLE_TEAM );
					return f.HasValueGuid ? lanravan.Guid.Convert(f.ValueGuid) : (System.Guid?) null;
				}
				set
				{
					Field.Builder f = new Field.Builder();
					if( value.HasValue )
						f.SetValueGuid( lanravan.Guid.Convert( value.Value ) );
					SetField( FMD_RESPONSIBLE_TEAM, f );
				}
			}
			/// <summary>
			/// String setters treat only null as "no value"; any other string, including one with
			/// no characters, is passed to SetValueString.
			/// </summary>
			public String SigneeUserName
			{
				get
				{
					Field.Builder f = GetField( FMD_SIGNEE_USER_NAME );
					return f.HasValueString ? f.ValueString : null;
				}
				set
				{
					Field.Builder f = new Field.Builder();
					if( value != null )
						f.SetValueString( value );
					SetField( FMD_SIGNEE_USER_NAME, f );
				}
			}
			public String SigneeTeamName
			{
				get
				{
					Field.Builder f = GetField( FMD_SIGNEE_TEAM_NAME );
					return f.HasValueString ? f.ValueString : null;
				}
				set
				{
					Field.Builder f = new Field.Builder();
					if( value != null )
						f.SetValueString( value );
					SetField( FMD_SIGNEE_TEAM_NAME, f );
				}
			}
			/// <summary>
			/// Reads and writes use the string value even though the field is registered with
			/// LARGE_TEXT storage in initializeRecordMetadata.
			/// </summary>
			public String Description
			{
				get
				{
					Field.Builder f = GetField( FMD_DESCRIPTION );
					return f.HasValueString ? f.ValueString : null;
				}
				set
				{
					Field.Builder f = new Field.Builder();
					if( value != null )
						f.SetValueString( value );
					SetField( FMD_DESCRIPTION, f );
				}
			}
			/// <summary>
			/// Ordinal is the secondary sort key in initializeRecordTableInfo, so it decides the
			/// order of phases under the same parent.
			/// </summary>
			public Int32? Ordinal
			{
				get
				{
					Field.Builder f = GetField( FMD_ORDINAL );
					return f.HasValueInt ? f.ValueInt : (Int32?) null;
				}
				set
				{
					Field.Builder f = new Field.Builder();
					if( value.HasValue )
						f.SetValueInt( value.Value );
					SetField( FMD_ORDINAL, f );
				}
			}
			public String PhaseName
			{
				get
				{
					Field.Builder f = GetField( FMD_PHASE_NAME );
					return f.HasValueString ? f.ValueString : null;
				}
				set
				{
					Field.Builder f = new Field.Builder();
					if( value != null )
						f.SetValueString( value );
					SetField( FMD_PHASE_NAME, f );
				}
			}
			public String Discipline
			{
				get
				{
					Field.Builder f = GetField( FMD_DISCIPLINE );
					return f.HasValueString ? f.ValueString : null;
				}
				set
				{
					Field.Builder f = new Field.Builder();
					if( value != null )
						f.SetValueString( value );
					SetField( FMD_DISCIPLINE, f );
				}
			}
			/// <summary>
			/// Free-form status text; compare it against the PHASE_STATUS_* constants to test the
			/// phase state.
			/// </summary>
			public String Status
			{
				get
				{
					Field.Builder f = GetField( FMD_STATUS );
					return f.HasValueString ? f.ValueString : null;
				}
				set
				{
					Field.Builder f = new Field.Builder();
					if( value != null )
						f.SetValueString( value );
					SetField( FMD_STATUS, f );
				}
			}
			/// <summary>
			/// Timestamp accessors convert between System.DateTime and the library timestamp in
			/// both directions, and a null value clears the field as in the other setters.
			/// </summary>
			public System.DateTime? StartDateEstimate
			{
				get
				{
					Field.Builder f = GetField( FMD_START_DATE_ESTIMATE );
					return f.HasValueTimestamp ? lanravan.DateTime.Convert(f.ValueTimestamp) : (System.DateTime?) null;
				}
				set
				{
					Field.Builder f = new Field.Builder();
					if( value.HasValue )
						f.SetValueTimestamp( lanravan.DateTime.Convert( value.Value ) );
					SetField( FMD_START_DATE_ESTIMATE, f );
				}
			}
			public System.DateTime? StartDateForecast
			{
				get
				{
					Field.Builder f = GetField( FMD_START_DATE_FORECAST );
					return f.HasValueTimestamp ? lanravan.DateTime.Convert(f.ValueTimestamp) : (System.DateTime?) null;
				}
				set
				{
					Field.Builder f = new Field.Builder();
					if( value.HasValue )
						f.SetValueTimestamp( lanravan.DateTime.Convert( value.Value ) );
					SetField( FMD_START_DATE_FORECAST, f );
				}
			}
			public System.DateTime? StartDateActual
			{
				get
				{
					Field.Builder f = GetField( FMD_START_DATE_ACTUAL );
					return f.HasValueTimestamp ? lanravan.DateTime.Convert(f.ValueTimestamp) : (System.DateTime?) null;
				}
				set
				{
					Field.Builder f = new Field.Builder();
					if( value.HasValue )
						f.SetValueTimestamp( lanravan.DateTime.Convert( value.Value ) );
					SetField( FMD_START_DATE_ACTUAL, f );
				}
			}
			public System.DateTime? FinishDateEstimate
			{
				get
				{
					Field.Builder f = GetField( FMD_FINISH_DATE_ESTIMATE );
					return f.HasValueTimestamp ? lanravan.DateTime.Convert(f.ValueTimestamp) : (System.DateTime?) null;
				}
				set
				{
					Field.Builder f = new Field.Builder();
					if( value.HasValue )
						f.SetValueTimestamp( lanravan.DateTime.Convert( value.Value ) );
					SetField( FMD_FINISH_DATE_ESTIMATE, f );
				}
			}
			public System.DateTime? FinishDateForecast
			{
				get
				{
					Field.Builder f = GetField( FMD_FINISH_DATE_FORECAST );
					return f.HasValueTimestamp ? lanravan.DateTime.Convert(f.ValueTimestamp) : (System.DateTime?) null;
				}
				set
				{
					Field.Builder f = new Field.Builder();
					if( value.HasValue )
						f.SetValueTimestamp( lanravan.DateTime.Convert( value.Value ) );
					SetField( FMD_FINISH_DATE_FORECAST, f );
				}
			}
			public System.DateTime? FinishDateActual
			{
				get
				{
					Field.Builder f = GetField( FMD_FINISH_DATE_ACTUAL );
					return f.HasValueTimestamp ? lanravan.DateTime.Convert(f.ValueTimestamp) : (System.DateTime?) null;
				}
				set
				{
					Field.Builder f = new Field.Builder();
					if( value.HasValue )
						f.SetValueTimestamp( lanravan.DateTime.Convert( value.Value ) );
					SetField( FMD_FINISH_DATE_ACTUAL, f );
				}
			}
			#endregion

			/// <summary>
			/// The base constructor runs first, then initFields, then the template and parent type
			/// names are assigned. Because those assignments come last, they hold these values when
			/// construction finishes.
			/// </summary>
			public CxItemPhaseRecord( lanravan.RecordMetadata rmd )
		: base( rmd )
		{
			// do not change the call to initFields() to anything else but "initFields();",
			// you can modify initFields() however to add custom field initialization
			initFields();

			templateType = "cxitemphasetemplate";
			parentType = "cxitem";
		}
		/// <summary>
		/// Lets the factory create new instances of this exact type from a given metadata object,
		/// without knowing the concrete class.
		/// </summary>
		internal override Record NewInstance( lanravan.RecordMetadata rmd )
		{ return( new CxItemPhaseRecord( rmd ) ); }

			/// <summary>
			/// Hides the base static method with "new", so each record class builds its own field
			/// list. The base fields are added first so that they keep the low field ids.
			/// </summary>
			protected static new void initializeRecordMetadata( lanravan.RecordMetadata.Builder rmdBuilder )
			{
			// inherited fields/begin

				TemplatedDependentNounRecord.initializeRecordMetadata( rmdBuilder );

			// Ids for this class's fields continue from the number of fields already present. For
			// example, if the base adds 10 fields, FMD_RESPONSIBLE_PERSON gets id 10 and
			// FMD_FINISH_DATE_ACTUAL gets id 24. Reordering or inserting lines below therefore
			// shifts the ids of every field after the change.
			int fieldId = rmdBuilder.FieldMetadataList.Count;

				// Each field is set up and then added to the builder straight away, so the
				// position in the builder's list matches the order of the fieldId++ calls.
				FMD_RESPONSIBLE_PERSON = Record.setupField( typeof(CxItemPhaseRecord).Name, fieldId++, "FMD_RESPONSIBLE_PERSON", "Responsible Person", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID );
				rmdBuilder.AddFieldMetadata( FMD_RESPONSIBLE_PERSON );
				FMD_RESPONSIBLE_TEAM = Record.setupField( typeof(CxItemPhaseRecord).Name, fieldId++, "FMD_RESPONSIBLE_TEAM", "Responsible Team", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID );
				rmdBuilder.AddFieldMetadata( FMD_RESPONSIBLE_TEAM );
				FMD_SIGNEE_USER_NAME = Record.setupField( typeof(CxItemPhaseRecord).Name, fieldId++, "FMD_SIGNEE_USER_NAME", "Signee User Name", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING );
				rmdBuilder.AddFieldMetadata( FMD_SIGNEE_USER_NAME );
				FMD_SIGNEE_TEAM_NAME = Record.setupField( typeof(CxItemPhaseRecord).Name, fieldId++, "FMD_SIGNEE_TEAM_NAME", "Signee Team Name", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING );
				rmdBuilder.AddFieldMetadata( FMD_SIGNEE_TEAM_NAME );
				// Description is the only field here with LARGE_TEXT storage; the other text
				// fields use STRING.
				FMD_DESCRIPTION = Record.setupField( typeof(CxItemPhaseRecord).Name, fieldId++, "FMD_DESCRIPTION", "Description", lanravan.FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT );
				rmdBuilder.AddFieldMetadata( FMD_DESCRIPTION );
				// Ordinal is the only INT field, which is what lets it serve as a numeric sort
				// column in the table info.
				FMD_ORDINAL = Record.setupField( typeof(CxItemPhaseRecord).Name, fieldId++, "FMD_ORDINAL", "Ordinal", lanravan.FieldMetadata.Types.FieldValueStorageType.INT );
				rmdBuilder.AddFieldMetadata( FMD_ORDINAL );
				FMD_PHASE_NAME = Record.setupField( typeof(CxItemPhaseRecord).Name, fieldId++, "FMD_PHASE_NAME", "Phase Name", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING );
				rmdBuilder.AddFieldMetadata( FMD_PHASE_NAME );
				FMD_DISCIPLINE = Record.setupField( typeof(CxItemPhaseRecord).Name, fieldId++, "FMD_DISCIPLINE", "Discipline", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING );
				rmdBuilder.AddFieldMetadata( FMD_DISCIPLINE );
				FMD_STATUS = Record.setupField( typeof(CxItemPhaseRecord).Name, fieldId++, "FMD_STATUS", "Status", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING );
				rmdBuilder.AddFieldMetadata( FMD_STATUS );
				// The six date fields share TIMESTAMP storage: estimate, forecast and actual
				// values for both start and finish.
				FMD_START_DATE_ESTIMATE = Record.setupField( typeof(CxItemPhaseRecord).Name, fieldId++, "FMD_START_DATE_ESTIMATE", "Start Date Estimate", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP );
				rmdBuilder.AddFieldMetadata( FMD_START_DATE_ESTIMATE );
				FMD_START_DATE_FORECAST = Record.setupField( typeof(CxItemPhaseRecord).Name, fieldId++, "FMD_START_DATE_FORECAST", "Start Date Forecast", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP );
				rmdBuilder.AddFieldMetadata( FMD_START_DATE_FORECAST );
				FMD_START_DATE_ACTUAL = Record.setupField( typeof(CxItemPhaseRecord).Name, fieldId++, "FMD_START_DATE_ACTUAL", "Start Date Actual", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP );
				rmdBuilder.AddFieldMetadata( FMD_START_DATE_ACTUAL );
				FMD_FINISH_DATE_ESTIMATE = Record.setupField( typeof(CxItemPhaseRecord).Name, fieldId++, "FMD_FINISH_DATE_ESTIMATE", "Finish Date Estimate", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP );
				rmdBuilder.AddFieldMetadata( FMD_FINISH_DATE_ESTIMATE );
				FMD_FINISH_DATE_FORECAST = Record.setupField( typeof(CxItemPhaseRecord).Name, fieldId++, "FMD_FINISH_DATE_FORECAST", "Finish Date Forecast", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP );
				rmdBuilder.AddFieldMetadata( FMD_FINISH_DATE_FORECAST );
				FMD_FINISH_DATE_ACTUAL = Record.setupField( typeof(CxItemPhaseRecord).Name, fieldId++, "FMD_FINISH_DATE_ACTUAL", "Finish Date Actual", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP );
				rmdBuilder.AddFieldMetadata( FMD_FINISH_DATE_ACTUAL );

			// inherited fields/end
			}

			/// <summary>
			/// Builds one UI descriptor per field after the inherited descriptors. It reads the
			/// FMD_* fields, so it depends on initializeRecordMetadata having run first, which the
			/// static constructor ensures.
			/// </summary>
			protected static new void initializeDefaultRuid( lanravan.RecordUIDescriptor.Builder ruidBuilder )
			{
			// inherited fields/begin

				TemplatedDependentNounRecord.initializeDefaultRuid( ruidBuilder );

			// UI ids continue from the inherited descriptor count, the same way field ids do in
			// initializeRecordMetadata.
			int fieldUIId = ruidBuilder.FieldUiDescriptorList.Count;
			FieldUIDescriptor.Builder fieldUIBuilder = null;
			// A descriptor is added only when the field is not RECORD storage. With the storage
			// types passed to setupField above, none of these fields is RECORD.
			if( FMD_RESPONSIBLE_PERSON.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD )
			{
				fieldUIBuilder = Record.setupFieldUIDescriptor( typeof(CxItemPhaseRecord).Name, fieldUIId++, FMD_RESPONSIBLE_PERSON );
				fieldUIBuilder.ReadOnly = false;
				// The person field stores a GUID but is shown through the GUID-to-name service,
				// with a user-id subtype that selects which kind of name is looked up.
				fieldUIBuilder.UseGuidToNameService = true;
				fieldUIBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor( fieldUIBuilder );
			}
			if( FMD_RESPONSIBLE_TEAM.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD )
			{
				fieldUIBuilder = Record.setupFieldUIDescriptor( typeof(CxItemPhaseRecord).Name, fieldUIId++, FMD_RESPONSIBLE_TEAM );
				fieldUIBuilder.ReadOnly = false;
				fieldUIBuilder.UseGuidToNameService = true;
				// Same as the person field, but the team-id subtype makes the lookup resolve a
				// team name instead.
				fieldUIBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
				ruidBuilder.AddFieldUiDescriptor( fieldUIBuilder );
			}
			// The signee fields hold names directly as strings, so they get no GUID lookup
			// settings.
			if( FMD_SIGNEE_USER_NAME.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD )
			{
				fieldUIBuilder = Record.setupFieldUIDescriptor( typeof(CxItemPhaseRecord).Name, fieldUIId++, FMD_SIGNEE_USER_NAME );
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor( fieldUIBuilder );
			}
			if( FMD_SIGNEE_TEAM_NAME.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD )
			{
				fieldUIBuilder = Record.setupFieldUIDescriptor( typeof(CxItemPhaseRecord).Name, fieldUIId++, FMD_SIGNEE_TEAM_NAME );
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor( fieldUIBuilder );
			}
			// Every remaining field is set up the same way: editable, with no extra display
			// settings.
			if( FMD_DESCRIPTION.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD )
			{
				fieldUIBuilder = Record.setupFieldUIDescriptor( typeof(CxItemPhaseRecord).Name, fieldUIId++, FMD_DESCRIPTION );
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor( fieldUIBuilder );
			}
			if( FMD_ORDINAL.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD )
			{
				fieldUIBuilder = Record.setupFieldUIDescriptor( typeof(CxItemPhaseRecord).Name, fieldUIId++, FMD_ORDINAL );
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor( fieldUIBuilder );
			}
			if( FMD_PHASE_NAME.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD )
			{
				fieldUIBuilder = Record.setupFieldUIDescriptor( typeof(CxItemPhaseRecord).Name, fieldUIId++, FMD_PHASE_NAME );
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor( fieldUIBuilder );
			}
			if( FMD_DISCIPLINE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD )
			{
				fieldUIBuilder = Record.setupFieldUIDescriptor( typeof(CxItemPhaseRecord).Name, fieldUIId++, FMD_DISCIPLINE );
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor( fieldUIBuilder );
			}
			if( FMD_STATUS.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD )
			{
				fieldUIBuilder = Record.setupFieldUIDescriptor( typeof(CxItemPhaseRecord).Name, fieldUIId++, FMD_STATUS );
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor( fieldUIBuilder );
			}
			if( FMD_START_DATE_ESTIMATE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD )
			{
				fieldUIBuilder = Record.setupFieldUIDescriptor( typeof(CxItemPhaseRecord).Name, fieldUIId++, FMD_START_DATE_ESTIMATE );
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor( fieldUIBuilder );
			}
			if( FMD_START_DATE_FORECAST.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD )
			{
				fieldUIBuilder = Record.setupFieldUIDescriptor( typeof(CxItemPhaseRecord).Name, fieldUIId++, FMD_START_DATE_FORECAST );
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor( fieldUIBuilder );
			}
			if( FMD_START_DATE_ACTUAL.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD )
			{
				fieldUIBuilder = Record.setupFieldUIDescriptor( typeof(CxItemPhaseRecord).Name, fieldUIId++, FMD_START_DATE_ACTUAL );
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor( fieldUIBuilder );
			}
			if( FMD_FINISH_DATE_ESTIMATE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD )
			{
				fieldUIBuilder = Record.setupFieldUIDescriptor( typeof(CxItemPhaseRecord).Name, fieldUIId++, FMD_FINISH_DATE_ESTIMATE );
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor( fieldUIBuilder );
			}
			if( FMD_FINISH_DATE_FORECAST.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD )
			{
				fieldUIBuilder = Record.setupFieldUIDescriptor( typeof(CxItemPhaseRecord).Name, fieldUIId++, FMD_FINISH_DATE_FORECAST );
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor( fieldUIBuilder );
			}
			if( FMD_FINISH_DATE_ACTUAL.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD )
			{
				fieldUIBuilder = Record.setupFieldUIDescriptor( typeof(CxItemPhaseRecord).Name, fieldUIId++, FMD_FINISH_DATE_ACTUAL );
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor( fieldUIBuilder );
			}

			// inherited fields/end
			}

			/// <summary>
			/// Sets the table type hint, default sort, group name and an index, after the inherited
			/// table settings have been applied.
			/// </summary>
			protected static new void initializeRecordTableInfo( lanravan.RecordTableInfo.Builder rti )
			{
			// inherited fields/begin

				TemplatedDependentNounRecord.initializeRecordTableInfo( rti );

				rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.CX_ITEM_PHASE_LIST;
				lanravan.ResultOrder.Builder resultOrder = lanravan.ResultOrder.CreateBuilder();
				// Sorting on parent id first and then ordinal keeps each parent's phases together
				// and in order. For example, with parents A and B (A before B), A's ordinals 2 and
				// 1, and B's ordinal 1, the rows come out as A1, A2, B1.
				resultOrder.Column = DependentNounRecord.FMD_PARENT_INSTANCE_ID;
				resultOrder.Order = lanravan.ResultOrder.Types.Order.ASC;
				rti.AddDefaultResultOrder( resultOrder );
				lanravan.ResultOrder.Builder secondaryOrder = lanravan.ResultOrder.CreateBuilder();
				secondaryOrder.Column = FMD_ORDINAL;
				secondaryOrder.Order = lanravan.ResultOrder.Types.Order.ASC;
				rti.AddDefaultResultOrder( secondaryOrder );
				// Places this table in the "Commissioning" group.
				rti.AddGroupName( "Commissioning" );

				// The index covers the inherited parent-instance-id column, the same column used
				// as the primary sort key. It names that column by the field's Index, not by the
				// field object.
				lanravan.TableIndex.Builder parentIndex = lanravan.TableIndex.CreateBuilder();
				parentIndex.IndexName = "PARENT_INSTANCE_ID";
				parentIndex.AddColumnId( DependentNounRecord.FMD_PARENT_INSTANCE_ID.Index );
				rti.AddTableIndex( parentIndex );

			// inherited fields/end
			}

			/// <summary>
			/// Runs once, before the first use of the type. The order is metadata, then UI, then
			/// table info, then Build, then register. The UI and table steps read FMD_* fields that
			/// only exist after the metadata step, and the prototype must be complete before it is
			/// registered.
			/// </summary>
			static CxItemPhaseRecord()
			{
				lanravan.RecordMetadata.Builder rmdBuilder = lanravan.RecordMetadata.CreateBuilder();
				// The record metadata id is set from a fixed GUID literal, and the display type
				// name is set alongside it.
				rmdBuilder.Id = lanravan.Guid.Convert( new System.Guid( "ffffffff-ffff-ffff-ffff-ffffffffffff" ) );
				rmdBuilder.RecordTypeName = "Cx Item Phase Record";
				initializeRecordMetadata( rmdBuilder );

				lanravan.RecordUIDescriptor.Builder ruidBuilder = lanravan.RecordUIDescriptor.CreateBuilder();
				initializeDefaultRuid( ruidBuilder );
				// The UI descriptor is built and attached to the metadata before the metadata
				// itself is built, so the prototype carries it.
				rmdBuilder.DefaultRuid = ruidBuilder.Build();

				lanravan.RecordTableInfo.Builder rti = lanravan.RecordTableInfo.CreateBuilder();
				initializeRecordTableInfo( rti );
				// The table info builder is handed to the metadata builder before the final Build
				// call.
				rmdBuilder.SetRecordTableInfo( rti );

				RecordMetadataPrototype = rmdBuilder.Build();
				// Registers under the same literal that GetCanonicalName returns. It also passes
				// an instance constructed from the finished prototype; creating that instance here
				// runs the instance constructor inside the static constructor.
				RecordFactory.RegisterGeneric( "cxitemphase", RecordMetadataPrototype, new CxItemPhaseRecord( RecordMetadataPrototype ) );
			}

			/// <summary>
			/// Must stay equal to the name used in the RegisterGeneric call in the static
			/// constructor.
			/// </summary>
			public static string GetCanonicalName()
			{
				return "cxitemphase";
			}

			/// <summary>
			/// Looks up the table id through the factory for the given firm and project, rather
			/// than reading RecordMetadataPrototype.Id.
			/// </summary>
			public static System.Guid GetRecordMetadataId( System.Guid firmId, System.Guid projectId )
			{
				return RecordFactory.GetRecordFactory( firmId, projectId ).GetTableId<CxItemPhaseRecord>();
			}

			/// <summary>
			/// Returns the metadata held by the firm and project factory, which is looked up per
			/// call rather than cached here.
			/// </summary>
			public static lanravan.RecordMetadata GetRecordMetadata( System.Guid firmId, System.Guid projectId )
			{
				return RecordFactory.GetRecordFactory( firmId, projectId ).GetRecordMetadata<CxItemPhaseRecord>();
			}

			/// <summary>
			/// Lists every field on its own tab-indented line. A null string adds no text when
			/// concatenated, and ToString on an empty nullable returns an empty string, so unset
			/// fields print with nothing after the equals sign. Dates use the current culture's
			/// default DateTime format.
			/// </summary>
			public override string DebugString()
			{
				return "RMD: Cx Item Phase Record\n"
					+ "\tResponsiblePerson = " + ResponsiblePerson.ToString() + "\n"
					+ "\tResponsibleTeam = " + ResponsibleTeam.ToString() + "\n"
					+ "\tSigneeUserName = " + SigneeUserName + "\n"
					+ "\tSigneeTeamName = " + SigneeTeamName + "\n"
					+ "\tDescription = " + Description + "\n"
					+ "\tOrdinal = " + Ordinal.ToString() + "\n"
					+ "\tPhaseName = " + PhaseName + "\n"
					+ "\tDiscipline = " + Discipline + "\n"
					+ "\tStatus = " + Status + "\n"
					+ "\tStartDateEstimate = " + StartDateEstimate.ToString() + "\n"
					+ "\tStartDateForecast = " + StartDateForecast.ToString() + "\n"
					+ "\tStartDateActual = " + StartDateActual.ToString() + "\n"
					+ "\tFinishDateEstimate = " + FinishDateEstimate.ToString() + "\n"
					+ "\tFinishDateForecast = " + FinishDateForecast.ToString() + "\n"
					+ "\tFinishDateActual = " + FinishDateActual.ToString() + "\n"
					+ "\n";
			}

			} // Cx Item Phase Record

		#endregion
	}
}
