using System.Globalization;
using System.Threading.Tasks;
using System.Xml;

namespace PickMasterPP.Common
{
    public static class XmlReaderExtension
    {
        /// <summary>
        /// Reads the current element's text as an integer (invariant culture) and moves past it.
        /// </summary>
        public static async Task<int> ReadElementContentAsIntAsync(this XmlReader reader)
        {
            return int.Parse(await reader.ReadElementContentAsStringAsync(), CultureInfo.InvariantCulture);
        }
    }
}
