/*
 * Defines a record type that keeps twenty-one typed fields through the base class's GetField and
 * SetField calls and exposes each one as a nullable property. A static constructor builds the
 * shared RecordMetadata once. It first appends this type's field metadata after the fields
 * EntityRecord adds. It then builds UI descriptors from that metadata, then table info sorted by
 * parent instance id and sequence number. Finally it registers the metadata and a prototype
 * instance under the name "dtofunctionrecord". The FMD_* statics stay null until that constructor
 * has run, so properties and descriptor steps rely on it having finished.
 * RegisterWithRecordFactory has an empty body; calling it still runs the static constructor if it
 * has not run yet, because C# runs a type's static constructor before any of its static members is
 * used.
 */
using System;
using Google.ProtocolBuffers;
using lanravan;

namespace PelteFen.ObjectProperty
{
	/// <summary>
	/// Creating an instance, or using any static member, first runs the static constructor, so the
	/// FMD_* descriptors are assigned before any property reads or writes a field. All instances
	/// share the same static metadata.
	/// </summary>
	public class DTOFunctionRecord : EntityRecord
	{
		/// <summary>Metadata id for this (sub)Record type</summary>
		public static readonly System.Guid RecordMetadataId = new System.Guid("{A97C2A3A-E603-4C18-AFE9-20B39C25C1D2}");
		/// <summary>Metadata message for this (sub)Record type</summary>
		public static readonly RecordMetadata RecordMetadata;
		/// <summary>FieldMetadataId for field parentInstanceId</summary>
		public static FieldMetadata FMD_PARENT_INSTANCE_ID;
		/// <summary>FieldMetadataId for field sequenceNum</summary>
		public static FieldMetadata FMD_SEQUENCE_NUM;
		/// <summary>FieldMetadataId for field functionName</summary>
		public static FieldMetadata FMD_FUNCTION_NAME;
		/// <summary>FieldMetadataId for field columnA</summary>
		public static FieldMetadata FMD_COLUMN_A;
		/// <summary>FieldMetadataId for field columnModeA</summary>
		public static FieldMetadata FMD_COLUMN_MODE_A;
		/// <summary>FieldMetadataId for field columnB</summary>
		public static FieldMetadata FMD_COLUMN_B;
		/// <summary>FieldMetadataId for field columnModeB</summary>
		public static FieldMetadata FMD_COLUMN_MODE_B;
		/// <summary>FieldMetadataId for field indexOfText</summary>
		public static FieldMetadata FMD_INDEX_OF_TEXT;
		/// <summary>FieldMetadataId for field valueType</summary>
		public static FieldMetadata FMD_VALUE_TYPE;
		/// <summary>FieldMetadataId for field startOffset</summary>
		public static FieldMetadata FMD_START_OFFSET;
		/// <summary>FieldMetadataId for field length</summary>
		public static FieldMetadata FMD_LENGTH;
		/// <summary>FieldMetadataId for field padding</summary>
		public static FieldMetadata FMD_PADDING;
		/// <summary>FieldMetadataId for field position</summary>
		public static FieldMetadata FMD_POSITION;
		/// <summary>FieldMetadataId for field mathOp</summary>
		public static FieldMetadata FMD_MATH_OP;
		/// <summary>FieldMetadataId for field code</summary>
		public static FieldMetadata FMD_CODE;
		/// <summary>FieldMetadataId for field units</summary>
		public static FieldMetadata FMD_UNITS;
		/// <summary>FieldMetadataId for field description</summary>
		public static FieldMetadata FMD_DESCRIPTION;
		/// <summary>FieldMetadataId for field aux1</summary>
		public static FieldMetadata FMD_AUX_1;
		/// <summary>FieldMetadataId for field aux2</summary>
		public static FieldMetadata FMD_AUX_2;
		/// <summary>FieldMetadataId for field aux3</summary>
		public static FieldMetadata FMD_AUX_3;
		/// <summary>FieldMetadataId for field aux4</summary>
		public static FieldMetadata FMD_AUX_4;

		/// <summary>Registers this RecordType's RecordMetadata and prototype with the RecordFactory
		/// (<see cref="RecordFactory.RegisterStaticWithName"/>).</summary>
		public static void RegisterWithRecordFactory()
		{
		}

		/// <summary>Property wrapper around GetField(FMD_PARENT_INSTANCE_ID) and SetField(FMD_PARENT_INSTANCE_ID, value)</summary>
		public System.Guid? ParentInstanceId
		{
			// Returns null when the stored field has no GUID value. A field that was never set and
			// a field cleared by assigning null therefore read back the same way.
			get
			{
				Field.Builder wrapped = GetField(FMD_PARENT_INSTANCE_ID);
				// The stored value is a lanravan.Guid. Convert maps it back to System.Guid, which
				// reverses the conversion done in the setter.
				return (wrapped.HasValueGuid ?
					(System.Guid?)lanravan.Guid.Convert(wrapped.ValueGuid) : null);
			}
			// Each write replaces the whole field with a new builder instead of editing the stored
			// one, so no part of an earlier value survives.
			set
			{
				Field.Builder wrapper = new Field.Builder();
				// For null, the empty builder is still passed to SetField, which clears the field
				// rather than skipping the write. After ParentInstanceId = null, the getter
				// returns null.
				if (value.HasValue)
				{
					// The cast is reached only when HasValue is true, so it cannot throw
					// InvalidOperationException.
					wrapper.SetValueGuid(lanravan.Guid.Convert((System.Guid)value));
				} // else it's null. Don't set it.
				SetField(FMD_PARENT_INSTANCE_ID, wrapper);
			}
		}

		/// <summary>Property wrapper around GetField(FMD_SEQUENCE_NUM) and SetField(FMD_SEQUENCE_NUM, value)</summary>
		public int? SequenceNum
		{
			// Null means no int is stored. A stored 0 comes back as 0 and not null, because the
			// getter tests HasValueInt rather than the value itself.
			get
			{
				Field.Builder wrapped = GetField(FMD_SEQUENCE_NUM);
				return (wrapped.HasValueInt ?
					(int?)wrapped.ValueInt : null);
			}
			// Follows the same replace-the-whole-field rule as ParentInstanceId. SequenceNum = 3
			// stores 3; SequenceNum = null leaves an empty field that reads back as null.
			set
			{
				Field.Builder wrapper = new Field.Builder();
				if (value.HasValue)
				{
					wrapper.SetValueInt((int)value);
				} // else it's null. Don't set it.
				SetField(FMD_SEQUENCE_NUM, wrapper);
			}
		}

		/// <summary>Property wrapper around GetField(FMD_FUNCTION_NAME) and SetField(FMD_FUNCTION_NAME, value)</summary>
		public string ActionType
		{
			// ActionType reads and writes FMD_FUNCTION_NAME, whose display label is "Action Type".
			// The property name and the metadata constant differ, so trace this value by the
			// constant.
			get
			{
				Field.Builder wrapped = GetField(FMD_FUNCTION_NAME);
				return (wrapped.HasValueString ?
                    wrapped.ValueString : null);
			}
			set
			{
				Field.Builder wrapper = new Field.Builder();
				// String setters test for null instead of HasValue. An empty string is not null,
				// so "" is stored and reads back as "", while null clears the field.
				if (value != null)
				{
					wrapper.SetValueString(value);
				} // else it's null. Don't set it.
				SetField(FMD_FUNCTION_NAME, wrapper);
			}
		}

		/// <summary>Property wrapper around GetField(FMD_COLUMN_A) and SetField(FMD_COLUMN_A, value)</summary>
		public string ColumnA
		{
			// Returns null unless a string value is stored under FMD_COLUMN_A.
			get
			{
				Field.Builder wrapped = GetField(FMD_COLUMN_A);
				return (wrapped.HasValueString ?
                    wrapped.ValueString : null);
			}
			set
			{
				// A new builder holds at most the one string, so assigning ColumnA never keeps a
				// previous value.
				Field.Builder wrapper = new Field.Builder();
				if (value != null)
				{
					wrapper.SetValueString(value);
				} // else it's null. Don't set it.
				SetField(FMD_COLUMN_A, wrapper);
			}
		}

		/// <summary>Property wrapper around GetField(FMD_COLUMN_MODE_A) and SetField(FMD_COLUMN_MODE_A, value)</summary>
		public string ColumnModeA
		{
			// Stored as a separate string field from ColumnA. This class applies no rule linking
			// the two, so either one can be set without the other.
			get
			{
				Field.Builder wrapped = GetField(FMD_COLUMN_MODE_A);
				return (wrapped.HasValueString ?
                    wrapped.ValueString : null);
			}
			set
			{
				Field.Builder wrapper = new Field.Builder();
				if (value != null)
				{
					wrapper.SetValueString(value);
				} // else it's null. Don't set it.
				SetField(FMD_COLUMN_MODE_A, wrapper);
			}
		}

		/// <summary>Property wrapper around GetField(FMD_COLUMN_B) and SetField(FMD_COLUMN_B, value)</summary>
		public string ColumnB
		{
			// Works like ColumnA, but against FMD_COLUMN_B.
			get
			{
				Field.Builder wrapped = GetField(FMD_COLUMN_B);
				return (wrapped.HasValueString ?
                    wrapped.ValueString : null);
			}
			set
			{
				Field.Builder wrapper = new Field.Builder();
				if (value != null)
				{
					wrapper.SetValueString(value);
				} // else it's null. Don't set it.
				SetField(FMD_COLUMN_B, wrapper);
			}
		}

		/// <summary>Property wrapper around GetField(FMD_COLUMN_MODE_B) and SetField(FMD_COLUMN_MODE_B, value)</summary>
		public string ColumnModeB
		{
			// Separate from ColumnB in the same way that ColumnModeA is separate from ColumnA.
			get
			{
				Field.Builder wrapped = GetField(FMD_COLUMN_MODE_B);
				return (wrapped.HasValueString ?
                    wrapped.ValueString : null);
			}
			set
			{
				Field.Builder wrapper = new Field.Builder();
				if (value != null)
				{
					wrapper.SetValueString(value);
				} // else it's null. Don't set it.
				SetField(FMD_COLUMN_MODE_B, wrapper);
			}
		}

		/// <summary>Property wrapper around GetField(FMD_INDEX_OF_TEXT) and SetField(FMD_INDEX_OF_TEXT, value)</summary>
		public string IndexOfText
		{
			// Although the name suggests a position, this field is stored and returned as a
			// string, not an int.
			get
			{
				Field.Builder wrapped = GetField(FMD_INDEX_OF_TEXT);
				return (wrapped.HasValueString ?
                    wrapped.ValueString : null);
			}
			set
			{
				Field.Builder wrapper = new Field.Builder();
				if (value != null)
				{
					wrapper.SetValueString(value);
				} // else it's null. Don't set it.
				SetField(FMD_INDEX_OF_TEXT, wrapper);
			}
		}

		/// <summary>Property wrapper around GetField(FMD_VALUE_TYPE) and SetField(FMD_VALUE_TYPE, value)</summary>
		public string ValueType
		{
			// Returns null when unset; the string is returned exactly as stored, with no parsing.
			get
			{
				Field.Builder wrapped = GetField(FMD_VALUE_TYPE);
				return (wrapped.HasValueString ?
                    wrapped.ValueString : null);
			}
			set
			{
				Field.Builder wrapper = new Field.Builder();
				if (value != null)
				{
					wrapper.SetValueString(value);
				} // else it's null. Don't set it.
				SetField(FMD_VALUE_TYPE, wrapper);
			}
		}

		/// <summary>Property wrapper around GetField(FMD_START_OFFSET) and SetField(FMD_START_OFFSET, value)</summary>
		public int? StartOffset
		{
			// First of the four INT fields after SequenceNum. Any int is stored as given,
			// including negative values, since the setter checks only for null.
			get
			{
				Field.Builder wrapped = GetField(FMD_START_OFFSET);
				return (wrapped.HasValueInt ?
					(int?)wrapped.ValueInt : null);
			}
			set
			{
				Field.Builder wrapper = new Field.Builder();
				if (value.HasValue)
				{
					wrapper.SetValueInt((int)value);
				} // else it's null. Don't set it.
				SetField(FMD_START_OFFSET, wrapper);
			}
		}

		/// <summary>Property wrapper around GetField(FMD_LENGTH) and SetField(FMD_LENGTH, value)</summary>
		public int? Length
		{
			// Same nullable-int pattern; Length = 0 stores 0, which is distinct from an unset
			// field.
			get
			{
				Field.Builder wrapped = GetField(FMD_LENGTH);
				return (wrapped.HasValueInt ?
					(int?)wrapped.ValueInt : null);
			}
			set
			{
				Field.Builder wrapper = new Field.Builder();
				if (value.HasValue)
				{
					wrapper.SetValueInt((int)value);
				} // else it's null. Don't set it.
				SetField(FMD_LENGTH, wrapper);
			}
		}

		/// <summary>Property wrapper around GetField(FMD_PADDING) and SetField(FMD_PADDING, value)</summary>
		public int? Padding
		{
			// Same nullable-int pattern as StartOffset and Length.
			get
			{
				Field.Builder wrapped = GetField(FMD_PADDING);
				return (wrapped.HasValueInt ?
					(int?)wrapped.ValueInt : null);
			}
			set
			{
				Field.Builder wrapper = new Field.Builder();
				if (value.HasValue)
				{
					wrapper.SetValueInt((int)value);
				} // else it's null. Don't set it.
				SetField(FMD_PADDING, wrapper);
			}
		}

		/// <summary>Property wrapper around GetField(FMD_POSITION) and SetField(FMD_POSITION, value)</summary>
		public int? Position
		{
			// Last of the INT fields. The remaining properties below are all strings.
			get
			{
				Field.Builder wrapped = GetField(FMD_POSITION);
				return (wrapped.HasValueInt ?
					(int?)wrapped.ValueInt : null);
			}
			set
			{
				Field.Builder wrapper = new Field.Builder();
				if (value.HasValue)
				{
					wrapper.SetValueInt((int)value);
				} // else it's null. Don't set it.
				SetField(FMD_POSITION, wrapper);
			}
		}

		/// <summary>Property wrapper around GetField(FMD_MATH_OP) and SetField(FMD_MATH_OP, value)</summary>
		public string MathOp
		{
			// Stored as free text; the setter does not restrict which strings are accepted.
			get
			{
				Field.Builder wrapped = GetField(FMD_MATH_OP);
				return (wrapped.HasValueString ?
                    wrapped.ValueString : null);
			}
			set
			{
				Field.Builder wrapper = new Field.Builder();
				if (value != null)
				{
					wrapper.SetValueString(value);
				} // else it's null. Don't set it.
				SetField(FMD_MATH_OP, wrapper);
			}
		}

		/// <summary>Property wrapper around GetField(FMD_CODE) and SetField(FMD_CODE, value)</summary>
		public string Code
		{
			// Same string pattern as MathOp: null when unset, and null on write clears the field.
			get
			{
				Field.Builder wrapped = GetField(FMD_CODE);
				return (wrapped.HasValueString ?
                    wrapped.ValueString : null);
			}
			set
			{
				Field.Builder wrapper = new Field.Builder();
				if (value != null)
				{
					wrapper.SetValueString(value);
				} // else it's null. Don't set it.
				SetField(FMD_CODE, wrapper);
			}
		}

		/// <summary>Property wrapper around GetField(FMD_UNITS) and SetField(FMD_UNITS, value)</summary>
		public string Units
		{
			// Same string pattern; the value is not checked against any list.
			get
			{
				Field.Builder wrapped = GetField(FMD_UNITS);
				return (wrapped.HasValueString ?
                    wrapped.ValueString : null);
			}
			set
			{
				Field.Builder wrapper = new Field.Builder();
				if (value != null)
				{
					wrapper.SetValueString(value);
				} // else it's null. Don't set it.
				SetField(FMD_UNITS, wrapper);
			}
		}

		/// <summary>Property wrapper around GetField(FMD_DESCRIPTION) and SetField(FMD_DESCRIPTION, value)</summary>
		public string Description
		{
			// Same string pattern; "" and null are kept distinct as described for ActionType.
			get
			{
				Field.Builder wrapped = GetField(FMD_DESCRIPTION);
				return (wrapped.HasValueString ?
                    wrapped.ValueString : null);
			}
			set
			{
				Field.Builder wrapper = new Field.Builder();
				if (value != null)
				{
					wrapper.SetValueString(value);
				} // else it's null. Don't set it.
				SetField(FMD_DESCRIPTION, wrapper);
			}
		}

		/// <summary>Property wrapper around GetField(FMD_AUX_1) and SetField(FMD_AUX_1, value)</summary>
		public string Aux1
		{
			// Aux1 through Aux4 are four independent string fields with identical get and set
			// logic.
			get
			{
				Field.Builder wrapped = GetField(FMD_AUX_1);
				return (wrapped.HasValueString ?
                    wrapped.ValueString : null);
			}
			set
			{
				Field.Builder wrapper = new Field.Builder();
				if (value != null)
				{
					wrapper.SetValueString(value);
				} // else it's null. Don't set it.
				SetField(FMD_AUX_1, wrapper);
			}
		}

		/// <summary>Property wrapper around GetField(FMD_AUX_2) and SetField(FMD_AUX_2, value)</summary>
		public string Aux2
		{
			get
			{
				Field.Builder wrapped = GetField(FMD_AUX_2);
				return (wrapped.HasValueString ?
                    wrapped.ValueString : null);
			}
			set
			{
				Field.Builder wrapper = new Field.Builder();
				if (value != null)
				{
					wrapper.SetValueString(value);
				} // else it's null. Don't set it.
				SetField(FMD_AUX_2, wrapper);
			}
		}

		/// <summary>Property wrapper around GetField(FMD_AUX_3) and SetField(FMD_AUX_3, value)</summary>
		public string Aux3
		{
			get
			{
				Field.Builder wrapped = GetField(FMD_AUX_3);
				return (wrapped.HasValueString ?
                    wrapped.ValueString : null);
			}
			set
			{
				Field.Builder wrapper = new Field.Builder();
				if (value != null)
				{
					wrapper.SetValueString(value);
				} // else it's null. Don't set it.
				SetField(FMD_AUX_3, wrapper);
			}
		}

		/// <summary>Property wrapper around GetField(FMD_AUX_4) and SetField(FMD_AUX_4, value)</summary>
		public string Aux4
		{
			// Last property; its field is also the last one numbered in initializeRecordMetadata.
			get
			{
				Field.Builder wrapped = GetField(FMD_AUX_4);
				return (wrapped.HasValueString ?
                    wrapped.ValueString : null);
			}
			set
			{
				Field.Builder wrapper = new Field.Builder();
				if (value != null)
				{
					wrapper.SetValueString(value);
				} // else it's null. Don't set it.
				SetField(FMD_AUX_4, wrapper);
			}
		}

		/// <summary>
		/// Passes the static RecordMetadata to the other constructor. Constructing an instance runs
		/// the static constructor first, so the metadata is already built.
		/// </summary>
		public DTOFunctionRecord() : this(RecordMetadata)
		{
		}

		/// <summary>
		/// Takes the metadata explicitly so that the prototype in the static constructor and
		/// NewInstance can build records for a given RecordMetadata. initFields runs after the base
		/// constructor has received rmd.
		/// </summary>
		public DTOFunctionRecord(RecordMetadata rmd) : base(rmd)
		{
			initFields();
		}

		/// <summary>
		/// Returns a new DTOFunctionRecord for rmd, so code holding only a Record can create
		/// another record of this concrete type.
		/// </summary>
		internal override Record NewInstance(RecordMetadata rmd)
		{
			return new DTOFunctionRecord(rmd);
		}

		/// <summary>
		/// Static methods cannot be overridden, so this hides the base method with new. It calls
		/// EntityRecord's version explicitly first, which places the inherited fields ahead of
		/// these.
		/// </summary>
		protected static new void initializeRecordMetadata(RecordMetadata.Builder rmdBuilder)
		{
			EntityRecord.initializeRecordMetadata(rmdBuilder);
			// Numbering continues after the inherited fields. For example, if EntityRecord added 5
			// fields, ParentInstanceId gets 5, SequenceNum 6, and Aux4 25, across the 21 fields
			// added here. Inserting or reordering a setupField call shifts every later number.
			int fieldNumber = rmdBuilder.FieldMetadataList.Count;
			// Each pair of lines assigns the static descriptor that the matching property passes
			// to GetField and SetField, then adds that same descriptor to the metadata being
			// built.
			FMD_PARENT_INSTANCE_ID = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_PARENT_INSTANCE_ID", "Parent Instance Id", FieldMetadata.Types.FieldValueStorageType.GUID, null);
			rmdBuilder.AddFieldMetadata(FMD_PARENT_INSTANCE_ID);
			FMD_SEQUENCE_NUM = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_SEQUENCE_NUM", "Sequence Num", FieldMetadata.Types.FieldValueStorageType.INT, null);
			rmdBuilder.AddFieldMetadata(FMD_SEQUENCE_NUM);
			// The constant is FMD_FUNCTION_NAME, but the label passed is "Action Type", which
			// matches the ActionType property rather than the constant.
			FMD_FUNCTION_NAME = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_FUNCTION_NAME", "Action Type", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_FUNCTION_NAME);
			FMD_COLUMN_A = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_COLUMN_A", "Column A", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_COLUMN_A);
			FMD_COLUMN_MODE_A = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_COLUMN_MODE_A", "Column Mode A", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_COLUMN_MODE_A);
			FMD_COLUMN_B = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_COLUMN_B", "Column B", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_COLUMN_B);
			FMD_COLUMN_MODE_B = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_COLUMN_MODE_B", "Column Mode B", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_COLUMN_MODE_B);
			// The storage type chosen here pairs with the accessors its property uses: STRING with
			// HasValueString and ValueString, INT with HasValueInt and ValueInt, GUID with
			// HasValueGuid and ValueGuid.
			FMD_INDEX_OF_TEXT = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_INDEX_OF_TEXT", "IndexOf Text", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_INDEX_OF_TEXT);
			FMD_VALUE_TYPE = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_VALUE_TYPE", "Value Type", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_VALUE_TYPE);
			// StartOffset, Length, Padding and Position are INT like SequenceNum. ParentInstanceId
			// is the only GUID, and every other field is STRING.
			FMD_START_OFFSET = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_START_OFFSET", "Start Offset", FieldMetadata.Types.FieldValueStorageType.INT, null);
			rmdBuilder.AddFieldMetadata(FMD_START_OFFSET);
			FMD_LENGTH = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_LENGTH", "Length", FieldMetadata.Types.FieldValueStorageType.INT, null);
			rmdBuilder.AddFieldMetadata(FMD_LENGTH);
			FMD_PADDING = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_PADDING", "Padding", FieldMetadata.Types.FieldValueStorageType.INT, null);
			rmdBuilder.AddFieldMetadata(FMD_PADDING);
			FMD_POSITION = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_POSITION", "Position", FieldMetadata.Types.FieldValueStorageType.INT, null);
			rmdBuilder.AddFieldMetadata(FMD_POSITION);
			FMD_MATH_OP = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_MATH_OP", "Math Op", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_MATH_OP);
			FMD_CODE = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_CODE", "Code", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_CODE);
			FMD_UNITS = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_UNITS", "Units", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_UNITS);
			FMD_DESCRIPTION = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_DESCRIPTION", "Description", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_DESCRIPTION);
			FMD_AUX_1 = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_AUX_1", "Aux 1", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_AUX_1);
			FMD_AUX_2 = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_AUX_2", "Aux 2", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_AUX_2);
			FMD_AUX_3 = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_AUX_3", "Aux 3", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_AUX_3);
			// Last setupField call. fieldNumber is not used after this, so the count of added
			// fields shows only in the builder's list.
			FMD_AUX_4 = Record.setupField(typeof(DTOFunctionRecord).Name, fieldNumber++, "FMD_AUX_4", "Aux 4", FieldMetadata.Types.FieldValueStorageType.STRING, null);
			rmdBuilder.AddFieldMetadata(FMD_AUX_4);
		}

		/// <summary>
		/// Must run after initializeRecordMetadata, because it reads ValueStorageType from the
		/// FMD_* statics that method assigns; before then they are null. The static constructor
		/// keeps this order.
		/// </summary>
		protected static new void initializeDefaultRuid(RecordUIDescriptor.Builder ruidBuilder)
		{
			EntityRecord.initializeDefaultRuid(ruidBuilder);
			// The counter starts after the UI descriptors EntityRecord added, and advances only
			// when a descriptor is actually added.
			int fieldNumber = ruidBuilder.FieldUiDescriptorList.Count;
			FieldUIDescriptor.Builder fieldUIDBuilder = null;
			// Fields stored as RECORD get no default UI descriptor. Every field here is GUID, INT
			// or STRING, so all 21 pass this check and receive consecutive numbers.
			if (FMD_PARENT_INSTANCE_ID.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_PARENT_INSTANCE_ID);
				// Each descriptor added in this method is marked editable.
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
			if (FMD_SEQUENCE_NUM.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_SEQUENCE_NUM);
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
			if (FMD_FUNCTION_NAME.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_FUNCTION_NAME);
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
			if (FMD_COLUMN_A.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_COLUMN_A);
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
			if (FMD_COLUMN_MODE_A.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_COLUMN_MODE_A);
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
			if (FMD_COLUMN_B.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_COLUMN_B);
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
			if (FMD_COLUMN_MODE_B.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_COLUMN_MODE_B);
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
			if (FMD_INDEX_OF_TEXT.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_INDEX_OF_TEXT);
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
			if (FMD_VALUE_TYPE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_VALUE_TYPE);
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
			if (FMD_START_OFFSET.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_START_OFFSET);
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
			if (FMD_LENGTH.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_LENGTH);
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
			if (FMD_PADDING.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_PADDING);
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
			if (FMD_POSITION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_POSITION);
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
			if (FMD_MATH_OP.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_MATH_OP);
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
			if (FMD_CODE.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_CODE);
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
			if (FMD_UNITS.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_UNITS);
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
			if (FMD_DESCRIPTION.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_DESCRIPTION);
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
			if (FMD_AUX_1.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_AUX_1);
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
			if (FMD_AUX_2.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_AUX_2);
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
			if (FMD_AUX_3.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_AUX_3);
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
			// Last check. It has the same shape as the others, so adding a field means adding its
			// metadata above and a block like this one here.
			if (FMD_AUX_4.ValueStorageType != FieldMetadata.Types.FieldValueStorageType.RECORD)
			{
				fieldUIDBuilder = Record.setupFieldUIDescriptor(typeof(DTOFunctionRecord).Name, fieldNumber++, FMD_AUX_4);
				fieldUIDBuilder.ReadOnly = false;
				ruidBuilder.AddFieldUiDescriptor(fieldUIDBuilder);
			}
		}

		/// <summary>
		/// Calls EntityRecord's version first, then overrides the type hint with OTHER and adds
		/// this type's sort order and groups.
		/// </summary>
		protected static new void initializeRecordTableInfo(RecordTableInfo.Builder rti)
		{
			EntityRecord.initializeRecordTableInfo(rti);
			rti.RecordTableTypeHint = RecordTableInfo.Types.RecordTableTypeHint.OTHER;
			// The default order is parent instance id ascending, then sequence number ascending
			// within each parent. The order of the two AddDefaultResultOrder calls decides which
			// column is the primary sort key.
			ResultOrder.Builder rslto = ResultOrder.CreateBuilder();
			rslto.Column = FMD_PARENT_INSTANCE_ID;
			rslto.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(rslto);
			ResultOrder.Builder rslto1 = ResultOrder.CreateBuilder();
			rslto1.Column = FMD_SEQUENCE_NUM;
			rslto1.Order = ResultOrder.Types.Order.ASC;
			rti.AddDefaultResultOrder(rslto1);
			// Adds three group names after any that the base version added.
			rti.AddGroupName("admin");
			rti.AddGroupName("config");
			rti.AddGroupName("DTO");
		}

		/// <summary>
		/// Runs once, before the first instance is created or static member is used. The static
		/// initializer for RecordMetadataId has already run by then. The steps must stay in this
		/// order: field metadata assigns the FMD_* statics, the UI step reads them, and table info
		/// uses two of them as sort columns.
		/// </summary>
		static DTOFunctionRecord()
		{
			RecordMetadata.Builder rmdBuilder = RecordMetadata.CreateBuilder();
			// Converts the System.Guid id into the lanravan.Guid form that the metadata message
			// stores.
			rmdBuilder.Id = lanravan.Guid.Convert(RecordMetadataId);
			rmdBuilder.RecordTypeName = "DTO Function Record";
			initializeRecordMetadata(rmdBuilder);
			RecordUIDescriptor.Builder defaultRuidBuilder = RecordUIDescriptor.CreateBuilder();
			initializeDefaultRuid(defaultRuidBuilder);
			// The UI descriptor builder is built into a finished message before being attached.
			rmdBuilder.DefaultRuid = defaultRuidBuilder.Build();
			RecordTableInfo.Builder rti = RecordTableInfo.CreateBuilder();
			initializeRecordTableInfo(rti);
			rmdBuilder.SetRecordTableInfo(rti);
			// RecordMetadata is readonly, so this is its only assignment. The prototype created on
			// the next line reads it.
			RecordMetadata = rmdBuilder.Build();
			// The prototype is built from the finished metadata and registered under the same name
			// that GetCanonicalName returns. The two literals have to be changed together.
			RecordFactory.RegisterStaticWithName(RecordMetadataId, RecordMetadata, new DTOFunctionRecord(RecordMetadata), "dtofunctionrecord");
		}

		/// <summary>
		/// Returns the same literal used at registration in the static constructor.
		/// </summary>
		public static string GetCanonicalName()
		{
			return "dtofunctionrecord";
		}

		/// <summary>
		/// Builds a multi-line dump with one tab-indented "Name = value" line per property in field
		/// order, followed by a blank line. String concatenation turns null into an empty string,
		/// so an unset Length prints as "\tLength = " with nothing after the equals sign.
		/// </summary>
		public override string DebugString()
		{
			return "" 
				+ "RMD: " + "DTO Function Record" + "\n"
				+ "\tParentInstanceId = " + ParentInstanceId + "\n"
				+ "\tSequenceNum = " + SequenceNum + "\n"
				+ "\tActionType = " + ActionType + "\n"
				+ "\tColumnA = " + ColumnA + "\n"
				+ "\tColumnModeA = " + ColumnModeA + "\n"
				+ "\tColumnB = " + ColumnB + "\n"
				+ "\tColumnModeB = " + ColumnModeB + "\n"
				+ "\tIndexOfText = " + IndexOfText + "\n"
				+ "\tValueType = " + ValueType + "\n"
				+ "\tStartOffset = " + StartOffset + "\n"
				+ "\tLength = " + Length + "\n"
				+ "\tPadding = " + Padding + "\n"
				+ "\tPosition = " + Position + "\n"
				+ "\tMathOp = " + MathOp + "\n"
				+ "\tCode = " + Code + "\n"
				+ "\tUnits = " + Units + "\n"
				+ "\tDescription = " + Description + "\n"
				+ "\tAux1 = " + Aux1 + "\n"
				+ "\tAux2 = " + Aux2 + "\n"
				+ "\tAux3 = " + Aux3 + "\n"
				+ "\tAux4 = " + Aux4 + "\n"
				+ "\n"
			;
		}
	} // End of class
} // End of namespace
