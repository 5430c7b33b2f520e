/*
 * Defines a record type with an instance id, a connection definition id, a connectable entity id,
 * two integer hints, and audit fields for who modified it and when. Every value is stored through
 * the base Record field API. The static constructor builds the type's RecordMetadata in a fixed
 * order: field metadata first, which assigns the static FMD_ fields, then the default UI
 * descriptor and table info, which both read those fields. It then registers the built metadata
 * and a prototype instance with RecordFactory. The typed properties wrap GetField and SetField: an
 * unset field reads as null, and assigning null stores an empty field.
 */
using System;
using lanravan;

namespace PelteFen.ObjectProperty{

#region ContextPathRecord
public class ContextPathRecord : Record {
		// static fields
		public static readonly System.Guid RecordMetadataId = new System.Guid("{95b05484-96c8-487f-9f38-1040959a757e}");
		/// <summary>
		/// Built once in the static constructor and shared by every instance created through the
		/// parameterless constructor; it is also the metadata registered with RecordFactory.
		/// </summary>
		public static readonly RecordMetadata RecordMetadata;

		/// <summary>
		/// Field descriptors assigned by initializeRecordMetadata during static construction; they
		/// are null until then, and each property uses one of them as its key into the record's
		/// fields.
		/// </summary>
		public static lanravan.FieldMetadata FMD_INSTANCE_ID;
		public static lanravan.FieldMetadata FMD_CONNECTION_DEFINITION_ID;
		public static lanravan.FieldMetadata FMD_CONNECTABLE_ENTITY_ID;
		public static lanravan.FieldMetadata FMD_LFT;
		public static lanravan.FieldMetadata FMD_RHT;
		public static lanravan.FieldMetadata FMD_MODIFIED_BY;
		public static lanravan.FieldMetadata FMD_MODIFIED_DATE;

		

	/// <summary>
	/// The body is empty, but because the class has an explicit static constructor, calling any
	/// static member such as this one runs that constructor first, which builds the metadata and
	/// registers the type.
	/// </summary>
	public static void RegisterWithRecordFactory() {
	}

	//
	// Public Fields
	//

	public System.Nullable<System.Guid> InstanceId {
	  // Returns null when the stored field carries no Guid; otherwise converts the stored value
	  // back to System.Guid. The other properties follow the same pattern with their own value
	  // slot.
	  get {
		Field.Builder fb = GetField(FMD_INSTANCE_ID);
		if (fb.HasValueGuid) return lanravan.Guid.Convert(fb.ValueGuid);
		return null;
	  }
	  // A new, empty builder replaces the field, so assigning null clears any previous value
	  // instead of leaving it in place.
	  set {
		Field.Builder fb = new Field.Builder();
		if (value.HasValue) fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
		SetField(FMD_INSTANCE_ID, fb);
	  }
	}
	public System.Nullable<System.Guid> ConnectionDefinitionId {
	  get {
		Field.Builder fb = GetField(FMD_CONNECTION_DEFINITION_ID);
		if (fb.HasValueGuid) return lanravan.Guid.Convert(fb.ValueGuid);
		return null;
	  }
	  set {
		Field.Builder fb = new Field.Builder();
		if (value.HasValue) fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
		SetField(FMD_CONNECTION_DEFINITION_ID, fb);
	  }
	}
	public System.Nullable<System.Guid> ConnectableEntityId {
	  get {
		Field.Builder fb = GetField(FMD_CONNECTABLE_ENTITY_ID);
		if (fb.HasValueGuid) return lanravan.Guid.Convert(fb.ValueGuid);
		return null;
	  }
	  set {
		Field.Builder fb = new Field.Builder();
		if (value.HasValue) fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
		SetField(FMD_CONNECTABLE_ENTITY_ID, fb);
	  }
	}
	public System.Nullable<int> NestedSetLeftHint {
	  get {
		Field.Builder fb = GetField(FMD_LFT);
		if (fb.HasValueInt) return fb.ValueInt;
		return null;
	  }
	  set {
		Field.Builder fb = new Field.Builder();
		if (value.HasValue) fb.SetValueInt(value.Value);
		SetField(FMD_LFT, fb);
	  }
	}
	public System.Nullable<int> NestedSetRightHint {
	  get {
		Field.Builder fb = GetField(FMD_RHT);
		if (fb.HasValueInt) return fb.ValueInt;
		return null;
	  }
	  set {
		Field.Builder fb = new Field.Builder();
		if (value.HasValue) fb.SetValueInt(value.Value);
		SetField(FMD_RHT, fb);
	  }
	}


	//
	// Virtual Fields
	//
	public System.Nullable<System.Guid> ModifiedBy {
	  get {
		Field.Builder fb = GetField(FMD_MODIFIED_BY);
		if (fb.HasValueGuid) return lanravan.Guid.Convert(fb.ValueGuid);
		return null;
	  }
	  set {
		Field.Builder fb = new Field.Builder();
		if (value.HasValue) fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
		SetField(FMD_MODIFIED_BY, fb);
	  }
	}
	/// <summary>
	/// Uses the timestamp slot, with lanravan.DateTime.Convert translating in both directions; an
	/// unset timestamp reads back as null.
	/// </summary>
	public System.Nullable<System.DateTime> ModifiedDate {
	  get {
		Field.Builder fb = GetField(FMD_MODIFIED_DATE);
		if (fb.HasValueTimestamp) return lanravan.DateTime.Convert(fb.ValueTimestamp);
		return null;
	  }
	  set {
		Field.Builder fb = new Field.Builder();
		if (value.HasValue) fb.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
		SetField(FMD_MODIFIED_DATE, fb);
	  }
	}

	public ContextPathRecord() : this(RecordMetadata) {
	}

	/// <summary>
	/// Every construction stamps a fresh random InstanceId after initFields, including records made
	/// through NewInstance and the prototype made in the static constructor, so each new record
	/// starts with its own id.
	/// </summary>
	public ContextPathRecord(RecordMetadata rmd) : base(rmd) {
		initFields();
		// Create audit fields
		SetField( FMD_INSTANCE_ID, Field.CreateBuilder().SetValueGuid(lanravan.Guid.Convert(System.Guid.NewGuid())));
	}

	/// <summary>
	/// Factory hook for the base class that creates an instance for the given metadata; the
	/// constructor gives that instance a new InstanceId too.
	/// </summary>
	override internal Record NewInstance(RecordMetadata rmd) {
		return new ContextPathRecord(rmd);
	}

	//
	// Metadata Setup
	//
	static protected void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder) {

		// Field indexes continue from whatever the builder already holds. The static constructor
		// passes a fresh builder, so here they run from 0 for FMD_INSTANCE_ID to 6 for
		// FMD_MODIFIED_DATE, in the order the fields are added below.
		int index = rmdBuilder.FieldMetadataList.Count;
		FMD_INSTANCE_ID = Record.setupField(typeof(ContextPathRecord).Name, index++, "FMD_INSTANCE_ID", 
			"Instance Id", 
			lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
		rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
		FMD_CONNECTION_DEFINITION_ID = Record.setupField(typeof(ContextPathRecord).Name, index++, "FMD_CONNECTION_DEFINITION_ID", 
			"Connection Definition Id", 
			lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
		rmdBuilder.AddFieldMetadata(FMD_CONNECTION_DEFINITION_ID);
		FMD_CONNECTABLE_ENTITY_ID = Record.setupField(typeof(ContextPathRecord).Name, index++, "FMD_CONNECTABLE_ENTITY_ID", 
			"Connectable Entity Id", 
			lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
		rmdBuilder.AddFieldMetadata(FMD_CONNECTABLE_ENTITY_ID);
		FMD_LFT = Record.setupField(typeof(ContextPathRecord).Name, index++, "FMD_LFT", 
			"Nested Set Left Hint", 
			lanravan.FieldMetadata.Types.FieldValueStorageType.INT, null);
		rmdBuilder.AddFieldMetadata(FMD_LFT);
		FMD_RHT = Record.setupField(typeof(ContextPathRecord).Name, index++, "FMD_RHT", 
			"Nested Set Right Hint", 
			lanravan.FieldMetadata.Types.FieldValueStorageType.INT, null);
		rmdBuilder.AddFieldMetadata(FMD_RHT);
		FMD_MODIFIED_BY = Record.setupField(typeof(ContextPathRecord).Name, index++, "FMD_MODIFIED_BY", 
			"Modified By", 
			lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
		rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);
		FMD_MODIFIED_DATE = Record.setupField(typeof(ContextPathRecord).Name, index++, "FMD_MODIFIED_DATE", 
			"Modified Date", 
			lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
		rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);

		// Records which field indexes hold the instance id, the modifying user and the
		// modification timestamp; with the indexes assigned above these are 0, 5 and 6.
		rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
		rmdBuilder.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
		rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);

	}

	/// <summary>
	/// Adds one UI descriptor per field, in field order. Each is guarded so that a field stored as
	/// RECORD would be skipped, but none of these fields is RECORD, so all seven are added.
	/// fieldIndex advances only when a descriptor is added, which keeps UI indexes contiguous.
	/// </summary>
	static protected void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder) {
		int fieldIndex = ruidBuilder.FieldUiDescriptorList.Count;
		FieldUIDescriptor.Builder fduid = null;

		if (FMD_INSTANCE_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
			fduid = setupFieldUIDescriptor(typeof(ContextPathRecord).Name, fieldIndex++, FMD_INSTANCE_ID);
			// The generated instance id is read-only in the UI, as are the two audit fields
			// further down; the linking ids and both hints are editable.
			fduid.ReadOnly = true;
			ruidBuilder.AddFieldUiDescriptor(fduid);
		}
		if (FMD_CONNECTION_DEFINITION_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
			fduid = setupFieldUIDescriptor(typeof(ContextPathRecord).Name, fieldIndex++, FMD_CONNECTION_DEFINITION_ID);
			fduid.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(fduid);
		}
		if (FMD_CONNECTABLE_ENTITY_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
			fduid = setupFieldUIDescriptor(typeof(ContextPathRecord).Name, fieldIndex++, FMD_CONNECTABLE_ENTITY_ID);
			fduid.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(fduid);
		}
		if (FMD_LFT.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
			fduid = setupFieldUIDescriptor(typeof(ContextPathRecord).Name, fieldIndex++, FMD_LFT);
			fduid.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(fduid);
		}
		if (FMD_RHT.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
			fduid = setupFieldUIDescriptor(typeof(ContextPathRecord).Name, fieldIndex++, FMD_RHT);
			fduid.ReadOnly = false;
			ruidBuilder.AddFieldUiDescriptor(fduid);
		}
		if (FMD_MODIFIED_BY.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
			fduid = setupFieldUIDescriptor(typeof(ContextPathRecord).Name, fieldIndex++, FMD_MODIFIED_BY);
			fduid.ReadOnly = true;
			// The modifier id is shown read-only and resolved to a display name through the
			// Guid-to-name service, treated as a user id.
			fduid.UseGuidToNameService = true;
			fduid.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
			ruidBuilder.AddFieldUiDescriptor(fduid);
		}
		if (FMD_MODIFIED_DATE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD) {
			fduid = setupFieldUIDescriptor(typeof(ContextPathRecord).Name, fieldIndex++, FMD_MODIFIED_DATE);
			fduid.ReadOnly = true;
			ruidBuilder.AddFieldUiDescriptor(fduid);
		}
	}

	/// <summary>
	/// Declares the table as a context path list keyed by InstanceId, sorted ascending by
	/// connection definition id by default, and placed in the admin and links groups.
	/// </summary>
	static protected void initializeRecordTableInfo(RecordTableInfo.Builder rti) {
		rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.CONTEXT_PATH_LIST;

		rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
		ResultOrder.Builder ro = ResultOrder.CreateBuilder();
		ro.Column = FMD_CONNECTION_DEFINITION_ID;
		ro.Order = ResultOrder.Types.Order.ASC;
		rti.AddDefaultResultOrder(ro);
		rti.AddGroupName(@"admin");
		rti.AddGroupName(@"links");
	}

	/// <summary>
	/// Runs once before the type is first used. initializeRecordMetadata must come before
	/// initializeDefaultRuid and initializeRecordTableInfo, because those two read the FMD_ fields
	/// it assigns and would otherwise find them null.
	/// </summary>
	static ContextPathRecord() {
		RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
		rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
		rmdBuilder.RecordTypeName = "Context Path Record";
		initializeRecordMetadata(rmdBuilder);
		
		RecordUIDescriptor.Builder defaultRuid = RecordUIDescriptor.CreateBuilder();
		initializeDefaultRuid(defaultRuid);
		rmdBuilder.DefaultRuid = defaultRuid.Build();

		RecordTableInfo.Builder recordTableInfo = RecordTableInfo.CreateBuilder();
		initializeRecordTableInfo(recordTableInfo);
		rmdBuilder.SetRecordTableInfo( recordTableInfo);
 		
		// RecordMetadata must be assigned before the prototype below is constructed, since both
		// the prototype and the registration use it.
		RecordMetadata = rmdBuilder.Build();
		RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new ContextPathRecord(RecordMetadata));
	}

		

	/// <summary>
	/// Lists every property on its own tab-indented line. A null Nullable prints through ToString
	/// as an empty string, so unset fields show nothing after the equals sign.
	/// </summary>
	override public string DebugString() {

		return		"RMD: Context Path Record\n"
					+ "\tInstanceId = " + this.InstanceId.ToString() + "\n" 
					+ "\tConnectionDefinitionId = " + this.ConnectionDefinitionId.ToString() + "\n" 
					+ "\tConnectableEntityId = " + this.ConnectableEntityId.ToString() + "\n" 
					+ "\tNestedSetLeftHint = " + this.NestedSetLeftHint.ToString() + "\n" 
					+ "\tNestedSetRightHint = " + this.NestedSetRightHint.ToString() + "\n" 
					+ "\tModifiedBy = " + this.ModifiedBy.ToString() + "\n" 
					+ "\tModifiedDate = " + this.ModifiedDate.ToString() + "\n" 
					+ "\n"
		;
	}
}
#endregion ContextPathRecord

}
