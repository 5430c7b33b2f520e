// Stand-in for Autodesk Revit's API (a CAD host, not rebuilt): the document (an in-memory model
// read from a JSON model file by ModelLoader), the application that holds the open documents, and
// its factory for option and binding objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB
{
    public class Settings
    {
        internal Settings() { Categories = new Categories(); }
        public Categories Categories { get; private set; }
    }

    public class Document
    {
        internal readonly SortedDictionary<int, Element> ElementMap = new SortedDictionary<int, Element>();
        internal readonly List<Workset> Worksets = new List<Workset>();
        internal readonly List<ElementId> Selection = new List<ElementId>();
        internal Stack<Action> Undo;    // open transaction's undo actions; null when none is open
        internal string CentralServerPath = "";
        internal string SourcePath;     // the JSON model file

        internal Document(ApplicationServices.Application application, string pathName, string title)
        {
            Application = application;
            PathName = pathName;
            Title = title;
            Settings = new Settings();
            ParameterBindings = new BindingMap(this);
            ProjectLocations = new ProjectLocationSet();
        }

        public ApplicationServices.Application Application { get; private set; }
        public string PathName { get; private set; }
        public string Title { get; private set; }
        public View ActiveView { get; internal set; }
        public Settings Settings { get; private set; }
        public BindingMap ParameterBindings { get; private set; }
        public ProjectLocationSet ProjectLocations { get; private set; }
        public ProjectLocation ActiveProjectLocation { get; internal set; }
        public DisplayUnit DisplayUnitSystem { get; internal set; }
        public bool IsReadOnly { get; internal set; }
        public bool IsReadOnlyFile { get; internal set; }
        public bool IsWorkshared { get; internal set; }

        public Element GetElement(ElementId id)
        {
            Element e;
            return id != null && ElementMap.TryGetValue(id.IntegerValue, out e) ? e : null;
        }

        public ModelPath GetWorksharingCentralModelPath() { return new ModelPath(CentralServerPath); }

        internal IEnumerable<Element> Elements { get { return ElementMap.Values; } }

        internal void RecordUndo(Action undo)
        {
            if (Undo != null)
                Undo.Push(undo);
        }

        /// <summary>A positive id that depends only on the text (for parameters and categories named by a model file).</summary>
        internal static int StableId(string text)
        {
            uint h = 2166136261;
            foreach (char c in text)
                h = (h ^ c) * 16777619;
            return 1000000 + (int)(h % 900000000);
        }
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    public class DocumentSet : IEnumerable
    {
        internal readonly List<Document> Items = new List<Document>();
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class Application
    {
        public Application()
        {
            Create = new Creation.Application();
            Documents = new DocumentSet();
            SharedParametersFilename = "";
        }

        public Creation.Application Create { get; private set; }
        public DocumentSet Documents { get; private set; }
        public string VersionName { get { return "Autodesk Revit 2020"; } }
        public string VersionNumber { get { return "2020"; } }
        public string VersionBuild { get { return "20190327_2315(x64)"; } }
        public string SharedParametersFilename { get; set; }

        /// <summary>Opens a JSON model file (and the models it links); a file already open is given back as it is.</summary>
        public Document OpenDocumentFile(string filePath)
        {
            string full = Path.GetFullPath(filePath);
            Document open = Documents.Items.FirstOrDefault(d => d.SourcePath == full);
            if (open != null)
                return open;
            return ModelLoader.Load(this, full);
        }

        /// <summary>The file named by SharedParametersFilename, or null when none is set or it does not exist.</summary>
        public DefinitionFile OpenSharedParameterFile()
        {
            if (string.IsNullOrEmpty(SharedParametersFilename) || !File.Exists(SharedParametersFilename))
                return null;
            return new DefinitionFile(SharedParametersFilename);
        }
    }
}

namespace Autodesk.Revit.Creation
{
    public class Application
    {
        internal Application() { }
        public CategorySet NewCategorySet() { return new CategorySet(); }
        public InstanceBinding NewInstanceBinding(CategorySet categorySet) { return new InstanceBinding(categorySet); }
        public Options NewGeometryOptions() { return new Options(); }
    }
}
