// Stand-in for Autodesk Revit's API (a CAD host, not rebuilt): points, transforms and the geometry
// that Element.get_Geometry returns (solids of triangulated faces, meshes, curves, instances).
// Lengths are Revit's internal unit, feet.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }

        public static XYZ Zero { get { return new XYZ(0, 0, 0); } }
        public static XYZ BasisX { get { return new XYZ(1, 0, 0); } }
        public static XYZ BasisY { get { return new XYZ(0, 1, 0); } }
        public static XYZ BasisZ { get { return new XYZ(0, 0, 1); } }

        public double X { get; private set; }
        public double Y { get; private set; }
        public double Z { get; private set; }

        public static XYZ operator +(XYZ a, XYZ b) { return new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static XYZ operator -(XYZ a, XYZ b) { return new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static XYZ operator *(XYZ a, double s) { return new XYZ(a.X * s, a.Y * s, a.Z * s); }

        public double DotProduct(XYZ o) { return X * o.X + Y * o.Y + Z * o.Z; }
        public XYZ CrossProduct(XYZ o) { return new XYZ(Y * o.Z - Z * o.Y, Z * o.X - X * o.Z, X * o.Y - Y * o.X); }
        public double GetLength() { return Math.Sqrt(DotProduct(this)); }
        public double DistanceTo(XYZ o) { return (this - o).GetLength(); }
        public XYZ Normalize() { double l = GetLength(); return l == 0 ? Zero : this * (1.0 / l); }
        public bool IsAlmostEqualTo(XYZ o) { return DistanceTo(o) < 1e-9; }

        public override string ToString() { return "(" + X + ", " + Y + ", " + Z + ")"; }
    }

    /// <summary>Affine transform: a point p maps to Origin + p.X*BasisX + p.Y*BasisY + p.Z*BasisZ.</summary>
    public class Transform
    {
        private Transform() { }

        public static Transform Identity
        {
            get { return new Transform { Origin = XYZ.Zero, BasisX = XYZ.BasisX, BasisY = XYZ.BasisY, BasisZ = XYZ.BasisZ }; }
        }

        public static Transform CreateTranslation(XYZ offset)
        {
            Transform t = Identity;
            t.Origin = offset;
            return t;
        }

        /// <summary>Rotation by angle (radians) about the axis through the origin.</summary>
        public static Transform CreateRotation(XYZ axis, double angle)
        {
            XYZ u = axis.Normalize();
            double c = Math.Cos(angle), s = Math.Sin(angle);
            Func<XYZ, XYZ> rot = v => v * c + u.CrossProduct(v) * s + u * (u.DotProduct(v) * (1 - c));
            return new Transform { Origin = XYZ.Zero, BasisX = rot(XYZ.BasisX), BasisY = rot(XYZ.BasisY), BasisZ = rot(XYZ.BasisZ) };
        }

        public XYZ Origin { get; set; }
        public XYZ BasisX { get; set; }
        public XYZ BasisY { get; set; }
        public XYZ BasisZ { get; set; }

        public bool IsIdentity
        {
            get
            {
                return Origin.IsAlmostEqualTo(XYZ.Zero) && BasisX.IsAlmostEqualTo(XYZ.BasisX)
                    && BasisY.IsAlmostEqualTo(XYZ.BasisY) && BasisZ.IsAlmostEqualTo(XYZ.BasisZ);
            }
        }

        public XYZ OfPoint(XYZ p) { return Origin + OfVector(p); }
        public XYZ OfVector(XYZ v) { return BasisX * v.X + BasisY * v.Y + BasisZ * v.Z; }

        /// <summary>this * right: applies right first, then this.</summary>
        public Transform Multiply(Transform right)
        {
            return new Transform
            {
                Origin = OfPoint(right.Origin),
                BasisX = OfVector(right.BasisX),
                BasisY = OfVector(right.BasisY),
                BasisZ = OfVector(right.BasisZ)
            };
        }
    }

    public class BoundingBoxXYZ
    {
        public XYZ Min { get; set; }
        public XYZ Max { get; set; }
    }

    public enum ViewDetailLevel { Coarse = 1, Medium = 2, Fine = 3 }

    public enum DisplayUnit { IMPERIAL = 1, METRIC = 2 }

    /// <summary>
    /// Only DetailLevel is kept here; Revit's Options also has ComputeReferences,
    /// IncludeNonVisibleObjects and View.
    /// </summary>
    public class Options
    {
        public ViewDetailLevel DetailLevel { get; set; } = ViewDetailLevel.Medium;
    }

    public abstract class GeometryObject
    {
    }

    public class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
    {
        private readonly List<GeometryObject> objects;

        internal GeometryElement(IEnumerable<GeometryObject> objects) { this.objects = objects.ToList(); }

        public IEnumerator<GeometryObject> GetEnumerator() { return objects.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A family symbol's geometry placed by a transform.</summary>
    public class GeometryInstance : GeometryObject
    {
        internal GeometryInstance(FamilySymbol symbol, Transform transform)
        {
            Symbol = symbol;
            Transform = transform;
        }

        public Element Symbol { get; private set; }
        public Transform Transform { get; private set; }
        public GeometryElement SymbolGeometry { get { return ((FamilySymbol)Symbol).SymbolGeometry(); } }
    }

    /// <summary>
    /// Only Faces is given here; Revit's Solid also has Edges, Volume and SurfaceArea.
    /// </summary>
    public class Solid : GeometryObject
    {
        internal Solid(IEnumerable<Face> faces) { Faces = new FaceArray(faces); }

        public FaceArray Faces { get; private set; }

        /// <summary>A box solid: six planar quads with outward normals.</summary>
        internal static Solid Box(XYZ min, XYZ max, ElementId materialId)
        {
            Func<int, XYZ> c = i => new XYZ((i & 1) == 0 ? min.X : max.X, (i & 2) == 0 ? min.Y : max.Y, (i & 4) == 0 ? min.Z : max.Z);
            int[][] quads =
            {
                new[] { 0, 2, 3, 1 }, new[] { 4, 5, 7, 6 },   // bottom, top
                new[] { 0, 1, 5, 4 }, new[] { 2, 6, 7, 3 },   // front (-Y), back (+Y)
                new[] { 0, 4, 6, 2 }, new[] { 1, 3, 7, 5 }    // left (-X), right (+X)
            };
            return new Solid(quads.Select(q => new PlanarFace(q.Select(c).ToList(), materialId)));
        }
    }

    public class FaceArray : IEnumerable<Face>
    {
        private readonly List<Face> faces;
        internal FaceArray(IEnumerable<Face> faces) { this.faces = faces.ToList(); }

        public bool IsEmpty { get { return faces.Count == 0; } }

        public IEnumerator<Face> GetEnumerator() { return faces.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public abstract class Face : GeometryObject
    {
        public ElementId MaterialElementId { get; protected set; }
        public abstract Mesh Triangulate();
    }

    /// <summary>A planar convex polygon, counter-clockwise seen from outside; triangulated as a fan.</summary>
    public class PlanarFace : Face
    {
        private readonly List<XYZ> corners;

        internal PlanarFace(List<XYZ> corners, ElementId materialId)
        {
            this.corners = corners;
            MaterialElementId = materialId;
        }

        public XYZ FaceNormal { get { return (corners[1] - corners[0]).CrossProduct(corners[2] - corners[0]).Normalize(); } }

        public override Mesh Triangulate()
        {
            List<int[]> triangles = new List<int[]>();
            for (int i = 1; i + 1 < corners.Count; i++)
                triangles.Add(new[] { 0, i, i + 1 });
            return new Mesh(corners, triangles, MaterialElementId);
        }
    }

    public class Mesh : GeometryObject
    {
        private readonly List<int[]> triangles;

        internal Mesh(IList<XYZ> vertices, List<int[]> triangles, ElementId materialId)
        {
            Vertices = vertices;
            this.triangles = triangles;
            MaterialElementId = materialId;
        }

        public IList<XYZ> Vertices { get; private set; }
        public int NumTriangles { get { return triangles.Count; } }
        public ElementId MaterialElementId { get; private set; }
        public MeshTriangle get_Triangle(int index) { return new MeshTriangle(this, triangles[index]); }
    }

    public class MeshTriangle
    {
        private readonly Mesh mesh;
        private readonly int[] indices;

        internal MeshTriangle(Mesh mesh, int[] indices) { this.mesh = mesh; this.indices = indices; }

        public XYZ get_Vertex(int index) { return mesh.Vertices[indices[index]]; }
    }

    public abstract class Curve : GeometryObject
    {
        public abstract IList<XYZ> Tessellate();
    }

    public class Line : Curve
    {
        private readonly XYZ start, end;
        private Line(XYZ start, XYZ end) { this.start = start; this.end = end; }

        /// <summary>
        /// Endpoints are taken as given; Revit throws when they are closer than its short-curve
        /// tolerance.
        /// </summary>
        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2) { return new Line(endpoint1, endpoint2); }
        public override IList<XYZ> Tessellate() { return new List<XYZ> { start, end }; }
    }

    public class CurveArray : IEnumerable<Curve>
    {
        private readonly List<Curve> curves = new List<Curve>();

        public void Append(Curve curve) { curves.Add(curve); }

        public IEnumerator<Curve> GetEnumerator() { return curves.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>
    /// No position is kept here; Revit's Point gives its position through Coord.
    /// </summary>
    public class Point : GeometryObject
    {
        internal Point() { }
    }

    /// <summary>
    /// Revit's PolyLine gives its vertices through GetCoordinates; this stub holds none.
    /// </summary>
    public class PolyLine : GeometryObject
    {
        internal PolyLine() { }
    }
}
