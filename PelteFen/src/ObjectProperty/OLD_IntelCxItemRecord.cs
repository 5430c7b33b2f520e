/*
 * Defines one record type with 39 typed fields on the lanravan record framework, whose metadata
 * messages are built with Google.ProtocolBuffers builders. The static constructor builds the
 * schema once: field descriptors in a fixed order, a default UI descriptor for each field, and
 * table info with a primary key and a default sort. It then registers the schema and a prototype
 * instance with RecordFactory. Each property reads and writes one field through GetField and
 * SetField using its FMD_ descriptor, and maps an absent value to null. Every new record gets a
 * fresh guid in the instance id field, and the table info uses that field as its primary key.
 */
using System;
using lanravan;
using Google.ProtocolBuffers;
using Guid = System.Guid;
using DateTime = System.DateTime;

namespace PelteFen.ObjectProperty
{
    #region "RecordUID Intel Cx Item"
	/// <summary>
	/// Record subclass whose schema lives entirely in static state: one RecordMetadata and the FMD_
	/// descriptors, shared by every instance. Each instance reads and writes its own values only
	/// through the base class's GetField and SetField.
	/// </summary>
	public class OLD_IntelCxItemRecord : Record
	{
		/// <summary>
		/// Fixed id under which this type's metadata is built and registered; lanravan.Guid.Convert
		/// turns it into the library's guid form for the builder.
		/// </summary>
		public static readonly Guid RecordMetadataId = new Guid("{0f9f16c4-a116-41ea-9973-ee02a92c1a43}");
		/// <summary>
		/// Assigned only in the static constructor; the parameterless constructor hands this same
		/// object to every record it creates, so those records share one schema.
		/// </summary>
		public static readonly RecordMetadata RecordMetadata;

		#region Static Construction
		/// <summary>
		/// The order of steps matters: field metadata first, then the UI descriptor and the table
		/// info, which read the FMD_ statics, then Build, and registration last, once the finished
		/// metadata exists.
		/// </summary>
		static OLD_IntelCxItemRecord()
		{
			// A fresh builder starts with no field metadata, so the counter read at the top of
			// initializeRecordMetadata starts at 0.
			var rmdBuilder = lanravan.RecordMetadata.CreateBuilder();
			rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
			// Display name of the type. DebugString writes the same text into its header by hand,
			// so renaming it here needs a matching edit there.
			rmdBuilder.RecordTypeName = "Cx Item";
			// Must run before the two steps below, because it is what assigns the FMD_ statics.
			// While they are still null, the UI step's ValueStorageType reads and the table step's
			// Index reads would throw NullReferenceException.
			initializeRecordMetadata(rmdBuilder);

			var ruidBuilder = lanravan.RecordUIDescriptor.CreateBuilder();
			initializeDefaultRuid(ruidBuilder);
			// The UI descriptor is built into an immutable message before it is stored as the
			// default, while the table info below is handed over still as a builder.
			rmdBuilder.DefaultRuid = ruidBuilder.Build();

			var rtiBuilder = lanravan.RecordTableInfo.CreateBuilder();
			initializeRecordTableInfo(rtiBuilder);
			rmdBuilder.SetRecordTableInfo(rtiBuilder);

			// RecordMetadata holds no value until this line, so the prototype on the next line is
			// given it explicitly rather than through the parameterless constructor.
			RecordMetadata = rmdBuilder.Build();
			// Registers the id, the finished metadata and a prototype record together. The
			// prototype goes through the rmd constructor, so it too has already received its own
			// instance id guid.
			RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new OLD_IntelCxItemRecord(RecordMetadata));
		}
		#endregion

		#region Register With RecordFactory
		/// <summary>
		/// An empty body is enough, because the runtime runs a class's static constructor before
		/// any of its static members is first used. Calling this forces registration at a chosen
		/// point instead of at first use.
		/// </summary>
		public static void RegisterWithRecordFactory()
		{
			// registration is done by the static constructor; calling this makes sure it has run
		}
		#endregion
		#region Field Metadata
		/// <summary>
		/// Field descriptors shared by all records, null until initializeRecordMetadata assigns
		/// them during static construction. Properties, UI setup and table setup all dereference
		/// them, and they stay public and writable after that.
		/// </summary>
		public static FieldMetadata FMD_WORKSPACE;
		public static FieldMetadata FMD_MAJOR_DISCIPLINE;
		public static FieldMetadata FMD_CORE_UPN;
		public static FieldMetadata FMD_DISCIPLINE;
		public static FieldMetadata FMD_SUB_UPN;
		public static FieldMetadata FMD_UPI;
		public static FieldMetadata FMD_CX_ITEM_TYPE;
		public static FieldMetadata FMD_CX_ITEM_EQUIPMENT_TYPE;
		public static FieldMetadata FMD_CX_ITEM_ID;
		public static FieldMetadata FMD_STATUS;
		public static FieldMetadata FMD_CX_ITEM_DESCRIPTION;
		public static FieldMetadata FMD_SCHEDULED_DATE_BASELINE;
		public static FieldMetadata FMD_SCHEDULED_DATE_FORECAST;
		public static FieldMetadata FMD_DATE_COMPLETED;
		public static FieldMetadata FMD_CAMPUS;
		public static FieldMetadata FMD_BUILDING;
		public static FieldMetadata FMD_LEVEL;
		public static FieldMetadata FMD_ROOM;
		public static FieldMetadata FMD_SPATIAL_HIERARCHY;
		public static FieldMetadata FMD_SPATIAL_NODE_LOCATION;
		public static FieldMetadata FMD_EQUIPMENT_ID;
		public static FieldMetadata FMD_MILESTONE;
		public static FieldMetadata FMD_PACKAGE;
		public static FieldMetadata FMD_WBS;
		public static FieldMetadata FMD_DB_RESPONSIBLE_TEAM;
		public static FieldMetadata FMD_DB_RESPONSIBLE_PERSON;
		public static FieldMetadata FMD_SUB_RESPONSIBLE_TEAM;
		public static FieldMetadata FMD_SUB_RESPONSIBLE_PERSON;
		public static FieldMetadata FMD_INTEL_OWNER;
		public static FieldMetadata FMD_INSTANCE_ID;
		public static FieldMetadata FMD_MODIFIED_BY;
		public static FieldMetadata FMD_MODIFIED_DATE;
		public static FieldMetadata FMD_EXT_ID_1;
		public static FieldMetadata FMD_EXT_ID_2;
		public static FieldMetadata FMD_EXT_PREDECESSOR_IDS;
		public static FieldMetadata FMD_INACTIVE;
		public static FieldMetadata FMD_NEW_REUSED_FUTURE;
		public static FieldMetadata FMD_AUX_1;
		public static FieldMetadata FMD_AUX_2;
		#endregion
	

		#region Fields
		/// <summary>
		/// String property pattern used throughout: the getter returns null unless the stored field
		/// carries a string value. The setter always builds a new Field.Builder and fills it only
		/// for non-null input. Example: Workspace = "A" stores "A" and reads back "A"; Workspace =
		/// null stores an empty field, which reads back as null.
		/// </summary>
		public string Workspace
		{
			get { var f = GetField(FMD_WORKSPACE); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_WORKSPACE, f); }
		}
		public string MajorDiscipline
		{
			get { var f = GetField(FMD_MAJOR_DISCIPLINE); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_MAJOR_DISCIPLINE, f); }
		}
		/// <summary>
		/// Int variant of the same pattern. The (Int32) cast runs only after HasValue is checked,
		/// so assigning null stores an empty field instead of throwing. Example: CoreUPN = 7 reads
		/// back 7; CoreUPN = null reads back null.
		/// </summary>
		public int? CoreUPN
		{
			get { var f = GetField(FMD_CORE_UPN); return f.HasValueInt ? (Int32?)f.ValueInt : null; }
			set { var f = new Field.Builder(); if (value.HasValue) { f.SetValueInt((Int32)value); } SetField(FMD_CORE_UPN, f); }
		}
		public string Discipline
		{
			get { var f = GetField(FMD_DISCIPLINE); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_DISCIPLINE, f); }
		}
		public int? SubUPN
		{
			get { var f = GetField(FMD_SUB_UPN); return f.HasValueInt ? (Int32?)f.ValueInt : null; }
			set { var f = new Field.Builder(); if (value.HasValue) { f.SetValueInt((Int32)value); } SetField(FMD_SUB_UPN, f); }
		}
		public string UPI
		{
			get { var f = GetField(FMD_UPI); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_UPI, f); }
		}
		public string CxItemType
		{
			get { var f = GetField(FMD_CX_ITEM_TYPE); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_CX_ITEM_TYPE, f); }
		}
		public string CxItemEquipmentType
		{
			get { var f = GetField(FMD_CX_ITEM_EQUIPMENT_TYPE); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_CX_ITEM_EQUIPMENT_TYPE, f); }
		}
		/// <summary>
		/// Fifth and last key of the default ascending sort set up in initializeRecordTableInfo. It
		/// is compared as a string, so "10" sorts before "9".
		/// </summary>
		public string CxItemID
		{
			get { var f = GetField(FMD_CX_ITEM_ID); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_CX_ITEM_ID, f); }
		}
		public string Status
		{
			get { var f = GetField(FMD_STATUS); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_STATUS, f); }
		}
		public string CxItemDescription
		{
			get { var f = GetField(FMD_CX_ITEM_DESCRIPTION); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_CX_ITEM_DESCRIPTION, f); }
		}
		/// <summary>
		/// Timestamp variant: values pass through lanravan.DateTime.Convert on the way in and on
		/// the way out. The field's label in the metadata is "Baseline Date", not the property
		/// name.
		/// </summary>
		public DateTime? ScheduledDateBaseline
		{
			get { var f = GetField(FMD_SCHEDULED_DATE_BASELINE); return f.HasValueTimestamp ? (DateTime?)lanravan.DateTime.Convert(f.ValueTimestamp) : null; }
			set { var f = new Field.Builder(); if (value.HasValue) { f.SetValueTimestamp(lanravan.DateTime.Convert((DateTime)value)); } SetField(FMD_SCHEDULED_DATE_BASELINE, f); }
		}
		public DateTime? ScheduledDateForecast
		{
			get { var f = GetField(FMD_SCHEDULED_DATE_FORECAST); return f.HasValueTimestamp ? (DateTime?)lanravan.DateTime.Convert(f.ValueTimestamp) : null; }
			set { var f = new Field.Builder(); if (value.HasValue) { f.SetValueTimestamp(lanravan.DateTime.Convert((DateTime)value)); } SetField(FMD_SCHEDULED_DATE_FORECAST, f); }
		}
		public DateTime? DateCompleted
		{
			get { var f = GetField(FMD_DATE_COMPLETED); return f.HasValueTimestamp ? (DateTime?)lanravan.DateTime.Convert(f.ValueTimestamp) : null; }
			set { var f = new Field.Builder(); if (value.HasValue) { f.SetValueTimestamp(lanravan.DateTime.Convert((DateTime)value)); } SetField(FMD_DATE_COMPLETED, f); }
		}
		public string Campus
		{
			get { var f = GetField(FMD_CAMPUS); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_CAMPUS, f); }
		}
		public string Building
		{
			get { var f = GetField(FMD_BUILDING); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_BUILDING, f); }
		}
		public string Level
		{
			get { var f = GetField(FMD_LEVEL); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_LEVEL, f); }
		}
		public string Room
		{
			get { var f = GetField(FMD_ROOM); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_ROOM, f); }
		}
		/// <summary>
		/// Guid variant, converted with lanravan.Guid.Convert in both directions. Unlike the team
		/// and person fields, its UI descriptor does not ask for the guid-to-name service, so the
		/// raw guid is what the UI is given.
		/// </summary>
		public Guid? SpatialHierarchy
		{
			get { var f = GetField(FMD_SPATIAL_HIERARCHY); return f.HasValueGuid ? (Guid?)lanravan.Guid.Convert(f.ValueGuid) : null; }
			set { var f = new Field.Builder(); if (value.HasValue) { f.SetValueGuid(lanravan.Guid.Convert((Guid)value)); } SetField(FMD_SPATIAL_HIERARCHY, f); }
		}
		public Guid? SpatialNodeLocation
		{
			get { var f = GetField(FMD_SPATIAL_NODE_LOCATION); return f.HasValueGuid ? (Guid?)lanravan.Guid.Convert(f.ValueGuid) : null; }
			set { var f = new Field.Builder(); if (value.HasValue) { f.SetValueGuid(lanravan.Guid.Convert((Guid)value)); } SetField(FMD_SPATIAL_NODE_LOCATION, f); }
		}
		public string EquipmentId
		{
			get { var f = GetField(FMD_EQUIPMENT_ID); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_EQUIPMENT_ID, f); }
		}
		public string Milestone
		{
			get { var f = GetField(FMD_MILESTONE); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_MILESTONE, f); }
		}
		public string Package
		{
			get { var f = GetField(FMD_PACKAGE); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_PACKAGE, f); }
		}
		public string WBS
		{
			get { var f = GetField(FMD_WBS); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_WBS, f); }
		}
		/// <summary>
		/// Guid field whose UI descriptor uses the guid-to-name service with the team-id subtype.
		/// The stored value is still only the guid.
		/// </summary>
		public Guid? DBResponsibleTeam
		{
			get { var f = GetField(FMD_DB_RESPONSIBLE_TEAM); return f.HasValueGuid ? (Guid?)lanravan.Guid.Convert(f.ValueGuid) : null; }
			set { var f = new Field.Builder(); if (value.HasValue) { f.SetValueGuid(lanravan.Guid.Convert((Guid)value)); } SetField(FMD_DB_RESPONSIBLE_TEAM, f); }
		}
		/// <summary>
		/// Same as the team field above, but its UI descriptor uses the user-id subtype.
		/// </summary>
		public Guid? DBResponsiblePerson
		{
			get { var f = GetField(FMD_DB_RESPONSIBLE_PERSON); return f.HasValueGuid ? (Guid?)lanravan.Guid.Convert(f.ValueGuid) : null; }
			set { var f = new Field.Builder(); if (value.HasValue) { f.SetValueGuid(lanravan.Guid.Convert((Guid)value)); } SetField(FMD_DB_RESPONSIBLE_PERSON, f); }
		}
		public Guid? SubResponsibleTeam
		{
			get { var f = GetField(FMD_SUB_RESPONSIBLE_TEAM); return f.HasValueGuid ? (Guid?)lanravan.Guid.Convert(f.ValueGuid) : null; }
			set { var f = new Field.Builder(); if (value.HasValue) { f.SetValueGuid(lanravan.Guid.Convert((Guid)value)); } SetField(FMD_SUB_RESPONSIBLE_TEAM, f); }
		}
		public Guid? SubResponsiblePerson
		{
			get { var f = GetField(FMD_SUB_RESPONSIBLE_PERSON); return f.HasValueGuid ? (Guid?)lanravan.Guid.Convert(f.ValueGuid) : null; }
			set { var f = new Field.Builder(); if (value.HasValue) { f.SetValueGuid(lanravan.Guid.Convert((Guid)value)); } SetField(FMD_SUB_RESPONSIBLE_PERSON, f); }
		}
		/// <summary>
		/// Guid field that the UI treats as a user id through the name service, like the two person
		/// fields.
		/// </summary>
		public Guid? IntelOwner
		{
			get { var f = GetField(FMD_INTEL_OWNER); return f.HasValueGuid ? (Guid?)lanravan.Guid.Convert(f.ValueGuid) : null; }
			set { var f = new Field.Builder(); if (value.HasValue) { f.SetValueGuid(lanravan.Guid.Convert((Guid)value)); } SetField(FMD_INTEL_OWNER, f); }
		}
		/// <summary>
		/// The constructor fills this with a new guid, and the table info makes it the primary key.
		/// Setting it here replaces that guid, so two records given the same value would share a
		/// key, and assigning null leaves the key field empty.
		/// </summary>
		public Guid? InstanceId
		{
			get { var f = GetField(FMD_INSTANCE_ID); return f.HasValueGuid ? (Guid?)lanravan.Guid.Convert(f.ValueGuid) : null; }
			set { var f = new Field.Builder(); if (value.HasValue) { f.SetValueGuid(lanravan.Guid.Convert((Guid)value)); } SetField(FMD_INSTANCE_ID, f); }
		}
		/// <summary>
		/// The metadata records this field's index as the modified-by user field, and the UI marks
		/// it read-only. The setter itself still writes freely.
		/// </summary>
		public Guid? ModifiedBy
		{
			get { var f = GetField(FMD_MODIFIED_BY); return f.HasValueGuid ? (Guid?)lanravan.Guid.Convert(f.ValueGuid) : null; }
			set { var f = new Field.Builder(); if (value.HasValue) { f.SetValueGuid(lanravan.Guid.Convert((Guid)value)); } SetField(FMD_MODIFIED_BY, f); }
		}
		/// <summary>
		/// Registered in the metadata as the modified-timestamp field and read-only in the UI.
		/// Nothing in this class updates it when another field changes.
		/// </summary>
		public DateTime? ModifiedDate
		{
			get { var f = GetField(FMD_MODIFIED_DATE); return f.HasValueTimestamp ? (DateTime?)lanravan.DateTime.Convert(f.ValueTimestamp) : null; }
			set { var f = new Field.Builder(); if (value.HasValue) { f.SetValueTimestamp(lanravan.DateTime.Convert((DateTime)value)); } SetField(FMD_MODIFIED_DATE, f); }
		}
		public string ExtId1
		{
			get { var f = GetField(FMD_EXT_ID_1); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_EXT_ID_1, f); }
		}
		public string ExtId2
		{
			get { var f = GetField(FMD_EXT_ID_2); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_EXT_ID_2, f); }
		}
		public string ExtPredecessorIds
		{
			get { var f = GetField(FMD_EXT_PREDECESSOR_IDS); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_EXT_PREDECESSOR_IDS, f); }
		}
		/// <summary>
		/// Stored as an Int32 rather than a bool, and the code puts no range on it, so any int
		/// round-trips unchanged.
		/// </summary>
		public int? Inactive
		{
			get { var f = GetField(FMD_INACTIVE); return f.HasValueInt ? (Int32?)f.ValueInt : null; }
			set { var f = new Field.Builder(); if (value.HasValue) { f.SetValueInt((Int32)value); } SetField(FMD_INACTIVE, f); }
		}
		/// <summary>
		/// The setter accepts any string; the NRF_ constants below list three values, but nothing
		/// here restricts the field to them.
		/// </summary>
		public string NewReusedFuture
		{
			get { var f = GetField(FMD_NEW_REUSED_FUTURE); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_NEW_REUSED_FUTURE, f); }
		}
		public string Aux1
		{
			get { var f = GetField(FMD_AUX_1); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_AUX_1, f); }
		}
		public string Aux2
		{
			get { var f = GetField(FMD_AUX_2); return f.HasValueString ? f.ValueString : null; }
			set { var f = new Field.Builder(); if (value != null) { f.SetValueString(value); } SetField(FMD_AUX_2, f); }
		}
		#endregion

		#region Construction
		/// <summary>
		/// Uses the static RecordMetadata, so calling this first also triggers the static
		/// constructor and registration.
		/// </summary>
		public OLD_IntelCxItemRecord()
			: this(RecordMetadata)
		{
		}
		/// <summary>
		/// Every construction path, including NewInstance and the static prototype, ends here, so
		/// every record made by this class gets a newly generated instance id.
		/// </summary>
		public OLD_IntelCxItemRecord(lanravan.RecordMetadata rmd)
			: base(rmd) 
		{
			// Runs before the instance id is written, so whatever initFields puts in the fields,
			// the instance id field ends up holding the new guid.
			initFields();

			// give each new record its own instance id
			var f1 = lanravan.Field.CreateBuilder();
			// Built with lanravan.Field.CreateBuilder and set straight through SetField rather
			// than through the InstanceId property; both routes store the guid in the same field.
			f1.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
			this.SetField(OLD_IntelCxItemRecord.FMD_INSTANCE_ID, f1);
		}

		/// <summary>
		/// Factory hook that builds a record from the given metadata. Because it calls the rmd
		/// constructor, each record it returns also carries a fresh instance id rather than a copy
		/// of another record's id.
		/// </summary>
		internal override Record NewInstance(lanravan.RecordMetadata rmd)
		{
			return new OLD_IntelCxItemRecord(rmd);
		}
		#endregion

		#region Record Metadata Initialization
		/// <summary>
		/// Appends the 39 field descriptors in a fixed order, assigning each FMD_ static as it
		/// goes. The order decides the index passed to setupField, and the UI and table steps rely
		/// on those statics being set.
		/// </summary>
		protected static void initializeRecordMetadata(lanravan.RecordMetadata.Builder rmdBuilder)
		{

			// Starting from the builder's current count lets these fields follow any already
			// added; in the static constructor the builder is fresh, so the indices run from 0 to
			// 38.
			int nFieldIndex = rmdBuilder.FieldMetadataCount;

			// nFieldIndex++ passes the current value and then advances it, so Workspace is given
			// 0, MajorDiscipline 1, and so on. Inserting a field anywhere shifts the index of
			// every field after it.
			FMD_WORKSPACE = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_WORKSPACE",  "Workspace",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_WORKSPACE);
			FMD_MAJOR_DISCIPLINE = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_MAJOR_DISCIPLINE",  "Major Discipline",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_MAJOR_DISCIPLINE);
			FMD_CORE_UPN = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_CORE_UPN",  "Core UPN",  FieldMetadata.Types.FieldValueStorageType.INT);
			rmdBuilder.AddFieldMetadata(FMD_CORE_UPN);
			FMD_DISCIPLINE = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_DISCIPLINE",  "Discipline",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_DISCIPLINE);
			FMD_SUB_UPN = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_SUB_UPN",  "Sub UPN",  FieldMetadata.Types.FieldValueStorageType.INT);
			rmdBuilder.AddFieldMetadata(FMD_SUB_UPN);
			FMD_UPI = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_UPI",  "UPI",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_UPI);
			FMD_CX_ITEM_TYPE = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_CX_ITEM_TYPE",  "Cx Item Type",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_CX_ITEM_TYPE);
			FMD_CX_ITEM_EQUIPMENT_TYPE = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_CX_ITEM_EQUIPMENT_TYPE",  "Cx Item Equipment Type",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_CX_ITEM_EQUIPMENT_TYPE);
			FMD_CX_ITEM_ID = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_CX_ITEM_ID",  "Cx Item ID",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_CX_ITEM_ID);
			FMD_STATUS = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_STATUS",  "Status",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_STATUS);
			FMD_CX_ITEM_DESCRIPTION = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_CX_ITEM_DESCRIPTION",  "Cx Item Description",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_CX_ITEM_DESCRIPTION);
			FMD_SCHEDULED_DATE_BASELINE = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_SCHEDULED_DATE_BASELINE",  "Baseline Date",  FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
			rmdBuilder.AddFieldMetadata(FMD_SCHEDULED_DATE_BASELINE);
			FMD_SCHEDULED_DATE_FORECAST = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_SCHEDULED_DATE_FORECAST",  "Forecast Date",  FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
			rmdBuilder.AddFieldMetadata(FMD_SCHEDULED_DATE_FORECAST);
			FMD_DATE_COMPLETED = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_DATE_COMPLETED",  "Date Completed",  FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
			rmdBuilder.AddFieldMetadata(FMD_DATE_COMPLETED);
			FMD_CAMPUS = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_CAMPUS",  "Campus",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_CAMPUS);
			FMD_BUILDING = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_BUILDING",  "Building",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_BUILDING);
			FMD_LEVEL = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_LEVEL",  "Level",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_LEVEL);
			FMD_ROOM = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_ROOM",  "Room",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_ROOM);
			FMD_SPATIAL_HIERARCHY = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_SPATIAL_HIERARCHY",  "Spatial Hierarchy",  FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_SPATIAL_HIERARCHY);
			FMD_SPATIAL_NODE_LOCATION = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_SPATIAL_NODE_LOCATION",  "Spatial Node Location",  FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_SPATIAL_NODE_LOCATION);
			FMD_EQUIPMENT_ID = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_EQUIPMENT_ID",  "Equipment Id",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_EQUIPMENT_ID);
			FMD_MILESTONE = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_MILESTONE",  "Milestone",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_MILESTONE);
			FMD_PACKAGE = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_PACKAGE",  "Package",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_PACKAGE);
			FMD_WBS = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_WBS",  "WBS",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_WBS);
			FMD_DB_RESPONSIBLE_TEAM = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_DB_RESPONSIBLE_TEAM",  "DB Responsible Team",  FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_DB_RESPONSIBLE_TEAM);
			FMD_DB_RESPONSIBLE_PERSON = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_DB_RESPONSIBLE_PERSON",  "DB Responsible Person",  FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_DB_RESPONSIBLE_PERSON);
			FMD_SUB_RESPONSIBLE_TEAM = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_SUB_RESPONSIBLE_TEAM",  "Sub Responsible Team",  FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_SUB_RESPONSIBLE_TEAM);
			FMD_SUB_RESPONSIBLE_PERSON = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_SUB_RESPONSIBLE_PERSON",  "Sub Responsible Person",  FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_SUB_RESPONSIBLE_PERSON);
			FMD_INTEL_OWNER = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_INTEL_OWNER",  "Intel Owner",  FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_INTEL_OWNER);
			// Thirtieth field added, so from a fresh builder it is given index 29, followed by
			// ModifiedBy at 30 and ModifiedDate at 31.
			FMD_INSTANCE_ID = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_INSTANCE_ID",  "Instance Id",  FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
			FMD_MODIFIED_BY = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_MODIFIED_BY",  "Modified By",  FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);
			FMD_MODIFIED_DATE = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_MODIFIED_DATE",  "Modified Date",  FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
			rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);
			FMD_EXT_ID_1 = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_EXT_ID_1",  "Ext Id 1",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_EXT_ID_1);
			FMD_EXT_ID_2 = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_EXT_ID_2",  "Ext Id 2",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_EXT_ID_2);
			FMD_EXT_PREDECESSOR_IDS = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_EXT_PREDECESSOR_IDS",  "Ext Predecessor Ids",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_EXT_PREDECESSOR_IDS);
			FMD_INACTIVE = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_INACTIVE",  "Inactive",  FieldMetadata.Types.FieldValueStorageType.INT);
			rmdBuilder.AddFieldMetadata(FMD_INACTIVE);
			// The label contains commas; this is the display text only, and the property name
			// stays NewReusedFuture.
			FMD_NEW_REUSED_FUTURE = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_NEW_REUSED_FUTURE",  "New, Reused, Future",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_NEW_REUSED_FUTURE);
			FMD_AUX_1 = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_AUX_1",  "Aux 1",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_AUX_1);
			// Last field, given index 38 from a fresh builder, which makes 39 descriptors in all.
			FMD_AUX_2 = setupField(typeof(OLD_IntelCxItemRecord).Name, nFieldIndex++, "FMD_AUX_2",  "Aux 2",  FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_AUX_2);
			// These three lines read Index back from the assigned descriptors, so they must follow
			// the AddFieldMetadata calls. They mark the instance id, modified-by and
			// modified-timestamp fields for the framework.
			rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
			rmdBuilder.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
			rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);
		}
		#endregion

		#region Recommended Default Record UI Initialization
		/// <summary>
		/// Adds one UI descriptor per field, in the same order as the field metadata. It marks the
		/// instance id and the two modified fields read-only, and points the team and person guids
		/// at the name service.
		/// </summary>
		protected static void initializeDefaultRuid(lanravan.RecordUIDescriptor.Builder ruidBuilder)
		{
			// Counts UI descriptors separately from field indices. The two stay in step only while
			// no field is skipped, because a skipped field does not advance this counter.
			int nFieldUIIndex =  ruidBuilder.FieldUiDescriptorCount;
			// One variable reused for every field; each setupFieldUIDescriptor call returns a new
			// builder, so settings do not carry over from one field to the next.
			FieldUIDescriptor.Builder fieldUIBuilder = null;
			// Fields with RECORD storage get no UI descriptor. Every field here was set up as
			// STRING, INT, TIMESTAMP or GUID, so this branch only matters if a field's storage
			// type is changed to RECORD.
			if (OLD_IntelCxItemRecord.FMD_WORKSPACE.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				// First descriptor, given UI index 0. Workspace is editable, as are all other
				// fields except the three set read-only further down.
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_WORKSPACE);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_MAJOR_DISCIPLINE.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_MAJOR_DISCIPLINE);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_CORE_UPN.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_CORE_UPN);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_DISCIPLINE.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_DISCIPLINE);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_SUB_UPN.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_SUB_UPN);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_UPI.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_UPI);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_CX_ITEM_TYPE.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_CX_ITEM_TYPE);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_CX_ITEM_EQUIPMENT_TYPE.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_CX_ITEM_EQUIPMENT_TYPE);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_CX_ITEM_ID.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_CX_ITEM_ID);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_STATUS.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_STATUS);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_CX_ITEM_DESCRIPTION.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_CX_ITEM_DESCRIPTION);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_SCHEDULED_DATE_BASELINE.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_SCHEDULED_DATE_BASELINE);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_SCHEDULED_DATE_FORECAST.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_SCHEDULED_DATE_FORECAST);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_DATE_COMPLETED.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_DATE_COMPLETED);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_CAMPUS.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_CAMPUS);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_BUILDING.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_BUILDING);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_LEVEL.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_LEVEL);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_ROOM.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_ROOM);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_SPATIAL_HIERARCHY.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_SPATIAL_HIERARCHY);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_SPATIAL_NODE_LOCATION.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_SPATIAL_NODE_LOCATION);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_EQUIPMENT_ID.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_EQUIPMENT_ID);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_MILESTONE.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_MILESTONE);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_PACKAGE.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_PACKAGE);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_WBS.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_WBS);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_DB_RESPONSIBLE_TEAM.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_DB_RESPONSIBLE_TEAM);
				fieldUIBuilder.ReadOnly = false;
				// Asks the UI to turn the stored guid into a name; the subtype says which kind of
				// id to look up, here a team.
				fieldUIBuilder.UseGuidToNameService = true;
				fieldUIBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_DB_RESPONSIBLE_PERSON.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_DB_RESPONSIBLE_PERSON);
				fieldUIBuilder.ReadOnly = false;
				fieldUIBuilder.UseGuidToNameService = true;
				// User-id subtype, the same one used by the other person fields, the owner guid
				// field and ModifiedBy.
				fieldUIBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_SUB_RESPONSIBLE_TEAM.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_SUB_RESPONSIBLE_TEAM);
				fieldUIBuilder.ReadOnly = false;
				fieldUIBuilder.UseGuidToNameService = true;
				fieldUIBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_SUB_RESPONSIBLE_PERSON.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_SUB_RESPONSIBLE_PERSON);
				fieldUIBuilder.ReadOnly = false;
				fieldUIBuilder.UseGuidToNameService = true;
				fieldUIBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_INTEL_OWNER.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_INTEL_OWNER);
				fieldUIBuilder.ReadOnly = false;
				fieldUIBuilder.UseGuidToNameService = true;
				fieldUIBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_INSTANCE_ID.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_INSTANCE_ID);
				// Read-only in the UI because the constructor supplies this value and the table
				// info uses it as the primary key.
				fieldUIBuilder.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_MODIFIED_BY.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_MODIFIED_BY);
				// Read-only like the instance id, and also shown through the name service as a
				// user id.
				fieldUIBuilder.ReadOnly = true;
				fieldUIBuilder.UseGuidToNameService = true;
				fieldUIBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_MODIFIED_DATE.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_MODIFIED_DATE);
				// Read-only; a timestamp needs no name lookup, so no guid settings are set here.
				fieldUIBuilder.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_EXT_ID_1.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_EXT_ID_1);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_EXT_ID_2.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_EXT_ID_2);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_EXT_PREDECESSOR_IDS.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_EXT_PREDECESSOR_IDS);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_INACTIVE.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_INACTIVE);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_NEW_REUSED_FUTURE.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_NEW_REUSED_FUTURE);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_AUX_1.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_AUX_1);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }
			if (OLD_IntelCxItemRecord.FMD_AUX_2.ValueStorageType == FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				//Skip this field since it is the any type
			}
			else
			{
				// Last descriptor; when nothing is skipped, the UI indices 0 to 38 match the field
				// indices one for one.
				fieldUIBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemRecord).Name, nFieldUIIndex++, OLD_IntelCxItemRecord.FMD_AUX_2);
				fieldUIBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIBuilder);
			 }

		}
		#endregion

		#region Record Table Info
		/// <summary>
		/// Describes how the record type is shown as a table: a type hint, the primary key, the
		/// default sort and group names. It reads Index and the FMD_ statics, so it must run after
		/// initializeRecordMetadata.
		/// </summary>
		protected static void initializeRecordTableInfo(lanravan.RecordTableInfo.Builder rti)
		{
			// Type hint from the library's enum.
			rti.RecordTableTypeHint = lanravan.RecordTableInfo.Types.RecordTableTypeHint.CX_ITEM_LIST; 
			//Primary key fields
			rti.AddPrimaryKey(OLD_IntelCxItemRecord.FMD_INSTANCE_ID.Index);

			// Default sort keys are compared in the order added, all ascending. Example: two rows
			// with the same Workspace and MajorDiscipline and CoreUPN 5 and 12 put 5 first; with
			// equal CoreUPN, SubUPN decides, then CxItemID.
			var roWorkspace = ResultOrder.CreateBuilder();
			// Column takes the whole FieldMetadata, not an index, so it depends on the static
			// being assigned.
			roWorkspace.Column = FMD_WORKSPACE;
			roWorkspace.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(roWorkspace);
			var roMajorDiscipline = ResultOrder.CreateBuilder();
			roMajorDiscipline.Column = FMD_MAJOR_DISCIPLINE;
			roMajorDiscipline.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(roMajorDiscipline);
			var roCoreUPN = ResultOrder.CreateBuilder();
			roCoreUPN.Column = FMD_CORE_UPN;
			roCoreUPN.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(roCoreUPN);
			// Discipline sits between CoreUPN and SubUPN in the field order but is not a sort key,
			// so rows differing only in Discipline keep no defined order from these keys.
			var roSubUPN = ResultOrder.CreateBuilder();
			roSubUPN.Column = FMD_SUB_UPN;
			roSubUPN.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(roSubUPN);
			var roCxItemID = ResultOrder.CreateBuilder();
			roCxItemID.Column = FMD_CX_ITEM_ID;
			roCxItemID.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(roCxItemID);

		    // Two group names are added, in this order.
		    rti.AddGroupName("Intel");
		    rti.AddGroupName("Commissioning");
		}
		#endregion


		#region New, Reused, Future
		/// <summary>
		/// Three string values offered for the NewReusedFuture field; comparisons against them are
		/// exact and case-sensitive.
		/// </summary>
		public const string NRF_New = "New";
		public const string NRF_Reused = "Reused";
		public const string NRF_Future = "Future";

		#endregion

		#region Debug String Override
		/// <summary>
		/// Builds a multi-line text dump of every property, in the same order as the field
		/// metadata, for debugging.
		/// </summary>
		public override string DebugString()
		{
			// String concatenation turns a null property into empty text, so an unset field shows
			// as "Name = " with nothing after it. Dates and guids use their default ToString, so
			// dates follow the current culture. The text ends with one extra blank line.
			return "RMD: Cx Item" + "\n"
				+ "\tWorkspace = " + this.Workspace + "\n" 
				+ "\tMajorDiscipline = " + this.MajorDiscipline + "\n" 
				+ "\tCoreUPN = " + this.CoreUPN + "\n" 
				+ "\tDiscipline = " + this.Discipline + "\n" 
				+ "\tSubUPN = " + this.SubUPN + "\n" 
				+ "\tUPI = " + this.UPI + "\n" 
				+ "\tCxItemType = " + this.CxItemType + "\n" 
				+ "\tCxItemEquipmentType = " + this.CxItemEquipmentType + "\n" 
				+ "\tCxItemID = " + this.CxItemID + "\n" 
				+ "\tStatus = " + this.Status + "\n" 
				+ "\tCxItemDescription = " + this.CxItemDescription + "\n" 
				+ "\tScheduledDateBaseline = " + this.ScheduledDateBaseline + "\n" 
				+ "\tScheduledDateForecast = " + this.ScheduledDateForecast + "\n" 
				+ "\tDateCompleted = " + this.DateCompleted + "\n" 
				+ "\tCampus = " + this.Campus + "\n" 
				+ "\tBuilding = " + this.Building + "\n" 
				+ "\tLevel = " + this.Level + "\n" 
				+ "\tRoom = " + this.Room + "\n" 
				+ "\tSpatialHierarchy = " + this.SpatialHierarchy + "\n" 
				+ "\tSpatialNodeLocation = " + this.SpatialNodeLocation + "\n" 
				+ "\tEquipmentId = " + this.EquipmentId + "\n" 
				+ "\tMilestone = " + this.Milestone + "\n" 
				+ "\tPackage = " + this.Package + "\n" 
				+ "\tWBS = " + this.WBS + "\n" 
				+ "\tDBResponsibleTeam = " + this.DBResponsibleTeam + "\n" 
				+ "\tDBResponsiblePerson = " + this.DBResponsiblePerson + "\n" 
				+ "\tSubResponsibleTeam = " + this.SubResponsibleTeam + "\n" 
				+ "\tSubResponsiblePerson = " + this.SubResponsiblePerson + "\n" 
				+ "\tIntelOwner = " + this.IntelOwner + "\n" 
				+ "\tInstanceId = " + this.InstanceId + "\n" 
				+ "\tModifiedBy = " + this.ModifiedBy + "\n" 
				+ "\tModifiedDate = " + this.ModifiedDate + "\n" 
				+ "\tExtId1 = " + this.ExtId1 + "\n" 
				+ "\tExtId2 = " + this.ExtId2 + "\n" 
				+ "\tExtPredecessorIds = " + this.ExtPredecessorIds + "\n" 
				+ "\tInactive = " + this.Inactive + "\n" 
				+ "\tNewReusedFuture = " + this.NewReusedFuture + "\n" 
				+ "\tAux1 = " + this.Aux1 + "\n" 
				+ "\tAux2 = " + this.Aux2 + "\n" 
				+ "\n"; 
		}
		#endregion
	}
	#endregion
} //end namespace PelteFen.ObjectProperty
