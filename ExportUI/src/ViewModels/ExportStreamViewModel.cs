/*
 * Wraps each exported file in a view item and keeps three lists of the same items: every file,
 * those linked to a model stream, and those still unmapped. The constructor puts every item in the
 * unmapped list and registers it in a shared dictionary keyed by fingerprint plus file name.
 * SortExportFiles later rebuilds the two split lists from each item's link, and ResetStreamMapping
 * clears links on both sides before sorting again. BoldNew and IsRequired are styling values
 * derived from whether every file chosen for export links to a stream whose location is set, and
 * Update raises them again along with each item's own refresh.
 */
namespace ExportUI.ViewModels
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;

    using Base;
    using Extensions;

    using log4net;

    public class ExportStreamViewModel : VeoUIBase
    {
        #region Data Members
        private ExportTabViewModel _exportTabVM;
        private ExportStreamViewItem _selectedStream;
        /// <summary>
        /// Master list in constructor order. The mapped and orphaned lists hold these same
        /// instances, split by whether ModelStreamLink is set.
        /// </summary>
        private readonly ObservableList<ExportStreamViewItem> _exportStreamList =
                        new ObservableList<ExportStreamViewItem>();
        private readonly ObservableList<ExportStreamViewItem> _mappedExportStreamList =
                        new ObservableList<ExportStreamViewItem>();
        private readonly ObservableList<ExportStreamViewItem> _orphanedExportStreamList =
                        new ObservableList<ExportStreamViewItem>();
        private MSExporterWindow _mainWindow;
        #endregion Data Members

        #region Constructor
        /// <summary>
        /// ExportStreamViewModel constructor
        /// </summary>
        /// <param name="fileList"></param>
        /// <param name="expTabVM"></param>
        public ExportStreamViewModel(IEnumerable<ExportFile> fileList, ExportTabViewModel expTabVM)
        {
            foreach (ExportFile f in fileList)
            {
                ExportStreamViewItem item = new ExportStreamViewItem(f);
                this._exportStreamList.Add(item);
                // Every new item starts out unmapped, so the mapped list stays empty until
                // SortExportFiles runs.
                this._orphanedExportStreamList.Add(item);
                // The key joins fingerprint and file name, so fingerprint "ab12" and file
                // "part.dwg" give "ab12part.dwg". An existing key is left in place, so a repeated
                // file keeps the item registered first.
                var fingerprint = string.Concat(f.FileFingerprint, f.FileName);
                // ReSharper disable once PossibleNullReferenceException
                if (!VEOExportUI.exportStreamViewItems.ContainsKey(fingerprint))
                    VEOExportUI.exportStreamViewItems.Add(fingerprint, item);
            }
            this._exportTabVM = expTabVM;
        }
        #endregion Constructor

        #region Properties

        /// <summary>
        /// ExportStreamList
        /// </summary>
        public ObservableList<ExportStreamViewItem> ExportStreamList
        {
            get { return this._exportStreamList; }
        }

        /// <summary>
        /// MappedExportStreamList
        /// </summary>
        public ObservableList<ExportStreamViewItem> MappedExportStreamList
        {
            get { return this._mappedExportStreamList; }
        }

        /// <summary>
        /// OrphanedExportStreamList
        /// </summary>
        public ObservableList<ExportStreamViewItem> OrphanedExportStreamList
        {
            get { return this._orphanedExportStreamList; }
        }

        #endregion Properties

        /// <summary>
        /// Return the files of _orphanedExportStreamList
        /// </summary>
        internal List<ExportFile> GetOrphanedExportFiles()
        {
            List<ExportFile> orphanedExportFiles = new List<ExportFile>();
            foreach (ExportStreamViewItem esvi in _orphanedExportStreamList)
            {
                orphanedExportFiles.Add(esvi.StreamFile);
            }

            return orphanedExportFiles;
        }

        #region UI Bindings

        /// <summary>
        /// SelectedStream
        /// </summary>
        public ExportStreamViewItem SelectedStream
        {
            get { return this._selectedStream; }
            set
            {
                this._selectedStream = value;
                // Selecting a linked file moves the tree selection to its model stream. Selecting
                // an unlinked file, or nothing, leaves the tree selection as it is.
                if (this._selectedStream != null)
                {
                    if (this._selectedStream.ModelStreamLink != null)
                        VEOExportUI.ExportTabVM.ModelStreamTreeVM.SelectedModelStream = this._selectedStream.ModelStreamLink;
                }
                // Selections made before MainWindow is assigned skip the control-status refresh.
                if (this._mainWindow != null)
                    this._mainWindow.ResetControlStatus();
                this.OnPropertyChanged("SelectedStream");
            }
        }
        #endregion UI Bindings

        /// <summary>
        /// Return file list as List<ExportFile>
        /// </summary>
        /// <returns></returns>
        internal List<ExportFile> GetExportFileList()
        {
            return this.ExportStreamList.Select(f => f.StreamFile).ToList();
        }

        /// <summary>
        /// Sort incoming export file list
        /// </summary>
        internal void SortExportFiles()
        {
            // Both split lists are cleared and refilled, so each item ends up in exactly one of
            // them. Only OrphanedExportStreamList raises a change notification here.
            this._mappedExportStreamList.Clear();
            this._orphanedExportStreamList.Clear();
            foreach (ExportStreamViewItem esvi in this._exportStreamList)
            {
                if (esvi.ModelStreamLink != null)
                {
                    this._mappedExportStreamList.Add(esvi);
                }
                else
                {
                    this._orphanedExportStreamList.Add(esvi);
                }
            }
            this.OnPropertyChanged("OrphanedExportStreamList");
        }

        /// <summary>
        /// Reset all links
        /// </summary>
        internal void ResetStreamMapping()
        {
            foreach (ExportStreamViewItem esvi in this.ExportStreamList)
            {
                if (esvi.ModelStreamLink != null)
                {
                    // The link is broken on both sides, the model stream first, so neither object
                    // keeps pointing at the other.
                    esvi.ModelStreamLink.LinkedExportStream = null;
                    esvi.ModelStreamLink = null;
                }
            }
            // After the links are cleared, sorting moves every file back into the orphaned list.
            this.SortExportFiles();
        }

        /// <summary>
        /// Unlink the export and model streams
        /// </summary>
        internal void Unlink()
        {
            this._exportTabVM.UnlinkSelectedModelStream();
        }

        /// <summary>
        /// Update all items
        /// </summary>
        internal void Update()
        {
            // Both styling properties are computed on read, so raising them makes bindings
            // evaluate them again after links change.
            this.OnPropertyChanged("BoldNew");
            this.OnPropertyChanged("IsRequired");
            foreach (ExportStreamViewItem esvi in this.ExportStreamList)
            {
                esvi.Update();
            }
        }

        /// <summary>
        /// Main window
        /// </summary>
        public MSExporterWindow MainWindow
        {
            get { return this._mainWindow; }
            set
            {
                this._mainWindow = value;
                // Passes the window to the items already in the list; items are only created in
                // the constructor, so every item is reached.
                foreach (ExportStreamViewItem esvi in this._exportStreamList)
                {
                    esvi.MainWindow = this._mainWindow;
                }
            }
        }

        /// <summary>
        /// Changes layout bold depending on new or existing
        /// </summary>
        public string BoldNew
        {
            // Bold while any chosen file still lacks a usable target, and Normal once all of them
            // have one.
            get { return this.AllFilesChosen() ? "Normal" : "Bold"; }
        }

        /// <summary>
        /// Is Required?
        /// </summary>
        public Visibility IsRequired
        {
            get
            {
                return this.AllFilesChosen() ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Reads the export stream list through the shared ExportTabVM rather than this instance's
        /// own list. It is true when no file is chosen, or when every chosen file has a link whose
        /// Location is not the placeholder text. It stops at the first failure, so with A chosen
        /// and linked and B chosen and unlinked, it returns false at B.
        /// </summary>
        private bool AllFilesChosen()
        {
            ExportTabViewModel vm = VEOExportUI.ExportTabVM;
            bool retVal = true;

            foreach (ExportStreamViewItem esvi in vm.ExportStreamVM.ExportStreamList)
            {
                if (esvi.IsChosenForExport)
                {
                    if (esvi.ModelStreamLink == null || esvi.ModelStreamLink.Location == "<Not Set Yet>")
                    {
                        retVal = false;
                        break;
                    }
                }
            }

            return retVal;
        }

        #region LoggerProperty

        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion LoggerProperty
    }
}
