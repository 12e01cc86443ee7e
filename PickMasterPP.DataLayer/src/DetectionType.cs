/*
 * Lists the three detection kinds; as an enum default, Camera (value 0) applies when none is set.
 */
namespace PickMasterPP.DataLayer
{
    public enum DetectionType
    {
        Camera,
        IO,
        Distance
    }
}
