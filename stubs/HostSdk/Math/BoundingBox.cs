// Stand-in for the host SDK's math types (DRAVEVIO.Robotics.Math): an axis-aligned box given by its corners.
namespace DRAVEVIO.Robotics.Math
{
    public struct BoundingBox
    {
        public Vector3 min;
        public Vector3 max;

        public BoundingBox(Vector3 min, Vector3 max)
        {
            this.min = min;
            this.max = max;
        }

        /// <summary>The smallest box holding both boxes.</summary>
        public static BoundingBox operator +(BoundingBox a, BoundingBox b)
        {
            return new BoundingBox(
                new Vector3(System.Math.Min(a.min.x, b.min.x), System.Math.Min(a.min.y, b.min.y), System.Math.Min(a.min.z, b.min.z)),
                new Vector3(System.Math.Max(a.max.x, b.max.x), System.Math.Max(a.max.y, b.max.y), System.Math.Max(a.max.z, b.max.z)));
        }
    }
}
