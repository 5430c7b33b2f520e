using ExportUI.Interop;
using Guid = System.Guid;

namespace ExportUITests
{
    /// <summary>
    /// Writes model stream versions into the cache the way an export leaves them: the version's
    /// SceneGraphInfo (naming its previous version) and its revision information.
    /// </summary>
    internal static class CacheStreams
    {
        internal static void StoreVersion(Guid sceneId, Guid version, Guid previousVersion, string name, Guid projectId,
            string sourceFileName, string note, Guid fingerprint)
        {
            VEOInterop veo = VEOInterop.Instance;
            lanravan.SceneGraphInfo.Builder info = lanravan.SceneGraphInfo.CreateBuilder();
            info.Id = lanravan.Guid.Convert(sceneId);
            info.Version = lanravan.Guid.Convert(version);
            info.PreviousVersion = lanravan.Guid.Convert(previousVersion);
            veo.pmSQL.StoreSceneGraphInfo(sceneId, version, name, projectId, info.Build(), veo.VeoUser);
            veo.pmSQL.SetModelStreamRevisionInfo(sceneId, version, veo.VeoUser, veo.VeoUser.UserName, sourceFileName, note, fingerprint);
        }
    }
}
