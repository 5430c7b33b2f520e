namespace ExportUI.UserControls
{
    using System.Windows;
    using System.Windows.Controls;

    using ExportUI.Base;
    using ExportUI.ViewModels;

    /// <summary>
    /// An interactive tree view of the open model streams in VEO
    /// </summary>
    public partial class ModelStreamTreeView : UserControl
    {
        /// <summary>
        /// A VM class containing a collection of Model Streams to be drawn with each stream containing a collection of its linked geometry sources
        /// Stored in the ExportTabViewModel
        /// </summary>
        private static ModelStreamTreeViewModel ViewModel { get; set; }

        public VEOExportCustomized MainWindow;

        /// <summary>
        /// Constructor
        /// </summary>
        public ModelStreamTreeView()
        {
            this.InitializeComponent();

            ViewModel = VEOExportUI.ExportTabVM.ModelStreamTreeVM;

            this.DataContext = ViewModel;

            (Resources["RenameSelectedStream"] as RelayCommand).OnExecute += new System.Action<object>(this.OnRenameModelStream);
            (Resources["AddNewModelStreamToRoot"] as RelayCommand).OnExecute += new System.Action<object>(this.OnAddNewStreamToRoot);
        }

        /// <summary>
        /// Method called when the selected tree node is changed
        /// Updates the selected linked geometry in the view model
        /// </summary>
        /// <param name="sender">
        /// Tree view control
        /// </param>
        /// <param name="e">
        /// Selection change event object 
        /// </param>
        private void OnStreamTreeItemSelected(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (e.NewValue == null)
            {
                return;
            }

            if (e.NewValue.GetType() == typeof(ModelStreamLinkTreeViewItem))
            {
                ViewModel.SelectedLinkSet = null;
                ViewModel.SelectedModelStream = e.NewValue as ModelStreamLinkTreeViewItem;
            }
            else if (e.NewValue.GetType() == typeof(ModelStreamGroupTreeViewItem))
            {
                ViewModel.SelectedModelStream = null;
                ViewModel.SelectedLinkSet = e.NewValue as ModelStreamGroupTreeViewItem;
            }

            //reset the export/update buttons in the customized window
            if (MainWindow != null)
            {
                MainWindow.ResetControlStatus();
            }
        }

        /// <summary>
        /// Rules for whether a model stream can be renamed
        /// </summary>
        /// <param name="obj">The current selected item in the tree view</param>
        private bool CanRenameModelStream(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            bool isStreamNew = false;
            if (obj.GetType() == typeof(ModelStreamGroupTreeViewItem))
            {
                ModelStreamGroupTreeViewItem selectedModelStream = obj as ModelStreamGroupTreeViewItem;
                isStreamNew = selectedModelStream.IsNew;                
            }
            else if (obj.GetType() == typeof(ModelStreamLinkTreeViewItem))
            {
                ModelStreamLinkTreeViewItem selectedLinkset = obj as ModelStreamLinkTreeViewItem;
                isStreamNew = selectedLinkset.IsNew;
            }
            
            // If this is an existing stream then we can't rename it
            return isStreamNew;
        }

        /// <summary>
        /// Opens a rename window
        /// </summary>
        /// <param name="obj">The current selected item in the tree view</param>
        private void OnRenameModelStream(object obj)
        {
            if (obj == null)
            {
                return;
            }

            string curName = null;

            if (obj.GetType() == typeof(ModelStreamGroupTreeViewItem))
            {
                ModelStreamGroupTreeViewItem selectedModelStream = obj as ModelStreamGroupTreeViewItem;
                curName = selectedModelStream.Name;                
            }
            else if (obj.GetType() == typeof(ModelStreamLinkTreeViewItem))
            {
                ModelStreamLinkTreeViewItem selectedLinkset = obj as ModelStreamLinkTreeViewItem;
                curName = selectedLinkset.Name;
            }

            NameWindow nameWindow = new NameWindow("modelStreamR", curName) { Owner = Window.GetWindow(this) };
            if (nameWindow.ShowDialog() == true)
            {
                if (obj.GetType() == typeof(ModelStreamGroupTreeViewItem))
                {
                    ModelStreamGroupTreeViewItem selectedModelStream = obj as ModelStreamGroupTreeViewItem;
                    selectedModelStream.Name = nameWindow.NewName;
                }
                else if (obj.GetType() == typeof(ModelStreamLinkTreeViewItem))
                {
                    ModelStreamLinkTreeViewItem selectedLinkset = obj as ModelStreamLinkTreeViewItem;
                    selectedLinkset.Name = nameWindow.NewName;
                }                
            }
        }

        /// <summary>
        /// Rule for when a model stream is added 
        /// </summary>
        private bool CanAddNewStreamToRoot(object obj)
        {
            // Cannot add new streams to the tree unless a root exists
            return (ViewModel.ProjectSGLinkSets.Count > 0) && (ViewModel.RootLinkSet != null);
        }

        /// <summary>
        /// Adds a new model stream to the tree
        /// </summary>
        /// <param name="obj">The current selected item in the tree view</param>
        private void OnAddNewStreamToRoot(object obj)
        {
            if (ViewModel.ProjectSGLinkSets.Count == 0 || ViewModel.RootLinkSet == null)
            {
                return;
            }

            NameWindow nameWindow = new NameWindow("modelStream") { Owner = Window.GetWindow(this) };
            if (nameWindow.ShowDialog() == true)
            {
                ViewModel.AddNewLinkSetToRoot(nameWindow.NewName);
            }
            else
            {
                MessageBox.Show("Please enter a valid Model Stream name", "New Model Stream Name Error");
            }
        }
    }
}
