/*
 * Lists the parameter categories of the shared ExportParameterViewModel. The column header depends
 * on whether the host is Revit or not. Each selection change is copied into the view model: no
 * rows sets SelectedCategory to null, one row sets SelectedCategory, and several rows set
 * SelectedCategories.
 */
using System.Windows.Controls;
using System.Collections.Generic;
using System.Collections;
using ExportUI.ViewModels;
using ExportUI.Base;
using ExportUI.Interop;

namespace ExportUI
{
	/// <summary>
	/// Interaction logic for ParameterCategoryListView.xaml
	/// </summary>
	public partial class ParameterCategoryListView : UserControl
	{
		public ExportParameterViewModel ViewModel { get; set; }

		public ParameterCategoryListView()
		{
			this.InitializeComponent();
			this.ViewModel = VEOExportUI.ExportParameterVM;
			this.DataContext = this.ViewModel;

			if (VEOExportUI.HostApp.GetAppHostInfo().HostApplicationType == EnumApplicationHostType.Revit)
			{
				catColumn.Header = "Revit Category";
			}
			else
			{
				catColumn.Header = "ACAD Category";
			}
		}

		private void catList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			IList selection = catList.SelectedItems;

			if (selection.Count == 0)
			{
				this.ViewModel.SelectedCategory = null;
			}
			else if (selection.Count == 1)
			{
				// The as cast yields null for any item that is not an ExportParameterCategory.
				this.ViewModel.SelectedCategory = selection[0] as ExportParameterCategory;
			}
			else
			{
				List<ExportParameterCategory> sl = new List<ExportParameterCategory>();
				foreach (var item in selection)
				{
					sl.Add(item as ExportParameterCategory);
				}

				// With several rows selected, SelectedCategory is not touched here, so it keeps
				// its earlier value.
				this.ViewModel.SelectedCategories = sl;
			}
		}

        internal void FocusCatList()
        {
            catList.Focus();
        }
	}
}
