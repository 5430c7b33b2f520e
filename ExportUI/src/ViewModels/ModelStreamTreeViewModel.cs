/*
 * Drives the model stream tree of one project: a single root group item and the current selection
 * of a group or a link. Selecting either one refreshes the shared revision and tag lists, and
 * selecting a link also refreshes export parameters through VEOExportUI.ExportParameterVM.
 * Traversal helpers walk the root's composite Children recursively to collect every link item,
 * which feeds default selection, lookup by scene graph id and GetAllProjectSGLinks. Editing the
 * selected revision note writes both the revision object and the entry for the linked file in
 * ParentVM.DocumentToStreamMap, so ParentVM must be set first. Loading or creating a project
 * replaces the root, and the add and delete helpers act only on the root's direct links.
 */
namespace ExportUI.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Windows;
    using System.Windows.Data;

    using Base;
    using Extensions;
    using Interop;

    using log4net;

    using lanravan;

    /// <summary>
    /// Model Stream tree view model
    /// </summary>
    public class ModelStreamTreeViewModel :
                GenericTreeViewModel<ModelStreamGroupTreeViewItem, ProjectSGLinkSet>
    {
        #region Data Members
        private Project _rootProject;
        private ModelStreamGroupTreeViewItem _rootLinkSet;
        private ModelStreamGroupTreeViewItem _selectedLinkSet;
        private ModelStreamLinkTreeViewItem _selectedModelStream;
        private StreamRevisionInfo _selectedRevision;
        private string _selectedRevisionNote;
        /// <summary>
        /// These lists are created once and refilled in place by the Refresh methods, so bound
        /// views keep the same instances unless the setters replace them.
        /// </summary>
        private ObservableList<StreamTag> _tagList = new ObservableList<StreamTag>();
        private ObservableList<StreamTag> _inheritedTagList = new ObservableList<StreamTag>();
        private ObservableList<StreamRevisionInfo> _revisionList = new ObservableList<StreamRevisionInfo>();
        #endregion Data Members

        /// <summary>
        /// ParentVM
        /// </summary>
        public ExportTabViewModel ParentVM { get; set; }

        /// <summary>
        /// SubProjects
        /// </summary>
        private List<Project> _subProjects = new List<Project>();

        /// <summary>
        /// LinkSets
        /// </summary>
        private readonly ObservableList<ModelStreamGroupTreeViewItem> _projectSGLinkSets =
                    new ObservableList<ModelStreamGroupTreeViewItem>();

        /// <summary>
        /// LinkSets
        /// </summary>
        public ObservableList<ModelStreamGroupTreeViewItem> ProjectSGLinkSets
        {
            // After construction or a load this holds just the root group, because each load
            // clears it before adding the new root. That gives the tree view a one-item top level.
            get { return this._projectSGLinkSets; }
        }

        /// <summary>
        /// RootLinkSet
        /// </summary>
        public ModelStreamGroupTreeViewItem RootLinkSet
        {
            get { return this._rootLinkSet; }
            private set { this._rootLinkSet = value; this.OnPropertyChanged("RootLinkSet"); }
        }

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="project"></param>
        public ModelStreamTreeViewModel(Project project)
        {
            this._rootProject = project;
            // The root is marked as root and expanded, and wraps the project's link set as it
            // stands when passed in.
            this.RootLinkSet = new ModelStreamGroupTreeViewItem(project.ProjectSgLinkSet)
            {
                IsExpanded = true,
                IsRoot = true
            };
            this._projectSGLinkSets.Add(this.RootLinkSet);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ModelStreamTreeViewModel()
        {
        }
        #endregion Constructors

        /// <summary>
        /// CreateNewProjectAndLinkSet
        /// </summary>
        public Project CreateNewProjectAndLinkSet(string newProjectName)
        {
            // The list is cleared before the new project is created, so the old tree is already
            // gone if a creation call below throws.
            this.ProjectSGLinkSets.Clear();
            Project project = VEOInterop.Instance.CreateNewProject(newProjectName);
            // The new link set is named after the project and stored into the project variable by
            // reference before the root item reads project.ProjectSgLinkSet.
            VEOInterop.Instance.UpdateProjectSGLinkSet(ref project, VEOInterop.Instance.CreateNewProjectSGLinkSet(project.Name));
            this.RootLinkSet = new ModelStreamGroupTreeViewItem(project.ProjectSgLinkSet)
            {
                IsExpanded = true,
                IsRoot = true,
                IsNew = true
            };
            this.ProjectSGLinkSets.Add(this.RootLinkSet);
            return project;
        }

        /// <summary>
        /// LoadExistingProjectLinkSet
        /// </summary>
        public Project LoadExistingProjectLinkSet(Project project)
        {
            // An id that converts to Guid.Empty marks a new project. It is replaced by a freshly
            // created project of the same name instead of being loaded; the project returned is
            // the one created or loaded, with its link set.
            if (lanravan.Guid.Convert(project.Id) == System.Guid.Empty) // If new project
            {
                project = this.CreateNewProjectAndLinkSet(project.Name);
            }
            else
            {
                this.ProjectSGLinkSets.Clear();
                // Fills the link set into the project passed by reference, and only then builds
                // the root item from it.
                VEOInterop.Instance.LoadProjectSGLinkSet(ref project);
                this.RootLinkSet = new ModelStreamGroupTreeViewItem(project.ProjectSgLinkSet)
                {
                    IsExpanded = true,
                    IsRoot = true
                };
                this.ProjectSGLinkSets.Add(this.RootLinkSet);
            }

            this.GetAllModelStreamLinks();
            return project;
        }

        /// <summary>
        /// AddNewLinkSetToRoot
        /// </summary>
        /// <param name="newStreamName"></param>
        public ModelStreamLinkTreeViewItem AddNewLinkSetToRoot(string newStreamName)
        {
            // Clears every selection flag first, so the new link is the only selected item.
            // SelectedLinkSet is cleared before SelectedModelStream is set because RefreshTagList
            // reads a selected group first; in this order the new link's own tags are shown.
            this.ClearSelection();
            var modelStream = new ModelStreamLinkTreeViewItem(VEOInterop.Instance.CreateNewProjectSGLink(newStreamName), this.ParentVM) { IsNew = true, IsSelected = true };
            this.SelectedLinkSet = null;
            this.SelectedModelStream = modelStream;
            this.RootLinkSet.Links.Add(modelStream);
            return modelStream;
        }

        /// <summary>
        /// AddExistingLinkToRoot
        /// </summary>
        /// <param name="sglink"></param>
        internal ModelStreamLinkTreeViewItem AddExistingLinkToRoot(ProjectSGLink sglink)
        {
            this.ClearSelection();
            // Same sequence as AddNewLinkSetToRoot, but it wraps the given link directly and does
            // not mark it new.
            var modelStream = new ModelStreamLinkTreeViewItem(sglink, this.ParentVM) { IsNew = false, IsSelected = true };
            this.SelectedLinkSet = null;
            this.SelectedModelStream = modelStream;
            this.RootLinkSet.Links.Add(modelStream);
            return modelStream;
        }

        /// <summary>
        /// DeleteModelStreamFromRoot
        /// </summary>
        /// <param name="modelStream"></param>
        public void DeleteModelStreamFromRoot(ModelStreamLinkTreeViewItem modelStream)
        {
            // Only the root's direct links are searched, so a link inside a nested group is not
            // removed.
            this.RootLinkSet.Links.Remove(modelStream);
        }

        #region UI Bindings

        /// <summary>
        /// SelectedLinkSet
        /// </summary>
        public ModelStreamGroupTreeViewItem SelectedLinkSet
        {
            get { return this._selectedLinkSet; }
            set
            {
                // Setting null only stores the value and notifies, so the revision and tag lists
                // keep their previous contents. RefreshRevisionList reads SelectedModelStream, so
                // a non-null group shows the revisions of whichever link is still selected.
                this._selectedLinkSet = value;
                if (this._selectedLinkSet != null)
                {
                    this.RefreshRevisionList();
                    this.RefreshTagList();
                }

                this.OnPropertyChanged("SelectedLinkSet");
            }
        }

        /// <summary>
        /// Selected Model Stream
        /// </summary>
        public ModelStreamLinkTreeViewItem SelectedModelStream
        {
            get { return this._selectedModelStream; }
            set
            {
                // A non-null link refreshes revisions, tags and export parameters. RefreshTagList
                // reads SelectedLinkSet first, so the link's tags appear only when no group is
                // selected.
                this._selectedModelStream = value;
                if (this._selectedModelStream != null)
                {
                    this.RefreshRevisionList();
                    this.RefreshTagList();
                    VEOExportUI.ExportParameterVM.RefreshParameters(this._selectedModelStream);
                }

                this.OnPropertyChanged("SelectedModelStream");
            }
        }

        /// <summary>
        /// TagList
        /// </summary>
        public ObservableList<StreamTag> TagList
        {
            get { return this._tagList; }
            set { this._tagList = value; this.OnPropertyChanged("TagList"); }
        }

        /// <summary>
        /// InheritedTagList
        /// </summary>
        public ObservableList<StreamTag> InheritedTagList
        {
            get { return this._inheritedTagList; }
            set { this._inheritedTagList = value; this.OnPropertyChanged("InheritedTagList"); }
        }

        /// <summary>
        /// RevisionList
        /// </summary>
        public ObservableList<StreamRevisionInfo> RevisionList
        {
            get
            {
                return this._revisionList;
            }
            set { this._revisionList = value; this.OnPropertyChanged("RevisionList"); }
        }

        /// <summary>
        /// Gets / Sets the selected revision
        /// </summary>
        public StreamRevisionInfo SelectedRevision
        {
            get { return this._selectedRevision; }
            set
            {
                // Also raises SelectedRevisionNote, because the note getter reads from this
                // revision.
                this._selectedRevision = value;
                this.OnPropertyChanged("SelectedRevision");
                this.OnPropertyChanged("SelectedRevisionNote");
            }
        }

        /// <summary>
        /// Get/Set SelectedRevisionNote
        /// </summary>
        public string SelectedRevisionNote
        {
            // Returns an empty string when no revision is selected.
            get { return this._selectedRevision != null ? this._selectedRevision.RevisionNote : ""; }
            set
            {
                // With no revision selected, the setter first makes sure a link is selected and
                // then takes the first revision. If the list is still empty, the value is dropped.
                // With revisions r1 and r2 listed, r1 receives the note. The field is set
                // directly, so no SelectedRevision notification is raised.
                if (this._selectedModelStream == null)
                    this._selectedRevision = null;
                if (this._selectedRevision == null)
                {
                    if (this._selectedModelStream == null)
                    {
                        // SelectDefaultModelStream goes through the SelectedModelStream setter,
                        // which fills _revisionList for the chosen link before the count check
                        // below.
                        this.SelectDefaultModelStream();
                    }
                    if (this._revisionList.Count > 0)
                    {
                        this._selectedRevision = this._revisionList.FirstOrDefault();
                    }
                }
                if (this._selectedRevision != null && this._selectedModelStream != null &&
                    this._selectedModelStream.LinkedExportStream != null)
                {
                    this._selectedRevision.RevisionNote = value;
                    // The note is also stored in ParentVM.DocumentToStreamMap under the linked
                    // export file's name, so the selected link needs a linked export stream with
                    // an entry in that map.
                    string key = this._selectedModelStream.LinkedExportStream.StreamFile.FileName;
                    // ReSharper disable once PossibleNullReferenceException
                    this.ParentVM.DocumentToStreamMap[key].revisionNote = value;
                }
            }
        }

        /// <summary>
        /// SelectDefaultModelStream
        /// </summary>
        internal bool SelectDefaultModelStream()
        {
            logger.Debug("selecting default MS");
            // Selects the first link in tree order that has a linked export stream. It returns
            // false when the tree has no links or none of them is linked, and leaves the selection
            // unchanged in both cases.
            List<ModelStreamLinkTreeViewItem> mslinks = this.GetAllModelStreamLinks();
            if (mslinks.Count == 0)
                return false;
            foreach (ModelStreamLinkTreeViewItem mslink in mslinks)
            {
                if (mslink.LinkedExportStream != null)
                {
                    this.SelectedModelStream = mslink;
                    return true;
                }
            }
            logger.Debug("selecting default MS failed");

            return false;
        }

        /// <summary>
        /// RefreshRevisionList
        /// </summary>
        internal void RefreshRevisionList()
        {
            // Cleared first, so with no link selected the list ends up empty; the instance stays
            // the same for bindings.
            this.RevisionList.Clear();
            if (this.SelectedModelStream != null)
                this.RevisionList.AddRange(this.SelectedModelStream.RevisionList);
        }
        #endregion UI Bindings

        /// <summary>
        /// RefreshTagList
        /// </summary>
        internal void RefreshTagList()
        {
            // A selected group takes precedence over a selected link. When neither is selected,
            // both lists keep their previous contents.
            if (this.SelectedLinkSet != null)
            {
                this.TagList.Clear();
                this.TagList.AddRange(this.SelectedLinkSet.TagList);
                this.InheritedTagList.Clear();
                this.InheritedTagList.AddRange(this.SelectedLinkSet.InheritedTagList);
            }
            else if (this.SelectedModelStream != null)
            {
                this.TagList.Clear();
                this.TagList.AddRange(this.SelectedModelStream.TagList);
                this.InheritedTagList.Clear();
                this.InheritedTagList.AddRange(this.SelectedModelStream.InheritedTagList);
            }
        }

        /// <summary>
        /// Clear selection
        /// </summary>
        public void ClearSelection()
        {
            // Same walk as DeselectChildren, starting at the root. Only IsSelected on link items
            // changes; SelectedModelStream and SelectedLinkSet keep their values.
            foreach (CollectionContainer childCollection in this.RootLinkSet.Children.OfType<CollectionContainer>())
            {
                foreach (object item in childCollection.Collection)
                {
                    // if I need to recurse to deselect
                    switch (item.GetType().Name)
                    {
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

        /// <summary>
        /// Returns all ProjectSGLinks
        /// </summary>
        internal List<ProjectSGLink> GetAllProjectSGLinks()
        {
            // The payloads come in the same order as GetAllModelStreamLinks.
            return this.GetAllModelStreamLinks().Select(sglinks => sglinks.Payload).ToList();
        }

        /// <summary>
        /// Returns all model stream links
        /// </summary>
        internal List<ModelStreamLinkTreeViewItem> GetAllModelStreamLinks()
        {
            // Any child whose type name is not ModelStreamLinkTreeViewItem is treated as a group
            // and walked recursively. Groups come before links in each Children, so links under
            // subgroups come before a group's own links: a root holding group G, which contains
            // L1, plus a direct link L2, yields L1 and then L2.
            List<ModelStreamLinkTreeViewItem> modelStreamLinks = new List<ModelStreamLinkTreeViewItem>();
            foreach (CollectionContainer childCollection in this.RootLinkSet.Children.OfType<CollectionContainer>())
            {
                foreach (object item in childCollection.Collection)
                {
                    switch (item.GetType().Name)
                    {
                        case "ModelStreamLinkTreeViewItem":
                            modelStreamLinks.Add(item as ModelStreamLinkTreeViewItem);
                            break;
                        default:
                            modelStreamLinks.AddRange(GetModelStreamLinks(item as ModelStreamGroupTreeViewItem));
                            break;
                    }
                }
            }
            return modelStreamLinks;
        }

        /// <summary>
        /// Returns the model stream links below the given node
        /// </summary>
        private IEnumerable<ModelStreamLinkTreeViewItem> GetModelStreamLinks(ModelStreamGroupTreeViewItem rootNode)
        {
            // A lazy iterator running the same depth-first walk below one group. A group with no
            // children yields nothing.
            foreach (CollectionContainer childCollection in rootNode.Children.OfType<CollectionContainer>())
            {
                foreach (object item in childCollection.Collection)
                {
                    switch (item.GetType().Name)
                    {
                        case "ModelStreamLinkTreeViewItem":
                            yield return item as ModelStreamLinkTreeViewItem;
                            break;
                        default:
                            foreach (ModelStreamLinkTreeViewItem msltvi in
                                GetModelStreamLinks(item as ModelStreamGroupTreeViewItem))
                            {
                                yield return msltvi;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// ResetStreamMapping
        /// </summary>
        internal void ResetStreamMapping()
        {
            // Deselects every item, clears the link selection and empties the revision list. Tags
            // refresh only if a group is still selected; otherwise they keep their contents.
            this.ClearSelection();
            this.SelectedModelStream = null;
            this.RefreshRevisionList();
            this.RefreshTagList();
        }

        /// <summary>
        /// Rename model stream
        /// </summary>
        internal void RenameModelStream()
        {
            // Does nothing when no link is selected.
            if (_selectedModelStream == null)
                return;

            string oldName = this._selectedModelStream.Name;
            // The dialog is owned by MainWindow and kept on top. The name changes only when
            // ShowDialog returns true, so cancelling or closing keeps the old name.
            NameWindow dialog = new NameWindow("modelStreamR", oldName) { Owner = this.MainWindow, Topmost = true };
            bool? result = dialog.ShowDialog();
            if (result == true)
                _selectedModelStream.Name = dialog.NewName;
        }

        public Window MainWindow { get; set; }

        /// <summary>
        /// Returns modelstream link container for matching stream
        /// </summary>
        /// <param name="projectSGLink"></param>
        /// <returns></returns>
        internal ModelStreamLinkTreeViewItem GetModelStream(ProjectSGLink projectSGLink)
        {
            // Matches by scene graph id converted to a Guid, not by reference or by name. The
            // first match in tree order wins, and null means no link in the tree has that id.
            System.Guid msId = lanravan.Guid.Convert(projectSGLink.SceneGraphId);
            foreach (ModelStreamLinkTreeViewItem mslink in this.GetAllModelStreamLinks())
            {
                System.Guid id = lanravan.Guid.Convert(mslink.Payload.SceneGraphId);
                if (msId.Equals(id))
                {
                    return mslink;
                }
            }
            return null;
        }

        #region LoggerProperty

        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion LoggerProperty
    }
}
