/*
 * Contract with one parameterless method, UpdateFromTuneValue, that implementers must provide.
 */
namespace PickMasterPP.Common
{
    public interface IUpdateFromTune
    {
        void UpdateFromTuneValue();
    }
}
