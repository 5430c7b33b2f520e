/*
 * Drives the parameter tab of the export window. On construction it binds the shared
 * export-parameter view model and resets its option. It then loads parameters from the selected
 * model stream, using either the settings edited this session or the stored set, and selects the
 * matching combo entry. The combo index depends on how many option items the view model offers:
 * with three items the order is None, Custom, Config; otherwise it is None, Previous, Custom,
 * Config. Changing the combo updates the view model's current key, enables the parameter editors
 * only for Custom, relabels the config button and rebuilds categories. Search input is forwarded
 * to the view model's quick match.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ExportUI.Base;
using ExportUI.ViewModels;
using log4net;

namespace ExportUI
{
	/// <summary>
	/// Interaction logic for TabParameter.xaml
	/// </summary>
	public partial class TabParameter : UserControl
	{
		private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// Model stream selected when the tab was built; when it is null, the view model keeps the
		/// state left by ResetParameterOption.
		/// </summary>
		private ModelStreamLinkTreeViewItem itemVM = null;
		public ExportParameterViewModel ViewModel { get; set; }

		public TabParameter()
		{
			InitializeComponent();

			// The view model is shared through a static member of VEOExportUI, so it is given a
			// back-reference to this control as ParentWindow.
			ViewModel = VEOExportUI.ExportParameterVM;
			this.DataContext = ViewModel;
			ViewModel.ParentWindow = this;

			// The option is reset before any stream parameters are loaded; with no selected
			// stream, the reset state is what the combo ends up showing.
			ViewModel.ResetParameterOption();

			var exportTabVM = VEOExportUI.ExportTabVM;
			ModelStreamTreeViewModel treeVM = exportTabVM.ModelStreamTreeVM;
			itemVM = treeVM.SelectedModelStream;
			if (itemVM != null)
			{
				// IsParameterSet marks edits made earlier in this session; their new map and
				// option take precedence over the stored set.
				if (itemVM.IsParameterSet)
				{
					logger.Debug("parameter has been changed in this session, using NEW param settings");

					var newMap = itemVM.NewParameterMap;
					var newOption = itemVM.NewParameterOption;
					ViewModel.ResetParametersWithNewParamSettings(newMap, newOption);
				}
				else
				{
					logger.Debug("using parameter from ExpSet");
					ViewModel.RefreshParameters(itemVM);
				}
			}

			// Syncs the combo to whichever key the loading above left in the view model.
			setParameterExportOption(ViewModel.CurrentParameterExportOptionKey);
		}

		/// <summary>
		/// Maps an enum value to a combo index for callers outside this control. With three items,
		/// Custom is index 1 and Config is 2; otherwise they shift to 2 and 3 because an extra
		/// entry sits at index 1. Values other than None, Custom and Config leave the selection
		/// unchanged.
		/// </summary>
		internal void SetParameterExportOption(EnumExportParameters _parameterExportOption)
		{
			if (_parameterExportOption == EnumExportParameters.None)
			{
				parameterOptionCombo.SelectedIndex = 0;
			}
			else if (_parameterExportOption == EnumExportParameters.Custom)
			{
				parameterOptionCombo.SelectedIndex = ViewModel.ParameterExportOptionItems.Count == 3 ? 1 : 2;
			}
			else if (_parameterExportOption == EnumExportParameters.Config)
			{
				parameterOptionCombo.SelectedIndex = ViewModel.ParameterExportOptionItems.Count == 3 ? 2 : 3;
			}
		}
		/// <summary>
		/// Same mapping from an integer key, but it also places Previous at index 1 when the item
		/// count is not three; keys that match no case leave the selection as it is.
		/// </summary>
		private void setParameterExportOption(int key)
		{
			if (ViewModel.ParameterExportOptionItems.Count == 3)
			{
				//User does not have extended parameters license
				switch (key)
				{
					case (int)EnumExportParameters.Config:
						parameterOptionCombo.SelectedIndex = 2;
						break;
					case (int)EnumExportParameters.None:
						parameterOptionCombo.SelectedIndex = 0;
						break;
					case (int)EnumExportParameters.Custom:
						parameterOptionCombo.SelectedIndex = 1;
						break;
				}
			}
			else
			{
				//User has extended parameters license
				switch (key)
				{
					case (int)EnumExportParameters.None:
						parameterOptionCombo.SelectedIndex = 0;
						break;
					case (int)EnumExportParameters.Custom:
						parameterOptionCombo.SelectedIndex = 2;
						break;
					case (int)EnumExportParameters.Config:
						parameterOptionCombo.SelectedIndex = 3;
						break;
					case (int)EnumExportParameters.Previous:
						parameterOptionCombo.SelectedIndex = 1;
						break;
				}
			}
		}

		/// <summary>
		/// Leaving Custom or Previous for None discards the current configuration, so the user is
		/// asked first; on No, the combo is put back to the current key and nothing else changes.
		/// </summary>
		private void ParameterOptionChangedEvent(object sender, EventArgs e)
		{
			// The sender is expected to be a ComboBox whose items are ParameterExportOptionItem
			// entries; the new key comes from the selected one.
			var newSelectedKey = (((sender as ComboBox).SelectedItem) as ParameterExportOptionItem).Key;
			if (ViewModel.CurrentParameterExportOptionKey == (int)EnumExportParameters.Custom ||
				ViewModel.CurrentParameterExportOptionKey == (int)EnumExportParameters.Previous)
			{
				if (newSelectedKey == (int)EnumExportParameters.None)
				{                    
					if (!showParamResetWarning())
					{
						setParameterExportOption(ViewModel.CurrentParameterExportOptionKey);
						return;
					}
				}
			}
			

			if (ViewModel.CurrentParameterExportOptionKey != newSelectedKey)
			{
				ViewModel.CurrentParameterExportOptionKey = newSelectedKey;
			}
			
			// Only Custom allows editing: the category list, splitter and parameter view are
			// enabled, the hint message is shown and Reset is allowed; each editor control is
			// null-checked first.
			if (ViewModel.CurrentParameterExportOptionKey == (int)EnumExportParameters.Custom)
			{
				if (paramCatView != null)
				{
					paramCatView.IsEnabled = true;
				}
				if (paramSplitter != null)
				{
					paramSplitter.IsEnabled = true;
				}
				if (paramView != null)
				{
					paramView.IsEnabled = true;
				}

				paramMessage.Visibility = System.Windows.Visibility.Visible;
				buttonConfig.Content = "Export to Parameter Config File";
				buttonReset.IsEnabled = true;
			}
			else
			{
				if (paramCatView != null)
				{
					paramCatView.IsEnabled = false;
				}
				if (paramSplitter != null)
				{
					paramSplitter.IsEnabled = false;
				}
				if (paramView != null)
				{
					paramView.IsEnabled = false;
				}

				paramMessage.Visibility = System.Windows.Visibility.Hidden;

				// The config button's label follows the option: None leads to default-tag settings
				// and Config to choosing another file.
				if (ViewModel.CurrentParameterExportOptionKey == (int)EnumExportParameters.None)
				{
					buttonConfig.Content = "Config Default Tags";
				}
				else if (ViewModel.CurrentParameterExportOptionKey == (int)EnumExportParameters.Config)
				{
					buttonConfig.Content = "Change Config File";
				}
				else if (ViewModel.CurrentParameterExportOptionKey == 4)
				{
					buttonConfig.Content = "Export to Parameter Config File";
				}

				buttonReset.IsEnabled = false;
			}

			// Categories are rebuilt after every selection, even when the key did not change.
			ViewModel.ResetCategories();
		}

		/// <summary>
		/// Reset acts only in Custom mode and only after the user confirms that the current
		/// configuration will be lost.
		/// </summary>
		private void buttonReset_Click(object sender, RoutedEventArgs e)
		{
			if (ViewModel.ParameterExportOption != EnumExportParameters.Custom)
				return;

			if (showParamResetWarning())
			{
                ViewModel.ResetParameters();
			}
		}

		/// <summary>
		/// Returns true only when the user answers Yes.
		/// </summary>
		private bool showParamResetWarning()
		{
			if (System.Windows.MessageBox.Show(
				"Current Parameter Configurations will be lost. Are you sure?",
				"VEO Exporter",
				MessageBoxButton.YesNo) == MessageBoxResult.Yes)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The button does a different job per option: None edits the selected stream's default
		/// tags, Custom saves the current map to a file, and Config lets the user pick a new config
		/// file and reloads it. Other options do nothing.
		/// </summary>
		private void buttonConfig_Click(object sender, RoutedEventArgs e)
		{
            if (ViewModel.ParameterExportOption == EnumExportParameters.None)
            {
                // Unlike the constructor, this reads the stream selected now, and the click is
                // ignored when none is selected.
                var itemVM = VEOExportUI.ExportTabVM.ModelStreamTreeVM.SelectedModelStream ;
                if (itemVM == null)
                    return;
                WindowTagConfig tagConfigWindow = new WindowTagConfig(itemVM.DefaultTags);
                tagConfigWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                tagConfigWindow.Topmost = true;
                tagConfigWindow.buttonOK.Focus();
                bool? ret = tagConfigWindow.ShowDialog();
                if (ret.HasValue && (ret.Value == true))
                {
                    // An indeterminate checkbox (null) counts as checked, here and for the three
                    // tags below.
                    bool material = tagConfigWindow.checkBoxMaterial.IsChecked ?? true;
                    itemVM.SetDefaultTag(EnumDefaultTag.Material, material);

                    bool physicalType = tagConfigWindow.checkBoxPhysicalType.IsChecked ?? true;
                    itemVM.SetDefaultTag(EnumDefaultTag.Physical, physicalType);

                    bool RevitFamily = tagConfigWindow.checkBoxRevitFamily.IsChecked ?? true;
                    itemVM.SetDefaultTag(EnumDefaultTag.RevitFamily, RevitFamily);

                    bool RevitFunction = tagConfigWindow.checkBoxRevitFunction.IsChecked ?? true;
                    itemVM.SetDefaultTag(EnumDefaultTag.RevitFunction, RevitFunction);
                }

                return;
            }
			if ((ViewModel.ParameterExportOption == EnumExportParameters.Custom ))
			{
				//save vm
				ViewModel.SaveMapToFile();
				return;
			}
			

			if ((ViewModel.ParameterExportOption == EnumExportParameters.Config))
			{                
				//create for selecting config file
				if (!VEOExportUI.OptionsTabVM.ChangeConfigFile())
					return;

				// Reached only when ChangeConfigFile reports success; on false, the current config
				// stays in place.
				ViewModel.ResetConfigFile();
			}
        }

	    private void SearchTextChanged(object sender, TextChangedEventArgs args)
		{
			// Empty or whitespace-only text restores the full category list instead of searching.
			if (string.IsNullOrEmpty(searchTextBox.Text) || searchTextBox.Text.Trim().Length == 0)
			{
				ViewModel.ResetCategories();
				return;
			}

			ViewModel.QuickMatch(searchTextBox.Text);
		}

		private void buttonSearch_Click(object sender, RoutedEventArgs e)
		{
			// Updating the View Model should process the quick match in the view model rather
			// than activating a focus change event here.
			ViewModel.QuickMatch(this.searchTextBox.Text); 

			// Trigger focus refresh in case the focus has been lost and needs refocused for trigger events to start working again. 
			paramCatView.FocusCatList();
		}

		private void SearchTextBoxKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == System.Windows.Input.Key.Return)
			{
				// Enter runs the same search as the search button and then refocuses the category
				// list.
				ViewModel.QuickMatch(this.searchTextBox.Text);
				paramCatView.FocusCatList();
			}
		}

        /// <summary>
        /// Overwrites the Value of the selected option item with the config file name; does nothing
        /// when no item is selected.
        /// </summary>
        internal void ResetOptionText(string configFileName)
        {
            var selectedItem = this.parameterOptionCombo.SelectedItem;
            if (selectedItem == null)
                return;

            (selectedItem as ParameterExportOptionItem).Value = configFileName;
        }
	}
}
