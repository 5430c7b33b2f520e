using log4net;
using lanravan;
using Google.ProtocolBuffers;
using System;
using Guid = System.Guid;

namespace PelteFen.ObjectProperty  // package of the *Record.cs files
{
    /// <summary>
    ///  Basis_DTOSelectorRuleGroupRecord
    ///  <br>M6 Record attribute mapping class to access fields in Basis Tenant for DTO Selector Rules in code.</br>
    ///  Wrapper class for Basis_DTOSelectorRuleGroupRecord that provides a clean, high level API for accessing
    ///  and manipulating Basis_DTOSelectorRuleGroupRecord M6 records.
    /// </summary>
    public class DTOSelectorRuleGroupRecord : EntityRecord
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
        /// Mixed Case Name of field in DTOSelectorRuleGroupRecord
        /// </summary>
        /// <returns> MixedCaseName public attribute of FMD_PARENT_INSTANCE_ID
        ///           e.g. "Parent Instance Id" for parent_instance_id in Basis_DTOSelectorRuleGroupRecord record class</returns>
        public static FieldMetadata FMD_PARENT_INSTANCE_ID;

        /// <summary>
        /// Mixed Case Name of field in DTOSelectorRuleGroupRecord
        /// </summary>
        /// <returns> MixedCaseName public attribute of FMD_SEQUENCE_NUM
        ///           e.g. "Sequence Num" for sequencenum in Basis_DTOSelectorRuleGroupRecord record class</returns>
        public static FieldMetadata FMD_SEQUENCE_NUM;

        /// <summary>
        /// Mixed Case Name of field in DTOSelectorRuleGroupRecord
        /// </summary>
        /// <returns> MixedCaseName public attribute of FMD_AND_OR_MODE
        ///           e.g. "AndOrMode" for and_or_mode in Basis_DTOSelectorRuleGroupRecord record class</returns>
        public static FieldMetadata FMD_AND_OR_MODE;
        
        /// <summary>
        /// Registers record class with RecordFactory
        /// </summary>
        public static void RegisterWithRecordFactory()
        {
            // call to static initializers is enough and logging may or may not be desired
        }

        /// <summary>
        /// Can be null
        /// </summary>
        public Guid? ParentInstanceId
        {
            get
            {
                Field.Builder f = GetField(DTOSelectorRuleGroupRecord.FMD_PARENT_INSTANCE_ID);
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
                SetField(DTOSelectorRuleGroupRecord.FMD_PARENT_INSTANCE_ID, f);
            }
        }
        /// <summary>
        /// Gets the SequenceNum for this configured Basis_DTOSelectorRuleGroupRecord record instance.
        /// </summary>
        public int? SequenceNum
        {
            get
            {
                Field.Builder f = GetField(DTOSelectorRuleGroupRecord.FMD_SEQUENCE_NUM);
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
                SetField(DTOSelectorRuleGroupRecord.FMD_SEQUENCE_NUM, f);
            }
        }
        /// <summary>
        /// Gets the AndOrMode for this configured Basis_DTOSelectorRuleGroupRecord record instance.
        /// </summary>
        public String AndOrMode
        {
            get
            {
                Field.Builder f = GetField(DTOSelectorRuleGroupRecord.FMD_AND_OR_MODE);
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
                SetField(DTOSelectorRuleGroupRecord.FMD_AND_OR_MODE, f);
            }
        }

        /// <summary>
        /// Can be used to construct a record if the user wants a blank
        /// record rather than get one from the context
        /// </summary>
        public DTOSelectorRuleGroupRecord()
            : this(DTOSelectorRuleGroupRecord.RecordMetadata)
        {
        }

        /// <summary>
        /// Constructs a Basis_DTOSelectorRuleGroupRecord object using the provided RMD
        /// </summary>
        /// <param> the RMD for this class </param>
        public DTOSelectorRuleGroupRecord(RecordMetadata rmd)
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
            return new DTOSelectorRuleGroupRecord(rmd);
        }

        /// <summary>
        /// Initialize RecordMetadata for a DTOSelectorRuleGroupRecord
        /// </summary>
        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            EntityRecord.initializeRecordMetadata(rmdBuilder); // call inherited: sets up most fields

            int fieldNumber = rmdBuilder.FieldMetadataList.Count;
            DTOSelectorRuleGroupRecord.FMD_PARENT_INSTANCE_ID = setupField(typeof(DTOSelectorRuleGroupRecord).Name, fieldNumber++, "FMD_PARENT_INSTANCE_ID", "Parent Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(DTOSelectorRuleGroupRecord.FMD_PARENT_INSTANCE_ID);
            DTOSelectorRuleGroupRecord.FMD_SEQUENCE_NUM = setupField(typeof(DTOSelectorRuleGroupRecord).Name, fieldNumber++, "FMD_SEQUENCE_NUM", "Sequence Num", FieldMetadata.Types.FieldValueStorageType.INT, null);
            rmdBuilder.AddFieldMetadata(DTOSelectorRuleGroupRecord.FMD_SEQUENCE_NUM);
            DTOSelectorRuleGroupRecord.FMD_AND_OR_MODE = setupField(typeof(DTOSelectorRuleGroupRecord).Name, fieldNumber++, "FMD_AND_OR_MODE", "AndOrMode", FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(DTOSelectorRuleGroupRecord.FMD_AND_OR_MODE);
        }

        protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            EntityRecord.initializeDefaultRuid(ruidBuilder); // call inherited: sets up most fields

            int fieldInRUIDOrder = ruidBuilder.FieldUiDescriptorList.Count;

            FieldUIDescriptor.Builder fuid = null;

            if (FMD_PARENT_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(DTOSelectorRuleGroupRecord).Name, fieldInRUIDOrder++, DTOSelectorRuleGroupRecord.FMD_PARENT_INSTANCE_ID);
                fuid.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuid);
            }
            if (FMD_SEQUENCE_NUM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(DTOSelectorRuleGroupRecord).Name, fieldInRUIDOrder++, DTOSelectorRuleGroupRecord.FMD_SEQUENCE_NUM);
                fuid.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(fuid);
            }
            if (FMD_AND_OR_MODE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
            {
                fuid = setupFieldUIDescriptor(typeof(DTOSelectorRuleGroupRecord).Name, fieldInRUIDOrder++, DTOSelectorRuleGroupRecord.FMD_AND_OR_MODE);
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
            defaultRO.Column = DTOSelectorRuleGroupRecord.FMD_PARENT_INSTANCE_ID;
            defaultRO.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(defaultRO);

            ResultOrder.Builder defaultRO2 = ResultOrder.CreateBuilder();
            defaultRO2.Column = DTOSelectorRuleGroupRecord.FMD_SEQUENCE_NUM;
            defaultRO2.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(defaultRO2);

            // User group instances of this record belong to
            rti.AddGroupName("admin");
            rti.AddGroupName("config");
            rti.AddGroupName("DTO");
        }

        /// <summary>
        /// Static-Initialize the current record. This static block establishes
        /// the static-singleton RMD object for this record class and registers
        /// it with the supplied RecordFactory.
        /// </summary>
        static DTOSelectorRuleGroupRecord()
        {
            RecordMetadataId = new Guid("{15AE002B-BC3E-4289-9BC1-4D597CFE1200}");

            RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
            rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdBuilder.RecordTypeName = "DTO Selector Rule Group Record";
            initializeRecordMetadata(rmdBuilder);

            RecordUIDescriptor.Builder defaultRuidBuilder = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(defaultRuidBuilder);
            rmdBuilder.DefaultRuid = defaultRuidBuilder.Build();

            RecordTableInfo.Builder rtiBuilder = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rtiBuilder);
            rmdBuilder.SetRecordTableInfo(rtiBuilder);

            DTOSelectorRuleGroupRecord.RecordMetadata = rmdBuilder.Build();

            RecordFactory.RegisterStaticWithName(RecordMetadataId, RecordMetadata,
                                             new DTOSelectorRuleGroupRecord(RecordMetadata), "dtoselectorrulegrouprecord");
        }

        public static String GetCanonicalName()
        {
            return "dtoselectorrulegrouprecord";
        }

        /// <summary>
        /// A debug string for the instance.
        /// </summary>
        public override String DebugString()
        {
            return "RMD: " + RecordMetadata.RecordTypeName + "\n"
            + "\tParentInstanceId = " + this.ParentInstanceId.ToString() + "\n"
            + "\tSequenceNum = " + this.SequenceNum.ToString() + "\n"
            + "\tAndOrMode = " + this.AndOrMode + "\n"
            + "\n";
        }


    }
}
