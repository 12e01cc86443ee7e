/*
 * Five independent orientation flags, so several may be true at once; a default instance has all
 * false.
 */
namespace PickMasterPP.DataLayer
{
    public struct Facing
    {
        public bool Up;
        public bool Front;
        public bool Back;
        public bool Left;
        public bool Right;
    }
}
