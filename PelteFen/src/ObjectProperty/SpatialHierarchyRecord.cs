/*
 * Defines a record type deriving directly from Record, with a name, a description, a byte payload,
 * an instance GUID, and modified-by and modified-date audit fields. The static constructor builds
 * one shared RecordMetadata. It registers the six fields and marks which indexes hold the instance
 * id, the modifier and the modification time. It then builds a UI descriptor that leaves out the
 * byte field, sets table info keyed by instance id and sorted by name, and registers a prototype
 * with RecordFactory. Every constructed instance receives a fresh random InstanceId.
 */
using System;
using lanravan;
using Guid = System.Guid;
using DateTime = System.DateTime;
using Google.ProtocolBuffers;

namespace PelteFen.ObjectProperty
{
	public class SpatialHierarchyRecord : Record
	{
		//--- RMD ID
		public static readonly Guid RecordMetadataId = new Guid("{cca23a32-e6be-46d5-a27f-8d9614a94c52}");

		//--- Const for FMD_NAME
		public const String SPATIAL_HIERARCHY_NAME_Default = "Default";

		/// <summary>
		/// The body is empty, but calling it runs the static constructor first if it has not
		/// already run.
		/// </summary>
		public static void RegisterWithRecordFactory()
		{
		}

		//--- RMD ACCESSOR
		public static readonly RecordMetadata RecordMetadata;

		//--- FMD Accessors

		public static FieldMetadata FMD_NAME;

		public String Name
		{
			get
			{
				// A field with no string set is reported as null.
				lanravan.Field.Builder valueField = GetField(FMD_NAME);
				return valueField.HasValueString ? valueField.ValueString : null;
			}
			set 
			{
				lanravan.Field.Builder builder = new lanravan.Field.Builder();
				// Null is written as a field with no string set.
				if (value != null)
				{
					builder.SetValueString(value);
				}				
				SetField(FMD_NAME, builder);
			}
		}
		public static FieldMetadata FMD_DESCRIPTION;

		public String Description
		{
			get
			{
				lanravan.Field.Builder valueField = GetField(FMD_DESCRIPTION);
				return valueField.HasValueString ? valueField.ValueString : null;
			}
			set 
			{
				lanravan.Field.Builder builder = new lanravan.Field.Builder();
				if (value != null)
				{
					builder.SetValueString(value);
				}				
				SetField(FMD_DESCRIPTION, builder);
			}
		}
		public static FieldMetadata FMD_PROTOBUF_BYTES;

		/// <summary>
		/// Wraps the array with ByteString.CopyFrom on write and returns ToByteArray on read; null
		/// on either side means the field has no bytes.
		/// </summary>
		public byte[] ProtobufBytes
		{
			get
			{
				lanravan.Field.Builder valueField = GetField(FMD_PROTOBUF_BYTES);
				return valueField.HasValueBytes ? valueField.ValueBytes.ToByteArray() : null;
			}
			set 
			{
				lanravan.Field.Builder builder = new lanravan.Field.Builder();
				if (value != null)
				{
					builder.SetValueBytes(Google.ProtocolBuffers.ByteString.CopyFrom(value));
				}				
				SetField(FMD_PROTOBUF_BYTES, builder);
			}
		}
		public static FieldMetadata FMD_INSTANCE_ID;

		/// <summary>
		/// Normally non-null because the constructor assigns one, but the setter still accepts null
		/// and then writes a field with no GUID.
		/// </summary>
		public Guid? InstanceId
		{
			get
			{
				lanravan.Field.Builder valueField = GetField(FMD_INSTANCE_ID);
				return valueField.HasValueGuid ? lanravan.Guid.Convert(valueField.ValueGuid) : (Guid?) null;
			}
			set 
			{
				lanravan.Field.Builder builder = new lanravan.Field.Builder();
				if (value != null)
				{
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

		/// <summary>
		/// Converts between System.DateTime and the stored timestamp through
		/// lanravan.DateTime.Convert in both directions.
		/// </summary>
		public DateTime? ModifiedDate
		{
			get
			{
				lanravan.Field.Builder valueField = GetField(FMD_MODIFIED_DATE);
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
	

		public SpatialHierarchyRecord() : this(RecordMetadata)
		{
		}

		public SpatialHierarchyRecord(RecordMetadata rmd) : base(rmd)
		{
			initFields();
			//--- Force instance id to be non-null
			lanravan.Field.Builder recordProtoId = lanravan.Field.CreateBuilder();
			// Written after initFields. Each instance, including the prototype the static
			// constructor registers and any made through NewInstance, gets its own Guid.NewGuid
			// value.
			recordProtoId.ValueGuid = lanravan.Guid.Convert(Guid.NewGuid());
			SetField(FMD_INSTANCE_ID, recordProtoId);

		}

		internal override Record NewInstance(RecordMetadata rmd)
		{
			return new SpatialHierarchyRecord(rmd);
		}

		protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
		{
			// No base call adds fields first here, so the counter starts from whatever the builder
			// already holds.
			int fieldCount = rmdBuilder.FieldMetadataList.Count;
			FMD_NAME = Record.setupField(typeof(SpatialHierarchyRecord).Name, fieldCount++, "FMD_NAME", "Name", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_NAME);
			FMD_DESCRIPTION = Record.setupField(typeof(SpatialHierarchyRecord).Name, fieldCount++, "FMD_DESCRIPTION", "Description", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_DESCRIPTION);
			FMD_PROTOBUF_BYTES = Record.setupField(typeof(SpatialHierarchyRecord).Name, fieldCount++, "FMD_PROTOBUF_BYTES", "Protobuf Bytes", lanravan.FieldMetadata.Types.FieldValueStorageType.BYTES);
			rmdBuilder.AddFieldMetadata(FMD_PROTOBUF_BYTES);
			FMD_INSTANCE_ID = Record.setupField(typeof(SpatialHierarchyRecord).Name, fieldCount++, "FMD_INSTANCE_ID", "Instance Id", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
			// Records which index holds the instance id; the modifier and timestamp indexes are
			// recorded the same way below. Each call must follow its field's setup, because it
			// reads that field's Index.
			rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
			FMD_MODIFIED_BY = Record.setupField(typeof(SpatialHierarchyRecord).Name, fieldCount++, "FMD_MODIFIED_BY", "Modified By", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);
			rmdBuilder.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
			FMD_MODIFIED_DATE = Record.setupField(typeof(SpatialHierarchyRecord).Name, fieldCount++, "FMD_MODIFIED_DATE", "Modified Date", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
			rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);
			rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);
		}

		protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
		{
			int includedFieldCount = ruidBuilder.FieldUiDescriptorList.Count;
			lanravan.FieldUIDescriptor.Builder fuidBuilder = null;
			// BYTES fields are skipped without advancing the counter, so FMD_PROTOBUF_BYTES gets
			// no descriptor. Starting from 0, Name gets 0, Description 1, InstanceId 2, ModifiedBy
			// 3 and ModifiedDate 4.
			if (FMD_NAME.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.BYTES)
			{
				fuidBuilder = Record.setupFieldUIDescriptor(typeof(SpatialHierarchyRecord).Name, includedFieldCount++, FMD_NAME);
				fuidBuilder.ReadOnly = false; 
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_DESCRIPTION.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.BYTES)
			{
				fuidBuilder = Record.setupFieldUIDescriptor(typeof(SpatialHierarchyRecord).Name, includedFieldCount++, FMD_DESCRIPTION);
				fuidBuilder.ReadOnly = false; 
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_PROTOBUF_BYTES.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.BYTES)
			{
				fuidBuilder = Record.setupFieldUIDescriptor(typeof(SpatialHierarchyRecord).Name, includedFieldCount++, FMD_PROTOBUF_BYTES);
				fuidBuilder.ReadOnly = false; 
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_INSTANCE_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.BYTES)
			{
				fuidBuilder = Record.setupFieldUIDescriptor(typeof(SpatialHierarchyRecord).Name, includedFieldCount++, FMD_INSTANCE_ID);
				// Instance id and both audit fields are read-only; only name and description are
				// editable.
				fuidBuilder.ReadOnly = true; 
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_MODIFIED_BY.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.BYTES)
			{
				fuidBuilder = Record.setupFieldUIDescriptor(typeof(SpatialHierarchyRecord).Name, includedFieldCount++, FMD_MODIFIED_BY);
				// Marks the GUID as a user id and turns on UseGuidToNameService for it.
				fuidBuilder.UseGuidToNameService = true;
				fuidBuilder.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				fuidBuilder.ReadOnly = true; 
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
			if (FMD_MODIFIED_DATE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.BYTES)
			{
				fuidBuilder = Record.setupFieldUIDescriptor(typeof(SpatialHierarchyRecord).Name, includedFieldCount++, FMD_MODIFIED_DATE);
				fuidBuilder.ReadOnly = true; 
				ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
			}
		}
		
		protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
		{
			rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.SPATIAL_HIERARCHY_LIST;
			// Reads FMD_INSTANCE_ID and FMD_NAME, so it must run after initializeRecordMetadata.
			// The primary key is the instance id, and the default order is by name, ascending.
			rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
			ResultOrder.Builder roBuilder = ResultOrder.CreateBuilder();
			roBuilder.Column = FMD_NAME;
			roBuilder.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(roBuilder);
			//--- No gids specified in account.  Add a default
			rti.AddGroupName("admin");
			rti.AddGroupName("config");
		}

		override public String DebugString() 
		{
			return 	"RMD: Spatial Hierarchy\n" +
				"\tName = " + Name + "\n" + 
				"\tDescription = " + Description + "\n" + 
				"\tProtobufBytes = " + ProtobufBytes + "\n" + 
				"\tInstanceId = " + InstanceId.ToString() + "\n" + 
				"\tModifiedBy = " + ModifiedBy.ToString() + "\n" + 
				"\tModifiedDate = " + ModifiedDate.ToString() + "\n" + 
				"\n";
		}

		/// <summary>
		/// Same build order as the field list: field metadata first, since the UI descriptor and
		/// table info read the FMD_* fields, and RecordMetadata is assigned before the prototype
		/// uses it.
		/// </summary>
		static SpatialHierarchyRecord()
		{
			RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
			rmdBuilder.Id= lanravan.Guid.Convert(RecordMetadataId);
			rmdBuilder.RecordTypeName = "Spatial Hierarchy";
			initializeRecordMetadata(rmdBuilder);
			RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
			initializeDefaultRuid(ruidBuilder);
			rmdBuilder.DefaultRuid = ruidBuilder.Build();
			RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
			initializeRecordTableInfo(rti);
			rmdBuilder.SetRecordTableInfo(rti);			
			RecordMetadata = rmdBuilder.Build();
			// The registered prototype also gets its own random InstanceId from the constructor.
			RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new SpatialHierarchyRecord(RecordMetadata));
		}
	}
}	
