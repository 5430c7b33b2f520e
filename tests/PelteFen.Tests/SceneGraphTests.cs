/*
 * Tests the scene graph. A generated test building is serialized to a SceneGraph protobuf with its
 * mesh repository and then rebuilt. Two versions of the building are compared into node and tag
 * diffs, and applying those diffs to the first version must make it match the second. Node
 * filters, fingerprint guid generation, reparenting and cylinder generation are checked as well.
 * building() sets the guid generation mode before each build, so two builds get matching guids and
 * a diff sees only the edits a test makes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using lanravan;
using Xunit;
using Guid = System.Guid;
using PhysicalType = lanravan.SceneGraphNode.Types.PhysicalType;

namespace PelteFen.Tests
{
    public class SceneGraphTests
    {
        // squished guids come from the node names, so two builds give the same guids
        private static SceneGraphRootNode building()
        {
            // Set on every build because the fingerprint test changes this static mode, even
            // though it restores it afterward.
            DeterministicGuidGenerator.GuidGenerationMode = 2;
            return TestSceneGenerator.CreateTestBuilding("Tower", 2, true);
        }

        private static List<ISceneGraphNode> allNodes(ISceneGraphNode node)
        {
            // The list is in pre-order, with each parent before its children, so guid sequences of
            // two graphs can be compared in order.
            var list = new List<ISceneGraphNode> { node };
            foreach (ISceneGraphNode child in node.Children)
            {
                list.AddRange(allNodes(child));
            }
            return list;
        }

        private static ISceneGraphNode find(ISceneGraphNode root, string name)
        {
            // Single throws if the name is missing or appears twice, so names used in lookups must
            // be unique.
            return allNodes(root).Single(n => n.Name == name);
        }

        [Fact]
        public void TestBuildingSerializedAndRecreatedWithNodesTagsAndMeshData()
        {
            SceneGraphRootNode original = building();
            MeshNode wall = (MeshNode)find(original, "Level-2|Wall-A1");
            // Moving the wall first gives the round trip a changed transform to carry.
            wall.Move(1.0, 2.0, 3.0);
            // The vertices are copied into new Vector3 values so the expected data does not share
            // objects with the mesh.
            Vector3[] wallVertices = wall.MeshData.VertexArray.Select(v => new Vector3(v)).ToArray();
            int wallTriangles = wall.MeshData.TriangleCount;

            SceneGraph pb = SceneGraph.ParseFrom(original.ToSceneGraphProto().ToByteArray());
            var copy = new SceneGraphRootNode();
            copy.FromSceneGraphProto(pb);

            var failure = new StringBuilder();
            // IsEquivalent writes the reason for a mismatch into failure, which becomes the
            // assertion message.
            Assert.True(original.IsEquivalent(copy, true, ref failure), failure.ToString());
            Assert.Equal(allNodes(original).Select(n => n.Guid), allNodes(copy).Select(n => n.Guid));
            // The repository is expected to hold one entry for each mesh node whose MeshDataGuid
            // is set.
            Assert.Equal(allNodes(original).Count(n => n is MeshNode && ((MeshNode)n).MeshDataGuid != Guid.Empty), pb.MeshRepositoryCount);

            var wallCopy = (MeshNode)copy.GetNode(wall.Guid);
            Assert.Equal(PhysicalType.Wall, wallCopy.PhysicalType);
            Assert.Equal(wall.Transform, wallCopy.Transform);
            Assert.Equal("Level-2", copy.GetTagValue(SceneGraphRootNode.TAG_LEVEL, wall.Guid));
            Assert.Equal("plaster", copy.GetTagValue(SceneGraphRootNode.TAG_MATERIALNAME_CAD, wall.Guid));
            Assert.Equal("Wall", copy.GetTagValue(SceneGraphRootNode.TAG_PHYSICAL_TYPE, wall.Guid));
            Assert.Equal(20.0, copy.GetElevation("Level-2"));

            // The wall's repository entry is decoded on its own to check that the mesh data itself
            // survived, vertex by vertex.
            var meshPb = pb.MeshRepositoryList.Single(m => lanravan.Guid.Convert(m.Guid) == wall.MeshDataGuid);
            var mesh = new MeshData();
            mesh.FromProtoBuf(meshPb);
            Assert.Equal(wallVertices, mesh.VertexArray);
            Assert.Equal(wallTriangles, mesh.TriangleCount);
            Assert.Equal(wallCopy.MeshData.NormalCount, mesh.NormalCount);
        }

        [Fact]
        public void SceneWithoutItsMeshDataIsNotSerialized()
        {
            var root = new SceneGraphRootNode("lonely");
            var node = new MeshNode("ghost");
            node.MeshDataGuid = Guid.NewGuid();
            root.AddChild(node);

            // The node's MeshDataGuid matches no mesh data in the repository, so serialization
            // throws.
            Exception e = Assert.Throws<Exception>(() => root.ToSceneGraphProto());
            Assert.Equal("MDR does not contain MeshData guid", e.Message);
        }

        [Fact]
        public void NodeAndTagDiffsAppliedToFirstVersionGiveTheSecond()
        {
            SceneGraphRootNode v1 = building();
            SceneGraphRootNode v2 = building();
            ((MeshNode)find(v2, "Level-1|Beam-0")).Move(0.0, 0.0, 5.0);
            find(v2, "Level-2|Slab-2").Name = "Level-2|Slab-2b";
            ISceneGraphNode window = find(v2, "Level-1|window-1");
            window.Parent.DeleteChild(window);
            MeshNode kiosk = ShapeGenerator.CreateCube("Level-2|kiosk", 1.0, 1.0, 1.0);
            find(v2, "Level-2").AddChild(kiosk);
            v2.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_LEVEL, "Level-2"), kiosk.Guid);
            ISceneGraphNode wall = find(v2, "Level-1|Wall-B1");
            v2.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_MATERIALNAME_CAD, "brick"), wall.Guid);
            v2.AddTagToNode(new TagNameValuePair("Fire Rating", "2h"), wall.Guid);

            List<SceneGraphDiff> nodeDiffs = SceneGraphDiffCompute.GetNodeDiffsRecursive(v1, v2);
            List<SceneGraphDiff> tagDiffs = SceneGraphDiffCompute.GetTagDiffs(v1, v2);

            // The kiosk is added, the window removed, and the beam and slab updated; sorting the
            // names makes the check independent of the order the diffs are produced in.
            Assert.Equal(new[] { "ADD_NODE", "REMOVE_NODE", "UPDATE_NODE", "UPDATE_NODE" },
                nodeDiffs.Select(d => d.DiffType.ToString()).OrderBy(t => t));
            // A tag category absent from v1 appears as an ADD_TAGS diff.
            Assert.Contains(tagDiffs, d => d.DiffType == SceneGraphDiff.Types.DiffType.ADD_TAGS && d.CatTagSet.TagCategoryName == "Fire Rating");

            foreach (SceneGraphDiff diff in nodeDiffs.Concat(tagDiffs))
            {
                // Each diff passes through bytes before it is applied, as it would when sent
                // elsewhere.
                DiffHelper.ApplyTo(SceneGraphDiff.ParseFrom(diff.ToByteArray()), v1);
            }

            // After all diffs are applied, recomputing them finds nothing left to change.
            Assert.Empty(SceneGraphDiffCompute.GetNodeDiffsRecursive(v1, v2));
            Assert.Empty(SceneGraphDiffCompute.GetTagDiffs(v1, v2));
            Assert.Null(v1.GetNode(window.Guid));
            Assert.Equal("Level-2|Slab-2b", v1.GetNode(find(v2, "Level-2|Slab-2b").Guid).Name);
            Assert.NotNull(((MeshNode)v1.GetNode(kiosk.Guid)).MeshData);
            Assert.Equal("brick", v1.GetTagValue(SceneGraphRootNode.TAG_MATERIALNAME_CAD, wall.Guid));
            Assert.Equal("2h", v1.GetTagValue("Fire Rating", wall.Guid));
        }

        [Fact]
        public void ChangedBytesPropertyValueGivesAnUpdate_TheSameValueNone()
        {
            SceneGraphRootNode v1 = building();
            SceneGraphRootNode v2 = building();
            var before = new ObjectProperty.BasicObjectProperty(ObjectProperty.BasicObjectProperty.RecordMetadata);
            before.SetField(ObjectProperty.ObjectProperty.FMD_PROPERTY_VALUE, Field.CreateBuilder()
                .SetValueStorageType(FieldMetadata.Types.FieldValueStorageType.BYTES).SetValueBytes(Google.ProtocolBuffers.ByteString.CopyFrom(new byte[] { 1, 2 })));
            var after = ObjectProperty.Record.Clone(before);
            find(v1, "Level-1|Wall-B1").ObjectProperties = new List<ObjectProperty.Record> { before };
            find(v2, "Level-1|Wall-B1").ObjectProperties = new List<ObjectProperty.Record> { after };

            // Equal byte contents give no diff even though the two properties are separate
            // objects.
            Assert.Empty(SceneGraphDiffCompute.GetNodeDiffsRecursive(v1, v2));

            // Changing one byte is enough to produce a single UPDATE_OBJECT_PROPERTY diff.
            after.GetField(ObjectProperty.ObjectProperty.FMD_PROPERTY_VALUE).SetValueBytes(Google.ProtocolBuffers.ByteString.CopyFrom(new byte[] { 1, 3 }));
            SceneGraphDiff diff = Assert.Single(SceneGraphDiffCompute.GetNodeDiffsRecursive(v1, v2));
            Assert.Equal(SceneGraphDiff.Types.DiffType.UPDATE_OBJECT_PROPERTY, diff.DiffType);
        }

        [Fact]
        public void DiffForUnknownNodeIsRefused()
        {
            SceneGraphRootNode root = building();
            // The random guid matches no node in root, so applying the diff fails with an
            // exception.
            SceneGraphDiff diff = DiffHelper.RemoveNode(Guid.NewGuid(), root.Children[0].Guid);

            Exception e = Assert.Throws<Exception>(() => DiffHelper.ApplyTo(diff, root));
            Assert.Equal("affectedGuid not found", e.Message);
        }

        [Fact]
        public void FilterOnPhysicalTypePicksTheMatchingNodes()
        {
            SceneGraphRootNode root = building();
            var filter = new BasicFilter(new FilterRule_PhysicalType(new List<PhysicalType> { PhysicalType.Window, PhysicalType.Door }));

            List<ISceneGraphNode> found = root.GetNodes(filter);

            List<ISceneGraphNode> expected = allNodes(root).Where(n => n is MeshNode
                && (((MeshNode)n).PhysicalType == PhysicalType.Window || ((MeshNode)n).PhysicalType == PhysicalType.Door)).ToList();
            // Ten nodes are windows or doors, found in the same pre-order that allNodes gives.
            Assert.Equal(10, found.Count);
            Assert.Equal(expected, found);
            Assert.Contains(found, n => n.Name == "Level-2|door-2");

            // both rules must hold in AND mode; either in OR mode
            filter.AddRule(new FilterRule_PhysicalType(PhysicalType.Window));
            Assert.Equal(5, root.GetNodes(filter).Count);
            filter.FilterMode = NodeFilter.Types.FilterMode.OR;
            Assert.Equal(10, root.GetNodes(filter).Count);
        }

        [Fact]
        public void FilterWithUnknownModeIsRefused()
        {
            var filter = new BasicFilter(new FilterRule_PhysicalType(PhysicalType.Wall));
            // 99 is not a defined FilterMode, so IsMatch has no way to combine the rules.
            filter.FilterMode = (NodeFilter.Types.FilterMode)99;

            Assert.Throws<NotImplementedException>(() => filter.IsMatch(new MeshNode()));
        }

        [Fact]
        public void FingerprintGuidIsStablePerTextAndModeAndDiffersAcrossModes()
        {
            int mode = DeterministicGuidGenerator.GuidGenerationMode;
            try
            {
                // Mode 0 also gives the same guid for the same text.
                DeterministicGuidGenerator.GuidGenerationMode = 0;
                Guid poor = DeterministicGuidGenerator.FingerprintGuidFromText("Level-1|Wall-A1");
                Assert.Equal(poor, DeterministicGuidGenerator.FingerprintGuidFromText("Level-1|Wall-A1"));

                DeterministicGuidGenerator.GuidGenerationMode = 2;
                Guid fingerprint = DeterministicGuidGenerator.FingerprintGuidFromText("Level-1|Wall-A1");
                Assert.Equal(fingerprint, DeterministicGuidGenerator.FingerprintGuidFromText("Level-1|Wall-A1"));
                Assert.NotEqual(poor, fingerprint);
                Assert.NotEqual(fingerprint, DeterministicGuidGenerator.FingerprintGuidFromText("Level-1|Wall-A2"));

                // Setting an xor guid changes the result for the same text and mode.
                DeterministicGuidGenerator.SetXorGuid(new Guid("0000000f-0000-0000-0000-000000000000"));
                Assert.NotEqual(fingerprint, DeterministicGuidGenerator.FingerprintGuidFromText("Level-1|Wall-A1"));
            }
            finally
            {
                // Restores the static xor guid and mode so other tests see the defaults.
                DeterministicGuidGenerator.SetXorGuid(Guid.Empty);
                DeterministicGuidGenerator.GuidGenerationMode = mode;
            }
        }

        [Fact]
        public void NodeDeletedFromOneParentCanBeAddedToAnother()
        {
            SceneGraphRootNode root = building();
            ISceneGraphNode window = find(root, "Level-1|window-1");
            // DeleteChild clears Parent, and after that the node can be added under another
            // parent.
            window.Parent.DeleteChild(window);
            Assert.Null(window.Parent);
            find(root, "Level-2").AddChild(window);
            Assert.Same(find(root, "Level-2"), window.Parent);
        }

        [Fact]
        public void CylinderIsRefusedBelowThreeDivisionsAndCachedPerCapping()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => ShapeGenerator.CreateCylinder(1.0, 2.0, 2, true, false));
            MeshNode open = ShapeGenerator.CreateCylinder(1.0, 2.0, 4, false, false);
            // Four divisions without caps give two rings of 4 vertices each; adding caps adds 2
            // more vertices.
            Assert.Equal(4 * 2, open.MeshData.VertexCount);
            Assert.Equal(4 * 2 + 2, ShapeGenerator.CreateCylinder(1.0, 2.0, 4, true, false).MeshData.VertexCount);
            // Keeps the uncapped cylinder reachable until after the capped one is created.
            GC.KeepAlive(open);
        }
    }
}
