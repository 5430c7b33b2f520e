/*
 * Runs ExportCommand through PluginRun on sample model files, then reopens the SQL cache the
 * command wrote and checks what it holds. Each test owns a PluginRun in a using block, so its
 * temporary cache folder is deleted afterwards. The re-export test runs two models in turn against
 * the same cache and compares both stored versions through the version history and the second
 * version's diff lists. The private helpers turn stored nodes into element-id lists and parameter
 * dictionaries so the assertions can compare plain strings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Autodesk.Revit.UI;
using lanravan;
using NorbeTec;
using PelteFen.ObjectProperty;
using Xunit;
using Guid = System.Guid;
using PersistenceManagerItem = NorbeTec.PersistenceManagerItem;

namespace ZenleNia.Tests
{
    /// <summary>
    /// ExportCommand on the two-level sample house (walls, floors, a roof mesh, a desk family
    /// instance), its re-export after changes, and its refusal of a model never saved.
    /// </summary>
    public class ExportCommandTests
    {
        /// <summary>
        /// A single export must leave exactly one stream, with levels as root children and each
        /// level's elements in a fixed order.
        /// </summary>
        [Fact]
        public void ExportCommand_WritesTheModelStreamIntoTheCache()
        {
            using (PluginRun run = new PluginRun())
            {
                string message;
                Assert.Equal(Result.Succeeded, run.Execute("SampleHouse.json", "ExportCommand", out message));

                using (PersistenceManager_SQL pm = run.OpenCache())
                {
                    // Assert.Single fails on zero or several streams and otherwise returns the one
                    // item.
                    PersistenceManagerItem stream = Assert.Single(pm.GetAllDataStreamsInProject(PluginRun.ProjectId, run.User));
                    SceneGraphInfo info = pm.LoadSceneGraphInfo(stream.id, stream.version, run.User);
                    // A first export stores exactly one diff list of each kind.
                    Assert.Equal(1, info.NumNodeDiffLists);
                    Assert.Equal(1, info.NumMeshDataDiffLists);
                    Assert.Equal(1, info.NumObjectPropertyDiffLists);

                    // The root node is loaded by passing the stream's own id as the node id.
                    SceneGraphNode root = loadNode(pm, run, stream.id, stream.version, stream.id);
                    Assert.Equal(new[] { "Level 1", "Level 2" }, root.ChildrenList.Select(n => n.Name));
                    // Compared without sorting, so the stored child order itself is checked here.
                    Assert.Equal(new[] { "#1001", "#1002", "#1003", "#1004", "#1005" }, elementIds(root.ChildrenList[0]));
                    Assert.Equal(new[] { "#1006", "#1007", "#1008", "#1009", "#1010" }, elementIds(root.ChildrenList[1]));

                    // wall W1: a 30 x 0.656 x 10 ft box, in meters
                    SceneGraphNode wall = root.ChildrenList[0].ChildrenList[0];
                    lanravan.MeshData mesh;
                    Assert.True(pm.LoadMeshData(stream.id, stream.version, lanravan.Guid.Convert(wall.MeshDataGuid), out mesh, run.User).Success);
                    // 24 is the box's 8 corners times 3 coordinates each.
                    Assert.Equal(8 * 3, mesh.VertexListCount);
                    // 108 is the 12 triangles of a box's 6 faces, 9 entries each.
                    Assert.Equal(12 * 9, mesh.TriangleListCount);
                    // The largest coordinate is the 30 ft length in meters: 30 * 0.3048 = 9.144,
                    // compared to 6 decimal places.
                    Assert.Equal(30 * 0.3048, mesh.VertexListList.Max(), 6);

                    // the desk's ticked parameters
                    Dictionary<string, object> desk = parameters(pm, run, stream.id, stream.version, root.ChildrenList[1].ChildrenList[3]);
                    // The desk is the fourth child of Level 2, element #1009, and Comments and
                    // Mark are the parameters named in VEO_EXPORT_PARAMETERS.
                    Assert.Equal("Window seat", desk["Comments"]);
                    Assert.Equal("D-101", desk["Mark"]);
                }
            }
        }

        /// <summary>
        /// Exports the changed model into the same cache as a second version, which stores only the
        /// differences from the first.
        /// </summary>
        [Fact]
        public void ExportCommand_ReExportHoldsOnlyTheChanges()
        {
            using (PluginRun run = new PluginRun())
            {
                string message;
                Assert.Equal(Result.Succeeded, run.Execute("SampleHouse.json", "ExportCommand", out message));
                Thread.Sleep(1100); // the catalog's timestamps have one-second precision
                // Same run, so same CachePath: the second export lands in the stream the first one
                // made.
                Assert.Equal(Result.Succeeded, run.Execute("SampleHouseChanged.json", "ExportCommand", out message));

                using (PersistenceManager_SQL pm = run.OpenCache())
                {
                    PersistenceManagerItem stream = Assert.Single(pm.GetAllDataStreamsInProject(PluginRun.ProjectId, run.User));
                    List<Guid> history = pm.GetVersionHistoryOldestToNewest(stream.id, stream.version, run.User);
                    Assert.Equal(3, history.Count); // from the default version on
                    Assert.Equal(Guid.Empty, history[0]);
                    // history[0] is the empty default version, so the two exports are entries 1
                    // and 2, the newest being the stream's current version.
                    Guid first = history[1], second = history[2];
                    Assert.Equal(stream.version, second);
                    // The second version links back to the first; PreviousVersion is converted
                    // from the message Guid to System.Guid before comparing.
                    Assert.Equal(first, lanravan.Guid.Convert(pm.LoadSceneGraphInfo(stream.id, second, run.User).PreviousVersion));

                    SceneGraphNode before = loadNode(pm, run, stream.id, first, stream.id);
                    SceneGraphNode after = loadNode(pm, run, stream.id, second, stream.id);
                    Assert.Equal(new[] { "#1006", "#1007", "#1008", "#1009", "#1010" }, elementIds(before.ChildrenList[1]));
                    // The after lists are sorted before comparing, so only membership counts:
                    // #1011 joins Level 1 and #1008 leaves Level 2.
                    Assert.Equal(new[] { "#1001", "#1002", "#1003", "#1004", "#1005", "#1011" }, elementIds(after.ChildrenList[0]).OrderBy(n => n));
                    Assert.Equal(new[] { "#1006", "#1007", "#1009", "#1010" }, elementIds(after.ChildrenList[1]).OrderBy(n => n));

                    // the new revision's element diffs: W7 added (the first change met), the desk moved, W6 removed
                    SceneGraphDiffList nodeDiffs;
                    // Reads diff list 0 of the second version, the only one it has.
                    Assert.True(pm.LoadSceneGraphNodeDiffList(stream.id, second, 0, out nodeDiffs, run.User));
                    // A REMOVE_NODE diff is named from the first version's node with the same
                    // Guid, looked up here; ToDictionary throws if two element nodes share a Guid.
                    Dictionary<lanravan.Guid, SceneGraphNode> beforeNodes = before.ChildrenList.SelectMany(l => l.ChildrenList).ToDictionary(n => n.Guid);
                    // Tag diffs and diffs on the root itself are dropped, leaving only element
                    // changes in their stored order.
                    IEnumerable<string> changes = nodeDiffs.DiffListList
                        .Where(d => d.DiffType != SceneGraphDiff.Types.DiffType.ADD_TAGS && d.DiffType != SceneGraphDiff.Types.DiffType.REMOVE_TAGS
                                    && lanravan.Guid.Convert(d.AffectedGuid) != stream.id)
                        .Select(d => d.DiffType + " " + elementId(d.DiffType == SceneGraphDiff.Types.DiffType.REMOVE_NODE ? beforeNodes[d.Guid] : d.Node));
                    Assert.Equal(new[] { "ADD_NODE #1011", "UPDATE_NODE #1009", "REMOVE_NODE #1008" }, changes);
                    SceneGraphNode desk1 = before.ChildrenList[1].ChildrenList[3];
                    // Found by name suffix, because child order in the new version is not relied
                    // on.
                    SceneGraphNode desk2 = after.ChildrenList[1].ChildrenList.Single(n => n.Name.EndsWith("#1009"));
                    Assert.NotEqual(desk1.Transform, desk2.Transform);

                    // only W7's mesh is new: the moved desk keeps its family symbol's meshes
                    SceneGraphDiffList meshDiffs;
                    Assert.True(pm.LoadMeshDataDiffList(stream.id, second, 0, out meshDiffs, run.User));
                    // The single mesh diff's name is W7's node name followed by its solid.
                    Assert.Equal(new[] { "Walls|Generic - 200mm#1011|Solid-0" }, meshDiffs.DiffListList.Select(d => d.MeshData.Name));

                    // Each version's properties are loaded separately, so the old and new comment
                    // values can both be read.
                    Assert.Equal("Window seat", parameters(pm, run, stream.id, first, desk1)["Comments"]);
                    Assert.Equal("Reading corner", parameters(pm, run, stream.id, second, desk2)["Comments"]);
                }
            }
        }

        /// <summary>
        /// An unsaved model makes the command fail with a message, before the cache folder is ever
        /// created.
        /// </summary>
        [Fact]
        public void ExportCommand_RefusesAModelNeverSaved()
        {
            using (PluginRun run = new PluginRun())
            {
                string message;
                Assert.Equal(Result.Failed, run.Execute("Unsaved.json", "ExportCommand", out message));
                Assert.Equal("Please save the Revit file first.", message);
                Assert.False(System.IO.Directory.Exists(run.CachePath + "PersistenceManagerSQL"));
            }
        }

        /// <summary>
        /// Fails the calling test if the load does not succeed, so callers always get a node back.
        /// </summary>
        private static SceneGraphNode loadNode(PersistenceManager_SQL pm, PluginRun run, Guid sceneId, Guid version, Guid nodeId)
        {
            SceneGraphNode node;
            Assert.True(pm.LoadSceneGraphNode(sceneId, version, nodeId, out node, true, run.User).Success);
            return node;
        }

        // "#<Revit element id>" from a node name "Category|Name#id"
        private static string elementId(SceneGraphNode node)
        {
            // Keeps the '#' itself, e.g. "Walls|Generic - 200mm#1011" gives "#1011"; without a '#'
            // LastIndexOf returns -1 and Substring throws ArgumentOutOfRangeException.
            return node.Name.Substring(node.Name.LastIndexOf('#'));
        }

        /// <summary>
        /// Element ids of a level's children, in stored order.
        /// </summary>
        private static IEnumerable<string> elementIds(SceneGraphNode level)
        {
            return level.ChildrenList.Select(elementId);
        }

        /// <summary>
        /// Wraps the stored node, loads that version's properties into it and maps each property
        /// name to its value; Cast throws on a property that is not a RevitParameter, ToDictionary
        /// on a repeated name.
        /// </summary>
        private static Dictionary<string, object> parameters(PersistenceManager_SQL pm, PluginRun run, Guid sceneId, Guid version, SceneGraphNode node_pb)
        {
            PelteFen.ISceneGraphNode node = PelteFen.AbstractSceneGraphNode.Create(node_pb);
            Assert.True(pm.LoadObjectPropertiesIntoNode(sceneId, version, node, run.User).Success);
            return node.ObjectProperties.Cast<RevitParameter>().ToDictionary(
                p => p.GetField(PelteFen.ObjectProperty.ObjectProperty.FMD_PROPERTY_NAME).ValueString, p => p.GetRevitParameterValue());
        }
    }
}
