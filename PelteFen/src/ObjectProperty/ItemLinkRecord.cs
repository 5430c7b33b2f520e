/*
 * Defines a record type that links two items, each given by a GUID key and a string item type, and
 * carries its own instance GUID. The static constructor builds the type's metadata once, in a
 * fixed order. First the field metadata fills the static FMD_* handles. Then the UI descriptor and
 * table info, which both read those handles, are built. Finally the built metadata and a prototype
 * instance go to RecordFactory under the name "itemlink". Each property reads or writes one field
 * through GetField and SetField, keyed by its FMD_* handle.
 */
using System;
using lanravan;
namespace PelteFen.ObjectProperty
{
  using Guid = System.Guid;

  public class ItemLinkRecord : Record
  {
    /// <summary>
    /// Fixed identifier of this record type, assigned in the static constructor and used both as
    /// the metadata Id and as the RecordFactory registration key.
    /// </summary>
    public static readonly Guid             RecordMetadataId;
    public static readonly RecordMetadata   RecordMetadata;

    /// <summary>
    /// These field handles stay null until initializeRecordMetadata runs inside the static
    /// constructor; every accessor and both the UI and table setup dereference them.
    /// </summary>
    public static          FieldMetadata    FMD_INSTANCE_ID;
    public static          FieldMetadata    FMD_KEY_A;
    public static          FieldMetadata    FMD_ITEM_TYPE_A;
    public static          FieldMetadata    FMD_KEY_B;
    public static          FieldMetadata    FMD_ITEM_TYPE_B;

    /// <summary>
    /// The body is empty, but calling any static member runs the static constructor first if it has
    /// not yet run, so calling this triggers the metadata build and factory registration.
    /// </summary>
    public static void  RegisterWithRecordFactory ()
    {

    }


    public Guid? InstanceId
    {
      // Returns null when the stored field has no GUID; otherwise converts the stored lanravan
      // GUID into a System.Guid.
      get
      {
        lanravan.Field.Builder fb = GetField(FMD_INSTANCE_ID);
        return ((fb.HasValueGuid)
          ? new Guid?(lanravan.Guid.Convert(fb.ValueGuid))
          : null);
      }

      // A new builder is written on every assignment, so assigning null passes SetField a builder
      // with no GUID set rather than skipping the write.
      set
      {
        lanravan.Field.Builder fb = new lanravan.Field.Builder();
       if (value != null) fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        SetField(FMD_INSTANCE_ID,fb);
      }
    }


    /// <summary>
    /// First end of the link; paired with ItemTypeA in the ITEM_TYPE_A_KEY_A table index built in
    /// initializeRecordTableInfo.
    /// </summary>
    public Guid? KeyA
    {
      get
      {
        lanravan.Field.Builder fb = GetField(FMD_KEY_A);
        return ((fb.HasValueGuid)
          ? new Guid?(lanravan.Guid.Convert(fb.ValueGuid))
          : null);
      }

      set
      {
        lanravan.Field.Builder fb = new lanravan.Field.Builder();
       if (value != null) fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        SetField(FMD_KEY_A,fb);
      }
    }


    /// <summary>
    /// String counterpart of the GUID accessors: a field without a string reads back as null, and
    /// assigning null writes a builder with no string set.
    /// </summary>
    public String ItemTypeA
    {
      get
      {
        lanravan.Field.Builder fb = GetField(FMD_ITEM_TYPE_A);
        return ((fb.HasValueString)
          ? fb.ValueString
          : null);
      }

      set
      {
        lanravan.Field.Builder fb = new lanravan.Field.Builder();
       if (value != null) fb.SetValueString(value);
        SetField(FMD_ITEM_TYPE_A,fb);
      }
    }


    /// <summary>
    /// Second end of the link; paired with ItemTypeB in the ITEM_TYPE_B_KEY_B index.
    /// </summary>
    public Guid? KeyB
    {
      get
      {
        lanravan.Field.Builder fb = GetField(FMD_KEY_B);
        return ((fb.HasValueGuid)
          ? new Guid?(lanravan.Guid.Convert(fb.ValueGuid))
          : null);
      }

      set
      {
        lanravan.Field.Builder fb = new lanravan.Field.Builder();
       if (value != null) fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        SetField(FMD_KEY_B,fb);
      }
    }


    public String ItemTypeB
    {
      get
      {
        lanravan.Field.Builder fb = GetField(FMD_ITEM_TYPE_B);
        return ((fb.HasValueString)
          ? fb.ValueString
          : null);
      }

      set
      {
        lanravan.Field.Builder fb = new lanravan.Field.Builder();
       if (value != null) fb.SetValueString(value);
        SetField(FMD_ITEM_TYPE_B,fb);
      }
    }


    public ItemLinkRecord ()
      : this(RecordMetadata)
    { }

    /// <summary>
    /// After initFields, stamps a newly generated GUID into the instance id field. Every
    /// construction therefore starts with its own id, including the prototype registered in the
    /// static constructor and each record made through NewInstance. Callers can still overwrite it
    /// through InstanceId.
    /// </summary>
    public ItemLinkRecord (RecordMetadata rmd)
      : base(rmd)
    {
     initFields();
     lanravan.Field.Builder fb = lanravan.Field.CreateBuilder();
     fb.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
     SetField(FMD_INSTANCE_ID,fb);

    }

    /// <summary>
    /// Factory hook that builds a record for the given metadata; the constructor call also gives it
    /// a fresh instance id.
    /// </summary>
    internal override Record  NewInstance (RecordMetadata rmd)
    {
      return new ItemLinkRecord(rmd);
    }

    /// <summary>
    /// Appends the five fields starting at the builder's current field count, so with an empty
    /// builder their indexes are 0 to 4 in declaration order. The instance-id index is recorded
    /// last, because it reads FMD_INSTANCE_ID.Index and so needs that field set up first.
    /// </summary>
    protected static void initializeRecordMetadata (RecordMetadata.Builder rmdBuilder)
    {
      int fieldIndex = rmdBuilder.FieldMetadataList.Count;
      FMD_INSTANCE_ID = setupField(typeof(ItemLinkRecord).Name, fieldIndex++,"FMD_INSTANCE_ID","Instance Id",FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_INSTANCE_ID);
      FMD_KEY_A = setupField(typeof(ItemLinkRecord).Name, fieldIndex++,"FMD_KEY_A","Key A",FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_KEY_A);
      FMD_ITEM_TYPE_A = setupField(typeof(ItemLinkRecord).Name, fieldIndex++,"FMD_ITEM_TYPE_A","Item Type A",FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_ITEM_TYPE_A);
      FMD_KEY_B = setupField(typeof(ItemLinkRecord).Name, fieldIndex++,"FMD_KEY_B","Key B",FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_KEY_B);
      FMD_ITEM_TYPE_B = setupField(typeof(ItemLinkRecord).Name, fieldIndex++,"FMD_ITEM_TYPE_B","Item Type B",FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_ITEM_TYPE_B);
      rmdBuilder.SetFieldIndexInstanceId(FMD_INSTANCE_ID.Index);

    }

    /// <summary>
    /// Adds a UI descriptor for each field not stored as RECORD. All five here are GUID or STRING,
    /// so all five get one. nFields advances only when a descriptor is added, which keeps positions
    /// contiguous. Only the instance id is marked read-only.
    /// </summary>
    protected static void initializeDefaultRuid (RecordUIDescriptor.Builder ruidBuilder)
    {
      int nFields = ruidBuilder.FieldUiDescriptorList.Count;
      FieldUIDescriptor.Builder fuidBldr = null;
      if (FMD_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBldr = setupFieldUIDescriptor(typeof(ItemLinkRecord).Name, nFields++,FMD_INSTANCE_ID);
                fuidBldr.ReadOnly = true;
        ruidBuilder.AddFieldUiDescriptor(fuidBldr);
      }
      if (FMD_KEY_A.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBldr = setupFieldUIDescriptor(typeof(ItemLinkRecord).Name, nFields++,FMD_KEY_A);
                fuidBldr.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBldr);
      }
      if (FMD_ITEM_TYPE_A.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBldr = setupFieldUIDescriptor(typeof(ItemLinkRecord).Name, nFields++,FMD_ITEM_TYPE_A);
                fuidBldr.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBldr);
      }
      if (FMD_KEY_B.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBldr = setupFieldUIDescriptor(typeof(ItemLinkRecord).Name, nFields++,FMD_KEY_B);
                fuidBldr.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBldr);
      }
      if (FMD_ITEM_TYPE_B.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBldr = setupFieldUIDescriptor(typeof(ItemLinkRecord).Name, nFields++,FMD_ITEM_TYPE_B);
                fuidBldr.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBldr);
      }
    }

    /// <summary>
    /// Marks the table as an item-link table whose primary key is the instance id. Default sorting
    /// is by ItemTypeA, then ItemTypeB, then KeyA, all ascending. One composite index (type, key)
    /// is added for each end of the link.
    /// </summary>
    protected static void initializeRecordTableInfo (RecordTableInfo.Builder rti)
    {
      rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.ITEM_LINK;
      rti.AddPrimaryKey(FMD_INSTANCE_ID.Index);
      lanravan.ResultOrder.Builder  order = lanravan.ResultOrder.CreateBuilder();
      order.Column = FMD_ITEM_TYPE_A;
      order.Order = lanravan.ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(order);
      order = lanravan.ResultOrder.CreateBuilder();
      order.Column = FMD_ITEM_TYPE_B;
      order.Order = lanravan.ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(order);
      order = lanravan.ResultOrder.CreateBuilder();
      order.Column = FMD_KEY_A;
      order.Order = lanravan.ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(order);
      rti.AddGroupName("admin");
      rti.AddGroupName("links");
      lanravan.TableIndex.Builder tib = lanravan.TableIndex.CreateBuilder();
      tib.IndexName = "ITEM_TYPE_A_KEY_A";
      tib.AddColumnId(FMD_ITEM_TYPE_A.Index);
      tib.AddColumnId(FMD_KEY_A.Index);
      rti.AddTableIndex(tib);
      lanravan.TableIndex.Builder tib2 = lanravan.TableIndex.CreateBuilder();
      tib2.IndexName = "ITEM_TYPE_B_KEY_B";
      tib2.AddColumnId(FMD_ITEM_TYPE_B.Index);
      tib2.AddColumnId(FMD_KEY_B.Index);
      rti.AddTableIndex(tib2);
    }

    /// <summary>
    /// initializeRecordMetadata has to run before the UI and table setup, because both dereference
    /// the FMD_* fields it assigns. RecordMetadata must also be built before the prototype instance
    /// is constructed from it and registered.
    /// </summary>
    static ItemLinkRecord ()
    {
      RecordMetadataId = new System.Guid("{31a3300e-9124-4dc1-9eb9-dec9874caf67}");
      RecordMetadata.Builder recordMetadataBuilder = RecordMetadata.CreateBuilder();
      recordMetadataBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
      recordMetadataBuilder.RecordTypeName = "Item Links";
      initializeRecordMetadata(recordMetadataBuilder);
      RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
      initializeDefaultRuid(ruidBuilder);
      recordMetadataBuilder.DefaultRuid = ruidBuilder.Build();
      RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
      initializeRecordTableInfo(rti);
      recordMetadataBuilder.SetRecordTableInfo(rti);
      RecordMetadata = recordMetadataBuilder.Build();
      RecordFactory.RegisterStaticWithName(RecordMetadataId,RecordMetadata,new ItemLinkRecord(RecordMetadata), GetCanonicalName());
    }

    public static string GetCanonicalName ()
    {
      return "itemlink";
    }

    /// <summary>
    /// Null properties concatenate as empty text, so a missing value shows as nothing after the
    /// equals sign.
    /// </summary>
    public override string DebugString ()
    {
      return
        "RMD: Item Links\n" +
        "\tInstanceId = " + InstanceId + "\n" +
        "\tKeyA = " + KeyA + "\n" +
        "\tItemTypeA = " + ItemTypeA + "\n" +
        "\tKeyB = " + KeyB + "\n" +
        "\tItemTypeB = " + ItemTypeB + "\n" +
         "\n";
    }


  }
}
