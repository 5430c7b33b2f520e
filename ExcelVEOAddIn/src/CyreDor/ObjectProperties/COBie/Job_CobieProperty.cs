/*
 * Defines the job record type for COBie properties. The static constructor builds the record
 * metadata once: it takes the common fields from initCommonFieldMetadata, appends eleven job
 * fields, derives a default UI column layout from the finished field list and registers a
 * prototype in recordFactoryRepository under RecordMetadataId. An instance gets its values in one
 * of two ways. The full constructor runs initFields and then writes every job field through its
 * FMD_ metadata. Create copies fields by position out of a lanravan.Record whose type id matches.
 */
using System;
using System.Text;
using PelteFen;


namespace CyreDor.ObjectProperties.COBie
{
    public class Job_CobieProperty : AbstractCobieProperty
    {
        public static readonly Guid RecordMetadataId        = new Guid("{61DA6809-7906-42db-98B5-220BD9BA65FD}");
        /// <summary>
        /// Hides the base member through new, so code typed as this class reads the job metadata.
        /// It stays null until the static constructor assigns the built result.
        /// </summary>
        public new static readonly lanravan.RecordMetadata RecordMetadata = null;
        
        /// <summary>
        /// Built in the static constructor and also attached to RecordMetadata as its default UI
        /// descriptor.
        /// </summary>
        private static readonly lanravan.RecordUIDescriptor DefaultRUID = null;

        /// <summary>
        /// The FMD_ fields are assigned in the static constructor, which runs before any outside
        /// access to them. The value constructor uses them to address each field.
        /// </summary>
        public static lanravan.FieldMetadata FMD_STATUS = null;
        public static lanravan.FieldMetadata FMD_TYPE_NAME = null;
        public static lanravan.FieldMetadata FMD_DURATION = null;
        public static lanravan.FieldMetadata FMD_DURATION_UNIT = null;
        public static lanravan.FieldMetadata FMD_START = null;
        public static lanravan.FieldMetadata FMD_TASK_START_UNIT = null;
        public static lanravan.FieldMetadata FMD_FREQUENCY = null;
        public static lanravan.FieldMetadata FMD_FREQUENCY_UNIT = null;
        public static lanravan.FieldMetadata FMD_TASK_NUMBER = null;
        public static lanravan.FieldMetadata FMD_PRIORS = null;
        public static lanravan.FieldMetadata FMD_RESOURCE_NAMES = null;

		/// <summary>
		/// The body is empty. Calling it still makes C# run the static constructor first, and that
		/// constructor registers the prototype.
		/// </summary>
		public static void RegisterWithRecordFactory()
		{
		}

        static Job_CobieProperty()
		{
            Guid recordId = Job_CobieProperty.RecordMetadataId;
			lanravan.RecordMetadata.Builder rb = lanravan.RecordMetadata.CreateBuilder();
			rb.Id = lanravan.Guid.Convert(recordId);
			rb.RecordTypeName = "Job_CobieProperty";

			// The returned value becomes the index of the first job field, and each block below
			// post-increments it, so indices stay consecutive. For example, a return of 7 gives
			// status 7, typeName 8 and resourceNames 17.
			int metaIndex = initCommonFieldMetadata(rb);

            // One builder is reused for every field. Each block takes its snapshot with Build
            // before Clear, so the next field starts empty.
            lanravan.FieldMetadata.Builder fmdB = lanravan.FieldMetadata.CreateBuilder();

            fmdB.Index = metaIndex++;
            fmdB.FieldName = "status";
            fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_STATUS = fmdB.Build();
            rb.AddFieldMetadata(FMD_STATUS);
            SetDefaultFieldDisplayName(recordId, FMD_STATUS, "Status");
            fmdB.Clear();

                    
			fmdB.Index = metaIndex++;
			fmdB.FieldName = "typeName";
			fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
			FMD_TYPE_NAME = fmdB.Build();
			rb.AddFieldMetadata(FMD_TYPE_NAME);
            Record.SetDefaultFieldDisplayName(recordId, FMD_TYPE_NAME, "TypeName");
			fmdB.Clear();

            fmdB.Index = metaIndex++;
            fmdB.FieldName = "duration";
            // Duration and frequency use INT storage, and the value constructor fills them through
            // ValueInt. The storage type and the setter must change together.
            fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.INT;
            FMD_DURATION = fmdB.Build();
            rb.AddFieldMetadata(FMD_DURATION);
            SetDefaultFieldDisplayName(recordId, FMD_DURATION, "Duration");
            fmdB.Clear();

			fmdB.Index = metaIndex++;
			fmdB.FieldName = "durationUnit";
			fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
			FMD_DURATION_UNIT = fmdB.Build();
			rb.AddFieldMetadata(FMD_DURATION_UNIT);
            Record.SetDefaultFieldDisplayName(recordId, FMD_DURATION_UNIT, "DurationUnit");
			fmdB.Clear();

			fmdB.Index = metaIndex++;
			fmdB.FieldName = "start";
			fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
			FMD_START = fmdB.Build();
			rb.AddFieldMetadata(FMD_START);
            SetDefaultFieldDisplayName(recordId, FMD_START, "Start");
			fmdB.Clear();

            fmdB.Index = metaIndex++;
            fmdB.FieldName = "taskStartUnit";
            fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_TASK_START_UNIT = fmdB.Build();
            rb.AddFieldMetadata(FMD_TASK_START_UNIT);
            SetDefaultFieldDisplayName(recordId, FMD_TASK_START_UNIT, "TaskStartUnit");
            fmdB.Clear();

            fmdB.Index = metaIndex++;
            fmdB.FieldName = "frequency";
            fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.INT;
            FMD_FREQUENCY = fmdB.Build();
            rb.AddFieldMetadata(FMD_FREQUENCY);
            SetDefaultFieldDisplayName(recordId, FMD_FREQUENCY, "Frequency");
            fmdB.Clear();

            fmdB.Index = metaIndex++;
            fmdB.FieldName = "frequencyUnit";
            fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_FREQUENCY_UNIT = fmdB.Build();
            rb.AddFieldMetadata(FMD_FREQUENCY_UNIT);
            SetDefaultFieldDisplayName(recordId, FMD_FREQUENCY_UNIT, "FrequencyUnit");
            fmdB.Clear();

            fmdB.Index = metaIndex++;
            fmdB.FieldName = "taskNumber";
            fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_TASK_NUMBER = fmdB.Build();
            rb.AddFieldMetadata(FMD_TASK_NUMBER);
            SetDefaultFieldDisplayName(recordId, FMD_TASK_NUMBER, "TaskNumber");
            fmdB.Clear();

            fmdB.Index = metaIndex++;
            fmdB.FieldName = "priors";
            fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_PRIORS = fmdB.Build();
            rb.AddFieldMetadata(FMD_PRIORS);
            SetDefaultFieldDisplayName(recordId, FMD_PRIORS, "Priors");
            fmdB.Clear();

            fmdB.Index = metaIndex++;
            fmdB.FieldName = "resourceNames";
            fmdB.ValueStorageType = lanravan.FieldMetadata.Types.FieldValueStorageType.STRING;
            FMD_RESOURCE_NAMES = fmdB.Build();
            rb.AddFieldMetadata(FMD_RESOURCE_NAMES);
            // This is the last field, and the builder is not used again, so no Clear follows.
            SetDefaultFieldDisplayName(recordId, FMD_RESOURCE_NAMES, "ResourceNames");

			lanravan.RecordUIDescriptor.Builder ruidb = lanravan.RecordUIDescriptor.CreateBuilder();
			int columnIndex = 0;

			foreach (lanravan.FieldMetadata fmd in rb.FieldMetadataList)
			{
				lanravan.FieldUIDescriptor.Builder fuidb = null;
				// The property value and created-by fields are left out of the default UI. Every
				// other field asks getDefaultFieldUIDescriptor for a descriptor.
				if (!FMD_PROPERTY_VALUE.Equals(fmd) && !FMD_CREATED_BY_ID.Equals(fmd))
				{
					fuidb = getDefaultFieldUIDescriptor(recordId, fmd);
				}
				// A skipped or null descriptor consumes no column, so columns have no gaps. For
				// example, the list A, PROPERTY_VALUE, B gives A column 0 and B column 1.
				if (fuidb != null)
				{
					fuidb.ColumnIndex = columnIndex++;
					ruidb.AddFieldUiDescriptor(fuidb);
				}
			}
			
			// The UI descriptor must be attached to rb before rb.Build, or the record metadata
			// would not carry it.
			DefaultRUID = ruidb.Build();
			rb.DefaultRuid = DefaultRUID;

			RecordMetadata = rb.Build();
            // The prototype is created only after RecordMetadata is assigned, so its
            // GetRecordMetadata override returns the built metadata. The factory can then reach
            // this type's Create through the type id.
            recordFactoryRepository[recordId] = new Job_CobieProperty();
		}

        /// <summary>
        /// This is the parameterless form that the prototype and Create rely on. Fields start from
        /// initFields only.
        /// </summary>
        public Job_CobieProperty()
        {
            initFields();
        }

        /// <summary>
        /// The common values go to the base constructor, with String.Empty as its third argument.
        /// initFields runs before any job value is written.
        /// </summary>
        public Job_CobieProperty(Guid raldevanObjectId, Guid propertyId,
            String name, String category, String description,
            String status, String typeName, int duration,
            String durationUnit, String start, String taskStartUnit,
            int frequency, String frequencyUnit, String taskNumber,
            String priors, String resourceNames,
            String createdBy, DateTime createdOn)
            : base(raldevanObjectId, propertyId, String.Empty, name,
                category, description, createdBy, createdOn)
        {
            initFields();

			lanravan.Field.Builder fb = lanravan.Field.CreateBuilder();

        	fb.ValueString = status;
            SetField(FMD_STATUS, fb);
            
        	// A fresh builder for each field keeps every SetField call with its own builder, so no
        	// value from the previous field comes along.
        	fb = lanravan.Field.CreateBuilder();
        	fb.ValueString = typeName;
            SetField(FMD_TYPE_NAME, fb);

            fb = lanravan.Field.CreateBuilder();
            fb.ValueInt = duration;
            SetField(FMD_DURATION, fb);

        	fb = lanravan.Field.CreateBuilder();
        	fb.ValueString = durationUnit;
            SetField(FMD_DURATION_UNIT, fb);
            
            fb = lanravan.Field.CreateBuilder();
            fb.ValueString = start;
            SetField(FMD_START, fb);

            fb = lanravan.Field.CreateBuilder();
            fb.ValueString = taskStartUnit;
            SetField(FMD_TASK_START_UNIT, fb);

            fb = lanravan.Field.CreateBuilder();
            fb.ValueInt = frequency;
            SetField(FMD_FREQUENCY, fb);

            fb = lanravan.Field.CreateBuilder();
            fb.ValueString = frequencyUnit;
            SetField(FMD_FREQUENCY_UNIT, fb);

            fb = lanravan.Field.CreateBuilder();
            fb.ValueString = taskNumber;
            SetField(FMD_TASK_NUMBER, fb);

            fb = lanravan.Field.CreateBuilder();
            fb.ValueString = priors;
            SetField(FMD_PRIORS, fb);

            fb = lanravan.Field.CreateBuilder();
            fb.ValueString = resourceNames;
            SetField(FMD_RESOURCE_NAMES, fb);

        }

        public override Guid GetRecordMetadataId() { return RecordMetadataId; }
        public override lanravan.RecordMetadata GetRecordMetadata() { return RecordMetadata; }
        public override lanravan.RecordUIDescriptor GetDefaultRUID() { return DefaultRUID; }

        /// <summary>
        /// Create rejects a record whose TypeId, converted to a Guid, differs from
        /// RecordMetadataId: it writes an error to the console and returns null. Otherwise it fills
        /// a new instance.
        /// </summary>
        public override Record Create(lanravan.Record r)
        {
            Job_CobieProperty job = new Job_CobieProperty();
            if (!lanravan.Guid.Convert(r.TypeId).Equals(RecordMetadataId))
            {
                Console.WriteLine("ERROR: Job_CobieProperty::Create() called w/ incompatible record: " + r);
                return null;
            }
            // Fields are copied by position, so the source record must list them in the same index
            // order as RecordMetadata.
            for (int i = 0; i < r.FieldCount; i++)
            {
                lanravan.Field f = r.GetField(i);
                job.setField(i, lanravan.Field.CreateBuilder(f));
            }
            return job;
        }
    }
}
