using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using lanravan;
using NorbeTec;
using PelteFen;
using PelteFen.ObjectProperty;
using Xunit;
using Guid = System.Guid;
using MeshData = PelteFen.MeshData;
using Record = PelteFen.ObjectProperty.Record;
using User = PelteFen.User;
using StreamType = NorbeTec.SceneGraphStreamInfo.StreamType;

namespace NorbeTec.Tests
{
    /// <summary>
    /// Two exports of one model written as diff lists the way the Revit plug-in writes them, then
    /// read back at the second version through the loaders the next export uses.
    /// </summary>
    public class TwoExportsTests : IDisposable
    {
        private readonly string cacheFolder = Path.Combine(Path.GetTempPath(), "norbetec-" + Guid.NewGuid().ToString("N")) + "/";
        private readonly User user = new User { UserId = Guid.NewGuid(), FirmId = Guid.NewGuid(), UserName = "Ada" };
        private readonly Guid projectId = Guid.NewGuid();

        private readonly Guid sceneId = Guid.NewGuid(), v1 = Guid.NewGuid(), v2 = Guid.NewGuid();
        private readonly Guid levelId = Guid.NewGuid(), wallId = Guid.NewGuid(), doorId = Guid.NewGuid(), windowId = Guid.NewGuid();
        private readonly Guid heightId = Guid.NewGuid(), markId = Guid.NewGuid(), sillId = Guid.NewGuid();
        private readonly MeshData wallMesh, doorMesh, windowMesh;

        public TwoExportsTests()
        {
            RevitParameter.RegisterWithRecordFactory();
            wallMesh = ShapeGenerator.CreateCubeMeshData(4, 3, 0.2, null);
            doorMesh = ShapeGenerator.CreateCubeMeshData(1, 2, 0.1, null);
            windowMesh = ShapeGenerator.CreateCubeMeshData(1, 1, 0.1, null);
        }

        public void Dispose()
        {
            if (Directory.Exists(cacheFolder))
            {
                Directory.Delete(cacheFolder, true);
            }
        }

        private static T withGuid<T>(T node, Guid id) where T : ISceneGraphNode
        {
            node.AllowGuidChange = true;
            node.Guid = id;
            return node;
        }

        private MeshNode meshNode(string name, Guid id, MeshData mesh, RevitParameter property)
        {
            MeshNode node = withGuid(new MeshNode(name), id);
            node.MeshDataGuid = mesh.Guid;
            node.ObjectProperties = new List<Record> { property };
            return node;
        }

        private RevitParameter parameter(Guid objectId, Guid propertyId, int revitId, string group, string name, string value)
        {
            var p = new RevitParameter(objectId, propertyId, revitId, group, name);
            p.SetRevitParameterValue_String(value);
            p.SetCreationInfo(user.UserName, user.UserId, System.DateTime.UtcNow);
            return p;
        }

        private SceneGraphRootNode root(Guid version)
        {
            SceneGraphRootNode scene = withGuid(new SceneGraphRootNode("Tower.rvt"), sceneId);
            scene.SetPMRootData(false, sceneId, version);
            return scene;
        }

        // first version: a level with a wall and a door, tagged by level and material
        private SceneGraphRootNode firstVersion()
        {
            SceneGraphRootNode scene = root(v1);
            ISceneGraphNode level = withGuid(new MeshNode("Level 1"), levelId);
            scene.AddChild(level);
            level.AddChild(meshNode("Wall", wallId, wallMesh, parameter(wallId, heightId, 101, "Dimensions", "Height", "3.0 m")));
            level.AddChild(meshNode("Door", doorId, doorMesh, parameter(doorId, markId, 102, "Identity Data", "Mark", "D1")));
            scene.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_LEVEL, "Level 1"), wallId);
            scene.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_LEVEL, "Level 1"), doorId);
            scene.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_MATERIALNAME_CAD, "concrete"), wallId);
            return scene;
        }

        // second version: the wall renamed, moved and taller, the door gone, a window added
        private SceneGraphRootNode secondVersion()
        {
            SceneGraphRootNode scene = root(v2);
            ISceneGraphNode level = withGuid(new MeshNode("Level 1"), levelId);
            scene.AddChild(level);
            MeshNode wall = meshNode("Wall (moved)", wallId, wallMesh, parameter(wallId, heightId, 101, "Dimensions", "Height", "3.5 m"));
            wall.Move(0, 2, 0);
            level.AddChild(wall);
            level.AddChild(meshNode("Window", windowId, windowMesh, parameter(windowId, sillId, 103, "Dimensions", "Sill Height", "0.9 m")));
            scene.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_LEVEL, "Level 1"), wallId);
            scene.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_LEVEL, "Level 1"), windowId);
            scene.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_MATERIALNAME_CAD, "brick"), wallId);
            return scene;
        }

        private static IEnumerable<SceneGraphDiff> addedProperties(ISceneGraphNode node)
        {
            return node.ObjectProperties == null ? Enumerable.Empty<SceneGraphDiff>()
                : node.ObjectProperties.Select(p => DiffHelper.AddObjectProperty(node.Guid, (ObjectProperty)p));
        }

        // writes one export's diffs as the plug-in's DiffListManager does: one list per stream
        private void export(Guid applyTo, Guid version, IEnumerable<SceneGraphDiff> diffs)
        {
            var info = new SceneGraphStreamInfo(sceneId, version, applyTo, "Tower.rvt");
            var streams = diffs.GroupBy(d =>
                d.DiffType == SceneGraphDiff.Types.DiffType.ADD_MESH_DATA ? StreamType.STREAM_TYPE_MeshData
                : d.DiffType.ToString().EndsWith("OBJECT_PROPERTY") ? StreamType.STREAM_TYPE_ObjectProperty
                : StreamType.STREAM_TYPE_MeshNode);

            using (var pm = new PersistenceManager_SQL(cacheFolder, user))
            {
                foreach (var stream in streams)
                {
                    info.Increment(stream.Key);
                    SceneGraphDiffList list = SqlCacheTests.diffList(sceneId, applyTo, version, info.SequenceNum(stream.Key), stream.ToArray());
                    NorbeTec.PersistenceManagerItem item;
                    pm.WriteDiffStream(list, Guid.NewGuid(), stream.Key, info, projectId, user, out item);
                }
                pm.StoreSceneGraphTables(info, sceneId, version, projectId, Guid.Empty, user);
            }
        }

        private void exportBothVersions()
        {
            SceneGraphRootNode first = firstVersion(), second = secondVersion();
            ISceneGraphNode level = first.Children[0];

            var diffs1 = new List<SceneGraphDiff> { DiffHelper.NewScene(sceneId, root(v1)), DiffHelper.AddNode(sceneId, level, true) };
            diffs1.Add(DiffHelper.AddMeshData(wallMesh));
            diffs1.Add(DiffHelper.AddMeshData(doorMesh));
            diffs1.AddRange(level.Children.SelectMany(addedProperties));
            diffs1.AddRange(SceneGraphDiffCompute.GetTagDiffs(new SceneGraphRootNode(), first));
            export(Guid.Empty, v1, diffs1);

            var diffs2 = SceneGraphDiffCompute.GetNodeDiffsRecursive(first, second);
            diffs2.Add(DiffHelper.AddMeshData(windowMesh));
            diffs2.AddRange(addedProperties(second.GetNode(windowId)));
            diffs2.AddRange(SceneGraphDiffCompute.GetTagDiffs(first, second));
            export(v1, v2, diffs2);
        }

        private static string parameterValue(ISceneGraphNode node)
        {
            return (string)((RevitParameter)node.ObjectProperties.Single()).GetRevitParameterValue();
        }

        [Fact]
        public void SecondExportLoadsAsTheSecondVersion()
        {
            exportBothVersions();
            SceneGraphRootNode expected = secondVersion();

            using (var pm = new PersistenceManager_SQL(cacheFolder, user))
            {
                SceneGraphNode root_pb;
                Assert.True(pm.LoadSceneGraphNode(sceneId, v2, sceneId, out root_pb, true, user).Success);
                var scene = (SceneGraphRootNode)AbstractSceneGraphNode.Create(root_pb);

                Assert.Equal(v2, scene.PMversionID);
                ISceneGraphNode level = Assert.Single(scene.Children);
                Assert.Equal(new[] { "Wall (moved)", "Window" }, level.Children.Select(n => n.Name));
                Assert.Equal(expected.GetNode(wallId).Transform, scene.GetNode(wallId).Transform);
                Assert.Equal(windowMesh.Guid, ((MeshNode)scene.GetNode(windowId)).MeshDataGuid);
                Assert.Equal(new[] { levelId }, pm.GetSceneGraphChildIds(sceneId, v2, sceneId));
                Assert.Equal(new[] { wallId, windowId }, pm.GetSceneGraphChildIds(sceneId, v2, levelId));

                Assert.True(pm.LoadSceneGraphTags(sceneId, v2, false, scene).Success);
                Assert.Empty(SceneGraphDiffCompute.GetTagDiffs(expected, scene));
                Assert.Equal("brick", scene.GetTagValue(SceneGraphRootNode.TAG_MATERIALNAME_CAD, wallId));

                Assert.True(pm.LoadObjectPropertiesIntoNode(sceneId, v2, scene, user).Success);
                Assert.Equal("3.5 m", parameterValue(scene.GetNode(wallId)));
                Assert.Equal("0.9 m", parameterValue(scene.GetNode(windowId)));
                Assert.Empty(SceneGraphDiffCompute.GetNodeDiffsRecursive(expected, scene));

                lanravan.MeshData mesh_pb;
                Assert.True(pm.LoadMeshData(sceneId, v2, windowMesh.Guid, out mesh_pb, user).Success);
                Assert.Equal(windowMesh.ToProtoBuf().ToByteArray(), mesh_pb.ToByteArray());
            }
        }

        [Fact]
        public void FirstVersionStaysAsItWasExported()
        {
            exportBothVersions();

            using (var pm = new PersistenceManager_SQL(cacheFolder, user))
            {
                // the plug-in's path: one property map for the version, then a node at a time
                Dictionary<Guid, List<Guid>> map;
                Assert.True(pm.GetObjectPropertyIdMap(sceneId, v1, out map, user).Success);
                SceneGraphNode level_pb;
                Assert.True(pm.LoadSceneGraphNode(sceneId, v1, levelId, out level_pb, true, user).Success);
                ISceneGraphNode level = AbstractSceneGraphNode.Create(level_pb);
                Assert.True(pm.LoadObjectPropertiesIntoNode(sceneId, v1, level, user, map).Success);

                Assert.Equal(new[] { "Wall", "Door" }, level.Children.Select(n => n.Name));
                Assert.Equal("3.0 m", parameterValue(level.Children[0]));
                Assert.Equal("D1", parameterValue(level.Children[1]));
                Assert.Equal(heightId, pm.GetOrCreateObjectPropertyId(sceneId, v1, wallId, 101, user));

                SceneGraphRootNode scene = root(v1);
                Assert.True(pm.LoadSceneGraphTags(sceneId, v1, false, scene).Success);
                Assert.Equal("concrete", scene.GetTagValue(SceneGraphRootNode.TAG_MATERIALNAME_CAD, wallId));

                // a node of the second version only, and a manager without the native helper
                SceneGraphNode missing;
                Assert.False(pm.LoadSceneGraphNode(sceneId, v1, windowId, out missing, false, user).Success);
                using (var plain = new PersistenceManager_SQL(cacheFolder))
                {
                    PersistenceManagerResult result = plain.LoadSceneGraphNode(sceneId, v1, levelId, out missing, false, user);
                    Assert.False(result.Success);
                    Assert.Equal("pmInterop is null", result.Message);
                }
            }
        }
    }
}
