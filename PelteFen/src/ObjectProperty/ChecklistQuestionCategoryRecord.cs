/*
 * Defines a checklist question category record on top of the field-based Record store. The static
 * constructor builds one RecordMetadata with seven fields, their UI descriptors and the table
 * layout, then registers it with RecordFactory along with a prototype instance. Each typed
 * property reads or writes one field through GetField and SetField, using the FieldMetadata
 * handles that initializeRecordMetadata assigns. Those handles must therefore be set before any
 * descriptor, table info or property code runs. Every new instance gets a random CategoryId in its
 * constructor, and TemplateId with CategoryId forms the table's primary key.
 */
#pragma warning disable
using System;
using System.Text;
using lanravan;
using Guid = System.Guid;
using DateTime = System.DateTime;

namespace PelteFen.ObjectProperty
{
	public class ChecklistQuestionCategoryRecord : Record
	{
		/// <summary>
		/// Fixed identity of this record type: the static constructor copies it into the metadata
		/// Id and also passes it as the registration key to RecordFactory.RegisterStatic.
		/// </summary>
		public static readonly Guid RecordMetadataId = new Guid("{2c55667d-3394-4cf2-b774-021855a1a975}");
		public static readonly RecordMetadata RecordMetadata;
		/// <summary>
		/// Field handles shared by all instances. They stay null until initializeRecordMetadata
		/// runs inside the static constructor, and every property, UI descriptor and table setting
		/// looks its field up through them.
		/// </summary>
		public static FieldMetadata FMD_TEMPLATE_ID;
		public static FieldMetadata FMD_CATEGORY_ID;
		public static FieldMetadata FMD_CATEGORY_NAME;
		public static FieldMetadata FMD_PARENT_CATEGORY_ID;
		public static FieldMetadata FMD_SORT_ORDER;
		public static FieldMetadata FMD_MODIFIED_BY;
		public static FieldMetadata FMD_MODIFIED_DATE;

		/// <summary>
		/// The body is empty, but calling it is an access to the class, so the runtime first runs
		/// the static constructor and with it the RecordFactory registration, if that has not
		/// happened yet.
		/// </summary>
		public static void RegisterWithRecordFactory()
		{
		}

		public Guid? TemplateId
		{
			// Returns null when the stored field carries no Guid; otherwise converts the library's
			// Guid form back to System.Guid.
			get
            {
                Field.Builder field = GetField(FMD_TEMPLATE_ID);
                if (field.HasValueGuid)
                {
                    return lanravan.Guid.Convert(field.ValueGuid);
                }

                return null;
            }
			// Always stores a fresh builder, so assigning null replaces the field with one that
			// holds no value instead of keeping the old Guid.
			set
            {
                Field.Builder field = new Field.Builder();
                if (value!=null)
                {
                    field.SetValueGuid(lanravan.Guid.Convert((Guid)value));
                }

                SetField(FMD_TEMPLATE_ID, field);
            }
		}

		/// <summary>
		/// CategoryId is also the instance-id field and half of the primary key, so overwriting the
		/// value the constructor generated changes the record's identity and key.
		/// </summary>
		public Guid? CategoryId
		{
			get
            {
                Field.Builder field = GetField(FMD_CATEGORY_ID);
                if (field.HasValueGuid)
                {
                    return lanravan.Guid.Convert(field.ValueGuid);
                }

                return null;
            }
			set
            {
                Field.Builder field = new Field.Builder();
                if (value!=null)
                {
                    field.SetValueGuid(lanravan.Guid.Convert((Guid)value));
                }

                SetField(FMD_CATEGORY_ID, field);
            }
		}

		public String CategoryName
		{
			get
            {
                Field.Builder field = GetField(FMD_CATEGORY_NAME);
                if (field.HasValueString)
                {
                    return field.ValueString;
                }

                return null;
            }
			set
            {
                Field.Builder field = new Field.Builder();
                if (value!=null)
                {
                    field.SetValueString(value);
                }

                SetField(FMD_CATEGORY_NAME, field);
            }
		}

		public Guid? ParentCategoryId
		{
			get
            {
                Field.Builder field = GetField(FMD_PARENT_CATEGORY_ID);
                if (field.HasValueGuid)
                {
                    return lanravan.Guid.Convert(field.ValueGuid);
                }

                return null;
            }
			set
            {
                Field.Builder field = new Field.Builder();
                if (value!=null)
                {
                    field.SetValueGuid(lanravan.Guid.Convert((Guid)value));
                }

                SetField(FMD_PARENT_CATEGORY_ID, field);
            }
		}

		public Int32? SortOrder
		{
			get
            {
                Field.Builder field = GetField(FMD_SORT_ORDER);
                if (field.HasValueInt)
                {
                    return field.ValueInt;
                }

                return null;
            }
			set
            {
                Field.Builder field = new Field.Builder();
                if (value!=null)
                {
                    field.SetValueInt((int)value);
                }

                SetField(FMD_SORT_ORDER, field);
            }
		}

		public Guid? ModifiedBy
		{
			get
            {
                Field.Builder field = GetField(FMD_MODIFIED_BY);
                if (field.HasValueGuid)
                {
                    return lanravan.Guid.Convert(field.ValueGuid);
                }

                return null;
            }
			set
            {
                Field.Builder field = new Field.Builder();
                if (value!=null)
                {
                    field.SetValueGuid(lanravan.Guid.Convert((Guid)value));
                }

                SetField(FMD_MODIFIED_BY, field);
            }
		}

		public DateTime? ModifiedDate
		{
			get
            {
                Field.Builder field = GetField(FMD_MODIFIED_DATE);
                if (field.HasValueTimestamp)
                {
                    return lanravan.DateTime.Convert(field.ValueTimestamp);
                }

                return null;
            }
			set
            {
                Field.Builder field = new Field.Builder();
                if (value!=null)
                {
                    field.SetValueTimestamp(lanravan.DateTime.Convert((DateTime)value));
                }

                SetField(FMD_MODIFIED_DATE, field);
            }
		}

		/// <summary>
		/// Uses the shared RecordMetadata; the static constructor has finished before any instance
		/// constructor body runs, so the metadata is already built here.
		/// </summary>
		public ChecklistQuestionCategoryRecord()
               : this(ChecklistQuestionCategoryRecord.RecordMetadata)
		{
		}

		public ChecklistQuestionCategoryRecord(RecordMetadata rmd)
               : base(rmd)
		{
			// Fields are initialised first and CategoryId is written afterwards. As a result every
			// new instance, including the prototype registered by the static constructor, starts
			// with its own random Guid there, while the other six fields keep whatever initFields
			// gave them.
			initFields();
			Field.Builder valfactory = Field.CreateBuilder();
			valfactory.ValueGuid = lanravan.Guid.Convert(Guid.NewGuid());
			SetField(FMD_CATEGORY_ID, valfactory);
		}

		/// <summary>
		/// Returns a new instance bound to the given metadata; because it goes through the
		/// constructor, each result again receives a new random CategoryId.
		/// </summary>
		internal override Record NewInstance(RecordMetadata rmd)
		{
			return new ChecklistQuestionCategoryRecord(rmd);
		}

		/// <summary>
		/// Appends the seven field definitions in a fixed order, numbering them from the builder's
		/// current field count. With an empty builder, TemplateId gets index 0 and ModifiedDate
		/// index 6. Reordering these calls shifts every index, including the three recorded at the
		/// end.
		/// </summary>
		protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
		{
			int fieldMetadataIndex = rmdBuilder.FieldMetadataList.Count;

			FMD_TEMPLATE_ID = setupField(typeof(ChecklistQuestionCategoryRecord).Name, fieldMetadataIndex++, "FMD_TEMPLATE_ID", "Template Id", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_TEMPLATE_ID);

			FMD_CATEGORY_ID = setupField(typeof(ChecklistQuestionCategoryRecord).Name, fieldMetadataIndex++, "FMD_CATEGORY_ID", "Category Id", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_CATEGORY_ID);

			FMD_CATEGORY_NAME = setupField(typeof(ChecklistQuestionCategoryRecord).Name, fieldMetadataIndex++, "FMD_CATEGORY_NAME", "Category Name", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_CATEGORY_NAME);

			FMD_PARENT_CATEGORY_ID = setupField(typeof(ChecklistQuestionCategoryRecord).Name, fieldMetadataIndex++, "FMD_PARENT_CATEGORY_ID", "Parent Category Id", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_PARENT_CATEGORY_ID);

			FMD_SORT_ORDER = setupField(typeof(ChecklistQuestionCategoryRecord).Name, fieldMetadataIndex++, "FMD_SORT_ORDER", "Sort Order", FieldMetadata.Types.FieldValueStorageType.INT);
			rmdBuilder.AddFieldMetadata(FMD_SORT_ORDER);

			FMD_MODIFIED_BY = setupField(typeof(ChecklistQuestionCategoryRecord).Name, fieldMetadataIndex++, "FMD_MODIFIED_BY", "Modified By", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);

			FMD_MODIFIED_DATE = setupField(typeof(ChecklistQuestionCategoryRecord).Name, fieldMetadataIndex++, "FMD_MODIFIED_DATE", "Modified Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
			rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);

			// Tells the metadata which fields act as instance id, modifying user and modification
			// time. These read the indexes just assigned, so they must come after the fields are
			// added.
			rmdBuilder.FieldIndexInstanceId = FMD_CATEGORY_ID.Index;
			rmdBuilder.FieldIndexModifiedByUserId = FMD_MODIFIED_BY.Index;
			rmdBuilder.FieldIndexModifiedTimestamp = FMD_MODIFIED_DATE.Index;
		}

		/// <summary>
		/// Adds one UI descriptor per field, in the same order as the metadata, and skips any field
		/// stored as RECORD. None of the storage types passed in initializeRecordMetadata is
		/// RECORD, so all seven get descriptors. It reads the FMD_ handles, so it must run after
		/// initializeRecordMetadata.
		/// </summary>
		protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
		{
			int fieldUiDescriptorIndex = ruidBuilder.FieldUiDescriptorList.Count;
			FieldUIDescriptor.Builder ufmd = null;

			if (FMD_TEMPLATE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				ufmd = setupFieldUIDescriptor(typeof(ChecklistQuestionCategoryRecord).Name, fieldUiDescriptorIndex++, FMD_TEMPLATE_ID);
				ufmd.ReadOnly=false;
				ruidBuilder.AddFieldUiDescriptor(ufmd);
			}

			if (FMD_CATEGORY_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				ufmd = setupFieldUIDescriptor(typeof(ChecklistQuestionCategoryRecord).Name, fieldUiDescriptorIndex++, FMD_CATEGORY_ID);
				// CategoryId is generated by the constructor and shown read-only, as are
				// ModifiedBy and ModifiedDate below.
				ufmd.ReadOnly=true;
				ruidBuilder.AddFieldUiDescriptor(ufmd);
			}

			if (FMD_CATEGORY_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				ufmd = setupFieldUIDescriptor(typeof(ChecklistQuestionCategoryRecord).Name, fieldUiDescriptorIndex++, FMD_CATEGORY_NAME);
				ufmd.ReadOnly=false;
				ruidBuilder.AddFieldUiDescriptor(ufmd);
			}

			if (FMD_PARENT_CATEGORY_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				ufmd = setupFieldUIDescriptor(typeof(ChecklistQuestionCategoryRecord).Name, fieldUiDescriptorIndex++, FMD_PARENT_CATEGORY_ID);
				ufmd.ReadOnly=false;
				ruidBuilder.AddFieldUiDescriptor(ufmd);
			}

			if (FMD_SORT_ORDER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				ufmd = setupFieldUIDescriptor(typeof(ChecklistQuestionCategoryRecord).Name, fieldUiDescriptorIndex++, FMD_SORT_ORDER);
				ufmd.ReadOnly=false;
				ruidBuilder.AddFieldUiDescriptor(ufmd);
			}

			if (FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				ufmd = setupFieldUIDescriptor(typeof(ChecklistQuestionCategoryRecord).Name, fieldUiDescriptorIndex++, FMD_MODIFIED_BY);
				ufmd.ReadOnly=true;
				// The user Guid is flagged for display through the Guid-to-name service with the
				// user-id subtype, rather than as a bare Guid.
				ufmd.UseGuidToNameService=true;
				ufmd.GuidSubtype=FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
				ruidBuilder.AddFieldUiDescriptor(ufmd);
			}

			if (FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				ufmd = setupFieldUIDescriptor(typeof(ChecklistQuestionCategoryRecord).Name, fieldUiDescriptorIndex++, FMD_MODIFIED_DATE);
				ufmd.ReadOnly=true;
				ruidBuilder.AddFieldUiDescriptor(ufmd);
			}
		}

		/// <summary>
		/// Sets the table hint and a composite primary key of TemplateId then CategoryId. Default
		/// ordering is TemplateId ascending, then SortOrder ascending, so the categories of one
		/// template come out together in their SortOrder.
		/// </summary>
		protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
		{
			rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.CHECKLIST_QUESTION_CATEGORY;
			rti.AddPrimaryKey(FMD_TEMPLATE_ID.Index);
			rti.AddPrimaryKey(FMD_CATEGORY_ID.Index);

			ResultOrder.Builder resultOrder = ResultOrder.CreateBuilder();
			resultOrder.Column = FMD_TEMPLATE_ID;
			resultOrder.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(resultOrder);

			ResultOrder.Builder resultOrder1 = ResultOrder.CreateBuilder();
			resultOrder1.Column = FMD_SORT_ORDER;
			resultOrder1.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(resultOrder1);

			rti.AddGroupName("Checklists");
		}

		/// <summary>
		/// Runs once before first use, in a fixed order because each step reads what the previous
		/// one set: field handles come before UI descriptors and table info, and the built
		/// RecordMetadata comes before the prototype instance is created and registered.
		/// </summary>
		static ChecklistQuestionCategoryRecord()
		{
			RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
			rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
			rmdBuilder.RecordTypeName = "Checklist Question Category";
			initializeRecordMetadata(rmdBuilder);
			RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
			initializeDefaultRuid(ruidBuilder);
			rmdBuilder.DefaultRuid = ruidBuilder.Build();
			RecordTableInfo.Builder rtiBuilder = RecordTableInfo.CreateBuilder();
			initializeRecordTableInfo(rtiBuilder);
			rmdBuilder.SetRecordTableInfo(rtiBuilder);
			RecordMetadata = rmdBuilder.Build();
			RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new ChecklistQuestionCategoryRecord(RecordMetadata));
		}

		/// <summary>
		/// Unset values print as empty text, because a null nullable's ToString yields an empty
		/// string and a null CategoryName concatenates as nothing. An unset SortOrder therefore
		/// prints as its label followed directly by the newline.
		/// </summary>
		public override string DebugString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("RMD: Checklist Question Category\n");
			sb.Append("\tTemplateId = " + TemplateId.ToString() + "\n");
			sb.Append("\tCategoryId = " + CategoryId.ToString() + "\n");
			sb.Append("\tCategoryName = " + CategoryName + "\n");
			sb.Append("\tParentCategoryId = " + ParentCategoryId.ToString() + "\n");
			sb.Append("\tSortOrder = " + SortOrder.ToString() + "\n");
			sb.Append("\tModifiedBy = " + ModifiedBy.ToString() + "\n");
			sb.Append("\tModifiedDate = " + ModifiedDate.ToString() + "\n");
			sb.Append("\n");
			return sb.ToString();
		}
	}
}
