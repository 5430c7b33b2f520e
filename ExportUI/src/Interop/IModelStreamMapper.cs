/*
 * Maps each export file to its project scene-graph link, for new or existing projects, using
 * persistence items.
 */
using System.Collections.Generic;
using ExportUI.Base;
using lanravan;
using ExportFile = ExportUI.Base.ExportFile;
using PersistenceManagerItem = NorbeTec.PersistenceManagerItem;
using NorbeTec;

namespace ExportUI.Interop
{
    public interface IModelStreamMapper
    {
        Dictionary<ExportFile, ProjectSGLink> CreateModelStreamMap(bool isNew, Project project, List<ExportFile> fileList, List<PersistenceManagerItem> modelItemList);
    }
}
