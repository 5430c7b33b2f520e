namespace ExportUI.Interop
{
    using System;
    using System.Collections.Generic;
    using System.Linq;    
    using System.Reflection;

    using ExportUI.Base;
    using ExportUI.ViewModels;
    using ExportUI.Windows;
    using NorbeTec;
    using log4net;
    using lanravan;
    using ExportFile = ExportUI.Base.ExportFile;
    using PersistenceManagerItem = NorbeTec.PersistenceManagerItem;
    using DateTime = System.DateTime;
    using System.Windows.Forms;
    using Guid = System.Guid;


    /// <summary>
    /// An implementation of the IModelStreamMapper interface using mapping functions called twice: Once when matching with existing revisions, once when matching with new streams
    /// </summary>
    public class DModelStreamMapper : IModelStreamMapper
    {
        /// <summary>
        /// Get or set the log4net logger instance
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gets or sets the options tab view model
        /// </summary>
        private OptionsTabViewModel Options { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public DModelStreamMapper()
        {
            this.Options = VEOExportUI.OptionsTabVM;
        }

        /// <summary>
        /// Compares a list of persistence manager items with a list of export file objects and creates a dictionary matching ExportFile objects to ProjectSGLinks
        /// </summary>
        /// <param name="fileList">Contains a list of model streams stored as items and files stored as their paths along with other read-only properties</param>
        /// <returns>Returns a dicitonary of ExportFile objects and ProjectSGLinks</returns>
        public Dictionary<ExportFile, ProjectSGLink> CreateModelStreamMap(bool isNew, Project project, List<ExportFile> fileList, List<PersistenceManagerItem> modelItemList)
        {
            logger.Info("CreateModelStreamMap()");
            // The result map must be maintained in the same order as the file list
            Dictionary<ExportFile, ProjectSGLink> dsInfoMap = new Dictionary<ExportFile, ProjectSGLink>();

            List<Guid> sourceFingerprints = new List<Guid>();
            List<string> sourceFileNames = new List<string>();
            this.GetSourceInfo(modelItemList, ref sourceFingerprints, ref sourceFileNames);

            List<PersistenceManagerItem> modelItemsNotMatchedViaFingerprint = new List<PersistenceManagerItem>(modelItemList);
            List<string> modelItemSourceFileNamesNotMatchedViaFingerprint = new List<string>(sourceFileNames);
            List<Guid> modelItemSourceFingerprintsNotMatched = new List<Guid>(sourceFingerprints);

            // Filtered by duplicate files
            Dictionary<string, ExportFile> exportFilesWithGoodFingerprints = new Dictionary<string, ExportFile>();
            // Duplicate files
            Dictionary<string, List<ExportFile>> exportFilesWithDuplicateFingerprints = new Dictionary<string, List<ExportFile>>();
            this.CheckFingerprints(fileList, ref exportFilesWithGoodFingerprints, ref exportFilesWithDuplicateFingerprints);

            bool entryMatched = false; //Were any matches found?

            foreach (ExportFile exportFileItem in exportFilesWithGoodFingerprints.Values)
            {
                List<PersistenceManagerItem> unmatchedPotentialMatchingItems = new List<PersistenceManagerItem>();
                List<ExportFile> unmatchedPotentialMatchingExportFiles = new List<ExportFile>();
                List<string> unmatchedPotentialMatchingFileNames = new List<string>();

                List<PersistenceManagerItem> otherPotentialMatchingItems = new List<PersistenceManagerItem>();
                List<ExportFile> otherPotentialMatchingExportFiles = new List<ExportFile>();
                List<string> otherPotentialMatchingFileNames = new List<string>();
                List<Guid> otherPotentialMatchingFingerprints = new List<Guid>();

                List<PersistenceManagerItem> currentMatchingItems = new List<PersistenceManagerItem>();
                List<ExportFile> currentMatchingExportFiles = new List<ExportFile>();
                List<string> currentMatchingModelItemTitles = new List<string>();
                Guid currentMatchingFingerprint = Guid.Empty;

                if (exportFileItem != null)
                {
                    logger.Debug("ExportFile: " + exportFileItem.FileName + " fingerprint: " + exportFileItem.FileFingerprint.ToString());
                    for (int j = 0; j < sourceFingerprints.Count; j++)
                    {
                        bool matchedFingerprint = exportFileItem.FileFingerprint.Equals(sourceFingerprints[j]);
                        bool sourceHasNoFingerprint = sourceFingerprints[j] == Guid.Empty;
                        bool matchedName = exportFileItem.FileName == sourceFileNames[j];

                        if (matchedFingerprint && matchedName)
                        {
                            currentMatchingItems.Add(modelItemList[j]);
                            currentMatchingExportFiles.Add(exportFileItem);
                            currentMatchingModelItemTitles.Add(sourceFileNames[j]);
                            currentMatchingFingerprint = exportFileItem.FileFingerprint;
                        }
                        else if ((matchedFingerprint || matchedName) && !isNew)
                        {
                            if (sourceHasNoFingerprint)
                            {
                                unmatchedPotentialMatchingItems.Add(modelItemList[j]);
                                unmatchedPotentialMatchingExportFiles.Add(exportFileItem);
                                unmatchedPotentialMatchingFileNames.Add(sourceFileNames[j]);
                                currentMatchingFingerprint = exportFileItem.FileFingerprint;
                            }
                            else
                            {
                                otherPotentialMatchingItems.Add(modelItemList[j]);
                                otherPotentialMatchingExportFiles.Add(exportFileItem);
                                otherPotentialMatchingFileNames.Add(sourceFileNames[j]);
                                otherPotentialMatchingFingerprints.Add(sourceFingerprints[j]);
                                currentMatchingFingerprint = exportFileItem.FileFingerprint;
                            }
                        }
                    }
                }

                bool? isMatched = null;
                if (currentMatchingItems.Count == 1)
                {
                    if (isNew)
                    {
                        isMatched = showMatchingMSWindow(exportFileItem);
                    }

                    if (!isNew || isMatched == false)
                    {
                        isMatched = this.ShowConfirmUpdate(exportFileItem, ref dsInfoMap, ref modelItemsNotMatchedViaFingerprint, ref modelItemSourceFileNamesNotMatchedViaFingerprint, ref modelItemSourceFingerprintsNotMatched, currentMatchingItems[0], currentMatchingModelItemTitles[0], currentMatchingFingerprint);
                    }
                }
                else if (currentMatchingItems.Count > 1)
                {
                    if (isNew)
                    {
                        isMatched = showMatchingMSWindow(exportFileItem);
                    }

                    if (!isNew || isMatched == false)
                    {
                        isMatched = this.ShowList(exportFileItem, ref dsInfoMap, ref modelItemsNotMatchedViaFingerprint, ref modelItemSourceFileNamesNotMatchedViaFingerprint, ref modelItemSourceFingerprintsNotMatched, project, currentMatchingItems, currentMatchingExportFiles, currentMatchingFingerprint);
                    }
                }
                else if (unmatchedPotentialMatchingItems.Count == 1)
                {
                    isMatched = this.ShowConfirmUpdate(exportFileItem, ref dsInfoMap, ref modelItemsNotMatchedViaFingerprint, ref modelItemSourceFileNamesNotMatchedViaFingerprint, ref modelItemSourceFingerprintsNotMatched, unmatchedPotentialMatchingItems[0], unmatchedPotentialMatchingFileNames[0], currentMatchingFingerprint);
                }
                else if (unmatchedPotentialMatchingItems.Count > 1)
                {
                    isMatched = this.ShowList(exportFileItem, ref dsInfoMap, ref modelItemsNotMatchedViaFingerprint, ref modelItemSourceFileNamesNotMatchedViaFingerprint, ref modelItemSourceFingerprintsNotMatched, project, unmatchedPotentialMatchingItems, unmatchedPotentialMatchingExportFiles, currentMatchingFingerprint);
                }
                else if (otherPotentialMatchingItems.Count == 1)
                {
                    if (otherPotentialMatchingFingerprints[0] != currentMatchingFingerprint)
                    {
                        //messagebox show warning and continue
                        if (!this.ConfirmNotNullMessage())
                        {
                            return null;
                        }
                    }
                    isMatched = this.ShowConfirmUpdate(exportFileItem, ref dsInfoMap, ref modelItemsNotMatchedViaFingerprint, ref modelItemSourceFileNamesNotMatchedViaFingerprint, ref modelItemSourceFingerprintsNotMatched, otherPotentialMatchingItems[0], otherPotentialMatchingFileNames[0], currentMatchingFingerprint);
                }
                else if (otherPotentialMatchingItems.Count > 1)
                {
                    isMatched = this.ShowPotentialList(exportFileItem, ref dsInfoMap, ref modelItemsNotMatchedViaFingerprint, ref modelItemSourceFileNamesNotMatchedViaFingerprint, ref modelItemSourceFingerprintsNotMatched, project, otherPotentialMatchingItems, otherPotentialMatchingExportFiles, otherPotentialMatchingFingerprints, currentMatchingFingerprint);
                }
                else
                {
                    if (isNew)
                    {
                        isMatched = false;
                    }
                }

                if (isMatched.HasValue)
                {
                    entryMatched = true;
                }
            }

            if (!entryMatched)
            {
                if (!isNew)
                {
                    this.NoMatchesFoundMessage();
                }
                return null;
            }

            // Don't need to return null on since some imports match
            logger.Info("Fingerprint matching finished. Matches found: " + dsInfoMap.Count);
            this.DuplicateNameMatch(modelItemsNotMatchedViaFingerprint, modelItemSourceFileNamesNotMatchedViaFingerprint, modelItemSourceFingerprintsNotMatched, exportFilesWithDuplicateFingerprints, ref dsInfoMap);

            // Orphaned files do not match any Model Streams in the query so check for orphan files after the expanded duplicate file name check
            foreach (ExportFile exportFileItem in fileList)
            {
                if (!dsInfoMap.ContainsKey(exportFileItem))
                {
                    logger.Info("Orphan ExportFile found: " + exportFileItem.FileName);
                }
            }

            return dsInfoMap;
        }

        /// <summary>
        /// Show a message asking if a user wants to skip null source file matching
        /// </summary>
        private bool ConfirmNotNullMessage()
        {
            string messageBoxTitle = "Warning!";
            string messageBoxText = "It looks like this model may have been exported from a different program.\n\nIf so, custom Tags, Object Styles, and Clash Results could be lost for geometry in this model.\n\nAre you sure you want to update?";
            MessageBoxButtons messageBoxButtons = MessageBoxButtons.YesNo;

            if (MessageBox.Show(messageBoxText, messageBoxTitle, messageBoxButtons) == DialogResult.No)
            {
                return false;    
            }
            return true;
        }

        /// <summary>
        /// The null result of a call to ModelStreamMapper.CreateModelStreamMap should only show when updating a file with no matches 
        /// </summary>
        private void NoMatchesFoundMessage()
        {
            string caption = "No matches found";
            MessageBox.Show("There were no matching model streams found so we are unable to update the model stream.", caption);
        }

        /// <summary>
        /// Displays a list of model stream matches and retresets the result dictionaries if the match is successful
        /// </summary>
        /// <param name="file"></param>
        /// <param name="dsInfoMap"></param>
        /// <param name="modelItemsNotMatchedViaFingerprint"></param>
        /// <param name="modelItemSourceFileNamesNotMatchedViaFingerprint"></param>
        /// <param name="modelItemSourceFingerprintsNotMatched"></param>
        /// <param name="project"></param>
        /// <param name="potentialItems"></param>
        /// <param name="potentialFiles"></param>
        /// <param name="matchingFingerprint"></param>
        /// <returns>True if a model stream was successfully chosen</returns>
        private bool? ShowList(ExportFile file, ref Dictionary<ExportFile, ProjectSGLink> dsInfoMap, ref List<PersistenceManagerItem> modelItemsNotMatchedViaFingerprint, ref List<string> modelItemSourceFileNamesNotMatchedViaFingerprint, ref List<Guid> modelItemSourceFingerprintsNotMatched, Project project, List<PersistenceManagerItem> potentialItems, List<ExportFile> potentialFiles, Guid matchingFingerprint)
        {
            logger.Warn("Multiple matching MS found, selecting correct PersistenceManagerItem");
            //trigger listingWindow to decid which PMI to match with
            MSExportMultiple MultipleWindow = new MSExportMultiple(file, project, potentialItems, potentialFiles);
            MultipleWindow.ShowDialog();
            bool? dialogResult = MultipleWindow.ButtonResult;
            if (dialogResult == true)
            {
                dsInfoMap[file] = this.PMIToPSGL(MultipleWindow.Item);

                // Note matched pairs have to be removed because this is a many:many match
                removeNotMatched(MultipleWindow.Item, modelItemsNotMatchedViaFingerprint, modelItemSourceFileNamesNotMatchedViaFingerprint, modelItemSourceFingerprintsNotMatched);
            }
            return dialogResult;
        }

        private bool? ShowPotentialList(ExportFile file, ref Dictionary<ExportFile, ProjectSGLink> dsInfoMap, ref List<PersistenceManagerItem> modelItemsNotMatchedViaFingerprint, ref List<string> modelItemSourceFileNamesNotMatchedViaFingerprint, ref List<Guid> modelItemSourceFingerprintsNotMatched, Project project, List<PersistenceManagerItem> potentialItems, List<ExportFile> potentialFiles, List<Guid> potentialFingerprints, Guid matchingFingerprint)
        {
            logger.Warn("Multiple matching MS found, selecting correct PersistenceManagerItem");
            MSExportMultiple MultipleWindow = new MSExportMultiple(file, project, potentialItems, potentialFiles);
            MultipleWindow.ShowDialog();
            bool? dialogResult = MultipleWindow.ButtonResult;
            if (dialogResult == true)
            {
                for (int i = 0, iMax = potentialItems.Count; i < iMax; i++)
                {
                    if (potentialItems[i].id == MultipleWindow.Item.id && potentialFingerprints[i] != matchingFingerprint)
                    {
                        if (this.ConfirmNotNullMessage())
                        {
                            break;
                        }
                        return null;
                    }
                }
                dsInfoMap[file] = this.PMIToPSGL(MultipleWindow.Item);

                // Note matched pairs have to be removed because this is a many:many match
                removeNotMatched(MultipleWindow.Item, modelItemsNotMatchedViaFingerprint, modelItemSourceFileNamesNotMatchedViaFingerprint, modelItemSourceFingerprintsNotMatched);
            }
            return dialogResult;
        }

        /// <summary>
        /// Displays a confirmation model stream match and retresets the result dictionaries
        /// </summary>
        /// <param name="file"></param>
        /// <param name="dsInfoMap"></param>
        /// <param name="modelItemsNotMatchedViaFingerprint"></param>
        /// <param name="modelItemSourceFileNamesNotMatchedViaFingerprint"></param>
        /// <param name="modelItemSourceFingerprintsNotMatched"></param>
        /// <param name="potentialItem"></param>
        /// <param name="potentialFileName"></param>
        /// <param name="matchingFingerprint"></param>
        /// <returns></returns>
        private bool? ShowConfirmUpdate(ExportFile file, ref Dictionary<ExportFile, ProjectSGLink> dsInfoMap, ref List<PersistenceManagerItem> modelItemsNotMatchedViaFingerprint, ref List<string> modelItemSourceFileNamesNotMatchedViaFingerprint, ref List<Guid> modelItemSourceFingerprintsNotMatched, PersistenceManagerItem potentialItem, String potentialFileName, Guid matchingFingerprint)
        {
            logger.Info("One matching MS found");
            dsInfoMap.Add(file, this.PMIToPSGL(potentialItem));

            // Note matched pairs have to be removed because this is a many:many match
            removeNotMatched(potentialItem, modelItemsNotMatchedViaFingerprint, modelItemSourceFileNamesNotMatchedViaFingerprint, modelItemSourceFingerprintsNotMatched);
            return false;
        }

        // The three lists run in parallel, so a matched item leaves all three at its own position.
        private static void removeNotMatched(PersistenceManagerItem item, List<PersistenceManagerItem> items, List<string> sourceFileNames, List<Guid> sourceFingerprints)
        {
            int index = items.IndexOf(item);
            if (index >= 0)
            {
                items.RemoveAt(index);
                sourceFileNames.RemoveAt(index);
                sourceFingerprints.RemoveAt(index);
            }
        }

        private bool? showMatchingMSWindow(ExportFile file)
        {
            MatchingMSWindow alertWindow = new MatchingMSWindow(file);
            alertWindow.ShowDialog();
            return alertWindow.ButtonResult;
        }

        /// <summary>
        /// Populates a ProjectSGLink protobuf with data from a PersistenceManagerItem
        /// </summary>
        /// <param name="pmi"></param>
        /// <returns></returns>
        private ProjectSGLink PMIToPSGL(PersistenceManagerItem pmi)
        {
            ProjectSGLink.Builder builder = ProjectSGLink.CreateBuilder();
            builder.SetSceneGraphId(lanravan.Guid.Convert(pmi.id));
            builder.SetSceneGraphVersion(lanravan.Guid.Convert(pmi.version));
            builder.SetName(pmi.name);
            return builder.Build();
        }

        private void GetSourceInfo(List<PersistenceManagerItem> modelItemList, ref List<Guid> sourceFingerprints, ref List<string> sourceFileNames)
        {
            foreach (PersistenceManagerItem modelItem in modelItemList)
            {
                string sourceFileName;
                Guid sourceFingerprint;
                VEOInterop.Instance.pmSQL.GetModelStreamRevisionInfo(modelItem.id, modelItem.version, VEOInterop.Instance.VeoUser, out _, out _, out _, out sourceFileName, out _, out sourceFingerprint);

                sourceFingerprints.Add(sourceFingerprint);
                sourceFileNames.Add(sourceFileName);
            }
        }

        private void CheckFingerprints(List<ExportFile> fileList, ref Dictionary<string, ExportFile> exportFilesWithGoodFingerprints, ref Dictionary<string, List<ExportFile>> exportFilesWithDuplicateFingerprints)
        {
            foreach (ExportFile fileItem in fileList)
            {
                Guid exportFileFingerprint = fileItem.FileFingerprint;
                string exportFileName = fileItem.FileName;
                string uniqueFileKey = exportFileFingerprint.ToString() + exportFileName;
                if (exportFilesWithGoodFingerprints.ContainsKey(uniqueFileKey) && exportFilesWithGoodFingerprints[uniqueFileKey].FileName == exportFileName)
                {
                    ExportFile oldFile = exportFilesWithGoodFingerprints[uniqueFileKey];
                    List<ExportFile> exportFileList = new List<ExportFile>();
                    exportFileList.Add(oldFile);
                    exportFileList.Add(fileItem);
                    exportFilesWithDuplicateFingerprints.Add(uniqueFileKey, exportFileList);
                    exportFilesWithGoodFingerprints.Remove(uniqueFileKey);
                    continue;
                }
                else if (exportFilesWithDuplicateFingerprints.ContainsKey(uniqueFileKey) && exportFilesWithDuplicateFingerprints[uniqueFileKey].Where(z => z.FileName == exportFileName).FirstOrDefault() != null)
                {
                    exportFilesWithDuplicateFingerprints[uniqueFileKey].Add(fileItem);
                    continue;
                }
                else
                {
                    exportFilesWithGoodFingerprints.Add(uniqueFileKey, fileItem);
                }
            }
        }


        private void DuplicateNameMatch (List<PersistenceManagerItem> unmatchedModelItems, List<string> sourceFileNames, List<Guid> sourceFingerprints, Dictionary<string, List<ExportFile>> duplicateFingerprints, ref Dictionary<ExportFile, ProjectSGLink> dsInfoMap)
        {
            for (int i = 0; i < unmatchedModelItems.Count; i++)
            {
                string sourceFileName = sourceFileNames[i];
                Guid sourceFingerprint = sourceFingerprints[i];

                string uniqueNameKey = sourceFingerprint.ToString() + sourceFileName;
                if (duplicateFingerprints.ContainsKey(uniqueNameKey))
                {
                    foreach (ExportFile fileItem in duplicateFingerprints[uniqueNameKey])
                    {
                        if (fileItem.FileName == sourceFileName)
                        {
                            dsInfoMap[fileItem] = this.PMIToPSGL(unmatchedModelItems[i]);
                            break;
                        }                        
                    }
                }
            }
        }

        /// <summary>
        /// Re-map the file name to a model stream item based off the current auto map setting from VEO
        /// </summary>
        /// <param name="file">The export file to compare</param>
        /// <param name="modelStreamList">The list of model stream items to compare against</param>
        /// <returns>Returns model stream index from the modelStreamList of items provided</returns>
        public int GetStreamFromFile(ExportFile file, List<PersistenceManagerItem> modelStreamList)
        {
            int modelStreamIndex = -1;
            // Set the conditions to match when not to match
            if (!this.Options.UseFileTagMapping || VEOExportUI.HostApp.GetAppHostInfo().HostApplication.ToUpper() == "AUTOCAD")
            {
                return modelStreamIndex; // The manual mapping from across  all the streams
            }

            Guid sceneId = VEOExportUI.HostApp.GetFileSceneId(file);
            if (sceneId != Guid.Empty)
            {
                modelStreamIndex = modelStreamList.FindIndex(x => x.id == sceneId);
            }

            return modelStreamIndex;
        }

        /// <summary>
        /// Look up the file name to a model stream item based off the current lookup history
        /// </summary>
        /// <param name="file">The export file to compare</param>
        /// <param name="modelStreamList">The list of model stream items to compare against</param>
        /// <returns>Returns model stream index from the modelStreamList of items provided</returns>
        public int GetStreamFromHistory(ExportFile file, List<PersistenceManagerItem> modelStreamList)
        {
            int modelStreamIndex = -1;
            if (!this.Options.UseHistoryMapping)
            {
                return modelStreamIndex; // Not going to use any history so skip this lookup a bit earlier on
            }

            // Get all stream history items from the db
            List<StreamRevisionInfo> rHistoryMatchList = new List<StreamRevisionInfo>(); // Empty list                
            foreach (PersistenceManagerItem streamItem in modelStreamList)
            {
                rHistoryMatchList.AddRange(VEOInterop.Instance.GetModelStreamHistory(streamItem.id));
            }

            // Order by the revision date descending (grab only the latest instance of the stream using the current evaluation)
            IOrderedEnumerable<StreamRevisionInfo> orderedRMatchList = rHistoryMatchList.OrderByDescending(x => x.RevisionDate);
            StreamRevisionInfo rMatchItem = orderedRMatchList.FirstOrDefault(x => x.SourceFileName == file.FileName);
            if (rMatchItem != null)
            {
                modelStreamIndex = modelStreamList.FindIndex(x => x.id == rMatchItem.SceneId);
            }

            return modelStreamIndex;
        }

        /// <summary>
        /// Look up the file name to a model stream item based off the current search criteria in options
        /// </summary>
        /// <param name="file">The export file to compare</param>
        /// <param name="modelStreamList">The list of model stream items to compare against</param>
        /// <returns>Returns model stream index from the modelStreamList of items provided</returns>
        public int GetStreamFromRegexSearch(ExportFile file, List<PersistenceManagerItem> modelStreamList)
        {
            int modelStreamIndex = -1;
            // Try matching the file name to a stream name from the criteria in the options
            if (!this.Options.UseRegexMapping || this.Options.AutoMapList.Count == 0)
            {
                return modelStreamIndex; // Not using file filtering or no filtering critera to use
            }

            // Regex is only used in a the final pass on model streams (unmatched by name or matching pairs of file names from VEO db)
            foreach (WildcardPair streamRule in this.Options.AutoMapList)
            {
                foreach (PersistenceManagerItem streamItem in modelStreamList)
                {
                    if (streamRule.IsMatch(file.FileName, streamItem.name))
                    {
                        modelStreamIndex = modelStreamList.IndexOf(streamItem);
                    }
                }
            }

            return modelStreamIndex;
        }
    }
}
