/*
 * Hosts the export dialog and the entry points a CAD host calls to export models to model streams.
 * The constructor builds shared static view models from saved options, loads the markup and wires
 * the Export and Cancel commands; everything else reads those statics, so each new dialog replaces
 * the state of any earlier one. For non-AutoCAD hosts the Export command packages settings and
 * runs the exporter directly, while for AutoCAD it packages them into ExpSet, which DoExport
 * reads, and closes. UpdateOrNewMS and AcadExport first resolve a project, auto-map documents to
 * streams and then open the stream mapping window modally; closing the dialog and a failed
 * auto-map dispose the interop singleton.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using ExportUI.Interop;
using ExportUI.Base;
using ExportUI.ViewModels;
using log4net;
using lanravan;
using ExportFile = ExportUI.Base.ExportFile;
using Application = System.Windows.Application;
using System.Diagnostics;

namespace ExportUI
{
    public partial class VEOExportUI : Window
    {
        /// <summary>
        /// Static, so it is shared by every dialog instance; the Closing handler copies it into
        /// DialogResult, which is why the button handlers set it before calling Close.
        /// </summary>
        static bool _dialogResult = false;
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        internal static string ExecutingAssemblyPath = Assembly.GetExecutingAssembly().Location;
        /// <summary>
        /// Set by UpdateOrNewMS and read again by AcadExport; it stays false until UpdateOrNewMS
        /// runs.
        /// </summary>
        bool _isNewMS;

        public bool IsNewMS
        {
            get
            {
                return _isNewMS;
            }
        }

        Window _mainWindow;
        /// <summary>
        /// Assigning a window that isn't an MSExporterWindow passes null to the export tab view
        /// model, because the as-cast fails.
        /// </summary>
        public Window MainWindow
        {
            get
            {
                return _mainWindow;
            }
            set
            {
                _mainWindow = value;
                ExportTabVM.MainWindow = _mainWindow as MSExporterWindow;
            }
        }

        #region Static Fields
        /// <summary>
        /// Shared across instances; UpdateOrNewMS clears it after the mapping window closes, so
        /// entries last only for one mapping session.
        /// </summary>
        public static Dictionary<string, ExportStreamViewItem> exportStreamViewItems =
            new Dictionary<string, ExportStreamViewItem>();
        
        #endregion

        #region View Models

        /// <summary>
        /// These statics are replaced on every constructor call through InitializeViewModels, so
        /// static helpers such as PostExportReset and ExportCanExecute always act on the newest
        /// dialog's state.
        /// </summary>
        public static ExportTabViewModel ExportTabVM { get; set; }
        public static ExportParameterViewModel ExportParameterVM { get; set; }
        public static OptionsTabViewModel OptionsTabVM { get; set; }

        public static IGeometryExporter Exporter { get; private set; }
        public static IApplicationInterop HostApp { get; private set; }

        public static IModelStreamMapper StreamMapper { get; private set; }
        #endregion
        /// <summary>
        /// Set only by PackageExportSettings; DoExport dereferences it at once, so packaging must
        /// happen first.
        /// </summary>
        public ExportSettings ExpSet { get; private set; }


        /// <summary>
        /// Constructor for GUI to export settings
        /// </summary>
        public VEOExportUI(IGeometryExporter exporter, IApplicationInterop hostApp) : this(exporter, hostApp, null)
        {
            
        }

        /// <summary>
        /// Constructor for GUI to export settings
        /// </summary>
        public VEOExportUI(IGeometryExporter exporter, IApplicationInterop hostApp, EnumExportOption expOpt)
            : this(exporter, hostApp, null)
        {
            // Runs after the chained constructor, so it overrides the option that
            // InitializeViewModels derived from the saved visibility setting.
            ExportTabVM.ExportOption = expOpt;
        }

        /// <summary>
        /// Constructor for GUI to export settings
        /// </summary>
        public VEOExportUI(IGeometryExporter exporter, IApplicationInterop hostApp, IModelStreamMapper streamMapper)
        {
            logger.Debug("VEOExportUI initializing");
            Exporter = exporter;
            // HostApp must be assigned before InitializeViewModels, which asks it whether
            // visibility export is available.
            HostApp = hostApp;
            InitializeViewModels();
            logger.Debug("ViewModels initialization finished");
            // The view models already exist when the markup is loaded, and the command resources
            // looked up below exist only after this call.
            InitializeComponent();
            logger.Debug("UI components initialization finished");
            // A null mapper falls back to a new DModelStreamMapper.
            StreamMapper = streamMapper ?? new DModelStreamMapper();
            ((RelayCommand)Resources["OnExportEvent"]).OnExecute += OnExportClickEvent;
            ((RelayCommand)Resources["OnCancelEvent"]).OnExecute += OnCancelClickEvent;
            // The Closing handler keeps the window open while an export is running.
            Closing += VEOExportUIClosing;
        }

        #region Helpers
        private void InitializeViewModels()
        {
            ExportTabVM = new ExportTabViewModel();
            // Receives ExportTabVM.ExportOption as it stands on a fresh view model, before the
            // switch below replaces it.
            ExportParameterVM = new ExportParameterViewModel(ExportTabVM.ExportOption);
            OptionsTabVM = new OptionsTabViewModel();
            // A saved config file path is pushed into the parameter view model only when it is
            // non-empty.
            if (!string.IsNullOrEmpty(OptionsTabVM.VeoConfigFilePath))
                ExportParameterVM.SetConfigFileFromOptions();

            // The stored integer picks the initial selection mode: Visible becomes All when the
            // host can't report visibility, and AskMe or any value outside the enum falls through
            // to Selected.
            ExportSelectOption visibilityOption = (ExportSelectOption)OptionsTabVM.VisibilityOption;
            switch (visibilityOption)
            {
                case (ExportSelectOption.Visible):
                    if (HostApp.IsVisibilityAvailable())
                        ExportTabVM.ExportOption = EnumExportOption.Visible;
                    else
                        ExportTabVM.ExportOption = EnumExportOption.All;
                    break;
                case (ExportSelectOption.All):
                    ExportTabVM.ExportOption = EnumExportOption.All;
                    break;
                case (ExportSelectOption.AskMe):
                default:
                    ExportTabVM.ExportOption = EnumExportOption.Selected;
                    break;
            }
        }

        void VEOExportUIClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the close while IsExporting is true keeps the dialog up until the
            // exporter finishes.
            if (Exporter.IsExporting)
            {
                e.Cancel = true;
                return;
            }

            try
            {
                // Copying the static result here gives both the Export and Cancel paths the value
                // they stored before Close; any exception from this or from the interop dispose is
                // shown in a message box rather than thrown out of the event.
                DialogResult = _dialogResult;

                VEOInterop.Instance.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private static bool ExportCanExecute(object sender)
        {
            // Export is allowed only when no export is running and the document-to-stream map
            // holds at least one entry.
            return !Exporter.IsExporting && ExportTabVM.DocumentToStreamMap.Count > 0;
        }


        private void OnExportClickEvent(object sender)
        {
            logger.Debug("User clicked Export button");
            string hostApp = HostApp.GetAppHostInfo().HostApplication;
            // Case-insensitive host check: "AutoCAD" and "autocad" both match.
            if (hostApp.ToUpper() == "AUTOCAD")
            {
                // For AutoCAD the export is not run here; the packaged settings stay in ExpSet and
                // the dialog closes with a true result.
                PackageExportSettings();
                _dialogResult = true;
                this.Close();
            }
            else
            {
                ExportSettings es = PackageExportSettings();
                Exporter.Initialize(es);

                logger.Debug("ExportSettings packaged and initialized");

                // Runs synchronously; the returned settings are compared with the packaged ones so
                // that a changed UseRevitLocation can be saved.
                ExportSettings newSet = Exporter.ExportProjectMain();
                // After an export the exit button is relabelled and focused, since closing is all
                // that remains.
                ExitBtn.Content = "Close";
                ExitBtn.Focus();
                PostExportReset(es, newSet);
            }            

            logger.Info("Export officially done");
        }

        /// <summary>
        /// Export with UI logic.
        /// This function is designed to be exposed to external use. 
        /// External logic calls this function and get a return at the
        /// end of the export. Various info about the export is manifested 
        /// by the return values.
        /// </summary>
        public bool DoExport(IVEOExportWindowBase exportWindow, out string errorMsg, out ExportSettings returnedExpSet)
        {
            ExportSettings localExpSet = ExpSet;
            ExportSettings latestExSet = new ExportSettings();
            // Only UseRevitLocation is snapshotted, and before the export, so PostExportReset
            // compares the value as it stood then with the one the exporter returns.
            latestExSet.UseRevitLocation = localExpSet.UseRevitLocation;
            ExportSettings newSet = null;
            string hostApp = HostApp.GetAppHostInfo().HostApplication;

            // When the exporter reports no progress bar, nothing is exported and the method still
            // returns true with errorMsg "ok" and a null settings object.
            if (Exporter.ProgressBarUsed)
            {
                logger.Info("Export officially started for " + ExportTabVM.ExportOption + " "
                    + hostApp.ToUpper() + " elements");
                // Controls are disabled before the export and re-enabled in the finally block, so
                // they come back even when the export throws.
                exportWindow.DisableControlsDuringExport();
                Exporter.Initialize(localExpSet);
                try
                {
                    newSet = Exporter.ExportProjectMain();
                }
                catch (Exception exc)
                {
                    MessageBox.Show("An exception is encountered during export.\n" +
                    "Exception Message: " + exc.Message + "\n" +
                    "Please contact MITAREL Support for further assistance.", "VEO Exporter");
                    logger.Error("Exception during export: " + exc.Message);
                    // On failure newSet is still null, because its assignment never completed, so
                    // the caller gets false, the exception message and a null settings object.
                    errorMsg = exc.Message;
                    returnedExpSet = newSet;
                    return false;
                }
                finally
                {
                    // Runs on both the success and the failure path; settings are only saved when
                    // the export returned a result.
                    if (newSet != null)
                    {
                        PostExportReset(latestExSet, newSet);
                    }
                    exportWindow.ResetControlsAfterExport();
                }
            }
            logger.Info ( "Export officially done in the UI part; external logic maybe triggered next");
            errorMsg = "ok";
            returnedExpSet = newSet;
            return true;
        }

        /// <summary>
        /// Disposes the shared interop instance and shows any error instead of throwing;
        /// UpdateOrNewMS calls it when auto-mapping fails.
        /// </summary>
        internal static void DoExit()
        {
            try
            {
                VEOInterop.Instance.Dispose(); 
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private static bool CancelCanExecute(object sender)
        {
            // Cancel is disabled for the duration of an export, matching the Closing handler's
            // refusal to close.
            return !Exporter.IsExporting;
        }

        private void OnCancelClickEvent(object sender)
        {
            logger.Debug("User clicked Cancel button");
            // Storing false before Close makes the Closing handler set a negative dialog result.
            _dialogResult = false;
            this.Close();
        }

        internal static void ApplyExportSettings(ExportSettings es)
        {
            ExportParameterVM.ApplySelection = true;
        }
        #endregion

        #region Vanilla
        
        
        internal ExportSettings PackageExportSettings()
        {
            // The first entry of ExportStreamList is the active document and the rest are linked
            // documents, so the list must hold at least one entry: with three entries, entry 0 is
            // active and GetRange(1, 2) yields entries 1 and 2; with one entry the linked list is
            // empty. DataStreams keeps only non-null map values, so unmapped documents add no
            // stream.
            ExportSettings es =
                new ExportSettings()
                {
                    ExportOption = ExportTabVM.ExportOption,
                    ExportTo = ExportTabVM.ExportTo,
                    ActiveDocument = ExportTabVM.ExportStreamVM.ExportStreamList[0].StreamFile,
                    LinkedDocuments =
                    ExportTabVM.ExportStreamVM.ExportStreamList.GetRange(1, ExportTabVM.ExportStreamVM.ExportStreamList.Count - 1).Select(
                        a => a.StreamFile).ToList(),
                    DataStreams =
                        ExportTabVM.DocumentToStreamMap
                            .Where(a => a.Value != null)
                            .Select(x => x.Value)
                            .ToList(),
                    DocumentToStreamMap = ExportTabVM.DocumentToStreamMap,
                    UseRevitLocation = OptionsTabVM.UseRevitLocation,
                    ExportLod = OptionsTabVM.ExportLevelofDetail,
                    SetModelNameBy = OptionsTabVM.SetModelName,
                    CachePath = OptionsTabVM.VeoCacheLocation,
                    UserName = OptionsTabVM.UserName,
                    UserId = OptionsTabVM.User.UserId,
                    UserEmail = string.Empty,
                    Account = OptionsTabVM.Account,
                    AccountId = OptionsTabVM.User.FirmId,
                    Password = OptionsTabVM.Password,
                    UserIsAdmin = OptionsTabVM.User.IsAdmin,
                    UserIsReadOnly = OptionsTabVM.User.IsReadOnly
                };

            ExportUIUtil.GenerateRevisionNote(es);
            
            // Stored so DoExport can later run the export with exactly these settings.
            ExpSet = es;
            return es;
        }

        /// <summary>
        /// Convenience function that repeats some housekeeping activities after export completes
        /// </summary>
        internal static void PostExportReset(ExportSettings oldExSet, ExportSettings newExSet)
        {
            // Without a returned settings object there is nothing to compare, so nothing is saved.
            if (newExSet == null)
                return;

            // Only a changed UseRevitLocation is written back to the options view model and
            // persisted; when the returned value equals the packaged one, nothing is saved.
            if (oldExSet.UseRevitLocation != newExSet.UseRevitLocation)
            {
                OptionsTabVM.UseRevitLocation = newExSet.UseRevitLocation;
                OptionsTabVM.SaveCurrentSettings();
            }
        }
        #endregion

        #region Update/New from Acad
        private bool tryGetProject()
        {
            // A project already loaded in the viewer is used without showing the picker.
            if (VEOInterop.Instance.TryGetCurrentlyLoadedProjectFromViewer())
                return true;

            // no project found
            // launch a dialog for user to pick a project
            ProjectSelectorWindow projWin = new ProjectSelectorWindow()
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                Topmost = true
            };
            // ShowDialog returns a nullable bool; only an explicit false counts as cancellation,
            // so a null result is treated as a pick.
            var sw = projWin.ShowDialog();

            // exit silently upon user cancellation of selection
            if (sw == false)
            {
                logger.Error("ProjectSelector window cancelled");
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Checks the stream links in the current tree first, then each subproject returned for the
        /// selected project; names match only on exact, case-sensitive equality, and subprojects of
        /// those subprojects aren't visited.
        /// </summary>
        public bool TryMatchingMSInCurrentProject(string name)
        {
            // firstly loop through model streams within set
            foreach (ModelStreamLinkTreeViewItem item in ExportTabVM.ModelStreamTreeVM.GetAllModelStreamLinks())
                if (item.Name == name)
                    return true;


            // then loop throug subprojects
            foreach (var proj in VEOInterop.Instance.GetSubProjects(ExportTabVM.SelectedProject))
                if (TryMatchingMSInProject(proj, name))
                    return true;

            return false;
        }

        /// <summary>
        /// Looks only at the stream links in this project's own link set.
        /// </summary>
        public bool TryMatchingMSInProject(Project p, string name)
        {
            // firstly loop through model streams within set
            var set = p.ProjectSgLinkSet;
            foreach (var item in VEOInterop.Instance.GetProjectSgLinkList(set))
                if (item.Name == name)
                    return true;
            return false;
        }

        public bool TryMatchingMSAcrossAllProjects()
        {
            
            return false;
        }

        public bool UpdateOrNewMS(bool isNew)
        {
            return UpdateOrNewMS(isNew, null);
        }


        /// <summary>
        /// Pass a non-null param when this is called as part of a startup window
        /// closing procedure
        /// </summary>
        public bool UpdateOrNewMS(bool isNew, Window startupWin)
        {
            // Remembered for IsNewMS and for a later AcadExport call.
            _isNewMS = isNew;
            if (_isNewMS)
                logger.Info("User pressed NewMS button");
            else
                logger.Info("User pressed UpdateMS button");


            // first of all pick a project if at all it's not already loaded from viewer
            if (!tryGetProject())
                return false;
            logger.Info("Project selected");


            // If auto-mapping fails, the interop instance is disposed and no mapping window opens.
            if(!ExportTabVM.AutoMap(_isNewMS))
            {
                DoExit();
                return false;
            }

            ExportTabVM.IsNew = _isNewMS;

            // The mapping window is created before the startup window closes and is then shown
            // modally; the shared view items are cleared once it returns, whatever the result.
            MSExporterWindow exp = new MSExporterWindow(this, _isNewMS);
            exp.Topmost = true;
            if (startupWin != null)
                startupWin.Close();
            var result = exp.ShowDialog();
            exportStreamViewItems.Clear();
            // Only an explicit true counts as success; false or null both return false.
            if (result == true) return true;
            return false;
        }
        #endregion

        #region Acad stuff
        public bool AcadExport()
        {
            logger.Info("Exporting from ACAD");
            if (!tryGetProject())
                return false;
            logger.Info("Project selected");

            // The auto-map result isn't checked here; the log below only reports whether the
            // active file ended up in the map, and the mapping window opens in both cases.
            ExportTabVM.AutoMap(_isNewMS);
            ExportFile active = HostApp.GetActiveFile();
            string fileName = active.FileName;

            if (!(ExportTabVM.IsExportFileInMap(active)))
                logger.Info("No matching MS found for update, exporting as new");
            else
                logger.Info("Updating matching MS");

            // Always opened with true, regardless of _isNewMS.
            MSExporterWindow exp = new MSExporterWindow(this, true);
            var result = exp.ShowDialog();
            if (result == true) return true;
            return false;
        }

        public void ExportSettingRevit()
        {
            // Shows the settings window modally over its owner, handing it the host interop and
            // the interop singleton.
            var configWindow = new VEOExportSettingsWindow(HostApp, VEOInterop.Instance)
            {
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Topmost = true,
            };
            configWindow.ShowDialog();
        }

        public void ExportSettingAcad()
        {
            var configWindow = new VEOExportInfoWindow(HostApp, VEOInterop.Instance)
            {
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Topmost = true,
            };
            configWindow.ShowDialog();
        }

        #endregion

    }
}
