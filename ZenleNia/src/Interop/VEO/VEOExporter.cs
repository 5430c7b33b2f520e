using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using ExportUI.Base;
using ExportUI.Interop;

using lanravan;
using log4net;
using log4net.Config;

using ExportFile = lanravan.ExportFile;
using ExportParameter = ExportUI.Base.ExportParameter;
using FileInfo = System.IO.FileInfo;
using Guid = System.Guid;
using ParameterSet = lanravan.ParameterSet;
using PersistenceManagerItem = NorbeTec.PersistenceManagerItem;
using User = PelteFen.User;

namespace ZenleNia.Interop.VEO
{
    /// <summary>
    /// The Revit exporter the export UI (VEOExportUI) drives: ExportProjectMain exports each data
    /// stream the UI mapped a Revit document to with ExportRevitToM6, as ExportCommand does for the
    /// files of the native export dialog, into the UI's cache and for the UI's user. Progress and
    /// completion per element still go to the native export dialog interop that ExportRevitToM6
    /// reports to; the properties here count the data streams.
    /// </summary>
    public class VEOExporter : IGeometryExporter, IDisposable, INotifyPropertyChanged
    {
        #region --- Members ---

        private readonly UIApplication _uiApplication;
        private bool _cancelled;

        private bool _progressBarUsed = true;

        /// <summary>
        /// True: the UI's DoExport runs ExportProjectMain only when a progress bar is used.
        /// </summary>
        public bool ProgressBarUsed
        {
            get { return _progressBarUsed; }
            set
            {
                _progressBarUsed = value;
                OnPropertyChanged("ProgressBarUsed");
            }
        }

        private ExportSettings _exportSettings;

        public ExportSettings ExportSettings
        {
            get { return _exportSettings ?? (_exportSettings = new ExportSettings()); }
            set
            {
                _exportSettings = value;
                OnPropertyChanged("ExportSettings");
            }
        }

        private string _sceneLabel = "Ready to Export";

        public string SceneLabel
        {
            get { return _sceneLabel; }
            set
            {
                _sceneLabel = value;
                OnPropertyChanged("SceneLabel");
            }
        }

        private string _elementLabel = "";

        public string ElementLabel
        {
            get { return _elementLabel; }
            set
            {
                _elementLabel = value;
                OnPropertyChanged("ElementLabel");
            }
        }

        private int _progressValue;

        public int ProgressValue
        {
            get { return _progressValue; }
            set
            {
                _progressValue = value;
                OnPropertyChanged("ProgressValue");
            }
        }

        private int _progressMaximum = 100;

        public int ProgressMaximum
        {
            get { return _progressMaximum; }
            set
            {
                _progressMaximum = value;
                OnPropertyChanged("ProgressMaximum");
            }
        }

        private bool _isExporting;

        public bool IsExporting
        {
            get { return _isExporting; }
            set
            {
                _isExporting = value;
                OnPropertyChanged("IsExporting");
            }
        }

        #endregion // --- Members ---

        #region --- CTORs ---

        public VEOExporter(UIApplication uiApplication)
        {
            _uiApplication = uiApplication;
        }

        #endregion // --- CTORs ---

        #region --- Methods ---

        public void Initialize(ExportSettings exportSettings)
        {
            ExportSettings = exportSettings;
        }

        /// <summary>
        /// Exports the data streams of the settings from Initialize, each from the open document
        /// whose path is the stream's source file path, with the stream's revision note and tags,
        /// and writes the stream's scene id into that document. Returns new settings with the data
        /// streams and the location choice: Revit once the user chose, during the export, not to be
        /// asked about a stream's location again (the UI's PostExportReset saves a changed choice).
        /// </summary>
        public ExportSettings ExportProjectMain()
        {
            ExportSettings es = ExportSettings;
            int useRevitLocation = es.UseRevitLocation;
            _cancelled = false;
            IsExporting = true;

            ExportRevitToM6.uiApplication = _uiApplication;
            ExportRevitToM6.cachePath = es.CachePath;
            ExportRevitToM6.user = new User { UserId = es.UserId, FirmId = es.AccountId, UserName = es.UserName };
            ExportRevitToM6.isExportSelected = es.ExportOption == EnumExportOption.Selected;
            if (ExportRevitToM6.logger == null)
            {
                log4net.GlobalContext.Properties["LogFilePath"] = es.CachePath + "logs/VEO_RevitPlugin";
                XmlConfigurator.Configure(new FileInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "logconfig")));
                ExportRevitToM6.logger = LogManager.GetLogger(typeof(ExportRevitToM6));
            }

            string pluginVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            ExportRevitToM6.exporterUI = new ModelExporterUI_Interop("Revit", pluginVersion);
            try
            {
                ExportRevitToM6.PrepareMainDocForExport();
                List<Document> documents = _uiApplication.Application.Documents.Cast<Document>().ToList();
                VEOMetaData metaData = new VEOMetaData();

                ProgressMaximum = es.DataStreams.Count;
                ProgressValue = 0;
                foreach (DataStreamInfo dsInfo in es.DataStreams)
                {
                    if (_cancelled)
                        break;
                    Document doc = documents.FirstOrDefault(d => d.PathName == dsInfo.sourceFilePath);
                    if (doc == null)
                    {
                        ExportRevitToM6.logger.Error("No open document for " + dsInfo.sourceFilePath);
                        continue;
                    }

                    SceneLabel = "Exporting " + dsInfo.sourceFileName + " to " + dsInfo.modelStreamName;
                    ExportRevitToM6.VEOprojectId = dsInfo.projectId;
                    ExportRevitToM6.revisionNote = dsInfo.revisionNote ?? string.Empty;
                    ExportRevitToM6.modelTags = (dsInfo.newTags ?? new List<StreamTag>()).Select(t => new PelteFen.TagNameValuePair(t.TagCategory, t.TagValue)).ToList();
                    PelteFen.SceneGraphRootNode lastScene = ExportRevitToM6.Project2sgrn;
                    ExportRevitToM6.StartExporting(new Dictionary<Document, ExportFile> { { doc, CreateExportFile(doc, dsInfo, es) } });
                    metaData.SetSceneId(doc, dsInfo.sceneId, dsInfo.projectId);
                    // the stream's scene keeps a location the user chose not to be asked about again
                    PelteFen.SceneGraphRootNode scene = ExportRevitToM6.Project2sgrn;
                    if (scene != lastScene && scene.ExportSettings.ExportLocation != SceneGraphExportSettings.Types.ExportLocation.ExportAskUser)
                        useRevitLocation = UseRevitLocationFlags.Revit;
                    ProgressValue++;
                }

                // Notify viewer that exporting is done
                ExportRevitToM6.exporterUI.SendViewerPMItemCatalog(new List<PersistenceManagerItem>(), true);
                SceneLabel = _cancelled ? "Export cancelled" : "Export complete";
            }
            finally
            {
                ExportRevitToM6.exporterUI.Dispose();
                ExportRevitToM6.exporterUI = null;
                ExportRevitToM6.revisionNote = string.Empty;
                ExportRevitToM6.modelTags = new List<PelteFen.TagNameValuePair>();
                IsExporting = false;
            }
            return new ExportSettings { DataStreams = es.DataStreams, UseRevitLocation = useRevitLocation };
        }

        /// <summary>
        /// The export file ExportRevitToM6 takes for one data stream: the stream's scene as the
        /// model, its version as the one to diff against when the cache holds it, and the UI's
        /// options, chosen parameters, transform and lines as the stream's export settings.
        /// </summary>
        private static ExportFile CreateExportFile(Document doc, DataStreamInfo dsInfo, ExportSettings es)
        {
            SceneGraphExportSettings.Builder exportSettingsBuilder = SceneGraphExportSettings.CreateBuilder();
            exportSettingsBuilder.SetModelStreamName(dsInfo.modelStreamName);
            exportSettingsBuilder.SetExportLocation(es.UseRevitLocation == UseRevitLocationFlags.Revit
                ? SceneGraphExportSettings.Types.ExportLocation.ExportSourceLocation
                : SceneGraphExportSettings.Types.ExportLocation.ExportAskUser);
            exportSettingsBuilder.SetExportVisibility(es.ExportOption == EnumExportOption.Visible
                ? SceneGraphExportSettings.Types.ExportVisibility.ExportVisible
                : SceneGraphExportSettings.Types.ExportVisibility.ExportAll);
            if (dsInfo.projectName != null)
                exportSettingsBuilder.SetProjectName(dsInfo.projectName);
            exportSettingsBuilder.SetProjectVersionId(lanravan.Guid.Convert(dsInfo.projectVersion));
            exportSettingsBuilder.SetModelSourceUnits(dsInfo.sourceUnits);

            // the stream's stored transform and lines, changed as set in the UI: its translate is
            // relative to the stored transform and turns in radians, where newPMRoot takes degrees
            SceneGraphExportSettings original = dsInfo.originalExpSet ?? SceneGraphExportSettings.DefaultInstance;
            Translate translate = dsInfo.newTranslate ?? new Translate();
            PelteFen.Vector3 offset = PelteFen.Vector3.FromProtoBuf(original.ModelOffset);
            PelteFen.Vector3 rotation = PelteFen.Vector3.FromProtoBuf(original.ModelRotation);
            double degrees = 180.0 / Math.PI;
            exportSettingsBuilder.SetModelOffset(new PelteFen.Vector3(offset.X + translate.MoveXD, offset.Y + translate.MoveYD, offset.Z + translate.MoveZD).ToProtoBuf());
            exportSettingsBuilder.SetModelRotation(new PelteFen.Vector3(rotation.X + translate.RotateXD * degrees,
                rotation.Y + translate.RotateYD * degrees, rotation.Z + translate.RotateZD * degrees).ToProtoBuf());
            exportSettingsBuilder.SetModelScale((original.HasModelScale ? original.ModelScale : 1.0) * translate.ScaleD);
            exportSettingsBuilder.SetExportAcadLines(dsInfo.isAcadLinesChanged ? dsInfo.acadLines : original.ExportAcadLines);

            if (dsInfo.newParameterMap != null)
            {
                foreach (KeyValuePair<ExportParameterCategory, List<ExportParameter>> category in dsInfo.newParameterMap)
                {
                    ParameterMap.Builder categoryMapBuilder = ParameterMap.CreateBuilder();
                    categoryMapBuilder.SetCategoryName(category.Key.CategoryName);
                    foreach (ExportParameter param in category.Value)
                    {
                        ParameterSet.Builder paramSetBuilder = ParameterSet.CreateBuilder();
                        paramSetBuilder.SetParamKey(param.ParamKey);
                        paramSetBuilder.SetExportVal(param.Export ?? false);
                        paramSetBuilder.SetCreateTag(param.CreateTag ?? false);
                        paramSetBuilder.SetAlias(param.TagAlias ?? "");
                        categoryMapBuilder.AddParamSet(paramSetBuilder);
                    }
                    exportSettingsBuilder.AddParameterMap(categoryMapBuilder);
                }
            }

            ExportFile.Builder exportFileBuilder = ExportFile.CreateBuilder();
            exportFileBuilder.SetSourceFile(doc.PathName);
            exportFileBuilder.SetSourceFingerprint(lanravan.Guid.Convert(ExportRevitToM6.GetDocumentFingerprint(doc)));
            exportFileBuilder.SetSourceUnits("meters");
            exportFileBuilder.SetModelId(lanravan.Guid.Convert(dsInfo.sceneId));
            exportFileBuilder.SetModelPreviousVersion(lanravan.Guid.Convert(dsInfo.sceneVersion));
            exportFileBuilder.SetExportSettings(exportSettingsBuilder);
            return exportFileBuilder.Build();
        }

        /// <summary>
        /// Stops the export before the next data stream.
        /// </summary>
        public void CancelExport()
        {
            _cancelled = true;
        }

        public void StartUpdatingProgress()
        {
        }

        public void StopUpdatingProgress()
        {
        }

        public void UpdateSceneLabel(Object sender, EventArgs e)
        {
        }

        public void UpdateElementLabel(Object sender, EventArgs e)
        {
        }

        public void UpdateProgressBar(Object sender, EventArgs e)
        {
        }

        public void Dispose()
        {
            Dispose(true);
        }

        public virtual void Dispose(bool disposing)
        {
        }

        #endregion // --- Methods ---

        #region --- INotifyPropertyChanged Members ---

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyname)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }

        #endregion // INotifyPropertyChanged Members
    }
}
