/*
 * Acts as the top node of a scene graph and holds scene-wide state: an up axis, creator
 * application details, level elevations, project manager (PM) root data, export settings and a
 * two-way index between tag name/value pairs and node Guids. Lookups by Guid, Revit uniqueId or
 * filter walk the tree with small INodeVisitor classes, while most tag queries read the index and
 * then the nested root nodes registered with this root. ToSceneGraphProto and FromSceneGraphProto
 * move the tree and its referenced mesh data to and from protocol buffers, using
 * MeshDataRepository as the shared mesh store.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using lanravan;
using Google.ProtocolBuffers;
using Guid = System.Guid;


namespace PelteFen
{
    [System.Serializable]
    public class SceneGraphRootNode : AbstractSceneGraphNode
    {
        public static readonly String TAG_MATERIALNAME_CAD = "Material Name - CAD";
        /// <summary>
        /// Category name under which PhysicalTypeTagger records each mesh node's physical type in
        /// the tag index.
        /// </summary>
        public static readonly String TAG_PHYSICAL_TYPE = "Tag_PhysicalType";
        public static readonly String TAG_LEVEL = "Tag_Level";
        public static readonly String TAG_USER = "Tag_User";
        public static readonly String TAG_OVERSIZED_GEOM = "Oversized Geometry";


        public static readonly string APP_REVIT_ARCHITECTURE_2008 = "Revit Architecture 2008";

        /// <summary>
        /// visitor class to find all nodes matching a filter
        /// </summary>
        ///
        private class NodeFinder_ByFilter : INodeVisitor
        {
            /// <summary>
            /// Set by each Search call; VisitNode reads it for every visited node.
            /// </summary>
            private INodeFilter filter;
            /// <summary>
            /// Matches accumulate here and are never cleared, so GetNodes(INodeFilter) creates a
            /// fresh finder per call to start with an empty list.
            /// </summary>
            private List<ISceneGraphNode> searchResult = new List<ISceneGraphNode>();

            /// <summary>
            /// Returns the internal list itself, in visit order, after the traversal started at
            /// startNode has finished.
            /// </summary>
            public List<ISceneGraphNode> Search(INodeFilter filter, ISceneGraphNode startNode)
            {
                this.filter = filter;
                startNode.AcceptVisitor(this);
                return searchResult;
            }

            public NodeVisitorResult VisitNode(ISceneGraphNode node)
            {
                if (filter.IsMatch(node))
                {
                    searchResult.Add(node);
                }

                // Always continuing means the whole tree under startNode is visited, so every
                // matching node is collected, not just the first.
                return NodeVisitorResult.CONTINUE;
            }
        }

        private class NodeFinder_ByGuid : INodeVisitor
        {
            private Guid guid;

            /// <summary>
            /// Stays null when no visited node has the requested Guid, which is what GetNode(Guid)
            /// then returns.
            /// </summary>
            private ISceneGraphNode searchResult;

            public ISceneGraphNode Search(Guid guid, ISceneGraphNode startNode)
            {
                this.guid = guid;
                startNode.AcceptVisitor(this);
                return searchResult;
            }

            public NodeVisitorResult VisitNode(ISceneGraphNode node)
            {
                // On a match the found node is stored and ABORT ends the traversal, so with
                // duplicate Guids the first node in visit order wins.
                if (guid.Equals(node.Guid))
                {
                    searchResult = node;
                    return NodeVisitorResult.ABORT;
                }

                return NodeVisitorResult.CONTINUE;
            }
        }

        /// <summary>
        /// visitor class to find a node by its Revit uniqueId
        /// </summary>
        ///
        public class NodeFinder_ByRevitUniqueId : INodeVisitor
        {
            private String revitUniqueId;

            private ISceneGraphNode searchResult;

            /// <summary>
            /// The search string must not be null, since VisitNode calls Equals on it; nodes whose
            /// RevitUniqueId is null simply do not match.
            /// </summary>
            public ISceneGraphNode Search(String revitUniqueId, ISceneGraphNode startNode)
            {
                this.revitUniqueId = revitUniqueId;
                startNode.AcceptVisitor(this);
                return searchResult;
            }

            public NodeVisitorResult VisitNode(ISceneGraphNode node)
            {
                if (revitUniqueId.Equals(node.RevitUniqueId))
                {
                    // As with the Guid finder, the first node in visit order with this uniqueId is
                    // kept and ABORT stops the walk.
                    searchResult = node;
                    return NodeVisitorResult.ABORT;
                }

                return NodeVisitorResult.CONTINUE;
            }
        }

        /// <summary>
        /// Visitor class to prepopulate mesh repository
        /// based on root and its descendants
        /// </summary>
        private class MeshMapPostDeserializationRepopulationMachine : INodeVisitor
        {
            private SceneGraphRootNode scene;

            /// <summary>
            /// The constructor performs the whole traversal itself, so creating an instance is all
            /// OnDeserialized needs to do; the stored scene is not read afterwards.
            /// </summary>
            internal MeshMapPostDeserializationRepopulationMachine(SceneGraphRootNode scene)
            {
                this.scene = scene;
                scene.AcceptVisitor(this);
            }

            public NodeVisitorResult VisitNode(ISceneGraphNode node)
            {
                // Relies on every POLY_MESH node being a MeshNode; the as-cast yields the mesh
                // node whose attached MeshData is pushed into the repository.
                if (node.NodeType == SceneGraphNode.Types.NodeType.POLY_MESH)
                {
                    MeshNode meshNode = (node as MeshNode);
                    if (meshNode.MeshData != null)
                    {
                        Guid guid = Guid.Empty;
                        // Mesh data whose Guid equals Guid.Empty is left out of the repository;
                        // only attached, non-null MeshData is considered.
                        if (!guid.Equals(meshNode.MeshData.Guid))
                        {
                            MeshDataRepository.Add(meshNode.MeshData);
                        }
                    }
                }

                return NodeVisitorResult.CONTINUE;
            }
        }

        private class PhysicalTypeTagger : INodeVisitor
        {
            private SceneGraphRootNode rootNode;

            /// <summary>
            /// The root whose tag index receives the tags; SetPhysicalTypeTags passes itself and
            /// starts the traversal from itself.
            /// </summary>
            public PhysicalTypeTagger(SceneGraphRootNode rootNode)
            {
                this.rootNode = rootNode;
            }

            public NodeVisitorResult VisitNode(ISceneGraphNode node)
            {
                if (node.NodeType == SceneGraphNode.Types.NodeType.POLY_MESH)
                {
                    // Going through AddTagToNode replaces any earlier physical type tag on the
                    // same node, so running the tagger twice still leaves one value per mesh node.
                    TagNameValuePair tag = new TagNameValuePair(TAG_PHYSICAL_TYPE, ((node as MeshNode).PhysicalType).ToString("G"));
                    rootNode.AddTagToNode(tag, node.Guid);
                }

                return NodeVisitorResult.CONTINUE;
            }
        }

        /// <summary>
        /// Visitor class to accumulate Guids of
        /// all mesh data in the scene
        /// </summary>
        private class MeshDataGuidAccumulator : INodeVisitor
        {
            /// <summary>
            /// Read by ToSceneGraphProto after the traversal; holds each referenced mesh Guid once,
            /// in order of first discovery.
            /// </summary>
            public List<Guid> meshGuids = new List<Guid>();

            public NodeVisitorResult VisitNode(ISceneGraphNode node)
            {
                if (node.NodeType == SceneGraphNode.Types.NodeType.POLY_MESH)
                {
                    MeshNode meshNode = (node as MeshNode);
                    Guid guid = meshNode.MeshDataGuid;
                    // Deduplicates by linear search: three mesh nodes sharing one MeshData Guid
                    // produce a single entry, so that mesh is written to the repository only once.
                    if ((guid != Guid.Empty) && !meshGuids.Contains(guid))
                    {
                        meshGuids.Add(guid);
                    }
                }

                return NodeVisitorResult.CONTINUE;
            }
        }

        /// <summary>
        /// Scene version Guid, written and read through SceneGraphRootData and exposed by the
        /// Version property.
        /// </summary>
        private Guid version = Guid.Empty;

        private Vector3 upAxis = Vector3.UP;

        private string createdByAppName = "";

        private string createdByAppVersion = "";

        private string createdByAppFilePath = "";

        /// <summary>
        /// Level name to elevation; entries are added or overwritten by SetLevelElevation and are
        /// not removed by any method here.
        /// </summary>
        private Dictionary<String, double> levelMap = new Dictionary<string, double>();

        /// <summary>
        /// PM fields are set by SetPMRootData or by FromSceneGraphRootData, and written to protobuf
        /// only while isPMroot is true.
        /// </summary>
        private bool isPMroot = false;

        private Guid PMrootId = Guid.Empty;

        private Guid PMversionId = Guid.Empty;

        private bool isPMproxy = false;

        /// <summary>
        /// Tag pair to tagged node Guids; AddTagToNode, RemoveNodeTag and RemoveTaggedGuidList
        /// update it together with guidToTagListMap, so a change to one map needs the matching
        /// change to the other.
        /// </summary>
        private Dictionary<TagNameValuePair, List<Guid>> tagToGuidListMap = new Dictionary<TagNameValuePair, List<Guid>>();

        /// <summary>
        /// Reverse view of tagToGuidListMap: node Guid to that node's tags, holding at most one
        /// value per tag name when filled through AddTagToNode.
        /// </summary>
        private Dictionary<Guid, List<TagNameValuePair>> guidToTagListMap = new Dictionary<Guid, List<TagNameValuePair>>();

        /// <summary>
        /// Category names in order of first use; this order drives the order of CategoryTagSets in
        /// ToSceneGraphRootData and the index-based tag comparison in IsEquivalent.
        /// </summary>
        private List<String> tagNameList = new List<String>();

        /// <summary>
        /// Roots consulted by the nested-aware tag lookups; this list is not written by
        /// ToSceneGraphRootData, so FromProtoBuf and Clone start with no registrations.
        /// </summary>
        private List<SceneGraphRootNode> nestedRootNodeList = new List<SceneGraphRootNode>();

        private string[] EMPTY_STRING_ARRAY = new string[0];

        private ReadOnlyCollection<Guid> EMPTY_GUID_LIST = new ReadOnlyCollection<Guid>(new List<Guid>());

        private lanravan.SceneGraphExportSettings exportSettings;    // share for SceneGraphRootNode and PM assembly root node

        /// <summary>
        /// Parameterless construction gives the default name, which Clone and deserialization then
        /// overwrite from protobuf data.
        /// </summary>
        public SceneGraphRootNode() : this("unnamed scene")
        {
        }

        public SceneGraphRootNode(String name) : base(name)
        {
        }

        /// <summary>
        /// Optional. Set parameters for project manager (PM) root nodes
        /// If isProxy is true, this root node contains only bounding box data
        /// instead of the usual full geometry and visibility data
        /// </summary>
        /// <param name="isProxy"></param>
        /// <param name="rootId"></param>
        /// <param name="versionId"></param>
        public void SetPMRootData(bool isProxy, Guid rootId, Guid versionId)
        {
            // Sets the PM flag to true every time; apart from FromSceneGraphRootData reading a
            // false flag, nothing here clears it again.
            isPMroot = true;
            isPMproxy = isProxy;
            PMrootId = rootId;
            PMversionId = versionId;
        }

        public void SetPMRootData(bool isProxy, Guid rootId, Guid versionId, lanravan.SceneGraphExportSettings exportSettings)
        {
            SetPMRootData(isProxy, rootId, versionId);
            // The settings are emitted by ToSceneGraphRootData whenever they are not null,
            // independently of the PM flag.
            this.ExportSettings = exportSettings;
        }

        public bool IsPMroot
        {
            get { return isPMroot; }
        }

        public Guid PMrootID
        {
            get { return PMrootId; }
        }

        public Guid PMversionID
        {
            get { return PMversionId; }
        }

        public bool IsPMproxy
        {
            get { return isPMproxy; }
        }

        /// <summary>
        /// Walks upward through enclosing roots: a nested root without the PM flag asks its
        /// parent's root, and so on, until a PM root is found or a root without a parent ends the
        /// walk with null.
        /// </summary>
        public SceneGraphRootNode GetPMRoot()
        {
            if (IsPMroot)
            {
                return this;
            }

            if (Parent != null)
            {
                // GetRoot returns the nearest enclosing SceneGraphRootNode; since this class's
                // GetRoot returns itself, each step lands on the next root up and recursion
                // continues from there.
                SceneGraphRootNode root = Parent.GetRoot();
                if (root != null)
                {
                    return root.GetPMRoot();
                }
            }
            return null;
        }

        public void RegisterNestedSceneGraphRootNode(SceneGraphRootNode nestedRootNode)
        {
            // Null and already registered roots are ignored, so registering the same nested root
            // twice does not make lookups report its tags twice.
            if (nestedRootNode != null && !nestedRootNodeList.Contains(nestedRootNode))
            {
                nestedRootNodeList.Add(nestedRootNode);
            }
        }

        public void UnregisterNestedSceneGraphRootNode(SceneGraphRootNode nestedRootNode)
        {
            // Removing a root that was never registered has no effect.
            nestedRootNodeList.Remove(nestedRootNode);
        }


        /// <summary>
        ///    serializes the SceneGraphRootNode in protocol buffers format. 
        ///    NOTE -- this implementation does not send any MeshData. It merely
        ///    determines which unique mesh data elements are currently referenced 
        ///    by the graph and copies those elements into the SceneGraph.MeshRepository.
        ///    
        ///    THEREFORE, this throws if a referenced MeshData is not present
        ///    in the MeshDataRepository.
        /// </summary>
        /// <returns></returns>
        public SceneGraph ToSceneGraphProto()
        {
            // add geometry objects first
            MeshDataGuidAccumulator v = new MeshDataGuidAccumulator();
            // Collecting the unique mesh Guids first lets the repository section be built before
            // the node tree.
            this.AcceptVisitor(v);

            SceneGraph.Builder sceneGraph = SceneGraph.CreateBuilder();

            // Each unique Guid is resolved through MeshDataRepository and written as one
            // repository entry, in the order the accumulator found it.
            foreach (Guid meshGuid in v.meshGuids)
            {
                MeshData meshData = MeshDataRepository.Get(meshGuid);
                if (meshData != null)
                {
                    sceneGraph.AddMeshRepository(meshData.ToProtoBuf());
                }
                else
                {
                    // Fails on the first missing Guid before the node tree is serialized, so no
                    // partial SceneGraph is returned.
                    throw new Exception("MDR does not contain MeshData guid");
                }
            }

            // The root node and all its descendants are written; nodes refer to meshes by Guid,
            // resolved later against the repository section.
            sceneGraph.RootNode = ToProtoBuf(true);
            return sceneGraph.Build();
        }


        /// <summary>
        ///    deserializes a serialized protocol buffers formatted node
        ///    Warning: destroys all data currently in node
        ///    Note this will re-map all MeshNodes in the graph to their corresponding
        ///    MeshData objects in the MeshDataRepository. The MDR will be prepopulated
        ///    with any MeshData objects that ship in the protobuf.
        ///    NOTE that these MeshData objects will be retained in MDR defensively so it's possible
        ///    for the MDR to accumulate extraneous data.
        /// </summary>
        /// <param name="sceneGraph_pb"></param>
        public void FromSceneGraphProto(SceneGraph sceneGraph_pb)
        {
            // the serialized scenegraph contains a repository of all referenced mesh data objects
            // de-serialize first.
            foreach (lanravan.MeshData meshPb in sceneGraph_pb.MeshRepositoryList)
            {
                MeshData md = new MeshData();
                md.FromProtoBuf(meshPb);
                MeshDataRepository.Add(md);
            }

            // de-serialize the tree, which will restore node linkages to the M.D. mesh data
            this.FromProtoBuf(sceneGraph_pb.RootNode, true/*includeChildren*/);
        }


        /// <summary>
        /// Returning itself ends the upward walk in GetPMRoot at the nearest root.
        /// </summary>
        public override SceneGraphRootNode GetRoot()
        {
            return this;
        }


        /// <summary>
        /// Writes only the node tree; unlike ToSceneGraphProto it carries no mesh repository, so
        /// mesh data must be available elsewhere on the reading side.
        /// </summary>
        public byte[] Serialize()
        {
            return ToProtoBuf(true).ToByteArray();
        }


        public void SerializeToOstream(System.IO.Stream ostream)
        {
            // Same tree-only payload as Serialize, written straight to the stream; the stream is
            // neither flushed nor closed here.
            ToProtoBuf(true).WriteTo(ostream);
        }


        public TaggedGuidList ToTaggedGuidList(TagNameValuePair tag)
        {
            TaggedGuidList.Builder taggedGuidListBuilder = TaggedGuidList.CreateBuilder();
            // Only the tag value is stored; the category name travels in the enclosing
            // CategoryTagSet built by ToCategoryTagSet.
            taggedGuidListBuilder.SetTag(tag.TagValue);
            // Reads this root's map only; an unknown tag still yields a list carrying the value
            // and no Guids.
            if (tagToGuidListMap.ContainsKey(tag))
            {
                foreach (Guid guid in tagToGuidListMap[tag])
                {
                    taggedGuidListBuilder.AddGuidList(lanravan.Guid.Convert(guid));
                }
            }
            return taggedGuidListBuilder.Build();
        }



        /// <summary>
        /// Builds one TaggedGuidList per value found under tagName in this root's map, in
        /// dictionary enumeration order; an unknown category gives a set with just its name.
        /// </summary>
        public CategoryTagSet ToCategoryTagSet(string tagName)
        {
            CategoryTagSet.Builder tagSetBuilder = CategoryTagSet.CreateBuilder();
            tagSetBuilder.SetTagCategoryName(tagName);

            foreach (TagNameValuePair tag in tagToGuidListMap.Keys)
            {
                if (tagName.Equals(tag.TagName))
                {
                    tagSetBuilder.AddTaggedGuidList(ToTaggedGuidList(tag));
                }
            }
            return tagSetBuilder.Build();
        }



        /// <summary>
        /// Deserializes this SceneGraphRootNode from the specified SceneGraphNode
        /// </summary>
        public override void FromProtoBuf(SceneGraphNode pb, bool includeChildren)
        {
            // The type check runs before any field is touched, so a wrong node type leaves this
            // node unchanged.
            if (pb.NodeType != SceneGraphNode.Types.NodeType.SCENE_GRAPH_ROOT)
            {
                throw new Exception("lanravan.SceneGraphNode is a not a SceneGraphRootNode");
            }

            // Base fields are copied before the root data check, so a message without root data
            // throws after the base fields have already been overwritten.
            copyFromProtoBuf(pb);

            if (pb.HasSceneGraphRootData)
            {
                FromSceneGraphRootData(pb.SceneGraphRootData);
            }
            else
            {
                throw new Exception("lanravan.SceneGraphNode has ROOT_NODE type but doesn't have SceneGraphRootData message");
            }

            if (includeChildren)
            {
                // Children are rebuilt only on request, which lets Clone(false) copy this node
                // alone.
                addChildren(pb);
            }
        }



        /// <summary>
        /// Fills in a SceneGraphNode object and its Children from this SceneGraphRootNode
        /// </summary>
        /// <value></value>
        public override SceneGraphNode ToProtoBuf(bool includeChildren)
        {
            SceneGraphNode.Builder nodeBuilder = SceneGraphNode.CreateBuilder();

            // Base fields are written first; the lines below then set the root node type and an
            // Unknown physical type.
            copyToProtoBuf(nodeBuilder);

            nodeBuilder.NodeType = SceneGraphNode.Types.NodeType.SCENE_GRAPH_ROOT;
            nodeBuilder.PhysicalType = SceneGraphNode.Types.PhysicalType.Unknown;
            nodeBuilder.SceneGraphRootData = ToSceneGraphRootData();

            if (includeChildren)
            {
                protorizeChildren(nodeBuilder);
            }

            return nodeBuilder.Build();
        }



        /// <summary>
        /// Returns a serialized SceneGraphRootData object containing the data for this node's 
        /// version and upAxis vectors
        /// </summary>
        /// <value></value>
        public SceneGraphRootData ToSceneGraphRootData()
        {
            SceneGraphRootData.Builder pb = SceneGraphRootData.CreateBuilder();

            pb.Version = lanravan.Guid.Convert(version);

            // Categories are written in tagNameList order; each one is expanded through
            // ToCategoryTagSet from this root's own map.
            foreach (string tagName in tagNameList)
            {
                pb.AddCategoryTagSets(this.ToCategoryTagSet(tagName));
            }

            pb.UpAxis = this.UpAxis.ToProtoBuf();
            pb.AppName = this.CreatedByAppName;
            pb.AppVersion = this.CreatedByAppVersion;
            pb.AppFilePath = this.CreatedByAppFilePath;

            // Level entries follow dictionary enumeration order; FromSceneGraphRootData reads them
            // back by name, so the order carries no meaning.
            foreach (KeyValuePair<string, double> pair in levelMap)
            {
                LevelMapItem.Builder level = LevelMapItem.CreateBuilder();
                level.LevelName = pair.Key;
                level.LevelElevation = pair.Value;
                pb.AddLevelMap(level);
            }
            
            // PM fields are omitted entirely for non-PM roots, leaving the reader's defaults in
            // place.
            if (isPMroot)
            {
                pb.IsPmRoot = isPMroot;
                pb.IsPmProxy = isPMproxy;
                pb.PmRootId = lanravan.Guid.Convert(PMrootId);
                pb.PmVersionId = lanravan.Guid.Convert(PMversionId);
            }
			if(exportSettings != null)
            {
                pb.ExportSettings = exportSettings;
			}

            return pb.Build();
        }



        /// <summary>
        /// Populates this node using the version info in the specified protocol buffers SceneGraphRootData object
        /// </summary>
        /// <param name="pb"></param>
        public void FromSceneGraphRootData(SceneGraphRootData pb)
        {
            version = lanravan.Guid.Convert(pb.Version);

            // Existing tags are cleared only when the message brings at least one category; a
            // message with zero categories leaves the current tag index as it was.
            if (pb.CategoryTagSetsCount > 0)
            {
                ClearAllCategoryTags();
                for (int i = 0; i < pb.CategoryTagSetsCount; i++)
                {
                    CategoryTagSet cts = pb.CategoryTagSetsList[i];
                    // Because the index was just cleared, the categories are re-added in message
                    // order, which rebuilds tagNameList in the serialized order.
                    this.SetCategoryTagSet(cts.TagCategoryName, cts);
                }
            }

            UpAxis = PelteFen.Vector3.FromProtoBuf(pb.UpAxis);
            CreatedByAppName = pb.AppName;
            CreatedByAppVersion = pb.AppVersion;
            CreatedByAppFilePath = pb.AppFilePath;
            // Overwritten unconditionally from the message, unlike the tag index.
            this.ExportSettings = pb.ExportSettings;

            // Levels are merged through SetLevelElevation: names in the message overwrite existing
            // elevations, and levels absent from the message stay.
            for (int i = 0; i < pb.LevelMapCount; i++)
            {
                SetLevelElevation(pb.LevelMapList[i].LevelName, pb.LevelMapList[i].LevelElevation); 
            }

            // Assignment inside the condition: isPMroot takes the message value, and only when it
            // is true are the proxy flag and IDs replaced; when false they keep their previous
            // values.
            if (isPMroot = pb.IsPmRoot)
            {
                isPMproxy = pb.IsPmProxy;
                PMrootId = lanravan.Guid.Convert(pb.PmRootId);
                PMversionId = lanravan.Guid.Convert(pb.PmVersionId);
            }
        }

        /// <summary>
        /// Applies per-object visibility first and per-tag visibility second, so for a node listed
        /// both ways the tag setting wins; for example object says visible, tag says hidden, node
        /// ends hidden.
        /// </summary>
        public void SetVisibility(VisibilityState visibilityState_pb)
        {
            foreach (VisibilityState.Types.GuidBoolPair tvpair in visibilityState_pb.ObjectVisibilityList)
            {
                // Each entry triggers a full GetNode traversal from this root; Guids with no node
                // in this tree are skipped without error.
                ISceneGraphNode node = GetNode(lanravan.Guid.Convert(tvpair.ObjectGuid));
                if (node != null)
                {
                    node.IsVisible = tvpair.Visibility;
                }
            }


            foreach (VisibilityState.Types.TagSet tagSet_pb in visibilityState_pb.TagSetList)
            {
                foreach (VisibilityState.Types.StringBoolPair tv in tagSet_pb.TagVisibilityList)
                {
                    // GetGuidListForTag also returns Guids from nested roots, but each is resolved
                    // by GetNode from this root, and those not found are skipped.
                    List<Guid> guidList = GetGuidListForTag(new TagNameValuePair(tagSet_pb.TagName, tv.TagValue));
                    foreach (Guid guid in guidList)
                    {
                        ISceneGraphNode node = GetNode(guid);
                        if (node != null)
                        {
                            node.IsVisible = tv.Visibility;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Removes all tag to guidList mappings in this SceneGraphRootNode
        /// </summary>
        public void ClearAllCategoryTags()
        {
            // Clears all three tag structures together; level elevations, PM data and nested root
            // registrations are untouched.
            tagToGuidListMap.Clear();
            guidToTagListMap.Clear();
            tagNameList.Clear();
        }



        /// <summary>
        /// Returns a protocol buffers Camera copy of cameraSettingsSrc, transformed by this Scene Graph's root node transform
        /// using the supplied builder (to avoid a memory allocation)
        /// NOTE that this implementation ignore field-of-view, hither and yon properties
        /// </summary>
        /// <param name="cameraSettingsSrc"></param>
        public void TransformCamera(CameraSettings cameraSettingsSrc, ref CameraSettings.Builder camBuilder)
        {
            // The three protobuf vectors are copied into PelteFen.Vector3 values so the node's
            // Transform can multiply them.
            PelteFen.Vector3 srcPos = new PelteFen.Vector3(cameraSettingsSrc.Position.X,
                                                 cameraSettingsSrc.Position.Y,
                                                 cameraSettingsSrc.Position.Z);
            PelteFen.Vector3 srcLookAt = new PelteFen.Vector3(cameraSettingsSrc.LookAt.X,
                                                    cameraSettingsSrc.LookAt.Y,
                                                    cameraSettingsSrc.LookAt.Z);
            PelteFen.Vector3 srcUp = new PelteFen.Vector3(cameraSettingsSrc.UpAxis.X,
                                                cameraSettingsSrc.UpAxis.Y,
                                                cameraSettingsSrc.UpAxis.Z);

            // transform using this node's transform (not including parent transforms)
            PelteFen.Vector3 pos = this.Transform * srcPos;
            PelteFen.Vector3 lookAt = this.Transform * srcLookAt;
            PelteFen.Vector3 up = this.Transform * srcUp;

            // One builder is reused; each vector is built and assigned before X, Y and Z are
            // overwritten for the next one.
            lanravan.Vector3.Builder vb = lanravan.Vector3.CreateBuilder();
            vb.X = pos.X;
            vb.Y = pos.Y;
            vb.Z = pos.Z;
            // Only Position, LookAt and UpAxis are assigned on camBuilder; any other field keeps
            // the value the caller already set.
            camBuilder.Position = vb.Build();

            vb.X = lookAt.X;
            vb.Y = lookAt.Y;
            vb.Z = lookAt.Z;
            camBuilder.LookAt = vb.Build();

            vb.X = up.X;
            vb.Y = up.Y;
            vb.Z = up.Z;
            camBuilder.UpAxis = vb.Build();
        }


        public override ISceneGraphNode Clone(bool includeChildren)
        {
            SceneGraphRootNode node = new SceneGraphRootNode();

            // Cloning is a protobuf round trip, so only state written by ToProtoBuf is copied;
            // nested root registrations are not, and mesh data is shared by Guid rather than
            // duplicated.
            SceneGraphNode node_pb = ToProtoBuf(includeChildren);

            node.FromProtoBuf(node_pb, includeChildren);

            return node;
        }


        public override bool IsEquivalent(ISceneGraphNode other, bool propagateToChildren, ref StringBuilder failureMsg)
        {

            // Base node fields are compared first; the root-specific checks below run only when
            // they pass.
            if (!base.IsEquivalent(other, propagateToChildren, ref failureMsg))
            {
                return false;
            }

            // A non-root other node makes the result false at the end without appending any
            // message.
            if (other is SceneGraphRootNode)
            {
                SceneGraphRootNode otherRootNode = (SceneGraphRootNode)other;

                if (!this.UpAxis.Equals(otherRootNode.UpAxis))
                {
                    failureMsg.AppendFormat("UpAxis mismatch for nodes {0} / {1}",
                                            this.Name,
                                            other.Name);
                    return false;
                }
                if (!this.CreatedByAppName.Equals(otherRootNode.CreatedByAppName))
                {
                    failureMsg.AppendFormat("CreatedByAppName mismatch for nodes {0} / {1}",
                                            this.Name,
                                            other.Name);
                    return false;
                }
                if (!this.CreatedByAppVersion.Equals(otherRootNode.CreatedByAppVersion))
                {
                    failureMsg.AppendFormat("CreatedByAppVersion mismatch for nodes {0} / {1}",
                                            this.Name,
                                            other.Name);
                    return false;
                }
                if (!this.CreatedByAppFilePath.Equals(otherRootNode.CreatedByAppFilePath))
                {
                    failureMsg.AppendFormat("CreatedByAppFilePath mismatch for nodes {0} / {1}",
                                            this.Name,
                                            other.Name);
                    return false;
                }

                // check all tags and tag values and tag guid mappings
                List<String> mytags = this.GetAllTagNames();
                List<String> othertags = otherRootNode.GetAllTagNames();
                if (mytags.Count != othertags.Count)
                {
                    failureMsg.AppendFormat("TagNames length mismatch for node {0} {1} / {2}",
                                            this.Name,
                                            mytags.Count,
                                            othertags.Count);
                    return false;
                }

                for (int i = 0; i < mytags.Count; i++)
                {
                    if (!mytags[i].Equals(othertags[i]))
                    {
                        failureMsg.AppendFormat("TagNames mismatch for nodes {0} / {1}  tags {2} / {3}",
                                                this.Name,
                                                other.Name,
                                                mytags[i],
                                                othertags[i]);
                        return false;
                    }

                    // Values include nested roots and are compared by index in dictionary
                    // enumeration order, so both roots must list values in the same order to
                    // match.
                    List<String> myVals = this.GetAllValuesForTag(mytags[i]);
                    List<String> otherVals = otherRootNode.GetAllValuesForTag(mytags[i]);
                    if (myVals.Count != otherVals.Count)
                    {
                        failureMsg.AppendFormat("TagValues length mismatch for nodes {0} / {1}",
                                                this.Name,
                                                other.Name);
                        return false;
                    }

                    for (int j = 0; j < myVals.Count; j++)
                    {
                        if (!myVals[j].Equals(otherVals[j]))
                        {
                            failureMsg.AppendFormat("TagValue mismatch for node {0} / tag {1}  values {2} / {3}",
                                                    this.Name,
                                                    mytags[i],
                                                    myVals[j],
                                                    otherVals[j]);
                            return false;
                        }

                        // Guid lists are compared by count and by each of this node's Guids
                        // appearing in the other list; their order does not matter.
                        List<Guid> myGuids = this.GetGuidListForTag(new TagNameValuePair(mytags[i], myVals[j]));
                        List<Guid> otherGuids = otherRootNode.GetGuidListForTag(new TagNameValuePair(mytags[i], myVals[j]));
                        if (myGuids.Count != otherGuids.Count)
                        {
                            failureMsg.AppendFormat("Tag GuidList length mismatch for nodes {0} / {1}",
                                                        this.Name,
                                                        other.Name);
                            return false;
                        }
                        foreach (Guid guid in myGuids)
                        {
                            if (!otherGuids.Contains(guid))
                            {
                                failureMsg.AppendFormat("Tag GuidList mismatch for node {0} / tag {1} / value {2} / Guid {3} missing from other",
                                                            this.Name,
                                                            mytags[i],
                                                            myVals[j],
                                                            guid);
                                return false;
                            }
                        }
                    }
                }
            }
            else
            {
                return false;
            }
            return true;

        }


        /// <summary>
        /// After the node tree has been deserialized, recreates missing tag maps and
        /// repopulates the MeshDataRepository with the MeshData of the tree's mesh nodes.
        /// </summary>
        /// <param name="context"></param>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // Formatter deserialization does not run field initializers, so these maps can arrive
            // null and are recreated before the tree is used.
            if (tagToGuidListMap == null)
            {
                tagToGuidListMap = new Dictionary<TagNameValuePair, List<Guid>>();
            }
            if (guidToTagListMap == null)
            {
                guidToTagListMap = new Dictionary<Guid, List<TagNameValuePair>>();
            }
            // Constructing the visitor walks the restored tree and re-adds each attached MeshData
            // to the repository.
            new MeshMapPostDeserializationRepopulationMachine(this);
        }


        public override lanravan.SceneGraphNode.Types.NodeType NodeType
        {
            get { return SceneGraphNode.Types.NodeType.SCENE_GRAPH_ROOT; }
        }

        public Guid Version
        {
            get { return version; }
            set { version = value; }
        }


        public Vector3 UpAxis
        {

            get { return this.upAxis; }

            set { this.upAxis = value; }

        }

        /// <summary>
        /// One foot is exactly 0.3048 m; for example 10 ft gives 3.048 m.
        /// </summary>
        public static double ConvertFeetToMeters(double feet)
        {
            return feet * 0.3048;
        }

        public static double ConvertMetersToFeet(double meters)
        {
            // 3.2808399 approximates 1 / 0.3048, so round trips drift slightly: 10 m gives
            // 32.808399 ft, which converts back to about 10.0000000152 m.
            return meters * 3.2808399;
        }

        /// <summary>
        /// Returns false when the axis already matches and true after converting; the only
        /// supported change is from BACKWARD to UP, and every other pair throws
        /// NotImplementedException.
        /// </summary>
        public bool ConvertUpAxis(Vector3 targetUp)
        {
            if (targetUp.Equals(UpAxis))
            {
                return false;    // no transform is necessary
            }

            if (Vector3.UP.Equals(targetUp))
            {
                if (Vector3.BACKWARD.Equals(UpAxis))
                {
                    // A rotation of -π/2 about X is placed to the left of the existing Transform,
                    // and UpAxis is updated so a second call with UP returns false.
                    Matrix m = Matrix.CreateRotationX(-Math.PI / 2.0);
                    Transform = m * Transform;
                    UpAxis = Vector3.UP;
                }
                else
                {
                    throw new NotImplementedException();
                }
            }
            else
            {
                throw new NotImplementedException();
            }

            return true;
        }


        /// <summary>
        /// Reads this root's map only; the Guid lists in the result are the same instances stored
        /// in tagToGuidListMap, so changing them changes the index.
        /// </summary>
        public Dictionary<string, List<Guid>> GetCategoryTagSet(String tagName)
        {
            Dictionary<string, List<Guid>> values = new Dictionary<string, List<Guid>>();

            foreach (TagNameValuePair tag in tagToGuidListMap.Keys)
            {
                if (tagName.Equals(tag.TagName))
                {
                    values[tag.TagValue] = tagToGuidListMap[tag];
                }
            }
            return values;
        }


        /// <summary>
        /// Adds a tag name/value pair to the node
        /// NOTE -- TAGS IN GRAPH ARE STORED IN SEPARATE TAG-TO-GUID-LIST MAPS
        ///         HASHED BY TAG-NAME/TAG-VALUE PAIRS. THERE IS AT MOST ONE
        ///         TAG VALUE PER NODE FOR A GIVEN TAG NAME.
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="node"></param>
        public void AddTagToNodeAndChildren(TagNameValuePair tag, ISceneGraphNode node)
        {
            // Delegates with the node's Guid; no traversal of the node's children happens in this
            // method.
            AddTagToNode(tag, node.Guid);
        }

        public void AddTagToNode(TagNameValuePair tag, Guid nodeGuid)
        {

            // The lookup code comes from the tag name, so any existing tag in the same category is
            // found whatever its value; GetNodeTag also searches nested roots.
            TagNameValuePair existingTag = GetNodeTag(tag.TagNameLookupCode, nodeGuid);
            // NULL_TAG is a sentinel compared by reference, meaning no tag in this category for
            // the node.
            if (!ReferenceEquals(existingTag, TagNameValuePair.NULL_TAG))
            {   // there's an existing tag for node/tag
                // Example: node G holds (Tag_Level, L1) and gets (Tag_Level, L2); G is removed
                // from L1's Guid list and L1 from G's tags before L2 is added. RemoveNodeTag acts
                // on this root's maps only.
                RemoveNodeTag(existingTag, nodeGuid);
            }

            List<Guid> guidList;
            if (tagToGuidListMap.ContainsKey(tag))
            {
                guidList = tagToGuidListMap[tag];
            }
            else
            {
                guidList = new List<Guid>();
                tagToGuidListMap[tag] = guidList;
            }
            // Because any equal pair was removed above, adding the same pair twice leaves a single
            // Guid entry rather than a duplicate.
            guidList.Add(nodeGuid);

            List<TagNameValuePair> tagList;
            if (guidToTagListMap.ContainsKey(nodeGuid))
            {
                tagList = guidToTagListMap[nodeGuid];
            }
            else
            {
                tagList = new List<TagNameValuePair>();
                guidToTagListMap[nodeGuid] = tagList;
            }
            tagList.Add(tag);

            // The first use of a category appends its name, fixing its serialization position
            // until the category is removed.
            if (!tagNameList.Contains(tag.TagName))
            {
                tagNameList.Add(tag.TagName);
            }
        }

        public void RemoveNodeTag(TagNameValuePair tag, Guid nodeGuid)
        {
            // Either map may lack the key; each side is handled on its own, and List.Remove drops
            // only the first matching entry.
            if (tagToGuidListMap.ContainsKey(tag))
            {
                tagToGuidListMap[tag].Remove(nodeGuid);
            }
            if (guidToTagListMap.ContainsKey(nodeGuid))
            {
                guidToTagListMap[nodeGuid].Remove(tag);

            }
            // nothing is removed from tagNameList, and no empty map entries are removed.
        }


        /// <summary>
        /// Searches this root's entry for the node first, then each nested root recursively in
        /// registration order; the first tag with the matching name code wins, else NULL_TAG.
        /// </summary>
        public TagNameValuePair GetNodeTag(int tagNameLookupCode, Guid nodeGuid)
        {
            if (guidToTagListMap.ContainsKey(nodeGuid))
            {
                foreach (TagNameValuePair tag in guidToTagListMap[nodeGuid])
                {
                    if (tag.TagNameLookupCode == tagNameLookupCode)
                    {
                        return tag;
                    }
                }
            }

            // if the node tag isn't found in 'this' root node, try the nested root nodes
            foreach (SceneGraphRootNode nestedRootNode in nestedRootNodeList)
            {
                TagNameValuePair tag = nestedRootNode.GetNodeTag(tagNameLookupCode, nodeGuid);
                if (!ReferenceEquals(tag, TagNameValuePair.NULL_TAG))
                {
                    return tag;
                }
            }
            return TagNameValuePair.NULL_TAG;
        }

        public List<TagNameValuePair> GetAllNodeTags(Guid nodeGuid)
        {
            List<TagNameValuePair> tags = new List<TagNameValuePair>();

            // Nested roots are searched only when this root has no entry at all for the node; an
            // entry that has become empty after removals stops the search and yields an empty
            // list.
            if (guidToTagListMap.ContainsKey(nodeGuid))
            {
                List<TagNameValuePair> lpairs = guidToTagListMap[nodeGuid];
                tags.AddRange(lpairs);
            }
            else
            {
                // not found..search nested root nodes
                foreach (SceneGraphRootNode nestedRootNode in nestedRootNodeList)
                {
                    if (nestedRootNode.hasTagForNode(nodeGuid))
                    {
                        // The first nested root, in registration order, that knows the node
                        // anywhere below it supplies the full answer.
                        return nestedRootNode.GetAllNodeTags(nodeGuid);
                    }
                }
            }
            return tags;
        }

        /**
         * check if the node identified by nodeGuid is tagged in category <catName> by a tag belonging
         * to this root node or a nested one.
         * This method does NOT check the value of the tag assigned to the node, if any, just whether
         * there is a tag qualified by the category.
        */
        public bool HasTagForNodeInCategory(Guid nodeGuid, String catName)
        {
            // As in GetAllNodeTags, an entry here ends the search: a node tagged only in other
            // categories in this root returns false even if a nested root tags it in catName.
            if (guidToTagListMap.ContainsKey(nodeGuid))
            {
                foreach (TagNameValuePair tnv in guidToTagListMap[nodeGuid])
                {
                    if (tnv.TagName == catName)
                    {
                        return true;
                    }
                }
            }
            else // node not found, search nested root nodes
            {
                foreach (SceneGraphRootNode nestedRootNode in nestedRootNodeList)
                {
                    if (nestedRootNode.HasTagForNodeInCategory(nodeGuid, catName))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True when this root or any nested root, at any depth, has an entry for the node, even an
        /// emptied one.
        /// </summary>
        private bool hasTagForNode(Guid nodeGuid)
        {
            if (guidToTagListMap.ContainsKey(nodeGuid))
            {
                return true;
            }
            // search our nested root nodes hierarchically
            foreach (SceneGraphRootNode nestedRootNode in nestedRootNodeList)
            {
                if (nestedRootNode.hasTagForNode(nodeGuid))
                {
                    return true;
                }
            }
            return false;
        }

        public String GetTagValue(String tagName, Guid nodeGuid)
        {
            // we need the tag name lookup code in order to scan all nodes'
            // tags for the specified node. make a fake tag, assign a tagValue (not used in the scan)
            // the fake tag's lookup code is hashed off the tagName.
            TagNameValuePair fake = new TagNameValuePair(tagName, "unused");
            // GetNodeTag searches nested roots too; when no tag exists the value of the NULL_TAG
            // sentinel is returned.
            return GetNodeTag(fake.TagNameLookupCode, nodeGuid).TagValue;
        }

        /// <summary>
        /// The same instance is returned by GetTagNames for every node without tags.
        /// </summary>
        List<String> EMPTY_STRING_LIST = new List<String>();

        public List<String> GetTagNames(Guid nodeGuid)
        {
            // Names come from GetAllNodeTags, so they include a nested root's tags when this root
            // has no entry for the node.
            List<TagNameValuePair> tags = GetAllNodeTags(nodeGuid);
            if (tags.Count == 0)
            {
                return EMPTY_STRING_LIST;
            }

            List<String> tagNames = new List<string>();
            foreach (TagNameValuePair pair in tags)
            {
                tagNames.Add(pair.TagName);
            }
            return tagNames;
        }

        public List<String> GetAllTagNames_NonNested()
        {
            // Returns a copy, so callers cannot reorder or change this root's category list.
            return new List<string>(tagNameList);
        }

        /// <summary>
        /// Merges this root's names, in first-use order, with nested roots' names in registration
        /// order, skipping names already present.
        /// </summary>
        public List<String> GetAllTagNames()
        {
            List<String> tagNames = GetAllTagNames_NonNested();
            foreach (SceneGraphRootNode nestedRootNode in nestedRootNodeList)
            {
                foreach (String tagName in nestedRootNode.GetAllTagNames())
                {
                    if (!tagNames.Contains(tagName))
                    {
                        tagNames.Add(tagName);
                    }
                }
            }
            return tagNames;
        }

        /// <summary>
        /// Collects values for the category from this root's map only, in dictionary enumeration
        /// order.
        /// </summary>
        public List<String> GetAllValuesForTag_NonNested(String tagName)
        {
            List<String> tagValues = new List<string>();

            foreach (TagNameValuePair tag in tagToGuidListMap.Keys)
            {
                if (tagName.Equals(tag.TagName))
                {
                    tagValues.Add(tag.TagValue);
                }
            }
            return tagValues;

        }

        public List<String> GetAllValuesForTag(String tagName)
        {
            List<String> tagValues = GetAllValuesForTag_NonNested(tagName);

            foreach (SceneGraphRootNode nestedRootNode in nestedRootNodeList)
            {
                // Nested values are appended without deduplication, so a value used in both this
                // root and a nested root appears twice.
                tagValues.AddRange(nestedRootNode.GetAllValuesForTag(tagName));
            }
            return tagValues;
        }

        /// <summary>
        /// Reads only this root's entry for the node; nested roots are not consulted.
        /// </summary>
        public List<String> GetAllTagValues(Guid nodeGuid)
        {
            List<String> tagValues = new List<string>();

            if (guidToTagListMap.ContainsKey(nodeGuid))
            {
                foreach (TagNameValuePair tag in guidToTagListMap[nodeGuid])
                {
                    tagValues.Add(tag.TagValue);
                }
            }
            return tagValues;
        }

        public void SetTaggedGuidList(String tagName, TaggedGuidList pb)
        {
            String tagValue = pb.Tag;
            // Every listed Guid is tagged through AddTagToNode, which replaces any value the node
            // already had in the same category.
            foreach (lanravan.Guid pbguid in pb.GuidListList)
            {
                Guid guid = lanravan.Guid.Convert(pbguid);
                AddTagToNode(new TagNameValuePair(tagName, tagValue), guid);
            }
        }

        /// <summary>
        /// removes Guids that are tagged with the tag <tag>. Guids that do not have the tag will not be affected.
        /// </summary>
        /// <param name="tag"></param>
        public void RemoveTaggedGuidList(TagNameValuePair tag)
        {
            if (tagToGuidListMap.ContainsKey(tag))
            {
                // The tag is dropped from each tagged node's list and then its key is removed;
                // tagNameList keeps the category name.
                foreach (Guid guid in tagToGuidListMap[tag])
                {
                    if (guidToTagListMap.ContainsKey(guid))
                    {
                        guidToTagListMap[guid].Remove(tag);
                    }
                }
                tagToGuidListMap.Remove(tag);
            }
        }

        /// <summary>
        /// Clears this SceneGraphRootNode of any existing TaggedGuidList for tagName and then
        /// populates it with the TaggedGuidLists found in the CategoryTagSet protobuf
        /// </summary>
        /// <param name="tagName"></param>
        /// <param name="tagSet"></param>
        public void SetCategoryTagSet(String tagName, CategoryTagSet tagSet)
        {
            // Removing first and re-adding moves the category to the end of tagNameList; a set
            // with no TaggedGuidLists leaves the category removed altogether.
            RemoveCategoryTagSet(tagName);

            foreach (TaggedGuidList tgl in tagSet.TaggedGuidListList)
            {
                SetTaggedGuidList(tagName, tgl);
            }
        }

        /// <summary>
        /// If the category named by tagName exists, remove all Guids tagged in that category
        /// (but leave other Guids intact) and remove the tag category.
        /// This removal process may leave some TagNameValuePairs and Guids with no mappings.
        /// These are in effect, vestigial tags and guids.
        /// </summary>
        /// <param name="tagName"></param>
        public void RemoveCategoryTagSet(String tagName)
        {
            // All keys are copied first because RemoveTaggedGuidList removes entries from
            // tagToGuidListMap, and changing a Dictionary during foreach throws
            // InvalidOperationException.
            List<TagNameValuePair> tagsToRemove = new List<TagNameValuePair>();
            // collect tag-guid mappings for the 'tagName' category but don't
            // modify the tagToGuidListMap as we're iterating it
            foreach (TagNameValuePair tag in tagToGuidListMap.Keys)
            {
                tagsToRemove.Add(tag);
            }
            // now it is OK to remove all the 'tagName' category mappings
            foreach (TagNameValuePair tag in tagsToRemove)
            {
                if (tagName.Equals(tag.TagName))
                {
                    this.RemoveTaggedGuidList(tag);
                }
            }

            if (tagNameList.Contains(tagName))
            {
                tagNameList.Remove(tagName);
            }
        }

        public void SetLevelElevation(String levelName, Double elevation)
        {
            // Adds a new level or overwrites the elevation of an existing one.
            levelMap[levelName] = elevation;
        }

        /**
         * Sorts a list of level names so that they appear in order of increasing heights.
         * @return the sorted names list.
        */
        public List<string> GetLevelNamesSortedByElevation()
        {
            // Sorting a copy leaves levelMap untouched; levels with equal elevations may come out
            // in either order. Example: L2=3.5, L1=0, Roof=7 gives L1, L2, Roof.
            List<KeyValuePair<string, double>> cloneList = new List<KeyValuePair<string, double>>(levelMap);

            cloneList.Sort((firstPair, nextPair) =>
            {
                return firstPair.Value.CompareTo(nextPair.Value);
            }
            );

            List<String> levelNamesList = new List<String>();
            foreach (KeyValuePair<string, double> pair in cloneList)
            {
                levelNamesList.Add(pair.Key);
            }
            return levelNamesList;
        }

        /**
         * @param levelName
         * @return the elevation of the named level. NOT recursive.
         * @throws ArgumentOutOfRangeException if levelName is unknown
        */
        public double GetElevation(String levelName)
        {
            if (!levelMap.ContainsKey(levelName))
            {
                // Unknown names throw instead of returning a default elevation.
                throw new ArgumentOutOfRangeException("unknown level name: " + levelName);
            }
            return levelMap[levelName];
        }

        /// <summary>
        /// find a node by guid, starting with this rootNode
        /// </summary>
        public ISceneGraphNode GetNode(Guid guid)
        {
            // A fresh finder per call; returns null when no node in this root's tree has the Guid.
            NodeFinder_ByGuid finder = new NodeFinder_ByGuid();
            return finder.Search(guid, this);
        }


        /// <summary>
        /// find a node by revit uniqueId, starting with this rootNode
        /// </summary>
        public ISceneGraphNode GetNode(String revitUniqueId)
        {
            NodeFinder_ByRevitUniqueId finder = new NodeFinder_ByRevitUniqueId();
            return finder.Search(revitUniqueId, this);
        }

        public List<Guid> GetGuidListForTag_NonNested(TagNameValuePair tag)
        {
            // Returns a copy of this root's Guid list, empty for an unknown tag.
            List<Guid> guidList = new List<Guid>();
            if (tagToGuidListMap.ContainsKey(tag))
            {
                guidList.AddRange(tagToGuidListMap[tag]);
            }
            return guidList;
        }

        public List<Guid> GetGuidListForTag(TagNameValuePair tag)
        {
            List<Guid> guidList = GetGuidListForTag_NonNested(tag);

            foreach (SceneGraphRootNode nestedRootNode in nestedRootNodeList)
            {
                // Nested roots' Guids are appended in registration order without deduplication.
                guidList.AddRange(nestedRootNode.GetGuidListForTag(tag));
            }

            return guidList;
        }

        public List<ISceneGraphNode> GetNodes(TagNameValuePair tag)
        {
            List<ISceneGraphNode> nodeList = new List<ISceneGraphNode>();

            if (tagToGuidListMap.ContainsKey(tag))
            {
                // Each Guid is resolved from this root's tree; Guids with no node found are
                // skipped, and each nested root resolves its own Guids the same way.
                foreach (Guid guid in tagToGuidListMap[tag])
                {
                    ISceneGraphNode node = GetNode(guid);
                    if (node != null)
                    {
                        nodeList.Add(node);
                    }
                }
            }

            foreach (SceneGraphRootNode nestedRootNode in nestedRootNodeList)
            {
                nodeList.AddRange(nestedRootNode.GetNodes(tag));
            }

            return nodeList;
        }

        public List<ISceneGraphNode> GetNodes(INodeFilter filter)
        {
            NodeFinder_ByFilter finder = new NodeFinder_ByFilter();
            // Returns every node in this root's tree that the filter accepts, in visit order.
            return finder.Search(filter, this);
        }

        public void SetPhysicalTypeTags()
        {
            PhysicalTypeTagger tagger = new PhysicalTypeTagger(this);
            // Tags every POLY_MESH node under this root with its physical type, replacing earlier
            // values.
            AcceptVisitor(tagger);
        }

        public String CreatedByAppName
        {
            get { return createdByAppName; }
            set { createdByAppName = value; }
        }

        public lanravan.SceneGraphExportSettings ExportSettings
        {
            get { return exportSettings; }
            set { exportSettings = value; }
        }

        public String CreatedByAppVersion
        {
            get { return createdByAppVersion; }
            set { createdByAppVersion = value; }
        }

        public String CreatedByAppFilePath
        {
            get { return createdByAppFilePath; }
            set { createdByAppFilePath = value; }
        }

        protected override String ToDetailString_This()
        {
            StringBuilder sb = new StringBuilder();
            // Base details come first, followed by one tab-separated line per root property ending
            // in CR LF.
            sb.Append(base.ToDetailString_This());
            sb.Append("\tUp Axis:\t" + upAxis + "\r\n");
            sb.Append("\tCreatedByAppName:\t" + CreatedByAppName + "\r\n");
            sb.Append("\tCreatedByAppVersion:\t" + CreatedByAppVersion + "\r\n");
            sb.Append("\tCreatedByAppFilePath:\t" + CreatedByAppFilePath + "\r\n");
            return sb.ToString();
        }

    }
}
