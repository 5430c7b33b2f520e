/*
 * Defines the attachment record type: a generated GUID instance id, a key, context text, a name,
 * and a document id and revision. The static constructor runs once and builds this field metadata
 * through setupField. It then builds a default column layout and table info with the instance id
 * as primary key, default ordering by context then key, and the groups "admin" and "links".
 * Finally it stores a prototype in the shared record factory. Create copies an incoming record of
 * the same type id field by field.
 */
using System;

using G = System.Guid;
using PelteFen;
using lanravan;

namespace ExcelVEOAddIn
{
    /// <summary>
    /// Summary description for AttachmentRecord
    /// </summary>
    public class AttachmentRecord : PelteFen.Record
    {
        /// <summary>
        /// Unique Id for this record type
        /// </summary>
        public static readonly G RecordMetadataId = new G("{00292301-823e-4938-a98c-485ff75c5f8a}");

        /// <summary>
        /// Assigned at the end of the static constructor, after table info has been attached.
        /// </summary>
        public static readonly RecordMetadata RecordMetadata;
        private static readonly RecordUIDescriptor DefaultRUID;

        /// <summary>
        /// Indices 0 to 5 in declaration order; Create and the primary key rely on these positions.
        /// </summary>
        public static FieldMetadata FMD_INSTANCE_ID;
        public static FieldMetadata FMD_KEY;
        public static FieldMetadata FMD_CONTEXT;
        public static FieldMetadata FMD_NAME;
        public static FieldMetadata FMD_DOC_ID;
        public static FieldMetadata FMD_DOC_REV;

        /// <summary>
        /// Calling this static method forces the static constructor, and so the registration, to
        /// run.
        /// </summary>
        public static void RegisterWithRecordFactory()
        {
            // just need to get the static constructor to run to register this type with all the classes that need it
        }

        /// <summary>
        /// Each construction stores a new random GUID as the instance id, including the prototype
        /// and the record Create starts from.
        /// </summary>
        public AttachmentRecord()
        {
            base.initFields();

            Field.Builder f = Field.CreateBuilder();
            f.ValueGuid = lanravan.Guid.Convert(G.NewGuid());
            base.SetField(AttachmentRecord.FMD_INSTANCE_ID, f);
        }

        #region Record overrides

        public override G GetRecordMetadataId()
        {
            return AttachmentRecord.RecordMetadataId;
        }

        public override RecordMetadata GetRecordMetadata()
        {
            return AttachmentRecord.RecordMetadata;
        }

        public override RecordUIDescriptor GetDefaultRUID()
        {
            return AttachmentRecord.DefaultRUID;
        }

        /// <summary>
        /// create a new copy
        /// </summary>
        public override PelteFen.Record Create(lanravan.Record r)
        {
            AttachmentRecord newRec = new AttachmentRecord();

            // Unlike the COBie types, a mismatched type id returns null without writing anything
            // to the console.
            if (lanravan.Guid.Convert(r.TypeId) != AttachmentRecord.RecordMetadataId)
            {
                return null;
            }

            for (int i = 0; i < r.FieldCount; i++)
            {
                Field f = r.GetField(i);

                // Source fields are written by position, so the source's field 0 is written over
                // the GUID generated for the new record.
                newRec.setField(i, Field.CreateBuilder(f));
            }

            return newRec;
        }

        #endregion

        static AttachmentRecord()
        {
            RecordMetadata.Builder rmdb = RecordMetadata.CreateBuilder();
            rmdb.Id = lanravan.Guid.Convert(AttachmentRecord.RecordMetadataId);

            // NECESSARY for AttachmentsEditor as it does not consult the internal
            // record type name when signaling the application.
            rmdb.RecordTypeName = "Attachments";

            // Indices start at 0 because this record has no common base fields.
            int i = 0;

            AttachmentRecord.FMD_INSTANCE_ID = setupField(AttachmentRecord.RecordMetadataId, i++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdb.AddFieldMetadata(AttachmentRecord.FMD_INSTANCE_ID);

            AttachmentRecord.FMD_KEY = setupField(AttachmentRecord.RecordMetadataId, i++, "FMD_KEY", "Key", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdb.AddFieldMetadata(AttachmentRecord.FMD_KEY);

            AttachmentRecord.FMD_CONTEXT = setupField(AttachmentRecord.RecordMetadataId, i++, "FMD_CONTEXT", "Context", FieldMetadata.Types.FieldValueStorageType.TEXT);
            rmdb.AddFieldMetadata(AttachmentRecord.FMD_CONTEXT);

            AttachmentRecord.FMD_NAME = setupField(AttachmentRecord.RecordMetadataId, i++, "FMD_NAME", "Name", FieldMetadata.Types.FieldValueStorageType.TEXT);
            rmdb.AddFieldMetadata(AttachmentRecord.FMD_NAME);

            AttachmentRecord.FMD_DOC_ID = setupField(AttachmentRecord.RecordMetadataId, i++, "FMD_DOC_ID", "Doc Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdb.AddFieldMetadata(AttachmentRecord.FMD_DOC_ID);

            AttachmentRecord.FMD_DOC_REV = setupField(AttachmentRecord.RecordMetadataId, i++, "FMD_DOC_REV", "Doc Rev", FieldMetadata.Types.FieldValueStorageType.GUID);
            rmdb.AddFieldMetadata(AttachmentRecord.FMD_DOC_REV);

            // Points the metadata at field index 0 as the instance id.
            rmdb.SetFieldIndexInstanceId(AttachmentRecord.FMD_INSTANCE_ID.Index);

            #region default field UI descriptors
            RecordUIDescriptor.Builder ruid = RecordUIDescriptor.CreateBuilder();
            int uiOffset = 0;
            FieldUIDescriptor.Builder fuid = null;

            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNSPECIFIED)
            {
                fuid = setupFieldUIDescriptor(AttachmentRecord.RecordMetadataId, uiOffset++, AttachmentRecord.FMD_INSTANCE_ID);
                // The instance id is shown read-only; the other five columns are editable.
                fuid.ReadOnly = true;
                ruid.AddFieldUiDescriptor(fuid);
            }
            if (FMD_KEY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNSPECIFIED)
            {
                fuid = setupFieldUIDescriptor(AttachmentRecord.RecordMetadataId, uiOffset++, AttachmentRecord.FMD_KEY);
                fuid.ReadOnly = false;
                ruid.AddFieldUiDescriptor(fuid);
            }

            if (FMD_CONTEXT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNSPECIFIED)
            {
                fuid = setupFieldUIDescriptor(AttachmentRecord.RecordMetadataId, uiOffset++, AttachmentRecord.FMD_CONTEXT);
                fuid.ReadOnly = false;
                ruid.AddFieldUiDescriptor(fuid);
            }

            if (FMD_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNSPECIFIED)
            {
                fuid = setupFieldUIDescriptor(AttachmentRecord.RecordMetadataId, uiOffset++, AttachmentRecord.FMD_NAME);
                fuid.ReadOnly = false;
                ruid.AddFieldUiDescriptor(fuid);
            }

            if (FMD_DOC_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNSPECIFIED)
            {
                fuid = setupFieldUIDescriptor(AttachmentRecord.RecordMetadataId, uiOffset++, AttachmentRecord.FMD_DOC_ID);
                fuid.ReadOnly = false;
                ruid.AddFieldUiDescriptor(fuid);
            }

            if (FMD_DOC_REV.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.UNSPECIFIED)
            {
                fuid = setupFieldUIDescriptor(AttachmentRecord.RecordMetadataId, uiOffset++, AttachmentRecord.FMD_DOC_REV);
                fuid.ReadOnly = false;
                ruid.AddFieldUiDescriptor(fuid);
            }

            DefaultRUID = ruid.Build();
            rmdb.DefaultRuid = AttachmentRecord.DefaultRUID;
            #endregion

            RecordTableInfo.Builder rtib;

            if (rmdb.HasRecordTableInfo)
            {
                // Extends any existing table info rather than replacing it.
                rtib = RecordTableInfo.CreateBuilder(rmdb.RecordTableInfo);
            }
            else
            {
                rtib = RecordTableInfo.CreateBuilder();
            }
            rtib.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.ATTACHMENT;
            rtib.AddPrimaryKey(AttachmentRecord.FMD_INSTANCE_ID.Index);

            // Default result order: context ascending first, then key ascending within equal
            // context.
            ResultOrder.Builder rob = ResultOrder.CreateBuilder();
            rob.Column = AttachmentRecord.FMD_CONTEXT;
            rob.Order = ResultOrder.Types.Order.INCREASING;
            rtib.AddDefaultResultOrder(rob);
            rob = ResultOrder.CreateBuilder();
            rob.Column = AttachmentRecord.FMD_KEY;
            rob.Order = ResultOrder.Types.Order.INCREASING;
            rtib.AddDefaultResultOrder(rob);

            rtib.AddGroupName("admin");
            rtib.AddGroupName("links");

            rmdb.SetRecordTableInfo(rtib);

            RecordMetadata = rmdb.Build();
            // Registration comes after RecordMetadata is built, so the prototype's overrides
            // return complete values.
            PelteFen.Record.recordFactoryRepository[AttachmentRecord.RecordMetadataId] = new AttachmentRecord();
        }
    }
}
