/*
 * Defines a record type with six fields: an instance id, a name, two GUID references (a top level
 * and a base level connectable entity), a modifying user and a modification time. The static
 * constructor assembles RecordMetadata once. It first creates and numbers the field metadata, then
 * derives the default UI descriptor and table info from those fields, and finally registers a
 * prototype with RecordFactory under RecordMetadataId. The properties each map one stored field to
 * a nullable System type, converting GUIDs and timestamps through lanravan and returning null when
 * the field holds no value.
 */
using System;
using lanravan;
using DateTime = System.DateTime;
using Guid = System.Guid;

namespace PelteFen.ObjectProperty
{
	public class ConnectionSetDefinitionRecord : Record
	{
		/// <summary>
		/// Assigned in the static constructor; it is both the Id written into the metadata and the
		/// RecordFactory registration key.
		/// </summary>
		public static readonly Guid RecordMetadataId;

		/// <summary>
		/// A single metadata instance shared by every record created with the parameterless
		/// constructor.
		/// </summary>
		public static readonly RecordMetadata RecordMetadata;

		/// <summary>
		/// The FMD_ fields stay null until initializeRecordMetadata runs inside the static
		/// constructor; all properties and setup methods rely on them.
		/// </summary>
		public static FieldMetadata FMD_INSTANCE_ID;

		public static FieldMetadata FMD_NAME;

		public static FieldMetadata FMD_TOP_LEVEL_CONNECTABLE_ENTITY;

		public static FieldMetadata FMD_BASE_LEVEL_CONNECTABLE_ENTITY;

		public static FieldMetadata FMD_MODIFIED_BY;

		public static FieldMetadata FMD_MODIFIED_DATE;

		public Guid? InstanceId
		{
			get
			{
				Field.Builder field = GetField(FMD_INSTANCE_ID);
				Guid? result;
				// A field without a GUID reads as null rather than as an empty GUID.
				if (field.HasValueGuid)
				{
					result = lanravan.Guid.Convert(field.ValueGuid);
				}
				else
				{
					result = null;
				}
				return result;
			}
			set
			{
				// A null assignment stores a builder with no GUID, which clears the field.
				Field.Builder builder = new Field.Builder();
				if (value.HasValue)
				{
					builder.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}
				SetField(FMD_INSTANCE_ID, builder);
			}
		}

		public string Name
		{
			get
			{
				Field.Builder field = GetField(FMD_NAME);
				string result;
				if (field.HasValueString)
				{
					result = field.ValueString;
				}
				else
				{
					result = null;
				}
				return result;
			}
			set
			{
				Field.Builder builder = new Field.Builder();
				// A null name clears the field; non-null strings, including empty ones, are stored
				// as given.
				if (value != null)
				{
					builder.SetValueString(value);
				}
				SetField(FMD_NAME, builder);
			}
		}

		/// <summary>
		/// An editable GUID reference; unlike the modifying user, it is shown without the
		/// GUID-to-name service.
		/// </summary>
		public Guid? TopLevelConnectableEntity
		{
			get
			{
				Field.Builder field = GetField(FMD_TOP_LEVEL_CONNECTABLE_ENTITY);
				Guid? result;
				if (field.HasValueGuid)
				{
					result = lanravan.Guid.Convert(field.ValueGuid);
				}
				else
				{
					result = null;
				}
				return result;
			}
			set
			{
				Field.Builder builder = new Field.Builder();
				if (value.HasValue)
				{
					builder.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}
				SetField(FMD_TOP_LEVEL_CONNECTABLE_ENTITY, builder);
			}
		}

		/// <summary>
		/// Has the same storage and UI treatment as TopLevelConnectableEntity, in the next field
		/// index.
		/// </summary>
		public Guid? BaseLevelConnectableEntity
		{
			get
			{
				Field.Builder field = GetField(FMD_BASE_LEVEL_CONNECTABLE_ENTITY);
				Guid? result;
				if (field.HasValueGuid)
				{
					result = lanravan.Guid.Convert(field.ValueGuid);
				}
				else
				{
					result = null;
				}
				return result;
			}
			set
			{
				Field.Builder builder = new Field.Builder();
				if (value.HasValue)
				{
					builder.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}
				SetField(FMD_BASE_LEVEL_CONNECTABLE_ENTITY, builder);
			}
		}

		/// <summary>
		/// Registered in the metadata as the modifying-user index and shown read-only, resolved to
		/// a user name.
		/// </summary>
		public Guid? ModifiedBy
		{
			get
			{
				Field.Builder field = GetField(FMD_MODIFIED_BY);
				Guid? result;
				if (field.HasValueGuid)
				{
					result = lanravan.Guid.Convert(field.ValueGuid);
				}
				else
				{
					result = null;
				}
				return result;
			}
			set
			{
				Field.Builder builder = new Field.Builder();
				if (value.HasValue)
				{
					builder.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}
				SetField(FMD_MODIFIED_BY, builder);
			}
		}

		public DateTime? ModifiedDate
		{
			get
			{
				Field.Builder field = GetField(FMD_MODIFIED_DATE);
				DateTime? result;
				// This field is stored as TIMESTAMP, so its presence is tested with
				// HasValueTimestamp.
				if (field.HasValueTimestamp)
				{
					result = lanravan.DateTime.Convert(field.ValueTimestamp);
				}
				else
				{
					result = null;
				}
				return result;
			}
			set
			{
				Field.Builder builder = new Field.Builder();
				if (value.HasValue)
				{
					builder.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
				}
				SetField(FMD_MODIFIED_DATE, builder);
			}
		}

		/// <summary>
		/// Referencing the static RecordMetadata guarantees static construction has completed
		/// before the record is set up.
		/// </summary>
		public ConnectionSetDefinitionRecord()
			: this(RecordMetadata)
		{
		}

		public ConnectionSetDefinitionRecord(RecordMetadata rmd)
			: base(rmd)
		{
			// After the fields are initialised, the instance id receives a new random GUID, so
			// each record, including the registered prototype, gets a distinct id.
			initFields();
			Field.Builder builder = Field.CreateBuilder();
			builder.ValueGuid = lanravan.Guid.Convert(Guid.NewGuid());
			SetField(FMD_INSTANCE_ID, builder);
		}

		/// <summary>
		/// Produces a fresh record of this type for the supplied metadata, with its own new
		/// instance id.
		/// </summary>
		internal override Record NewInstance(RecordMetadata rmd)
		{
			return new ConnectionSetDefinitionRecord(rmd);
		}

		protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
		{
			// Indexes continue from the builder's current field count and are taken in the order
			// written; from an empty builder, InstanceId is 0 and ModifiedDate is 5.
			int num = rmdBuilder.FieldMetadataList.Count;
			FMD_INSTANCE_ID = setupField(typeof(ConnectionSetDefinitionRecord).Name, num++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
			FMD_NAME = setupField(typeof(ConnectionSetDefinitionRecord).Name, num++, "FMD_NAME", "Name", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_NAME);
			FMD_TOP_LEVEL_CONNECTABLE_ENTITY = setupField(typeof(ConnectionSetDefinitionRecord).Name, num++, "FMD_TOP_LEVEL_CONNECTABLE_ENTITY", "Top Level Connectable Entity", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_TOP_LEVEL_CONNECTABLE_ENTITY);
			FMD_BASE_LEVEL_CONNECTABLE_ENTITY = setupField(typeof(ConnectionSetDefinitionRecord).Name, num++, "FMD_BASE_LEVEL_CONNECTABLE_ENTITY", "Base Level Connectable Entity", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_BASE_LEVEL_CONNECTABLE_ENTITY);
			FMD_MODIFIED_BY = setupField(typeof(ConnectionSetDefinitionRecord).Name, num++, "FMD_MODIFIED_BY", "Modified By", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);
			FMD_MODIFIED_DATE = setupField(typeof(ConnectionSetDefinitionRecord).Name, num++, "FMD_MODIFIED_DATE", "Modified Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
			rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);
			// These calls read the Index values produced above, so they must come after the fields
			// are set up.
			rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
			rmdBuilder.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
			rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);
		}

		protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
		{
			// Every field whose storage type is not RECORD gets a descriptor. All six qualify
			// here, and num moves forward only when a descriptor is added.
			int num = ruidBuilder.FieldUiDescriptorList.Count;
			FieldUIDescriptor.Builder builder = null;
			if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				builder = setupFieldUIDescriptor(typeof(ConnectionSetDefinitionRecord).Name, num++, FMD_INSTANCE_ID);
				// The instance id, the modifying user and the modification time are read-only; the
				// name and both entity references can be edited.
				builder.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(builder);
			}
			if (FMD_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				builder = setupFieldUIDescriptor(typeof(ConnectionSetDefinitionRecord).Name, num++, FMD_NAME);
				builder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(builder);
			}
			if (FMD_TOP_LEVEL_CONNECTABLE_ENTITY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				builder = setupFieldUIDescriptor(typeof(ConnectionSetDefinitionRecord).Name, num++, FMD_TOP_LEVEL_CONNECTABLE_ENTITY);
				builder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(builder);
			}
			if (FMD_BASE_LEVEL_CONNECTABLE_ENTITY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				builder = setupFieldUIDescriptor(typeof(ConnectionSetDefinitionRecord).Name, num++, FMD_BASE_LEVEL_CONNECTABLE_ENTITY);
				builder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(builder);
			}
			if (FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				builder = setupFieldUIDescriptor(typeof(ConnectionSetDefinitionRecord).Name, num++, FMD_MODIFIED_BY);
				builder.ReadOnly = true;
				// Only the modifying user is resolved through the GUID-to-name service, as a user
				// id.
				builder.UseGuidToNameService = true;
				builder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor(builder);
			}
			if (FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				builder = setupFieldUIDescriptor(typeof(ConnectionSetDefinitionRecord).Name, num++, FMD_MODIFIED_DATE);
				builder.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(builder);
			}
		}

		protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
		{
			rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.CONNECTION_SET_DEFINITION_LIST;
			// The instance id alone forms the primary key.
			rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
			// Rows are sorted by name, ascending, with no second sort column.
			ResultOrder.Builder builder = ResultOrder.CreateBuilder();
			builder.Column = FMD_NAME;
			builder.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(builder);
			// The table belongs to the "admin" and "links" groups.
			rti.AddGroupName("admin");
			rti.AddGroupName("links");
		}

		static ConnectionSetDefinitionRecord()
		{
			// Field metadata is built before the UI descriptor and the table info, because both
			// read the FMD_ fields set up here.
			RecordMetadataId = new Guid("{AC6D8F8D-F46B-420D-8A2F-05118F87F830}");
			RecordMetadata.Builder builder = RecordMetadata.CreateBuilder();
			builder.Id = lanravan.Guid.Convert(RecordMetadataId);
			builder.RecordTypeName = "Connection Set Definition Record";
			initializeRecordMetadata(builder);
			RecordUIDescriptor.Builder builder2 = RecordUIDescriptor.CreateBuilder();
			initializeDefaultRuid(builder2);
			builder.DefaultRuid = builder2.Build();
			RecordTableInfo.Builder builder3 = RecordTableInfo.CreateBuilder();
			initializeRecordTableInfo(builder3);
			builder.SetRecordTableInfo(builder3);
			// The metadata has to exist before the prototype is constructed against it and
			// registered.
			RecordMetadata = builder.Build();
			RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new ConnectionSetDefinitionRecord(RecordMetadata));
		}

		/// <summary>
		/// Empty, yet calling it triggers the static constructor, which is where registration
		/// happens.
		/// </summary>
		public static void RegisterWithRecordFactory()
		{
		}

		/// <summary>
		/// Writes one tab-indented line per property under a header; null values print as empty
		/// text.
		/// </summary>
		public override string DebugString()
		{
			return string.Concat("RMD: Connection Set Definition Record\n", "\tInstanceId = ", InstanceId, "\n", "\tName = ", Name, "\n", "\tTopLevelConnectableEntity = ", TopLevelConnectableEntity, "\n", "\tBaseLevelConnectableEntity = ", BaseLevelConnectableEntity, "\n", "\tModifiedBy = ", ModifiedBy, "\n", "\tModifiedDate = ", ModifiedDate, "\n", "\n");
		}
	}
}
