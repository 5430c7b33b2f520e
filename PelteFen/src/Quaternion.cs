using System;

namespace PelteFen
{
    /// <summary>
    /// A rotation quaternion (X, Y, Z vector part, W scalar part).
    /// </summary>
    [Serializable]
    public class Quaternion
    {
        public double X;
        public double Y;
        public double Z;
        public double W;

        public Quaternion(double x, double y, double z, double w)
        {
            X = x;
            Y = y;
            Z = z;
            W = w;
        }

        public static Quaternion Identity { get { return new Quaternion(0, 0, 0, 1); } }

        //! rotation of 'angle' radians about 'axis' (any length but zero)
        public static Quaternion CreateFromAxisAngle(Vector3 axis, double angle)
        {
            var a = new Vector3(axis);
            a.Normalize();
            double s = Math.Sin(angle / 2.0);
            return new Quaternion(a.X * s, a.Y * s, a.Z * s, Math.Cos(angle / 2.0));
        }
    }
}
