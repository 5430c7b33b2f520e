/*
 * Defines the record type for inspection status definitions. It has six fields: an instance GUID,
 * aspect, display status, functional status, a modifier GUID and a modification timestamp. The
 * static constructor builds the type's metadata once, filling the field list, then the default UI
 * layout, then table info, and registers the result with RecordFactory along with an instance.
 * Every instance shares the static FMD_ field handles. Each typed property reads or writes one
 * field through GetField and SetField, converting between .NET Guid/DateTime and lanravan values,
 * and null means the field holds no value.
 */
using System;
using System.Text;
using lanravan;
namespace PelteFen.ObjectProperty{
	public class InspectionStatusDefinitionRecord : Record {

		/// <summary>
		/// Fixed identifier of this record type; it becomes the metadata Id and the RecordFactory
		/// registration key, so changing it registers the type under a different key.
		/// </summary>
		public static readonly System.Guid RecordMetadataId = new System.Guid("{239fbc7f-98e7-4db3-96dc-c1f3309a0603}");
		public static readonly RecordMetadata RecordMetadata;
		/// <summary>
		/// Field handles are assigned once by initializeRecordMetadata during static construction;
		/// the constructor, every accessor and the UI and table setup all dereference them.
		/// </summary>
		public static FieldMetadata FMD_INSTANCE_ID;
		public static FieldMetadata FMD_ASPECT;
		public static FieldMetadata FMD_DISPLAY_STATUS;
		public static FieldMetadata FMD_FUNCTIONAL_STATUS;
		public static FieldMetadata FMD_MODIFIED_BY;
		public static FieldMetadata FMD_MODIFIED_DATE;
		/// <summary>
		/// Named values for Aspect; the Aspect setter stores any string and does not check it
		/// against these.
		/// </summary>
		public const string ASPECT_Open_Status = "Open Status";
		public const string ASPECT_Collapse_Status = "Collapse Status";
		public const string ASPECT_Freeze_Status = "Freeze Status";
		/// <summary>
		/// Named values for FunctionalStatus, likewise not checked by its setter.
		/// </summary>
		public const string FUNCTIONAL_STATUS_Open = "Open";
		public const string FUNCTIONAL_STATUS_Closed = "Closed";
		public const string FUNCTIONAL_STATUS_Invalid = "Invalid";
		public const string FUNCTIONAL_STATUS_Collapse = "Collapse";
		public const string FUNCTIONAL_STATUS_Start_Freeze = "Start Freeze";
		public const string FUNCTIONAL_STATUS_Frozen = "Frozen";

		/// <summary>
		/// Has no body, but calling any static method forces the static constructor to run, and
		/// that constructor performs the RecordFactory registration.
		/// </summary>
		public static void RegisterWithRecordFactory(){ }

		public System.Guid? InstanceId {
			get {
				// Returns null when the field holds no GUID, otherwise the stored value converted
				// to System.Guid.
				Field.Builder f = GetField(FMD_INSTANCE_ID);
				return (f.HasValueGuid ? lanravan.Guid.Convert(f.ValueGuid) : (System.Guid?) null);
			}
			set {
				// A fresh builder is stored even for null, so assigning null replaces any earlier
				// value with an empty field rather than keeping the old one.
				Field.Builder f = new Field.Builder();
				if(value.HasValue) f.SetValueGuid(lanravan.Guid.Convert(value.Value));
				SetField(FMD_INSTANCE_ID, f);
			}
		}
		public string Aspect {
			get {
				Field.Builder f = GetField(FMD_ASPECT);
				return (f.HasValueString ? f.ValueString : null);
			}
			set {
				Field.Builder f = new Field.Builder();
				if(value != null) f.SetValueString(value);
				SetField(FMD_ASPECT, f);
			}
		}
		public string DisplayStatus {
			get {
				Field.Builder f = GetField(FMD_DISPLAY_STATUS);
				return (f.HasValueString ? f.ValueString : null);
			}
			set {
				Field.Builder f = new Field.Builder();
				if(value != null) f.SetValueString(value);
				SetField(FMD_DISPLAY_STATUS, f);
			}
		}
		public string FunctionalStatus {
			get {
				Field.Builder f = GetField(FMD_FUNCTIONAL_STATUS);
				return (f.HasValueString ? f.ValueString : null);
			}
			set {
				Field.Builder f = new Field.Builder();
				if(value != null) f.SetValueString(value);
				SetField(FMD_FUNCTIONAL_STATUS, f);
			}
		}
		public System.Guid? ModifiedBy {
			get {
				Field.Builder f = GetField(FMD_MODIFIED_BY);
				return (f.HasValueGuid ? lanravan.Guid.Convert(f.ValueGuid) : (System.Guid?) null);
			}
			set {
				Field.Builder f = new Field.Builder();
				if(value.HasValue) f.SetValueGuid(lanravan.Guid.Convert(value.Value));
				SetField(FMD_MODIFIED_BY, f);
			}
		}
		public System.DateTime? ModifiedDate {
			get {
				Field.Builder f = GetField(FMD_MODIFIED_DATE);
				// Timestamps pass through lanravan.DateTime.Convert on read and write, and null on
				// either side means no timestamp is stored.
				return (f.HasValueTimestamp ? lanravan.DateTime.Convert(f.ValueTimestamp) : (System.DateTime?) null);
			}
			set {
				Field.Builder f = new Field.Builder();
				if(value.HasValue) f.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
				SetField(FMD_MODIFIED_DATE, f);
			}
		}

		public InspectionStatusDefinitionRecord() : this(RecordMetadata) { }
		/// <summary>
		/// After initFields, the instance id field is filled with a new random GUID, so each
		/// constructed record starts with its own InstanceId.
		/// </summary>
		public InspectionStatusDefinitionRecord( RecordMetadata rmd ) : base(rmd) {

			initFields();
			Field.Builder f;
			f = Field.CreateBuilder();
			f.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
			SetField(FMD_INSTANCE_ID, f);
		}
		/// <summary>
		/// Creates another record of this type for the given metadata; it also gets a new
		/// InstanceId from the constructor.
		/// </summary>
		internal override Record NewInstance(RecordMetadata rmd){ return new InspectionStatusDefinitionRecord(rmd); }
		protected static void initializeRecordMetadata( RecordMetadata.Builder rmdBuilder ){

			// Field positions start at the builder's current count and advance once per field, so
			// from an empty list the fields take 0 to 5 in the order of these calls; reordering
			// the calls renumbers them.
			int numFields = rmdBuilder.FieldMetadataList.Count;
			FMD_INSTANCE_ID = setupField(typeof(InspectionStatusDefinitionRecord).Name, numFields++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
			FMD_ASPECT = setupField(typeof(InspectionStatusDefinitionRecord).Name, numFields++, "FMD_ASPECT", "Aspect", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_ASPECT);
			FMD_DISPLAY_STATUS = setupField(typeof(InspectionStatusDefinitionRecord).Name, numFields++, "FMD_DISPLAY_STATUS", "Display Status", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_DISPLAY_STATUS);
			FMD_FUNCTIONAL_STATUS = setupField(typeof(InspectionStatusDefinitionRecord).Name, numFields++, "FMD_FUNCTIONAL_STATUS", "Functional Status", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_FUNCTIONAL_STATUS);
			FMD_MODIFIED_BY = setupField(typeof(InspectionStatusDefinitionRecord).Name, numFields++, "FMD_MODIFIED_BY", "Modified By", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);
			FMD_MODIFIED_DATE = setupField(typeof(InspectionStatusDefinitionRecord).Name, numFields++, "FMD_MODIFIED_DATE", "Modified Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
			rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);

			// index
			rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
			// The modifier and modification-date fields are given those roles alongside the
			// instance-id role set just above.
			rmdBuilder.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
			rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);
		}
		protected static void initializeDefaultRuid( RecordUIDescriptor.Builder ruidBuilder ){

			// The counter advances only when a descriptor is added. All six fields have GUID,
			// STRING or TIMESTAMP storage, so none is skipped. If Aspect were RECORD, display
			// status would take position 1 instead of 2, counting from an empty builder.
			int numFields = ruidBuilder.FieldUiDescriptorList.Count;
			FieldUIDescriptor.Builder f = null;
			if(FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				f = setupFieldUIDescriptor(typeof(InspectionStatusDefinitionRecord).Name, numFields++, FMD_INSTANCE_ID);
				// In the default UI the instance id is read-only, aspect and both statuses are
				// editable, and the modifier and date fields are read-only.
				f.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(f);
			}
			if(FMD_ASPECT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				f = setupFieldUIDescriptor(typeof(InspectionStatusDefinitionRecord).Name, numFields++, FMD_ASPECT);
				f.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(f);
			}
			if(FMD_DISPLAY_STATUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				f = setupFieldUIDescriptor(typeof(InspectionStatusDefinitionRecord).Name, numFields++, FMD_DISPLAY_STATUS);
				f.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(f);
			}
			if(FMD_FUNCTIONAL_STATUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				f = setupFieldUIDescriptor(typeof(InspectionStatusDefinitionRecord).Name, numFields++, FMD_FUNCTIONAL_STATUS);
				f.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(f);
			}
			if(FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				f = setupFieldUIDescriptor(typeof(InspectionStatusDefinitionRecord).Name, numFields++, FMD_MODIFIED_BY);
				f.ReadOnly = true;
				// The modifier GUID is displayed through the name lookup as a user id rather than
				// as a raw GUID.
				f.UseGuidToNameService = true;
				f.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor(f);
			}
			if(FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				f = setupFieldUIDescriptor(typeof(InspectionStatusDefinitionRecord).Name, numFields++, FMD_MODIFIED_DATE);
				f.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(f);
			}
		}
		protected static void initializeRecordTableInfo( RecordTableInfo.Builder rti ){

			// The instance id is the primary key; rows sort ascending by aspect by default and are
			// listed under the Inspections group.
			rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.INSPECTION_STATUS_DEFINITION_LIST;
			rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
			ResultOrder.Builder o;
			o = ResultOrder.CreateBuilder();
			o.Column = FMD_ASPECT;
			o.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(o);
			rti.AddGroupName("Inspections");
		}
		/// <summary>
		/// Runs once before first use, and these steps must stay in order. The UI and table setup
		/// read the FMD_ handles set by initializeRecordMetadata. The instance passed to
		/// RegisterStatic is built only after RecordMetadata is assigned.
		/// </summary>
		static InspectionStatusDefinitionRecord(){

			RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
			rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
			rmdBuilder.RecordTypeName = "Inspection Status Definition";
			initializeRecordMetadata(rmdBuilder);
			RecordUIDescriptor.Builder ruid = RecordUIDescriptor.CreateBuilder();
			initializeDefaultRuid(ruid);
			rmdBuilder.DefaultRuid = ruid.Build();
			RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
			initializeRecordTableInfo(rti);
			rmdBuilder.SetRecordTableInfo(rti);
			RecordMetadata = rmdBuilder.Build();
			RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new InspectionStatusDefinitionRecord(RecordMetadata));
		}
		public override string DebugString(){
			// Unset values print as empty text, because a missing Guid? or DateTime? gives an
			// empty ToString and appending a null string adds nothing.
			return new StringBuilder()
			.Append("RMD: Inspection Status Definition\n")
			.Append("\tInstanceId = ").Append(InstanceId.ToString()).Append("\n")
			.Append("\tAspect = ").Append(Aspect).Append("\n")
			.Append("\tDisplayStatus = ").Append(DisplayStatus).Append("\n")
			.Append("\tFunctionalStatus = ").Append(FunctionalStatus).Append("\n")
			.Append("\tModifiedBy = ").Append(ModifiedBy.ToString()).Append("\n")
			.Append("\tModifiedDate = ").Append(ModifiedDate.ToString()).Append("\n")
			.Append("\n").ToString();
		}
	}
}
