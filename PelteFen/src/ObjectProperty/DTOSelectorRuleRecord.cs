/*
 * Defines a stored rule row that holds, under a parent instance id and a sequence number, a rule
 * type, a column name, an operator name, a column value and an and/or mode, on top of the five
 * common fields of EntityRecord. The static constructor builds the type's metadata once: field
 * metadata, then a default UI descriptor, then table info. Each of those steps first runs the
 * EntityRecord step of the same name, so the inherited fields come first. It ends by registering a
 * prototype instance with RecordFactory under the type id and the canonical name. The typed
 * properties read and write values through GetField and SetField, keyed by the static FMD_
 * descriptors that the static constructor assigns.
 */
using lanravan;
using Google.ProtocolBuffers;
using System;
using System.Text;

namespace PelteFen.ObjectProperty
{
    public class DTOSelectorRuleRecord : EntityRecord
    {
        /// <summary>
        /// Fixed type id. Its initializer runs before the static constructor body, which copies it
        /// into the metadata and uses it as the registration key.
        /// </summary>
        public static readonly System.Guid RecordMetadataId = new System.Guid("{0AF304A7-7FBA-4044-AF42-32E06F56F138}");
        /// <summary>
        /// Assigned only in the static constructor. The parameterless constructor and the
        /// registered prototype both depend on it.
        /// </summary>
        public static readonly RecordMetadata RecordMetadata;

        /// <summary>
        /// Descriptors for the seven rule fields. They are assigned in initializeRecordMetadata in
        /// this order and serve as keys for the property accessors, the UI descriptor and the
        /// default sort order.
        /// </summary>
        public static FieldMetadata FMD_PARENT_INSTANCE_ID;
        public static FieldMetadata FMD_SEQUENCE_NUM;
        public static FieldMetadata FMD_RULE_TYPE;
        public static FieldMetadata FMD_COLUMN_NAME;
        public static FieldMetadata FMD_OPERATOR_NAME;
        public static FieldMetadata FMD_COLUMN_VALUE;
        public static FieldMetadata FMD_AND_OR_MODE;



        public static void RegisterWithRecordFactory()
        { }

        // FieldAccessor methods for field ParentInstanceId
        public System.Guid? ParentInstanceId
        {
            // Returns null when the stored field has no GUID value. Otherwise it converts the
            // stored form back to System.Guid.
            get
            {
                Field.Builder fb = GetField(DTOSelectorRuleRecord.FMD_PARENT_INSTANCE_ID);
                return (fb.HasValueGuid) ? (System.Guid?)lanravan.Guid.Convert(fb.ValueGuid) : null;
            }
            // Always stores a fresh builder, so assigning null leaves the field with no value
            // rather than keeping the previous one.
            set
            {
                Field.Builder fb = new Field.Builder();
                if (value != null)
                {
                    fb.SetValueGuid(lanravan.Guid.Convert((System.Guid)value));
                }
                SetField(DTOSelectorRuleRecord.FMD_PARENT_INSTANCE_ID, fb);
            }
        }

        // FieldAccessor methods for field SequenceNum
        public int? SequenceNum
        {
            get
            {
                Field.Builder fb = GetField(DTOSelectorRuleRecord.FMD_SEQUENCE_NUM);
                // Null only when no int is stored. A stored 0 comes back as 0, not as null.
                return (fb.HasValueInt) ? (int?)fb.ValueInt : null;
            }
            set
            {
                Field.Builder fb = new Field.Builder();
                if (value != null)
                {
                    fb.SetValueInt((int)value);
                }
                SetField(DTOSelectorRuleRecord.FMD_SEQUENCE_NUM, fb);
            }
        }

        // FieldAccessor methods for field RuleType
        public string RuleType
        {
            get
            {
                Field.Builder fb = GetField(DTOSelectorRuleRecord.FMD_RULE_TYPE);
                return (fb.HasValueString) ? fb.ValueString : null;
            }
            // Same pattern as every setter here: a null value replaces the field with an empty
            // builder, which clears it.
            set
            {
                Field.Builder fb = new Field.Builder();
                if (value != null)
                {
                    fb.SetValueString(value);
                }
                SetField(DTOSelectorRuleRecord.FMD_RULE_TYPE, fb);
            }
        }

        // FieldAccessor methods for field ColumnName
        public string ColumnName
        {
            get
            {
                Field.Builder fb = GetField(DTOSelectorRuleRecord.FMD_COLUMN_NAME);
                return (fb.HasValueString) ? fb.ValueString : null;
            }
            set
            {
                Field.Builder fb = new Field.Builder();
                if (value != null)
                {
                    fb.SetValueString(value);
                }
                SetField(DTOSelectorRuleRecord.FMD_COLUMN_NAME, fb);
            }
        }

        // FieldAccessor methods for field OperatorName
        public string OperatorName
        {
            get
            {
                Field.Builder fb = GetField(DTOSelectorRuleRecord.FMD_OPERATOR_NAME);
                return (fb.HasValueString) ? fb.ValueString : null;
            }
            set
            {
                Field.Builder fb = new Field.Builder();
                if (value != null)
                {
                    fb.SetValueString(value);
                }
                SetField(DTOSelectorRuleRecord.FMD_OPERATOR_NAME, fb);
            }
        }

        // FieldAccessor methods for field ColumnValue
        public string ColumnValue
        {
            get
            {
                Field.Builder fb = GetField(DTOSelectorRuleRecord.FMD_COLUMN_VALUE);
                return (fb.HasValueString) ? fb.ValueString : null;
            }
            set
            {
                Field.Builder fb = new Field.Builder();
                if (value != null)
                {
                    fb.SetValueString(value);
                }
                SetField(DTOSelectorRuleRecord.FMD_COLUMN_VALUE, fb);
            }
        }

        // FieldAccessor methods for field AndOrMode
        public string AndOrMode
        {
            get
            {
                Field.Builder fb = GetField(DTOSelectorRuleRecord.FMD_AND_OR_MODE);
                return (fb.HasValueString) ? fb.ValueString : null;
            }
            set
            {
                Field.Builder fb = new Field.Builder();
                if (value != null)
                {
                    fb.SetValueString(value);
                }
                SetField(DTOSelectorRuleRecord.FMD_AND_OR_MODE, fb);
            }
        }

        /// <summary>
        /// Passes the type's own metadata, so it relies on the static constructor having already
        /// assigned RecordMetadata.
        /// </summary>
        public DTOSelectorRuleRecord() : this(RecordMetadata) { }
        /// <summary>
        /// The base constructor runs first: it calls initFields and assigns a new random
        /// InstanceId. Only after that does this body call initFields.
        /// </summary>
        public DTOSelectorRuleRecord(RecordMetadata rmd) : base(rmd)
        {
            this.initFields();
        }

        /// <summary>
        /// Lets the factory create another record of this type from a given metadata. Each new
        /// instance gets its own random InstanceId from the EntityRecord constructor.
        /// </summary>
        internal override Record NewInstance(RecordMetadata rmd)
        {
            return new DTOSelectorRuleRecord(rmd);
        }

        /// <summary>
        /// Hides the EntityRecord static method of the same name rather than overriding it, so the
        /// base fields appear only because of the explicit base call below.
        /// </summary>
        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            // This call also reassigns the static FMD_ fields of EntityRecord to the descriptors
            // it creates for this builder.
            EntityRecord.initializeRecordMetadata(rmdBuilder);

            // On the fresh builder from the static constructor, the base call has just added five
            // fields, so this is 5. The seven fields below are passed indexes 5 through 11, with
            // ParentInstanceId getting 5 and AndOrMode getting 11.
            int fieldIndex = rmdBuilder.FieldMetadataList.Count;

            FMD_PARENT_INSTANCE_ID = setupField(typeof(DTOSelectorRuleRecord).Name,
                                          fieldIndex++,
                                          "FMD_PARENT_INSTANCE_ID",
                                          "Parent Instance Id",
                                          FieldMetadata.Types.FieldValueStorageType.GUID,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_PARENT_INSTANCE_ID);

            FMD_SEQUENCE_NUM = setupField(typeof(DTOSelectorRuleRecord).Name,
                                          fieldIndex++,
                                          "FMD_SEQUENCE_NUM",
                                          "Sequence Num",
                                          FieldMetadata.Types.FieldValueStorageType.INT,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_SEQUENCE_NUM);

            FMD_RULE_TYPE = setupField(typeof(DTOSelectorRuleRecord).Name,
                                          fieldIndex++,
                                          "FMD_RULE_TYPE",
                                          "Rule Type",
                                          FieldMetadata.Types.FieldValueStorageType.STRING,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_RULE_TYPE);

            FMD_COLUMN_NAME = setupField(typeof(DTOSelectorRuleRecord).Name,
                                          fieldIndex++,
                                          "FMD_COLUMN_NAME",
                                          "Column Name",
                                          FieldMetadata.Types.FieldValueStorageType.STRING,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_COLUMN_NAME);

            FMD_OPERATOR_NAME = setupField(typeof(DTOSelectorRuleRecord).Name,
                                          fieldIndex++,
                                          "FMD_OPERATOR_NAME",
                                          "Operator Name",
                                          FieldMetadata.Types.FieldValueStorageType.STRING,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_OPERATOR_NAME);

            FMD_COLUMN_VALUE = setupField(typeof(DTOSelectorRuleRecord).Name,
                                          fieldIndex++,
                                          "FMD_COLUMN_VALUE",
                                          "Column Value",
                                          FieldMetadata.Types.FieldValueStorageType.STRING,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_COLUMN_VALUE);

            FMD_AND_OR_MODE = setupField(typeof(DTOSelectorRuleRecord).Name,
                                          fieldIndex++,
                                          "FMD_AND_OR_MODE",
                                          "AndOrMode",
                                          FieldMetadata.Types.FieldValueStorageType.STRING,
                                          null);
            rmdBuilder.AddFieldMetadata(FMD_AND_OR_MODE);
        }

        /// <summary>
        /// Appends one UI descriptor per field after the inherited ones and skips any field stored
        /// as RECORD. The counter moves only when a descriptor is added, so UI positions stay
        /// contiguous.
        /// </summary>
        protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            EntityRecord.initializeDefaultRuid(ruidBuilder);

            int fieldIndex = ruidBuilder.FieldUiDescriptorList.Count;
            FieldUIDescriptor.Builder fuidBuilder = null;

            // All seven fields here are GUID, INT or STRING, so every branch runs and each rule
            // field is editable. This differs from the read-only InstanceId that the base call
            // adds.
            if (FMD_PARENT_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(DTOSelectorRuleRecord).Name, fieldIndex++, FMD_PARENT_INSTANCE_ID);
                fuidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
            if (FMD_SEQUENCE_NUM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(DTOSelectorRuleRecord).Name, fieldIndex++, FMD_SEQUENCE_NUM);
                fuidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
            if (FMD_RULE_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(DTOSelectorRuleRecord).Name, fieldIndex++, FMD_RULE_TYPE);
                fuidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
            if (FMD_COLUMN_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(DTOSelectorRuleRecord).Name, fieldIndex++, FMD_COLUMN_NAME);
                fuidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
            if (FMD_OPERATOR_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(DTOSelectorRuleRecord).Name, fieldIndex++, FMD_OPERATOR_NAME);
                fuidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
            if (FMD_COLUMN_VALUE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(DTOSelectorRuleRecord).Name, fieldIndex++, FMD_COLUMN_VALUE);
                fuidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
            if (FMD_AND_OR_MODE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuidBuilder = setupFieldUIDescriptor(typeof(DTOSelectorRuleRecord).Name, fieldIndex++, FMD_AND_OR_MODE);
                fuidBuilder.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuidBuilder);
            }
           
        }

        /// <summary>
        /// The base call registers InstanceId as the primary key. This method then adds the type
        /// hint, a default ascending sort and three group names.
        /// </summary>
        protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            EntityRecord.initializeRecordTableInfo(rti);
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.OTHER;

            ResultOrder.Builder roFMD_PARENT_INSTANCE_ID = ResultOrder.CreateBuilder();
            roFMD_PARENT_INSTANCE_ID.Column = DTOSelectorRuleRecord.FMD_PARENT_INSTANCE_ID;
            roFMD_PARENT_INSTANCE_ID.Order = ResultOrder.Types.Order.ASC;

            // The order of the AddDefaultResultOrder calls sets sort priority: parent instance id
            // first, then sequence number within each parent. For example, rows (B,1), (A,2),
            // (A,1) come out as (A,1), (A,2), (B,1).
            rti.AddDefaultResultOrder(roFMD_PARENT_INSTANCE_ID);

            ResultOrder.Builder roFMD_SEQUENCE_NUM = ResultOrder.CreateBuilder();
            roFMD_SEQUENCE_NUM.Column = DTOSelectorRuleRecord.FMD_SEQUENCE_NUM;
            roFMD_SEQUENCE_NUM.Order = ResultOrder.Types.Order.ASC;

            rti.AddDefaultResultOrder(roFMD_SEQUENCE_NUM);

            rti.AddGroupName("admin");
            rti.AddGroupName("config");
            rti.AddGroupName("DTO");
        }

        /// <summary>
        /// Step order matters. The field metadata must exist before the UI step reads the FMD_
        /// storage types and before the table step uses the FMD_ descriptors. RecordMetadata must
        /// also be assigned before the prototype constructor below reads it.
        /// </summary>
        static DTOSelectorRuleRecord()
        {
            RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
            rmdBuilder.Id = lanravan.Guid.Convert(PelteFen.ObjectProperty.DTOSelectorRuleRecord.RecordMetadataId);
            rmdBuilder.RecordTypeName = "DTO Selector Rule Record";
            initializeRecordMetadata(rmdBuilder);

            RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(ruidBuilder);
            rmdBuilder.DefaultRuid = ruidBuilder.Build();

            RecordTableInfo.Builder rtiBuilder = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rtiBuilder);
            rmdBuilder.SetRecordTableInfo(rtiBuilder);

            RecordMetadata = rmdBuilder.Build();

            // Registers the finished metadata, a prototype built from it and the canonical name
            // under the type id. Like any other instance, the prototype has its own random
            // InstanceId.
            RecordFactory.RegisterStaticWithName(PelteFen.ObjectProperty.DTOSelectorRuleRecord.RecordMetadataId,
                             PelteFen.ObjectProperty.DTOSelectorRuleRecord.RecordMetadata,
                             new PelteFen.ObjectProperty.DTOSelectorRuleRecord(PelteFen.ObjectProperty.DTOSelectorRuleRecord.RecordMetadata),
                             GetCanonicalName());
        }

        /// <summary>
        /// Lower-case name passed to RecordFactory together with the type id when the static
        /// constructor registers this type.
        /// </summary>
        public static string GetCanonicalName()
        {
            return "dtoselectorrulerecord";
        }

        /// <summary>
        /// Writes one tab-indented line per field under a header. An absent nullable value or a
        /// null string prints nothing after the equals sign.
        /// </summary>
        public override string DebugString()
        {
            return ("RMD: DTO Selector Rule Record\n" +
                    "\tParentInstanceId = " + this.ParentInstanceId.ToString() + "\n" +
                    "\tSequenceNum = " + this.SequenceNum.ToString() + "\n" +
                    "\tRuleType = " + this.RuleType + "\n" +
                    "\tColumnName = " + this.ColumnName + "\n" +
                    "\tOperatorName = " + this.OperatorName + "\n" +
                    "\tColumnValue = " + this.ColumnValue + "\n" +
                    "\tAndOrMode = " + this.AndOrMode + "\n" +
                    "\n");

        }
    }
}
