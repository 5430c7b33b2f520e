using System;
using System.Collections.Generic;

namespace PelteFen
{
    /// <summary>
    /// Process-wide cache of MeshData by Guid, shared by the MeshNodes that reference them.
    /// Nodes count their references (AddRef/RemoveRef); a mesh whose last reference went is
    /// dropped at the next Add, so a node that hands back and takes the same Guid again
    /// (RemoveRef, then AddRef) keeps its mesh. Finalizers call RemoveRef, hence the lock.
    /// </summary>
    public static class MeshDataRepository
    {
        private static readonly object sync = new object();
        private static readonly Dictionary<Guid, MeshData> meshes = new Dictionary<Guid, MeshData>();
        private static readonly Dictionary<Guid, int> refCounts = new Dictionary<Guid, int>();
        private static readonly HashSet<Guid> released = new HashSet<Guid>();

        //! adds or replaces the mesh held under its Guid
        public static void Add(MeshData meshData)
        {
            lock (sync)
            {
                foreach (Guid guid in released)
                {
                    refCounts.Remove(guid);
                    meshes.Remove(guid);
                }
                released.Clear();
                meshes[meshData.Guid] = meshData;
            }
        }

        //! the mesh for a Guid, or null
        public static MeshData Get(Guid guid)
        {
            lock (sync)
            {
                MeshData md;
                return meshes.TryGetValue(guid, out md) ? md : null;
            }
        }

        public static void Remove(Guid guid)
        {
            lock (sync)
            {
                meshes.Remove(guid);
                refCounts.Remove(guid);
                released.Remove(guid);
            }
        }

        public static void AddRef(Guid guid)
        {
            if (guid == Guid.Empty) return;
            lock (sync)
            {
                int count;
                refCounts.TryGetValue(guid, out count);
                refCounts[guid] = count + 1;
                released.Remove(guid);
            }
        }

        public static void RemoveRef(Guid guid)
        {
            if (guid == Guid.Empty) return;
            lock (sync)
            {
                int count;
                if (!refCounts.TryGetValue(guid, out count) || count == 0) return;
                refCounts[guid] = count - 1;
                if (count == 1)
                {
                    released.Add(guid);
                }
            }
        }

        //! moves a held mesh to the key of its new Guid (TestSceneGenerator renames meshes it holds)
        internal static void Rekey(MeshData meshData, Guid oldGuid)
        {
            lock (sync)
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
}
