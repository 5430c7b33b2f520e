/*
 * Coordinates the export tab by pairing the files to export with model streams of the selected
 * project. The files are the host's active file and the files linked to it. Pairs come from
 * auto-mapping, from creating new streams or from linking a selected file to a selected stream.
 * Every link and unlink goes through linkModelStream or unlinkModelStreams, which set both sides
 * of the pair and then rebuild a map from source file name to the DataStreamInfo that describes
 * that file's export. The map holds only files chosen for export that have a model stream, and the
 * UpdateMapped methods edit its entries by file name. Changing the selected project reloads its
 * streams and drops all current pairings.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using System.Reflection;

using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;


using Ext = ExportUI.Extensions;
using VEOI = ExportUI.Interop.VEOInterop;
using VEOPM = NorbeTec;
using Guid = System.Guid;
using DateTime = System.DateTime;

using log4net;

using lanravan;
using ExportFile = ExportUI.Base.ExportFile;

using ExportUI.Base;

namespace ExportUI.ViewModels
{
    public class ExportTabViewModel : INotifyPropertyChanged
    {

        #region Fields
        /// <summary>
        /// Held here so that child view models created later by the lazy getters also receive the
        /// window.
        /// </summary>
        MSExporterWindow _mainWindow;

        ProjectStructureTreeViewModel _structureTreeVM;
        ProjectTreeViewModel _projectTreeVM;
        ExportStreamViewModel _exportStreamVM;
        ModelStreamTreeViewModel _modelStreamTreeVM;

        Project _selectedProject;
        string _selectedProjectName;

        EnumExportOption _exportOption = EnumExportOption.Visible;
        EnumExportTo _exportTo = EnumExportTo.Existing;
        /// <summary>
        /// Keyed by source file name. RefreshDocToStreamMap clears and refills this same instance,
        /// so code holding it sees each rebuild without any property change being raised.
        /// </summary>
        Dictionary<string, DataStreamInfo> _documentToStreamMap = new Dictionary<string, DataStreamInfo>();

        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Pushes the window to the two child view models through their fields, so both must
        /// already exist before this is set, for example by reading ExportStreamVM and
        /// ModelStreamTreeVM.
        /// </summary>
        public MSExporterWindow MainWindow
        {
            set
            {
                _mainWindow = value;
                _exportStreamVM.MainWindow = _mainWindow;
                _modelStreamTreeVM.MainWindow = _mainWindow;
            }
        }
        public ProjectStructureTreeViewModel ProjectStructureTreeVM
        {
            get
            {
                if (_structureTreeVM == null)
                {
                    _structureTreeVM = new ProjectStructureTreeViewModel();
                }
                return _structureTreeVM;
            }
        }
        public ProjectTreeViewModel ProjectTreeVM
        {
            get
            {
                if (_projectTreeVM == null)
                {
                    _projectTreeVM = new ProjectTreeViewModel();
                }
                return _projectTreeVM;
            }
            set
            {
                _projectTreeVM = value;
                OnPropertyChanged("ProjectTreeVM");
            }
        }

        public ExportStreamViewModel ExportStreamVM
        {
            get
            {
                if (_exportStreamVM == null)
                {
                    // Built on first read: the host's active file comes first, followed by the
                    // export files linked to it.
                    List<ExportFile> fileList = new List<ExportFile>();
                    fileList.Add(VEOExportUI.HostApp.GetActiveFile());
                    fileList.AddRange(VEOExportUI.HostApp.GetLinkedExportFiles(fileList[0]));
                    _exportStreamVM = new ExportStreamViewModel(fileList, this);
                    _exportStreamVM.MainWindow = _mainWindow;
                }
                return _exportStreamVM;
            }
            set
            {
                _exportStreamVM = value;
                OnPropertyChanged("ExportStreamVM");
            }
        }
        public ModelStreamTreeViewModel ModelStreamTreeVM
        {
            get
            {
                if (_modelStreamTreeVM == null)
                {
                    _modelStreamTreeVM = new ModelStreamTreeViewModel();
                    _modelStreamTreeVM.ParentVM = this;
                    _modelStreamTreeVM.MainWindow = _mainWindow;
                }
                return _modelStreamTreeVM;
            }
            set
            {
                _modelStreamTreeVM = value;
                OnPropertyChanged("ModelStreamTreeVM");
            }
        }

        public EnumExportOption ExportOption
        {
            get { return _exportOption; }
            set
            {
                _exportOption = value;
                OnPropertyChanged("ExportOption");
            }
        }
        public EnumExportTo ExportTo
        {
            get { return _exportTo; }
            set
            {
                _exportTo = value;
                OnPropertyChanged("ExportTo");
            }
        }
        public Dictionary<string, DataStreamInfo> DocumentToStreamMap
        {
            get { return _documentToStreamMap; }
            set
            {
                _documentToStreamMap = value;
                OnPropertyChanged("DocumentToStreamMap");
            }
        }


        public Project SelectedProject
        {
            get { return _selectedProject; }
            set
            {
                // Only a change to a different non-null project reloads that project's stream
                // links, drops every file-to-stream pairing and clears the parameter view; the
                // project selected is then the one loaded, or created for a new one. Setting
                // null only clears the field, and PropertyChanged is raised in every case, even
                // when the value is unchanged.
                if (value != null && value != _selectedProject)
                {
                    value = ModelStreamTreeVM.LoadExistingProjectLinkSet(value);
                    ResetStreamMapping();
                    VEOExportUI.ExportParameterVM.RefreshParameters(null);
                }
                _selectedProject = value;
                OnPropertyChanged("SelectedProject");
            }
        }
        public string SelectedProjectName
        {
            get
            {
                // Recomputed on every read from the current project, with a placeholder text when
                // none is selected.
                _selectedProjectName =
                    _selectedProject != null ? _selectedProject.Name : "<No Project Selected>";
                return _selectedProjectName;
            }
        }

        #endregion

        #region Methods

        internal void SetGroupSelection(ProjectSGLinkSet group)
        {
            // Needs a selected file, and does nothing when that file has no linked model stream.
            ModelStreamLinkTreeViewItem msNode = _exportStreamVM.SelectedStream.ModelStreamLink;
            if (msNode != null) { msNode.SelectedGroup = group; }
        }
        internal void ResetStreamMapping()
        {
            // Both sides are reset before the map is rebuilt, so the map reflects the reset state.
            ExportStreamVM.ResetStreamMapping();
            ModelStreamTreeVM.ResetStreamMapping();
            RefreshDocToStreamMap();
        }
        /// <summary>
        /// Asks the stream mapper to pair every export file with the streams found in the selected
        /// project tree, orphaned ones included, and then links each pair. Returns false when the
        /// mapper returns null or when the user cancels a units warning. An empty result is only
        /// logged and still returns true. Pairs linked before a cancel stay linked.
        /// </summary>
        internal bool AutoMap(bool isNew)
        {
            logger.Debug("AutoMap()");
            List<ExportFile> exportFileList = ExportStreamVM.GetExportFileList();
            logger.Debug("ExportFile count: " + exportFileList.Count);
            List<Guid> orphanedMSs = new List<Guid>();
            // Fills orphanedMSs with the versions of streams that exist in the project but have no
            // link in the structure tree.
            List<VEOPM.PersistenceManagerItem> modelItemList = getModelItemList(_selectedProject, ref orphanedMSs);
            logger.Debug("ModelItem count (linked and unlinked MSs): " + modelItemList.Count);
            Dictionary<ExportFile, ProjectSGLink> dsInfoMap = VEOExportUI.StreamMapper
                .CreateModelStreamMap(isNew, SelectedProject, exportFileList, modelItemList);

            if (dsInfoMap == null)
            {
                logger.Error("User disrupted AutoMap. Exiting...");
                return false;
            }

            if (dsInfoMap.Count == 0)
            {
                logger.Error("NO dsInfoMap created. AutoMap failed");
            }
            logger.Info("dsInfoMap count: " + dsInfoMap.Count);

            foreach (KeyValuePair<ExportFile, ProjectSGLink> kvp in dsInfoMap)
            {
                // The export item is matched by comparing its file with the key. If none matches,
                // the pair is only logged and not linked, although a missing model stream node is
                // still added below.
                ExportStreamViewItem exportStream = ExportStreamVM.ExportStreamList
                    .FirstOrDefault(f => f.StreamFile != null && f.StreamFile == kvp.Key);
                if (exportStream == null) { logger.Error("exportStream is null"); }
                ProjectSGLink msLink = kvp.Value;
                ModelStreamLinkTreeViewItem modelStream = ModelStreamTreeVM.GetModelStream(msLink);
                // A stream with no node in the tree is added to the root. If its scene graph
                // version was recorded as orphaned, the node is flagged as unsaved.
                if (modelStream == null)
                {
                    logger.Error("modelStream is null for the first try");
                    modelStream = ModelStreamTreeVM.AddExistingLinkToRoot(msLink);
                    if (orphanedMSs.Contains(lanravan.Guid.Convert(msLink.SceneGraphVersion)))
                    {
                        modelStream.IsUnsavedMS = true;
                    }
                }
                if (exportStream != null && modelStream != null)
                {
                    SceneGraphExportSettings settings = modelStream.GetSGExportSettingsFromSceneGraphRootNode();
                    // Warns only when the last export recorded units and those units differ from
                    // the file's current units. For example, a file last exported in Feet that is
                    // now in Meters gets a message saying its scale changes from Feet to Meters.
                    // An empty recorded value skips the check.
                    if (!String.IsNullOrEmpty(settings.ModelSourceUnits) &&
                        settings.ModelSourceUnits != exportStream.StreamFile.Units)
                    {
                        string msg1 = exportStream.SourceFileName + "\nhas units in "
                                 + exportStream.StreamFile.Units + " but was last exported with units in "
                                 + settings.ModelSourceUnits;
                        string msg2 = "\n\nExporting the model will change its scale from "
                                 + settings.ModelSourceUnits + " to " + exportStream.StreamFile.Units
                                 + "\nCancel if you don't want to do this, and change the model's units back to "
                                 + settings.ModelSourceUnits + " to avoid this warning.";

                        // Cancel ends AutoMap at once with false, and the remaining pairs are not
                        // processed.
                        if (MessageBox.Show(msg1 + msg2, "Units Mismatch", MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
                        { return false; }
                    }
                    logger.Info("linking exportStream " + exportStream.StreamFile.FileName + " and modelStream " + modelStream.Name);
                    linkModelStream(ref exportStream, ref modelStream);
                }
            }
            // Each link already rebuilt the map; this rebuild also covers the case where nothing
            // was linked.
            RefreshDocToStreamMap();
            return true;
        }

        /// <summary>
        /// Collects the data streams of the project and all its subprojects. A stream linked in the
        /// structure tree keeps its item but takes the link's name. An unlinked stream counts as
        /// orphaned and is kept only when it is not hidden, with its version added to orphanedMSs.
        /// selectedProject must not be null.
        /// </summary>
        List<VEOPM.PersistenceManagerItem> getModelItemList(Project selectedProject, ref List<Guid> orphanedMSs)
        {
            List<VEOPM.PersistenceManagerItem> pmItemList = new List<VEOPM.PersistenceManagerItem>();
            List<ProjectSGLink> msLinkList = VEOExportUI.ExportTabVM.ProjectStructureTreeVM.GetAllProjectSGLinksWithSubProjects();
            logger.Debug("ProjectSGLink count (linked MSs only): " + msLinkList.Count);

            // Scene graph IDs of the linked streams, so that each stream needs one lookup to tell
            // linked from orphaned.
            HashSet<Guid> msIdHashset = new HashSet<Guid>();
            foreach (ProjectSGLink msLink in msLinkList)
            {
                msIdHashset.Add(lanravan.Guid.Convert(msLink.SceneGraphId));
            }
            // Depth-first walk with an explicit stack. Children are pushed in list order, so the
            // last child is visited first: a root with children A then B yields root, B, A, and
            // the result list follows that order.
            Stack<ProjectStructureNode> stack = new Stack<ProjectStructureNode>();
            stack.Push(selectedProject.ProjectStructureNode);
            while (stack.Count > 0)
            {
                ProjectStructureNode node = stack.Pop();
                List<VEOPM.PersistenceManagerItem> childList =
                    VEOI.Instance.pmSQL.GetAllDataStreamsInProject(lanravan.Guid.Convert(node.ProjectId), VEOI.Instance.VeoUser);
                foreach (VEOPM.PersistenceManagerItem item in childList)
                {
                    if (!msIdHashset.Contains(item.id))
                    {
                        logger.Warn("An orphaned MS found");
                        if (VEOI.Instance.IsHidden(item) == false)
                        {
                            orphanedMSs.Add(item.version);
                            pmItemList.Add(item);
                        }
                    }
                    else
                    {
                        // The hash set holds exactly these converted IDs, so a link with this ID
                        // exists in msLinkList here.
                        ProjectSGLink foundLink = msLinkList.Find(x => lanravan.Guid.Convert(x.SceneGraphId) == item.id);
                        item.name = foundLink.Name;
                        pmItemList.Add(item);
                    }
                }
                foreach (ProjectStructureNode child in node.ChildList)
                {
                    stack.Push(child);
                }
            }
            return pmItemList;
        }

        internal void CreateNewMSs()
        {
            List<ExportStreamViewItem> orphanedExportStreams = ExportStreamVM.OrphanedExportStreamList;
            int cnt = orphanedExportStreams.Count;
            // Runs once per orphaned file counted at the start. Each pass creates a root stream
            // named after the list's first file and links the two.
            for (int i = 0; i < cnt; i++)
            {
                ExportStreamViewItem exportStream = orphanedExportStreams[0]; //the first member reserves orig numbers
                ModelStreamLinkTreeViewItem modelStream = ModelStreamTreeVM.AddNewLinkSetToRoot(exportStream.StreamFile.FileName);
                linkModelStream(ref exportStream, ref modelStream);
            }
        }
        internal void CreateNewMS()
        {
            // Adds a root stream named after the selected file, then links the selected file with
            // whichever model stream the tree has selected at that point.
            ExportFile file = ExportStreamVM.SelectedStream.StreamFile;
            ModelStreamTreeVM.AddNewLinkSetToRoot(file.FileName);
            LinkModelStreams();
        }
        #region All Linking Methods...
        internal void LinkModelStreams()
        {
            ExportStreamViewItem exportStream = ExportStreamVM.SelectedStream;
            ModelStreamLinkTreeViewItem modelStream = ModelStreamTreeVM.SelectedModelStream;
            linkModelStream(ref exportStream, ref modelStream);
        }

        /// <summary>
        /// Sets both sides of the link and clears both selections before rebuilding the document
        /// map. With a single export file, the rebuild reselects that file because no file is
        /// selected anymore. Afterwards the stream's info is loaded and its parameters are shown.
        /// </summary>
        void linkModelStream(ref ExportStreamViewItem fileStream, ref ModelStreamLinkTreeViewItem modelStream)
        {
            modelStream.LinkedExportStream = fileStream;
            fileStream.ModelStreamLink = modelStream;
            _exportStreamVM.SelectedStream = null;
            _modelStreamTreeVM.SelectedModelStream = null;
            RefreshDocToStreamMap();
            modelStream.LoadMSInfo();
            VEOExportUI.ExportParameterVM.RefreshParameters(modelStream);
        }

        internal void LinkModelStream(ExportStreamViewItem fileItem, ProjectSGLink msLink)
        {
            // Does nothing when msLink has no node in the tree, unlike AutoMap, which adds one to
            // the root.
            ModelStreamLinkTreeViewItem modelStream = ModelStreamTreeVM.GetModelStream(msLink);
            if (modelStream == null)
            {
                return;
            }
            linkModelStream(ref fileItem, ref modelStream);
        }
        #endregion

        #region All Unlinking Methods...
        internal void UnlinkModelStream(ExportFile exportFile)
        {
            ExportStreamViewItem exportStream = null;
            // Matches by file name alone and takes the first match; a file that is not listed is
            // ignored.
            foreach (ExportStreamViewItem esvi in ExportStreamVM.ExportStreamList)
            {
                if (esvi.StreamFile.FileName == exportFile.FileName)
                {
                    exportStream = esvi;
                    break;
                }
            }
            if (exportStream != null)
            {
                ModelStreamLinkTreeViewItem modelStream = exportStream.ModelStreamLink;
                unlinkModelStreams(ref exportStream, ref modelStream);
            }
        }
        internal void UnlinkSelectedModelStream()
        {
            // Needs a selected file.
            ExportStreamViewItem exportStream = ExportStreamVM.SelectedStream;
            ModelStreamLinkTreeViewItem modelStream = exportStream.ModelStreamLink;
            unlinkModelStreams(ref exportStream, ref modelStream);
        }

        internal void unlinkModelStreams(ref ExportStreamViewItem exportStream, ref
            ModelStreamLinkTreeViewItem modelStream)
        {
            // Clears both sides of the link. A node flagged IsNew is deleted from the tree instead
            // of staying unlinked, and the document map is rebuilt afterwards.
            exportStream.ModelStreamLink = null;
            if (modelStream != null)
            {
                modelStream.LinkedExportStream = null;
                if (modelStream.IsNew) { ModelStreamTreeVM.DeleteModelStreamFromRoot(modelStream); }
            }
            RefreshDocToStreamMap();
        }

        #endregion

        /// <summary>
        /// Rebuilds the shared map from the export list, taking only files that are chosen for
        /// export and linked to a model stream. Empty names are skipped, and for a repeated name
        /// the first item wins. Afterwards the list is sorted, and if nothing is selected and
        /// exactly one file is listed, that file is selected.
        /// </summary>
        internal void RefreshDocToStreamMap()
        {
            logger.Debug("RefreshDocToStramMap");
            Dictionary<string, DataStreamInfo> docMap = DocumentToStreamMap;
            docMap.Clear();
            Ext.ObservableList<ExportStreamViewItem> esvItemList = ExportStreamVM.ExportStreamList;
            logger.Debug("ExportStreamList count: " + esvItemList.Count);
            foreach (ExportStreamViewItem exportStream in esvItemList
                .Where(stream => stream.IsChosenForExport && stream.ModelStreamLink != null))
            {
                string docName = exportStream.StreamFile.FileName;
                if (!docMap.ContainsKey(docName) &&
                    !String.IsNullOrEmpty(docName))
                {
                    docMap.Add(docName, GetDsInfoFromExportStream(exportStream));
                }
            }
            logger.Debug("mapping ended with docmap count: " + docMap.Count);
            ExportStreamVM.SortExportFiles();
            if (ExportStreamVM.SelectedStream == null
                && ExportStreamVM.ExportStreamList.Count == 1)
            {
                ExportStreamVM.SelectedStream = ExportStreamVM.ExportStreamList.FirstOrDefault();
            }
            if (ModelStreamTreeVM.SelectedModelStream == null)
            {
                int count = ModelStreamTreeVM.RootLinkSet.Links.Count;
            }
        }
        #region DocumentStreamMap Updating/Refreshing
        /// <summary>
        /// Builds a separate map by the same rule as RefreshDocToStreamMap from the current links,
        /// leaving DocumentToStreamMap and the selections untouched.
        /// </summary>
        internal Dictionary<string, DataStreamInfo> GetDocumentStream()
        {
            Dictionary<string, DataStreamInfo> docStreamMap =
                new Dictionary<string, DataStreamInfo>(DocumentToStreamMap);
            docStreamMap.Clear();

            foreach (ExportStreamViewItem exportStream in ExportStreamVM.ExportStreamList
                .Where(stream => stream.IsChosenForExport && stream.ModelStreamLink != null))
            {
                string docName = exportStream.StreamFile.FileName;
                if (!docStreamMap.ContainsKey(docName) &&
                    !String.IsNullOrEmpty(docName))
                {
                    docStreamMap.Add(docName, GetDsInfoFromExportStream(exportStream));
                }
            }

            return docStreamMap;
        }
        /// <summary>
        /// The UpdateMapped methods set fields on the DataStreamInfo stored under exportFileName,
        /// which must already be a key of the map. The next RefreshDocToStreamMap replaces every
        /// entry with one rebuilt from its model stream, so values set here last only until the
        /// next link, unlink or reset.
        /// </summary>
        internal void UpdateMappedDataStreamInfoName(string exportFileName, string modelStreamName)
        {
            DataStreamInfo dsInfo;
            _documentToStreamMap.TryGetValue(exportFileName, out dsInfo);
            dsInfo.name = modelStreamName;
            dsInfo.modelStreamName = modelStreamName;
        }

        internal void UpdateMappedDataStreamInfoRevisionNote(string exportFileName, string note)
        {
            DataStreamInfo dsInfo;
            _documentToStreamMap.TryGetValue(exportFileName, out dsInfo);
            // Appends to the existing note instead of replacing it; a note "A" followed by "B"
            // reads "AB".
            dsInfo.revisionNote += note;
        }
        internal void UpdateMappedDataStreamInfoTranslate(string exportFileName, Translate newTranslate)
        {
            DataStreamInfo dsInfo;
            _documentToStreamMap.TryGetValue(exportFileName, out dsInfo);
            dsInfo.newTranslate = newTranslate;
        }
        internal void UpdateMappedDataStreamInfoRememberTranslate(string exportFileName, bool remember)
        {
            DataStreamInfo dsInfo;
            _documentToStreamMap.TryGetValue(exportFileName, out dsInfo);
            dsInfo.rememberTranslate = remember;
        }
        internal void UpdateMappedDataStreamInfoAcadLines(string exportFileName, bool acadLines)
        {
            DataStreamInfo dsInfo;
            _documentToStreamMap.TryGetValue(exportFileName, out dsInfo);
            // Also marks the lines option as changed, so both true and false are recorded as an
            // explicit change.
            dsInfo.isAcadLinesChanged = true;
            dsInfo.acadLines = acadLines;
        }
        internal void UpdateMappedDataStreamInfoParameter(string exportFileName, Dictionary<ExportParameterCategory, List<ExportParameter>> map, int option)
        {
            DataStreamInfo dsInfo;
            _documentToStreamMap.TryGetValue(exportFileName, out dsInfo);
            dsInfo.newParameterMap = map;
            dsInfo.newParameterOption = option;
        }
        internal void UpdateMappedDataStreamInfoGroup(string exportFileName, Guid groupGuid)
        {
            DataStreamInfo dsInfo;
            _documentToStreamMap.TryGetValue(exportFileName, out dsInfo);
            dsInfo.groupId = groupGuid;
        }
        internal void UpdateMappedDataStreamInfoProject(string exportFileName, Project project)
        {
            DataStreamInfo dsInfo;
            _documentToStreamMap.TryGetValue(exportFileName, out dsInfo);
            // project must not be null; its ID, version and name are all taken from it.
            dsInfo.projectId = lanravan.Guid.Convert(project.Id);
            dsInfo.projectVersion = lanravan.Guid.Convert(project.Version);
            dsInfo.projectName = project.Name;
        }
        #endregion

        /// <summary>
        /// Unlike the document map, this includes every linked item whether or not it is chosen for
        /// export, and keeps repeated file names.
        /// </summary>
        internal List<DataStreamInfo> GetDsInfoListfromExportStreamList(List<ExportStreamViewItem> exportStreamList)
        {
            List<DataStreamInfo> dsInfoList = new List<DataStreamInfo>();
            foreach (ExportStreamViewItem exportStream in exportStreamList)
            {
                if (exportStream.ModelStreamLink != null)
                {
                    dsInfoList.Add(GetDsInfoFromExportStream(exportStream));
                }
            }
            return dsInfoList;
        }
        /// <summary>
        /// Builds the export details for one linked item; ModelStreamLink must not be null.
        /// </summary>
        internal DataStreamInfo GetDsInfoFromExportStream(ExportStreamViewItem exportStream)
        {
            ModelStreamLinkTreeViewItem modelStream = exportStream.ModelStreamLink;
            ProjectSGLink msLink = modelStream.Payload;
            DataStreamInfo dsInfo = new DataStreamInfo();
            dsInfo.name = msLink.Name;
            dsInfo.sourceFileName = exportStream.StreamFile.FileName;
            dsInfo.sourceFilePath = exportStream.StreamFile.FilePath;
            dsInfo.sourceFingerprintId = exportStream.StreamFile.FileFingerprint;
            dsInfo.sourceUnits = exportStream.StreamFile.Units;
            dsInfo.modelStreamName = modelStream.Name;
            // The first revision supplies the note and the timestamp. With no revisions, the note
            // is null and the time is now.
            dsInfo.revisionNote = modelStream.RevisionList.Count > 0 ?
                modelStream.RevisionList[0].RevisionNote : null;
            dsInfo.timestamp = modelStream.RevisionList.Count > 0 ?
                modelStream.RevisionList[0].RevisionDate : DateTime.Now;
            // Project name and version come from the stream's saved export settings when present,
            // otherwise from the stream's own selected project, and otherwise stay unset.
            if (modelStream.OriginalSGExpSet != null)
            {
                dsInfo.projectName = modelStream.OriginalSGExpSet.ProjectName;
                dsInfo.projectVersion = lanravan.Guid.Convert(modelStream.OriginalSGExpSet.ProjectVersionId);
            }
            else if (modelStream.SelectedProject != null)
            {
                dsInfo.projectName = modelStream.SelectedProject.Name;
                dsInfo.projectVersion = lanravan.Guid.Convert(modelStream.SelectedProject.Version);
            }

            dsInfo.sceneId = lanravan.Guid.Convert(msLink.SceneGraphId);
            dsInfo.sceneVersion = lanravan.Guid.Convert(msLink.SceneGraphVersion);
            if (modelStream.SelectedGroup != null)
            {
                dsInfo.groupId =
                    lanravan.Guid.Convert(modelStream.SelectedGroup.GroupId);
            }
            // Only tags flagged as new are passed on.
            dsInfo.newTags = modelStream.TagList.Where(x => x.IsNewTag == true).ToList();
            dsInfo.originalExpSet = modelStream.OriginalSGExpSet;
            dsInfo.rememberTranslate = modelStream.RememberTranslate;
            dsInfo.newTranslate = modelStream.NewTranslate;
            dsInfo.newParameterMap = modelStream.NewParameterMap;
            dsInfo.newParameterOption = modelStream.NewParameterOption;
            dsInfo.useDefaultTags = modelStream.UseDefaultTags;
            dsInfo.defaultTags = modelStream.DefaultTags;

            string latestVersionText;
            DateTime latestVersionDate;
            string latestVersionNote;
            // The link's scene graph version is replaced by the latest version on the server when
            // one is found. The project ID is then looked up for the resulting version.
            Guid latestSGVersionId = VEOI.Instance.pmSQL.GetLatestVersionOfSceneGraph(dsInfo.sceneId, VEOI.Instance.VeoUser,
                out latestVersionText, out latestVersionDate, out latestVersionNote);
            if (latestSGVersionId != Guid.Empty)
            {
                dsInfo.sceneVersion = latestSGVersionId;
            }
            dsInfo.projectId = VEOI.Instance.pmSQL
                .GetModelStreamProjectId(dsInfo.sceneId, dsInfo.sceneVersion, VEOI.Instance.VeoUser);
            if (dsInfo.projectId == Guid.Empty)
            {
                // Falls back to the shared tab's selected project, which must not be null on this
                // path.
                dsInfo.projectId = lanravan.Guid.Convert(VEOExportUI.ExportTabVM.SelectedProject.Id);
            }

            return dsInfo;
        }

        #region Implementing INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the handler first means an unsubscribe between the null test and the call
            // cannot lead to calling null.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        internal void RenameModelStreams()
        {
            // Uses the field, so ModelStreamTreeVM must have been created first.
            _modelStreamTreeVM.RenameModelStream();
        }


        internal bool IsExportFileInMap(ExportFile exportFile)
        {
            // True only when an entry matches both name and fingerprint, so a different file with
            // the same name is not found. Checks a freshly built map instead of
            // DocumentToStreamMap.
            string fileName = exportFile.FileName;
            Guid fileFingerprint = exportFile.FileFingerprint;
            Dictionary<string, DataStreamInfo> docStreamMap = GetDocumentStream();
            logger.Debug("docToStreamMap count: " + docStreamMap.Count);
            foreach (KeyValuePair<string, DataStreamInfo> kvp in docStreamMap)
            {
                logger.Info("docToStreamMap member: " + kvp.Key);
                if (kvp.Key == fileName && kvp.Value.sourceFingerprintId == fileFingerprint)
                { return true; }
            }
            logger.Debug("exportFile NOT found in map");
            return false;
        }
        internal int UpdateOrNewModelStream(ExportFile exportFile)
        {
            return 0;
        }

        public bool IsNew { get; set; }
        #endregion
    }
}
