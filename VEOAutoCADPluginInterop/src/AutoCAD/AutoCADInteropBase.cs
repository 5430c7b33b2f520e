/*
 * Adapts AutoCAD to the export UI through IApplicationInterop by reporting host info, the active
 * file and parameter categories. Parameter data comes only from a category-to-parameter-names map
 * that a caller supplies through SetCategoryToParameterNames. GetDocParameterCategoryList turns
 * the map's keys into categories, and GetDocParameterList turns one key's names into parameters,
 * so the map should be set before either is queried. The active file is built from the public file
 * properties, which callers set beforehand. The project-id and scene-id methods return fixed
 * values and keep no state.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ExportUI.Base;
using ExportUI.Interop;

using VEO_AutoCAD_Plugin.Interop.VEO;

using log4net;


namespace VEO_AutoCAD_Plugin.Interop.AutoCAD
{
    public abstract class AutoCADInteropBase : IDisposable, IApplicationInterop
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Starts empty, so category and parameter queries return empty lists until a map is set.
        /// </summary>
        private Dictionary<string, List<string>> categoryToParameterNames = new Dictionary<string, List<string>>();

        /// <summary>
        /// Copied into both version fields by GetAppHostInfo, and stays empty until something
        /// assigns it.
        /// </summary>
        public string AutoCADversion = string.Empty;

        // IApplicationInterop Members
        #region --- Members ---

        public string FileName { get; set; }
        public string FilePath { get; set; }
        public Guid FileFingerprint { get; set; }
        public string Units { get; set; }

        /// <summary>
        /// Returns true with Guid.Empty as projectId and a fixed message in errorMsg, whatever the
        /// state.
        /// </summary>
        public bool PreLaunchCheck(out string errorMsg, out Guid projectId)
        {
            errorMsg = "Not implemented";
            projectId = Guid.Empty;

            return true;
        }

        /// <summary>
        /// Delegates to PreLaunchCheck, so both checks give the same result.
        /// </summary>
        public bool PreLaunchCheckWithoutVisibility(out string errorMsg, out Guid projectId)
        {
            return PreLaunchCheck(out errorMsg, out projectId);
        }

        public virtual ApplicationHostInfo GetAppHostInfo()
        {
            return new ApplicationHostInfo
            {
                HostApplication = "AutoCAD", 
                HostApplicationType = EnumApplicationHostType.ACAD, 
                HostApplicationVersion = AutoCADversion, 
                HostApplicationVersionNumber = AutoCADversion 
            };
        }

        public virtual List<ExportFile> GetLinkedExportFiles(ExportFile exportFile)
        {
            var list = new List<ExportFile>();

            return list;
        }

        public virtual ExportFile GetActiveFile()
        {
            // Reads the four properties at call time, so a change to them shows in the next call.
            return new ExportFile(FileName, FilePath, FileFingerprint, Units, null);
        }

        public List<ExportParameterCategory> GetCompleteDocParameterCategoryList(ExportFile exportFile)
        {
            return new List<ExportParameterCategory>();
        }

        public List<ExportParameterCategory> GetDocParameterCategoryList(ExportFile exportFile, EnumExportOption expOpt)
        {
            var categories = new List<ExportParameterCategory>();

            // Makes one category per map key, in the dictionary's enumeration order; exportFile
            // and expOpt are not read.
            foreach (var category in categoryToParameterNames.Keys)
            {
                categories.Add(new ExportParameterCategory(category));
            }

            return categories;
        }

        /// <summary>
        /// Replaces the whole map rather than merging, and holds the caller's dictionary reference,
        /// so later edits the caller makes to it show up here.
        /// </summary>
        public void SetCategoryToParameterNames(Dictionary<string, List<string>> map)
        {
            categoryToParameterNames = map;
        }

        public List<ExportParameter> GetDocParameterList(ExportFile exportFile, ExportParameterCategory exportParameterCategory)
        {
            var list = new List<ExportParameter>();
            
            string categoryName = exportParameterCategory.CategoryName;

            // An unknown category name gives an empty list; for example, the map {"Layers":
            // ["Color", "Linetype"]} gives two parameters for "Layers", both flags false.
            if (categoryToParameterNames.ContainsKey(categoryName))
            {
                foreach (var name in categoryToParameterNames[categoryName])
                {
                    list.Add(new ExportParameter(exportParameterCategory, name, false, false));
                }
            }

            return list;
        }

        public bool SetVeoProjectIdToFile(ExportFile exportFile, Guid projectId)
        {
            return true;
        }

        public bool SetFileSceneId(ExportFile exportFile, Guid sceneId, Guid projectId)
        {
            return false;
        }

        public Guid GetVeoProjectIdFromFile(ExportFile exportFile)
        {
            return Guid.Empty;
        }

        public Guid GetFileSceneId(ExportFile exportFile)
        {
            // Logs an error on each call and returns Guid.Empty.
            logger.Error($"ACAD GetFileSceneId() should not be triggered in the first place!");
            return Guid.Empty;
        }

        public bool IsVisibilityAvailable()
        {
            return true;
        }

        #endregion // IApplicationInterop Members

        #region --- IDisposable Members ---

        /// <summary>
        /// The body is empty, so disposing releases nothing.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion // IDisposable Members
    }

} // namespace VEO_AutoCAD_Plugin.Interop.AutoCAD
