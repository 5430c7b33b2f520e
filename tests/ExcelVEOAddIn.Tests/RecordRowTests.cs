/*
 * Tests that sheet records survive the full round trip: ToRecord, protobuf bytes, ParseFrom, then
 * Record.FromRecord back to the right type. Every field is compared through FieldValuesEqual, for
 * a COBie row and for an FM row filled from Excel-style cell values. A separate AppDomain checks
 * that no COBie record type uses a field index twice. Records of an unknown or different type give
 * null from FromRecord and Create.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyreDor.ObjectProperties.COBie;
using ExcelVEOAddIn;
using lanravan;
using Xunit;
using Guid = System.Guid;
using DateTime = System.DateTime;
using Record = PelteFen.Record;

namespace ExcelVEOAddInTests
{
    public class RecordRowTests
    {
        private static lanravan.Record Send(Record sheetRecord)
        {
            lanravan.Record.Builder rb = lanravan.Record.CreateBuilder();
            sheetRecord.ToRecord(rb);
            // Serializing to bytes and parsing again puts the wire format under test, not only the
            // builder.
            return lanravan.Record.ParseFrom(rb.Build().ToByteArray());
        }

        private static void AssertFieldsEqual(Record expected, Record actual)
        {
            foreach (FieldMetadata fmd in expected.GetRecordMetadata().FieldMetadataList)
            {
                // The field name is the assertion message, so a failure names the field that
                // differs.
                Assert.True(Record.FieldValuesEqual(fmd, expected.GetField(fmd), actual.GetField(fmd)), fmd.FieldName);
            }
        }

        [Fact]
        public void CobieRowWrittenAndReadBackKeepsEveryField()
        {
            Guid propertyId = Guid.NewGuid();
            DateTime createdOn = new DateTime(2014, 3, 12, 9, 30, 0, DateTimeKind.Utc);
            Space_CobieProperty space = new Space_CobieProperty(Guid.NewGuid(), propertyId, "101", "Office", "Corner office",
                "Level 1", "101-A", 2.7, 24.5, 22.0, "ann", createdOn);

            lanravan.Record sent = Send(space);
            Record back = Record.FromRecord(sent);

            Assert.IsType<Space_CobieProperty>(back);
            // The field count equals the metadata count, which shows that every field was written,
            // empty ones included.
            Assert.Equal(Space_CobieProperty.RecordMetadata.FieldMetadataCount, sent.FieldCount);
            AssertFieldsEqual(space, back);
            // InstanceId comes back as the second constructor argument, propertyId, not as the
            // first.
            Assert.Equal(propertyId, back.InstanceId);
            // The constructor is not given the ext-system value; the type sets "VEO" itself.
            Assert.Equal("VEO", back.GetField(AbstractCobieProperty.FMD_EXT_SYSTEM).ValueString);
        }

        [Fact]
        public void FmRowFromCellsWrittenAndReadBackKeepsEveryField()
        {
            // Registering lets Record.FromRecord build an FMRecord_LAX_v4 from its type id.
            FMRecord_LAX_v4.RegisterWithRecordFactory();
            FMRecord_LAX_v4 fm = new FMRecord_LAX_v4();
            Guid thumbnail = Guid.NewGuid();
            Dictionary<FieldMetadata, object> row = new Dictionary<FieldMetadata, object>
            {
                { FMRecord_LAX_v4.FMD_UNIQUE_ID, " AHU-01 " },
                { FMRecord_LAX_v4.FMD_SYSTEM, "HVAC" },
                { FMRecord_LAX_v4.FMD_QUANTITY, 2.0 },
                { FMRecord_LAX_v4.FMD_INSTALL_DATE, 41640.0 },
                { FMRecord_LAX_v4.FMD_WARRANTY_EXPIRATION_DATE, "2019-01-01" },
                { FMRecord_LAX_v4.FMD_THUMBNAIL_ID, thumbnail.ToString() },
            };
            foreach (KeyValuePair<FieldMetadata, object> cell in row)
            {
                // Each cell is converted with the field's current value passed in, as a row read
                // from a sheet would be.
                fm.SetField(cell.Key, Record.CreateFieldFromExcelValue(cell.Value, cell.Key, fm.GetField(cell.Key)));
            }

            Record back = Record.FromRecord(Send(fm));

            Assert.IsType<FMRecord_LAX_v4>(back);
            AssertFieldsEqual(fm, back);
            // Surrounding spaces are trimmed: " AHU-01 " comes back as "AHU-01".
            Assert.Equal("AHU-01", back.GetField(FMRecord_LAX_v4.FMD_UNIQUE_ID).ValueString);
            // The cell held the double 2.0 and is read back as the integer 2.
            Assert.Equal(2, back.GetField(FMRecord_LAX_v4.FMD_QUANTITY).ValueInt);
            Assert.Equal(thumbnail, lanravan.Guid.Convert(back.GetField(FMRecord_LAX_v4.FMD_THUMBNAIL_ID).ValueGuid));
            // The install date went in as a number and, read through the field's default UI
            // descriptor, comes back as the same number.
            FieldUIDescriptor installDate = back.GetDefaultRUID().FieldUiDescriptorList.First(d => d.Fmd.Equals(FMRecord_LAX_v4.FMD_INSTALL_DATE));
            Assert.Equal(41640.0, Record.GetFieldValueAsExcelObject(back.GetField(FMRecord_LAX_v4.FMD_INSTALL_DATE), installDate));
        }

        [Fact]
        public void NoFieldIndexIsUsedTwiceInACobieRecord()
        {
            // In a fresh domain, as in the add-in, the COBie types are registered before anything
            // else touches ObjectProperty.
            AppDomain domain = AppDomain.CreateDomain("cobie", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // The callback runs inside the new domain, and its result crosses back only as the
                // string set through SetData; an empty string means no index was reused.
                domain.DoCallBack(FindReusedFieldIndexes);
                Assert.Equal("", (string)domain.GetData("reused"));
            }
            finally
            {
                // Unloading in finally frees the domain even when the assertion fails.
                AppDomain.Unload(domain);
            }
        }

        private static void FindReusedFieldIndexes()
        {
            Guid[] ids =
            {
                Floor_CobieProperty.RecordMetadataId, Facility_CobieProperty.RecordMetadataId, Space_CobieProperty.RecordMetadataId,
                Zone_CobieProperty.RecordMetadataId, Type_CobieProperty.RecordMetadataId, Component_CobieProperty.RecordMetadataId,
                System_CobieProperty.RecordMetadataId, Spare_CobieProperty.RecordMetadataId, Resource_CobieProperty.RecordMetadataId,
                Job_CobieProperty.RecordMetadataId, Document_CobieProperty.RecordMetadataId, Attribute_CobieProperty.RecordMetadataId,
                Contact_CobieProperty.RecordMetadataId,
            };
            string reused = "";
            foreach (Guid id in ids)
            {
                RecordMetadata rmd = Record.GetRecordMetadata(id);
                HashSet<int> seen = new HashSet<int>();
                foreach (FieldMetadata fmd in rmd.FieldMetadataList)
                {
                    // Add returns false for an index already seen, and each repeat is logged as
                    // "Type.Field=index ".
                    if (!seen.Add(fmd.Index))
                    {
                        reused += rmd.RecordTypeName + "." + fmd.FieldName + "=" + fmd.Index + " ";
                    }
                }
            }
            AppDomain.CurrentDomain.SetData("reused", reused);
        }

        [Fact]
        public void RecordOfAnotherTypeGivesNull()
        {
            DateTime createdOn = new DateTime(2014, 3, 12, 9, 30, 0, DateTimeKind.Utc);
            lanravan.Record floor = Send(new Floor_CobieProperty(Guid.NewGuid(), Guid.NewGuid(), "Level 1", "Floor", "",
                0.0, 3.5, "ann", createdOn));
            // Changing only the type id to a random Guid yields a record of a type that nothing
            // has registered.
            lanravan.Record unknownType = floor.ToBuilder().SetTypeId(lanravan.Guid.Convert(Guid.NewGuid())).Build();

            Assert.Null(Record.FromRecord(unknownType));
            // A record of the wrong type gives null from Create, for a COBie type and for the FM
            // type alike.
            Assert.Null(new Space_CobieProperty().Create(floor));
            Assert.Null(new FMRecord_LAX_v4().Create(floor));
        }
    }
}
