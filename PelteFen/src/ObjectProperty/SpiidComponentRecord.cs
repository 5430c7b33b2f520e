/*
 * Defines a record type for component entries, stored as protocol-buffer fields in the base
 * Record. Each entry holds an object type, an object variant, a component type, a component value,
 * and fields for the instance id, the modifying user and the modification time. The static
 * constructor runs once: it builds the field metadata, then the default UI descriptor, then the
 * table info, freezes them into RecordMetadata and registers that with RecordFactory together with
 * a prototype instance. Every typed property reads and writes through GetField and SetField, keyed
 * by the FMD_ statics the static constructor assigns. Each new instance starts with a fresh random
 * instance id.
 */
using System;
using lanravan;
using Guid = System.Guid;
using DateTime = System.DateTime;
using Google.ProtocolBuffers;

namespace PelteFen.ObjectProperty
{
	public class SpiidComponentRecord : Record
	{
		//--- RMD ID
		public static readonly Guid RecordMetadataId = new Guid("{946a8aa7-e21c-4cf0-b78b-9e9f4e3674ae}");

		//--- Const for FMD_OBJECT_TYPE
		public const String OBJECT_TYPE_Issue = "Issue";

		//--- Const for FMD_OBJECT_TYPE
		public const String OBJECT_TYPE_Issue_Update_Event = "Issue Update Event";

		//--- Const for FMD_OBJECT_TYPE
		public const String OBJECT_TYPE_Inspection = "Inspection";

		//--- Const for FMD_OBJECT_TYPE
		public const String OBJECT_TYPE_Inspection_Update_Event = "Inspection Update Event";

		//--- Const for FMD_OBJECT_TYPE
		public const String OBJECT_TYPE_Checklist = "Checklist";

		//--- Const for FMD_COMPONENT_TYPE
		public const String COMPONENT_TYPE_Prefix = "Prefix";

		//--- Const for FMD_COMPONENT_TYPE
		public const String COMPONENT_TYPE_Midfix = "Midfix";

		//--- Const for FMD_COMPONENT_TYPE
		public const String COMPONENT_TYPE_Suffix = "Suffix";

		//--- Const for FMD_COMPONENT_VALUE
		public const String TBD = "TBD";

		/// <summary>
		/// The body is empty; in C# the first access to a static member runs the static
		/// constructor, so calling this is enough to build RecordMetadata and register the type
		/// with RecordFactory.
		/// </summary>
		public static void RegisterWithRecordFactory()
		{
		}

		//--- RMD ACCESSOR
		public static readonly RecordMetadata RecordMetadata;

		//--- FMD Accessors

		public static FieldMetadata FMD_OBJECT_TYPE;

		/// <summary>
		/// The string setters accept any text; none checks against the OBJECT_TYPE_,
		/// COMPONENT_TYPE_ or TBD constants above, so keeping to those values is up to callers.
		/// </summary>
		public String ObjectType
		{
			get
			{
				lanravan.Field.Builder valueField = GetField(FMD_OBJECT_TYPE);
				// Yields null, not an empty string, when the stored field carries no string value.
				return valueField.HasValueString ? valueField.ValueString : null;
			}
			set 
			{
				lanravan.Field.Builder builder = new lanravan.Field.Builder();
				// A null value does not skip the write: SetField still receives a builder with no
				// value set.
				if (value != null)
				{
					builder.SetValueString(value);
				}				
				SetField(FMD_OBJECT_TYPE, builder);
			}
		}
		public static FieldMetadata FMD_OBJECT_VARIANT;

		public String ObjectVariant
		{
			get
			{
				lanravan.Field.Builder valueField = GetField(FMD_OBJECT_VARIANT);
				return valueField.HasValueString ? valueField.ValueString : null;
			}
			set 
			{
				lanravan.Field.Builder builder = new lanravan.Field.Builder();
				if (value != null)
				{
					builder.SetValueString(value);
				}				
				SetField(FMD_OBJECT_VARIANT, builder);
			}
		}
		//--- Possible values:
		//---		Prefix, Midfix, Suffix
		public static FieldMetadata FMD_COMPONENT_TYPE;

		public String ComponentType
		{
			get
			{
				lanravan.Field.Builder valueField = GetField(FMD_COMPONENT_TYPE);
				return valueField.HasValueString ? valueField.ValueString : null;
			}
			set 
			{
				lanravan.Field.Builder builder = new lanravan.Field.Builder();
				if (value != null)
				{
					builder.SetValueString(value);
				}				
				SetField(FMD_COMPONENT_TYPE, builder);
			}
		}
		//--- Possible values:
		//---		TBD
		public static FieldMetadata FMD_COMPONENT_VALUE;

		public String ComponentValue
		{
			get
			{
				lanravan.Field.Builder valueField = GetField(FMD_COMPONENT_VALUE);
				return valueField.HasValueString ? valueField.ValueString : null;
			}
			set 
			{
				lanravan.Field.Builder builder = new lanravan.Field.Builder();
				if (value != null)
				{
					builder.SetValueString(value);
				}				
				SetField(FMD_COMPONENT_VALUE, builder);
			}
		}
		public static FieldMetadata FMD_INSTANCE_ID;

		public Guid? InstanceId
		{
			get
			{
				lanravan.Field.Builder valueField = GetField(FMD_INSTANCE_ID);
				// Converts the lanravan Guid form to System.Guid; the cast to Guid? gives both
				// branches of the conditional a common type so it can yield null.
				return valueField.HasValueGuid ? lanravan.Guid.Convert(valueField.ValueGuid) : (Guid?) null;
			}
			set 
			{
				lanravan.Field.Builder builder = new lanravan.Field.Builder();
				if (value != null)
				{
					// value.Value is read only after the null check, and the Guid is converted
					// back to the lanravan form before storing.
					builder.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}				
				SetField(FMD_INSTANCE_ID, builder);
			}
		}
		public static FieldMetadata FMD_MODIFIED_BY;

		public Guid? ModifiedBy
		{
			get
			{
				lanravan.Field.Builder valueField = GetField(FMD_MODIFIED_BY);
				return valueField.HasValueGuid ? lanravan.Guid.Convert(valueField.ValueGuid) : (Guid?) null;
			}
			set 
			{
				lanravan.Field.Builder builder = new lanravan.Field.Builder();
				if (value != null)
				{
					builder.SetValueGuid(lanravan.Guid.Convert(value.Value));
				}				
				SetField(FMD_MODIFIED_BY, builder);
			}
		}
		public static FieldMetadata FMD_MODIFIED_DATE;

		public DateTime? ModifiedDate
		{
			get
			{
				lanravan.Field.Builder valueField = GetField(FMD_MODIFIED_DATE);
				// Timestamps go through lanravan.DateTime.Convert in both directions; a field with
				// no timestamp reads as null.
				return valueField.HasValueTimestamp ? lanravan.DateTime.Convert(valueField.ValueTimestamp) : (DateTime?) null;
			}
			set 
			{
				lanravan.Field.Builder builder = new lanravan.Field.Builder();
				if (value != null)
				{
					builder.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
				}				
				SetField(FMD_MODIFIED_DATE, builder);
			}
		}
	

		/// <summary>
		/// Uses the static RecordMetadata, which the static constructor has built before any
		/// instance can be created.
		/// </summary>
		public SpiidComponentRecord() : this(RecordMetadata)
		{
		}

		/// <summary>
		/// initFields runs first and the instance id is written after it, so the random id set here
		/// is what the field holds when construction ends. Every instance, including the prototype
		/// made in the static constructor and those from NewInstance, gets its own id.
		/// </summary>
		public SpiidComponentRecord(RecordMetadata rmd) : base(rmd)
		{
			initFields();
			//--- Force instance id to be non-null
			lanravan.Field.Builder recordProtoId = lanravan.Field.CreateBuilder();
			recordProtoId.ValueGuid = lanravan.Guid.Convert(Guid.NewGuid());
			SetField(FMD_INSTANCE_ID, recordProtoId);

		}

		/// <summary>
		/// Builds another record of this type for the given metadata through the constructor, so
		/// the new record also gets a fresh instance id.
		/// </summary>
		internal override Record NewInstance(RecordMetadata rmd)
		{
			return new SpiidComponentRecord(rmd);
		}

		/// <summary>
		/// Numbers fields from the builder's current field count upward, so the order of these
		/// calls fixes each field's position. With an empty builder the counter passed to
		/// setupField is 0 for FMD_OBJECT_TYPE and 6 for FMD_MODIFIED_DATE. The instance-id,
		/// modified-by and modified-timestamp indexes are each set right after that field is
		/// created, reading its Index back.
		/// </summary>
		protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
		{
			int fieldCount = rmdBuilder.FieldMetadataList.Count;
			FMD_OBJECT_TYPE = Record.setupField(typeof(SpiidComponentRecord).Name, fieldCount++, "FMD_OBJECT_TYPE", "Object Type", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_OBJECT_TYPE);
			FMD_OBJECT_VARIANT = Record.setupField(typeof(SpiidComponentRecord).Name, fieldCount++, "FMD_OBJECT_VARIANT", "Object Variant", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_OBJECT_VARIANT);
			FMD_COMPONENT_TYPE = Record.setupField(typeof(SpiidComponentRecord).Name, fieldCount++, "FMD_COMPONENT_TYPE", "Component Type", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_COMPONENT_TYPE);
			FMD_COMPONENT_VALUE = Record.setupField(typeof(SpiidComponentRecord).Name, fieldCount++, "FMD_COMPONENT_VALUE", "Component Value", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_COMPONENT_VALUE);
			FMD_INSTANCE_ID = Record.setupField(typeof(SpiidComponentRecord).Name, fieldCount++, "FMD_INSTANCE_ID", "Instance Id", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
			rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
			FMD_MODIFIED_BY = Record.setupField(typeof(SpiidComponentRecord).Name, fieldCount++, "FMD_MODIFIED_BY", "Modified By", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);
			rmdBuilder.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
			FMD_MODIFIED_DATE = Record.setupField(typeof(SpiidComponentRecord).Name, fieldCount++, "FMD_MODIFIED_DATE", "Modified Date", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
			rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);
			rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);
		}

		/// <summary>
		/// Reads the FMD_ statics, so it must run after initializeRecordMetadata. A descriptor is
		/// added only for fields whose storage type is not RECORD; all seven fields here are
		/// STRING, GUID or TIMESTAMP, so all seven are added, numbered from the builder's existing
		/// descriptor count.
		/// </summary>
		protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
		{
			int includedFieldCount = ruidBuilder.FieldUiDescriptorList.Count;
			lanravan.FieldUIDescriptor.Builder fuidBuilder = null;
			if (FMD_OBJECT_TYPE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fuidBuilder = Record.setupFieldUIDescriptor(typeof(SpiidComponentRecord).Name, includedFieldCount++, FMD_OBJECT_TYPE);
				// The four descriptive fields are editable; the instance-id, modified-by and
				// modified-date descriptors below are read-only.
				fuidBuilder.ReadOnly = false; 
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_OBJECT_VARIANT.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fuidBuilder = Record.setupFieldUIDescriptor(typeof(SpiidComponentRecord).Name, includedFieldCount++, FMD_OBJECT_VARIANT);
				fuidBuilder.ReadOnly = false; 
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_COMPONENT_TYPE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fuidBuilder = Record.setupFieldUIDescriptor(typeof(SpiidComponentRecord).Name, includedFieldCount++, FMD_COMPONENT_TYPE);
				fuidBuilder.ReadOnly = false; 
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_COMPONENT_VALUE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fuidBuilder = Record.setupFieldUIDescriptor(typeof(SpiidComponentRecord).Name, includedFieldCount++, FMD_COMPONENT_VALUE);
				fuidBuilder.ReadOnly = false; 
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_INSTANCE_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fuidBuilder = Record.setupFieldUIDescriptor(typeof(SpiidComponentRecord).Name, includedFieldCount++, FMD_INSTANCE_ID);
				fuidBuilder.ReadOnly = true; 
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_MODIFIED_BY.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fuidBuilder = Record.setupFieldUIDescriptor(typeof(SpiidComponentRecord).Name, includedFieldCount++, FMD_MODIFIED_BY);
				// Marks the modifier Guid with the user-id subtype and flags it for the
				// guid-to-name service.
				fuidBuilder.UseGuidToNameService = true;
				fuidBuilder.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				fuidBuilder.ReadOnly = true; 
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_MODIFIED_DATE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fuidBuilder = Record.setupFieldUIDescriptor(typeof(SpiidComponentRecord).Name, includedFieldCount++, FMD_MODIFIED_DATE);
				fuidBuilder.ReadOnly = true; 
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
		}
		
		/// <summary>
		/// Uses the instance id as the primary key. Default ordering is component type, then
		/// component value, both ascending: a Prefix row with value B sorts after every Midfix row
		/// and after a Prefix row with value A. Also adds the admin and config group names.
		/// </summary>
		protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
		{
			rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.SPIID_COMPONENT_LIST;
			rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
			ResultOrder.Builder roBuilder = ResultOrder.CreateBuilder();
			roBuilder.Column = FMD_COMPONENT_TYPE;
			roBuilder.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(roBuilder);

			roBuilder = ResultOrder.CreateBuilder();
			roBuilder.Column = FMD_COMPONENT_VALUE;
			roBuilder.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(roBuilder);
			//--- No gids specified in account.  Add a default
			rti.AddGroupName("admin");
			rti.AddGroupName("config");
		}

		/// <summary>
		/// A null property shows as nothing after the equals sign: concatenation treats a null
		/// string as empty, and ToString on a Nullable with no value returns empty text.
		/// </summary>
		override public String DebugString() 
		{
			return 	"RMD: Spiid Component\n" +
				"\tObjectType = " + ObjectType + "\n" + 
				"\tObjectVariant = " + ObjectVariant + "\n" + 
				"\tComponentType = " + ComponentType + "\n" + 
				"\tComponentValue = " + ComponentValue + "\n" + 
				"\tInstanceId = " + InstanceId.ToString() + "\n" + 
				"\tModifiedBy = " + ModifiedBy.ToString() + "\n" + 
				"\tModifiedDate = " + ModifiedDate.ToString() + "\n" + 
				"\n";
		}

		/// <summary>
		/// Order matters. initializeRecordMetadata assigns the FMD_ statics that
		/// initializeDefaultRuid, initializeRecordTableInfo and the instance constructor all read.
		/// RecordMetadata must be built before the prototype handed to RegisterStatic is
		/// constructed with it.
		/// </summary>
		static SpiidComponentRecord()
		{
			RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
			rmdBuilder.Id= lanravan.Guid.Convert(RecordMetadataId);
			rmdBuilder.RecordTypeName = "Spiid Component";
			initializeRecordMetadata(rmdBuilder);
			RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
			initializeDefaultRuid(ruidBuilder);
			rmdBuilder.DefaultRuid = ruidBuilder.Build();
			RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
			initializeRecordTableInfo(rti);
			rmdBuilder.SetRecordTableInfo(rti);			
			RecordMetadata = rmdBuilder.Build();
			RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new SpiidComponentRecord(RecordMetadata));
		}
	}
}	
