/*
 * Modal prompt for a single name. A constructor key chooses the title and label wording. Pressing
 * Enter or clicking OK copies the text into NewName, marks the result true and closes, and Closing
 * passes that flag to DialogResult. Callers read NewName after ShowDialog returns true.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.ComponentModel;

namespace ExportUI
{
    /// <summary>
    /// Interactions for name window.
    /// </summary>
    public partial class NameWindow : Window, INotifyPropertyChanged
    {
        // Event handler System.ComponentModel.PropertyChangedEventHandler
        public event PropertyChangedEventHandler PropertyChanged;

        // Flag for setting the dialog result
        private bool _dialogResult;

        // Constructor
        public NameWindow()
            : this("Enter New Name", null)
        {
        }

        public NameWindow(string title)
            : this(title, null)
        {
        }

        /// <summary>
        /// The keys "project" and "modelStream" ask for a new name, and their "R" forms ask for a
        /// rename. Any other string becomes both title and label.
        /// </summary>
        public NameWindow(string title, string defaultName)
        {
            // XAML control initialization
            InitializeComponent();
            // Set title and content
            if (title == "project")
            {
                Title = "New VEO Project Name";
                NewNameLabel.Content = "Enter name for new VEO Project";
            }
            else if (title == "projectR")
            {
                Title = "New VEO Project Name";
                NewNameLabel.Content = "Enter new name for VEO Project";
            }
            else if (title == "modelStream")
            {
                Title = "New Model Stream Name";
                NewNameLabel.Content = "Enter name for new Model Stream";
            }
            else if (title == "modelStreamR")
            {
                Title = "New Model Stream Name";
                NewNameLabel.Content = "Enter new name for Model Stream";
            }
            else
            {
                Title = title;
                NewNameLabel.Content = title;
            }

            if (defaultName != null)
            {
                // The default text is preselected so typing replaces it.
                NewNameText.Text = defaultName;
                NewNameText.SelectAll();
            }
            NewNameText.Focus();

            // Set dialogresult
            Closing += new System.ComponentModel.CancelEventHandler(NameWindowClosing);
        }

        /// <summary>
        /// Closing by any other route than a submit leaves _dialogResult false, so ShowDialog
        /// returns false.
        /// </summary>
        private void NameWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Set the dialogreslt during closing
            DialogResult = _dialogResult;
        }

        /// <summary>
        /// Determines whether a name has been entered.
        /// </summary>
        /// <param name="obj">passed parameter if have any.</param>
        /// <returns>whether the text is not null or empty.</returns>
        private bool CanExecuteNewName(object obj)
        {
            // Any non-empty text counts, including whitespace only.
            return !String.IsNullOrEmpty(NewNameText.Text);
        }

        /// <summary>
        /// Store the entered name and close the window.
        /// </summary>
        /// <param name="obj">passed parameter if have any.</param>
        private void OnExecuteNewName(object obj)
        {
            // NewName is stored before Close so the caller can read it after ShowDialog returns.
            NewName = this.NewNameText.Text;
            _dialogResult = true;
            this.Close();
        }

        /// <summary>
        /// The field is static, so all NameWindow instances share one value, and it keeps the last
        /// submitted name.
        /// </summary>
        private static string _newName;
        public string NewName
        {
            get
            {
                return _newName;
            }
            set
            {
                _newName = value;
                OnPropertyChanged("NewName");
            }
        }

        /// <summary>
        /// The event is raised only when there are subscribers.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void OnEnterKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter does nothing while the box is empty.
                if (!string.IsNullOrEmpty(NewNameText.Text))
                {
                    OnExecuteNewName(null);
                }
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The button submits the current text, and does nothing while the box is empty.
            if (CanExecuteNewName(null))
            {
                OnExecuteNewName(null);
            }
        }
    }
}
