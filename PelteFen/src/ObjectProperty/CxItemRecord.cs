/*
 * Defines a record type with twenty typed properties, and each one reads or writes a single slot
 * of the base record's field store, keyed by a static FieldMetadata handle. The static constructor
 * builds the type's metadata once. It appends this type's field definitions after those of
 * TemplatedPrimaryNounRecord, then builds a UI descriptor and table info that read those handles.
 * It freezes the result as RecordMetadataPrototype and registers it with RecordFactory under
 * "cxitem" along with a prototype instance. The UI and table steps dereference the FMD_ handles,
 * so the metadata step has to run first.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.DescriptorProtos;
using Google.ProtocolBuffers.Descriptors;

namespace PelteFen.ObjectProperty
{
  /// <summary>
  /// Each property pairs a public static FieldMetadata handle with a getter that turns an absent
  /// value into null and a setter that stores a fresh Field builder. The handles are assigned only
  /// during static initialisation. C# runs the static constructor before any static member is
  /// touched or any instance is created, so they are set by the time a property is used.
  /// </summary>
  public class CxItemRecord : TemplatedPrimaryNounRecord 
  {
    /// <summary>
    /// Handle for the template-name slot. It is assigned in initializeRecordMetadata and passed to
    /// GetField and SetField by the property below.
    /// </summary>
    public static lanravan.FieldMetadata FMD_TEMPLATE_NAME;   
    /// <summary>
    /// The getter checks HasValueString, so an unset slot reads as null rather than the string
    /// default. The setter replaces the slot with a new builder on every write. A null value leaves
    /// that builder with no string set, so assigning null clears the stored value and the next read
    /// returns null.
    /// </summary>
    public String TemplateName 
    {
      get 
      {
        lanravan.Field.Builder field = GetField(FMD_TEMPLATE_NAME);
        return field.HasValueString ? field.ValueString : null;
      }
      set 
      {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null)
        {    
          field.SetValueString(value);
        }
        SetField(FMD_TEMPLATE_NAME, field);
      }
    }

    /// <summary>
    /// GUID-typed slot. initializeDefaultRuid tags it with the user-id GUID subtype and turns on
    /// the GUID-to-name service for it.
    /// </summary>
    public static lanravan.FieldMetadata FMD_RESPONSIBLE_PERSON;   
    /// <summary>
    /// Converts between System.Guid and the lanravan.Guid form in both directions with
    /// lanravan.Guid.Convert. A null Guid? is stored as a field with no GUID set, and the getter's
    /// HasValueGuid check turns that back into null. The other seven person and team properties
    /// below follow the same pattern.
    /// </summary>
    public System.Guid? ResponsiblePerson 
    {
      get 
      {
        lanravan.Field.Builder field = GetField(FMD_RESPONSIBLE_PERSON);
        // The cast to Guid? gives both arms of the conditional a common nullable type, so that
        // null can be returned from the false arm.
        return field.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(field.ValueGuid): null;
      }
      set 
      {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null)
        {    
          // value.Value throws on an empty Guid?, and the null check above excludes that case.
          field.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_RESPONSIBLE_PERSON, field);
      }
    }

    /// <summary>
    /// Team counterpart of FMD_RESPONSIBLE_PERSON. The UI step gives it the team-id GUID subtype
    /// instead of the user-id one.
    /// </summary>
    public static lanravan.FieldMetadata FMD_RESPONSIBLE_TEAM;   
    public System.Guid? ResponsibleTeam 
    {
      get 
      {
        lanravan.Field.Builder field = GetField(FMD_RESPONSIBLE_TEAM);
        return field.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(field.ValueGuid): null;
      }
      set 
      {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null)
        {    
          field.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_RESPONSIBLE_TEAM, field);
      }
    }

    /// <summary>
    /// Person slot. It gets the user-id subtype in initializeDefaultRuid.
    /// </summary>
    public static lanravan.FieldMetadata FMD_CONTRACTOR_PERSON;   
    public System.Guid? ContractorPerson 
    {
      get 
      {
        lanravan.Field.Builder field = GetField(FMD_CONTRACTOR_PERSON);
        return field.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(field.ValueGuid): null;
      }
      set 
      {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null)
        {    
          field.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_CONTRACTOR_PERSON, field);
      }
    }

    /// <summary>
    /// Team slot. It gets the team-id subtype in initializeDefaultRuid.
    /// </summary>
    public static lanravan.FieldMetadata FMD_CONTRACTOR_TEAM;   
    public System.Guid? ContractorTeam 
    {
      get 
      {
        lanravan.Field.Builder field = GetField(FMD_CONTRACTOR_TEAM);
        return field.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(field.ValueGuid): null;
      }
      set 
      {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null)
        {    
          field.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_CONTRACTOR_TEAM, field);
      }
    }

    /// <summary>
    /// In initializeDefaultRuid, every person slot (responsible, contractor, subcontractor, owner)
    /// gets the user-id subtype and every team slot gets the team-id subtype. Keep that pairing
    /// when adding another role.
    /// </summary>
    public static lanravan.FieldMetadata FMD_SUBCONTRACTOR_PERSON;   
    public System.Guid? SubcontractorPerson 
    {
      get 
      {
        lanravan.Field.Builder field = GetField(FMD_SUBCONTRACTOR_PERSON);
        return field.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(field.ValueGuid): null;
      }
      set 
      {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null)
        {    
          field.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_SUBCONTRACTOR_PERSON, field);
      }
    }

    /// <summary>
    /// Team slot with the team-id subtype.
    /// </summary>
    public static lanravan.FieldMetadata FMD_SUBCONTRACTOR_TEAM;   
    public System.Guid? SubcontractorTeam 
    {
      get 
      {
        lanravan.Field.Builder field = GetField(FMD_SUBCONTRACTOR_TEAM);
        return field.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(field.ValueGuid): null;
      }
      set 
      {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null)
        {    
          field.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_SUBCONTRACTOR_TEAM, field);
      }
    }

    /// <summary>
    /// Person slot with the user-id subtype.
    /// </summary>
    public static lanravan.FieldMetadata FMD_OWNER_PERSON;   
    public System.Guid? OwnerPerson 
    {
      get 
      {
        lanravan.Field.Builder field = GetField(FMD_OWNER_PERSON);
        return field.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(field.ValueGuid): null;
      }
      set 
      {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null)
        {    
          field.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_OWNER_PERSON, field);
      }
    }

    /// <summary>
    /// Team slot with the team-id subtype. It is the last of the eight GUID fields.
    /// </summary>
    public static lanravan.FieldMetadata FMD_OWNER_TEAM;   
    public System.Guid? OwnerTeam 
    {
      get 
      {
        lanravan.Field.Builder field = GetField(FMD_OWNER_TEAM);
        return field.HasValueGuid ? (System.Guid?)lanravan.Guid.Convert(field.ValueGuid): null;
      }
      set 
      {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null)
        {    
          field.SetValueGuid(lanravan.Guid.Convert(value.Value));
        }
        SetField(FMD_OWNER_TEAM, field);
      }
    }

    /// <summary>
    /// Declared with LARGE_TEXT storage in initializeRecordMetadata. Its property still goes
    /// through the ValueString accessors, like the STRING fields.
    /// </summary>
    public static lanravan.FieldMetadata FMD_DESCRIPTION;   
    public String Description 
    {
      get 
      {
        lanravan.Field.Builder field = GetField(FMD_DESCRIPTION);
        return field.HasValueString ? field.ValueString : null;
      }
      set 
      {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null)
        {    
          field.SetValueString(value);
        }
        SetField(FMD_DESCRIPTION, field);
      }
    }

    /// <summary>
    /// Item identifier. It is the third key of the default sort order set in
    /// initializeRecordTableInfo.
    /// </summary>
    public static lanravan.FieldMetadata FMD_CX_ITEM_ID;   
    public String CxItemId 
    {
      get 
      {
        lanravan.Field.Builder field = GetField(FMD_CX_ITEM_ID);
        return field.HasValueString ? field.ValueString : null;
      }
      set 
      {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null)
        {    
          field.SetValueString(value);
        }
        SetField(FMD_CX_ITEM_ID, field);
      }
    }

    /// <summary>
    /// Plain string slot. No set of allowed values is enforced in this class.
    /// </summary>
    public static lanravan.FieldMetadata FMD_CX_ITEM_TYPE;   
    public String CxItemType 
    {
      get 
      {
        lanravan.Field.Builder field = GetField(FMD_CX_ITEM_TYPE);
        return field.HasValueString ? field.ValueString : null;
      }
      set 
      {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null)
        {    
          field.SetValueString(value);
        }
        SetField(FMD_CX_ITEM_TYPE, field);
      }
    }

    /// <summary>
    /// Second key of the default sort order, after the template id.
    /// </summary>
    public static lanravan.FieldMetadata FMD_DISCIPLINE;   
    public String Discipline 
    {
      get 
      {
        lanravan.Field.Builder field = GetField(FMD_DISCIPLINE);
        return field.HasValueString ? field.ValueString : null;
      }
      set 
      {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null)
        {    
          field.SetValueString(value);
        }
        SetField(FMD_DISCIPLINE, field);
      }
    }

    /// <summary>
    /// Plain string slot. Any string is accepted here, and null clears it.
    /// </summary>
    public static lanravan.FieldMetadata FMD_STATUS;   
    public String Status 
    {
      get 
      {
        lanravan.Field.Builder field = GetField(FMD_STATUS);
        return field.HasValueString ? field.ValueString : null;
      }
      set 
      {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null)
        {    
          field.SetValueString(value);
        }
        SetField(FMD_STATUS, field);
      }
    }

    /// <summary>
    /// First of six timestamp slots, covering estimate, forecast and actual dates for both start
    /// and finish.
    /// </summary>
    public static lanravan.FieldMetadata FMD_START_DATE_ESTIMATE;   
    /// <summary>
    /// Converts System.DateTime to the stored timestamp with lanravan.DateTime.Convert and back
    /// again. As with the GUID properties, assigning null clears the slot and an absent timestamp
    /// reads as null.
    /// </summary>
    public System.DateTime? StartDateEstimate 
    {
      get 
      {
        lanravan.Field.Builder field = GetField(FMD_START_DATE_ESTIMATE);
        return field.HasValueTimestamp ? (System.DateTime?)lanravan.DateTime.Convert(field.ValueTimestamp): null;
      }
      set 
      {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null)
        {    
          field.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
        }
        SetField(FMD_START_DATE_ESTIMATE, field);
      }
    }

    /// <summary>
    /// Timestamp slot. It follows the same null-to-empty rule as the other dates.
    /// </summary>
    public static lanravan.FieldMetadata FMD_START_DATE_FORECAST;   
    public System.DateTime? StartDateForecast 
    {
      get 
      {
        lanravan.Field.Builder field = GetField(FMD_START_DATE_FORECAST);
        return field.HasValueTimestamp ? (System.DateTime?)lanravan.DateTime.Convert(field.ValueTimestamp): null;
      }
      set 
      {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null)
        {    
          field.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
        }
        SetField(FMD_START_DATE_FORECAST, field);
      }
    }

    /// <summary>
    /// Timestamp slot. It follows the same null-to-empty rule as the other dates.
    /// </summary>
    public static lanravan.FieldMetadata FMD_START_DATE_ACTUAL;   
    public System.DateTime? StartDateActual 
    {
      get 
      {
        lanravan.Field.Builder field = GetField(FMD_START_DATE_ACTUAL);
        return field.HasValueTimestamp ? (System.DateTime?)lanravan.DateTime.Convert(field.ValueTimestamp): null;
      }
      set 
      {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null)
        {    
          field.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
        }
        SetField(FMD_START_DATE_ACTUAL, field);
      }
    }

    /// <summary>
    /// Timestamp slot, the first of the three finish dates.
    /// </summary>
    public static lanravan.FieldMetadata FMD_FINISH_DATE_ESTIMATE;   
    public System.DateTime? FinishDateEstimate 
    {
      get 
      {
        lanravan.Field.Builder field = GetField(FMD_FINISH_DATE_ESTIMATE);
        return field.HasValueTimestamp ? (System.DateTime?)lanravan.DateTime.Convert(field.ValueTimestamp): null;
      }
      set 
      {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null)
        {    
          field.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
        }
        SetField(FMD_FINISH_DATE_ESTIMATE, field);
      }
    }

    /// <summary>
    /// Timestamp slot. It follows the same null-to-empty rule as the other dates.
    /// </summary>
    public static lanravan.FieldMetadata FMD_FINISH_DATE_FORECAST;   
    public System.DateTime? FinishDateForecast 
    {
      get 
      {
        lanravan.Field.Builder field = GetField(FMD_FINISH_DATE_FORECAST);
        return field.HasValueTimestamp ? (System.DateTime?)lanravan.DateTime.Convert(field.ValueTimestamp): null;
      }
      set 
      {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null)
        {    
          field.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
        }
        SetField(FMD_FINISH_DATE_FORECAST, field);
      }
    }

    /// <summary>
    /// Last field handle. Its metadata index is the base field count plus nineteen.
    /// </summary>
    public static lanravan.FieldMetadata FMD_FINISH_DATE_ACTUAL;   
    public System.DateTime? FinishDateActual 
    {
      get 
      {
        lanravan.Field.Builder field = GetField(FMD_FINISH_DATE_ACTUAL);
        return field.HasValueTimestamp ? (System.DateTime?)lanravan.DateTime.Convert(field.ValueTimestamp): null;
      }
      set 
      {
        lanravan.Field.Builder field = new lanravan.Field.Builder();
        if (value != null)
        {    
          field.SetValueTimestamp(lanravan.DateTime.Convert(value.Value));
        }
        SetField(FMD_FINISH_DATE_ACTUAL, field);
      }
    }

    /// <summary>
    /// Built once in the static constructor and never reassigned afterwards. It is the metadata
    /// handed to RecordFactory.RegisterGeneric and to the prototype instance.
    /// </summary>
    public static readonly lanravan.RecordMetadata RecordMetadataPrototype;
     
    public static void RegisterWithRecordFactory()
    {
    }
    
    /// <summary>
    /// Passes rmd to the base constructor, runs initFields, and then sets templateType to the
    /// template kind this record uses.
    /// </summary>
    public CxItemRecord(lanravan.RecordMetadata rmd) : base(rmd) 
    { 
      initFields();
      templateType = "cxitemtemplate";
    }
    
    /// <summary>
    /// Lets code that holds a base-typed prototype, such as the instance registered with
    /// RecordFactory, create a new CxItemRecord for whatever metadata it supplies.
    /// </summary>
    internal override Record NewInstance(lanravan.RecordMetadata rmd)
    {
      return new CxItemRecord(rmd);
    }

    public const string WFE_CATEGORY_Cx = "Cx";

    /// <summary>
    /// Appends this type's twenty field definitions after the base type's. fieldIndex starts at the
    /// number of fields already in the builder. For example, with 5 base fields, TEMPLATE_NAME gets
    /// index 5 and FINISH_DATE_ACTUAL gets index 24. Each handle is assigned before it is added, so
    /// the static FMD_ fields and the builder's list hold the same definitions in the same order.
    /// </summary>
    protected static void initializeRecordMetadata(lanravan.RecordMetadata.Builder rmdBuilder) 
    {
       // Must run first, so that the base fields take the low indices and the count read on the
       // next line includes them.
       TemplatedPrimaryNounRecord.initializeRecordMetadata(rmdBuilder);
       int fieldIndex = rmdBuilder.FieldMetadataList.Count;

      // The post-increment hands out consecutive indices, so reordering these calls shifts the
      // index of every field after the moved one.
      FMD_TEMPLATE_NAME = setupField(typeof(CxItemRecord).Name, fieldIndex++, "FMD_TEMPLATE_NAME", "Template Name", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
       rmdBuilder.AddFieldMetadata(FMD_TEMPLATE_NAME);

      // The eight person and team fields all use GUID storage, which matches the Guid? properties
      // above.
      FMD_RESPONSIBLE_PERSON = setupField(typeof(CxItemRecord).Name, fieldIndex++, "FMD_RESPONSIBLE_PERSON", "Responsible Person", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
       rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_PERSON);

      FMD_RESPONSIBLE_TEAM = setupField(typeof(CxItemRecord).Name, fieldIndex++, "FMD_RESPONSIBLE_TEAM", "Responsible Team", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
       rmdBuilder.AddFieldMetadata(FMD_RESPONSIBLE_TEAM);

      FMD_CONTRACTOR_PERSON = setupField(typeof(CxItemRecord).Name, fieldIndex++, "FMD_CONTRACTOR_PERSON", "Contractor Person", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
       rmdBuilder.AddFieldMetadata(FMD_CONTRACTOR_PERSON);

      FMD_CONTRACTOR_TEAM = setupField(typeof(CxItemRecord).Name, fieldIndex++, "FMD_CONTRACTOR_TEAM", "Contractor Team", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
       rmdBuilder.AddFieldMetadata(FMD_CONTRACTOR_TEAM);

      FMD_SUBCONTRACTOR_PERSON = setupField(typeof(CxItemRecord).Name, fieldIndex++, "FMD_SUBCONTRACTOR_PERSON", "Subcontractor Person", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
       rmdBuilder.AddFieldMetadata(FMD_SUBCONTRACTOR_PERSON);

      FMD_SUBCONTRACTOR_TEAM = setupField(typeof(CxItemRecord).Name, fieldIndex++, "FMD_SUBCONTRACTOR_TEAM", "Subcontractor Team", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
       rmdBuilder.AddFieldMetadata(FMD_SUBCONTRACTOR_TEAM);

      FMD_OWNER_PERSON = setupField(typeof(CxItemRecord).Name, fieldIndex++, "FMD_OWNER_PERSON", "Owner Person", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
       rmdBuilder.AddFieldMetadata(FMD_OWNER_PERSON);

      FMD_OWNER_TEAM = setupField(typeof(CxItemRecord).Name, fieldIndex++, "FMD_OWNER_TEAM", "Owner Team", lanravan.FieldMetadata.Types.FieldValueStorageType.GUID, null);
       rmdBuilder.AddFieldMetadata(FMD_OWNER_TEAM);

      // Uses LARGE_TEXT instead of STRING, which is the only difference from the other text
      // fields.
      FMD_DESCRIPTION = setupField(typeof(CxItemRecord).Name, fieldIndex++, "FMD_DESCRIPTION", "Description", lanravan.FieldMetadata.Types.FieldValueStorageType.LARGE_TEXT, null);
       rmdBuilder.AddFieldMetadata(FMD_DESCRIPTION);

      // The following four text fields use STRING storage, matching their string properties.
      FMD_CX_ITEM_ID = setupField(typeof(CxItemRecord).Name, fieldIndex++, "FMD_CX_ITEM_ID", "Cx Item Id", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
       rmdBuilder.AddFieldMetadata(FMD_CX_ITEM_ID);

      FMD_CX_ITEM_TYPE = setupField(typeof(CxItemRecord).Name, fieldIndex++, "FMD_CX_ITEM_TYPE", "Cx Item Type", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
       rmdBuilder.AddFieldMetadata(FMD_CX_ITEM_TYPE);

      FMD_DISCIPLINE = setupField(typeof(CxItemRecord).Name, fieldIndex++, "FMD_DISCIPLINE", "Discipline", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
       rmdBuilder.AddFieldMetadata(FMD_DISCIPLINE);

      FMD_STATUS = setupField(typeof(CxItemRecord).Name, fieldIndex++, "FMD_STATUS", "Status", lanravan.FieldMetadata.Types.FieldValueStorageType.STRING, null);
       rmdBuilder.AddFieldMetadata(FMD_STATUS);

      // Timestamp storage for the six schedule dates, matching the DateTime? properties.
      FMD_START_DATE_ESTIMATE = setupField(typeof(CxItemRecord).Name, fieldIndex++, "FMD_START_DATE_ESTIMATE", "Start Date Estimate", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
       rmdBuilder.AddFieldMetadata(FMD_START_DATE_ESTIMATE);

      FMD_START_DATE_FORECAST = setupField(typeof(CxItemRecord).Name, fieldIndex++, "FMD_START_DATE_FORECAST", "Start Date Forecast", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
       rmdBuilder.AddFieldMetadata(FMD_START_DATE_FORECAST);

      FMD_START_DATE_ACTUAL = setupField(typeof(CxItemRecord).Name, fieldIndex++, "FMD_START_DATE_ACTUAL", "Start Date Actual", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
       rmdBuilder.AddFieldMetadata(FMD_START_DATE_ACTUAL);

      FMD_FINISH_DATE_ESTIMATE = setupField(typeof(CxItemRecord).Name, fieldIndex++, "FMD_FINISH_DATE_ESTIMATE", "Finish Date Estimate", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
       rmdBuilder.AddFieldMetadata(FMD_FINISH_DATE_ESTIMATE);

      FMD_FINISH_DATE_FORECAST = setupField(typeof(CxItemRecord).Name, fieldIndex++, "FMD_FINISH_DATE_FORECAST", "Finish Date Forecast", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
       rmdBuilder.AddFieldMetadata(FMD_FINISH_DATE_FORECAST);

      FMD_FINISH_DATE_ACTUAL = setupField(typeof(CxItemRecord).Name, fieldIndex++, "FMD_FINISH_DATE_ACTUAL", "Finish Date Actual", lanravan.FieldMetadata.Types.FieldValueStorageType.TIMESTAMP, null);
       rmdBuilder.AddFieldMetadata(FMD_FINISH_DATE_ACTUAL);
    }

    /// <summary>
    /// Builds one UI descriptor per field, in the same order as the metadata, and continues the
    /// index after the base type's descriptors. Every field is marked editable. GUID fields also
    /// turn on the GUID-to-name service with a user or team subtype. A field is skipped only if its
    /// storage type is RECORD, and none of the types passed to setupField in
    /// initializeRecordMetadata is RECORD.
    /// </summary>
    protected static void initializeDefaultRuid(lanravan.RecordUIDescriptor.Builder ruidBuilder) 
    { 
       // Base descriptors come first, so the count on the next line starts this type's descriptors
       // after them.
       TemplatedPrimaryNounRecord.initializeDefaultRuid(ruidBuilder);
       // This counts descriptors, not metadata fields, so the descriptor indices need not match
       // the metadata indices given in initializeRecordMetadata.
       int fieldIndex = ruidBuilder.FieldUiDescriptorList.Count;

       // Reused for each field. Every branch assigns it afresh before using it.
       lanravan.FieldUIDescriptor.Builder fieldUiDescriptor = null; 

      // fieldIndex advances only inside the branch, so a skipped field leaves no gap in the
      // descriptor indices.
      if (FMD_TEMPLATE_NAME.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fieldUiDescriptor = setupFieldUIDescriptor(typeof(CxItemRecord).Name, fieldIndex++, FMD_TEMPLATE_NAME);
        fieldUiDescriptor.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
      }
      if (FMD_RESPONSIBLE_PERSON.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fieldUiDescriptor = setupFieldUIDescriptor(typeof(CxItemRecord).Name, fieldIndex++, FMD_RESPONSIBLE_PERSON);
        fieldUiDescriptor.ReadOnly = false;
        // Asks for the stored GUID to be resolved through the name service. The subtype on the
        // next line selects user lookup here; the team fields use team lookup instead.
        fieldUiDescriptor.UseGuidToNameService = true;
        fieldUiDescriptor.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
      }
      if (FMD_RESPONSIBLE_TEAM.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fieldUiDescriptor = setupFieldUIDescriptor(typeof(CxItemRecord).Name, fieldIndex++, FMD_RESPONSIBLE_TEAM);
        fieldUiDescriptor.ReadOnly = false;
        fieldUiDescriptor.UseGuidToNameService = true;
        // Team subtype, matching the team role of this slot.
        fieldUiDescriptor.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
        ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
      }
      if (FMD_CONTRACTOR_PERSON.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fieldUiDescriptor = setupFieldUIDescriptor(typeof(CxItemRecord).Name, fieldIndex++, FMD_CONTRACTOR_PERSON);
        fieldUiDescriptor.ReadOnly = false;
        fieldUiDescriptor.UseGuidToNameService = true;
        fieldUiDescriptor.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
      }
      if (FMD_CONTRACTOR_TEAM.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fieldUiDescriptor = setupFieldUIDescriptor(typeof(CxItemRecord).Name, fieldIndex++, FMD_CONTRACTOR_TEAM);
        fieldUiDescriptor.ReadOnly = false;
        fieldUiDescriptor.UseGuidToNameService = true;
        fieldUiDescriptor.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
        ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
      }
      if (FMD_SUBCONTRACTOR_PERSON.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fieldUiDescriptor = setupFieldUIDescriptor(typeof(CxItemRecord).Name, fieldIndex++, FMD_SUBCONTRACTOR_PERSON);
        fieldUiDescriptor.ReadOnly = false;
        fieldUiDescriptor.UseGuidToNameService = true;
        fieldUiDescriptor.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
      }
      if (FMD_SUBCONTRACTOR_TEAM.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fieldUiDescriptor = setupFieldUIDescriptor(typeof(CxItemRecord).Name, fieldIndex++, FMD_SUBCONTRACTOR_TEAM);
        fieldUiDescriptor.ReadOnly = false;
        fieldUiDescriptor.UseGuidToNameService = true;
        fieldUiDescriptor.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
        ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
      }
      if (FMD_OWNER_PERSON.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fieldUiDescriptor = setupFieldUIDescriptor(typeof(CxItemRecord).Name, fieldIndex++, FMD_OWNER_PERSON);
        fieldUiDescriptor.ReadOnly = false;
        fieldUiDescriptor.UseGuidToNameService = true;
        fieldUiDescriptor.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_USER_ID;
        ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
      }
      if (FMD_OWNER_TEAM.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fieldUiDescriptor = setupFieldUIDescriptor(typeof(CxItemRecord).Name, fieldIndex++, FMD_OWNER_TEAM);
        fieldUiDescriptor.ReadOnly = false;
        fieldUiDescriptor.UseGuidToNameService = true;
        fieldUiDescriptor.GuidSubtype = lanravan.FieldUIDescriptor.Types.GuidSubtype.GUID_SUBTYPE_TEAM_ID;
        ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
      }
      // Text and timestamp fields get only the editable flag, with no GUID settings.
      if (FMD_DESCRIPTION.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fieldUiDescriptor = setupFieldUIDescriptor(typeof(CxItemRecord).Name, fieldIndex++, FMD_DESCRIPTION);
        fieldUiDescriptor.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
      }
      if (FMD_CX_ITEM_ID.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fieldUiDescriptor = setupFieldUIDescriptor(typeof(CxItemRecord).Name, fieldIndex++, FMD_CX_ITEM_ID);
        fieldUiDescriptor.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
      }
      if (FMD_CX_ITEM_TYPE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fieldUiDescriptor = setupFieldUIDescriptor(typeof(CxItemRecord).Name, fieldIndex++, FMD_CX_ITEM_TYPE);
        fieldUiDescriptor.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
      }
      if (FMD_DISCIPLINE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fieldUiDescriptor = setupFieldUIDescriptor(typeof(CxItemRecord).Name, fieldIndex++, FMD_DISCIPLINE);
        fieldUiDescriptor.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
      }
      if (FMD_STATUS.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fieldUiDescriptor = setupFieldUIDescriptor(typeof(CxItemRecord).Name, fieldIndex++, FMD_STATUS);
        fieldUiDescriptor.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
      }
      // The six date descriptors below follow the same editable-only pattern.
      if (FMD_START_DATE_ESTIMATE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fieldUiDescriptor = setupFieldUIDescriptor(typeof(CxItemRecord).Name, fieldIndex++, FMD_START_DATE_ESTIMATE);
        fieldUiDescriptor.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
      }
      if (FMD_START_DATE_FORECAST.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fieldUiDescriptor = setupFieldUIDescriptor(typeof(CxItemRecord).Name, fieldIndex++, FMD_START_DATE_FORECAST);
        fieldUiDescriptor.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
      }
      if (FMD_START_DATE_ACTUAL.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fieldUiDescriptor = setupFieldUIDescriptor(typeof(CxItemRecord).Name, fieldIndex++, FMD_START_DATE_ACTUAL);
        fieldUiDescriptor.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
      }
      if (FMD_FINISH_DATE_ESTIMATE.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fieldUiDescriptor = setupFieldUIDescriptor(typeof(CxItemRecord).Name, fieldIndex++, FMD_FINISH_DATE_ESTIMATE);
        fieldUiDescriptor.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
      }
      if (FMD_FINISH_DATE_FORECAST.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fieldUiDescriptor = setupFieldUIDescriptor(typeof(CxItemRecord).Name, fieldIndex++, FMD_FINISH_DATE_FORECAST);
        fieldUiDescriptor.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
      }
      // Last descriptor. With no fields skipped, twenty descriptors are added after the base ones.
      if (FMD_FINISH_DATE_ACTUAL.ValueStorageType != lanravan.FieldMetadata.Types.FieldValueStorageType.RECORD)
      {
        fieldUiDescriptor = setupFieldUIDescriptor(typeof(CxItemRecord).Name, fieldIndex++, FMD_FINISH_DATE_ACTUAL);
        fieldUiDescriptor.ReadOnly = false;
        ruidBuilder.AddFieldUiDescriptor(fieldUiDescriptor);
      }
    }

    /// <summary>
    /// Sets the table hint and the default sort, which is ascending by template id, then
    /// discipline, then item id. For example, two items under the same template are ordered by
    /// discipline, and items that also share a discipline are ordered by CxItemId. It also adds the
    /// table to the "Commissioning" group.
    /// </summary>
    protected static void initializeRecordTableInfo(lanravan.RecordTableInfo.Builder rti) 
    {
       // Base settings are applied first, so the three orders below follow any orders the base
       // adds to the list.
       TemplatedPrimaryNounRecord.initializeRecordTableInfo(rti);
      rti.RecordTableTypeHint = lanravan.RecordTableInfo.Types.RecordTableTypeHint.CX_ITEM_LIST;
      lanravan.ResultOrder.Builder defaultResultOrder0 = lanravan.ResultOrder.CreateBuilder();
      defaultResultOrder0.Column = FMD_TEMPLATE_ID;
      defaultResultOrder0.Order = lanravan.ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(defaultResultOrder0);

      lanravan.ResultOrder.Builder defaultResultOrder1 = lanravan.ResultOrder.CreateBuilder();
      // Needs FMD_DISCIPLINE already assigned, which is why the static constructor calls this
      // after initializeRecordMetadata.
      defaultResultOrder1.Column = FMD_DISCIPLINE;
      defaultResultOrder1.Order = lanravan.ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(defaultResultOrder1);

      lanravan.ResultOrder.Builder defaultResultOrder2 = lanravan.ResultOrder.CreateBuilder();
      defaultResultOrder2.Column = FMD_CX_ITEM_ID;
      defaultResultOrder2.Order = lanravan.ResultOrder.Types.Order.ASC;
      rti.AddDefaultResultOrder(defaultResultOrder2);

      // Group name under which this table is listed.
      rti.AddGroupName("Commissioning");
    }

    /// <summary>
    /// Order matters here. The field handles must exist before the UI descriptor and table info
    /// read them, and all three must be on the builder before Build freezes
    /// RecordMetadataPrototype.
    /// </summary>
    static CxItemRecord() 
    {
      lanravan.RecordMetadata.Builder rmdBuilder = lanravan.RecordMetadata.CreateBuilder();
      // Fixed id for the prototype metadata, converted into the lanravan GUID form.
      rmdBuilder.Id = lanravan.Guid.Convert(new System.Guid("ffffffff-ffff-ffff-ffff-ffffffffffff"));
      rmdBuilder.RecordTypeName = "Cx Item Record";  
      
      initializeRecordMetadata(rmdBuilder);

      lanravan.RecordUIDescriptor.Builder recordUiDescriptor = lanravan.RecordUIDescriptor.CreateBuilder();
      initializeDefaultRuid(recordUiDescriptor);
      // The UI descriptor is built and frozen before it is assigned, whereas the table info below
      // is passed to SetRecordTableInfo as a builder.
      rmdBuilder.DefaultRuid = recordUiDescriptor.Build();


      lanravan.RecordTableInfo.Builder rti = lanravan.RecordTableInfo.CreateBuilder();
      initializeRecordTableInfo(rti);
      rmdBuilder.SetRecordTableInfo(rti);

      RecordMetadataPrototype = rmdBuilder.Build();
      // Registers the metadata together with a prototype instance. Constructing that instance
      // reads RecordMetadataPrototype, so this line must come after the Build call.
      RecordFactory.RegisterGeneric("cxitem", RecordMetadataPrototype, new CxItemRecord(RecordMetadataPrototype));
    }
    /// <summary>
    /// Returns the same key the static constructor registers under. Keep the two in step if either
    /// one changes.
    /// </summary>
    public static string GetCanonicalName()
    {
      return "cxitem";
    }

    /// <summary>
    /// Looks up the factory for the given firm and project and asks it for this type's table id.
    /// The id therefore comes from that factory, not from RecordMetadataPrototype.
    /// </summary>
    public static System.Guid GetRecordMetadataId(System.Guid firmId, System.Guid projectId)
    {
      return RecordFactory.GetRecordFactory(firmId, projectId).GetTableId<CxItemRecord>();
    }

    /// <summary>
    /// Same per-firm, per-project lookup, but it returns the factory's metadata for this type.
    /// </summary>
    public static lanravan.RecordMetadata GetRecordMetadata(System.Guid firmId, System.Guid projectId)
    {
      return RecordFactory.GetRecordFactory(firmId, projectId).GetRecordMetadata<CxItemRecord>();
    }

    /// <summary>
    /// Writes every property on its own tab-indented line under a header. Null strings and null
    /// Guid? or DateTime? values concatenate as empty text, so an unset field prints as its name
    /// and " = " with nothing after it. Dates use DateTime.ToString under the current culture.
    /// </summary>
    public override string DebugString() 
    {
      return "RMD: Cx Item Record" + "\n" 
        + "\tTemplateName = " + TemplateName + "\n"
        + "\tResponsiblePerson = " + ResponsiblePerson + "\n"
        + "\tResponsibleTeam = " + ResponsibleTeam + "\n"
        + "\tContractorPerson = " + ContractorPerson + "\n"
        + "\tContractorTeam = " + ContractorTeam + "\n"
        + "\tSubcontractorPerson = " + SubcontractorPerson + "\n"
        + "\tSubcontractorTeam = " + SubcontractorTeam + "\n"
        + "\tOwnerPerson = " + OwnerPerson + "\n"
        + "\tOwnerTeam = " + OwnerTeam + "\n"
        + "\tDescription = " + Description + "\n"
        + "\tCxItemId = " + CxItemId + "\n"
        + "\tCxItemType = " + CxItemType + "\n"
        + "\tDiscipline = " + Discipline + "\n"
        + "\tStatus = " + Status + "\n"
        + "\tStartDateEstimate = " + StartDateEstimate + "\n"
        + "\tStartDateForecast = " + StartDateForecast + "\n"
        + "\tStartDateActual = " + StartDateActual + "\n"
        + "\tFinishDateEstimate = " + FinishDateEstimate + "\n"
        + "\tFinishDateForecast = " + FinishDateForecast + "\n"
        + "\tFinishDateActual = " + FinishDateActual + "\n"
        + "\n";
    }    
  }        
}
