/*
 * Links the export streams of the current file to model streams in a project tree. Every instance
 * shares one static ExportTabViewModel taken from VEOExportUI, and that view model holds the
 * selected project, the selected export stream and the model-stream tree. Commands defined as
 * RelayCommand resources get their execute handlers attached in the constructor. Can-execute
 * checks gate linking, unlinking and creating a model stream, and they also toggle the detail
 * pane. When the selected export stream changes to one that already has a link, the matching tree
 * node is selected and the revision list jumps to its first entry.
 */
using System.Windows.Controls;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using System;
using log4net;
using System.Windows;
using ExportUI.Base;
using ExportUI.ViewModels;

namespace ExportUI
{
	/// <summary>
	/// Interaction logic for ModelStreamTab.xaml
	/// </summary>
	public partial class ModelStreamTab : UserControl, INotifyPropertyChanged
	{
		private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Static, so all ModelStreamTab instances share it; each constructor overwrites it with
        /// VEOExportUI.ExportTabVM.
        /// </summary>
        public static ExportTabViewModel ViewModel { get; set; }

        public ModelStreamTab()
        {
            this.InitializeComponent();

            ModelStreamTab.ViewModel = VEOExportUI.ExportTabVM;
            DataContext = ViewModel;

            ((RelayCommand)Resources["SelectProject"]).OnExecute += OnLaunchProjectSelector;
            ((RelayCommand)Resources["LinkModelStream"]).OnExecute += OnLinkModelStream;
            ((RelayCommand)Resources["UnlinkModelStream"]).OnExecute += OnUnlinkModelStream;
            ((RelayCommand)Resources["CreateNewModelStream"]).OnExecute += OnCreateNewModelStream;
            ((RelayCommand)Resources["AutoLinkModelStreams"]).OnExecute += OnAutoLinkModelStreams;

            // Keeps the tree selection in step with the export stream selection. The handler
            // ignores every property except SelectedStream.
            ViewModel.ExportStreamVM.PropertyChanged += SelectedStreamOnPropertyChanged;
        }

        #region Event Subscribers
        private void SelectedStreamOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == "SelectedStream")
            {
                if (ViewModel.ExportStreamVM.SelectedStream != null && ViewModel.ExportStreamVM.SelectedStream.ModelStreamLink != null)
                {
                    SelectModelStream();
                }
            }
        }

        private void SelectModelStream()
        {
            if (ViewModel.ExportStreamVM.SelectedStream == null)
            {
                return;
            }

            ModelStreamLinkTreeViewItem selectedFileMs = ViewModel.ExportStreamVM.SelectedStream.ModelStreamLink;
            List<ModelStreamLinkTreeViewItem> allMs = ViewModel.ModelStreamTreeVM.GetAllModelStreamLinks();
            if (allMs.Count == 0 || selectedFileMs == null)
            {
                return;
            }

            // Matches by Name rather than by reference, because the stream's link object and the
            // tree node may be different instances.
            ModelStreamLinkTreeViewItem ms = allMs.FirstOrDefault((ms1) => { return ms1.Name == selectedFileMs.Name; });
            if (ms != null)
            {
                // Clearing the selection first leaves only the matched node selected.
                ViewModel.ModelStreamTreeVM.ClearSelection();
                ms.IsSelected = true;
            }

            // select the first element from the revision list
            this.RevisionHistoryList.ListViewControl.SelectedIndex = 0;
        }
        #endregion Event Subscribers

        #region Commands
        private bool OnCanLaunchProjectSelector(object obj)
        {
            return true;
        }

        private void OnLaunchProjectSelector(object obj)
        {
            ProjectSelectorWindow win = new ProjectSelectorWindow();
            win.Owner = Window.GetWindow(this);
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            // ShowDialog blocks until the selector closes. The project it picked is then read from
            // ViewModel.SelectedProject.
            win.ShowDialog();

            // Without a project, the file list, tree and buttons are disabled and the no-project
            // label is shown.
            ProjectSelectedVisibility(ViewModel.SelectedProject != null);
        }

        private bool OnCanLinkModelStream(object obj)
        {
            // Besides answering can-execute, this toggles the detail tabs whenever a model stream
            // or a link set is selected in the tree.
            StreamSelectedVisibility(ViewModel.ModelStreamTreeVM.SelectedModelStream != null || ViewModel.ModelStreamTreeVM.SelectedLinkSet != null);

            // Linking needs a selected export stream that has no link yet and a selected model
            // stream in the tree.
            return ViewModel.ExportStreamVM.SelectedStream != null
                   && ViewModel.ModelStreamTreeVM.SelectedModelStream != null
                   && ViewModel.ExportStreamVM.SelectedStream.ModelStreamLink == null;
        }

        private void OnLinkModelStream(object obj)
        {
            // perform model stream link
            ViewModel.LinkModelStreams();
            ViewModel.ModelStreamTreeVM.RefreshRevisionList();

            // select the first element from the revision list
            this.RevisionHistoryList.ListViewControl.SelectedIndex = 0;
            logger.Debug("MS manually linked");
        }

        private bool OnCanUnlinkModelStream(object obj)
        {
            StreamSelectedVisibility(ViewModel.ModelStreamTreeVM.SelectedModelStream != null || ViewModel.ModelStreamTreeVM.SelectedLinkSet != null);
            // Unlinking is allowed only when the tree selection is the same model stream the
            // export stream is linked to, compared by Payload. object.Equals treats two null
            // payloads as equal.
            return ViewModel.ExportStreamVM.SelectedStream != null
                   && ViewModel.ModelStreamTreeVM.SelectedModelStream != null
                   && ViewModel.ExportStreamVM.SelectedStream.ModelStreamLink != null
                   && object.Equals(ViewModel.ExportStreamVM.SelectedStream.ModelStreamLink.Payload, ViewModel.ModelStreamTreeVM.SelectedModelStream.Payload);
        }

        private void OnUnlinkModelStream(object obj)
        {
            ViewModel.UnlinkSelectedModelStream();
            ViewModel.ModelStreamTreeVM.RefreshRevisionList();
        }

        private bool OnCanCreateNewModelStream(object obj)
        {
            // Creation needs a project, an unlinked selected stream and at least one link set in
            // the project.
            return ViewModel.SelectedProject != null
                && ViewModel.ExportStreamVM.SelectedStream != null
                && ViewModel.ExportStreamVM.SelectedStream.ModelStreamLink == null
                && ViewModel.ModelStreamTreeVM.ProjectSGLinkSets.Count > 0;
        }

        private void OnCreateNewModelStream(object obj)
        {
            // The new link set is named after the selected stream's file name.
            string ms_name = ViewModel.ExportStreamVM.SelectedStream.StreamFile.FileName;
            ViewModel.ModelStreamTreeVM.AddNewLinkSetToRoot(ms_name);
            // Links straight away only if the link preconditions hold after the link set is added.
            if (this.OnCanLinkModelStream(null))
            {
                this.OnLinkModelStream(null);
            }
        }

        private bool OnCanAutoLinkModelStreams(object obj)
        {
            return (ViewModel.ExportStreamVM.ExportStreamList != null
                && ViewModel.SelectedProject != null
                && ViewModel.ModelStreamTreeVM.ProjectSGLinkSets.Count > 0);
        }

        private void OnAutoLinkModelStreams(object obj)
        {
        }

        /// <summary>
        /// Hidden keeps the label's layout space; it does not collapse it.
        /// </summary>
        private void ProjectSelectedVisibility(bool visible)
        {
            if (visible)
            {
                NoProjectLabel.Visibility = System.Windows.Visibility.Hidden;
                FileListSelector.IsEnabled = true;
                ModelStreamTree.IsEnabled = true;
                ButtonStackPanel.IsEnabled = true;
            }
            else
            {
                NoProjectLabel.Visibility = System.Windows.Visibility.Visible;
                FileListSelector.IsEnabled = false;
                ModelStreamTree.IsEnabled = false;
                ButtonStackPanel.IsEnabled = false;
            }
        }

        /// <summary>
        /// Called from the can-execute checks, so the detail pane follows the tree selection
        /// whenever commands are re-queried.
        /// </summary>
        private void StreamSelectedVisibility(bool visible)
        {
            if (visible)
            {
                NoStreamLabel.Visibility = System.Windows.Visibility.Hidden;
                DetailTabControls.IsEnabled = true;
            }
            else
            {
                NoStreamLabel.Visibility = System.Windows.Visibility.Visible;
                DetailTabControls.IsEnabled = false;
            }
        }
        #endregion Commands

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyname)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }
        #endregion
	}
}
