/*
 * Wraps a ProjectSGLink payload as a childless tree item that links one exported source file (an
 * ExportStreamViewItem) to a model stream, and serves that link's name, location, revisions, tags,
 * parameters and export settings to the UI. The payload is never edited in place: it is rebuilt
 * through ToBuilder and Build. Revision history, root-node tags, stream paths and stored export
 * settings are read through VEOInterop.Instance, while user edits to name, project, group, tags,
 * translate, AutoCAD lines, revision note and parameters are pushed to the parent
 * ExportTabViewModel, keyed by the linked stream's source file name. The link runs both ways:
 * assigning LinkedExportStream clears the previous stream's ModelStreamLink and adds a pending
 * revision entry. Stored export settings load lazily through initExportSettings, which also seeds
 * the parameter map, parameter option and default tags.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Threading;
using ExportUI.Base;
using ExportUI.Extensions;
using ExportUI.Interop;
using log4net;
using lanravan;
using PelteFen;
using Guid = lanravan.Guid;
using User = PelteFen.User;
using DateTime = System.DateTime;
using TreeNode = System.Collections.Generic.KeyValuePair<PelteFen.StructureNode, ExportUI.ViewModels.GenericTreeViewItem<PelteFen.StructureNode>>;

namespace ExportUI.ViewModels
{
    public class ModelStreamLinkTreeViewItem : GenericTreeViewItem<ProjectSGLink>
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private ExportTabViewModel parentVM;
        /// <summary>
        /// Becomes non-null once initExportSettings finds scene graph settings, and both settings
        /// getters use that as the sign that loading is done.
        /// </summary>
        internal SceneGraphExportSettings OriginalSGExpSet;//this payload is to store the Export Settings stored in the root node
        private ExportSettings OriginalUIExpSet;//to store the values witch where on the original UI - THIS option obviuly takes stored sgexpsets
        
        /// <summary>
        /// Chooses which of the two counts below ParametersCount returns; the constructor sets it
        /// false when the parameter option is Config.
        /// </summary>
        private bool _isParametersCountFromExportSettings = true;
        /// <summary>
        /// -1 means not computed yet; initExportSettings fills the settings count and
        /// ParametersCount fills the UI count on first read.
        /// </summary>
        private int _parametersCountFromExportSettings = -1;
        private int _parametersCountFromUI = -1;
       
        //--bool
        private bool _isNew;
        private bool _isUpdated;
        private bool _isGroup;
        //--model stream link info
        private ModelStreamGroupTreeViewItem _parent;
        private ExportStreamViewItem _linkedExportStream;
        private bool _isChosenForExport;
        private ObservableList<StreamTag> _tagList = new ObservableList<StreamTag>();//SCENE GRAPH EXTENDED TO MODEL STREAM TAG
        private bool _modelStreamTagsUpdated = false;
        private string _lastUpdateTime;
        private string _lastUpdateUser;
        /// <summary>
        /// Shown by Location for new items until a location is assigned.
        /// </summary>
        private string _location = "<Not Set Yet>";
        private bool _isLocationSet = false;
        private Project _selectedProject;
        private ProjectSGLinkSet _selectedGroup;
        private string _selectedGroupName;        

        /// <summary>
        /// History exactly as read from the asset, with the newest revision first, since
        /// LastUpdateTime and LastUpdateUser read index 0 as the latest.
        /// </summary>
        private List<StreamRevisionInfo> _originalRevisionList = new List<StreamRevisionInfo>();
        /// <summary>
        /// Displayed copy of the history, which may carry one extra unsaved entry at index 0 for
        /// the export in progress.
        /// </summary>
        private ObservableList<StreamRevisionInfo> _revisionList = new ObservableList<StreamRevisionInfo>();
        /// <summary>
        /// Names are added at most once, so a repeated DeleteTag for the same name does not touch
        /// TagList again.
        /// </summary>
        private List<string> _deletedTagList = new List<string>();
       
        /// <summary>
        /// When true, a linked item's Location shows the orphaned label instead of asking
        /// VEOInterop for a path.
        /// </summary>
        public bool IsUnsavedMS = false;
     
        public ModelStreamLinkTreeViewItem(ProjectSGLink projectSGLink, ExportTabViewModel parentVM)
            : base(projectSGLink, false)
        {
            this.parentVM = parentVM;
            // An empty scene graph version means the payload is not an existing model stream, so a
            // fresh Guid is assigned, converted between System.Guid and the payload's Guid type
            // with Guid.Convert.
            if (Guid.Convert(Payload.SceneGraphVersion) == System.Guid.Empty)
            {
                var payloadBuilder = Payload.ToBuilder();
                payloadBuilder.SceneGraphVersion = Guid.Convert(System.Guid.NewGuid()); //update the scene graph version as this itam is not an existing model stream
                Payload = payloadBuilder.Build();
            }
            // History is loaded before the export settings so RevisionList and the date and user
            // fallbacks have data from the start.
            ResetRevisionList();

            // When OriginalSGExpSet is null this runs initExportSettings, which also fills
            // NewParameterMap, NewParameterOption, the settings parameter count and DefaultTags
            // when stored settings exist.
            OriginalUIExpSet = GetExportSettingsFromSceneGraphRootNode();  //(original ui) 
            // With the Config option, ParametersCount counts the parameter map from the UI instead
            // of using the count taken from stored settings.
            if(VEOExportUI.ExportParameterVM.ParameterExportOption==EnumExportParameters.Config)
                this._isParametersCountFromExportSettings = false;

        }

        protected override GenericTreeViewItem<ProjectSGLink> CreateDummyChild()
        {
            // The dummy child has neither payload nor parent view model; LoadChildren adds no real
            // children to replace it.
            return new ModelStreamLinkTreeViewItem(null, null);
        }

        public override string Name
        {
            get
            {
                return Payload.Name;
            }
            set
            {
                // Rebuilt rather than mutated, the same pattern the constructor uses for the scene
                // graph version.
                var payloadBuilder = Payload.ToBuilder();
                payloadBuilder.Name = value;
                Payload = payloadBuilder.Build();
                // Keeps the parent's map entry for the linked source file in step with the new
                // name; nothing is forwarded while unlinked.
                if (_linkedExportStream != null)
                    parentVM.UpdateMappedDataStreamInfoName(_linkedExportStream.StreamFile.FileName, value);

                OnPropertyChanged("Name");
            }
        }

        protected override void LoadChildren()
        {
            //No child
        }

        public bool IsNew
        {
            get
            {
                return _isNew;
            }
            set
            {
                _isNew = value;
                OnPropertyChanged("IsNew");
            }
        }

        public bool IsUpdated
        {
            get
            {
                return _isUpdated;
            }
            set
            {
                _isUpdated = value;
                OnPropertyChanged("IsUpdated");
            }
        }

        public bool IsGroup
        {
            get
            {
                return _isGroup;
            }
            set
            {
                _isGroup = value;
                OnPropertyChanged("IsGroup");
            }
        }

        public ModelStreamGroupTreeViewItem Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
                OnPropertyChanged("Parent");
            }
        }

        public ExportStreamViewItem LinkedExportStream
        {
            get
            {
                return _linkedExportStream;
            }
            set
            {
                // Clearing the old stream's ModelStreamLink does not call back into this setter,
                // because ExportStreamViewItem only breaks an old link when given a non-null
                // value.
                if (_linkedExportStream != null)
                    _linkedExportStream.ModelStreamLink = null;

                _linkedExportStream = value;
                // Linking puts a pending revision at index 0 of RevisionList; unlinking removes
                // the entry at index 0, where that pending revision was placed.
                if (_linkedExportStream != null)
                    AddNewRevisionHistoryItem(_linkedExportStream.StreamFile.FileName);
                else if (RevisionList.Count > 0)
                    RevisionList.RemoveAt(0);

                OnPropertyChanged("LinkedExportStream");
                OnPropertyChanged("IsChosenForExport");
            }
        }

        public bool IsChosenForExport
        {
            get
            {
                // Recomputed from the link on every read, so a value written through the setter
                // lasts only until the next get.
                _isChosenForExport = _linkedExportStream != null;
                return _isChosenForExport;
            }
            set
            {
                _isChosenForExport = value;
            }
        }

        public bool IsParametersCountFromExportSettings
        {
            get
            {
                return _isParametersCountFromExportSettings;
            }
            set
            {
                _isParametersCountFromExportSettings = value;
                OnPropertyChanged("ParametersCount");
            }
        }

        public int ParametersCountFromUI
        {
            set
            {
                _parametersCountFromUI = value;
                OnPropertyChanged("ParametersCount");
            }
        }

        public int ParametersCount
        {
            get
            {
                // Example: with the Config option the first read finds -1, counts the parameter
                // map once and caches it; setting ParametersCountFromUI later replaces the cached
                // count and raises the change.
                if (_isParametersCountFromExportSettings)
                {
                    return _parametersCountFromExportSettings;
                }
                else
                {
                    if (_parametersCountFromUI == -1)
                    {
                        _parametersCountFromUI = ExportParameterViewModel.CountParametersInMap(VEOExportUI.ExportParameterVM.ParameterMap);
                    }
                    return _parametersCountFromUI;
                }
            }
        }

        public string ParametersText
        {
            get
            {
                // NewParameterOption is a raw int cast to the enum; any value without a matching
                // case shows "Previous", as Previous itself does, and Config shows only the file
                // name part of the configured path.
                switch ((EnumExportParameters)NewParameterOption)
                {
                    case EnumExportParameters.None:
                        return "Default";
                    case EnumExportParameters.Custom:
                        return "Custom";
                    case EnumExportParameters.Config:
                        return Path.GetFileName(VEOExportUI.OptionsTabVM.VeoConfigFilePath);
                    case EnumExportParameters.Previous:
                        return "Previous";
                    default:        
                        return "Previous";
                }
            }
        }

        public int ModelStreamTagsCount
        {
            get
            {
                // Reading the count also raises MSTagsText, so the "N Tags" text refreshes with
                // it; for example three tags display as "3 Tags".
                OnPropertyChanged("MSTagsText");
                return _tagList.Count;
            }
        }
        public string MSTagsText
        {
            get
            {
                return _tagList.Count + " Tags";
            }
        }

        public ObservableList<StreamTag> TagList
        {
            get
            {
                return _tagList;
            }
            set
            {
                // Every tag of the assigned list is also added to the document-to-stream map
                // through addTagToMap, which does nothing while no stream is linked.
                _tagList = value;
                foreach (StreamTag tag in _tagList)
                    addTagToMap(tag);
                OnPropertyChanged("TagList");
            }
        }

        public string LastUpdateTime
        {
            get
            {
                // An explicitly set value wins; otherwise the newest stored revision's date is
                // used, or "New" when the asset has no history.
                if (_lastUpdateTime == null)
                {

                    if (_originalRevisionList.Count == 0)
                        return "New";
                    return _originalRevisionList[0].RevisionDate.ToString();
                }
                else
                    return _lastUpdateTime;
            }
            set
            {
                _lastUpdateTime = value;
            }
        }

        public string LastUpdateUser
        {
            get
            {
                //last update user is set by default to current user, but not created by user
                if (_lastUpdateUser == null)
                {
                    // With no stored history, the current user from the options tab is shown as
                    // the last update user.
                    if (_originalRevisionList.Count == 0)//int sgrn rev hist means no sgrn in project
                        return VEOExportUI.OptionsTabVM.UserName;
                    return _originalRevisionList[0].CreatedBy;            
                }
                else
                    return _lastUpdateUser;
            }
            set
            {
                _lastUpdateUser = value;
            }
        }

        public bool IsLocationSet
        {
            get
            {
                // When the parent export tab is not new, the location always counts as set,
                // whatever _isLocationSet holds.
                if (!parentVM.IsNew)
                    return true;
                return _isLocationSet;
            }
            set
            {
                _isLocationSet = value;
            }
        }

        public string Location
        {
            get
            {
                // The getter has a side effect: both the new branch and the linked, saved branch
                // mark the location as set; saved items ask VEOInterop for the path on every read.
                if (_isNew)
                {
                    IsLocationSet = true;
                    return _location;
                }
                else if (_linkedExportStream == null)
                {
                    return "Not Set";
                }
                else
                {
                    //get from payload
                    if (IsUnsavedMS)
                        return ExportUIUtil.LABEL_ORPHANED_MS;
                    string path = VEOInterop.Instance.GetModelStreamPath(parentVM.SelectedProject, Payload);
                    IsLocationSet = true;
                    return path;
                }
            }
            set
            {
                _location = value;
                IsLocationSet = true;
                OnPropertyChanged("Location");
            }
        }

        public Project SelectedProject
        {
            get
            {
                return _selectedProject;
            }
            set
            {
                _selectedProject = value;
                // The project is forwarded to the parent's map only when both the project and a
                // linked stream exist; otherwise it is only stored.
                if (_selectedProject != null && _linkedExportStream != null)
                    parentVM.UpdateMappedDataStreamInfoProject(_linkedExportStream.StreamFile.FileName, _selectedProject);
            }
        }

        public ProjectSGLinkSet SelectedGroup
        {
            get
            {
                return _selectedGroup;
            }
            set
            {
                _selectedGroup = value;
                if (_selectedGroup != null)
                {

                    if (_linkedExportStream != null) // we know there is an exported model stream already existing
                    {
                        // The group id is converted to System.Guid because the parent's map update
                        // takes that type.
                        System.Guid guid = Guid.Convert(_selectedGroup.GroupId);
                        parentVM.UpdateMappedDataStreamInfoGroup(_linkedExportStream.StreamFile.FileName, guid);
                    }
                    
                }
            }
        }

        public string SelectedGroupName
        {
            get
            {
                return "<Group>"; //this piece of info is not stored anywere
            }
        }

        public ObservableList<StreamRevisionInfo> RevisionList
        {
            get
            {
                // Each read queries the asset history. Example: history 3 and a list of 4 with a
                // pending entry means no reset; if the history grows to 5, the list is rebuilt to
                // those 5 and the pending entry is gone.
                if (_revisionList.Count < GetRevisionCount())
                    //return a new list with refreshed data from the asset
                    ResetRevisionList();
                return _revisionList;
            }
            set
            {
                _revisionList = value;
                OnPropertyChanged("RevisionList");
            }
        }

        private void ResetRevisionList()
        {
            // Both lists are cleared and refilled from one history read, so they start identical.
            _originalRevisionList.Clear();
            _revisionList.Clear();
            _originalRevisionList.AddRange(VEOInterop.Instance.GetModelStreamHistory(Payload));
            _revisionList.AddRange(_originalRevisionList);
        }

        private int GetRevisionCount()
        {
            // Fetches the whole history just to count it, which RevisionList does on every read.
            return VEOInterop.Instance.GetModelStreamHistory(Payload).Count();
        }

        private void AddNewRevisionHistoryItem(string sourceFileName)
        {
            //new revision item for current export event
            User user = VEOInterop.Instance.VeoUser;
            // The entry for the export in progress: a local timestamp, an empty VersionId and
            // IsNewRevision set to true, attributed to the current VEO user.
            StreamRevisionInfo info = new StreamRevisionInfo()
            {
                CreatedBy = user.UserName,
                CreatedByUserId = user.UserId,
                RevisionDate = DateTime.Now,
                SceneId = Guid.Convert(Payload.SceneGraphId),
                VersionId = System.Guid.Empty,
                SourceFileName = sourceFileName,
                IsNewRevision = true
            };

            // Resetting first drops any earlier pending entry, so linking again does not stack
            // entries; the new entry then goes above the stored history.
            ResetRevisionList();
            if (_revisionList.Count > 0)
                _revisionList.Insert(0, info);
            else
                _revisionList.Add(info);
        }

        public ObservableList<StreamTag> GetModelStreamTags()
        {
            ObservableList<StreamTag> tags = new ObservableList<StreamTag>();
            // An empty list comes back when there is no payload or no root node; otherwise each
            // root-node tag for this scene graph id is marked both new and sgrn.
            if (Payload != null)//we are getting the tag info from a model stream
            {
                SceneGraphRootNode rootNode = VEOInterop.Instance.GetSceneGraphRootNode(Payload);
                if (rootNode == null)
                    return tags;
                List<TagNameValuePair> cc = rootNode.GetAllNodeTags(Guid.Convert(Payload.SceneGraphId));
                foreach (TagNameValuePair pair in cc)
                {
                    tags.Add(new StreamTag()
                    {
                        TagCategory = pair.TagName,
                        TagValue = pair.TagValue,
                        IsNewTag = true,
                        IsSgrnTag = true
                    });
                }
            }
            //If the above impl does not return any value, then tags would be empty at this point - it is just a required declaration
            return tags;
        }
        private bool isTagFromPreviousExport(string tagName)
        {
            return false;//there will be no reference to rootnode when checking if thrs a tag on it or not
        }



        //Inherited tags are : Location specific tags + export settings specific tags + model stream specific tags
        private ObservableList<StreamTag> _inheritedTagList;
        /// <summary>
        /// Built once on first read; later changes to the payload or parent groups show only after
        /// the setter assigns a new list.
        /// </summary>
        public ObservableList<StreamTag> InheritedTagList
        {
            get
            {
                if (_inheritedTagList == null)
                    _inheritedTagList = GetInheritedTags();
                return _inheritedTagList;
            }
            set
            {
                _inheritedTagList = value;
                OnPropertyChanged("InheritedTagList");
            }
        }

        public List<string> DeletedTagList
        {
            get
            {
                return _deletedTagList;
            }
            set
            {
                _deletedTagList = value;
                OnPropertyChanged("DeletedTagList");
            }
        }

        private ObservableList<StreamTag> GetInheritedTags()
        {
            ObservableList<StreamTag> inheritedTags = new ObservableList<StreamTag>();
            // Order is the payload's own tags first, then each ancestor group's tags walking up
            // through Parent until it is null; inherited tags have both flags false, unlike
            // root-node tags.
            inheritedTags.AddRange(Payload.TagList.Select(staticTag => new StreamTag() { TagCategory = staticTag.TagName, TagValue = staticTag.TagValue, IsNewTag = false, IsSgrnTag = false }));
            if (Payload != null && Parent != null)
            {
                ModelStreamGroupTreeViewItem parentNode = Parent;
                while (parentNode != null)
                {
                    inheritedTags.AddRange(parentNode.Payload.TagList.Select(staticTag => new StreamTag() { TagCategory = staticTag.TagName, TagValue = staticTag.TagValue, IsNewTag = false, IsSgrnTag = false }));
                    parentNode = parentNode.Parent;
                }
            }
            return inheritedTags;
        }

        internal void AddNewTag(string tagName, string tagValue)
        {
            // Manual tags get the same flags as tags read from the root node, and the count change
            // also raises MSTagsText.
            StreamTag newTag = new StreamTag() { TagCategory = tagName, TagValue = tagValue, IsNewTag = true, IsSgrnTag = true };
            _tagList.Add(newTag);
            OnPropertyChanged("ModelStreamTagsCount");
            addTagToMap(newTag);
        }

        private void addTagToMap(StreamTag tag)
        {
            if (LinkedExportStream == null)//if there is not a stream linked yet - there wont be a document to stream map
                return;
            // The map is indexed by the linked stream's source file name, so an entry for that
            // file must already exist in the parent's map.
            parentVM.DocumentToStreamMap[LinkedExportStream.StreamFile.FileName].newTags.Add(tag);
        }

        internal void DeleteTag(string tagName)
        {
            // TagList loses the tag only when exactly one tag has that category; with zero or
            // several matches it stays unchanged, though the name is still recorded as deleted.
            if (!DeletedTagList.Contains(tagName))
            {
                DeletedTagList.Add(tagName);
                var toBeDeleted = TagList.Where(x => x.TagCategory == tagName);
                if (toBeDeleted.Count() == 1)
                {
                    TagList.Remove(toBeDeleted.First());
                }
            }
            OnPropertyChanged("ModelStreamTagsCount");
            //Also delete the tag from the tag map
            //first get the data stream info
            if (LinkedExportStream == null)//if there is not a stream linked yet - there wont be a document to stream map
                return;
            // Only the first matching entry among the map's new tags is removed.
            DataStreamInfo dataStreamInfo = parentVM.DocumentToStreamMap[LinkedExportStream.StreamFile.FileName];
            StreamTag tagToBeDeleted = dataStreamInfo.newTags.FirstOrDefault(x => x.TagCategory == tagName);
            dataStreamInfo.newTags.Remove(tagToBeDeleted);
        }

        internal void RenameTag(string tagName, string newName)
        {
            // Only the first tag with the given category is renamed; a name with no match leaves
            // nothing to rename.
            var toBeRenamed = TagList.Where(x => x.TagCategory == tagName).FirstOrDefault();
            toBeRenamed.TagCategory = newName;
        }

        internal void RenameValue(string tagName, string newValue)
        {
            var toBeRenamed = TagList.Where(x => x.TagCategory == tagName).FirstOrDefault();
            toBeRenamed.TagValue = newValue;
        }


        public bool IsTranslateSet = false;
        private bool _rememberTranslate = true;
        public bool RememberTranslate
        {
            get { return _rememberTranslate; }
            set
            {
                _rememberTranslate = value;
                // Each of these setters forwards to the parent keyed by _linkedExportStream, so a
                // stream must be linked before they are assigned.
                parentVM.UpdateMappedDataStreamInfoRememberTranslate(_linkedExportStream.StreamFile.FileName, _rememberTranslate);
            }
        }

        private Translate _newTranslate = new Translate(); //should be null as it is set when it is retrieved from the export settings - TEMPORARILY baisis op to provide zero value to logical operations
        public Translate NewTranslate
        {
            get { return _newTranslate; }
            set
            {
                _newTranslate = value;
                parentVM.UpdateMappedDataStreamInfoTranslate(_linkedExportStream.StreamFile.FileName, _newTranslate);
            }
        }

        public bool IsAcadLineSet = false;
        private bool _isAcadLineChecked;
        public bool IsAcadLineChecked
        {
            get { return _isAcadLineChecked; }
            set
            {
                _isAcadLineChecked = value;
                parentVM.UpdateMappedDataStreamInfoAcadLines(_linkedExportStream.StreamFile.FileName, _isAcadLineChecked);
            }
        }


        public void UpdateRevisionNote(string note)
        {
            // Like the setters above, this needs a linked stream for the map key.
            parentVM.UpdateMappedDataStreamInfoRevisionNote(_linkedExportStream.StreamFile.FileName, note);
        }

        //temporary fix for saving the parameter to a different payload
        public bool IsParameterSet = false;
        public int NewParameterOption;
        public Dictionary<ExportParameterCategory, List<ExportParameter>> NewParameterMap = new Dictionary<ExportParameterCategory, List<ExportParameter>>();
        /// <summary>
        /// Pushes the current parameter map and option to the parent's map entry, then refreshes
        /// ParametersText and MSTagsText through Update.
        /// </summary>
        internal void UpdateParameterInfo()
        {
            parentVM.UpdateMappedDataStreamInfoParameter(_linkedExportStream.StreamFile.FileName, NewParameterMap, NewParameterOption);
            Update();
        }



        /// <summary>
        /// All four default tags start enabled; initExportSettings replaces the whole dictionary
        /// with the stored one when settings exist.
        /// </summary>
        Dictionary<EnumDefaultTag, bool> _defaultTags = new Dictionary<EnumDefaultTag, bool>()
        {
            {EnumDefaultTag.Material, true},
            {EnumDefaultTag.Physical, true},
            {EnumDefaultTag.RevitFamily, true},
            {EnumDefaultTag.RevitFunction, true}
        };

        public Dictionary<EnumDefaultTag, bool> DefaultTags
        {
            get { return _defaultTags; }
            set { _defaultTags = value; }
        }

        public bool UseDefaultTags
        {
            get
            {
                // True only when every entry is true, and also true for an empty dictionary; for
                // example turning off RevitFamily alone makes it false.
                foreach (KeyValuePair<EnumDefaultTag, bool> repoTypeTag in _defaultTags)
                {
                    if (repoTypeTag.Value == false)
                        return false;
                }
                return true;
            }
        }

        public void SetDefaultTag(EnumDefaultTag tag, bool b)
        {
            // The indexer adds the key when missing and overwrites it otherwise.
            _defaultTags[tag] = b;
        }

        //should return the export settings info written to the root node
        internal ExportSettings GetExportSettingsFromSceneGraphRootNode()
        {
            // Both getters share initExportSettings; if no stored settings are found,
            // OriginalSGExpSet stays null and each later call reads from VEOInterop again.
            if (OriginalSGExpSet != null)
                return OriginalUIExpSet;
            else
                initExportSettings();
            return OriginalUIExpSet;
        }

        internal SceneGraphExportSettings GetSGExportSettingsFromSceneGraphRootNode()
        {
            if (OriginalSGExpSet != null)
                return OriginalSGExpSet;
            else
                initExportSettings();
            return OriginalSGExpSet;
        }

        private void initExportSettings()
        {
            SceneGraphExportSettings tmpSGExpSets = null;
            // The UI settings are assigned from the call even when the scene graph settings come
            // back null.
            OriginalUIExpSet = VEOInterop.Instance.GetSceneGraphExportSettings(Payload, out tmpSGExpSets);
            if (tmpSGExpSets != null)
            {
                OriginalSGExpSet = tmpSGExpSets;

                //temporary fix for parameter info
                NewParameterMap = OriginalUIExpSet.DataStreams[0].newParameterMap;
                NewParameterOption = OriginalUIExpSet.DataStreams[0].newParameterOption;
                _parametersCountFromExportSettings = ExportParameterViewModel.CountParametersInMap(NewParameterMap);

                
                DefaultTags = OriginalUIExpSet.DataStreams[0].defaultTags;
            }
        }


        private bool _modelStreamInfoLoaded;
        internal void LoadMSInfo()
        {
            logger.Debug("Loading MSInfo");
            // Replaces the tag list with the root-node tags, which also pushes them into the map,
            // before asking the stream tree view model to refresh its tag list.
            TagList = GetModelStreamTags();
            _modelStreamInfoLoaded = true;
            parentVM.ModelStreamTreeVM.RefreshTagList();
        }


        internal void Update()
        {
            // Raises only the two summary texts that the linked grid row shows; other bindings
            // refresh through their own setters.
            OnPropertyChanged("ParametersText");
            OnPropertyChanged("MSTagsText");
        }
    }
}
