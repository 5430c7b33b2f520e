/*
 * Defines one record type, named "Cx Item Phase Configuration" in its metadata, whose thirteen
 * values live in the generic field store of the Record base class and are reached through typed
 * properties. The static constructor builds the metadata in a fixed order: field descriptors
 * first, then a default UI descriptor for each field, then table info. It then builds the metadata
 * object and registers it with RecordFactory together with a prototype instance. Each property
 * reads or writes one field through GetField or SetField using the matching FMD_* descriptor, so
 * those statics must be filled before any instance is used. Every record built through the
 * constructors, including the prototype and those made by NewInstance, starts with a freshly
 * generated instance id.
 */
using System;
using System.Runtime.CompilerServices;
using Google.ProtocolBuffers;


namespace PelteFen.ObjectProperty
{
    /// <summary>
    /// Holds thirteen fields: eight nullable ints, two strings, two GUIDs and one timestamp. The
    /// RESPONSIBLE_GROUP_* and VALIDATOR_NAME_* constants are plain strings and are not referenced
    /// by any member of this class.
    /// </summary>
    public class OLD_IntelCxItemPhaseConfigurationRecord : Record
    {
        // A unique ID that identifies the RMD of this record.
        public static readonly Guid RecordMetadataId = new Guid("d878f91e-7bab-4e1f-9f50-5cb24b9d8acd");

        // The RMD message that defines the fields of this record type. This object will be generated
        // when this source file is first included in an application (usually through the static 
        // constructor).
        public static readonly lanravan.RecordMetadata RecordMetadata;

        // Field metadata for each field in the RMD. These objects are populated when this file is first 
        // included in an application (usually through the static constructor).
        public static lanravan.FieldMetadata FMD_PHASE_NAME;
        public static lanravan.FieldMetadata FMD_USES_CHECKLISTS;
        public static lanravan.FieldMetadata FMD_USES_NCR;
        public static lanravan.FieldMetadata FMD_USES_COR;
        public static lanravan.FieldMetadata FMD_USES_DWN;
        public static lanravan.FieldMetadata FMD_IS_MINOR_CHECKPOINT;
        public static lanravan.FieldMetadata FMD_IS_MAJOR_CHECKPOINT;
        public static lanravan.FieldMetadata FMD_IS_PARALLEL;
        public static lanravan.FieldMetadata FMD_ORDINAL;
        public static lanravan.FieldMetadata FMD_RESPONSIBLE_GROUP;
        public static lanravan.FieldMetadata FMD_INSTANCE_ID;
        public static lanravan.FieldMetadata FMD_MODIFIED_BY;
        public static lanravan.FieldMetadata FMD_MODIFIED_DATE;

        // The set of permitted values for the field 'Responsible Group'.
        public const string RESPONSIBLE_GROUP_DB_Super = "DB_Super";
        public const string RESPONSIBLE_GROUP_DB_AandE = "DB_AandE";
        public const string RESPONSIBLE_GROUP_DB_QC = "DB_QC";
        public const string RESPONSIBLE_GROUP_Intel_QC = "Intel_QC";
        public const string RESPONSIBLE_GROUP_Intel_CSO = "Intel_CSO";
        public const string RESPONSIBLE_GROUP_3rd_Party = "3rd_Party";

        // Rule names valid for this record type.
        public const string VALIDATOR_NAME_AllPredecessorPhasesComplete = "AllPredecessorPhasesComplete";
        public const string VALIDATOR_NAME_AllChecklistsClosed = "AllChecklistsClosed";
        public const string VALIDATOR_NAME_AllIssuesClosed = "AllIssuesClosed";
        public const string VALIDATOR_NAME_AllPredecessorCxItemsCCC = "AllPredecessorCxItemsCCC";
        public const string VALIDATOR_NAME_AllPredecessorCxItemsComplete = "AllPredecessorCxItemsComplete";

        /// <summary>
        /// Calling this static method makes the runtime run the class's static constructor, if it
        /// has not run yet, before the call. That builds RecordMetadata and registers it with
        /// RecordFactory. The body itself does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoOptimization)] // Works around C# compiler issue dealing with static constructors in .Net Framework 4.5.2
        public static void RegisterWithRecordFactory()
        {
        }

        #region Typed Field accessors.

        /// <summary>
        /// Unlike the int properties, string fields are tested with HasValueString, so an unset
        /// Phase reads as null.
        /// </summary>
        public string Phase
        {
            get
            {
                lanravan.Field.Builder fb = GetField(FMD_PHASE_NAME);

                return fb.HasValueString ? fb.ValueString : null;
            }
            set
            {
                lanravan.Field.Builder fb = new lanravan.Field.Builder();

                // A null value leaves the new builder without a string, but SetField is still
                // called. Assigning null therefore writes a field that has no string value.
                if (value != null)
                {
                    fb.SetValueString(value);
                }

                SetField(FMD_PHASE_NAME, fb);
            }
        }

        /// <summary>
        /// Stored in an int slot, not a bool. The getter returns null when no int is set, so
        /// callers can tell an unset field apart from 0.
        /// </summary>
        public int? UsesChecklists
        {
            get
            {
                lanravan.Field.Builder fb = GetField(FMD_USES_CHECKLISTS);

                return fb.HasValueInt ? fb.ValueInt : (int?)null;
            }
            set
            {
                lanravan.Field.Builder fb = new lanravan.Field.Builder();

                // A null assignment writes a builder with no int, which the getter above then
                // reads back as null.
                if (value.HasValue)
                {
                    fb.SetValueInt(value.Value);
                }

                SetField(FMD_USES_CHECKLISTS, fb);
            }
        }

        /// <summary>
        /// Same nullable-int pattern as UsesChecklists, bound to FMD_USES_NCR.
        /// </summary>
        public int? UsesNCR
        {
            get
            {
                lanravan.Field.Builder fb = GetField(FMD_USES_NCR);

                return fb.HasValueInt ? fb.ValueInt : (int?)null;
            }
            set
            {
                lanravan.Field.Builder fb = new lanravan.Field.Builder();

                if (value.HasValue)
                {
                    fb.SetValueInt(value.Value);
                }

                SetField(FMD_USES_NCR, fb);
            }
        }

        /// <summary>
        /// Same nullable-int pattern, bound to FMD_USES_COR.
        /// </summary>
        public int? UsesCOR
        {
            get
            {
                lanravan.Field.Builder fb = GetField(FMD_USES_COR);

                return fb.HasValueInt ? fb.ValueInt : (int?)null;
            }
            set
            {
                lanravan.Field.Builder fb = new lanravan.Field.Builder();

                if (value.HasValue)
                {
                    fb.SetValueInt(value.Value);
                }

                SetField(FMD_USES_COR, fb);
            }
        }

        /// <summary>
        /// Same nullable-int pattern, bound to FMD_USES_DWN.
        /// </summary>
        public int? UsesDWN
        {
            get
            {
                lanravan.Field.Builder fb = GetField(FMD_USES_DWN);

                return fb.HasValueInt ? fb.ValueInt : (int?)null;
            }
            set
            {
                lanravan.Field.Builder fb = new lanravan.Field.Builder();

                if (value.HasValue)
                {
                    fb.SetValueInt(value.Value);
                }

                SetField(FMD_USES_DWN, fb);
            }
        }

        /// <summary>
        /// Same nullable-int pattern, bound to FMD_IS_MINOR_CHECKPOINT. Any int is accepted, not
        /// only 0 or 1.
        /// </summary>
        public int? IsMinorCheckPoint
        {
            get
            {
                lanravan.Field.Builder fb = GetField(FMD_IS_MINOR_CHECKPOINT);

                return fb.HasValueInt ? fb.ValueInt : (int?)null;
            }
            set
            {
                lanravan.Field.Builder fb = new lanravan.Field.Builder();

                if (value.HasValue)
                {
                    fb.SetValueInt(value.Value);
                }

                SetField(FMD_IS_MINOR_CHECKPOINT, fb);
            }
        }

        /// <summary>
        /// Same nullable-int pattern, bound to FMD_IS_MAJOR_CHECKPOINT.
        /// </summary>
        public int? IsMajorCheckPoint
        {
            get
            {
                lanravan.Field.Builder fb = GetField(FMD_IS_MAJOR_CHECKPOINT);

                return fb.HasValueInt ? fb.ValueInt : (int?)null;
            }
            set
            {
                lanravan.Field.Builder fb = new lanravan.Field.Builder();

                if (value.HasValue)
                {
                    fb.SetValueInt(value.Value);
                }

                SetField(FMD_IS_MAJOR_CHECKPOINT, fb);
            }
        }

        /// <summary>
        /// Same nullable-int pattern, bound to FMD_IS_PARALLEL.
        /// </summary>
        public int? IsParallel
        {
            get
            {
                lanravan.Field.Builder fb = GetField(FMD_IS_PARALLEL);

                return fb.HasValueInt ? fb.ValueInt : (int?)null;
            }
            set
            {
                lanravan.Field.Builder fb = new lanravan.Field.Builder();

                if (value.HasValue)
                {
                    fb.SetValueInt(value.Value);
                }

                SetField(FMD_IS_PARALLEL, fb);
            }
        }

        /// <summary>
        /// Ordinal is the column initializeRecordTableInfo uses for the default ascending result
        /// order. Changing this field's descriptor changes how lists of these records are sorted by
        /// default.
        /// </summary>
        public int? Ordinal
        {
            get
            {
                lanravan.Field.Builder fb = GetField(FMD_ORDINAL);

                return fb.HasValueInt ? fb.ValueInt : (int?)null;
            }
            set
            {
                lanravan.Field.Builder fb = new lanravan.Field.Builder();

                if (value.HasValue)
                {
                    fb.SetValueInt(value.Value);
                }

                SetField(FMD_ORDINAL, fb);
            }
        }

        /// <summary>
        /// Accepts any string. The RESPONSIBLE_GROUP_* constants list the permitted values, but
        /// neither the getter nor the setter compares against them.
        /// </summary>
        public string ResponsibleGroup
        {
            get
            {
                lanravan.Field.Builder fb = GetField(FMD_RESPONSIBLE_GROUP);

                return fb.HasValueString ? fb.ValueString : null;
            }
            set
            {
                lanravan.Field.Builder fb = new lanravan.Field.Builder();

                if (value != null)
                {
                    fb.SetValueString(value);
                }

                SetField(FMD_RESPONSIBLE_GROUP, fb);
            }
        }

        /// <summary>
        /// lanravan.Guid.Convert is used in both directions between System.Guid and the stored GUID
        /// form. The constructor fills this field, so a new record reads a non-null id until null
        /// is assigned.
        /// </summary>
        public Guid? InstanceId
        {
            get
            {
                lanravan.Field.Builder fb = GetField(FMD_INSTANCE_ID);

                return fb.HasValueGuid ? lanravan.Guid.Convert(fb.ValueGuid) : (Guid?)null;
            }
            set
            {
                lanravan.Field.Builder fb = new lanravan.Field.Builder();

                if (value.HasValue)
                {
                    fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
                }

                SetField(FMD_INSTANCE_ID, fb);
            }
        }

        /// <summary>
        /// The metadata marks this field as the modifying user's id, and the default UI shows it
        /// read-only through the GUID-to-name service.
        /// </summary>
        public Guid? ModifiedBy
        {
            get
            {
                lanravan.Field.Builder fb = GetField(FMD_MODIFIED_BY);

                return fb.HasValueGuid ? lanravan.Guid.Convert(fb.ValueGuid) : (Guid?)null;
            }
            set
            {
                lanravan.Field.Builder fb = new lanravan.Field.Builder();

                if (value.HasValue)
                {
                    fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
                }

                SetField(FMD_MODIFIED_BY, fb);
            }
        }

        /// <summary>
        /// Converted to and from the stored timestamp by lanravan.DateTime.Convert. The metadata
        /// records this field as the record's modification timestamp.
        /// </summary>
        public DateTime? ModifiedDate
        {
            get
            {
                lanravan.Field.Builder fb = GetField(FMD_MODIFIED_DATE);

                return fb.HasValueTimestamp ? lanravan.DateTime.Convert(fb.ValueTimestamp) : (DateTime?)null;
            }
            set
            {
                lanravan.Field.Builder fb = new lanravan.Field.Builder();

                if (value.HasValue)
                {
                    fb.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
                }

                SetField(FMD_MODIFIED_DATE, fb);
            }
        }

        #endregion

        /// <summary>
        /// Uses the static RecordMetadata, which the static constructor has built before any
        /// instance constructor can run.
        /// </summary>
        public OLD_IntelCxItemPhaseConfigurationRecord() : this(RecordMetadata) { }
        public OLD_IntelCxItemPhaseConfigurationRecord(lanravan.RecordMetadata rmd) : base(rmd)
        {
            // initFields is called before the instance id is written, so the SetField below comes
            // after whatever setup it does.
            initFields();

            // Initialize the instance id with a new value rather than zero.
            lanravan.Field.Builder fb = lanravan.Field.CreateBuilder();
            // Each construction draws a new random GUID, so the prototype registered in the static
            // constructor and every record made later each get their own id rather than an
            // all-zero one.
            fb.ValueGuid = lanravan.Guid.Convert(Guid.NewGuid());
            SetField(FMD_INSTANCE_ID, fb);
        }

        /// <summary>
        /// Lets the base class create this concrete type from a given metadata object. The new
        /// record goes through the full constructor and so gets its own fresh instance id.
        /// </summary>
        internal override Record NewInstance(lanravan.RecordMetadata rmd)
        {
            return new OLD_IntelCxItemPhaseConfigurationRecord(rmd);
        }

        protected static void initializeRecordMetadata(lanravan.RecordMetadata.Builder rmdBuilder)
        {
            // Field numbering continues from whatever the builder already holds. With an empty
            // builder, the value passed to setupField runs from 0 for Phase to 12 for
            // ModifiedDate, because fmd++ passes the current value before incrementing. Reordering
            // the blocks below changes these numbers.
            int fmd = rmdBuilder.FieldMetadataList.Count;

            // Each block assigns the static descriptor before adding it to the builder, because
            // the properties, the UI descriptor code and the table info all read these statics
            // afterwards.
            FMD_PHASE_NAME = setupField(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fmd++,
                "FMD_PHASE_NAME", 
                "Phase", 
                lanravan.FieldMetadata.Types.FieldValueStorageType.STRING,
                null);
            rmdBuilder.AddFieldMetadata(FMD_PHASE_NAME);

            FMD_USES_CHECKLISTS = setupField(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fmd++,
                "FMD_USES_CHECKLISTS", 
                "Uses Checklists", 
                lanravan.FieldMetadata.Types.FieldValueStorageType.INT,
                null);
            rmdBuilder.AddFieldMetadata(FMD_USES_CHECKLISTS);

            FMD_USES_NCR = setupField(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fmd++,
                "FMD_USES_NCR", 
                "Uses NCR", 
                lanravan.FieldMetadata.Types.FieldValueStorageType.INT,
                null);
            rmdBuilder.AddFieldMetadata(FMD_USES_NCR);

            FMD_USES_COR = setupField(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fmd++,
                "FMD_USES_COR", 
                "Uses COR", 
                lanravan.FieldMetadata.Types.FieldValueStorageType.INT,
                null);
            rmdBuilder.AddFieldMetadata(FMD_USES_COR);

            FMD_USES_DWN = setupField(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fmd++,
                "FMD_USES_DWN", 
                "Uses DWN", 
                lanravan.FieldMetadata.Types.FieldValueStorageType.INT,
                null);
            rmdBuilder.AddFieldMetadata(FMD_USES_DWN);

            FMD_IS_MINOR_CHECKPOINT = setupField(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fmd++,
                "FMD_IS_MINOR_CHECKPOINT", 
                "Is Minor Checkpoint", 
                lanravan.FieldMetadata.Types.FieldValueStorageType.INT,
                null);
            rmdBuilder.AddFieldMetadata(FMD_IS_MINOR_CHECKPOINT);

            FMD_IS_MAJOR_CHECKPOINT = setupField(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fmd++,
                "FMD_IS_MAJOR_CHECKPOINT", 
                "Is Major Checkpoint", 
                lanravan.FieldMetadata.Types.FieldValueStorageType.INT,
                null);
            rmdBuilder.AddFieldMetadata(FMD_IS_MAJOR_CHECKPOINT);

            FMD_IS_PARALLEL = setupField(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fmd++,
                "FMD_IS_PARALLEL", 
                "Is Parallel", 
                lanravan.FieldMetadata.Types.FieldValueStorageType.INT,
                null);
            rmdBuilder.AddFieldMetadata(FMD_IS_PARALLEL);

            FMD_ORDINAL = setupField(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fmd++,
                "FMD_ORDINAL", 
                "Ordinal", 
                lanravan.FieldMetadata.Types.FieldValueStorageType.INT,
                null);
            rmdBuilder.AddFieldMetadata(FMD_ORDINAL);

            FMD_RESPONSIBLE_GROUP = setupField(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fmd++,
                "FMD_RESPONSIBLE_GROUP", 
                "Responsible Group", 
                lanravan.FieldMetadata.Types.FieldValueStorageType.STRING,
                null);
            rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_GROUP);

            // This field becomes the primary key in the table info and receives a new GUID in
            // every constructor call.
            FMD_INSTANCE_ID = setupField(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fmd++,
                "FMD_INSTANCE_ID", 
                "Instance Id", 
                lanravan.FieldMetadata.Types.FieldValueStorageType.GUID,
                null);
            rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);

            FMD_MODIFIED_BY = setupField(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fmd++,
                "FMD_MODIFIED_BY", 
                "Modified By", 
                lanravan.FieldMetadata.Types.FieldValueStorageType.GUID,
                null);
            rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);

            FMD_MODIFIED_DATE = setupField(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fmd++,
                "FMD_MODIFIED_DATE", 
                "Modified Date", 
                lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP,
                null);
            rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);

            // These three calls read Index from descriptors created above, so they must stay after
            // the matching setupField calls. They tell the metadata which fields hold the instance
            // id, the modifying user and the modification time.
            rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            rmdBuilder.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
            rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);
        }

        [MethodImpl(MethodImplOptions.NoOptimization)] // Works around C# compiler issue dealing with static constructors in .Net Framework 4.5.2
        protected static void initializeDefaultRuid(lanravan.RecordUIDescriptor.Builder ruidBuilder)
        {
            // UI descriptor numbering also starts at the builder's current count; for an empty
            // builder the thirteen descriptors get 0 through 12 in the same order as the fields.
            int fuid = ruidBuilder.FieldUiDescriptorList.Count;

            // One builder variable is reused; each branch assigns a fresh descriptor to it before
            // adding it.
            lanravan.FieldUIDescriptor.Builder fuidBuilder = null;

            // Only fields not stored as RECORD get a UI descriptor. None of the thirteen fields
            // here uses RECORD storage (they are STRING, INT, GUID or TIMESTAMP), so every branch
            // runs.
            if (FMD_PHASE_NAME.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fuid++, FMD_PHASE_NAME);

                // The first ten fields are editable in the default UI; only the last three are set
                // read-only.
                fuidBuilder.ReadOnly = false;

                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

            if (FMD_USES_CHECKLISTS.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fuid++, FMD_USES_CHECKLISTS);

                fuidBuilder.ReadOnly = false;

                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

            if (FMD_USES_NCR.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fuid++, FMD_USES_NCR);

                fuidBuilder.ReadOnly = false;

                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

            if (FMD_USES_COR.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fuid++, FMD_USES_COR);

                fuidBuilder.ReadOnly = false;

                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

            if (FMD_USES_DWN.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fuid++, FMD_USES_DWN);

                fuidBuilder.ReadOnly = false;

                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

            if (FMD_IS_MINOR_CHECKPOINT.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fuid++, FMD_IS_MINOR_CHECKPOINT);

                fuidBuilder.ReadOnly = false;

                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

            if (FMD_IS_MAJOR_CHECKPOINT.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fuid++, FMD_IS_MAJOR_CHECKPOINT);

                fuidBuilder.ReadOnly = false;

                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

            if (FMD_IS_PARALLEL.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fuid++, FMD_IS_PARALLEL);

                fuidBuilder.ReadOnly = false;

                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

            if (FMD_ORDINAL.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fuid++, FMD_ORDINAL);

                fuidBuilder.ReadOnly = false;

                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

            if (FMD_RESPONSIBLE_GROUP.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fuid++, FMD_RESPONSIBLE_GROUP);

                fuidBuilder.ReadOnly = false;

                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

            // The last three fields, which the metadata ties to the instance id and modification
            // tracking, are read-only in the default UI.
            if (FMD_INSTANCE_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fuid++, FMD_INSTANCE_ID);

                fuidBuilder.ReadOnly = true;

                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

            if (FMD_MODIFIED_BY.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fuid++, FMD_MODIFIED_BY);

                fuidBuilder.ReadOnly = true;
                // Marks the value as a user-id GUID and enables the GUID-to-name service for it,
                // instead of presenting it as a plain GUID.
                fuidBuilder.UseGuidToNameService = true;
                fuidBuilder.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;

                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }

            if (FMD_MODIFIED_DATE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(OLD_IntelCxItemPhaseConfigurationRecord).Name, fuid++, FMD_MODIFIED_DATE);

                fuidBuilder.ReadOnly = true;

                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
        }

        protected static void initializeRecordTableInfo(lanravan.RecordTableInfo.Builder rti)
        {
            // Sets the type hint for the table form of these records.
            rti.RecordTableTypeHint = lanravan.RecordTableInfo.Types.RecordTableTypeHint.CX_ITEM_PHASE_CONFIGURATION_LIST;

            // The primary key is given by field index and is the instance id alone.
            rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);

            var ordering = lanravan.ResultOrder.CreateBuilder();
            // Unlike the primary key, the ordering column is given as the descriptor object, not
            // its index. Records with Ordinal 3, 1 and 2 are listed by default as 1, 2, 3.
            ordering.Column = FMD_ORDINAL;
            ordering.Order = lanravan.ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(ordering);

            // Two group names are attached, in this order.
            rti.AddGroupName("Intel");
            rti.AddGroupName("Commissioning");
        }

        // Static initializer to setup the record metadata.
        [MethodImpl(MethodImplOptions.NoOptimization)] // Works around C# compiler issue dealing with static constructors in .Net Framework 4.5.2
        static OLD_IntelCxItemPhaseConfigurationRecord()
        {
            // Order matters here: field metadata first, because the UI descriptor and table info
            // read the FMD_* statics. The metadata is built last, and only then used to make the
            // registered prototype, whose constructor also needs FMD_INSTANCE_ID.
            lanravan.RecordMetadata.Builder rmdBuilder = lanravan.RecordMetadata.CreateBuilder();

            rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdBuilder.RecordTypeName = "Cx Item Phase Configuration";

            initializeRecordMetadata(rmdBuilder);

            lanravan.RecordUIDescriptor.Builder ruidBuilder = lanravan.RecordUIDescriptor.CreateBuilder();

            initializeDefaultRuid(ruidBuilder);

            // The UI descriptor is built and stored in the metadata builder before the table info
            // is attached.
            rmdBuilder.DefaultRuid = ruidBuilder.Build();
            
            lanravan.RecordTableInfo.Builder rti = lanravan.RecordTableInfo.CreateBuilder();

            initializeRecordTableInfo(rti);

            // The table info builder itself is passed here, not a built object.
            rmdBuilder.SetRecordTableInfo(rti);

            // Build the RMD object now.
            RecordMetadata = rmdBuilder.Build();

            // Register this RMD with the record factory.
            RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new OLD_IntelCxItemPhaseConfigurationRecord(RecordMetadata));
        }

        /// <summary>
        /// Prints each field on its own tab-indented line. Unset values print as empty text,
        /// because concatenating a null string adds nothing and ToString on a nullable with no
        /// value returns an empty string. An unset Ordinal therefore shows as "Ordinal = ".
        /// ModifiedDate is formatted with the current culture.
        /// </summary>
        public override string DebugString()
        {
            return "RMD: Cx Item Phase Configuration\n" +
                "\tPhase = " + Phase + "\n" +
                "\tUsesChecklists = " + UsesChecklists.ToString() + "\n" +
                "\tUsesNCR = " + UsesNCR.ToString() + "\n" +
                "\tUsesCOR = " + UsesCOR.ToString() + "\n" +
                "\tUsesDWN = " + UsesDWN.ToString() + "\n" +
                "\tIsMinorCheckPoint = " + IsMinorCheckPoint.ToString() + "\n" +
                "\tIsMajorCheckPoint = " + IsMajorCheckPoint.ToString() + "\n" +
                "\tIsParallel = " + IsParallel.ToString() + "\n" +
                "\tOrdinal = " + Ordinal.ToString() + "\n" +
                "\tResponsibleGroup = " + ResponsibleGroup + "\n" +
                "\tInstanceId = " + InstanceId.ToString() + "\n" +
                "\tModifiedBy = " + ModifiedBy.ToString() + "\n" +
                "\tModifiedDate = " + ModifiedDate.ToString() + "\n" +
                "\n";
        }
    }
}
