/*
 * Drives an advanced-options tab that shows the cache path, edits tags on the selected model
 * stream and picks which objects the export covers. It binds to the model stream tree view model
 * and the exporter shared through VEOExportUI. The export scope is written straight into
 * VEOExportUI.ExportTabVM.ExportOption. HideExportVisible and DisableExportVisible both withdraw
 * the Visible choice and force the scope to All.
 */
using ExportUI.Base;
using ExportUI.ViewModels;
using System.Windows;
using System.Windows.Controls;
using ExportUI.Interop;
using log4net;
using ExportUI.UserControls;

namespace ExportUI
{
    /// <summary>
    /// Interaction logic for TabAdvanced.xaml
    /// </summary>
    public partial class TabAdvanced : UserControl
    {
        private ModelStreamTreeViewModel ModelStreamTreeVM { get; set; }
        private IGeometryExporter Exporter { get; set; }

        public TabAdvanced()
        {
            InitializeComponent();

            textCacheLocation.Text = VEOInterop.Instance.VeoCachePath;

            ModelStreamTreeVM = VEOExportUI.ExportTabVM.ModelStreamTreeVM;
            this.DataContext = ModelStreamTreeVM;

            Exporter = VEOExportUI.Exporter;

            exportOptionsGroup.DataContext = Exporter;

            // The export options row collapses to zero height when the exporter does not use a
            // progress bar.
            if (!Exporter.ProgressBarUsed)
                exportOptionsRow.Height = new GridLength(0);
        }

        private void buttonNewTag_Click(object sender, RoutedEventArgs e)
        {
            WindowTagName dialog = new WindowTagName();
            dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            dialog.Topmost = true;
            dialog.textCategory.Focus();
            bool? result = dialog.ShowDialog();
            if (result == true)
            {
                string cat = dialog.textCategory.Text;
                string val = dialog.textValue.Text;
                // The stream is checked only after the dialog closes, so without a selection the
                // entered category and value are dropped and a message is shown instead.
                if (ModelStreamTreeVM.SelectedModelStream == null)
                {
                    MessageBox.Show("Please select a Model Stream first.", "VEO Exporter");
                    return;
                }
                ModelStreamTreeVM.SelectedModelStream.AddNewTag(cat, val);
                // The tag list is refreshed after every add or delete so the view shows the
                // stream's current tags.
                ModelStreamTreeVM.RefreshTagList();
            }
        }

        private void buttonRemoveMSTag_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button's DataContext is expected to be the StreamTag of its row; a
            // source that is not a Button is ignored.
            Button b = e.OriginalSource as Button;
            if (b != null)
            {
                StreamTag t = b.DataContext as StreamTag;
                // Deletion is keyed by TagCategory alone.
                ModelStreamTreeVM.SelectedModelStream.DeleteTag(t.TagCategory);
                ModelStreamTreeVM.RefreshTagList();
            }
        }

        
        private void radioButtonExportVisible_Checked(object sender, RoutedEventArgs e)
        {
            radioButtonExportVisible.IsChecked = true;
            VEOExportUI.ExportTabVM.ExportOption = EnumExportOption.Visible;
        }

        private void radioButtonExportSelected_Checked(object sender, RoutedEventArgs e)
        {
            radioButtonExportSelected.IsChecked = true;
            VEOExportUI.ExportTabVM.ExportOption = EnumExportOption.Selected;
        }

        private void radioButtonExportAll_Checked(object sender, RoutedEventArgs e)
        {
            radioButtonExportAll.IsChecked = true;
            VEOExportUI.ExportTabVM.ExportOption = EnumExportOption.All;
        }


        internal void ResetControlStatus()
        {
            // Tags can be added only while a model stream is selected.
            if (ModelStreamTreeVM.SelectedModelStream == null)
                buttonNewTag.IsEnabled = false;
            else
                buttonNewTag.IsEnabled = true;
        }

        internal void HideExportVisible()
        {
            radioButtonExportVisible.Visibility = Visibility.Collapsed;
            // With the Visible button collapsed, All moves to the left edge and Selected to a
            // 95-unit offset, closing the gap.
            radioButtonExportAll.Margin = new Thickness(5, 5, 0, 0);
            radioButtonExportSelected.Margin = new Thickness(95, 5, 0, 0);
            radioButtonExportAll.IsChecked = true;
            
            VEOExportUI.ExportTabVM.ExportOption = EnumExportOption.All;
        }


        internal void DisableExportVisible()
        {
            radioButtonExportVisible.IsEnabled = false;
            radioButtonExportAll.IsChecked = true;

            VEOExportUI.ExportTabVM.ExportOption = EnumExportOption.All;
        }
    }
}
