/*
 * Edits export options in the shared OptionsTabViewModel. The constructor maps the stored location
 * flag and the visibility option onto radio buttons. The Checked handlers only mark a group as
 * changed. On OK, each changed group is translated back to its stored value, and then the settings
 * are saved. Every close, including Cancel, ends the export UI unless the window was created with
 * dispose set to false.
 */
using System.Windows;
using ExportUI.Interop;
using ExportUI.Base;
using ExportUI.ViewModels;
using ExportUI.Properties;

namespace ExportUI
{
	/// <summary>
	/// Interaction logic for VEOExportSettingsWindow.xaml
	/// </summary>
	public partial class VEOExportSettingsWindow
    {
        /// <summary>
        /// Dirty flags: OK writes a radio group back only if one of its buttons raised Checked.
        /// </summary>
        private bool _isVisibilityChanged = false;
        private bool _isRevitLocationChanged = false;

        public OptionsTabViewModel OptionsTabVM { get; private set; }

        private IApplicationInterop appInterop;
        private VEOInterop veoInterop;
        /// <summary>
        /// True unless the three-argument constructor passes false, so by default closing this
        /// window exits the export UI.
        /// </summary>
        private bool disposeOnExit = true;

        public VEOExportSettingsWindow()
        {
            this.InitializeComponent();
            this.OptionsTabVM = VEOExportUI.OptionsTabVM;
            this.DataContext = this.OptionsTabVM;

            // A flag that is neither Ask nor Revit leaves both location buttons unchecked.
            if (this.OptionsTabVM.UseRevitLocation == UseRevitLocationFlags.Ask)
            {
                this.buttonLocAsk.IsChecked = true;
            }
            else if (this.OptionsTabVM.UseRevitLocation == UseRevitLocationFlags.Revit)
            {
                this.buttonLocRevit.IsChecked = true;
            }

            // Stored mapping: 0 means visible elements, 1 means all elements, and any other value
            // means selected elements.
            int visOption = Properties.Settings.Default.VisibilityOption;
            if (visOption == 0)
            {
                this.radioButtonExportVisible.IsChecked = true;
            }
            else if (visOption == 1)
            {
                this.radioButtonExportAll.IsChecked = true;
            }
            else
            {
                this.radioButtonExportSelected.IsChecked = true;
            }

            this.Closing += window_Closing;
        }
        
        /// <summary>
        /// Chains to the parameterless constructor, so the view model and radio buttons are set up
        /// before the interop objects are stored.
        /// </summary>
        public VEOExportSettingsWindow(IApplicationInterop appInterop, VEOInterop veoInterop) : this()
        {
            this.appInterop = appInterop;
            this.veoInterop = veoInterop;
        }

        public VEOExportSettingsWindow(IApplicationInterop appInterop, VEOInterop veoInterop, bool dispose)
            : this(appInterop, veoInterop)
        {
            this.disposeOnExit = dispose;
        }

        private void RadioButtonRevit_Checked(object sender, RoutedEventArgs e)
        {
            _isRevitLocationChanged = true;
        }

        private void RadioButtonAsk_Checked(object sender, RoutedEventArgs e)
        {
            _isRevitLocationChanged = true;
        }

        private void radioButtonExportAll_Checked(object sender, RoutedEventArgs e)
        {
            this.radioButtonExportAll.IsChecked = true;
            _isVisibilityChanged = true;
        }

        private void radioButtonExportVisible_Checked(object sender, RoutedEventArgs e)
        {
            this.radioButtonExportVisible.IsChecked = true;
            _isVisibilityChanged = true;
        }

        private void radioButtonExportSelected_Checked(object sender, RoutedEventArgs e)
        {
            this.radioButtonExportSelected.IsChecked = true;
            _isVisibilityChanged = true;
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            if (_isRevitLocationChanged)
            {
                // If neither button is checked, UseRevitLocation keeps its old value.
                if (this.buttonLocRevit.IsChecked == true)
                {
                    this.OptionsTabVM.UseRevitLocation = UseRevitLocationFlags.Revit;
                }
                else if (this.buttonLocAsk.IsChecked == true)
                {
                    this.OptionsTabVM.UseRevitLocation = UseRevitLocationFlags.Ask;
                }
            }

            if (_isVisibilityChanged)
            {

                // The inverse of the constructor's mapping. Export All becomes 1, Export Visible
                // becomes 0, and any other state becomes 2.
                if (this.radioButtonExportAll.IsChecked == true)
                {
                    this.OptionsTabVM.VisibilityOption = 1;
                }
                else if (this.radioButtonExportVisible.IsChecked == true)
                {
                    this.OptionsTabVM.VisibilityOption = 0;
                }
                else
                {
                    this.OptionsTabVM.VisibilityOption = 2;
                }
            }

            // Saves even when no flag is set, persisting whatever else the bound view model holds.
            this.OptionsTabVM.SaveCurrentSettings();
            this.Close();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel writes nothing back, but window_Closing still runs and may exit the export
            // UI.
            this.Close();
        }

        /// <summary>
        /// Runs on every close path, whether OK, Cancel or the title bar.
        /// </summary>
        private void window_Closing(object sender, System.EventArgs e)
        {
            if (this.disposeOnExit)
            {
                VEOExportUI.DoExit();
            }
        }

        private void buttonInfo_Click(object sender, RoutedEventArgs e)
        {
            // Passes the stored interop objects, which are null when the parameterless constructor
            // created this window.
            VEOExportInfoWindow win = new VEOExportInfoWindow(appInterop, veoInterop);
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            win.Topmost = true;
            win.ShowDialog();
        }
    }
}
