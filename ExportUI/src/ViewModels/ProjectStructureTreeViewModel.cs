/*
 * Drives two trees. The project list holds one structure item per cached root project, sorted by
 * name, and the link set tree, rooted at RootLinkSet, holds the project being edited. Selecting a
 * link group or a model stream refills the revision and tag lists that the views bind to.
 * Selecting a stream also reloads export parameters and resets the status controls. The project
 * list supplies the stream links of the selected project and its sub-projects, and it can be
 * narrowed to one project after saving a snapshot. The constructor with a project argument builds
 * only the link tree, and the parameterless one builds only the project list.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using ExportUI.Interop;
using ExportUI.Extensions;
using System.Windows.Controls;
using System.Windows.Data;
using ExportUI.Base;
using System.Windows.Threading;
using PelteFen;


namespace ExportUI.ViewModels
{
    public class ProjectStructureTreeViewModel : GenericTreeViewModel<ModelStreamGroupTreeViewItem, lanravan.ProjectSGLinkSet>
    {
        /// <summary>
        /// Must be set before the revision note setter reaches a linked export stream, because that
        /// branch writes through ParentVM.DocumentToStreamMap.
        /// </summary>
        public ExportTabViewModel ParentVM { get; set; }

        private lanravan.Project _rootProject;
        private ModelStreamGroupTreeViewItem _rootLinkSet;
        private ModelStreamGroupTreeViewItem _selectedLinkSet;
        private ModelStreamLinkTreeViewItem _selectedModelStream;
        private ObservableList<ProjectStructureTreeViewItem> _projectList = new ObservableList<ProjectStructureTreeViewItem>();
        /// <summary>
        /// Holds the full project list as it was just before HideNonCurrentProjects narrowed
        /// ProjectList to one item.
        /// </summary>
        private ObservableList<ProjectStructureTreeViewItem> _projectListSnapshot = new ObservableList<ProjectStructureTreeViewItem>();
        private List<lanravan.Project> _subProjects = new List<lanravan.Project>();
        /// <summary>
        /// Readonly: the collection holding the single root item is cleared and refilled, never
        /// replaced, so views bound to it keep the same instance.
        /// </summary>
        private readonly ObservableList<ModelStreamGroupTreeViewItem> _projectSGLinkSets = new ObservableList<ModelStreamGroupTreeViewItem>();

        private ObservableList<StreamTag> _tagList = new ObservableList<StreamTag>();
        private ObservableList<StreamTag> _inheritedTagList = new ObservableList<StreamTag>();
        private ObservableList<StreamRevisionInfo> _revisionList = new ObservableList<StreamRevisionInfo>();
        private StreamRevisionInfo _selectedRevision;
        private string _selectedRevisionNote;

        public ObservableList<ProjectStructureTreeViewItem> ProjectList
        {
            get { return _projectList; }
            set
            {
                _projectList = value;
                OnPropertyChanged("ProjectList");
            }
        }

        public ObservableList<ModelStreamGroupTreeViewItem> ProjectSGLinkSets
        {
            get { return _projectSGLinkSets; }
        }

        public ModelStreamGroupTreeViewItem RootLinkSet
        {
            get { return _rootLinkSet; }
            private set
            {
                _rootLinkSet = value;
                OnPropertyChanged("RootLinkSet");
            }
        }

        public ProjectStructureTreeViewModel(lanravan.Project project)
        {
            _rootProject = project;
            RootLinkSet = new ModelStreamGroupTreeViewItem(project.ProjectSgLinkSet) { IsExpanded = true, IsRoot = true };
            _projectSGLinkSets.Add(RootLinkSet);
        }

        /// <summary>
        /// GetRootProjects must run first because it fills the dictionary and the structure cache
        /// read below. If the dictionary has no Guid.Empty key, the constructor returns with an
        /// empty ProjectList. Otherwise each cached node becomes a root item, and the items are
        /// ordered by Name.
        /// </summary>
        public ProjectStructureTreeViewModel()
        {
            // retrieving RootProjects also pulls in the sub-projects needed for group structures
            VEOInterop.Instance.GetRootProjects(true, true);

            // Structure tree pulls a lot of info from the Project Dictionary - Guid can tell us
            // whether a project is a child of another project (via GroupId) or whether it is a root
            // project within its group (DefaultProject in group = empty guid).
            var projDict = VEOInterop.Instance.ProjectDictionary;
            var nodes = VEOInterop.Instance.ProjectStructureCache;

            var roots = new List<ProjectStructureTreeViewItem>();
            if (!projDict.ContainsKey(Guid.Empty))
            {
                return;
            }

            foreach (var node in nodes)
            {
                var treeItem = new ProjectStructureTreeViewItem(node);
                roots.Add(treeItem);
            }

            if (ProjectList.Count > 0)
            {
                ProjectList.Clear();
            }
            ProjectList.AddRange(roots.OrderBy(x => x.Name));
        }

        /// <summary>
        /// The new project is passed by ref so UpdateProjectSGLinkSet can attach a fresh link set
        /// named after it. The root item is flagged IsNew.
        /// </summary>
        public void CreateNewProjectAndLinkSet(string newProjectName)
        {
            ProjectSGLinkSets.Clear();
            var newProj = VEOInterop.Instance.CreateNewProject(newProjectName);
            VEOInterop.Instance.UpdateProjectSGLinkSet(ref newProj, VEOInterop.Instance.CreateNewProjectSGLinkSet(newProj.Name));
            RootLinkSet = new ModelStreamGroupTreeViewItem(newProj.ProjectSgLinkSet) { IsExpanded = true, IsRoot = true, IsNew = true };
            ProjectSGLinkSets.Add(RootLinkSet);
        }

        /// <summary>
        /// An empty project id means the project has not been saved yet, so a new project with the
        /// same name is created instead of a load.
        /// </summary>
        public void LoadExistingProjectLinkSet(lanravan.Project project)
        {
            // this is called when user clicks Import/Export Models
            if (lanravan.Guid.Convert(project.Id) == Guid.Empty)
            {
                CreateNewProjectAndLinkSet(project.Name);
                return;
            }
            ProjectSGLinkSets.Clear();
            VEOInterop.Instance.LoadProjectSGLinkSet(ref project);
            RootLinkSet = new ModelStreamGroupTreeViewItem(project.ProjectSgLinkSet) { IsExpanded = true, IsRoot = true };
            ProjectSGLinkSets.Add(RootLinkSet);
        }

        /// <summary>
        /// Order matters. Clearing the selection first leaves only the new item selected. Setting
        /// SelectedLinkSet to null makes RefreshTagList fall through to the stream's tags. Setting
        /// SelectedModelStream then runs the refreshes before the item is added to the root's
        /// Links.
        /// </summary>
        public ModelStreamLinkTreeViewItem AddNewLinkSetToRoot(string newStreamName)
        {
            ClearSelection();
            var newLinkSet = new ModelStreamLinkTreeViewItem(VEOInterop.Instance.CreateNewProjectSGLink(newStreamName), ParentVM) { IsNew = true, IsSelected = true };
            SelectedLinkSet = null;
            SelectedModelStream = newLinkSet;
            RootLinkSet.Links.Add(newLinkSet);

            return newLinkSet;
        }

        public void DeleteModelStreamFromRoot(ModelStreamLinkTreeViewItem modelStream)
        {
            RootLinkSet.Links.Remove(modelStream);
        }

        public ModelStreamGroupTreeViewItem SelectedLinkSet
        {
            get { return _selectedLinkSet; }
            // Assigning null skips the refreshes, so the revision and tag lists keep their
            // previous contents.
            set
            {
                _selectedLinkSet = value;
                if (_selectedLinkSet != null)
                {
                    RefreshRevisionList();
                    RefreshTagList();
                }
                OnPropertyChanged("SelectedLinkSet");
            }
        }

        public ModelStreamLinkTreeViewItem SelectedModelStream
        {
            get { return _selectedModelStream; }
            // When MainWindow is set, it must be a VEOExportCustomized, or the cast below throws.
            // Assigning null skips every refresh.
            set
            {
                _selectedModelStream = value;
                if (_selectedModelStream != null)
                {
                    RefreshRevisionList();
                    RefreshTagList();
                    VEOExportUI.ExportParameterVM.RefreshParameters(_selectedModelStream);

                    // reset export/import status indicators
                    if (MainWindow != null)
                    {
                        ((VEOExportCustomized)MainWindow).ResetControlStatus();
                    }
                }
                OnPropertyChanged("SelectedModelStream");
            }
        }

        public ObservableList<StreamTag> TagList
        {
            get { return _tagList; }
            set
            {
                _tagList = value;
                OnPropertyChanged("TagList");
            }
        }

        public ObservableList<StreamTag> InheritedTagList
        {
            get { return _inheritedTagList; }
            set
            {
                _inheritedTagList = value;
                OnPropertyChanged("InheritedTagList");
            }
        }

        public ObservableList<StreamRevisionInfo> RevisionList
        {
            get { return _revisionList; }
            set
            {
                _revisionList = value;
                OnPropertyChanged("RevisionList");
            }
        }

        public StreamRevisionInfo SelectedRevision
        {
            get { return _selectedRevision; }
            // Also raises SelectedRevisionNote because that property is derived from the selected
            // revision.
            set
            {
                _selectedRevision = value;
                OnPropertyChanged("SelectedRevision");
                OnPropertyChanged("SelectedRevisionNote");
            }
        }

        public string SelectedRevisionNote
        {
            get
            {
                if (_selectedRevision != null)
                    return _selectedRevision.RevisionNote;
                return "";
            }
            // With no revision selected, the first entry of RevisionList is taken as the
            // selection, without a change notification. If the list is empty, the value is
            // dropped. The note is also copied into DocumentToStreamMap under the linked stream's
            // file name, and that key must be present.
            set
            {
                if (_selectedRevision == null)
                {
                    if (_selectedModelStream == null)
                    {
                        selectDefaultModelStream();
                    }

                    if (_revisionList.Count > 0)
                    {
                        _selectedRevision = _revisionList.FirstOrDefault();
                    }
                }
                if (_selectedRevision != null)
                {
                    _selectedRevision.RevisionNote = value;

                    if (_selectedModelStream != null && _selectedModelStream.LinkedExportStream != null)
                    {
                        var filename = _selectedModelStream.LinkedExportStream.StreamFile.FileName;
                        ParentVM.DocumentToStreamMap[filename].revisionNote = value;
                    }
                }
            }
        }

        private void selectDefaultModelStream()
        {
        }

        /// <summary>
        /// Refresh the contents of the revisions list when the selected model stream changes
        /// </summary>
        internal void RefreshRevisionList()
        {
            // The list is cleared even when no stream is selected, so it ends up empty in that
            // case.
            RevisionList.Clear();
            if (SelectedModelStream != null)
            {
                RevisionList.AddRange(SelectedModelStream.RevisionList);
            }
        }

        /// <summary>
        /// A selected link group takes precedence over a selected stream; when both are set, the
        /// group's tags are shown. If neither is selected, both tag lists keep their earlier
        /// contents.
        /// </summary>
        internal void RefreshTagList()
        {
            if (SelectedLinkSet != null)
            {
                TagList.Clear();
                TagList.AddRange(SelectedLinkSet.TagList);
                InheritedTagList.Clear();
                InheritedTagList.AddRange(SelectedLinkSet.InheritedTagList);
                return;
            }
            if (SelectedModelStream != null)
            {
                TagList.Clear();
                TagList.AddRange(SelectedModelStream.TagList);
                InheritedTagList.Clear();
                InheritedTagList.AddRange(SelectedModelStream.InheritedTagList);
            }

        }

        /// <summary>
        /// Scans only items inside the CollectionContainer children of RootLinkSet. Items of
        /// exactly the ModelStreamGroupTreeViewItem type clear their subtree through
        /// DeselectChildren(true), and stream links are unselected directly. Any other item type
        /// fails the as-cast and is skipped.
        /// </summary>
        public void ClearSelection()
        {
            foreach (var container in RootLinkSet.Children.OfType<CollectionContainer>())
            {
                foreach (var item in container.Collection)
                {
                    if (item.GetType() == typeof(ModelStreamGroupTreeViewItem))
                    {
                        var linkSet = item as ModelStreamGroupTreeViewItem;
                        if (linkSet != null)
                        {
                            linkSet.DeselectChildren(true);
                        }
                    }
                    else
                    {
                        // model stream link
                        var modelStream = item as ModelStreamLinkTreeViewItem;
                        if (modelStream != null)
                        {
                            modelStream.IsSelected = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Searches only the items currently in _projectList, so after HideNonCurrentProjects only
        /// the isolated item can match. The matching root's whole subtree is reloaded first so its
        /// Descendants are current. The ModelStreamProto of each ModelStream descendant is
        /// collected, and the result is empty when no root id matches.
        /// </summary>
        internal List<lanravan.ProjectSGLink> GetAllProjectSGLinksWithSubProjects()
        {
            var links = new List<lanravan.ProjectSGLink>();

            var projKey = lanravan.Guid.Convert(VEOExportUI.ExportTabVM.SelectedProject.Id);

            var found = false;

            foreach (var root in _projectList)
            {
                var id = root.Payload.Guid;

                if (id.Equals(projKey))
                {
                    // found our root project
                    found = true;
                    root.LoadChildrenRecursive();
                    // the descendants contain ModelStreamGroups as well
                    foreach (var node in root.Payload.Descendants)
                    {
                        if (node.Type == EnumStructureNodeType.ModelStream)
                            links.Add(node.ModelStreamProto);
                    }
                    break;
                }
            }
            return links;
        }

        internal List<ProjectStructureTreeViewItem> GetAllModelStreamLinksWithSubProjects()
        {
            var links = new List<ProjectStructureTreeViewItem>();
            foreach (var container in RootLinkSet.Children.OfType<CollectionContainer>())
            {
                foreach (var item in container.Collection)
                {
                    var test = item.GetType();
                }
            }
            return links;
        }

        /// <summary>
        /// Yields lazily and depth-first. Any item that is not exactly a
        /// ModelStreamLinkTreeViewItem is treated as a group and descended into recursively.
        /// </summary>
        private IEnumerable<ModelStreamLinkTreeViewItem> GetModelStreamLinks(ModelStreamGroupTreeViewItem rootNode)
        {
            foreach (var container in rootNode.Children.OfType<CollectionContainer>())
            {
                // Model Stream Group links are in the CollectionContainer, 
                // so we need to scan everything in the CollectionContainer to be sure
                // we get all model streams.
                foreach (var item in container.Collection)
                {
                    if (item.GetType() == typeof(ModelStreamLinkTreeViewItem))
                    {
                        var modelStream = item as ModelStreamLinkTreeViewItem;
                        yield return modelStream;
                    }
                    else
                    {
                        // model stream group link - recursive call
                        var linkList = GetModelStreamLinks(item as ModelStreamGroupTreeViewItem);
                        foreach (var link in linkList)
                            yield return link;
                    }
                }
            }
        }

        /// <summary>
        /// The SelectedModelStream setter skips its refreshes for null, so both lists are refreshed
        /// explicitly here. Afterwards the revision list is empty, and the tags follow
        /// SelectedLinkSet if one is still set.
        /// </summary>
        internal void ResetStreamMapping()
        {
            ClearSelection();
            SelectedModelStream = null;
            RefreshRevisionList();
            RefreshTagList();
        }

        internal void RenameModelStream()
        {
            if (_selectedModelStream == null)
                return;

            var msName = _selectedModelStream.Name;

            var nameWindow = new NameWindow("modelStreamR", msName);
            nameWindow.Owner = MainWindow;
            nameWindow.Topmost = true;
            // ShowDialog returns a nullable bool, so the check against true rejects both false and
            // null, and the name changes only on confirmation.
            var result = nameWindow.ShowDialog();
            if (result == true)
            {
                _selectedModelStream.Name = nameWindow.NewName;
            }
        }

        public Window MainWindow { get; set; }

        /// <summary>
        /// The full list is copied to the snapshot before ProjectList is cleared. Only Project-type
        /// nodes are compared, using converted ids. If nothing matches, the selected project is
        /// wrapped in a new item so that exactly one item remains, expanded and marked as the view
        /// root.
        /// </summary>
        internal void HideNonCurrentProjects(lanravan.Project selectedProject)
        {
            // save the current projectlist for later restoration
            _projectListSnapshot.Clear();
            _projectListSnapshot.AddRange(_projectList);

            // figure out which ProjectListItem contains the selected project so we can isolate it from the rest
            ProjectStructureTreeViewItem item = null;
            foreach (var proj in _projectList)
            {
                var node = proj.Payload;
                if (node.Type == EnumStructureNodeType.Project)
                {
                    if (lanravan.Guid.Convert(node.ProjectProto.Id).Equals(lanravan.Guid.Convert(selectedProject.Id)))
                    {
                        // this cachedProj is our match
                        item = proj;
                        break;
                    }
                }

            }
            // a project outside the root list (a sub-project) is shown on its own
            if (item == null)
                item = new ProjectStructureTreeViewItem(StructureNode.GetStructureNodeFromProjectProto(selectedProject));

            ProjectList.Clear();
            ProjectList.Add(item);
            item.IsExpanded = true;
            item.IsViewRoot = true;
        }

        /// <summary>
        /// Expands only the direct children of each shown item; deeper levels keep their current
        /// state.
        /// </summary>
        internal void ExpandFirstLayerGroups()
        {
            foreach (var proj in ProjectList)
            {
                foreach (var child in proj.Children)
                {
                    child.IsExpanded = true;
                }
            }
        }
    }
}
