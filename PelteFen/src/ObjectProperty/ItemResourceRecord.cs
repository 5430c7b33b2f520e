/*
 * Defines the record type that ties an item GUID to a typed, named resource and to a document id
 * and revision, layered on EntityRecord. Each static setup step first calls the EntityRecord
 * version on the same builder, then appends this type's five fields, their UI descriptors or their
 * sort orders. As a result, inherited entries always come first. The static constructor runs these
 * steps in the order fields, UI descriptor, table info, then builds the metadata and registers a
 * prototype with RecordFactory under "itemresource".
 */
using System;
using lanravan;
namespace PelteFen.ObjectProperty
{
  using Guid = System.Guid;

  public class ItemResourceRecord : EntityRecord
  {
    /// <summary>
    /// Registration key and metadata Id, both assigned in the static constructor.
    /// </summary>
    public static readonly Guid             RecordMetadataId;
    public static readonly RecordMetadata   RecordMetadata;

    /// <summary>
    /// These field handles stay null until initializeRecordMetadata runs in the static constructor;
    /// the accessors and the later UI and table steps dereference them.
    /// </summary>
    public static          FieldMetadata    FMD_ITEM_ID;
    public static          FieldMetadata    FMD_RESOURCE_TYPE;
    public static          FieldMetadata    FMD_RESOURCE_NAME;
    public static          FieldMetadata    FMD_DOC_ID;
    public static          FieldMetadata    FMD_DOC_REV;

    /// <summary>
    /// The body is empty, but calling it runs the static constructor first if it has not yet run,
    /// and that constructor performs the RecordFactory registration.
    /// </summary>
    public static void  RegisterWithRecordFactory ()
    {

    }


    /// <summary>
    /// Returns null when no GUID is stored; assigning null writes a builder with no GUID set
    /// instead of leaving the old value untouched.
    /// </summary>
    public Guid? ItemId
    {
      get
      {
        lanravan.Field.Builder fb = GetField(FMD_ITEM_ID);
        return ((fb.HasValueGuid)
          ? new Guid?(lanravan.Guid.Convert(fb.ValueGuid))
          : null);
      }

      set
      {
        lanravan.Field.Builder fb = new lanravan.Field.Builder();
       if (value != null) fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        SetField(FMD_ITEM_ID,fb);
      }
    }


    /// <summary>
    /// Maps to FMD_RESOURCE_TYPE under the property name ResourcType; null in either direction
    /// means the field carries no string.
    /// </summary>
    public String ResourcType
    {
      get
      {
        lanravan.Field.Builder fb = GetField(FMD_RESOURCE_TYPE);
        return ((fb.HasValueString)
          ? fb.ValueString
          : null);
      }

      set
      {
        lanravan.Field.Builder fb = new lanravan.Field.Builder();
       if (value != null) fb.SetValueString(value);
        SetField(FMD_RESOURCE_TYPE,fb);
      }
    }


    /// <summary>
    /// Maps to FMD_RESOURCE_NAME under the property name ResourcName, with the same null handling
    /// as ResourcType.
    /// </summary>
    public String ResourcName
    {
      get
      {
        lanravan.Field.Builder fb = GetField(FMD_RESOURCE_NAME);
        return ((fb.HasValueString)
          ? fb.ValueString
          : null);
      }

      set
      {
        lanravan.Field.Builder fb = new lanravan.Field.Builder();
       if (value != null) fb.SetValueString(value);
        SetField(FMD_RESOURCE_NAME,fb);
      }
    }


    /// <summary>
    /// Document id and revision are separate, independently nullable GUID fields; nothing in this
    /// class ties a revision to a particular id.
    /// </summary>
    public Guid? DocId
    {
      get
      {
        lanravan.Field.Builder fb = GetField(FMD_DOC_ID);
        return ((fb.HasValueGuid)
          ? new Guid?(lanravan.Guid.Convert(fb.ValueGuid))
          : null);
      }

      set
      {
        lanravan.Field.Builder fb = new lanravan.Field.Builder();
       if (value != null) fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        SetField(FMD_DOC_ID,fb);
      }
    }


    public Guid? DocRev
    {
      get
      {
        lanravan.Field.Builder fb = GetField(FMD_DOC_REV);
        return ((fb.HasValueGuid)
          ? new Guid?(lanravan.Guid.Convert(fb.ValueGuid))
          : null);
      }

      set
      {
        lanravan.Field.Builder fb = new lanravan.Field.Builder();
       if (value != null) fb.SetValueGuid(lanravan.Guid.Convert(value.Value));
        SetField(FMD_DOC_REV,fb);
      }
    }


    public ItemResourceRecord ()
      : this(RecordMetadata)
    { }

    /// <summary>
    /// Unlike ItemLinkRecord, this constructor generates no id; it only calls initFields after the
    /// EntityRecord base constructor.
    /// </summary>
    public ItemResourceRecord (RecordMetadata rmd)
      : base(rmd)
    {
     initFields();

    }

    /// <summary>
    /// Factory hook that builds a record of this type for the given metadata.
    /// </summary>
    internal override Record  NewInstance (RecordMetadata rmd)
    {
      return new ItemResourceRecord(rmd);
    }

    /// <summary>
    /// The EntityRecord setup runs first so its fields take the lower indexes, and this type's
    /// fields start at the count it leaves. For example, if the base step left 4 fields,
    /// FMD_ITEM_ID gets index 4 and FMD_DOC_REV gets index 8.
    /// </summary>
    protected static void initializeRecordMetadata (RecordMetadata.Builder rmdBuilder)
    {
      EntityRecord.initializeRecordMetadata(rmdBuilder);
      int fieldIndex = rmdBuilder.FieldMetadataList.Count;
      FMD_ITEM_ID = setupField(typeof(ItemResourceRecord).Name, fieldIndex++,"FMD_ITEM_ID","Item Id",FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_ITEM_ID);
      FMD_RESOURCE_TYPE = setupField(typeof(ItemResourceRecord).Name, fieldIndex++,"FMD_RESOURCE_TYPE","Resource Type",FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_RESOURCE_TYPE);
      FMD_RESOURCE_NAME = setupField(typeof(ItemResourceRecord).Name, fieldIndex++,"FMD_RESOURCE_NAME","Resource Name",FieldMetadata.Types.FieldValueStorageType.STRING);
      rmdBuilder.AddFieldMetadata(FMD_RESOURCE_NAME);
      FMD_DOC_ID = setupField(typeof(ItemResourceRecord).Name, fieldIndex++,"FMD_DOC_ID","Doc Id",FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_DOC_ID);
      FMD_DOC_REV = setupField(typeof(ItemResourceRecord).Name, fieldIndex++,"FMD_DOC_REV","Doc Rev",FieldMetadata.Types.FieldValueStorageType.GUID);
      rmdBuilder.AddFieldMetadata(FMD_DOC_REV);

    }

    /// <summary>
    /// Inherited descriptors are added first and positions continue from their count. Every field
    /// here is non-RECORD, so each one gets an editable descriptor.
    /// </summary>
    protected static void initializeDefaultRuid (RecordUIDescriptor.Builder ruidBuilder)
    {
      EntityRecord.initializeDefaultRuid(ruidBuilder);
      int nFields = ruidBuilder.FieldUiDescriptorList.Count;
      FieldUIDescriptor.Builder fuidBldr = null;
      if (FMD_ITEM_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBldr = setupFieldUIDescriptor(typeof(ItemResourceRecord).Name, nFields++,FMD_ITEM_ID);
                fuidBldr.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBldr);
      }
      if (FMD_RESOURCE_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBldr = setupFieldUIDescriptor(typeof(ItemResourceRecord).Name, nFields++,FMD_RESOURCE_TYPE);
                fuidBldr.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBldr);
      }
      if (FMD_RESOURCE_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBldr = setupFieldUIDescriptor(typeof(ItemResourceRecord).Name, nFields++,FMD_RESOURCE_NAME);
                fuidBldr.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBldr);
      }
      if (FMD_DOC_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBldr = setupFieldUIDescriptor(typeof(ItemResourceRecord).Name, nFields++,FMD_DOC_ID);
                fuidBldr.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBldr);
      }
      if (FMD_DOC_REV.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fuidBldr = setupFieldUIDescriptor(typeof(ItemResourceRecord).Name, nFields++,FMD_DOC_REV);
                fuidBldr.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fuidBldr);
      }
    }

    /// <summary>
    /// After the base table info, appends ascending default sorts by ItemId, ResourcType,
    /// ResourcName and DocId, in that order and after any the base added. DocRev takes no part in
    /// sorting, and no primary key or index is added at this level.
    /// </summary>
    protected static void initializeRecordTableInfo (RecordTableInfo.Builder rti)
    {
      EntityRecord.initializeRecordTableInfo(rti);
      lanravan.ResultOrder.Builder  order = lanravan.ResultOrder.CreateBuilder();
      order.Column = FMD_ITEM_ID;
      order.Order = lanravan.ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(order);
      order = lanravan.ResultOrder.CreateBuilder();
      order.Column = FMD_RESOURCE_TYPE;
      order.Order = lanravan.ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(order);
      order = lanravan.ResultOrder.CreateBuilder();
      order.Column = FMD_RESOURCE_NAME;
      order.Order = lanravan.ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(order);
      order = lanravan.ResultOrder.CreateBuilder();
      order.Column = FMD_DOC_ID;
      order.Order = lanravan.ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(order);
      rti.AddGroupName("admin");
    }

    /// <summary>
    /// Same build order as the other record types: fields first, because the UI and table steps
    /// read the FMD_* handles. RecordMetadata must also be built before the prototype registered on
    /// the last line is constructed from it.
    /// </summary>
    static ItemResourceRecord ()
    {
      RecordMetadataId = new System.Guid("{4e18fe7e-bd27-4ce5-8f2d-4200a6eadb4a}");
      RecordMetadata.Builder recordMetadataBuilder = RecordMetadata.CreateBuilder();
      recordMetadataBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
      recordMetadataBuilder.RecordTypeName = "Item Resource";
      initializeRecordMetadata(recordMetadataBuilder);
      RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
      initializeDefaultRuid(ruidBuilder);
      recordMetadataBuilder.DefaultRuid = ruidBuilder.Build();
      RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
      initializeRecordTableInfo(rti);
      recordMetadataBuilder.SetRecordTableInfo(rti);
      RecordMetadata = recordMetadataBuilder.Build();
      RecordFactory.RegisterStaticWithName(RecordMetadataId,RecordMetadata,new ItemResourceRecord(RecordMetadata), GetCanonicalName());
    }

    public static string GetCanonicalName ()
    {
      return "itemresource";
    }

    /// <summary>
    /// Lists only this type's fields; inherited EntityRecord fields are not printed, and null
    /// values show as empty text.
    /// </summary>
    public override string DebugString ()
    {
      return
        "RMD: Item Resource\n" +
        "\tItemId = " + ItemId + "\n" +
        "\tResourcType = " + ResourcType + "\n" +
        "\tResourcName = " + ResourcName + "\n" +
        "\tDocId = " + DocId + "\n" +
        "\tDocRev = " + DocRev + "\n" +
         "\n";
    }


  }
}
