using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace ZenleNia.Interop.VEO
{
    /// <summary>
    /// The VEO ids (project, model stream scene and version) a Revit document keeps in extensible storage.
    /// </summary>
    public interface IVEOMetaData
    {
        Schema VeoMetaDataSchema { get; }

        Schema CreateVEOSchema();

        bool SetSceneId(Document document, Guid sceneId, Guid projectId);

        Guid GetProjectId(Document document);

        Guid GetSceneId(Document document);

        bool SetVersionId(Document document, Guid sceneId);

        Guid GetVersionId(Document document);

        Element GetProjectInfoElement(Document document);
    }
}
