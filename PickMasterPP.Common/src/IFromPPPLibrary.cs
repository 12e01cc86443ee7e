/*
 * Contract exposing one read-write bool property, FromPppLibrary.
 */
namespace PickMasterPP.Common
{
    public interface IFromPPPLibrary
    {
        bool FromPppLibrary
        {
            get;
            set;
        }

    }
}
