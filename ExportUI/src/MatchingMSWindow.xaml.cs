/*
 * Shows an export file's name with Update, New, OK and Cancel choices, and a help button
 * explaining fingerprint IDs. Each button stores a nullable result and closes the window. The
 * Closing handler passes that result to DialogResult.
 */
using ExportUI.Interop;
using System.ComponentModel;
using System.Windows;

namespace ExportUI
{
  /// <summary>
  /// Interaction logic for MatchingMSWindow.xaml
  /// </summary>
  public partial class MatchingMSWindow : BaseWindowWithHelpButton
  {
    private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    private Base.ExportFile _file;
    private bool? _buttonResult = false;

    public VEOExportUI ExportUI { get; set; }
    public IGeometryExporter Exporter { get; private set; }
    public bool? ButtonResult { 
      get { return _buttonResult; }
    }

    /// <summary>
    /// Update gives false, New gives true and sets IsNew, OK gives true and leaves IsNew as it was,
    /// and Cancel gives null. Callers tell New from OK through IsNew.
    /// </summary>
    public bool IsNew = false;

    public MatchingMSWindow(Base.ExportFile file)
    {
      InitializeComponent();
      this._file = file;

      fileName.Text = file.FileName;

      HelpMessage = ExportUIUtil.HelpMessageFingerprintId;

      Closing += new CancelEventHandler(MSTagWindowClosing);

      ResetControlStatus();
    }

    internal void ResetControlStatus()
    {

    }

    private void doExit()
    {

    }

    private void MSTagWindowClosing(object sender, CancelEventArgs e)
    {
      logger.Debug("MSExporter window closing");

      // A title-bar close keeps the initial false, which is the same result as Update.
      DialogResult = _buttonResult;
    }

    private void buttonOk_Click(object sender, RoutedEventArgs e)
    {
      logger.Debug("User clicked OK button");

      this._buttonResult = true;
      this.Close();
    }

    private void buttonCancel_Click(object sender, RoutedEventArgs e)
    {
      logger.Debug("User clicked Cancel button");

      _buttonResult = null;

      this.Close();
    }

    public void DisableControlsDuringExport() { }
    public void ResetControlsAfterExport() { }

    private void buttonUpdate_Click(object sender, RoutedEventArgs e)
    {
      IsNew = false;
      _buttonResult = false;
      Close();
    }

    private void buttonNew_Click(object sender, RoutedEventArgs e)
    {
      IsNew = true;
      _buttonResult = true;
      Close();
    }
  }
}
