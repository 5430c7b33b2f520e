/*
 * Defines a record type with a GUID instance id and two strings, category and name. Its metadata
 * is built once in the static constructor and registered with RecordFactory.
 * initializeRecordMetadata fills the FMD_* descriptors first, because the UI descriptor and table
 * setup read them afterwards. The properties read and write field builders keyed by those
 * descriptors, and they convert GUIDs through lanravan.Guid.Convert.
 */
using System;
using System.Text;
using lanravan;
namespace PelteFen.ObjectProperty{
	public class InspectionType : Record {

		/// <summary>
		/// Fixed id, used both as the metadata Id and as the key passed to
		/// RecordFactory.RegisterStatic.
		/// </summary>
		public static readonly System.Guid RecordMetadataId = new System.Guid("{2af66f3b-4558-4a1a-af23-c938e5c86426}");
		public static readonly RecordMetadata RecordMetadata;
		public static FieldMetadata FMD_INSTANCE_ID;
		public static FieldMetadata FMD_INSPECTION_TYPE_CATEGORY;
		public static FieldMetadata FMD_INSPECTION_TYPE_NAME;

		/// <summary>
		/// The body is empty, but calling any static member first runs the static constructor,
		/// which does the actual registration.
		/// </summary>
		public static void RegisterWithRecordFactory(){ }

		/// <summary>
		/// Returns null when the field holds no GUID. Assigning null stores a builder with no GUID
		/// set.
		/// </summary>
		public System.Guid? InstanceId {
			get {
				Field.Builder f = GetField(FMD_INSTANCE_ID);
				return (f.HasValueGuid ? lanravan.Guid.Convert(f.ValueGuid) : (System.Guid?) null);
			}
			set {
				Field.Builder f = new Field.Builder();
				if(value.HasValue) f.SetValueGuid(lanravan.Guid.Convert(value.Value));
				SetField(FMD_INSTANCE_ID, f);
			}
		}
		/// <summary>
		/// Same pattern as InstanceId: null in means a builder with no string set, and an unset
		/// field reads back as null.
		/// </summary>
		public string InspectionTypeCategory {
			get {
				Field.Builder f = GetField(FMD_INSPECTION_TYPE_CATEGORY);
				return (f.HasValueString ? f.ValueString : null);
			}
			set {
				Field.Builder f = new Field.Builder();
				if(value != null) f.SetValueString(value);
				SetField(FMD_INSPECTION_TYPE_CATEGORY, f);
			}
		}
		public string InspectionTypeName {
			get {
				Field.Builder f = GetField(FMD_INSPECTION_TYPE_NAME);
				return (f.HasValueString ? f.ValueString : null);
			}
			set {
				Field.Builder f = new Field.Builder();
				if(value != null) f.SetValueString(value);
				SetField(FMD_INSPECTION_TYPE_NAME, f);
			}
		}

		public InspectionType() : this(RecordMetadata) { }
		/// <summary>
		/// Every instance, including the prototype made in the static constructor, starts with a
		/// fresh random instance id set after initFields.
		/// </summary>
		public InspectionType( RecordMetadata rmd ) : base(rmd) {

			initFields();
			Field.Builder f;
			f = Field.CreateBuilder();
			f.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
			SetField(FMD_INSTANCE_ID, f);
		}
		internal override Record NewInstance(RecordMetadata rmd){ return new InspectionType(rmd); }
		protected static void initializeRecordMetadata( RecordMetadata.Builder rmdBuilder ){

			// Indices continue from the fields already in the builder. For an empty builder, the
			// three fields get indices 0, 1 and 2.
			int numFields = rmdBuilder.FieldMetadataList.Count;
			FMD_INSTANCE_ID = setupField(typeof(InspectionType).Name, numFields++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
			FMD_INSPECTION_TYPE_CATEGORY = setupField(typeof(InspectionType).Name, numFields++, "FMD_INSPECTION_TYPE_CATEGORY", "Inspection Type Category", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_INSPECTION_TYPE_CATEGORY);
			FMD_INSPECTION_TYPE_NAME = setupField(typeof(InspectionType).Name, numFields++, "FMD_INSPECTION_TYPE_NAME", "Inspection Type Name", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_INSPECTION_TYPE_NAME);

			// index
			rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
		}
		protected static void initializeDefaultRuid( RecordUIDescriptor.Builder ruidBuilder ){

			int numFields = ruidBuilder.FieldUiDescriptorList.Count;
			FieldUIDescriptor.Builder f = null;
			// Fields stored as RECORD get no UI descriptor. All three here are GUID or STRING, so
			// all three are added, and only the id is read-only.
			if(FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				f = setupFieldUIDescriptor(typeof(InspectionType).Name, numFields++, FMD_INSTANCE_ID);
				f.ReadOnly = true;
				ruidBuilder.AddFieldUiDescriptor(f);
			}
			if(FMD_INSPECTION_TYPE_CATEGORY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				f = setupFieldUIDescriptor(typeof(InspectionType).Name, numFields++, FMD_INSPECTION_TYPE_CATEGORY);
				f.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(f);
			}
			if(FMD_INSPECTION_TYPE_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
				f = setupFieldUIDescriptor(typeof(InspectionType).Name, numFields++, FMD_INSPECTION_TYPE_NAME);
				f.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(f);
			}
		}
		/// <summary>
		/// Rows are keyed by instance id and sorted by category, then by name, both ascending.
		/// </summary>
		protected static void initializeRecordTableInfo( RecordTableInfo.Builder rti ){

			rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.INSPECTION_TYPE_LIST;
			rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
			ResultOrder.Builder o;
			o = ResultOrder.CreateBuilder();
			o.Column = FMD_INSPECTION_TYPE_CATEGORY;
			o.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(o);
			o = ResultOrder.CreateBuilder();
			o.Column = FMD_INSPECTION_TYPE_NAME;
			o.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(o);
			rti.AddGroupName("Inspections");
		}
		/// <summary>
		/// The step order matters. The UI and table setup dereference the FMD_* fields, which stay
		/// null until initializeRecordMetadata runs. RecordMetadata must be assigned before the
		/// prototype is built from it.
		/// </summary>
		static InspectionType(){

			RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
			rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
			rmdBuilder.RecordTypeName = "Inspection Type";
			initializeRecordMetadata(rmdBuilder);
			RecordUIDescriptor.Builder ruid = RecordUIDescriptor.CreateBuilder();
			initializeDefaultRuid(ruid);
			rmdBuilder.DefaultRuid = ruid.Build();
			RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
			initializeRecordTableInfo(rti);
			rmdBuilder.SetRecordTableInfo(rti);
			RecordMetadata = rmdBuilder.Build();
			RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new InspectionType(RecordMetadata));
		}
		/// <summary>
		/// A null InstanceId prints as an empty string, and Append writes nothing for null strings.
		/// </summary>
		public override string DebugString(){
			return new StringBuilder()
			.Append("RMD: Inspection Type\n")
			.Append("\tInstanceId = ").Append(InstanceId.ToString()).Append("\n")
			.Append("\tInspectionTypeCategory = ").Append(InspectionTypeCategory).Append("\n")
			.Append("\tInspectionTypeName = ").Append(InspectionTypeName).Append("\n")
			.Append("\n").ToString();
		}
	}
}
