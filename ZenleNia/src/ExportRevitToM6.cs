using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

using lanravan;
using PelteFen;
using PelteFen.ObjectProperty;
using NorbeTec;
using Transform = Autodesk.Revit.DB.Transform;
using Parameter = Autodesk.Revit.DB.Parameter;
using Document = Autodesk.Revit.DB.Document;
using Application = Autodesk.Revit.ApplicationServices.Application;
using Guid = System.Guid;
using DateTime = System.DateTime;
using PersistenceManagerItem = NorbeTec.PersistenceManagerItem;
using ExportParameter = ZenleNia.Export.ExportParameter;
using User = PelteFen.User;
using Vector3 = PelteFen.Vector3;
using Matrix = PelteFen.Matrix;
using Record = PelteFen.ObjectProperty.Record;
using Label = System.Windows.Forms.Label;

namespace ZenleNia
{
    public class ExportRevitToM6
    {
        /// <summary>
        /// Used for logging by nearly every method without a null check, so it must be assigned
        /// before any export call.
        /// </summary>
        internal static log4net.ILog logger = null;
        /// <summary>
        /// Receives progress updates, stop checks, completion and failure reports, and the item
        /// catalog; it must be set before StartExporting or any export method runs.
        /// </summary>
        internal static Interop.ModelExporterUI_Interop exporterUI;
        /// <summary>
        /// Prefix joined directly to "PersistenceManagerSQL/" with no separator in between, so any
        /// trailing separator must already be part of this value.
        /// </summary>
        internal static string cachePath;
        /// <summary>
        /// Factor from Revit internal lengths to scene units. newPMRoot sets it for each document
        /// and then multiplies it by the model scale, so the scale does not compound across
        /// documents. ConvertTransform and the location offsets read it.
        /// </summary>
        internal static double sceneUnitConversionScalar = 1.0;
        internal static UIApplication uiApplication;
        /// <summary>
        /// These two counters are reset at the start of each StartExporting call, not for each
        /// document.
        /// </summary>
        public static int planarMeshCount = 0;
        public static int nonplanarMeshCount = 0;
        public static bool isMirroredPlumbing = false;
        /// <summary>
        /// Copied from the ExportAcadLines setting in newPMRoot. In exportElement it lets curves of
        /// model-curve elements through even when their category is not supported for lines.
        /// </summary>
        internal static bool exportlines = false;
        /// <summary>
        /// When true, the level keepers come from the current selection and no removal diffs are
        /// produced, so a partial export never deletes the rest of the stored model.
        /// </summary>
        internal static bool isExportSelected = false;
        /// <summary>
        /// Created at the start of ExportSceneMain and disposed and nulled in its finally block.
        /// Every method that queries stored scenes or property ids must therefore run inside that
        /// call.
        /// </summary>
        internal static PersistenceManager_SQL pmSQL = null;
        /// <summary>
        /// Passed as the project version argument when the model stream tables are stored.
        /// </summary>
        private static Guid VEOprojectVersion = Guid.Empty;
        /// <summary>
        /// Recreated for each document in ExportSceneMain. It collects every add, remove and update
        /// diff, and its added, updated and removed counts are read after the export.
        /// </summary>
        internal static DiffListManager diffListManager = null;

        /// <summary>
        /// Maps a model file name to level names and then to the elements on each level.
        /// PrepareMainDocForExport fills it, StartExporting appends rooms, and ExportScene reads it
        /// for visibility-based exports. Keys are file names without folders, so two documents with
        /// the same file name share one entry.
        /// </summary>
        protected static Dictionary<string, Dictionary<string, List<Autodesk.Revit.DB.Element>>> levelKeeperMap = new Dictionary<string, Dictionary<string, List<Autodesk.Revit.DB.Element>>>();
        /// <summary>
        /// Parallel to levelKeeperMap and keyed the same way. StartExporting and ExportScene index
        /// both maps with one model name, so an entry present in one must also be present in the
        /// other.
        /// </summary>
        protected static Dictionary<string, Dictionary<string, LevelInfo>> levelInfoMapMap = new Dictionary<string, Dictionary<string, LevelInfo>>();
        /// <summary>
        /// Versions whose export failed or was stopped. When a new scene would reuse one of these
        /// ids, ExportSceneMain draws a fresh Guid instead.
        /// </summary>
        private static List<Guid> failedOrCanceledExportVersions = new List<Guid>();
        /// <summary>
        /// Parameter integer id mapped to its plain name and a name with the parameter group label
        /// appended. It is never cleared in this code, so a parameter once found duplicated keeps
        /// its suffixed name in every later tag and property.
        /// </summary>
        private static Dictionary<int, KeyValuePair<string, string>> conflictedParametersMap = new Dictionary<int, KeyValuePair<string, string>>();
        /// <summary>
        /// Category name, or parameter group label for rooms and zones, mapped to the parameters
        /// the user chose to tag or export. It is replaced for each document before ExportSceneMain
        /// runs.
        /// </summary>
        private static Dictionary<string, List<ExportParameter>> exportParametersMap = new Dictionary<string, List<ExportParameter>>();

        private static ExportFile currentExportFile;

        /// <summary>
        /// GUID generation mode used for scenes with no stored history, and as the fallback when no
        /// version in the history holds a mode between 0 and 999.
        /// </summary>
        private const int LATEST_GUID_GENERATION_MODE = 2;

        /// <summary>
        /// progress is reset in ExportScene and advanced once for each element ElemToNode accepts;
        /// progressEnd is the total element count over all levels.
        /// </summary>
        private static int progress = 0;
        private static int progressEnd;

        // counters for current element export
        private static int nestedInstanceLevel = 0;
        /// <summary>
        /// These counters are reset for each element in processElement. exportElement hands them
        /// out as running indices for each geometry kind, and the instance counter also feeds the
        /// group node Guid.
        /// </summary>
        private static int solidObjectCounter = 0;
        private static int meshObjectCounter = 0;
        private static int curveObjectCounter = 0;
        private static int instanceObjectCounter = 0;

        /// <summary>
        /// project1sgrn is the root loaded from the compare version with its children removed, set
        /// only on the diff path. project2sgrn is the root built by the current export and receives
        /// all tags and level elevations.
        /// </summary>
        private static SceneGraphRootNode project1sgrn;
        private static SceneGraphRootNode project2sgrn;

        internal static Guid VEOprojectId;
        // what the export UI (VEOExporter) hands on for the stream it exports: the revision note
        // and the tags of the stream's root node
        internal static string revisionNote = string.Empty;
        internal static List<TagNameValuePair> modelTags = new List<TagNameValuePair>();
        /// <summary>
        /// Node Guid mapped to how often that Guid occurs in the stored compare version. The value
        /// is 2 at the first repeat and rises by one with each further repeat. ExportScene rebuilds
        /// it for each document.
        /// </summary>
        internal static Dictionary<Guid, int> objectsWithDuplicateIds;
        internal static User user;
        /// <summary>
        /// Scene id mapped to the version diffs are computed against, where Guid.Empty means a full
        /// export. ExportSceneMain fills it and ExportScene reads it, and it is reset at each
        /// StartExporting call.
        /// </summary>
        internal static Dictionary<Guid, Guid> versionToCompareAgainst;

        /// <summary>
        /// Loaded from the compare version on the diff path and passed to every
        /// LoadObjectPropertiesIntoNode call. It is nulled once those loads are finished.
        /// </summary>
        private static Dictionary<Guid, List<Guid>> objectPropertyIdMap;

        // Use these to track export status of elements.
        private static Dictionary<Autodesk.Revit.DB.Element, bool> failedElements = new Dictionary<Autodesk.Revit.DB.Element, bool>();
        /// <summary>
        /// Gives an ElementSetIterator (for a selection) and a FilteredElementIterator (for a whole
        /// document) one MoveNext/Current pair so getLevelKeepersRecursive can walk either. Any
        /// other object throws ArgumentException, and a filtered iterator is reset so the walk
        /// starts at its first element.
        /// </summary>
        private class ElemIterator
        {
            private Autodesk.Revit.DB.FilteredElementIterator elemIt;
            private ElementSetIterator elemSetIt;
            public ElemIterator(object obj) {
                elemSetIt = obj as ElementSetIterator;
                if (elemSetIt == null) {
                    elemIt = obj as FilteredElementIterator;
                    if (elemIt == null) throw new ArgumentException();
                    elemIt.Reset();
                }
            }

            public bool MoveNext() {
                return elemSetIt != null ? elemSetIt.MoveNext() : elemIt.MoveNext();
            }

            public object Current {
                get { return elemSetIt != null ? elemSetIt.Current : elemIt.Current; }
            }
        }

        /// <summary>
        /// These three return 0 before the first diffListManager exists, so counts can be read
        /// safely even when no document reached ExportSceneMain.
        /// </summary>
        private static int ObjectsAdded()
        {
            return diffListManager != null ? diffListManager.ObjectsAdded : 0;
        }

        private static int ObjectsUpdated()
        {
            return diffListManager != null ? diffListManager.ObjectsUpdated : 0;
        }

        private static int ObjectsRemoved()
        {
            return diffListManager != null ? diffListManager.ObjectsRemoved : 0;
        }

        /// <summary>
        /// Catalog items for the current document. StartExporting starts a new list for each
        /// document and ExportSceneMain appends the stored model stream and its diff items. The UI
        /// receives the list only when it is not empty.
        /// </summary>
        private static List<PersistenceManagerItem> allItemsWrittenToModelStream = null;
        /// <summary>
        /// UniqueIds already turned into nodes during the current ExportSceneMain. ElemToNode drops
        /// any later element with the same UniqueId.
        /// </summary>
        private static HashSet<string> processedUniqueIds = null;

        /// <summary>
        /// A candidate placement for the model. Offset is already in scene units and Zrot is in
        /// radians, since the dialog converts it with 180/pi. SameAs ignores Name, so two
        /// differently named locations with the same placement count as one.
        /// </summary>
        private class ModelLocation
        {
            public string Name;
            public Vector3 Offset;
            public double Zrot;

            public bool SameAs(ModelLocation other)
            {
                return Offset.Equals(other.Offset) && Zrot == other.Zrot;
            }
        }

        /// <summary>
        /// Initializes the category helper for the active document and builds the visibility-based
        /// level keepers only when its active view is 3D. Otherwise the map is emptied, so
        /// visibility exports of every document find no entry and are reported as empty.
        /// </summary>
        internal static void PrepareMainDocForExport()
        {
            Document doc = uiApplication.ActiveUIDocument.Document;
            CategoryHelper.Init(doc);
            if (doc.ActiveView is View3D)
                levelKeeperMap = RevitVisibilityHelper.GetLevelKeeperMap(doc, ref levelInfoMapMap);
            else
                levelKeeperMap = new Dictionary<string, Dictionary<string, List<Autodesk.Revit.DB.Element>>>();
        }

        /// <summary>
        /// Exports each document in turn. For each one it resets the failure list and catalog, adds
        /// rooms for ExportVisible, runs ExportSceneMain, and reports the result to the UI. A stop
        /// request returns at once without reporting the remaining documents, and exceptions from
        /// ExportSceneMain are not caught here.
        /// </summary>
        public static void StartExporting (Dictionary<Document, ExportFile> exportFiles)
        {
            versionToCompareAgainst = new Dictionary<Guid, Guid>();
            // One geometry options object at Fine detail serves every document, while
            // CreateExportFile probes geometry at Coarse detail.
            Options geomOpt = uiApplication.Application.Create.NewGeometryOptions();
            geomOpt.DetailLevel = ViewDetailLevel.Fine;
            planarMeshCount = 0;
            nonplanarMeshCount = 0;

            foreach (KeyValuePair<Document, ExportFile> kvp in exportFiles)
            {
                // Reset for each document so that the failure report below lists only this
                // document's elements.
                failedElements = new Dictionary<Autodesk.Revit.DB.Element, bool>();
                allItemsWrittenToModelStream = new List<PersistenceManagerItem>();
                Document doc = kvp.Key;
                currentExportFile = kvp.Value;

                // Rooms are added only for ExportVisible. ExportFromCurrent also reads the level
                // keeper map in ExportScene, but without the rooms added here.
                SceneGraphExportSettings.Types.ExportVisibility exportVis = currentExportFile.ExportSettings.ExportVisibility;
                if (SceneGraphExportSettings.Types.ExportVisibility.ExportVisible == exportVis)
                {
                    string modelName = Path.GetFileName(doc.PathName);
                    // A model missing from the map is reported complete with Guid.Empty and no
                    // failures, and ExportSceneMain is never called for it.
                    if (!levelKeeperMap.ContainsKey(modelName))
                    {
                        logger.Warn(modelName + " has no elements to export.");
                        exporterUI.ExportComplete(currentExportFile.SourceFile, Guid.Empty, false);
                        continue;
                    }
                    Dictionary<string, List<Autodesk.Revit.DB.Element>> levelKeepers = levelKeeperMap[modelName];
                    Dictionary<string, LevelInfo> levelInfoMap = levelInfoMapMap[modelName];
                    // add room elements to their level keepers
                    FilteredElementCollector roomCollector = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Rooms);
                    // Each room goes to the level keeper of its level. A room without level info
                    // is skipped, and a level first seen here gets both a keeper list and its
                    // LevelInfo, so newLevelGroupNode can later find its elevation.
                    FilteredElementIterator roomCollectorIt = roomCollector.GetElementIterator();
                    while (roomCollectorIt.MoveNext())
                    {
                        Autodesk.Revit.DB.Element elem = roomCollectorIt.Current;
                        LevelInfo li = RevitElementHelper.GetLevelInfo(elem);
                        if (li == null)
                            continue;
                        if (!levelKeepers.ContainsKey(li.Name))
                        {
                            levelKeepers.Add(li.Name, new List<Autodesk.Revit.DB.Element>());
                            levelInfoMap.Add(li.Name, li);
                        }
                        levelKeepers[li.Name].Add(elem);
                    }
                }
                // Built before ExportSceneMain because property and tag creation during element
                // processing reads this map.
                exportParametersMap = GetExportParametersMap(currentExportFile);
                Guid sceneResultingVersion;
                bool result = ExportSceneMain(doc, currentExportFile, geomOpt, out sceneResultingVersion);
                // Checked before the result: a stopped export ends the whole loop and reports
                // neither success nor failure for this or later documents.
                if (exporterUI.IsStopped())
                    return;
                // ExportSceneMain returns false only when ExportScene failed to add a diff; any
                // other outcome either returns true or throws.
                if (!result) {
                    exporterUI.ExportFailed(currentExportFile.SourceFile);
                    continue;
                }

                int objectsAdded = ObjectsAdded();
                int objectsUpdated = ObjectsUpdated();
                int objectsRemoved = ObjectsRemoved();

                // The catalog goes to the UI only when this document stored something; an
                // unchanged model just logs that no changes were found.
                if (allItemsWrittenToModelStream.Count > 0)
                {
                    bool sendFullCatalogToUi = false;
                    exporterUI.SendViewerPMItemCatalog(allItemsWrittenToModelStream, sendFullCatalogToUi);
                    exporterUI.SetWarnUserToSaveProjectFlag();
                }
                else
                {
                    logger.Info("No changes found");
                }

                // The report is tab separated, and an asterisk marks elements that produced no
                // node at all, as opposed to those that failed after a node existed.
                bool haveFailedElements = failedElements.Count > 0;
                if (haveFailedElements)
                {
                    StringBuilder builder = new StringBuilder("Elements failed during export (those marked missing could not be exported at all):\n");
                    builder.Append("Category\t\t\tName\t\tId\tMissing\n");

                    foreach (KeyValuePair<Autodesk.Revit.DB.Element, bool> kvPair in failedElements)
                    {
                        Autodesk.Revit.DB.Element elem = kvPair.Key;
                        bool isMissing = kvPair.Value;
                        int id = elem.Id.IntegerValue;
                        builder.Append(elem.Category.Name + "\t\t\t" + elem.Name + "\t\t" + id.ToString() + (isMissing ? "\t*\n" : "\n"));
                    }
                    logger.Error(builder.ToString());
                }
                // sceneResultingVersion is Guid.Empty for an empty export and the previous version
                // when nothing changed.
                exporterUI.ExportComplete(currentExportFile.SourceFile, sceneResultingVersion, haveFailedElements);
            }
        }

        public static SceneGraphRootNode Project1sgrn
        {
            get { return project1sgrn; }
        }

        public static SceneGraphRootNode Project2sgrn
        {
            get { return project2sgrn; }
        }

        /// <summary>
        /// Turns one element into a scene node or returns null. A repeated UniqueId is dropped
        /// before the progress update, so progress can end below progressEnd. Groups are skipped
        /// after being counted, and elements without geometry return null; everything else goes to
        /// processElement.
        /// </summary>
        public static ISceneGraphNode ElemToNode (Autodesk.Revit.DB.Element elem, Options opt)
        {
            if (processedUniqueIds.Contains(elem.UniqueId))
            {
                logger.Warn("ignored element " + elem.Name + " due to duplicate UniqueId " + elem.UniqueId);
                return null;
            }
            processedUniqueIds.Add (elem.UniqueId);

            exporterUI.UpdateProgress(currentExportFile.SourceFile, ++progress, progressEnd);
            // Processes pending window messages between elements so the UI keeps responding during
            // long exports.
            System.Windows.Forms.Application.DoEvents();

            if (elem is Group)
            {
                logger.Debug(elem.Name + " is a group, skipping");
                return null;
            }

            IEnumerable<GeometryObject> geomObjects;
            if (RevitElementHelper.GetElemGeometryObjects(elem, opt, out geomObjects))
                return processElement(elem, geomObjects);

            logger.Debug(elem.Name + " has no geometry, skipping");
            return null;
        }

        /// <summary>
        /// Returns the open documents that back the visible Revit links of the active document. A
        /// link instance counts only if it is not hidden in the active view of any open document
        /// that has one. Documents are then matched to link names by file name, so a link is found
        /// only when its element name equals that file name.
        /// </summary>
        internal static List<Document> getDocsLinkedFromActiveDoc(Document activeDoc)
        {
            // Build collection of current docs linked to active doc
            FilteredElementCollector collector = new FilteredElementCollector(activeDoc);
            collector.OfCategory(BuiltInCategory.OST_RvtLinks);
            IList<Autodesk.Revit.DB.Element> currentlyOpenAsLinks = collector.ToElements();
            List<Document> docsLinkedFromActiveDoc = new List<Document>();
            List<string> currentlyOpenAsLinksNames = new List<string>();
            foreach (Autodesk.Revit.DB.Element currentlyOpenAsLink in currentlyOpenAsLinks)
            {
                // Collect only links that are not hidden in any open view
                bool hiddenInOpenView = false;
                foreach (Document openDocument in uiApplication.Application.Documents)
                {
                    if (null == openDocument.ActiveView) continue;
                    // Being hidden in a single open view is enough to leave the link out.
                    if (currentlyOpenAsLink.IsHidden(openDocument.ActiveView) == true)
                    {
                        hiddenInOpenView = true;
                    }
                }
                if (hiddenInOpenView == false)
                    currentlyOpenAsLinksNames.Add(currentlyOpenAsLink.Name);
            }

            foreach (Document doc in uiApplication.Application.Documents)
            {
                // Only collect docs without an active view that match links of the active doc
                if (null != doc.ActiveView) continue;
                string docName = Path.GetFileName(doc.PathName);
                if (currentlyOpenAsLinksNames.Contains(docName)) // it's linked to the active doc
                {
                    // Two candidates with the same file name cannot be told apart, so the whole
                    // lookup throws instead of picking one.
                    if (docsLinkedFromActiveDoc.Any(d => Path.GetFileName(d.PathName) == docName))
                        throw new Exception("The document for the linked file " + docName + " cannot be resolved because there is more than one open document with the same filename");
                    docsLinkedFromActiveDoc.Add(doc);
                }
            }
            return docsLinkedFromActiveDoc;
        }

        /// <summary>
        /// Returns the document title, or the file name when the title is empty and there is no
        /// central server path. When the title is empty and a server path exists, it returns null.
        /// ExportScene uses the result only in a log message.
        /// </summary>
        private static string getDataStreamName(Document doc)
        {
            string modelStreamName = null;
            // old models use filename as well
            if (null == modelStreamName)
            {
                if (string.IsNullOrEmpty(doc.Title))
                {
                    string cloudPath = doc.GetWorksharingCentralModelPath().CentralServerPath;
                    if (string.IsNullOrEmpty(cloudPath))
                        modelStreamName = Path.GetFileName(doc.PathName);
                }
                else
                    modelStreamName = doc.Title;
            }
            return modelStreamName;
        }


        /// <summary>
        /// Gives a document identity that does not depend on its file path: the GUID part of the
        /// UniqueId of the first non-type element with geometry, in collector order. Revit
        /// UniqueIds start with a 36-character GUID followed by a hyphen and a hex element id, so
        /// the first 36 characters parse as a Guid. It returns Guid.Empty when no element has
        /// geometry.
        /// </summary>
        internal static System.Guid GetDocumentFingerprint(Document doc)
        {
             System.Guid fingerprintGuid = System.Guid.Empty;
            // first non-type element with geometry.
            FilteredElementCollector elementCollector = new FilteredElementCollector(doc).WhereElementIsNotElementType();
            FilteredElementIterator iter = elementCollector.GetElementIterator();
            Options geomOpt = new Options();
            geomOpt.DetailLevel = ViewDetailLevel.Fine;
            while (iter.MoveNext())
            {
                IEnumerable<GeometryObject> geomObjects;
                if (RevitElementHelper.GetElemGeometryObjects(iter.Current, geomOpt, out geomObjects))
                {
                    fingerprintGuid = new System.Guid(iter.Current.UniqueId.Substring(0, 36));
                    break;
                }
            }
            return fingerprintGuid;
        }

        /// <summary>
        /// Walks the loaded node tree depth first. The first sighting of a Guid goes into
        /// uniqueIds, and later sightings are counted in objectsWithDuplicateIds; a Guid seen three
        /// times ends with the value 3.
        /// </summary>
        private static void getObjectsWithDuplicateIds(SceneGraphNode node, HashSet<Guid> uniqueIds)
        {
            Guid nodeId = lanravan.Guid.Convert(node.Guid);
            if (uniqueIds.Contains(nodeId))
            {
                if (objectsWithDuplicateIds.ContainsKey(nodeId))
                    objectsWithDuplicateIds[nodeId]++;
                else
                    objectsWithDuplicateIds.Add(nodeId, 2);
            }
            else
                uniqueIds.Add(nodeId);
            foreach (SceneGraphNode child in node.ChildrenList)
                getObjectsWithDuplicateIds(child, uniqueIds);
        }

        /// <summary>
        /// Exports one document as a new version of its model stream. It creates the persistence
        /// manager and root node, decides the compare version and GUID mode, runs ExportScene, and
        /// stores the diffs along with revision info and catalog items. It returns true when the
        /// export completed, changed nothing, or was stopped, and false only when ExportScene
        /// failed.
        /// </summary>
        protected static bool ExportSceneMain(Document doc, ExportFile exportFile, Options geomOpt, out Guid sceneResultingVersion)
        {
            try
            {
                // A new persistence manager for each document. The finally block below disposes it
                // even when an exception escapes.
                pmSQL = new PersistenceManager_SQL(cachePath + "PersistenceManagerSQL/", user);

                processedUniqueIds = new HashSet<string>();

                logger.Debug("ExportSceneMain() started for model " + doc.PathName);
                System.Windows.Forms.Application.DoEvents();

                // newPMRoot loads the stored root through pmSQL, so it must run after the manager
                // is created.
                SceneGraphRootNode scene = newPMRoot(doc, exportFile);
                foreach (TagNameValuePair modelTag in modelTags)
                    scene.AddTagToNode(modelTag, scene.Guid);
                // Every root also gets a "Model" tag holding its own name, in addition to the tags
                // passed in from the UI.
                var tag1 = new PelteFen.TagNameValuePair("Model", scene.Name);
                scene.AddTagToNode(tag1, scene.Guid);
                Guid sceneId = scene.PMrootID;
                Guid compareVersion;

                int oldGuidGenerationMode = LATEST_GUID_GENERATION_MODE;
                if (pmSQL.ContainsSceneGraph(sceneId, scene.PMversionID, user))
                {
                    // determine the guid generation mode by going back in the version history until we find one we understand
                    bool gotValidGenerationMode = false;
                    List<Guid> oldestToNewest = pmSQL.GetVersionHistoryOldestToNewest(sceneId, scene.PMversionID, user);
                    // The history is ordered oldest to newest, so counting down from the end
                    // checks the newest version first. A stored mode of 2 stops the loop at once,
                    // while -1 or 1000 falls outside 0 to 999 and moves on to the next older
                    // version.
                    for (int i = oldestToNewest.Count - 1; i >= 0; i--)
                    {
                        Guid prevVersionId = oldestToNewest[i];
                        SceneGraphInfo prevInfo = pmSQL.LoadSceneGraphInfo(sceneId, prevVersionId, user);
                        oldGuidGenerationMode = prevInfo.GuidGenerationMode;
                        if (oldGuidGenerationMode >= 0 && oldGuidGenerationMode < 1000)
                        {
                            gotValidGenerationMode = true;
                            break;
                        }
                    }
                    if (!gotValidGenerationMode)
                        oldGuidGenerationMode = LATEST_GUID_GENERATION_MODE;

                    // An existing stream is compared with its stored version and the result always
                    // gets a new random version id.
                    compareVersion = scene.PMversionID;
                    sceneResultingVersion = Guid.NewGuid(); //new version for new export
                }
                else
                {
                    // With no stored scene there is nothing to compare against. The version
                    // newPMRoot assigned becomes the result, unless an earlier failed or stopped
                    // export already used that id.
                    compareVersion = Guid.Empty;
                    sceneResultingVersion = scene.PMversionID;
                    if (failedOrCanceledExportVersions.Contains(sceneResultingVersion))
                        sceneResultingVersion = Guid.NewGuid();
                }
                // The generator mode and XOR Guid must be set before ExportScene derives any node
                // Guids. Mode 0 keeps Guid.Empty as the XOR Guid, while higher modes use the scene
                // id.
                PelteFen.DeterministicGuidGenerator.GuidGenerationMode = oldGuidGenerationMode;
                PelteFen.DeterministicGuidGenerator.SetXorGuid(Guid.Empty);
                if (oldGuidGenerationMode > 0)
                    PelteFen.DeterministicGuidGenerator.SetXorGuid(sceneId);
                versionToCompareAgainst.Add(sceneId, compareVersion);

                // The diff manager receives the same GUID mode and is bound to this scene's
                // compare and resulting versions before any diff is added.
                diffListManager = new DiffListManager(VEOprojectId, user, pmSQL, oldGuidGenerationMode);
                diffListManager.SetCurrentIdAndVersion(scene, compareVersion, sceneResultingVersion, Guid.Empty, Guid.Empty, doc);

                bool isEmptyExport;
                bool success = ExportScene(scene, doc, exportFile.ExportSettings.ExportVisibility, geomOpt, out isEmptyExport);

                // On failure or stop, the version id is remembered as unusable, the instance
                // manager is reset, and the reported version falls back to the compare version. A
                // stop still returns true, and StartExporting detects it through IsStopped.
                if (!success || exporterUI.IsStopped())
                {
                    failedOrCanceledExportVersions.Add(sceneResultingVersion);
                    InstanceManager.Reset();
                    sceneResultingVersion = compareVersion;
                    return success;
                }

                // Pending diffs are flushed before asking whether any reached the scene and before
                // the stream tables are stored.
                diffListManager.Flush();

                if (diffListManager.HaveDiffsBeenAddedToScene(sceneId))
                {
                    // Only the first stream info from the diff manager is stored as this model's
                    // stream.
                    SceneGraphStreamInfo modelStreamInfo = diffListManager.getSceneGraphStreamInfoList()[0];

                    // The byte size returned here is recorded on the catalog item built below.
                    int modelStreamByteSize = pmSQL.StoreSceneGraphTables(modelStreamInfo, sceneId, sceneResultingVersion, VEOprojectId, VEOprojectVersion, user);

                    string sourceFilename = System.IO.Path.GetFileName(exportFile.SourceFile);
                    pmSQL.SetModelStreamRevisionInfo(sceneId, sceneResultingVersion, user, user.UserName, sourceFilename, revisionNote, lanravan.Guid.Convert(exportFile.SourceFingerprint));
                    PersistenceManagerItem modelItem = new PersistenceManagerItem();
                    modelItem.type = lanravan.PersistenceManagerItem.Types.ItemType.SCENE_GRAPH_INFO;
                    modelItem.projectId = VEOprojectId;
                    modelItem.id = modelStreamInfo.id;
                    modelItem.version = modelStreamInfo.version;
                    modelItem.name = modelStreamInfo.name;
                    modelItem.createdBy = user.UserId;
                    modelItem.createdByName = user.UserName;
                    modelItem.timestamp = DateTime.UtcNow;
                    modelItem.byteSize = modelStreamByteSize;
                    allItemsWrittenToModelStream.Add(modelItem);

                    // add node diff items, scene diff items and scene tag/object property/category stuff
                    List<PersistenceManagerItem> gsdItems = diffListManager.getAllSceneGraphDiffListItems();
                    foreach (PersistenceManagerItem item in gsdItems)
                        allItemsWrittenToModelStream.Add(item);
                }
                else
                    sceneResultingVersion = isEmptyExport ? Guid.Empty : compareVersion;
            }
            finally
            {
                // Nulled after disposal so no later call can reach the disposed manager through
                // this field.
                pmSQL.Dispose();
                pmSQL = null;
            }

            return true;
        }

        /// <summary>
        /// Builds the diffs for one scene. It takes level keepers from the shared map or rebuilds
        /// them, then either adds every level as new when there is no compare version, or compares
        /// level by level with the stored version. isEmpty is true only when no level has elements.
        /// It returns true on success or stop and false when a diff cannot be added.
        /// </summary>
        protected static bool ExportScene(SceneGraphRootNode scene, Document doc, SceneGraphExportSettings.Types.ExportVisibility exportVis, Options geomOpt, out bool isEmpty)
        {
            isEmpty = false;
            string modelStreamName = getDataStreamName(doc);
            logger.Debug("ExportScene() started for "+ modelStreamName);
            progress = 0;
            Dictionary<string, List<Autodesk.Revit.DB.Element>> levelKeepers = new Dictionary<string, List<Autodesk.Revit.DB.Element>>();
            Dictionary<string, LevelInfo> levelInfoMap = new Dictionary<string, LevelInfo>();

            // For visibility based exports, use the level keepers from the map built in the initial models set
            if (!isExportSelected && (SceneGraphExportSettings.Types.ExportVisibility.ExportVisible == exportVis || SceneGraphExportSettings.Types.ExportVisibility.ExportFromCurrent == exportVis))
            {

                string modelName = Path.GetFileName(doc.PathName);

                if (levelKeeperMap.ContainsKey(modelName))
                {
                    levelKeepers = levelKeeperMap[modelName];
                    levelInfoMap = levelInfoMapMap[modelName];
                }
            }
            // Rebuild level keepers for other export settings and export selected.
            else
            {
                // Selection exports and ExportAll rebuild the level keepers from the selection or
                // from the whole document, in ascending elevation order.
                levelKeepers = getLevelKeepers(doc, geomOpt, levelInfoMap);
            }
            // No levels means nothing to write, so the export succeeds as empty and the caller
            // reports Guid.Empty.
            if (levelKeepers.Count == 0)
            {
                string modelName = Path.GetFileName(doc.PathName);
                if (isExportSelected)
                    logger.Warn(modelName + " nothing exported due to no elements in current selection.");
                else
                    logger.Warn(modelName + " has no elements to export.");

                isEmpty = true;
                return true;
            }
            List<string> keysList = new List<string>();
            int elemCount = 0;
            // The level order of the dictionary is kept for processing, and progressEnd totals
            // every element; levels holding 10 and 5 elements give 15.
            foreach (KeyValuePair<string, List<Autodesk.Revit.DB.Element>> kvPair in levelKeepers)
            {
                keysList.Add(kvPair.Key);
                elemCount += kvPair.Value.Count;
            }
            progressEnd = elemCount;
            objectsWithDuplicateIds = new Dictionary<Guid,int>();
            // project2sgrn must be set before any node is built, because level nodes, tags and
            // elevations are written to it during processing.
            project2sgrn = scene;

            Guid sceneId = scene.PMrootID;
            Guid compareVersion = versionToCompareAgainst[sceneId];

            if (Guid.Empty == compareVersion) // Initial import or full re-import
            {
                logger.Debug("New export, no diff");
                System.Windows.Forms.Application.DoEvents();

                // starting with a new scene actually helps by eliminating version specific categories
                diffListManager.Add(DiffHelper.NewScene(sceneId, scene));
                // Each level tree is added in turn. CurtainWallHelper is reset after each level so
                // wall groups held for one level are not sent again with the next.
                foreach (string levelName in keysList)
                {
                    if (!makeDiffsForNewLevelTree(geomOpt, levelKeepers, levelName, levelInfoMap))
                    {
                        logger.Error("makeDiffsForNewLevelTree - add diffs failed");
                        return false;
                    }
                    CurtainWallHelper.Reset();
                    // A stop leaves at once. ExportSceneMain then sees IsStopped and discards the
                    // version.
                    if (exporterUI.IsStopped()) return true;
                }

                SceneGraphRootNode emptyTagsScene = new SceneGraphRootNode();
                // Comparing against an empty root turns every tag of the new root into an add
                // diff. The category tags are cleared afterwards, so the serialized root sent in
                // the update diff no longer carries them.
                if (!diffListManager.AddFromList(SceneGraphDiffCompute.GetTagDiffs(emptyTagsScene, scene)))
                {
                    logger.Error("Failed adding GetTagDiffs(emptyTagsScene, scene)");
                    return false;
                }
                scene.ClearAllCategoryTags();
                if (!diffListManager.Add(DiffHelper.UpdateNode(sceneId, scene.ToProtoBuf(false), Guid.Empty)))
                {
                    logger.Error("Failed adding UpdateNode(sceneId, scene.ToProtoBuf(false), Guid.Empty)");
                    return false;
                }

            }
            else
            {
                // On the diff path the stored property ids, the root with its tags, and the
                // duplicate counts are loaded first. The root's children are then stripped, so
                // scene1 holds only root-level data.
                PersistenceManagerResult pmResult = pmSQL.GetObjectPropertyIdMap(sceneId, compareVersion, out objectPropertyIdMap, user);
                if (!pmResult.Success)
                    throw new Exception("GetObjectPropertyIdMap: " + pmResult.Message);
                logger.Debug("Not a new export, diffing");
                System.Windows.Forms.Application.DoEvents();
                SceneGraphNode rootNode;
                pmResult = pmSQL.LoadSceneGraphNode (sceneId, compareVersion, sceneId, out rootNode, true /* include Tags*/, user);
                if (!pmResult.Success)
                    throw new Exception(pmResult.Message);
                HashSet<Guid> uniqueIds = new HashSet<Guid>();
                // Duplicate counting has to run on the full loaded tree, before ClearChildren
                // removes the children.
                getObjectsWithDuplicateIds(rootNode, uniqueIds);
                SceneGraphNode.Builder rootNodeBuilder = SceneGraphNode.CreateBuilder(rootNode);
                rootNode = rootNodeBuilder.ClearChildren().Build();
                SceneGraphRootNode scene1 = AbstractSceneGraphNode.Create(rootNode) as SceneGraphRootNode;
                if (scene1 == null || scene1.IsPMroot == false)
                    throw new System.Exception("project1sgrn is not a PMroot");

                logger.Debug ("Loading compareVersion Tags");
                pmSQL.LoadSceneGraphTags(sceneId, compareVersion, false, scene1);

                logger.Debug ("Loading old Object Properties");
                pmResult = pmSQL.LoadObjectPropertiesIntoNode(sceneId, compareVersion, scene1, user, objectPropertyIdMap);
                if (!pmResult.Success)
                    throw new System.Exception(pmResult.Message);

                project1sgrn = scene1;

                if (isExportSelected) // sync the category and level tags that exist in scene1, as we don't want to remove all other tags during a partial export
                {
                    // Every tag category of scene1 is copied into project2sgrn, so the tag diff at
                    // the end sees no removals for tags outside the selection.
                    List<string> catNames = scene1.GetAllTagNames();
                    for (int i = 0; i < catNames.Count; i++)
                        project2sgrn.SetCategoryTagSet(catNames[i], scene1.ToCategoryTagSet(catNames[i]));

                    // sync the reference levels, in case scene1 has more level definitions than scene2 (current selection)
                    List<string> levelNames = scene1.GetLevelNamesSortedByElevation();
                    foreach (string levelName in levelNames)
                        project2sgrn.SetLevelElevation(levelName, scene1.GetElevation(levelName));
                }

                // The stored root's children are the level group ids of the compare version.
                // foundCacheLevelGroups collects the current level ids for the removal pass at the
                // end.
                List<Guid> scene1ChildNodeIds = pmSQL.GetSceneGraphChildIds(sceneId, compareVersion, sceneId);
                List<Guid> foundCacheLevelGroups = new List<Guid>();

                System.Windows.Forms.Application.DoEvents();
                foreach (string levelName in keysList)
                {
                    CurtainWallHelper.Reset();
                    // The level node Guid is derived from the scene Guid and the level name, so
                    // "Level 1" in the same scene gets the same id on every export, and the stored
                    // node can be looked up by it.
                    ISceneGraphNode node2 = newLevelGroupNode(levelName, levelInfoMap);
                    Guid levelId = node2.Guid;
                    foundCacheLevelGroups.Add(levelId);

                    if (scene1ChildNodeIds.Contains(levelId))
                    {
                        SceneGraphNode node1ProtoBuff;
                        // The stored level node is loaded without its children, so only its own
                        // data and properties are diffed against the new level node.
                        pmResult = pmSQL.LoadSceneGraphNode(sceneId, compareVersion, levelId, out node1ProtoBuff, false, user);
                        if (!pmResult.Success)
                            throw new System.Exception(pmResult.Message);
                        ISceneGraphNode node1 = AbstractSceneGraphNode.Create(node1ProtoBuff);
                        pmResult = pmSQL.LoadObjectPropertiesIntoNode(sceneId, compareVersion, node1, user, objectPropertyIdMap);
                        if (!pmResult.Success)
                            throw new System.Exception(pmResult.Message);
                        diffListManager.AddFromList(SceneGraphDiffCompute.GetNodeDiffs(node1, node2));

                        // node1 and node2 have the same levelId/parentId.
                        HashSet<Guid> scene1NodeOrigIds = new HashSet<Guid>(pmSQL.GetSceneGraphChildIds(sceneId, compareVersion, levelId));
                        HashSet<Guid> scene2NodeIdsSentToLevel = new HashSet<Guid>();

                        List<Autodesk.Revit.DB.Element> levelChildren = levelKeepers[levelName];
                        List<ISceneGraphNode> toAddAsNew = new List<ISceneGraphNode>();
                        List<ISceneGraphNode> toAddAsNewDueToDuplicate = new List<ISceneGraphNode>();
                        foreach (Autodesk.Revit.DB.Element elem in levelChildren)
                        {
                            if (exporterUI.IsStopped()) return true;
                            ISceneGraphNode node3 = ElemToNode(elem, geomOpt);
                            if (node3 == null)
                                continue;

                            // The id is recorded before the curtain wall check, so panels and
                            // mullions held under their host wall group are not treated as removed
                            // from the level.
                            node3.Parent = node2;
                            scene2NodeIdsSentToLevel.Add(node3.Guid);
                            if (CurtainWallHelper.LookupHostWallGroup(node3.ElementId) != null)
                                continue; // curtain wall mullions or panels are held, so they can be sent as children of the wall group node

                            // A known id is diffed recursively against its stored node, and if
                            // loading that node fails it is added as new instead. Unknown ids are
                            // queued and added after the removals.
                            if (scene1NodeOrigIds.Contains(node3.Guid))
                            {
                                if (!tryLoadAndCompareNode2(node3, sceneId, compareVersion, toAddAsNewDueToDuplicate))
                                    if (!addNode2AsNew(node3, levelId))
                                    {
                                        logger.Error("addNode2AsNew - Failed adding diff");
                                        return false;
                                    }
                            }
                            else
                                toAddAsNew.Add(node3);
                        }

                        // diff the curtain wall groups held in the host map
                        Dictionary<int,MeshNode> hostMap = CurtainWallHelper.GetHostMap();
                        foreach (KeyValuePair<int, MeshNode> kvPair in hostMap)
                        {
                            ISceneGraphNode node3 = kvPair.Value;
                            if (scene1NodeOrigIds.Contains(node3.Guid))
                            {
                                if (!tryLoadAndCompareNode2(node3, sceneId, compareVersion, toAddAsNewDueToDuplicate))
                                    if (!addNode2AsNew(node3, levelId))
                                    {
                                        logger.Error("addNode2AsNew - Failed adding diff from hostWallMap");
                                        return false;
                                    }
                            }
                            else
                                toAddAsNew.Add(node3);
                        }


                        // Removals only happen in full exports. A level that produced no nodes is
                        // removed whole, and otherwise each stored child missing now is removed,
                        // each with all of its stored object properties.
                        if (!isExportSelected)
                        {
                            if (scene2NodeIdsSentToLevel.Count == 0)
                            {
                                if (!diffListManager.Add(DiffHelper.RemoveNode(sceneId, levelId)))
                                {
                                    logger.Error("Failed adding RemoveNode(sceneId, levelId)");
                                    return false;
                                }
                                addRemoveObjectPropertyDiffsFromNode(sceneId, compareVersion, levelId);
                            }
                            else
                            {
                                foreach (Guid id1 in scene1NodeOrigIds)
                                {
                                    if (!scene2NodeIdsSentToLevel.Contains(id1))
                                    {
                                        if (!diffListManager.Add(DiffHelper.RemoveNode(levelId, id1)))
                                        {
                                            logger.Error("Failed adding RemoveNode(levelId, id1)");
                                            return false;
                                        }
                                        addRemoveObjectPropertyDiffsFromNode(sceneId, compareVersion, id1);
                                    }
                                }
                            }
                        }

                        // New nodes are added after the removals, each with property add diffs for
                        // itself and its descendants.
                        foreach (ISceneGraphNode node in toAddAsNew)
                        {
                            if (!addNode2AsNew(node, levelId))
                            {
                                logger.Error("addNode2AsNew - Failed adding from toAddAsNew");
                                return false;
                            }
                        }
                        // Nodes whose Guid occurred more than once in the stored version are added
                        // again with AddNode alone, without the property add diffs addNode2AsNew
                        // would produce.
                        foreach (ISceneGraphNode node in toAddAsNewDueToDuplicate)
                        {
                            if (!diffListManager.Add(DiffHelper.AddNode(levelId, node, true)))
                            {
                                logger.Error("Failed adding AddNode diffs from toAddAsNewDueToDuplicate.");
                                return false;
                            }
                        }
                    }

                    else // new level group child, which has 0 children content
                    {
                        // A level that the stored version lacks is built exactly as in a full
                        // export.
                        if (!makeDiffsForNewLevelTree(geomOpt, levelKeepers, levelName, levelInfoMap))
                        {
                            logger.Error("makeDiffsForNewLevelTree - Failed adding diffs for new level to existing model.");
                            return false;
                        }
                    }
                }

                // Stored level groups not produced by this export are removed, together with their
                // property trees, only in full exports.
                if (!isExportSelected)
                {
                    foreach (Guid id1 in scene1ChildNodeIds)
                    {
                        if (!foundCacheLevelGroups.Contains(id1))
                        {
                            if (!diffListManager.Add(DiffHelper.RemoveNode(sceneId, id1)))
                            {
                                logger.Error("Failed adding RemoveNode(sceneId, id1)");
                                return false;
                            }
                            addRemoveObjectPropertyDiffsFromNode(sceneId, compareVersion, id1);
                        }
                    }
                }

                objectPropertyIdMap = null; // not needed after loads done

                // The tag diff runs on the two roots first. Category tags are then cleared on
                // both, so the following node diff compares the roots without the tags already
                // handled.
                if (!diffListManager.AddFromList(SceneGraphDiffCompute.GetTagDiffs(scene1, project2sgrn)))
                {
                    logger.Error("Failed adding GetTagDiffs(scene1, project2sgrn)");
                    return false;
                }
                scene1.ClearAllCategoryTags();
                project2sgrn.ClearAllCategoryTags();
                if (!diffListManager.AddFromList(SceneGraphDiffCompute.GetNodeDiffs(scene1, project2sgrn)))
                {
                    logger.Error("Failed adding GetNodeDiffs(scene1, project2sgrn)");
                    return false;
                }
            }

            // Reached only after a successful pass; the stop and failure paths rely on
            // ExportSceneMain to reset the instance manager.
            InstanceManager.Reset();

            return true;
        }

        /// <summary>
        /// Returns false only when the node is missing from the stored version. Otherwise it adds
        /// the recursive diffs, or, when there are none and the Guid occurred more than once in the
        /// stored version, queues the node to be added again. In both cases it returns true.
        /// </summary>
        private static bool tryLoadAndCompareNode2(ISceneGraphNode node2, Guid sceneId, Guid compareVersion, List<ISceneGraphNode> toAddAsNewDueToDuplicate)
        {
            SceneGraphNode node1ProtoBuff;
            PersistenceManagerResult pmResult = pmSQL.LoadSceneGraphNode(sceneId, compareVersion, node2.Guid, out node1ProtoBuff, true, user);
            if (pmResult.Success)
            {
                ISceneGraphNode node1 = AbstractSceneGraphNode.Create(node1ProtoBuff);
                pmResult = pmSQL.LoadObjectPropertiesIntoNode(sceneId, compareVersion, node1, user, objectPropertyIdMap);
                if (!pmResult.Success)
                    throw new System.Exception(pmResult.Message);
                List<SceneGraphDiff> recDiffs = SceneGraphDiffCompute.GetNodeDiffsRecursive(node1, node2);
                if (recDiffs.Count > 0)
                    diffListManager.AddFromList(recDiffs);
                else if (objectsWithDuplicateIds.ContainsKey(node2.Guid))
                    toAddAsNewDueToDuplicate.Add(node2);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Adds the node subtree under parentId and, only when that diff was accepted, object
        /// property add diffs for the node and every descendant.
        /// </summary>
        private static bool addNode2AsNew(ISceneGraphNode node2, Guid parentId)
        {
            bool added = diffListManager.Add(DiffHelper.AddNode(parentId, node2, true));
            if (added)
                addAddObjectPropertyDiffsFromNode(node2);
            return added;
        }

        /// <summary>
        /// Adds one level and its nodes as new content. The level group itself is sent only once
        /// the first node or host wall group appears, so a level whose elements all yield null adds
        /// nothing. It returns true on stop and false when a diff is rejected.
        /// </summary>
        private static bool makeDiffsForNewLevelTree(Options geomOpt, Dictionary<string, List<Autodesk.Revit.DB.Element>> levelKeepers, string levelName, Dictionary<string, LevelInfo> levelInfoMap)
        {
            PelteFen.SceneGraphRootNode scene2 = Project2sgrn;
            ISceneGraphNode levelNode = newLevelGroupNode(levelName, levelInfoMap);
            Guid levelId = levelNode.Guid;
            // Holds true until the level node has been sent; both loops below check it before
            // adding children.
            bool addedLevelGroupToModel = true;
            List<Autodesk.Revit.DB.Element> elemList = levelKeepers[levelName];
            foreach (Autodesk.Revit.DB.Element elem in elemList)
            {
                if (exporterUI.IsStopped()) return true;
                ISceneGraphNode node = ElemToNode(elem, geomOpt);
                if (node == null)
                    continue;

                if (CurtainWallHelper.LookupHostWallGroup(node.ElementId) != null)
                    continue; // curtain wall mullions or panels are held, so they can be sent as children of the wall group node

                if (addedLevelGroupToModel)
                {
                    if (!diffListManager.Add(DiffHelper.AddNode(scene2.Guid, levelNode, false)))
                        return false;
                    addedLevelGroupToModel = false;
                }

                if (!diffListManager.Add(DiffHelper.AddNode(levelId, node, true)))
                    return false;
                addAddObjectPropertyDiffsFromNode(node);
            }

            // Curtain wall groups held during the element loop are added last, under the same
            // level node.
            Dictionary<int, MeshNode> hostMap = CurtainWallHelper.GetHostMap();
            foreach (KeyValuePair<int, MeshNode> kvPair in hostMap)
            {
                if (addedLevelGroupToModel)
                {
                    if (!diffListManager.Add(DiffHelper.AddNode(scene2.Guid, levelNode, false)))
                        return false;
                    addedLevelGroupToModel = false;
                }

                ISceneGraphNode node = kvPair.Value;
                if (!diffListManager.Add(DiffHelper.AddNode(levelId, node, true)))
                    return false;
                addAddObjectPropertyDiffsFromNode(node);
            }

            return true;
        }

        /// <summary>
        /// Creates the group node for a level. Its Guid comes from the scene Guid text plus the
        /// level name, and it gets a level tag, the Grid physical type and the level's elevation.
        /// The node's Guid is also written back to the LevelInfo.
        /// </summary>
        private static ISceneGraphNode newLevelGroupNode(string levelName, Dictionary<string, LevelInfo> levelInfoMap)
        {
            SceneGraphRootNode scene2 = Project2sgrn;
            ISceneGraphNode node2 = new MeshNode(levelName);
            node2.AllowGuidChange = true;
            node2.Guid = DeterministicGuidGenerator.FingerprintGuidFromText(scene2.Guid.ToString() + levelName);

            scene2.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_LEVEL, levelName), node2.Guid);
            (node2 as MeshNode).PhysicalType = SceneGraphNode.Types.PhysicalType.Grid; // Levels

            // This check runs after the level tag has already been added to project2sgrn for the
            // new Guid.
            if (!levelInfoMap.ContainsKey(levelName))
                throw new ArgumentOutOfRangeException("Unknown level name: " + levelName);

            double elevation = levelInfoMap[levelName].Elevation;
            scene2.SetLevelElevation(levelName, elevation);

            node2.RevitUniqueId = levelInfoMap[levelName].RevitUniqueId;
            levelInfoMap[levelName].VeoNodeId = node2.Guid;
            return node2;
        }

        /// <summary>
        /// Returns the first direct child of the current root with the given level name, or null
        /// when there is none.
        /// </summary>
        private static ISceneGraphNode getLevelNode(string levelName)
        {
            List<ISceneGraphNode> keepers = new List<ISceneGraphNode>(Project2sgrn.Children);
            return keepers.Find(o => o.Name == levelName);
        }

        /// <summary>
        /// Builds a node for an HVAC zone from its boundary curves. It returns null when the zone
        /// has no boundary. Each curve is exported with the identity transform and a running index,
        /// and its meshes become children. On an exception the zone is recorded as failed and
        /// whatever node already exists is returned.
        /// </summary>
        private static MeshNode processZoneElement(Autodesk.Revit.DB.Mechanical.Zone zone)
        {
            if (zone.Boundary == null)
                return null;
            MeshNode node = null;
            try
            {
                node = new MeshNode();
                node.AllowGuidChange = true;
                // The zone's Guid depends only on its UniqueId, so the same zone keeps its node id
                // across exports.
                node.Guid = DeterministicGuidGenerator.FingerprintGuidFromText(zone.UniqueId);
                node.Name = zone.Name;
                node.PhysicalType = SceneGraphNode.Types.PhysicalType.MechanicalZone;

                PelteFen.TagNameValuePair physicalTag = new PelteFen.TagNameValuePair(SceneGraphRootNode.TAG_PHYSICAL_TYPE, "Zone Boundary");

                int boundaryId = 0;
                foreach (Curve curve in zone.Boundary)
                {
                    List<MeshNode> meshes = new List<MeshNode>();
                    Exporter_Curve.Go(zone.Name, boundaryId++, meshes, zone, curve, Transform.Identity);
                    foreach (MeshNode mesh in meshes)
                    {
                        mesh.PhysicalType = SceneGraphNode.Types.PhysicalType.MechanicalZone;
                        node.AddChild(mesh);
                    }
                }
                node.ObjectProperties = createObjectPropertiesAndTagsFromElementParameters(zone, node.Guid);
            }
            catch (Exception ex)
            {
                // The node is created first, so after a failure in the loop or in the property
                // step it is returned partly built and recorded as not missing.
                failedElements.Add(zone, node == null);
                logger.Error("processZoneElement() failed for " + zone.Name, ex);
            }
            return node;
        }

        /// <summary>
        /// Chooses the model placement. Base points come first, then project locations. Candidates
        /// at the origin with no rotation are dropped, and a project location with the same
        /// placement as an earlier candidate is skipped. A single candidate with a fixed setting
        /// returns without a dialog; otherwise the dialog decides, and it is shown only when
        /// needed.
        /// </summary>
        private static Matrix getModelStreamLocation(Document doc, SceneGraphRootNode pmRoot, Matrix curTransform, bool firstExport)
        {
            List<ModelLocation> locations = new List<ModelLocation>();

            // base points are added before project locations
            FilteredElementCollector coll = new FilteredElementCollector(doc).OfClass(typeof(BasePoint));
            ICollection<Autodesk.Revit.DB.Element> points = coll.ToElements();
            foreach (Autodesk.Revit.DB.Element elem in points)
            {
                BasePoint point = elem as BasePoint;
                if (point != null) {
                    // The offset is the negated bounding box minimum in scene units. A base point
                    // at (10, 20, 0) ft with a scalar of 0.3048 gives (-3.048, -6.096, 0).
                    XYZ p = point.get_BoundingBox(null).Min;
                    Parameter param = point.get_Parameter(BuiltInParameter.BASEPOINT_ANGLETON_PARAM);
                    double angle = param != null ? param.AsDouble() : 0.0;
                    ModelLocation loc = new ModelLocation();
                    loc.Name = point.IsShared ? "Survey (Shared Coordinates)" : "Project Base Point";
                    loc.Offset = new Vector3(-p.X, -p.Y, -p.Z) * sceneUnitConversionScalar;
                    loc.Zrot = angle;
                    if (!loc.Offset.Equals(Vector3.ZERO) || 0.0 != loc.Zrot)
                        locations.Add(loc);
                }
            }

            ProjectLocationSet projLocSet = doc.ProjectLocations;
            if (projLocSet != null)
            {
                foreach (ProjectLocation loc in projLocSet)
                {
                    // Each project location is read as its position at the internal origin:
                    // east-west, north-south and elevation for the offset, and its angle for the
                    // rotation.
                    ProjectPosition projPos = loc.GetProjectPosition(XYZ.Zero);

                    ModelLocation modLoc = new ModelLocation();
                    modLoc.Name = loc.Name;
                    modLoc.Offset = new Vector3(projPos.EastWest, projPos.NorthSouth, projPos.Elevation) * sceneUnitConversionScalar;
                    modLoc.Zrot = projPos.Angle;

                    // skip locations that are the same as one already added
                    bool found = false;
                    foreach (ModelLocation locIter in locations)
                    {
                        if (modLoc.SameAs(locIter))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (found)
                        continue;

                    if (!modLoc.Offset.Equals(Vector3.ZERO) || 0.0 != modLoc.Zrot)
                        locations.Add(modLoc);
                }
            }

            lanravan.SceneGraphExportSettings.Types.ExportLocation exportLocation = pmRoot.ExportSettings.ExportLocation;
            // With exactly one candidate, ExportSourceLocation returns its translation combined
            // with its Z rotation and ExportOrigin returns identity. ExportAskUser, and cases with
            // zero or several candidates, fall through to the choices below.
            if (locations.Count == 1)
            {
                ModelLocation loc = locations[0];
                if (SceneGraphExportSettings.Types.ExportLocation.ExportSourceLocation == exportLocation)
                {
                    Matrix Rt = Matrix.CreateTranslation(loc.Offset);
                    Matrix Rz = Matrix.CreateRotationZ(loc.Zrot);
                    Matrix transform = Matrix.Multiply(Rt, Rz);
                    return transform;
                }
                else if (SceneGraphExportSettings.Types.ExportLocation.ExportOrigin == exportLocation)
                    return Matrix.Identity;
            }

            // The dialog appears only when there are candidates and this is a first export or the
            // setting asks the user. Otherwise the form is still filled but never shown, and the
            // preselected choice is returned.
            bool createLocationChoices = locations.Count > 0 && (firstExport || lanravan.SceneGraphExportSettings.Types.ExportLocation.ExportAskUser == exportLocation);

            using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
            {
                form.ControlBox = false;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                form.Text = "VEO Exporter: Select Project Location";
                Font nfont = new Font("Arial", 10);
                Font bfont = new Font("Arial", 10, FontStyle.Bold);
                // The fonts are shared by every control and released when the form is disposed at
                // the end of the using block.
                form.Disposed += (s, e) => { nfont.Dispose(); bfont.Dispose(); };
                Label label = new Label();
                string message = Path.GetFileName(doc.PathName) + " has Project Location(s)\n";
                if (firstExport)
                    message += "Choose the model's location.  The default is set to the Revit document's Active Project Location.";
                else
                    message += "The model is set to its last location.  You can change its location before continuing.";
                label.Text = message;
                label.Font = nfont;
                label.AutoSize = true;
                label.Location = new System.Drawing.Point(16, 16);
                form.Controls.Add(label);
                System.Windows.Forms.Panel panelOfRadioButtons = new System.Windows.Forms.Panel();
                panelOfRadioButtons.AutoSize = true;
                panelOfRadioButtons.AutoScroll = true;
                panelOfRadioButtons.Location = new System.Drawing.Point(16, label.Bottom + 16);
                form.Controls.Add(panelOfRadioButtons);
                int yloc = 0;
                bool selectedExistingChoice = false;
                List<RadioButton> locationChoices = new List<RadioButton>();

                foreach (ModelLocation loc in locations)
                {
                    Matrix Rt = Matrix.CreateTranslation(loc.Offset);
                    Matrix Rz = Matrix.CreateRotationZ(loc.Zrot);
                    Matrix transform = Matrix.Multiply(Rt, Rz);

                    RadioButton radioButton1 = new RadioButton();
                    locationChoices.Add(radioButton1);
                    radioButton1.Location = new System.Drawing.Point(0, yloc);
                    radioButton1.AutoSize = true;
                    radioButton1.Text = loc.Name;
                    radioButton1.Font = bfont;
                    // A first export preselects the candidate named like the active project
                    // location. Later exports preselect the candidate whose matrix equals the
                    // current transform, so the previous placement is kept.
                    if (firstExport)
                        radioButton1.Checked = doc.ActiveProjectLocation != null ? loc.Name == doc.ActiveProjectLocation.Name : false;
                    else
                        radioButton1.Checked = curTransform.Equals(transform);
                    if (radioButton1.Checked)
                        selectedExistingChoice = true;

                    radioButton1.Tag = transform;
                    panelOfRadioButtons.Controls.Add(radioButton1);
                    yloc = radioButton1.Bottom + 4;

                    label = new Label();
                    // The rotation is shown in degrees from radians, rounded to 8 places, and the
                    // offsets are shown in scene units rounded to 4 places.
                    label.Text =  "Rotate Z (degrees): " + Math.Round(loc.Zrot / Math.PI * 180.0, 8) +
                                 ", Translate X,Y,Z (meters): " + Math.Round(loc.Offset.X,4) +
                                 ", " + Math.Round(loc.Offset.Y,4) +
                                 ", " + Math.Round(loc.Offset.Z,4);
                    label.Font = nfont;
                    label.Location = new System.Drawing.Point(12, yloc);
                    label.AutoSize = true;
                    panelOfRadioButtons.Controls.Add(label);
                    yloc = label.Bottom + 8;
                }

                // Origin is always the last choice and is checked when no candidate matched. With
                // zero candidates it is the only choice, so identity is returned.
                RadioButton radioButtonLast = new RadioButton();
                locationChoices.Add(radioButtonLast);
                radioButtonLast.Location = new System.Drawing.Point(0, yloc);
                radioButtonLast.AutoSize = true;
                radioButtonLast.Text = "Origin (no rotate, no translate)";
                radioButtonLast.Font = bfont;
                radioButtonLast.Checked = !selectedExistingChoice;
                radioButtonLast.Tag = Matrix.Identity;
                panelOfRadioButtons.Controls.Add(radioButtonLast);

                bool doSaveModelLocationChoice = false;
                if (createLocationChoices)
                {
                    int formWidth = panelOfRadioButtons.Width + 16;
                    // The panel is capped at 300 pixels high and scrolls beyond that, so a
                    // 450-pixel list shows 300 pixels at a time.
                    int formHeight = panelOfRadioButtons.Height > 300 ? 300 : panelOfRadioButtons.Height;
                    panelOfRadioButtons.AutoSize = false;
                    panelOfRadioButtons.Size = new Size(formWidth, formHeight);
                    CheckBox saveModelLocationChoice = new CheckBox();
                    saveModelLocationChoice.AutoSize = true;
                    saveModelLocationChoice.Text = " Don't ask to change model locations again.\n Always use the active or last location for new or existing models respectively.";
                    saveModelLocationChoice.Font = nfont;
                    saveModelLocationChoice.Location = new System.Drawing.Point(12, panelOfRadioButtons.Bottom + 8);
                    saveModelLocationChoice.Checked = false;
                    form.Controls.Add(saveModelLocationChoice);
                    Button button1 = new Button();
                    button1.AutoSize = true;
                    button1.Text = "Continue";
                    button1.Font = bfont;
                    button1.Location = new System.Drawing.Point (saveModelLocationChoice.Right + 8, panelOfRadioButtons.Bottom + 12);
                    button1.DialogResult = DialogResult.OK;
                    button1.Enabled = true;
                    form.Controls.Add(button1);
                    form.TopMost = true;
                    form.BringToFront();
                    form.Activate();
                    // Without a control box, the Continue button with its OK result is the only
                    // way to close this modal dialog.
                    form.ShowDialog();

                    if (saveModelLocationChoice.Checked)
                    {
                        doSaveModelLocationChoice = true;
                    }
                }

                // The checked choice's matrix is returned. When the user chose not to be asked
                // again, an identity choice stores ExportOrigin and any other choice stores
                // ExportSourceLocation in the root's export settings.
                foreach (RadioButton choice in locationChoices)
                {
                    if (choice.Checked)
                    {
                        if (doSaveModelLocationChoice)
                        {
                            if ((Matrix)choice.Tag == Matrix.Identity)
                                exportLocation = lanravan.SceneGraphExportSettings.Types.ExportLocation.ExportOrigin;
                            else
                                exportLocation = lanravan.SceneGraphExportSettings.Types.ExportLocation.ExportSourceLocation;
                            lanravan.SceneGraphExportSettings.Builder pmSet = lanravan.SceneGraphExportSettings.CreateBuilder(pmRoot.ExportSettings);
                            pmSet.ExportLocation = exportLocation;
                            pmRoot.ExportSettings = pmSet.Build();
                        }
                        return (Matrix)choice.Tag;
                    }
                }
            }// end using form

            // should only hit this if something weird happened.
            return Matrix.Identity;
        }

        /// <summary>
        /// Builds the root node for one document. The id comes from the export file, and the
        /// version is the previous one or a new Guid. The stored root at that version supplies the
        /// current transform with the old model rotation and offset taken back out. The unit scalar
        /// and location are then set, and the present model scale, rotation and offset are applied
        /// on top.
        /// </summary>
        private static SceneGraphRootNode newPMRoot(Document doc, ExportFile exportFile)
        {
            Guid sceneId = lanravan.Guid.Convert(exportFile.ModelId);
            Guid version = lanravan.Guid.Convert(exportFile.ModelPreviousVersion);
            if (Guid.Empty == version)
                version = Guid.NewGuid();

            SceneGraphRootNode pmroot = new SceneGraphRootNode();
            pmroot.Name = exportFile.ExportSettings.ModelStreamName;

            if (String.IsNullOrEmpty(pmroot.Name))
                pmroot.Name = System.IO.Path.GetFileName(exportFile.SourceFile);
            pmroot.AllowGuidChange = true;
            pmroot.Guid = sceneId;
            pmroot.Version = version;
            pmroot.UpAxis = Vector3.REVIT_UP_AXIS;

            SceneGraphExportSettings exportSettings = exportFile.ExportSettings;
            pmroot.SetPMRootData(false /* vrlite root*/, sceneId, version, exportSettings);
            exportlines = exportSettings.ExportAcadLines;

            bool firstExport = true;
            Matrix curTransform = Matrix.Identity;
            // get the current transform if it exists
            // and try to find the prefs that generated it
            SceneGraphNode node;
            // If the stored root cannot be loaded, the export is treated as a first export with
            // the identity transform.
            PersistenceManagerResult pmResult = pmSQL.LoadSceneGraphNode(sceneId, version, sceneId, out node, false, user);
            if (pmResult.Success)
            {
                if (node.HasTransform)
                {
                    curTransform.FromProtoBuf(node.Transform);

                    SceneGraphExportSettings pms = node.SceneGraphRootData.ExportSettings;
                    PelteFen.Matrix pmTransform = Matrix.Identity;
                    if (pms.HasModelRotation)
                    {
                        // Stored rotations are in degrees and are converted to radians. They are
                        // composed as Z times (Y times X), with the offset applied last, the same
                        // way the transform is built at the end of this method.
                        PelteFen.Matrix Rx = Matrix.CreateRotationX(pms.ModelRotation.X * (Math.PI / 180.0));
                        PelteFen.Matrix Ry = Matrix.CreateRotationY(pms.ModelRotation.Y * (Math.PI / 180.0));
                        PelteFen.Matrix Rz = Matrix.CreateRotationZ(pms.ModelRotation.Z * (Math.PI / 180.0));

                        pmTransform = Rz * (Ry * Rx);
                    }
                    if (pms.HasModelOffset)
                    {
                        PelteFen.Vector3 offset = PelteFen.Vector3.FromProtoBuf(pms.ModelOffset);
                        PelteFen.Matrix translate = Matrix.CreateTranslation(offset);
                        pmTransform = translate * pmTransform;
                    }
                    // The stored transform was built as model transform times location.
                    // Multiplying by the inverse of the old model transform leaves only the
                    // location, so the new settings can be applied without compounding with the
                    // old ones.
                    curTransform = Matrix.Invert(pmTransform) * curTransform;
                }
                firstExport = false;
            } //else ignored if can't load scene node - default true and identity

            // Revit API lengths are in feet whatever the display units, so both supported unit
            // systems use the feet-to-meters factor; any other system throws
            // NotImplementedException.
            if (DisplayUnit.IMPERIAL.Equals(doc.DisplayUnitSystem))
            {
                sceneUnitConversionScalar = PelteFen.SceneGraphRootNode.ConvertFeetToMeters(1.0);
            }
            else if (DisplayUnit.METRIC.Equals(doc.DisplayUnitSystem))
            {
                sceneUnitConversionScalar = PelteFen.SceneGraphRootNode.ConvertFeetToMeters(1.0);
            }
            else
                throw new NotImplementedException();

            // This may show the location dialog, and may rewrite the root's ExportSettings when
            // the user asks to keep the choice.
            pmroot.Transform = getModelStreamLocation(doc, pmroot, curTransform, firstExport);
            // keep the current transform if an existing model resolves to identity
            if (!firstExport && pmroot.Transform == Matrix.Identity)
                pmroot.Transform = curTransform;

            // Apply conversion settings after loading the prior configuration
            Matrix modelTransform = Matrix.Identity;
            // The model scale is applied after the location is chosen, so the location offsets
            // above use the unscaled feet-to-meters factor, while all element geometry converted
            // later is scaled.
            if (exportSettings.HasModelScale)
                sceneUnitConversionScalar *= exportSettings.ModelScale;
            if (exportSettings.HasModelRotation)
            {
                PelteFen.Matrix Rx2 = Matrix.CreateRotationX(exportSettings.ModelRotation.X * (Math.PI / 180.0));
                PelteFen.Matrix Ry2 = Matrix.CreateRotationY(exportSettings.ModelRotation.Y * (Math.PI / 180.0));
                PelteFen.Matrix Rz2 = Matrix.CreateRotationZ(exportSettings.ModelRotation.Z * (Math.PI / 180.0));

                modelTransform = Rz2 * (Ry2 * Rx2);
            }
            if (exportSettings.HasModelOffset)
            {
                PelteFen.Vector3 offset = PelteFen.Vector3.FromProtoBuf(exportSettings.ModelOffset);
                PelteFen.Matrix translate = Matrix.CreateTranslation(offset);
                modelTransform = translate * modelTransform;
            }
            // The final transform is the model transform times the location transform, the
            // composition that the next export takes apart again.
            pmroot.Transform = modelTransform * pmroot.Transform;

            pmroot.CreatedByAppName = uiApplication.Application.VersionName;
            pmroot.CreatedByAppVersion = uiApplication.Application.VersionNumber;
            pmroot.CreatedByAppFilePath = doc.PathName;

            return pmroot;
        }

        // make level keepers
        private static Dictionary<string, List<Autodesk.Revit.DB.Element>> getLevelKeepers(Document doc, Options geomOpt, Dictionary<string, LevelInfo> levelInfoMap)
        {
            // A selection export walks only the selected elements that still resolve in the
            // document. Otherwise types and instances are united, and types are then skipped in
            // the walk, so every instance with geometry and a level is kept. The result is ordered
            // by elevation.
            ElemIterator it;
            if (isExportSelected)
            {
                UIDocument uidoc = new UIDocument(doc);
                ICollection<ElementId> ids = uidoc.Selection.GetElementIds();
                ElementSet elemSet = new ElementSet();
                foreach (ElementId id in ids)
                {
                    Autodesk.Revit.DB.Element elem = doc.GetElement(id);
                    if (elem != null)
                        elemSet.Insert(elem);
                }
                it = new ElemIterator(elemSet.ForwardIterator());
            }
            else
            {
                FilteredElementCollector collector = new FilteredElementCollector(doc).WhereElementIsElementType();
                FilteredElementCollector collector2 = new FilteredElementCollector(doc).WhereElementIsNotElementType();
                FilteredElementCollector collector3 = collector.UnionWith(collector2);
                it = new ElemIterator(collector3.GetElementIterator());
            }
            Dictionary<string, List<Autodesk.Revit.DB.Element>> levelElemsMap = new Dictionary<string, List<Autodesk.Revit.DB.Element>>();
            getLevelKeepersRecursive(it, geomOpt, levelElemsMap, levelInfoMap);
            return sortLevelKeepers(levelElemsMap, levelInfoMap);
        }

        /// <summary>
        /// Keeps an element only if it has a category that is neither a legend nor a detail
        /// component, is not a type, has geometry at the given options, and has level info. Area
        /// and path reinforcement also bring their rebars into the same level list.
        /// </summary>
        private static void getLevelKeepersRecursive(ElemIterator it, Options opt, Dictionary<string, List<Autodesk.Revit.DB.Element>> levelElemsMap, Dictionary<string, LevelInfo> levelInfoMap)
        {
            while (it.MoveNext())
            {
                Autodesk.Revit.DB.Element elem = (Autodesk.Revit.DB.Element)it.Current;
                Category cat = elem.Category;
                if (cat == null || CategoryHelper.IsLegendComponent(cat) || CategoryHelper.IsDetailComponent(cat))
                    continue;
                if (elem is ElementType)
                    continue;
                IEnumerable<GeometryObject> geomObjects;
                if (!RevitElementHelper.GetElemGeometryObjects(elem, opt, out geomObjects))
                    continue;

                LevelInfo levelInfo = RevitElementHelper.GetLevelInfo(elem);
                if (levelInfo == null)
                    continue;
                if (!levelElemsMap.ContainsKey(levelInfo.Name))
                {
                    levelElemsMap.Add(levelInfo.Name, new List<Autodesk.Revit.DB.Element>());
                    levelInfoMap.Add(levelInfo.Name, levelInfo);
                }
                levelElemsMap[levelInfo.Name].Add(elem);
                if ((elem is Autodesk.Revit.DB.Structure.AreaReinforcement) || (elem is Autodesk.Revit.DB.Structure.PathReinforcement))
                    levelElemsMap[levelInfo.Name].AddRange(RevitElementHelper.GetRebars(elem));
            }
        }

        /// <summary>
        /// Returns the level lists inserted in ascending elevation, so with Level 2 at 3.0 and
        /// Level 1 at 0.0, Level 1 comes first. Every name in levelInfoMap must also be a key of
        /// levelElems; getLevelKeepersRecursive adds both together.
        /// </summary>
        private static Dictionary<string, List<Autodesk.Revit.DB.Element>> sortLevelKeepers(Dictionary<string, List<Autodesk.Revit.DB.Element>> levelElems, Dictionary<string, LevelInfo> levelInfoMap)
        {
            // order levels
            List<KeyValuePair<string, double>> sortedLevelQueue = new List<KeyValuePair<string, double>>();
            foreach (LevelInfo info in levelInfoMap.Values)
                sortedLevelQueue.Add(new KeyValuePair<string, double>(info.Name,  info.Elevation));
            sortedLevelQueue.Sort(delegate(KeyValuePair<string, double> firstPair, KeyValuePair<string, double> nextPair)
                            { return firstPair.Value.CompareTo(nextPair.Value); });
            Dictionary<string, List<Autodesk.Revit.DB.Element>> levelElemsSorted = new Dictionary<string, List<Autodesk.Revit.DB.Element>>();
            foreach (KeyValuePair<string, double> kvPair in sortedLevelQueue)
                levelElemsSorted.Add(kvPair.Key, levelElems[kvPair.Key]);
            return levelElemsSorted;
        }

        /// <summary>
        /// Builds the node for one element. Zones go to processZoneElement and everything else goes
        /// to exportElement. The node then gets its properties, element ids, category metadata,
        /// physical type tag and family type tags. An exception records the element as failed and
        /// returns whatever node exists.
        /// </summary>
        private static MeshNode processElement(Autodesk.Revit.DB.Element elem, IEnumerable<GeometryObject> geomObjects)
        {
            // The counters restart for each element, so the sub-object indices used in mesh names
            // and Guids begin at 0 for every element.
            solidObjectCounter = 0;
            meshObjectCounter = 0;
            curveObjectCounter = 0;
            instanceObjectCounter = 0;

            int elemId = -1;
            elemId = elem.Id.IntegerValue;
            MeshNode node = null;
            try
            {
                if (elem is Autodesk.Revit.DB.Mechanical.Zone)
                    node = processZoneElement(elem as Autodesk.Revit.DB.Mechanical.Zone);
                else
                    node = exportElement(elem, geomObjects, Transform.Identity); // the meat of the exporter
                // A null node from a family instance hosted by a curtain wall is dropped without
                // the debug log line below.
                if (node == null)
                {
                    if (elem is FamilyInstance)
                    {
                        FamilyInstance famInst = (FamilyInstance)elem;
                        if (famInst.Host is Wall)
                        {
                            Wall wallParent = (Wall)famInst.Host;
                            if (WallKind.Curtain.Equals(wallParent.WallType.Kind))
                                // Ignore family instances hosted by curtain walls
                                return null;
                        }
                    }
                    logger.Debug("exportElement() returned null for element " + elem.Id);
                    return null;
                }

                // Properties are built before assignMetaData, so tags from parameters are already
                // on project2sgrn under this Guid even if the category is then ignored.
                node.ObjectProperties = createObjectPropertiesAndTagsFromElementParameters(elem, node.Guid);
                node.ElementId = elemId;
                node.RevitUniqueId = elem.UniqueId;

                bool ignoreCategory = assignMetaData(Project2sgrn, elem, node);
                if (ignoreCategory)
                    return null;
                
                // This runs after assignMetaData because it reads the PhysicalType that method may
                // have set.
                finalizePhysicalType(node);

                // add a Revit family type tag to the node
                string tag1 = null;
                string tag2 = null;
                FamilyInstance fam = elem as FamilyInstance;
                if (fam != null)
                {
                    // Family instances are tagged as "Category : Family : Type", for example
                    // "Doors : SomeFamily : SomeType". Other elements get system family tag
                    // strings and, where present, a function tag.
                    tag1 = elem.Category.Name + " : " + fam.Symbol.Family.Name + " : " + elem.Name;
                }
                else // no revit Family Type
                {
                    tag1 = RevitSystemFamilyHelper.CreateTagString(elem);
                    tag2 = RevitSystemFamilyHelper.CreateFunctionTagString(elem);
                }
                PelteFen.TagNameValuePair tag = new PelteFen.TagNameValuePair("Revit_Family_Type", tag1);
                project2sgrn.AddTagToNode(tag, node.Guid);

                if (tag2 != null)
                {
                    PelteFen.TagNameValuePair tag2b = new PelteFen.TagNameValuePair("Revit_Function", tag2);
                    project2sgrn.AddTagToNode(tag2b, node.Guid);
                }
            }
            catch (Exception ex)
            {
                failedElements.Add(elem, node == null);
                logger.Error("processElement() failed for " + elemId + "|" + elem.Category.Name + ":" + elem.GetType().Name + ":" + elem.Name, ex);
            }
            return node;
        }

        /// <summary>
        /// Adds the physical type tag unless the node already has one. A Region node is tagged
        /// "Room Volume". Any other node is tagged with its enum name, and that type and tag are
        /// passed down to direct poly-mesh children whose type is still Unknown, together with
        /// their descendants.
        /// </summary>
        private static void finalizePhysicalType(PelteFen.MeshNode node)
        {
            if (project2sgrn.HasTagForNodeInCategory(node.Guid, SceneGraphRootNode.TAG_PHYSICAL_TYPE))
                return;

            PelteFen.TagNameValuePair tag;
            if (SceneGraphNode.Types.PhysicalType.Region == node.PhysicalType)
            {
                PelteFen.TagNameValuePair tag2 = new PelteFen.TagNameValuePair(SceneGraphRootNode.TAG_PHYSICAL_TYPE, "Room Volume");
                project2sgrn.AddTagToNode(tag2, node.Guid);
            }
            else
            {
                tag = new PelteFen.TagNameValuePair(SceneGraphRootNode.TAG_PHYSICAL_TYPE, node.PhysicalType.ToString("G"));
                Project2sgrn.AddTagToNode(tag, node.Guid);
                // assign the element's type to the children meshes that have no type.
                if (node.Children.Length > 0)
                {
                    foreach (ISceneGraphNode child in node.Children)
                    {
                        if (SceneGraphNode.Types.NodeType.POLY_MESH == child.NodeType)
                        {
                            MeshNode mesh = child as MeshNode;
                            if (SceneGraphNode.Types.PhysicalType.Unknown == mesh.PhysicalType)
                            {
                                mesh.PhysicalType = node.PhysicalType;
                                Project2sgrn.AddTagToNodeAndChildren(tag, mesh);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the node's physical type from its category. It returns true only for ignored
        /// categories and for balusters without a host, which makes processElement drop the node.
        /// Cases that return false inside the switch add no tag here; the break paths, and any
        /// exception in the switch, fall through to tagging with the category name.
        /// </summary>
        private static bool assignMetaData(SceneGraphRootNode rootNode, Autodesk.Revit.DB.Element elem, MeshNode node)
        {
            SceneGraphNode.Types.PhysicalType categoryType = CategoryHelper.GetPhysicalType(elem);
            if (categoryType != SceneGraphNode.Types.PhysicalType.Unknown)
            {
                node.PhysicalType = categoryType;
                return false;
            }

            if (CategoryHelper.IgnoredCategories.Contains(elem.Category.Name))
                return true;

            try
            {
                switch (elem.Category.Name)
                {
                    case "Walls":
                        if (elem is FamilyInstance)
                            // wall-hosted families
                            node.PhysicalType = SceneGraphNode.Types.PhysicalType.WallFinish;
                        else
                        {
                            Wall wall = (Wall)elem;
                            DataExtractor_Wall.Extract(wall, node);
                        }
                        return false; // we have meta data
                    
                    case "Curtain Panels":
                        node.PhysicalType = SceneGraphNode.Types.PhysicalType.Glass;
                        // A panel whose host wall group is held becomes that group's child, which
                        // is why ExportScene skips such nodes after ElemToNode.
                        MeshNode hostParent = CurtainWallHelper.LookupHostWallGroup(((Autodesk.Revit.DB.Panel)(elem)).Host.Id.IntegerValue);
                        if (hostParent != null)
                        {
                            // using AddChild so the transform of the panel is preserved.
                            hostParent.AddChild(node);
                        }
                        return false; // we have meta data

                    case "Curtain Wall Mullions":
                        node.PhysicalType = SceneGraphNode.Types.PhysicalType.CurtainMullion;
                        // Add mullions to the host wall group node.
                        MeshNode mullParent = CurtainWallHelper.LookupHostWallGroup(((Autodesk.Revit.DB.Mullion)(elem)).Host.Id.IntegerValue);
                        if (mullParent != null)
                        {
                            mullParent.AddChild(node);
                        }
                        return false; // we have meta data

                    case "Stairs":
                    case "Railings":
                        DataExtractor_StairsAndRailings.Extract(rootNode, elem, node);
                        return false; // we have meta data
                    
                    case "Planting":
                        node.PhysicalType = SceneGraphNode.Types.PhysicalType.Masonry;
                        // An existing CAD material tag is left alone. Otherwise the node and its
                        // children get "Category|Name", with "Unknown" standing in for a null
                        // name.
                        String matName = rootNode.GetTagValue(SceneGraphRootNode.TAG_MATERIALNAME_CAD, node.Guid);
                        if (matName == null)
                        {
                            string nodeName = elem.Name == null ? "Unknown" : elem.Name;
                            string cadName = elem.Category.Name + "|" + nodeName;
                            rootNode.AddTagToNodeAndChildren(
                                new TagNameValuePair(SceneGraphRootNode.TAG_MATERIALNAME_CAD, cadName),
                                    node);
                            logger.Debug("\r\n>> processElement() metadata section:  created a material tag for this planting: " + cadName + "\r\n");
                        }
                        return false; // we have meta data


                    // Ignore balusters without a host
                    case "Balusters":
                        // The cast throws for a baluster that is not a family instance; the catch
                        // then sends it to the category name tag.
                        if (null == ((FamilyInstance)elem).Host)
                            return true;
                        break;

                    default:
                        if (CategoryHelper.IsDucting(elem.Category))
                        {
                            node.PhysicalType = SceneGraphNode.Types.PhysicalType.HVAC_Ductwork;
                            return false;
                        }
                        else if (CategoryHelper.IsPiping(elem.Category))
                        {
                            node.PhysicalType = SceneGraphNode.Types.PhysicalType.Plumbing;
                            return false;
                        }
                        else if (CategoryHelper.IsRebar(elem.Category))
                        {
                            node.PhysicalType = SceneGraphNode.Types.PhysicalType.Reinforcing_Steel;
                            return false;
                        }
                        break;
                }
            }
            catch (Exception ) { }

            // Assign the Revit Category name as the physical type tag.
            PelteFen.TagNameValuePair tag = new PelteFen.TagNameValuePair(SceneGraphRootNode.TAG_PHYSICAL_TYPE, elem.Category.Name);
            rootNode.AddTagToNode(tag, node.Guid);
            return false;
        }//end assign meta data

        /// <summary>
        /// Turns an element's geometry into mesh nodes under transform t, dispatching on geometry
        /// type with a running index for each kind. It returns null with no meshes and the single
        /// mesh renamed to the element name when there is one. Otherwise it returns a group whose
        /// transform is the first mesh's, with every child re-expressed relative to it.
        /// </summary>
        public static MeshNode exportElement(Autodesk.Revit.DB.Element elem, IEnumerable<GeometryObject> geomObjects, Transform t)
        {
            string name = getName(elem);

            bool isTopLevelElement = true;
            List<MeshNode> meshes = new List<MeshNode>();
            foreach (GeometryObject geoObject in geomObjects)
            {
                if (geoObject is Solid)
                {
                    int curCount = solidObjectCounter++;
                    Exporter_Solid.Go(name, curCount, meshes, elem, geoObject as Solid, t, isTopLevelElement);
                }
                else if (geoObject is GeometryInstance)
                {
                    int curCount = instanceObjectCounter++;
                    // The nesting depth is part of the group Guid text below, so groups built
                    // while it is raised get ids distinct from top-level ones.
                    ++nestedInstanceLevel;
                    Exporter_Instance.Go(elem, name, curCount, meshes, geoObject as GeometryInstance, t);
                    --nestedInstanceLevel;
                }
                else if (geoObject is Mesh)
                {
                    int curCount = meshObjectCounter++;
                    Exporter_Mesh.Go(name, curCount, meshes, elem, geoObject as Mesh, t, isTopLevelElement);
                    if (InstanceManager.InstanceActive)
                        logger.Debug("Encountered a Mesh while in instance mode");
                }
                else if (geoObject is Autodesk.Revit.DB.Curve)
                {
                    int curCount = curveObjectCounter++;
                    // export lines only for model curves when enabled, or for categories supported for lines
                    if ((exportlines && elem is Autodesk.Revit.DB.ModelCurve) ||
                        CategoryHelper.IsSupportedCategoryForLines (elem.Category))
                    {
                        Exporter_Curve.Go(name, curCount, meshes, elem, geoObject as Autodesk.Revit.DB.Curve, t);
                        if (InstanceManager.InstanceActive)
                            logger.Debug("Encountered a Curve while in instance mode");
                    } else {
                     if ("Doors" != elem.Category.Name) // doors have lines, logging them is too chatty.
                         logger.Debug("Ignoring Curves from category: " + elem.Category.Name);
                    }
                }
                else if (geoObject is Autodesk.Revit.DB.Point)
                {
                    // ignore points
                }
                else if (geoObject is Autodesk.Revit.DB.PolyLine)
                {
                    // ignore polylines
                }
                else
                {
                    // Any other geometry type throws, which processElement catches and records as
                    // a failed element.
                    throw new NotImplementedException("geoObject is " + geoObject.GetType());
                }
            }

            if (meshes.Count == 0)
                return null;

            if (meshes.Count == 1)
            {
                meshes[0].Name = name;
                return meshes[0]; // no need for an extra transform group node
            }

            // stick with one level of transform groups
            int elemId = elem.Id.IntegerValue;
            // When this element is itself a held curtain wall host, it is removed from the host
            // map and its held group is removed from the meshes, so the element gets an ordinary
            // group node.
            MeshNode curtainWallGroup = CurtainWallHelper.LookupHostWallGroup(elemId);
            if (null != curtainWallGroup)
            {
                CurtainWallHelper.GetHostMap().Remove(elemId); // mapped walls are not group nodes
                if (meshes.Contains(curtainWallGroup))
                    meshes.Remove(curtainWallGroup);
            }

            MeshNode groupNode = new MeshNode(name + "_Group");
            groupNode.AllowGuidChange = true;
            // For UniqueId "U", name "Walls|Basic#123" with depth 0 and instance count 1, the text
            // is "UWalls|Basic#123_Group0:1", which gives a stable Guid for each export.
            groupNode.Guid = DeterministicGuidGenerator.FingerprintGuidFromText(elem.UniqueId + groupNode.Name + nestedInstanceLevel + ":" + instanceObjectCounter);

            groupNode.Transform = meshes[0].Transform;
            Matrix inverseGroupTransform = Matrix.Invert(groupNode.Transform);

            // Each child becomes the inverse of the group transform times its old transform. The
            // first child therefore ends at identity, and the group transform times a child
            // transform reproduces the original placement.
            foreach (ISceneGraphNode mesh in meshes)
            {
                Matrix childTransform = mesh.Transform;
                mesh.Transform = Matrix.Multiply(inverseGroupTransform, childTransform);
                groupNode.AddChild(mesh);
            }
            return groupNode;
        }

        /// <summary>
        /// Converts a Revit transform into a matrix with the basis vectors as rows and the origin
        /// scaled to scene units. Identity gives identity and a uniform scene scale. A scaled basis
        /// returns the normalized matrix and reports the axis scale times the scene factor, so a
        /// basis X of length 2 gives an X scaling of 0.6096.
        /// </summary>
        public static Matrix ConvertTransform(Transform t, out Vector3 scaling)
        {
            scaling = new Vector3(sceneUnitConversionScalar, sceneUnitConversionScalar, sceneUnitConversionScalar);

            Matrix tf = Matrix.Identity;
            if (!t.IsIdentity)
            {
                XYZ o = t.Origin;
                XYZ bx = t.BasisX;
                XYZ by = t.BasisY;
                XYZ bz = t.BasisZ;
                tf = new Matrix(bx.X, bx.Y, bx.Z, 0,
                                by.X, by.Y, by.Z, 0,
                                bz.X, bz.Y, bz.Z, 0,
                                o.X * sceneUnitConversionScalar, o.Y * sceneUnitConversionScalar, o.Z * sceneUnitConversionScalar, 1);

                if (tf.HasScale())
                {
                    scaling = tf.GetScale() * sceneUnitConversionScalar;
                    return tf.GetNormalized();
                }
            }
            return tf;
        }

        /// <summary>
        /// Adds an object property add diff for every property on the node and then recurses into
        /// all children; the result of each add is not checked.
        /// </summary>
        private static void addAddObjectPropertyDiffsFromNode(ISceneGraphNode node)
        {
            if (node.ObjectProperties != null)
            {
                foreach (Record o in node.ObjectProperties)
                {
                    ObjectProperty op = (ObjectProperty)o;
                    diffListManager.Add(DiffHelper.AddObjectProperty(node.Guid, op));
                }
            }
            foreach (ISceneGraphNode child in node.Children)
                addAddObjectPropertyDiffsFromNode(child);
        }

        /// <summary>
        /// Removes the stored object properties of the node and every stored descendant, walking
        /// child ids from the stored version instead of an in-memory tree.
        /// </summary>
        private static void addRemoveObjectPropertyDiffsFromNode(Guid sceneId, Guid sceneVersion, Guid nodeId)
        {
            List<Guid> opIds;
            pmSQL.GetObjectPropertyIds(sceneId, sceneVersion, nodeId, out opIds, user);
            foreach (Guid opId in opIds)
                diffListManager.Add(DiffHelper.RemoveObjectProperty(nodeId, opId));

            List<Guid> childNodeIds = pmSQL.GetSceneGraphChildIds(sceneId, sceneVersion, nodeId);
            foreach (Guid childId in childNodeIds)
                addRemoveObjectPropertyDiffsFromNode(sceneId, sceneVersion, childId);
        }

        /// <summary>
        /// Turns the element parameters chosen for its category into tags on project2sgrn and
        /// returns the chosen property records. A name found among instance parameters hides the
        /// type parameters of that name. Rooms and zones get a second pass keyed by parameter group
        /// label, where each parameter matches the first chosen entry with its name.
        /// </summary>
        private static List<Record> createObjectPropertiesAndTagsFromElementParameters(Autodesk.Revit.DB.Element element, Guid objectId)
        {
            List<Record> objectPropertyRecList = new List<Record>();
            bool isSpecial = false;
            string category = element.Category.Name;
            List<ExportParameter> prefParams;
            if (exportParametersMap.TryGetValue(category, out prefParams))
            {
                // Check on instance parameters first
                Autodesk.Revit.DB.ParameterSet parameters = element.Parameters;

                // Then check on type parameters
                Autodesk.Revit.DB.ParameterSet typeParameters = null;
                ElementId tid = element.GetTypeId();
                Autodesk.Revit.DB.Element elementType = element.Document.GetElement(tid);
                if (null != elementType)
                    typeParameters = elementType.Parameters;

                foreach (ExportParameter prefParam in prefParams)
                {
                    string paramName = prefParam.Name;
                    Parameter param = null;
                    // searching will return multiple if there are duplicates among instance or type params
                    List<Parameter> paramList = searchParameters(parameters, paramName);
                    if (paramList.Count == 0 && typeParameters != null)
                        paramList = searchParameters(typeParameters, paramName);

                    // Duplicate names are split by group: two "Width" parameters in groups
                    // "Dimensions" and "Constraints" become "Width(Dimensions)" and
                    // "Width(Constraints)". Each gets its own tag and property, and the pair is
                    // stored by parameter id.
                    if (paramList.Count > 1)
                    {
                        // there are duplicate parameter names: PM accepts unique names, so append the parameter group as appropriate
                        foreach (Parameter dupParam in paramList)
                        {
                            if (!conflictedParametersMap.ContainsKey(dupParam.Id.IntegerValue))
                            {
                                KeyValuePair<string, string> dupParamPair = new KeyValuePair<string, string>(paramName, paramName + "(" + LabelUtils.GetLabelFor(dupParam.Definition.ParameterGroup) + ")");
                                conflictedParametersMap.Add(dupParam.Id.IntegerValue, dupParamPair);
                            }
                            if (prefParam.CreateTag)
                                createTag(prefParam, isSpecial, element, dupParam, objectId);
                            if (prefParam.ExportProp)
                                objectPropertyRecList.Add(createProperty(prefParam, isSpecial, element, dupParam, objectId));
                        }
                        continue;
                    }
                    
                    if (paramList.Count == 1)
                        param = paramList[0];
                    else
                        continue;
                    if (prefParam.CreateTag)
                        createTag(prefParam, isSpecial, element, param, objectId);
                    if (prefParam.ExportProp)
                        objectPropertyRecList.Add(createProperty(prefParam, isSpecial, element, param, objectId));
                }
            }
            if (element is Autodesk.Revit.DB.Architecture.Room || element is Autodesk.Revit.DB.Mechanical.Zone)
            {
                foreach (Autodesk.Revit.DB.Parameter param in element.Parameters)
                {
                    category = LabelUtils.GetLabelFor(param.Definition.ParameterGroup);
                    if (exportParametersMap.TryGetValue(category, out prefParams))
                    {
                        string paramName = param.Definition.Name;

                        foreach (ExportParameter prefParam in prefParams)
                        {
                            if (prefParam.Name == paramName)
                            {
                                if (prefParam.CreateTag)
                                    createTag(prefParam, isSpecial, element, param, objectId);
                                if (prefParam.ExportProp)
                                    objectPropertyRecList.Add(createProperty(prefParam, isSpecial, element, param, objectId));
                                break;
                            }
                        }
                    }
                }
            }
            return objectPropertyRecList;
        }

        // returns the parameters with the given name; a parameter id found twice is only added once
        private static List<Parameter> searchParameters(Autodesk.Revit.DB.ParameterSet parameters, string paramName)
        {
            List<Parameter> foundParameters = new List<Parameter>();
            List<int> visitedParamIds = new List<int>();
            foreach (Parameter param in parameters)
            {
                if (param.Definition.Name == paramName)
                {
                    if (visitedParamIds.Contains(param.Id.IntegerValue))
                        continue;
                    foundParameters.Add(param);
                    visitedParamIds.Add(param.Id.IntegerValue);
                }
            }
            return foundParameters;
        }

        /// <summary>
        /// The tag name prefers the alias, then the suffixed name of a duplicated parameter, then
        /// the parameter name. A null or empty value adds no tag.
        /// </summary>
        private static void createTag(ExportParameter checkedParam, bool isSpecial, Autodesk.Revit.DB.Element element, Parameter param, Guid objectId)
        {
            string tagName = null;
            string tagValue = null;
            if (isSpecial)
            {
                if (checkedParam.Name == "Revit Element ID")
                {
                    if (!string.IsNullOrEmpty(checkedParam.TagAlias))
                        tagName = checkedParam.TagAlias;
                    else
                        tagName = "Revit_ElementID";
                    tagValue = element.Id.IntegerValue.ToString();
                }
            }
            else
            {
                // set tag name
                if (!string.IsNullOrEmpty(checkedParam.TagAlias)) // tag alias overrides parameter name
                    tagName = checkedParam.TagAlias;
                else if (conflictedParametersMap.ContainsKey(param.Id.IntegerValue))
                    tagName = conflictedParametersMap[param.Id.IntegerValue].Value;
                else
                    tagName = param.Definition.Name;

                // set tag value
                tagValue = RevitParameterHelper.GetParameterValueString(param, element);
            }
            if (!string.IsNullOrEmpty(tagValue))
            {
                PelteFen.TagNameValuePair tag = new PelteFen.TagNameValuePair(tagName, tagValue);
                project2sgrn.AddTagToNode(tag, objectId);
            }

        }

        /// <summary>
        /// Builds one property record. Its id is looked up or created in the stored scene for this
        /// object and parameter id, so the same parameter keeps its id across versions. It gets
        /// created-by and created-on fields and a value typed from the parameter's storage type.
        /// </summary>
        private static RevitParameter createProperty(ExportParameter checkedParam, bool isSpecial, Autodesk.Revit.DB.Element element, Parameter param, Guid objectId)
        {
            // set PM attributes
            int paramId = 0;
            string propName = "";
            string catName = "";
            if (isSpecial)
            {
                if (checkedParam.Name == "Revit Element ID")
                {
                    paramId = element.Id.IntegerValue;
                    propName = "Revit Element ID";
                }
            }
            else
            {
                paramId = param.Id.IntegerValue;
                if (conflictedParametersMap.ContainsKey(paramId))
                    propName = conflictedParametersMap[paramId].Value;
                else
                    propName = param.Definition.Name;
                catName = element.Category.Name;
            }

            Guid opId; // look this up or assign a new one
            Guid sceneId;
            Guid sceneVersion;
            // The scene id and version come from the diff manager's current binding, set in
            // ExportSceneMain before any element is processed.
            diffListManager.GetCurrentIdAndApplyToVersion(out sceneId, out sceneVersion);
            opId = pmSQL.GetOrCreateObjectPropertyId(sceneId, sceneVersion, objectId, paramId, user);

            PelteFen.ObjectProperty.RevitParameter prop = null;
            if (conflictedParametersMap.ContainsKey(paramId))
                prop = new RevitParameter(objectId, opId, paramId, catName, conflictedParametersMap[paramId].Value);
            else
                prop = new RevitParameter(objectId, opId, paramId, catName, propName);

            // OP_CREATED_BY
            Field.Builder fieldBuilder = Field.CreateBuilder();
            fieldBuilder.ValueGuid = lanravan.Guid.Convert(user.UserId);
            fieldBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.GUID;
            prop.SetField(PelteFen.ObjectProperty.ObjectProperty.FMD_CREATED_BY_ID, fieldBuilder);

            // OP_CREATED_ON
            fieldBuilder = Field.CreateBuilder();
            // Created-on uses local time, while the catalog item timestamp in ExportSceneMain uses
            // UTC.
            fieldBuilder.ValueTimestamp = lanravan.DateTime.Convert(System.DateTime.Now);
            fieldBuilder.ValueStorageType = FieldMetadata.Types.FieldValueStorageType.TIMESTAMP;
            prop.SetField(PelteFen.ObjectProperty.ObjectProperty.FMD_CREATED_ON, fieldBuilder);

            // set the property value
            if (isSpecial)
            {
                if (checkedParam.Name == "Revit Element ID")
                {
                    prop.SetRevitParameterValue_String(element.Id.IntegerValue.ToString());
                }
            }
            else
            {
                string valStr = RevitParameterHelper.GetParameterValueString(param, element);
                if (null == valStr)
                    valStr = string.Empty;
                switch (RevitParameterHelper.GetParameterStorageType(param))
                {
                    case StorageType.Double: // store as string unless the value string parses to the same double
                        double paramDouble;
                        // The display string "12.5" parses to 12.5, and if that equals the raw
                        // value it is stored as a double. A string with units or in other display
                        // units fails the parse or the comparison and is stored as text.
                        if (double.TryParse(valStr, out paramDouble))
                        {
                            if (paramDouble == param.AsDouble ()) {
                                prop.SetRevitParameterValue_Double(param.AsDouble ());
                                break;
                            }
                        }
                        prop.SetRevitParameterValue_String(valStr);
                        break;
                    case StorageType.Integer:
                        // store as string unless the value string parses to the same integer
                        int paramInt;
                        if (int.TryParse(valStr, out paramInt))
                        {
                            if (paramInt == param.AsInteger())
                            {
                                prop.SetRevitParameterValue_Int(param.AsInteger());
                                break;
                            }
                        }
                        prop.SetRevitParameterValue_String(valStr);
                        break;
                    case StorageType.ElementId:
                    case StorageType.String:
                    case StorageType.None:
                        // An empty value is stored as "undefined" for element id, string and
                        // untyped parameters.
                        prop.SetRevitParameterValue_String(string.IsNullOrEmpty(valStr) ? "undefined" : valStr);
                        break;
                    default:
                        throw new Exception("Revit Parameter has unknown StorageType");
                }
            }
            return prop;
        }

        /// <summary>
        /// Builds a name like "Walls|Generic#4521", using "unnamed" for a null element name.
        /// </summary>
        private static string getName(Autodesk.Revit.DB.Element elem)
        {
            int elemId = elem.Id.IntegerValue;
            return elem.Category.Name + "|" + (elem.Name == null ? "unnamed" : elem.Name) + "#" + elemId;
        }

        /// <summary>
        /// Writes the element's name, category, subcategory materials, runtime type, ids and
        /// category material to the log at Info level.
        /// </summary>
        private static void logElementData(Autodesk.Revit.DB.Element elem, bool listParameters)
        {
            logger.Info("=========================================");
            logger.Info("ExportRevitToM6 examining: " + (elem.Name == null ? "unnamed" : elem.Name));
            logger.Info("    category:\t" + elem.Category.Name);

            CategoryNameMapIterator i = elem.Category.SubCategories.ForwardIterator();
            while (i.MoveNext())
            {
                Category cat = (Category)i.Current;
                logger.Info("\tsubcategory:\t" + cat.Name + "\tmaterial: " + (cat.Material == null ? "null" : cat.Material.Name));
            }

            logger.Info("    object.GetType():\t" + elem.GetType().ToString());
            logger.Info("    Id:\t" + elem.Id.IntegerValue);
            logger.Info("    unique id:\t" + elem.UniqueId);
            logger.Info("    Category Material:\t" + (elem.Category.Material == null ? "null" : elem.Category.Material.Name));

            if (listParameters)
            {
                logger.Info("    Parameters:");
                ParameterSetIterator i2 = elem.Parameters.ForwardIterator();
                while (i2.MoveNext())
                {
                    Autodesk.Revit.DB.Parameter param = (Autodesk.Revit.DB.Parameter)i2.Current;
                }
            }
        }

        /// <summary>
        /// Puts the active document first and then each linked document found open. It throws when
        /// two open link documents share a file name, through getDocsLinkedFromActiveDoc.
        /// </summary>
        public static Dictionary<Document, ExportFile> GetExportFiles()
        {
            Dictionary<Document, ExportFile> export = new Dictionary<Document, ExportFile>();
            Document actDoc = uiApplication.ActiveUIDocument.Document;
            export.Add(actDoc, CreateExportFile(actDoc));

            List<Document> docsLinkedFromActiveDoc = getDocsLinkedFromActiveDoc(actDoc);
            foreach (Document doc in docsLinkedFromActiveDoc)
            {
                export.Add(doc, CreateExportFile(doc));
            }
            return export;
        }

        /// <summary>
        /// Rebuilds the user's choices from the export settings as category name mapped to
        /// parameter entries. A category name repeated in the settings makes Dictionary.Add throw.
        /// </summary>
        public static Dictionary<string, List<ExportParameter>> GetExportParametersMap(ExportFile exportFile)
        {
            Dictionary<string, List<ExportParameter>> parametersMap = new Dictionary<string, List<ExportParameter>>();
            foreach (lanravan.ParameterMap categoryMap in exportFile.ExportSettings.ParameterMapList)
            {
                List<ExportParameter> exportParams = new List<ExportParameter>();
                parametersMap.Add(categoryMap.CategoryName, exportParams);
                foreach (lanravan.ParameterSet paramSet in categoryMap.ParamSetList)
                {
                    ExportParameter param = new ExportParameter();
                    param.Name = paramSet.ParamKey;
                    param.ExportProp = paramSet.ExportVal;
                    param.CreateTag = paramSet.CreateTag;
                    param.TagAlias = paramSet.Alias;
                    exportParams.Add(param);
                }
            }
            return parametersMap;
        }

        /// <summary>
        /// Builds a new ExportFile that lists, for each category and each room or zone parameter
        /// group, every parameter name with export and tagging switched off. It also records the
        /// source path, the document fingerprint and meters as units.
        /// </summary>
        public static ExportFile CreateExportFile (Document doc)
        {
            Dictionary<string, HashSet<string>> categoryParameters = new Dictionary<string, HashSet<string>>();

            // Room and zone parameters are grouped by their parameter group label.
            ElementCategoryFilter roomFilter = new ElementCategoryFilter(BuiltInCategory.OST_Rooms);
            FilteredElementCollector roomCollector = new FilteredElementCollector(doc);
            IList<Autodesk.Revit.DB.Element> roomsAndZones = roomCollector.WherePasses(roomFilter).WhereElementIsNotElementType().ToElements();
            ElementCategoryFilter zoneFilter = new ElementCategoryFilter(BuiltInCategory.OST_HVAC_Zones);
            roomCollector = new FilteredElementCollector(doc);
            foreach (Autodesk.Revit.DB.Element zone in roomCollector.WherePasses(zoneFilter).WhereElementIsNotElementType().ToElements())
            {
                roomsAndZones.Add(zone);
            }
            foreach (Autodesk.Revit.DB.Element roomOrZone in roomsAndZones)
            {
                foreach (Parameter param in roomOrZone.Parameters)
                {
                    string paramCategory = LabelUtils.GetLabelFor(param.Definition.ParameterGroup);
                    HashSet<string> paramsOfCategory;
                    if (!categoryParameters.TryGetValue(paramCategory, out paramsOfCategory))
                    {
                        paramsOfCategory = new HashSet<string>();
                        categoryParameters.Add(paramCategory, paramsOfCategory);
                    }
                    paramsOfCategory.Add(param.Definition.Name);
                }
            }

            Options geomOpt = uiApplication.Application.Create.NewGeometryOptions();
            // Only the first instance of each category is probed for geometry, at Coarse detail; a
            // category whose first instance has none is left out entirely.
            geomOpt.DetailLevel = ViewDetailLevel.Coarse;

            // search by Category first, then Type/Instance objects.
            foreach (Category cat in doc.Settings.Categories)
            {
                ElementCategoryFilter categoryFilter = new ElementCategoryFilter(cat.Id);
                FilteredElementCollector elements = new FilteredElementCollector(doc);
                IList<Autodesk.Revit.DB.Element> categoryElements = elements.WherePasses(categoryFilter).WhereElementIsNotElementType().ToElements();
                if (categoryElements.Count == 0) // no elements found in the whole Revit file.
                    continue;
                IEnumerable<GeometryObject> geomObjects;
                if (RevitElementHelper.GetElemGeometryObjects(categoryElements[0], geomOpt, out geomObjects) == false)
                {
                    continue;
                }

                elements = new FilteredElementCollector(doc);
                ICollection<Autodesk.Revit.DB.Element> typeElements = elements.WherePasses(categoryFilter).WhereElementIsElementType().ToElements();
                // Categories without any type elements are skipped, even when they have instances
                // with geometry.
                if (typeElements.Count == 0)
                    continue;

                HashSet<string> paramsOfCategory = new HashSet<string>();
                categoryParameters.Add(cat.Name, paramsOfCategory);

                // create a list of family types in this category, and explicitly add these parameters.  This is done
                // because sometimes instances of a category do not have parameters attached.
                HashSet<ElementId> typeIds = new HashSet<ElementId>();
                foreach (Autodesk.Revit.DB.Element typeElement in typeElements)
                {
                    typeIds.Add(typeElement.Id);
                    foreach (Parameter param in typeElement.Parameters)
                    {
                        if(param.Definition != null)
                            paramsOfCategory.Add(param.Definition.Name);
                    }
                }
                foreach (Autodesk.Revit.DB.Element element in categoryElements)
                {
                    // Instance parameters are read from the first instance of each type only, so
                    // 50 doors of 2 types read 2 instances.
                    if (typeIds.Contains(element.GetTypeId()))
                    {
                        foreach (Parameter param in element.Parameters)
                        {
                            string paramName = param.Definition.Name;
                            // These two names are left out of instance parameters only; the same
                            // names on type elements are still listed.
                            if (paramName.Equals(VEOParameterHelper.PARAMETER_NAME_USER_TAG_VALUE) || 
                                paramName.Equals(VEOParameterHelper.PARAMETER_NAME_NAME_OVERRIDE))
                                continue;
                            paramsOfCategory.Add(paramName);
                        }
                        // handle the instance parameters of each element type only once
                        typeIds.Remove(element.GetTypeId());
                    }
                }
            }

            ExportFile.Builder exportFileBuilder = ExportFile.CreateBuilder();
            exportFileBuilder.SetSourceFile(doc.PathName);
            exportFileBuilder.SetSourceFingerprint(lanravan.Guid.Convert(GetDocumentFingerprint(doc)));
            // The units are declared as meters, matching the feet-to-meters conversion newPMRoot
            // applies to all geometry.
            exportFileBuilder.SetSourceUnits("meters");

            SceneGraphExportSettings.Builder exportSettingsBuilder = SceneGraphExportSettings.CreateBuilder();

            // Export setting: one parameter map per category, with a parameter set per parameter key
            foreach (KeyValuePair<string, HashSet<string>> categoryParamsKVPair in categoryParameters)
            {
                lanravan.ParameterMap.Builder categoryMapBuilder = lanravan.ParameterMap.CreateBuilder();
                categoryMapBuilder.SetCategoryName(categoryParamsKVPair.Key);

                foreach (string param in categoryParamsKVPair.Value)
                {
                    lanravan.ParameterSet.Builder paramSetBuilder = lanravan.ParameterSet.CreateBuilder();
                    paramSetBuilder.SetParamKey(param);
                    paramSetBuilder.SetExportVal(false);
                    paramSetBuilder.SetCreateTag(false);
                    categoryMapBuilder.AddParamSet(paramSetBuilder);
                }

                exportSettingsBuilder.AddParameterMap(categoryMapBuilder);
            }

            exportFileBuilder.SetExportSettings(exportSettingsBuilder);

            return exportFileBuilder.Build();
        }

        /// <summary>
        /// A 3D active view always passes. Otherwise any file set to a visibility-based mode shows
        /// a message and fails the check, since those modes need the level keepers that only a 3D
        /// view provides.
        /// </summary>
        public static bool CheckIfRevitViewSettingOkay(List<ExportFile> exportFiles)
        {

            Document doc = uiApplication.ActiveUIDocument.Document;
            if (doc.ActiveView is View3D)
                return true;
            foreach (ExportFile exportFile in exportFiles)
            {
                SceneGraphExportSettings.Types.ExportVisibility exportVis = exportFile.ExportSettings.ExportVisibility;
                if (SceneGraphExportSettings.Types.ExportVisibility.ExportVisible == exportVis || SceneGraphExportSettings.Types.ExportVisibility.ExportFromCurrent == exportVis)
                {
                    string message = "Models with the \"Export Visible\" setting cannot be exported when Revit is not in a 3D View.\nEither change the models settings to \"Export All\", or close the exporter and switch to a 3D View.";
                    MessageBox.Show(message, "VEO Exporter");
                    return false;
                }
            }
            return true;
            
        }
    }
}
