/*
 * Tests PersistenceManager_Interop_HQ and CommandManagerInterop on a fresh temporary folder for
 * each test instance. Issue records are written to a record table and queried several ways, and
 * project heads are set and read. A stored link set is fetched from bare project bytes and diffed.
 * Access-scope commands are stored, listed and loaded, and queries on an unknown table are
 * checked. The static constructor registers tables once, while the instance constructor and
 * Dispose create and delete the folder around each test, since xUnit builds a new instance for
 * every test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorbeTec;
using PelteFen.ObjectProperty;
using PelteFen.Query;
using Xunit;
using Guid = System.Guid;
using User = PelteFen.User;

namespace NorbeTec.Tests
{
    /// <summary>
    /// Record tables, project heads and link sets through PersistenceManager_Interop_HQ and
    /// CommandManagerInterop (their native half is the stand-in in stubs/native), each test on its
    /// own temporary folder.
    /// </summary>
    public class HqRecordTableTests : IDisposable
    {
        /// <summary>
        /// A new folder name for each instance keeps tests from sharing cache files.
        /// </summary>
        private readonly string cacheFolder = Path.Combine(Path.GetTempPath(), "norbetec-hq-" + Guid.NewGuid().ToString("N")) + "/";
        private readonly User user = new User { UserId = Guid.NewGuid(), FirmId = Guid.NewGuid(), UserName = "Ada" };
        private readonly Guid projectId = Guid.NewGuid();

        static HqRecordTableTests()
        {
            // This runs once, before the first instance of the class is constructed.
            TableManifest.RegisterTables();
        }

        public HqRecordTableTests()
        {
            Directory.CreateDirectory(cacheFolder);
        }

        public void Dispose()
        {
            Directory.Delete(cacheFolder, true);
        }

        private static IssueRecord issue(string summary)
        {
            // Each issue gets a fresh InstanceId so GetRecordProtobuf can find it by that id, and
            // the summary may be null.
            IssueRecord issue = RecordFactory.GetStaticRecordFactory().NewInstance<IssueRecord>();
            issue.InstanceId = Guid.NewGuid();
            issue.Summary = summary;
            return issue;
        }

        private static lanravan.Record toProtobuf(IssueRecord issue)
        {
            lanravan.Record.Builder builder = lanravan.Record.CreateBuilder();
            // ToRecord writes the issue's fields into the builder; summary below reverses this
            // through the static factory's FromProtobuf and a cast to IssueRecord.
            issue.ToRecord(builder);
            return builder.Build();
        }

        private static string summary(lanravan.Record row)
        {
            return ((IssueRecord)RecordFactory.GetStaticRecordFactory().FromProtobuf(row)).Summary;
        }

        private static lanravan.ProjectSGLink link(Guid sceneGraphId, Guid version, string name)
        {
            // Sets only the scene graph id, version and name of a link.
            return lanravan.ProjectSGLink.CreateBuilder().SetSceneGraphId(lanravan.Guid.Convert(sceneGraphId))
                .SetSceneGraphVersion(lanravan.Guid.Convert(version)).SetName(name).Build();
        }

        [Fact]
        public void RecordTableRecordsAreStoredAndFound()
        {
            Guid version = Guid.NewGuid();
            IssueRecord slab = issue("Cracked slab"), rail = issue("Loose rail"), blank = issue(null);
            using (var pm = new PersistenceManager_Interop_HQ(cacheFolder, user))
            {
                // The three records replace the table contents for projectId at version; blank
                // carries a null summary.
                Assert.True(pm.ReplaceRecordTableRecords(projectId, version, IssueRecord.RecordMetadata,
                    new List<lanravan.Record> { toProtobuf(slab), toProtobuf(rail), toProtobuf(blank) }));

                Assert.Equal("Issues", pm.GetRecordTable(projectId, version, user.FirmId, IssueRecord.RecordMetadataId).RecordTypeName);

                // Selects every row of the issue table under the alias i for the project; rows
                // come back in the order written, with null for blank's summary.
                var all = new RecordTableQuery { ProjectId = projectId }.From("i", IssueRecord.RecordMetadataId);
                RecordTableQueryResult result = pm.Query(all);
                Assert.Equal(IssueRecord.RecordMetadataId, lanravan.Guid.Convert(result.Rmd.Id));
                Assert.Equal(new[] { "Cracked slab", "Loose rail", null }, result.Rows.Select(summary));

                // an empty string to match finds the record without a summary, and one not to match the others
                Assert.Equal(new string[] { null }, pm.QueryRecordTable(projectId, RecordQueryHelper.CreateStringMatchQuery("",
                    IssueRecord.FMD_SUMMARY, IssueRecord.RecordMetadataId).Build()).QueryResponse.RecordList.Select(summary));
                Assert.Equal(new[] { "Cracked slab", "Loose rail" }, pm.QueryRecordTable(projectId, RecordQueryHelper.CreateRecordQuery(
                    RecordQueryHelper.CreateStringNotMatchParticle("", IssueRecord.FMD_SUMMARY), IssueRecord.RecordMetadataId).Build()).QueryResponse.RecordList.Select(summary));

                // one record by its instance id, and none for an id the table does not hold
                Assert.Equal("Loose rail", summary(pm.GetRecordProtobuf(projectId, rail.InstanceId.Value, IssueRecord.FMD_INSTANCE_ID,
                    IssueRecord.RecordMetadataId, "Issue")));
                Assert.Null(pm.GetRecordProtobuf(projectId, Guid.NewGuid(), IssueRecord.FMD_INSTANCE_ID, IssueRecord.RecordMetadataId, "Issue"));
            }
        }

        [Fact]
        public void ProjectHeadIsStoredAndRead()
        {
            Guid first = Guid.NewGuid(), second = Guid.NewGuid();
            using (var pm = new PersistenceManager_Interop_HQ(cacheFolder, user))
            {
                // Two heads are set for the same project, and the second replaces the first.
                foreach (Guid version in new[] { first, second })
                {
                    Assert.True(pm.SetStreamHead(lanravan.Project.CreateBuilder().SetId(lanravan.Guid.Convert(projectId))
                        .SetVersion(lanravan.Guid.Convert(version)).SetName("Tower").Build()));
                }

                Assert.Equal(second, pm.GetStreamHead(projectId));
                // A project with no head reads back as Guid.Empty rather than failing.
                Assert.Equal(Guid.Empty, pm.GetStreamHead(Guid.NewGuid()));
            }
        }

        [Fact]
        public void StoredLinkSetIsFoundAndDiffedAgainstAnother()
        {
            // before and after share root as group id and the name Models, and both link the tower
            // scene graph at different versions; site appears only in before and annex only in
            // after.
            Guid version = Guid.NewGuid(), tower = Guid.NewGuid(), site = Guid.NewGuid(), annex = Guid.NewGuid(), root = Guid.NewGuid();
            lanravan.ProjectSGLinkSet before = lanravan.ProjectSGLinkSet.CreateBuilder().SetGroupId(lanravan.Guid.Convert(root)).SetName("Models")
                .AddLink(link(tower, Guid.NewGuid(), "Tower")).AddLink(link(site, Guid.NewGuid(), "Site")).Build();
            lanravan.ProjectSGLinkSet after = lanravan.ProjectSGLinkSet.CreateBuilder().SetGroupId(lanravan.Guid.Convert(root)).SetName("Models")
                .AddLink(link(tower, Guid.NewGuid(), "Tower")).AddLink(link(annex, Guid.NewGuid(), "Annex")).Build();
            lanravan.Project.Builder project = lanravan.Project.CreateBuilder().SetId(lanravan.Guid.Convert(projectId)).SetVersion(lanravan.Guid.Convert(version));

            using (var pm = new PersistenceManager_Interop_HQ(cacheFolder, user))
            using (var cm = new CommandManagerInterop(pm))
            {
                // The stored project carries the before link set, while project itself stays
                // without one because the link set is set on a clone of the builder.
                Assert.True(pm.StoreProject(project.Clone().SetProjectSgLinkSet(before).Build()));

                // the project as a caller holds it, without its link set: the stored one is found
                byte[] projectBytes = project.Build().ToByteArray();
                // Only raw bytes and their length are passed, so the link set must be found from
                // the project's id and version in the store.
                lanravan.ProjectSGLinkSet stored = cm.GetProjectSGLinkSet(projectBytes, projectBytes.Length);
                Assert.Equal(before.ToByteArray(), stored.ToByteArray());

                // Site removed, Tower updated, Annex added; a link set against itself has no diffs
                Assert.Equal(3, cm.GetSGLinkSetDiffList(stored, after).DiffCount);
                Assert.Equal(0, cm.GetSGLinkSetDiffList(after, after).DiffCount);

                // a command manager let go of before its persistence manager is not renewed by it
                cm.Dispose();
                pm.User = new User { UserId = user.UserId, FirmId = user.FirmId, UserName = "Ada" };
            }
        }

        [Fact]
        public void AccessScopeCommandsAreListedAndLoaded()
        {
            Guid dbId = Guid.NewGuid();
            // Two commands with new ids share one target database of type PROJECT, so listing by
            // dbId and that type returns both, in the order stored.
            List<lanravan.AccessScopeCommand> commands = new[] { Guid.NewGuid(), Guid.NewGuid() }.Select(id => lanravan.AccessScopeCommand.CreateBuilder()
                .SetAscId(lanravan.Guid.Convert(id)).SetTargetDbId(lanravan.Guid.Convert(dbId)).SetTargetDbType(lanravan.AccessScopeCommand.Types.DB_Type.PROJECT).Build()).ToList();
            using (var pm = new PersistenceManager_Interop_HQ(cacheFolder, user))
            {
                Assert.True(pm.StoreAccessScopeCommands(commands));
                List<lanravan.AccessScopeCommand> listed;
                Assert.True(pm.GetAccessScopeCommandList(dbId, lanravan.AccessScopeCommand.Types.DB_Type.PROJECT, user, out listed));
                Assert.Equal(commands.Select(c => c.AscId), listed.Select(c => c.AscId));

                lanravan.AccessScopeCommand loaded;
                // commands[1] is loaded by its id converted back to a Guid, along with the same
                // target database and type.
                Assert.True(pm.LoadAccessScopeCommand(lanravan.Guid.Convert(commands[1].AscId), dbId, lanravan.AccessScopeCommand.Types.DB_Type.PROJECT, out loaded));
                Assert.Equal(commands[1].AscId, loaded.AscId);
                // one the store does not hold is refused
                Assert.False(pm.LoadAccessScopeCommand(Guid.NewGuid(), dbId, lanravan.AccessScopeCommand.Types.DB_Type.PROJECT, out loaded));
            }
        }

        [Fact]
        public void QueryOnUnknownTableAnswersEmptyOrFails()
        {
            Guid unknown = Guid.NewGuid();
            using (var pm = new PersistenceManager_Interop_HQ(cacheFolder, user))
            {
                // Query on an unknown table answers with an empty metadata id and no rows rather
                // than failing.
                RecordTableQueryResult result = pm.Query(new RecordTableQuery { ProjectId = projectId }.From("x", unknown));
                Assert.Equal(Guid.Empty, lanravan.Guid.Convert(result.Rmd.Id));
                Assert.Empty(result.Rows);

                // QueryRecordTable on the same table instead reports failure, with the table id in
                // its message and no query response.
                PersistenceManagerResult failed = pm.QueryRecordTable(projectId, RecordQueryHelper.CreateSelectAllQuery(unknown).Build());
                Assert.False(failed.Success);
                Assert.Contains(unknown.ToString(), failed.Message);
                Assert.Null(failed.QueryResponse);
            }
        }
    }
}
