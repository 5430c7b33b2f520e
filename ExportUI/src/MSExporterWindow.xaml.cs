/*
 * The model stream mapping window that UpdateOrNewMS and AcadExport open: the export files with
 * the model streams they are mapped to (FileListViewExtended), and Export and Cancel. Export is
 * enabled while at least one file is mapped; it packages the settings and runs the export through
 * VEOExportUI.DoExport. The window closes with a true result once an export has run.
 */
using System.ComponentModel;
using System.Reflection;
using System.Windows;

using ExportUI.Base;
using log4net;

namespace ExportUI
{
    /// <summary>
    /// Interaction logic for MSExporterWindow.xaml
    /// </summary>
    public partial class MSExporterWindow : Window, IVEOExportWindowBase
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private bool _exportDone = false;

        public VEOExportUI ExportUI { get; set; }

        public MSExporterWindow(VEOExportUI exportUI, bool isNew)
        {
            InitializeComponent();
            Title = isNew ? "VEO Exporter - New Model Streams" : "VEO Exporter - Update Model Streams";

            ExportUI = exportUI;
            // hands this window to the export tab's view models, which refresh it on mapping changes
            ExportUI.MainWindow = this;
            fileListView.MainWindow = this;

            Closing += MSExporterWindowClosing;
            ResetControlStatus();
        }

        internal void ResetControlStatus()
        {
            buttonExport.IsEnabled = !_exportDone && VEOExportUI.ExportTabVM.ExportStreamVM.MappedExportStreamList.Count > 0;
        }

        public void DisableControlsDuringExport()
        {
            fileListView.IsEnabled = false;
            buttonExport.IsEnabled = false;
            buttonCancel.IsEnabled = false;
        }

        public void ResetControlsAfterExport()
        {
            _exportDone = true;
            fileListView.IsEnabled = true;
            buttonExport.IsEnabled = false;
            buttonCancel.IsEnabled = true;
            buttonCancel.Content = "C_lose";
        }

        private void buttonExport_Click(object sender, RoutedEventArgs e)
        {
            logger.Debug("User clicked Export button");
            ExportUI.PackageExportSettings();
            string errorMsg;
            ExportSettings returned;
            if (!ExportUI.DoExport(this, out errorMsg, out returned))
                logger.Error("Export failed: " + errorMsg);
            else if (!VEOExportUI.Exporter.ProgressBarUsed)
                close(true);
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            close(_exportDone);
        }

        private void close(bool result)
        {
            DialogResult = result;
        }

        private void MSExporterWindowClosing(object sender, CancelEventArgs e)
        {
            // the window stays up while an export runs
            if (VEOExportUI.Exporter.IsExporting)
                e.Cancel = true;
        }
    }
}
