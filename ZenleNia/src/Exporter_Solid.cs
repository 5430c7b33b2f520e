/*
 * Turns one Revit solid of an element into a MeshNode. Every face is triangulated and appended to
 * a single shared MeshData through Exporter_Mesh.AddTriangles: planar faces pass their face
 * normal, while other faces get a normal per triangle, and the two kinds are counted separately.
 * The first valid material id found among the faces becomes the node's material tag through
 * TagMaterial, which Exporter_Mesh.NewNode calls. A top-level curtain wall's node is registered
 * once as its host wall group.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using PelteFen;

namespace ZenleNia
{
    class Exporter_Solid
    {
        internal static void Go(string elementName, int objectNum, List<MeshNode> nodeList, Element elem, Solid solid, Transform t, bool isTopLevelElement)
        {
            if (solid.Faces.IsEmpty)
            {
                // A solid without faces returns without a node; it is logged only when
                // CategoryHelper does not accept it.
                if (!CategoryHelper.IsOkToHaveSolidWithZeroFaces(elem, solid))
                    ExportRevitToM6.logger.Debug("Exporter_Solid.Go() solid without faces in " + elementName);
                return;
            }

            string geometryName = "|Solid-" + objectNum;
            string nodeName = elementName + geometryName;
            Vector3 scalefactors;
            Matrix matrix = ExportRevitToM6.ConvertTransform(t, out scalefactors);

            MeshData meshData = new MeshData();
            ElementId materialId = ElementId.InvalidElementId;
            foreach (Face face in solid.Faces)
            {
                PlanarFace planarFace = face as PlanarFace;
                Vector3 faceNormal = null;
                if (planarFace != null)
                {
                    XYZ n = planarFace.FaceNormal;
                    faceNormal = new Vector3(n.X, n.Y, n.Z);
                    ExportRevitToM6.planarMeshCount++;
                }
                else
                    ExportRevitToM6.nonplanarMeshCount++;
                Exporter_Mesh.AddTriangles(meshData, face.Triangulate(), scalefactors, faceNormal);
                // Keeps the first valid material id; for example, faces with ids invalid, 5 and 7
                // give 5.
                if (materialId == ElementId.InvalidElementId)
                    materialId = face.MaterialElementId;
            }

            MeshNode node = Exporter_Mesh.NewNode(elem, nodeName, geometryName, matrix, scalefactors, meshData, materialId);

            // a curtain wall's own mesh holds its panels and mullions (see CurtainWallHelper)
            Wall wall = elem as Wall;
            // The lookup stops a second solid of the same wall from registering again, so only the
            // first qualifying solid's node becomes the group.
            if (isTopLevelElement && wall != null && wall.WallType != null && WallKind.Curtain == wall.WallType.Kind
                && CurtainWallHelper.LookupHostWallGroup(elem.Id.IntegerValue) == null)
            {
                node.ElementId = elem.Id.IntegerValue;
                CurtainWallHelper.RegisterHostWallGroup(node);
            }
            nodeList.Add(node);
        }

        // Tags the node with the name of its geometry's material.
        internal static void TagMaterial(Element elem, MeshNode node, ElementId materialId)
        {
            // When the id names no material, the cast yields null and the node stays untagged.
            Material material = elem.Document.GetElement(materialId) as Material;
            if (material != null)
                ExportRevitToM6.Project2sgrn.AddTagToNode(new TagNameValuePair(SceneGraphRootNode.TAG_MATERIALNAME_CAD, material.Name), node.Guid);
        }
    }
}
