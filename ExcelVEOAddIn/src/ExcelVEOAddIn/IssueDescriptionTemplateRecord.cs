/*
 * Defines the "Issue Description Template" record type with four fields: instance id at position
 * 0, then issue type, issue description and subtype. A static constructor builds the shared
 * metadata, then a UI descriptor in which only the instance id is read-only, then table info with
 * the hint RTT_ISSUE_DESCRIPTION_TEMPLATE. Last, it registers a prototype in
 * recordFactoryRepository. New instances get a random GUID instance id, and Create copies a
 * matching lanravan.Record's fields into a new instance by position.
 */
using System;
using System.Text;
using PelteFen;
using lanravan;

namespace ExcelVEOAddIn
{
public class IssueDescriptionTemplateRecord : Record
{
   /// <summary>
   /// Key in recordFactoryRepository and the id that Create compares against the incoming TypeId.
   /// </summary>
   public static readonly System.Guid RecordMetadataId = new System.Guid("{2f40e630-abe5-4133-a3d1-ba31d493d76b}");

   public static readonly RecordMetadata RecordMetadata;
   private static readonly RecordUIDescriptor DefaultRUID;

   public static FieldMetadata FMD_INSTANCE_ID;
   public static FieldMetadata FMD_ISSUE_TYPE;
   public static FieldMetadata FMD_ISSUE_DESCRIPTION;
   public static FieldMetadata FMD_SUBTYPE;

   /// <summary>
   /// Empty; calling it triggers the static constructor, which performs the registration.
   /// </summary>
   public static void RegisterWithRecordFactory() {}

   public IssueDescriptionTemplateRecord()
   {
      this.initFields();

      /** Record instance ID **/
      lanravan.Field.Builder tmpInstanceField = lanravan.Field.CreateBuilder();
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

   /// <summary>
   /// Returns null unless the source TypeId matches. Otherwise it copies field i of the source to
   /// field i here, so source position 0 replaces the freshly generated instance id.
   /// </summary>
   public override Record Create(lanravan.Record r)
   {
      IssueDescriptionTemplateRecord ret = new IssueDescriptionTemplateRecord();
      if(lanravan.Guid.Convert(r.TypeId) != IssueDescriptionTemplateRecord.RecordMetadataId) return null;
      for(int i=0; i<r.FieldCount; i++)
      {
         lanravan.Field f = r.GetField(i);
         ret.setField(i, lanravan.Field.CreateBuilder(f));
      }
      return ret;
   }

   /// <summary>
   /// Only the instance-id index is set on the metadata; no modified-by or modified-time fields are
   /// declared or marked for this type.
   /// </summary>
   static IssueDescriptionTemplateRecord()
   {
      /** Setup Record Metadata **/
      RecordMetadata.Builder recordMetadata = RecordMetadata.CreateBuilder();
      recordMetadata.Id = lanravan.Guid.Convert(RecordMetadataId);
      recordMetadata.RecordTypeName = "Issue Description Template";

      /** Setup Field Metadatas **/
      int fieldCount = 0;
      // Registered first, at position 0, so it also leads the UI descriptor and is the single
      // primary key below.
      FMD_INSTANCE_ID = setupField(RecordMetadataId, fieldCount++, "FMD_INSTANCE_ID", "Instance Id", lanravan.FieldMetadata.Types.FieldValueStorageType.i);
      recordMetadata.AddFieldMetadata(FMD_INSTANCE_ID);
      FMD_ISSUE_TYPE = setupField(RecordMetadataId, fieldCount++, "FMD_ISSUE_TYPE", "Issue Type", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_ISSUE_TYPE);
      FMD_ISSUE_DESCRIPTION = setupField(RecordMetadataId, fieldCount++, "FMD_ISSUE_DESCRIPTION", "Issue Description", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_ISSUE_DESCRIPTION);
      FMD_SUBTYPE = setupField(RecordMetadataId, fieldCount++, "FMD_SUBTYPE", "Subtype", lanravan.FieldMetadata.Types.FieldValueStorageType.s);
      recordMetadata.AddFieldMetadata(FMD_SUBTYPE);
      /** Record metadata indexes **/
      recordMetadata.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);

      /** Setup default RUID **/
      lanravan.RecordUIDescriptor.Builder ruidBuilder = lanravan.RecordUIDescriptor.CreateBuilder();
      int ruidFieldCount = 0;
      lanravan.FieldUIDescriptor.Builder fuid = null;
      // All four storage types are i or s, so none is skipped by the b check and UI positions 0 to
      // 3 match the field positions.
      if(FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_INSTANCE_ID);
         fuid.ReadOnly = true;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_ISSUE_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_ISSUE_TYPE);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_ISSUE_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_ISSUE_DESCRIPTION);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }
      if(FMD_SUBTYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.b)
      {
         fuid = setupFieldUIDescriptor(RecordMetadataId, ruidFieldCount++, FMD_SUBTYPE);
         fuid.ReadOnly = false;
         ruidBuilder.AddFieldUiDescriptor(fuid);
      }

      DefaultRUID = ruidBuilder.Build();
      // Assign RUID to metadata
      recordMetadata.DefaultRuid = DefaultRUID;

      lanravan.RecordTableInfo.Builder recordTable = lanravan.RecordTableInfo.CreateBuilder();
      if(recordMetadata.HasRecordTableInfo) recordTable.MergeFrom(recordMetadata.RecordTableInfo);
      // Uses a dedicated table hint rather than RTT_DEFAULT.
      recordTable.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.RTT_ISSUE_DESCRIPTION_TEMPLATE;
      // primary key fields
      recordTable.AddPrimaryKey(FMD_INSTANCE_ID.Index);
      // default result order
      {
         // Default sort is issue type ascending, then issue description ascending for rows with
         // the same type.
         lanravan.ResultOrder.Builder resultOrder = lanravan.ResultOrder.CreateBuilder();
         resultOrder.Column = FMD_ISSUE_TYPE;
         resultOrder.Order = lanravan.ResultOrder.Types.Order.ASC;
         recordTable.AddDefaultResultOrder(resultOrder);
      }
      {
         lanravan.ResultOrder.Builder resultOrder = lanravan.ResultOrder.CreateBuilder();
         resultOrder.Column = FMD_ISSUE_DESCRIPTION;
         resultOrder.Order = lanravan.ResultOrder.Types.Order.ASC;
         recordTable.AddDefaultResultOrder(resultOrder);
      }
      // group names
      recordTable.AddGroupName("Issues");

      recordMetadata.SetRecordTableInfo(recordTable);
      RecordMetadata = recordMetadata.Build();
      // Runs last because the instance constructor reads FMD_INSTANCE_ID, which must already be
      // assigned.
      recordFactoryRepository[RecordMetadataId] = new IssueDescriptionTemplateRecord();
   }
} // end of record class IssueDescriptionTemplateRecord
} // end of namespace ExcelVEOAddIn
