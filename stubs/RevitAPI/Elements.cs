// Stand-in for Autodesk Revit's API (a CAD host, not rebuilt): elements of the in-memory model.
// Each element keeps the JSON object it was read from (ModelLoader.cs) and answers from it.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.ExtensibleStorage;
using Newtonsoft.Json.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementId : IComparable<ElementId>
    {
        public ElementId(int id) { IntegerValue = id; }
        public ElementId(BuiltInCategory id) : this((int)id) { }

        public static ElementId InvalidElementId { get { return new ElementId(-1); } }
        public int IntegerValue { get; private set; }

        public int CompareTo(ElementId other) { return IntegerValue.CompareTo(other.IntegerValue); }
        public override bool Equals(object obj) { ElementId o = obj as ElementId; return o != null && o.IntegerValue == IntegerValue; }
        public override int GetHashCode() { return IntegerValue; }
        public override string ToString() { return IntegerValue.ToString(); }

        public static bool operator ==(ElementId a, ElementId b) { return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b); }
        public static bool operator !=(ElementId a, ElementId b) { return !(a == b); }
    }

    public class Element
    {
        internal JObject Data;
        internal readonly List<Parameter> OwnParameters = new List<Parameter>();
        private readonly Dictionary<Guid, Entity> entities = new Dictionary<Guid, Entity>();
        private readonly string name;

        internal Element(Document document, int id, string uniqueId, string name, Category category, JObject data)
        {
            Document = document;
            Id = new ElementId(id);
            UniqueId = uniqueId;
            this.name = name;
            Category = category;
            Data = data ?? new JObject();
        }

        public Document Document { get; private set; }
        public ElementId Id { get; private set; }
        public string UniqueId { get; private set; }
        public Category Category { get; private set; }

        /// <summary>The model file's name; else, as in Revit, the name of the element's type.</summary>
        public virtual string Name
        {
            get
            {
                if (name != null) return name;
                Element type = Document.GetElement(GetTypeId());
                return type != null ? type.Name : "";
            }
        }

        public ElementId LevelId { get { return RefId("level"); } }
        public ElementId GetTypeId() { return RefId("type"); }

        public ParameterSet Parameters { get { return new ParameterSet(OwnParameters); } }
        public Parameter get_Parameter(BuiltInParameter parameterId) { return OwnParameters.FirstOrDefault(p => p.Id.IntegerValue == (int)parameterId); }
        public Parameter LookupParameter(string name) { return OwnParameters.FirstOrDefault(p => p.Definition.Name == name); }

        /// <summary>
        /// The options argument is ignored here; Revit's get_Geometry uses Options such as
        /// DetailLevel and View to choose which geometry it returns.
        /// </summary>
        public GeometryElement get_Geometry(Options options)
        {
            List<GeometryObject> objects = Geometry().ToList();
            return objects.Count == 0 ? null : new GeometryElement(objects);
        }

        internal virtual IEnumerable<GeometryObject> Geometry() { return ModelLoader.ReadGeometry(Data["geometry"], RefId("material")); }

        public bool IsHidden(View view) { return view != null && view.HiddenIds.Contains(Id.IntegerValue); }

        public Entity GetEntity(Schema schema)
        {
            Entity e;
            return entities.TryGetValue(schema.GUID, out e) ? new Entity(e) : new Entity();
        }

        /// <summary>
        /// Unlike Revit, which throws when a document is changed with no transaction open, this
        /// stub stores the entity anyway and keeps an undo step only while a transaction is open.
        /// </summary>
        public void SetEntity(Entity entity)
        {
            if (entity.Schema == null)
                throw new ArgumentException("The entity is not valid.");
            Guid key = entity.Schema.GUID;
            Entity old;
            bool had = entities.TryGetValue(key, out old);
            entities[key] = new Entity(entity);
            Document.RecordUndo(() => { if (had) entities[key] = old; else entities.Remove(key); });
        }

        internal ElementId RefId(string key)
        {
            JToken t = Data[key];
            return t == null || t.Type == JTokenType.Null ? ElementId.InvalidElementId : new ElementId((int)t);
        }

        internal XYZ Xyz(string key) { return ModelLoader.ReadXyz(Data[key]); }
    }

    public class ElementType : Element
    {
        internal ElementType(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }
        public string FamilyName { get { return (string)Data["family"] ?? (Category != null ? Category.Name : ""); } }
    }

    public class Level : Element
    {
        internal Level(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }
        public double Elevation { get { return (double?)Data["elevation"] ?? 0.0; } }
    }

    public class Material : Element
    {
        internal Material(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }
    }

    public enum WallKind { Basic = 0, Curtain = 1 }

    public class WallType : ElementType
    {
        internal WallType(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }
        public WallKind Kind { get { WallKind k; return Enum.TryParse((string)Data["kind"], out k) ? k : WallKind.Basic; } }
    }

    /// <summary>
    /// Only WallType is kept here; Revit's Wall also has members such as Width, Orientation and
    /// Flipped.
    /// </summary>
    public class Wall : Element
    {
        internal Wall(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }
        public WallType WallType { get { return Document.GetElement(GetTypeId()) as WallType; } }
    }

    public class Floor : Element
    {
        internal Floor(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }
    }

    public class WallFoundation : Element
    {
        internal WallFoundation(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }
    }

    public class Group : Element
    {
        internal Group(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }
    }

    public class Family : Element
    {
        internal Family(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }
    }

    public class FamilySymbol : ElementType
    {
        internal FamilySymbol(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }

        public Family Family { get { return Document.GetElement(RefId("familyId")) as Family; } }

        internal GeometryElement SymbolGeometry() { return new GeometryElement(base.Geometry()); }
    }

    /// <summary>A placed family symbol: its geometry is the symbol's, moved to "location" and turned by "rotation" (degrees about Z).</summary>
    public class FamilyInstance : Element
    {
        internal FamilyInstance(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }

        public FamilySymbol Symbol { get { return Document.GetElement(GetTypeId()) as FamilySymbol; } }
        public Element Host { get { return Document.GetElement(RefId("host")); } }

        public Transform GetTransform()
        {
            Transform rotation = Transform.CreateRotation(XYZ.BasisZ, ((double?)Data["rotation"] ?? 0.0) * Math.PI / 180.0);
            return Transform.CreateTranslation(Xyz("location") ?? XYZ.Zero).Multiply(rotation);
        }

        internal override IEnumerable<GeometryObject> Geometry()
        {
            FamilySymbol symbol = Symbol;
            if (symbol == null || !symbol.SymbolGeometry().Any())
                return base.Geometry();
            return new GeometryObject[] { new GeometryInstance(symbol, GetTransform()) }.Concat(base.Geometry());
        }
    }

    public class Panel : FamilyInstance
    {
        internal Panel(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }
    }

    public class Mullion : FamilyInstance
    {
        internal Mullion(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }
    }

    public abstract class CurveElement : Element
    {
        internal CurveElement(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }
    }

    public class ModelCurve : CurveElement
    {
        internal ModelCurve(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }
    }

    public class DetailCurve : CurveElement
    {
        internal DetailCurve(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }
    }

    public class BasePoint : Element
    {
        internal BasePoint(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }

        public bool IsShared { get { return (bool?)Data["shared"] ?? false; } }

        public BoundingBoxXYZ get_BoundingBox(View view)
        {
            XYZ p = Xyz("position") ?? XYZ.Zero;
            return new BoundingBoxXYZ { Min = p, Max = p };
        }
    }

    /// <summary>A linked model's type element; its name is the linked file's name.</summary>
    public class RevitLinkType : ElementType
    {
        internal RevitLinkType(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }
    }

    public class View : Element
    {
        internal View(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }

        internal HashSet<int> HiddenIds
        {
            get { return new HashSet<int>(((JArray)Data["hidden"] ?? new JArray()).Select(t => (int)t)); }
        }
    }

    public class View3D : View
    {
        internal View3D(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }
    }

    public class ProjectLocation : Element
    {
        internal ProjectLocation(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }

        /// <summary>Where a point of the model lies in this location's shared coordinates.</summary>
        public ProjectPosition GetProjectPosition(XYZ point)
        {
            double angle = (double?)Data["angle"] ?? 0.0;
            XYZ p = Transform.CreateRotation(XYZ.BasisZ, angle).OfPoint(point);
            return new ProjectPosition(((double?)Data["eastWest"] ?? 0.0) + p.X, ((double?)Data["northSouth"] ?? 0.0) + p.Y,
                                       ((double?)Data["elevation"] ?? 0.0) + p.Z, angle);
        }
    }

    public class ProjectPosition
    {
        public ProjectPosition(double eastWest, double northSouth, double elevation, double angle)
        {
            EastWest = eastWest; NorthSouth = northSouth; Elevation = elevation; Angle = angle;
        }

        public double EastWest { get; set; }
        public double NorthSouth { get; set; }
        public double Elevation { get; set; }
        public double Angle { get; set; }
    }

    public class ProjectLocationSet : List<ProjectLocation>
    {
    }

    public class ModelPath
    {
        internal ModelPath(string centralServerPath) { CentralServerPath = centralServerPath; }
        public string CentralServerPath { get; private set; }
    }
}
