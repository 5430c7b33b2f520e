using System;
using System.Collections.Generic;

namespace PelteFen
{
    /// <summary>
    /// Process-wide cache of MeshData by Guid, shared by the MeshNodes that reference them.
    /// A mesh stays until it is replaced under its Guid or removed (a REMOVE_MESH_DATA diff).
    /// Nodes announce their references (AddRef/RemoveRef) but no mesh is dropped for them: a
    /// node read again from its protobuf hands back and takes the same Guid, and must keep its mesh.
    /// </summary>
    public static class MeshDataRepository
    {
        private static readonly Dictionary<Guid, MeshData> meshes = new Dictionary<Guid, MeshData>();

        //! adds or replaces the mesh held under its Guid
        public static void Add(MeshData meshData)
        {
            meshes[meshData.Guid] = meshData;
        }

        //! the mesh for a Guid, or null
        public static MeshData Get(Guid guid)
        {
            MeshData md;
            return meshes.TryGetValue(guid, out md) ? md : null;
        }

        public static void Remove(Guid guid)
        {
            meshes.Remove(guid);
        }

        public static void AddRef(Guid guid)
        {
        }

        public static void RemoveRef(Guid guid)
        {
        }

        //! moves a held mesh to the key of its new Guid (TestSceneGenerator renames meshes it holds)
        internal static void Rekey(MeshData meshData, Guid oldGuid)
        {
            MeshData held;
            if (oldGuid != meshData.Guid && meshes.TryGetValue(oldGuid, out held) && ReferenceEquals(held, meshData))
            {
                meshes.Remove(oldGuid);
                meshes[meshData.Guid] = meshData;
            }
        }
    }
}
