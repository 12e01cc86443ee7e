// Stand-in for the host SDK's math types (DRAVEVIO.Robotics.Math): a rotation quaternion, q1 the scalar part
// and q2, q3, q4 the x, y, z parts.
namespace DRAVEVIO.Robotics.Math
{
    public struct Quaternion
    {
        public double q1;
        public double q2;
        public double q3;
        public double q4;

        public Quaternion(double q1, double q2, double q3, double q4)
        {
            this.q1 = q1;
            this.q2 = q2;
            this.q3 = q3;
            this.q4 = q4;
        }

        /// <summary>The rotation given by Euler angles (radians), read as in Matrix4.EulerZYX.</summary>
        public Quaternion(double rx, double ry, double rz)
        {
            Matrix4 m = new Matrix4();
            m.EulerZYX = new Vector3(rx, ry, rz);
            this = FromMatrix(m);
        }

        public static Quaternion Identity
        {
            get { return new Quaternion(1, 0, 0, 0); }
        }

        public Vector3 EulerXYZ
        {
            get { return ToMatrix().EulerXYZ; }
        }

        internal Matrix4 ToMatrix()
        {
            double n = System.Math.Sqrt(q1 * q1 + q2 * q2 + q3 * q3 + q4 * q4);
            double w = q1 / n, a = q2 / n, b = q3 / n, c = q4 / n;
            Matrix4 m = new Matrix4();
            m.x = new Vector4(1 - 2 * (b * b + c * c), 2 * (a * b + w * c), 2 * (a * c - w * b), 0);
            m.y = new Vector4(2 * (a * b - w * c), 1 - 2 * (a * a + c * c), 2 * (b * c + w * a), 0);
            m.z = new Vector4(2 * (a * c + w * b), 2 * (b * c - w * a), 1 - 2 * (a * a + b * b), 0);
            return m;
        }

        internal static Quaternion FromMatrix(Matrix4 m)
        {
            double m00 = m.x.x, m11 = m.y.y, m22 = m.z.z;
            double trace = m00 + m11 + m22;
            Quaternion q;
            if (trace > 0)
            {
                double s = System.Math.Sqrt(trace + 1) * 2;
                q = new Quaternion(s / 4, (m.y.z - m.z.y) / s, (m.z.x - m.x.z) / s, (m.x.y - m.y.x) / s);
            }
            else if (m00 > m11 && m00 > m22)
            {
                double s = System.Math.Sqrt(1 + m00 - m11 - m22) * 2;
                q = new Quaternion((m.y.z - m.z.y) / s, s / 4, (m.y.x + m.x.y) / s, (m.z.x + m.x.z) / s);
            }
            else if (m11 > m22)
            {
                double s = System.Math.Sqrt(1 + m11 - m00 - m22) * 2;
                q = new Quaternion((m.z.x - m.x.z) / s, (m.y.x + m.x.y) / s, s / 4, (m.z.y + m.y.z) / s);
            }
            else
            {
                double s = System.Math.Sqrt(1 + m22 - m00 - m11) * 2;
                q = new Quaternion((m.x.y - m.y.x) / s, (m.z.x + m.x.z) / s, (m.z.y + m.y.z) / s, s / 4);
            }
            if (q.q1 < 0)
                q = new Quaternion(-q.q1, -q.q2, -q.q3, -q.q4);
            return q;
        }
    }
}
