using log4net;
using lanravan;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using Guid = System.Guid;

namespace PelteFen
{
    /// <summary>
    /// AbstractSceneGraphNode is the abstract base type used for all nodes in the scene graph tree (all of which drive from ISceneGraphNode).
    /// </summary>
    /// <remarks>
    /// This is the root of the SceneGraphNode type hierarchy.  The root node of the entire scene
    /// graph is the SceneGraphRootNode  (which subtypes this).  Each mesh in the scene is represented
    /// by a MeshNode object.  In the future, additional node types should be provided to cover
    /// cameras, zones, and other stuff.
    /// 
    /// [Serialization gotcha]
    /// This is the abstract base type for the SceneGraphNode types, first and foremost the
    /// SceneGraphRootNode.
    /// 
    /// Curiously, the SceneGraphRootNode will not serialize with any .Net serializer unless the
    /// concrete type-info of everything, INCLUDING THIS ABSTRACT BASE TYPE, is also marked as 
    /// Serializable.
    /// 
    /// It's totally strange, but the reality is if a MeshNode instance is added to the scene_graph
    /// as a child, the instance will unserialize with a .Net serializer (like BinaryFormatter)
    /// just fine.
    /// 
    /// But if that mesh instance is left out of the scene graph, the serialization fails.  It fails
    /// WITHOUT an exception on ser; it just returns a scene graph without the mesh instance (note
    /// that the root-level mesh instance has an explicit field in the root node type; thus failure
    /// becomes obvious).
    /// 
    /// This abstract node type is just one thing I found that cleanly fixes this problem, so it now includes
    /// attributes to mark it serializable.
    /// </remarks>
    [Serializable()]
    public abstract class AbstractSceneGraphNode : ISceneGraphNode
    {
        private string name = "";
        private Guid guid = Guid.NewGuid();
        private string revitUniqueId = String.Empty;
        private int elementId = -1;
        private bool allowGuidChange = false;

        private bool isVisible = true;

        private List<ISceneGraphNode> children = new List<ISceneGraphNode>();
        [NonSerialized()]
        private ISceneGraphNode parent = null;

        private Matrix transform = Matrix.Identity;

        private List<ObjectProperty.Record> objectProperties;

        // Only these two node types are supported for serializing the parent.  If they are used,
        // we always only use one or the other.  Can't have two fields for the same info (i.e. two fields that
        // define a 'parent') so there's a bit of a kludge to describe the single field type that's actually used.
        SceneGraphRootNode _serializedParent_Scene = null;
        MeshNode _serializedParent_PolyMesh = null;

        //***************************************************************************************************
        /// <summary>
        /// Constructor.
        /// </summary>
        public AbstractSceneGraphNode(string name)
        {
            this.Name = name;
        }

        //***************************************************************************************************
        // Because the protobuf types are immutable, it seems I have to make a fresh object for
        // each implementation.  So you end up writing "new lanravan.SceneGraphNode.Builder" a lot.
        // Because of the repetitive bits of that, I'm moving some stuff to shared implementation here.
        // and staging them into additional functions, since even the derived host needs the exact same
        // protobuf field access in the constructor code.
        //
        /// <summary>
        /// Copies statuc field values from the specified protobuf object to the local node.
        /// </summary>
        /// <param name="pb"></param>
        protected void copyFromProtoBuf(SceneGraphNode pb)
        {
            AllowGuidChange = true;
            this.Guid = lanravan.Guid.Convert(pb.Guid);
            this.Name = pb.Name;
            this.RevitUniqueId = pb.RevitUniqueId;
            this.ElementId = pb.ElementId;

            Matrix m = Matrix.Identity;
            if (pb.HasTransform)
            {
                m.FromProtoBuf(pb.Transform);
            }
            this.Transform = m;
        }

        /// <summary>
        /// Copies this node's static field values to the builder.
        /// </summary>
        /// <param name="builder"></param>
        protected void copyToProtoBuf(SceneGraphNode.Builder builder)
        {
            builder.Version = 1;
            builder.Guid = lanravan.Guid.Convert(this.Guid);
            builder.Name = String.IsNullOrEmpty(this.Name) ? "" : this.Name;
            builder.RevitUniqueId = String.IsNullOrEmpty(this.RevitUniqueId) ? "" : this.RevitUniqueId;
            builder.ElementId = this.ElementId;

            if (!this.Transform.Equals(Matrix.Identity))
            {
                builder.Transform = this.Transform.ToProtoBuf();
            }
        }

        /// <summary>
        /// Converts our child nodes (if any) to protobuf format, and appends them to the passed builder.
        /// </summary>
        /// <param name="builder"></param>
        protected void protorizeChildren(SceneGraphNode.Builder builder)
        {
            for( int i = 0 ; i < this.Children.Length ; i++)
            {
                builder.AddChildren(Children[i].ToProtoBuf(true));
            }
        }

        /// <summary>
        /// Appends children from the passed protobuf node, to our local node.
        /// </summary>
        /// <param name="pb"></param>
        protected void addChildren(SceneGraphNode pb)
        {
            // Erase any extant children!
            while (this.children.Count > 0)
            {
                this.DeleteChild(0);
            }

            // Then take all the child nodes from the protobuffer
            for (int i = 0; i < pb.ChildrenCount; i++)
            {
                this.AddChild(AbstractSceneGraphNode.Create(pb.ChildrenList[i]));
            }
        }

        #region Node invariant assertions

        bool CheckByteEquivalence(ISceneGraphNode other)
        {
            byte[] buf1 = this.ToProtoBuf(false).ToByteArray();
            byte[] buf2 = other.ToProtoBuf(false).ToByteArray();

            if (buf1.Length != buf2.Length)
                return false;

            for (int i = 0; i < buf1.Length; i++)
                if (buf1[i] != buf2[i])
                    return false;

            return true;
        }

        public virtual bool IsByteEquivalent(ISceneGraphNode other, bool propagateToChildren)
        {
            // Use the ProtoBuf with IncludeChildren=false to test only the node properties
            if (!CheckByteEquivalence(other))
            {
                return false;
            }

            if (propagateToChildren)
            {
                if (this.Children.Length != other.Children.Length)
                {
                    return false;
                }

                for (int i = 0; i < this.Children.Length; i++)
                {
                    if (!this.Children[i].IsByteEquivalent(other.Children[i], true))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public virtual bool IsEquivalent(ISceneGraphNode other, bool propagateToChildren, ref StringBuilder failureMsg)
        {
            if (other == null )
            {
                failureMsg.Append("other is null");
                return false;
            }

            // Guids are always unique no matter what.  Names in a node are NOT.
            if (!this.Guid.Equals(other.Guid))
            {
                failureMsg.AppendFormat("Guid mismatch for nodes {0} / {1}", this.Name, other.Name);
                return false;
            }

            if (!this.Name.Equals(other.Name))
            {
                failureMsg.AppendFormat("Name mismatch for nodes {0} / {1}", this.Name, other.Name);
                return false;
            }

            if (!this.RevitUniqueId.Equals(other.RevitUniqueId))
            {
                failureMsg.AppendFormat("RevitUniqueId mismatch for nodes {0} / {1}", this.Name, other.Name);
                return false;
            }

            if (!this.ElementId.Equals(other.ElementId))
            {
                failureMsg.AppendFormat("ElementId mismatch for nodes {0} / {1}", this.Name, other.Name);
                return false;
            }

            if (!this.Transform.Equals(other.Transform))
            {
                failureMsg.AppendFormat("Transform mismatch for nodes {0} / {1}", this.Name, other.Name);
                return false;
            }

            if (SceneGraphDiffCompute.GetNodeDiffs(this, other).Count > 0)
            {
                failureMsg.AppendFormat("GetNodeDiffs() returned diffs for nodes {0} / {1}", this.Name, other.Name);
                return false;
            }

            // Children verification
            if (propagateToChildren)
            {
                if (this.Children.Length != other.Children.Length)
                {
                    return false;
                }

                // Order of children is NOT guaranteed... match GUIDs
                for (int i = 0; i < this.Children.Length; i++)
                {
                    Guid thisChildGuid = this.Children[i].Guid;
                    bool matchFound = false;
                    for (int j = 0; j < other.Children.Length; j++)
                    {
                        Guid otherChildGuid = other.Children[j].Guid;
                        if (thisChildGuid == otherChildGuid)
                        {
                            if (!this.Children[i].IsEquivalent(other.Children[j], true, ref failureMsg))
                            {
                                return false;
                            }
                            matchFound = true;
                            break;
                        }
                    }

                    if (!matchFound)
                    {
                        failureMsg.Append("no matching child found");
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion

        /// <summary>
        /// This is a second level of "visible" rule; if any ancestor is not visible, this node is not visible.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                if (!this.isVisible)
                {
                    return false;
                }

                if (this.parent != null)
                {
                    return this.parent.IsVisible;
                }

                return this.isVisible;
            }
            set
            {
                this.isVisible = value;
            }
        }

        // Serialization gotcha.  See class comment at head of this file.
        // Note that this is also called for the root...
        [System.Runtime.Serialization.OnSerializing()]
        void OnSerializing(System.Runtime.Serialization.StreamingContext context)
        {
            if (this.parent == null)
            {
                return;
            }

            if (this.parent.NodeType == SceneGraphNode.Types.NodeType.SCENE_GRAPH_ROOT )
            {
                this._serializedParent_Scene = (SceneGraphRootNode)this.parent;
                return;
            }

            if (this.parent.NodeType == SceneGraphNode.Types.NodeType.POLY_MESH)
            {
                this._serializedParent_PolyMesh = (MeshNode)this.parent;
                return;
            }

            throw new NotImplementedException();
        }

        // Serialization gotcha.  See class comment at head of this file.
        // Note that this is also called for the root...
        [System.Runtime.Serialization.OnDeserialized()]
        void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            if (this._serializedParent_Scene != null)
            {
                this.parent = this._serializedParent_Scene;
            }
            else if (this._serializedParent_PolyMesh != null)
            {
                this.parent = this._serializedParent_PolyMesh;
            }

            // This *should* indicate a serialization failure, but it's still not clear how a failure
            // mode can be detected...
            // NOTE: see serialization gotcha comment at head of this file.
            if (GuidZero.Equals(this.guid))
            {
                this.guid = Guid.NewGuid();
            }
        }

        // -------------------------------------------------------
        // Hierarchy
        /// <summary>
        /// The node's Parent (if any) in the scene graph tree.
        /// </summary>
        public ISceneGraphNode Parent
        {
            get
            {
                return this.parent;
            }
            set
            {
                if (this.parent != null && value != null)
                {
                    throw new Exception("Cannot set Parent with a valid parent already specified.  To change parent, set null first.");
                }

                this.parent = value;
            }
        }

        /// <summary>
        /// Readonly collection of the node's children (if any) in the scene graph tree.
        /// </summary>
        public ISceneGraphNode[] Children
        {
            get
            {
                return this.children.ToArray();
            }
        }

        /// <summary>
        /// Obtains the root node in the scene graph tree containing this node.
        /// </summary>
        /// <returns></returns>
        public virtual SceneGraphRootNode GetRoot()
        {
            if (this.parent == null)
            {
                return null;
            }

            return this.parent.GetRoot();
        }

        public ISceneGraphNode GetNode(Guid nodeGuid)
        {
            if (this.guid.Equals(nodeGuid))
            {
                return this;
            }

            for(int i=0 ; i < this.Children.Length ; i++)
            {
                ISceneGraphNode node = this.Children[i].GetNode(nodeGuid);
                if (node != null)
                {
                    return node;
                }
            }

            return null;
        }

        /// <summary>
        /// Add a child to the Children list, and set its Parent.
        /// </summary>
        /// <param name="child"></param>
        public void AddChild(ISceneGraphNode child)
        {
            child.Parent = this;
            this.children.Add(child);

            // If this is a node link node, we need to let our root know we've added a child link
            if (child.NodeType == SceneGraphNode.Types.NodeType.SCENE_GRAPH_ROOT)
            {
                SceneGraphRootNode rootNode = GetRoot();    // could be null
                if (rootNode != null)
                {
                    rootNode.RegisterNestedSceneGraphRootNode(child as SceneGraphRootNode); // in spite of what rootNode suggests
                }
            }
        }

        // Finalize all mesh nodes in a sub-tree
        private void finalizeMeshNodes(ISceneGraphNode node)
        {
            if (node.NodeType == SceneGraphNode.Types.NodeType.POLY_MESH)
            {
                (node as MeshNode).DoFinalize();
            }

            foreach (ISceneGraphNode child in node.Children)
            {
                finalizeMeshNodes(child);
            }
        }

        /// <summary>
        /// Removes the specified child from the Children list, and sets the child's Parent to
        /// null.
        /// </summary>
        /// <param name="i"></param>
        public void DeleteChild(int i)
        {
            ISceneGraphNode toDelete = this.children[i];

            this.children.RemoveAt(i); // do actual work FIRST so finalizeMeshNodes sees a completed sub tree

            // give all meshes in this subtree a chance to finalize their normals while they still have vertices!
            finalizeMeshNodes(toDelete);

            // If we're deleting a mesh node link node, we need to let SceneGraphRootNode know about that
            if (toDelete.NodeType == SceneGraphNode.Types.NodeType.SCENE_GRAPH_ROOT)
            {
                SceneGraphRootNode rootNode = GetRoot();    // could be null
                if (rootNode != null)
                {
                    rootNode.UnregisterNestedSceneGraphRootNode(toDelete as SceneGraphRootNode); // in spite of what rootNode suggests
                }
            }

            toDelete.Parent = null;
        }

        /// <summary>
        /// Removes the specified child from the Children list, and sets the child's Parent to
        /// null.
        /// </summary>
        /// <param name="child"></param>
        public void DeleteChild(ISceneGraphNode child)
        {
            int i = this.children.IndexOf(child);
            if (i >= 0)
            {
                this.DeleteChild(i);
            }
        }

        // ---------------------------
        // Misc public properties
        /// <summary>
        /// Node name.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Node Guid.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return guid;
            }
            set
            {
                if (this.AllowGuidChange)
                {
                    this.guid = value;
                    this.AllowGuidChange = false;
                }
                else
                {
                    throw new Exception("Must explicitly allow Guid change.");
                }
            }
        }

        /// <summary>
        /// The Revit element unique Id from which this object was created (if applicable).
        /// </summary>
        public string RevitUniqueId
        {
            get
            {
                return this.revitUniqueId;
            }
            set
            {
                this.revitUniqueId = value;
            }
        }

        /// <summary>
        /// The Revit element Id from which this object was created (if applicable).
        /// </summary>
        public int ElementId
        {
            get
            {
                return this.elementId;
            }
            set
            {
                this.elementId = value;
            }
        }

        /// <summary>
        /// Set to true to allow change to the node's assigned Guid.
        /// </summary>
        public bool AllowGuidChange
        {
            get
            {
                return this.allowGuidChange;
            }
            set
            {
                this.allowGuidChange = value;
            }
        }

        /// <summary>
        /// The node's Transform is the 4x4 transform relative to the parent node.  Note there's
        /// another implied transform from a parent node, based on this one, so the complete node-to-world
        /// transform requires summing all the transforms from this node's Parent.
        /// </summary>
        public Matrix Transform
        {
            get
            {
                return transform;
            }
            set
            {
                transform = value;
                if (transform.HasScale())
                {
                    logger.WarnFormat("Transform has scale.  Node {0}", Name); 
                }
            }
        }

        /// <summary>
        /// Property which stores the object's "property set block data" from Revit.
        /// </summary>
        public List<ObjectProperty.Record> ObjectProperties
        {
            get
            {
                return objectProperties;
            }
            set
            {
                objectProperties = value;
            }
        }

        /// <summary>
        /// Computes concatenation of all Transforms from this node backwards through the parents
        /// in the scene graph, to the root.
        /// </summary>
        /// <returns>A Matrix representing transforming from local coordinates to "root coordinates".</returns>
        public Matrix ConcatParentTransforms()
        {
            Matrix m = new Matrix(this.Transform);
            ISceneGraphNode currParent = this.Parent;
            while (currParent != null)
            {
                m = Matrix.Multiply(currParent.Transform, m);
                currParent = currParent.Parent;
            }

            return m;
        }

        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        // Returns False if there weren't any mesh nodes in the given subgraph,
        // else true.
        // Note - bounding box is an axis-aligned bounding box (AABB).
        // Note - NOT very efficiently implemented; some supporting infrastructure needs
        // to be added to cache this so we're not re-computing all this here.  For now,
        // caching is done at the component geometry level, so assume that instead...
        // which means for now that there's no extra caching done at the level of an IFC scene.
        public bool GetWorldExtent(out Vector3 minExt, out Vector3 maxExt, bool includeChildren)
        {
            bool res = false;

            minExt = new Vector3();
            maxExt = new Vector3();
            Stack<ISceneGraphNode> stack = new Stack<ISceneGraphNode>();
            stack.Push(this);

            while (stack.Count > 0)
            {
                ISceneGraphNode topNode = stack.Pop();
                if (includeChildren)
                {
                    foreach (ISceneGraphNode child in topNode.Children)
                    {
                        stack.Push(child);
                    }
                }

                MeshNode mNode = topNode as MeshNode;
                if (mNode != null)
                {
                    Vector3 tempMin = new Vector3();
                    Vector3 tempMax = new Vector3();
                    if (GeometryHelper.GetExtent(mNode, out tempMin, out tempMax, topNode.ConcatParentTransforms()))
                    {
                        if (!res)
                        {
                            minExt = tempMin;
                            maxExt = tempMax;
                            res = true;
                        }
                        else
                        {
                            if (tempMin.X < minExt.X)
                            {
                                minExt.X = tempMin.X;
                            }

                            if (tempMin.Y < minExt.Y)
                            {
                                minExt.Y = tempMin.Y;
                            }

                            if (tempMin.Z < minExt.Z)
                            {
                                minExt.Z = tempMin.Z;
                            }

                            if (tempMax.X > maxExt.X)
                            {
                                maxExt.X = tempMax.X;
                            }

                            if (tempMax.Y > maxExt.Y)
                            {
                                maxExt.Y = tempMax.Y;
                            }

                            if (tempMax.Z > maxExt.Z)
                            {
                                maxExt.Z = tempMax.Z;
                            }
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Generate a text dump of this node.
        /// </summary>
        /// <returns></returns>
        public virtual string ToDetailString()
        {
            StringBuilder output = new StringBuilder();

            output.Append(ToDetailString_This());

            if (children.Count > 0)
            {
                output.Append("......Children.................");
                output.Append(Environment.NewLine);
                output.Append(ToDetailString_Children());
            }

            output.Append("---------- end Geometry Object  name: " + Name + "\r\n");

            return output.ToString();
        }

        /// <summary>
        /// Generate a text dump of just this node's details, but NOT children
        /// </summary>
        /// <returns></returns>
        protected virtual string ToDetailString_This()
        {
            StringBuilder output = new StringBuilder();
            output.AppendLine("NodeType ---- " + NodeType.ToString("G") + " ------------- ");
            output.AppendLine("\tname: " + Name);
            output.AppendLine("\tguid: " + this.guid.ToString());
            output.AppendLine("\tRevit UniqueId: " + this.revitUniqueId);
            output.AppendLine("\tElementId: " + this.elementId);
            output.Append("\ttransform: ");
            if (Matrix.Identity.Equals(this.transform))
            {
                output.AppendLine("Identity");
            }
            else
            {
                output.Append(this.transform.ToString());
            }
         
            return output.ToString();
        }

        /// <summary>
        /// Generate a text dump of just children of this node.
        /// </summary>
        /// <returns></returns>
        protected virtual string ToDetailString_Children()
        {
            StringBuilder output = new StringBuilder();

            foreach (ISceneGraphNode child in this.children)
            {
                output.Append(child.ToDetailString());
            }

            return output.ToString();
        }

        /// <summary>
        /// Visitor pattern accept.
        /// </summary>
        /// <param name="visitor">The visitor.</param>
        /// <returns></returns>
        public virtual NodeVisitorResult AcceptVisitor(INodeVisitor visitor)
        {
            NodeVisitorResult res = visitor.VisitNode(this);
            switch( res)
            {
                case NodeVisitorResult.CONTINUE:
                    foreach (ISceneGraphNode child in this.Children)
                    {
                        if (child.AcceptVisitor(visitor) == NodeVisitorResult.ABORT)
                        {
                            return NodeVisitorResult.ABORT;
                        }
                    }
                    break;
                case NodeVisitorResult.ABORT:
                    return NodeVisitorResult.ABORT;
            }
            return NodeVisitorResult.CONTINUE;
        }

        static readonly private Guid GuidZero = new Guid();

        /// <summary>
        /// Clones this node, and optionally its children.
        /// </summary>
        /// <param name="includeChildren">Whether or not to include children in the clone instance.</param>
        /// <returns></returns>
        public abstract ISceneGraphNode Clone(bool includeChildren);

        /// <summary>
        /// Create scene graph node instance from serialized protocol buffer representation.
        /// </summary>
        /// <param name="ba">Serialized protocol buffer representation of node.</param>
        /// <returns></returns>
        public static ISceneGraphNode Create(byte[] ba)
        {
            return Create(SceneGraphNode.ParseFrom(ba));
        }

        /// <summary>
        /// Create scene graph node instance from serialized protocol buffer representation.
        /// </summary>
        /// <param name="istream">Serialized protocol buffer representation of node.</param>
        /// <returns></returns>
        public static ISceneGraphNode Create(Stream istream)
        {
            return Create(SceneGraphNode.ParseFrom(istream));
        }

        /// <summary>
        /// Create scene graph node instance from serialized protocol buffer representation.
        /// </summary>
        /// <param name="pb">Protocol buffer representation of node.</param>
        /// <returns></returns>
        public static ISceneGraphNode Create(SceneGraphNode pb)
        {
            ISceneGraphNode node = null;

            // The NodeType kind of defeats the purpose of the abstract type factory Create
            // call; truthfully the type resolves in a number of other places.
            // I'd like to move away from relying on this, but for nowingest is one of few
            // things that can't infer node type from some other route.
            switch (pb.NodeType)
            {
                case SceneGraphNode.Types.NodeType.SCENE_GRAPH_ROOT:
                    node = new SceneGraphRootNode();
                    break;
                case SceneGraphNode.Types.NodeType.POLY_MESH:
                    node = new MeshNode();
                    break;
                case SceneGraphNode.Types.NodeType.MESH_LINK:
                    node = new LinkNode();
                    break;
                default:
                    throw new Exception("Unsupported NodeType found in lanravan.SceneGraphNode");
            }

            node.FromProtoBuf(pb, true); // default value of includeChildren (true)

            return node;
        }

        /// <summary>
        /// Returns the node type.
        /// </summary>
        /// <remarks>
        /// All node types should be returning one of node types enumerated in the constant
        /// definition of the SceneGraphNode protocol buffer message definition.
        ///
        /// Implementations are not required to return a unique value for every instance.
        /// </remarks>
        public abstract SceneGraphNode.Types.NodeType NodeType { get; }

        // These methods were previously defined in a base class.
        // As of 2.0.1.3, base class removed, moving down to concrete
        // implement classes.
        /// <summary>
        /// Deserializes protocol buffer representation of node.
        /// </summary>
        /// <param name="pb">protocol buffer representation of node.</param>
        /// <param name="includeChildren">if true, children (and thus their children) are deserialized and added also.</param>
        public abstract void FromProtoBuf(SceneGraphNode pb, bool includeChildren = true);
        /// <summary>
        /// Gets this node's protocol buffer representation, optionally including serialization of all its children
        /// and (recursively) their children.
        /// </summary>
        /// <param name="includeChildren"></param>
        /// <returns></returns>
        public abstract SceneGraphNode ToProtoBuf(Boolean includeChildren);

    }// end class
} // end namespace
