/*
 * Defines a comment record type holding an instance id, the user who wrote the comment, a
 * timestamp and the comment text. The static constructor builds the field definitions, their UI
 * descriptors, the table info and the RecordMetadata once, and registers a prototype under a fixed
 * GUID. Unlike the two checklist types, it also tells the metadata which fields hold the modifying
 * user and the modification time. Instances get a fresh GUID in FMD_INSTANCE_ID, and Create copies
 * a matching generic Record field by field.
 */
using System;
using Google.ProtocolBuffers;
using lanravan;


namespace ExcelVEOAddIn
{
    public class CommentRecord : PelteFen.Record
    {
        public static readonly System.Guid RecordMetadataId = new System.Guid("{23db4dc5-dcf4-4baf-b75f-42a09d6846c0}");
        public static readonly RecordMetadata RecordMetadata;
        private static readonly RecordUIDescriptor DefaultRUID;

        public static FieldMetadata FMD_INSTANCE_ID;
        public static FieldMetadata FMD_USER_ID;
        public static FieldMetadata FMD_CREATED_DATE;
        public static FieldMetadata FMD_COMMENT;

        static CommentRecord()
        {
            RecordMetadata.Builder RMDBuilder = RecordMetadata.CreateBuilder();

            RMDBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            RMDBuilder.RecordTypeName = "Comments";

            int fieldIndex = 0;

            // Field indexes 0 to 3 in this order: instance id, user id, created date, comment.
            FMD_INSTANCE_ID = setupField(RecordMetadataId, fieldIndex++, "FMD_INSTANCE_ID",
                "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            RMDBuilder.AddFieldMetadata(FMD_INSTANCE_ID);

            FMD_USER_ID = setupField(RecordMetadataId, fieldIndex++, "FMD_USER_ID",
                "User Id", FieldMetadata.Types.FieldValueStorageType.GUID);
            RMDBuilder.AddFieldMetadata(FMD_USER_ID);

            FMD_CREATED_DATE = setupField(RecordMetadataId, fieldIndex++, "FMD_CREATED_DATE",
                "Created", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
            RMDBuilder.AddFieldMetadata(FMD_CREATED_DATE);

            FMD_COMMENT = setupField(RecordMetadataId, fieldIndex++, "FMD_COMMENT",
                "Comment", FieldMetadata.Types.FieldValueStorageType.STRING);
            RMDBuilder.AddFieldMetadata(FMD_COMMENT);

            // Maps three roles to field indexes: instance id to 0, modifying user to FMD_USER_ID
            // at 1, and modification timestamp to FMD_CREATED_DATE at 2. The created date
            // therefore also serves as the modified time.
            RMDBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
            RMDBuilder.SetFieldIndexModifiedByUserId(FMD_USER_ID.Index);
            RMDBuilder.SetFieldIndexModifiedTimestamp(FMD_CREATED_DATE.Index);

            RecordUIDescriptor.Builder RUIDBuilder = RecordUIDescriptor.CreateBuilder();

            fieldIndex = 0;
            FieldUIDescriptor.Builder FUIDBuilder = null;

            if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.IMAGE)
            {
                FUIDBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldIndex++, FMD_INSTANCE_ID);
                // The instance id and the created date are read-only; the user id and the comment
                // text stay editable.
                FUIDBuilder.ReadOnly = true;
                RUIDBuilder.AddFieldUiDescriptor(FUIDBuilder);
            }

            if (FMD_USER_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.IMAGE)
            {
                FUIDBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldIndex++, FMD_USER_ID);
                FUIDBuilder.ReadOnly = false;
                // The user id is flagged for the GUID-to-name lookup as a user.
                FUIDBuilder.UseGuidToNameService = true;
                FUIDBuilder.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.USER;
                RUIDBuilder.AddFieldUiDescriptor(FUIDBuilder);
            }

            if (FMD_CREATED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.IMAGE)
            {
                FUIDBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldIndex++, FMD_CREATED_DATE);
                FUIDBuilder.ReadOnly = true;
                RUIDBuilder.AddFieldUiDescriptor(FUIDBuilder);
            }

            if (FMD_COMMENT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.IMAGE)
            {
                FUIDBuilder = setupFieldUIDescriptor(RecordMetadataId, fieldIndex++, FMD_COMMENT);
                FUIDBuilder.ReadOnly = false;
                RUIDBuilder.AddFieldUiDescriptor(FUIDBuilder);
            }

            DefaultRUID = RUIDBuilder.Build();
            RMDBuilder.DefaultRuid = DefaultRUID;

            RecordTableInfo.Builder RTIBuilder = RecordTableInfo.CreateBuilder();

            if (RMDBuilder.HasRecordTableInfo)
            {
                RTIBuilder.MergeFrom(RMDBuilder.RecordTableInfo);
            }

            // Type hint RZYW, keyed on the instance id alone.
            RTIBuilder.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.RZYW;
            RTIBuilder.AddPrimaryKey(FMD_INSTANCE_ID.Index);

            // Newest comments come first, because the default sort is FMD_CREATED_DATE descending.
            ResultOrder.Builder ROBuilder = ResultOrder.CreateBuilder();
            ROBuilder.Column = FMD_CREATED_DATE;
            ROBuilder.Order = ResultOrder.Types.Order.DESCENDING;
            RTIBuilder.AddDefaultResultOrder(ROBuilder);

            // Listed under two groups, admin and links, not under Checklists.
            RTIBuilder.AddGroupName("admin");
            RTIBuilder.AddGroupName("links");
            RMDBuilder.SetRecordTableInfo(RTIBuilder);

            RecordMetadata = RMDBuilder.Build();

            // Registered last, once FMD_INSTANCE_ID exists for the prototype's constructor to
            // write.
            recordFactoryRepository[RecordMetadataId] = new CommentRecord();
        }

        /// <summary>
        /// Calling this empty method forces the static constructor to run, which builds the
        /// metadata and registers the type.
        /// </summary>
        public static void RegisterWithRecordFactory()
        {
            // Do nothing, only here to ensure call to static.
        }

        /// <summary>
        /// Each new comment gets a fresh instance GUID; the user id and the created date are not
        /// set here.
        /// </summary>
        public CommentRecord() : base()
        {
            initFields();
            Field.Builder FB = Field.CreateBuilder();
            FB.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            SetField(FMD_INSTANCE_ID, FB);
        }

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

        public override PelteFen.Record Create(Record r)
        {
            CommentRecord NCR = new CommentRecord();

            // A record of another type yields null, and the fresh instance built above is dropped.
            if (lanravan.Guid.Convert(r.TypeId) != RecordMetadataId)
                return null;

            // Positional copy: r's field 0 replaces the generated instance id, and fields 1 and 2
            // fill the user and timestamp roles mapped in the static constructor.
            for (int i = 0; i < r.FieldCount; i++)
            {
                Field F = r.GetField(i);
                NCR.setField(i, Field.CreateBuilder(F));
            }
            return NCR;
        }
    }
}
