/*
 * Holds a scene number and the products parsed for it. AddProductInfo appends to whichever list
 * the ProductList setter last assigned.
 */
using System.Collections.Generic;

namespace PickMasterSimulation.Modeling
{
    class SceneInfo
    {
        private List<ProductInfo> m_productList = new List<ProductInfo>();

        public List<ProductInfo> ProductList
        {
            get { return m_productList; }
            set { m_productList = value; }
        }
        public int SceneNumber { get; set; }

        internal void AddProductInfo(ProductInfo productInfo)
        {
            m_productList.Add(productInfo);
        }
    }
}
