/*
 * Marks the given mesh node as a floor by setting its physical type to Floor.
 */
using Autodesk.Revit.DB;
using PelteFen;

using static lanravan.SceneGraphNode.Types;

namespace ZenleNia
{
    class DataExtractor_Floor
    {
        public static void Extract(Floor floor, MeshNode node)
        {
            node.PhysicalType = PhysicalType.Floor;
        }
    }
}
