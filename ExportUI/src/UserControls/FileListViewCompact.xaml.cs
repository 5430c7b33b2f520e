using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ExportUI.Base;
using ExportUI.ViewModels;
using ExportUI.Windows;


namespace ExportUI.UserControls
{
    /// <summary>
    /// Interaction logic for FileListViewCompact.xaml
    /// </summary>
    public partial class FileListViewCompact : UserControl
    {
        #region ViewModels
        public ExportTabViewModel ExportTabVM { get; set; }
        public ExportStreamViewModel ExportStreamVM { get; set; }
        #endregion

        public FileListViewCompact()
        {
            InitializeComponent();

            ExportTabVM = VEOExportUI.ExportTabVM;
            ExportStreamVM = ExportTabVM.ExportStreamVM;
            DataContext = ExportStreamVM;

            /// Set up Import Settings event handling
            ///
            ((RelayCommand)Resources["ApplyExportSettings"]).OnExecute += OnApplyExportSettings;
        }

        private void listView_Click(object sender, RoutedEventArgs e)
        {
            ListView view = sender as ListView;
            ExportStreamViewItem clickedOn = view.SelectedItem as ExportStreamViewItem;

            // If the user has not selected a different model stream via mapping
            // tab, update the selection to whatever the user has just clicked on
            //
            if ((ExportStreamVM.SelectedStream != clickedOn)
            || (ExportTabVM.ModelStreamTreeVM.SelectedModelStream == null)
            || (clickedOn != null && ExportTabVM.ModelStreamTreeVM.SelectedModelStream != clickedOn.ModelStreamLink))
                ExportStreamVM.SelectedStream = clickedOn;
        }

        /// <summary>
        /// Whether Export settings can be pulled from the Scene Graph root node
        /// of the selected stream
        /// </summary>
        private bool CanApplyExportSettings(object obj)
        {
            return (ExportStreamVM.SelectedStream != null
                 && ExportStreamVM.SelectedStream.ModelStreamLink != null
                 && ExportStreamVM.SelectedStream.ModelStreamLink.GetExportSettingsFromSceneGraphRootNode() != null);
        }

        private void OnApplyExportSettings(object obj)
        {
            ExportSettings exportSettings = ExportStreamVM.SelectedStream.ModelStreamLink.GetExportSettingsFromSceneGraphRootNode();
            VEOExportUI.ApplyExportSettings(exportSettings);
            MessageBox.Show("Previous export settings succesfully applied.", "VEO Exporter");
        }
    }
}
