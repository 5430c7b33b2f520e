/*
 * Declares a disposable storage contract where stored items are addressed by Guid ids, usually
 * paired with a Guid version, and many calls also take the acting User. Scene graphs can be
 * written whole, or as diff lists of three kinds (nodes, mesh data and object properties), each
 * numbered by a sequence number. They can be read back whole from those streams, or piece by piece
 * by node, mesh data or property. Proxy objects, catalog items, look libraries, material info,
 * render requests and construction schedules use a simpler pattern keyed by one Guid: store, load
 * and list calls, with contains or delete on some of them. The list calls return
 * PersistenceManagerItem descriptors, not the stored payloads.
 */
using System;
using System.Collections.Generic;

using lanravan;
using PelteFen;

using User = PelteFen.User;
using Guid = System.Guid;
using DateTime = System.DateTime;
using MeshData = lanravan.MeshData;
using ObjectProperty = PelteFen.ObjectProperty;

namespace NorbeTec.Interfaces
{
    /// <summary>
    /// Extends IDisposable, so whoever creates an implementation owns its disposal.
    /// </summary>
    public interface IPersistenceManager : IDisposable
    {
        int GetVEOMasterDatabaseSchemaVersion();

        /// <summary>
        /// Each project is addressed by the projectId and versionId pair, and LoadProject reads it
        /// back with the same pair and user.
        /// </summary>
        void
        StoreProject(Guid projectId, Guid versionId, Project project_pb, User user);

        Project LoadProject(Guid projectId, Guid versionId, User user);

        /// <summary>
        /// Returns descriptors for the given user's projects; the Project payload itself comes from
        /// LoadProject.
        /// </summary>
        List<PersistenceManagerItem> GetProjectList(User user);

        List<PersistenceManagerItem> GetAllDataStreamsInProject(Guid projectId, User user);

        /// <summary>
        /// Hands the descriptor of the written stream back through the pmItem out parameter instead
        /// of a return value; streamType is passed separately from streamInfo.
        /// </summary>
        void WriteDiffStream(
            SceneGraphDiffList diffList,
            Guid diffStreamId,
            SceneGraphStreamInfo.StreamType streamType,
            SceneGraphStreamInfo streamInfo,
            Guid projectId,
            User user,
            out PersistenceManagerItem pmItem);

        /// <summary>
        /// sceneName and projectId are given only when storing; LoadSceneGraphInfo takes just id,
        /// version and user.
        /// </summary>
        void
        StoreSceneGraphInfo(Guid id,
                            Guid version, string sceneName,
                            Guid projectId,
                            SceneGraphInfo sgInfo,
                            User user);

        SceneGraphInfo LoadSceneGraphInfo(Guid id, Guid version, User user);

        /// <summary>
        /// Unlike StoreSceneGraphInfo, this takes a second version id, applyToVersion, besides
        /// version, and a projectVersion alongside projectId; the outcome comes back as a
        /// PersistenceManagerResult for the caller to check.
        /// </summary>
        PersistenceManagerResult
        StoreSceneGraphAsDiffStreams(Guid id,
                                       Guid version,
                                       Guid applyToVersion,
                                       Guid projectId,
                                       Guid projectVersion,
                                       SceneGraphRootNode rootNode,
                                       User user);

        /// <summary>
        /// The node, mesh data and object property variants share one signature; sequenceNum is the
        /// same number that LoadSceneGraphNodeDiffList and LoadMeshDataDiffList take to read one
        /// list back.
        /// </summary>
        PersistenceManagerResult
        StoreSceneGraphNodeDiffList(Guid id, Guid version,
                                    Guid applyToVersion, Guid projectId,
                                    SceneGraphDiffList diffList,
                                    int sequenceNum, User user,
                                    bool isProxy, out PersistenceManagerItem pmItem);

        PersistenceManagerResult
        StoreSceneGraphMeshDataDiffList(Guid id, Guid version,
                                    Guid applyToVersion, Guid projectId,
                                    SceneGraphDiffList diffList,
                                    int sequenceNum, User user,
                                    bool isProxy, out PersistenceManagerItem pmItem);

        /// <summary>
        /// Object property diff lists have no matching Load...DiffList call here; properties are
        /// read back through LoadObjectProperties or LoadObjectPropertiesIntoNode.
        /// </summary>
        PersistenceManagerResult
        StoreSceneGraphObjectPropertyDiffList(Guid id, Guid version,
                                    Guid applyToVersion, Guid projectId,
                                    SceneGraphDiffList diffList,
                                    int sequenceNum, User user,
                                    bool isProxy, out PersistenceManagerItem pmItem);

        // Stores changes to VEO scene graph tables
        // from SceneGraphRootNode cache into the scene graph database
        int StoreSceneGraphTables(SceneGraphStreamInfo info,
                                    Guid sceneId,
                                    Guid sceneVersion,
                                    Guid projectId,
                                    Guid projectVersion,
                                    User user);

        SceneGraph LoadSceneGraphFromDiffStreams(Guid id, Guid version, User user );

        /// <summary>
        /// Success comes back as a bool and diffList is an out parameter, so test the bool before
        /// using the list.
        /// </summary>
        bool LoadSceneGraphNodeDiffList(Guid id, Guid version,
                                        int sequenceNum,
                                        out SceneGraphDiffList diffList,
                                        User user);

        bool LoadMeshDataDiffList(Guid id, Guid version,
                                        int sequenceNum,
                                        out SceneGraphDiffList diffList,
                                        User user);

        /// <summary>
        /// Six values come back at once; SetModelStreamRevisionInfo takes no timestamp or
        /// createdByUserId, so those two can't be set through it.
        /// </summary>
        PersistenceManagerResult GetModelStreamRevisionInfo(
            Guid id, Guid version, User user,
            out DateTime timestamp,
            out Guid createdByUserId, out string createdByUserName,
            out string sourceFileName, out string revisionNote, out Guid sourceFingerprintId);

        void SetModelStreamRevisionInfo(
            Guid id, Guid version, User user,
            string createdByUserName,
            string sourceFileName, string revisionNote, Guid sourceFingerprintId);

        // Returns versions oldest to newest (i.e. going forward in time), starting from a valid to an earlier version
        // and ending in a parent branch version, or the default version (undefined in theory)
        List<Guid> GetVersionHistoryOldestToNewest(Guid id, Guid version, User user);

        /// <summary>
        /// includeChildren chooses whether children come with the returned node;
        /// GetSceneGraphChildIds returns only the ids and takes no User.
        /// </summary>
        PersistenceManagerResult LoadSceneGraphNode(Guid sceneId, Guid sceneVersion, Guid nodeId,
                                                    out SceneGraphNode node_pb,
                                                    bool includeChildren,
                                                    User user);

        /// <summary>
        /// Pairs with LoadObjectProperties: this yields the property ids for one node, and that
        /// call loads records for a list of ids.
        /// </summary>
        PersistenceManagerResult GetObjectPropertyIds(
            Guid sceneId, Guid sceneVersion, Guid nodeId,
            out List<Guid> propertyIds, User user);

        PersistenceManagerResult LoadObjectProperties(
            Guid sceneId, Guid sceneVersion,
            List<Guid> propIds,
            out List<ObjectProperty.Record> properties,
            User user);

        /// <summary>
        /// Takes the node itself rather than an out value, so the loaded properties land on the
        /// caller's ISceneGraphNode.
        /// </summary>
        PersistenceManagerResult LoadObjectPropertiesIntoNode(
            Guid sceneId, Guid sceneVersion,
            PelteFen.ISceneGraphNode node,
            User user);

        /// <summary>
        /// Returns a Guid whether the id was found or made, so the result alone does not tell the
        /// caller which happened.
        /// </summary>
        Guid GetOrCreateObjectPropertyId(Guid sceneId, Guid applyToVersion,
                                         Guid veoObjectId, int revitParamId,
                                         User user);

        PersistenceManagerResult LoadMeshData(Guid sceneId, Guid sceneVersion,
                                                Guid meshDataId,
                                                out MeshData meshData_pb,
                                                User user);

        List<Guid> GetSceneGraphChildIds(Guid sceneId, Guid sceneVersion,
                                                Guid nodeId);

        /// <summary>
        /// This and LookupVeoId map between a Guid and a string id in opposite directions; sceneId
        /// comes last here but first there, so check argument positions.
        /// </summary>
        string LookupRevitId(Guid veoId, User user, Guid sceneId);

        Guid LookupVeoId(Guid sceneId, string revitId, User user);

        List<PersistenceManagerItem> GetSceneGraphList( User user );

        bool ContainsSceneGraph( Guid sceneGuid, Guid versionGuid, User user);

        /// <summary>
        /// Two overloads take either a live SceneGraphRootNode or a SceneGraph message, while
        /// LoadProxyObject always returns a SceneGraphRootNode.
        /// </summary>
        void
        StoreProxyObject(Guid sceneGuid, Guid versionGuid,
                         SceneGraphRootNode rootNode);

        void
        StoreProxyObject(Guid sceneGuid, Guid versionGuid,
                         SceneGraph sceneGraph_pb);

        SceneGraphRootNode LoadProxyObject(Guid sceneGuid, Guid versionGuid);

        /// <summary>
        /// The proxy, catalog, look library, material, render request and schedule calls take no
        /// User parameter.
        /// </summary>
        List<PersistenceManagerItem> GetProxyObjectList();

        bool ContainsProxyObject(Guid sceneGuid, Guid versionGuid);

        void
        StoreProxyObjectCatalogItem(Guid guid,
                                    ProxyObjectCatalogNode node_pb);

        ProxyObjectCatalogNode LoadProxyObjectCatalogItem(Guid guid);

        List<PersistenceManagerItem> GetProxyObjectCatalogItemList();

        /// <summary>
        /// Look libraries have no contains or delete call, unlike material info and render
        /// requests.
        /// </summary>
        void StoreLookLibrary(Guid guid, LookLibrary lookLibrary);

        LookLibrary LoadLookLibrary(Guid guid);

        List<PersistenceManagerItem> GetLookLibraryList();

        void StoreMaterialInfo(Guid materialId, Msg_MaterialInfo materialInfo_pb);

        Msg_MaterialInfo LoadMaterialInfo(Guid materialId);

        List<PersistenceManagerItem> GetMaterialInfoList();
        
        bool ContainsMaterialInfo(Guid materialId);
        
        void DeleteMaterialInfo(Guid materialId);

        void StoreRenderRequest(Guid renderId, Msg_RenderRequest renderRequest_pb);

        Msg_RenderRequest LoadRenderRequest(Guid renderId);

        List<PersistenceManagerItem> GetRenderRequestList();

        bool ContainsRenderRequest(Guid renderId);

        void DeleteRenderRequest(Guid renderId);

        /// <summary>
        /// Construction schedules have a contains call but no delete.
        /// </summary>
        void StoreConstructionSchedule(Guid guid, SchedulerTask schedulerTask_pb);

        SchedulerTask LoadConstructionSchedule(Guid guid);

        List<PersistenceManagerItem> GetConstructionScheduleList();

        bool ContainsConstructionSchedule(Guid guid);

        /// <summary>
        /// user is passed by ref, so the implementation can replace the caller's User instance as
        /// well as returning the bool.
        /// </summary>
        bool UserHasLoggedInBefore(int credentialHash, ref User user);
    }
}
