using System;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace ZenleNia.Interop.VEO
{
    [Transaction(TransactionMode.Manual)]
    public class VEOMetaData : IVEOMetaData
    {
        /// <summary>
        /// Gets the VEO Metadata schema
        /// </summary>
        private Schema _veoMetaDataSchema;
        public Schema VeoMetaDataSchema => _veoMetaDataSchema ?? (_veoMetaDataSchema = CreateVEOSchema());


        /// <summary>
        /// Creates the schema for the metadata that VEO uses
        /// </summary>
        /// <returns></returns>
        public Schema CreateVEOSchema()
        {
            Schema existingSchema = Schema.Lookup(new Guid("B78C2DF4-6BE7-4CD7-932D-6084918E7429"));
            if (existingSchema != null) return existingSchema;

            SchemaBuilder veoMetaDataSchemaBuilder = new SchemaBuilder(new Guid("B78C2DF4-6BE7-4CD7-932D-6084918E7429"));
            veoMetaDataSchemaBuilder.SetReadAccessLevel(AccessLevel.Public);
            veoMetaDataSchemaBuilder.SetWriteAccessLevel(AccessLevel.Public);
            veoMetaDataSchemaBuilder.SetVendorId("MITAREL");
            veoMetaDataSchemaBuilder.SetApplicationGUID(new System.Guid("A6E8CB40-5931-11E2-BCFD-0800200C9A66"));

            FieldBuilder projectIdFieldBuilder = veoMetaDataSchemaBuilder.AddSimpleField("VeoProjectId", typeof(Guid));
            projectIdFieldBuilder.SetDocumentation("The VEO Project Id that this file has been last exported to.");

            FieldBuilder sceneIdFieldBuilder = veoMetaDataSchemaBuilder.AddSimpleField("VeoSceneId", typeof(Guid));
            sceneIdFieldBuilder.SetDocumentation("The Model Stream Scene Id that this file has been last exported to.");

            FieldBuilder versionIdFieldBuilder = veoMetaDataSchemaBuilder.AddSimpleField("VeoVersionId", typeof(Guid));
            versionIdFieldBuilder.SetDocumentation("The Model Stream Version Id that this file has been last exported to.");

            veoMetaDataSchemaBuilder.SetSchemaName("VEOMetaData");
            return veoMetaDataSchemaBuilder.Finish();
        }

        /// <summary>
        /// Sets the sceneId and projectId in a VEOMetaData entity
        /// </summary>
        /// <param name="document"></param>
        /// <param name="sceneId"></param>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public bool SetSceneId(Document document, Guid sceneId, Guid projectId)
        {
            if (isFileReadOnly(document)) return false;

            Element projectInfo = GetProjectInfoElement(document);
            if (projectInfo == null) return false;

            Entity metaDataEntity = new Entity(VeoMetaDataSchema);
            Field sceneIdField = VeoMetaDataSchema.GetField("VeoSceneId");
            metaDataEntity.Set(sceneIdField, sceneId);

            Field projectIdField = VeoMetaDataSchema.GetField("VeoProjectId");
            metaDataEntity.Set(projectIdField, projectId);

            return SetEntity(document, projectInfo, metaDataEntity, "SetProjectAndSceneId");
        }

        /// <summary>
        /// Gets the projectId from a VEOMetaData entity
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public Guid GetProjectId(Document document)
        {
            Element projectInfo = GetProjectInfoElement(document);
            if (projectInfo == null) return Guid.Empty;

            Entity veoMetaDataEntity = projectInfo.GetEntity(VeoMetaDataSchema);

            return veoMetaDataEntity.Schema != null ? veoMetaDataEntity.Get<Guid>(VeoMetaDataSchema.GetField("VeoProjectId")) : Guid.Empty;
        }

        /// <summary>
        /// Gets the sceneId from a VEOMetaData entity
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public Guid GetSceneId(Document document)
        {
            Element projectInfo = GetProjectInfoElement(document);
            if (projectInfo == null) return Guid.Empty;

            Entity veoMetaDataEntity = projectInfo.GetEntity(VeoMetaDataSchema);

            return veoMetaDataEntity.Schema != null ? veoMetaDataEntity.Get<Guid>(VeoMetaDataSchema.GetField("VeoSceneId")) : Guid.Empty;
        }

        /// <summary>
        /// Sets the versionId in a VEOMetaData entity
        /// </summary>
        /// <param name="document"></param>
        /// <param name="sceneId"></param>
        /// <returns></returns>
        public bool SetVersionId(Document document, Guid sceneId)
        {
            if (isFileReadOnly(document)) return false;

            Element projectInfo = GetProjectInfoElement(document);
            if (projectInfo == null) return false;

            Entity metaDataEntity = projectInfo.GetEntity(VeoMetaDataSchema);
            if (!metaDataEntity.IsValid()) metaDataEntity = new Entity(VeoMetaDataSchema);
            Field sceneIdField = VeoMetaDataSchema.GetField("VeoVersionId");
            metaDataEntity.Set(sceneIdField, sceneId);

            return SetEntity(document, projectInfo, metaDataEntity, "SetVersionId");
        }

        /// <summary>
        /// Gets the versionId from a VEOMetaData entity
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public Guid GetVersionId(Document document)
        {
            Element projectInfo = GetProjectInfoElement(document);
            if (projectInfo == null) return Guid.Empty;

            Entity veoMetaDataEntity = projectInfo.GetEntity(VeoMetaDataSchema);

            return veoMetaDataEntity.Schema != null ? veoMetaDataEntity.Get<Guid>(VeoMetaDataSchema.GetField("VeoVersionId")) : Guid.Empty;
        }

        /// <summary>
        /// Gets the ProjectInfo element in the passed document
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public Element GetProjectInfoElement(Document document)
        {
            FilteredElementCollector projectInfoCollector = new FilteredElementCollector(document);
            return projectInfoCollector.OfCategory(BuiltInCategory.OST_ProjectInformation).FirstElement();
        }

        /// <summary>
        /// Detirmines if the model is read only.  If so, the VEO Metadata cannot be modified
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        private bool isFileReadOnly(Document document)
        {
            return document.IsReadOnlyFile || document.IsReadOnly || document.IsWorkshared;
        }

        /// <summary>
        /// Sets the entity to the element
        /// </summary>
        /// <param name="document"></param>
        /// <param name="element"></param>
        /// <param name="entity"></param>
        /// <param name="transactionName"></param>
        /// <returns></returns>
        private bool SetEntity(Document document, Element element, Entity entity, string transactionName)
        {
            bool result;
            try
            {
                using (Transaction t = new Transaction(document, transactionName))
                {
                    t.Start();
                    element.SetEntity(entity);
                    t.Commit();
                }
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }
    }
}
