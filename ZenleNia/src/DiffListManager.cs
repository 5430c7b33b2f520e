/*
 * Collects scene graph diffs into three batches (mesh data, nodes, object properties) and writes
 * each batch to the persistence manager as a numbered diff list when it reaches a count or byte
 * cap, or when flushed. SetCurrentIdAndVersion must be called before Add. It first flushes
 * whatever is pending under the previous scene's ids and then makes the new scene current. The
 * first diff added for a scene registers a stream info record for it, keyed by scene id plus
 * resulting version, which sendOff later looks up to stamp a sequence number. Every written list
 * goes under the one diff stream id created in the constructor, and the items returned by the
 * writes are collected for the caller.
 */
using System;
using System.Collections.Generic;
using lanravan;
using PelteFen;
using NorbeTec;
using NorbeTec.Interfaces;
using Autodesk.Revit.DB;
using log4net;
using Guid = System.Guid;
using User = PelteFen.User;
using PersistenceManagerItem = NorbeTec.PersistenceManagerItem;

namespace ZenleNia
{
    class DiffListManager
    {
        /// <summary>
        /// Byte cap shared by all three batches: a diff that would push a batch's running
        /// serialized size past 15,500,000 forces that batch to be sent first. Example: 15,400,000
        /// queued plus a 200,000-byte diff gives 15,600,000, so the batch is sent and its counter
        /// restarts at 200,000.
        /// </summary>
        const int MAX_BYTESIZE_PER_LIST         = 15500000;
        /// <summary>
        /// Per-batch diff count caps; reaching one also forces a send, checked before adding for
        /// most diff types and after adding for mesh removals.
        /// </summary>
        const int MAX_NUM_MESHDATA_DIFFS_PER_LIST = 100;
        const int MAX_NUM_NODE_DIFFS_PER_LIST   = 500;
        const int MAX_NUM_PROP_DIFFS_PER_LIST   = 1000;

        List<SceneGraphDiff> nodeDiffList = new List<SceneGraphDiff>();
        List<SceneGraphDiff> meshDiffList = new List<SceneGraphDiff>();
        List<SceneGraphDiff> propDiffList = new List<SceneGraphDiff>();

        /// <summary>
        /// Running serialized sizes of the pending mesh, node and property batches, compared
        /// against MAX_BYTESIZE_PER_LIST in Add.
        /// </summary>
        int currentByteSizeOfMeshDataList = 0;
        int currentByteSizeOfNodeList = 0;
        int currentByteSizeOfObjectPropertyList = 0;

        /// <summary>
        /// Node diff counters, incremented in Add by diff type and reset on each
        /// updateSceneGraphStreamInfo call, so they cover diffs added since the latest scene
        /// registration.
        /// </summary>
        int nodesAdded = 0;
        internal int ObjectsAdded
        {
            get { return nodesAdded; }
        }
        /// <summary>
        /// An UPDATE_NODE that Add rebuilds as an ADD_NODE still counts here.
        /// </summary>
        int nodesUpdated = 0;
        internal int ObjectsUpdated
        {
            get { return nodesUpdated; }
        }
        int nodesRemoved = 0;
        internal int ObjectsRemoved
        {
            get { return nodesRemoved; }
        }

        /// <summary>
        /// Registers a stream info record for a scene id and version unless one already exists; the
        /// key is the two Guid strings concatenated, so each id/version pair gets at most one
        /// record. When a parent root id is given, the record also stores that parent and a link
        /// order: the first link registered under a given parent id and version gets 0, the next
        /// gets 1, and so on, counted in numLinksMap.
        /// </summary>
        internal void updateSceneGraphStreamInfo(Guid pmRootId, Guid pmRootVersion, Guid previousVersion, string pmRootName,
            Guid parent_pmRootId, Guid parent_pmRootVersion, bool alreadyStored)
        {
            // The counters reset on every call, even when the record already exists and nothing
            // else changes.
            nodesAdded = 0;
            nodesUpdated = 0;
            nodesRemoved = 0;
            string streamInfoKey = pmRootId.ToString() + pmRootVersion.ToString();
            if (!sceneGraphStreamInfoMap.ContainsKey(streamInfoKey))
            {
                SceneGraphStreamInfo sgsi = new SceneGraphStreamInfo(pmRootId, pmRootVersion, previousVersion, pmRootName);
                sgsi.isAlreadyStored = alreadyStored;
                sgsi.guidGenerationMode = guidGenerationMode;
                if (parent_pmRootId != Guid.Empty)
                {
                    // Determine order of link, if there is one
                    string parentIdAndVersionStr = parent_pmRootId.ToString() + parent_pmRootVersion.ToString();
                    if (!numLinksMap.ContainsKey(parentIdAndVersionStr))
                        numLinksMap.Add(parentIdAndVersionStr, 0);
                    sgsi.linkOrder = numLinksMap[parentIdAndVersionStr];
                    numLinksMap[parentIdAndVersionStr] = numLinksMap[parentIdAndVersionStr] + 1;
                    // Link info
                    sgsi.linkedFromId = parent_pmRootId;
                    sgsi.linkedFromVersion = parent_pmRootVersion;
                }
                sceneGraphStreamInfoMap[streamInfoKey] = sgsi;
            }
        }

        /// <summary>
        /// Throws when no record exists for the current scene and resulting version; sendOff only
        /// reaches this with a non-empty batch, and Add registers the record before queuing
        /// anything for a scene.
        /// </summary>
        SceneGraphStreamInfo getCurrentSceneGraphStreamInfo()
        {
            string streamInfoKey = currentSceneId.ToString() + currentResultingVersion.ToString();
            if (!sceneGraphStreamInfoMap.ContainsKey(streamInfoKey))
                throw (new Exception("SceneGraphStreamInfo not found in map"));
            return sceneGraphStreamInfoMap[streamInfoKey];
        }

        // Sends off the diff lists and sets count to zero
        internal void sendOff(SceneGraphStreamInfo.StreamType streamType)
        {
            // Picks the pending batch for the stream type; an empty batch returns early, so Flush
            // can run repeatedly, and before any scene is current, without touching the stream
            // info map.
            List<SceneGraphDiff> theList = null;
            switch (streamType)
            {
                case SceneGraphStreamInfo.StreamType.STREAM_TYPE_MeshData:
                    theList = meshDiffList;
                    break;
                case SceneGraphStreamInfo.StreamType.STREAM_TYPE_MeshNode:
                    theList = nodeDiffList;
                    break;
                case SceneGraphStreamInfo.StreamType.STREAM_TYPE_ObjectProperty:
                    theList = propDiffList;
                    break;
                default:
                    throw (new Exception("Unknown SceneGraphStreamInfo.StreamType given"));
            }
            if (theList.Count == 0)
                return;
            
            // The batch is copied into a diff list stamped with the current scene id and its
            // apply-to and resulting versions, then cleared; since the stamps come from the
            // current fields, pending diffs must be sent before those fields change.
            SceneGraphDiffList.Builder nodeDiffListBuilder = SceneGraphDiffList.CreateBuilder();
            nodeDiffListBuilder.SceneId = lanravan.Guid.Convert(currentSceneId);
            nodeDiffListBuilder.ApplyToVersion = lanravan.Guid.Convert(currentApplyToVersion);
            nodeDiffListBuilder.ResultingVersion = lanravan.Guid.Convert(currentResultingVersion);
            
            foreach (SceneGraphDiff diff in theList)
            {
                nodeDiffListBuilder.AddDiffList(diff);
            }
            theList.Clear();

            SceneGraphStreamInfo sgsi = getCurrentSceneGraphStreamInfo();
            if (nodeDiffListBuilder.DiffListCount > 0)
            {
                // The scene's record is advanced for this stream type before its sequence number
                // is read, so numbering lives per scene record and per stream type rather than in
                // this class.
                sgsi.Increment(streamType);
                nodeDiffListBuilder.SequenceNum = sgsi.SequenceNum(streamType);
                SceneGraphDiffList diffList = nodeDiffListBuilder.Build();
                // Send it off to the database
                NorbeTec.PersistenceManagerItem pmi = null;
                // The write returns a persistence item through the out parameter, which is kept
                // for getAllSceneGraphDiffListItems.
                persistenceManager.WriteDiffStream(diffList, diffStreamId, streamType, sgsi, projectId, user, out pmi);
                allSceneGraphDiffListItems.Add(pmi);
            }
        }

        /// <summary>
        /// Both maps use the same key form: a root id string followed by a version string.
        /// </summary>
        Dictionary<string, SceneGraphStreamInfo> sceneGraphStreamInfoMap = new Dictionary<string, SceneGraphStreamInfo>();
        Dictionary<string, int> numLinksMap = new Dictionary<string, int>();

        Guid currentSceneId = Guid.Empty;
        string currentSceneName;
        Guid currentApplyToVersion = Guid.Empty;
        Guid currentResultingVersion = Guid.Empty;
        SceneGraphRootNode currentPMroot;
        Document currentDoc;
        Guid parentPMrootId = Guid.Empty; // needed to create the SceneGraphStreamInfo.linkInfo object
        Guid parentPMrootVersion = Guid.Empty;
        /// <summary>
        /// Scene ids that have already received a diff; Add uses it to run the per-scene setup
        /// once.
        /// </summary>
        List<Guid> scenesThatHaveDiffsAdded = new List<Guid>();
        
        /// <summary>
        /// Makes a scene root current for later Add calls; the parent root id and version are only
        /// used when the scene's stream info is registered on its first diff.
        /// </summary>
        internal void SetCurrentIdAndVersion(SceneGraphRootNode sceneRoot, Guid applyToVersion, Guid resultingVersion,
            Guid parent_pmRootId, Guid parent_pmRootVersion, Document doc)
        {
            // Flushing first sends pending diffs stamped with the outgoing scene's ids; moving it
            // below the assignments would label them with the new scene.
            Flush(); // add any remaining diffs to their respective queues
            currentPMroot = sceneRoot;
            currentDoc = doc;
            currentSceneName = currentPMroot.Name;
            currentSceneId = currentPMroot.PMrootID;
            currentApplyToVersion = applyToVersion;
            currentResultingVersion = resultingVersion;

            parentPMrootId = parent_pmRootId;
            parentPMrootVersion = parent_pmRootVersion;
        }

        internal void GetCurrentIdAndApplyToVersion(out Guid sceneId, out Guid applyToVersion)
        {
            sceneId = currentSceneId;
            applyToVersion = currentApplyToVersion;
        }

        /// <summary>
        /// Returns a new list holding the registered records; the records themselves remain shared
        /// with this manager.
        /// </summary>
        internal List<SceneGraphStreamInfo> getSceneGraphStreamInfoList()
        {
            List<SceneGraphStreamInfo> l = new List<SceneGraphStreamInfo>();
            foreach (KeyValuePair<string, SceneGraphStreamInfo> kvp in sceneGraphStreamInfoMap)
                l.Add(kvp.Value);
            return l;
        }
        List<PersistenceManagerItem> allSceneGraphDiffListItems = new List<PersistenceManagerItem>();
        /// <summary>
        /// Returns the internal list itself, so later sends keep appending to what the caller
        /// holds.
        /// </summary>
        internal List<PersistenceManagerItem> getAllSceneGraphDiffListItems()
        {
            return allSceneGraphDiffListItems;
        }


        Guid diffStreamId = Guid.Empty; // 20131202 Change for diff stream division
        Guid projectId = Guid.Empty;
        User user = null;
        IPersistenceManager persistenceManager;
        int guidGenerationMode;

        /// <summary>
        /// Each manager creates its own diff stream id, and every list it writes is sent under that
        /// id.
        /// </summary>
        internal DiffListManager(Guid projectId, User user, IPersistenceManager pm, int guidGenerationMode)
        {
            this.projectId = projectId;
            this.diffStreamId = Guid.NewGuid(); //20131202 change for diff stream division
            this.user = user;
            this.persistenceManager = pm;
            this.guidGenerationMode = guidGenerationMode;
        }

        /// <summary>
        /// Sends the mesh data batch, then nodes, then properties.
        /// </summary>
        internal void Flush()
        {
            sendOff(SceneGraphStreamInfo.StreamType.STREAM_TYPE_MeshData);
            sendOff(SceneGraphStreamInfo.StreamType.STREAM_TYPE_MeshNode);
            sendOff(SceneGraphStreamInfo.StreamType.STREAM_TYPE_ObjectProperty);
        }

        /// <summary>
        /// Adds diffs in order and stops at the first one Add rejects, returning false; earlier
        /// diffs stay queued and later ones are not attempted.
        /// </summary>
        internal bool AddFromList(List<SceneGraphDiff> list)
        {
            foreach(SceneGraphDiff diff in list)
                if (!Add(diff)) 
                    return false;
            return true;
        }

        /// <summary>
        /// Add a diff to the internal list
        /// </summary>
        /// <param name="dif"></param>
        /// <returns>true if the diff was added properly, false if the Diff was not added due to size limitation and a DiffStream flush</returns>
        internal bool Add(SceneGraphDiff dif)
        {
            // A still-empty scene id means SetCurrentIdAndVersion has not run.
            if (currentSceneId == Guid.Empty) 
                throw (new ArgumentException("Must call SetCurrentIdAndVersion() before Add()."));
            // First diff for this scene: register its stream info, stamp the root with the
            // resulting version, and queue a full UPDATE_NODE of the root ahead of the diff.
            if (!scenesThatHaveDiffsAdded.Contains(currentSceneId))
            {
                scenesThatHaveDiffsAdded.Add(currentSceneId);
                // The apply-to version is passed as the record's previous version, and the record
                // is marked as not already stored.
                updateSceneGraphStreamInfo(currentSceneId, currentResultingVersion, currentApplyToVersion, currentSceneName,
                    parentPMrootId, parentPMrootVersion, false);
                currentPMroot.Version = currentResultingVersion;
                currentPMroot.SetPMRootData(false, currentSceneId, currentResultingVersion);
                bool restDone = false;
                Guid affectedGuid = lanravan.Guid.Convert(dif.AffectedGuid);
                // If this first diff targets the root itself as an UPDATE_NODE or NEW_SCENE, it is
                // replaced by one carrying the full root so no separate root update is queued; the
                // replacement then goes through the switch below like any other diff.
                if (affectedGuid == currentSceneId)
                {
                    // This is an update diff, so change it to either a new or update diff to contain its complete info
                    switch (dif.DiffType)
                    {
                        case SceneGraphDiff.Types.DiffType.UPDATE_NODE:
                            dif = DiffHelper.UpdateNode(affectedGuid, currentPMroot.ToProtoBuf(false), Guid.Empty);
                            restDone = true;
                            break;
                        case SceneGraphDiff.Types.DiffType.NEW_SCENE:
                            dif = DiffHelper.NewScene(affectedGuid, currentPMroot);
                            restDone = true;
                            break;
                    }
                }
                if (!restDone)
                    nodeDiffList.Add(DiffHelper.UpdateNode(currentSceneId, currentPMroot.ToProtoBuf(false), Guid.Empty));
            }

            switch (dif.DiffType)
            {
                // Mesh additions check both caps before adding, so the batch is sent when it
                // already holds 100 diffs or this diff would cross the byte cap.
                case SceneGraphDiff.Types.DiffType.ADD_MESH_DATA:
                    int serializedSize = dif.SerializedSize;
                    if (meshDiffList.Count >= MAX_NUM_MESHDATA_DIFFS_PER_LIST || 
                        ((currentByteSizeOfMeshDataList + serializedSize) > MAX_BYTESIZE_PER_LIST))
                    {
                        sendOff(SceneGraphStreamInfo.StreamType.STREAM_TYPE_MeshData);
                        currentByteSizeOfMeshDataList = 0;
                    }
                    currentByteSizeOfMeshDataList += serializedSize;
                    meshDiffList.Add(dif);
                    break;
                // Removals count only toward the diff cap, checked after adding, so the batch is
                // sent as soon as it holds 100.
                case SceneGraphDiff.Types.DiffType.REMOVE_MESH_DATA:
                    meshDiffList.Add(dif);
                    if (meshDiffList.Count >= MAX_NUM_MESHDATA_DIFFS_PER_LIST)
                        sendOff(SceneGraphStreamInfo.StreamType.STREAM_TYPE_MeshData);
                    break;
                // All three property diff kinds share one batch with a 1000-diff cap and the byte
                // cap, checked before adding.
                case SceneGraphDiff.Types.DiffType.ADD_OBJECT_PROPERTY:
                case SceneGraphDiff.Types.DiffType.UPDATE_OBJECT_PROPERTY:
                case SceneGraphDiff.Types.DiffType.REMOVE_OBJECT_PROPERTY:
                    int serializedSize2 = dif.SerializedSize;
                    if (propDiffList.Count >= MAX_NUM_PROP_DIFFS_PER_LIST ||
                        ((currentByteSizeOfObjectPropertyList + serializedSize2) > MAX_BYTESIZE_PER_LIST))
                    {
                        sendOff(SceneGraphStreamInfo.StreamType.STREAM_TYPE_ObjectProperty);
                        currentByteSizeOfObjectPropertyList = 0;
                    }
                    currentByteSizeOfObjectPropertyList += serializedSize2;
                    propDiffList.Add(dif);
                    break;
                // Every other diff type goes to the node batch; size starts as this diff's
                // serialized size and grows by any removals queued for duplicate ids, so the cap
                // check covers them too.
                default:
                    int size = dif.SerializedSize;
                    switch (dif.DiffType)
                    {
                        case SceneGraphDiff.Types.DiffType.ADD_NODE:
                            Guid nodeGuid = lanravan.Guid.Convert(dif.Node.Guid);
                            // objectsWithDuplicateIds maps a node guid to a count, and that many
                            // REMOVE_NODE diffs are queued ahead of the add, e.g. a count of 2
                            // queues two removals; the entry is then dropped so later diffs for
                            // that guid are unaffected.
                            if(ExportRevitToM6.objectsWithDuplicateIds.ContainsKey(nodeGuid))
                            {
                                int num = ExportRevitToM6.objectsWithDuplicateIds[nodeGuid];
                                for (int i = 0; i < num; i++)
                                {
                                    //Due to the use of xml ids, the new object will not have the correct id. Delete the wrong object(s) from the tree.
                                    SceneGraphDiff deletion = DiffHelper.RemoveNode(Guid.Empty, nodeGuid);
                                    nodeDiffList.Add(deletion);
                                    size += deletion.SerializedSize;
                                }
                                ExportRevitToM6.objectsWithDuplicateIds.Remove(nodeGuid);
                            }
                            nodesAdded++;
                            break;
                        case SceneGraphDiff.Types.DiffType.UPDATE_NODE:
                            Guid b = lanravan.Guid.Convert(dif.AffectedGuid); 
                            if(ExportRevitToM6.objectsWithDuplicateIds.ContainsKey(b))
                            {
                                int num = ExportRevitToM6.objectsWithDuplicateIds[b];
                                for (int i = 0; i < num; i++)
                                {
                                    //Accidentally targeted the wrong object upon export due to the use of xml ids 
                                    //Remove the target from the tree and turn this diff into an add.
                                    SceneGraphDiff deletion = DiffHelper.RemoveNode(Guid.Empty, b);
                                    nodeDiffList.Add(deletion);
                                    size += deletion.SerializedSize;
                                }

                                // After the removals the update is rebuilt as an ADD_NODE carrying
                                // the same node and the diff's guid.
                                SceneGraphDiff.Builder diff = SceneGraphDiff.CreateBuilder();
                                diff.DiffType = SceneGraphDiff.Types.DiffType.ADD_NODE;
                                diff.AffectedGuid = dif.Guid;
                                diff.Node = dif.Node;
                                dif = diff.Build();
                                ExportRevitToM6.objectsWithDuplicateIds.Remove(b);
                            }
                            nodesUpdated++;
                            break;
                        case SceneGraphDiff.Types.DiffType.REMOVE_NODE:
                            nodesRemoved++;
                            break;
                    }
                    // Sends the node batch when 500 diffs are pending or the bytes would cross the
                    // cap.
                    if (nodeDiffList.Count >= MAX_NUM_NODE_DIFFS_PER_LIST ||
                        ((currentByteSizeOfNodeList + size) > MAX_BYTESIZE_PER_LIST))
                    {
                        sendOff(SceneGraphStreamInfo.StreamType.STREAM_TYPE_MeshNode);
                        currentByteSizeOfNodeList = 0;
                    }
                    // Reaching this requires a send above, so the counter is zero and only a diff
                    // whose own size, with its queued removals, exceeds the cap is rejected; false
                    // is returned and the diff is not queued.
                    if ((currentByteSizeOfNodeList + size) > MAX_BYTESIZE_PER_LIST)
                        return false;
                    currentByteSizeOfNodeList += size;
                    nodeDiffList.Add(dif);
                    break;
            }
            return true;
        }

        /// <summary>
        /// True once Add has run for the scene id, whether or not any list has been written yet.
        /// </summary>
        internal bool HaveDiffsBeenAddedToScene(Guid sceneId)
        {
            return scenesThatHaveDiffsAdded.Contains(sceneId);
        }
    }
}
