using System;

namespace PelteFen
{
    /// <summary>
    /// A mutable 3d vector (double precision) used for vertices, normals, offsets and axes.
    /// Axes follow a right-handed, Y-up convention; Revit models are Z-up.
    /// </summary>
    [Serializable]
    public class Vector3
    {
        public double X;
        public double Y;
        public double Z;

        public Vector3() { }

        public Vector3(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Vector3(Vector3 other) : this(other.X, other.Y, other.Z) { }

        // fresh instances each time, so callers may modify what they get
        public static Vector3 ZERO { get { return new Vector3(0, 0, 0); } }
        public static Vector3 UP { get { return new Vector3(0, 1, 0); } }
        public static Vector3 BACKWARD { get { return new Vector3(0, 0, 1); } }
        public static Vector3 REVIT_UP_AXIS { get { return new Vector3(0, 0, 1); } }
        public static Vector3 UNITY_UP_AXIS { get { return new Vector3(0, 1, 0); } }

        public double Magnitude()
        {
            return Math.Sqrt(X * X + Y * Y + Z * Z);
        }

        //! scales this vector to unit length (a zero vector stays zero)
        public void Normalize()
        {
            double len = Magnitude();
            if (len > 0.0)
            {
                X /= len;
                Y /= len;
                Z /= len;
            }
        }

        public void Add(Vector3 other)
        {
            X += other.X;
            Y += other.Y;
            Z += other.Z;
        }

        public static double Dot(Vector3 a, Vector3 b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        public static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        //! angle in radians between two vectors (0..PI)
        public static double Angle(Vector3 a, Vector3 b)
        {
            double len = a.Magnitude() * b.Magnitude();
            if (len == 0.0)
            {
                return 0.0;
            }
            double cos = Dot(a, b) / len;
            return Math.Acos(Math.Max(-1.0, Math.Min(1.0, cos)));
        }

        //! unit normal of the triangle v1, v2, v3 by the right hand rule
        public static Vector3 ComputeNormal(Vector3 v1, Vector3 v2, Vector3 v3)
        {
            Vector3 n = Cross(v2 - v1, v3 - v1);
            n.Normalize();
            return n;
        }

        //! the rotation that turns direction 'from' onto direction 'to'
        public static Quaternion CreateQuaternion(Vector3 from, Vector3 to)
        {
            var f = new Vector3(from);
            var t = new Vector3(to);
            f.Normalize();
            t.Normalize();
            Vector3 axis = Cross(f, t);
            double angle = Angle(f, t);
            if (axis.Magnitude() < 1e-12)
            {
                if (Dot(f, t) > 0)
                {
                    return Quaternion.Identity;
                }
                // opposite directions: turn half way round any axis perpendicular to 'from'
                axis = Cross(f, new Vector3(1, 0, 0));
                if (axis.Magnitude() < 1e-12)
                {
                    axis = Cross(f, new Vector3(0, 1, 0));
                }
            }
            return Quaternion.CreateFromAxisAngle(axis, angle);
        }

        //! rotates v by the quaternion q
        public static Vector3 Transform(Vector3 v, Quaternion q)
        {
            return Matrix.CreateFromQuaternion(q) * v;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        public static Vector3 operator *(Vector3 v, double s)
        {
            return new Vector3(v.X * s, v.Y * s, v.Z * s);
        }

        public override bool Equals(object obj)
        {
            var other = obj as Vector3;
            return other != null && X == other.X && Y == other.Y && Z == other.Z;
        }

        public override int GetHashCode()
        {
            return X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
        }

        public override string ToString()
        {
            return "(" + X + ", " + Y + ", " + Z + ")";
        }

        public lanravan.Vector3 ToProtoBuf()
        {
            lanravan.Vector3.Builder builder = lanravan.Vector3.CreateBuilder();
            builder.X = X;
            builder.Y = Y;
            builder.Z = Z;
            return builder.Build();
        }

        public static Vector3 FromProtoBuf(lanravan.Vector3 pb)
        {
            return new Vector3(pb.X, pb.Y, pb.Z);
        }
    }
}
