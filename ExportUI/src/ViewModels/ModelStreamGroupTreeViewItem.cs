/*
 * Represents one group in the project's tree of link sets and builds its children when loaded.
 * LoadChildren wraps each nested group and each link of the payload, sets this node as their
 * parent, and exposes both through one composite collection, groups first. The payload is a
 * Protocol Buffers message, so renaming builds a new payload through its builder. Both tag lists
 * are computed on first read and cached. The inherited list walks Parent references upward, so it
 * relies on the Parent values that LoadChildren sets.
 */
namespace ExportUI.ViewModels
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Data;

    using Base;
    using Extensions;
    using Interop;
    using lanravan;

    /// <summary>
    /// Model stream group tree view item
    /// </summary>
    public class ModelStreamGroupTreeViewItem :
            GenericTreeViewItem<ProjectSGLinkSet>
    {
        #region Data Members
        /// <summary>
        /// Groups and Links are created lazily. Children holds containers over these same lists, so
        /// items added to Groups or Links after loading also appear in Children.
        /// </summary>
        private ObservableList<ModelStreamGroupTreeViewItem> _groups;
        private ObservableList<ModelStreamLinkTreeViewItem> _links;
        private CompositeCollection _children;
        /// <summary>
        /// Null for the root. LoadChildren sets it on each child, and GetInheritedTags follows it
        /// upward.
        /// </summary>
        private ModelStreamGroupTreeViewItem _parent;
        private bool _isNew;
        private ObservableList<StreamTag> _tagList;
        private ObservableList<StreamTag> _inheritedTagList;
        #endregion Data Members

        #region Properties
        /// <summary>
        /// Groups
        /// </summary>
        public ObservableList<ModelStreamGroupTreeViewItem> Groups
        {
            get { return this._groups ?? (this._groups = new ObservableList<ModelStreamGroupTreeViewItem>()); }
            set { this._groups = value; this.OnPropertyChanged("Groups"); }
        }

        /// <summary>
        /// Links
        /// </summary>
        public ObservableList<ModelStreamLinkTreeViewItem> Links
        {
            get { return this._links ?? (this._links = new ObservableList<ModelStreamLinkTreeViewItem>()); }
            set { this._links = value; this.OnPropertyChanged("Links"); }
        }

        /// <summary>
        /// Children
        /// </summary>
        public CompositeCollection Children
        {
            get { return this._children ?? (this._children = new CompositeCollection()); }
            set { this._children = value; this.OnPropertyChanged("Children"); }
        }

        /// <summary>
        /// Parent
        /// </summary>
        public ModelStreamGroupTreeViewItem Parent
        {
            get { return this._parent; }
            set { this._parent = value; this.OnPropertyChanged("Parent"); }
        }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="projectSGLink"></param>
        public ModelStreamGroupTreeViewItem(ProjectSGLinkSet projectSGLink)
            : base(projectSGLink, false)
        {
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ModelStreamGroupTreeViewItem()
        {
        }
        #endregion Constructors

        #region GenericTreeViewItem<ProjectSGLinkSet> overrides
        /// <summary>
        /// CreateDummyChild
        /// </summary>
        /// <returns></returns>
        protected override GenericTreeViewItem<ProjectSGLinkSet> CreateDummyChild()
        {
            // Returns an empty group item built with the default constructor, which has no
            // payload.
            return new ModelStreamGroupTreeViewItem();
        }

        /// <summary>
        /// Name
        /// </summary>
        public override string Name
        {
            // A payload with a null or empty name shows the name of the project currently selected
            // in the export tab instead.
            get { return string.IsNullOrEmpty(this.Payload.Name) ? VEOExportUI.ExportTabVM.SelectedProject.Name : this.Payload.Name; }
            set
            {
                // Protocol Buffers messages cannot change in place, so the setter copies the
                // payload into a builder, sets the name and stores the built copy as the new
                // payload.
                ProjectSGLinkSet.Builder linkSet = this.Payload.ToBuilder();
                linkSet.Name = value;
                this.Payload = linkSet.Build();
                this.OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// LoadChildren
        /// </summary>
        protected override void LoadChildren()
        {
            ProjectSGLinkSet projectSGLink = this.Node.Payload;
            // Add ProjectSGLinkSets
            foreach (ProjectSGLinkSet item in projectSGLink.LinkGroupList)
            {
                // Each child group is expanded when created and points back to this group, which
                // the inherited tag walk needs.
                ModelStreamGroupTreeViewItem node = new ModelStreamGroupTreeViewItem(item)
                                                    {
                                                        IsExpanded = true,
                                                        Parent = this
                                                    };
                this.Groups.Add(node);
            }
            // Add ProjectSGLinks
            foreach (ProjectSGLink item in projectSGLink.LinkList)
            {
                // Each link is wrapped around the result of GetLatestModelStream for it, not
                // around the stored link itself.
                ModelStreamLinkTreeViewItem node =
                        new ModelStreamLinkTreeViewItem(VEOInterop.Instance.GetLatestModelStream(item), VEOExportUI.ExportTabVM)
                        {
                            IsExpanded = true,
                            Parent = this
                        };
                this.Links.Add(node);
            }
            // Combine groups and links
            this.Children.Add(new CollectionContainer { Collection = this.Groups });
            this.Children.Add(new CollectionContainer { Collection = this.Links });
        }

        /// <summary>
        /// Is New - show a red dot next to the link set
        /// </summary>
        public bool IsNew
        {
            get { return this._isNew; }
            set { this._isNew = value; this.OnPropertyChanged("IsNew"); }
        }
        #endregion GenericTreeViewItem<ProjectSGLinkSet> overrides

        #region UI Properties
        /// <summary>
        /// Gets a list of tags for this link set  
        /// </summary>
        public ObservableList<StreamTag> TagList
        {
            get
            {
                if (this._tagList == null)
                {
                    // Computed once. Later reads return the cached list until the setter replaces
                    // it.
                    this._tagList = this.GetStreamTags();
                }

                return this._tagList;
            }
            set { this._tagList = value; this.OnPropertyChanged("TagList"); }
        }

        /// <summary>
        /// InheritedTagList
        /// </summary>
        public ObservableList<StreamTag> InheritedTagList
        {
            get
            {
                if (this._inheritedTagList == null)
                {
                    // Cached like TagList: the chain of parents is read only on first access, so a
                    // later Parent change is not reflected until the list is replaced.
                    this._inheritedTagList = this.GetInheritedTags();
                }

                return this._inheritedTagList;
            }
            set { this._inheritedTagList = value; this.OnPropertyChanged("InheritedTagList"); }
        }
        #endregion UI Properties

        #region Public Methods
        /// <summary>
        /// Deselect children
        /// </summary>
        /// <param name="recursive"></param>
        public void DeselectChildren(bool recursive)
        {
            // Only CollectionContainer entries are walked, which matches how LoadChildren fills
            // Children.
            foreach (CollectionContainer childCollection in this.Children.OfType<CollectionContainer>())
            {
                foreach (object item in childCollection.Collection)
                {
                    // if I need to recurse to deselect
                    switch (item.GetType().Name)
                    {
                        // The switch compares the simple name of the runtime type. A nested group
                        // recurses and only the links below it are deselected, not the group
                        // itself. Any other type is deselected only if it casts to a link item.
                        case "ModelStreamGroupTreeViewItem":
                            var mstvi = item as ModelStreamGroupTreeViewItem;
                            if (mstvi != null) mstvi.DeselectChildren(true);
                            break;
                        default:
                            var vvi = item as ModelStreamLinkTreeViewItem;
                            if (vvi != null) vvi.IsSelected = false;
                            break;
                    }
                }
            }
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Stream tags
        /// </summary>
        /// <returns></returns>
        private ObservableList<StreamTag> GetStreamTags()
        {
            var streamTags = new ObservableList<StreamTag>();
            var thisNode = this.Payload;

            return streamTags;
        }

        /// <summary>
        /// Inherited Tags
        /// </summary>
        /// <returns></returns>
        private ObservableList<StreamTag> GetInheritedTags()
        {
            // This group's own tags come first, then each ancestor's tags from the nearest parent
            // up to the root, all copied as tags that are not new, with the tag name as category.
            // For a group two levels below the root, the order is its own tags, its parent's tags,
            // then the root's tags.
            ObservableList<StreamTag> inheritedTags = new ObservableList<StreamTag>();

            // Add tags for this container (not new/not editable)
            inheritedTags.AddRange(Payload.TagList.Select(staticTag => new StreamTag
            {
                TagCategory = staticTag.TagName,
                TagValue = staticTag.TagValue,
                IsNewTag = false
            }));

            // Traverse up the tree, adding anything to container tags (not new/not editable)
            if (Payload != null && this.Parent != null)
            {
                // Follows Parent until it reaches the root, whose Parent is null.
                for (ModelStreamGroupTreeViewItem node = this.Parent; node != null; node = node.Parent)
                {
                    // Ancestor entries also set IsSgrnTag to false explicitly; this group's own
                    // entries leave it at its default.
                    inheritedTags.AddRange(node.Payload.TagList.Select(staticTag => new StreamTag
                    {
                        TagCategory = staticTag.TagName,
                        TagValue = staticTag.TagValue,
                        IsNewTag = false,
                        IsSgrnTag = false
                    }));
                }
            }
            return inheritedTags;
        }
        #endregion Private Methods
    }
}
