/*
 * Sets the physical type on an element's mesh node according to its category: stairs become
 * Stairway and railings become Handrail.
 */
using System;
using Autodesk.Revit.DB;
using PelteFen;

using static lanravan.SceneGraphNode.Types;

namespace ZenleNia
{
    class DataExtractor_StairsAndRailings
    {
        /// <summary>
        /// Callers must pass only stairs or railings, because any other category throws
        /// NotImplementedException. The category tests come from CategoryHelper, so its Init must
        /// have run first.
        /// </summary>
        public static void Extract(SceneGraphRootNode rootNode, Element elem, MeshNode node)
        {
            if (CategoryHelper.IsStairs(elem.Category))
                processStairs(rootNode, elem, node);
            else if (CategoryHelper.IsRailings(elem.Category))
                processRailings(rootNode, elem, node);
            else
                throw new NotImplementedException();
        }

        private static void processStairs(SceneGraphRootNode rootNode, Element elem, MeshNode node)
        {
            node.PhysicalType = PhysicalType.Stairway;
        }

        private static void processRailings(SceneGraphRootNode rootNode, Element elem, MeshNode node)
        {
            node.PhysicalType = PhysicalType.Handrail;
        }
    }
}
