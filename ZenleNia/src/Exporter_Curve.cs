/*
 * Turns a Revit curve into a mesh node and appends it to the caller's list, using the curve's
 * tessellated points scaled by factors taken from the transform. Model curves become line-segment
 * meshes, flat non-rebar curves become 2D polylines, and all other curves, rebar included, become
 * 3D polylines, repeated along the distribution path for multi-position rebar. Each node, mesh and
 * segment gets a guid fingerprinted from the element's UniqueId, the node name and a fixed suffix,
 * so re-exporting the same element yields the same guids. Generated mesh data is passed to
 * InstanceManager.CheckAddMeshDataDiff as it is built.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using PelteFen;

namespace ZenleNia
{
    class Exporter_Curve
    {
        internal static void Go(string elementName, int objectNum, List<MeshNode> nodeList, Element elem, Curve curve, Transform t)
        {
            // The node name joins element name and object number, e.g. "Wall 1|Curve-3", and every
            // guid below is derived from it.
            string nodeName = elementName + "|Curve-" + objectNum;

            MeshNode node = processCurve(elem, curve, nodeName, t);
            // Nodes with children, whether a multi-bar set or a single 3D polyline, get their guid
            // replaced by one fingerprinted from UniqueId plus node name.
            if(node.Children.Length!=0)// It is a rebar polyline set so assign deterministic guids to its members
            {
                node.AllowGuidChange = true;
                node.Guid = DeterministicGuidGenerator.FingerprintGuidFromText(elem.UniqueId + nodeName);
            }
            nodeList.Add(node);
        }

        static MeshNode processCurve(Element elem, Curve curve, string nodeName, Transform t)
        {
            Vector3 scalefactors;
            // The scale factors are applied to point coordinates directly, while the returned
            // matrix becomes the resulting node's Transform.
            Matrix matrix = ExportRevitToM6.ConvertTransform(t, out scalefactors);
        
            // Default radius for non-rebar curves; rebar overrides it with half the bar diameter.
            double radius = 0.025;
            bool isRebar = false;
            Vector3 distributionPath = null;
            int barCount = 1;
            if (elem is Rebar) 
            {
                isRebar = true;
                Rebar rebar = elem as Rebar;
                RebarBendData bendData = rebar.GetBendData();
                if (bendData==null) throw new Exception("rebar.GetBendData() is null");
                radius = bendData.BarDiameter * 0.5;
                barCount = rebar.NumberOfBarPositions;
                // With several bar positions the distribution path must tessellate to exactly two
                // points, a straight line; its scaled start-to-end vector is the total offset
                // spread across the bars.
                if(barCount>1)
                {
                    Curve curve2 = rebar.GetShapeDrivenAccessor().GetDistributionPath();
                    IList<XYZ> allPoints = curve2.Tessellate();
                    if(allPoints.Count!=2)
                        throw new Exception("Rebar's DistributionPath is not a line");
                    distributionPath = new Vector3((allPoints[1].X - allPoints[0].X) * scalefactors.X, (allPoints[1].Y - allPoints[0].Y) * scalefactors.Y, (allPoints[1].Z - allPoints[0].Z) * scalefactors.Z);
                }
            } 
            else if(elem is RebarInSystem) 
            {
                // RebarInSystem is handled the same way, except that the distribution path is read
                // from the element directly.
                isRebar = true;
                RebarInSystem rebar = elem as RebarInSystem;
                RebarBendData bendData = rebar.GetBendData();
                if (bendData == null) throw new Exception("rebar.GetBendData() is null");
                radius = bendData.BarDiameter * 0.5;
                barCount = rebar.NumberOfBarPositions;
                if(barCount>1)
                {
                    Curve curve2 = rebar.GetDistributionPath();
                    IList<XYZ> allPoints = curve2.Tessellate();
                    if(allPoints.Count!=2)
                        throw new Exception("Rebar's DistributionPath is not a line");
                    distributionPath = new Vector3((allPoints[1].X - allPoints[0].X) * scalefactors.X, (allPoints[1].Y - allPoints[0].Y) * scalefactors.Y, (allPoints[1].Z - allPoints[0].Z) * scalefactors.Z);
                }
            }

            List<Vector3> points = new List<Vector3>();
            // A curve counts as flat only if every tessellated point's Z equals the first point's
            // Z exactly; an empty tessellation throws at tessPoints[0].
            bool isAllPointsOnTheSameZPlane = true;
            IList<XYZ> tessPoints = curve.Tessellate();
            double z = tessPoints[0].Z;
            for (int i = 0; i < tessPoints.Count; i++)
            {
                XYZ tessPt = tessPoints[i];
                points.Add(new Vector3(tessPt.X * scalefactors.X, tessPt.Y * scalefactors.Y, tessPt.Z * scalefactors.Z));

                if (tessPt.Z != z)
                    isAllPointsOnTheSameZPlane = false;
            }

            if (elem is ModelCurve)
            {
                MeshNode textCurveNode = new MeshNode(nodeName);
                textCurveNode.AllowGuidChange = true;
                textCurveNode.Guid = DeterministicGuidGenerator.FingerprintGuidFromText(elem.UniqueId + nodeName);
                MeshData textCurveTxtMesh = new MeshData();
                textCurveTxtMesh.Name = textCurveNode.Name;
                textCurveTxtMesh.Guid = DeterministicGuidGenerator.FingerprintGuidFromText(elem.UniqueId + nodeName + "meshdata");
                textCurveNode.MeshDataGuid = textCurveTxtMesh.Guid;
                // Each consecutive pair of points adds one two-vertex segment, so n points give
                // 2(n-1) vertices and a single point gives none.
                for (int j = 0; j < points.Count - 1; j++)
                {
                    textCurveTxtMesh.AddVertex(points[j], true);
                    textCurveTxtMesh.AddVertex(points[j+1], true);
                }
                InstanceManager.CheckAddMeshDataDiff( textCurveTxtMesh);
                textCurveNode.Transform = matrix;
                return textCurveNode;
            }
            else if(isAllPointsOnTheSameZPlane && (!isRebar))
            {
                // Flat non-rebar curves become a 2D polyline built about Revit's up axis, passing
                // the radius.
                MeshNode node = new MeshNode(nodeName);
                node.AllowGuidChange = true;
                node.Guid = DeterministicGuidGenerator.FingerprintGuidFromText(elem.UniqueId + nodeName + "2Dseg");
                MeshData mesh = new MeshData();
                mesh.Name = node.Name;
                mesh.Guid = DeterministicGuidGenerator.FingerprintGuidFromText(elem.UniqueId + nodeName + "2Dsegmeshdata");
                node.MeshDataGuid = mesh.Guid;
                
                ShapeGenerator.Create2DPolyLine(mesh, points, Vector3.REVIT_UP_AXIS, radius, false);
                InstanceManager.CheckAddMeshDataDiff( mesh);
                node.Transform = matrix;
                node.Name = nodeName;
                return node;
            }
            else
            {
                // Remaining curves become a 3D polyline node whose children are handled below as
                // segments, each carrying its own MeshData.
                int sides = 4;
                bool looped = true;
                MeshNode firstNode = ShapeGenerator.Create3DPolyLine(points, radius, sides, false, looped);

                lanravan.SceneGraphNode secondNode = null;
                // Only rebar with a distribution path repeats the bar; the first bar's protobuf
                // form is captured once and each copy is rebuilt from it.
                int areaCount = (distributionPath != null) ? barCount : 1;
                if (areaCount > 1)
                    secondNode = firstNode.ToProtoBuf(true);

                List<MeshNode> barNodes = new List<MeshNode>();
                for (int j = 0; j < areaCount; j++)
                {
                    MeshNode polylineNode;
                    if (j == 0)
                        polylineNode = firstNode;
                    else
                    {
                        polylineNode = new MeshNode();
                        polylineNode.FromProtoBuf(secondNode, true);
                        if(distributionPath!=null)
                        {
                            // Copy j moves by j/(count-1) of the path; with 4 bars and a path of
                            // (3,0,0) the offsets are 0, 1, 2 and 3 along X, and the first bar is
                            // never moved.
                            double portion = (double)j / (areaCount-1);
                            polylineNode.Move(distributionPath * portion);
                        }
                    }
                    barNodes.Add(polylineNode);

                    // Bar and segment guids include the bar and segment indices, keeping them
                    // distinct across copies and stable across exports.
                    string guidString = elem.UniqueId + nodeName + "polyline" + j;
                    polylineNode.AllowGuidChange = true;
                    polylineNode.Guid = DeterministicGuidGenerator.FingerprintGuidFromText(guidString);
                    if (areaCount > 1)
                        polylineNode.Name = "Bar Position " + j;
                    
                    for(int segm = 0; segm<polylineNode.Children.Length; segm++)
                    {
                        MeshNode segmNode = polylineNode.Children[segm] as MeshNode;
                        if(segmNode != null)
                        {
                            guidString = elem.UniqueId + nodeName + "pos" + j + "seg" + segm; 
                              
                            segmNode.AllowGuidChange = true;
                            segmNode.Guid = DeterministicGuidGenerator.FingerprintGuidFromText(guidString);

                            MeshData segmMesh = segmNode.MeshData;
                            segmMesh.Name = segmNode.Name;
                            InstanceManager.CheckAddMeshDataDiff( segmMesh);
                        }
                    }
                }

                MeshNode ret;
                // Multiple bars are grouped under a new parent with a "rebarset" guid; the
                // transform and name go on the returned node, so the bars keep their offsets
                // relative to it.
                if (barNodes.Count > 1)
                {
                    ret = new MeshNode();
                    foreach (MeshNode child in barNodes)
                        ret.AddChild(child);
                    ret.AllowGuidChange = true;
                    ret.Guid = DeterministicGuidGenerator.FingerprintGuidFromText(elem.UniqueId + nodeName + "rebarset");
                }
                else
                    ret = barNodes[0];

                ret.Transform = matrix;
                ret.Name = nodeName;
                return ret;
            }
        }
    }
}
