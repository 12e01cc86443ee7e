// Stand-in for the host SDK's math types (DRAVEVIO.Robotics.Math): a 2D vector with components u, v.
namespace DRAVEVIO.Robotics.Math
{
    public struct Vector2
    {
        public double u;
        public double v;

        public Vector2(double u, double v)
        {
            this.u = u;
            this.v = v;
        }

        public bool AlmostEquals(Vector2 other)
        {
            return System.Math.Abs(u - other.u) < Matrix4.Epsilon && System.Math.Abs(v - other.v) < Matrix4.Epsilon;
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "[{0},{1}]", u, v);
        }
    }
}
