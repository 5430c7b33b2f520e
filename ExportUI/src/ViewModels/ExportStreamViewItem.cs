using System;
using System.Reflection;
using System.Windows;
using ExportUI.Base;
using log4net;
using lanravan;
using ExportFile = ExportUI.Base.ExportFile;
using PelteFen;

namespace ExportUI.ViewModels
{
    public class ExportStreamViewItem : GenericListViewItem
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private ExportFile _streamFile;
        public ExportFile StreamFile
        {
            get { return _streamFile; }
            set
            {
                _streamFile = value;
                OnPropertyChanged("StreamFile");
            }
        }

        private ModelStreamLinkTreeViewItem _modelStreamLink;
        public ModelStreamLinkTreeViewItem ModelStreamLink
        {
            get { return _modelStreamLink; }
            set
            {
                //if we have linked this item to another model stream already, let's break the old link first. NOTE: this should not happen here, we are not supposed to edit this in this context
                if (value != null && _modelStreamLink != null)
                    _modelStreamLink.LinkedExportStream = null;

                //Now we can set the link 
                _modelStreamLink = value;
                OnPropertyChanged("ModelStreamLink");
                OnPropertyChanged("IsChosenForExport");
                OnPropertyChanged("ModelStreamName");
                OnPropertyChanged("LastUpdateTime");
                OnPropertyChanged("LastUpdateUser");
                OnPropertyChanged("ParametersText");
                OnPropertyChanged("MSTagsText");
                OnPropertyChanged("Location");

                OnPropertyChanged("ExportStreamList");
            }
        }

        private bool _isChosenForExport = true;
        public bool IsChosenForExport
        {
            get { return _isChosenForExport; }
            set
            {
                _isChosenForExport = value;
                VEOExportUI.ExportTabVM.RefreshDocToStreamMap();
                MainWindow.ResetControlStatus();
            }
        }

        public string ModelStreamName
        {
            get
            {
                if (_modelStreamLink == null)
                    return _streamFile.FileName;
                return _modelStreamLink.Name;
            }
        }

        public string SourceFileName
        {
            get
            {
                return _streamFile.FileName;
            }
        }

        public string LastUpdateTime
        {
            get
            {
                if (_modelStreamLink == null)
                    return "New";
                else if (_modelStreamLink.IsNew && !_modelStreamLink.IsUpdated)
                    return "New";

                return _modelStreamLink.LastUpdateTime;
            }
        }

        public string LastUpdateUser
        {
            get
            {
                if (_modelStreamLink == null)
                    return VEOExportUI.OptionsTabVM.UserName;
                else if (_modelStreamLink.IsNew && !_modelStreamLink.IsUpdated)//this is to make the new link with the new link instead of the old model stream - currently it is the same - but you never know may be need to be changed later
                    return VEOExportUI.OptionsTabVM.UserName;

                return _modelStreamLink.LastUpdateUser;
            }
        }

        public string ParametersText
        {
            get
            {
                if (_modelStreamLink == null)
                    return "<N/A>";
                else if (_modelStreamLink.IsNew && !_modelStreamLink.IsUpdated)//this is to make the new link with the new link instead of the old model stream - currently it is the same - but you never know may be need to be changed later
                    return "<N/A>";

                return _modelStreamLink.ParametersText;
            }
        }

        public string MSTagsText
        {
            get
            {
                if (_modelStreamLink == null)
                    return "<N/A>";
                else if (_modelStreamLink.IsNew && !_modelStreamLink.IsUpdated)//this is to make the new link with the new link instead of the old model stream - currently it is the same - but you never know may be need to be changed later
                    return "<N/A>";

                return _modelStreamLink.MSTagsText;
            }
        }

        public string Location
        {
            get
            {
                if (_modelStreamLink == null)
                    return "Choose Location...";
                else if (_modelStreamLink.IsNew && !_modelStreamLink.IsUpdated)//this is to make the new link with the new link instead of the old model stream - currently it is the same - but you never know may be need to be changed later
                    return "Choose Location...";

                return _modelStreamLink.Location;
            }
        }

        public Visibility ShowLocationLabel
        {
            get
            {
                if (_modelStreamLink == null)
                    return Visibility.Collapsed;
                else if (_modelStreamLink.IsNew)
                    return Visibility.Collapsed;
                return Visibility.Visible;
            }
        }

        public Visibility ShowLocationButton
        {
            get
            {
                if (_modelStreamLink == null)
                    return Visibility.Visible;
                else if (_modelStreamLink.IsNew)
                    return Visibility.Visible;
                return Visibility.Collapsed;
            }
        }

        public bool LocationButtonEnabled
        {
            get
            {
                return _isChosenForExport;
            }
        }



        public ExportStreamViewItem(ExportFile exportFile, ModelStreamLinkTreeViewItem projectSGLink)
        {
            _streamFile = exportFile;
            _modelStreamLink = projectSGLink;
        }

        public ExportStreamViewItem(ExportFile exportFile)
            : this(exportFile, null)
        {
        }

        public override string ToString()
        {
            return _streamFile.FileName;
        }

        public MSExporterWindow MainWindow { get; set; }

        internal bool ShowLocationWindow()
        {
            //Create the window
            NewMSWindow nmsWindow = new NewMSWindow(VEOExportUI.ExportTabVM.SelectedProject);
            nmsWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            nmsWindow.Topmost = true;//Note this is important otherwise our main window takes precedence and blocks new window

            //now show the dialog and capture all we need
            Nullable<bool> dialogResult = nmsWindow.ShowDialog();
            if (dialogResult == false || dialogResult == null)
            {
                logger.Error("NewMS window cancelled");
                return false;
            }
            logger.Info("Location selected");
            StructureNode selectedNode = nmsWindow.SelectedNode;
            if (selectedNode.Type != EnumStructureNodeType.ModelStream)
            {
                //this model stream has not been linked to an existing scene graph or scene graph node, for this we need to add a new link
                VEOExportUI.ExportTabVM.CreateNewMS();
            }
            else
            {
                //This is when we need to link the exported model stream to an existing scene graph
                VEOExportUI.ExportTabVM.LinkModelStream(this, selectedNode.ModelStreamProto);
            }

            _modelStreamLink.SelectedGroup = nmsWindow.Group;
            _modelStreamLink.SelectedProject = nmsWindow.Project;
            _modelStreamLink.Location = nmsWindow.Location;
            _modelStreamLink.IsUpdated = true;

            //Refreash the datagrid
            Update();

            return true;
        }

        internal void Update()
        {
            OnPropertyChanged("ModelStreamName");
            OnPropertyChanged("LastUpdateTime");
            OnPropertyChanged("LastUpdateUser");
            OnPropertyChanged("ParametersText");
            OnPropertyChanged("MSTagsText");
            OnPropertyChanged("Location");
            OnPropertyChanged("ShowLocationLabel");
            OnPropertyChanged("ShowLocationButton");
            OnPropertyChanged("LocationButtonEnabled");

        }
    }
}
