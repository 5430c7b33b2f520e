/*
 * The model stream mapping window that UpdateOrNewMS and AcadExport open: the export files with
 * the model streams they are mapped to (FileListViewExtended), and Export and Cancel. Export is
 * enabled while at least one file is mapped; it packages the settings and runs the export through
 * VEOExportUI.DoExport. The window closes with a true result once an export has run.
 */
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

using ExportUI.Base;
using ExportUI.UserControls;
using log4net;

namespace ExportUI
{
    public class MSExporterWindow : Window, IVEOExportWindowBase
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly FileListViewExtended fileListView;
        private readonly Button buttonExport;
        private readonly Button buttonCancel;
        private bool _exportDone = false;

        public VEOExportUI ExportUI { get; set; }

        public bool IsNew { get; private set; }

        public MSExporterWindow(VEOExportUI exportUI, bool isNew)
        {
            IsNew = isNew;
            Title = isNew ? "VEO Exporter - New Model Streams" : "VEO Exporter - Update Model Streams";
            Width = 700;
            Height = 450;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            ExportUI = exportUI;
            // hands this window to the export tab's view models, which refresh it on mapping changes
            ExportUI.MainWindow = this;

            fileListView = new FileListViewExtended() { MainWindow = this, Margin = new Thickness(5) };
            buttonExport = new Button() { Content = "_Export", MinWidth = 75, Margin = new Thickness(0, 0, 5, 0), IsDefault = true };
            buttonCancel = new Button() { Content = "_Cancel", MinWidth = 75, IsCancel = true };
            buttonExport.Click += buttonExport_Click;
            buttonCancel.Click += buttonCancel_Click;

            var buttons = new StackPanel() { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(5) };
            buttons.Children.Add(buttonExport);
            buttons.Children.Add(buttonCancel);
            var panel = new DockPanel();
            DockPanel.SetDock(buttons, Dock.Bottom);
            panel.Children.Add(buttons);
            panel.Children.Add(fileListView);
            Content = panel;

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
