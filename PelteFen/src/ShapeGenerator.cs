using System;
using System.Collections.Generic;

namespace PelteFen
{
    /// <summary>
    /// Several methods here for creating some simple polygonal meshes.
    /// </summary>
    public class ShapeGenerator
    {
        public static MeshNode CreateCylinder(double radius, double height, int numDivisions, bool capped, bool normalPerFace)
        {
            if (numDivisions < 3)
                throw new ArgumentOutOfRangeException();

            var node = new MeshNode("Cylinder");
            int radInMicrons = (int)(radius * 1000.0);
            int heightInMicrons = (int)(height * 1000.0);

            // because we don't copy meshdata by value, we have to take into account
            // any variables that would effect the data, like also the number of divisions.
            var key = DeterministicGuidGenerator.FingerprintGuidFromText(
                "cylinder meshdata" + radInMicrons + "-" + heightInMicrons + "-" + numDivisions + "-" + capped + "-" + normalPerFace);

            var meshData = MeshDataRepository.Get(key);
            if (meshData == null)
            {
                meshData = new MeshData();
                meshData.Guid = key;
                MeshDataRepository.Add(meshData);
                var baseFaceVerts = new List<int>();
                var topFaceVerts = new List<int>();
                for (int i = 0; i < numDivisions; ++i)
                {
                    double ang = (double)(i * 2.0 * Math.PI) / numDivisions;
                    double x = radius * Math.Cos(ang);
                    double y = radius * Math.Sin(ang);

                    // base face
                    var v = new Vector3(x, y, 0);
                    int vi = meshData.AddVertex(v, false);
                    baseFaceVerts.Add(vi);

                    // top face
                    v = new Vector3(x, y, height);
                    vi = meshData.AddVertex(v, false);
                    topFaceVerts.Add(vi);
                }
                // now use those rim vert indices to create vanilla cylinder faces
                for (int i = 0; i < numDivisions; ++i)
                {
                    int ip1 = (i + 1) % numDivisions;
                    addCylinderFace(meshData, baseFaceVerts[i], topFaceVerts[ip1], topFaceVerts[i], normalPerFace);
                    addCylinderFace(meshData, baseFaceVerts[i], baseFaceVerts[ip1], topFaceVerts[ip1], normalPerFace);
                }
                // now add end caps
                if (capped)
                {
                    Vector3 v = new Vector3(0, 0, 0);
                    int baseFaceVertCenterIndex = meshData.AddVertex(v, false);

                    v = new Vector3(0, 0, height);
                    int topFaceVertCenterIndex = meshData.AddVertex(v, false);

                    for (int i = 0; i < numDivisions; ++i)
                    {
                        int ip1 = (i + 1) % numDivisions;
                        addCylinderFace(meshData, baseFaceVertCenterIndex, baseFaceVerts[ip1], baseFaceVerts[i], true);
                        addCylinderFace(meshData, topFaceVertCenterIndex, topFaceVerts[i], topFaceVerts[ip1], true);
                    }
                } // if end caps.
            }
            node.MeshDataGuid = meshData.Guid;
            return node;
        }

        private static void addCylinderFace(
            MeshData meshData,
            int vi1,
            int vi2,
            int vi3,
            bool normalPerFace
            )
        {
            var face = new TriangleFace();
            face.setVertexIndices(vi1, vi2, vi3);

            if (normalPerFace)
            {
                var v1 = meshData.GetVertex(vi1);
                var v2 = meshData.GetVertex(vi2);
                var v3 = meshData.GetVertex(vi3);

                var n = Vector3.ComputeNormal(v1, v2, v3);
                var index = meshData.AddNormal(n);
                face.setNormalIndices(index, index, index);
            }
            else
            {
                // use the normal at each vert
                var v = new Vector3(meshData.GetVertex(vi1));
                v.Z = 0;
                v.Normalize();
                int n1Index = meshData.AddNormal(v);

                v = new Vector3(meshData.GetVertex(vi2));
                v.Z = 0;
                v.Normalize();
                int n2Index = meshData.AddNormal(v);

                v = new Vector3(meshData.GetVertex(vi3));
                v.Z = 0;
                v.Normalize();
                int n3Index = meshData.AddNormal(v);

                face.setNormalIndices(n1Index, n2Index, n3Index);
            }

            meshData.AddTriangle(face);
        }

        public static MeshNode CreateSphere(double radius, int numDivisions)
        {
            return CreateSphere(radius, numDivisions, false);
        }

        /// <param name="numDivisions">Less than 3 throws an exception</param>
        public static MeshNode CreateSphere(double radius, int numDivisions, bool normalPerFace)
        {
            if (numDivisions < 3)
                throw new ArgumentOutOfRangeException();

            var node = new MeshNode("Sphere");
            int radInMicrons = (int)(radius * 1000.0);

            // because we don't copy meshdata by value, we have to take into account
            // any variables that would effect the data, like also the number of divisions.
            var key = DeterministicGuidGenerator.FingerprintGuidFromText("sphere meshdata" + radInMicrons + "-" + numDivisions + "-" + normalPerFace);

            var meshData = MeshDataRepository.Get(key);
            if (meshData == null)
            {
                meshData = new MeshData();
                meshData.Guid = key;
                MeshDataRepository.Add(meshData);
                double delta = 0.000000000001;
                for (double lat = Math.PI / 2; lat >= -Math.PI / 2 - delta; lat -= Math.PI / numDivisions)
                {
                    for (double lon = 0; lon < 2 * Math.PI - delta; lon += 2 * Math.PI / numDivisions)
                    {
                        // lat and lon are given in radians.
                        double x = radius * Math.Cos(lon) * Math.Cos(lat);
                        double y = radius * Math.Sin(lon) * Math.Cos(lat);
                        double z = radius * Math.Sin(lat);

                        // Our sphere actually starts by orienting one pole, the zenith, (x,y) == (0,0),
                        // pointing upwards and downwards.  That's odd yes, but, in reality, or rather
                        // in how we use it in our historical building model, it should be standing up
                        // on the ground.  That means that a quaternion will be applied to the entire
                        // sphere to rotate it 90 degrees about the X axis. 
                        // It turns out, use use this sphere in a way that it actually never really
                        // is rotated 90 deg., so I think I'll just create it like that from the get-go.
                        var v = new Vector3(x, y, z);
                        meshData.AddVertex(v, false);
                        if (!normalPerFace)
                        {
                            // the normals in a sphere are just a normalized pointer from the origin to the
                            // vertex itself.
                            var n = new Vector3(v);
                            n.Normalize();
                            meshData.AddNormal(n);
                        }

                        const int numDigitsToRoundTo = 4;
                        if (Math.Round(lat, numDigitsToRoundTo) == Math.Round(+Math.PI / 2, numDigitsToRoundTo)
                            || Math.Round(lat, numDigitsToRoundTo) == Math.Round(-Math.PI / 2, numDigitsToRoundTo))
                        {
                            break; // break out of the lon loop
                        }
                    } // for lon

                    createSphereFaceRow(
                        meshData,
                        numDivisions,
                        normalPerFace
                        );
                } // for lat
            }
            node.MeshDataGuid = meshData.Guid;
            return node;
        }

        private static void createSphereFaceRow(
            MeshData meshData,
            int numDivisions,
            bool normalPerFace
            )
        {
            int topRimCount = numDivisions - 1;
            // here's why:
            // the first (lat,lon) circle, the north pole, has 1 vert.
            // then there are numDivisions - 1 circles of numDivisions verts in each circle.
            // the final circle at the bottom, the south pole, has 1 vert, so 2 more verts total.
            int numVertsInSphere = numDivisions * topRimCount + 2;
            int northPoleIndex = meshData.VertexCount - numDivisions;

            bool topFan = false;
            bool bandOfQuads = false;
            var topVertIndices = new int[numDivisions];
            var lowerVertIndices = new int[numDivisions];
            for (int i = 0; i < lowerVertIndices.Length; ++i)
            {
                lowerVertIndices[i] = northPoleIndex + i;
            }
            if (meshData.VertexCount == 1)
            {
                return; // we're not ready to build triangles yet now that we only have the north pole
            }
            else if (meshData.VertexCount == numDivisions + 1)
            {
                // we're just creating the top fan that is from the North pole to the first circle
                topFan = false;
                bandOfQuads = true;
                for (int i = 0; i < topVertIndices.Length; ++i)
                {
                    topVertIndices[i] = 0;
                }
            }
            else if (meshData.VertexCount > numDivisions + 1 && meshData.VertexCount < numVertsInSphere)
            {
                // we have the band of quads to cover
                topFan = true;
                bandOfQuads = true;
                for (int i = 0; i < topVertIndices.Length; ++i)
                {
                    topVertIndices[i] = northPoleIndex - numDivisions + i;
                }
            }
            else if (meshData.VertexCount == numVertsInSphere)
            {
                // here, we've got the bottom fan from the finial circle around to the south pole
                topFan = true;
                bandOfQuads = false;
                for (int i = 0; i < topVertIndices.Length; ++i)
                {
                    topVertIndices[i] = (meshData.VertexCount - numDivisions - 1) + i;
                }
                for (int i = 0; i < lowerVertIndices.Length; ++i)
                {
                    lowerVertIndices[i] = meshData.VertexCount - 1;
                }
            }
            else
            {
                throw new Exception("Something unfortunate has occurred.");
            }


            // now add triangles
            for (int i = 0; i < numDivisions; ++i)
            {
                int ip1 = (i + 1) % numDivisions;

                // add a fan if we just uploaded the top vertices
                if (topFan)
                {
                    addSphereFace(meshData,
                        lowerVertIndices[i],
                        topVertIndices[ip1],
                        topVertIndices[i],
                        normalPerFace);
                }

                // and add a face if we're adding a wide band of quads
                if (bandOfQuads)
                {
                    addSphereFace(meshData,
                        lowerVertIndices[i],
                        lowerVertIndices[ip1],
                        topVertIndices[ip1],
                        normalPerFace);
                }
            } // for i
        } // createSphereFaceRow

        private static void addSphereFace(
            MeshData meshData,
            int vi1,
            int vi2,
            int vi3,
            bool normalPerFace
            )
        {
            var face = new TriangleFace();
            face.setVertexIndices(vi1, vi2, vi3);
            if (normalPerFace)
            {
                var v1 = meshData.GetVertex(vi1);
                var v2 = meshData.GetVertex(vi2);
                var v3 = meshData.GetVertex(vi3);

                var n = Vector3.ComputeNormal(v1, v2, v3);
                var index = meshData.AddNormal(n);
                face.setNormalIndices(index, index, index);
            }
            else
            {
                face.setNormalIndices(vi1, vi2, vi3);
            }
            meshData.AddTriangle(face);
        }

        public static MeshNode CreateSphereOfCubes(double radius, int numDivisions)
        {
            if (numDivisions < 3)
                throw new ArgumentOutOfRangeException();

            var container = new MeshNode("SphereGroup");
            double delta = 0.000000000001;
            for (double lat = Math.PI / 2; lat >= -Math.PI / 2 - delta; lat -= Math.PI / numDivisions)
            {
                for (double lon = 0; lon < 2 * Math.PI - delta; lon += 2 * Math.PI / numDivisions)
                {
                    // lat and lon are given in radians.
                    double x = radius * Math.Cos(lon) * Math.Cos(lat);
                    double y = radius * Math.Sin(lon) * Math.Cos(lat);
                    double z = radius * Math.Sin(lat);

                    // Our sphere actually starts by orienting one pole, the zenith, (x,y) == (0,0),
                    // pointing upwards and downwards.  That's odd yes, but, in reality, or rather
                    // in how we use it in our historical building model, it should be standing up
                    // on the ground.  That means that a quaternion will be applied to the entire
                    // sphere to rotate it 90 degrees about the X axis. 
                    // It turns out, use use this sphere in a way that it actually never really
                    // is rotated 90 deg., so I think I'll just create it like that from the get-go.

                    var v = new Vector3(x, z, y);

                    double boxSize = radius / 40.0;
                    MeshNode cube = CreateCube(
                        "cube_lat" + Util.RadiansToDegreeString(lat) + "_lon" + Util.RadiansToDegreeString(lon),
                        boxSize, boxSize, boxSize);
                    cube.Move(v);

                    container.AddChild(cube);

                    const int numDigitsToRoundTo = 4;
                    if (Math.Round(lat, numDigitsToRoundTo) == Math.Round(+Math.PI / 2, numDigitsToRoundTo)
                        || Math.Round(lat, numDigitsToRoundTo) == Math.Round(-Math.PI / 2, numDigitsToRoundTo))
                    {
                        break; // break out of the lon loop
                    }
                } // for lon
            } // for lat
            return container;
        }

        private static readonly double ONE_DEGREE_IN_RADIANS = 0.01745329251994329576923690768489;
        public static void CreatePolyLineGrid(MeshData meshData, double startX, double startY, double lineLength, int count, double spacing, double thickness)
        {
            var linePoints = new List<Vector3>();
            for (int cx = 0; cx < count; ++cx)
            {
                linePoints.Clear();
                linePoints.Add(new Vector3(startX + cx * spacing, startY, 0));
                linePoints.Add(new Vector3(startX + cx * spacing, startY + lineLength, 0));
                Create2DPolyLine(meshData, linePoints, Vector3.REVIT_UP_AXIS, thickness, false);
            }
            for (int cy = 0; cy < count; ++cy)
            {
                linePoints.Clear();
                linePoints.Add(new Vector3(startX, startY + cy * spacing, 0));
                linePoints.Add(new Vector3(startX + lineLength, startY + cy * spacing, 0));
                Create2DPolyLine(meshData, linePoints, Vector3.REVIT_UP_AXIS, thickness, false);
            }
        } // CreatePolyLineGrid method

        public static MeshNode Create3DPolyLine(List<Vector3> linePoints, double thickness, int numDivisions, bool closedLoop, bool normalPerFace)
        {
            if (linePoints.Count < 2)
                throw new ArgumentOutOfRangeException();

            Vector3 prev;
            Vector3 thisv;
            Vector3 next;
            var cylinderList = new List<Vector3>();
            var group = new MeshNode("3dPolyLineGroup");
            for (int i = 0; i < linePoints.Count; ++i)
            {
                setupPolyLinePoints(out prev, out thisv, out next, linePoints, i, closedLoop);

                // each one of these polyline spheres will create its own meshdata, which we don't really need
                // to until after we have cloned the geometry by the time we want to draw it.  This shouldn't
                // be too wasteful of memory...
                var sphere = CreateSphere(thickness * 1.0, numDivisions, normalPerFace);
                sphere.Name = "sphere-" + i;
                sphere.Move(thisv);
                group.AddChild(sphere);

                if (closedLoop || i < linePoints.Count - 1)
                {
                    // don't know how to do a cylinder between two points in space, so ... hack!
                    Vector3 cylVector = next - thisv;
                    Vector3 upAxis = Vector3.REVIT_UP_AXIS;

                    MeshNode cylinder = CreateCylinder(thickness, cylVector.Magnitude(), numDivisions, false, normalPerFace);
                    cylinder.Name = "cylinder-" + i;
                    cylinder.Transform = Matrix.CreateFromQuaternion(
                        Vector3.CreateQuaternion(upAxis, cylVector)
                        );
                    cylinder.Move(thisv);
                    group.AddChild(cylinder);
                }
            } // for i
            return group;
        }

        /// <summary>Currently useful for placing poly lines on the flat ground and in flat, 2d planes.</summary>
        /// <param name="upAxis">Usually Vector3.REVIT_UP_AXIS or Vector3.UNITY_UP_AXIS depending on the
        /// handedness of ... well, yes, handedness.</param>
        /// <param name="closedLoop">When sent true, the first point is the same as the last point.</param>
        public static void Create2DPolyLine(MeshData meshData, List<Vector3> linePoints, Vector3 upAxis, double thickness, bool closedLoop)
        {
            if (linePoints.Count < 2)
                throw new ArgumentOutOfRangeException();

            Vector3 prev;
            Vector3 thisv;
            Vector3 next;
            var lineTriPoints = new List<Vector3>();
            for (int linePointIndex = 0; linePointIndex < linePoints.Count; ++linePointIndex)
            {
                setupPolyLinePoints(out prev, out thisv, out next, linePoints, linePointIndex, closedLoop);

                Vector3 L1 = prev - thisv; // current line normal 1
                Vector3 L2 = next - thisv; // current line normal 2
                // Working out the angle between L1 and L2!
                double angle = -Vector3.Angle(L1, L2) / 2;

                if (Math.Abs(angle) < ONE_DEGREE_IN_RADIANS)
                {
                    throw new Exception("angle so small as to suggest something strange going on!");
                }

                double cathetus = thickness / 2.0 / Math.Sin(angle);

                var product1 = new Vector3(L1);
                product1.Normalize();
                product1 *= cathetus;

                var product2 = new Vector3(product1);
                product2 *= -1;

                var rotationMatrix = Matrix.CreateFromAxisAngle(upAxis, angle);

                var rotP1 = rotationMatrix * product1;
                var rotP2 = rotationMatrix * product2;

                var v1 = rotP1 + thisv;
                var v2 = rotP2 + thisv;

                // as we iterate this loop, we're generating two points at once.  A weird way to generate vertices.
                // we collect each two points on this pass as a single "edge" / "rung" / "vertical slat" of a hackjob
                // of a triangle strip that looks somewhat like a ladder.
                lineTriPoints.Add(v1);
                lineTriPoints.Add(v2);
            } // for linePointIndex
            createPolyLineTriangleStrip(lineTriPoints, meshData, closedLoop);
        } // create 2d polyline method

        private static void createPolyLineTriangleStrip(List<Vector3> vList, MeshData meshData, bool closedLoop)
        {
            int baseVertIndex = meshData.VertexCount;
            meshData.AddVertex(vList);
            var numVerts = vList.Count - 2; // hacky way to avoid special case of the last set of triangles from crapping out.
            if (closedLoop) numVerts = vList.Count;
            int normalIndex = -1;
            for (int vertCount = 0; vertCount < numVerts; ++vertCount)
            {
                int cur0 = vertCount;
                int cur1 = (vertCount + 1) % vList.Count;
                int cur2 = (vertCount + 2) % vList.Count;
                var n = Vector3.ComputeNormal(vList[cur0], vList[cur1], vList[cur2]);
                // because all the normals will be the same for the entire strip, we have to flip the normal on 
                // every other triangle in the strip.
                if (vertCount % 2 == 1) // odd
                    n *= -1.0; // reverse the normal
                int normalToUse = normalIndex;
                if (normalIndex == -1 || !meshData.GetNormal(normalIndex).Equals(n))
                {
                    normalToUse = meshData.AddNormal(n);
                }
                normalIndex = normalToUse;
                var triFace = new TriangleFace();
                triFace.setVertexIndices(baseVertIndex + cur0, baseVertIndex + cur1, baseVertIndex + cur2);
                triFace.setNormalIndices(normalToUse, normalToUse, normalToUse);
                meshData.AddTriangle(triFace);
            }
        }

        private static void setupPolyLinePoints(out Vector3 prevPoint, out Vector3 thisPoint, out Vector3 nextPoint,
                                                     List<Vector3> linePoints, int i, bool closedLoop)
        {
            thisPoint = linePoints[i];
            if (i > 0)
            {
                prevPoint = linePoints[i - 1];
            }
            else
            {
                if (closedLoop)
                {
                    prevPoint = linePoints[linePoints.Count - 1];
                }
                else // for open ended line sets, imagine an invisible shim (colinear, backwards line that extends the end)
                {
                    var lastSegment = linePoints[i + 1] - thisPoint;
                    prevPoint = (lastSegment * -1.0) + thisPoint;
                }
            }

            if (i < linePoints.Count - 1)
            {
                nextPoint = linePoints[i + 1];
            }
            else
            {
                if (closedLoop)
                {
                    nextPoint = linePoints[0];
                }
                else
                {
                    var lastSegment = thisPoint - prevPoint;
                    nextPoint = thisPoint + lastSegment;
                }
            }
        }

        public static MeshNode CreateGroundPlane(string name, double size, double elev)
        {
            var node = new MeshNode(name);
            var meshData = new MeshData();
            meshData.Guid = System.Guid.NewGuid();
            node.MeshDataGuid = meshData.Guid;
            MeshDataRepository.Add(meshData);
            meshData.AddVertex(-size / 2, elev, -size / 2.0);
            meshData.AddVertex(-size / 2.0, elev, size / 2);
            meshData.AddVertex(size / 2, elev, size / 2);
            meshData.AddVertex(size / 2, elev, -size / 2.0);

            meshData.AddNormal(0.0f, +1.0f, 0.0f);

            double u = 1.0, v = 1.0;

            int vi1 = meshData.AddUV(0, 0, node, MaterialInfo.DEFAULT);
            int vi2 = meshData.AddUV(0, v, node, MaterialInfo.DEFAULT);
            int vi3 = meshData.AddUV(u, v, node, MaterialInfo.DEFAULT);

            int vi4 = meshData.AddUV(0, 0, node, MaterialInfo.DEFAULT);
            int vi5 = meshData.AddUV(u, v, node, MaterialInfo.DEFAULT);
            int vi6 = meshData.AddUV(u, 0, node, MaterialInfo.DEFAULT);

            var tri = new TriangleFace();

            tri.setVertexIndices(0, 1, 2);
            tri.setNormalIndices(0, 0, 0);
            tri.setUVWIndices(vi1, vi2, vi3);
            meshData.AddTriangle(tri);

            tri = new TriangleFace();

            tri.setVertexIndices(0, 2, 3);
            tri.setNormalIndices(0, 0, 0);
            tri.setUVWIndices(vi4, vi5, vi6);
            meshData.AddTriangle(tri);

            return node;
        }

        public static MeshNode CreateCube(string name, double width, double height, double depth)
        {
            var node = new MeshNode(name);
            MeshData meshData = CreateCubeMeshData(width, height, depth, node);
            node.MeshDataGuid = meshData.Guid;
            MeshDataRepository.Add(meshData);
            return node;
        }

        public static MeshData CreateCubeMeshData(double width, double height, double depth, MeshNode node)
        {
            var meshData = new MeshData();
            meshData.Guid = Guid.NewGuid();

            meshData.AddVertex(-width / 2, -height / 2, -depth / 2); // 0
            meshData.AddVertex(-width / 2, -height / 2, +depth / 2); // 1
            meshData.AddVertex(+width / 2, -height / 2, +depth / 2); // 2
            meshData.AddVertex(+width / 2, -height / 2, -depth / 2); // 3

            meshData.AddVertex(-width / 2, +height / 2, -depth / 2); // 4
            meshData.AddVertex(-width / 2, +height / 2, +depth / 2); // 5 
            meshData.AddVertex(+width / 2, +height / 2, +depth / 2); // 6
            meshData.AddVertex(+width / 2, +height / 2, -depth / 2); // 7

            meshData.AddNormal(0.0f, -1.0f, 0.0f);
            meshData.AddNormal(0.0f, +1.0f, 0.0f);
            meshData.AddNormal(0.0f, 0.0f, +1.0f);
            meshData.AddNormal(0.0f, 0.0f, -1.0f);
            meshData.AddNormal(-1.0f, 0.0f, 0.0f);
            meshData.AddNormal(+1.0f, 0.0f, 0.0f);

            double u = 1.0, v = 1.0;

            int vi1 = meshData.AddUV(0, 0, node, MaterialInfo.DEFAULT);
            int vi2 = meshData.AddUV(0, v, node, MaterialInfo.DEFAULT);
            int vi3 = meshData.AddUV(u, v, node, MaterialInfo.DEFAULT);

            int vi4 = meshData.AddUV(0, 0, node, MaterialInfo.DEFAULT);
            int vi5 = meshData.AddUV(u, v, node, MaterialInfo.DEFAULT);
            int vi6 = meshData.AddUV(u, 0, node, MaterialInfo.DEFAULT);

            #region face tri setup 
            // keep in mind the u flip on samplers skews uvs by 180 degrees as in the following!

            var face = new TriangleFace();


            // bottom
            face.setVertexIndices(0, 2, 1);
            face.setNormalIndices(0, 0, 0);
            face.setUVWIndices(vi1, vi2, vi3);
            meshData.AddTriangle(face);

            face = new TriangleFace();
            face.setVertexIndices(0, 3, 2);
            face.setNormalIndices(0, 0, 0);
            face.setUVWIndices(vi4, vi5, vi6);
            meshData.AddTriangle(face);

            // top
            face = new TriangleFace();
            face.setVertexIndices(4, 5, 6);
            face.setNormalIndices(1, 1, 1);
            face.setUVWIndices(vi1, vi2, vi3);
            meshData.AddTriangle(face);

            face = new TriangleFace();
            face.setVertexIndices(4, 6, 7);
            face.setNormalIndices(1, 1, 1);
            face.setUVWIndices(vi4, vi5, vi6);
            meshData.AddTriangle(face);

            // front
            face = new TriangleFace();
            face.setVertexIndices(5, 1, 2);
            face.setNormalIndices(2, 2, 2);
            face.setUVWIndices(vi1, vi2, vi3);
            meshData.AddTriangle(face);

            face = new TriangleFace();
            face.setVertexIndices(5, 2, 6);
            face.setNormalIndices(2, 2, 2);
            face.setUVWIndices(vi4, vi5, vi6);
            meshData.AddTriangle(face);

            // back
            face = new TriangleFace();
            face.setVertexIndices(4, 3, 0);
            face.setNormalIndices(3, 3, 3);
            face.setUVWIndices(vi1, vi2, vi3);
            meshData.AddTriangle(face);

            face = new TriangleFace();
            face.setVertexIndices(4, 7, 3);
            face.setNormalIndices(3, 3, 3);
            face.setUVWIndices(vi4, vi5, vi6);
            meshData.AddTriangle(face);

            // left
            face = new TriangleFace();
            face.setVertexIndices(5, 4, 0);
            face.setNormalIndices(4, 4, 4);
            face.setUVWIndices(vi1, vi2, vi3);
            meshData.AddTriangle(face);

            face = new TriangleFace();
            face.setVertexIndices(5, 0, 1);
            face.setNormalIndices(4, 4, 4);
            face.setUVWIndices(vi4, vi5, vi6);
            meshData.AddTriangle(face);

            // right
            face = new TriangleFace();
            face.setVertexIndices(6, 2, 3);
            face.setNormalIndices(5, 5, 5);
            face.setUVWIndices(vi1, vi2, vi3);
            meshData.AddTriangle(face);

            face = new TriangleFace();
            face.setVertexIndices(6, 3, 7);
            face.setNormalIndices(5, 5, 5);
            face.setUVWIndices(vi4, vi5, vi6);
            meshData.AddTriangle(face);
            #endregion

            return meshData;
        }

        public static SceneGraphRootNode CreateTestScene()
        {
            var root = new SceneGraphRootNode("testscene");

            var someGroup = new MeshNode("grp-1");

            MeshNode cube1 = CreateCube("cube-1", 2.0, 4.0, 8.0);
            cube1.AllowGuidChange = true;
            cube1.Guid = new System.Guid("00000000-0000-0000-0000-000000000001");
            someGroup.AddChild(cube1);

            MeshNode cube2 = CreateCube("cube-2", 1.0, 1.0, 1.0);
            cube2.AllowGuidChange = true;
            cube2.Guid = new System.Guid("00000000-0000-0000-0000-000000000002");
            cube2.Move(4.0, 0.0, 0.0);
            someGroup.AddChild(cube2);

            MeshNode cube3 = CreateCube("cube-3", 1.0, 4.0, 1.0);
            cube3.AllowGuidChange = true;
            cube3.Guid = new System.Guid("00000000-0000-0000-0000-000000000003");
            cube3.Move(0.0, 8.0, 0.0);

            // test the normals and uvs
            var quat = Quaternion.CreateFromAxisAngle(new Vector3(1.0, 1.0, 1.0), Util.DegreesToRadians(22.5));
            for (int i = 0; i < cube3.MeshData.NormalCount; ++i)
            {
                var normal = cube3.MeshData.GetNormal(i);
                cube3.MeshData.SetNormal(Vector3.Transform(normal, quat), i);
            }
            for (int i = 0; i < cube3.MeshData.GetUVCount(cube3, MaterialInfo.DEFAULT); ++i)
            {
                var uvw = cube3.MeshData.GetUVW(i, cube3, MaterialInfo.DEFAULT);
                uvw.Y *= 4.25;
                cube3.MeshData.SetUVW(uvw, i, cube3, MaterialInfo.DEFAULT);
            }

            Matrix m1 = Matrix.CreateFromYawPitchRoll(Util.DegreesToRadians(45.0), Util.DegreesToRadians(-45.0), 0.0);

            cube3.Transform = m1;
            someGroup.AddChild(cube3);

            someGroup.AddChild(CreateGroundPlane("plane", 10, 0.0));

            root.AddChild(someGroup);

            var m3 = Matrix.CreateFromAxisAngle(new Vector3(0, 1.0, 0), Util.DegreesToRadians(-45.0));
            root.Transform = m3;

            return root;
        }
    }
}
