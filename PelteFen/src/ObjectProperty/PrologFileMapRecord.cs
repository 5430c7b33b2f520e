/*
 * Defines a record type with six typed fields: an instance id, a file name, a prolog file id, a
 * prolog date, a doc id and a doc version. Each value lives in a generic field slot located by a
 * static FieldMetadata handle, and the typed properties convert between nullable CLR values and
 * those slots. The static constructor builds everything in a set order: it creates the field
 * metadata first, then the default UI descriptor and the table info, which both read those
 * handles. It then stores the finished metadata and registers it with RecordFactory together with
 * a prototype instance.
 */
using System;
using lanravan;
using Google.ProtocolBuffers;
using Guid = System.Guid;
 
namespace PelteFen.ObjectProperty
{

    public class PrologFileMapRecord : Record
    {
		/// <summary>
		/// Fixed type id. The static constructor copies it into the metadata Id and also uses it as
		/// the registration key, so the two always match.
		/// </summary>
		public static readonly Guid RecordMetadataId = new Guid("{f2e73745-dc16-4c1c-ba65-7df30bb93b2f}");
		public static readonly RecordMetadata RecordMetadata ;
		
		/// <summary>
		/// Handles to this type's field slots. They stay null until initializeRecordMetadata runs
		/// inside the static constructor, and every property passes them to GetField and SetField.
		/// </summary>
		public static FieldMetadata FMD_INSTANCE_ID;
		public static FieldMetadata FMD_FILE_NAME;
		public static FieldMetadata FMD_PROLOG_FILE_ID;
		public static FieldMetadata FMD_PROLOG_DATE;
		public static FieldMetadata FMD_DOC_ID;
		public static FieldMetadata FMD_DOC_VERSION;
		

		
		/// <summary>
		/// The empty body is enough: touching any static member runs the static constructor first,
		/// and that constructor performs the registration.
		/// </summary>
		public static void RegisterWithRecordFactory(){
		}
		
		/// <summary>
		/// Getter checks HasValueGuid and converts the stored lanravan Guid to a System.Guid.
		/// Setter builds a fresh Field and leaves it without a value when given null, so a later
		/// get returns null.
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
		public string FileName {
			get { 
				var fld = GetField(FMD_FILE_NAME);
				return fld.HasValueString ? fld.ValueString: null; 
			}
			set { 
				var fldBuilder = Field.CreateBuilder();
				if(value != null) fldBuilder.SetValueString(value);
				SetField(FMD_FILE_NAME, fldBuilder); 
			}
		}
		/// <summary>
		/// Same pattern with the int slot: a null value stores an empty field, and HasValueInt
		/// false reads back as null.
		/// </summary>
		public int? PrologFileId {
			get { 
				var fld = GetField(FMD_PROLOG_FILE_ID);
				return fld.HasValueInt ? fld.ValueInt as int?: null; 
			}
			set { 
				var fldBuilder = Field.CreateBuilder();
				if(value != null) fldBuilder.SetValueInt(((int) value));
				SetField(FMD_PROLOG_FILE_ID, fldBuilder); 
			}
		}
		public long? PrologDate {
			get { 
				var fld = GetField(FMD_PROLOG_DATE);
				return fld.HasValueLong ? fld.ValueLong as long?: null; 
			}
			set { 
				var fldBuilder = Field.CreateBuilder();
				if(value != null) fldBuilder.SetValueLong(((long) value));
				SetField(FMD_PROLOG_DATE, fldBuilder); 
			}
		}
		public Guid? DocId {
			get { 
				var fld = GetField(FMD_DOC_ID);
				return fld.HasValueGuid ? lanravan.Guid.Convert(fld.ValueGuid) as Guid?: null; 
			}
			set { 
				var fldBuilder = Field.CreateBuilder();
				if(value != null) fldBuilder.SetValueGuid(lanravan.Guid.Convert((Guid) value));
				SetField(FMD_DOC_ID, fldBuilder); 
			}
		}
		public Guid? DocVersion {
			get { 
				var fld = GetField(FMD_DOC_VERSION);
				return fld.HasValueGuid ? lanravan.Guid.Convert(fld.ValueGuid) as Guid?: null; 
			}
			set { 
				var fldBuilder = Field.CreateBuilder();
				if(value != null) fldBuilder.SetValueGuid(lanravan.Guid.Convert((Guid) value));
				SetField(FMD_DOC_VERSION, fldBuilder); 
			}
		}
		
		
		/// <summary>
		/// Uses the shared metadata built by the static constructor.
		/// </summary>
		public PrologFileMapRecord() : this(RecordMetadata) {}
		public PrologFileMapRecord(RecordMetadata rmd) : base(rmd) {
			initFields();

			// Every construction gets a new random InstanceId. This includes the prototype
			// registered in the static constructor and each record made through NewInstance.
			var fldBuilder = Field.CreateBuilder();
			fldBuilder.ValueGuid = lanravan.Guid.Convert(Guid.NewGuid());
			SetField(FMD_INSTANCE_ID, fldBuilder);
		}

		/// <summary>
		/// Because this goes through the constructor, every record produced from the prototype
		/// receives its own fresh InstanceId.
		/// </summary>
		internal override Record NewInstance(RecordMetadata rmd){ return new PrologFileMapRecord(rmd); }

		
		protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder) {
			// Indexes continue from whatever the builder already holds. The static constructor
			// passes a fresh builder, so FMD_INSTANCE_ID gets 0, FMD_FILE_NAME 1, and so on up to
			// FMD_DOC_VERSION at 5.
			var i = rmdBuilder.FieldMetadataList.Count; 
			FMD_INSTANCE_ID = setupField(typeof(PrologFileMapRecord).Name, i++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID );
			rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
			FMD_FILE_NAME = setupField(typeof(PrologFileMapRecord).Name, i++, "FMD_FILE_NAME", "File Name", FieldMetadata.Types.FieldValueStorageType.STRING );
			rmdBuilder.AddFieldMetadata(FMD_FILE_NAME);
			FMD_PROLOG_FILE_ID = setupField(typeof(PrologFileMapRecord).Name, i++, "FMD_PROLOG_FILE_ID", "Prolog File Id", FieldMetadata.Types.FieldValueStorageType.INT );
			rmdBuilder.AddFieldMetadata(FMD_PROLOG_FILE_ID);
			FMD_PROLOG_DATE = setupField(typeof(PrologFileMapRecord).Name, i++, "FMD_PROLOG_DATE", "Prolog Date", FieldMetadata.Types.FieldValueStorageType.LONG );
			rmdBuilder.AddFieldMetadata(FMD_PROLOG_DATE);
			FMD_DOC_ID = setupField(typeof(PrologFileMapRecord).Name, i++, "FMD_DOC_ID", "Doc Id", FieldMetadata.Types.FieldValueStorageType.GUID );
			rmdBuilder.AddFieldMetadata(FMD_DOC_ID);
			FMD_DOC_VERSION = setupField(typeof(PrologFileMapRecord).Name, i++, "FMD_DOC_VERSION", "Doc Version", FieldMetadata.Types.FieldValueStorageType.GUID );
			rmdBuilder.AddFieldMetadata(FMD_DOC_VERSION);

			// Marks the instance id slot, by index, as the record's identity field.
			rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
		
		}

		protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder) {
			var i = ruidBuilder.FieldUiDescriptorList.Count; 
		
			FieldUIDescriptor.Builder fuid = null;
			
			// None of the six fields is stored as RECORD, so every field gets a descriptor with
			// indexes 0 to 5. Only the instance id is read-only.
			if(FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD){
				fuid = setupFieldUIDescriptor(typeof(PrologFileMapRecord).Name, i++, FMD_INSTANCE_ID);
				fuid.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}
			
			if(FMD_FILE_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD){
				fuid = setupFieldUIDescriptor(typeof(PrologFileMapRecord).Name, i++, FMD_FILE_NAME);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}
			
			if(FMD_PROLOG_FILE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD){
				fuid = setupFieldUIDescriptor(typeof(PrologFileMapRecord).Name, i++, FMD_PROLOG_FILE_ID);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}
			
			if(FMD_PROLOG_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD){
				fuid = setupFieldUIDescriptor(typeof(PrologFileMapRecord).Name, i++, FMD_PROLOG_DATE);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}
			
			if(FMD_DOC_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD){
				fuid = setupFieldUIDescriptor(typeof(PrologFileMapRecord).Name, i++, FMD_DOC_ID);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}
			
			if(FMD_DOC_VERSION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD){
				fuid = setupFieldUIDescriptor(typeof(PrologFileMapRecord).Name, i++, FMD_DOC_VERSION);
				fuid.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fuid);
			}

		}
		
		protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti) {
		
			// Rows are keyed by InstanceId, which the constructor fills in automatically.
			rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
		
			// Default results sort by prolog file id first, and by prolog date within equal file
			// ids.
			var sord1 = ResultOrder.CreateBuilder();
			sord1.Column = FMD_PROLOG_FILE_ID;
			sord1.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(sord1);
		
			var sord2 = ResultOrder.CreateBuilder();
			sord2.Column = FMD_PROLOG_DATE;
			sord2.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(sord2);

			// Unique index over the pair: two records with the same prolog file id and prolog date
			// cannot both be stored. A different date for the same file id is allowed.
			var timax = TableIndex.CreateBuilder();
			timax.IndexName = "PROLOG_FILE_ID_DATE";
			timax.AddColumnId(FMD_PROLOG_FILE_ID.Index);
			timax.AddColumnId(FMD_PROLOG_DATE.Index);
			timax.IsUnique = true;
			rti.AddTableIndex(timax);
		
		}
		
		/// <summary>
		/// Order matters: initializeRecordMetadata must assign the FMD_ handles before
		/// initializeDefaultRuid and initializeRecordTableInfo dereference them.
		/// </summary>
		static PrologFileMapRecord() {
			var rmdBuilder = RecordMetadata.CreateBuilder();
			rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
			rmdBuilder.RecordTypeName = "Prolog File Map";
			initializeRecordMetadata(rmdBuilder); 

			var ruidBuilder = RecordUIDescriptor.CreateBuilder();
			initializeDefaultRuid(ruidBuilder); 
			rmdBuilder.DefaultRuid = ruidBuilder.Build();

			var rti = RecordTableInfo.CreateBuilder();
			initializeRecordTableInfo(rti); 
			rmdBuilder.SetRecordTableInfo(rti);

			RecordMetadata = rmdBuilder.Build();
			// RecordMetadata is assigned before this line, so the prototype built here uses the
			// completed metadata.
			RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new PrologFileMapRecord(RecordMetadata));
		}
		
		/// <summary>
		/// Absent values print as empty text after the equals sign, because a null nullable's
		/// ToString and a null string both give an empty string.
		/// </summary>
		public override string DebugString() {
			return 
				"RMD: Prolog File Map\n" +
				"\tInstanceId = " + InstanceId.ToString() + "\n" +
				"\tFileName = " + FileName + "\n" +
				"\tPrologFileId = " + PrologFileId.ToString() + "\n" +
				"\tPrologDate = " + PrologDate.ToString() + "\n" +
				"\tDocId = " + DocId.ToString() + "\n" +
				"\tDocVersion = " + DocVersion.ToString() + "\n" +
 
				"\n";
		}
	}
}
