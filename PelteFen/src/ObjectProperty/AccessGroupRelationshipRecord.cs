/*
 * Defines a record type holding three nullable Guid fields (instance, member and group ids) whose
 * values live in generic Field builders keyed by static FieldMetadata. The static constructor
 * builds the shared metadata once: field definitions, then a default UI descriptor, then table
 * info, and finally registers a prototype instance with RecordFactory. That order is required
 * because the later steps read the FMD_* statics that the first step assigns. Each constructed
 * instance receives a freshly generated instance id.
 */
using System;
using System.Text;
using lanravan;
using Google.ProtocolBuffers;

namespace PelteFen.ObjectProperty
{
    public class AccessGroupRelationshipRecord : Record
    {
        #region RecordMetadata
        public static readonly System.Guid RecordMetadataId = new System.Guid("{12e605c9-2b5c-4b0b-ac9c-a5d0fe99ab3e}");
        public static readonly RecordMetadata RecordMetadata;
        public static FieldMetadata FMD_INSTANCE_ID;
        public static FieldMetadata FMD_MEMBER_ID;
        public static FieldMetadata FMD_GROUP_ID;
        
        /// <summary>
        /// The builder steps must run in this order: initializeDefaultRuid and
        /// initializeRecordTableInfo dereference FMD_* fields, which are null until
        /// initializeRecordMetadata assigns them.
        /// </summary>
        static AccessGroupRelationshipRecord()
        {
            RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
            rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdBuilder.RecordTypeName = "Access Group Relationship";
            initializeRecordMetadata(rmdBuilder);

            RecordUIDescriptor.Builder defaultRuid = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(defaultRuid);
            rmdBuilder.DefaultRuid = defaultRuid.Build();

            RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rti);
            rmdBuilder.SetRecordTableInfo(rti);

            RecordMetadata = rmdBuilder.Build();
            // The prototype passed here is built from the finished metadata, and its constructor
            // gives it its own random instance id.
            RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new AccessGroupRelationshipRecord(RecordMetadata));
        }

        /// <summary>
        /// Calling any static member makes the runtime run the static constructor first, so calling
        /// this guarantees registration has happened before the factory is used.
        /// </summary>
        public static void RegisterWithRecordFactory()
        { //Does nothing, but allows shortening class loading. 
        }
        #endregion

        #region Field Definitions
        /// <summary>
        /// The getter returns null when the stored field has no Guid value. The setter always
        /// writes a new Field builder, so assigning null replaces the field with an empty one
        /// instead of keeping the old value. MemberId and GroupId follow the same pattern.
        /// </summary>
        public System.Guid? InstanceId {
            get {
                Field.Builder field = GetField(FMD_INSTANCE_ID);
                return field.HasValueGuid ? lanravan.Guid.Convert(field.ValueGuid) : new System.Guid?();
            }
            set {
                Field.Builder field = Field.CreateBuilder();
                if(value != null) {
                    field.SetValueGuid(lanravan.Guid.Convert(value.Value));
                }
                SetField(FMD_INSTANCE_ID, field);
            }
        }
        public System.Guid? MemberId {
            get {
                Field.Builder field = GetField(FMD_MEMBER_ID);
                return field.HasValueGuid ? lanravan.Guid.Convert(field.ValueGuid) : new System.Guid?();
            }
            set {
                Field.Builder field = Field.CreateBuilder();
                if(value != null) {
                    field.SetValueGuid(lanravan.Guid.Convert(value.Value));
                }
                SetField(FMD_MEMBER_ID, field);
            }
        }
        public System.Guid? GroupId {
            get {
                Field.Builder field = GetField(FMD_GROUP_ID);
                return field.HasValueGuid ? lanravan.Guid.Convert(field.ValueGuid) : new System.Guid?();
            }
            set {
                Field.Builder field = Field.CreateBuilder();
                if(value != null) {
                    field.SetValueGuid(lanravan.Guid.Convert(value.Value));
                }
                SetField(FMD_GROUP_ID, field);
            }
        }
        #endregion
        #region Constructors
        public AccessGroupRelationshipRecord() : this(RecordMetadata) {}

        /// <summary>
        /// Every construction path assigns a new random Guid to InstanceId after initFields,
        /// including instances created through NewInstance.
        /// </summary>
        public AccessGroupRelationshipRecord(RecordMetadata rmd) : base(rmd)
        {
            initFields();
            Field.Builder field = Field.CreateBuilder();
            field.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            SetField(FMD_INSTANCE_ID, field);
        }

        //Creates a new instance of this record instance for use by the copy constructors.
        internal override Record NewInstance(RecordMetadata rmd) {
            return new AccessGroupRelationshipRecord(rmd);
        }
        #endregion

        #region Static Builder Functions
        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            // Field indices continue from whatever metadata the builder already holds. If it
            // starts empty, the indices are instance 0, member 1 and group 2.
            int fmdCount = rmdBuilder.FieldMetadataList.Count;
            FMD_INSTANCE_ID = setupField(typeof(AccessGroupRelationshipRecord).Name, fmdCount++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
            FMD_MEMBER_ID = setupField(typeof(AccessGroupRelationshipRecord).Name, fmdCount++, "FMD_MEMBER_ID", "Member Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_MEMBER_ID);
            FMD_GROUP_ID = setupField(typeof(AccessGroupRelationshipRecord).Name, fmdCount++, "FMD_GROUP_ID", "Group Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_GROUP_ID);
            
            // The instance id field's index is recorded here and reused as the table's primary key
            // in initializeRecordTableInfo.
            rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
        }

        protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            // A field gets a UI descriptor only when its storage type is not RECORD. All three
            // fields here are GUID, so all three are added in declaration order.
            int fudCount = ruidBuilder.FieldUiDescriptorList.Count;
            FieldUIDescriptor.Builder field = null;
            if(FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                field = setupFieldUIDescriptor(typeof(AccessGroupRelationshipRecord).Name, fudCount++, FMD_INSTANCE_ID);
                // Instance id is read-only in the UI because the constructor generates it. The
                // member and group ids below stay editable.
                field.ReadOnly = true;
                ruidBuilder.AddFieldUiDescriptor(field);
            }
            if(FMD_MEMBER_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                field = setupFieldUIDescriptor(typeof(AccessGroupRelationshipRecord).Name, fudCount++, FMD_MEMBER_ID);
                field.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(field);
            }
            if(FMD_GROUP_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                field = setupFieldUIDescriptor(typeof(AccessGroupRelationshipRecord).Name, fudCount++, FMD_GROUP_ID);
                field.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(field);
            }
		}

        protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.OTHER;
            // The primary key is the single instance id column, referenced by its metadata index
            // rather than by name.
            rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
            
            rti.AddGroupName("Access");
        }
        #endregion
        #region DebugString
        public override string DebugString()
        {
            // Nullable Guid.ToString() yields an empty string when unset, so a missing value
            // prints as "Name = " with nothing after the equals sign.
            var result = "RMD: Access Group Relationship" + "\n";
            result += "\t" + "InstanceId" + " = " + InstanceId.ToString() + "\n";
            result += "\t" + "MemberId" + " = " + MemberId.ToString() + "\n";
            result += "\t" + "GroupId" + " = " + GroupId.ToString() + "\n";
            result += "\n";
            return result;
        }
        #endregion
    }
}
