/*
 * Hosts the customized export window. It binds the shared exporter to the progress area, inspects
 * the host application to hide or restrict tabs, and wires the export, parameter and advanced tabs
 * back to itself. Export checks the parameter option against the config file path and runs the
 * export through VEOExportUI. It then either closes right away or, with a progress bar, stays open
 * until ResetControlsAfterExport turns Cancel into Close. Closing is refused while an export runs,
 * and DialogResult is taken from _dialogResult, which the button handlers set.
 */
using ExportUI.Base;
using ExportUI.Interop;
using log4net;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using MessageBox = System.Windows.MessageBox;

namespace ExportUI
{
    /// <summary>
    /// Interaction logic for VEOExportCustomized.xaml
    /// </summary>
    public partial class VEOExportCustomized : Window, IVEOExportWindowBase
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region properties
        /// <summary>
        /// Set once an export has finished; from then on the Cancel button acts as a Close that
        /// reports success.
        /// </summary>
        private bool _exportDone = false;
        public VEOExportUI ExportUI { get; set; }
        public IGeometryExporter Exporter { get; private set; }
        /// <summary>
        /// Copied to DialogResult when the window closes: true after an export or Close, false
        /// after Cancel.
        /// </summary>
        private bool _dialogResult = false;
        #endregion

        #region constructor
        public VEOExportCustomized(VEOExportUI exportUI)
        {
            InitializeComponent();

            this.ExportUI = exportUI;
            // The shared UI object keeps this window as MainWindow, so code there can reach it.
            this.ExportUI.MainWindow = this;

            Exporter = VEOExportUI.Exporter;
            progressGrid.DataContext = Exporter;

            ApplicationHostInfo appHostInfo = VEOExportUI.HostApp.GetAppHostInfo();
            string hostAppName = appHostInfo.HostApplication;
            var hostAppType = appHostInfo.HostApplicationType.ToString();
            string hostAppVersion = appHostInfo.HostApplicationVersion;
            string hostAppVersionNum = appHostInfo.HostApplicationVersionNumber;
            logger.Info("Host app is detected as " + hostAppName + " " + hostAppVersion);

            //Determine if the parameters tab is disabled and hide it if so.
            if (((hostAppName.ToUpper() == "AUTOCAD") && ((String.IsNullOrEmpty(hostAppVersion)) || (hostAppVersion.StartsWith("18.")))) ||
                ((hostAppName.Equals("Autodesk Revit Architecture 2010")) ||
                (hostAppName.Equals("Autodesk Revit Structure 2010")) ||
                (hostAppName.Equals("Autodesk Revit MEP 2010"))))
            {
                // Reached for AutoCAD when the version is empty or starts with 18., and for the
                // Architecture, Structure and MEP 2010 Revit hosts. Only the AutoCAD name is
                // upper-cased before comparing; the Revit names must match exactly.
                this.parametersTabItem.Visibility = System.Windows.Visibility.Collapsed;
            }

            // Any Revit host whose version number is not 2014 or 2015 hides the export-visible
            // option; other hosts only disable it when the host reports no visibility support.
            // Example: Revit 2016 hides it, while Revit 2015 falls through to the visibility
            // check.
            if ((hostAppName.ToUpper().Contains("REVIT") && (!(hostAppVersionNum.Equals("2014") || hostAppVersionNum.Equals("2015")))))
            {
                this.tabAdvanced.HideExportVisible();
            }
            else if (!VEOExportUI.HostApp.IsVisibilityAvailable())
            {
                this.tabAdvanced.DisableExportVisible();
            }

            this.Closing += VEOExportCustomizedClosing;
            this.tabExport.MainWindow = this;
            VEOExportUI.ExportParameterVM.MainWindow = this;

            // Runs after the tabs are wired, so the Export button state reflects the current
            // mapped streams.
            ResetControlStatus();
        }

        public VEOExportCustomized(VEOExportUI exportUI, bool progress)
            : this(exportUI)
        {
            // Chained after the main constructor, so Exporter is already assigned here.
            Exporter.ProgressBarUsed = progress;
        }
        #endregion

        #region private methods
        internal void ResetControlStatus()
        {
            // Export is enabled only when at least one export stream is mapped; each tab then
            // refreshes its own controls.
            if (VEOExportUI.ExportTabVM.ExportStreamVM.MappedExportStreamList.Count == 0)
            {
                buttonExport.IsEnabled = false;
            }
            else
            {
                buttonExport.IsEnabled = true;
            }

            this.tabExport.ResetControlStatus();
            this.tabAdvanced.ResetControlStatus();
        }

        internal void SetParameterExportOption(Base.EnumExportParameters _parameterExportOption)
        {
            // Forwards the option so the parameter tab can select the matching combo entry.
            this.tabParameters.SetParameterExportOption(_parameterExportOption);
        }

        private void doExit()
        {
            _dialogResult = true;
            Close();
        }

		private void VEOExportCustomizedClosing(object sender, CancelEventArgs e)
		{
			logger.Debug("window closing");

			// A close request during an export is refused; Cancel first asks the exporter to stop,
			// but the window stays open while IsExporting is still true.
			if (Exporter.IsExporting)
			{
				e.Cancel = true;
				return;
			}

			if (Exporter.ProgressBarUsed)
			{
				// In progress-bar mode, VEOExportUI.DoExit runs before DialogResult is assigned.
				VEOExportUI.DoExit();
			}

			this.DialogResult = _dialogResult;
		}
        #endregion

        #region event handlers
        private void buttonExport_Click(object sender, RoutedEventArgs e)
        {
            logger.Debug("User clicked Export button");

            // Config mode needs a config file path; without one, the export is refused with a
            // message.
            if (VEOExportUI.ExportParameterVM.ParameterExportOption == Base.EnumExportParameters.Config &&
                string.IsNullOrEmpty(VEOExportUI.OptionsTabVM.VeoConfigFilePath))
            {
                MessageBox.Show("You have selected to use a config file, but a config file was not found. Please set a valid config file or use the default export setting.");
                return;
            }

            if (VEOExportUI.ExportParameterVM.ParameterExportOption == Base.EnumExportParameters.Custom &&
               !string.IsNullOrEmpty(VEOExportUI.OptionsTabVM.VeoConfigFilePath))
            {
                // Custom mode clears any stored config file path and saves the settings, so they
                // no longer point to a config file.
                VEOExportUI.OptionsTabVM.VeoConfigFilePath = "";
                VEOExportUI.OptionsTabVM.SaveCurrentSettings();
            }

            // Both out values are discarded.
            ExportUI.DoExport(this, out _, out _);

            // Without a progress bar, the window closes with a true result once DoExport returns;
            // with one, it stays open for ResetControlsAfterExport.
            if (!Exporter.ProgressBarUsed)
            {
                this.doExit();
            }
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            // Before an export finishes, this acts as Cancel: it asks a running export to stop and
            // closes with false; afterwards the same button reads Close and closes with true.
            if (!_exportDone)
            {
                logger.Debug("User clicked Cancel button");

                if (Exporter.IsExporting)
                {
                    logger.Debug("... in the middle of export !!!");
                    Exporter.CancelExport();
                }
                _dialogResult = false;
            }
            else
            {
                logger.Debug("User clicked Close button");
                _dialogResult = true;
            }

            Close();
        }
        #endregion

        /// <summary>
        /// Only the three tabs are disabled, so window-level buttons such as Cancel stay usable
        /// during the export.
        /// </summary>
        public void DisableControlsDuringExport()
        {
            this.tabExport.IsEnabled = false;
            this.tabParameters.IsEnabled = false;
            this.tabAdvanced.IsEnabled = false;
        }
        /// <summary>
        /// Export stays disabled after a finished run, so each window performs one export; Cancel
        /// is relabelled Close (the underscore marks the access key) and _exportDone changes its
        /// meaning.
        /// </summary>
        public void ResetControlsAfterExport()
        {
            this.IsEnabled = true;

            this.tabExport.IsEnabled = true;
            this.tabExport.ResetControlsAfterExport();

            this.tabParameters.IsEnabled = true;

            this.tabAdvanced.IsEnabled = true;

            this.buttonExport.IsEnabled = false;

            this.buttonCancel.IsEnabled = true;
            this.buttonCancel.Content = "C_lose";
            _exportDone = true;
        }
    }
}
