/*
 * Lets the user pick a project from the shared project tree view model and forwards the chosen
 * item's payload to the owning NewMSWindow on selection change, double click or Return. Renaming
 * goes through the "RenameProject" resource command and is limited to items whose project id is
 * empty; edits go through a NameWindow dialog. Return in the search box runs the view model's
 * search command.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ExportUI.Base;
using ExportUI.Extensions;
using ExportUI.Windows;
using PelteFen;
using ExportUI.ViewModels;

using ExportUI.Interop;

namespace ExportUI.UserControls
{
    /// <summary>
    /// Interaction logic for NestedProjectTreeView.xaml
    /// for new mapping project exporting
    /// </summary>
    public partial class NestedProjectTreeView : UserControl
    {
        private static ProjectTreeViewModel ViewModel { get; set; }

        public NestedProjectTreeView()
        {
            InitializeComponent();

            ViewModel = VEOExportUI.ExportTabVM.ProjectTreeVM;
            DataContext = ViewModel;

            ((RelayCommand)Resources["RenameProject"]).OnCanExecute += CanRenameProject;
            ((RelayCommand)Resources["RenameProject"]).OnExecute += OnRenameProject;
        }

        /// <summary>
        /// Uses exact type comparison, so subclasses of ProjectTreeViewItem are never renamable;
        /// only items whose ProjectId is Guid.Empty qualify.
        /// </summary>
        private bool CanRenameProject(object obj)
        {
            if (obj == null) return false;
            bool canRename = false;
            if (obj.GetType() == typeof(ProjectTreeViewItem))
                canRename = ((ProjectTreeViewItem)obj).ProjectId == System.Guid.Empty;
            return canRename;
        }

        private void OnRenameProject(object obj)
        {
            if (obj == null) return;

            if (obj.GetType() == typeof(ProjectTreeViewItem))
            {
                ProjectTreeViewItem pti = (ProjectTreeViewItem)obj;
                string oldName = pti.Name;

                // The dialog is owned by this control's window, and the name changes only when the
                // dialog returns true.
                NameWindow rw = new NameWindow("projectR", oldName) { Owner = Window.GetWindow(this) };
                if (rw.ShowDialog() == true)
                    pti.Name = rw.NewName;
            }
        }

        private void SearchTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ViewModel.SearchCommand.Execute(null);
            }
        }

        public ProjectTreeViewItem CurrentSelection { get; set; }

        private void OnProjectTreeItemSelected(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (e.NewValue == null)
            {
                CurrentSelection = null;
                return;
            }

            // Items of any other type leave CurrentSelection at its previous value, which is then
            // forwarded again below.
            if (e.NewValue.GetType() == typeof(ProjectTreeViewItem))
            {
                ProjectTreeViewItem pti = (ProjectTreeViewItem)e.NewValue;
                CurrentSelection = pti;
            }

            if (ParentWindow != null)
                ParentWindow.SetProjectSelection(CurrentSelection.Payload, null);
        }

        public NewMSWindow ParentWindow { get; set; }

        /// <summary>
        /// Passes a null second argument, as the selection handler does, so a double click resends
        /// the current project.
        /// </summary>
        private void OnProjectTreeItemDblClick(object sender, MouseEventArgs e)
        {
            if (CurrentSelection != null && ParentWindow != null)
                ParentWindow.SetProjectSelection(CurrentSelection.Payload, null);
        }

        private void OnKeyPressed(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && CurrentSelection != null && ParentWindow != null)
                ParentWindow.SetProjectSelection(CurrentSelection.Payload, null);
        }
    }
}
