/*
 * Lets the user add and remove tags on the selected model stream. The window binds to that
 * stream's view model. The New Tag and Remove buttons change its tags at once through AddNewTag
 * and DeleteTag, so OK and Cancel only decide the result reported to the caller. It also
 * implements the export-window interface with no-op hooks, and it logs the detected host
 * application when opened.
 */
using log4net;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using ExportUI.Interop;
using ExportUI.ViewModels;
using ExportUI.Base;

namespace ExportUI
{
    /// <summary>
    /// Interaction logic for MSTagWindow.xaml
    /// </summary>
    public partial class MSTagWindow : Window, IVEOExportWindowBase
    {

        public VEOExportUI ExportUI { get; set; }
       
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public IGeometryExporter Exporter { get; private set; }

        private ModelStreamLinkTreeViewItem itemVM = null;
    
        public MSTagWindow()
        {
            InitializeComponent();

            ModelStreamTreeViewModel msTree = VEOExportUI.ExportTabVM.ModelStreamTreeVM;
            // The stream is found as in the transform window: the current selection first, then
            // the tree's default.
            if (msTree.SelectedModelStream != null || msTree.SelectDefaultModelStream())
            {
                itemVM = VEOExportUI.ExportTabVM.ModelStreamTreeVM.SelectedModelStream;
            }
            
            // Binding to itemVM exposes its properties to the markup; with no stream the context
            // is null.
            this.DataContext = itemVM;

            Exporter = VEOExportUI.Exporter;
            // Host details are read from the host app object; only the name and version are
            // logged.
            ApplicationHostInfo appHostInfo = VEOExportUI.HostApp.GetAppHostInfo();
            string hostApp = appHostInfo.HostApplication;
            string hostType = appHostInfo.HostApplicationType.ToString();
            string hostVersion = appHostInfo.HostApplicationVersion;
            string hostNum = appHostInfo.HostApplicationVersionNumber;
            logger.Info("Host app is detected as " + hostApp + " " + hostVersion);

            // Routes every close through MSTagWindowClosing so that DialogResult mirrors
            // _dialogResult.
            Closing += MSTagWindowClosing;
            ResetControlStatus();
        }

        internal void ResetControlStatus()
        {
          
        }

        private void doExit()
        {
        }

        private void MSTagWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            logger.Debug("MSExporter window closing");

            // set dialog result to DialogResult so that the calling window can read it.
            this.DialogResult = _dialogResult;
        }

        // OK button event
        private bool _dialogResult = false;

        /// <summary>
        /// The tag buttons already made their changes on itemVM, so OK only reports success.
        /// </summary>
        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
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

        private void buttonNewTag_Click(object sender, RoutedEventArgs e)
        {
            WindowTagName wTagName = new WindowTagName();
            wTagName.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            wTagName.Topmost = true;
            // Focus goes to the category box before the modal dialog opens, so typing starts
            // there.
            wTagName.textCategory.Focus();

            bool? dialogRslt = wTagName.ShowDialog();
            // Only an accepted dialog adds a tag, and its category and value text are passed
            // exactly as typed.
            if (dialogRslt == true && itemVM != null)
            {
                string category = wTagName.textCategory.Text;
                string cValue = wTagName.textValue.Text;
                
                itemVM.AddNewTag(category, cValue);

            }
        }

        private void buttonRemoveMSTag_Click(object sender, RoutedEventArgs e)
        {
            // The Remove button lives in the item template, so its DataContext is the StreamTag of
            // its own row.
            Button btn = e.OriginalSource as Button;
            if (btn != null)
            {
                StreamTag streamTag = btn.DataContext as StreamTag;

                // Removal is requested by TagCategory alone; the tag's value is not passed.
                itemVM.DeleteTag(streamTag.TagCategory);
            }
        } 

    }

}
