namespace ExportUI.UserControls
{
    using System.Windows.Controls;

    using ExportUI.ViewModels;

    /// <summary>
    /// A table representing the revision history of a model stream
    /// </summary>
    public partial class RevisionHistoryListView : UserControl
    {
        /// <summary>
        /// A VM class containing the revision fields of the current model stream selected in the ModelStreamTreeView control
        /// Stored in the ExportTabViewModel
        /// </summary>
        private ModelStreamTreeViewModel ViewModel { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public RevisionHistoryListView()
        {
            this.InitializeComponent();

            this.ViewModel = VEOExportUI.ExportTabVM.ModelStreamTreeVM;

            this.DataContext = this.ViewModel;
        }
    }
}
