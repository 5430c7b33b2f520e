/*
 * Shows a login dialog whose user name, account and password live in the VEOInterop export
 * settings rather than in the window. Each setter writes the value to both the application's
 * Properties.Settings and VeoExportSettings, then raises PropertyChanged so bindings refresh. The
 * Find application command serves as the login action: it can run only while all three values are
 * non-empty, and running it sets DialogResult, which closes a window shown with ShowDialog. The
 * password moves through PasswordBox events instead of a binding. Closing the dialog without a
 * true DialogResult shuts the export UI down through VEOExportUI.DoExit.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using ExportUI.Interop;

namespace ExportUI
{
	/// <summary>
	/// Interaction logic for LoginWindow.xaml
	/// </summary>
	public partial class LoginWindow : Window, INotifyPropertyChanged
	{
        private string _userName, _account, _password;
        public string UserName 
        { 
            // Re-reads VeoExportSettings on every get, so a value changed there from elsewhere
            // shows up here. The backing field only caches the last read, and a null setting
            // becomes an empty string.
            get
            {
                string id = VEOInterop.Instance.VeoExportSettings.UserName;
                if (!string.IsNullOrEmpty(id))
                    this._userName = id;
                else
                    this._userName = string.Empty;
                return this._userName;
            }
            set
            {
                // Writes to two stores: Properties.Settings.Default and VeoExportSettings. The
                // getter reads only the latter.
                this._userName = value;
                ExportUI.Properties.Settings.Default.UserName = this._userName;
                VEOInterop.Instance.VeoExportSettings.UserName = this._userName;
                this.OnPropertyChanged("UserName");
            }
        
        }

        public string Account
        {
            get
            {
                string id = VEOInterop.Instance.VeoExportSettings.Account;
                if (!string.IsNullOrEmpty(id))
                    this._account = id;
                else
                    this._account = string.Empty;
                return this._account;
            }
            set
            {
                this._account = value;
                ExportUI.Properties.Settings.Default.Account = this._account;
                VEOInterop.Instance.VeoExportSettings.Account = this._account;
                this.OnPropertyChanged("Account");
            }
        }

        public string Password
        {
            get
            {
                string id = VEOInterop.Instance.VeoExportSettings.Password;
                if (!string.IsNullOrEmpty(id))
                    this._password = id;
                else
                    this._password = string.Empty;
                return this._password;
            }
            set
            {
                this._password = value;
                ExportUI.Properties.Settings.Default.Password = this._password;
                VEOInterop.Instance.VeoExportSettings.Password = this._password;
                this.OnPropertyChanged("Password");
            }
        }

        public LoginWindow()
		{
			this.InitializeComponent();

            this.UserNameBox.Focus();

            // The Find command stands in for the login action. LoginCanExecute keeps it disabled
            // until all three credentials are present.
            this.CommandBindings.Add(new CommandBinding(ApplicationCommands.Find, OnLoginClickEvent, LoginCanExecute));
            this.Closing += LoginWindow_Closing;
		}

        private void LoginWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // DialogResult is a nullable bool. Closing through the title bar leaves it null, and a
            // failed login leaves it false; both cases end the export UI.
            if (this.DialogResult != true)
                VEOExportUI.DoExit();
        }

        ~LoginWindow()
        {

        }

		private void OnLoginClickEvent(object sender, ExecutedRoutedEventArgs e)
		{
            // CanExecute already requires all three values, so this normally evaluates to true and
            // closes the dialog.
            this.DialogResult = !string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(Account) && !string.IsNullOrEmpty(Password); 
			e.Handled = true;
		}

        private void LoginCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = !string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(Account) && !string.IsNullOrEmpty(Password);
			e.Handled = true;
		}

        /// <summary>
        /// PasswordBox.Password is not a dependency property and cannot be data-bound, so each edit
        /// is copied into the Password property by hand.
        /// </summary>
        private void OnPasswordChangedEvent(object sender, RoutedEventArgs e)
        {
            Password = this.PasswordBox.Password;
        }

        /// <summary>
        /// When the box loads, it is filled from the stored password so that a saved value appears
        /// without retyping.
        /// </summary>
        private void OnPasswordLoadedEvent(object sender, RoutedEventArgs e)
        {
            PasswordBox.Password = Password;
        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion //INotifyPropertyChanged   
    }
}
