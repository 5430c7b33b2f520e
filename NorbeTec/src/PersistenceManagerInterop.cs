/*
 * Wraps a native persistence manager that is created over a SQLite cache directory for one user
 * and firm, and reads scene-graph data through it. The constructor creates the native object and
 * keeps its handle in pmPtr, and every instance method passes that handle to a native entry point.
 * Dispose releases the handle and zeroes it, so a second call does nothing. Node and tag reads
 * take two native calls: the first loads the data and reports its byte size, the second copies
 * exactly that many bytes into a managed buffer, which is then parsed as a protobuf message. Child
 * ids are read the same way: count first, then fill.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using PelteFen;

namespace NorbeTec
{
    public class PersistenceManagerInterop : IDisposable
    {
        /// <summary>
        /// One logger is shared by every instance, named after the declaring type.
        /// </summary>
        private static readonly ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Static and takes no handle, so it can be called before any instance exists.
        /// </summary>
        [DllImport(importDLL)]
        public static extern void SetLibraryPath(string path);

        /// <summary>
        /// A const so that every DllImport attribute in this class can name the same library.
        /// </summary>
        const string importDLL = "ModelExporterUI_Interop.dll";

        /// <summary>
        /// Returns the native handle that is stored in pmPtr. Each handle created here is released
        /// by Dispose through deletePersistenceManager.
        /// </summary>
        [DllImport(importDLL, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr createPersistenceManager_SQLite(string cacheDirectory, Guid userId, Guid firmId);
        [DllImport(importDLL, CallingConvention = CallingConvention.StdCall)]
        private static extern void deletePersistenceManager(IntPtr persistenceManager);

        /// <summary>
        /// Reports how many child ids getSceneGraphChildIds will write for the same scene, version
        /// and node.
        /// </summary>
        [DllImport(importDLL, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        private static extern int getNumSceneGraphChildIds(IntPtr pmPtr, Guid sceneId, Guid sceneVersion, Guid nodeId);

        /// <summary>
        /// Writes the child ids into caller memory. The buffer must have room for the count that
        /// getNumSceneGraphChildIds returned.
        /// </summary>
        [DllImport(importDLL, CallingConvention = CallingConvention.StdCall)]
        private static unsafe extern void getSceneGraphChildIds(IntPtr pmPtr, Guid sceneId, Guid sceneVersion, Guid nodeId, Guid* childIdGuidArray);

        /// <summary>
        /// Loads the node on the native side and reports its serialized size through nodeByteSize.
        /// The bools are marshaled as one byte each.
        /// </summary>
        [DllImport(importDLL, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool loadSceneGraphNode(IntPtr pmPtr, Guid sceneId, Guid sceneVersion, Guid nodeId,
            [MarshalAs(UnmanagedType.I1)] bool includeChildren, out int nodeByteSize);

        /// <summary>
        /// Copies the node bytes that the last successful loadSceneGraphNode on this handle loaded.
        /// The array must already be sized to the reported byte count.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        [DllImport(importDLL, CallingConvention = CallingConvention.StdCall)]
        private static extern bool getLoadedSceneGraphNode(IntPtr pmPtr, [MarshalAs(UnmanagedType.LPArray)] byte[] nodeBytes);

        /// <summary>
        /// The tag load reports its size the same way the node load does, and
        /// getLoadedSceneGraphTags then fills a buffer of that size.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        [DllImport(importDLL, CallingConvention = CallingConvention.StdCall)]
        private static extern bool loadSceneGraphTags(IntPtr pmPtr, Guid sceneId, Guid sceneVersion,
            [MarshalAs(UnmanagedType.I1)] bool onlyModelTags, out int byteSize);
        [return: MarshalAs(UnmanagedType.I1)]
        [DllImport(importDLL, CallingConvention = CallingConvention.StdCall)]
        private static extern bool getLoadedSceneGraphTags(IntPtr pmPtr, [MarshalAs(UnmanagedType.LPArray)] byte[] bytes);

        /// <summary>
        /// Each of these three bool results is marshaled as one byte, and each has a same-named
        /// instance wrapper below that supplies pmPtr.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        [DllImport(importDLL, CallingConvention = CallingConvention.StdCall)]
        private static extern bool explodeSceneGraphNodesIfNecessary(IntPtr pmPtr, Guid sceneId, Guid sceneVersion);        // will make sure all nested scene graph node protobuf are in individual rows, if they aren't already
        [return: MarshalAs(UnmanagedType.I1)]
        [DllImport(importDLL, CallingConvention = CallingConvention.StdCall)]
        private static extern bool explodeMeshDataIfNecessary(IntPtr pmPtr, Guid sceneId, Guid sceneVersion);               // will make sure all MeshData protobuf are in individual rows, if they aren't already
        [return: MarshalAs(UnmanagedType.I1)]
        [DllImport(importDLL, CallingConvention = CallingConvention.StdCall)]
        private static extern bool explodeObjectPropertiesIfNecessary(IntPtr pmPtr, Guid sceneId, Guid sceneVersion);       // will make sure all properties are in ObjectProperty and ObjectPropertyData SQLite tables


        /// <summary>
        /// Set once by the constructor, and zero after Dispose.
        /// </summary>
        private IntPtr pmPtr;
        private User pmUser;

        public PersistenceManagerInterop(string cacheDirectory, User user)
        {
            pmPtr = createPersistenceManager_SQLite(cacheDirectory, user.UserId, user.FirmId);
            pmUser = user;
        }

        public void Dispose()
        {
            // The guard makes Dispose idempotent, so deletePersistenceManager runs at most once
            // per handle.
            if (pmPtr == IntPtr.Zero)
                return;
            deletePersistenceManager(pmPtr);
            pmPtr = IntPtr.Zero;
        }

        public User User { get => pmUser; }

        // One could argue that this is not type safe :)
        public IntPtr RawPtr { get => pmPtr; }

        /// <summary>
        /// The node is loaded natively, a buffer of the reported size is filled, and the buffer is
        /// parsed. For example, a reported byteSize of 512 gives a 512-byte array for
        /// getLoadedSceneGraphNode.
        /// </summary>
        public lanravan.SceneGraphNode LoadSceneGraphNode(Guid sceneId, Guid sceneVersion, Guid nodeId, bool includeChildren)
        {
            if (loadSceneGraphNode(pmPtr, sceneId, sceneVersion, nodeId, includeChildren, out var byteSize))
            {
                byte[] nodeBytes = new byte[byteSize];
                if (getLoadedSceneGraphNode(pmPtr, nodeBytes))
                    return lanravan.SceneGraphNode.ParseFrom(nodeBytes);
            }
            // Null covers both a failed load and a failed copy, so callers cannot tell the two
            // apart.
            return null;
        }

        public List<Guid> GetSceneGraphChildIds(Guid sceneId, Guid sceneVersion, Guid nodeId)
        {
            // The array size comes from this count. Zero gives an empty list and skips the fill
            // call.
            var numChildren = getNumSceneGraphChildIds(pmPtr, sceneId, sceneVersion, nodeId);

            Guid[] childIdGuidArray = new Guid[numChildren];

            // The guard is needed because taking &childIdGuidArray[0] on a zero-length array
            // throws IndexOutOfRangeException.
            if (numChildren > 0)
            {
                unsafe
                {
                    // fixed pins the array so the native code writes into memory the GC will not
                    // move during the call.
                    fixed (Guid* fixedChildIdGuidArray = &childIdGuidArray[0])
                        getSceneGraphChildIds(pmPtr, sceneId, sceneVersion, nodeId, fixedChildIdGuidArray);
                }
            }

            return new List<Guid>(childIdGuidArray);
        }

        /// <summary>
        /// Returns false before touching root if either native step fails. On success, the root's
        /// category tags are replaced by the loaded ones.
        /// </summary>
        public bool LoadSceneGraphTags(Guid sceneId, Guid sceneVersion, bool onlyModelTags, SceneGraphRootNode root)
        {
            if (!loadSceneGraphTags(pmPtr, sceneId, sceneVersion, onlyModelTags, out int byteSize))
                return false;

            byte[] bytes = new byte[byteSize];
            if (!getLoadedSceneGraphTags(pmPtr, bytes))
                return false;

            var tagMap = lanravan.CategoryTagMap.ParseFrom(bytes);
            // Existing tags are cleared first, so categories missing from the new map do not
            // survive. The loaded map replaces the old tags instead of merging with them.
            root.ClearAllCategoryTags();
            foreach (var categoryTagSet in tagMap.CategoryTagSetList)
                root.SetCategoryTagSet(categoryTagSet.TagCategoryName, categoryTagSet);
            return true;
        }

        /// <summary>
        /// These public wrappers overload the private externs by parameter list and pass this
        /// instance's handle.
        /// </summary>
        public bool explodeSceneGraphNodesIfNecessary(Guid sceneId, Guid sceneVersion) => explodeSceneGraphNodesIfNecessary(pmPtr, sceneId, sceneVersion);
        public bool explodeMeshDataIfNecessary(Guid sceneId, Guid sceneVersion) => explodeMeshDataIfNecessary(pmPtr, sceneId, sceneVersion);
        public bool explodeObjectPropertiesIfNecessary(Guid sceneId, Guid sceneVersion) => explodeObjectPropertiesIfNecessary(pmPtr, sceneId, sceneVersion);
    }
}
