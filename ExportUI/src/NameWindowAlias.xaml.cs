/*
 * Asks for an alias for a name, showing the original name and filling the box with the current
 * alias. OK or Enter copies the box into NewName, which raises PropertyChanged, and closes with a
 * true result; Cancel closes with false. The caller reads NewName after ShowDialog returns true.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ExportUI
{
    /// <summary>
    /// Interaction logic for NameWindowAlias.xaml
    /// </summary>
    public partial class NameWindowAlias : Window, INotifyPropertyChanged
    {
        private bool _dialogResult = false;

        private string _oldName = null;
        private string _newName;
        public string NewName
        {
            get { return _newName; }
            set
            {
                _newName = value;
                OnPropertyChanged("NewName");
            }
        }

        public NameWindowAlias(String originalName, String oldAlias)
        {
            InitializeComponent();

            this.oldNameLabel.Content = originalName;
            this.newNameText.Text = oldAlias;
            
            // Closing copies _dialogResult into DialogResult, so a title-bar close counts as
            // cancel.
            Closing += new System.ComponentModel.CancelEventHandler(NameWindowClosing);
        }

        private void NameWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // set dialog result to DialogResult so that the calling window can read it.
            this.DialogResult = _dialogResult;
        }

        private void OnExecuteNewName(object obj)
        {
            // NewName is set before Close, so it can already be read when ShowDialog returns.
            this.NewName = this.newNameText.Text;
            _dialogResult = true;
            Close();
        }

        private void OnEnterKeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits only non-empty text, while the OK button commits whatever is in the
            // box, even an empty string.
            if (e.Key == Key.Return && !string.IsNullOrEmpty(this.newNameText.Text))
            {
                OnExecuteNewName(null);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Raised for NewName; when nothing has subscribed the event is null and no
            // notification is sent.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            OnExecuteNewName(null);
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            _dialogResult = false;
            Close();
        }

        // Event handler to clear the new name box.
        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            this.newNameText.Text = _oldName;
        }
    }
}
