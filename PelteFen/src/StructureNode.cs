/*
 * Builds a tree of project, model-group and model-stream nodes from lanravan prototypes. Outside
 * this class, nodes come from the three static factories, each filling name, id and the one
 * prototype property that matches the node type. LinkParentAndChild then assembles the tree,
 * keeping Parent and the parent's child list in step, and Descendants walks the finished tree
 * depth first.
 */
using System;
using System.Collections.Generic;
using lanravan;
using Guid = System.Guid;

namespace PelteFen
{
    /// <summary>
    /// One node of a project's structure as the export UI shows it: a project, a model
    /// group (ProjectSGLinkSet) or a model stream (ProjectSGLink), linked to its parent
    /// and children.
    /// </summary>
    public class StructureNode
    {
        /// <summary>
        /// Adding to this list through ChildList does not set Parent, so links should go through
        /// LinkParentAndChild.
        /// </summary>
        private readonly List<StructureNode> childList = new List<StructureNode>();

        private StructureNode(EnumStructureNodeType type, string name, lanravan.Guid id)
        {
            Type = type;
            Name = name;
            Id = id;
        }

        public EnumStructureNodeType Type { get; private set; }

        public string Name { get; private set; }

        //! the project id, the group id or the scene graph id
        public lanravan.Guid Id { get; private set; }

        /// <summary>
        /// Same identity as Id, converted by lanravan.Guid.Convert into a System.Guid.
        /// </summary>
        public Guid Guid { get { return lanravan.Guid.Convert(Id); } }

        public Project ProjectProto { get; private set; }

        public ProjectSGLinkSet ModelStreamGroupProto { get; private set; }

        public ProjectSGLink ModelStreamProto { get; private set; }

        public StructureNode Parent { get; private set; }

        public List<StructureNode> ChildList { get { return childList; } }

        //! every node below this one, depth first
        public IEnumerable<StructureNode> Descendants
        {
            get
            {
                // Yields each child before its own subtree (pre-order), lazily, through one nested
                // iterator per level of depth.
                foreach (StructureNode child in childList)
                {
                    yield return child;
                    foreach (StructureNode d in child.Descendants)
                    {
                        yield return d;
                    }
                }
            }
        }

        public static StructureNode GetStructureNodeFromProjectProto(Project project)
        {
            // The other two prototype properties stay null, as in the sibling factories.
            return new StructureNode(EnumStructureNodeType.Project, project.Name, project.Id) { ProjectProto = project };
        }

        public static StructureNode GetStructureNodeFromProjectSGLinkSetProto(ProjectSGLinkSet linkSet)
        {
            return new StructureNode(EnumStructureNodeType.ModelGroup, linkSet.Name, linkSet.GroupId) { ModelStreamGroupProto = linkSet };
        }

        public static StructureNode GetStructureNodeFromProjectSGLinkProto(ProjectSGLink link)
        {
            return new StructureNode(EnumStructureNodeType.ModelStream, link.Name, link.SceneGraphId) { ModelStreamProto = link };
        }

        public static void LinkParentAndChild(StructureNode parent, StructureNode child)
        {
            // Detaching first keeps a node in at most one child list. Relinking to the same parent
            // moves it to the end: [child, x] becomes [x, child].
            if (child.Parent != null)
            {
                child.Parent.childList.Remove(child);
            }
            child.Parent = parent;
            if (!parent.childList.Contains(child))
            {
                parent.childList.Add(child);
            }
        }
    }
}
