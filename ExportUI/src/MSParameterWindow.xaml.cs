/*
 * Hosts the parameter tab control so the user can pick how parameters are exported for the
 * selected model stream. SetParameterExportOption passes an option into the embedded control. On
 * OK the window reads the chosen option and parameter map from the shared ExportParameterViewModel
 * and stores them on the selected stream's view model. As in the other dialogs, the Closing
 * handler turns _dialogResult into the value ShowDialog returns.
 */
using log4net;
using System;
using System.Reflection;
using System.Windows;
using ExportUI.Interop;
using ExportUI.Base;
using ExportUI.ViewModels;

namespace ExportUI
{
    /// <summary>
    /// Interaction logic for MSParameterWindow.xaml
    /// </summary>
    public partial class MSParameterWindow : Window
    {

        public VEOExportUI ExportUI { get; set; }

        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private bool _exportDone = false;

        public IGeometryExporter Exporter { get; private set; }
    
        public MSParameterWindow()
        {
            InitializeComponent();

            Exporter = VEOExportUI.Exporter;
            // Host details are read here only to log the host name and version.
            ApplicationHostInfo appHostInfo = VEOExportUI.HostApp.GetAppHostInfo();
            string hostApp = appHostInfo.HostApplication;
            string hostType = appHostInfo.HostApplicationType.ToString();
            string hostVersion = appHostInfo.HostApplicationVersion;
            string hostNum = appHostInfo.HostApplicationVersionNumber;
            logger.Info("Host app is detected as " + hostApp + " " + hostVersion);

            Closing += msParameterWindowClosing;
            ResetControlStatus();
        }

        internal void ResetControlStatus()
        {
           
        }

        /// <summary>
        /// Forwards the option to the embedded parameterControl, which exists only after
        /// InitializeComponent has run in the constructor.
        /// </summary>
        internal void SetParameterExportOption(EnumExportParameters _parameterExportOption)
        {
            this.parameterControl.SetParameterExportOption(_parameterExportOption);
        }
        private void doExit()
        {
        }

        private void msParameterWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            logger.Debug("MSParameter window closing");

            // set dialog result to DialogResult so that the calling window can read it.
            this.DialogResult = _dialogResult;
        }

        // OK button event
        private bool _dialogResult = false;

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            // The choice is read from the shared view model that the embedded control works on,
            // not from the control itself.
            ExportParameterViewModel vm = VEOExportUI.ExportParameterVM;
            int key = vm.CurrentParameterExportOptionKey;

            const int USE_CONFIG_FILE = (int) EnumExportParameters.Config;
            // Check that, basic values are set correctly
            if (key == USE_CONFIG_FILE && String.IsNullOrEmpty(VEOExportUI.OptionsTabVM.VeoConfigFilePath))
            {
                MessageBox.Show("You have selected to use a config file, but a config file was not found. Please set a valid config file or use the default export setting.");
                _dialogResult = false;
                return;
            }

            // The stream is marked as set and then given the option key and the map returned by
            // CloneParamMap; UpdateParameterInfo runs last, after both are stored.
            ModelStreamLinkTreeViewItem itemVM = VEOExportUI.ExportTabVM.ModelStreamTreeVM.SelectedModelStream;
            itemVM.IsParameterSet = true;
            itemVM.NewParameterOption = key;
            itemVM.NewParameterMap = vm.CloneParamMap(vm.ParameterMap);
            itemVM.UpdateParameterInfo();
            logger.Debug("User clicked OK button");
            _dialogResult = true;
            Close();
        }

        // Cancel button event
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            logger.Debug("User clicked Cancel button");
            _dialogResult = false;
            Close();
        }

        public void DisableControlsDuringExport()
        {
            // No controls to disable for this window.
            return;           
        }

        public void ResetControlsAfterExport()
        {
            // No controls to disable for this window.
            return;
        }

    }
}
