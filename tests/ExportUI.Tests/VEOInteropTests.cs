/*
 * Exercises VEOInterop against a running Viewer from ViewerSession. The first test checks the
 * cache path and user that VEOInterop reports. It then stores a project with a one-link link set,
 * reloads it from only its id and name, and checks the project lists. The second test writes two
 * chained model-stream versions straight into the cache with CacheStreams, then reads their
 * history back through links pointing at each version. Each test takes VEOInterop.Instance inside
 * the session and disposes it in a finally block before the session ends.
 */
using System.Linq;

using ExportUI.Base;
using ExportUI.Interop;
using lanravan;
using Xunit;
using Guid = System.Guid;

namespace ExportUITests
{
    /// <summary>
    /// VEOInterop on the cache folder and user the viewer stand-in names.
    /// </summary>
    [Collection("Viewer")]
    public class VEOInteropTests
    {
        [Fact]
        public void ProjectLinkSetAndLink_AreStoredInTheViewersCache_AndReadBack()
        {
            // Passing true starts the Viewer, so the path and user VEOInterop reports can be
            // compared with the session's own folder and user.
            using (ViewerSession session = new ViewerSession(true))
            {
                VEOInterop veo = VEOInterop.Instance;
                // The finally block disposes veo even when an assertion throws, and it runs before
                // the session stops the Viewer and deletes the cache folder.
                try
                {
                    Assert.Equal(session.CachePath, veo.VeoCachePath);
                    Assert.Equal("Test User", veo.VeoUser.UserName);

                    Project project = veo.CreateNewProject("Tower");
                    ProjectSGLink link = veo.CreateNewProjectSGLink("Level 1");
                    ProjectSGLinkSet linkSet = veo.CreateNewProjectSGLinkSet(project.Name).ToBuilder().AddLink(link).Build();
                    // project is passed by ref, and its Version afterwards is the value the
                    // reloaded project must match below.
                    veo.UpdateProjectSGLinkSet(ref project, linkSet);

                    // loaded starts with only the id, an empty version and the name, so
                    // LoadProjectSGLinkSet itself must fill in the version, structure node and
                    // link set from the cache.
                    Project loaded = Project.CreateBuilder().SetId(project.Id).SetVersion(lanravan.Guid.Convert(Guid.Empty)).SetName("Tower").Build();
                    veo.LoadProjectSGLinkSet(ref loaded);
                    Assert.Equal(project.Version, loaded.Version);
                    Assert.Equal(project.Id, loaded.ProjectStructureNode.ProjectId); // AutoMap walks the project's structure from it
                    // Single also checks that the reloaded set holds exactly the one link added
                    // above.
                    ProjectSGLink loadedLink = veo.GetProjectSgLinkList(loaded.ProjectSgLinkSet).Single();
                    Assert.Equal("Level 1", loadedLink.Name);
                    Assert.Equal(link.SceneGraphId, loadedLink.SceneGraphId);
                    // A link created without a scene-graph version reads back with the empty Guid
                    // as its version.
                    Assert.Equal(Guid.Empty, lanravan.Guid.Convert(loadedLink.SceneGraphVersion));
                    Assert.Equal("Tower", veo.GetModelStreamPath(loaded, loadedLink));

                    // Both flags are passed as true, and the result must include the new project;
                    // the structure cache must then hold a node under the project's id named
                    // Tower.
                    Assert.Contains(veo.GetRootProjects(true, true), p => p.Id.Equals(project.Id));
                    Assert.Equal("Tower", veo.ProjectStructureCache.Single(n => n.Guid == lanravan.Guid.Convert(project.Id)).Name);
                }
                finally
                {
                    veo.Dispose();
                }
            }
        }

        [Fact]
        public void ModelStreamHistory_IsReadBackNewestFirst_FromTheLinksVersionOrTheLatest()
        {
            using (ViewerSession session = new ViewerSession(true))
            {
                VEOInterop veo = VEOInterop.Instance;
                try
                {
                    Project project = veo.CreateNewProject("Tower");
                    Guid projectId = lanravan.Guid.Convert(project.Id);
                    Guid sceneId = Guid.NewGuid(), v1 = Guid.NewGuid(), v2 = Guid.NewGuid();
                    Guid fingerprint = Guid.NewGuid();
                    // v1 is stored with the empty Guid as its previous version and v2 with v1,
                    // chaining two versions of sceneId under the project with one source file name
                    // and fingerprint.
                    CacheStreams.StoreVersion(sceneId, v1, Guid.Empty, "Level 1", projectId, "tower.rvt", "first", fingerprint);
                    CacheStreams.StoreVersion(sceneId, v2, v1, "Level 1", projectId, "tower.rvt", "second", fingerprint);

                    // The link points at v2, the newest version, so the history starts there and
                    // follows previous versions back.
                    ProjectSGLink link = veo.CreateNewProjectSGLink("Level 1").ToBuilder()
                        .SetSceneGraphId(lanravan.Guid.Convert(sceneId)).SetSceneGraphVersion(lanravan.Guid.Convert(v2)).Build();
                    var history = veo.GetModelStreamHistory(link);

                    // Newest first: v2 then v1, with the notes in the same reversed order of
                    // storing.
                    Assert.Equal(new[] { v2, v1 }, history.Select(r => r.VersionId));
                    Assert.Equal(new[] { "second", "first" }, history.Select(r => r.RevisionNote));
                    Assert.All(history, r =>
                    {
                        Assert.Equal(sceneId, r.SceneId);
                        Assert.Equal("tower.rvt", r.SourceFileName);
                        Assert.Equal(fingerprint, r.SourceFingerprintId);
                        // CreatedBy is the session's user name, although StoreVersion was given no
                        // user.
                        Assert.Equal("Test User", r.CreatedBy);
                    });

                    // the first version's link reads only its own history
                    var first = veo.GetModelStreamHistory(link.ToBuilder().SetSceneGraphVersion(lanravan.Guid.Convert(v1)).Build());
                    Assert.Equal(new[] { v1 }, first.Select(r => r.VersionId));

                    // a stream the cache does not hold has no history
                    Assert.Empty(veo.GetModelStreamHistory(veo.CreateNewProjectSGLink("Level 2")));
                }
                finally
                {
                    veo.Dispose();
                }
            }
        }
    }
}
