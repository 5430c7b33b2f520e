/*
 * Defines the Attachments record type: seven fields (an instance Guid, a key, context, name,
 * document id, document revision and an integer IsASignature value). They are built once into a
 * static RecordMetadata, together with UI descriptors and table info, and registered with
 * RecordFactory under the name "attachment". The static constructor must call
 * initializeRecordMetadata first, because it assigns the FMD_* fields that initializeDefaultRuid
 * and initializeRecordTableInfo then read. Each typed property reads its field through GetField
 * and writes it through SetField, with null standing for a field that has no value. Every new
 * instance, including the prototype handed to the factory, starts with a freshly generated
 * InstanceId.
 */
using System;
using System.Text;
using lanravan;
using Google.ProtocolBuffers;

namespace PelteFen.ObjectProperty
{
    public class AttachmentRecord : Record
    {
        #region RecordMetadata
        /// <summary>
        /// This fixed id is written into the metadata's Id and used as the key under which
        /// RecordFactory registers the type.
        /// </summary>
        public static readonly System.Guid RecordMetadataId = new System.Guid("{32facb3b-28dc-4b87-b7ad-9b9c084d25b7}");
        public static readonly RecordMetadata RecordMetadata;
        /// <summary>
        /// These fields are not readonly because they are assigned inside initializeRecordMetadata,
        /// and C# allows a readonly static to be assigned only in an initializer or the static
        /// constructor.
        /// </summary>
        public static FieldMetadata FMD_INSTANCE_ID;
        public static FieldMetadata FMD_KEY;
        public static FieldMetadata FMD_CONTEXT;
        public static FieldMetadata FMD_NAME;
        public static FieldMetadata FMD_DOC_ID;
        public static FieldMetadata FMD_DOC_REV;
        public static FieldMetadata FMD_IS_A_SIGNATURE;
        
        static AttachmentRecord()
        {
            RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
            rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
            rmdBuilder.RecordTypeName = "Attachments";
            // This must run before the two initializers below, which read the FMD_* fields it
            // assigns; calling them first would dereference null metadata.
            initializeRecordMetadata(rmdBuilder);

            RecordUIDescriptor.Builder defaultRuid = RecordUIDescriptor.CreateBuilder();
            initializeDefaultRuid(defaultRuid);
            rmdBuilder.DefaultRuid = defaultRuid.Build();

            RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
            initializeRecordTableInfo(rti);
            rmdBuilder.SetRecordTableInfo(rti);

            RecordMetadata = rmdBuilder.Build();
            // The prototype is created only after RecordMetadata is assigned, because its
            // constructor is passed that value. The registered name matches the one
            // GetCanonicalName returns.
            RecordFactory.RegisterStaticWithName(RecordMetadataId, RecordMetadata, new AttachmentRecord(RecordMetadata), "attachment");
        }
        public static string GetCanonicalName() { return "attachment"; }

        /// <summary>
        /// Calling this runs the static constructor if it hasn't run yet, and the static
        /// constructor is what registers the type with the factory.
        /// </summary>
        public static void RegisterWithRecordFactory()
        { //Does nothing, but allows shortening class loading. 
        }
        #endregion

        #region Field Definitions
        public System.Guid? InstanceId {
            get {
                Field.Builder field = GetField(FMD_INSTANCE_ID);
                // A field with no Guid value reads as null.
                return field.HasValueGuid ? lanravan.Guid.Convert(field.ValueGuid) : new System.Guid?();
            }
            set {
                Field.Builder field = Field.CreateBuilder();
                // Assigning null stores a Field with no value set, so the getter returns null
                // again afterwards.
                if(value != null) {
                    field.SetValueGuid(lanravan.Guid.Convert(value.Value));
                }
                SetField(FMD_INSTANCE_ID, field);
            }
        }
        public System.Guid? Key {
            get {
                Field.Builder field = GetField(FMD_KEY);
                return field.HasValueGuid ? lanravan.Guid.Convert(field.ValueGuid) : new System.Guid?();
            }
            set {
                Field.Builder field = Field.CreateBuilder();
                if(value != null) {
                    field.SetValueGuid(lanravan.Guid.Convert(value.Value));
                }
                SetField(FMD_KEY, field);
            }
        }
        public String Context {
            get {
                Field.Builder field = GetField(FMD_CONTEXT);
                // The string properties follow the same convention: no stored string reads as
                // null, and assigning null stores an empty Field.
                return field.HasValueString ? field.ValueString : null;
            }
            set {
                Field.Builder field = Field.CreateBuilder();
                if(value != null) {
                    field.SetValueString(value);
                }
                SetField(FMD_CONTEXT, field);
            }
        }
        public String Name {
            get {
                Field.Builder field = GetField(FMD_NAME);
                return field.HasValueString ? field.ValueString : null;
            }
            set {
                Field.Builder field = Field.CreateBuilder();
                if(value != null) {
                    field.SetValueString(value);
                }
                SetField(FMD_NAME, field);
            }
        }
        public System.Guid? DocId {
            get {
                Field.Builder field = GetField(FMD_DOC_ID);
                return field.HasValueGuid ? lanravan.Guid.Convert(field.ValueGuid) : new System.Guid?();
            }
            set {
                Field.Builder field = Field.CreateBuilder();
                if(value != null) {
                    field.SetValueGuid(lanravan.Guid.Convert(value.Value));
                }
                SetField(FMD_DOC_ID, field);
            }
        }
        public System.Guid? DocRev {
            get {
                Field.Builder field = GetField(FMD_DOC_REV);
                return field.HasValueGuid ? lanravan.Guid.Convert(field.ValueGuid) : new System.Guid?();
            }
            set {
                Field.Builder field = Field.CreateBuilder();
                if(value != null) {
                    field.SetValueGuid(lanravan.Guid.Convert(value.Value));
                }
                SetField(FMD_DOC_REV, field);
            }
        }
        public int? IsASignature {
            get {
                Field.Builder field = GetField(FMD_IS_A_SIGNATURE);
                // When no int has been stored, this reads as null rather than 0.
                return field.HasValueInt ? field.ValueInt : new int?();
            }
            set {
                Field.Builder field = Field.CreateBuilder();
                if(value != null) {
                    field.SetValueInt(value.Value);
                }
                SetField(FMD_IS_A_SIGNATURE, field);
            }
        }
        #endregion
        #region Constructors
        public AttachmentRecord() : this(RecordMetadata) {}

        public AttachmentRecord(RecordMetadata rmd) : base(rmd)
        {
            // initFields runs before the Guid is written, so the generated InstanceId replaces
            // whatever initFields left in that field.
            initFields();
            Field.Builder field = Field.CreateBuilder();
            // Every construction calls NewGuid, so each record built through this constructor gets
            // its own generated id.
            field.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
            SetField(FMD_INSTANCE_ID, field);
        }

        //Creates a new instance of this record instance for use by the copy constructors.
        internal override Record NewInstance(RecordMetadata rmd) {
            // This goes through the constructor above, so the returned record also starts with a
            // newly generated InstanceId.
            return new AttachmentRecord(rmd);
        }
        #endregion

        #region Static Builder Functions
        protected static void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
        {
            // Indexes start after any fields already on the builder. The static constructor passes
            // a fresh builder, so the seven fields get indexes 0 to 6 in the order listed here.
            int fmdCount = rmdBuilder.FieldMetadataList.Count;
            FMD_INSTANCE_ID = setupField(typeof(AttachmentRecord).Name, fmdCount++, "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
            FMD_KEY = setupField(typeof(AttachmentRecord).Name, fmdCount++, "FMD_KEY", "Key", FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_KEY);
            FMD_CONTEXT = setupField(typeof(AttachmentRecord).Name, fmdCount++, "FMD_CONTEXT", "Context", FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(FMD_CONTEXT);
            FMD_NAME = setupField(typeof(AttachmentRecord).Name, fmdCount++, "FMD_NAME", "Name", FieldMetadata.Types.FieldValueStorageType.STRING, null);
            rmdBuilder.AddFieldMetadata(FMD_NAME);
            FMD_DOC_ID = setupField(typeof(AttachmentRecord).Name, fmdCount++, "FMD_DOC_ID", "Doc Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_DOC_ID);
            FMD_DOC_REV = setupField(typeof(AttachmentRecord).Name, fmdCount++, "FMD_DOC_REV", "Doc Rev", FieldMetadata.Types.FieldValueStorageType.GUID, null);
            rmdBuilder.AddFieldMetadata(FMD_DOC_REV);
            FMD_IS_A_SIGNATURE = setupField(typeof(AttachmentRecord).Name, fmdCount++, "FMD_IS_A_SIGNATURE", "Is A Signature", FieldMetadata.Types.FieldValueStorageType.INT, null);
            rmdBuilder.AddFieldMetadata(FMD_IS_A_SIGNATURE);
            
            // Field 0, INSTANCE_ID, becomes the instance id slot; initializeRecordTableInfo also
            // makes the same index the primary key.
            rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
        }

        protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
        {
            // Descriptor indexes start after any existing descriptors and advance only when one is
            // added, so they stay contiguous.
            int fudCount = ruidBuilder.FieldUiDescriptorList.Count;
            FieldUIDescriptor.Builder field = null;
            // RECORD-typed fields get no descriptor. All seven fields here are GUID, STRING or
            // INT, so each one gets a descriptor.
            if(FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                field = setupFieldUIDescriptor(typeof(AttachmentRecord).Name, fudCount++, FMD_INSTANCE_ID);
                // Only the generated instance id is read-only; the other six fields stay editable.
                field.ReadOnly = true;
                ruidBuilder.AddFieldUiDescriptor(field);
            }
            if(FMD_KEY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                field = setupFieldUIDescriptor(typeof(AttachmentRecord).Name, fudCount++, FMD_KEY);
                field.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(field);
            }
            if(FMD_CONTEXT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                field = setupFieldUIDescriptor(typeof(AttachmentRecord).Name, fudCount++, FMD_CONTEXT);
                field.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(field);
            }
            if(FMD_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                field = setupFieldUIDescriptor(typeof(AttachmentRecord).Name, fudCount++, FMD_NAME);
                field.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(field);
            }
            if(FMD_DOC_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                field = setupFieldUIDescriptor(typeof(AttachmentRecord).Name, fudCount++, FMD_DOC_ID);
                field.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(field);
            }
            if(FMD_DOC_REV.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                field = setupFieldUIDescriptor(typeof(AttachmentRecord).Name, fudCount++, FMD_DOC_REV);
                field.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(field);
            }
            if(FMD_IS_A_SIGNATURE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
                field = setupFieldUIDescriptor(typeof(AttachmentRecord).Name, fudCount++, FMD_IS_A_SIGNATURE);
                field.ReadOnly = false;
                ruidBuilder.AddFieldUiDescriptor(field);
            }
		}

        /// <summary>
        /// This uses the indexes assigned in initializeRecordMetadata, so it has to run after that
        /// method.
        /// </summary>
        protected static void initializeRecordTableInfo(RecordTableInfo.Builder rti)
        {
            rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.ATTACHMENT_LIST;
            rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
            // The default ordering sorts by Context, then by Key within equal Context values, both
            // ascending.
            rti.AddDefaultResultOrder(
                ResultOrder.CreateBuilder()
                .SetColumn(FMD_CONTEXT)
                .SetOrder(ResultOrder.Types.Order.ASC));
            rti.AddDefaultResultOrder(
                ResultOrder.CreateBuilder()
                .SetColumn(FMD_KEY)
                .SetOrder(ResultOrder.Types.Order.ASC));
            
            rti.AddGroupName("admin");
            rti.AddGroupName("links");
        }
        #endregion
        #region DebugString
        public override string DebugString()
        {
            var result = "RMD: Attachments" + "\n";
            // A Nullable with no value turns into an empty string, and a null string concatenates
            // as empty, so unset fields print as blank after the equals sign.
            result += "\t" + "InstanceId" + " = " + InstanceId.ToString() + "\n";
            result += "\t" + "Key" + " = " + Key.ToString() + "\n";
            result += "\t" + "Context" + " = " + Context + "\n";
            result += "\t" + "Name" + " = " + Name + "\n";
            result += "\t" + "DocId" + " = " + DocId.ToString() + "\n";
            result += "\t" + "DocRev" + " = " + DocRev.ToString() + "\n";
            result += "\t" + "IsASignature" + " = " + IsASignature.ToString() + "\n";
            result += "\n";
            return result;
        }
        #endregion
    }
}
