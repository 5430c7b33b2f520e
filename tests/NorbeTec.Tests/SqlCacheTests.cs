/*
 * Tests PersistenceManager_SQL on a temporary cache folder for each test instance. Scene graph
 * info, diff lists by sequence number, version chains, revision info, projects per owner and
 * render requests are each stored and read back. The last test checks that Dispose closes every
 * file the manager opened under the folder. Each test opens the manager in a using block, so the
 * manager is disposed before the class's Dispose deletes the folder. renderRequest is also used by
 * MySqlRenderRequestTests to build the same message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using lanravan;
using NorbeTec;
using PelteFen;
using PelteFen.ObjectProperty;
using Xunit;
using DateTime = System.DateTime;
using Guid = System.Guid;
using User = PelteFen.User;

namespace NorbeTec.Tests
{
    /// <summary>
    /// The local cache through PersistenceManager_SQL, each test on its own temporary folder.
    /// </summary>
    public class SqlCacheTests : IDisposable
    {
        private readonly string cacheFolder = Path.Combine(Path.GetTempPath(), "norbetec-" + Guid.NewGuid().ToString("N")) + "/";
        private readonly User user = new User { UserId = Guid.NewGuid(), FirmId = Guid.NewGuid(), UserName = "Ada" };
        private readonly Guid projectId = Guid.NewGuid();

        /// <summary>
        /// This class never creates the folder itself, so it may be absent when Dispose runs.
        /// </summary>
        public void Dispose()
        {
            if (Directory.Exists(cacheFolder))
            {
                Directory.Delete(cacheFolder, true);
            }
        }

        private static lanravan.Guid pb(Guid g)
        {
            return lanravan.Guid.Convert(g);
        }

        private SceneGraphStreamInfo storeVersion(PersistenceManager_SQL pm, Guid sceneId, Guid version, Guid previousVersion, string name)
        {
            // Stores the tables for version together with its previous version, passing the empty
            // Guid as the argument after projectId; GetVersionHistoryOldestToNewest later walks
            // this chain of previous versions.
            var info = new SceneGraphStreamInfo(sceneId, version, previousVersion, name);
            pm.StoreSceneGraphTables(info, sceneId, version, projectId, Guid.Empty, user);
            return info;
        }

        [Fact]
        public void SceneGraphInfoIsStoredAndLoaded()
        {
            Guid sceneId = Guid.NewGuid(), version = Guid.NewGuid(), previous = Guid.NewGuid();
            SceneGraphInfo stored = SceneGraphInfo.CreateBuilder()
                .SetId(pb(sceneId)).SetVersion(pb(version)).SetPreviousVersion(pb(previous))
                .SetFingerprint(0x8000000000000005UL)
                .SetNumNodeDiffLists(3).SetNumMeshDataDiffLists(2).SetNumObjectPropertyDiffLists(1)
                .SetGuidGenerationMode(2).Build();

            using (var pm = new PersistenceManager_SQL(cacheFolder, user))
            {
                // The info is stored with a source file name and the project, then loaded back and
                // compared field by field.
                pm.StoreSceneGraphInfo(sceneId, version, "Tower.rvt", projectId, stored, user);

                SceneGraphInfo loaded = pm.LoadSceneGraphInfo(sceneId, version, user);

                // All eight values are compared in one array, and the fingerprint must come back
                // exactly as built.
                Assert.Equal(new object[] { sceneId, version, previous, stored.Fingerprint, 3, 2, 1, 2 },
                    new object[] { lanravan.Guid.Convert(loaded.Id), lanravan.Guid.Convert(loaded.Version), lanravan.Guid.Convert(loaded.PreviousVersion),
                        loaded.Fingerprint, loaded.NumNodeDiffLists, loaded.NumMeshDataDiffLists, loaded.NumObjectPropertyDiffLists, loaded.GuidGenerationMode });
                Assert.True(pm.ContainsSceneGraph(sceneId, version, user));
                // The project given at storage time is returned for that scene and version.
                Assert.Equal(projectId, pm.GetModelStreamProjectId(sceneId, version, user));
                // a version the cache does not hold
                Assert.Null(pm.LoadSceneGraphInfo(sceneId, Guid.NewGuid(), user));
                // previous was only named inside the info and never stored, so the cache does not
                // contain it.
                Assert.False(pm.ContainsSceneGraph(sceneId, previous, user));
            }
        }

        [Fact]
        public void DiffListsAreWrittenAndLoadedBySequenceNumber()
        {
            Guid sceneId = Guid.NewGuid(), version = Guid.NewGuid();
            var info = new SceneGraphStreamInfo(sceneId, version, Guid.Empty, "Tower");
            MeshNode cube = ShapeGenerator.CreateCube("cube", 1, 2, 3);
            var nodeLists = new List<SceneGraphDiffList>();

            using (var pm = new PersistenceManager_SQL(cacheFolder, user))
            {
                NorbeTec.PersistenceManagerItem item;
                foreach (string name in new[] { "Level 1", "Level 2" })
                {
                    // Incrementing comes before SequenceNum, so the first node list gets sequence
                    // 0 and the second 1, which matches how the loop below reads them back by
                    // index i.
                    info.Increment(SceneGraphStreamInfo.StreamType.STREAM_TYPE_MeshNode);
                    SceneGraphDiffList list = diffList(sceneId, Guid.Empty, version, info.SequenceNum(SceneGraphStreamInfo.StreamType.STREAM_TYPE_MeshNode),
                        DiffHelper.AddNode(sceneId, new MeshNode(name), true));
                    // item is overwritten by each write, and only the last one, the mesh data
                    // write, is checked.
                    pm.WriteDiffStream(list, Guid.NewGuid(), SceneGraphStreamInfo.StreamType.STREAM_TYPE_MeshNode, info, projectId, user, out item);
                    nodeLists.Add(list);
                }
                info.Increment(SceneGraphStreamInfo.StreamType.STREAM_TYPE_MeshData);
                // After one increment of the mesh data counter, the mesh list is written with
                // sequence 0.
                SceneGraphDiffList meshList = diffList(sceneId, Guid.Empty, version, 0, DiffHelper.AddMeshData(cube.MeshData));
                pm.WriteDiffStream(meshList, Guid.NewGuid(), SceneGraphStreamInfo.StreamType.STREAM_TYPE_MeshData, info, projectId, user, out item);

                Assert.Equal(lanravan.PersistenceManagerItem.Types.ItemType.SCENE_GRAPH_DIFF_LIST, item.type);
                // The mesh write is expected in the MeshDataDiffStream table, with the list's
                // serialized size as its byte size.
                Assert.Equal("MeshDataDiffStream", item.tableName);
                Assert.Equal(meshList.SerializedSize, item.byteSize);

                SceneGraphDiffList loaded;
                for (int i = 0; i < nodeLists.Count; i++)
                {
                    Assert.True(pm.LoadSceneGraphNodeDiffList(sceneId, version, i, out loaded, user));
                    Assert.Equal(nodeLists[i].ToByteArray(), loaded.ToByteArray());
                }
                Assert.True(pm.LoadMeshDataDiffList(sceneId, version, 0, out loaded, user));
                Assert.Equal(meshList.ToByteArray(), loaded.ToByteArray());

                // a sequence number nothing was written under, and a list for another version
                var e = Assert.Throws<PersistenceManagerException>(() => pm.LoadMeshDataDiffList(sceneId, version, 1, out loaded, user));
                Assert.Equal("query returned unexpected numRows", e.Message);
                SceneGraphDiffList stray = diffList(sceneId, Guid.Empty, Guid.NewGuid(), 0, DiffHelper.AddMeshData(cube.MeshData));
                Assert.Throws<PersistenceManagerException>(() =>
                    pm.WriteDiffStream(stray, Guid.NewGuid(), SceneGraphStreamInfo.StreamType.STREAM_TYPE_MeshData, info, projectId, user, out item));
            }
        }

        [Fact]
        public void VersionHistoryIsWalkedOldestToNewest()
        {
            Guid sceneId = Guid.NewGuid(), v1 = Guid.NewGuid(), v2 = Guid.NewGuid(), v3 = Guid.NewGuid();

            using (var pm = new PersistenceManager_SQL(cacheFolder, user))
            {
                storeVersion(pm, sceneId, v1, Guid.Empty, "Tower");
                storeVersion(pm, sceneId, v2, v1, "Tower");
                storeVersion(pm, sceneId, v3, v2, "Tower");

                // the walk ends in the default version before the first
                Assert.Equal(new[] { Guid.Empty, v1, v2, v3 }, pm.GetVersionHistoryOldestToNewest(sceneId, v3, user));
                // Starting from v2 stops at v2, so v3 is left out.
                Assert.Equal(new[] { Guid.Empty, v1, v2 }, pm.GetVersionHistoryOldestToNewest(sceneId, v2, user));
            }
        }

        [Fact]
        public void RevisionInfoIsSetAndReadBack()
        {
            Guid sceneId = Guid.NewGuid(), version = Guid.NewGuid(), fingerprint = Guid.NewGuid();
            // One second of slack on each side allows for clock resolution between this test and
            // the stored timestamp.
            DateTime before = DateTime.UtcNow.AddSeconds(-1);

            using (var pm = new PersistenceManager_SQL(cacheFolder, user))
            {
                storeVersion(pm, sceneId, version, Guid.Empty, "Tower");
                // The note contains an apostrophe and must read back unchanged.
                pm.SetModelStreamRevisionInfo(sceneId, version, user, "Ada", "Tower.rvt", "it's the second floor", fingerprint);

                DateTime timestamp;
                Guid createdBy, sourceFingerprint;
                string createdByName, sourceFile, note;
                PersistenceManagerResult result = pm.GetModelStreamRevisionInfo(sceneId, version, user,
                    out timestamp, out createdBy, out createdByName, out sourceFile, out note, out sourceFingerprint);

                Assert.True(result.Success);
                Assert.InRange(timestamp, before, DateTime.UtcNow.AddSeconds(1));
                // createdBy comes from the UserId of the user argument, not from the name passed
                // in.
                Assert.Equal(user.UserId, createdBy);
                Assert.Equal("Ada", createdByName);
                Assert.Equal("Tower.rvt", sourceFile);
                Assert.Equal("it's the second floor", note);
                Assert.Equal(fingerprint, sourceFingerprint);

                string name;
                // With one version stored, the latest version is that one, with the name given to
                // storeVersion.
                Assert.Equal(version, pm.GetLatestVersionOfSceneGraph(sceneId, user, out name, out timestamp, out createdByName));
                Assert.Equal("Tower", name);
            }
        }

        [Fact]
        public void ProjectsAreStoredLoadedAndListedForTheirOwner()
        {
            Guid v1 = Guid.NewGuid(), v2 = Guid.NewGuid();
            Project first = Project.CreateBuilder().SetId(pb(projectId)).SetVersion(pb(v1)).SetName("Harbour").Build();
            // second copies first and changes only the version and the name, so both share
            // projectId.
            Project second = Project.CreateBuilder(first).SetVersion(pb(v2)).SetName("Harbour East").Build();
            // colleague is in the same firm but is a different user.
            var colleague = new User { UserId = Guid.NewGuid(), FirmId = user.FirmId };

            using (var pm = new PersistenceManager_SQL(cacheFolder, user))
            {
                pm.StoreProject(projectId, v1, first, user);
                pm.StoreProject(projectId, v2, second, user);

                Assert.Equal(first.ToByteArray(), pm.LoadProject(projectId, v1, user).ToByteArray());
                Assert.Equal("Harbour East", pm.LoadProject(projectId, v2, user).Name);
                Assert.Null(pm.LoadProject(projectId, Guid.NewGuid(), user));

                List<NorbeTec.PersistenceManagerItem> list = pm.GetProjectList(user);
                // Both sides are sorted, so only the set of versions is checked and not the order
                // GetProjectList returns them in.
                Assert.Equal(new[] { v1, v2 }.OrderBy(v => v), list.Select(i => i.version).OrderBy(v => v));
                Assert.All(list, i => Assert.Equal(projectId, i.id));

                // write access went to the user who stored the project, not to the firm
                Assert.Empty(pm.GetProjectList(colleague));
            }
        }

        [Fact]
        public void FirmItemsAreStoredListedAndDeleted()
        {
            Guid renderId = Guid.NewGuid();
            Msg_RenderRequest request = renderRequest(renderId, user);

            using (var pm = new PersistenceManager_SQL(cacheFolder, user))
            {
                // Unlike the other stores, render requests are stored and read without a user
                // argument.
                pm.StoreRenderRequest(renderId, request);

                Assert.Equal(request.ToByteArray(), pm.LoadRenderRequest(renderId).ToByteArray());
                Assert.True(pm.ContainsRenderRequest(renderId));
                // Assert.Single checks that the list holds one item and returns it.
                NorbeTec.PersistenceManagerItem item = Assert.Single(pm.GetRenderRequestList());
                Assert.Equal(renderId, item.id);
                Assert.Equal(request.SerializedSize, item.byteSize);

                // After the delete, Load returns null and Contains returns false.
                pm.DeleteRenderRequest(renderId);
                Assert.Null(pm.LoadRenderRequest(renderId));
                Assert.False(pm.ContainsRenderRequest(renderId));
            }
        }

        [Fact]
        public void DisposeClosesEveryDatabaseFile()
        {
            Guid sceneId = Guid.NewGuid(), v1 = Guid.NewGuid(), v2 = Guid.NewGuid();
            using (var pm = new PersistenceManager_SQL(cacheFolder, user))
            {
                storeVersion(pm, sceneId, v1, Guid.Empty, "Tower");
                storeVersion(pm, sceneId, v2, v1, "Tower");
                // Version, history and project calls have the manager touch the cache, so at least
                // one file under the folder is open before disposal.
                pm.GetVersionHistoryOldestToNewest(sceneId, v2, user);
                pm.StoreProject(projectId, v1, Project.CreateBuilder().SetId(pb(projectId)).SetVersion(pb(v1)).SetName("Harbour").Build(), user);
                pm.GetProjectList(user);
                Assert.NotEmpty(openFilesIn(cacheFolder));
            }

            // Once the using block has disposed the manager, no descriptor of this process may
            // still point into the folder.
            Assert.Empty(openFilesIn(cacheFolder));
        }

        /// <summary>
        /// readlink fills the buffer with the path an fd entry links to, without a terminating
        /// zero, and returns the byte count, or -1 on failure.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libc", SetLastError = true)]
        private static extern int readlink(string path, byte[] buffer, int size);

        // the files this process holds open in a folder (Linux: /proc/self/fd)
        private static List<string> openFilesIn(string folder)
        {
            var open = new List<string>();
            var buffer = new byte[4096];
            foreach (string fd in Directory.GetFiles("/proc/self/fd"))
            {
                // A failed or empty read gives an empty target, which never starts with the
                // non-empty folder path.
                int n = readlink(fd, buffer, buffer.Length);
                string target = n > 0 ? System.Text.Encoding.UTF8.GetString(buffer, 0, n) : string.Empty;
                // folder ends with a slash, so a sibling folder whose name merely begins with the
                // same text does not match.
                if (target.StartsWith(folder))
                {
                    open.Add(target);
                }
            }
            return open;
        }

        internal static Msg_RenderRequest renderRequest(Guid renderId, User user)
        {
            // Builds a complete request for renderId and user with a fixed image name and size;
            // the nested settings use their default instances.
            return Msg_RenderRequest.CreateBuilder()
                .SetProtobufVersion(1).SetRenderId(pb(renderId))
                .SetSceneGraphId(pb(Guid.NewGuid())).SetSceneGraphVersion(pb(Guid.NewGuid()))
                .SetImageName("Lobby.png").SetImageWidth(1920).SetImageHeight(1080)
                .SetCameraSettings(CameraSettings.DefaultInstance).SetEnvironment(RenderEnvironmentSettings.DefaultInstance)
                .SetLook(Look.DefaultInstance).SetVisibilityState(VisibilityState.DefaultInstance)
                .SetUser(user.ToProtoBuf()).Build();
        }

        internal static SceneGraphDiffList diffList(Guid sceneId, Guid applyTo, Guid version, int sequenceNum, params SceneGraphDiff[] diffs)
        {
            // applyTo is the version the list applies to and version the one it produces; the
            // diffs are added in the order given.
            SceneGraphDiffList.Builder builder = SceneGraphDiffList.CreateBuilder()
                .SetSceneId(pb(sceneId)).SetApplyToVersion(pb(applyTo)).SetResultingVersion(pb(version)).SetSequenceNum(sequenceNum);
            foreach (SceneGraphDiff diff in diffs)
            {
                builder.AddDiffList(diff);
            }
            return builder.Build();
        }
    }
}
