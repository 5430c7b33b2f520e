// Stand-in for Autodesk Revit's API (a CAD host, not rebuilt): element sets, collectors and
// filters over a document's elements (in element id order), worksets and transactions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementSet : IEnumerable<Element>
    {
        private readonly List<Element> items = new List<Element>();

        public int Size { get { return items.Count; } }

        public bool Insert(Element element)
        {
            if (items.Contains(element))
                return false;
            items.Add(element);
            return true;
        }

        public ElementSetIterator ForwardIterator() { return new ElementSetIterator(items); }

        public IEnumerator<Element> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ElementSetIterator
    {
        private readonly List<Element> items;
        private int index = -1;
        internal ElementSetIterator(List<Element> items) { this.items = items; }

        public bool MoveNext() { return ++index < items.Count; }
        public object Current { get { return items[index]; } }
    }

    public abstract class ElementFilter
    {
        public abstract bool PassesFilter(Element element);
    }

    public class ElementCategoryFilter : ElementFilter
    {
        private readonly ElementId categoryId;
        public ElementCategoryFilter(ElementId categoryId) { this.categoryId = categoryId; }
        public ElementCategoryFilter(BuiltInCategory category) : this(new ElementId(category)) { }

        public override bool PassesFilter(Element element) { return element.Category != null && element.Category.Id == categoryId; }
    }

    public class ElementClassFilter : ElementFilter
    {
        private readonly Type type;
        public ElementClassFilter(Type type) { this.type = type; }
        public override bool PassesFilter(Element element) { return type.IsInstanceOfType(element); }
    }

    /// <summary>Passes the instances of one family symbol.</summary>
    public class FamilyInstanceFilter : ElementFilter
    {
        private readonly ElementId symbolId;
        /// <summary>
        /// The document argument is ignored here; Revit's constructor throws an ArgumentException
        /// when familySymbolId is not a FamilySymbol in that document.
        /// </summary>
        public FamilyInstanceFilter(Document document, ElementId familySymbolId) { symbolId = familySymbolId; }
        public override bool PassesFilter(Element element) { return element is FamilyInstance && element.GetTypeId() == symbolId; }
    }

    public class FilteredElementCollector : IEnumerable<Element>
    {
        private List<Element> elements;

        /// <summary>
        /// Revit throws an InvalidOperationException when a collector with no filter applied is
        /// iterated or read, but this stub hands back every element of the document.
        /// </summary>
        public FilteredElementCollector(Document document) { elements = document.Elements.ToList(); }

        /// <summary>The elements visible in a view: not element types and not hidden in it.</summary>
        public FilteredElementCollector(Document document, ElementId viewId)
        {
            View view = document.GetElement(viewId) as View;
            if (view == null)
                throw new ArgumentException("viewId is not a view.");
            elements = document.Elements.Where(e => !(e is ElementType) && !(e is View) && !e.IsHidden(view)).ToList();
        }

        public FilteredElementCollector WherePasses(ElementFilter filter) { return Keep(filter.PassesFilter); }
        public FilteredElementCollector OfClass(Type type) { return WherePasses(new ElementClassFilter(type)); }
        public FilteredElementCollector OfCategory(BuiltInCategory category) { return WherePasses(new ElementCategoryFilter(category)); }
        public FilteredElementCollector WhereElementIsElementType() { return Keep(e => e is ElementType); }
        public FilteredElementCollector WhereElementIsNotElementType() { return Keep(e => !(e is ElementType)); }

        public FilteredElementCollector UnionWith(FilteredElementCollector other)
        {
            elements = elements.Union(other.elements).OrderBy(e => e.Id.IntegerValue).ToList();
            return this;
        }

        public IList<Element> ToElements() { return new List<Element>(elements); }
        public Element FirstElement() { return elements.FirstOrDefault(); }
        public FilteredElementIterator GetElementIterator() { return new FilteredElementIterator(elements); }

        public IEnumerator<Element> GetEnumerator() { return elements.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        private FilteredElementCollector Keep(Func<Element, bool> pass)
        {
            elements = elements.Where(pass).ToList();
            return this;
        }
    }

    public class FilteredElementIterator : IEnumerator<Element>
    {
        private readonly List<Element> items;
        private int index = -1;
        internal FilteredElementIterator(List<Element> items) { this.items = items; }

        public bool MoveNext() { return ++index < items.Count; }
        public void Reset() { index = -1; }
        public Element Current { get { return items[index]; } }
        object IEnumerator.Current { get { return Current; } }
        public void Dispose() { }
    }

    public class WorksetId
    {
        /// <summary>
        /// Neither Equals nor == is overridden here, so two WorksetIds with the same IntegerValue
        /// compare unequal; Revit's WorksetId compares by value.
        /// </summary>
        internal WorksetId(int id) { IntegerValue = id; }
        public int IntegerValue { get; private set; }
    }

    public class Workset
    {
        internal Workset(int id, string name) { Id = new WorksetId(id); Name = name; }
        public WorksetId Id { get; private set; }
        public string Name { get; private set; }
    }

    public class FilteredWorksetCollector : IEnumerable<Workset>
    {
        private readonly List<Workset> worksets;
        public FilteredWorksetCollector(Document document) { worksets = document.Worksets.ToList(); }

        public IEnumerator<Workset> GetEnumerator() { return worksets.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>
    /// Revit's TransactionStatus also has other members, such as Pending and Error, that this stub
    /// leaves out.
    /// </summary>
    public enum TransactionStatus { Uninitialized = 0, Started = 1, RolledBack = 2, Committed = 3 }

    /// <summary>Changes made while a transaction is open are undone if it is rolled back or disposed uncommitted.</summary>
    public class Transaction : IDisposable
    {
        private readonly Document document;
        private TransactionStatus status = TransactionStatus.Uninitialized;

        public Transaction(Document document, string name)
        {
            this.document = document;
            Name = name;
        }

        public string Name { get; private set; }

        public TransactionStatus Start()
        {
            if (document.Undo != null)
                throw new InvalidOperationException("A transaction is already open in " + document.Title + ".");
            document.Undo = new Stack<Action>();
            return status = TransactionStatus.Started;
        }

        public TransactionStatus Commit()
        {
            // Commit always reports Committed here; in Revit a commit whose failures are not
            // resolved can end RolledBack instead.
            if (status != TransactionStatus.Started)
                throw new InvalidOperationException("The transaction has not been started.");
            document.Undo = null;
            return status = TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            if (status != TransactionStatus.Started)
                throw new InvalidOperationException("The transaction has not been started.");
            while (document.Undo.Count > 0)
                document.Undo.Pop()();
            document.Undo = null;
            return status = TransactionStatus.RolledBack;
        }

        public void Dispose()
        {
            if (status == TransactionStatus.Started)
                RollBack();
        }
    }
}
