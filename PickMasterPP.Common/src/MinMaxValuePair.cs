/*
 * Mutable pair of decimal bounds holding one column's numeric editor range.
 */
namespace PickMasterPP.Common
{
    public class MinMaxValuePair
    {
        public decimal MinValue;
        public decimal MaxValue;

        public MinMaxValuePair(decimal min, decimal max)
        {
            MinValue = min;
            MaxValue = max;
        }
    }
}
