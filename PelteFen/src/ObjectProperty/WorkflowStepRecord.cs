/*
 * Defines a typed workflow step record on top of the lanravan Record field store. It has ten
 * fields, each read and written through a property that converts between .NET nullable values and
 * field builders keyed by static FieldMetadata. The static constructor builds the type's metadata
 * once, in a fixed order. Field metadata comes first, which assigns the FMD_ statics, then the
 * default UI descriptors and table info that read those statics, then the immutable
 * RecordMetadata. It then registers a prototype instance with RecordFactory under the name
 * workflow_step. Every constructed instance starts with its own random instance id.
 */
using System;
using lanravan;
using Guid = System.Guid;
using DateTime = System.DateTime;

namespace PelteFen.ObjectProperty {
public class WorkflowStepRecord : Record
{
/// <summary>
/// Fixed type id, assigned in the static constructor and stored as the metadata Id after conversion
/// to the lanravan Guid form.
/// </summary>
public static readonly Guid    RecordMetadataId;
/// <summary>
/// Built once in the static constructor; the parameterless constructor passes it on, so instances
/// built that way all share this single metadata object.
/// </summary>
public static readonly RecordMetadata RecordMetadata;
/// <summary>
/// These handles stay null until initializeRecordMetadata runs inside the static constructor; every
/// property accessor below passes one of them to GetField or SetField.
/// </summary>
public static FieldMetadata FMD_CATEGORY;
public static FieldMetadata FMD_CONTEXT;
public static FieldMetadata FMD_CURRENT_STATE_ID;
public static FieldMetadata FMD_PROJECT_ROLE_ID;
public static FieldMetadata FMD_FUTURE_STATE_ID;
public static FieldMetadata FMD_ORDINAL;
public static FieldMetadata FMD_DESCRIPTION;
public static FieldMetadata FMD_INSTANCE_ID;
public static FieldMetadata FMD_MODIFIED_BY;
public static FieldMetadata FMD_MODIFIED_DATE;
public static void RegisterWithRecordFactory()
{
}

/// <summary>
/// A stored field with no string value reads back as null rather than an empty string.
/// </summary>
public  string  Category
{
    //Accessors
    get      {
            Field.Builder field = GetField(FMD_CATEGORY);
            string val = (field.HasValueString)
                       ? field.ValueString
                       : null;
                return val;
            }
    set {
            // A fresh builder is stored on every assignment instead of editing the existing one,
            // so assigning null leaves the field with no value and the getter then returns null.
            Field.Builder field = new Field.Builder();
            if (value != null)
                field.SetValueString(value);
            SetField(FMD_CATEGORY, field);
        }
}

public  string  Context
{
    //Accessors
    get      {
            Field.Builder field = GetField(FMD_CONTEXT);
            string val = (field.HasValueString)
                       ? field.ValueString
                       : null;
                return val;
            }
    set {
            Field.Builder field = new Field.Builder();
            if (value != null)
                field.SetValueString(value);
            SetField(FMD_CONTEXT, field);
        }
}

/// <summary>
/// Guid values cross the lanravan boundary through lanravan.Guid.Convert in both directions; an
/// unset field reads as null, and assigning null stores an empty field.
/// </summary>
public  Guid?  CurrentStateId
{
    //Accessors
    get      {
            Field.Builder field = GetField(FMD_CURRENT_STATE_ID);
            Guid? val = (field.HasValueGuid)
                       ? new Guid?(lanravan.Guid.Convert(field.ValueGuid))
                       : null;
                return val;
            }
    set {
            Field.Builder field = new Field.Builder();
            if (value.HasValue)
                field.SetValueGuid(lanravan.Guid.Convert(value.Value));
            SetField(FMD_CURRENT_STATE_ID, field);
        }
}

public  Guid?  ProjectRoleId
{
    //Accessors
    get      {
            Field.Builder field = GetField(FMD_PROJECT_ROLE_ID);
            Guid? val = (field.HasValueGuid)
                       ? new Guid?(lanravan.Guid.Convert(field.ValueGuid))
                       : null;
                return val;
            }
    set {
            Field.Builder field = new Field.Builder();
            if (value.HasValue)
                field.SetValueGuid(lanravan.Guid.Convert(value.Value));
            SetField(FMD_PROJECT_ROLE_ID, field);
        }
}

public  Guid?  FutureStateId
{
    //Accessors
    get      {
            Field.Builder field = GetField(FMD_FUTURE_STATE_ID);
            Guid? val = (field.HasValueGuid)
                       ? new Guid?(lanravan.Guid.Convert(field.ValueGuid))
                       : null;
                return val;
            }
    set {
            Field.Builder field = new Field.Builder();
            if (value.HasValue)
                field.SetValueGuid(lanravan.Guid.Convert(value.Value));
            SetField(FMD_FUTURE_STATE_ID, field);
        }
}

/// <summary>
/// Uses INT storage; null clears the field, and an unset field reads back as null rather than zero.
/// </summary>
public  int?  Ordinal
{
    //Accessors
    get      {
            Field.Builder field = GetField(FMD_ORDINAL);
            int? val = (field.HasValueInt)
                       ? new int?(field.ValueInt)
                       : null;
                return val;
            }
    set {
            Field.Builder field = new Field.Builder();
            if (value.HasValue)
                field.SetValueInt(value.Value);
            SetField(FMD_ORDINAL, field);
        }
}

public  string  Description
{
    //Accessors
    get      {
            Field.Builder field = GetField(FMD_DESCRIPTION);
            string val = (field.HasValueString)
                       ? field.ValueString
                       : null;
                return val;
            }
    set {
            Field.Builder field = new Field.Builder();
            if (value != null)
                field.SetValueString(value);
            SetField(FMD_DESCRIPTION, field);
        }
}

/// <summary>
/// The constructor fills this with a new random Guid; assigning null here stores an empty field for
/// the primary key column.
/// </summary>
public  Guid?  InstanceId
{
    //Accessors
    get      {
            Field.Builder field = GetField(FMD_INSTANCE_ID);
            Guid? val = (field.HasValueGuid)
                       ? new Guid?(lanravan.Guid.Convert(field.ValueGuid))
                       : null;
                return val;
            }
    set {
            Field.Builder field = new Field.Builder();
            if (value.HasValue)
                field.SetValueGuid(lanravan.Guid.Convert(value.Value));
            SetField(FMD_INSTANCE_ID, field);
        }
}

public  Guid?  ModifiedBy
{
    //Accessors
    get      {
            Field.Builder field = GetField(FMD_MODIFIED_BY);
            Guid? val = (field.HasValueGuid)
                       ? new Guid?(lanravan.Guid.Convert(field.ValueGuid))
                       : null;
                return val;
            }
    set {
            Field.Builder field = new Field.Builder();
            if (value.HasValue)
                field.SetValueGuid(lanravan.Guid.Convert(value.Value));
            SetField(FMD_MODIFIED_BY, field);
        }
}

/// <summary>
/// Timestamps cross through lanravan.DateTime.Convert in both directions; null clears the field.
/// </summary>
public  System.DateTime?  ModifiedDate
{
    //Accessors
    get      {
            Field.Builder field = GetField(FMD_MODIFIED_DATE);
            DateTime? val = (field.HasValueTimestamp)
                       ? new DateTime?(lanravan.DateTime.Convert(field.ValueTimestamp))
                       : null;
                return val;
            }
    set {
            Field.Builder field = new Field.Builder();
            if (value.HasValue)
                field.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
            SetField(FMD_MODIFIED_DATE, field);
        }
}
    /// <summary>
    /// Relies on the shared static metadata, so the static constructor has always run before this
    /// body.
    /// </summary>
    public WorkflowStepRecord()
            : this(RecordMetadata)
    {
    }

    public WorkflowStepRecord(RecordMetadata rmd)
            : base(rmd)
    {
        // Whatever initFields leaves in the instance id field is replaced on the next lines by a
        // new random Guid, so each constructed record starts with its own id.
        initFields();
            // Field initializations
            Field.Builder gvFld = Field.CreateBuilder();
            gvFld.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
        SetField(FMD_INSTANCE_ID, gvFld);
    }

        /// <summary>
        /// Creates a record of this type for the given metadata; because it goes through the
        /// constructor, the new record gets a fresh random instance id rather than copying one.
        /// </summary>
        internal override Record NewInstance(RecordMetadata rmd)
    {
        return new WorkflowStepRecord(rmd);
    }

    protected static void
    initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
    {
        // Indices continue from the fields already in the builder. With an empty list, Category
        // gets 0, Context 1, and so on up to ModifiedDate at 9. Each FMD_ static is assigned
        // before it is added, and before the later init methods read it.
        int fieldMetadataIndex = rmdBuilder.FieldMetadataList.Count;
FMD_CATEGORY  = setupField(typeof(WorkflowStepRecord).Name, fieldMetadataIndex++,
      "FMD_CATEGORY", "Category", FieldMetadata.Types.FieldValueStorageType.STRING);
        rmdBuilder.AddFieldMetadata(FMD_CATEGORY);
FMD_CONTEXT  = setupField(typeof(WorkflowStepRecord).Name, fieldMetadataIndex++,
      "FMD_CONTEXT", "Context", FieldMetadata.Types.FieldValueStorageType.STRING);
        rmdBuilder.AddFieldMetadata(FMD_CONTEXT);
FMD_CURRENT_STATE_ID  = setupField(typeof(WorkflowStepRecord).Name, fieldMetadataIndex++,
      "FMD_CURRENT_STATE_ID", "Current State Id", FieldMetadata.Types.FieldValueStorageType.GUID);
        rmdBuilder.AddFieldMetadata(FMD_CURRENT_STATE_ID);
FMD_PROJECT_ROLE_ID  = setupField(typeof(WorkflowStepRecord).Name, fieldMetadataIndex++,
      "FMD_PROJECT_ROLE_ID", "Project Role Id", FieldMetadata.Types.FieldValueStorageType.GUID);
        rmdBuilder.AddFieldMetadata(FMD_PROJECT_ROLE_ID);
FMD_FUTURE_STATE_ID  = setupField(typeof(WorkflowStepRecord).Name, fieldMetadataIndex++,
      "FMD_FUTURE_STATE_ID", "Future State Id", FieldMetadata.Types.FieldValueStorageType.GUID);
        rmdBuilder.AddFieldMetadata(FMD_FUTURE_STATE_ID);
FMD_ORDINAL  = setupField(typeof(WorkflowStepRecord).Name, fieldMetadataIndex++,
      "FMD_ORDINAL", "Ordinal", FieldMetadata.Types.FieldValueStorageType.INT);
        rmdBuilder.AddFieldMetadata(FMD_ORDINAL);
FMD_DESCRIPTION  = setupField(typeof(WorkflowStepRecord).Name, fieldMetadataIndex++,
      "FMD_DESCRIPTION", "Description", FieldMetadata.Types.FieldValueStorageType.STRING);
        rmdBuilder.AddFieldMetadata(FMD_DESCRIPTION);
FMD_INSTANCE_ID  = setupField(typeof(WorkflowStepRecord).Name, fieldMetadataIndex++,
      "FMD_INSTANCE_ID", "Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID);
        rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
FMD_MODIFIED_BY  = setupField(typeof(WorkflowStepRecord).Name, fieldMetadataIndex++,
      "FMD_MODIFIED_BY", "Modified By", FieldMetadata.Types.FieldValueStorageType.GUID);
        rmdBuilder.AddFieldMetadata(FMD_MODIFIED_BY);
FMD_MODIFIED_DATE  = setupField(typeof(WorkflowStepRecord).Name, fieldMetadataIndex++,
      "FMD_MODIFIED_DATE", "Modified Date", FieldMetadata.Types.FieldValueStorageType.TIMESTAMP);
        rmdBuilder.AddFieldMetadata(FMD_MODIFIED_DATE);
        // Tells the metadata which field positions hold the instance id, the modifying user and
        // the modification time. These are the indices just assigned: 7, 8 and 9 when the list
        // started empty.
        rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
        rmdBuilder.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
        rmdBuilder.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);
    }

    protected static void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
    {
        // Descriptor indices start after any existing descriptors and advance only when a
        // descriptor is added, so a field skipped for RECORD storage leaves no gap in the
        // numbering.
        int viewDescIndex = ruidBuilder.FieldUiDescriptorList.Count;
        FieldUIDescriptor.Builder fuidBldr = null;
        // Each field gets a descriptor only when its storage type is not RECORD; the first seven
        // fields are marked editable.
        if (FMD_CATEGORY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
            fuidBldr = setupFieldUIDescriptor(typeof(WorkflowStepRecord).Name, viewDescIndex++, FMD_CATEGORY);
            fuidBldr.ReadOnly = false;
            ruidBuilder.AddFieldUiDescriptor(fuidBldr);
        }
        if (FMD_CONTEXT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
            fuidBldr = setupFieldUIDescriptor(typeof(WorkflowStepRecord).Name, viewDescIndex++, FMD_CONTEXT);
            fuidBldr.ReadOnly = false;
            ruidBuilder.AddFieldUiDescriptor(fuidBldr);
        }
        if (FMD_CURRENT_STATE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
            fuidBldr = setupFieldUIDescriptor(typeof(WorkflowStepRecord).Name, viewDescIndex++, FMD_CURRENT_STATE_ID);
            fuidBldr.ReadOnly = false;
            ruidBuilder.AddFieldUiDescriptor(fuidBldr);
        }
        if (FMD_PROJECT_ROLE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
            fuidBldr = setupFieldUIDescriptor(typeof(WorkflowStepRecord).Name, viewDescIndex++, FMD_PROJECT_ROLE_ID);
            fuidBldr.ReadOnly = false;
            // The project role id is flagged for name-service display and tagged with the role id
            // subtype.
            fuidBldr.UseGuidToNameService = true;
            fuidBldr.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_ROLE_ID;
            ruidBuilder.AddFieldUiDescriptor(fuidBldr);
        }
        if (FMD_FUTURE_STATE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
            fuidBldr = setupFieldUIDescriptor(typeof(WorkflowStepRecord).Name, viewDescIndex++, FMD_FUTURE_STATE_ID);
            fuidBldr.ReadOnly = false;
            ruidBuilder.AddFieldUiDescriptor(fuidBldr);
        }
        if (FMD_ORDINAL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
            fuidBldr = setupFieldUIDescriptor(typeof(WorkflowStepRecord).Name, viewDescIndex++, FMD_ORDINAL);
            fuidBldr.ReadOnly = false;
            ruidBuilder.AddFieldUiDescriptor(fuidBldr);
        }
        if (FMD_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
            fuidBldr = setupFieldUIDescriptor(typeof(WorkflowStepRecord).Name, viewDescIndex++, FMD_DESCRIPTION);
            fuidBldr.ReadOnly = false;
            ruidBuilder.AddFieldUiDescriptor(fuidBldr);
        }
        if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
            fuidBldr = setupFieldUIDescriptor(typeof(WorkflowStepRecord).Name, viewDescIndex++, FMD_INSTANCE_ID);
            // The instance id and the two modification fields are read-only in the default view.
            fuidBldr.ReadOnly = true;
            ruidBuilder.AddFieldUiDescriptor(fuidBldr);
        }
        if (FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
            fuidBldr = setupFieldUIDescriptor(typeof(WorkflowStepRecord).Name, viewDescIndex++, FMD_MODIFIED_BY);
            fuidBldr.ReadOnly = true;
            // The modifying user is flagged for name-service display and tagged with the user id
            // subtype.
            fuidBldr.UseGuidToNameService = true;
            fuidBldr.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
            ruidBuilder.AddFieldUiDescriptor(fuidBldr);
        }
        if (FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD) {
            fuidBldr = setupFieldUIDescriptor(typeof(WorkflowStepRecord).Name, viewDescIndex++, FMD_MODIFIED_DATE);
            fuidBldr.ReadOnly = true;
            ruidBuilder.AddFieldUiDescriptor(fuidBldr);
        }
    }

    protected static void
    initializeRecordTableInfo(RecordTableInfo.Builder rti)
    {
        // Keys the table on the instance id field's index, which initializeRecordMetadata must
        // already have set.
        rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.WORKFLOW_STEP_LIST;
        // Define Primary Key as InstanceId
        rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
        
        {
            // Default result order is four ascending columns, added in the sequence Category,
            // Context, ProjectRoleId, Ordinal. CurrentStateId, FutureStateId and Description are
            // not among them.
            ResultOrder.Builder        order = ResultOrder.CreateBuilder();
            order.Column = FMD_CATEGORY;
            order.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(order);
        }
        {
            ResultOrder.Builder        order = ResultOrder.CreateBuilder();
            order.Column = FMD_CONTEXT;
            order.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(order);
        }
        {
            ResultOrder.Builder        order = ResultOrder.CreateBuilder();
            order.Column = FMD_PROJECT_ROLE_ID;
            order.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(order);
        }
        {
            ResultOrder.Builder        order = ResultOrder.CreateBuilder();
            order.Column = FMD_ORDINAL;
            order.Order = ResultOrder.Types.Order.ASC;
            rti.AddDefaultResultOrder(order);
        }
    }

    /// <summary>
    /// Order matters here. Field metadata must exist before the UI descriptor and table info read
    /// the FMD_ statics, and table info must be attached before Build makes the metadata immutable.
    /// Registration comes last because the prototype instance needs the built RecordMetadata.
    /// </summary>
    static WorkflowStepRecord()
    {
// Setup TypeGuid
RecordMetadataId = new Guid("{943f01e4-57db-4a24-a879-a53b03be81a6}");
        // Record Metadata initializations
        RecordMetadata.Builder rmdBuilder =
            RecordMetadata.CreateBuilder();
        rmdBuilder.Id  = lanravan.Guid.Convert(RecordMetadataId);
        // The display name set here differs from the registration name workflow_step used below.
        rmdBuilder.RecordTypeName  = "Workflow Step";
        initializeRecordMetadata(rmdBuilder);
        // Record Default UI initializations
        RecordUIDescriptor.Builder defaultView =
                        RecordUIDescriptor.CreateBuilder();

        // Reads the FMD_ statics, which is why it runs only after initializeRecordMetadata.
        initializeDefaultRuid(defaultView);
        rmdBuilder.DefaultRuid = defaultView.Build();

        // Setup a new RecordTableInfo builder so that we can store custom
        // information in the RecordMetadata
        RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
        initializeRecordTableInfo(rti);
        // Store the built RecordTableInfo in the extension field on the
        // RecordMetadata object prior to metadata completion
        rmdBuilder.SetRecordTableInfo(rti);

        // Finalize RecordMetadata, now immutable
        RecordMetadata =  rmdBuilder.Build();
    // Registers the type id, the metadata, a prototype instance and the name workflow_step; that
    // name must stay in step with GetCanonicalName.
    RecordFactory.RegisterStaticWithName(RecordMetadataId,
            WorkflowStepRecord.RecordMetadata,
            new WorkflowStepRecord(WorkflowStepRecord.RecordMetadata),
            "workflow_step");
	}
    /// <summary>
    /// Returns the same name that the static constructor passes to RecordFactory.
    /// </summary>
    public static string GetCanonicalName()
    {
        return "workflow_step";
    }

   public override string DebugString()
   {
      // Unset nullable fields print as empty text, because ToString on an empty nullable returns
      // an empty string. Null string fields also concatenate as empty.
      String buf = "RMD: Workflow Step\n"
               + "\tCategory = " + Category + "\n"
               + "\tContext = " + Context + "\n"
               + "\tCurrentStateId = " + CurrentStateId.ToString() + "\n"
               + "\tProjectRoleId = " + ProjectRoleId.ToString() + "\n"
               + "\tFutureStateId = " + FutureStateId.ToString() + "\n"
               + "\tOrdinal = " + Ordinal.ToString() + "\n"
               + "\tDescription = " + Description + "\n"
               + "\tInstanceId = " + InstanceId.ToString() + "\n"
               + "\tModifiedBy = " + ModifiedBy.ToString() + "\n"
               + "\tModifiedDate = " + ModifiedDate.ToString() + "\n"
               + "\n";
        return buf;
   }


}
}
