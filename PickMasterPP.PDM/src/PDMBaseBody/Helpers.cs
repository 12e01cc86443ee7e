using System;
using System.Globalization;

namespace PickMasterPP.PDM.PDMBaseBody
{
    /// <summary>
    /// Number format of the formula results: invariant, so '.' is the decimal separator.
    /// </summary>
    public static class Helpers
    {
        public static readonly IFormatProvider NumberFormat = CultureInfo.InvariantCulture.NumberFormat;
    }
}
