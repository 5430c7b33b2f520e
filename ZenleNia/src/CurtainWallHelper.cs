using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using PelteFen;

namespace ZenleNia
{
    /// <summary>
    /// Keeps a map from host wall element IDs to their mesh nodes.  The map has to be cleared at the beginning of every
    /// export operation by calling Reset(), otherwise entries keep accumulating across exports.
    /// </summary>
    class CurtainWallHelper
    {
        private static Dictionary<int, MeshNode> hostMap; // ExtractCurtainWall needs to map from the host ID to the current mesh (in world coords),
                        // so that we use the same material rather than a bunch of inaccurate temp materials
        static CurtainWallHelper()
        {
            hostMap = new Dictionary<int, MeshNode>();
        }

        internal static void RegisterHostWallGroup(MeshNode wallGroup)
        {
            hostMap[wallGroup.ElementId] = wallGroup;
        }

        internal static MeshNode LookupHostWallGroup(int id)
        {
            if (hostMap.ContainsKey(id))
                return hostMap[id];
            else
                return null;
        }

        public static Dictionary<int,MeshNode> GetHostMap()
        {
            return hostMap;
        }

        internal static void Reset()
        {
            hostMap.Clear();
        }
    }
}
