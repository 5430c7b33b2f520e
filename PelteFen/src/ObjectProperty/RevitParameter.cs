using System;
using lanravan;
using Guid = System.Guid;

namespace PelteFen.ObjectProperty
{
	/*
	 * RevitParameter extends ObjectProperty. This is a record to hold a value 
	 * copied from a Revit parameter on an object in a Revit model.
	 * 
	 * The FMD_PROPERTY_VALUE value name should be set with the value from the Revit
	 * parameter. The value will be one of several primative types. Use the
	 * type specific member functions for SetRevitParameterValue and GetRevitParameterValue.
	 *
	 * The other added fields are:
	 * FMD_REVIT_INTEGER_ID (integer) - the id of the Revit object in the source model
	 * 
	 * FMD_PROPERTY_GROUP_NAME (string) - the name of the group containing the parameter.
	 * FMD_PROPERTY_NAME is the name of this specific parameter.
	 * FMD_PROPERTY_ID is a unique id for this property.
	 * FMD_VEO_OBJECT_ID is the id of the VEO object that this property is a part of.
	 * 
	 * The source system should copy all parameters that it is aware of
	 * so users who don't read the revit information directly can see the
	 * information.
	 * 
	 */
	  
	public class RevitParameter : ObjectProperty
	{
		//some fields this datatype adds to the base Record type
		public static readonly Guid RecordMetadataId;
		public static readonly RecordMetadata RecordMetadata;
		public static FieldMetadata FMD_REVIT_INTEGER_ID;
		
		//register this Record type; this function must be called at start
		//of the program for the factory to be able to create instances of
		//this type
		public static void RegisterWithRecordFactory()
		{
			//noop-- all registration happens in the static initializer
		}
		static readonly RecordUIDescriptor DefaultRUID;

		public RevitParameter()
		: this(RevitParameter.RecordMetadata) { }

		internal override Record NewInstance(RecordMetadata rmd)
		{
			return new RevitParameter(rmd);
		}

		public RevitParameter( RecordMetadata	rmd )
		: base(rmd)
		{
			initFields();
			//we need a new id
			Field.Builder fb = Field.CreateBuilder();
			fb.ValueGuid = lanravan.Guid.Convert(System.Guid.NewGuid());
			SetField(FMD_PROPERTY_ID, fb);
		}

		public RevitParameter( Guid veoObjectId, Guid propertyId, int revitIntegerId,  string parameterGroupName, string parameterName )
		: this(RevitParameter.RecordMetadata)
		{
			//set id
			Field.Builder fb = Field.CreateBuilder();
			fb.ValueGuid = lanravan.Guid.Convert(propertyId);
			SetField(FMD_PROPERTY_ID, fb);

			fb = Field.CreateBuilder();
			fb.ValueGuid = lanravan.Guid.Convert(veoObjectId);
			SetField(FMD_RALDEVAN_OBJECT_ID, fb);

			fb = Field.CreateBuilder();
			fb.ValueInt = revitIntegerId;
			SetField(FMD_REVIT_INTEGER_ID, fb);

			fb = Field.CreateBuilder();
			fb.ValueString = parameterGroupName;
			SetField(FMD_PROPERTY_GROUP_NAME, fb);

			fb = Field.CreateBuilder();
			fb.ValueString = parameterName;
			SetField(FMD_PROPERTY_NAME, fb);
		}
	
		/*
		 * Set the value (the parameter value) to an Int. displayUnits is 
		 * optional and specified to display the value in fabrication models
		 * e.g. "'" for a length in feet, "Pa" for pressure in pascals, "\u00B0"
		 * (the degree symbol) for temperature in degrees.
		 */

	    public void SetRevitParameterValue_Int(int value)
	    {
		    SetRevitParameterValue_Int(value, String.Empty);
	    }

	    public void SetRevitParameterValue_Int(int value, String displayUnits)
	    {
		    Field.Builder fb = Field.CreateBuilder();
		    fb.ValueInt = value;
		    processPossibleFieldLevelOverrides(fb, FMD_PROPERTY_VALUE, FieldMetadata.Types.FieldValueStorageType.INT, displayUnits);

		    SetField(FMD_PROPERTY_VALUE, fb);
	    }

	   /*
		* Set the value (the parameter value) to an Int64 (long). displayUnits is 
		* optional and specified to display the value in fabrication models
		* e.g. "'" for a length in feet, "Pa" for pressure in pascals, "\u00B0"
		* (the degree symbol) for temperature in degrees.
		*/
		public void SetRevitParameterValue_Long(long value)
		{
			SetRevitParameterValue_Long(value, String.Empty);
		}

		public void SetRevitParameterValue_Long(long value, String displayUnits)
		{
			Field.Builder fb = Field.CreateBuilder();
			fb.ValueLong = value;
			processPossibleFieldLevelOverrides(fb, FMD_PROPERTY_VALUE, FieldMetadata.Types.FieldValueStorageType.LONG, displayUnits);

			SetField(FMD_PROPERTY_VALUE, fb);
		}

		/*
		 * Set the value (the parameter value) to an Float. displayUnits is 
		 * optional and specified to display the value in fabrication models
		 * e.g. "'" for a length in feet, "Pa" for pressure in pascals, "\u00B0"
		 * (the degree symbol) for temperature in degrees.
		 */
		public void SetRevitParameterValue_Float(float value)
		{
			SetRevitParameterValue_Float(value, String.Empty);
		}

		public void SetRevitParameterValue_Float(float value, String displayUnits)
		{
			Field.Builder fb = Field.CreateBuilder();
			fb.ValueFloat = (float)value;
			processPossibleFieldLevelOverrides(fb, FMD_PROPERTY_VALUE, FieldMetadata.Types.FieldValueStorageType.FLOAT, displayUnits);

			SetField(FMD_PROPERTY_VALUE, fb);
		}

		/*
		 * Set the value (the parameter value) to an Double. displayUnits is 
		 * optional and specified to display the value in fabrication models
		 * e.g. "'" for a length in feet, "Pa" for pressure in pascals, "\u00B0"
		 * (the degree symbol) for temperature in degrees.
		 */

		public void SetRevitParameterValue_Double(double value)
		{
			SetRevitParameterValue_Double(value, String.Empty);
		}

		public void SetRevitParameterValue_Double(double value, String displayUnits)
		{
			Field.Builder fb = Field.CreateBuilder();
			fb.ValueDouble = (double)value;
			processPossibleFieldLevelOverrides(fb, FMD_PROPERTY_VALUE, FieldMetadata.Types.FieldValueStorageType.DOUBLE, displayUnits);

			SetField(FMD_PROPERTY_VALUE, fb);
		}

		/*
		 * Set the value (the parameter value) to a String. displayUnits is 
		 * optional and specified to display the value in fabrication models
		 * e.g. "'" for a length in feet, "Pa" for pressure in pascals, "\u00B0"
		 * (the degree symbol) for temperature in degrees.
		 */
		public void SetRevitParameterValue_String( String value )
		{
			SetRevitParameterValue_String(value, String.Empty);
		}

		public void SetRevitParameterValue_String(String value, String displayUnits)
		{
			Field.Builder fb = Field.CreateBuilder();
			fb.ValueString = value;
			processPossibleFieldLevelOverrides(fb, FMD_PROPERTY_VALUE, FieldMetadata.Types.FieldValueStorageType.STRING, displayUnits);

			SetField(FMD_PROPERTY_VALUE, fb);
		}

		/*
		 * Return the value (the parameter value) as an object. Cast to the 
		 * primative value expected or compare the Type to the FieldMetadata.Types.FieldValueStorageType
		 */
		public object GetRevitParameterValue()
		{
			Field.Builder fb = GetField(FMD_PROPERTY_VALUE);

			if( fb.HasValueString )
				return fb.ValueString;
			if( fb.HasValueGuid )
				return fb.ValueGuid;
			if( fb.HasValueInt )
				return fb.ValueInt;
			if( fb.HasValueLong )
				return fb.ValueLong;
			if( fb.HasValueFloat )
				return fb.ValueFloat;
			if( fb.HasValueDouble )
				return fb.ValueDouble;
			if (fb.HasValueTimestamp)
				return fb.ValueTimestamp;
			if( fb.HasValueBytes )
				return fb.ValueBytes;
			return "unexpected value";
		}
		
		/*
		 * Instance factory. Only registered RecordMetadata (Tables) can be 
		 * automatically instantiated because there's no linkage between
		 * instances and the metadata about them. So classes of Record can
		 * ask the metadata to create an instance... that's this function.
		 */
		override public Record Create( lanravan.Record r )
		{
			RevitParameter nr = new RevitParameter();

			if (lanravan.Guid.Convert(r.TypeId) != RecordMetadataId)
			{
				Console.WriteLine("ERROR: RevitParameter::Create() called w/ incompatible record: " + r);
				return null;
			}

			for (int i = 0 ; i < r.FieldCount ; i ++)
			{
				Field f = r.GetField(i);
				nr.setField(i, Field.CreateBuilder(f));
			}

			return nr;
		}

		/*
		 * Static constructor the initializes RecordMetadata for this 
		 * datatype. RecordFactory.RegisterStatic() is invoked at the end to
		 * tell the SDI about the Guid of this record type and its metadata.
		 */
		static RevitParameter()
		{
			//PICK a guid for each module that's > 2^32 (avoid collisions).
			//Record id's start at 2^32 to allow users to define record types
			//without worrying about conflicts.
			RecordMetadataId = new Guid("{FF9D8156-2759-4d0a-89FF-6AF48C3F26DD}");


			RecordMetadata.Builder rmdb = RecordMetadata.CreateBuilder();
			rmdb.Id = lanravan.Guid.Convert(RecordMetadataId);
			rmdb.RecordTypeName = "RevitParameter";
			int index = initCommonFieldMetadata(rmdb);

			//FIELD ADDED by RevitParameter
			//revit integerId (not to be confused w/ VEOId)
			FieldMetadata.Builder fmdb = FieldMetadata.CreateBuilder();
			fmdb.Index = index;
			index ++; //remember to increment it before each new field!
			fmdb.FieldName = "revit_integer_id";
			fmdb.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.INT;
			FMD_REVIT_INTEGER_ID = fmdb.Build();
			rmdb.AddFieldMetadata(FMD_REVIT_INTEGER_ID);
			SetDefaultFieldDisplayName(rmdb.RecordTypeName, FMD_REVIT_INTEGER_ID, "Revit Id");


			//DEFAULT RUID
			RecordUIDescriptor.Builder defaultRuidb = RecordUIDescriptor.CreateBuilder();
			int defaultColIndex = 0;
			FieldUIDescriptor.Builder defaultFuidb = FieldUIDescriptor.CreateBuilder();
			defaultFuidb.Fmd = FMD_PROPERTY_ID;
			defaultFuidb.FieldDisplayName = Record.GetDefaultFieldDisplayName (rmdb.RecordTypeName, defaultFuidb.Fmd);
			defaultFuidb.ColumnIndex = defaultColIndex++; //add one each time to compute default; but also explicitly set!
			defaultFuidb.ColumnWidth = 0;
			defaultRuidb.AddFieldUiDescriptor(defaultFuidb);

			defaultFuidb = FieldUIDescriptor.CreateBuilder();
			defaultFuidb.Fmd = FMD_RALDEVAN_OBJECT_ID;
			defaultFuidb.FieldDisplayName = Record.GetDefaultFieldDisplayName (rmdb.RecordTypeName, defaultFuidb.Fmd);
			defaultFuidb.ColumnIndex = defaultColIndex++; //add one each time to compute default; but also explicitly set!
			defaultFuidb.ColumnWidth = 38;
			defaultRuidb.AddFieldUiDescriptor(defaultFuidb);
			
			defaultFuidb = FieldUIDescriptor.CreateBuilder();
			defaultFuidb.Fmd = FMD_PROPERTY_GROUP_NAME;
			defaultFuidb.FieldDisplayName = "Parameter Group";
			defaultFuidb.ColumnIndex = defaultColIndex++; //add one each time to compute default; but also explicitly set!
			defaultFuidb.ColumnWidth = 17;
			defaultRuidb.AddFieldUiDescriptor(defaultFuidb);

			
		defaultFuidb = FieldUIDescriptor.CreateBuilder();
		defaultFuidb.Fmd = FMD_PROPERTY_NAME;
		defaultFuidb.FieldDisplayName = "Parameter Name";
		defaultFuidb.ColumnIndex = defaultColIndex++; //add one each time to compute default; but also explicitly set!
		defaultFuidb.ColumnWidth = 17;
		defaultRuidb.AddFieldUiDescriptor(defaultFuidb);
		
		defaultFuidb = FieldUIDescriptor.CreateBuilder();
		defaultFuidb.Fmd = FMD_PROPERTY_VALUE;
		defaultFuidb.FieldDisplayName = "Parameter Value";
		defaultFuidb.ColumnIndex = defaultColIndex++; //add one each time to compute default; but also explicitly set!
		defaultFuidb.ColumnWidth = 17;
		defaultFuidb.ReadOnly = false;
		defaultFuidb.IsBold = true;
  	  	defaultFuidb.ColorBg = RGBA_uint8.BuildColor(220, 220, 200);

		defaultRuidb.AddFieldUiDescriptor(defaultFuidb);
		
		defaultFuidb = FieldUIDescriptor.CreateBuilder();
		defaultFuidb.Fmd = FMD_CREATED_BY;
		defaultFuidb.FieldDisplayName = Record.GetDefaultFieldDisplayName (rmdb.RecordTypeName, defaultFuidb.Fmd);
		defaultFuidb.ColumnIndex = defaultColIndex++; //add one each time to compute default; but also explicitly set!
		defaultFuidb.ColumnWidth = 12;
		defaultRuidb.AddFieldUiDescriptor(defaultFuidb);
		
		defaultFuidb = FieldUIDescriptor.CreateBuilder();
		defaultFuidb.Fmd = FMD_CREATED_ON;
		defaultFuidb.FieldDisplayName = Record.GetDefaultFieldDisplayName (rmdb.RecordTypeName, defaultFuidb.Fmd);
		defaultFuidb.ColumnIndex = defaultColIndex++; //add one each time to compute default; but also explicitly set!
		defaultRuidb.AddFieldUiDescriptor(defaultFuidb);

		DefaultRUID = defaultRuidb.Build();
		rmdb.DefaultRuid = (DefaultRUID);

		RecordMetadata = rmdb.Build();
		RecordFactory.RegisterStatic(RecordMetadataId, RecordMetadata, new RevitParameter());
		}

	}//end class RevitParameter

}//end namespace PelteFen.ObjectProperty
