using System;

namespace PelteFen
{
    /// <summary>
    /// One triangle of a MeshData: indices into its vertex, normal and uvw lists.
    /// </summary>
    [Serializable]
    public class TriangleFace
    {
        public int v1, v2, v3;
        public int n1, n2, n3;
        public int uvw1, uvw2, uvw3;

        public void setVertexIndices(int i1, int i2, int i3)
        {
            v1 = i1;
            v2 = i2;
            v3 = i3;
        }

        public void setNormalIndices(int i1, int i2, int i3)
        {
            n1 = i1;
            n2 = i2;
            n3 = i3;
        }

        public void setUVWIndices(int i1, int i2, int i3)
        {
            uvw1 = i1;
            uvw2 = i2;
            uvw3 = i3;
        }
    }
}
