/*
 * Modal dialog for choosing parameter export settings, with the actual choices made in the
 * embedded tabParameters control. OK and Cancel store true or false in _dialogResult and close the
 * window. The Closing handler copies that value into DialogResult, so the caller gets it from
 * ShowDialog.
 */
using ExportUI.Interop;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ExportUI
{
  /// <summary>
  /// Interaction logic for MSParameterWindowOld.xaml
  /// </summary>
  public partial class MSParameterWindowOld : Window, IVEOExportWindowBase
  {
    private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    private bool _exportDone = false;
    private bool _dialogResult = false;
      
    public VEOExportUI ExportUI { get; set; }
    public IGeometryExporter Exporter { get; private set; }

    public MSParameterWindowOld()
    {
      InitializeComponent();

      Exporter = VEOExportUI.Exporter;

      progressGrid.DataContext = this.Exporter;

      ExportUI.Base.ApplicationHostInfo appInfo = VEOExportUI.HostApp.GetAppHostInfo();
      string hostAppName = appInfo.HostApplication;
      ExportUI.Base.EnumHostApplication hostAppType = appInfo.HostApplicationType;
      string hostAppVersion = appInfo.HostApplicationVersion;
      int hostAppVersionNumber = appInfo.HostApplicationVersionNumber;

      logger.Info("Host app is detected as " + hostAppName + " " + hostAppVersion);

      Closing += new CancelEventHandler(VEOExportCustomizedClosing);

      ResetControlStatus();
    }

    internal void ResetControlStatus()
    {

    }

    internal void SetParameterExportOption(ExportUI.Base.EnumExportParameters _parameterExportOption)
    {
      // Passes the chosen option on to the embedded parameters tab.
      tabParameters.SetParameterExportOption(_parameterExportOption);
    }

    private void doExit()
    {

    }

    private void VEOExportCustomizedClosing(object sender, CancelEventArgs e)
    {
      logger.Debug("MSExporter window closing");

      // Setting DialogResult requires the window to have been opened with ShowDialog; WPF throws
      // otherwise. Closing from the title bar leaves _dialogResult at false.
      DialogResult = _dialogResult;
    }

    private void buttonOk_Click(object sender, RoutedEventArgs e)
    {
      logger.Debug("User clicked OK button");

      this._dialogResult = true;
      this.Close();
    }

    private void buttonCancel_Click(object sender, RoutedEventArgs e)
    {
      logger.Debug("User clicked Cancel button");

      this._dialogResult = false;
      this.Close();
    }

    public void DisableControlsDuringExport() { }
    public void ResetControlsAfterExport() { }
  }
}
