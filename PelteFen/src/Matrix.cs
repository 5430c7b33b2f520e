/*
 * Holds 4x4 transforms as 16 doubles stored column by column and accessed through a private
 * row/column indexer. Static factories build translations, axis rotations, and quaternion and
 * yaw-pitch-roll rotations, which are combined with Multiply or * and applied to points with the
 * Vector3 operator. Invert, GetScale, GetNormalized and Translate read or adjust an existing
 * transform, and equality compares the values exactly. ToProtoBuf and FromProtoBuf move all 16
 * values in storage order to and from lanravan.Matrix.
 */
using System;
using System.Text;

namespace PelteFen
{
    /// <summary>
    /// A 4x4 transform for column vectors: (A * B) * v applies B first, then A.
    /// The 16 values are held column by column (the translation is at 12, 13, 14), in the
    /// order the 16-value constructor takes them.
    /// </summary>
    [Serializable]
    public class Matrix
    {
        /// <summary>
        /// Each instance allocates its own array, and the copy constructor copies values into it,
        /// so no two matrices share storage.
        /// </summary>
        private readonly double[] m = new double[16];

        public Matrix(double m0, double m1, double m2, double m3,
                      double m4, double m5, double m6, double m7,
                      double m8, double m9, double m10, double m11,
                      double m12, double m13, double m14, double m15)
        {
            m[0] = m0; m[1] = m1; m[2] = m2; m[3] = m3;
            m[4] = m4; m[5] = m5; m[6] = m6; m[7] = m7;
            m[8] = m8; m[9] = m9; m[10] = m10; m[11] = m11;
            m[12] = m12; m[13] = m13; m[14] = m14; m[15] = m15;
        }

        public Matrix(Matrix other)
        {
            Array.Copy(other.m, m, 16);
        }

        private Matrix() { }

        //! a fresh identity matrix each time (callers change what they get)
        public static Matrix Identity
        {
            get { return new Matrix(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1); }
        }

        //! element at row r, column c
        private double this[int r, int c]
        {
            // Storage is column-major, so element (r, c) sits at c * 4 + r; row 1, column 3 is
            // m[13], the y translation.
            get { return m[c * 4 + r]; }
            set { m[c * 4 + r] = value; }
        }

        public static Matrix CreateTranslation(Vector3 v)
        {
            Matrix t = Identity;
            t.m[12] = v.X;
            t.m[13] = v.Y;
            t.m[14] = v.Z;
            return t;
        }

        public static Matrix CreateRotationX(double radians)
        {
            double c = Math.Cos(radians), s = Math.Sin(radians);
            // Column 1 is (0, c, s) and column 2 is (0, -s, c), so a 90 degree turn takes the
            // point (0, 1, 0) to (0, 0, 1).
            return new Matrix(1, 0, 0, 0, 0, c, s, 0, 0, -s, c, 0, 0, 0, 0, 1);
        }

        public static Matrix CreateRotationY(double radians)
        {
            double c = Math.Cos(radians), s = Math.Sin(radians);
            // Column 0 is (c, 0, -s) and column 2 is (s, 0, c), so a 90 degree turn takes (0, 0,
            // 1) to (1, 0, 0).
            return new Matrix(c, 0, -s, 0, 0, 1, 0, 0, s, 0, c, 0, 0, 0, 0, 1);
        }

        public static Matrix CreateRotationZ(double radians)
        {
            double c = Math.Cos(radians), s = Math.Sin(radians);
            // Column 0 is (c, s, 0) and column 1 is (-s, c, 0), so a 90 degree turn takes (1, 0,
            // 0) to (0, 1, 0).
            return new Matrix(c, s, 0, 0, -s, c, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
        }

        public static Matrix CreateFromAxisAngle(Vector3 axis, double angle)
        {
            return CreateFromQuaternion(Quaternion.CreateFromAxisAngle(axis, angle));
        }

        public static Matrix CreateFromQuaternion(Quaternion q)
        {
            // q is normalized first, so any nonzero multiple of a quaternion gives the same
            // rotation, while a zero quaternion makes n zero and fills the 3x3 block with NaN.
            // Starting from Identity leaves the translation at zero and the bottom row at (0, 0,
            // 0, 1).
            double n = Math.Sqrt(q.X * q.X + q.Y * q.Y + q.Z * q.Z + q.W * q.W);
            double x = q.X / n, y = q.Y / n, z = q.Z / n, w = q.W / n;
            Matrix r = Identity;
            r[0, 0] = 1 - 2 * (y * y + z * z);
            r[0, 1] = 2 * (x * y - z * w);
            r[0, 2] = 2 * (x * z + y * w);
            r[1, 0] = 2 * (x * y + z * w);
            r[1, 1] = 1 - 2 * (x * x + z * z);
            r[1, 2] = 2 * (y * z - x * w);
            r[2, 0] = 2 * (x * z - y * w);
            r[2, 1] = 2 * (y * z + x * w);
            r[2, 2] = 1 - 2 * (x * x + y * y);
            return r;
        }

        //! yaw about Y, pitch about X, roll about Z; roll is applied first, yaw last
        public static Matrix CreateFromYawPitchRoll(double yaw, double pitch, double roll)
        {
            return CreateRotationY(yaw) * (CreateRotationX(pitch) * CreateRotationZ(roll));
        }

        //! a * b: b applied first, then a
        public static Matrix Multiply(Matrix a, Matrix b)
        {
            var r = new Matrix();
            for (int row = 0; row < 4; ++row)
            {
                for (int col = 0; col < 4; ++col)
                {
                    double sum = 0;
                    for (int k = 0; k < 4; ++k)
                    {
                        // Through the indexer this is the ordinary row-by-column product, even
                        // though the storage is column-major.
                        sum += a[row, k] * b[k, col];
                    }
                    r[row, col] = sum;
                }
            }
            return r;
        }

        public static Matrix operator *(Matrix a, Matrix b)
        {
            return Multiply(a, b);
        }

        //! transforms a point (w = 1)
        public static Vector3 operator *(Matrix a, Vector3 v)
        {
            // The bottom row is not read and no division by w is made, so this fits affine
            // transforms only. For example, CreateTranslation((1, 2, 3)) * (0, 0, 0) gives (1, 2,
            // 3).
            return new Vector3(
                a[0, 0] * v.X + a[0, 1] * v.Y + a[0, 2] * v.Z + a[0, 3],
                a[1, 0] * v.X + a[1, 1] * v.Y + a[1, 2] * v.Z + a[1, 3],
                a[2, 0] * v.X + a[2, 1] * v.Y + a[2, 2] * v.Z + a[2, 3]);
        }

        //! moves this transform by v (the translation is added after the rest)
        public void Translate(Vector3 v)
        {
            // Adding to the translation column applies the shift after the existing transform, the
            // same as CreateTranslation(v) * this; Identity translated by (1, 2, 3) maps the
            // origin to (1, 2, 3).
            m[12] += v.X;
            m[13] += v.Y;
            m[14] += v.Z;
        }

        //! general 4x4 inverse; throws for a singular matrix
        public static Matrix Invert(Matrix a)
        {
            // Gauss-Jordan elimination with partial pivoting
            var src = new Matrix(a);
            // The input is copied first so that a is left unchanged, and the row operations that
            // reduce src to the identity turn inv into the inverse.
            Matrix inv = Identity;
            for (int col = 0; col < 4; ++col)
            {
                int pivot = col;
                for (int row = col + 1; row < 4; ++row)
                {
                    if (Math.Abs(src[row, col]) > Math.Abs(src[pivot, col]))
                    {
                        pivot = row;
                    }
                }
                // A pivot below 1e-15 in absolute value is treated as zero and stops the inversion
                // with InvalidOperationException.
                if (Math.Abs(src[pivot, col]) < 1e-15)
                {
                    throw new InvalidOperationException("Matrix is singular");
                }
                // Whole rows are swapped in both matrices to keep them in step; when pivot equals
                // col the swap does nothing.
                for (int k = 0; k < 4; ++k)
                {
                    double t = src[col, k]; src[col, k] = src[pivot, k]; src[pivot, k] = t;
                    t = inv[col, k]; inv[col, k] = inv[pivot, k]; inv[pivot, k] = t;
                }
                double p = src[col, col];
                for (int k = 0; k < 4; ++k)
                {
                    src[col, k] /= p;
                    inv[col, k] /= p;
                }
                // This clears column col in every other row, so after the last column src is the
                // identity.
                for (int row = 0; row < 4; ++row)
                {
                    if (row == col) continue;
                    double f = src[row, col];
                    for (int k = 0; k < 4; ++k)
                    {
                        src[row, k] -= f * src[col, k];
                        inv[row, k] -= f * inv[col, k];
                    }
                }
            }
            return inv;
        }

        //! lengths of the three basis columns
        public Vector3 GetScale()
        {
            // Columns 0 to 2 hold the images of the x, y and z axes, so a rotation times a scale
            // of (2, 3, 4) returns (2, 3, 4) whatever the rotation.
            return new Vector3(
                Math.Sqrt(m[0] * m[0] + m[1] * m[1] + m[2] * m[2]),
                Math.Sqrt(m[4] * m[4] + m[5] * m[5] + m[6] * m[6]),
                Math.Sqrt(m[8] * m[8] + m[9] * m[9] + m[10] * m[10]));
        }

        public bool HasScale()
        {
            // With this tolerance, for example, a column of length 1.0000005 counts as unscaled.
            const double epsilon = 1e-6;
            Vector3 s = GetScale();
            return Math.Abs(s.X - 1.0) > epsilon || Math.Abs(s.Y - 1.0) > epsilon || Math.Abs(s.Z - 1.0) > epsilon;
        }

        //! a copy with unit-length basis columns (scale removed, translation kept)
        public Matrix GetNormalized()
        {
            var r = new Matrix(this);
            Vector3 s = GetScale();
            double[] lengths = { s.X, s.Y, s.Z };
            for (int col = 0; col < 3; ++col)
            {
                // A zero-length column is left as it is to avoid dividing by zero, and column 3,
                // the translation, is never touched.
                if (lengths[col] == 0.0) continue;
                for (int row = 0; row < 3; ++row)
                {
                    r[row, col] /= lengths[col];
                }
            }
            return r;
        }

        public static bool operator ==(Matrix a, Matrix b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return false;
            return a.Equals(b);
        }

        public static bool operator !=(Matrix a, Matrix b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            var other = obj as Matrix;
            if (ReferenceEquals(other, null)) return false;
            for (int i = 0; i < 16; ++i)
            {
                // The comparison is exact with no tolerance, so values that differ only by
                // rounding are unequal, and a NaN element makes Equals false even against a copy;
                // == on the same reference still returns true earlier.
                if (m[i] != other.m[i]) return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            int h = 17;
            for (int i = 0; i < 16; ++i)
            {
                h = h * 31 + m[i].GetHashCode();
            }
            return h;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            for (int row = 0; row < 4; ++row)
            {
                // The matrix is printed row by row, the transpose of the storage order, so the
                // translation shows as the last entry of the first three lines.
                sb.AppendFormat("[{0} {1} {2} {3}]", this[row, 0], this[row, 1], this[row, 2], this[row, 3]);
                sb.AppendLine();
            }
            return sb.ToString();
        }

        public lanravan.Matrix ToProtoBuf()
        {
            lanravan.Matrix.Builder builder = lanravan.Matrix.CreateBuilder();
            for (int i = 0; i < 16; ++i)
            {
                // Elements go out in storage (column) order, which FromProtoBuf reads back
                // unchanged.
                builder.AddElement(m[i]);
            }
            return builder.Build();
        }

        //! overwrites this matrix with the 16 values of pb
        public void FromProtoBuf(lanravan.Matrix pb)
        {
            // The count is checked before any element is written, so a rejected message leaves
            // this matrix as it was.
            if (pb.ElementCount != 16)
            {
                throw new ArgumentException("lanravan.Matrix must hold 16 values, not " + pb.ElementCount);
            }
            for (int i = 0; i < 16; ++i)
            {
                m[i] = pb.GetElement(i);
            }
        }
    }
}
