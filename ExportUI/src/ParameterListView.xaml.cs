/*
 * Shows the parameters of the shared ExportParameterViewModel, with a key column labelled by host
 * type. A ChangeExportParameter command hands the changed parameter, together with every selected
 * row, to the view model. An alias button on each row opens a naming dialog and stores the new
 * alias through the view model.
 */
using System;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Collections;
using ExportUI.Base;
using ExportUI.ViewModels;
using System.Windows;

namespace ExportUI
{
	/// <summary>
	/// Interaction logic for ParameterListView.xaml
	/// </summary>
	public partial class ParameterListView : UserControl
	{
		public ExportParameterViewModel ViewModel { get; set; }

		public ParameterListView()
		{
			this.InitializeComponent();
			this.ViewModel = VEOExportUI.ExportParameterVM;
			this.DataContext = this.ViewModel;

			if (VEOExportUI.HostApp.GetAppHostInfo().HostApplicationType == ExportUI.Base.EnumApplicationHostType.Revit)
			{
				paramKey.Header = "Revit Parameter";
			}
			else
			{
				paramKey.Header = "ACAD Name";
			}

			// register the listeners
			((RelayCommand)this.Resources["ChangeExportParameter"]).OnExecute += this.OnExportParameterChange;
		}

		private void OnExportParameterChange(object obj)
		{
			// Hard cast: anything other than an ExportParameter as the command parameter throws
			// InvalidCastException.
			ExportParameter parameter = (ExportParameter)obj;
			
			// The whole current selection goes along with the changed row, so ParameterChanged
			// sees every selected parameter.
			List<ExportParameter> selectedParameters = new List<ExportParameter>();
			IList selection = this.parameterListView.SelectedItems;
			foreach(var item in selection)
			{
                selectedParameters.Add((ExportParameter)item);
			}

			this.ViewModel.ParameterChanged(parameter, selectedParameters);
		}

		#region Events
		private void OnStreamSelectedEvent(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
		}

        private void aliasBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // The sender's DataContext is the row's ExportParameter. Only its key is written to
            // the console.
            Console.WriteLine(((ExportParameter)((FrameworkElement)sender).DataContext).ParamKey);
        }

        private void aliasButton_Click(object sender, RoutedEventArgs e)
        {
            // The button's DataContext is the ExportParameter of its row.
            ExportParameter parameter = (ExportParameter)((System.Windows.Controls.Button)sender).DataContext;
            string currentParameterName = parameter.ParamKey;
            string alias = parameter.TagAlias;
            string result = "";
            NameWindowAlias win = new NameWindowAlias(currentParameterName, alias);
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            win.Topmost = true;

            // ShowDialog returns a nullable bool. Only an explicit true applies win.NewName as the
            // alias; cancelling changes nothing.
            if (win.ShowDialog() == true)
            {
                result = win.NewName;
                this.ViewModel.UpdateAlias(parameter, result);
            }
        }
		#endregion Events
	}
}
