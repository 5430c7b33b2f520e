/*
 * Holds Revit external commands and small data holders. ExportCommand runs one export session at a
 * time. It builds a list of export files, then loops while the user picks batches, mapping each
 * batch back to Revit documents for ExportRevitToM6. That class is driven through static fields
 * set here before its methods run. AddParameters points Revit at a private shared-parameter file,
 * defines two text parameters, binds them as instance parameters to every category that allows
 * bound parameters, and then restores the user's file. InstanceState and LevelInfo are plain
 * mutable holders.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;

using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.Attributes;
using lanravan;

using System.IO;

using Google.ProtocolBuffers;

using NorbeTec;


using System.Windows.Forms;


using System.Drawing.Imaging;
using System.Windows.Media.Media3D;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Electrical;

using log4net;
using log4net.Config;
using ZenleNia;
using ZenleNia.Interop;
using Guid = System.Guid;
using FileInfo = System.IO.FileInfo;
using PersistenceManagerItem = NorbeTec.PersistenceManagerItem;

namespace ZenleNia
{
    class InstanceState
    {
        private Element symbolElement;
        public Element SymbolElement
        {
            set { symbolElement = value; }
            get { return symbolElement; }
        }

        /// <summary>
        /// Starts at -1 until a sub-mesh index is assigned.
        /// </summary>
        private int currentSubMeshIndex = -1;
        public int CurrentSubMeshIndex
        {
            set { currentSubMeshIndex = value; }
            get { return currentSubMeshIndex; }
        }
    }


    public class LevelInfo
    {
        /// <summary>
        /// Until the setters are called, an instance has the name "Other", elevation 99999.9, a
        /// null RevitUniqueId and Guid.Empty as its node id.
        /// </summary>
        public LevelInfo()
        {
            Name = "Other";
            Elevation = 99999.9;
            RevitUniqueId = null;
            VeoNodeId = Guid.Empty;
        }

        public string Name { get; set; }
        public double Elevation { get; set; }
        public string RevitUniqueId { get; set; } 

        public Guid VeoNodeId { get; set; }
    }


    /// <summary>
    /// Manual transaction mode means any model change made during this command must open its own
    /// Transaction.
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public class ExportCommand : IExternalCommand
    {
        /// <summary>
        /// Static guard against re-entry: a second Execute while it is set returns Cancelled at
        /// once. It is cleared on the early unsaved-document exit and in the finally block.
        /// </summary>
        private static bool isRunning = false;
        /// <summary>
        /// Static so that other code can reach the live session. It is null outside a running
        /// Execute.
        /// </summary>
        internal static ModelExporterUI_Interop exporterUI = null;

        public Result Execute
            (ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            if (isRunning)
                return Result.Cancelled;

            isRunning = true;

            // An unsaved document has an empty PathName. This exit happens before the try block,
            // so isRunning must be reset by hand here.
            if (string.IsNullOrEmpty(commandData.Application.ActiveUIDocument.Document.PathName))
            {
                message = "Please save the Revit file first.";
                isRunning = false;
                return Result.Failed;
            }

            ExportRevitToM6.uiApplication = commandData.Application;
            string pluginVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            exporterUI = new ModelExporterUI_Interop("Revit", pluginVersion);
            try
            {
                // Returning here still runs the finally block, which disposes the session and
                // clears the guard.
                if (!exporterUI.ValidateSession())
                {
                    // User cancelled. Revit will run again (LoginListener)
                    return Result.Cancelled;
                }

                // The logger is static, so log4net is configured only on the first run in the
                // process. String concatenation adds no separator, so the log path relies on the
                // cache path ending with one.
                if (ExportRevitToM6.logger == null)
                {
                    string cachePath = exporterUI.GetCachePath();
                    string logPath = cachePath + "logs/VEO_RevitPlugin";
                    // The property is set before Configure so that the configuration read from the
                    // logconfig file, beside the assembly, can refer to it.
                    log4net.GlobalContext.Properties["LogFilePath"] = logPath;
                    var fileInfo = new FileInfo(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "logconfig"));

                    XmlConfigurator.Configure(fileInfo);

                    ExportRevitToM6.logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
                }

                ExportRevitToM6.exporterUI = exporterUI;
                ExportRevitToM6.cachePath = exporterUI.GetCachePath();
                ExportRevitToM6.user = exporterUI.GetUser();
                ExportRevitToM6.VEOprojectId = exporterUI.GetProjectId();

                // The UI works only with ExportFile objects, so this map turns each chosen
                // SourceFile back into its Document. Two files with the same SourceFile would make
                // Add throw.
                Dictionary<string, Autodesk.Revit.DB.Document> sourceFileDocMap = new Dictionary<string, Autodesk.Revit.DB.Document>();
                List<ExportFile> files = new List<ExportFile>();
                foreach (KeyValuePair<Autodesk.Revit.DB.Document, ExportFile> kvp in ExportRevitToM6.GetExportFiles())
                {
                    files.Add(kvp.Value);
                    sourceFileDocMap.Add(kvp.Value.SourceFile, kvp.Key);
                }
                exporterUI.SetupExportFiles(files);

                // The result of this first check is ignored. Inside the loop, a failed check skips
                // the batch and returns to selection.
                ExportRevitToM6.CheckIfRevitViewSettingOkay(files);
                ExportRevitToM6.PrepareMainDocForExport();

                // Each pass exports one user-chosen batch. The loop ends when SelectExportFiles
                // returns false.
                while (exporterUI.SelectExportFiles(out files))
                {
                    // files contained filtered list of kvp
                    if (!ExportRevitToM6.CheckIfRevitViewSettingOkay(files))
                        continue;

                    ExportRevitToM6.isExportSelected = exporterUI.IsExportSelected();
                    Dictionary<Autodesk.Revit.DB.Document, ExportFile> filteredFiles = new Dictionary<Autodesk.Revit.DB.Document, ExportFile>();
                    foreach (ExportFile ef in files)
                    {
                        // Throws KeyNotFoundException if the UI returns a SourceFile that was not
                        // in the list passed to SetupExportFiles.
                        Autodesk.Revit.DB.Document doc = sourceFileDocMap[ef.SourceFile];
                        filteredFiles.Add(doc, ef);
                    }
                    ExportRevitToM6.StartExporting(filteredFiles);
                }

                // Notify viewer that exporting is done (so we can display "export complete" there too).
                List<PersistenceManagerItem> pmItemCatalog = new List<PersistenceManagerItem>();
                // An empty catalog with done set to true only signals completion. It carries no
                // items.
                bool done = true;
                exporterUI.SendViewerPMItemCatalog(pmItemCatalog, done);
                
                return Result.Succeeded;
            }
            finally
            {
                // Runs on every exit from the try block, including exceptions, so the next
                // invocation finds no session and a cleared guard.
                exporterUI.Dispose();
                exporterUI = null;
                isRunning = false;
            }
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public class AddParameters : IExternalCommand
    {
        public Result Execute
            (ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Always returns Succeeded. Per-parameter failures are reported to the user by dialog
            // instead.
            VEOParameterHelper veoHelper = new VEOParameterHelper(commandData.Application);
            veoHelper.AddVEOParameters();

            return Result.Succeeded;
        }
    }

    /// <summary>
    /// Creates or reuses shared-parameter definitions in a file next to the assembly, and binds
    /// them to the active document.
    /// </summary>
    class VEOParameterHelper
    {
        public static readonly string PARAMETER_NAME_USER_TAG_VALUE = "VEO_Tag";
        public static readonly string PARAMETER_NAME_NAME_OVERRIDE = "VEO_NameOverride";
        static readonly string PARAMETER_NAME_PROJECT_GUID = "VEO_ProjectId";
        static readonly string PARAMETER_NAME_PROJECT_VERSION = "VEO_VersionId";
        static readonly string SHARED_PARAMETER_GROUP_NAME = "VEO_Definition_Group";
        static readonly string SHARED_PARAMETER_FILE_NAME = "VEO_SharedParameterFile.txt";
        UIApplication uiApp;
        Autodesk.Revit.ApplicationServices.Application application;
        string executingDir;

        public VEOParameterHelper(UIApplication application)
        {
            uiApp = application;
            this.application = application.Application;

            string currentClassFullPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            executingDir = Path.GetDirectoryName(currentClassFullPath);
        }

        internal void AddVEOParameters()
        {
            // The user's shared-parameter file setting is saved here and put back at the end,
            // because Revit reads definitions only from the currently set file.
            string realSharedParameterFileOriginal = application.SharedParametersFilename;
            string ourSharedParameterFile = Path.Combine(executingDir, SHARED_PARAMETER_FILE_NAME);
            // An empty file is created because Revit can open only an existing shared-parameter
            // file.
            if (!File.Exists(ourSharedParameterFile))
            {
                FileStream createdFile = File.Create(ourSharedParameterFile);
                createdFile.Close();
            }
            application.SharedParametersFilename = ourSharedParameterFile;

            /// Get our bindings first and put them in a Definitions array
            DefinitionFile definitionFile = application.OpenSharedParameterFile();
            // Only the name-override and tag parameters are created and bound here.
            Definition[] allPossibleDefinitions = GetOrCreateDefinitions(definitionFile, SHARED_PARAMETER_GROUP_NAME, new string[]{ PARAMETER_NAME_NAME_OVERRIDE, PARAMETER_NAME_USER_TAG_VALUE } );

            /// Put all allowed bound Document categories into a categoryset
            CategorySet catSet = application.Create.NewCategorySet();
            Categories documentCategories = uiApp.ActiveUIDocument.Document.Settings.Categories;
            // Only categories that allow bound parameters go into the set; binding to any other
            // category is not allowed.
            foreach (Category category in documentCategories)
            {
                if (category.AllowsBoundParameters)
                    catSet.Insert(category);
            }

            /// Get a binding combination of instance type bindings with our categoryset
            InstanceBinding instanceBinding = application.Create.NewInstanceBinding(catSet);

            /// Put this bindingmap in the document
            Transaction bindingTransaction = new Transaction(uiApp.ActiveUIDocument.Document, "Add VEO Parameters");
            bindingTransaction.Start();
            BindingMap bindingMap = uiApp.ActiveUIDocument.Document.ParameterBindings;

            List<Definition> missedBindings = new List<Definition>();
            foreach (Definition definition in allPossibleDefinitions)
            {
                // Insert returns false when a definition is not added. The failure dialog below
                // suggests the parameter may already be present.
                if (!bindingMap.Insert(definition, instanceBinding, BuiltInParameterGroup.PG_TEXT))
                    missedBindings.Add(definition);     // For user, call attention to any that failed to add.
            }

            // The binding transaction is committed before any dialog is shown.
            bindingTransaction.Commit();

            if (missedBindings.Count == 0)
                MessageBox.Show("All VEO parameters are accessible in the Text group of Instance Properties.", "VEO Exporter", MessageBoxButtons.OK);
            else
            {
                StringBuilder paramList = new System.Text.StringBuilder();
                foreach (Definition paramDef in missedBindings)
                    paramList.AppendLine("\t" + paramDef.Name);
                MessageBox.Show("Not all VEO parameters were successfully added. The following parameters failed:\n" + paramList.ToString() +
                    "It is possible that these VEO parameters have already been added to some of the objects. Please contact MITAREL support for further help.", 
                    "VEO Exporter", MessageBoxButtons.OK);
            }
            application.SharedParametersFilename = realSharedParameterFileOriginal;
        }


        /// <summary>
        /// Returns one definition per name, in the same order as defNames. The group and any
        /// missing definitions are created as text parameters. An empty names array gives an empty
        /// result.
        /// </summary>
        private Definition[] GetOrCreateDefinitions(DefinitionFile defFile,
                                                    string defGroupName,
                                                    string[] defNames)
        {
            // get_Item returns null when no group has this name, which is what triggers creation.
            DefinitionGroup defGroup = defFile.Groups.get_Item(defGroupName);
            if (defGroup == null)
                defGroup = defFile.Groups.Create(defGroupName);

            Definition[] definitions = new Definition[defNames.Length];
            for (int i = 0; i < defNames.Length; i++)
            {
                definitions[i] = defGroup.Definitions.get_Item(defNames[i]);
                if (definitions[i] == null)
                    definitions[i] = defGroup.Definitions.Create(new ExternalDefinitionCreationOptions(defNames[i], ParameterType.Text));
            }
            return definitions;
        }
    }
}
