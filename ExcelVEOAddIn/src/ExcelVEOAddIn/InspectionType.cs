/*
 * Defines the inspection type record by the same pattern as InspectionRecord: a three-field schema
 * of instance id, category and name, plus UI descriptors and table info, built once in the static
 * constructor and shared by every instance. The static constructor ends by registering a prototype
 * in the factory table under RecordMetadataId. Create on that prototype copies a matching
 * lanravan.Record into a new instance by field position, and each constructed instance gets a
 * random instance id.
 */
using System;
using PelteFen;
using lanravan;
 

namespace ExcelVEOAddIn
{
    public class InspectionType : PelteFen.Record
    {
        #region Private variables
        public static readonly System.Guid RecordMetadataId = new System.Guid("{2af66f3b-4558-4a1a-af23-c938e5c86426}");
        public static readonly RecordMetadata RecordMetadata = null;
        private static readonly RecordUIDescriptor DefaultRUID;
        #endregion

        #region FieldMetadata
        /// <summary>
        /// The indices passed are 0, 1 and 2 in setup order, and Create relies on that order when
        /// it copies fields by position.
        /// </summary>
        public static FieldMetadata FMD_INSTANCE_ID;
        public static FieldMetadata FMD_INSPECTION_TYPE_CATEGORY;
        public static FieldMetadata FMD_INSPECTION_TYPE_NAME;
        #endregion

        #region Static constructor
        static InspectionType()
        {
            RecordMetadata.Builder rmdb = RecordMetadata.CreateBuilder();
            rmdb.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdb.RecordTypeName = "Inspection Type";

            int fieldIndex = 0;
            FMD_INSTANCE_ID = setupField(RecordMetadataId, fieldIndex++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdb.AddFieldMetadata(FMD_INSTANCE_ID);
            FMD_INSPECTION_TYPE_CATEGORY = setupField(RecordMetadataId, fieldIndex++, "FMD_INSPECTION_TYPE_CATEGORY", "Inspection Type Category", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_INSPECTION_TYPE_CATEGORY);
            FMD_INSPECTION_TYPE_NAME = setupField(RecordMetadataId, fieldIndex++, "FMD_INSPECTION_TYPE_NAME", "Inspection Type Name", FieldMetadata.Types.FieldValueStorageType.STRING);
            rmdb.AddFieldMetadata(FMD_INSPECTION_TYPE_NAME);
            // Only the instance id field is mapped here; this type sets no modified-by or
            // modified-timestamp field.
            rmdb.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            RecordUIDescriptor.Builder ruidb = RecordUIDescriptor.CreateBuilder();
            int uiFieldIndex = 0;
            FieldUIDescriptor.Builder fuidb = null;
            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_INSTANCE_ID);
                // Only the instance id is read-only, while category and name are editable.
                // Skipping an UNKNOWN field leaves no gap in the UI indices.
                fuidb.ReadOnly = true;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_INSPECTION_TYPE_CATEGORY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_INSPECTION_TYPE_CATEGORY);
                fuidb.ReadOnly = false;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            if (FMD_INSPECTION_TYPE_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNKNOWN)
            {
                fuidb = setupFieldUIDescriptor(RecordMetadataId, uiFieldIndex++, FMD_INSPECTION_TYPE_NAME);
                fuidb.ReadOnly = false;
                ruidb.AddFieldUiDescriptor(fuidb);
            }
            DefaultRUID = ruidb.Build();
            rmdb.DefaultRuid = DefaultRUID;

            RecordTableInfo.Builder rtib = RecordTableInfo.CreateBuilder();
            if (rmdb.HasRecordTableInfo)
                rtib.MergeFrom(rmdb.RecordTableInfo);
            // This type uses the TYPE hint, where InspectionRecord uses ENTITY. Rows sort by
            // category ascending and then by name ascending within a category, so
            // Electrical/Conduit comes before Electrical/Panel, which comes before
            // Plumbing/Rough-in.
            rtib.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.TYPE;
            rtib.AddPrimaryKey(FMD_INSTANCE_ID.Index);
            ResultOrder.Builder rob1 = ResultOrder.CreateBuilder();
            rob1.Column = FMD_INSPECTION_TYPE_CATEGORY;
            rob1.Order = ResultOrder.Types.Order.ASCENDING;
            rtib.AddDefaultResultOrder(rob1);
            ResultOrder.Builder rob2 = ResultOrder.CreateBuilder();
            rob2.Column = FMD_INSPECTION_TYPE_NAME;
            rob2.Order = ResultOrder.Types.Order.ASCENDING;
            rtib.AddDefaultResultOrder(rob2);
            rtib.AddGroupName("Inspections");
            rmdb.SetRecordTableInfo(rtib);
            RecordMetadata = rmdb.Build();

            // This comes last because the constructor reads FMD_INSTANCE_ID, which is assigned
            // above.
            recordFactoryRepository[RecordMetadataId] = new InspectionType();
        }
        #endregion

        #region Static methods
        /// <summary>
        /// The body is empty; calling it triggers the static constructor, which builds the schema
        /// and registers the prototype.
        /// </summary>
        public static void RegisterWithRecordFactory()
        {
        }
        #endregion

        #region Constructor
        public InspectionType()
        {
            // The constructor assigns a fresh random GUID as the instance id, including for the
            // prototype and for each record Create builds.
            initFields();
            Field.Builder instance_id_fb = Field.CreateBuilder();
            instance_id_fb.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            SetField(FMD_INSTANCE_ID, instance_id_fb);
        }
        #endregion

        #region Virtual methods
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
        /// Returns null unless r's TypeId converts to RecordMetadataId. Otherwise each field i of r
        /// is copied into slot i, so r's field 0 replaces the generated instance id.
        /// </summary>
        public override PelteFen.Record Create(lanravan.Record r)
        {
            InspectionType inspectionType = new InspectionType();
            if (lanravan.Guid.Convert(r.TypeId) != InspectionType.RecordMetadataId) return null;
            for (int i = 0; i < r.FieldCount; ++i)
            {
                lanravan.Field f = r.GetField(i);
                inspectionType.setField(i, Field.CreateBuilder(f));
            }
            return inspectionType;
        }
        #endregion

    }
}
