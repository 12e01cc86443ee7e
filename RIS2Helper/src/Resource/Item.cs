/*
 * Value pairing an item's name with its id; copies made by assignment are independent of each
 * other.
 */
using System;

namespace RIS2.Resource
{
    public struct Item
    {
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private Guid itemId;

        public Guid ItemId
        {
            get { return itemId; }
            set { itemId = value; }
        }
    }
}
