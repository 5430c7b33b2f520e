using System;

using lanravan;

using M6GeomBase;
using M6ModelBase;

using Guid = System.Guid;


namespace PelteFen
{
    /// <summary>
    /// A subclass of ObjectProperty that holds "Revit Parameters", which enable Platform to support lossless round-trips
    /// of BIM objects between Revit and Platform.
    /// </summary>
    public class RevitParameter : ObjectProperty
    {
        #region ------- RALDEVAN_CLASS METADATA ------
        /// <summary>
        /// This id is written into records as their type id, and Create() and the factory registry
        /// match on it, so it must never change once records exist.
        /// </summary>
        public static readonly Guid RecordMetadataId = new Guid("{FF9D8156-2759-4d0a-89FF-6AF48C3F26DD}");
        public static readonly RecordMetadata RecordMetadata;
        #endregion

        #region  -------- FIELD METADATA -------

        // fields unique to RevitParameter ...
        static public FieldMetadata FMD_REVIT_INTEGER_ID;

        /// <summary>
        /// Built once in the static constructor and shared by all instances through
        /// GetDefaultRUID().
        /// </summary>
        private static readonly RecordUIDescriptor DefaultRUID;
        #endregion // fields for RevitParameter...

        #region ------- Ctors ------
        /// <summary>
        /// Static ctor for RevitParameter.  Defines the version and field metadata, and 
        /// adds the prototype of this class to the recordFactory, so new instances
        /// of RevitParameter, along with other subclasses registered with the
        /// recordFactory, can be instantiated using the record metadata id.
        /// </summary>
        static RevitParameter()
        {
            #region ----- ClassMetadata

            RecordMetadata.Builder rmd = RecordMetadata.CreateBuilder();
            rmd.Id = lanravan.Guid.Convert(RecordMetadataId);

            rmd.RecordTypeName = "RevitParameter";

            // Must run before any RevitParameter field is defined. It returns the next free index
            // (8), which revit_integer_id takes.
            int numFields = initCommonFieldMetadata(rmd);

            #region Revit Parameter ID

            FieldMetadata.Builder fmd_builder = FieldMetadata.CreateBuilder();

            fmd_builder.Index = numFields++;
            fmd_builder.FieldName = "revit_integer_id";
            fmd_builder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.INT;
            FMD_REVIT_INTEGER_ID = fmd_builder.Build();
            rmd.AddFieldMetadata(FMD_REVIT_INTEGER_ID);
            // Registered under RecordMetadataId, unlike the inherited fields, which use
            // ABSTRACT_CLASS_TEMP_ID.
            SetDefaultFieldDisplayName(RecordMetadataId, FMD_REVIT_INTEGER_ID, "Revit Id");
            #endregion // Revit Parameter ID

            #region Revit Parameter UI Descriptor
            // This sets the column layout for tables. Columns follow uiIndex order, not field
            // index order. created_by_id and revit_integer_id get no column.
            lanravan.RecordUIDescriptor.Builder ruid_builder = lanravan.RecordUIDescriptor.CreateBuilder();
            int uiIndex = 0;

            lanravan.FieldUIDescriptor.Builder b = lanravan.FieldUIDescriptor.CreateBuilder();
            b.Fmd = FMD_PROPERTY_ID;
            b.FieldDisplayName = GetDefaultFieldDisplayName(RecordMetadataId, b.Fmd);
            b.ColumnIndex = uiIndex++;
            // Width 0 keeps the property id in the table data while giving it no visible width.
            b.ColumnWidth = 0;
            ruid_builder.AddFieldUiDescriptor(b);

            b = lanravan.FieldUIDescriptor.CreateBuilder();
            b.Fmd = FMD_RALDEVAN_OBJECT_ID;
            b.FieldDisplayName = GetDefaultFieldDisplayName(RecordMetadataId, b.Fmd);
            b.ColumnIndex = uiIndex++;
            b.ColumnWidth = 38;
            ruid_builder.AddFieldUiDescriptor(b);

            b = lanravan.FieldUIDescriptor.CreateBuilder();
            b.Fmd = FMD_PROPERTY_GROUP_NAME;
            // A literal name replaces the inherited "Property Group" label for this record type,
            // as do the two columns that follow.
            b.FieldDisplayName = "Parameter Group";
            b.ColumnIndex = uiIndex++;
            b.ColumnWidth = 17;
            ruid_builder.AddFieldUiDescriptor(b);

            b = lanravan.FieldUIDescriptor.CreateBuilder();
            b.Fmd = FMD_PROPERTY_NAME;
            b.FieldDisplayName = "Parameter Name";
            b.ColumnIndex = uiIndex++;
            b.ColumnWidth = 17;
            ruid_builder.AddFieldUiDescriptor(b);

            b = lanravan.FieldUIDescriptor.CreateBuilder();
            b.Fmd = FMD_PROPERTY_VALUE;
            b.FieldDisplayName = "Parameter Value";
            b.ColumnIndex = uiIndex++;
            b.ColumnWidth = 17;
            // The value column is the only one set editable and highlighted, since it is the part
            // users are expected to change.
            b.ReadOnly = false;
            b.IsBold = true;
            b.ColorBg = RGBA_uint8.BuildColor(220, 220, 200);
            ruid_builder.AddFieldUiDescriptor(b);

            b = lanravan.FieldUIDescriptor.CreateBuilder();
            b.Fmd = FMD_CREATED_BY;
            b.FieldDisplayName = GetDefaultFieldDisplayName(RecordMetadataId, b.Fmd);
            b.ColumnIndex = uiIndex++;
            b.ColumnWidth = 12;
            ruid_builder.AddFieldUiDescriptor(b);

            b = lanravan.FieldUIDescriptor.CreateBuilder();
            b.Fmd = FMD_CREATED_ON;
            b.FieldDisplayName = GetDefaultFieldDisplayName(RecordMetadataId, b.Fmd);
            b.ColumnIndex = uiIndex++;
            // No ColumnWidth is set, so this last column uses the descriptor's default width.
            ruid_builder.AddFieldUiDescriptor(b);
            #endregion // Revit Parameter UI Descriptor

            DefaultRUID = ruid_builder.Build();
            // The descriptor must be built and attached before rmd.Build(), or the record metadata
            // would carry no default layout.
            rmd.DefaultRuid = DefaultRUID;

            // NOTE - the recordmetadata object can be built after the DefaultRuid is built
            RecordMetadata = rmd.Build();
            #endregion // ClassMetadata

            #region  ----- add the prototype instance of the class we're currently constructing
            // Instantiating a prototype here runs the instance constructor, which uses
            // FMD_REVIT_INTEGER_ID and the metadata. So this must stay the last step of the static
            // constructor.
            recordFactoryRepository[RecordMetadataId] = new RevitParameter();
            #endregion // register a prototype for factory production

        } //RevitParameter ctor (for classes MetaData)

        /// <summary>
		/// Does nothing; the static ctor registers this class with the recordFactory.
		/// </summary>
		public static void RegisterWithRecordFactory()
        {
        }

        /// <summary>
        /// Create a new instance of the RevitParameter, for later use in the <i>Create()</i> instance method.
        /// </summary>
        public RevitParameter()
        {
            // Fields must be initialized before any SetField call.
            initFields();

            // assign a new Guid, so it will be distinct from all other instances.
            Field.Builder fb = Field.CreateBuilder();
            // Every prototype and every Create() result starts with a fresh random id. Create()
            // then overwrites it with the stored value.
            fb.ValueGuid = lanravan.Guid.Convert(Guid.NewGuid());
            SetField(ObjectProperty.FMD_PROPERTY_ID, fb);
        }

        /// <summary>
        /// Creates a new instance of the RevitParameter, assigning the guid for the RALDEVAN_OBJECT_ID the new PROPERTY_ID.
        /// </summary>
        /// <param name="raldevanObjectId">The Guid of the RaldevanObject to which this property is associated.</param>
        /// <param name="propertyId">The universally-unique Guid for this property</param>
        /// <param name="revitIntegerId">The Revit id for this property</param>
        /// <param name="parameterGroupName">The 'group' to which this property belongs.  Revit uses groups to sort parameters, and additionally
        /// sorts groups by the order they are added to a RaldevanObject.</param>
        /// <param name="parameterName">The people name for this property, as used in the Revit UI</param>
        public RevitParameter(Guid raldevanObjectId,
                              Guid propertyId,
                              int revitIntegerId,
                              string parameterGroupName,
                              string parameterName)
        {
            // Unlike the default constructor, the caller supplies the property id. Reusing one
            // Guid for two parameters would give two records the same primary key.
            initFields();

            Field.Builder fb = Field.CreateBuilder();
            fb.ValueGuid = lanravan.Guid.Convert(propertyId);
            SetField(ObjectProperty.FMD_PROPERTY_ID, fb);

            fb = Field.CreateBuilder();
            fb.ValueGuid = lanravan.Guid.Convert(raldevanObjectId);
            SetField(ObjectProperty.FMD_RALDEVAN_OBJECT_ID, fb);

            fb = Field.CreateBuilder();
            fb.ValueInt = revitIntegerId;
            SetField(FMD_REVIT_INTEGER_ID, fb);

            fb = Field.CreateBuilder();
            fb.ValueString = parameterGroupName;
            SetField(ObjectProperty.FMD_PROPERTY_GROUP_NAME, fb);

            fb = Field.CreateBuilder();
            fb.ValueString = parameterName;
            SetField(ObjectProperty.FMD_PROPERTY_NAME, fb);
        }
        #endregion // ctors

        #region ------- Member Methods ------
        public override Guid GetRecordMetadataId()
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

        public void SetRevitParameterValue_Int(int value)
        {
            // An empty display-units string is passed. Each plain overload below does the same.
            SetRevitParameterValue_Int(value, String.Empty);
        }

        /// <summary>
        /// Sets the value for this instance.
        /// </summary>
        /// <remarks>
        /// <para>Supports UimGeomTunnel by allowing the mfrItem to assign a displayUnits string.  This
        /// should have a value like "BTU/ft" or "inch".  To use - set the <i>ValueXXX</i>
        /// field as usual, set the displayUnits string, then call <i>setField(fmd, fb)</i>.</para>
        /// </remarks>
        public void SetRevitParameterValue_Int(int value, string displayUnits)
        {
            Field.Builder fb = Field.CreateBuilder();
            fb.ValueInt = value;
            // Must run before SetField, because it may change fb for field-level display-unit
            // overrides according to displayUnits.
            processPossibleFieldLevelOverrides(fb, ObjectProperty.FMD_PROPERTY_VALUE, FieldMetadata.Types.FieldValueStorageType.INT, displayUnits);
            SetField(ObjectProperty.FMD_PROPERTY_VALUE, fb);
        }

        public void SetRevitParameterValue_Long(long value)
        {
            SetRevitParameterValue_Long(value, string.Empty);
        }

        public void SetRevitParameterValue_Long(long value, string displayUnits)
        {
            Field.Builder fb = Field.CreateBuilder();
            fb.ValueLong = value;
            processPossibleFieldLevelOverrides(fb, ObjectProperty.FMD_PROPERTY_VALUE, FieldMetadata.Types.FieldValueStorageType.LONG, displayUnits);
            SetField(ObjectProperty.FMD_PROPERTY_VALUE, fb);
        }

        public void SetRevitParameterValue_Float(float value)
        {
            SetRevitParameterValue_Float(value, String.Empty);
        }

        /// <summary>
        /// Sets the value for this instance.
        /// </summary>
        /// <remarks>
        /// <para>Supports UimGeomTunnel by allowing the mfrItem to assign a displayUnits string.  This
        /// should have a value like "BTU/ft" or "inch".  To use - set the <i>ValueXXX</i>
        /// field as usual, set the displayUnits string, then call <i>setField(fmd, fb)</i>.</para>
        /// </remarks>
        public void SetRevitParameterValue_Float(float value, string displayUnits)
        {
            Field.Builder fb = Field.CreateBuilder();
            fb.ValueFloat = value;
            processPossibleFieldLevelOverrides(fb, ObjectProperty.FMD_PROPERTY_VALUE, FieldMetadata.Types.FieldValueStorageType.FLOAT, displayUnits);
            SetField(ObjectProperty.FMD_PROPERTY_VALUE, fb);
        }

        public void SetRevitParameterValue_Double(double value)
        {
            SetRevitParameterValue_Double(value, String.Empty);
        }

        /// <summary>
        /// Sets the value for this instance.
        /// </summary>
        /// <remarks>
        /// <para>Supports UimGeomTunnel by allowing the mfrItem to assign a displayUnits string.  This
        /// should have a value like "BTU/ft" or "inch".  To use - set the <i>ValueXXX</i>
        /// field as usual, set the displayUnits string, then call <i>setField(fmd, fb)</i>.</para>
        /// </remarks>
        public void SetRevitParameterValue_Double(double value, string displayUnits)
        {
            Field.Builder fb = Field.CreateBuilder();
            fb.ValueDouble = value;
            processPossibleFieldLevelOverrides(fb, ObjectProperty.FMD_PROPERTY_VALUE, FieldMetadata.Types.FieldValueStorageType.DOUBLE, displayUnits);
            SetField(ObjectProperty.FMD_PROPERTY_VALUE, fb);
        }

        public void SetRevitParameterValue_String(string value)
        {
            SetRevitParameterValue_String(value, String.Empty);
        }

        /// <summary>
        /// Sets the value for this instance.
        /// </summary>
        /// <remarks>
        /// <para>Supports UimGeomTunnel by allowing the mfrItem to assign a displayUnits string.  This
        /// should have a value like "BTU/ft" or "inch".  To use - set the <i>ValueXXX</i>
        /// field as usual, set the displayUnits string, then call <i>setField(fmd, fb)</i>.</para>
        /// </remarks>
        public void SetRevitParameterValue_String(string value, string displayUnits)
        {
            Field.Builder fb = Field.CreateBuilder();
            fb.ValueString = value;
            // NOTE - need to call this so that the UIM TunnelTools can override the display units for this field level!
            processPossibleFieldLevelOverrides(fb, ObjectProperty.FMD_PROPERTY_VALUE, FieldMetadata.Types.FieldValueStorageType.STRING, displayUnits);
            SetField(ObjectProperty.FMD_PROPERTY_VALUE, fb);
        }

        /// <summary>
        /// Returns whichever value slot is set, checking string first and then guid, int, long,
        /// float, double, timestamp and bytes. If a field had more than one slot set, the earlier
        /// type in this order wins.
        /// </summary>
        public Object GetRevitParameterValue()
        {
            Field.Builder f = GetField(ObjectProperty.FMD_PROPERTY_VALUE);
            if (f.HasValueString)
                return f.ValueString;
            else if (f.HasValueGuid)
                return f.ValueGuid;
            else if (f.HasValueInt)
                return f.ValueInt;
            else if (f.HasValueLong)
                return f.ValueLong;
            else if (f.HasValueFloat)
                return f.ValueFloat;
            else if (f.HasValueDouble)
                return f.ValueDouble;
            else if (f.HasValueTimestamp)
                return f.ValueTimestamp;
            else if (f.HasValueBytes)
                return f.ValueBytes;

            // This literal string comes back when no slot is set, so callers cannot tell it from a
            // stored string with the same text.
            return "unexpected value";
        } // GetRevitParameterValue

        #region ------ IRecordFactory implementation ------
        /// <summary>
        /// Creates a new instance of the record specified by the RecordMetadataId in the supplied record.
        /// </summary>
        /// <remarks>
        /// Returns null if the supplied record is not a RevitParameter record.
        /// </remarks>
        public override Record Create(lanravan.Record r)
        {
            // Built before the type check, so a mismatched record still creates and then discards
            // an instance.
            RevitParameter rp = new RevitParameter();
            Guid record_repository_class_id = lanravan.Guid.Convert(r.TypeId);

            // cross-check - this method is fundmentally static and independent of the actual instance it's called on.
            // This check is to catch bugs when it's called with the wrong instance.
            if (record_repository_class_id != RevitParameter.RecordMetadataId)
            {
                // Failure is reported only on the console, and the caller receives null.
                Console.WriteLine("ERROR: RevitParameter::Create() called w/ incompatible record: " + r);
                return null;
            }

            for (int i = 0; i < r.FieldCount; i++)
            {
                Field f = r.GetField(i);
                // Copies by position. Record field i goes to index i, so stored records depend on
                // the index layout from the static constructors. Each field is copied into a new
                // builder.
                rp.setField(i, Field.CreateBuilder(f));
            }
            return rp;
        }
        #endregion // IRecordFactory implementation

        #endregion // Member Methods for RevitParameter

    } // RevitParameter
}
