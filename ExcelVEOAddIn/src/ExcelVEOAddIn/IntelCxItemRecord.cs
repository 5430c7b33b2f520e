/*
 * Defines the "Cx Item" record type. A static constructor builds one shared RecordMetadata with 26
 * fields, a default UI descriptor and table settings, then stores a prototype instance in
 * recordFactoryRepository under RecordMetadataId. Instances share those static FieldMetadata
 * objects and hold only their own field values, and each new instance gets a fresh random GUID in
 * its instance-id field. Create turns a lanravan.Record of the same type id into an
 * IntelCxItemRecord by copying its fields by position, so the order of registration in the static
 * constructor is the layout both sides rely on.
 */
using System;
using System.Text;
using PelteFen;
using lanravan;

namespace ExcelVEOAddIn
{
/// <summary>
/// Field positions are fixed by the order of the setupField calls in the static constructor;
/// inserting or reordering one shifts every later position and changes which column Create copies
/// each incoming value into.
/// </summary>
public class IntelCxItemRecord : Record
{
   /// <summary>
   /// Fixed type id: written into the metadata Id, compared by Create against each incoming
   /// record's TypeId, and used as the key in recordFactoryRepository, so records carrying any
   /// other id are rejected by Create.
   /// </summary>
   public static readonly System.Guid RecordMetadataId = new System.Guid("{c832db8a-d375-4065-ae43-ca1b7329a3fa}");

   /// <summary>
   /// Built once in the static constructor and shared by every instance; GetRecordMetadata returns
   /// this same object.
   /// </summary>
   public static readonly RecordMetadata RecordMetadata;
   /// <summary>
   /// Built in the static constructor before the metadata and also attached to it as DefaultRuid.
   /// </summary>
   private static readonly RecordUIDescriptor DefaultRUID;

   /// <summary>
   /// Assigned in the static constructor in this declaration order, giving positions 0
   /// (FMD_WORKSPACE) through 25 (FMD_MODIFIED_DATE); they are null until that constructor has run.
   /// </summary>
   public static FieldMetadata FMD_WORKSPACE;
   public static FieldMetadata FMD_MAJOR_DISCIPLINE;
   public static FieldMetadata FMD_MAJOR_UPN;
   public static FieldMetadata FMD_DISCIPLINE;
   public static FieldMetadata FMD_UPN;
   public static FieldMetadata FMD_CX_ITEM_TYPE;
   public static FieldMetadata FMD_CX_ITEM_ID;
   public static FieldMetadata FMD_STATUS;
   public static FieldMetadata FMD_CX_ITEM_DESCRIPTION;
   public static FieldMetadata FMD_SCHEDULED_DATE_BASELINE;
   public static FieldMetadata FMD_SCHEDULED_DATE_FORECAST;
   public static FieldMetadata FMD_BUILDING;
   public static FieldMetadata FMD_FLOOR;
   public static FieldMetadata FMD_ROOM_NAME;
   public static FieldMetadata FMD_LOCATION;
   public static FieldMetadata FMD_MILESTONE;
   public static FieldMetadata FMD_PACKAGE;
   public static FieldMetadata FMD_WBS;
   public static FieldMetadata FMD_DB_RESPONSIBLE_TEAM;
   public static FieldMetadata FMD_DB_RESPONSIBLE_PERSON;
   public static FieldMetadata FMD_INTEL_OWNER;
   public static FieldMetadata FMD_EXT_ACTIVITY_ID_1;
   public static FieldMetadata FMD_EXT_ACTIVITY_ID_2;
   public static FieldMetadata FMD_INSTANCE_ID;
   public static FieldMetadata FMD_MODIFIED_BY;
   public static FieldMetadata FMD_MODIFIED_DATE;

   /// <summary>
   /// Has no body, but calling a static member forces the static constructor to run first, and that
   /// constructor is what puts the prototype into recordFactoryRepository.
   /// </summary>
   public static void RegisterWithRecordFactory() {}

   public IntelCxItemRecord()
   {
      this.initFields();

      /** Record instance ID **/
      lanravan.Field.Builder tmpInstanceField = lanravan.Field.CreateBuilder();
      // Each construction generates a new random GUID, so separately constructed records get
      // distinct instance ids; this field is the table's only primary key.
      tmpInstanceField.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
      this.SetField(FMD_INSTANCE_ID, tmpInstanceField);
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

   public override Record Create(lanravan.Record r)
   {
      // Constructing first gives ret its own fresh instance id, which the copy loop below replaces
      // whenever the source has a field at that position.
      IntelCxItemRecord ret = new IntelCxItemRecord();
      // Only records whose TypeId converts to this class's RecordMetadataId are accepted; any
      // other type yields null rather than an exception, so callers must check the result.
      if(lanravan.Guid.Convert(r.TypeId) != IntelCxItemRecord.RecordMetadataId) return null;
      // Copies by position, not by name: source field i becomes field i here, so a source laid out
      // in the same registration order keeps each value in its column. For example, source field
      // 23 overwrites the instance id generated by the constructor.
      for(int i=0; i<r.FieldCount; i++)
      {
         lanravan.Field f = r.GetField(i);
         ret.setField(i, lanravan.Field.CreateBuilder(f));
      }
      return ret;
   }

   /// <summary>
   /// Runs once before first use of the class. Order matters: field descriptors first, then the
   /// index markers that refer to them, then the UI descriptor, then table info, and only at the
   /// very end the prototype instance, whose constructor reads FMD_INSTANCE_ID.
   /// </summary>
   static IntelCxItemRecord()
   {
      /** Setup Record Metadata **/
      RecordMetadata.Builder recordMetadata = RecordMetadata.CreateBuilder();
      // Same GUID as RecordMetadataId, converted to the lanravan form.
      recordMetadata.Id = lanravan.Guid.Convert(RecordMetadataId);
      recordMetadata.RecordTypeName = "Cx Item";

      /** Setup Field Metadatas **/
      int fieldCount = 0;
      // fieldCount++ passes the current value and then increments, so FMD_WORKSPACE gets position
      // 0, FMD_MAJOR_DISCIPLINE 1, and so on. Each descriptor is added to the metadata builder
      // right after it is created, which keeps the builder's order equal to the positions.
      FMD_WORKSPACE = setupField(RecordMetadataId, fieldCount++, "FMD_WORKSPACE", "Workspace", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_WORKSPACE);
      FMD_MAJOR_DISCIPLINE = setupField(RecordMetadataId, fieldCount++, "FMD_MAJOR_DISCIPLINE", "Major Discipline", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_MAJOR_DISCIPLINE);
      FMD_MAJOR_UPN = setupField(RecordMetadataId, fieldCount++, "FMD_MAJOR_UPN", "Major UPN", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_MAJOR_UPN);
      FMD_DISCIPLINE = setupField(RecordMetadataId, fieldCount++, "FMD_DISCIPLINE", "Discipline", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_DISCIPLINE);
      FMD_UPN = setupField(RecordMetadataId, fieldCount++, "FMD_UPN", "UPN", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_UPN);
      FMD_CX_ITEM_TYPE = setupField(RecordMetadataId, fieldCount++, "FMD_CX_ITEM_TYPE", "Cx Item Type", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_CX_ITEM_TYPE);
      FMD_CX_ITEM_ID = setupField(RecordMetadataId, fieldCount++, "FMD_CX_ITEM_ID", "Cx Item ID", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_CX_ITEM_ID);
      FMD_STATUS = setupField(RecordMetadataId, fieldCount++, "FMD_STATUS", "Status", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_STATUS);
      FMD_CX_ITEM_DESCRIPTION = setupField(RecordMetadataId, fieldCount++, "FMD_CX_ITEM_DESCRIPTION", "Cx Item Description", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_CX_ITEM_DESCRIPTION);
      // Both scheduled dates use storage type t, as FMD_MODIFIED_DATE does; the descriptive fields
      // before them use s.
      FMD_SCHEDULED_DATE_BASELINE = setupField(RecordMetadataId, fieldCount++, "FMD_SCHEDULED_DATE_BASELINE", "Baseline Date", lanravan.FieldMetadata.Types.FieldValueStorageType.t);
      recordMetadata.AddFieldMetadata(FMD_SCHEDULED_DATE_BASELINE);
      FMD_SCHEDULED_DATE_FORECAST = setupField(RecordMetadataId, fieldCount++, "FMD_SCHEDULED_DATE_FORECAST", "Forecast Date", lanravan.FieldMetadata.Types.FieldValueStorageType.t);
      recordMetadata.AddFieldMetadata(FMD_SCHEDULED_DATE_FORECAST);
      FMD_BUILDING = setupField(RecordMetadataId, fieldCount++, "FMD_BUILDING", "Building", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_BUILDING);
      FMD_FLOOR = setupField(RecordMetadataId, fieldCount++, "FMD_FLOOR", "Floor", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_FLOOR);
      FMD_ROOM_NAME = setupField(RecordMetadataId, fieldCount++, "FMD_ROOM_NAME", "Room Name", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_ROOM_NAME);
      FMD_LOCATION = setupField(RecordMetadataId, fieldCount++, "FMD_LOCATION", "Location", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_LOCATION);
      FMD_MILESTONE = setupField(RecordMetadataId, fieldCount++, "FMD_MILESTONE", "Milestone", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_MILESTONE);
      FMD_PACKAGE = setupField(RecordMetadataId, fieldCount++, "FMD_PACKAGE", "Package", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_PACKAGE);
      FMD_WBS = setupField(RecordMetadataId, fieldCount++, "FMD_WBS", "WBS", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_WBS);
      // Team, person and owner use storage type i; in the UI descriptor below, these three are the
      // editable fields given GUID-to-name settings.
      FMD_DB_RESPONSIBLE_TEAM = setupField(RecordMetadataId, fieldCount++, "FMD_DB_RESPONSIBLE_TEAM", "DB Responsible Team", lanravan.FieldMetadata.Types.FieldValueStorageType.i);
      recordMetadata.AddFieldMetadata(FMD_DB_RESPONSIBLE_TEAM);
      FMD_DB_RESPONSIBLE_PERSON = setupField(RecordMetadataId, fieldCount++, "FMD_DB_RESPONSIBLE_PERSON", "DB Responsible Person", lanravan.FieldMetadata.Types.FieldValueStorageType.i);
      recordMetadata.AddFieldMetadata(FMD_DB_RESPONSIBLE_PERSON);
      FMD_INTEL_OWNER = setupField(RecordMetadataId, fieldCount++, "FMD_INTEL_OWNER", "Intel Owner", lanravan.FieldMetadata.Types.FieldValueStorageType.i);
      recordMetadata.AddFieldMetadata(FMD_INTEL_OWNER);
      FMD_EXT_ACTIVITY_ID_1 = setupField(RecordMetadataId, fieldCount++, "FMD_EXT_ACTIVITY_ID_1", "Ext Activity Id 1", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_EXT_ACTIVITY_ID_1);
      FMD_EXT_ACTIVITY_ID_2 = setupField(RecordMetadataId, fieldCount++, "FMD_EXT_ACTIVITY_ID_2", "Ext Activity Id 2", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_EXT_ACTIVITY_ID_2);
      // The last three fields take positions 23, 24 and 25, and the index calls after them record
      // those fields on the metadata.
      FMD_INSTANCE_ID = setupField(RecordMetadataId, fieldCount++, "FMD_INSTANCE_ID", "Instance Id", lanravan.FieldMetadata.Types.FieldValueStorageType.i);
      recordMetadata.AddFieldMetadata(FMD_INSTANCE_ID);
      FMD_MODIFIED_BY = setupField(RecordMetadataId, fieldCount++, "FMD_MODIFIED_BY", "Modified By", lanravan.FieldMetadata.Types.FieldValueStorageType.i);
      recordMetadata.AddFieldMetadata(FMD_MODIFIED_BY);
      FMD_MODIFIED_DATE = setupField(RecordMetadataId, fieldCount++, "FMD_MODIFIED_DATE", "Modified Date", lanravan.FieldMetadata.Types.FieldValueStorageType.t);
      recordMetadata.AddFieldMetadata(FMD_MODIFIED_DATE);
      /** Record metadata indexes **/
      recordMetadata.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);
      // Marks which fields hold the modifier and the modification time, alongside the instance id
      // marked just above.
      recordMetadata.SetFieldIndexModifiedByUserId(FMD_MODIFIED_BY.Index);
      recordMetadata.SetFieldIndexModifiedTimestamp(FMD_MODIFIED_DATE.Index);

      /** Setup default RUID **/
      lanravan.RecordUIDescriptor.Builder ruidBuilder = lanravan.RecordUIDescriptor.CreateBuilder();
      // UI positions are counted separately from field positions; the two counts would only
      // diverge if a field were skipped below.
      int ruidFieldCount = 0;
      lanravan.FieldUIDescriptor.Builder fuid = null;
      // A field is added to the UI only when its storage type is not b; no field here is declared
      // with b, so all 26 are added and each UI position equals its field position.
      if(FMD_WORKSPACE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         // fuid is reassigned for each field and every branch sets ReadOnly explicitly, so no
         // field inherits the previous field's read-only state.
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_WORKSPACE);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_MAJOR_DISCIPLINE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_MAJOR_DISCIPLINE);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_MAJOR_UPN.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_MAJOR_UPN);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_DISCIPLINE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_DISCIPLINE);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_UPN.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_UPN);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_CX_ITEM_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_CX_ITEM_TYPE);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_CX_ITEM_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_CX_ITEM_ID);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_STATUS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_STATUS);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_CX_ITEM_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_CX_ITEM_DESCRIPTION);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_SCHEDULED_DATE_BASELINE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_SCHEDULED_DATE_BASELINE);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_SCHEDULED_DATE_FORECAST.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_SCHEDULED_DATE_FORECAST);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_BUILDING.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_BUILDING);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_FLOOR.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_FLOOR);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_ROOM_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_ROOM_NAME);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_LOCATION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_LOCATION);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_MILESTONE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_MILESTONE);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_PACKAGE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_PACKAGE);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_WBS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_WBS);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_DB_RESPONSIBLE_TEAM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_DB_RESPONSIBLE_TEAM);
         fuid.ReadOnly = false;
         // The team field uses the GUID-to-name service with the group subtype; person, owner and
         // modified-by use GT_USER instead.
         fuid.UseGuidToNameService = true;
         fuid.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GT_GROUP;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_DB_RESPONSIBLE_PERSON.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_DB_RESPONSIBLE_PERSON);
         fuid.ReadOnly = false;
         fuid.UseGuidToNameService = true;
         fuid.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GT_USER;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_INTEL_OWNER.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_INTEL_OWNER);
         fuid.ReadOnly = false;
         fuid.UseGuidToNameService = true;
         fuid.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GT_USER;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_EXT_ACTIVITY_ID_1.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_EXT_ACTIVITY_ID_1);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_EXT_ACTIVITY_ID_2.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_EXT_ACTIVITY_ID_2);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      // Only the last three UI fields are read-only and all others are editable; instance id gets
      // no GUID-to-name setting even though modified-by does.
      if(FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_INSTANCE_ID);
         fuid.ReadOnly = true;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_MODIFIED_BY.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_MODIFIED_BY);
         fuid.ReadOnly = true;
         fuid.UseGuidToNameService = true;
         fuid.GuidSubtype = FieldUIDescriptor.Types.GuidSubtype.GT_USER;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_MODIFIED_DATE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_MODIFIED_DATE);
         fuid.ReadOnly = true;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }

      // Built before the metadata is built, so the finished descriptor can be stored on the
      // metadata builder and also returned by GetDefaultRUID.
      DefaultRUID = ruidBuilder.Build();
      // Assign RUID to metadata
      recordMetadata.DefaultRuid = DefaultRUID;

      lanravan.RecordTableInfo.Builder recordTable = lanravan.RecordTableInfo.CreateBuilder();
      // If the metadata builder already carries table info, that info is copied in first so the
      // settings below are layered on top of it.
      if(recordMetadata.HasRecordTableInfo) recordTable.MergeFrom(recordMetadata.RecordTableInfo);
      // The table hint is RTT_DEFAULT, and the only primary key is the instance-id field, which
      // each constructor fills with a new GUID.
      recordTable.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.RTT_DEFAULT;
      // primary key fields
      recordTable.AddPrimaryKey(FMD_INSTANCE_ID.Index);
      // default result order
      {
         // Default sort is workspace, then major discipline, major UPN, UPN and Cx item id, all
         // ascending; FMD_DISCIPLINE is left out. Two rows with equal workspace and major
         // discipline are ordered by major UPN, and so on down the list.
         lanravan.ResultOrder.Builder resultOrder = lanravan.ResultOrder.CreateBuilder();
         resultOrder.Column = FMD_WORKSPACE;
         resultOrder.Order = lanravan.ResultOrder.Types.Order.ASC;
         recordTable.AddDefaultResultOrder(resultOrder);
      }
      {
         lanravan.ResultOrder.Builder resultOrder = lanravan.ResultOrder.CreateBuilder();
         resultOrder.Column = FMD_MAJOR_DISCIPLINE;
         resultOrder.Order = lanravan.ResultOrder.Types.Order.ASC;
         recordTable.AddDefaultResultOrder(resultOrder);
      }
      {
         lanravan.ResultOrder.Builder resultOrder = lanravan.ResultOrder.CreateBuilder();
         resultOrder.Column = FMD_MAJOR_UPN;
         resultOrder.Order = lanravan.ResultOrder.Types.Order.ASC;
         recordTable.AddDefaultResultOrder(resultOrder);
      }
      {
         lanravan.ResultOrder.Builder resultOrder = lanravan.ResultOrder.CreateBuilder();
         resultOrder.Column = FMD_UPN;
         resultOrder.Order = lanravan.ResultOrder.Types.Order.ASC;
         recordTable.AddDefaultResultOrder(resultOrder);
      }
      {
         lanravan.ResultOrder.Builder resultOrder = lanravan.ResultOrder.CreateBuilder();
         resultOrder.Column = FMD_CX_ITEM_ID;
         resultOrder.Order = lanravan.ResultOrder.Types.Order.ASC;
         recordTable.AddDefaultResultOrder(resultOrder);
      }
      // group names
      recordTable.AddGroupName("Intel");
      // Group names are added in this order: Intel, then Commissioning.
      recordTable.AddGroupName("Commissioning");

      recordMetadata.SetRecordTableInfo(recordTable);
      // Built only after the table info is attached, so the stored RecordMetadata includes it.
      RecordMetadata = recordMetadata.Build();
      // Must stay last: the instance constructor reads FMD_INSTANCE_ID, and any static field
      // assigned after this line would still be null when that constructor runs.
      recordFactoryRepository[RecordMetadataId] = new IntelCxItemRecord();
   }
} // end of record class IntelCxItemRecord
} // end of namespace ExcelVEOAddIn
