/*
 * Defines the inspection record type as a PelteFen.Record subclass. The static constructor builds,
 * once, a schema of twenty-one fields, a matching set of UI descriptors and table info, and every
 * instance shares them. Each field's FieldMetadata is kept in a public static, so other code can
 * address a field by its metadata instead of by position. The static constructor ends by storing a
 * prototype instance in the base class's factory table under RecordMetadataId. Create on that
 * prototype turns a lanravan.Record with the same type id into a new InspectionRecord by copying
 * fields by position, and the constructor gives each new instance a fresh random instance id.
 */
using System;
using PelteFen;
using lanravan;
 

namespace ExcelVEOAddIn
{
    public class InspectionRecord : PelteFen.Record
    {
        #region Private variables
        /// <summary>
        /// Type id for this record kind. It is converted to the lanravan form for the metadata Id,
        /// compared in Create against each incoming record's TypeId, and used as the factory key.
        /// </summary>
        public static readonly System.Guid RecordMetadataId = new System.Guid("{a5ff7b1a-4fc3-47dd-9283-126cfcdd1e3e}");
        /// <summary>
        /// The initializer sets null, and it runs before the static constructor body. The body then
        /// replaces it with the built schema; static readonly allows that assignment only there.
        /// </summary>
        public static readonly RecordMetadata RecordMetadata = null;
        /// <summary>
        /// Built once in the static constructor and also attached to the metadata as DefaultRuid,
        /// so GetDefaultRUID and the metadata hand out the same descriptor.
        /// </summary>
        private static readonly RecordUIDescriptor DefaultRUID;
        #endregion

        #region FieldMetadata
        /// <summary>
        /// Each is assigned once in the static constructor, and the order of the setup calls fixes
        /// the index passed for each field: INSTANCE_ID gets 0, SPIID 1, and so on up to RFI at 20.
        /// Create copies incoming fields by position, so moving or inserting a setup line changes
        /// which stored field lands in which slot.
        /// </summary>
        public static FieldMetadata FMD_INSTANCE_ID;
        public static FieldMetadata FMD_SPIID;
        public static FieldMetadata FMD_SUBCONTRACTOR;
        public static FieldMetadata FMD_SUBCONTRACTOR_CONTACT;
        public static FieldMetadata FMD_INSPECTION_TYPE;
        public static FieldMetadata FMD_STATUS;
        public static FieldMetadata FMD_LOCATION;
        public static FieldMetadata FMD_PERMIT_NUM;
        public static FieldMetadata FMD_INCREMENT;
        public static FieldMetadata FMD_CREATED_BY;
        public static FieldMetadata FMD_CREATED_DATE;
        public static FieldMetadata FMD_LAST_MODIFIED_DATE;
        public static FieldMetadata FMD_RESPONSIBLE_TEAM;
        public static FieldMetadata FMD_RESPONSIBLE_PERSON;
        public static FieldMetadata FMD_SCHEDULED_TIME;
        public static FieldMetadata FMD_NOTE;
        public static FieldMetadata FMD_DRAWING_NUM;
        public static FieldMetadata FMD_CSI_SPEC_SECTION;
        public static FieldMetadata FMD_TIO_REF_NUM;
        public static FieldMetadata FMD_CHANGE_ORDER;
        public static FieldMetadata FMD_RFI;
        #endregion

        #region Static constructor
        static InspectionRecord()
        {
            RecordMetadata.Builder rmdb = RecordMetadata.CreateBuilder();
            rmdb.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdb.RecordTypeName = "Inspection Record";

            // Post-increment hands out 0, 1, 2 and onward in call order, so this counter, not the
            // FMD name, decides a field's position.
            int fieldIndex = 0;
            FMD_INSTANCE_ID = setupField(RecordMetadataId, fieldIndex++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdb.AddFieldMetadata(FMD_INSTANCE_ID);
            FMD_SPIID = setupField(RecordMetadataId, fieldIndex++, "FMD_SPIID", "Id", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_SPIID);
            FMD_SUBCONTRACTOR = setupField(RecordMetadataId, fieldIndex++, "FMD_SUBCONTRACTOR", "Subcontractor", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdb.AddFieldMetadata(FMD_SUBCONTRACTOR);
            FMD_SUBCONTRACTOR_CONTACT = setupField(RecordMetadataId, fieldIndex++, "FMD_SUBCONTRACTOR_CONTACT", "Subcontractor Contact", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdb.AddFieldMetadata(FMD_SUBCONTRACTOR_CONTACT);
            FMD_INSPECTION_TYPE = setupField(RecordMetadataId, fieldIndex++, "FMD_INSPECTION_TYPE", "Inspection Type", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_INSPECTION_TYPE);
            FMD_STATUS = setupField(RecordMetadataId, fieldIndex++, "FMD_STATUS", "Status", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_STATUS);
            FMD_LOCATION = setupField(RecordMetadataId, fieldIndex++, "FMD_LOCATION", "Location", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_LOCATION);
            FMD_PERMIT_NUM = setupField(RecordMetadataId, fieldIndex++, "FMD_PERMIT_NUM", "Permit #", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_PERMIT_NUM);
            FMD_INCREMENT = setupField(RecordMetadataId, fieldIndex++, "FMD_INCREMENT", "Increment", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_INCREMENT);
            FMD_CREATED_BY = setupField(RecordMetadataId, fieldIndex++, "FMD_CREATED_BY", "Created By", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdb.AddFieldMetadata(FMD_CREATED_BY);
            FMD_CREATED_DATE = setupField(RecordMetadataId, fieldIndex++, "FMD_CREATED_DATE", "Created", FieldMetadata.Types.FieldValueStorageType.DATE);
            rmdb.AddFieldMetadata(FMD_CREATED_DATE);
            FMD_LAST_MODIFIED_DATE = setupField(RecordMetadataId, fieldIndex++, "FMD_LAST_MODIFIED_DATE", "Last Modified", FieldMetadata.Types.FieldValueStorageType.DATE);
            rmdb.AddFieldMetadata(FMD_LAST_MODIFIED_DATE);
            FMD_RESPONSIBLE_TEAM = setupField(RecordMetadataId, fieldIndex++, "FMD_RESPONSIBLE_TEAM", "Responsible Team", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdb.AddFieldMetadata(FMD_RESPONSIBLE_TEAM);
            FMD_RESPONSIBLE_PERSON = setupField(RecordMetadataId, fieldIndex++, "FMD_RESPONSIBLE_PERSON", "Responsible Person", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdb.AddFieldMetadata(FMD_RESPONSIBLE_PERSON);
            FMD_SCHEDULED_TIME = setupField(RecordMetadataId, fieldIndex++, "FMD_SCHEDULED_TIME", "Scheduled Time", FieldMetadata.Types.FieldValueStorageType.DATE);
            rmdb.AddFieldMetadata(FMD_SCHEDULED_TIME);
            FMD_NOTE = setupField(RecordMetadataId, fieldIndex++, "FMD_NOTE", "Note", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_NOTE);
            FMD_DRAWING_NUM = setupField(RecordMetadataId, fieldIndex++, "FMD_DRAWING_NUM", "Drawing #", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_DRAWING_NUM);
            FMD_CSI_SPEC_SECTION = setupField(RecordMetadataId, fieldIndex++, "FMD_CSI_SPEC_SECTION", "CSI Spec Section", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_CSI_SPEC_SECTION);
            FMD_TIO_REF_NUM = setupField(RecordMetadataId, fieldIndex++, "FMD_TIO_REF_NUM", "TIO Ref #", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_TIO_REF_NUM);
            FMD_CHANGE_ORDER = setupField(RecordMetadataId, fieldIndex++, "FMD_CHANGE_ORDER", "Change Order", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_CHANGE_ORDER);
            FMD_RFI = setupField(RecordMetadataId, fieldIndex++, "FMD_RFI", "RFI", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_RFI);
            // Tells the metadata which fields hold the instance id, the modifying user and the
            // modification time. The last two are mapped to CREATED_BY and CREATED_DATE.
            rmdb.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            rmdb.SetFieldIndexModifiedByUserId(FMD_CREATED_BY.Index);
            rmdb.SetFieldIndexModifiedTimestamp(FMD_CREATED_DATE.Index);
            // UI descriptors are built in the same order as the fields. A field whose storage type
            // is UNKNOWN is skipped and uses up no UI index, so UI indices stay gapless. For
            // example, if SPIID were UNKNOWN, SUBCONTRACTOR would take UI index 1 instead of 2.
            RecordUIDescriptor.Builder ruidb = RecordUIDescriptor.CreateBuilder();
            int uiFieldIndex = 0;
            // One builder variable is reassigned for each field, and each builder is added to
            // ruidb before the next assignment.
            FieldUIDescriptor.Builder fuidb = null;
            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_INSTANCE_ID);
                // Instance id, SPIID, CREATED_BY and CREATED_DATE are the only read-only fields.
                // All others are editable, LAST_MODIFIED_DATE included.
                fuidb.ReadOnly = true;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_SPIID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_SPIID);
                fuidb.ReadOnly = true;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_SUBCONTRACTOR.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_SUBCONTRACTOR);
                fuidb.ReadOnly = false;
                // GUID-valued fields are shown through the name lookup service. COMPANY_SUBTYPE is
                // used for SUBCONTRACTOR and RESPONSIBLE_TEAM, and PROFILE_SUBTYPE for
                // SUBCONTRACTOR_CONTACT, CREATED_BY and RESPONSIBLE_PERSON.
                fuidb.UseGuidToNameService = true;
                fuidb.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.COMPANY_SUBTYPE;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_SUBCONTRACTOR_CONTACT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_SUBCONTRACTOR_CONTACT);
                fuidb.ReadOnly = false;
                fuidb.UseGuidToNameService = true;
                fuidb.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.PROFILE_SUBTYPE;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_INSPECTION_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_INSPECTION_TYPE);
                fuidb.ReadOnly = false;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_STATUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_STATUS);
                fuidb.ReadOnly = false;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_LOCATION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_LOCATION);
                fuidb.ReadOnly = false;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_PERMIT_NUM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_PERMIT_NUM);
                fuidb.ReadOnly = false;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_INCREMENT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_INCREMENT);
                fuidb.ReadOnly = false;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_CREATED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_CREATED_BY);
                fuidb.ReadOnly = true;
                fuidb.UseGuidToNameService = true;
                fuidb.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.PROFILE_SUBTYPE;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_CREATED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_CREATED_DATE);
                fuidb.ReadOnly = true;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_LAST_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_LAST_MODIFIED_DATE);
                fuidb.ReadOnly = false;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_RESPONSIBLE_TEAM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_RESPONSIBLE_TEAM);
                fuidb.ReadOnly = false;
                fuidb.UseGuidToNameService = true;
                fuidb.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.COMPANY_SUBTYPE;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_RESPONSIBLE_PERSON.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_RESPONSIBLE_PERSON);
                fuidb.ReadOnly = false;
                fuidb.UseGuidToNameService = true;
                fuidb.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.PROFILE_SUBTYPE;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_SCHEDULED_TIME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_SCHEDULED_TIME);
                fuidb.ReadOnly = false;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_NOTE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_NOTE);
                fuidb.ReadOnly = false;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_DRAWING_NUM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_DRAWING_NUM);
                fuidb.ReadOnly = false;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_CSI_SPEC_SECTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_CSI_SPEC_SECTION);
                fuidb.ReadOnly = false;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_TIO_REF_NUM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_TIO_REF_NUM);
                fuidb.ReadOnly = false;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_CHANGE_ORDER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_CHANGE_ORDER);
                fuidb.ReadOnly = false;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_RFI.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_RFI);
                fuidb.ReadOnly = false;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            // Built only after every field descriptor has been added. The same built descriptor is
            // kept in DefaultRUID and stored on the metadata.
            DefaultRUID = ruidb.Build();
            rmdb.DefaultRuid = DefaultRUID;

            // Keeps any table info the builder already carries, then sets on top of it the ENTITY
            // hint, the instance id as primary key, the default sort and the group.
            RecordTableInfo.Builder rtib = RecordTableInfo.CreateBuilder();
            if (rmdb.HasRecordTableInfo)
                rtib.MergeFrom(rmdb.RecordTableInfo);
            rtib.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.ENTITY;
            rtib.AddPrimaryKey(FMD_INSTANCE_ID.Index);
            // The default result order is CREATED_DATE descending, so the newest inspections come
            // first.
            ResultOrder.Builder rob1 = ResultOrder.CreateBuilder();
            rob1.Column = InspectionRecord.FMD_CREATED_DATE;
            rob1.Order = ResultOrder.Types.Order.DESCENDING;
            rtib.AddDefaultResultOrder(rob1);
            // InspectionType uses the same group name, so both tables are grouped under
            // Inspections.
            rtib.AddGroupName("Inspections");
            rmdb.SetRecordTableInfo(rtib);

            // Built after all fields, the UI descriptor and the table info are on the builder.
            RecordMetadata = rmdb.Build();

            // This has to be the last step, because the InspectionRecord constructor reads
            // FMD_INSTANCE_ID, which is assigned earlier in this constructor. The stored instance,
            // keyed by RecordMetadataId, serves as a prototype whose Create builds further
            // records.
            recordFactoryRepository[RecordMetadataId] = new InspectionRecord();
        }
        #endregion

        #region Static methods
        /// <summary>
        /// The body is empty. In C#, calling any static method first runs the static constructor if
        /// it has not yet run, so calling this is enough to build the schema and register the
        /// prototype.
        /// </summary>
        public static void RegisterWithRecordFactory()
        {
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Every construction gets a new random GUID as its instance id, including the one in
        /// Create and the prototype made in the static constructor.
        /// </summary>
        public InspectionRecord()
        {
            initFields();
            Field.Builder instance_id_fb = Field.CreateBuilder();
            instance_id_fb.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            SetField(FMD_INSTANCE_ID, instance_id_fb);
        }
        #endregion

        #region Virtual methods
        /// <summary>
        /// These three getters return the shared statics, so every instance reports the same id,
        /// schema and UI descriptor.
        /// </summary>
        public override System.Guid GetRecordMetadataId()
        {
            return RecordMetadataId;
        }
        public override RecordMetadata GetRecordMetadata()
        {
            return RecordMetadata;
        }
        public override RecordUIDescriptor GetDefaultRUID()
        {
            return DefaultRUID;
        }
        /// <summary>
        /// Returns null when r's TypeId does not convert to RecordMetadataId. Otherwise each of r's
        /// fields is copied through setField into the slot with the same index. Because INSTANCE_ID
        /// was set up at index 0, copying r's field 0 puts r's id in place of the generated one.
        /// </summary>
        public override PelteFen.Record Create(lanravan.Record r)
        {
            InspectionRecord inspectionRecord = new InspectionRecord();
            if (lanravan.Guid.Convert(r.TypeId) != InspectionRecord.RecordMetadataId) return null;
            // Slots beyond r.FieldCount keep whatever the constructor left in them, and an r with
            // no fields yields a record that keeps its generated instance id.
            for (int i = 0; i < r.FieldCount; ++i)
            {
                lanravan.Field f = r.GetField(i);
                inspectionRecord.setField(i, Field.CreateBuilder(f));
            }
            return inspectionRecord;
        }
        #endregion

    }
}
