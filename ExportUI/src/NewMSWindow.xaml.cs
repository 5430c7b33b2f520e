/*
 * Modal dialog where the user picks a project, model stream group or model stream in a
 * ProjectStructureTreeView, sees its location, and confirms. The tree view gets this window as
 * ParentWindow. The internal SetProjectSelection, SetMSSelection, EnableOkBtn and DisableOkBtn
 * methods turn a tree node into the public Project, Group, SelectedNode and Location fields and
 * control the OK button. When MSMode is set after construction, OK asks for confirmation and
 * relinks the selected export stream to the chosen model stream through the shared ExportTabVM.
 * Closing copies _dialogResult into DialogResult, so ShowDialog returns true only after OK.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using PelteFen;
using lanravan;
using ExportUI.ViewModels;
using ExportUI.UserControls;
using log4net;
using System.Reflection;

namespace ExportUI
{
    /// <summary>
    /// Interactions for new window.
    /// </summary>
    public partial class NewMSWindow : Window
    {
        /// <summary>
        /// The logger is named after this class's type.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        //Result by clciking ok
        private bool _dialogResult;
        /// <summary>
        /// Group stays null when the selection is a project, or a stream that sits directly under a
        /// project.
        /// </summary>
        public ProjectSGLinkSet Group;
        public Project Project;
        public StructureNode SelectedNode;
        /// <summary>
        /// Location stays empty until a node with an owning project is selected.
        /// </summary>
        public string Location = "";
        /// <summary>
        /// This is the application-wide ExportTabVM, not a copy made for this dialog.
        /// </summary>
        private ExportTabViewModel viewModel { get; set; }

        /// <summary>
        /// _msChanged is true when the chosen stream differs from the one already linked, and
        /// OkBtn_Click reads it only in MS mode.
        /// </summary>
        private bool _msMode;
        private bool _msChanged;
        private bool _focusOkBtn = true;
        /// <summary>
        /// _msSelected holds the stream handed to LinkModelStream when OK is confirmed.
        /// </summary>
        private ProjectSGLink _msSelected;

        // Constructor
        public NewMSWindow(Project selectedProject)
        {
            // XAML control initialization
            InitializeComponent();
            // DataContext init'n

            viewModel = VEOExportUI.ExportTabVM;

            // Bindings in this window resolve against the shared export tab view model.
            this.DataContext = viewModel;

            // Set dialogresult
            Closing += new System.ComponentModel.CancelEventHandler(NewMSWindowClosing);

            this.projectStructrueTreeView.ParentWindow = this;
            // The tree is limited to selectedProject, and OK stays disabled until a usable node is
            // chosen.
            projectStructrueTreeView.HideNonCurrentProjects(selectedProject);
            this.OkBtn.IsEnabled = false;

            logger.Debug("NewMSWindow is initialized");
        }

        /// <summary>
        /// Example: a stream under a group under project P yields Project = P, Group = that group's
        /// proto, and the path from rootNode.
        /// </summary>
        internal void SetProjectSelection(StructureNode rootNode, StructureNode selectedNode)
        {
            Project immediateProj = null;
            ProjectSGLinkSet setGroup = null;
            if (selectedNode.Type == EnumStructureNodeType.Project)
            {
                immediateProj = selectedNode.ProjectProto;
            }
           else if (selectedNode.Type == EnumStructureNodeType.ModelGroup)
            {
                immediateProj = getImmediateProject(selectedNode);
                setGroup = selectedNode.ModelStreamGroupProto;
            }
            else if (selectedNode.Type == EnumStructureNodeType.ModelStream)
            {
                immediateProj = getImmediateProject(selectedNode);
                // A stream whose parent is not a group keeps setGroup null.
                if (selectedNode.Parent.Type == EnumStructureNodeType.ModelGroup)
                {
                    setGroup = selectedNode.Parent.ModelStreamGroupProto;
                }
            }
            // selected node is none of the above - e.g. a Step - so disable OK
            if (immediateProj == null)
            {
                // Returning early leaves the previous Project, Group and Location values in place,
                // and only OK is disabled.
                OkBtn.IsEnabled = false;
                return;
            }
            OkBtn.IsEnabled = true;
            Project = immediateProj;
            Group = setGroup;
            SelectedNode = selectedNode;
            // The path text is produced by VEOInterop from the root and the selected node.
            string location = ExportUI.Interop.VEOInterop.Instance.GetModelStreamPath(rootNode, selectedNode);
            locationText.Text = location;
            Location = location;
        }

        /**
         * Find the immediate parent project
         */
        private Project getImmediateProject(StructureNode node)
        {
            if (node.Type == EnumStructureNodeType.Project)
            {
                return node.ProjectProto;
            }
            // The loop walks up the Parent links and returns the first PROJECT ancestor, or null
            // at the root, which disables OK.
            for(StructureNode ancestor = node.Parent; ancestor != null; ancestor = ancestor.Parent)
            {
                if (ancestor.Type == EnumStructureNodeType.Project)
                {
                    return ancestor.ProjectProto;
                }
            }
            return null;
        }

        internal void SetMSSelection(StructureNode msNode)
        {
            // In MS mode the label shows the stream name rather than a path.
            _msSelected = msNode.ModelStreamProto;
            this.locationText.Text = _msSelected.Name;

            // check if this ms has changed from the one currently in the model stream
            System.Guid msStructureNodeGuid = msNode.Guid;
            // This needs a selected export stream; its ModelStreamLink is null when no stream is
            // linked yet.
            ModelStreamLinkTreeViewItem modelStreamTreeViewItem = VEOExportUI.ExportTabVM.ExportStreamVM.SelectedStream.ModelStreamLink;
            ProjectSGLink psgLink = null;   // this will be set to the modelstream of the selected export stream
            if (modelStreamTreeViewItem != null) {
                psgLink = modelStreamTreeViewItem.Payload;
            }
            // Short-circuit: when the item is null, psgLink is never dereferenced. If the GUIDs
            // match, the stream is already linked, so OK stays off.
            if (modelStreamTreeViewItem == null || ! msStructureNodeGuid.Equals(lanravan.Guid.Convert(psgLink.SceneGraphId)) ) {
                _msChanged = true;
                OkBtn.IsEnabled = true;
            }
            else
            {
                _msChanged = false;
                OkBtn.IsEnabled = false;
            }
        }

        public void SetProjectSelection(Project selectedProject, ProjectSGLinkSet selectedGroup)
        {
            MessageBox.Show("ERROR: this code path is no longer used");
        }

        // Handle OK Button action
        private void OkBtn_Click(object sender, RoutedEventArgs e)
        {
            // Outside MS mode, or when the stream is unchanged, OK simply closes with a true
            // result.
            if (_msMode && _msChanged)
            {
                if (MessageBox.Show("WARNING: Linking will overwrite the selected Model Stream's geometry and use its Parameter/Translate configurations. Are you sure?", 
                    ExportUIUtil.CAPTION_EXPORTER, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    ExportTabViewModel evm = VEOExportUI.ExportTabVM;
                    ExportStreamViewItem streamVM = evm.ExportStreamVM.SelectedStream;
                    // The link is made before closing, so it holds even if the caller ignores the
                    // result.
                    evm.LinkModelStream(streamVM, _msSelected);
                    _dialogResult = true;
                    this.Close();
                }
                // don't close if the chose 'no' above
            }
            else
            {
                _dialogResult = true;
                this.Close();
            }
        }

        // Handle Cancel Button action
        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            // Close window with dialog result = false
            _dialogResult = false;
            Close();
        }

        // Set the dialogreslt during closing
        private void NewMSWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing from the title bar keeps the default false.
            DialogResult = _dialogResult;
        }

        private void ProjectSelectClickEvent(object obj)
        {
            return;
        }

        /// <summary>
        /// Ask for a name and add a new project to the project tree.
        /// </summary>
        /// <param name="obj">passed parameter if have any.</param>
        private void OnNewProjectClickEvent(object obj)
        {
            // The "project" key selects the new-project wording in NameWindow.
            NameWindow nameWindow = new NameWindow("project" );
            nameWindow.Owner = Window.GetWindow(this);
            nameWindow.Owner = this;
            bool? result = nameWindow.ShowDialog();
            if (result == true)
            {
                // A project is added to the root only when the name dialog returned true.
                this.viewModel.ProjectTreeVM.AddNewProjectToRoot(nameWindow.NewName);
            }
            _focusOkBtn = true;
        }

        internal void DisableOkBtn()
        {
            OkBtn.IsEnabled = false;
        }

        internal void EnableOkBtn()
        {
            OkBtn.IsEnabled = true;
        }

        public bool MSMode
        {
            get
            {
                return this._msMode;
            }

            set
            {
                // Setting false only stores the flag. Setting true also switches the tree, the
                // title and the prompt.
                this._msMode = value;
                if (this._msMode)
                {
                    this.projectStructrueTreeView.MSMode = value;
                    Title = "VEO Exporter: Choose Model Stream";
                    // This needs a selected export stream with a StreamFile when MS mode is turned
                    // on.
                    string originalFileName = VEOExportUI.ExportTabVM.ExportStreamVM.SelectedStream.StreamFile.FileName;
                    textPrompt.Text = "Link " + originalFileName + " to: ";
                    
                }
            }
        }
    }
}
