/*
 * ItemListRequest asks for the items of a project, and ItemListResult gathers them one at a time
 * through Add until a caller reads them out as an array.
 */
using System.Collections.Generic;
using RIS2.Resource;

namespace RIS2.Commands
{
    public class ItemListRequest : RIS2Request
    {
        private string projectPath;
        public string ProjectPath
        {
            get { return projectPath; }
        }

        public ItemListRequest(string projectPath)
        {
            this.projectPath = projectPath;
        }
    }

    public class ItemListResult : RIS2Result
    {
        private List<Item> itemList;

        public ItemListResult()
        {
            itemList = new List<Item>();
        }

        public void Add(Item item)
        {
            itemList.Add(item);
        }

        public void Clear()
        {
            itemList.Clear();
        }

        /// <summary>
        /// Builds a new array on every read, so changing that array does not touch the stored list;
        /// a result with nothing added gives a zero-length array.
        /// </summary>
        public Item[] ItemList
        {
            get
            {
                Item[] toReturn = new Item[itemList.Count];
                for (int i = 0; i < itemList.Count; i++)
                {
                    toReturn[i] = itemList[i];
                }
                return toReturn;
            }
        }
    }
}
