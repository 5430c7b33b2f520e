using log4net;
using lanravan;
using Google.ProtocolBuffers;
using System;
using Guid = System.Guid;

namespace PelteFen.ObjectProperty  // package of the *Record.cs files
{
    /// <summary>
    ///  Basis_DTORecord
    ///  <br>M6 Record attribute mapping class to access fields in Basis Tenant for DTO Records in code.</br>
    ///  Wrapper class for Basis_DTORecord that provides a clean, high level API for accessing
    ///  and manipulating Basis_DTORecord M6 records.
    /// </summary>
    public class DTORecord : EntityRecord
    {
        /// <summary>
        /// The record metadata id of the this record class.
        /// </summary>
        public static readonly Guid RecordMetadataId;

        /// <summary>
        /// The RMD object for this record class.
        /// </summary>
        public static readonly RecordMetadata RecordMetadata;

        /// <summary>
        /// Mixed Case Name of field in DTORecord
        /// </summary>
        /// <returns> MixedCaseName public attribute of FMD_NAME
        ///           e.g. "Name" for name in Basis_DTORecord record class</returns>
        public static FieldMetadata FMD_NAME;

        /// <summary>
        /// Mixed Case Name of field in DTORecord
        /// </summary>
        /// <returns> MixedCaseName public attribute of FMD_ENABLED
        ///           e.g. "Enabled" for enabled in Basis_DTORecord record class</returns>
        public static FieldMetadata FMD_ENABLED;

        /// <summary>
        /// Mixed Case Name of field in DTORecord
        /// </summary>
        /// <returns> MixedCaseName public attribute of FMD_SEQUENCE_NUM
        ///           e.g. "Sequence Num" for sequencenum in Basis_DTORecord record class</returns>
        public static FieldMetadata FMD_SEQUENCE_NUM;

        /// <summary>
        /// Mixed Case Name of field in DTORecord
        /// </summary>
        /// <returns> MixedCaseName public attribute of FMD_IS_DTO_GROUP
        ///           e.g. "Is DTO Group" for is_dto_group in Basis_DTORecord record class</returns>
        public static FieldMetadata FMD_IS_DTO_GROUP;

        /// <summary>
        /// Mixed Case Name of field in DTORecord
        /// </summary>
        /// <returns> MixedCaseName public attribute of FMD_PARENT_INSTANCE_ID
        ///           e.g. "Parent Instance Id" for parent_instance_id in Basis_DTORecord record class</returns>
        public static FieldMetadata FMD_PARENT_INSTANCE_ID;

        /// <summary>
        /// Mixed Case Name of field in DTORecord
        /// </summary>
        /// <returns> MixedCaseName public attribute of FMD_NOTES
        ///           e.g. "Notes" for notes in Basis_DTORecord record class</returns>
        public static FieldMetadata FMD_NOTES;

        /// <summary>
        /// Mixed Case Name of field in DTORecord
        /// </summary>
        /// <returns> MixedCaseName public attribute of FMD_SELECTOR_TYPE
        ///           e.g. "Selector Type" for selector_type in Basis_DTORecord record class</returns>
        public static FieldMetadata FMD_SELECTOR_TYPE;

        /// <summary>
        /// Mixed Case Name of field in DTORecord
        /// </summary>
        /// <returns> MixedCaseName public attribute of FMD_RAW_SQL_SELECTOR
        ///           e.g. "Raw SQL Selector" for raw_sql_selector in Basis_DTORecord record class</returns>
        public static FieldMetadata FMD_RAW_SQL_SELECTOR;

        public const String DTO_TYPE_DTO = "DTO";
        public const String DTO_TYPE_SelectorRuleGroup = "SelectorRuleGroup";
        public const String DTO_TYPE_SelectorRule = "SelectorRule";
        public const String DTO_TYPE_Action = "Action";

        public const String FUNCTION_TYPE_text = "text";
        public const String FUNCTION_TYPE_substr = "substr";
        public const String FUNCTION_TYPE_number = "number";
        public const String FUNCTION_TYPE_math = "math";
        public const String FUNCTION_TYPE_tag = "tag";
        public const String FUNCTION_TYPE_property = "property";
        
        /// <summary>
        /// Registers record class with RecordFactory
        /// </summary>
        public static void RegisterWithRecordFactory()
        {
            // call to static initializers is enough and logging may or may not be desired
        }

        /// <summary>
        /// Gets the Name for this configured Basis_DTORecord record instance.
        /// </summary>
        public String Name
        {
            get
            {
                Field.Builder f = GetField(DTORecord.FMD_NAME);
                if (f.HasValueString)
                {
                    return f.ValueString;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                Field.Builder f = new Field.Builder();
                if (value != null)
                {
                    f.SetValueString(value);
                }
                SetField(DTORecord.FMD_NAME, f);
            }
        }
        /// <summary>
        /// Gets the Enabled for this configured Basis_DTORecord record instance.
        /// </summary>
        public int? Enabled
        {
            get
            {
                Field.Builder f = GetField(DTORecord.FMD_ENABLED);
                if (f.HasValueInt)
                {
                    return f.ValueInt;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                Field.Builder f = new Field.Builder();
                if (value != null)
                {
                    f.SetValueInt((int)value);
                }
                SetField(DTORecord.FMD_ENABLED, f);
            }
        }
        /// <summary>
        /// Gets the SequenceNum for this configured Basis_DTORecord record instance.
        /// </summary>
        public int? SequenceNum
        {
            get
            {
                Field.Builder f = GetField(DTORecord.FMD_SEQUENCE_NUM);
                if (f.HasValueInt)
                {
                    return f.ValueInt;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                Field.Builder f = new Field.Builder();
                if (value != null)
                {
                    f.SetValueInt((int)value);
                }
                SetField(DTORecord.FMD_SEQUENCE_NUM, f);
            }
        }
        /// <summary>
        /// Gets the isDtoGroup for this configured Basis_DTORecord record instance.
        /// </summary>
        public int? isDtoGroup
        {
            get
            {
                Field.Builder f = GetField(DTORecord.FMD_IS_DTO_GROUP);
                if (f.HasValueInt)
                {
                    return f.ValueInt;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                Field.Builder f = new Field.Builder();
                if (value != null)
                {
                    f.SetValueInt((int)value);
                }
                SetField(DTORecord.FMD_IS_DTO_GROUP, f);
            }
        }

        /// <summary>
        /// Can be null
        /// </summary>
        public Guid? ParentInstanceId
        {
            get
            {
                Field.Builder f = GetField(DTORecord.FMD_PARENT_INSTANCE_ID);
                if (f.HasValueGuid)
                {
                    return lanravan.Guid.Convert(f.ValueGuid);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                Field.Builder f = new Field.Builder();
                if (value != null)
                {
                    f.SetValueGuid(lanravan.Guid.Convert((Guid)value));
                }
                SetField(DTORecord.FMD_PARENT_INSTANCE_ID, f);
            }
        }

        /// <summary>
        /// Gets the Notes for this configured Basis_DTORecord record instance.
        /// </summary>
        public String Notes
        {
            get
            {
                Field.Builder f = GetField(DTORecord.FMD_NOTES);
                if (f.HasValueString)
                {
                    return f.ValueString;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                Field.Builder f = new Field.Builder();
                if (value != null)
                {
                    f.SetValueString(value);
                }
                SetField(DTORecord.FMD_NOTES, f);
            }
        }
        /// <summary>
        /// Gets the SelectorType for this configured Basis_DTORecord record instance.
        /// </summary>
        public String SelectorType
        {
            get
            {
                Field.Builder f = GetField(DTORecord.FMD_SELECTOR_TYPE);
                if (f.HasValueString)
                {
                    return f.ValueString;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                Field.Builder f = new Field.Builder();
                if (value != null)
                {
                    f.SetValueString(value);
                }
                SetField(DTORecord.FMD_SELECTOR_TYPE, f);
            }
        }
        /// <summary>
        /// Gets the RawSQLSelector for this configured Basis_DTORecord record instance.
        /// </summary>
        public String RawSQLSelector
        {
            get
            {
                Field.Builder f = GetField(DTORecord.FMD_RAW_SQL_SELECTOR);
                if (f.HasValueString)
                {
                    return f.ValueString;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                Field.Builder f = new Field.Builder();
                if (value != null)
                {
                    f.SetValueString(value);
                }
                SetField(DTORecord.FMD_RAW_SQL_SELECTOR, f);
            }
        }

        /// <summary>
        /// Can be used to construct a record if the user wants a blank
        /// record rather than get one from the context
        /// </summary>
        public DTORecord()
            : this(DTORecord.RecordMetadata)
        {
        }

        /// <summary>
        /// Constructs a Basis_DTORecord object using the provided RMD
        /// </summary>
        /// <param> the RMD for this class </param>
        public DTORecord(RecordMetadata rmd)
            : base(rmd)
        {
            initFields();
        }

        /// <summary>
        /// Creates an instance of this record type
        /// </summary>
        /// <param> the RMD for this class </param>
        internal override Record NewInstance(RecordMetadata rmd)
        {
            return new DTORecord(rmd);
        }

        /// <summary>
        /// Initialize RecordMetadata for a DTORecord
        /// </summary>
        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            EntityRecord.initializeRecordMetadata(rmdBuilder); // call inherited: sets up most fields

            int fieldNumber = rmdBuilder.FieldMetadataList.Count;
            DTORecord.FMD_NAME = setupField(typeof(DTORecord).Name, fieldNumber++, "FMD_NAME", "Name", FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(DTORecord.FMD_NAME);
            DTORecord.FMD_ENABLED = setupField(typeof(DTORecord).Name, fieldNumber++, "FMD_ENABLED", "Enabled", FieldMetadata.Types.FieldValueStorageType.INT, null);
            rmdBuilder.AddFieldMetadata(DTORecord.FMD_ENABLED);
            DTORecord.FMD_SEQUENCE_NUM = setupField(typeof(DTORecord).Name, fieldNumber++, "FMD_SEQUENCE_NUM", "Sequence Num", FieldMetadata.Types.FieldValueStorageType.INT, null);
            rmdBuilder.AddFieldMetadata(DTORecord.FMD_SEQUENCE_NUM);
            DTORecord.FMD_IS_DTO_GROUP = setupField(typeof(DTORecord).Name, fieldNumber++, "FMD_IS_DTO_GROUP", "Is DTO Group", FieldMetadata.Types.FieldValueStorageType.INT, null);
            rmdBuilder.AddFieldMetadata(DTORecord.FMD_IS_DTO_GROUP);
            DTORecord.FMD_PARENT_INSTANCE_ID = setupField(typeof(DTORecord).Name, fieldNumber++, "FMD_PARENT_INSTANCE_ID", "Parent Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(DTORecord.FMD_PARENT_INSTANCE_ID);
            DTORecord.FMD_NOTES = setupField(typeof(DTORecord).Name, fieldNumber++, "FMD_NOTES", "Notes", FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(DTORecord.FMD_NOTES);
            DTORecord.FMD_SELECTOR_TYPE = setupField(typeof(DTORecord).Name, fieldNumber++, "FMD_SELECTOR_TYPE", "Selector Type", FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(DTORecord.FMD_SELECTOR_TYPE);
            DTORecord.FMD_RAW_SQL_SELECTOR = setupField(typeof(DTORecord).Name, fieldNumber++, "FMD_RAW_SQL_SELECTOR", "Raw SQL Selector", FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(DTORecord.FMD_RAW_SQL_SELECTOR);
        }

        protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            EntityRecord.initializeDefaultRuid(ruidBuilder); // call inherited: sets up most fields

            int fieldInRUIDOrder = ruidBuilder.FieldUiDescriptorList.Count;

            FieldUIDescriptor.Builder fuid = null;

            if (FMD_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(DTORecord).Name, fieldInRUIDOrder++, DTORecord.FMD_NAME);
                fuid.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuid);
            }
            if (FMD_ENABLED.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(DTORecord).Name, fieldInRUIDOrder++, DTORecord.FMD_ENABLED);
                fuid.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuid);
            }
            if (FMD_SEQUENCE_NUM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(DTORecord).Name, fieldInRUIDOrder++, DTORecord.FMD_SEQUENCE_NUM);
                fuid.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuid);
            }
            if (FMD_IS_DTO_GROUP.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(DTORecord).Name, fieldInRUIDOrder++, DTORecord.FMD_IS_DTO_GROUP);
                fuid.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuid);
            }
            if (FMD_PARENT_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(DTORecord).Name, fieldInRUIDOrder++, DTORecord.FMD_PARENT_INSTANCE_ID);
                fuid.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuid);
            }
            if (FMD_NOTES.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(DTORecord).Name, fieldInRUIDOrder++, DTORecord.FMD_NOTES);
                fuid.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuid);
            }
            if (FMD_SELECTOR_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(DTORecord).Name, fieldInRUIDOrder++, DTORecord.FMD_SELECTOR_TYPE);
                fuid.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuid);
            }
            if (FMD_RAW_SQL_SELECTOR.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(DTORecord).Name, fieldInRUIDOrder++, DTORecord.FMD_RAW_SQL_SELECTOR);
                fuid.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuid);
            }
        }

        protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            EntityRecord.initializeRecordTableInfo(rti); // call inherited

            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.OTHER;

            // Default ordering for a list of this records
            ResultOrder.Builder defaultRO = ResultOrder.CreateBuilder();
            defaultRO.Column = DTORecord.FMD_PARENT_INSTANCE_ID;
            defaultRO.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(defaultRO);

            ResultOrder.Builder defaultRO2 = ResultOrder.CreateBuilder();
            defaultRO2.Column = DTORecord.FMD_SEQUENCE_NUM;
            defaultRO2.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(defaultRO2);

            // User group instances of this record belong to
            rti.AddGroupName("admin");
            rti.AddGroupName("config");
            rti.AddGroupName(DTO_TYPE_DTO);
        }


        /// <summary>
        /// Static-Initialize the current record. This static block establishes
        /// the static-singleton RMD object for this record class and registers
        /// it with the supplied RecordFactory.
        /// </summary>
        static DTORecord()
        {
            RecordMetadataId = new Guid("{D8F1167B-3BB2-4AFD-A66D-B1F37FBBBECE}");

            RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
            rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdBuilder.RecordTypeName = "DTO Record";
            initializeRecordMetadata(rmdBuilder);

            RecordUIDescriptor.Builder defaultRuidBuilder = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(defaultRuidBuilder);
            rmdBuilder.DefaultRuid = defaultRuidBuilder.Build();

            RecordTableInfo.Builder rtiBuilder = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rtiBuilder);
            rmdBuilder.SetRecordTableInfo(rtiBuilder);

            DTORecord.RecordMetadata = rmdBuilder.Build();

            RecordFactory.RegisterStaticWithName(RecordMetadataId, RecordMetadata,
                                             new DTORecord(RecordMetadata), "dtorecord");
        }

        public static String GetCanonicalName()
        {
            return "dtorecord";
        }

        /// <summary>
        /// A debug string for the instance.
        /// </summary>
        public override String DebugString()
        {
            return "RMD: " + RecordMetadata.RecordTypeName + "\n"
            + "\tName = " + this.Name + "\n"
            + "\tEnabled = " + this.Enabled.ToString() + "\n"
            + "\tSequenceNum = " + this.SequenceNum.ToString() + "\n"
            + "\tisDtoGroup = " + this.isDtoGroup.ToString() + "\n"
            + "\tParentInstanceId = " + this.ParentInstanceId.ToString() + "\n"
            + "\tNotes = " + this.Notes + "\n"
            + "\tSelectorType = " + this.SelectorType + "\n"
            + "\tRawSQLSelector = " + this.RawSQLSelector + "\n"
            + "\n";
        }


    }
}
