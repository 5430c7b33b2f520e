/*
 * Exercises the record layer. Typed records such as IssueRecord are written to lanravan.Record
 * protobufs and read back through the static RecordFactory. Table ids and canonical names are
 * looked up in both directions. Record.GetProjectDiff turns an edit into a project diff with
 * summary text, column updates and undo values. Every lookup depends on the tables that the static
 * constructor registers before the first test of the class runs.
 */
using System;
using System.Linq;
using PelteFen.ObjectProperty;
using Xunit;
using Record = PelteFen.ObjectProperty.Record;

// The scene graph tests share the static MeshDataRepository and the guid generation mode.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelteFen.Tests
{
    public class RecordTests
    {
        static RecordTests()
        {
            // Without registration, FromProtobuf has no record type to map a TypeId to.
            TableManifest.RegisterTables();
        }

        private static IssueRecord newIssue()
        {
            // Note is never set here, so the round-trip test expects it to come back null.
            IssueRecord issue = RecordFactory.GetStaticRecordFactory().NewInstance<IssueRecord>();
            issue.Summary = "Cracked slab";
            issue.Status = "Open";
            issue.Opened = new DateTime(2024, 3, 4, 5, 6, 7, DateTimeKind.Utc);
            issue.OpenedBy = Guid.NewGuid();
            issue.ResponsibleTeam = Guid.NewGuid();
            issue.Location = "Level 2";
            return issue;
        }

        private static lanravan.Record toProto(Record record)
        {
            lanravan.Record.Builder builder = lanravan.Record.CreateBuilder();
            record.ToRecord(builder);
            // Building and then parsing the bytes means the record read back has passed through
            // the wire format.
            return lanravan.Record.ParseFrom(builder.Build().ToByteArray());
        }

        [Fact]
        public void TypedRecordRoundTripsThroughRecordFactory()
        {
            IssueRecord issue = newIssue();

            // FromProtobuf picks the record class from the TypeId; "as" gives null for any other
            // class, which the NotNull check catches.
            var back = RecordFactory.GetStaticRecordFactory().FromProtobuf(toProto(issue)) as IssueRecord;

            Assert.NotNull(back);
            Assert.Equal(issue.InstanceId, back.InstanceId);
            Assert.Equal("Cracked slab", back.Summary);
            Assert.Equal("Open", back.Status);
            Assert.Equal(issue.Opened, back.Opened);
            Assert.Equal(issue.OpenedBy, back.OpenedBy);
            Assert.Equal(issue.ResponsibleTeam, back.ResponsibleTeam);
            Assert.Equal("Level 2", back.Location);
            Assert.Null(back.Note);
            // RecordsAreEqual compares the whole record, beyond the fields checked one by one
            // above.
            Assert.True(Record.RecordsAreEqual(issue, back));
        }

        [Fact]
        public void RegisteredTablesIncludeTheObjectPropertyTables()
        {
            // BasicObjectProperty's table id, named here so nothing but RegisterTables registers it
            lanravan.Record.Builder builder = lanravan.Record.CreateBuilder();
            // Only TypeId is set, and that is enough for the factory to create the registered
            // type.
            builder.TypeId = lanravan.Guid.Convert(new Guid("314624da-37ef-4af0-bcf6-3914438ec75c"));

            Assert.IsType<BasicObjectProperty>(RecordFactory.GetStaticRecordFactory().FromProtobuf(builder.Build()));
        }

        [Fact]
        public void CanonicalNameAndTableIdAnswerEachOther()
        {
            RecordFactory factory = RecordFactory.GetStaticRecordFactory();

            Assert.Equal(VelrabexAssetRecord.RecordMetadataId, factory.GetTableId("asset"));
            Assert.Equal("asset", factory.GetCanonicalName(VelrabexAssetRecord.RecordMetadataId));
            // An unknown id gives an empty string, not null and not an exception.
            Assert.Equal(string.Empty, factory.GetCanonicalName(Guid.NewGuid()));
        }

        [Fact]
        public void FromProtobufOfUnknownTableGivesNull()
        {
            lanravan.Record.Builder builder = lanravan.Record.CreateBuilder();
            builder.TypeId = lanravan.Guid.Convert(Guid.NewGuid());

            // An unknown table id gives null instead of throwing.
            Assert.Null(RecordFactory.GetStaticRecordFactory().FromProtobuf(builder.Build()));
        }

        [Fact]
        public void EditGivesProjectDiffNamingTheChangedFields()
        {
            IssueRecord before = newIssue();
            // The clone is edited, so before keeps the old values that the diff uses as its undo
            // side.
            IssueRecord after = Record.Clone(before);
            after.Status = "Closed";
            after.ResolutionNote = "Patched";
            Guid userId = Guid.NewGuid();

            lanravan.ProjectDiff.Builder diff = lanravan.ProjectDiff.CreateBuilder();
            // GetProjectDiff returns true when there is a change to record, and it also stamps
            // after with userId as its last modifier.
            Assert.True(Record.GetProjectDiff(diff, before, after, true, "tester", userId, "Issue edited"));

            lanravan.ProjectDiff pd = diff.Build();
            Assert.StartsWith("Issue edited", pd.SummaryText);
            Assert.Contains("Changed Status from 'Open' to 'Closed'", pd.SummaryText);
            Assert.Contains("Resolution Note", pd.SummaryText);
            Assert.DoesNotContain("Summary", pd.SummaryText);

            lanravan.ProjectDiff_RecordTable table = pd.ProjectDiffRecordTable;
            Assert.Equal(lanravan.ProjectDiff_RecordTable.Types.RecordTableDiffType.RECORD_TABLE_DIFF_TYPE_EDIT, table.DiffType);
            Assert.Equal(IssueRecord.RecordMetadataId, lanravan.Guid.Convert(table.TableId));
            lanravan.ColumnUpdate update = table.GetColumnUpdate(0);
            // Four columns change: the two edited fields plus LastModifiedDate and LastModifiedBy,
            // which the diff sets, in the order listed here.
            Assert.Equal(new[] { IssueRecord.FMD_STATUS.Index, IssueRecord.FMD_LAST_MODIFIED_DATE.Index, IssueRecord.FMD_LAST_MODIFIED_BY.Index,
                IssueRecord.FMD_RESOLUTION_NOTE.Index }, update.UpdateList.Select(column => column.Index));
            // Update and undo at the same position hold the new and old values of the same column,
            // here Status.
            Assert.Equal("Closed", update.GetUpdate(0).Field.ValueString);
            Assert.Equal("Open", update.GetUndo(0).Field.ValueString);
            // The row is identified by the record's InstanceId.
            Assert.Equal(before.InstanceId, lanravan.Guid.Convert(update.GetPrimaryKey(0).Field.ValueGuid));
            // the edited record now carries who changed it, and so does its update
            Assert.Equal(userId, after.LastModifiedBy);
            // Update 2 is LastModifiedBy, the third column in the list above.
            Assert.Equal(userId, lanravan.Guid.Convert(update.GetUpdate(2).Field.ValueGuid));
        }

        [Fact]
        public void ProjectDiffRefusesUnchangedAndMismatchedRecords()
        {
            IssueRecord before = newIssue();
            lanravan.ProjectDiff.Builder diff = lanravan.ProjectDiff.CreateBuilder();

            // An unchanged clone yields false, so no diff is produced.
            Assert.False(Record.GetProjectDiff(diff, before, Record.Clone(before), true, "tester", Guid.Empty, null));

            CommentRecord other = RecordFactory.GetStaticRecordFactory().NewInstance<CommentRecord>();
            // Records of different types, IssueRecord and CommentRecord, cannot be compared and
            // throw.
            Assert.Throws<ArgumentOutOfRangeException>(() =>
                Record.GetProjectDiff(diff, before, other, true, "tester", Guid.Empty, null));
        }
    }
}
