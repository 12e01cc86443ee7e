// Stand-in for the host SDK's math types (DRAVEVIO.Robotics.Math): a rigid 4x4 transform stored as four
// columns x, y, z (rotation axes) and t (translation). Right-handed, angles in radians.
// EulerZYX (x, y, z) means the rotation Rz(z) * Ry(y) * Rx(x): turns about Z, then the new Y, then the new X.
// EulerXYZ reads the same rotation as turns about the fixed X, then Y, then Z axes, which is the same matrix.
using System.Globalization;

namespace DRAVEVIO.Robotics.Math
{
    public partial struct Matrix4
    {
        internal const double Epsilon = 1e-6;

        public Vector4 x;
        public Vector4 y;
        public Vector4 z;
        public Vector4 t;

        public Matrix4()
        {
            x = new Vector4(1, 0, 0, 0);
            y = new Vector4(0, 1, 0, 0);
            z = new Vector4(0, 0, 1, 0);
            t = new Vector4(0, 0, 0, 1);
        }

        public Matrix4(Vector3 translation) : this()
        {
            Translation = translation;
        }

        public Matrix4(Vector3 translation, Vector3 eulerZYX) : this()
        {
            EulerZYX = eulerZYX;
            Translation = translation;
        }

        public static Matrix4 Identity
        {
            get { return new Matrix4(); }
        }

        public Vector3 Translation
        {
            get { return new Vector3(t.x, t.y, t.z); }
            set { t = new Vector4(value.x, value.y, value.z, 1); }
        }

        public Vector3 EulerZYX
        {
            get
            {
                double sy = -x.z;
                if (sy > 1) sy = 1;
                if (sy < -1) sy = -1;
                double b = System.Math.Asin(sy);
                if (System.Math.Abs(sy) < 1 - 1e-12)
                    return new Vector3(System.Math.Atan2(y.z, z.z), b, System.Math.Atan2(x.y, x.x));
                return new Vector3(0, b, System.Math.Atan2(-y.x, y.y));
            }
            set
            {
                double cx = System.Math.Cos(value.x), sx = System.Math.Sin(value.x);
                double cy = System.Math.Cos(value.y), sy = System.Math.Sin(value.y);
                double cz = System.Math.Cos(value.z), sz = System.Math.Sin(value.z);
                x = new Vector4(cz * cy, sz * cy, -sy, 0);
                y = new Vector4(cz * sy * sx - sz * cx, sz * sy * sx + cz * cx, cy * sx, 0);
                z = new Vector4(cz * sy * cx + sz * sx, sz * sy * cx - cz * sx, cy * cx, 0);
            }
        }

        public Vector3 EulerXYZ
        {
            get { return EulerZYX; }
        }

        public Quaternion Quaternion
        {
            get { return Quaternion.FromMatrix(this); }
            set
            {
                Matrix4 r = value.ToMatrix();
                x = r.x;
                y = r.y;
                z = r.z;
            }
        }

        private double this[int row, int col]
        {
            get
            {
                Vector4 c = col == 0 ? x : col == 1 ? y : col == 2 ? z : t;
                return row == 0 ? c.x : row == 1 ? c.y : row == 2 ? c.z : c.w;
            }
        }

        private static Vector4 Column(Matrix4 a, Matrix4 b, int col)
        {
            double[] r = new double[4];
            for (int i = 0; i < 4; i++)
                for (int k = 0; k < 4; k++)
                    r[i] += a[i, k] * b[k, col];
            return new Vector4(r[0], r[1], r[2], r[3]);
        }

        /// <summary>this * other: other is given in this frame.</summary>
        public Matrix4 Multiply(Matrix4 other)
        {
            Matrix4 m = new Matrix4();
            m.x = Column(this, other, 0);
            m.y = Column(this, other, 1);
            m.z = Column(this, other, 2);
            m.t = Column(this, other, 3);
            return m;
        }

        public static Matrix4 operator *(Matrix4 a, Matrix4 b)
        {
            return a.Multiply(b);
        }

        public Vector3 MultiplyPoint(Vector3 p)
        {
            return new Vector3(x.x * p.x + y.x * p.y + z.x * p.z + t.x,
                               x.y * p.x + y.y * p.y + z.y * p.z + t.y,
                               x.z * p.x + y.z * p.y + z.z * p.z + t.z);
        }

        /// <summary>The inverse of a rigid transform (rotation transposed, translation turned back).</summary>
        public Matrix4 Inverse()
        {
            Matrix4 m = new Matrix4();
            m.x = new Vector4(x.x, y.x, z.x, 0);
            m.y = new Vector4(x.y, y.y, z.y, 0);
            m.z = new Vector4(x.z, y.z, z.z, 0);
            m.t = new Vector4(-(x.x * t.x + x.y * t.y + x.z * t.z),
                              -(y.x * t.x + y.y * t.y + y.z * t.z),
                              -(z.x * t.x + z.y * t.y + z.z * t.z), 1);
            return m;
        }

        /// <summary>Moves the frame along the world axes.</summary>
        public void Translate(double dx, double dy, double dz)
        {
            t.x += dx;
            t.y += dy;
            t.z += dz;
        }

        /// <summary>Moves the frame along its own axes.</summary>
        public void TranslateLocal(double dx, double dy, double dz)
        {
            t.x += x.x * dx + y.x * dy + z.x * dz;
            t.y += x.y * dx + y.y * dy + z.y * dz;
            t.z += x.z * dx + y.z * dy + z.z * dz;
        }

        public void TranslateLocal(Vector3 d)
        {
            TranslateLocal(d.x, d.y, d.z);
        }

        /// <summary>Turns the frame (orientation and position) about an axis through the world origin.</summary>
        public void Rotate(Vector3 axis, double angle)
        {
            this = AxisAngle(axis, angle).Multiply(this);
        }

        /// <summary>Turns the frame (orientation and position) about an axis through the given point.</summary>
        public void Rotate(Vector3 point, Vector3 axis, double angle)
        {
            Translate(-point.x, -point.y, -point.z);
            Rotate(axis, angle);
            Translate(point.x, point.y, point.z);
        }

        private static Matrix4 AxisAngle(Vector3 axis, double angle)
        {
            double len = axis.Length();
            double h = angle / 2, s = System.Math.Sin(h) / len;
            return new Quaternion(System.Math.Cos(h), axis.x * s, axis.y * s, axis.z * s).ToMatrix();
        }

        public bool AlmostEquals(Matrix4 other)
        {
            return AlmostEquals(other, Epsilon);
        }

        public bool AlmostEquals(Matrix4 other, double tolerance)
        {
            for (int c = 0; c < 4; c++)
                for (int r = 0; r < 4; r++)
                    if (System.Math.Abs(this[r, c] - other[r, c]) > tolerance)
                        return false;
            return true;
        }

        /// <summary>The 16 values, column by column (x, y, z, t), invariant culture; TryParse reads it back.</summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture,
                "[{0:R},{1:R},{2:R},{3:R}];[{4:R},{5:R},{6:R},{7:R}];[{8:R},{9:R},{10:R},{11:R}];[{12:R},{13:R},{14:R},{15:R}]",
                x.x, x.y, x.z, x.w, y.x, y.y, y.z, y.w, z.x, z.y, z.z, z.w, t.x, t.y, t.z, t.w);
        }

        public static bool TryParse(string text, out Matrix4 result)
        {
            result = new Matrix4();
            if (text == null)
                return false;
            string[] parts = text.Split(new[] { '[', ']', ',', ';', ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 16)
                return false;
            double[] v = new double[16];
            for (int i = 0; i < 16; i++)
                if (!double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out v[i]))
                    return false;
            result.x = new Vector4(v[0], v[1], v[2], v[3]);
            result.y = new Vector4(v[4], v[5], v[6], v[7]);
            result.z = new Vector4(v[8], v[9], v[10], v[11]);
            result.t = new Vector4(v[12], v[13], v[14], v[15]);
            return true;
        }
    }
}
