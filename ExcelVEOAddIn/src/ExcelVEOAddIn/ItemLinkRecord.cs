/*
 * Defines a link record type that joins two items, each given by a GUID key and a type string,
 * plus its own instance GUID. The static constructor runs once. It builds the five-field schema,
 * the UI descriptors and the table info, then stores one instance in recordFactoryRepository under
 * RecordMetadataId. Each new instance is given a fresh instance GUID. Create rebuilds a record
 * from an incoming one by copying its fields by position, so field positions must stay in the
 * order the static constructor assigns them.
 */
using System;
using PelteFen;


namespace ExcelVEOAddIn
{
	public class ItemLinkRecord : Record
	{
		#region Constants

		/// <summary>
		/// This GUID is the schema id and the factory key, and Create compares the incoming
		/// record's TypeId against it.
		/// </summary>
		public static readonly Guid RecordMetadataId = new Guid("{31a3300e-9124-4dc1-9eb9-dec9874caf67}");

		public static readonly lanravan.RecordMetadata RecordMetadata;
		private static readonly lanravan.RecordUIDescriptor DefaultRUID;

		/// <summary>
		/// The trailing numbers are the positions given out by iFmd++ in the static constructor, so
		/// reordering the setupField calls changes them.
		/// </summary>
		public static lanravan.FieldMetadata FMD_INSTANCE_ID = null;		// 0
		public static lanravan.FieldMetadata FMD_KEY_A = null;			// 1
		public static lanravan.FieldMetadata FMD_ITEM_TYPE_A = null;		// 2
		public static lanravan.FieldMetadata FMD_KEY_B = null;			// 3
		public static lanravan.FieldMetadata FMD_ITEM_TYPE_B = null;		// 4



		#endregion

		static ItemLinkRecord()
		{
			lanravan.RecordMetadata.Builder mb = lanravan.RecordMetadata.CreateBuilder();
			mb.Id = lanravan.Guid.Convert(RecordMetadataId);
			mb.RecordTypeName = "Item Links";

			// Fields:
			int iFmd = 0;
			// iFmd++ passes the current value and then increments it, so the fields get indices 0
			// to 4 in call order.
			FMD_INSTANCE_ID = setupField(RecordMetadataId, iFmd++, "FMD_INSTANCE_ID", "Instance Id", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
			mb.AddFieldMetadata(FMD_INSTANCE_ID);
			FMD_KEY_A = setupField(RecordMetadataId, iFmd++, "FMD_KEY_A", "Key A", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
			mb.AddFieldMetadata(FMD_KEY_A);
			FMD_ITEM_TYPE_A = setupField(RecordMetadataId, iFmd++, "FMD_ITEM_TYPE_A", "Item Type A", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
			mb.AddFieldMetadata(FMD_ITEM_TYPE_A);
			FMD_KEY_B = setupField(RecordMetadataId, iFmd++, "FMD_KEY_B", "Key B", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID);
			mb.AddFieldMetadata(FMD_KEY_B);
			FMD_ITEM_TYPE_B = setupField(RecordMetadataId, iFmd++, "FMD_ITEM_TYPE_B", "Item Type B", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING);
			mb.AddFieldMetadata(FMD_ITEM_TYPE_B);

			// Marks field 0 as the instance id; the instance constructor fills that field with a
			// new GUID.
			mb.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);

			//
			// Field UI descriptors - Setup UI editing capabilities + sorting for fields
			//
			lanravan.RecordUIDescriptor.Builder rb = lanravan.RecordUIDescriptor.CreateBuilder();
			int iFuidx = 0;
			lanravan.FieldUIDescriptor.Builder fb = null;
			// All five fields were set above to GUID or STRING, so every one of these checks
			// passes and iFuidx runs 0 to 4. Only the instance id is read-only, because it is
			// generated rather than typed in.
			if ( FMD_INSTANCE_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_INSTANCE_ID);
				fb.ReadOnly = true;
				rb.AddFieldUiDescriptor(fb);
			}
			if ( FMD_KEY_A.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_KEY_A);
				fb.ReadOnly = false;
				rb.AddFieldUiDescriptor(fb);
			}
			if ( FMD_ITEM_TYPE_A.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_ITEM_TYPE_A);
				fb.ReadOnly = false;
				rb.AddFieldUiDescriptor(fb);
			}
			if ( FMD_KEY_B.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_KEY_B);
				fb.ReadOnly = false;
				rb.AddFieldUiDescriptor(fb);
			}
			if ( FMD_ITEM_TYPE_B.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.NULL)
			{
				fb = setupFieldUIDescriptor(RecordMetadataId, iFuidx++, FMD_ITEM_TYPE_B);
				fb.ReadOnly = false;
				rb.AddFieldUiDescriptor(fb);
			}

			// The same descriptor object is kept for GetDefaultRUID and also placed on the
			// metadata.
			DefaultRUID = rb.Build();
			mb.DefaultRuid = DefaultRUID;

			//
			// Record Table Info
			//
			lanravan.RecordTableInfo.Builder rtib = lanravan.RecordTableInfo.CreateBuilder();
			// Starts from any table info already on the builder before the hint, key and ordering
			// are added.
			if ( mb.HasRecordTableInfo)
				rtib.MergeFrom(mb.RecordTableInfo);

			// Bitwise OR combines both hints into one value.
			rtib.RecordTableTypeHint = lanravan.RecordTableInfo.Types.RecordTableTypeHint.IS_ADMIN_RECORD | lanravan.RecordTableInfo.Types.RecordTableTypeHint.LINK_RECORD;
			// Primary Key
			rtib.AddPrimaryKey(FMD_INSTANCE_ID.Index);

			// Default Result Order
			lanravan.ResultOrder.Builder roDefResultOrderBuilder = lanravan.ResultOrder.CreateBuilder();
			// The default sort is type A, then type B, then key A, all ascending and
			// case-sensitive. For example, two rows with the same type A are ordered by type B.
			roDefResultOrderBuilder.Column = FMD_ITEM_TYPE_A;
			roDefResultOrderBuilder.Order = lanravan.ResultOrder.Types.Order.ASCENDING_CASE_SENSITIVE;
			rtib.AddDefaultResultOrder(roDefResultOrderBuilder);
			lanravan.ResultOrder.Builder roDefResultOrderBuilder2 = lanravan.ResultOrder.CreateBuilder();
			roDefResultOrderBuilder2.Column = FMD_ITEM_TYPE_B;
			roDefResultOrderBuilder2.Order = lanravan.ResultOrder.Types.Order.ASCENDING_CASE_SENSITIVE;
			rtib.AddDefaultResultOrder(roDefResultOrderBuilder2);
			lanravan.ResultOrder.Builder roDefResultOrderBuilder3 = lanravan.ResultOrder.CreateBuilder();
			roDefResultOrderBuilder3.Column = FMD_KEY_A;
			roDefResultOrderBuilder3.Order = lanravan.ResultOrder.Types.Order.ASCENDING_CASE_SENSITIVE;
			rtib.AddDefaultResultOrder(roDefResultOrderBuilder3);

			// Groups
			rtib.AddGroupName("admin");	// admin
			rtib.AddGroupName("links");	// links

			mb.SetRecordTableInfo(rtib);

			// Apply builder to instance
			RecordMetadata = mb.Build();

			// Register (clone) in the factory for clients of this assembly/client
			recordFactoryRepository[RecordMetadataId] = new ItemLinkRecord();
		}

		/// <summary>
		/// Purely a hint to let the MDL R3 know that it should init this assembly and use this record type.
		/// </summary>
		public static void RegisterWithRecordFactory()
		{

		}

		/// <summary>
		/// The static constructor has already set every FMD field by the time this runs, including
		/// for the instance it creates at its own end.
		/// </summary>
		public ItemLinkRecord()
		{
			// Initialize fields
			initFields();

			//
			// Special Initialization Code
			//	- This may need customization for each type
			//

			// Create instance id for new record
			lanravan.Field.Builder iidBuilder = lanravan.Field.CreateBuilder();
			// Every instance gets a new GUID, including the factory instance and the one made in
			// Create. Create then overwrites it with field 0 of the incoming record, if that
			// record has one.
			iidBuilder.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
			SetField(FMD_INSTANCE_ID, iidBuilder);
		}

		/// <summary>
		/// These overrides return statics shared by all instances.
		/// </summary>
		public override System.Guid GetRecordMetadataId()
		{
			return RecordMetadataId;
		}

		public override lanravan.RecordMetadata GetRecordMetadata()
		{
			return RecordMetadata;
		}

		public override lanravan.RecordUIDescriptor GetDefaultRUID()
		{
			return DefaultRUID;
		}

		/// <summary>
		/// Factory method.
		/// </summary>
		/// <param name="r"></param>
		/// <returns></returns>
		public override Record Create(lanravan.Record r)
		{
			// The instance is built before the type check, so a mismatched record still creates
			// one and then discards it.
			ItemLinkRecord nr = new ItemLinkRecord();

			// Check typeid
			if ( lanravan.Guid.Convert(r.TypeId) != RecordMetadataId)
			{
				// Typeid doesn't match
				return null;
			}

			// Record all the fields
			for (int f = 0; f < r.FieldCount; f++)
			{
				lanravan.Field field = r.GetField(f);
				// Copies by index, which assumes the incoming positions line up with the FMD
				// indices 0 to 4.
				nr.setField(f, lanravan.Field.CreateBuilder(field));
			}

			return nr;
		}

	}
}
