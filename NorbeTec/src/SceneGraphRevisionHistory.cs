using System;
using System.Collections.Generic;
using NorbeTec.Interfaces;

namespace NorbeTec
{
    public class SceneGraphRevisionHistory
    {
        List<Guid> historyReverse = new List<Guid>();
        List<Guid> historyForward = new List<Guid>();

        public List<Guid> VersionList_NewestToOldest()
        {
            return historyReverse;
        }
        public List<Guid> VersionList_OldestToNewest()
        {
            if (historyForward.Count != historyReverse.Count)
            {
                Stack<Guid> reversed = new Stack<Guid>();
                foreach (var g in historyReverse)
                {
                    reversed.Push(g);
                }

                historyForward.Clear();
                while (reversed.Count > 0)
                {
                    historyForward.Add(reversed.Pop());
                }
            }
            return historyForward;
        }

        public void AddRevision_NewestToOldest(Guid v)
        {
            historyReverse.Add(v);
        }
    }

    /// <summary>
    /// Provides method to get the ordered revision history for a Scene Graph. When an altered version is
    /// written for a given Scene Graph, we need to walk the revision history (i.e. starting from the new
    /// version, traverse the previous versions back to the beginning of the vesion hisotry). Rather than
    /// walking the version history when needed over and over, the goal of making this an object in its
    /// own right was to cache the result to at least reduce the disk hits. So general algorithm becomes:
    ///     1) Client wants to write an altered scene graph, calls SceneGraphWriter::writeSceneChange,
    ///     2) SceneGraphWriter::writeSceneChange calls SceneGraphRevisionHistoryCache::GetRevisionHistory
    ///     3) If the revision history is not contained for the version being altered, then do the required traversal
    ///        and add it to the cache
    ///     4) Return the version list for the scene graph
    /// 
    /// Note that there shouldn't be any case in which a revision history needs to be updated. Once the change
    /// goes into effect, all the previous version will be read-only. There is a remote case where if a change
    /// is "undone," then there is a potential to destroy a branch in the version history, and a new branch
    /// could be created, but this shouldn't really matter for the write operation.
    /// 
    /// The cache should get cleared after the each change is written. (i.e. one SceneGraphRevisionHistoryCache
    /// should only exist for one single operation)
    /// </summary>
    public class SceneGraphRevisionHistoryCache
    {
        IPersistenceManager pm;

        Dictionary<KeyValuePair<Guid, Guid>, SceneGraphRevisionHistory>
            revisionHistoryMap =
                new Dictionary<KeyValuePair<Guid, Guid>, SceneGraphRevisionHistory>();

        public SceneGraphRevisionHistoryCache(IPersistenceManager pm)
        {
            this.pm = pm;
        }

        public SceneGraphRevisionHistory GetRevisionHistory(Guid sceneId, Guid sceneVersion, PelteFen.User user)
        {
            var key = new KeyValuePair<Guid, Guid>(sceneId, sceneVersion);
            if (!revisionHistoryMap.ContainsKey(key))
            {
                SceneGraphRevisionHistory
                    history = new SceneGraphRevisionHistory();

                Guid traverser = sceneVersion;
                history.AddRevision_NewestToOldest(traverser);
                do
                {
                    var original = traverser;
                    var sceneInfo = pm.LoadSceneGraphInfo(sceneId, traverser, user);

                    // When we are loading inside a Interleaved SGV write command, we can get an end-of-git-loop condition
                    // so just break loop.  The result will be in immediate history, not committed to disk.
                    if (sceneInfo == null)
                        break;

                    traverser = lanravan.Guid.Convert(sceneInfo.PreviousVersion);
                    if (original == traverser)
                    {
                        Console.WriteLine("WARNING!!!! Preventing infinite loop in SceneGraphRevisionHistoryCache::GetRevisionHistory()");
                        traverser = Guid.Empty;
                    }
                    history.AddRevision_NewestToOldest(traverser);

                } while (traverser != Guid.Empty);

                revisionHistoryMap[key] = history;
            }

            return revisionHistoryMap[key];
        }
    }
}
