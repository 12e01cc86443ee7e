/*
 * ProductInfoList is a list of ProductInfo records with helpers that filter by Id and reduce the
 * list to one name/id pair per distinct Id. ProductInfo.ToString renders one record as a
 * space-separated line terminated by a semicolon. It uses the invariant culture so the numbers
 * read the same under any locale.
 */
using System.Net.Sockets;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.Controllers;
using DRAVEVIO.Robotics.Controllers.Discovery;
using DRAVEVIO.Robotics.Controllers.RapidDomain;
using DRAVEVIO.Robotics.Controllers.IOSystemDomain;
using DRAVEVIO.Robotics.Math;

namespace PickMasterPP.DataLayer
{
    public class ProductInfoList : System.Collections.Generic.List<ProductInfo>
    {
        public struct ProductInfoStruct
        {
            public string name;
            public string id;
        }

        /// <summary>
        /// Uses an exact, case-sensitive string comparison; returns a new list, which is empty when
        /// nothing matches, but its items are the same ProductInfo objects.
        /// </summary>
        public ProductInfoList FilterByProductId(string id)
        {
            ProductInfoList products = new ProductInfoList();
            foreach (ProductInfo product in this)
            {
                if (product.Id == id)
                {
                    products.Add(product);
                }
            }
            return products;
        }

        public List<ProductInfoStruct> GetItems()
        {
            // Keeps the first product seen for each Id, so its name wins. Example: (A,"1"),
            // (B,"1"), (C,"2") yields (A,"1") and (C,"2"). Each check rescans the partial list, so
            // the cost grows quadratically with the count.
            ProductInfoList products = new ProductInfoList();
            foreach (ProductInfo product in this)
            {
                if (!products.ItemIdExistsInList(product.Id))
                {
                    products.Add(product);
                }
            }

            List<ProductInfoStruct> itemList = new List<ProductInfoStruct>();
            foreach (ProductInfo product in products)
            {
                ProductInfoStruct item;
                item.name = product.Name;
                item.id = product.Id;
                itemList.Add(item);
            }
            return itemList;
        }

        bool ItemIdExistsInList(string id)
        {
            foreach (ProductInfo product in this)
            {
                if (product.Id == id)
                {
                    return true;
                }
            }
            return false;
        }
    }

    public class ProductInfo
    {
        private const string ProductSeparator = ";";
        private const string ElementSeparator = " ";

        public string Name { get; set; }
        public string Id { get; set; }
        public int SceneNumber { get; set; }
        public Vector3 Location { get; set; }
        public Vector3 Orientation { get; set; }
        public bool Accepted { get; set; }

        public override string ToString()
        {
            // Writes SceneNumber, Accepted, then the three Location and three Orientation
            // components; Name and Id are not included. Example: scene 3, accepted, location
            // (1,2,3), orientation (0,0,90) gives "3 True 1 2 3 0 0 90;". There is no separator
            // before the semicolon.
            return string.Format(CultureInfo.InvariantCulture,
                                 "{0}{1}" +
                                 "{2}{1}" +
                                 "{3}{1}{4}{1}{5}{1}" +
                                 "{6}{1}{7}{1}{8}" +
                                 "{9}",
                                 this.SceneNumber, ElementSeparator,
                                 this.Accepted,
                                 this.Location.x, this.Location.y, this.Location.z,
                                 this.Orientation.x, this.Orientation.y, this.Orientation.z,
                                 ProductSeparator);
        }
    }
}
