/*
 * Turns one Revit mesh of an element into a scene-graph MeshNode. Go skips empty meshes, splits
 * the transform into a matrix and scale factors, copies the scaled triangles into new MeshData
 * through AddTriangles, and appends the node built by NewNode to the caller's list. Exporter_Solid
 * also calls NewNode and AddTriangles for its solids. NewNode sets the node's Guid from the
 * element and node name, takes the mesh-data Guid from InstanceManager, registers the data and its
 * diff there, and adds the material tag.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using PelteFen;

namespace ZenleNia
{
    class Exporter_Mesh
    {
        internal static void Go(string elementName, int objectNum, List<MeshNode> nodeList, Element elem, Mesh mesh, Transform t, bool isTopLevelElement)
        {
            // An empty mesh yields no node and leaves the nonplanar mesh count unchanged.
            if (mesh.NumTriangles == 0)
                return;

            // For example, element name "Door" with objectNum 3 gives the node name "Door|Mesh-3".
            string geometryName = "|Mesh-" + objectNum;
            string nodeName = elementName + geometryName;
            Vector3 scalefactors;
            Matrix matrix = ExportRevitToM6.ConvertTransform(t, out scalefactors);

            MeshData meshData = new MeshData();
            AddTriangles(meshData, mesh, scalefactors, null);
            ExportRevitToM6.nonplanarMeshCount++;
            nodeList.Add(NewNode(elem, nodeName, geometryName, matrix, scalefactors, meshData, mesh.MaterialElementId));
        }

        // The node of one piece of an element's geometry holding its mesh data: the Guids (see InstanceManager),
        // the mesh-data diff, the transform and the material tag.
        internal static MeshNode NewNode(Element elem, string nodeName, string geometryName, Matrix matrix, Vector3 scalefactors,
            MeshData meshData, ElementId materialId)
        {
            MeshNode node = new MeshNode(nodeName);
            node.AllowGuidChange = true;
            node.Guid = DeterministicGuidGenerator.FingerprintGuidFromText(elem.UniqueId + nodeName);

            meshData.Name = nodeName;
            // Name and Guid must be set before CheckAddMeshDataDiff, which keys both the
            // repository entry and the sent-once check on the Guid.
            meshData.Guid = InstanceManager.MeshDataGuid(elem, nodeName, geometryName, scalefactors);
            InstanceManager.CheckAddMeshDataDiff(meshData);
            node.MeshDataGuid = meshData.Guid;
            node.Transform = matrix;
            Exporter_Solid.TagMaterial(elem, node, materialId);
            return node;
        }

        // Appends a Revit mesh's triangles, scaled, to the mesh data: one normal per triangle, or the given face normal.
        internal static void AddTriangles(MeshData meshData, Mesh mesh, Vector3 scalefactors, Vector3 faceNormal)
        {
            // The face normal is added once, outside the loop, so every triangle of a planar face
            // shares one normal index; -1 means each triangle gets its own normal.
            int faceNormalIndex = faceNormal != null ? meshData.AddNormal(faceNormal) : -1;
            for (int i = 0; i < mesh.NumTriangles; i++)
            {
                MeshTriangle triangle = mesh.get_Triangle(i);
                int[] v = new int[3];
                Vector3[] points = new Vector3[3];
                for (int j = 0; j < 3; j++)
                {
                    XYZ p = triangle.get_Vertex(j);
                    // Scale factors are applied to the coordinates here; for example, point (1, 2,
                    // 3) with factors (2, 2, 2) is stored as (2, 4, 6).
                    points[j] = new Vector3(p.X * scalefactors.X, p.Y * scalefactors.Y, p.Z * scalefactors.Z);
                    v[j] = meshData.AddVertex(points[j], true);
                }
                // Computed from the scaled points in vertex order by the right-hand rule; a
                // degenerate triangle gives a zero normal, because Normalize leaves a zero vector
                // unchanged.
                int n = faceNormalIndex >= 0 ? faceNormalIndex : meshData.AddNormal(Vector3.ComputeNormal(points[0], points[1], points[2]));

                TriangleFace face = new TriangleFace();
                face.setVertexIndices(v[0], v[1], v[2]);
                // All three corners share one normal, so shading is flat per triangle; the uvw
                // indices stay at 0.
                face.setNormalIndices(n, n, n);
                meshData.AddTriangle(face);
            }
        }
    }
}
