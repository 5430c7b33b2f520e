// Stand-in for Autodesk Revit's API (a CAD host, not rebuilt): reads a JSON model file into a
// Document. Lengths are feet, Revit's internal unit. The format (see sample/SampleHouse.json):
//   path (the .rvt path the model stands for; "" = never saved), title, units (METRIC|IMPERIAL),
//   episodeId, workshared, readOnly, readOnlyFile, centralServerPath,
//   activeView {id, name, class View3D|View, hidden [ids]}, selection [ids], worksets [{id, name}],
//   locations [{id, name, eastWest, northSouth, elevation, angle}], activeLocation (name),
//   materials, levels, types, elements: [{id, uniqueId, class, category, name, level, type, host,
//     material, parameters {name: value | {value, storage, builtIn, group, unit, valueString, id}},
//     geometry [{box {min, max}} | {mesh {vertices, triangles}} | {line [p, q]} | {polyline} | {point}],
//     location, rotation (family instances), elevation (levels), kind (wall types), family (symbols),
//     position, shared (base points), ...}],
//   links [relative paths of linked JSON model files].
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Structure;
using Newtonsoft.Json.Linq;

namespace Autodesk.Revit.DB
{
    internal static class ModelLoader
    {
        private delegate Element Factory(Document d, int id, string uniqueId, string name, Category c, JObject data);

        private static readonly Dictionary<string, Factory> Classes = new Dictionary<string, Factory>
        {
            { "Element", (d, i, u, n, c, j) => new Element(d, i, u, n, c, j) },
            { "ElementType", (d, i, u, n, c, j) => new ElementType(d, i, u, n, c, j) },
            { "Level", (d, i, u, n, c, j) => new Level(d, i, u, n, c, j) },
            { "Material", (d, i, u, n, c, j) => new Material(d, i, u, n, c, j) },
            { "WallType", (d, i, u, n, c, j) => new WallType(d, i, u, n, c, j) },
            { "Wall", (d, i, u, n, c, j) => new Wall(d, i, u, n, c, j) },
            { "Floor", (d, i, u, n, c, j) => new Floor(d, i, u, n, c, j) },
            { "WallFoundation", (d, i, u, n, c, j) => new WallFoundation(d, i, u, n, c, j) },
            { "Group", (d, i, u, n, c, j) => new Group(d, i, u, n, c, j) },
            { "Family", (d, i, u, n, c, j) => new Family(d, i, u, n, c, j) },
            { "FamilySymbol", (d, i, u, n, c, j) => new FamilySymbol(d, i, u, n, c, j) },
            { "FamilyInstance", (d, i, u, n, c, j) => new FamilyInstance(d, i, u, n, c, j) },
            { "Panel", (d, i, u, n, c, j) => new Panel(d, i, u, n, c, j) },
            { "Mullion", (d, i, u, n, c, j) => new Mullion(d, i, u, n, c, j) },
            { "ModelCurve", (d, i, u, n, c, j) => new ModelCurve(d, i, u, n, c, j) },
            { "DetailCurve", (d, i, u, n, c, j) => new DetailCurve(d, i, u, n, c, j) },
            { "BasePoint", (d, i, u, n, c, j) => new BasePoint(d, i, u, n, c, j) },
            { "RevitLinkType", (d, i, u, n, c, j) => new RevitLinkType(d, i, u, n, c, j) },
            { "View", (d, i, u, n, c, j) => new View(d, i, u, n, c, j) },
            { "View3D", (d, i, u, n, c, j) => new View3D(d, i, u, n, c, j) },
            { "ProjectLocation", (d, i, u, n, c, j) => new ProjectLocation(d, i, u, n, c, j) },
            { "Room", (d, i, u, n, c, j) => new Room(d, i, u, n, c, j) },
            { "Zone", (d, i, u, n, c, j) => new Zone(d, i, u, n, c, j) },
            { "Rebar", (d, i, u, n, c, j) => new Rebar(d, i, u, n, c, j) },
            { "RebarInSystem", (d, i, u, n, c, j) => new RebarInSystem(d, i, u, n, c, j) },
            { "AreaReinforcement", (d, i, u, n, c, j) => new AreaReinforcement(d, i, u, n, c, j) },
            { "PathReinforcement", (d, i, u, n, c, j) => new PathReinforcement(d, i, u, n, c, j) }
        };

        // The category of a class when the model file names none.
        private static readonly Dictionary<string, BuiltInCategory> DefaultCategory = new Dictionary<string, BuiltInCategory>
        {
            { "Level", BuiltInCategory.OST_Levels }, { "Material", BuiltInCategory.OST_Materials },
            { "Wall", BuiltInCategory.OST_Walls }, { "WallType", BuiltInCategory.OST_Walls },
            { "Floor", BuiltInCategory.OST_Floors }, { "ModelCurve", BuiltInCategory.OST_Lines },
            { "DetailCurve", BuiltInCategory.OST_Lines }, { "BasePoint", BuiltInCategory.OST_ProjectBasePoint },
            { "RevitLinkType", BuiltInCategory.OST_RvtLinks }, { "Room", BuiltInCategory.OST_Rooms },
            { "Zone", BuiltInCategory.OST_HVAC_Zones }, { "Rebar", BuiltInCategory.OST_Rebar },
            { "RebarInSystem", BuiltInCategory.OST_Rebar }
        };

        internal static Document Load(ApplicationServices.Application app, string jsonPath)
        {
            JObject model = JObject.Parse(File.ReadAllText(jsonPath));
            string path = (string)model["path"] ?? "";
            string title = (string)model["title"]
                ?? Path.GetFileNameWithoutExtension(path.Length > 0 ? path.Replace('\\', '/') : jsonPath);
            Document doc = new Document(app, path, title) { SourcePath = jsonPath };
            DisplayUnit units;
            doc.DisplayUnitSystem = Enum.TryParse((string)model["units"], out units) ? units : DisplayUnit.METRIC;
            doc.IsWorkshared = (bool?)model["workshared"] ?? false;
            doc.IsReadOnly = (bool?)model["readOnly"] ?? false;
            doc.IsReadOnlyFile = (bool?)model["readOnlyFile"] ?? false;
            doc.CentralServerPath = (string)model["centralServerPath"] ?? "";
            app.Documents.Items.Add(doc);

            Guid episode = model["episodeId"] != null ? new Guid((string)model["episodeId"])
                : new Guid(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(path + "|" + title)));

            // every element object with the class it defaults to
            List<KeyValuePair<JObject, string>> objects = new List<KeyValuePair<JObject, string>>();
            Action<string, string> collect = (key, cls) =>
            {
                foreach (JObject o in (model[key] as JArray ?? new JArray()).OfType<JObject>())
                    objects.Add(new KeyValuePair<JObject, string>(o, cls));
            };
            if (model["activeView"] is JObject)
                objects.Add(new KeyValuePair<JObject, string>((JObject)model["activeView"], "View3D"));
            collect("materials", "Material");
            collect("levels", "Level");
            collect("locations", "ProjectLocation");
            collect("types", "ElementType");
            collect("elements", "Element");

            int nextId = objects.Select(o => (int?)o.Key["id"] ?? 0).DefaultIfEmpty(0).Max() + 1;
            Func<JObject, string, Element> add = (o, cls) =>
            {
                cls = (string)o["class"] ?? cls;
                Factory factory;
                if (!Classes.TryGetValue(cls, out factory))
                    throw new InvalidDataException(jsonPath + ": unknown element class " + cls);
                int id = (int?)o["id"] ?? nextId++;
                string catName = (string)o["category"];
                BuiltInCategory bic;
                if (catName == null && DefaultCategory.TryGetValue(cls, out bic))
                    catName = bic == BuiltInCategory.OST_ProjectBasePoint && ((bool?)o["shared"] ?? false) ? "Survey Point" : bic.ToString();
                Element e = factory(doc, id, (string)o["uniqueId"] ?? episode.ToString("D") + "-" + id.ToString("x8"),
                                    (string)o["name"], doc.Settings.Categories.Resolve(catName), o);
                if (doc.ElementMap.ContainsKey(id))
                    throw new InvalidDataException(jsonPath + ": element id " + id + " is used twice");
                doc.ElementMap.Add(id, e);
                foreach (JProperty p in (o["parameters"] as JObject ?? new JObject()).Properties())
                    e.OwnParameters.Add(ReadParameter(e, p.Name, p.Value));
                return e;
            };
            foreach (KeyValuePair<JObject, string> o in objects)
                add(o.Key, o.Value);

            // what Revit always has: a family per symbol's family name, a project information element, a location
            foreach (FamilySymbol symbol in doc.Elements.OfType<FamilySymbol>().ToList())
            {
                Family family = doc.Elements.OfType<Family>().FirstOrDefault(f => f.Name == symbol.FamilyName)
                    ?? (Family)add(new JObject { ["class"] = "Family", ["name"] = symbol.FamilyName,
                                                 ["category"] = symbol.Category != null ? symbol.Category.Name : null }, "Family");
                symbol.Data["familyId"] = family.Id.IntegerValue;
            }
            if (!new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_ProjectInformation).Any())
                add(new JObject { ["name"] = "Project Information", ["category"] = "OST_ProjectInformation" }, "Element");
            if (!doc.Elements.OfType<ProjectLocation>().Any())
                add(new JObject { ["name"] = "Internal" }, "ProjectLocation");
            doc.ProjectLocations.AddRange(doc.Elements.OfType<ProjectLocation>());
            doc.ActiveProjectLocation = doc.ProjectLocations.FirstOrDefault(l => l.Name == (string)model["activeLocation"])
                ?? doc.ProjectLocations[0];

            if (model["activeView"] is JObject)
                doc.ActiveView = (View)doc.GetElement(new ElementId((int)model["activeView"]["id"]));
            foreach (JToken id in model["selection"] as JArray ?? new JArray())
                doc.Selection.Add(new ElementId((int)id));
            foreach (JObject w in (model["worksets"] as JArray ?? new JArray()).OfType<JObject>())
                doc.Worksets.Add(new Workset((int)w["id"], (string)w["name"]));

            // linked models are open documents without an active view; the host holds a link type named after the file
            foreach (JToken link in model["links"] as JArray ?? new JArray())
            {
                Document linked = app.OpenDocumentFile(Path.Combine(Path.GetDirectoryName(jsonPath), (string)link));
                linked.ActiveView = null;
                add(new JObject { ["name"] = Path.GetFileName(linked.PathName.Replace('\\', '/')) }, "RevitLinkType");
            }
            return doc;
        }

        internal static Parameter ReadParameter(Element owner, string name, JToken token)
        {
            JObject o = token as JObject ?? new JObject { ["value"] = token };
            JToken value = o["value"];
            StorageType storage;
            if (!Enum.TryParse((string)o["storage"], out storage))
            {
                switch (value == null ? JTokenType.Null : value.Type)
                {
                    case JTokenType.Integer: case JTokenType.Boolean: storage = StorageType.Integer; break;
                    case JTokenType.Float: storage = StorageType.Double; break;
                    case JTokenType.Null: storage = StorageType.None; break;
                    default: storage = StorageType.String; break;
                }
            }
            object v = null;
            if (value != null && value.Type != JTokenType.Null)
            {
                switch (storage)
                {
                    case StorageType.Integer: v = value.Type == JTokenType.Boolean ? ((bool)value ? 1 : 0) : (int)value; break;
                    case StorageType.Double: v = (double)value; break;
                    case StorageType.String: v = (string)value; break;
                    case StorageType.ElementId: v = new ElementId((int)value); break;
                }
            }
            string valueString = (string)o["valueString"];
            if (valueString == null && value != null && value.Type == JTokenType.Boolean)
                valueString = (bool)value ? "Yes" : "No";

            BuiltInParameter bip;
            BuiltInParameterGroup group;
            InternalDefinition def = new InternalDefinition
            {
                Name = name,
                BuiltInParameter = Enum.TryParse((string)o["builtIn"], out bip) ? bip : BuiltInParameter.INVALID,
                ParameterGroup = Enum.TryParse((string)o["group"], out group) ? group : BuiltInParameterGroup.INVALID
            };
            // A parameter that is not built in takes its id from the file or from a hash of its
            // name, so no element in the document has that id, whereas Revit gives a shared or
            // project parameter the id of its parameter element.
            int id = def.BuiltInParameter != BuiltInParameter.INVALID ? (int)def.BuiltInParameter : (int?)o["id"] ?? Document.StableId(name);
            return new Parameter(owner, new ElementId(id), def, storage, v, (string)o["unit"], valueString);
        }

        /// <summary>An empty parameter for a bound shared or project parameter.</summary>
        internal static Parameter NewParameter(Element owner, string name, ParameterType type, BuiltInParameterGroup group)
        {
            // Every parameter type other than Text, Integer and YesNo is stored as a double here,
            // whereas Revit stores some types otherwise, such as Material as an ElementId and URL
            // as a string.
            StorageType storage = type == ParameterType.Text ? StorageType.String
                : type == ParameterType.Integer || type == ParameterType.YesNo ? StorageType.Integer : StorageType.Double;
            InternalDefinition def = new InternalDefinition { Name = name, ParameterGroup = group, ParameterType = type };
            // The id is hashed from the name, so no element in the document has it, unlike Revit,
            // where a bound parameter's id is that of its parameter element.
            return new Parameter(owner, new ElementId(Document.StableId(name)), def, storage, null,
                                 type == ParameterType.Length ? "length" : null, null) { FromBinding = true };
        }

        internal static XYZ ReadXyz(JToken t)
        {
            JArray a = t as JArray;
            return a == null ? null : new XYZ((double)a[0], (double)a[1], (double)a[2]);
        }

        internal static IEnumerable<GeometryObject> ReadGeometry(JToken geometry, ElementId materialId)
        {
            JArray items = geometry as JArray ?? (geometry is JObject ? new JArray(geometry) : new JArray());
            foreach (JObject g in items.OfType<JObject>())
            {
                ElementId mat = g["material"] != null ? new ElementId((int)g["material"]) : materialId;
                // Polyline and point items are read without their coordinates, so they come back
                // with no vertices or position, unlike Revit's PolyLine and Point, which carry the
                // points they were created from.
                if (g["box"] != null)
                    yield return Solid.Box(ReadXyz(g["box"]["min"]), ReadXyz(g["box"]["max"]), mat);
                else if (g["mesh"] != null)
                    yield return new Mesh(g["mesh"]["vertices"].Select(ReadXyz).ToList(),
                                          g["mesh"]["triangles"].Select(t => t.Select(i => (int)i).ToArray()).ToList(), mat);
                else if (g["line"] != null)
                    yield return ReadLine(g["line"]);
                else if (g["polyline"] != null)
                    yield return new PolyLine();
                else if (g["point"] != null)
                    yield return new Point();
            }
        }

        internal static Line ReadLine(JToken t) { return Line.CreateBound(ReadXyz(t[0]), ReadXyz(t[1])); }
    }
}
