/*
 * Defines the checklist question response record as an extension of TemplatedDependentNounRecord.
 * Each static initializer first lets the base add its fields, UI descriptors and table info, then
 * appends six signee and answer fields after them. The static constructor builds a prototype
 * RecordMetadata and registers it generically under "checklistquestion". The static getters
 * resolve the concrete metadata and table id per firm and project through RecordFactory. Instances
 * set the inherited templateType and parentType names, and each answer property stores or clears
 * one typed field.
 */
#pragma warning disable
using System;
using System.Text;
using lanravan;
using Guid = System.Guid;
using DateTime = System.DateTime;

namespace PelteFen.ObjectProperty
{
	public class ChecklistQuestionResponseRecord : TemplatedDependentNounRecord
	{
		/// <summary>
		/// Prototype metadata built once by the static constructor; GetRecordMetadata asks a firm-
		/// and project-specific factory rather than returning this field.
		/// </summary>
		public static readonly RecordMetadata RecordMetadataPrototype;
		public static FieldMetadata FMD_SIGNEE_USER_NAME;
		public static FieldMetadata FMD_SIGNEE_TEAM_NAME;
		public static FieldMetadata FMD_STRING_ANSWER;
		public static FieldMetadata FMD_GUID_ANSWER;
		public static FieldMetadata FMD_DATETIME_ANSWER;
		public static FieldMetadata FMD_FLOAT_ANSWER;

		/// <summary>
		/// The body is empty, but calling it touches the class and so forces the static
		/// constructor, and with it the generic registration, to run if it has not already.
		/// </summary>
		public static void RegisterWithRecordFactory()
		{
		}

		public String SigneeUserName
		{
			get
            {
                Field.Builder field = GetField(FMD_SIGNEE_USER_NAME);
                if (field.HasValueString)
                {
                    return field.ValueString;
                }

                return null;
            }
			// Assigning null stores a builder with no value, which clears any earlier user name.
			set
            {
                Field.Builder field = new Field.Builder();
                if (value!=null)
                {
                    field.SetValueString(value);
                }

                SetField(FMD_SIGNEE_USER_NAME, field);
            }
		}

		public String SigneeTeamName
		{
			get
            {
                Field.Builder field = GetField(FMD_SIGNEE_TEAM_NAME);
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

                SetField(FMD_SIGNEE_TEAM_NAME, field);
            }
		}

		/// <summary>
		/// One of several typed answer slots. No setter clears the other answer fields, so more
		/// than one answer can be set on the same record at once.
		/// </summary>
		public String StringAnswer
		{
			get
            {
                Field.Builder field = GetField(FMD_STRING_ANSWER);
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

                SetField(FMD_STRING_ANSWER, field);
            }
		}

		public Guid? GuidAnswer
		{
			get
            {
                Field.Builder field = GetField(FMD_GUID_ANSWER);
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

                SetField(FMD_GUID_ANSWER, field);
            }
		}

		public DateTime? DateTimeAnswer
		{
			get
            {
                Field.Builder field = GetField(FMD_DATETIME_ANSWER);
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

                SetField(FMD_DATETIME_ANSWER, field);
            }
		}

		public float? FloatAnswer
		{
			get
            {
                Field.Builder field = GetField(FMD_FLOAT_ANSWER);
                if (field.HasValueFloat)
                {
                    return field.ValueFloat;
                }

                return null;
            }
			set
            {
                // The nullable is cast to float only when it holds a value; null leaves the new
                // builder empty and so clears the field.
                Field.Builder field = new Field.Builder();
                if (value!=null)
                {
                    field.SetValueFloat((float)value);
                }

                SetField(FMD_FLOAT_ANSWER, field);
            }
		}

		/// <summary>
		/// Has no parameterless constructor, so callers must supply metadata. The two type names
		/// are written after initFields and are the same for every instance.
		/// </summary>
		public ChecklistQuestionResponseRecord(RecordMetadata rmd)
			: base(rmd)
		{
			initFields();
			templateType = "checklistquestiontemplate";
			parentType = "checklist";
		}

		/// <summary>
		/// Returns a new instance bound to the given metadata, going through the same constructor
		/// steps as any other instance.
		/// </summary>
		internal override Record NewInstance(RecordMetadata rmd)
		{
			return new ChecklistQuestionResponseRecord(rmd);
		}

		/// <summary>
		/// Hides the base method with new and calls it explicitly first, so the base fields keep
		/// the lower indexes and these six are numbered from the count the base leaves. If the base
		/// added n fields, SigneeUserName gets index n and FloatAnswer gets n+5.
		/// </summary>
		protected static new void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
		{
			TemplatedDependentNounRecord.initializeRecordMetadata(rmdBuilder);
			int fieldMetadataIndex = rmdBuilder.FieldMetadataList.Count;

			FMD_SIGNEE_USER_NAME = setupField(typeof(ChecklistQuestionResponseRecord).Name, fieldMetadataIndex++, "FMD_SIGNEE_USER_NAME", "Signee User Name", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_SIGNEE_USER_NAME);

			FMD_SIGNEE_TEAM_NAME = setupField(typeof(ChecklistQuestionResponseRecord).Name, fieldMetadataIndex++, "FMD_SIGNEE_TEAM_NAME", "Signee Team Name", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_SIGNEE_TEAM_NAME);

			FMD_STRING_ANSWER = setupField(typeof(ChecklistQuestionResponseRecord).Name, fieldMetadataIndex++, "FMD_STRING_ANSWER", "String Answer", FieldMetadata.Types.FieldValueStorageType.STRING);
			rmdBuilder.AddFieldMetadata(FMD_STRING_ANSWER);

			FMD_GUID_ANSWER = setupField(typeof(ChecklistQuestionResponseRecord).Name, fieldMetadataIndex++, "FMD_GUID_ANSWER", "Guid Answer", FieldMetadata.Types.FieldValueStorageType.GUID);
			rmdBuilder.AddFieldMetadata(FMD_GUID_ANSWER);

			FMD_DATETIME_ANSWER = setupField(typeof(ChecklistQuestionResponseRecord).Name, fieldMetadataIndex++, "FMD_DATETIME_ANSWER", "Date Time Answer", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
			rmdBuilder.AddFieldMetadata(FMD_DATETIME_ANSWER);

			FMD_FLOAT_ANSWER = setupField(typeof(ChecklistQuestionResponseRecord).Name, fieldMetadataIndex++, "FMD_FLOAT_ANSWER", "Float Answer", FieldMetadata.Types.FieldValueStorageType.FLOAT);
			rmdBuilder.AddFieldMetadata(FMD_FLOAT_ANSWER);
		}

		/// <summary>
		/// Follows the same pattern for UI descriptors: base descriptors come first, then one
		/// descriptor per new field, numbered from the current descriptor count. All six are left
		/// editable.
		/// </summary>
		protected static new void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
		{
			TemplatedDependentNounRecord.initializeDefaultRuid(ruidBuilder);
			int fieldUiDescriptorIndex = ruidBuilder.FieldUiDescriptorList.Count;
			FieldUIDescriptor.Builder ufmd = null;

			if (FMD_SIGNEE_USER_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				ufmd = setupFieldUIDescriptor(typeof(ChecklistQuestionResponseRecord).Name, fieldUiDescriptorIndex++, FMD_SIGNEE_USER_NAME);
				ufmd.ReadOnly=false;
				ruidBuilder.AddFieldUiDescriptor(ufmd);
			}

			if (FMD_SIGNEE_TEAM_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				ufmd = setupFieldUIDescriptor(typeof(ChecklistQuestionResponseRecord).Name, fieldUiDescriptorIndex++, FMD_SIGNEE_TEAM_NAME);
				ufmd.ReadOnly=false;
				ruidBuilder.AddFieldUiDescriptor(ufmd);
			}

			if (FMD_STRING_ANSWER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				ufmd = setupFieldUIDescriptor(typeof(ChecklistQuestionResponseRecord).Name, fieldUiDescriptorIndex++, FMD_STRING_ANSWER);
				ufmd.ReadOnly=false;
				ruidBuilder.AddFieldUiDescriptor(ufmd);
			}

			if (FMD_GUID_ANSWER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				ufmd = setupFieldUIDescriptor(typeof(ChecklistQuestionResponseRecord).Name, fieldUiDescriptorIndex++, FMD_GUID_ANSWER);
				ufmd.ReadOnly=false;
				ruidBuilder.AddFieldUiDescriptor(ufmd);
			}

			if (FMD_DATETIME_ANSWER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				ufmd = setupFieldUIDescriptor(typeof(ChecklistQuestionResponseRecord).Name, fieldUiDescriptorIndex++, FMD_DATETIME_ANSWER);
				ufmd.ReadOnly=false;
				ruidBuilder.AddFieldUiDescriptor(ufmd);
			}

			if (FMD_FLOAT_ANSWER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				ufmd = setupFieldUIDescriptor(typeof(ChecklistQuestionResponseRecord).Name, fieldUiDescriptorIndex++, FMD_FLOAT_ANSWER);
				ufmd.ReadOnly=false;
				ruidBuilder.AddFieldUiDescriptor(ufmd);
			}
		}

		/// <summary>
		/// The base table info is applied first, and its type hint is then overwritten. The two
		/// default orders and the index are appended to whatever the base added: rows sort by
		/// parent instance id and then instance id, and the PARENT_INSTANCE_ID index covers the
		/// parent column.
		/// </summary>
		protected static new void initializeRecordTableInfo(RecordTableInfo.Builder rti)
		{
			TemplatedDependentNounRecord.initializeRecordTableInfo(rti);
			rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.CHECKLIST_QUESTION_RESPONSE;

			ResultOrder.Builder resultOrder = ResultOrder.CreateBuilder();
			resultOrder.Column = DependentNounRecord.FMD_PARENT_INSTANCE_ID;
			resultOrder.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(resultOrder);

			ResultOrder.Builder resultOrder1 = ResultOrder.CreateBuilder();
			resultOrder1.Column = EntityRecord.FMD_INSTANCE_ID;
			resultOrder1.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(resultOrder1);

			rti.AddGroupName("Checklists");

			TableIndex.Builder tableIndex1 = TableIndex.CreateBuilder();
			tableIndex1.IndexName = "PARENT_INSTANCE_ID";
			tableIndex1.AddColumnId(DependentNounRecord.FMD_PARENT_INSTANCE_ID.Index);
			rti.AddTableIndex(tableIndex1);
		}

		/// <summary>
		/// Builds the prototype metadata in dependency order: fields first, then descriptors and
		/// table info that read them, then the built metadata used for the prototype. It registers
		/// by generic name rather than by metadata id, and GetCanonicalName returns the same name,
		/// so the two strings must change together.
		/// </summary>
		static ChecklistQuestionResponseRecord()
		{
			RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
			rmdBuilder.Id = lanravan.Guid.Convert(new Guid("ffffffff-ffff-ffff-ffff-ffffffffffff"));
			rmdBuilder.RecordTypeName = "Checklist Question Response";
			initializeRecordMetadata(rmdBuilder);
			RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
			initializeDefaultRuid(ruidBuilder);
			rmdBuilder.DefaultRuid = ruidBuilder.Build();
			RecordTableInfo.Builder rtiBuilder = RecordTableInfo.CreateBuilder();
			initializeRecordTableInfo(rtiBuilder);
			rmdBuilder.SetRecordTableInfo(rtiBuilder);
			RecordMetadataPrototype = rmdBuilder.Build();
			RecordFactory.RegisterGeneric("checklistquestion", RecordMetadataPrototype, new ChecklistQuestionResponseRecord(RecordMetadataPrototype));
		}

		public static string GetCanonicalName()
		{
		    return "checklistquestion";
		}

		public static Guid GetRecordMetadataId(Guid firmId, Guid projectId)
		{
		    // Looks up the factory for the given firm and project and asks it for this record
		    // type's table id.
		    return RecordFactory.GetRecordFactory(firmId, projectId).GetTableId<ChecklistQuestionResponseRecord>();
		}

		public static RecordMetadata GetRecordMetadata(Guid firmId, Guid projectId)
		{
		    return RecordFactory.GetRecordFactory(firmId, projectId).GetRecordMetadata<ChecklistQuestionResponseRecord>();
		}

		/// <summary>
		/// Prints only the six fields declared in this class, not inherited ones. Unset values
		/// appear as empty text, because nullable ToString and null string concatenation both yield
		/// an empty string.
		/// </summary>
		public override string DebugString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("RMD: Checklist Question Response\n");
			sb.Append("\tSigneeUserName = " + SigneeUserName + "\n");
			sb.Append("\tSigneeTeamName = " + SigneeTeamName + "\n");
			sb.Append("\tStringAnswer = " + StringAnswer + "\n");
			sb.Append("\tGuidAnswer = " + GuidAnswer.ToString() + "\n");
			sb.Append("\tDateTimeAnswer = " + DateTimeAnswer.ToString() + "\n");
			sb.Append("\tFloatAnswer = " + FloatAnswer.ToString() + "\n");
			sb.Append("\n");
			return sb.ToString();
		}
	}
}
