/*
 * Generates a synthetic multi-level building scene graph for tests. CreateTestBuilding makes the
 * root and adds one level node per level number, counting from 1. createTestLevel fills each level
 * with structure, rooms, fixtures, stairs, railings and a curtain wall, using the wall, door and
 * curtain-wall helpers. Each created node passes through __processNodeGuid before its Guid is
 * used, and the level and material tags are then recorded on the root, keyed by that Guid. The
 * squishGuids flag switches node names to level-prefixed names and derives each Guid from that
 * name.
 */
using lanravan;
using System;

namespace PelteFen
{
    public class TestSceneGenerator
    {
        /// <summary>
        /// Same as the three-argument overload with squishGuids false.
        /// </summary>
        public static SceneGraphRootNode CreateTestBuilding(String rootNodeName, int numLevels)
        {
            return CreateTestBuilding(rootNodeName, numLevels, false);
        }

        /// <summary>
        /// Levels are numbered 1 to numLevels inclusive, so zero or a negative count gives a root
        /// with no levels. The root is processed with a null prefix, so its name stays as given.
        /// </summary>
        public static SceneGraphRootNode CreateTestBuilding(String rootNodeName, int numLevels, bool squishGuids)
        {
            SceneGraphRootNode rootNode = new SceneGraphRootNode(rootNodeName);
            __processNodeGuid(squishGuids, rootNode, null);

            for (int ii = 1; ii <= numLevels; ii++)
            {
                createTestLevel(rootNode, ii, squishGuids);
            }


            // No need to call CommitSceneGraphToBestVersion since the root node is not
            // attached to any Revit element.  This call will set the ElementPhysicalType
            // property for all children.

            rootNode.SetPhysicalTypeTags();

            return rootNode;
        }

        /// <summary>
        /// The level node is processed with a null prefix, so its name stays Level-N. That name
        /// then serves both as the TAG_LEVEL value and as the prefix for everything inside the
        /// level.
        /// </summary>
        static void createTestLevel(SceneGraphRootNode rootNode, int levelNum, bool squishGuids)
        {
            MeshNode levelNode = new MeshNode("Level-" + levelNum);
            __processNodeGuid(squishGuids, levelNode, null);
            TagNameValuePair tagLevel = new TagNameValuePair(SceneGraphRootNode.TAG_LEVEL, levelNode.Name);
            // Tags are keyed by Guid, so they are added only after __processNodeGuid, which may
            // replace the Guid.
            rootNode.AddTagToNode(tagLevel, levelNode.Guid);
            // Elevation is ten times the level number, so level 3 sits at 30.
            rootNode.SetLevelElevation(levelNode.Name, levelNum * 10); // 10 foot floors
            levelNode.PhysicalType = SceneGraphNode.Types.PhysicalType.ET_Building;

            // Add foundation slab, beams, and columns to each floor.
            // (Level 1 also gets footers)
            if (levelNum <= 1)
            {
                // Reached only for level 1, because CreateTestBuilding numbers levels from 1.
                for (int ii = 0; ii < 4; ii++)
                { // Add 4 footers
                    MeshNode footer = ShapeGenerator.CreateCube("footer-" + ii, 1, 1, 20);
                    __processNodeGuid(squishGuids, footer, levelNode.Name);
                    footer.PhysicalType = SceneGraphNode.Types.PhysicalType.Foundation;
                    rootNode.AddTagToNode(tagLevel, footer.Guid);
                    rootNode.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_MATERIALNAME_CAD, "concrete"), footer.Guid);
                    levelNode.AddChild(footer);
                }
            }

            for (int ii = 0; ii < 8; ii++)
            { // Add 8 beams
                MeshNode beam = ShapeGenerator.CreateCube("Beam-" + ii, 1, 1, 10);
                __processNodeGuid(squishGuids, beam, levelNode.Name);
                beam.PhysicalType = SceneGraphNode.Types.PhysicalType.SteelBeam;
                rootNode.AddTagToNode(tagLevel, beam.Guid);
                rootNode.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_MATERIALNAME_CAD, "iron"), beam.Guid);
                levelNode.AddChild(beam);
            }
            for (int ii = 0; ii < 8; ii++)
            { // Add 8 columns
                MeshNode column = ShapeGenerator.CreateCube("Column-" + ii, 1, 10, 1);
                __processNodeGuid(squishGuids, column, levelNode.Name);
                column.PhysicalType = SceneGraphNode.Types.PhysicalType.SteelColumn;
                rootNode.AddTagToNode(tagLevel, column.Guid);
                rootNode.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_MATERIALNAME_CAD, "iron"), column.Guid);
                levelNode.AddChild(column);
            }

            // Add a foundation slab
            MeshNode slab = ShapeGenerator.CreateCube("Slab-" + levelNum, 1, 8, 8);
            __processNodeGuid(squishGuids, slab, levelNode.Name);
            slab.PhysicalType = SceneGraphNode.Types.PhysicalType.Floor;
            rootNode.AddTagToNode(tagLevel, slab.Guid);
            rootNode.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_MATERIALNAME_CAD, "concrete"), slab.Guid);
            levelNode.AddChild(slab);

            // Add room with walls, a window, and a door
            MeshNode room = new MeshNode("Room-A");
            __processNodeGuid(squishGuids, room, levelNode.Name);
            rootNode.AddTagToNode(tagLevel, room.Guid);
            room.PhysicalType = SceneGraphNode.Types.PhysicalType.Room;

            // createTestWall already processes and tags each wall, so here the wall only has to be
            // attached to the room.
            MeshNode wall = createTestWall("Wall-A1", true, 40, rootNode, squishGuids, levelNode.Name);
            room.AddChild(wall);
            wall = createTestWall("Wall-A2", false, 8, rootNode, squishGuids, levelNode.Name);
            room.AddChild(wall);
            wall = createTestWall("Wall-A3", false, 8, rootNode, squishGuids, levelNode.Name);
            room.AddChild(wall);

            MeshNode window = ShapeGenerator.CreateCube("window-1", 2d, 2d, 0.25);
            __processNodeGuid(squishGuids, window, levelNode.Name);
            window.PhysicalType = SceneGraphNode.Types.PhysicalType.Window;
            rootNode.AddTagToNode(tagLevel, window.Guid);
            rootNode.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_MATERIALNAME_CAD, "glass"), window.Guid);
            room.AddChild(window);

            MeshNode door = createTestDoor("door-1", rootNode, squishGuids, levelNode.Name); ;
            room.AddChild(door);

            // Each fixture below follows one pattern: create it with ShapeGenerator, process its
            // Guid, set its type, tag it with level and material, and attach it to the room.
            MeshNode lightFixture = ShapeGenerator.CreateCube("lighting fixture-1", 0.25, 0.25, 0.25);
            __processNodeGuid(squishGuids, lightFixture, levelNode.Name);
            lightFixture.PhysicalType = SceneGraphNode.Types.PhysicalType.ElectricLight;
            rootNode.AddTagToNode(tagLevel, lightFixture.Guid);
            rootNode.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_MATERIALNAME_CAD, "halogen"), lightFixture.Guid);
            room.AddChild(lightFixture);
            

            MeshNode toilet = ShapeGenerator.CreateCube("toilet-1", 0.25, 0.25, 0.25);
            __processNodeGuid(squishGuids, toilet, levelNode.Name);
            toilet.PhysicalType = SceneGraphNode.Types.PhysicalType.Plumbing;
            rootNode.AddTagToNode(tagLevel, toilet.Guid);
            rootNode.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_MATERIALNAME_CAD, "porcelain"), toilet.Guid);
            room.AddChild(toilet);

            // The radiator gets a level tag but no material tag, unlike the other fixtures.
            MeshNode radiator = ShapeGenerator.CreateCube("radiator-1", 0.25, 0.25, 0.25);
            __processNodeGuid(squishGuids, radiator, levelNode.Name);
            radiator.PhysicalType = SceneGraphNode.Types.PhysicalType.MechanicalEquipment;
            rootNode.AddTagToNode(tagLevel, radiator.Guid);
            room.AddChild(radiator);

            MeshNode desk = ShapeGenerator.CreateCube("desk-1", 0.25, 0.25, 0.25);
            __processNodeGuid(squishGuids, desk, levelNode.Name);
            desk.PhysicalType = SceneGraphNode.Types.PhysicalType.Furnishing;
            rootNode.AddTagToNode(tagLevel, desk.Guid);
            rootNode.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_MATERIALNAME_CAD, "wood"), desk.Guid);
            room.AddChild(desk);

            levelNode.AddChild(room);

            // Add second room with walls, a window, and a door
            room = new MeshNode("Room-B");
            // Room names repeat on every level. Only with squishGuids do they get the level prefix
            // that tells them apart.
            __processNodeGuid(squishGuids, room, levelNode.Name);
            rootNode.AddTagToNode(tagLevel, room.Guid);
            room.PhysicalType = SceneGraphNode.Types.PhysicalType.Room;

            wall = createTestWall("Wall-B1", true, 8, rootNode, squishGuids, levelNode.Name);
            room.AddChild(wall);
            wall = createTestWall("Wall-B2", false, 8, rootNode, squishGuids, levelNode.Name);
            room.AddChild(wall);
            wall = createTestWall("Wall-B3", false, 8, rootNode, squishGuids, levelNode.Name);
            room.AddChild(wall);

            window = ShapeGenerator.CreateCube("window-2", 2d, 2d, 0.25); ;
            __processNodeGuid(squishGuids, window, levelNode.Name);
            window.PhysicalType = SceneGraphNode.Types.PhysicalType.Window;
            rootNode.AddTagToNode(tagLevel, window.Guid);
            rootNode.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_MATERIALNAME_CAD, "glass"), window.Guid);
            room.AddChild(window);
            
            door = createTestDoor("door-2", rootNode, squishGuids, levelNode.Name);
            room.AddChild(door);

            levelNode.AddChild(room);

            // For level 1, add a third room with walls, a window, and a door
            if (levelNum <= 1)
            {
                // Like the footers, Room-C exists only on level 1, and its walls are 80 long.
                room = new MeshNode("Room-C");
                __processNodeGuid(squishGuids, room, levelNode.Name);
                rootNode.AddTagToNode(tagLevel, room.Guid);
                room.PhysicalType = SceneGraphNode.Types.PhysicalType.Room;

                wall = createTestWall("Wall-C1", true, 80, rootNode, squishGuids, levelNode.Name);
                room.AddChild(wall);
                wall = createTestWall("Wall-C2", true, 80, rootNode, squishGuids, levelNode.Name);
                room.AddChild(wall);
                wall = createTestWall("Wall-C3", false, 80, rootNode, squishGuids, levelNode.Name);
                room.AddChild(wall);

                window = ShapeGenerator.CreateCube("window-3", 2d, 2d, 0.25); ;
                __processNodeGuid(squishGuids, window, levelNode.Name);
                window.PhysicalType = SceneGraphNode.Types.PhysicalType.Window;
                rootNode.AddTagToNode(tagLevel, window.Guid);
                rootNode.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_MATERIALNAME_CAD, "glass"), window.Guid);
                room.AddChild(window);

                door = createTestDoor("door-3", rootNode, squishGuids, levelNode.Name); ;
                room.AddChild(door);

                levelNode.AddChild(room);
            }

            // Stairs and railings are built from a name alone rather than by ShapeGenerator, and
            // they get only a level tag.
            MeshNode stairs = new MeshNode("stairs");
            __processNodeGuid(squishGuids, stairs, levelNode.Name);
            rootNode.AddTagToNode(tagLevel, stairs.Guid);
            stairs.PhysicalType = SceneGraphNode.Types.PhysicalType.Stairway;
            levelNode.AddChild(stairs);

            MeshNode railing = new MeshNode("railing-1");
            __processNodeGuid(squishGuids, railing, levelNode.Name);
            rootNode.AddTagToNode(tagLevel, railing.Guid);
            railing.PhysicalType = SceneGraphNode.Types.PhysicalType.Handrail;
            levelNode.AddChild(railing);

            railing = new MeshNode("railing-2");
            __processNodeGuid(squishGuids, railing, levelNode.Name);
            rootNode.AddTagToNode(tagLevel, railing.Guid);
            railing.PhysicalType = SceneGraphNode.Types.PhysicalType.Handrail;
            levelNode.AddChild(railing);

            // A length of 20 gives the curtain wall 6 bays of mullions and panels, as worked out
            // in createTestCurtainWall.
            MeshNode curtainWall = createTestCurtainWall("curtainwall-1", 20, rootNode, squishGuids, levelNode.Name);
            levelNode.AddChild(curtainWall);

            // The level is attached to the root only after all its children are in place.
            rootNode.AddChild(levelNode);
        }

        /// <summary>
        /// Tags the wall with the level name passed in and with plaster. The wall is returned
        /// unattached, for the caller to add to a room.
        /// </summary>
        static MeshNode createTestWall(string name, bool structural, double length, SceneGraphRootNode rootNode, bool squishGuids, string levelName)
        {
            MeshNode wall = ShapeGenerator.CreateCube(name, length, 10, 0.5); // Make a wall of the given length, 10' high and 0.5' thick
            __processNodeGuid(squishGuids, wall, levelName);
            wall.PhysicalType = SceneGraphNode.Types.PhysicalType.Wall;
            rootNode.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_LEVEL, levelName), wall.Guid);
            rootNode.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_MATERIALNAME_CAD, "plaster"), wall.Guid);
            return wall;
        }

        static MeshNode createTestCurtainWall(string name, double length, SceneGraphRootNode rootNode, bool squishGuids, string levelName)
        {
            MeshNode wall = ShapeGenerator.CreateCube(name, length, 10, 0.5);
            // The wall is processed before its children are made. With squishGuids its name
            // already carries the level prefix, so the mullion and panel names built from it
            // inherit that prefix even though they are processed with a null prefix.
            __processNodeGuid(squishGuids, wall, levelName);
            wall.PhysicalType = SceneGraphNode.Types.PhysicalType.Wall;

            int quadsPerLength = 4;
            // The bay count is length/4 rounded down, plus one: a length of 20 gives 6 bays, hence
            // 24 mullions and 12 panels.
            int numQuads = (int)(length / 4) + 1;

            for (int quadIdx = 0; quadIdx < numQuads; quadIdx++)
            {
                for (int ii = 0; ii < quadsPerLength; ii++)
                {
                    // The suffix is string concatenation, not addition: ii = 2 in bay 3 gives
                    // mullion-212, that is 2 followed by 3*4 = 12.
                    MeshNode mullion = ShapeGenerator.CreateCube(wall.Name + ".mullion-" + ii + (quadIdx * quadsPerLength),
                         0.25, 10, 0.25);
                    __processNodeGuid(squishGuids, mullion, null);
                    mullion.PhysicalType = SceneGraphNode.Types.PhysicalType.CurtainMullion;
                    wall.AddChild(mullion);
                }

                int quadsPerHeight = 2;
                for (int ii = 0; ii < quadsPerHeight; ii++)
                {
                    // Panels use the same scheme: ii = 1 in bay 4 gives panel-18, that is 1
                    // followed by 4*2 = 8.
                    MeshNode panel = ShapeGenerator.CreateCube(wall.Name + ".panel-" + ii + (quadIdx * quadsPerHeight),
                         5, 5, 0.1);
                    __processNodeGuid(squishGuids, panel, null);
                    panel.PhysicalType = SceneGraphNode.Types.PhysicalType.CurtainPanel;
                    wall.AddChild(panel);
                }
            }

            // Only the curtain wall itself gets level and material tags; its mullions and panels
            // get none.
            rootNode.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_LEVEL, levelName), wall.Guid);
            rootNode.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_MATERIALNAME_CAD, "aluminum"), wall.Guid);
            return wall;
        }

        static MeshNode createTestDoor(String name, SceneGraphRootNode rootNode, bool squishGuids, string levelName)
        {
            // The door node is built from a name alone. Its panel and two frames hold the shapes
            // and the wood material tag, and they get no level tag.
            MeshNode door = new MeshNode(name);
            __processNodeGuid(squishGuids, door, levelName);
            door.PhysicalType = SceneGraphNode.Types.PhysicalType.Door;
            rootNode.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_LEVEL, levelName), door.Guid);

            MeshNode doorPanel = ShapeGenerator.CreateCube(door.Name + "_panel", 2d, 4d, 0.25);
            __processNodeGuid(squishGuids, doorPanel, levelName);
            rootNode.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_MATERIALNAME_CAD, "wood"), doorPanel.Guid);
            // This assignment must come after __processNodeGuid, which sets RevitUniqueId to the
            // Guid text and would otherwise overwrite it.
            doorPanel.RevitUniqueId = String.Empty;// mark the door part to be ignored in Rvt
            door.AddChild(doorPanel);

            MeshNode doorFrame1 = ShapeGenerator.CreateCube(door.Name + "_frame1", 2d, 4d, 0.25);
            __processNodeGuid(squishGuids, doorFrame1, levelName);
            rootNode.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_MATERIALNAME_CAD, "wood"), doorFrame1.Guid);
            doorFrame1.RevitUniqueId = String.Empty;// mark the door part to be ignored in Rvt
            door.AddChild(doorFrame1);

            MeshNode doorFrame2 = ShapeGenerator.CreateCube(door.Name + "_frame2", 2d, 4d, 0.25);
            __processNodeGuid(squishGuids, doorFrame2, levelName);
            rootNode.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_MATERIALNAME_CAD, "wood"), doorFrame2.Guid);
            doorFrame2.RevitUniqueId = String.Empty;// mark the door part to be ignored in Rvt
            door.AddChild(doorFrame2);

            return door;
        }

        /// <summary>
        /// With squishGuid set, the name gains the prefix and a pipe, so Beam-0 on Level-2 becomes
        /// Level-2|Beam-0. The Guid is then computed from that name by
        /// DeterministicGuidGenerator.FingerprintGuidFromText, and the prefix keeps the input text
        /// distinct for names that repeat on every level.
        /// </summary>
        static void __processNodeGuid(bool squishGuid, ISceneGraphNode node, string prefix)
        {
            if (squishGuid)
            {
                if (prefix != null)
                {
                    node.Name = prefix + "|" + node.Name;
                }
                // Enabled ahead of the next assignment, which replaces the Guid the node was
                // created with.
                node.AllowGuidChange = true;
                node.Guid = DeterministicGuidGenerator.FingerprintGuidFromText(node.Name);

                // For a POLY_MESH node, its mesh data is renamed after the node and given a Guid
                // computed from that name. MeshDataGuid is updated so the node still refers to it,
                // and a mesh node without mesh data is left unchanged.
                if (node.NodeType == SceneGraphNode.Types.NodeType.POLY_MESH)
                {
                    MeshNode meshNode = node as MeshNode;
                    MeshData meshData = meshNode.MeshData;
                    if (meshData != null)
                    {
                        meshData.Name = node.Name + "_MeshData";
                        meshData.Guid = DeterministicGuidGenerator.FingerprintGuidFromText(meshData.Name);
                        meshNode.MeshDataGuid = meshData.Guid;
                    }
                }
            }

            // Runs whether or not squishGuid is set, so RevitUniqueId ends up holding the node's
            // final Guid as text.
            node.RevitUniqueId = node.Guid.ToString();
        }
    }
}
