using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using PelteFen;
using NorbeTec;
using Guid = System.Guid;

namespace ZenleNia
{
    /// <summary>
    /// Keeps a family symbol's geometry shared by its instances. Open() and Close() bracket the export of
    /// a symbol's geometry (Exporter_Instance); while one is open, mesh data Guids derive from the symbol,
    /// not the instance, so every instance of it refers to the same MeshData. A mesh-data diff is emitted
    /// once per Guid and export, and not at all when the version diffed against holds the same mesh.
    /// Reset() at the end of every export.
    /// </summary>
    class InstanceManager
    {
        private static Stack<Element> openSymbols = new Stack<Element>();
        private static HashSet<Guid> meshDataSent = new HashSet<Guid>();

        internal static bool InstanceActive
        {
            get { return openSymbols.Count > 0; }
        }

        internal static void Open(Element symbol)
        {
            openSymbols.Push(symbol);
        }

        internal static void Close(string uniqueId)
        {
            if (openSymbols.Count == 0 || openSymbols.Peek().UniqueId != uniqueId)
                throw new InvalidOperationException("InstanceManager.Close() for a symbol that is not open: " + uniqueId);
            openSymbols.Pop();
        }

        // the Guid of the mesh data of a node: from the open symbol when in instance mode, else from the element
        internal static Guid MeshDataGuid(Element elem, string nodeName, string geometryName, Vector3 scaling)
        {
            if (InstanceActive)
                return DeterministicGuidGenerator.FingerprintGuidFromText(openSymbols.Peek().UniqueId + geometryName + scaling + "meshdata");
            return DeterministicGuidGenerator.FingerprintGuidFromText(elem.UniqueId + nodeName + "meshdata");
        }

        internal static void CheckAddMeshDataDiff(MeshData mesh)
        {
            MeshDataRepository.Add(mesh);
            if (!meshDataSent.Add(mesh.Guid))
                return;
            if (isInComparedVersion(mesh))
                return;
            ExportRevitToM6.diffListManager.Add(DiffHelper.AddMeshData(mesh));
        }

        private static bool isInComparedVersion(MeshData mesh)
        {
            Guid sceneId;
            Guid compareVersion;
            ExportRevitToM6.diffListManager.GetCurrentIdAndApplyToVersion(out sceneId, out compareVersion);
            if (Guid.Empty == compareVersion)
                return false;
            lanravan.MeshData cached;
            PersistenceManagerResult pmResult = ExportRevitToM6.pmSQL.LoadMeshData(sceneId, compareVersion, mesh.Guid, out cached, ExportRevitToM6.user);
            return pmResult.Success && cached != null && cached.ToByteString().Equals(mesh.ToProtoBuf().ToByteString());
        }

        internal static void Reset()
        {
            openSymbols.Clear();
            meshDataSent.Clear();
        }
    }
}
