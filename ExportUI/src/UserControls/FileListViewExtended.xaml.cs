using System.Windows;
using System.Windows.Controls;
using ExportUI.Base;
using ExportUI.Interop;
using ExportUI.ViewModels;
using ExportUI.Windows;

namespace ExportUI.UserControls
{
    /// <summary>
    /// Interaction logic for FileListViewExtended.xaml
    /// </summary>
    public partial class FileListViewExtended : UserControl
    {
        public ExportStreamViewModel ExportStreamVM { get; set; }

        public MSExporterWindow MainWindow;

        public FileListViewExtended()
        {
            InitializeComponent();

            ExportStreamVM = VEOExportUI.ExportTabVM.ExportStreamVM;
            DataContext = ExportStreamVM;

            // For AutoCAD, set the width of the first column to 0
            //
            if (VEOInterop.Instance.ExportHostInfo.HostApplicationType == EnumApplicationHostType.ACAD)
            {
                var gridView = (GridView)fileListView.View;
                gridView.Columns[0].Width = 0;
            }

            /// Set up Import Settings event handling
            ///
            ((RelayCommand)Resources["ApplyExportSettings"]).OnExecute += OnApplyExportSettings;
        }

        private bool CanApplyExportSettings(object obj)
        {
            return true;
        }

        private void OnApplyExportSettings(object obj)
        {
            VEOExportUI.ApplyExportSettings(ExportStreamVM.SelectedStream.ModelStreamLink.GetExportSettingsFromSceneGraphRootNode());
            MessageBox.Show("Previous export settings succesfully applied.", "VEO Exporter");
        }

        /// <summary>
        /// UnlinkButton click
        /// </summary>
        private void buttonUnlink_Click(object sender, RoutedEventArgs e)
        {
            var list = e.OriginalSource as Button;

            // We need to determine which row we are in in order to make
            // that item selected before Unlink happens,
            // Otherwise, user is confused as they're expecting selected row
            // that is highlighted always is the one they're affecting
            if (list != null)
            {
                var item = list.DataContext as ExportStreamViewItem;
                ExportStreamVM.SelectedStream = item;
            }

            ExportStreamVM.Unlink();
            MainWindow.ResetControlStatus();
        }

        internal void Update()
        {
            ExportStreamVM.Update();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var list = e.OriginalSource as Button;

            // We need to determine which row we are in in order to make
            // that item selected before the location window is shown,
            // Otherwise, user is confused as they're expecting selected row
            // that is highlighted always is the one they're affecting
            if (list != null)
            {
                var item = list.DataContext as ExportStreamViewItem;
                ExportStreamVM.SelectedStream = item;
                if (item.ShowLocationWindow())
                {
                    MainWindow.ResetControlStatus();
                }
            }

        }

        private bool _isNew = true;
        public bool IsNew
        {
            get { return _isNew; }
            set { /* Do nothing */}
        }
    }
}
