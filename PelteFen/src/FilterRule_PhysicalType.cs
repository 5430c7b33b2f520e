using System.Collections.Generic;
using lanravan;

namespace PelteFen
{
    /// <summary>
    /// Concrete impl - filter rule that tests for PhysicalType match
    /// </summary>
    public class FilterRule_PhysicalType : IFilterRule
    {
        /// <summary>
        /// Create instance with single specified type.
        /// </summary>
        /// <param name="type">type to match.</param>
        public FilterRule_PhysicalType(SceneGraphNode.Types.PhysicalType type)
        {
            this.typeList.Add(type);
        }

        /// <summary>
        /// Create instance which matches multiple specified types.
        /// </summary>
        /// <param name="typeList">List of types to match.</param>
        public FilterRule_PhysicalType(List<SceneGraphNode.Types.PhysicalType> typeList)
        {
            this.typeList.AddRange(typeList);
        }

        /// <summary>
        /// Test whether this filter rule is matched by a node.
        /// </summary>
        /// <param name="node">ISceneGraphNode instance to test.</param>
        /// <returns></returns>
        public bool IsMatch(ISceneGraphNode node)
        {
            if (node.NodeType != SceneGraphNode.Types.NodeType.POLY_MESH)
            {
                return false;
            }

            MeshNode mesh = node as MeshNode;
            foreach( SceneGraphNode.Types.PhysicalType type in this.typeList)
            {
                if(mesh.PhysicalType == type )
                {
                    return true;
                }
            }

            return false;
        }

        List<SceneGraphNode.Types.PhysicalType> typeList = new List<SceneGraphNode.Types.PhysicalType>();
    }
}
