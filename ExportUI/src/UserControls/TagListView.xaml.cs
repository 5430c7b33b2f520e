/*
 * Edits the tags of the model stream selected in the shared model stream tree view model. Adding
 * takes a category and a value from two text boxes. Deleting and renaming act on the StreamTag
 * passed as the command parameter and identify the tag by its category. Only tags flagged IsNewTag
 * or IsSgrnTag pass the can-execute checks, and renames ask for the new text through a NameWindow.
 */
using System.Windows;
using System.Windows.Controls;
using ExportUI.Base;
using ExportUI.ViewModels;
using ExportUI.Windows;


namespace ExportUI.UserControls
{
    /// <summary>
    /// Interaction logic for TagListView.xaml
    /// </summary>
    public partial class TagListView : UserControl
    {
        public static ModelStreamTreeViewModel ViewModel { get; set; }

        public TagListView()
        {
            InitializeComponent();

            ViewModel = VEOExportUI.ExportTabVM.ModelStreamTreeVM;
            DataContext = ViewModel;

            /// Set up Tag event handling
            ///
            ((RelayCommand)Resources["AddNewTag"]).OnExecute += OnAddNewTag;
            ((RelayCommand)Resources["DeleteTag"]).OnExecute += OnDeleteTag;
            ((RelayCommand)Resources["RenameCategory"]).OnExecute += OnRenameCategory;
            ((RelayCommand)Resources["RenameValue"]).OnExecute += OnRenameValue;
        }

        /// <summary>
        /// Needs a selected stream and non-empty text in both boxes.
        /// </summary>
        private bool OnCanAddNewTag(object obj)
        {
            return (ViewModel.SelectedModelStream != null && !string.IsNullOrEmpty(TagNameTextBox.Text) && !string.IsNullOrEmpty(TagValueTextBox.Text));
        }

        private void OnAddNewTag(object obj)
        {
            string cat = TagNameTextBox.Text;
            string value = TagValueTextBox.Text;

            ViewModel.SelectedModelStream.AddNewTag(cat, value);

            // Refreshes the view model's tag list after the add, then clears the inputs for the
            // next entry.
            ViewModel.RefreshTagList();

            TagNameTextBox.Text = string.Empty;
            TagValueTextBox.Text = string.Empty;

        }

        private bool OnCanDeleteTag(object obj)
        {
            if (obj == null || ViewModel.SelectedModelStream == null) return false;
            // The cast throws if the parameter is anything other than a StreamTag.
            StreamTag st = (StreamTag)obj;
            return (st.IsNewTag || st.IsSgrnTag);
        }

        private void OnDeleteTag(object obj)
        {
            if (obj == null) return;
            StreamTag st = (StreamTag)obj;
            // Deletion is keyed by category alone, so the category is what identifies a tag on the
            // stream.
            ViewModel.SelectedModelStream.DeleteTag(st.TagCategory);
            ViewModel.RefreshTagList();
        }

        private bool OnCanRenameCategory(object obj)
        {
            if (obj == null || ViewModel.SelectedModelStream == null) return false;
            StreamTag st = (StreamTag)obj;
            return (st.IsNewTag || st.IsSgrnTag);
        }

        private void OnRenameCategory(object obj)
        {
            if (obj == null) return;
            StreamTag st = (StreamTag)obj;

            NameWindow rw = new NameWindow("Edit Tag Category") { Owner = Window.GetWindow(this) };
            if (rw.ShowDialog() == true)
            {
                // The old category locates the tag and the dialog's text becomes its new category;
                // nothing happens if the dialog is cancelled.
                ViewModel.SelectedModelStream.RenameTag(st.TagCategory, rw.NewName);
            }
        }

        private bool OnCanRenameValue(object obj)
        {
            if (obj == null || ViewModel.SelectedModelStream == null) return false;
            StreamTag st = (StreamTag)obj;
            return (st.IsNewTag || st.IsSgrnTag);
        }

        private void OnRenameValue(object obj)
        {
            if (obj == null) return;
            StreamTag st = (StreamTag)obj;

            NameWindow rw = new NameWindow("Edit Tag Value") { Owner = Window.GetWindow(this) };
            if (rw.ShowDialog() == true)
            {
                // The value is also located by category, so the category is the key for both
                // rename commands.
                ViewModel.SelectedModelStream.RenameValue(st.TagCategory, rw.NewName);
            }
        }
    }
}
