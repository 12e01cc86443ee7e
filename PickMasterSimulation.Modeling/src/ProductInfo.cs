/*
 * Parses one product record from a space-separated string, and orders products by their x
 * coordinate.
 */
using System;
using System.Globalization;
using DRAVEVIO.Robotics;
using DRAVEVIO.Robotics.Math;


namespace PickMasterSimulation.Modeling
{
    internal class ProductInfo : IComparable
    {
        internal Vector3 Location { get; set; }
        internal Vector3 Orientation { get; set; }
        internal bool Accepted { get; set; }

        internal const string PositionSeparator = ";";

        private const string ElementSeparator = " ";

        /// <summary>
        /// Expects an integer id, a flag that Boolean.Parse accepts, then three location and three
        /// orientation values in invariant culture, for example "7 True 120.5 -30 0 0 0 90". Too
        /// few fields throw IndexOutOfRangeException, and malformed numbers throw FormatException.
        /// </summary>
        internal ProductInfo(string productString)
        {
            CultureInfo cultureInfo = CultureInfo.InvariantCulture;
            NumberStyles style = NumberStyles.Float;
            
            int i = 0;
            // Splitting on a single space means doubled spaces produce empty fields, which then
            // fail to parse.
            string[] components = productString.Split(ElementSeparator.ToCharArray());
            int pid = Int32.Parse(components[i++], NumberStyles.Integer, cultureInfo);
            Accepted = Boolean.Parse(components[i++]);
            Location = new Vector3(Double.Parse(components[i++], style, cultureInfo),
                                        Double.Parse(components[i++], style, cultureInfo),
                                        Double.Parse(components[i++], style, cultureInfo));
            Orientation = new Vector3(Double.Parse(components[i++], style, cultureInfo),
                                        Double.Parse(components[i++], style, cultureInfo),
                                        Double.Parse(components[i++], style, cultureInfo));
        }

        /// <summary>
        /// Compares only Location.x, so sorting puts products in ascending x order. An argument
        /// that is not a ProductInfo throws on the cast.
        /// </summary>
        public int CompareTo(object obj)
        {
            ProductInfo productInfo = (ProductInfo) obj;
            double productInfoX = productInfo.Location.x;
            return this.Location.x.CompareTo(productInfoX);
        }
    }
}
