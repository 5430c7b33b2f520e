using System;
using System.Text;
using lanravan;
using log4net;
using Guid = System.Guid;

namespace PelteFen
{
    /// <summary>
    /// Concrete scene graph node type representing a node link.
    /// </summary>
    public class LinkNode : AbstractSceneGraphNode
    {
        Guid linkSceneId;
        Guid linkVersionId;

        /// <summary>
        /// The Guid of the SceneGraphRootNode linked to by this LinkNode instance.
        /// </summary>
        public Guid LinkSceneId
        {
            get
            {
                return this.linkSceneId;
            }
            set
            {
                linkSceneId = value;
            }
        }

        /// <summary>
        /// The Guid of the model version of the SceneGraphRootNode linked to by this LinkNode instance.
        /// </summary>
        public Guid LinkVersionId
        {
            get
            {
                return this.linkVersionId;
            }
            set
            {
                linkVersionId = value;
            }
        }

        /// <summary>
        /// Create instance with default property values.
        /// </summary>
        public LinkNode() : base(String.Empty)
        {
        }

        /// <summary>
        /// Create instance with specified link Guids.
        /// </summary>
        /// <param name="linkSceneId">The Guid of the SceneGraphRootNode linked to by this LinkNode instance.</param>
        /// <param name="linkVersionId">The Guid of the model version of the SceneGraphRootNode linked to by this LinkNode instance.</param>
        public LinkNode(Guid linkSceneId, Guid linkVersionId) : base("unnamedLink")
        {
            this.linkSceneId = linkSceneId;
            this.linkVersionId = linkVersionId;
        }

        /// <summary>
        /// Override; returns lanravan.SceneGraph.Types.NodeType.MESH_LINK
        /// </summary>
        public override SceneGraphNode.Types.NodeType NodeType
        {
            get
            {
                return SceneGraphNode.Types.NodeType.MESH_LINK;
            }
        }

        /// <summary>
        /// Deserializes protocol buffer representation of node.
        /// </summary>
        /// <param name="pb">protocol buffer SceneGraphNode representation of node.</param>
        /// <param name="includeChildren">if true, children (and thus their children) are deserialized and added also.</param>
        public override void FromProtoBuf(SceneGraphNode pb, bool includeChildren = true)
        {
            if( pb.NodeType != SceneGraphNode.Types.NodeType.MESH_LINK)
            {
                throw new System.Exception("lanravan.SceneGraphNode is a not a LinkNode");
            }

            if( ! pb.HasLinkInfo )
            {
                throw new System.Exception("lanravan.SceneGraphNode has no LinkInfo");
            }
            this.linkSceneId = lanravan.Guid.Convert(pb.LinkInfo.SceneId);
            this.linkVersionId = lanravan.Guid.Convert(pb.LinkInfo.VersionId);
            copyFromProtoBuf(pb);
        }

        /// <summary>
        /// Gets this node's protocol buffer representation, optionally including serialization of all its children
        /// and (recursively) their children.
        /// </summary>
        /// <param name="includeChildren"></param>
        /// <returns></returns>
        public override lanravan.SceneGraphNode ToProtoBuf(bool includeChildren)
        {
            SceneGraphNode.Builder builder = SceneGraphNode.CreateBuilder();
            copyToProtoBuf(builder);
            builder.NodeType = SceneGraphNode.Types.NodeType.MESH_LINK;
            lanravan.LinkInfo.Builder linkBuilder = lanravan.LinkInfo.CreateBuilder();
            linkBuilder.SceneId = lanravan.Guid.Convert(this.linkSceneId);
            linkBuilder.VersionId = lanravan.Guid.Convert(this.linkVersionId);
            builder.LinkInfo = linkBuilder.Build();
            return builder.Build();
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <param name="includeChildren">Whether or not to include children in the clone instance.</param>
        /// <returns></returns>
        public override ISceneGraphNode Clone(bool includeChildren)
        {
            LinkNode clone = new LinkNode(this.linkSceneId, this.linkVersionId);
            SceneGraphNode pb = this.ToProtoBuf(includeChildren);
            clone.FromProtoBuf(pb, includeChildren);
            return clone;
        }
    }
}
