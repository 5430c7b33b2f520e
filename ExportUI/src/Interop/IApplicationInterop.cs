/*
 * Contract each host application implements so the shared exporter can read documents and
 * parameters and store project and scene Guids in the host file. Implementations take ExportFile
 * descriptors rather than host objects. The two PreLaunchCheck variants report failure through
 * errorMsg and hand back the project id as out parameters.
 */
using System;
using System.Collections.Generic;
using ExportUI.Base;

namespace ExportUI.Interop
{
    public interface IApplicationInterop
    {
        bool PreLaunchCheck(out string errorMsg, out Guid projectId);

        bool PreLaunchCheckWithoutVisibility(out string errorMsg, out Guid projectId);

        ApplicationHostInfo GetAppHostInfo();

        List<ExportFile> GetLinkedExportFiles(ExportFile exportFile);

        ExportFile GetActiveFile();

        List<ExportParameterCategory> GetCompleteDocParameterCategoryList(ExportFile exportFile);

        /// <summary>
        /// Limited to the EnumExportOption scope, unlike the complete list above.
        /// </summary>
        List<ExportParameterCategory> GetDocParameterCategoryList(ExportFile exportFile, EnumExportOption exportOption);

        List<ExportParameter> GetDocParameterList(ExportFile exportFile, ExportParameterCategory exportParameterCategory);

        bool SetVeoProjectIdToFile(ExportFile exportFile, Guid pid);

        Guid GetVeoProjectIdFromFile(ExportFile exportFile);

        bool SetFileSceneId(ExportFile exportFile, Guid sceneId, Guid projectId);       //  for holding latest veo scene id

        Guid GetFileSceneId(ExportFile exportFile);                                     //  for holding latest veo scene id

        bool IsVisibilityAvailable();
    }

}
