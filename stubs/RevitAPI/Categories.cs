// Stand-in for Autodesk Revit's API (a CAD host, not rebuilt): categories. Each document has the
// built-in categories below (id = the BuiltInCategory value) plus any other name its model file uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Only some of Revit's built-in categories are listed; Revit's BuiltInCategory enum has many
    /// more members.
    /// </summary>
    public enum BuiltInCategory
    {
        OST_Walls = -2000011, OST_Floors = -2000032, OST_Roofs = -2000035, OST_Ceilings = -2000038,
        OST_Doors = -2000023, OST_Windows = -2000014, OST_Stairs = -2000120, OST_StairsRailing = -2000126,
        OST_StairsRailingBaluster = -2000127, OST_Columns = -2000100, OST_StructuralColumns = -2001330,
        OST_StructuralFraming = -2001320, OST_Furniture = -2000080, OST_GenericModel = -2000151,
        OST_CurtainWallPanels = -2000170, OST_CurtainWallMullions = -2000171, OST_Planting = -2001360,
        OST_PlumbingFixtures = -2001160, OST_LightingFixtures = -2001120, OST_SpecialityEquipment = -2001350,
        OST_MechanicalEquipment = -2001140, OST_ElectricalEquipment = -2001040, OST_DuctCurves = -2008000,
        OST_FlexDuctCurves = -2008020, OST_DuctTerminal = -2008013, OST_DuctFitting = -2008010,
        OST_PipeCurves = -2008044, OST_PipeFitting = -2008049, OST_PipeAccessory = -2008055,
        OST_Sprinklers = -2008099, OST_Rebar = -2009000, OST_Rooms = -2000160, OST_HVAC_Zones = -2008107,
        OST_Lines = -2000051, OST_DetailComponents = -2002000, OST_LegendComponents = -2000575,
        OST_Levels = -2000240, OST_ProjectInformation = -2003101, OST_RvtLinks = -2001352,
        OST_ProjectBasePoint = -2001271, OST_SharedBasePoint = -2001272, OST_Materials = -2000700
    }

    public class Category
    {
        // Display names; categories that take no bound (shared/project) parameters are marked false.
        internal static readonly Dictionary<BuiltInCategory, KeyValuePair<string, bool>> BuiltIn = new Dictionary<BuiltInCategory, KeyValuePair<string, bool>>
        {
            { BuiltInCategory.OST_Walls, P("Walls") }, { BuiltInCategory.OST_Floors, P("Floors") },
            { BuiltInCategory.OST_Roofs, P("Roofs") }, { BuiltInCategory.OST_Ceilings, P("Ceilings") },
            { BuiltInCategory.OST_Doors, P("Doors") }, { BuiltInCategory.OST_Windows, P("Windows") },
            { BuiltInCategory.OST_Stairs, P("Stairs") }, { BuiltInCategory.OST_StairsRailing, P("Railings") },
            { BuiltInCategory.OST_StairsRailingBaluster, P("Balusters") }, { BuiltInCategory.OST_Columns, P("Columns") },
            { BuiltInCategory.OST_StructuralColumns, P("Structural Columns") },
            { BuiltInCategory.OST_StructuralFraming, P("Structural Framing") },
            { BuiltInCategory.OST_Furniture, P("Furniture") }, { BuiltInCategory.OST_GenericModel, P("Generic Models") },
            { BuiltInCategory.OST_CurtainWallPanels, P("Curtain Panels") },
            { BuiltInCategory.OST_CurtainWallMullions, P("Curtain Wall Mullions") },
            { BuiltInCategory.OST_Planting, P("Planting") }, { BuiltInCategory.OST_PlumbingFixtures, P("Plumbing Fixtures") },
            { BuiltInCategory.OST_LightingFixtures, P("Lighting Fixtures") },
            { BuiltInCategory.OST_SpecialityEquipment, P("Specialty Equipment") },
            { BuiltInCategory.OST_MechanicalEquipment, P("Mechanical Equipment") },
            { BuiltInCategory.OST_ElectricalEquipment, P("Electrical Equipment") },
            { BuiltInCategory.OST_DuctCurves, P("Ducts") }, { BuiltInCategory.OST_FlexDuctCurves, P("Flex Ducts") },
            { BuiltInCategory.OST_DuctTerminal, P("Air Terminals") }, { BuiltInCategory.OST_DuctFitting, P("Duct Fittings") },
            { BuiltInCategory.OST_PipeCurves, P("Pipes") }, { BuiltInCategory.OST_PipeFitting, P("Pipe Fittings") },
            { BuiltInCategory.OST_PipeAccessory, P("Pipe Accessories") }, { BuiltInCategory.OST_Sprinklers, P("Sprinklers") },
            { BuiltInCategory.OST_Rebar, P("Structural Rebar") }, { BuiltInCategory.OST_Rooms, P("Rooms") },
            { BuiltInCategory.OST_HVAC_Zones, P("HVAC Zones") }, { BuiltInCategory.OST_Lines, P("Lines", false) },
            { BuiltInCategory.OST_DetailComponents, P("Detail Items") },
            { BuiltInCategory.OST_LegendComponents, P("Legend Components", false) },
            { BuiltInCategory.OST_Levels, P("Levels") }, { BuiltInCategory.OST_ProjectInformation, P("Project Information") },
            { BuiltInCategory.OST_RvtLinks, P("RVT Links", false) },
            { BuiltInCategory.OST_ProjectBasePoint, P("Project Base Point", false) },
            { BuiltInCategory.OST_SharedBasePoint, P("Survey Point", false) },
            { BuiltInCategory.OST_Materials, P("Materials", false) }
        };

        private static KeyValuePair<string, bool> P(string name, bool bindable = true) { return new KeyValuePair<string, bool>(name, bindable); }

        internal Category(int id, string name, bool allowsBoundParameters)
        {
            Id = new ElementId(id);
            Name = name;
            AllowsBoundParameters = allowsBoundParameters;
            SubCategories = new CategoryNameMap();
        }

        public ElementId Id { get; private set; }
        public string Name { get; private set; }
        public bool AllowsBoundParameters { get; private set; }
        public Category Parent { get; internal set; }
        public CategoryNameMap SubCategories { get; private set; }
        /// <summary>
        /// Revit lets callers set a category's Material; this stub only lets its own code set it.
        /// </summary>
        public Material Material { get; internal set; }

        // The same category in two documents (a host and its link) has the same id.
        public override bool Equals(object obj) { Category c = obj as Category; return c != null && c.Id == Id; }
        public override int GetHashCode() { return Id.GetHashCode(); }
    }

    public class CategoryNameMap : IEnumerable<Category>
    {
        internal readonly List<Category> Items = new List<Category>();

        public Category get_Item(string name) { return Items.FirstOrDefault(c => c.Name == name); }
        public CategoryNameMapIterator ForwardIterator() { return new CategoryNameMapIterator(Items); }

        public IEnumerator<Category> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class CategoryNameMapIterator
    {
        private readonly List<Category> items;
        private int index = -1;
        internal CategoryNameMapIterator(List<Category> items) { this.items = items; }

        public bool MoveNext() { return ++index < items.Count; }
        public object Current { get { return items[index]; } }
    }

    public class Categories : CategoryNameMap
    {
        internal Categories()
        {
            foreach (KeyValuePair<BuiltInCategory, KeyValuePair<string, bool>> kv in Category.BuiltIn)
                Items.Add(new Category((int)kv.Key, kv.Value.Key, kv.Value.Value));
        }

        public Category get_Item(BuiltInCategory bic) { return Items.FirstOrDefault(c => c.Id.IntegerValue == (int)bic); }

        /// <summary>The category a model file names, by display name or BuiltInCategory name; a new one if unknown.</summary>
        internal Category Resolve(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            BuiltInCategory bic;
            Category cat = name.StartsWith("OST_") && Enum.TryParse(name, out bic) ? get_Item(bic) : get_Item(name);
            if (cat == null)
            {
                cat = new Category(Document.StableId(name), name, true);
                Items.Add(cat);
            }
            return cat;
        }
    }

    public class CategorySet : IEnumerable<Category>
    {
        private readonly List<Category> items = new List<Category>();

        public bool Contains(Category category) { return items.Contains(category); }

        public bool Insert(Category category)
        {
            if (items.Contains(category))
                return false;
            items.Add(category);
            return true;
        }

        public IEnumerator<Category> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
