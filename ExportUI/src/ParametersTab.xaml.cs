/*
 * Keeps a parameter-export tab in step with the shared export parameter view model taken from
 * VEOExportUI. The constructor binds the control to that view model and selects the combo entry
 * for its current option. ExportParameterSelectedEvent then mirrors the option back into the
 * combo, turns the custom-mapping controls on or off and relabels the config button, whose click
 * handler acts on the same option. The MainWindow setter passes the owning window on to the view
 * model.
 */
using ExportUI.Base;
using ExportUI.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;
using log4net;

namespace ExportUI
{
    /// <summary>
    /// Interaction logic for ParametersTab.xaml
    /// </summary>
    public partial class ParametersTab : UserControl
    {
        private VEOExportCustomized _mainWindow;

        public ExportParameterViewModel ViewModel { get; set; }

        public ParametersTab()
        {
            InitializeComponent();

            ViewModel = VEOExportUI.ExportParameterVM;
            this.DataContext = ViewModel;

            SetParameterExportOption(ViewModel.ParameterExportOption);
        }

        public VEOExportCustomized MainWindow
        {
            set
            {
                _mainWindow = value;

                ViewModel.MainWindow = _mainWindow;
            }
        }

        private void ExportParameterSelectedEvent(object sender, EventArgs e)
        {
            // The cast assumes Default, Custom and Config have the values 0, 1 and 2, matching the
            // indices SetParameterExportOption uses; the comparison skips reassigning an index
            // that already agrees.
            if((int)ViewModel.ParameterExportOption != parameterOptionCombo.SelectedIndex)
            {
                parameterOptionCombo.SelectedIndex = (int)ViewModel.ParameterExportOption;
            }

            if (ViewModel.ParameterExportOption == EnumExportParameters.Custom)
            {
                // Each named control is null-checked so the handler can run before that element
                // exists.
                if (paramCatView != null)
                    paramCatView.IsEnabled= true;
                if (paramSplitter != null)
                    paramSplitter.IsEnabled = true;
                if (paramView != null)
                    paramView.IsEnabled = true;
                if (applyCheckBox != null)
                    applyCheckBox.IsEnabled = true;

                buttonConfig.Content = "Save to File";

                // Every pass through the Custom branch resets the view model's categories.
                ViewModel.ResetCategories();
            }
            else
            {
                if (paramCatView != null)
                    paramCatView.IsEnabled = false;
                if (paramSplitter != null)
                    paramSplitter.IsEnabled = false;
                if (paramView != null)
                    paramView.IsEnabled = false;
                if (applyCheckBox != null)
                    applyCheckBox.IsEnabled = false;

                // Both non-custom options lock the mapping controls and differ only in the button
                // caption.
                if (ViewModel.ParameterExportOption == EnumExportParameters.Default)
                {
                    buttonConfig.Content = "Config Default";
                }
                else if (ViewModel.ParameterExportOption == EnumExportParameters.Config)
                {
                    buttonConfig.Content = "Change File";
                }
            }
        }

        private void buttonConfig_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.ParameterExportOption == EnumExportParameters.Default)
            {
                
            }
            else if (ViewModel.ParameterExportOption == EnumExportParameters.Custom)
            {
                ViewModel.SaveMapToFile();
            }
            else if (ViewModel.ParameterExportOption == EnumExportParameters.Config)
            {
                // The order matters: the new file is chosen and the settings are saved before this
                // view model resets its config file state.
                VEOExportUI.OptionsTabVM.ChangeConfigFile();

                VEOExportUI.OptionsTabVM.SaveCurrentSettings();

                ViewModel.ResetConfigFile();
            }
        }

        internal void SetParameterExportOption(EnumExportParameters _parameterExportOption)
        {
            // Any value other than these three leaves the combo selection unchanged.
            if (_parameterExportOption == EnumExportParameters.Default)
                parameterOptionCombo.SelectedIndex = 0;
            else if (_parameterExportOption == EnumExportParameters.Custom)
                parameterOptionCombo.SelectedIndex = 1;
            else if (_parameterExportOption == EnumExportParameters.Config)
                parameterOptionCombo.SelectedIndex = 2;
        }
    }
}
