/*
 * Defines the "Generic Pick List" record type: a GUID instance id, three strings and an int
 * ordinal, whose shared metadata the static constructor builds once and then registers with
 * RecordFactory along with a prototype instance. The static constructor must call
 * initializeRecordMetadata first, because that call assigns the FMD_ static fields that
 * initializeDefaultRuid, initializeRecordTableInfo and every property read. Each property wraps
 * GetField or SetField and maps a missing value to null and back. NewInstance lets base code
 * create more records of this type from the same metadata.
 */
using lanravan;

namespace PelteFen.ObjectProperty {
	//
	// Record class for the m6ven "Generic Pick List" table.
	//
	// Callers must use or create synchronized singleton instances of this class.
	// See the RecordFactory class for recommended patterns.
	//
	public class GenericPickListRecord : Record {
		/// <summary>
		/// Fixed identifier of this record type, set in the static constructor and used both as the
		/// metadata Id and as the key passed to RecordFactory.RegisterStatic.
		/// </summary>
		public static readonly System.Guid RecordMetadataId;
		public static readonly RecordMetadata RecordMetadata;

		// Set by ctor: initializeRecordMetadata for GenericPickListRecord.RecordMetadata
		public static FieldMetadata FMD_INSTANCE_ID = null;
		// Set by ctor: initializeRecordMetadata for GenericPickListRecord.RecordMetadata
		public static FieldMetadata FMD_CATEGORY = null;
		// Set by ctor: initializeRecordMetadata for GenericPickListRecord.RecordMetadata
		public static FieldMetadata FMD_LIST_NAME = null;
		// Set by ctor: initializeRecordMetadata for GenericPickListRecord.RecordMetadata
		public static FieldMetadata FMD_ITEM_NAME = null;
		// Set by ctor: initializeRecordMetadata for GenericPickListRecord.RecordMetadata
		public static FieldMetadata FMD_ORDINAL = null;

		/// <summary>
		/// Relies on the static constructor having already built RecordMetadata, which the runtime
		/// guarantees before any instance constructor runs.
		/// </summary>
		public GenericPickListRecord () : this( RecordMetadata )
		{
		}

		public GenericPickListRecord( RecordMetadata rmd ) : base( rmd ) {
			initFields();
			// Initialize to the defaults - some may be set below
			Field.Builder fRecordInstanceId = Field.CreateBuilder();
			fRecordInstanceId.ValueGuid = Guid.Convert( System.Guid.NewGuid() );
			SetField( FMD_INSTANCE_ID, fRecordInstanceId );
		}

		public static void RegisterWithRecordFactory() {
		}

		public System.Nullable<System.Guid> InstanceId {
			get {
				Field.Builder f = GetField( FMD_INSTANCE_ID );
				// A field with no GUID set reads back as null rather than an empty GUID.
				return f.HasValueGuid ? Guid.Convert( f.ValueGuid ) : (System.Nullable<System.Guid>) null;
			}
			set { 
				// The setter always builds a new empty field, so assigning null replaces the old
				// value with an unset field, which the getter then returns as null.
				Field.Builder f = new Field.Builder();
				if( value != null )
					f.SetValueGuid( Guid.Convert( value.Value ) );
				SetField( FMD_INSTANCE_ID, f );
			}
		}

		public string Category {
			get {
				Field.Builder f = GetField( FMD_CATEGORY );
				return f.HasValueString ? f.ValueString : null;
			}
			set { 
				Field.Builder f = new Field.Builder();
				if( value != null )
					f.SetValueString( value );
				SetField( FMD_CATEGORY, f );
			}
		}

		public string ListName {
			get {
				Field.Builder f = GetField( FMD_LIST_NAME );
				return f.HasValueString ? f.ValueString : null;
			}
			set { 
				Field.Builder f = new Field.Builder();
				if( value != null )
					f.SetValueString( value );
				SetField( FMD_LIST_NAME, f );
			}
		}

		public string ItemName {
			get {
				Field.Builder f = GetField( FMD_ITEM_NAME );
				return f.HasValueString ? f.ValueString : null;
			}
			set { 
				Field.Builder f = new Field.Builder();
				if( value != null )
					f.SetValueString( value );
				SetField( FMD_ITEM_NAME, f );
			}
		}

		public System.Nullable<int> Ordinal {
			get {
				Field.Builder f = GetField( FMD_ORDINAL );
				// For example, setting Ordinal to 3 stores int 3, while setting null stores an
				// unset field that reads back as null.
				return f.HasValueInt ? f.ValueInt : (System.Nullable<int>) null;
			}
			set { 
				Field.Builder f = new Field.Builder();
				if( value != null )
					f.SetValueInt( value.Value );
				SetField( FMD_ORDINAL, f );
			}
		}

		/// <summary>
		/// Returns a new record bound to the given metadata, so the base type can create records of
		/// this type without knowing the concrete class.
		/// </summary>
		internal override Record NewInstance( RecordMetadata rmd ) {
			return new GenericPickListRecord( rmd );
		}

		protected static void initializeRecordMetadata( RecordMetadata.Builder rmdBuilder ) {
			// Indices continue after any fields already in the builder. With the empty builder
			// from the static constructor, the five fields get indices 0 to 4 in the order of the
			// calls below, so reordering these calls changes every field's index.
			int fmdIndex = rmdBuilder.FieldMetadataList.Count;

			FMD_INSTANCE_ID = setupField( typeof( GenericPickListRecord ).Name, fmdIndex++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
			rmdBuilder.AddFieldMetadata( FMD_INSTANCE_ID );
			FMD_CATEGORY = setupField( typeof( GenericPickListRecord ).Name, fmdIndex++, "FMD_CATEGORY", "Category", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata( FMD_CATEGORY );
			FMD_LIST_NAME = setupField( typeof( GenericPickListRecord ).Name, fmdIndex++, "FMD_LIST_NAME", "List Name", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata( FMD_LIST_NAME );
			FMD_ITEM_NAME = setupField( typeof( GenericPickListRecord ).Name, fmdIndex++, "FMD_ITEM_NAME", "Item Name", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata( FMD_ITEM_NAME );
			FMD_ORDINAL = setupField( typeof( GenericPickListRecord ).Name, fmdIndex++, "FMD_ORDINAL", "Ordinal", FieldMetadata.Types.FieldValueStorageType.INT, null);
			rmdBuilder.AddFieldMetadata( FMD_ORDINAL );

			// Tells the metadata which field index holds the instance id.
			rmdBuilder.SetFieldIndexInstanceId( FMD_INSTANCE_ID.Index );
		}

		protected static void initializeDefaultRuid( RecordUIDescriptor.Builder ruidBuilder ) {
			// Fields stored as RECORD are skipped, and rFieldIndex only advances when a descriptor
			// is added, so UI indices stay contiguous. None of the five fields here is RECORD, so
			// all five get descriptors, and only the instance id is read-only.
			int rFieldIndex = ruidBuilder.FieldUiDescriptorList.Count;
			FieldUIDescriptor.Builder fUid = null;
			if( FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD ) {
				fUid = setupFieldUIDescriptor( typeof( GenericPickListRecord ).Name, rFieldIndex++, FMD_INSTANCE_ID );
				fUid.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor( fUid );
			}
			if( FMD_CATEGORY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD ) {
				fUid = setupFieldUIDescriptor( typeof( GenericPickListRecord ).Name, rFieldIndex++, FMD_CATEGORY );
				fUid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor( fUid );
			}
			if( FMD_LIST_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD ) {
				fUid = setupFieldUIDescriptor( typeof( GenericPickListRecord ).Name, rFieldIndex++, FMD_LIST_NAME );
				fUid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor( fUid );
			}
			if( FMD_ITEM_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD ) {
				fUid = setupFieldUIDescriptor( typeof( GenericPickListRecord ).Name, rFieldIndex++, FMD_ITEM_NAME );
				fUid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor( fUid );
			}
			if( FMD_ORDINAL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD ) {
				fUid = setupFieldUIDescriptor( typeof( GenericPickListRecord ).Name, rFieldIndex++, FMD_ORDINAL );
				fUid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor( fUid );
			}
		}

		protected static void initializeRecordTableInfo( RecordTableInfo.Builder rti ) {
			rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.GENERIC_PICK_LIST;
			// The instance id is the only primary key column.
			rti.AddPrimaryKey( FMD_INSTANCE_ID.Index );
			// Default sort is Category, then ListName, then Ordinal, all ascending, and ItemName
			// is not part of it. Two items in the same category and list therefore come out
			// ordered by Ordinal, for example 1 before 2.
			ResultOrder.Builder definingObjectOrder = ResultOrder.CreateBuilder();
			definingObjectOrder.Column = FMD_CATEGORY;
			definingObjectOrder.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder( definingObjectOrder );
			ResultOrder.Builder ruleIdOrder = ResultOrder.CreateBuilder();
			ruleIdOrder.Column = FMD_LIST_NAME;
			ruleIdOrder.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder( ruleIdOrder );
			ResultOrder.Builder subObjectOrder = ResultOrder.CreateBuilder();
			subObjectOrder.Column = FMD_ORDINAL;
			subObjectOrder.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder( subObjectOrder );

			// Adds the "admin" and "config" group names to the table info.
			rti.AddGroupName( "admin" );
			rti.AddGroupName( "config" );
		}

		static GenericPickListRecord () {
			RecordMetadataId = new System.Guid( "{40291ec0-e39d-4e46-a81a-1c99b519efde}" );
			RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
			rmdBuilder.Id = Guid.Convert( RecordMetadataId );
			rmdBuilder.RecordTypeName = "Generic Pick List";
			initializeRecordMetadata( rmdBuilder );

			RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
			initializeDefaultRuid( ruidBuilder );
			// The UI descriptor and table info are attached to the builder before the final Build,
			// so the frozen metadata includes both.
			rmdBuilder.DefaultRuid = ruidBuilder.Build();

			RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
			initializeRecordTableInfo( rti );
			rmdBuilder.SetRecordTableInfo( rti );

			// RecordMetadata is assigned before the prototype below is constructed and registered
			// under RecordMetadataId.
			RecordMetadata = rmdBuilder.Build();

			// Register this singleton instance with the RecordFactory.
			RecordFactory.RegisterStatic( RecordMetadataId, RecordMetadata, new GenericPickListRecord( RecordMetadata ) );
		}
		/// <summary>
		/// Null values concatenate as empty text, so an unset field prints as its label followed by
		/// nothing.
		/// </summary>
		public override string DebugString() {
			string s = "RMD: Generic Pick List\n";
			s = s + "\tInstanceId = " + InstanceId + "\n";
			s = s + "\tCategory = " + Category + "\n";
			s = s + "\tListName = " + ListName + "\n";
			s = s + "\tItemName = " + ItemName + "\n";
			s = s + "\tOrdinal = " + Ordinal + "\n";
			s = s + "\n";
			return s;
		}
	}  // End public class GenericPickListRecord
} // End namespace
