/*
 * Tags a mesh node as a wall by setting its physical type; the wall argument itself is never read.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using lanravan;
using Autodesk.Revit.DB.Architecture;
using PelteFen;

namespace ZenleNia
{
    class DataExtractor_Wall
    {
        public static void Extract(Wall wall, MeshNode node)
        {
            node.PhysicalType = lanravan.SceneGraphNode.Types.PhysicalType.Wall;
        }
    }
}
