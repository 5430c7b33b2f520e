/*
 * Defines the Issues record type with 17 fields, from a GUID instance id through scope, subtype,
 * summary, status, audit dates and people to permit number and resolution note. The static
 * constructor builds the metadata once. It numbers the fields 0 to 16, tells the metadata which
 * fields hold the instance id and last-modified data, and adds a UI descriptor per field with
 * read-only and person-lookup settings. It also attaches table info with the instance id as
 * primary key, newest-modified-first ordering and the Issues group, then stores a prototype in
 * recordFactoryRepository under RecordMetadataId. Each new instance gets a fresh instance id, and
 * Create copies a stored record's fields over it by position after a type id check.
 */
using System;
using PelteFen;


namespace ExcelVEOAddIn
{
	/// <summary>
	/// Record type whose metadata, UI descriptor and field handles are static and shared by every
	/// instance.
	/// </summary>
	public class IssueRecord : Record
	{
		#region Constants

		/// <summary>
		/// Type id stored in the metadata and used as the factory key; Create refuses records whose
		/// TypeId differs.
		/// </summary>
		public static readonly Guid RecordMetadataId = new Guid("{46e8c46c-471b-4a88-b7df-1ef07f2c7738}");

		/// <summary>
		/// Assigned once, near the end of the static constructor, after the UI descriptor and table
		/// info are on the builder.
		/// </summary>
		public static readonly lanravan.RecordMetadata RecordMetadata;
		private static readonly lanravan.RecordUIDescriptor DefaultRUID;

		/// <summary>
		/// The trailing numbers are the Index values the iFmd counter assigns; Create relies on
		/// that order when it copies fields by position.
		/// </summary>
		public static lanravan.FieldMetadata FMD_INSTANCE_ID = null;		// 0
		public static lanravan.FieldMetadata FMD_SPIID = null;			// 1
		public static lanravan.FieldMetadata FMD_SCOPE = null;			// 2
		public static lanravan.FieldMetadata FMD_SUBTYPE = null;			// 3
		public static lanravan.FieldMetadata FMD_SUMMARY = null;			// 4
		public static lanravan.FieldMetadata FMD_NOTE = null;			// 5
		public static lanravan.FieldMetadata FMD_STATUS = null;			// 6
		public static lanravan.FieldMetadata FMD_OPENED_DATE = null;		// 7
		public static lanravan.FieldMetadata FMD_OPENED_BY = null;		// 8
		public static lanravan.FieldMetadata FMD_LAST_MODIFIED_DATE = null; // 9
		public static lanravan.FieldMetadata FMD_LAST_MODIFIED_BY = null; // 10
		public static lanravan.FieldMetadata FMD_RESPONSIBLE_TEAM = null; // 11
		public static lanravan.FieldMetadata FMD_RESPONSIBLE_PERSON = null; // 12
		public static lanravan.FieldMetadata FMD_LOCATION = null;		// 13
		public static lanravan.FieldMetadata FMD_SOURCE = null;			// 14
		public static lanravan.FieldMetadata FMD_PERMIT_NUM = null;		// 15
		public static lanravan.FieldMetadata FMD_RESOLUTION_NOTE = null;	// 16



		//[ SubtypeBegin:Unspecified ]
		public const string ISSUE_SUBTYPE_Unspecified = "Unspecified";
		//[ SubtypeBegin:FieldObservation ]
		public const string ISSUE_SUBTYPE_FieldObservation = "FieldObservation";
		//[ SubtypeBegin:NNC ]
		public const string ISSUE_SUBTYPE_NNC = "NNC";
		#endregion

		/// <summary>
		/// Runs once before IssueRecord is first used; the UI descriptor goes into the metadata
		/// builder before Build, and the prototype comes last because its constructor writes
		/// FMD_INSTANCE_ID.
		/// </summary>
		static IssueRecord()
		{
			lanravan.RecordMetadata.Builder mb = lanravan.RecordMetadata.CreateBuilder();
			mb.Id = lanravan.Guid.Convert(RecordMetadataId);
			mb.RecordTypeName = "Issues";

			// Fields:
			int iFmd = 0;
			// setupField takes the record id, the index, an internal name, a display label and a
			// storage type; the post-increment makes the indexes 0 through 16 in the order
			// written, so reordering these lines renumbers the fields.
			FMD_INSTANCE_ID = setupField(RecordMetadataId, iFmd++, "FMD_INSTANCE_ID", "Instance Id", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
			mb.AddFieldMetadata(FMD_INSTANCE_ID);
			FMD_SPIID = setupField(RecordMetadataId, iFmd++, "FMD_SPIID", "Id", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
			mb.AddFieldMetadata(FMD_SPIID);
			FMD_SCOPE = setupField(RecordMetadataId, iFmd++, "FMD_SCOPE", "Scope", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
			mb.AddFieldMetadata(FMD_SCOPE);
			FMD_SUBTYPE = setupField(RecordMetadataId, iFmd++, "FMD_SUBTYPE", "Subtype", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
			mb.AddFieldMetadata(FMD_SUBTYPE);
			FMD_SUMMARY = setupField(RecordMetadataId, iFmd++, "FMD_SUMMARY", "Summary", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
			mb.AddFieldMetadata(FMD_SUMMARY);
			FMD_NOTE = setupField(RecordMetadataId, iFmd++, "FMD_NOTE", "Note", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
			mb.AddFieldMetadata(FMD_NOTE);
			FMD_STATUS = setupField(RecordMetadataId, iFmd++, "FMD_STATUS", "Status", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
			mb.AddFieldMetadata(FMD_STATUS);
			FMD_OPENED_DATE = setupField(RecordMetadataId, iFmd++, "FMD_OPENED_DATE", "Opened", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
			mb.AddFieldMetadata(FMD_OPENED_DATE);
			FMD_OPENED_BY = setupField(RecordMetadataId, iFmd++, "FMD_OPENED_BY", "Opened By", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
			mb.AddFieldMetadata(FMD_OPENED_BY);
			FMD_LAST_MODIFIED_DATE = setupField(RecordMetadataId, iFmd++, "FMD_LAST_MODIFIED_DATE", "Last Modified", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
			mb.AddFieldMetadata(FMD_LAST_MODIFIED_DATE);
			FMD_LAST_MODIFIED_BY = setupField(RecordMetadataId, iFmd++, "FMD_LAST_MODIFIED_BY", "Last Modified By", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
			mb.AddFieldMetadata(FMD_LAST_MODIFIED_BY);
			FMD_RESPONSIBLE_TEAM = setupField(RecordMetadataId, iFmd++, "FMD_RESPONSIBLE_TEAM", "Responsible Team", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
			mb.AddFieldMetadata(FMD_RESPONSIBLE_TEAM);
			FMD_RESPONSIBLE_PERSON = setupField(RecordMetadataId, iFmd++, "FMD_RESPONSIBLE_PERSON", "Responsible Person", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
			mb.AddFieldMetadata(FMD_RESPONSIBLE_PERSON);
			FMD_LOCATION = setupField(RecordMetadataId, iFmd++, "FMD_LOCATION", "Location", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
			mb.AddFieldMetadata(FMD_LOCATION);
			FMD_SOURCE = setupField(RecordMetadataId, iFmd++, "FMD_SOURCE", "Source", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
			mb.AddFieldMetadata(FMD_SOURCE);
			FMD_PERMIT_NUM = setupField(RecordMetadataId, iFmd++, "FMD_PERMIT_NUM", "Permit #", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
			mb.AddFieldMetadata(FMD_PERMIT_NUM);
			FMD_RESOLUTION_NOTE = setupField(RecordMetadataId, iFmd++, "FMD_RESOLUTION_NOTE", "Resolution Note", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
			mb.AddFieldMetadata(FMD_RESOLUTION_NOTE);

			// These tell the metadata which positions hold the instance id (0), the last-modified
			// timestamp (9) and the last-modified-by user (10).
			mb.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
			mb.SetFieldIndexModifiedByUserId(FMD_LAST_MODIFIED_BY.Index);
			mb.SetFieldIndexModifiedTimestamp(FMD_LAST_MODIFIED_DATE.Index);

			//
			// Field UI descriptors - Setup UI editing capabilities + sorting for fields
			//
			lanravan.RecordUIDescriptor.Builder rb = lanravan.RecordUIDescriptor.CreateBuilder();
			// The column index advances only when a descriptor is added, so columns stay
			// contiguous if any field is skipped.
			int iFuidx = 0;
			lanravan.FieldUIDescriptor.Builder fb = null;
			// Each field gets a column only when its storage type is not NULL; a NULL-typed field
			// would get no descriptor.
			if ( FMD_INSTANCE_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_INSTANCE_ID);
				// Identity, scope and subtype are shown but not editable; summary, note and status
				// below are editable.
				fb.ReadOnly = true;
				rb.AddFieldUiDescriptor(fb);
			}
			if ( FMD_SPIID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_SPIID);
				fb.ReadOnly = true;
				rb.AddFieldUiDescriptor(fb);
			}
			if ( FMD_SCOPE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_SCOPE);
				fb.ReadOnly = true;
				rb.AddFieldUiDescriptor(fb);
			}
			if ( FMD_SUBTYPE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_SUBTYPE);
				fb.ReadOnly = true;
				rb.AddFieldUiDescriptor(fb);
			}
			if ( FMD_SUMMARY.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_SUMMARY);
				fb.ReadOnly = false;
				rb.AddFieldUiDescriptor(fb);
			}
			if ( FMD_NOTE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_NOTE);
				fb.ReadOnly = false;
				rb.AddFieldUiDescriptor(fb);
			}
			if ( FMD_STATUS.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_STATUS);
				fb.ReadOnly = false;
				rb.AddFieldUiDescriptor(fb);
			}
			if ( FMD_OPENED_DATE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_OPENED_DATE);
				fb.ReadOnly = true;
				rb.AddFieldUiDescriptor(fb);
			}
			if ( FMD_OPENED_BY.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_OPENED_BY);
				fb.ReadOnly = true;
				// GUID person fields are shown through the guid-to-name service, and PERSON_ID
				// marks a single person.
				fb.UseGuidToNameService = true;
				fb.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.PERSON_ID;
				rb.AddFieldUiDescriptor(fb);
			}
			if ( FMD_LAST_MODIFIED_DATE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_LAST_MODIFIED_DATE);
				fb.ReadOnly = true;
				rb.AddFieldUiDescriptor(fb);
			}
			if ( FMD_LAST_MODIFIED_BY.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_LAST_MODIFIED_BY);
				fb.ReadOnly = true;
				fb.UseGuidToNameService = true;
				fb.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.PERSON_ID;
				rb.AddFieldUiDescriptor(fb);
			}
			if ( FMD_RESPONSIBLE_TEAM.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_RESPONSIBLE_TEAM);
				fb.ReadOnly = false;
				fb.UseGuidToNameService = true;
				// The team field uses PERSON_COLLECTION_ID, unlike the single-person fields, and
				// stays editable.
				fb.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.PERSON_COLLECTION_ID;
				rb.AddFieldUiDescriptor(fb);
			}
			if ( FMD_RESPONSIBLE_PERSON.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_RESPONSIBLE_PERSON);
				fb.ReadOnly = false;
				fb.UseGuidToNameService = true;
				fb.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.PERSON_ID;
				rb.AddFieldUiDescriptor(fb);
			}
			if ( FMD_LOCATION.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_LOCATION);
				fb.ReadOnly = false;
				rb.AddFieldUiDescriptor(fb);
			}
			if ( FMD_SOURCE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_SOURCE);
				fb.ReadOnly = false;
				rb.AddFieldUiDescriptor(fb);
			}
			if ( FMD_PERMIT_NUM.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_PERMIT_NUM);
				fb.ReadOnly = false;
				rb.AddFieldUiDescriptor(fb);
			}
			if ( FMD_RESOLUTION_NOTE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_RESOLUTION_NOTE);
				fb.ReadOnly = false;
				rb.AddFieldUiDescriptor(fb);
			}

			// Built before the metadata so it can be stored in it as DefaultRuid.
			DefaultRUID = rb.Build();
			mb.DefaultRuid = DefaultRUID;

			//
			// Record Table Info
			//
			lanravan.RecordTableInfo.Builder rtib = lanravan.RecordTableInfo.CreateBuilder();
			// Starts from any table info already on the builder, then sets the type hint and adds
			// the key, the ordering and the group.
			if ( mb.HasRecordTableInfo)
				rtib.MergeFrom(mb.RecordTableInfo);

			// WORK_LIST is the table hint for this type, and the primary key below is the instance
			// id, so each row is identified by its GUID.
			rtib.RecordTableTypeHint = lanravan.RecordTableInfo.Types.RecordTableTypeHint.WORK_LIST;
			// Primary Key
			rtib.AddPrimaryKey(FMD_INSTANCE_ID.Index);

			// Default Result Order
			lanravan.ResultOrder.Builder roDefResultOrderBuilder = lanravan.ResultOrder.CreateBuilder();
			// Default sort is by last-modified date, newest first.
			roDefResultOrderBuilder.Column = FMD_LAST_MODIFIED_DATE;
			roDefResultOrderBuilder.Order = lanravan.ResultOrder.Types.Order.DESCENDING;
			rtib.AddDefaultResultOrder(roDefResultOrderBuilder);

			// Groups
			rtib.AddGroupName("Issues");

			mb.SetRecordTableInfo(rtib);

			// Apply builder to instance
			RecordMetadata = mb.Build();

			// Register (clone) in the factory for clients of this assembly/client
			recordFactoryRepository[RecordMetadataId] = new IssueRecord();
		}

		/// <summary>
		/// Purely a hint to let the MDL R3 know that it should init this assembly and use this record type.
		/// </summary>
		public static void RegisterWithRecordFactory()
		{

		}

		/// <summary>
		/// Every construction, including the prototype and the instance made inside Create,
		/// generates a new random instance id.
		/// </summary>
		public IssueRecord()
		{
			// Initialize fields
			initFields();

			//
			// Special Initialization Code
			//	- This may need customization for each type
			//

			// Create instance id for new record
			lanravan.Field.Builder iidBuilder = lanravan.Field.CreateBuilder();
			iidBuilder.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
			SetField(FMD_INSTANCE_ID, iidBuilder);
		}

		public override System.Guid GetRecordMetadataId()
		{
			return RecordMetadataId;
		}

		public override lanravan.RecordMetadata GetRecordMetadata()
		{
			return RecordMetadata;
		}

		public override lanravan.RecordUIDescriptor GetDefaultRUID()
		{
			return DefaultRUID;
		}

		/// <summary>
		/// Factory method.
		/// </summary>
		/// <param name="r"></param>
		/// <returns></returns>
		public override Record Create(lanravan.Record r)
		{
			// The new instance already has a fresh instance id, and copying field 0 from r below
			// replaces it with the stored one.
			IssueRecord nr = new IssueRecord();

			// Check typeid
			if ( lanravan.Guid.Convert(r.TypeId) != RecordMetadataId)
			{
				// Typeid doesn't match
				return null;
			}

			// Record all the fields
			for (int f = 0; f < r.FieldCount; f++)
			{
				// Fields are copied by position, so r must use this type's 0 to 16 layout.
				lanravan.Field field = r.GetField(f);
				nr.setField(f, lanravan.Field.CreateBuilder(field));
			}

			return nr;
		}

	}
}
