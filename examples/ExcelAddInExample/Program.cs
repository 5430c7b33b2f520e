/*
 * Registers thirteen COBie property record types and the FM record type with the record factory,
 * then builds three records. Floor and space records come from their constructors, and an FM
 * record is filled from a row of Excel-style cells. Each record is written into a lanravan.Record,
 * turned into bytes, parsed back and converted with Record.FromRecord. Every field of the result
 * is then printed through its default UI descriptor. Registration runs before any record is
 * converted back.
 */
using System;
using CyreDor.ObjectProperties.COBie;
using ExcelVEOAddIn;
using lanravan;
using Guid = System.Guid;
using DateTime = System.DateTime;
using Record = PelteFen.Record;

namespace ExcelAddInExample
{
    /// <summary>
    /// Does what the Excel add-in does with its record classes: registers the COBie sheet types,
    /// turns sheet rows into records, writes them as lanravan records and reads them back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Facility_CobieProperty.RegisterWithRecordFactory();
            Floor_CobieProperty.RegisterWithRecordFactory();
            Space_CobieProperty.RegisterWithRecordFactory();
            Zone_CobieProperty.RegisterWithRecordFactory();
            Type_CobieProperty.RegisterWithRecordFactory();
            Component_CobieProperty.RegisterWithRecordFactory();
            System_CobieProperty.RegisterWithRecordFactory();
            Spare_CobieProperty.RegisterWithRecordFactory();
            Resource_CobieProperty.RegisterWithRecordFactory();
            Job_CobieProperty.RegisterWithRecordFactory();
            Document_CobieProperty.RegisterWithRecordFactory();
            Attribute_CobieProperty.RegisterWithRecordFactory();
            Contact_CobieProperty.RegisterWithRecordFactory();
            FMRecord_LAX_v4.RegisterWithRecordFactory();

            // One fixed UTC timestamp is shared by the floor and space records.
            DateTime createdOn = new DateTime(2014, 3, 12, 9, 30, 0, DateTimeKind.Utc);
            Guid floorObject = Guid.NewGuid();
            Record floor = new Floor_CobieProperty(floorObject, Guid.NewGuid(), "Level 1", "Floor", "Ground floor",
                0.0, 3.5, "ann@example.com", createdOn);
            Record space = new Space_CobieProperty(Guid.NewGuid(), Guid.NewGuid(), "101", "Office", "Corner office",
                "Level 1", "101-A", 2.7, 24.5, 22.0, "ann@example.com", createdOn);

            // An FM_Data_v4 sheet row: one cell per column of the record's default UI descriptor.
            object[] fmRow = { "AHU-01", "", "HVAC", "Air handler", "Rooftop air handling unit", "North",
                "Building A", "L1", "Level 1", "101", "Corner office", "FMG-101", "23", "23 73 13",
                "Acme", "AH-200", "SN-4711", 2.0, "12500", 41640.0, 43466.0, 20.0, "yearly filter change",
                "Acme Install", "Facilities", "Facilities", "Facilities" };
            FMRecord_LAX_v4 fm = new FMRecord_LAX_v4();
            RecordUIDescriptor fmRuid = fm.GetDefaultRUID();
            // Cell col fills the field of descriptor col, so the descriptor needs at least as many
            // fields as the row has cells (27 here).
            for (int col = 0; col < fmRow.Length; col++)
            {
                FieldMetadata fmd = fmRuid.GetFieldUiDescriptor(col).Fmd;
                // The field's current value is passed along with the cell and its metadata.
                fm.SetField(fmd, Record.CreateFieldFromExcelValue(fmRow[col], fmd, fm.GetField(fmd)));
            }

            foreach (Record sheetRecord in new Record[] { floor, space, fm })
            {
                lanravan.Record.Builder rb = lanravan.Record.CreateBuilder();
                sheetRecord.ToRecord(rb);
                // Serializing to bytes and parsing them back gives the same message a receiver
                // would read.
                lanravan.Record sent = lanravan.Record.ParseFrom(rb.Build().ToByteArray());

                Record back = Record.FromRecord(sent);
                // Prints the record type name and the number of fields in the parsed message.
                Console.WriteLine(back.GetRecordMetadata().RecordTypeName + " (" + sent.FieldCount + " fields)");
                foreach (FieldUIDescriptor fuid in back.GetDefaultRUID().FieldUiDescriptorList)
                {
                    // Each field is converted back into a cell value, which reverses the
                    // conversion the FM row went through.
                    object cell = Record.GetFieldValueAsExcelObject(back.GetField(fuid.Fmd), fuid);
                    Console.WriteLine("  " + fuid.FieldDisplayName + " = " + cell);
                }
            }
        }
    }
}
