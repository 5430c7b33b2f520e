/*
 * Holds one mesh's geometry in four lists: vertex positions, normals, uvw coordinates and triangle
 * faces whose nine integers index into the other three. Callers fill the lists through the Add
 * methods, which return the index to store in a TriangleFace. ToProtoBuf flattens every list into
 * lanravan.MeshData, and FromProtoBuf clears and rebuilds the lists from one. The Guid setter
 * keeps MeshDataRepository in step by asking it to move the entry held under the old Guid.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace PelteFen
{
    /// <summary>
    /// The renderable geometry of a MeshNode: vertices, normals, uvw coordinates and the
    /// triangles that index them. Shared between nodes through the MeshDataRepository,
    /// by Guid. lanravan.MeshData is its serialized form.
    /// </summary>
    [Serializable]
    public class MeshData
    {
        // a triangle in lanravan.MeshData.triangleList: v1 v2 v3 n1 n2 n3 uvw1 uvw2 uvw3
        private const int INTS_PER_TRIANGLE = 9;

        /// <summary>
        /// Changes should go through the Guid property, not this field, so that the repository key
        /// follows the new value.
        /// </summary>
        private Guid guid = Guid.Empty;
        private List<Vector3> vertices = new List<Vector3>();
        private List<Vector3> normals = new List<Vector3>();
        private List<Vector3> uvws = new List<Vector3>();
        /// <summary>
        /// A face's indices are only checked when they are used; in computeCentroid, for example,
        /// an out-of-range index makes the List indexer throw ArgumentOutOfRangeException.
        /// </summary>
        private List<TriangleFace> triangles = new List<TriangleFace>();

        public Guid Guid
        {
            get { return guid; }
            set
            {
                // The old value is kept so Rekey can find the entry stored under it. Rekey moves
                // that entry only when the Guid really changed and the repository holds this same
                // instance under the old key. Setting an equal Guid, or a Guid on a mesh the
                // repository doesn't hold, leaves the repository as it was.
                Guid old = guid;
                guid = value;
                MeshDataRepository.Rekey(this, old); // a repository entry follows its mesh's Guid
            }
        }

        public string Name { get; set; } = "";

        public bool IsReadOnly { get; set; }

        public int VertexCount { get { return vertices.Count; } }
        public int NormalCount { get { return normals.Count; } }
        public int TriangleCount { get { return triangles.Count; } }

        /// <summary>
        /// ToArray builds a new array on every call, so changing that array leaves the mesh's lists
        /// as they were.
        /// </summary>
        public Vector3[] VertexArray { get { return vertices.ToArray(); } }
        public TriangleFace[] TriangleArray { get { return triangles.ToArray(); } }

        //! adds a vertex and returns its index; with reuseExisting an equal vertex already there is used instead
        public int AddVertex(Vector3 v, bool reuseExisting)
        {
            if (reuseExisting)
            {
                // IndexOf scans the whole list and compares with Vector3's Equals, so each reusing
                // call costs time linear in the vertex count. A miss falls through to an append.
                int existing = vertices.IndexOf(v);
                if (existing >= 0)
                {
                    return existing;
                }
            }
            vertices.Add(new Vector3(v));
            return vertices.Count - 1;
        }

        public int AddVertex(double x, double y, double z)
        {
            return AddVertex(new Vector3(x, y, z), false);
        }

        //! appends all the vertices; returns the index of the first
        public int AddVertex(List<Vector3> vList)
        {
            // The count is captured before appending, so the result is where vList's first vertex
            // lands. With 4 vertices held and 3 added, it returns 4 and the new vertices are 4, 5
            // and 6. An empty list adds nothing and still returns the current count.
            int first = vertices.Count;
            foreach (Vector3 v in vList)
            {
                vertices.Add(new Vector3(v));
            }
            return first;
        }

        public Vector3 GetVertex(int index)
        {
            return vertices[index];
        }

        public int AddNormal(Vector3 n)
        {
            normals.Add(new Vector3(n));
            return normals.Count - 1;
        }

        public int AddNormal(double x, double y, double z)
        {
            return AddNormal(new Vector3(x, y, z));
        }

        public Vector3 GetNormal(int index)
        {
            return normals[index];
        }

        public void SetNormal(Vector3 n, int index)
        {
            normals[index] = new Vector3(n);
        }

        public int AddTriangle(TriangleFace face)
        {
            triangles.Add(face);
            return triangles.Count - 1;
        }

        // The node and material name the mapping a caller means; a mesh holds one uvw list,
        // as lanravan.MeshData does.

        //! adds a uv coordinate and returns its index
        public int AddUV(double u, double v, ISceneGraphNode node, MaterialInfo materialInfo)
        {
            // Z is set to 0, and ToProtoBuf writes only X and Y, so a uv added here survives a
            // round trip through lanravan.MeshData.
            uvws.Add(new Vector3(u, v, 0));
            return uvws.Count - 1;
        }

        public int GetUVCount(ISceneGraphNode node, MaterialInfo materialInfo)
        {
            return uvws.Count;
        }

        public Vector3 GetUVW(int index, ISceneGraphNode node, MaterialInfo materialInfo)
        {
            // This builds a new Vector3 from the stored one, whereas GetVertex and GetNormal
            // return the list element itself.
            return new Vector3(uvws[index]);
        }

        public void SetUVW(Vector3 uvw, int index, ISceneGraphNode node, MaterialInfo materialInfo)
        {
            uvws[index] = new Vector3(uvw);
        }

        //! the centre of a triangle's three vertices
        public Vector3 computeCentroid(TriangleFace face)
        {
            // With vertices (0,0,0), (3,0,0) and (0,3,0), the sum is (3,3,0), and scaling it by
            // one third gives (1,1,0).
            Vector3 c = vertices[face.v1] + vertices[face.v2] + vertices[face.v3];
            return c * (1.0 / 3.0);
        }

        public lanravan.MeshData ToProtoBuf()
        {
            lanravan.MeshData.Builder builder = lanravan.MeshData.CreateBuilder();
            builder.Guid = lanravan.Guid.Convert(guid);
            // A null Name is written as an empty string, so FromProtoBuf reads it back as that
            // rather than as null.
            builder.Name = Name ?? "";
            builder.IsReadOnly = IsReadOnly;
            foreach (Vector3 v in vertices)
            {
                builder.AddVertexList(v.X);
                builder.AddVertexList(v.Y);
                builder.AddVertexList(v.Z);
            }
            foreach (Vector3 n in normals)
            {
                // Normals and uvs are narrowed to float here, while vertex coordinates are passed
                // to the builder without a cast.
                builder.AddNormalList((float)n.X);
                builder.AddNormalList((float)n.Y);
                builder.AddNormalList((float)n.Z);
            }
            // Only X and Y are written; FromProtoBuf rebuilds the third component as 0.
            foreach (Vector3 uvw in uvws)
            {
                builder.AddUvList((float)uvw.X);
                builder.AddUvList((float)uvw.Y);
            }
            // On write the stride is always 9, so every face's uvw indices are sent, whether or
            // not they were set.
            builder.IntsPerTriangle = INTS_PER_TRIANGLE;
            foreach (TriangleFace f in triangles)
            {
                builder.AddTriangleList(f.v1);
                builder.AddTriangleList(f.v2);
                builder.AddTriangleList(f.v3);
                builder.AddTriangleList(f.n1);
                builder.AddTriangleList(f.n2);
                builder.AddTriangleList(f.n3);
                builder.AddTriangleList(f.uvw1);
                builder.AddTriangleList(f.uvw2);
                builder.AddTriangleList(f.uvw3);
            }
            return builder.Build();
        }

        //! replaces this mesh's contents (and Guid) with those of pb
        public void FromProtoBuf(lanravan.MeshData pb)
        {
            // All four lists are emptied first, so the mesh becomes a copy of pb rather than a
            // merge with it.
            vertices.Clear();
            normals.Clear();
            uvws.Clear();
            triangles.Clear();

            Name = pb.Name;
            IsReadOnly = pb.IsReadOnly;
            // Only whole triples are read: a VertexListCount of 7 yields two vertices, and the
            // seventh value is ignored.
            for (int i = 0; i + 2 < pb.VertexListCount; i += 3)
            {
                vertices.Add(new Vector3(pb.GetVertexList(i), pb.GetVertexList(i + 1), pb.GetVertexList(i + 2)));
            }
            for (int i = 0; i + 2 < pb.NormalListCount; i += 3)
            {
                normals.Add(new Vector3(pb.GetNormalList(i), pb.GetNormalList(i + 1), pb.GetNormalList(i + 2)));
            }
            for (int i = 0; i + 1 < pb.UvListCount; i += 2)
            {
                uvws.Add(new Vector3(pb.GetUvList(i), pb.GetUvList(i + 1), 0));
            }
            int stride = pb.IntsPerTriangle;
            // Stride 3 carries vertex indices only, 6 adds normal indices and 9 adds uvw indices.
            // This check runs after vertices, normals and uvs have been filled, so a throw leaves
            // the mesh with the new name and geometry, no triangles and its old Guid.
            if (stride != 3 && stride != 6 && stride != INTS_PER_TRIANGLE)
            {
                throw new ArgumentException("Unsupported ints_per_triangle in lanravan.MeshData: " + stride);
            }
            // The loop stops before a partial face. With stride 9 and 20 ints, faces start at 0
            // and 9; at 18 the test 18 + 8 < 20 fails, so the last two ints are dropped.
            for (int i = 0; i + stride - 1 < pb.TriangleListCount; i += stride)
            {
                var f = new TriangleFace();
                f.setVertexIndices(pb.GetTriangleList(i), pb.GetTriangleList(i + 1), pb.GetTriangleList(i + 2));
                // With a smaller stride, the face keeps whatever normal or uvw indices a new
                // TriangleFace starts with.
                if (stride >= 6)
                {
                    f.setNormalIndices(pb.GetTriangleList(i + 3), pb.GetTriangleList(i + 4), pb.GetTriangleList(i + 5));
                }
                if (stride == INTS_PER_TRIANGLE)
                {
                    f.setUVWIndices(pb.GetTriangleList(i + 6), pb.GetTriangleList(i + 7), pb.GetTriangleList(i + 8));
                }
                triangles.Add(f);
            }
            // The Guid is set last, through the property, so Rekey runs only after the contents
            // are rebuilt and then moves any repository entry held for this instance to the new
            // key.
            Guid = lanravan.Guid.Convert(pb.Guid);
        }

        public string ToDetailString(ISceneGraphNode node)
        {
            var sb = new StringBuilder();
            sb.AppendLine("\tMeshData name: " + Name + "  guid: " + guid);
            sb.AppendLine("\t\tvertices: " + vertices.Count + "  normals: " + normals.Count
                + "  uvws: " + uvws.Count + "  triangles: " + triangles.Count);
            foreach (TriangleFace f in triangles)
            {
                // Each face gets one line listing all nine of its indices.
                sb.AppendFormat("\t\ttri v({0} {1} {2}) n({3} {4} {5}) uvw({6} {7} {8})",
                    f.v1, f.v2, f.v3, f.n1, f.n2, f.n3, f.uvw1, f.uvw2, f.uvw3);
                sb.AppendLine();
            }
            return sb.ToString();
        }
    }
}
