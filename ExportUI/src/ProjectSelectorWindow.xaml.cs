/*
 * Runs a modal project picker over the shared export tab view model. The constructor wires three
 * commands stored in the window's resources to creating a project, accepting the tree selection
 * and cancelling. Accepting writes the selected payload to ViewModel.SelectedProject and closes
 * with _dialogResult true. Cancelling, or any other way of closing, leaves it false. The Closing
 * handler copies it into DialogResult so ShowDialog reports it.
 */
using System.Windows;
using System.ComponentModel;
using ExportUI.ViewModels;
using ExportUI.Base;
using log4net;
using System.Diagnostics;
using System.Reflection;

namespace ExportUI
{
    /// <summary>
    /// Interaction logic for ProjectSelectorWindow.xaml
    /// </summary>
    public partial class ProjectSelectorWindow : Window
    {
        /// <summary>
        /// Set while OK should take focus the next time the accept command's can-execute check sees
        /// a selection; cleared once focus lands.
        /// </summary>
        private bool _focusOkBtn = true;
        private bool _dialogResult;

        public ExportTabViewModel ViewModel { get; set; }
        public ProjectTreeViewItem SelectedProject { get; set; }

        public ProjectSelectorWindow()
        {
            InitializeComponent();

            ViewModel = VEOExportUI.ExportTabVM;

            this.DataContext = ViewModel;

            ((RelayCommand)this.Resources["OnNewProjectEvent"]).OnCanExecute += OnNewProjectCanExecute;
            ((RelayCommand)this.Resources["OnNewProjectEvent"]).OnExecute += OnNewProjectClickEvent;

            ((RelayCommand)this.Resources["OnProjectSelectedEvent"]).OnCanExecute += ProjectSelectCanExecute;
            ((RelayCommand)this.Resources["OnProjectSelectedEvent"]).OnExecute += ProjectSelectClickEvent;

            ((RelayCommand)this.Resources["OnCancelEvent"]).OnCanExecute += CancelCanExecute;
            ((RelayCommand)this.Resources["OnCancelEvent"]).OnExecute += OnCancelClickEvent;

            Closing += new CancelEventHandler(ProjectSelectorClosing);

            logger.Debug("ProjectSelectorWindow is initialized");
        }

        private void ProjectSelectorClosing(object sender, CancelEventArgs e)
        {
            DialogResult = _dialogResult;
        }


        private bool OnNewProjectCanExecute(object obj)
        {
            return true;
        }

        private void OnNewProjectClickEvent(object obj)
        {
            NameWindow dialog = new NameWindow("project") { Owner = Window.GetWindow(this) };
            dialog.Owner = this;
            // A root project is added only when the name dialog is confirmed, but the focus flag
            // is re-armed either way so OK regains focus afterwards.
            if (dialog.ShowDialog() == true)
            {
                ViewModel.ProjectTreeVM.AddNewProjectToRoot(dialog.NewName);
            }

            _focusOkBtn = true;
        }


        private bool CancelCanExecute(object obj)
        {
            return true;
        }

        private void OnCancelClickEvent(object obj)
        {
            _dialogResult = false;
            this.Close();
        }


        private bool ProjectSelectCanExecute(object obj)
        {
            if (NestedProjectTreeView.CurrentSelection != null)
            {
                // This can-execute check also acts as a focus hook: it retries OkBtn.Focus until
                // IsFocused confirms it, then stops.
                if (_focusOkBtn)
                {
                    OkBtn.Focus();
                    if (OkBtn.IsFocused)
                        _focusOkBtn = false;
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        private void ProjectSelectClickEvent(object obj)
        {
            // CurrentSelection is used without a null check, relying on ProjectSelectCanExecute
            // having reported a selection.
            logger.Debug("Project selected: " + NestedProjectTreeView.CurrentSelection.Name);

            ViewModel.SelectedProject = NestedProjectTreeView.CurrentSelection.Payload;

            _dialogResult = true;
            this.Close();
        }

        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
