/*
 * Connects the VEO export UI to a running Revit session. The UI refers to models through
 * ExportFile values, and this code maps them back to open Revit documents by path. It then reads
 * from those documents: linked models, categories, parameters, and VEO project and scene ids. It
 * also runs the pre-export checks and builds the VEO ribbon tab. The Revit application objects
 * come from RevitCommandData.Instance whenever it has them, and otherwise from the values last
 * stored in this object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.ProtocolBuffers;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Visual;
using ExportUI.Interop;
using ExportUI.Base;
using ZenleNia.Interop.VEO;
using System.Windows;
using ExportUI;
using log4net;
using Autodesk.Revit.UI;
using ExportUI.Properties;
using ExportUI.Extensions;


namespace ZenleNia.Interop.Revit
{
    /// <summary>
    /// Revit Interop Wrapper
    /// </summary>
    public class RevitInterop : RevitInteropBase
    {

        /// <summary>
        /// Adds nothing to the base class; it only makes the abstract RevitInteropBase
        /// constructible.
        /// </summary>
        public RevitInterop() : base() { }


    }

    /// <summary>
    /// Holds every interop member; most calls start by resolving an ExportFile to an open Document
    /// through GetDocumentFromExportFile.
    /// </summary>
    public abstract class RevitInteropBase : IDisposable, IApplicationInterop
    {
        #region Private variables
        /// <summary>
        /// Fallback application used only while RevitCommandData.Instance.Application is null; it
        /// is overwritten by the singleton's value on every read where that value exists.
        /// </summary>
        Autodesk.Revit.ApplicationServices.Application _app = null;
        /// <summary>
        /// Fallback UIApplication, refreshed from RevitCommandData.Instance.UIApplication in the
        /// same way as _app.
        /// </summary>
        Autodesk.Revit.UI.UIApplication _uiapp = null;

        
        #endregion

        #region Protected Properties

        /// <summary>
        /// The Revit Application instance.
        /// </summary>
        protected Autodesk.Revit.ApplicationServices.Application App
        {
            // Prefers the singleton's current application and caches it, so a value set through
            // the setter is returned only while the singleton has none.
            get
            {
                if (RevitCommandData.Instance.Application != null)
                    _app = RevitCommandData.Instance.Application;

                return _app;
            }

            set
            {
                _app = value;
            }
        }

        /// <summary>
        /// The Revit UIApplication instance.
        /// </summary>
        protected Autodesk.Revit.UI.UIApplication UIApplication
        {
            // Same refresh-then-cache rule as App; the active document and selection used
            // elsewhere are read through this property.
            get
            {
                if (RevitCommandData.Instance.UIApplication != null)
                    _uiapp = RevitCommandData.Instance.UIApplication;

                return _uiapp;
            }
            set
            {
                _uiapp = value;
            }
        }

        #endregion
       
        #region IApplicationInterop implementations

        /// <summary>
        /// Runs the saved-model check first, so an unsaved model never reaches the 3D-view prompt.
        /// Outside a 3D view the user may still continue: OK returns true and keeps the project id
        /// already found. Cancel clears it to Guid.Empty and fails with "Not in 3D view".
        /// </summary>
        public bool PreLaunchCheck(out string errorMsg, out Guid projectId)
        {            
            if(!PreLaunchCheckWithoutVisibility(out errorMsg, out projectId))
                return false;

            if (!IsVisibilityAvailable())
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("You are not exporting from a 3D view. Export Visible option will not be available.", "VEO Exporter", System.Windows.Forms.MessageBoxButtons.OKCancel);

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                }
                else
                {
                    projectId = Guid.Empty;
                    errorMsg = "Not in 3D view";
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Works on the active document only. An unsaved Revit document has an empty PathName, so
        /// both the file name and the path of the ExportFile come out empty, and the check stops
        /// there with a message box.
        /// </summary>
        public bool PreLaunchCheckWithoutVisibility(out string errorMsg, out Guid projectId)
        {
            var exportFile = GetActiveFile();

            // The model has to be saved before it can be exported
            if (exportFile.FileName == "" || (exportFile.FilePath == ""))
            {
                System.Windows.Forms.MessageBox.Show("Please save the model file first.", "VEO Exporter");
                errorMsg = "Model needs to be saved first";
                projectId = Guid.Empty;
                return false;
            }

            // Yields Guid.Empty when no open document has this path.
            projectId = this.GetVeoProjectIdFromFile(exportFile);

             errorMsg = "No error found";
            return true;
        }
       
        /// <summary>
        /// Copies the name, build and version number of the running Revit application into the host
        /// description sent with an export.
        /// </summary>
        public virtual ApplicationHostInfo GetAppHostInfo()
        {
            ApplicationHostInfo hostInfo = new ApplicationHostInfo
            {
                HostApplication = App.VersionName,
                HostApplicationType = EnumApplicationHostType.Revit,
                HostApplicationVersion = App.VersionBuild,
                HostApplicationVersionNumber = App.VersionNumber
            };
            return hostInfo;
        }

        /// <summary>
        /// Finds the open document whose path matches the export file.
        /// </summary>
        /// <param name="exportFile"></param>
        public virtual Document GetDocumentFromExportFile(ExportFile exportFile)
        {
            // Matches on the exact PathName string, so the same file reached through a differently
            // written path is not found; null is returned when nothing matches.
            List<Autodesk.Revit.DB.Document> docs = App.Documents.Cast<Document>().ToList();
            return docs.FirstOrDefault(a => a.PathName == exportFile.FilePath);
        }

        /// <summary>
        /// Keeps positions aligned with the input, so an entry is null wherever its file is not
        /// open.
        /// </summary>
        public virtual List<Document> GetDocumentListFromExportFiles(List<ExportFile> exportFiles)
        {
            List<Document> documents = new List<Document>();
            foreach (var exportFile in exportFiles)
            {
                documents.Add(GetDocumentFromExportFile(exportFile));
            }
            return documents;
        }


        /// <summary>
        /// Returns only those linked models that are also loaded in the session. The match is by
        /// file name alone, so a link to Struct.rvt matches any loaded Struct.rvt, whatever its
        /// folder.
        /// </summary>
        public virtual List<ExportFile> GetLinkedExportFiles(ExportFile exportFile)
        {
            var doc = GetDocumentFromExportFile(exportFile);
            List<Document> linkedDocs = ExportRevitToM6.getDocsLinkedFromActiveDoc(doc);          
            List<string> docNames = new List<string>();
            foreach (Document loadedDoc in App.Documents.Cast<Document>())
            {
                docNames.Add(Path.GetFileName(loadedDoc.PathName));
            }

            List<ExportFile> linkedFiles = new List<ExportFile>();
            foreach (var ld in linkedDocs)
            {
                var docName = Path.GetFileName(ld.PathName);
                // Ordinal string equality, so the file name must match exactly, including case.
                var name = docNames.FirstOrDefault(a => a.Equals(docName));
                if (name == null)
                {
                    // do nothing
                }
                else
                {
                    Guid docId = ExportRevitToM6.GetDocumentFingerprint(ld);
                    // Each linked file is reported in meters with false in the last argument,
                    // where GetActiveFile passes true. Its id is the document fingerprint rather
                    // than a stored VEO id.
                    ExportFile st = new ExportFile(docName, ld.PathName, docId, EnumExportFileUOM.Meters.ToString(), false);
                    linkedFiles.Add(st);
                }
            }
            return linkedFiles;
        }

        public virtual bool IsFileReadOnly(ExportFile exportFile)
        {
            var doc = GetDocumentFromExportFile(exportFile);
            // True if either the document is read-only or its file on disk is.
            return doc.IsReadOnly || doc.IsReadOnlyFile;
        }

        /// <summary>
        /// Lists every category in the document's settings, whether or not any element uses it. The
        /// list is sorted by name without regard to case, and duplicate names are kept.
        /// </summary>
        public List<ExportParameterCategory> GetCompleteDocParameterCategoryList(ExportFile exportFile)
        {
            var doc = GetDocumentFromExportFile(exportFile);
            Categories cats = doc.Settings.Categories;

            List<ExportParameterCategory> parameterList = new List<ExportParameterCategory>();
            foreach (Category cat in cats)
                parameterList.Add(new ExportParameterCategory(cat.Name));

            parameterList.Sort((p1, p2) => string.Compare(p1.CategoryName, p2.CategoryName, StringComparison.OrdinalIgnoreCase));
            return parameterList;
        }

        /// <summary>
        /// 
        /// Extract VEO ProjectId from Revit
        /// </summary>
        /// <param name="exportFile"></param>
        /// <returns></returns>
        public Guid GetVeoProjectIdFromFile(ExportFile exportFile)
        {
            // An id is read only when the file's document is open; otherwise the result is
            // Guid.Empty.
            Guid projectId = Guid.Empty;
            var doc = GetDocumentFromExportFile(exportFile);
            return doc == null ? Guid.Empty : GetRevitProjectId(doc);
        }


        public Guid GetRevitProjectId(Document doc)
        {
            // A new VEOMetaData is created for each call, so no state is kept between reads.
            var vod = new VEOMetaData();
            return vod.GetProjectId(doc);
        }

        /// <summary>
        /// Store VEO ProjectId to Revit. Revit plugin will set the value
        /// </summary>
        /// <param name="exportFile"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        public bool SetVeoProjectIdToFile(ExportFile exportFile, Guid pid)
        {
            return true;
        }

        /// <summary>
        /// 
        /// Save VEOSceneId to Revit
        /// </summary>
        /// <param name="exportFile"></param>
        /// <param name="sceneId"></param>
        /// <returns></returns>
        public bool SetFileSceneId(ExportFile exportFile, Guid sceneId, Guid projectId)
        {
            // Fails with false when the file is not open, without writing anything.
            var doc = GetDocumentFromExportFile(exportFile);
            return doc == null
                ? false
                : SetFileSceneId(doc, sceneId, projectId);
        }

        public bool SetFileSceneId(Document document, Guid sceneId, Guid projectId)
        {
            var vod = new VEOMetaData();
            return vod.SetSceneId(document, sceneId, projectId);
        }

        /// <summary>
        /// Extract VEOSceneId from Revit
        /// </summary>
        /// <param name="exportFile"></param>
        /// <returns></returns>
        public Guid GetFileSceneId(ExportFile exportFile)
        {
            // Returns Guid.Empty when the file is not open, mirroring GetVeoProjectIdFromFile.
            var doc = GetDocumentFromExportFile(exportFile);
            return doc == null
                ? Guid.Empty
               : GetFileSceneId(doc);
        }

        public Guid GetFileSceneId(Document document)
        {
            var vod = new VEOMetaData();
            return vod.GetSceneId(document);
        }

        /// <summary>
        /// Get the current doc
        /// </summary>
        public virtual ExportFile GetActiveFile()
        {
            // Always reflects the document shown in the active UI view, not any other open
            // document. The fingerprint serves as its id.
            Document activeDoc = UIApplication.ActiveUIDocument.Document;

            Guid docId = ExportRevitToM6.GetDocumentFingerprint(activeDoc);
            return new ExportFile(Path.GetFileName(activeDoc.PathName), activeDoc.PathName, docId, EnumExportFileUOM.Meters.ToString(), true);
        }

        /// <summary>
        /// With the Selected option the result comes from the current UI selection, not from
        /// exportFile's document. The list holds each selected element's category name once, and an
        /// empty selection gives an empty list.
        /// </summary>
        public List<ExportParameterCategory> GetDocParameterCategoryList(ExportFile exportFile, EnumExportOption expOpt)
        {
            List<ExportParameterCategory> parameterList = new List<ExportParameterCategory>();
            var doc = GetDocumentFromExportFile(exportFile);

            if (expOpt == EnumExportOption.Selected)
            {
                Autodesk.Revit.UI.Selection.Selection sel = UIApplication.ActiveUIDocument.Selection;
                ElementSet elements = sel.Elements;

                if (elements.Size == 0)
                    return parameterList;

                // The same category name is added only once, however many selected elements share
                // it.
                foreach (Element element in elements)
                    if (!parameterList.Any(p => p.CategoryName == element.Category.Name))
                        parameterList.Add(new ExportParameterCategory(element.Category.Name));

                parameterList.Sort((p1, p2) => string.Compare(p1.CategoryName, p2.CategoryName, StringComparison.OrdinalIgnoreCase));
                return parameterList;
            }


            // For every other option, a category is listed only when it has at least one instance
            // element (type elements are excluded) and that element yields geometry.
            Categories categories = doc.Settings.Categories;
            foreach (Category cat in categories)
            {
                var filter = new ElementCategoryFilter(cat.Id);
                var catEles = new FilteredElementCollector(doc).WherePasses(filter).WhereElementIsNotElementType().ToElements();

                // Only keep categories whose elements have geometry
                if (catEles.Count > 0) 
                {
                    // Only the first instance is tested for geometry. A category whose first
                    // element has none is left out, even if later elements have geometry.
                    var ele = catEles.FirstOrDefault();

                    Options geomOption = this.App.Create.NewGeometryOptions();

                    IEnumerable<GeometryObject> geomObjs;

                    if (RevitElementHelper.GetElemGeometryObjects(ele, geomOption, out geomObjs))
                        parameterList.Add(new ExportParameterCategory(cat.Name));
                }
            }
            parameterList.Sort((p1, p2) => string.Compare(p1.CategoryName, p2.CategoryName, StringComparison.OrdinalIgnoreCase));
            return parameterList;
        }

        public List<ExportParameter> GetDocParameterList(ExportFile exportFile, ExportParameterCategory exportParameterCategory)
        {
            // The special category's own list is returned as is, not a copy, so callers share it.
            if (exportParameterCategory.Equals(ExportParameterCategory.SPECIAL_REVIT_CAT))
                return ExportParameterCategory.SPECIAL_REVIT_CAT.ParametersInCategory;

            List<ExportParameter> paramList = new List<ExportParameter>();
            var doc = GetDocumentFromExportFile(exportFile);
            string name = exportParameterCategory.CategoryName;
            Category cat = null;

            Categories categories = doc.Settings.Categories;
            // Takes the first category whose name equals the requested one exactly, case included;
            // with no match the result is an empty list without the special parameters.
            foreach (Category c in categories)
            {
                if (c.Name.Equals(name))
                {
                    cat = c;
                    break;
                }
            }
            if (cat == null)
                return paramList;

           
            FilteredElementCollector collector = new FilteredElementCollector(doc);
            ElementCategoryFilter filter = new ElementCategoryFilter(cat.Id);
            IList<Element> elements = collector.WherePasses(filter).WhereElementIsNotElementType().ToElements();

            // The warning does not end the call. Since the collection below needs instances as
            // well, a category without instances ends up with only the special parameters.
            if (elements.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("No instance of " + name + " is found in current model.", "VEO Exporter");
            }

            collector = new FilteredElementCollector(doc);
            IList<Element> typeElements = collector.WherePasses(filter).WhereElementIsElementType().ToElements();
            if (elements.Count > 0 && typeElements.Count > 0)
            {
                // For each type, its type parameters are gathered first, then the parameters of
                // one sample instance of it; the Contains checks stop a name shared by several
                // types from being added twice.
                foreach (Element typeElement in typeElements)
                {
                    foreach (Parameter param in typeElement.Parameters)
                    {
                        ExportParameter eParam = new ExportParameter(exportParameterCategory, param.Definition.Name, false, false);
                        if(!paramList.Contains(eParam))
                            paramList.Add(eParam);
                    }
                    if (typeElement is FamilySymbol)
                    {
                        // Family types have their instances found with a FamilyInstanceFilter over
                        // the whole document. Other types are matched against the instances
                        // already collected, by type id.
                        FamilyInstanceFilter famInsFilter = new FamilyInstanceFilter(doc, typeElement.Id);
                        collector = new FilteredElementCollector(doc);
                        IList<Element> eleInstances = collector.WherePasses(famInsFilter).ToElements();
                        if (eleInstances.Count > 0)
                        {
                            Element eleInstance = eleInstances.First();
                            foreach (Parameter param in eleInstance.Parameters)
                            {
                                ExportParameter eParam = new ExportParameter(exportParameterCategory, param.Definition.Name, false, false);
                                // The user tag value and name override parameters are skipped on
                                // instances, though a type parameter with either name is still
                                // kept.
                                if (!param.Definition.Name.Equals(VEOParameterHelper.PARAMETER_NAME_USER_TAG_VALUE) && !param.Definition.Name.Equals(VEOParameterHelper.PARAMETER_NAME_NAME_OVERRIDE) && !paramList.Contains(eParam))
                                    paramList.Add(eParam);
                            }
                        }
                    }
                    else
                    {
                        List<Element> eleInstances = elements.Where(e => e.GetTypeId() == typeElement.Id).ToList();
                        if (eleInstances.Count > 0)
                        {
                            Element eleInstance = eleInstances.First();
                            foreach (Parameter param in eleInstance.Parameters)
                            {
                                ExportParameter eParam = new ExportParameter(exportParameterCategory, param.Definition.Name, false, false);
                                if (!param.Definition.Name.Equals(VEOParameterHelper.PARAMETER_NAME_USER_TAG_VALUE) && !param.Definition.Name.Equals(VEOParameterHelper.PARAMETER_NAME_NAME_OVERRIDE) && !paramList.Contains(eParam))
                                    paramList.Add(eParam);
                            }
                        }
                    }
                    
                }
            }
            // The collected list is sorted by key, case-insensitively, before the special
            // parameters are added, so they stay out of the sort order.
            paramList.Sort((p1, p2) => string.Compare(p1.ParamKey, p2.ParamKey, StringComparison.OrdinalIgnoreCase));
            ExportParameter addParam;
            foreach (ExportParameter specialParam in ExportParameterCategory.SPECIAL_REVIT_CAT.ParametersInCategory)
            {
                addParam = new ExportParameter(specialParam.ParamKey);
                addParam.ParamCategory = exportParameterCategory;
                // Inserting each one at index 0 leaves the special parameters at the top in
                // reverse order: with specials A, B, C the list starts C, B, A, then the sorted
                // entries. Each copy is tagged with the requested category instead of the special
                // one.
                paramList.Insert(0,addParam);
            }

            
            return paramList;
        }

        public virtual void CreateVEOTab(UIControlledApplication application)
        {
            // The tab is made before its two panels because both panels are created on it by the
            // name "VEO".
            application.CreateRibbonTab("VEO");

            RibbonPanel rbpanel = application.CreateRibbonPanel("VEO","Export Model Stream(s)");

            // The class names given here are loaded from this same assembly by CreatePushButton,
            // so each named command class must live in it.
            CreatePushButton(rbpanel, "   New    ", "ZenleNia.NewExport", ExportUI.Properties.Resources.newms.ToBitmapImage(32, 32), "Export a new Model Stream to VEO.");

            CreatePushButton(rbpanel, "  Update  ", "ZenleNia.UpdateExport", ExportUI.Properties.Resources.updatems.ToBitmapImage(32, 32), "Update an existing VEO Model Stream.");

            


            RibbonPanel rbpanel1 = application.CreateRibbonPanel("VEO", "Settings");

            CreatePushButton(rbpanel1, "Settings", "ZenleNia.ExportSettingsCommand", ExportUI.Properties.Resources.gears.ToBitmapImage(32, 32), "Configure VEO Export Settings.");
        }

       
        
        /// <summary>
        /// The label is used both as the button's internal name and as its displayed text. The
        /// padding spaces in the labels are therefore part of both.
        /// </summary>
        public virtual void CreatePushButton(RibbonPanel rbpanel, string name, string className, System.Windows.Media.Imaging.BitmapImage btnImage, string tooltip)
        {
            // The button runs className from the assembly at the executing assembly's location.
            PushButtonData btnData = new PushButtonData(name,name, System.Reflection.Assembly.GetExecutingAssembly().Location, className);
            PushButton button = rbpanel.AddItem(btnData) as PushButton;
            // The image and tooltip are set only when AddItem really returns a PushButton.
            if (button != null)
            {
                button.LargeImage=btnImage;
                button.ToolTip = tooltip + "\n\nThis function may be disabled by Revit in certain views, please switch to another view and try again.";
            }
        }

        /// <summary>
        /// True only when the active view of the active document is a View3D. Views of every other
        /// type, sheets and plans included, return false.
        /// </summary>
        public bool IsVisibilityAvailable()
        {
            Document curDoc = UIApplication.ActiveUIDocument.Document;
            View3D active3DView = curDoc.ActiveView as View3D;
            if (active3DView == null)
                return false;
            return true;
        }
        #endregion IApplicationInterop implementations

        #region IDisposable implementations

        public virtual void Dispose()
        {
        }

        #endregion
    }
}
