/*
 * The export UI's one link to the local VEO cache and to the viewer. The singleton asks the viewer
 * (through ViewerClientMessenger) for its cache folder and signed-in user when the viewer answers,
 * and otherwise uses the cache folder under the local application data; it then opens the cache
 * with PersistenceManager_SQL. Projects, their model stream link sets and links are kept in the
 * cache as Project protocol buffers; the revision history of a model stream comes from the scene
 * graph catalog. Dispose closes both and lets the next Instance start afresh.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

using ExportUI.Base;
using ExportUI.Properties;
using NorbeTec;
using PelteFen;
using lanravan;
using log4net;

using Guid = System.Guid;
using DateTime = System.DateTime;
using User = PelteFen.User;
using PersistenceManagerItem = NorbeTec.PersistenceManagerItem;

namespace ExportUI.Interop
{
    public class VEOInterop : IDisposable
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static VEOInterop _instance;

        /// <summary>
        /// Created on first use; after Dispose the next read creates a new one.
        /// </summary>
        public static VEOInterop Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new VEOInterop();
                return _instance;
            }
        }

        private ViewerClientMessenger messenger;

        public PersistenceManager_SQL pmSQL { get; private set; }
        public User VeoUser { get; private set; }
        public string VeoCachePath { get; private set; }
        /// <summary>
        /// The login details the login window edits (UserName, Account, Password).
        /// </summary>
        public ExportSettings VeoExportSettings { get; private set; }

        public ApplicationHostInfo ExportHostInfo
        {
            get { return VEOExportUI.HostApp.GetAppHostInfo(); }
        }

        /// <summary>
        /// The latest version of every project in the cache, by project group (Guid.Empty for
        /// projects in no group); filled by GetRootProjects.
        /// </summary>
        public Dictionary<Guid, List<Project>> ProjectDictionary { get; private set; }

        /// <summary>
        /// A structure node for each root project, i.e. a project that is no other project's child.
        /// </summary>
        public List<StructureNode> ProjectStructureCache { get; private set; }

        private VEOInterop()
        {
            VeoExportSettings = new ExportSettings()
            {
                UserName = Settings.Default.UserName,
                Account = Settings.Default.Account,
                Password = Settings.Default.Password
            };
            ProjectDictionary = new Dictionary<Guid, List<Project>>();
            ProjectStructureCache = new List<StructureNode>();
            VeoUser = new User();

            messenger = new ViewerClientMessenger();
            try
            {
                if (messenger.IsOpen())
                {
                    bool isOnline;
                    VeoCachePath = messenger.RequestCachePath();
                    VeoUser = messenger.RequestUser(out isOnline);
                    logger.Info("Viewer cache " + VeoCachePath + ", user " + VeoUser.UserName + (isOnline ? " (online)" : " (offline)"));
                }
            }
            catch (System.Net.WebException e)
            {
                logger.Info("The viewer does not answer: " + e.Message);
            }
            if (string.IsNullOrEmpty(VeoCachePath))
            {
                VeoCachePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VEO", "Cache");
                logger.Info("No viewer found, using the cache " + VeoCachePath);
            }
            // the persistence manager appends file names to the folder as it is
            if (!VeoCachePath.EndsWith("/") && !VeoCachePath.EndsWith("\\"))
                VeoCachePath += "/";
            // the same folder below the viewer cache that the plug-ins export into
            pmSQL = new PersistenceManager_SQL(VeoCachePath + "PersistenceManagerSQL/", VeoUser);
            VeoUser.settings = pmSQL.LoadUserSettings(VeoUser);
        }

        public void Dispose()
        {
            if (pmSQL != null)
                pmSQL.Dispose();
            if (messenger != null)
                messenger.Dispose();
            pmSQL = null;
            messenger = null;
            if (_instance == this)
                _instance = null;
        }

        #region Projects
        /// <summary>
        /// Makes the project the viewer has loaded the selected one; false when no viewer answers,
        /// it has no project loaded or the cache does not hold that project.
        /// </summary>
        public bool TryGetCurrentlyLoadedProjectFromViewer()
        {
            Guid projectId;
            try
            {
                if (messenger == null || !messenger.IsOpen())
                    return false;
                projectId = messenger.RequestProjectLoaded();
            }
            catch (System.Net.WebException)
            {
                return false;
            }
            if (projectId == Guid.Empty)
                return false;

            Project project = loadLatestProject(projectId);
            if (project == null)
                return false;

            VEOExportUI.ExportTabVM.SelectedProject = project;
            return true;
        }

        /// <summary>
        /// Reads the latest version of every project in the cache into ProjectDictionary and the
        /// root projects into ProjectStructureCache. With reload false, a filled dictionary is
        /// kept; with withSubProjects false, the dictionary keeps the root projects only.
        /// </summary>
        public List<Project> GetRootProjects(bool reload, bool withSubProjects)
        {
            if (reload || ProjectDictionary.Count == 0)
            {
                ProjectDictionary.Clear();
                var seen = new HashSet<Guid>();
                foreach (var item in pmSQL.GetProjectList(VeoUser))
                {
                    if (!seen.Add(item.id))
                        continue;
                    Project project = loadLatestProject(item.id);
                    if (project == null)
                        continue;
                    Guid groupId = groupOf(project);
                    if (!ProjectDictionary.ContainsKey(groupId))
                        ProjectDictionary[groupId] = new List<Project>();
                    ProjectDictionary[groupId].Add(project);
                }
            }

            var allProjects = ProjectDictionary.Values.SelectMany(x => x).ToList();
            var childIds = new HashSet<Guid>(allProjects
                .Where(p => p.HasProjectStructureNode)
                .SelectMany(p => p.ProjectStructureNode.ChildList)
                .Select(c => lanravan.Guid.Convert(c.ProjectId)));
            var roots = allProjects.Where(p => !childIds.Contains(lanravan.Guid.Convert(p.Id))).OrderBy(p => p.Name).ToList();

            if (!withSubProjects)
            {
                foreach (var list in ProjectDictionary.Values)
                    list.RemoveAll(p => childIds.Contains(lanravan.Guid.Convert(p.Id)));
            }

            ProjectStructureCache = roots.Select(p => StructureNode.GetStructureNodeFromProjectProto(p)).ToList();
            return roots;
        }

        /// <summary>
        /// The projects named as children in the project's structure node, as the cache holds
        /// them now.
        /// </summary>
        public List<Project> GetSubProjects(Project project)
        {
            var subProjects = new List<Project>();
            if (project == null || !project.HasProjectStructureNode)
                return subProjects;
            foreach (var child in project.ProjectStructureNode.ChildList)
            {
                Project sub = loadLatestProject(lanravan.Guid.Convert(child.ProjectId));
                if (sub != null)
                    subProjects.Add(sub);
            }
            return subProjects;
        }

        /// <summary>
        /// The projects of the group root's group that cannot be reached from the group root
        /// through the child lists.
        /// </summary>
        public List<Project> DetectOrphanProjects(Project groupRoot)
        {
            List<Project> group;
            if (!ProjectDictionary.TryGetValue(groupOf(groupRoot), out group))
                return new List<Project>();

            var byId = group.ToDictionary(p => lanravan.Guid.Convert(p.Id));
            var reached = new HashSet<Guid>();
            var stack = new Stack<Project>();
            stack.Push(groupRoot);
            while (stack.Count > 0)
            {
                Project p = stack.Pop();
                if (!reached.Add(lanravan.Guid.Convert(p.Id)) || !p.HasProjectStructureNode)
                    continue;
                foreach (var child in p.ProjectStructureNode.ChildList)
                {
                    Project c;
                    if (byId.TryGetValue(lanravan.Guid.Convert(child.ProjectId), out c))
                        stack.Push(c);
                }
            }
            return group.Where(p => !reached.Contains(lanravan.Guid.Convert(p.Id))).ToList();
        }

        /// <summary>
        /// A new project, stored in the cache at once with an empty structure node.
        /// </summary>
        public Project CreateNewProject(string name)
        {
            Guid id = Guid.NewGuid();
            Project.Builder builder = Project.CreateBuilder();
            builder.Id = lanravan.Guid.Convert(id);
            builder.Version = lanravan.Guid.Convert(Guid.NewGuid());
            builder.Name = name;
            builder.DateCreated = lanravan.DateTime.Convert(DateTime.UtcNow);
            builder.CreatedBy = lanravan.Guid.Convert(VeoUser.UserId);
            builder.CreatedByNameString = VeoUser.UserName ?? "";
            builder.ProjectGroupId = lanravan.Guid.Convert(Guid.Empty);
            ProjectStructureNode.Builder node = ProjectStructureNode.CreateBuilder();
            node.ProjectId = builder.Id;
            node.ProjectVersion = builder.Version;
            builder.ProjectStructureNode = node.Build();
            Project project = builder.Build();
            storeProject(project);
            return project;
        }

        // Guid.Empty for a project in no group
        private static Guid groupOf(Project project)
        {
            return project.HasProjectGroupId ? lanravan.Guid.Convert(project.ProjectGroupId) : Guid.Empty;
        }

        private Project loadLatestProject(Guid projectId)
        {
            Guid version = pmSQL.getLatestVersionOfProject(projectId, VeoUser);
            if (version == Guid.Empty)
                return null;
            return pmSQL.LoadProject(projectId, version, VeoUser);
        }

        private void storeProject(Project project)
        {
            pmSQL.StoreProject(lanravan.Guid.Convert(project.Id), lanravan.Guid.Convert(project.Version), project, VeoUser);
        }
        #endregion

        #region Link sets and links
        public ProjectSGLinkSet CreateNewProjectSGLinkSet(string name)
        {
            ProjectSGLinkSet.Builder builder = ProjectSGLinkSet.CreateBuilder();
            builder.GroupId = lanravan.Guid.Convert(Guid.NewGuid());
            builder.Name = name;
            return builder.Build();
        }

        /// <summary>
        /// A link to a model stream not exported yet: a new scene id and no version.
        /// </summary>
        public ProjectSGLink CreateNewProjectSGLink(string name)
        {
            ProjectSGLink.Builder builder = ProjectSGLink.CreateBuilder();
            builder.SceneGraphId = lanravan.Guid.Convert(Guid.NewGuid());
            builder.SceneGraphVersion = lanravan.Guid.Convert(Guid.Empty);
            builder.Name = name;
            return builder.Build();
        }

        /// <summary>
        /// Gives the project the link set and stores it in the cache under its version.
        /// </summary>
        public void UpdateProjectSGLinkSet(ref Project project, ProjectSGLinkSet linkSet)
        {
            project = project.ToBuilder().SetProjectSgLinkSet(linkSet).Build();
            storeProject(project);
        }

        /// <summary>
        /// Replaces the project with its latest version in the cache and makes sure it has a link
        /// set (a new one named after the project when it has none).
        /// </summary>
        public void LoadProjectSGLinkSet(ref Project project)
        {
            Project stored = loadLatestProject(lanravan.Guid.Convert(project.Id));
            if (stored != null)
                project = stored;
            if (!project.HasProjectSgLinkSet)
                project = project.ToBuilder().SetProjectSgLinkSet(CreateNewProjectSGLinkSet(project.Name)).Build();
        }

        public ProjectSGLinkSet GetProjectSgLinkSet(Project project)
        {
            LoadProjectSGLinkSet(ref project);
            return project.ProjectSgLinkSet;
        }

        public List<ProjectSGLinkSet> GetProjectSgLinkGroups(ProjectSGLinkSet linkSet)
        {
            return linkSet == null ? new List<ProjectSGLinkSet>() : linkSet.LinkGroupList.ToList();
        }

        public List<ProjectSGLink> GetProjectSgLinkList(ProjectSGLinkSet linkSet)
        {
            return linkSet == null ? new List<ProjectSGLink>() : linkSet.LinkList.ToList();
        }

        /// <summary>
        /// The link pointed at the newest version of its model stream in the cache; unchanged when
        /// the cache holds none.
        /// </summary>
        public ProjectSGLink GetLatestModelStream(ProjectSGLink link)
        {
            Guid version = pmSQL.GetLatestVersionOfSceneGraph(lanravan.Guid.Convert(link.SceneGraphId), VeoUser, out _, out _, out _);
            if (version == Guid.Empty)
                return link;
            return link.ToBuilder().SetSceneGraphVersion(lanravan.Guid.Convert(version)).Build();
        }

        /// <summary>
        /// Project name and group names down to the group holding the link, joined by "/"; the
        /// project name alone when no group holds it.
        /// </summary>
        public string GetModelStreamPath(Project project, ProjectSGLink link)
        {
            if (project == null)
                return string.Empty;
            var path = new List<string>();
            ProjectSGLinkSet linkSet = GetProjectSgLinkSet(project);
            if (findGroupPath(linkSet, lanravan.Guid.Convert(link.SceneGraphId), path))
                path.RemoveAt(0);   // the root set carries the project's own name
            path.Insert(0, project.Name);
            return string.Join("/", path);
        }

        /// <summary>
        /// Names from the root node down to the selected node, joined by "/".
        /// </summary>
        public string GetModelStreamPath(StructureNode rootNode, StructureNode selectedNode)
        {
            var path = new List<string>();
            for (StructureNode node = selectedNode; node != null; node = node.Parent)
            {
                path.Insert(0, node.Name);
                if (node == rootNode)
                    break;
            }
            return string.Join("/", path);
        }

        private bool findGroupPath(ProjectSGLinkSet linkSet, Guid sceneId, List<string> path)
        {
            path.Add(linkSet.Name);
            if (linkSet.LinkList.Any(l => lanravan.Guid.Convert(l.SceneGraphId) == sceneId))
                return true;
            foreach (var group in linkSet.LinkGroupList)
                if (findGroupPath(group, sceneId, path))
                    return true;
            path.RemoveAt(path.Count - 1);
            return false;
        }
        #endregion

        #region Model streams
        /// <summary>
        /// The revisions of the link's version and those before it, newest first; empty when the
        /// cache holds no version of the stream.
        /// </summary>
        public List<StreamRevisionInfo> GetModelStreamHistory(ProjectSGLink link)
        {
            Guid sceneId = lanravan.Guid.Convert(link.SceneGraphId);
            Guid version = lanravan.Guid.Convert(link.SceneGraphVersion);
            if (version == Guid.Empty || !pmSQL.ContainsSceneGraphInfo(sceneId, version, VeoUser))
                return GetModelStreamHistory(sceneId);
            return getHistory(sceneId, version);
        }

        /// <summary>
        /// The revisions of the stream's newest version and those before it, newest first.
        /// </summary>
        public List<StreamRevisionInfo> GetModelStreamHistory(Guid sceneId)
        {
            Guid version = pmSQL.GetLatestVersionOfSceneGraph(sceneId, VeoUser, out _, out _, out _);
            if (version == Guid.Empty)
                return new List<StreamRevisionInfo>();
            return getHistory(sceneId, version);
        }

        private List<StreamRevisionInfo> getHistory(Guid sceneId, Guid version)
        {
            var history = new List<StreamRevisionInfo>();
            foreach (Guid v in pmSQL.GetVersionHistoryOldestToNewest(sceneId, version, VeoUser))
            {
                // the walk ends on the empty version before the first one
                if (v == Guid.Empty)
                    continue;
                DateTime revisionDate;
                Guid createdById;
                string createdByName, sourceFileName, revisionNote;
                Guid fingerprint;
                pmSQL.GetModelStreamRevisionInfo(sceneId, v, VeoUser, out revisionDate, out createdById, out createdByName,
                    out sourceFileName, out revisionNote, out fingerprint);
                history.Insert(0, new StreamRevisionInfo()
                {
                    SceneId = sceneId,
                    VersionId = v,
                    RevisionDate = revisionDate,
                    CreatedBy = createdByName,
                    CreatedByUserId = createdById,
                    SourceFileName = sourceFileName,
                    RevisionNote = revisionNote,
                    SourceFingerprintId = fingerprint,
                    IsNewRevision = false
                });
            }
            return history;
        }

        /// <summary>
        /// The root node of the link's version as the cache holds it, or null when it holds none.
        /// </summary>
        public SceneGraphRootNode GetSceneGraphRootNode(ProjectSGLink link)
        {
            Guid sceneId = lanravan.Guid.Convert(link.SceneGraphId);
            Guid version = lanravan.Guid.Convert(link.SceneGraphVersion);
            if (version == Guid.Empty || !pmSQL.ContainsSceneGraphInfo(sceneId, version, VeoUser))
                return null;

            lanravan.SceneGraphNode node_pb;
            PersistenceManagerResult result = pmSQL.LoadSceneGraphNode(sceneId, version, sceneId, out node_pb, false, VeoUser);
            if (!result.Success || node_pb == null)
                return null;
            SceneGraphRootNode root = new SceneGraphRootNode();
            root.FromProtoBuf(node_pb, false);
            pmSQL.LoadSceneGraphTags(sceneId, version, false, root);
            return root;
        }

        /// <summary>
        /// The export settings stored on the root node of the link's version, with the UI's
        /// settings made from them (one data stream); null and a null out value when the cache
        /// holds none.
        /// </summary>
        public ExportSettings GetSceneGraphExportSettings(ProjectSGLink link, out SceneGraphExportSettings sgExportSettings)
        {
            sgExportSettings = null;
            SceneGraphRootNode root = GetSceneGraphRootNode(link);
            if (root == null || root.ExportSettings == null)
                return null;
            sgExportSettings = root.ExportSettings;

            var parameterMap = new Dictionary<ExportParameterCategory, List<ExportParameter>>();
            foreach (ParameterMap map in sgExportSettings.ParameterMapList)
            {
                var category = new ExportParameterCategory(map.CategoryName);
                parameterMap[category] = map.ParamSetList
                    .Select(p => new ExportParameter(category, p.ParamKey, p.ExportVal, p.CreateTag, p.Alias))
                    .ToList();
            }
            DataStreamInfo dsInfo = new DataStreamInfo()
            {
                name = sgExportSettings.ModelStreamName,
                modelStreamName = sgExportSettings.ModelStreamName,
                sceneId = lanravan.Guid.Convert(link.SceneGraphId),
                sceneVersion = lanravan.Guid.Convert(link.SceneGraphVersion),
                projectName = sgExportSettings.ProjectName,
                projectVersion = sgExportSettings.HasProjectVersionId ? lanravan.Guid.Convert(sgExportSettings.ProjectVersionId) : Guid.Empty,
                originalExpSet = sgExportSettings,
                acadLines = sgExportSettings.ExportAcadLines,
                newParameterMap = parameterMap,
                newParameterOption = parameterMap.Count > 0 ? (int)EnumExportParameters.Custom : (int)EnumExportParameters.None,
                defaultTags = new Dictionary<EnumDefaultTag, bool>()
                {
                    {EnumDefaultTag.Material, true},
                    {EnumDefaultTag.Physical, true},
                    {EnumDefaultTag.RevitFamily, true},
                    {EnumDefaultTag.RevitFunction, true}
                }
            };
            return new ExportSettings()
            {
                DataStreams = new List<DataStreamInfo>() { dsInfo },
                UseRevitLocation = (int)sgExportSettings.ExportLocation
            };
        }

        public bool IsHidden(PersistenceManagerItem item)
        {
            return pmSQL.IsHidden(item, VeoUser);
        }
        #endregion
    }
}
