/*
 * Defines a COBie "type" property record with twelve extra fields on top of the common COBie
 * fields: asset type, manufacturer, model number, parts and labor warranty details, replacement
 * cost, expected life, duration unit and warranty description. The static constructor runs once
 * and does the setup. It builds the record's field metadata, sets default display names, builds a
 * default column layout and stores a prototype instance in the shared record factory under
 * RecordMetadataId. Instances then fill their fields through SetField using the static
 * FieldMetadata objects, or are copied field by field from an incoming record by Create.
 */
using System;
using System.Text;

using G = System.Guid;
using PelteFen;
using lanravan;
using DateTime = System.DateTime;

namespace CyreDor.ObjectProperties.COBie
{
    /// <summary>
    /// Summary description for Type_CobieProperty
    /// </summary>
    	public class Type_CobieProperty : AbstractCobieProperty
	{
        /// <summary>
        /// Unique Id for this record type
        /// </summary>
		public static readonly G RecordMetadataId = new G("{C52F6903-D317-480e-9CA4-FD5351D19B84}");

		/// <summary>
		/// Assigned once, near the end of the static constructor, after all field metadata and the
		/// default UI descriptor have been added to its builder.
		/// </summary>
		public static readonly RecordMetadata RecordMetadata;
        /// <summary>
        /// Built from every field's default UI descriptor except the two excluded fields; it is
        /// also stored inside RecordMetadata as its DefaultRuid.
        /// </summary>
        private static readonly RecordUIDescriptor DefaultRUID;

		/// <summary>
		/// These are assigned in the static constructor in declaration order, and each one's Index
		/// places it right after the common COBie fields; code that reads or writes a field by
		/// index depends on that order.
		/// </summary>
		public static FieldMetadata FMD_ASSET_TYPE;
		public static FieldMetadata FMD_MANUFACTURER;
		public static FieldMetadata FMD_MODEL_NUMBER;
		public static FieldMetadata FMD_WARRANTY_GUARANTOR_PARTS;
		public static FieldMetadata FMD_WARRANTY_DURATION_PARTS;
		public static FieldMetadata FMD_WARRANTY_GUARANTOR_LABOR;
		public static FieldMetadata FMD_WARRANTY_DURATION_LABOR;
		public static FieldMetadata FMD_WARRANTY_DURATION_UNIT;
		public static FieldMetadata FMD_REPLACEMENT_COST;
		public static FieldMetadata FMD_EXPECTED_LIFE;
		public static FieldMetadata FMD_DURATION_UNIT;
		public static FieldMetadata FMD_WARRANTY_DESCRIPTION;

        /// <summary>
        /// The empty body is enough because calling a static method forces the static constructor
        /// to run, once per application domain, and that constructor does the registration.
        /// </summary>
        public static void	RegisterWithRecordFactory()
        {
            // just need to get the static constructor to run to register this type with all the classes that need it
        }

		/// <summary>
		/// construct a new record
		/// </summary>
		public Type_CobieProperty()
		{
            // Leaves the type-specific fields unset; Create fills such an instance by copying
            // fields by position.
            base.initFields();
		}

		/// <summary>
		/// construct a new record w/ initial field values
		/// </summary>
		/// <param name="veoObjectId">Object Instance Id</param>
		/// <param name="propertyId">Property Instance Id</param>
		/// <param name="name">Name</param>
		/// <param name="category">Category</param>
		/// <param name="description">Description</param>
		/// <param name="assetType">Type asset type</param>
		/// <param name="manufacturer">e.g. CEIL::Household Manufacturers::Furniture Manufacturer</param>
		/// <param name="modelNumber">Model Number part of COBie spec</param>
		/// <param name="warrantyGuarantorParts">Warranty Provider on parts</param>
		/// <param name="warrantyDurationParts">Warranty duration on parts</param>
		/// <param name="warrantyGuarantorLabor">Warranty guarantor on labor</param>
		/// <param name="warrantyDurationLabor">Warranty duration on labor</param>
		/// <param name="warrantyDurationUnit">Warranty duration unit</param>
		/// <param name="replacementCost">Replacement cost</param>
		/// <param name="expectedLife">Expected Life of the asset</param>
		/// <param name="durationUnit">Duration unit for the expected life of the asset</param>
		/// <param name="warrantyDescription">Any further detail on warranty that can’t be captured at unit or product level</param>
		/// <param name="extObject">e.g. IfcWall, IfcPipe, IfcZone</param>
		/// <param name="createdBy">Name of the creator of this data</param>
		/// <param name="createdOn">When it was created</param>
		public Type_CobieProperty(G veoObjectId, G propertyId,
			string name, string category, string description,
			string assetType, string manufacturer, string modelNumber,
			string warrantyGuarantorParts, int warrantyDurationParts,
			string warrantyGuarantorLabor, int warrantyDurationLabor,
			string warrantyDurationUnit, string replacementCost, int expectedLife,
			string durationUnit,
			string warrantyDescription, string extObject,
			string createdBy, DateTime createdOn)
			: base(veoObjectId, propertyId, extObject, name, category, description, createdBy, createdOn)
		{
			// Called before any SetField, in the same order the parameterless constructor uses.
			base.initFields();

			// Each field gets a fresh builder from CreateBuilder, so a value set for one field
			// cannot carry over to the next.
			Field.Builder f;

			f = Field.CreateBuilder();
			f.ValueString = assetType;
			base.SetField(Type_CobieProperty.FMD_ASSET_TYPE, f);

			f = Field.CreateBuilder();
			f.ValueString = manufacturer;
			base.SetField(Type_CobieProperty.FMD_MANUFACTURER, f);

			f = Field.CreateBuilder();
			f.ValueString = modelNumber;
			base.SetField(Type_CobieProperty.FMD_MODEL_NUMBER, f);

			f = Field.CreateBuilder();
			f.ValueString = warrantyGuarantorParts;
			base.SetField(Type_CobieProperty.FMD_WARRANTY_GUARANTOR_PARTS, f);

			// The warranty durations and expected life use ValueInt to match their INT storage
			// type; every other field here is a string.
			f = Field.CreateBuilder();
			f.ValueInt = warrantyDurationParts;
			base.SetField(Type_CobieProperty.FMD_WARRANTY_DURATION_PARTS, f);

			f = Field.CreateBuilder();
			f.ValueString = warrantyGuarantorLabor;
			base.SetField(Type_CobieProperty.FMD_WARRANTY_GUARANTOR_LABOR, f);

			f = Field.CreateBuilder();
			f.ValueInt = warrantyDurationLabor;
			base.SetField(Type_CobieProperty.FMD_WARRANTY_DURATION_LABOR, f);

			f = Field.CreateBuilder();
			f.ValueString = warrantyDurationUnit;
			base.SetField(Type_CobieProperty.FMD_WARRANTY_DURATION_UNIT, f);

			// Replacement cost is kept as free text, matching the STRING storage type declared for
			// it below.
			f = Field.CreateBuilder();
			f.ValueString = replacementCost;
			base.SetField(Type_CobieProperty.FMD_REPLACEMENT_COST, f);

			f = Field.CreateBuilder();
			f.ValueInt = expectedLife;
			base.SetField(Type_CobieProperty.FMD_EXPECTED_LIFE, f);

			f = Field.CreateBuilder();
			f.ValueString = durationUnit;
			base.SetField(Type_CobieProperty.FMD_DURATION_UNIT, f);

			f = Field.CreateBuilder();
			f.ValueString = warrantyDescription;
			base.SetField(Type_CobieProperty.FMD_WARRANTY_DESCRIPTION, f);
		}

		#region Record overrides

		/// <summary>
		/// These three overrides return this type's static values, so code holding only a base
		/// Record can still find the type id, metadata and default layout.
		/// </summary>
		public override G GetRecordMetadataId()
		{
			return Type_CobieProperty.RecordMetadataId;
		}
		
		public override RecordMetadata GetRecordMetadata()
		{
			return Type_CobieProperty.RecordMetadata;
		}

		public override RecordUIDescriptor GetDefaultRUID()
		{
			return Type_CobieProperty.DefaultRUID;
		}

		/// <summary>
		/// create a new copy
		/// </summary>
		public override PelteFen.Record Create(lanravan.Record r) {
			// The new record is created before the type check; on a mismatch it is discarded, an
			// error line goes to the console and the caller gets null.
			Type_CobieProperty newRec = new Type_CobieProperty();

			if (lanravan.Guid.Convert(r.TypeId) != Type_CobieProperty.RecordMetadataId) {
				System.Console.WriteLine("ERROR: Type_CobieProperty::Create() called w/ incompatible record: " + r);
				return null;
			}

			// Copies by position: source field i lands in slot i, so a source with 20 fields fills
			// slots 0 to 19 and relies on matching the Index layout built below.
			for (int i = 0; i < r.FieldCount; i++) {
				Field f = r.GetField(i);

				newRec.setField(i, Field.CreateBuilder(f));
			}

			return newRec;
		}

		#endregion

		/// <summary>
		/// Steps run in a fixed order: field metadata first, then the UI descriptors built from
		/// that list, then the final metadata, and registration last.
		/// </summary>
		static Type_CobieProperty()
		{
			RecordMetadata.Builder rmdb = RecordMetadata.CreateBuilder();
			rmdb.Id = lanravan.Guid.Convert(Type_CobieProperty.RecordMetadataId);
			rmdb.RecordTypeName = "Type_CobieProperty";

			// Numbering continues from the returned value; if it were 8, assetType would get index
			// 8 and warrantyDescription index 19.
			int i = AbstractCobieProperty.initCommonFieldMetadata(rmdb);

            // A single builder is reused for all twelve fields; Build captures its current
            // settings into each FieldMetadata.
            FieldMetadata.Builder fmdb = FieldMetadata.CreateBuilder();

            fmdb.Index = i++;
            fmdb.FieldName = "assetType";
            fmdb.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            Type_CobieProperty.FMD_ASSET_TYPE = fmdb.Build();
            rmdb.AddFieldMetadata(Type_CobieProperty.FMD_ASSET_TYPE);
			PelteFen.Record.SetDefaultFieldDisplayName(Type_CobieProperty.RecordMetadataId, Type_CobieProperty.FMD_ASSET_TYPE, "AssetType");

			// Clears the builder so settings from the previous field do not carry over into this
			// one.
			fmdb.Clear();
            fmdb.Index = i++;
            fmdb.FieldName = "manufacturer";
            fmdb.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            Type_CobieProperty.FMD_MANUFACTURER = fmdb.Build();
            rmdb.AddFieldMetadata(Type_CobieProperty.FMD_MANUFACTURER);
			PelteFen.Record.SetDefaultFieldDisplayName(Type_CobieProperty.RecordMetadataId, Type_CobieProperty.FMD_MANUFACTURER, "Manufacturer");

			fmdb.Clear();
            fmdb.Index = i++;
            fmdb.FieldName = "modelNumber";
            fmdb.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            Type_CobieProperty.FMD_MODEL_NUMBER = fmdb.Build();
            rmdb.AddFieldMetadata(Type_CobieProperty.FMD_MODEL_NUMBER);
			PelteFen.Record.SetDefaultFieldDisplayName(Type_CobieProperty.RecordMetadataId, Type_CobieProperty.FMD_MODEL_NUMBER, "ModelNumber");

			fmdb.Clear();
            fmdb.Index = i++;
            fmdb.FieldName = "warrantyGuarantorParts";
            fmdb.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            Type_CobieProperty.FMD_WARRANTY_GUARANTOR_PARTS = fmdb.Build();
            rmdb.AddFieldMetadata(Type_CobieProperty.FMD_WARRANTY_GUARANTOR_PARTS);
			PelteFen.Record.SetDefaultFieldDisplayName(Type_CobieProperty.RecordMetadataId, Type_CobieProperty.FMD_WARRANTY_GUARANTOR_PARTS, "WarrantyGuarantorParts");

			fmdb.Clear();
            fmdb.Index = i++;
            fmdb.FieldName = "warrantyDurationParts";
            // INT storage must stay in step with the ValueInt assignment in the value constructor.
            fmdb.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.INT;
            Type_CobieProperty.FMD_WARRANTY_DURATION_PARTS = fmdb.Build();
            rmdb.AddFieldMetadata(Type_CobieProperty.FMD_WARRANTY_DURATION_PARTS);
			PelteFen.Record.SetDefaultFieldDisplayName(Type_CobieProperty.RecordMetadataId, Type_CobieProperty.FMD_WARRANTY_DURATION_PARTS, "WarrantyDurationParts");

			fmdb.Clear();
            fmdb.Index = i++;
            fmdb.FieldName = "warrantyGuarantorLabor";
            fmdb.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            Type_CobieProperty.FMD_WARRANTY_GUARANTOR_LABOR = fmdb.Build();
            rmdb.AddFieldMetadata(Type_CobieProperty.FMD_WARRANTY_GUARANTOR_LABOR);
			PelteFen.Record.SetDefaultFieldDisplayName(Type_CobieProperty.RecordMetadataId, FMD_WARRANTY_GUARANTOR_LABOR, "WarrantyGuarantorLabor");

			fmdb.Clear();
            fmdb.Index = i++;
            fmdb.FieldName = "warrantyDurationLabor";
            fmdb.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.INT;
            Type_CobieProperty.FMD_WARRANTY_DURATION_LABOR = fmdb.Build();
            rmdb.AddFieldMetadata(Type_CobieProperty.FMD_WARRANTY_DURATION_LABOR);
			PelteFen.Record.SetDefaultFieldDisplayName(Type_CobieProperty.RecordMetadataId, Type_CobieProperty.FMD_WARRANTY_DURATION_LABOR, "WarrantyDurationLabor");

			fmdb.Clear();
            fmdb.Index = i++;
            fmdb.FieldName = "warrantyDurationUnit";
            fmdb.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            Type_CobieProperty.FMD_WARRANTY_DURATION_UNIT = fmdb.Build();
            rmdb.AddFieldMetadata(Type_CobieProperty.FMD_WARRANTY_DURATION_UNIT);
			PelteFen.Record.SetDefaultFieldDisplayName(Type_CobieProperty.RecordMetadataId, Type_CobieProperty.FMD_WARRANTY_DURATION_UNIT, "WarrantyDurationUnit");

			fmdb.Clear();
            fmdb.Index = i++;
            fmdb.FieldName = "replacementCost";
            fmdb.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            Type_CobieProperty.FMD_REPLACEMENT_COST = fmdb.Build();
            rmdb.AddFieldMetadata(Type_CobieProperty.FMD_REPLACEMENT_COST);
			PelteFen.Record.SetDefaultFieldDisplayName(Type_CobieProperty.RecordMetadataId, Type_CobieProperty.FMD_REPLACEMENT_COST, "ReplacementCost");

			fmdb.Clear();
            fmdb.Index = i++;
            fmdb.FieldName = "expectedLife";
            fmdb.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.INT;
            Type_CobieProperty.FMD_EXPECTED_LIFE = fmdb.Build();
            rmdb.AddFieldMetadata(Type_CobieProperty.FMD_EXPECTED_LIFE);
			PelteFen.Record.SetDefaultFieldDisplayName(Type_CobieProperty.RecordMetadataId, Type_CobieProperty.FMD_EXPECTED_LIFE, "ExpectedLife");

			fmdb.Clear();
            fmdb.Index = i++;
            fmdb.FieldName = "durationUnit";
            fmdb.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            Type_CobieProperty.FMD_DURATION_UNIT = fmdb.Build();
            rmdb.AddFieldMetadata(Type_CobieProperty.FMD_DURATION_UNIT);
			PelteFen.Record.SetDefaultFieldDisplayName(Type_CobieProperty.RecordMetadataId, Type_CobieProperty.FMD_DURATION_UNIT, "DurationUnit");

			fmdb.Clear();
            fmdb.Index = i++;
            fmdb.FieldName = "warrantyDescription";
            fmdb.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            Type_CobieProperty.FMD_WARRANTY_DESCRIPTION = fmdb.Build();
            rmdb.AddFieldMetadata(Type_CobieProperty.FMD_WARRANTY_DESCRIPTION);
			PelteFen.Record.SetDefaultFieldDisplayName(Type_CobieProperty.RecordMetadataId, Type_CobieProperty.FMD_WARRANTY_DESCRIPTION, "WarrantyDescription");

			#region default field UI descriptors
			RecordUIDescriptor.Builder ruid = RecordUIDescriptor.CreateBuilder();
			int uiOffset = 0;
			FieldUIDescriptor.Builder fuid = null;

			// Walks the common fields and the type fields in the order they were added, so default
			// columns follow field order.
			foreach (FieldMetadata fmd in rmdb.FieldMetadataList) {
				// exclude these fields from the default list, they can be added back in as needed
				if (ObjectProperty.FMD_PROPERTY_VALUE == fmd || ObjectProperty.FMD_CREATED_BY_ID == fmd) {
					continue;
				}

				fuid = AbstractCobieProperty.getDefaultFieldUIDescriptor(Type_CobieProperty.RecordMetadataId, fmd);
				if (null != fuid) {
				    // The column index advances only when a descriptor is added, so columns stay
				    // contiguous; skipped or null fields leave no gaps.
				    fuid.ColumnIndex = uiOffset++;
				    ruid.AddFieldUiDescriptor(fuid);
				}
			}

			// Built before it is stored in rmdb, so the RecordMetadata built below carries the
			// finished default layout.
			DefaultRUID = ruid.Build();
			rmdb.DefaultRuid = Type_CobieProperty.DefaultRUID;
			#endregion

			RecordMetadata = rmdb.Build();

			// Done last, so that all static fields are assigned before the prototype instance is
			// constructed and stored under this type's id.
			PelteFen.Record.recordFactoryRepository[Type_CobieProperty.RecordMetadataId] = new Type_CobieProperty();
		}

	}

}
