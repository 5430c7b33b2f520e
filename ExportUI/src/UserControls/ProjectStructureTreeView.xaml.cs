/*
 * Shows the shared project structure tree and reports the user's pick to the owning NewMSWindow,
 * whose ParentWindow and MSMode the owner sets before selection happens. In regular mode a
 * selection reports the listed project together with the chosen node; in MSMode only model stream
 * nodes are reported. Resource commands rename group or link items through a NameWindow and add a
 * named model stream under the root link set.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using ExportUI.ViewModels;
using ExportUI.Extensions;
using ExportUI.Base;

using PelteFen;

namespace ExportUI.UserControls
{
    /// <summary>
    /// Interaction logic for ProjectStructureTreeView.xaml
    /// </summary>
    public partial class ProjectStructureTreeView : UserControl
    {
        public NewMSWindow ParentWindow;

        /// <summary>
        /// Static, so all instances share the view model assigned by the latest constructor.
        /// </summary>
        private static ProjectStructureTreeViewModel ViewModel { get; set; }

        public ProjectStructureTreeView()
        {
            InitializeComponent();

            ViewModel = VEOExportUI.ExportTabVM.ProjectStructureTreeVM;
            DataContext = ViewModel;

            ((RelayCommand)Resources["RenameSelectedStream"]).OnExecute += OnRenameModelStream;
            ((RelayCommand)Resources["AddNewModelStreamToRoot"]).OnExecute += OnAddNewStreamToRoot;
        }

        private void OnProjectStructureTreeViewItemSelected(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (e.NewValue == null) return;

            if (e.NewValue.GetType() == typeof(ProjectStructureTreeViewItem))
            {
                ObservableList<ProjectStructureTreeViewItem> projList = ViewModel.ProjectList;
                // A count other than one only shows a warning; the first entry is still taken as
                // the selected project.
                if (projList.Count != 1) MessageBox.Show("ERROR: more than one project in the list");
                StructureNode selectedProject = projList[0].Payload;

                StructureNode sn = ((ProjectStructureTreeViewItem)e.NewValue).Payload;

                /// Disable OK in case the selected stream is not of the right type
                /// for example, regular model stream in the case of multi-stream
                /// export, or multi-stream in the case of regular stream
                ///
                if ((!MSMode && ((sn.Type == EnumStructureNodeType.ModelStream) && (lanravan.Guid.Convert(sn.ModelStreamProto.SceneGraphVersion) != Guid.Empty)))
                || (MSMode && (sn.Type != EnumStructureNodeType.ModelStream)))
                {
                    // Reached in regular mode for a model stream node whose scene graph version
                    // converts to a non-empty Guid, or in MSMode for any node that is not a model
                    // stream; the OK button is disabled and nothing is reported.
                    ParentWindow.DisableOkBtn();
                    return;
                }

                if (!MSMode)
                    ParentWindow.SetProjectSelection(selectedProject, sn);
                else
                    ParentWindow.SetMSSelection(sn);
            }
            else throw new System.Exception(e.NewValue.ToString());
        }

        /// <summary>
        /// True only for group or link items, matched by exact type, that are flagged as new.
        /// </summary>
        private bool CanRenameModelStream(object obj)
        {
            if (obj == null) return false;
            bool canRename = false;
            if(obj.GetType() == typeof(ModelStreamGroupTreeViewItem))
                canRename = ((ModelStreamGroupTreeViewItem)obj).IsNew;
            else if (obj.GetType() == typeof(ModelStreamLinkTreeViewItem))
                canRename = ((ModelStreamLinkTreeViewItem)obj).IsNew;
            return canRename;
        }

        private void OnRenameModelStream(object obj)
        {
            if (obj == null) return;

            // For any other type oldName stays null and the dialog still opens, but the result is
            // discarded because neither branch below matches.
            string oldName = null;
            if (obj.GetType() == typeof(ModelStreamGroupTreeViewItem))
                oldName = ((ModelStreamGroupTreeViewItem)obj).Name;
            else if (obj.GetType() == typeof(ModelStreamLinkTreeViewItem))
                oldName = ((ModelStreamLinkTreeViewItem)obj).Name;

            NameWindow rw = new NameWindow("modelStreamR", oldName) { Owner = Window.GetWindow(this) };
            if (rw.ShowDialog() == true)
            {
                if (obj.GetType() == typeof(ModelStreamGroupTreeViewItem))
                    ((ModelStreamGroupTreeViewItem)obj).Name = rw.NewName;
                else if (obj.GetType() == typeof(ModelStreamLinkTreeViewItem))
                    ((ModelStreamLinkTreeViewItem)obj).Name = rw.NewName;
            }
        }

        private bool CanAddNewStreamToRoot(object obj)
        {
            return (ViewModel.ProjectSGLinkSets.Count > 0) && (ViewModel.RootLinkSet != null);
        }

        private void OnAddNewStreamToRoot(object obj)
        {
            // Repeats the CanAddNewStreamToRoot test, so the handler does nothing when there are
            // no link sets or no root link set.
            if (ViewModel.ProjectSGLinkSets.Count == 0 || ViewModel.RootLinkSet == null)
                return;

            NameWindow rw = new NameWindow("modelStream") { Owner = Window.GetWindow(this) };
            if (rw.ShowDialog() == true)
            {
                ViewModel.AddNewLinkSetToRoot(rw.NewName);
            }
            else MessageBox.Show("Please enter a valid Model Stream name", "New Model Stream Name Error");
        }

        /// <summary>
        /// Hides every project but the given one, then expands the first-layer groups.
        /// </summary>
        internal void HideNonCurrentProjects(lanravan.Project selectedProject)
        {
            ViewModel.HideNonCurrentProjects(selectedProject);
            ViewModel.ExpandFirstLayerGroups();
        }

        public bool MSMode { get; set; }
    }
}
