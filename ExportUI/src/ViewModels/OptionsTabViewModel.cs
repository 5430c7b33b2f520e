/*
 * The exporter's options as the settings windows show them. The login details, the parameter
 * config file, the location and visibility choices are read from the user's saved Settings when
 * the view model is made and written back by SaveCurrentSettings; detail level, model naming and
 * the auto-mapping rules last for the session. The cache folder and the user come from VEOInterop.
 */
using System.ComponentModel;
using System.IO;

using ExportUI.Base;
using ExportUI.Extensions;
using ExportUI.Interop;
using ExportUI.Properties;
using User = PelteFen.User;

namespace ExportUI.ViewModels
{
    public class OptionsTabViewModel : INotifyPropertyChanged
    {
        private string _userName;
        private string _account;
        private string _password;
        private string _veoConfigFilePath;
        private int _useRevitLocation;
        private int _visibilityOption;
        private EnumExportLevelOfDetail _exportLevelofDetail = EnumExportLevelOfDetail.High;
        private EnumSetModelNameBy _setModelName = EnumSetModelNameBy.FileName;
        private ObservableList<WildcardPair> _autoMapList = new ObservableList<WildcardPair>();

        public OptionsTabViewModel()
        {
            _userName = Settings.Default.UserName;
            _account = Settings.Default.Account;
            _password = Settings.Default.Password;
            _veoConfigFilePath = Settings.Default.ConfigFilePath;
            _useRevitLocation = Settings.Default.UseRevitLocation;
            _visibilityOption = Settings.Default.VisibilityOption;
            UseFileTagMapping = true;
            UseHistoryMapping = true;
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; OnPropertyChanged("UserName"); }
        }

        public string Account
        {
            get { return _account; }
            set { _account = value; OnPropertyChanged("Account"); }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; OnPropertyChanged("Password"); }
        }

        public User User
        {
            get { return VEOInterop.Instance.VeoUser; }
        }

        public string VeoCacheLocation
        {
            get { return VEOInterop.Instance.VeoCachePath; }
        }

        /// <summary>
        /// The parameter config file (.veo); empty when none is chosen.
        /// </summary>
        public string VeoConfigFilePath
        {
            get { return _veoConfigFilePath; }
            set { _veoConfigFilePath = value ?? ""; OnPropertyChanged("VeoConfigFilePath"); }
        }

        /// <summary>
        /// One of UseRevitLocationFlags.
        /// </summary>
        public int UseRevitLocation
        {
            get { return _useRevitLocation; }
            set { _useRevitLocation = value; OnPropertyChanged("UseRevitLocation"); }
        }

        /// <summary>
        /// An ExportSelectOption as a number: 0 visible, 1 all, 2 ask (selected).
        /// </summary>
        public int VisibilityOption
        {
            get { return _visibilityOption; }
            set { _visibilityOption = value; OnPropertyChanged("VisibilityOption"); }
        }

        public EnumExportLevelOfDetail ExportLevelofDetail
        {
            get { return _exportLevelofDetail; }
            set { _exportLevelofDetail = value; OnPropertyChanged("ExportLevelofDetail"); }
        }

        public EnumSetModelNameBy SetModelName
        {
            get { return _setModelName; }
            set { _setModelName = value; OnPropertyChanged("SetModelName"); }
        }

        public bool UseFileTagMapping { get; set; }
        public bool UseHistoryMapping { get; set; }
        public bool UseRegexMapping { get; set; }

        /// <summary>
        /// File name / model stream name wildcard pairs for auto-mapping.
        /// </summary>
        public ObservableList<WildcardPair> AutoMapList
        {
            get { return _autoMapList; }
        }

        /// <summary>
        /// Lets the user pick a config file; false when the dialog is cancelled. The choice is
        /// saved with the other settings.
        /// </summary>
        public bool ChangeConfigFile()
        {
            using (var dialog = new System.Windows.Forms.OpenFileDialog())
            {
                dialog.Filter = "VEO Exporter Config File|*.veo";
                if (!string.IsNullOrEmpty(_veoConfigFilePath))
                    dialog.InitialDirectory = Path.GetDirectoryName(_veoConfigFilePath);
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return false;
                VeoConfigFilePath = dialog.FileName;
            }
            SaveCurrentSettings();
            return true;
        }

        public void SaveCurrentSettings()
        {
            Settings.Default.UserName = _userName;
            Settings.Default.Account = _account;
            Settings.Default.Password = _password;
            Settings.Default.ConfigFilePath = _veoConfigFilePath;
            Settings.Default.UseRevitLocation = _useRevitLocation;
            Settings.Default.VisibilityOption = _visibilityOption;
            Settings.Default.Save();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
