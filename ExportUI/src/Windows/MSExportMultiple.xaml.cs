/*
 * Lets the user pick, for an export, one stored model out of several. Each model is paired by
 * position with a file and shown as a row with the file, model name, creator, local last-update
 * time and a location resolved through the interop layer. OK is enabled only while a row is
 * selected; pressing it records that row's model and file name. OK sets the result to true and
 * Cancel sets it to null, and the Closing handler copies the result into DialogResult, so closing
 * the window any other way leaves false. Callers read Item, ItemSourceFileName and ButtonResult
 * after the window closes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ExportUI.Base;
using ExportUI.Interop;
using lanravan;
using ExportFile = ExportUI.Base.ExportFile;
using PersistenceManagerItem = NorbeTec.PersistenceManagerItem;
using NorbeTec;

namespace ExportUI.Windows
{
    /// <summary>
    /// Interaction logic for MSExportMultiple.xaml
    /// </summary>
    public partial class MSExportMultiple : BaseWindowWithHelpButton
    {
        private static readonly log4net.ILog logger =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private ExportFile _file;
        private PersistenceManagerItem _item;
        private string _itemSourceFileName;
        private Project _currentProject;

        private IGeometryExporter exporter { get; set; }

        public PersistenceManagerItem Item => _item;

        public string ItemSourceFileName => _itemSourceFileName;
        /// <summary>
        /// Starts false so that a window closed without either button reports false.
        /// </summary>
        private bool? _buttonResult = false;
        public bool? ButtonResult => _buttonResult;


        public MSExportMultiple(ExportFile file, Project project, List<PersistenceManagerItem> items,
            List<ExportFile> files)
        {
            // _currentProject and _file must be set before CreateItemsControl, which reads both to
            // fill the header and the location column.
            _currentProject = project;
            InitializeComponent();
            _file = file;
            HelpMessage = ExportUIUtil.HelpMessageFingerprintId;
            helpLabel.ToolTip = HelpMessage;
            CreateItemsControl(items, files);
            // OK starts disabled because nothing is selected yet; ExportItemsSelectionChanged
            // turns it on.
            buttonOK.IsEnabled = false;
            exporter = VEOExportUI.Exporter;
            ApplicationHostInfo appInfo = VEOExportUI.HostApp.GetAppHostInfo();
            string hostApp = appInfo.HostApplication;
            string stype = appInfo.HostApplicationType.ToString();
            string hostAppVersion = appInfo.HostApplicationVersion;
            string appVersion = appInfo.HostApplicationVersionNumber;
            logger.Info($"Host app is detected as {hostApp} {hostAppVersion}");
            Closing += MSExportMultipleClosing;
        }

        private void MSExportMultipleClosing(object sender, CancelEventArgs e)
        {
            logger.Debug("MSExportMultiple window closing");
            // Copying the result here covers every way of closing, including the buttons, which
            // only set _buttonResult and call Close.
            DialogResult = _buttonResult;
        }

        /// <summary>
        /// Close the window on cancel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonCancelClicked(object sender, RoutedEventArgs e)
        {
            logger.Debug("User clicked Cancel button");
            _buttonResult = null;
            Close();
        }

        /// <summary>
        /// Stores the selected item and its source file name, then closes the window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonOKClicked(object sender, RoutedEventArgs e)
        {
            logger.Debug("User clicked OK button");
            // OK can only be clicked while a row is selected, so SelectedItem is one of the
            // ExportItem rows built in CreateItemsControl.
            _item = ((ExportItem)exportItems.SelectedItem).item;
            _itemSourceFileName = ((ExportItem)exportItems.SelectedItem).file;
            _buttonResult = true;
            Close();
        }

        public void DisableControlsDuringExport()
        {

        }

        public void ResetControlsAfterExport()
        {

        }
        
        private void CreateItemsControl(List<PersistenceManagerItem> items, List<ExportFile> files)
        {
            fileNameTextBox.IsEnabled = true;
            fileNameTextBox.Text = _file.FileName;
            fileNameTextBox.IsEnabled = false;
            List<ExportItem> centers = new List<ExportItem>();
            var size = items.Count;
            // items[i] is paired with files[i], so files needs at least as many entries as items;
            // with no items the list stays empty and OK never enables.
            for (var i = 0; i < size; i++)
                centers.Add(new ExportItem
                {
                    file = files[i].FileName, 
                    modelStream = items[i].name, 
                    user = items[i].createdByName,
                    lastUpdated = items[i].timestamp.ToLocalTime().ToString(),
                    location = VEOInterop.Instance.GetModelStreamPath(_currentProject, PMIToPSGL(items[i])),
                    item = items[i]
                });

            exportItems.ItemsSource = centers;
        }

        private void ExportItemsSelectionChanged(object sender, RoutedEventArgs e)
        {
            buttonOK.IsEnabled = exportItems.SelectedItem != null;
        }

        private ProjectSGLink PMIToPSGL(PersistenceManagerItem pmi)
        {
            // Builds a protobuf link carrying the model's id, version and name, with id and
            // version converted through lanravan.Guid.Convert.
            ProjectSGLink.Builder psgl = ProjectSGLink.CreateBuilder();
            psgl.SetSceneGraphId(lanravan.Guid.Convert(pmi.id));
            psgl.SetSceneGraphVersion(lanravan.Guid.Convert(pmi.version));
            psgl.SetName(pmi.name);
            return psgl.Build();
        }
    }

    public class ExportItem
    {
        /// <summary>
        /// These lower-case names must match the XAML column bindings exactly; renaming one leaves
        /// its column blank without a compile error.
        /// </summary>
        public string file { get; set; }
        public string modelStream { get; set; }
        public string user { get; set; }
        public string lastUpdated { get; set; }
        public string location { get; set; }
        public PersistenceManagerItem item { get; set; }
    }

    public class ToolTipConverter : IMultiValueConverter
    {
        public object Convert(object[] values, System.Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Returns the row's file name as the tooltip text, and true when the first value is
            // null; a first value that is not an ExportItem throws InvalidCastException.
            if (values[0] != null)
            {
                ExportItem item = (ExportItem) values[0];
                return item.file;
            }

            return true;
        }

        public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
