using System;
using System.Text;

using G = System.Guid;
using PelteFen;
using lanravan;
using DateTime = System.DateTime;

namespace CyreDor.ObjectProperties.COBie
{
    /// <summary>
    /// Summary description for Zone_CobieProperty.
    /// </summary>
	public class Zone_CobieProperty : AbstractCobieProperty
	{
        /// <summary>
        /// Unique Id for this record type
        /// </summary>
		public static readonly G RecordMetadataId = new G("{6457F92B-C9D9-4280-AEF5-DA736D2826A7}");

		public static readonly RecordMetadata RecordMetadata;
        private static readonly RecordUIDescriptor DefaultRUID;

		public static FieldMetadata FMD_SPACE_NAMES;

		public static void	RegisterWithRecordFactory()
        {
            // just need to get the static constructor to run to register this type with all the classes that need it
        }

		/// <summary>
		/// Constructor to use before populating w/ values
		/// </summary>
		public Zone_CobieProperty()
		{
            base.initFields();
		}
		/// <summary>
		/// Constructor to use w/ values
		/// </summary>
		/// <param name="veoObjectId">Object Instance Id</param>
		/// <param name="propertyId">Property Instance Id</param>
		/// <param name="name">Name</param>
		/// <param name="category">Category</param>
		/// <param name="description">Description</param>
		/// <param name="spaceNames">Names of the Spaces, separated by semicolon</param>
		/// <param name="createdBy">Name of the creator of this data</param>
		/// <param name="createdOn">When it was created</param>
        public Zone_CobieProperty(G veoObjectId, G propertyId, string name, string category, string description, 
            string spaceNames,
            string createdBy, DateTime createdOn)
			: base(veoObjectId, propertyId, "IfcZone", name, category, description, createdBy, createdOn)
		{
			base.initFields();

			Field.Builder f;

			// make sure to fill in the ObjectId and the list of Space names
			f = Field.CreateBuilder();
			f.ValueString = spaceNames;
			base.SetField(Zone_CobieProperty.FMD_SPACE_NAMES, f);
		}
		#region Record overrides

		public override G GetRecordMetadataId()
		{
			return Zone_CobieProperty.RecordMetadataId;
		}
		
		public override RecordMetadata GetRecordMetadata()
		{
			return Zone_CobieProperty.RecordMetadata;
		}

		public override RecordUIDescriptor GetDefaultRUID()
		{
			return Zone_CobieProperty.DefaultRUID;
		}

		/// <summary>
		/// create a new copy
		/// </summary>
		public override PelteFen.Record Create(lanravan.Record r) {
			Zone_CobieProperty newRec = new Zone_CobieProperty();

			if (lanravan.Guid.Convert(r.TypeId) != Zone_CobieProperty.RecordMetadataId) {
				System.Console.WriteLine("ERROR: Zone_CobieProperty::Create() called w/ incompatible record: " + r);
				return null;
			}

			for (int i = 0; i < r.FieldCount; i++) {
				Field f = r.GetField(i);

				newRec.setField(i, Field.CreateBuilder(f));
			}

			return newRec;
		}

		#endregion

		static Zone_CobieProperty()
		{
			RecordMetadata.Builder rmdb = RecordMetadata.CreateBuilder();
			rmdb.Id = lanravan.Guid.Convert(Zone_CobieProperty.RecordMetadataId);
			rmdb.RecordTypeName = "Zone_CobieProperty";

			int i = AbstractCobieProperty.initCommonFieldMetadata(rmdb);

            FieldMetadata.Builder fmdb = FieldMetadata.CreateBuilder();

            fmdb.Index = i++;
            fmdb.FieldName = "spaceNames";
            fmdb.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.STRING;
            Zone_CobieProperty.FMD_SPACE_NAMES = fmdb.Build();
            rmdb.AddFieldMetadata(Zone_CobieProperty.FMD_SPACE_NAMES);
			PelteFen.Record.SetDefaultFieldDisplayName(Zone_CobieProperty.RecordMetadataId, Zone_CobieProperty.FMD_SPACE_NAMES, "SpaceNames");

			#region default field UI descriptors
			RecordUIDescriptor.Builder ruid = RecordUIDescriptor.CreateBuilder();
			int uiOffset = 0;
			FieldUIDescriptor.Builder fuid = null;

			foreach (FieldMetadata fmd in rmdb.FieldMetadataList) {
				// exclude these fields from the default list, they can be added back in as needed
				if (ObjectProperty.FMD_PROPERTY_VALUE == fmd || ObjectProperty.FMD_CREATED_BY_ID == fmd) {
					continue;
				}

				fuid = AbstractCobieProperty.getDefaultFieldUIDescriptor(Zone_CobieProperty.RecordMetadataId, fmd);

				if (null != fuid) {
				    fuid.ColumnIndex = uiOffset++;
				    ruid.AddFieldUiDescriptor(fuid);
				}
			}

			DefaultRUID = ruid.Build();
			rmdb.DefaultRuid = Zone_CobieProperty.DefaultRUID;
			#endregion

			RecordMetadata = rmdb.Build();

			PelteFen.Record.recordFactoryRepository[Zone_CobieProperty.RecordMetadataId] = new Zone_CobieProperty();
		}
	}

}
