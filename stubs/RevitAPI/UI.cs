// Stand-in for Autodesk Revit's API (a CAD host, not rebuilt): the UI side (RevitAPIUI). A host
// program builds UIApplication and ExternalCommandData itself; ribbon calls check the tab they name
// and show nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace Autodesk.Revit.UI
{
    public enum Result { Failed = -1, Succeeded = 0, Cancelled = 1 }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application) { Application = application; }
        public UIApplication Application { get; private set; }
    }

    public class UIApplication
    {
        public UIApplication(ApplicationServices.Application application) { Application = application; }

        public ApplicationServices.Application Application { get; private set; }
        public UIDocument ActiveUIDocument { get; private set; }

        /// <summary>Opens a JSON model file and makes it the active document.</summary>
        public UIDocument OpenAndActivateDocument(string modelPath)
        {
            ActiveUIDocument = new UIDocument(Application.OpenDocumentFile(modelPath));
            return ActiveUIDocument;
        }
    }

    public class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
            Selection = new Selection.Selection(document);
        }

        public Document Document { get; private set; }
        public Selection.Selection Selection { get; private set; }
    }

    public class UIControlledApplication
    {
        private readonly List<string> tabs = new List<string>();

        public void CreateRibbonTab(string tabName)
        {
            if (tabs.Contains(tabName))
                throw new ArgumentException("Tab " + tabName + " already exists.");
            tabs.Add(tabName);
        }

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            if (!tabs.Contains(tabName))
                throw new ArgumentException("Tab " + tabName + " does not exist.");
            return new RibbonPanel();
        }
    }

    public class RibbonPanel
    {
        internal RibbonPanel() { }

        public RibbonItem AddItem(RibbonItemData itemData)
        {
            // This stub accepts only PushButtonData and throws for any other item data, unlike
            // Revit, whose panels also take pulldown, split and other ribbon items.
            if (!(itemData is PushButtonData))
                throw new ArgumentException("Only push buttons are supported.");
            return new PushButton();
        }
    }

    public abstract class RibbonItemData
    {
    }

    public class PushButtonData : RibbonItemData
    {
        /// <summary>
        /// The name, text, assembly name and class name are all discarded in this stub, unlike
        /// Revit, where PushButtonData keeps them and the button runs that class.
        /// </summary>
        public PushButtonData(string name, string text, string assemblyName, string className) { }
    }

    public abstract class RibbonItem
    {
        public string ToolTip { get; set; }
    }

    public abstract class RibbonButton : RibbonItem
    {
        // Revit's type is System.Windows.Media.ImageSource; object keeps this assembly loadable where WPF is missing (Mono).
        public object LargeImage { get; set; }
    }

    public class PushButton : RibbonButton
    {
        internal PushButton() { }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    /// <summary>The document's current selection (the model file's "selection" ids).</summary>
    public class Selection
    {
        private readonly Document document;
        internal Selection(Document document) { this.document = document; }

        public ICollection<ElementId> GetElementIds() { return document.Selection.ToList(); }

        public void SetElementIds(ICollection<ElementId> elementIds)
        {
            document.Selection.Clear();
            document.Selection.AddRange(elementIds);
        }

        public ElementSet Elements
        {
            get
            {
                ElementSet set = new ElementSet();
                foreach (ElementId id in document.Selection)
                {
                    Element e = document.GetElement(id);
                    if (e != null) set.Insert(e);
                }
                return set;
            }
        }
    }
}
