/*
 * Pairs a validity flag with an error message; a default instance reads as invalid with a null
 * message.
 */
namespace PickMasterPP.DataLayer
{
    public struct IOMapInfo
    {
        public bool isValid;
        public string ioMapErrorMsg;

    }
}
