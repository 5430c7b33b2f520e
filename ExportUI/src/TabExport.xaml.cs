/*
 * Runs an export tab that binds to the shared ExportTabVM and turns its buttons and list selection
 * into view model calls. Each handler ends by asking the main window to reset control status, so
 * MainWindow must be set before any of them runs. ResetControlStatus decides from the current
 * project, export stream and model stream which actions are allowed. ResetControlsAfterExport
 * re-enables project selection and disables both grids.
 */
using System.Windows;
using System.Windows.Controls;
using ExportUI.Base;
using log4net;
using ExportUI.UserControls;
using ExportUI.Interop;
using ExportUI.ViewModels;

namespace ExportUI
{
	/// <summary>
	/// Interaction logic for TabExport.xaml
	/// </summary>
    public partial class TabExport : UserControl
    {
        private VEOExportCustomized _mainWindow;
        public VEOExportCustomized MainWindow
        {
            set
            {
                _mainWindow = value;
                // The same window is passed on to the model stream tree view.
                modelStreamTreeView.MainWindow = _mainWindow;
            }
        }

        public ExportTabViewModel ExportTabVM { get; private set; }

        public TabExport()
        {
            InitializeComponent();

            ExportTabVM = VEOExportUI.ExportTabVM;
            this.DataContext = ExportTabVM;
        }

        internal void ResetControlStatus()
        {
            // Without a project the waiting area is disabled and the method returns early, leaving
            // New, Link and Rename in their previous state.
            if (ExportTabVM.SelectedProject == null)
            {
                gridWaitingArea.IsEnabled = false;
                return;
            }
            else
            {
                gridWaitingArea.IsEnabled = true;
            }

            
            // New needs a selected export stream that has no linked model stream.
            if (ExportTabVM.ExportStreamVM.SelectedStream == null || ExportTabVM.ExportStreamVM.SelectedStream.ModelStreamLink != null)
                buttonNew.IsEnabled = false;
            else
                buttonNew.IsEnabled = true;

            // Link needs both sides selected and both unlinked; for example, an unlinked export
            // stream paired with a model stream that already has a linked export stream leaves
            // Link off.
            if (ExportTabVM.ExportStreamVM.SelectedStream == null || ExportTabVM.ExportStreamVM.SelectedStream.ModelStreamLink != null
                || ExportTabVM.ModelStreamTreeVM.SelectedModelStream == null || ExportTabVM.ModelStreamTreeVM.SelectedModelStream.LinkedExportStream != null)
                buttonLink.IsEnabled = false;
            else
                buttonLink.IsEnabled = true;

            if (ExportTabVM.ModelStreamTreeVM.SelectedModelStream != null && ExportTabVM.ModelStreamTreeVM.SelectedModelStream.IsNew)
                buttonRename.IsEnabled = true;
            else
                buttonRename.IsEnabled = false;
        }

        private void buttonProject_Click(object sender, RoutedEventArgs e)
        {
            ProjectSelectorWindow dialog = new ProjectSelectorWindow();

            dialog.Owner = Window.GetWindow(this);
            dialog.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // The dialog stores any chosen project itself, so its result is not read; controls are
            // reset even on cancel because a project may have been added.
            dialog.ShowDialog();
            
            _mainWindow.ResetControlStatus();
        }

        private void buttonNew_Click(object sender, RoutedEventArgs e)
        {
            ExportTabVM.CreateNewMS();
            _mainWindow.ResetControlStatus();
        }

        private void buttonLink_Click(object sender, RoutedEventArgs e)
        {
            ExportTabVM.LinkModelStreams();
            _mainWindow.ResetControlStatus();
        }

        private void buttonRename_Click(object sender, RoutedEventArgs e)
        {
            ExportTabVM.RenameModelStreams();
            _mainWindow.ResetControlStatus();
        }

        private void listBoxOrphanedFiles_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection, or an item of another type, sets SelectedStream to null, which
            // disables New and Link on the reset that follows.
            ExportTabVM.ExportStreamVM.SelectedStream = (sender as ListBox).SelectedItem as ExportStreamViewItem;
            _mainWindow.ResetControlStatus();
        }

        internal void ResetControlsAfterExport()
        {
            buttonProject.IsEnabled = true;
            gridWaitingArea.IsEnabled = false;
            gridOnBoard.IsEnabled = false;
        }
    }
}
