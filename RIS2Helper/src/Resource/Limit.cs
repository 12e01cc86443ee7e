/*
 * A float range given by Minimum and Maximum, both zero by default; the two are set independently.
 */
namespace RIS2.Resource
{
    public struct Limit
    {
        private float minimum;
        private float maximum;

        public float Minimum
        {
            get { return minimum; }
            set { minimum = value; }
        }

        public float Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }
    }
}
