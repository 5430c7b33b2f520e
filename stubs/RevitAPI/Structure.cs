// Stand-in for Autodesk Revit's API (a CAD host, not rebuilt): rooms, zones and reinforcement,
// answering from their model-file fields (boundary, centerline, barDiameter, barPositions,
// distributionPath, rebars).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Autodesk.Revit.DB.Architecture
{
    public class Room : Element
    {
        internal Room(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public class Zone : Element
    {
        internal Zone(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }

        /// <summary>The zone's boundary lines; null when it has none.</summary>
        public CurveArray Boundary
        {
            get
            {
                JArray lines = Data["boundary"] as JArray;
                if (lines == null) return null;
                CurveArray a = new CurveArray();
                foreach (JToken l in lines) a.Append(ModelLoader.ReadLine(l));
                return a;
            }
        }
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum MultiplanarOption { IncludeOnlyPlanarCurves = 0, IncludeAllMultiplanarCurves = 1 }

    public class RebarBendData
    {
        internal RebarBendData(double barDiameter) { BarDiameter = barDiameter; }
        public double BarDiameter { get; private set; }
    }

    public class RebarShapeDrivenAccessor
    {
        private readonly Element rebar;
        internal RebarShapeDrivenAccessor(Element rebar) { this.rebar = rebar; }
        public Line GetDistributionPath() { return Reinforcement.DistributionPath(rebar); }
    }

    internal static class Reinforcement
    {
        internal static RebarBendData BendData(Element e) { return new RebarBendData((double?)e.Data["barDiameter"] ?? 0.05); }
        internal static int Positions(Element e) { return (int?)e.Data["barPositions"] ?? 1; }

        internal static Line DistributionPath(Element e)
        {
            JToken t = e.Data["distributionPath"];
            return t != null ? ModelLoader.ReadLine(t) : Line.CreateBound(XYZ.Zero, XYZ.Zero);
        }

        internal static IList<Curve> Centerline(Element e)
        {
            return (e.Data["centerline"] as JArray ?? new JArray()).Select(l => (Curve)ModelLoader.ReadLine(l)).ToList();
        }

        internal static IList<ElementId> RebarIds(Element e)
        {
            return (e.Data["rebars"] as JArray ?? new JArray()).Select(t => new ElementId((int)t)).ToList();
        }
    }

    public class Rebar : Element
    {
        internal Rebar(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }

        public int NumberOfBarPositions { get { return Reinforcement.Positions(this); } }
        public RebarBendData GetBendData() { return Reinforcement.BendData(this); }
        public RebarShapeDrivenAccessor GetShapeDrivenAccessor() { return new RebarShapeDrivenAccessor(this); }

        /// <summary>
        /// This stub ignores every argument and returns the model file's stored centerline as
        /// straight lines. Revit instead computes the curves from the hook, bend-radius,
        /// multiplanar and bar-position options.
        /// </summary>
        public IList<Curve> GetCenterlineCurves(bool adjustForSelfIntersection, bool suppressHooks, bool suppressBendRadius,
                                                MultiplanarOption multiplanarOption, int barPositionIndex)
        {
            return Reinforcement.Centerline(this);
        }
    }

    public class RebarInSystem : Element
    {
        internal RebarInSystem(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }

        public int NumberOfBarPositions { get { return Reinforcement.Positions(this); } }
        public RebarBendData GetBendData() { return Reinforcement.BendData(this); }
        public Line GetDistributionPath() { return Reinforcement.DistributionPath(this); }
        /// <summary>
        /// As above, the three flags are ignored here and the stored centerline comes back
        /// unchanged, unlike Revit, where they change the curves it returns.
        /// </summary>
        public IList<Curve> GetCenterlineCurves(bool adjustForSelfIntersection, bool suppressHooks, bool suppressBendRadius)
        {
            return Reinforcement.Centerline(this);
        }
    }

    public class AreaReinforcement : Element
    {
        internal AreaReinforcement(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }
        public IList<ElementId> GetRebarInSystemIds() { return Reinforcement.RebarIds(this); }
    }

    public class PathReinforcement : Element
    {
        internal PathReinforcement(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }
        public IList<ElementId> GetRebarInSystemIds() { return Reinforcement.RebarIds(this); }
    }
}

// Namespaces ZenleNia names in `using` lines only: one type each.
namespace Autodesk.Revit.DB.Electrical
{
    public class ElectricalSystem : Element
    {
        internal ElectricalSystem(Document d, int id, string u, string n, Category c, JObject data) : base(d, id, u, n, c, data) { }
    }
}

namespace Autodesk.Revit.DB.Analysis
{
    public enum AnalysisMode { BuildingElements = 0 }
}

namespace Autodesk.Revit.DB.Visual
{
    public enum AssetType { Appearance = 4 }
}

namespace Autodesk.Revit.DB.ExternalService
{
    public enum ExternalServiceId { None = 0 }
}
