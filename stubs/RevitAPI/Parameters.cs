// Stand-in for Autodesk Revit's API (a CAD host, not rebuilt): parameters, shared-parameter files
// (a real tab-separated text file) and parameter bindings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Autodesk.Revit.DB
{
    public enum StorageType { None = 0, Integer = 1, Double = 2, String = 3, ElementId = 4 }

    public enum BuiltInParameter
    {
        INVALID = -1,
        STAIRS_ATTR_TOP_LEVEL_PARAM = -1007201,
        STAIRS_RAILING_BASE_LEVEL_PARAM = -1007211,
        STRUCTURAL_FRAME_SUPPORT_LEVEL = -1001101,
        BASEPOINT_ANGLETON_PARAM = -1002202,
        FUNCTION_PARAM = -1001001
    }

    public enum BuiltInParameterGroup
    {
        INVALID = -1, PG_TEXT = -5000100, PG_IDENTITY_DATA = -5000200, PG_DATA = -5000300,
        PG_CONSTRAINTS = -5000400, PG_GEOMETRY = -5000500, PG_MATERIALS = -5000600, PG_PHASING = -5000700
    }

    public enum ParameterType { Text = 1, Integer = 2, Number = 3, Length = 4, YesNo = 10 }

    public static class LabelUtils
    {
        public static string GetLabelFor(BuiltInParameterGroup group)
        {
            switch (group)
            {
                case BuiltInParameterGroup.PG_TEXT: return "Text";
                case BuiltInParameterGroup.PG_IDENTITY_DATA: return "Identity Data";
                case BuiltInParameterGroup.PG_DATA: return "Data";
                case BuiltInParameterGroup.PG_CONSTRAINTS: return "Constraints";
                case BuiltInParameterGroup.PG_GEOMETRY: return "Dimensions";
                case BuiltInParameterGroup.PG_MATERIALS: return "Materials and Finishes";
                case BuiltInParameterGroup.PG_PHASING: return "Phasing";
                default: return "Other";
            }
        }
    }

    public abstract class Definition
    {
        public string Name { get; internal set; }
        public BuiltInParameterGroup ParameterGroup { get; internal set; } = BuiltInParameterGroup.INVALID;
        public ParameterType ParameterType { get; internal set; } = ParameterType.Text;
    }

    public class InternalDefinition : Definition
    {
        public BuiltInParameter BuiltInParameter { get; internal set; } = BuiltInParameter.INVALID;
    }

    /// <summary>A definition held in a shared-parameter file.</summary>
    public class ExternalDefinition : Definition
    {
        public Guid GUID { get; internal set; }
        public DefinitionGroup OwnerGroup { get; internal set; }
        public bool Visible { get; internal set; }
        public string Description { get; internal set; }
        public bool UserModifiable { get; internal set; }
    }

    public class Parameter
    {
        private readonly Element owner;
        private object value;
        private readonly string unit, valueString;

        internal Parameter(Element owner, ElementId id, InternalDefinition definition, StorageType storage, object value, string unit, string valueString)
        {
            this.owner = owner;
            Id = id;
            Definition = definition;
            StorageType = storage;
            this.value = value;
            this.unit = unit;
            this.valueString = valueString;
        }

        public ElementId Id { get; private set; }
        public Definition Definition { get; private set; }
        public StorageType StorageType { get; private set; }
        internal bool FromBinding { get; set; }

        public string AsString() { return StorageType == StorageType.String ? (string)value : null; }
        public double AsDouble() { return StorageType == StorageType.Double && value != null ? (double)value : 0.0; }
        public int AsInteger() { return StorageType == StorageType.Integer && value != null ? (int)value : 0; }
        public ElementId AsElementId() { return StorageType == StorageType.ElementId && value != null ? (ElementId)value : ElementId.InvalidElementId; }

        /// <summary>The value as Revit shows it: lengths in the document's display units, element ids as the element's name.</summary>
        public string AsValueString()
        {
            if (valueString != null)
                return valueString;
            switch (StorageType)
            {
                case StorageType.String: return AsString();
                case StorageType.Integer: return AsInteger().ToString(CultureInfo.CurrentCulture);
                case StorageType.ElementId:
                    Element e = owner.Document.GetElement(AsElementId());
                    return e != null ? e.Name : null;
                case StorageType.Double:
                    double d = AsDouble();
                    if (unit != "length")
                        return Math.Round(d, 2).ToString(CultureInfo.CurrentCulture);
                    if (owner.Document.DisplayUnitSystem == DisplayUnit.METRIC)
                        return Math.Round(d * 304.8).ToString(CultureInfo.CurrentCulture);
                    double feet = Math.Floor(d);
                    return feet.ToString(CultureInfo.CurrentCulture) + "' - " + Math.Round((d - feet) * 12, 2).ToString(CultureInfo.CurrentCulture) + "\"";
                default: return null;
            }
        }
    }

    public class ParameterSet : IEnumerable<Parameter>
    {
        private readonly List<Parameter> items;
        internal ParameterSet(IEnumerable<Parameter> items) { this.items = items.ToList(); }

        public ParameterSetIterator ForwardIterator() { return new ParameterSetIterator(items); }

        public IEnumerator<Parameter> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ParameterSetIterator
    {
        private readonly List<Parameter> items;
        private int index = -1;
        internal ParameterSetIterator(List<Parameter> items) { this.items = items; }

        public bool MoveNext() { return ++index < items.Count; }
        public object Current { get { return items[index]; } }
    }

    public class ExternalDefinitionCreationOptions
    {
        public ExternalDefinitionCreationOptions(string name, ParameterType type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; set; }
        public ParameterType Type { get; set; }
        public Guid GUID { get; set; } = Guid.Empty;
        public bool Visible { get; set; } = true;
        public bool UserModifiable { get; set; } = true;
        public string Description { get; set; } = "";
    }

    /// <summary>
    /// A shared-parameter file: "*META/META, *GROUP/GROUP id name, *PARAM/PARAM guid name datatype
    /// datacategory group visible description usermodifiable" lines, tab separated. Every change is
    /// written to the file at once.
    /// </summary>
    public class DefinitionFile
    {
        internal DefinitionFile(string filename)
        {
            Filename = filename;
            Groups = new DefinitionGroups(this);
            Dictionary<string, DefinitionGroup> groupsById = new Dictionary<string, DefinitionGroup>();
            foreach (string line in File.ReadAllLines(filename))
            {
                string[] f = line.Split('\t');
                if (f[0] == "GROUP" && f.Length >= 3)
                    groupsById[f[1]] = Groups.Add(f[2]);
                else if (f[0] == "PARAM" && f.Length >= 6 && groupsById.ContainsKey(f[5]))
                {
                    DefinitionGroup g = groupsById[f[5]];
                    g.Definitions.Items.Add(new ExternalDefinition
                    {
                        GUID = new Guid(f[1]), Name = f[2], ParameterType = TypeOf(f[3]), OwnerGroup = g,
                        Visible = f.Length <= 6 || f[6] != "0", Description = f.Length > 7 ? f[7] : "",
                        UserModifiable = f.Length <= 8 || f[8] != "0"
                    });
                }
            }
        }

        public string Filename { get; private set; }
        public DefinitionGroups Groups { get; private set; }

        private static readonly Dictionary<ParameterType, string> DataTypes = new Dictionary<ParameterType, string>
        {
            { ParameterType.Text, "TEXT" }, { ParameterType.Integer, "INTEGER" }, { ParameterType.Number, "NUMBER" },
            { ParameterType.Length, "LENGTH" }, { ParameterType.YesNo, "YESNO" }
        };

        private static ParameterType TypeOf(string dataType)
        {
            return DataTypes.Where(kv => kv.Value == dataType).Select(kv => kv.Key).DefaultIfEmpty(ParameterType.Text).First();
        }

        internal void Save()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("# This is a Revit shared parameter file.\r\n# Do not edit manually.\r\n");
            sb.Append("*META\tVERSION\tMINVERSION\r\nMETA\t2\t1\r\n");
            sb.Append("*GROUP\tID\tNAME\r\n");
            List<DefinitionGroup> groups = Groups.ToList();
            for (int i = 0; i < groups.Count; i++)
                sb.Append("GROUP\t" + (i + 1) + "\t" + groups[i].Name + "\r\n");
            sb.Append("*PARAM\tGUID\tNAME\tDATATYPE\tDATACATEGORY\tGROUP\tVISIBLE\tDESCRIPTION\tUSERMODIFIABLE\r\n");
            for (int i = 0; i < groups.Count; i++)
                foreach (ExternalDefinition d in groups[i].Definitions)
                    sb.Append("PARAM\t" + d.GUID.ToString("D") + "\t" + d.Name + "\t" + DataTypes[d.ParameterType] + "\t\t" + (i + 1) + "\t"
                        + (d.Visible ? "1" : "0") + "\t" + d.Description + "\t" + (d.UserModifiable ? "1" : "0") + "\r\n");
            File.WriteAllText(Filename, sb.ToString());
        }
    }

    public class DefinitionGroups : IEnumerable<DefinitionGroup>
    {
        private readonly DefinitionFile file;
        private readonly List<DefinitionGroup> items = new List<DefinitionGroup>();
        internal DefinitionGroups(DefinitionFile file) { this.file = file; }

        public DefinitionGroup get_Item(string name) { return items.FirstOrDefault(g => g.Name == name); }

        public DefinitionGroup Create(string name)
        {
            if (get_Item(name) != null)
                throw new ArgumentException("A group named " + name + " already exists.");
            DefinitionGroup g = Add(name);
            file.Save();
            return g;
        }

        internal DefinitionGroup Add(string name)
        {
            DefinitionGroup g = new DefinitionGroup(file, name);
            items.Add(g);
            return g;
        }

        public IEnumerator<DefinitionGroup> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class DefinitionGroup
    {
        internal DefinitionGroup(DefinitionFile file, string name)
        {
            Name = name;
            Definitions = new Definitions(file, this);
        }

        public string Name { get; private set; }
        public Definitions Definitions { get; private set; }
    }

    public class Definitions : IEnumerable<Definition>
    {
        private readonly DefinitionFile file;
        private readonly DefinitionGroup group;
        internal readonly List<ExternalDefinition> Items = new List<ExternalDefinition>();
        internal Definitions(DefinitionFile file, DefinitionGroup group) { this.file = file; this.group = group; }

        public Definition get_Item(string name) { return Items.FirstOrDefault(d => d.Name == name); }

        public Definition Create(ExternalDefinitionCreationOptions options)
        {
            if (get_Item(options.Name) != null)
                throw new ArgumentException("A definition named " + options.Name + " already exists in group " + group.Name + ".");
            ExternalDefinition d = new ExternalDefinition
            {
                Name = options.Name, ParameterType = options.Type, OwnerGroup = group,
                GUID = options.GUID == Guid.Empty ? Guid.NewGuid() : options.GUID,
                Visible = options.Visible, Description = options.Description ?? "", UserModifiable = options.UserModifiable
            };
            Items.Add(d);
            file.Save();
            return d;
        }

        public IEnumerator<Definition> GetEnumerator() { return Items.Cast<Definition>().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public abstract class Binding { }

    public abstract class ElementBinding : Binding
    {
        internal ElementBinding(CategorySet categories) { Categories = categories; }
        public CategorySet Categories { get; set; }
    }

    public class InstanceBinding : ElementBinding
    {
        public InstanceBinding(CategorySet categories) : base(categories) { }
    }

    /// <summary>
    /// The document's parameter bindings. Binding a definition gives every element of the bound
    /// categories a parameter of that name (empty until set).
    /// </summary>
    public class BindingMap
    {
        private readonly Document document;
        private readonly Dictionary<string, KeyValuePair<Definition, ElementBinding>> items = new Dictionary<string, KeyValuePair<Definition, ElementBinding>>();
        internal BindingMap(Document document) { this.document = document; }

        public bool Contains(Definition key) { return items.ContainsKey(key.Name); }

        /// <summary>False when the definition is bound already.</summary>
        public bool Insert(Definition key, Binding item, BuiltInParameterGroup parameterGroup)
        {
            if (Contains(key))
                return false;
            return ReInsert(key, item, parameterGroup);
        }

        public bool ReInsert(Definition key, Binding item, BuiltInParameterGroup parameterGroup)
        {
            ElementBinding binding = item as ElementBinding;
            if (binding == null || key == null)
                return false;
            if (document.Undo == null)
                throw new InvalidOperationException("Modifying the document is forbidden: no transaction is open.");
            items[key.Name] = new KeyValuePair<Definition, ElementBinding>(key, binding);
            foreach (Element e in document.Elements)
            {
                Parameter existing = e.LookupParameter(key.Name);
                bool bound = e.Category != null && binding.Categories.Contains(e.Category) && (binding is InstanceBinding) != (e is ElementType);
                if (bound && existing == null)
                    e.OwnParameters.Add(ModelLoader.NewParameter(e, key.Name, key.ParameterType, parameterGroup));
                else if (!bound && existing != null && existing.FromBinding)
                    e.OwnParameters.Remove(existing);
            }
            return true;
        }
    }
}
