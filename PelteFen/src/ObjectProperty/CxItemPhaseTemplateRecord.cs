/*
 * Defines a record type that extends DependentTemplateRecord with one optional integer field,
 * Ordinal, kept in a protocol-buffer field builder. The static constructor builds the type's
 * metadata once. It chains the base field, UI and table setup, appends Ordinal after the base
 * fields, then registers the metadata and a prototype instance with RecordFactory under the
 * canonical name. Every instance sets its parent type to "cxitemtemplate".
 */
using System;
using lanravan;
using Guid = System.Guid;
using Google.ProtocolBuffers;

namespace PelteFen.ObjectProperty 
{ 
public class CxItemPhaseTemplateRecord : DependentTemplateRecord
{
  public static readonly Guid RecordMetadataId = new Guid("{a7800d96-50f1-4a85-8738-3832b3af2222}");
  public static readonly RecordMetadata RecordMetadata;
  /// <summary>
  /// Assigned by initializeRecordMetadata during static construction, and read afterwards by
  /// initializeDefaultRuid, so the metadata setup must run before the UI setup.
  /// </summary>
  public static FieldMetadata FMD_ORDINAL;


  /// <summary>
  /// The body is empty, but calling it still forces the static constructor to run, and that
  /// constructor does the registration.
  /// </summary>
  public static void RegisterWithRecordFactory()
  {
  }
  /// <summary>
  /// Reads null when the stored field has no int value. Setting null stores an empty field rather
  /// than leaving the old value.
  /// </summary>
  public int? Ordinal
  {
    get
    {
      Field.Builder builder = GetField(FMD_ORDINAL);
      if(builder.HasValueInt)
        return builder.ValueInt;
      return null;
    }
    set
    {
      Field.Builder builder = new Field.Builder();
      if (value.HasValue)
        builder.SetValueInt((int)value);
      SetField(FMD_ORDINAL, builder);
    }
  }

  public CxItemPhaseTemplateRecord() : this(RecordMetadata) {
} 

public CxItemPhaseTemplateRecord(RecordMetadata rmd) : base(rmd) 
{
   initFields();
   this.parentType = "cxitemtemplate";
} 


    internal override Record NewInstance(RecordMetadata rmd) { 
		return new CxItemPhaseTemplateRecord(rmd); 
	 } 


  protected static new void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
  {
    DependentTemplateRecord.initializeRecordMetadata(rmdBuilder);
    // Ordinal's index continues after the base fields. For example, with 5 base fields it gets
    // index 5.
    int n = rmdBuilder.FieldMetadataList.Count;
    FMD_ORDINAL  = setupField(typeof(CxItemPhaseTemplateRecord).Name, n++, "FMD_ORDINAL", "Ordinal", FieldMetadata.Types.FieldValueStorageType.INT, null);
    rmdBuilder.AddFieldMetadata(FMD_ORDINAL);
  }
  protected static new void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
  {
    DependentTemplateRecord.initializeDefaultRuid(ruidBuilder);
    int n = ruidBuilder.FieldUiDescriptorList.Count;
    FieldUIDescriptor.Builder builder = null;
    // Ordinal is stored as INT, so this branch is always taken and the field gets an editable UI
    // descriptor.
    if (FMD_ORDINAL.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
    {
      builder = setupFieldUIDescriptor(typeof(CxItemPhaseTemplateRecord).Name, n++, FMD_ORDINAL);
      builder.ReadOnly = false; 
      ruidBuilder.AddFieldUiDescriptor(builder);
    }
    }

  protected static new void initializeRecordTableInfo(RecordTableInfo.Builder rti)
  {
    DependentTemplateRecord.initializeRecordTableInfo(rti);
    rti.AddGroupName("Commissioning");
   }

  static CxItemPhaseTemplateRecord()
  {
    RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
    rmdBuilder.Id = lanravan.Guid.Convert(CxItemPhaseTemplateRecord.RecordMetadataId);
    rmdBuilder.RecordTypeName = "Cx Item Phase Template";
    initializeRecordMetadata( rmdBuilder);
    RecordUIDescriptor.Builder ruidBuilder = RecordUIDescriptor.CreateBuilder();
    initializeDefaultRuid(ruidBuilder);
    rmdBuilder.DefaultRuid = ruidBuilder.Build();

   RecordTableInfo.Builder rtiBuilder = RecordTableInfo.CreateBuilder();
   initializeRecordTableInfo(rtiBuilder);
   rmdBuilder.SetRecordTableInfo( rtiBuilder);

   RecordMetadata = rmdBuilder.Build();
   // Registration needs the finished metadata, so it must come after Build.
   RecordFactory.RegisterStaticWithName(RecordMetadataId, RecordMetadata, new CxItemPhaseTemplateRecord(RecordMetadata), "cxitemphasetemplate");
  }

  public static string GetCanonicalName() { return "cxitemphasetemplate";}
  public override string DebugString()
  {
    return "RMD: Cx Item Phase Template" + "\n"
      + "\tOrdinal = " + (Ordinal) + "\n"
        + "\n";
  }
} // of CxItemPhaseTemplateRecord
} // of namespace PelteFen.ObjectProperty
