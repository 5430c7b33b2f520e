/*
 * Quick export window that binds the export tab view model and the exporter, and offers Export,
 * Cancel and Customize. It picks visible-only or all-objects export by the host's visibility
 * support. Export runs immediately; without a progress bar the window then closes, otherwise
 * ResetControlsAfterExport turns the Export button into Close. Customize opens VEOExportCustomized
 * as a modal child and closes this window with the child's result. The Closing handler refuses to
 * close during an export and decides whether DialogResult is assigned.
 */
using ExportUI.Base;
using ExportUI.Interop;
using ExportUI.ViewModels;
using log4net;
using System.Reflection;
using System.ComponentModel;
using System.Windows;

namespace ExportUI
{
    /// <summary>
    /// Interaction logic for VEOExportNow.xaml
    /// </summary>
    public partial class VEOExportNow : Window, IVEOExportWindowBase
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region properties
        /// <summary>
        /// Comes from the constructor argument; together with _customizationActivated, it decides
        /// whether DialogResult is set when a progress bar is used.
        /// </summary>
        private bool _confirmationNeeded = true;
        private bool _exportDone = false;
        private bool _dialogResult = false;
        /// <summary>
        /// Set once Customize has opened the customized window.
        /// </summary>
        private bool _customizationActivated = false;
        public VEOExportUI ExportUI { get; set; }
        public ExportTabViewModel ExportTabVM { get; private set; }
        public IGeometryExporter Exporter { get; private set; }
        #endregion

        #region constructor
        public VEOExportNow(VEOExportUI exportUI)
        {
            InitializeComponent();

            this.ExportUI = exportUI;

            ExportTabVM = VEOExportUI.ExportTabVM;
            this.DataContext = ExportTabVM;

            Exporter = VEOExportUI.Exporter;
            progressGrid.DataContext = Exporter;

            this.Closing += VEOExportNowClosing;

            // Default export scope is visible objects only when the host supports visibility,
            // otherwise all objects.
            if ( VEOExportUI.HostApp.IsVisibilityAvailable() )
            {
                VEOExportUI.ExportTabVM.ExportOption = EnumExportOption.Visible;
            }
            else
            {
                VEOExportUI.ExportTabVM.ExportOption = EnumExportOption.All;
            }
        }

        public VEOExportNow(VEOExportUI exportUI, bool confirm)
            : this(exportUI)
        {
            _confirmationNeeded = confirm;
        }

        public VEOExportNow(VEOExportUI exportUI, bool confirm, bool progress)
            : this(exportUI, confirm)
        {
            Exporter.ProgressBarUsed = progress;
        }
        #endregion

        #region private methods
        private void doExit()
        {
            _dialogResult = true;
            Close();
        }

        private void VEOExportNowClosing(object sender, CancelEventArgs e)
        {
            if (Exporter.IsExporting)
            {
                e.Cancel = true;
                return;
            }

            // With a progress bar, DialogResult is set only when confirmation was requested and
            // Customize was not used; otherwise it is left unassigned.
            if (Exporter.ProgressBarUsed)
            {
               VEOExportUI.DoExit();

                if (_confirmationNeeded && !_customizationActivated)
                {
                    this.DialogResult = _dialogResult;
                }
            }
            else
            {
                this.DialogResult = _dialogResult;
            }
        }
        #endregion

        #region event handlers

        private void buttonExport_Click(object sender, RoutedEventArgs e)
        {
            // The same button exports on first use and closes once ResetControlsAfterExport has
            // relabelled it.
            if (!_exportDone)
            {
                logger.Debug("User clicked Export button");
                ExportUI.DoExport(this, out _, out _);
            }
            else
            {
                logger.Debug("User clicked Close button");
                this.doExit();
            }

            // Without a progress bar, the window closes as soon as DoExport returns.
            if (!Exporter.ProgressBarUsed)
            {
                this.doExit();
            }

        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            logger.Debug("User clicked Cancel button");
            _dialogResult = false;
            Close();
        }

        private void buttonCustomize_Click(object sender, RoutedEventArgs e)
        {
            logger.Debug("User clicked Customize button");
            // The customized window registers itself as the UI's main window in its constructor.
            VEOExportCustomized veoExportCustomizedWindow = new VEOExportCustomized(this.ExportUI);
            veoExportCustomizedWindow.Owner = this;
            veoExportCustomizedWindow.Topmost = true;
            _customizationActivated = true;

            // In progress-bar mode this window is hidden while the customized window is open;
            // otherwise it stays behind as the owner.
            if (Exporter.ProgressBarUsed)
            {
                this.Hide();
            }

            // A null result from the child counts as false, and this window then closes with the
            // child's result.
            _dialogResult = veoExportCustomizedWindow.ShowDialog()??false;
            Close();            
        }

        #endregion

        public void DisableControlsDuringExport()
        {
            // The whole window, Cancel included, is disabled while exporting.
            this.IsEnabled = false;
        }
        /// <summary>
        /// After an export, only the Export button stays usable, relabelled Close.
        /// </summary>
        public void ResetControlsAfterExport()
        {
            this.IsEnabled = true;
            this.buttonCustomize.IsEnabled = false;
            this.buttonCancel.IsEnabled = false;
            this.buttonExport.IsEnabled = true;
            this.buttonExport.Content = "C_lose";
            _exportDone = true;
        }
    }
}
