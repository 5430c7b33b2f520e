/*
 * Binds a file list control to the shared export stream view model and wires its
 * "ApplyExportSettings" resource command, so that running it copies the export settings stored on
 * the selected stream's scene graph root node into the exporter and confirms with a message box.
 */
using System.Windows;
using System.Windows.Controls;
using ExportUI.Base;
using ExportUI.ViewModels;
using ExportUI.Windows;


namespace ExportUI.UserControls
{
    /// <summary>
    /// Interaction logic for FileListView.xaml
    /// </summary>
    public partial class FileListView : UserControl
    {
        /// <summary>
        /// Static, so every instance of this control shares it, and each constructor overwrites it.
        /// </summary>
        public static ExportStreamViewModel ViewModel { get; set; }

        public FileListView()
        {
            InitializeComponent();

            ViewModel = VEOExportUI.ExportTabVM.ExportStreamVM;
            DataContext = ViewModel;

            /// Set up Import Settings event handling
            ///
            ((RelayCommand)Resources["ApplyExportSettings"]).OnExecute += OnApplyExportSettings;
        }

        private bool CanApplyExportSettings(object obj)
        {
            return (ViewModel.SelectedStream != null && ViewModel.SelectedStream.ModelStreamLink != null
                && ViewModel.SelectedStream.ModelStreamLink.GetExportSettingsFromSceneGraphRootNode() != null);
        }

        /// <summary>
        /// Fetches the settings afresh rather than reusing the check, so it expects a stream with a
        /// link to still be selected.
        /// </summary>
        private void OnApplyExportSettings(object obj)
        {
            ExportSettings exportSettings = ViewModel.SelectedStream.ModelStreamLink.GetExportSettingsFromSceneGraphRootNode();
            VEOExportUI.ApplyExportSettings(exportSettings);
            MessageBox.Show("Previous export settings succesfully applied.", "VEO Exporter");
        }
    }
}
