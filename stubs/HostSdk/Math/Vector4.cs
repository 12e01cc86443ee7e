// Stand-in for the host SDK's math types (DRAVEVIO.Robotics.Math): a 4D vector, also a column of Matrix4.
namespace DRAVEVIO.Robotics.Math
{
    public struct Vector4
    {
        public double x;
        public double y;
        public double z;
        public double w;

        public Vector4(double x, double y, double z, double w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
    }
}
