// Stand-in for the host SDK's math types (DRAVEVIO.Robotics.Math): a 3D vector (metres or radians).
namespace DRAVEVIO.Robotics.Math
{
    public struct Vector3
    {
        public double x;
        public double y;
        public double z;

        public Vector3(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>The x, y, z part of a Vector4 (w dropped).</summary>
        public Vector3(Vector4 v) : this(v.x, v.y, v.z) { }

        public static Vector3 ZeroVector
        {
            get { return new Vector3(0, 0, 0); }
        }

        public double Length()
        {
            return System.Math.Sqrt(x * x + y * y + z * z);
        }

        public bool AlmostEquals(Vector3 other)
        {
            return (this - other).Length() < Matrix4.Epsilon;
        }

        /// <summary>The three values, as "[x,y,z]".</summary>
        public override string ToString()
        {
            return string.Format("[{0},{1},{2}]", x, y, z);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
        public static Vector3 operator *(Vector3 a, double s) { return new Vector3(a.x * s, a.y * s, a.z * s); }
        public static Vector3 operator *(double s, Vector3 a) { return a * s; }
        public static Vector3 operator /(Vector3 a, double s) { return new Vector3(a.x / s, a.y / s, a.z / s); }
    }
}
