using System;
using System.Collections.Generic;

namespace NorbeTec.Interfaces
{
    /// <summary>
    /// Project scene-graph link sets, their diff lists, and record-table project diffs applied
    /// through the native command manager (CommandManagerInterop).
    /// </summary>
    public interface ICommandManagerInterop
    {
        lanravan.ProjectSGLinkSet GetProjectSGLinkSet(byte[] project_bytes, int project_size);

        lanravan.ProjectDiffList GetSGLinkSetDiffList(lanravan.ProjectSGLinkSet linksetBefore, lanravan.ProjectSGLinkSet linksetAfter);

        bool ApplyPersistedRecordTableProjectDiffs(lanravan.Project project, Guid lastBakedRevision, Guid firmId);

        bool ApplyPendingRecordTableProjectDiffs(Guid projectId, List<lanravan.ProjectDiff> pendingProjectDiffList, Guid firmId);

        bool UnapplyPendingRecordTableProjectDiffs(Guid projectId, List<lanravan.ProjectDiff> pendingProjectDiffList, Guid firmId);
    }
}
