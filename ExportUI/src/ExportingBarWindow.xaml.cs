/*
 * Dialog for the export step. Its progress grid binds to the shared exporter, and its buttons
 * check the parameter and config choice, cancel a running export or close the window. Every close
 * calls VEOExportUI.DoExit. Most shared state comes from static members of VEOExportUI, which must
 * be set before the constructor runs.
 */
using ExportUI.Interop;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ExportUI
{
  /// <summary>
  /// Interaction logic for ExportingBarWindow.xaml
  /// </summary>
  public partial class ExportingBarWindow : Window, IVEOExportWindowBase
  {
    private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    private bool _exportDone = false;
    private bool _dialogResult = false;

    public VEOExportUI ExportUI { get; set; }
    public IGeometryExporter Exporter { get; private set; }

    public ExportingBarWindow(VEOExportUI exportUI)
    {
      InitializeComponent();
      this.ExportUI = exportUI;
      // The exporter comes from the static VEOExportUI.Exporter, not from the exportUI argument.
      // It is also the binding source for the progress grid.
      this.Exporter = VEOExportUI.Exporter;
      progressGrid.DataContext = Exporter;

      ExportUI.Base.ApplicationHostInfo appInfo = VEOExportUI.HostApp.GetAppHostInfo();
      string hostAppName = appInfo.HostApplication;
      ExportUI.Base.EnumApplicationHostType hostAppType = appInfo.HostApplicationType;
      string hostAppVersion = appInfo.HostApplicationVersion;
      string hostAppVersionNumber = appInfo.HostApplicationVersionNumber;

      logger.Info("Host app is detected as " + hostAppName + " " + hostAppVersion);

      IsVisibleChanged += new DependencyPropertyChangedEventHandler(ExportingBarWindow_IsVisibleChanged);
      Closing += new CancelEventHandler(ExportingBarClosing);

      ResetControlStatus();
    }

    private void ExportingBarWindow_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {

    }

    internal void ResetControlStatus()
    {

    }

    internal void SetParameterExportOption(ExportUI.Base.EnumExportParameters _parameterExportOption)
    {

    }

    private void doExit()
    {
      this._dialogResult = true;
      this.Close();
    }

    private void ExportingBarClosing(object sender, CancelEventArgs e)
    {
      logger.Debug("ExportingBar window closing");
        
      // Runs on every close, whether from doExit, the Cancel button or the title bar.
      VEOExportUI.DoExit();
    }

    private void buttonExport_Click(object sender, RoutedEventArgs e)
    {
      logger.Debug("User clicked Export button");
      

      // Config mode needs a config path. With none, the click ends here and nothing is saved or
      // closed.
      if (VEOExportUI.ExportParameterVM.ParameterExportOption == Base.EnumExportParameters.Config &&
        String.IsNullOrEmpty(VEOExportUI.OptionsTabVM.VeoConfigFilePath))
      {
        MessageBox.Show("You have selected to use a config file, but a config file was not found. " +
          "Please set a valid config file or use the default export setting.");
        return;
      }

      if (VEOExportUI.ExportParameterVM.ParameterExportOption == Base.EnumExportParameters.Custom) 
      {
        // Custom mode clears any stored config path and saves at once, so the change stays even if
        // the export is later cancelled.
        if (!String.IsNullOrEmpty(VEOExportUI.OptionsTabVM.VeoConfigFilePath))
        {
          VEOExportUI.OptionsTabVM.VeoConfigFilePath = "";
          VEOExportUI.OptionsTabVM.SaveCurrentSettings();
        }
      }

      // When the exporter uses a progress bar the window stays open. Otherwise it closes at once,
      // which also runs ExportingBarClosing.
      if (!Exporter.ProgressBarUsed)
      {
        this.doExit();
      }
    }

    private void buttonCancel_Click(object sender, RoutedEventArgs e)
    {
      // Before the export is done this button cancels: a running export is told to stop and the
      // result is false. Afterwards it acts as Close and the result is true.
      if (!_exportDone)
      {
        logger.Debug("User clicked Cancel button");
        
        if (Exporter.IsExporting)
        {
          //User clicked the Cancel button in the middle of an ongoing export
          //we need to set a cancel flag in the exporter.
          logger.Debug("... in the middle of export !!!");
          Exporter.CancelExport();
        }

        this._dialogResult = false;
      }
      else
      {
        logger.Debug("User clicked Close button");
        this._dialogResult = true;
      }

      this.Close();
    }

    public void DisableControlsDuringExport() { }
    public void ResetControlsAfterExport() { }
  }
}
