/*
 * Computes the axis-aligned box of a mesh node's vertices under a given transform, and adds small
 * triangles to a mesh to show a face's normals. AbstractSceneGraphNode.GetWorldExtent calls
 * GetExtent once per mesh node, passing that node's concatenated parent transforms, and merges the
 * boxes it gets back. CreateNormalIndicator chooses between a per-vertex and a per-face indicator.
 * It then hands each indicator to addTriangleNormalIndicator, which changes the mesh by adding
 * three vertices, one normal and one triangle.
 */
using log4net;


namespace PelteFen
{
    internal class GeometryHelper
    {
        public static bool GetExtent(MeshNode meshNode, out Vector3 minExtent, out Vector3 maxExtent, Matrix transform)
        {
            MeshData mesh = meshNode.MeshData;

            // A null or vertex-less mesh reports false with zero vectors, so GetWorldExtent skips
            // it instead of merging a point at the origin into the box.
            if ((mesh == null) || (mesh.VertexArray.Length == 0))
            {
                minExtent = new Vector3();
                maxExtent = new Vector3();
                return false;
            }

            Vector3[] currVertArray = mesh.VertexArray;
            // Seeding both min and max from the first transformed vertex keeps min <= max, which
            // lets the else-if branches below work; e.g. X values 3, 1, 5 give a seed of 3, then
            // min 1, then max 5.
            Vector3 xFormResult = transform * currVertArray[0];

            minExtent = new Vector3(xFormResult);
            maxExtent = new Vector3(xFormResult);

            foreach (Vector3 currVert in currVertArray)
            {
                xFormResult = transform * currVert;

                if (xFormResult.X < minExtent.X)
                {
                    minExtent.X = xFormResult.X;
                }
                else if (xFormResult.X > maxExtent.X)
                {
                    maxExtent.X = xFormResult.X;
                }

                if (xFormResult.Y < minExtent.Y)
                {
                    minExtent.Y = xFormResult.Y;
                }
                else if (xFormResult.Y > maxExtent.Y)
                {
                    maxExtent.Y = xFormResult.Y;
                }

                if (xFormResult.Z < minExtent.Z)
                {
                    minExtent.Z = xFormResult.Z;
                }
                else if (xFormResult.Z > maxExtent.Z)
                {
                    maxExtent.Z = xFormResult.Z;
                }
            }

            return true;
        }

        public static void CreateNormalIndicator(MeshNode pm, TriangleFace face, double scale)
        {
            // The second triangle corner is offset by 5% of scale on every axis to give the
            // indicator some width; with scale 2 the offset is 0.1, while the tip sits at origin
            // plus normal times 2.
            double normalScale = 0.05 * scale;

            // Normal is computed how Centroid is:
            // If the three normal indices are not the same, do per-vertex normals,
            // otherwise just per polygon
            if (face.n1 != face.n2 || face.n1 != face.n3)
            {
                // Differing normal indices mean per-vertex normals, so each corner gets its own
                // indicator; otherwise a single indicator is drawn at the centroid using n1.
                int[] vertIndices = new int[] { face.v1, face.v2, face.v3 };
                int[] normIndices = new int[] { face.n1, face.n2, face.n3 };

                for (int i = 0; i < vertIndices.Length; i++)
                {
                    Vector3 origin = pm.MeshData.GetVertex(vertIndices[i]);
                    Vector3 endTri1 = new Vector3(origin);
                    endTri1.Add(new Vector3(normalScale, normalScale, normalScale));
                    Vector3 endPoint = new Vector3(origin);
                    Vector3 normal = pm.MeshData.GetNormal(normIndices[i]);
                    endPoint.Add(new Vector3(normal.X * scale, normal.Y * scale, normal.Z * scale));
                    addTriangleNormalIndicator(pm, origin, endTri1, endPoint);
                }
            }
            else
            {
                Vector3 origin = pm.MeshData.computeCentroid(face);
                Vector3 endTri1 = new Vector3(origin);
                endTri1.Add(new Vector3(normalScale, normalScale, normalScale));
                Vector3 endPoint = new Vector3(origin);
                Vector3 normal = pm.MeshData.GetNormal(face.n1);
                endPoint.Add(new Vector3(normal.X * scale, normal.Y * scale, normal.Z * scale));
                addTriangleNormalIndicator(pm, origin, endTri1, endPoint);
            }
        }

        // The RH rule
        private static void addTriangleNormalIndicator(MeshNode pm, Vector3 vert1, Vector3 vert2, Vector3 vert3)
        {
            // Find out if the vertexes can be added
            int f1 = pm.MeshData.AddVertex(vert1, false);
            int f2 = pm.MeshData.AddVertex(vert2, false);
            int f3 = pm.MeshData.AddVertex(vert3, false);

            // The indicator's normal comes from its own three points and is shared by all three
            // corners, so the triangle is flat-shaded.
            Vector3 computedNormal = Vector3.ComputeNormal(vert1, vert2, vert3);
            int normIndex = pm.MeshData.AddNormal(computedNormal);

            TriangleFace face = new TriangleFace();
            face.setVertexIndices(f1, f2, f3);
            face.setNormalIndices(normIndex, normIndex, normIndex);
            pm.MeshData.AddTriangle(face);
        }

    }
}
