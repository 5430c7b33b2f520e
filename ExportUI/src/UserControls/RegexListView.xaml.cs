/*
 * Edits the options view model's auto-map list of file and stream wildcard pairs. The
 * "AddNewRegex" command appends a pair built from the two text boxes and then clears them, and
 * "DeleteRegex" removes the pair passed as its parameter.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ExportUI.Base;
using ExportUI.Extensions;
using ExportUI.ViewModels;


namespace ExportUI.UserControls
{
    /// <summary>
    /// Interaction logic for RegexListView.xaml
    /// </summary>
    public partial class RegexListView : UserControl
    {
        /// <summary>
        /// Static, and reassigned by each new instance.
        /// </summary>
        public static OptionsTabViewModel ViewModel { get; set; }

        public RegexListView()
        {
            InitializeComponent();

            ViewModel = VEOExportUI.OptionsTabVM;
            DataContext = ViewModel;

            /// Setup Regex event handling
            ///
            ((RelayCommand)Resources["AddNewRegex"]).OnExecute += OnAddNewRegex;
            ((RelayCommand)Resources["DeleteRegex"]).OnExecute += OnDeleteRegex;
        }

        /// <summary>
        /// Both boxes must hold text, so a pair with one empty side is refused.
        /// </summary>
        private bool OnCanAddNewRegex(object obj)
        {
            return (!string.IsNullOrEmpty(FileWildcardTextBox.Text) && !string.IsNullOrEmpty(StreamWildcardTextBox.Text));
        }

        private void OnAddNewRegex(object obj)
        {
            WildcardPair wp = new WildcardPair(FileWildcardTextBox.Text, StreamWildcardTextBox.Text);
            ViewModel.AutoMapList.Add(wp);
            FileWildcardTextBox.Text = string.Empty;
            StreamWildcardTextBox.Text = string.Empty;

        }

        private bool OnCanDeleteRegex(object obj)
        {
            return obj != null;
        }

        private void OnDeleteRegex(object obj)
        {
            // Parameters that are null or not exactly a WildcardPair are ignored.
            if (obj == null) return;
            if (obj.GetType() == typeof(WildcardPair))
                ViewModel.AutoMapList.Remove((WildcardPair)obj);
        }
    }
}
