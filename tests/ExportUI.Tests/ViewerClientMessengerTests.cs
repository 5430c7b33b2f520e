/*
 * Checks ViewerClientMessenger's requests and catalog sends against a Viewer set up by
 * ViewerSession. The session writes the port the messenger reads, so in each using pair the
 * session is built first and disposed last. The first test reads the cache path, the user and the
 * loaded project. The second sends a one-item incremental catalog and inspects what the Viewer
 * received. The third covers a Viewer that was never started and one stopped after the messenger
 * opened.
 */
using System.Collections.Generic;
using System.Linq;

using ExportUI.Interop;
using Xunit;
using Guid = System.Guid;
using PersistenceManagerItem = NorbeTec.PersistenceManagerItem;

namespace ExportUITests
{
    /// <summary>
    /// ViewerClientMessenger against the viewer stand-in, found through the port in ExportUI.dll.config.
    /// </summary>
    [Collection("Viewer")]
    public class ViewerClientMessengerTests
    {
        [Fact]
        public void Requests_AreAnsweredFromTheViewersState()
        {
            // The session comes first so the config file already names its port when the messenger
            // is created.
            using (ViewerSession session = new ViewerSession(true))
            using (ViewerClientMessenger messenger = new ViewerClientMessenger())
            {
                Assert.True(messenger.IsOpen());

                Assert.Equal(session.CachePath, messenger.RequestCachePath());

                bool isOnline;
                // RequestUser returns the user and reports through isOnline whether the Viewer
                // answered; the session's protobuf ids are converted before comparing.
                PelteFen.User user = messenger.RequestUser(out isOnline);
                Assert.True(isOnline);
                Assert.Equal("Test User", user.UserName);
                Assert.Equal(lanravan.Guid.Convert(session.User.UserId), user.UserId);
                Assert.Equal(lanravan.Guid.Convert(session.User.FirmId), user.FirmId);

                Assert.Equal(session.CurrentProject, messenger.RequestProjectLoaded());
            }
        }

        [Fact]
        public void IncrementalItemCatalog_IsAcknowledged_AndReachesTheViewerForTheProject()
        {
            using (ViewerSession session = new ViewerSession(true))
            using (ViewerClientMessenger messenger = new ViewerClientMessenger())
            {
                messenger.IsOpen();
                Guid projectId = Guid.NewGuid();
                var item = new PersistenceManagerItem()
                {
                    type = lanravan.PersistenceManagerItem.Types.ItemType.SCENE_GRAPH_INFO,
                    id = Guid.NewGuid(),
                    version = Guid.NewGuid(),
                    name = "Level 1",
                    byteSize = 100
                };
                // The user sent with the catalog is built from the session's protobuf user through
                // FromProtoBuf.
                var user = new PelteFen.User();
                user.FromProtoBuf(session.User);

                // true means the Viewer acknowledged the send; it must then hold exactly one
                // catalog, not marked full, with one project catalog for projectId containing only
                // item.
                Assert.True(messenger.SendViewerIncrementalItemCatalog(new List<PersistenceManagerItem>() { item }, projectId, user));

                lanravan.PersistenceManagerItemCatalog catalog = session.Viewer.Catalogs.Single();
                Assert.False(catalog.IsFullCatalog);
                lanravan.ProjectItemCatalog projectCatalog = catalog.ProjectCatalogList.Single();
                Assert.Equal(projectId, lanravan.Guid.Convert(projectCatalog.ProjectId));
                Assert.Equal(item.id, lanravan.Guid.Convert(projectCatalog.ItemList.Single().Id));
            }
        }

        [Fact]
        public void WithoutAViewer_IsNotOpen_AndAfterTheViewerHasGone_UserIsOfflineAndTheCatalogIsNotAcknowledged()
        {
            // With false the Viewer is built but never started, so the messenger finds nothing to
            // open.
            using (new ViewerSession(false))
            using (ViewerClientMessenger messenger = new ViewerClientMessenger())
            {
                Assert.False(messenger.IsOpen());
            }

            using (ViewerSession session = new ViewerSession(true))
            using (ViewerClientMessenger messenger = new ViewerClientMessenger())
            {
                Assert.True(messenger.IsOpen());
                // Stopping the Viewer after IsOpen succeeded shows how the messenger behaves once
                // the Viewer has gone.
                session.StopViewer();

                // isOnline is preset to true, so the assert below shows that RequestUser cleared
                // it.
                bool isOnline = true;
                PelteFen.User user = messenger.RequestUser(out isOnline);

                Assert.False(isOnline);
                Assert.Equal(Guid.Empty, user.UserId);
                // Even an empty catalog is not acknowledged without the Viewer.
                Assert.False(messenger.SendViewerIncrementalItemCatalog(new List<PersistenceManagerItem>(), Guid.NewGuid(), user));
            }
        }
    }
}
