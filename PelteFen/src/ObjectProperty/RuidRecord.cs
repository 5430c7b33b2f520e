/*
 * Defines a record type that stores a named, serialized UI descriptor for a table, holding an
 * instance id, a table id, a name, a description and raw protobuf bytes. Typed properties map
 * nullable values onto generic field slots found through static FieldMetadata handles. The static
 * constructor first builds the field metadata, then the default UI descriptor and the table info,
 * which read those handles. It then registers the result with RecordFactory along with a
 * prototype. Table info puts these records in two groups and makes each name unique per table id.
 */
using System;
using System.Collections.Generic;
using lanravan;
using Google.ProtocolBuffers;
using Guid = System.Guid;
 
namespace PelteFen.ObjectProperty
{

    public class RuidRecord : Record
    {
		/// <summary>
		/// Fixed type id, used both as the metadata Id and as the RecordFactory key.
		/// </summary>
		public static readonly Guid RecordMetadataId = new Guid("{7af2dd06-6258-4afb-821f-6c6b30613b6d}");
		public static readonly RecordMetadata RecordMetadata ;
		
		/// <summary>
		/// Set only inside initializeRecordMetadata, and null before the static constructor
		/// finishes.
		/// </summary>
		public static FieldMetadata FMD_INSTANCE_ID;
		public static FieldMetadata FMD_TABLE_ID;
		public static FieldMetadata FMD_NAME;
		public static FieldMetadata FMD_DESCRIPTION;
		public static FieldMetadata FMD_BYTES;
		

		/// <summary> supported UX ui_hints are: TEAMUSER | USER | TEAM | USERCURRENTTEAM | SPATIAL </summary>
		public const string WIDGET_TYPE_TEAMUSER = "TEAMUSER";
		public const string WIDGET_TYPE_USER = "USER";
		public const string WIDGET_TYPE_TEAM = "TEAM";
		public const string WIDGET_TYPE_USERCURRENTTEAM = "USERCURRENTTEAM";
		public const string WIDGET_TYPE_SPATIAL = "SPATIAL";

		public const string SOURCE_TYPE_PARENT = "PARENT";
		public const string SOURCE_TYPE_TEMPLATE = "TEMPLATE";
		
		public const string RUID_NAMED_Detail = "Detail";
		public const string RUID_NAMED_Filter = "Filter";
		public const string RUID_NAMED_Tile = "Tile";
		public const string RUID_NAMED_List = "List";
		public const string RUID_NAMED_Print = "Print";
		
		/// <summary>
		/// The empty body is enough: calling it forces the static constructor, and with it the
		/// registration, to run.
		/// </summary>
		public static void RegisterWithRecordFactory(){
		}
		
		/// <summary>
		/// A null set stores a field with no Guid, which reads back as null.
		/// </summary>
		public Guid? InstanceId {
			get { 
				var fld = GetField(FMD_INSTANCE_ID);
				return fld.HasValueGuid ? lanravan.Guid.Convert(fld.ValueGuid) as Guid?: null; 
			}
			set { 
				var fldBuilder = Field.CreateBuilder();
				if(value != null) fldBuilder.SetValueGuid(lanravan.Guid.Convert((Guid) value));
				SetField(FMD_INSTANCE_ID, fldBuilder); 
			}
		}
		public Guid? TableId {
			get { 
				var fld = GetField(FMD_TABLE_ID);
				return fld.HasValueGuid ? lanravan.Guid.Convert(fld.ValueGuid) as Guid?: null; 
			}
			set { 
				var fldBuilder = Field.CreateBuilder();
				if(value != null) fldBuilder.SetValueGuid(lanravan.Guid.Convert((Guid) value));
				SetField(FMD_TABLE_ID, fldBuilder); 
			}
		}
		public string Name {
			get { 
				var fld = GetField(FMD_NAME);
				return fld.HasValueString ? fld.ValueString: null; 
			}
			set { 
				var fldBuilder = Field.CreateBuilder();
				if(value != null) fldBuilder.SetValueString(value);
				SetField(FMD_NAME, fldBuilder); 
			}
		}
		public string Description {
			get { 
				var fld = GetField(FMD_DESCRIPTION);
				return fld.HasValueString ? fld.ValueString: null; 
			}
			set { 
				var fldBuilder = Field.CreateBuilder();
				if(value != null) fldBuilder.SetValueString(value);
				SetField(FMD_DESCRIPTION, fldBuilder); 
			}
		}
		/// <summary>
		/// Both directions copy: the setter copies into a ByteString and the getter returns a new
		/// array. Changing an array after a set or get does not alter the stored bytes.
		/// </summary>
		public byte[] ProtobufBytes {
			get { 
				var fld = GetField(FMD_BYTES);
				return fld.HasValueBytes ? fld.ValueBytes.ToByteArray(): null; 
			}
			set { 
				var fldBuilder = Field.CreateBuilder();
				if(value != null) fldBuilder.SetValueBytes(ByteString.CopyFrom(value));
				SetField(FMD_BYTES, fldBuilder); 
			}
		}
		
		
		/// <summary>
		/// Uses the shared metadata built by the static constructor.
		/// </summary>
		public RuidRecord() : this(RecordMetadata) {}
		public RuidRecord(RecordMetadata rmd) : base(rmd) {
			initFields();

			// Each constructed record gets a new random InstanceId, including those made through
			// NewInstance.
			var fldBuilder = Field.CreateBuilder();
			fldBuilder.ValueGuid = lanravan.Guid.Convert(Guid.NewGuid());
			SetField(FMD_INSTANCE_ID, fldBuilder);
		}

		internal override Record NewInstance(RecordMetadata rmd){ return new RuidRecord(rmd); }

		
		protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder) {
			// Starting from a fresh builder, the slots get indexes 0 through 4 in declaration
			// order.
			var i = rmdBuilder.FieldMetadataList.Count; 
			FMD_INSTANCE_ID = setupField(typeof(RuidRecord).Name, i++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID );
			rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
			FMD_TABLE_ID = setupField(typeof(RuidRecord).Name, i++, "FMD_TABLE_ID", "Table Id", FieldMetadata.Types.FieldValueStorageType.GUID );
			rmdBuilder.AddFieldMetadata(FMD_TABLE_ID);
			// FMD_NAME is the only field given an extra argument, 64.
			FMD_NAME = setupField(typeof(RuidRecord).Name, i++, "FMD_NAME", "Name", FieldMetadata.Types.FieldValueStorageType.STRING, 64 );
			rmdBuilder.AddFieldMetadata(FMD_NAME);
			FMD_DESCRIPTION = setupField(typeof(RuidRecord).Name, i++, "FMD_DESCRIPTION", "Description", FieldMetadata.Types.FieldValueStorageType.STRING );
			rmdBuilder.AddFieldMetadata(FMD_DESCRIPTION);
			FMD_BYTES = setupField(typeof(RuidRecord).Name, i++, "FMD_BYTES", "Ruid Protobuf Bytes", FieldMetadata.Types.FieldValueStorageType.BYTES );
			rmdBuilder.AddFieldMetadata(FMD_BYTES);

			// Identifies the instance id slot, by index, as the record's identity.
			rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
		
		}

		protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder) {
			var i = ruidBuilder.FieldUiDescriptorList.Count; 
		
			FieldUIDescriptor.Builder fuid = null;
			
			// Fields stored as BYTES are excluded. Only FMD_BYTES is, so the default UI gets four
			// descriptors indexed 0 to 3, and the protobuf bytes have no UI entry.
			if(FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES){
				fuid = setupFieldUIDescriptor(typeof(RuidRecord).Name, i++, FMD_INSTANCE_ID);
				fuid.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}
			
			if(FMD_TABLE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES){
				fuid = setupFieldUIDescriptor(typeof(RuidRecord).Name, i++, FMD_TABLE_ID);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}
			
			if(FMD_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES){
				fuid = setupFieldUIDescriptor(typeof(RuidRecord).Name, i++, FMD_NAME);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}
			
			if(FMD_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES){
				fuid = setupFieldUIDescriptor(typeof(RuidRecord).Name, i++, FMD_DESCRIPTION);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}
			
			if(FMD_BYTES.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.BYTES){
				fuid = setupFieldUIDescriptor(typeof(RuidRecord).Name, i++, FMD_BYTES);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

		}
		
		protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti) {
			// Tags the table with the RUID_LIST hint.
			rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.RUID_LIST;
		
			// Rows are keyed by the automatically generated InstanceId.
			rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
		
			// Default results sort by table id, then by name within each table.
			var sord1 = ResultOrder.CreateBuilder();
			sord1.Column = FMD_TABLE_ID;
			sord1.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(sord1);
		
			var sord2 = ResultOrder.CreateBuilder();
			sord2.Column = FMD_NAME;
			sord2.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(sord2);
	
			// The record table is listed under both group names, "admin" and "other".
			rti.AddGroupName("admin");
			rti.AddGroupName("other");

			// Unique index over table id and name: a table can hold each name at most once, while
			// different tables may reuse a name.
			var timax = TableIndex.CreateBuilder();
			timax.IndexName = "TBL_NM";
			timax.AddColumnId(FMD_TABLE_ID.Index);
			timax.AddColumnId(FMD_NAME.Index);
			timax.IsUnique = true;
			rti.AddTableIndex(timax);
		
		}
		
		/// <summary>
		/// initializeRecordMetadata must run first, because the UI descriptor and table info steps
		/// read the FMD_ handles it assigns.
		/// </summary>
		static RuidRecord() {
			var rmdBuilder = RecordMetadata.CreateBuilder();
			rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
			rmdBuilder.RecordTypeName = "Ruid Record";
			initializeRecordMetadata(rmdBuilder); 

			var ruidBuilder = RecordUIDescriptor.CreateBuilder();
			initializeDefaultRuid(ruidBuilder); 
			rmdBuilder.DefaultRuid = ruidBuilder.Build();

			var rti = RecordTableInfo.CreateBuilder();
			initializeRecordTableInfo(rti); 
			rmdBuilder.SetRecordTableInfo(rti);

			RecordMetadata = rmdBuilder.Build();
			// The prototype is created only after RecordMetadata holds the finished metadata.
			RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new RuidRecord(RecordMetadata));
		}
		
		/// <summary>
		/// Absent string and Guid values print as empty text after the equals sign.
		/// </summary>
		public override string DebugString() {
			return 
				"RMD: Ruid Record\n" +
				"\tInstanceId = " + InstanceId.ToString() + "\n" +
				"\tTableId = " + TableId.ToString() + "\n" +
				"\tName = " + Name + "\n" +
				"\tDescription = " + Description + "\n" +
				"\tProtobufBytes = " + ProtobufBytes + "\n" +
 
				"\n";
		}
	}
}
