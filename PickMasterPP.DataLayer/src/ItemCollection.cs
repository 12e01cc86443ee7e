/*
 * Typed collection of Item objects on top of BaseObjectCollection, with filtering by item type,
 * visual and disposal helpers, and XML load and save for project files and for the item template
 * library. Project loading skips entries whose ID is already present, while library loading adds
 * every entry that loads without error. Template items come from two folders, the built-in library
 * folder first and then the user folder, and only items not flagged FromPppLibrary are written
 * back, each to its own file named after the item. Setting FromPppLibrary on the collection pushes
 * the flag down to every member that supports it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using PickMasterPP.Common;

namespace PickMasterPP.DataLayer
{
    public class ItemCollection : BaseObjectCollection , ISerXML, IFromPPPLibrary
    {
        public ItemCollection()
            : base()
        {
        }

        /// <summary>
        /// Returns the element cast with as, so a non-Item element gives null; an out-of-range
        /// index throws from the underlying list.
        /// </summary>
        public new Item this[int index]
        {
            get
            {
                return _objects[index] as Item;
            }
        }

        /// <summary>
        /// Resolves by ID through GetBaseObjectByID and gives null when nothing matches or the
        /// match is not an Item. ItemGroup.LoadData relies on this to resolve product IDs.
        /// </summary>
        public new Item this[string id]
        {
            get { return GetBaseObjectByID(id) as Item; }
        }

        /// <summary>
        /// Exact, case-sensitive name comparison; the first match wins, and null is returned when
        /// nothing matches.
        /// </summary>
        public Item GetItemByName(string name)
        {
            foreach (Item im in _objects)
            {
                if (im.Name == name)
                    return im;
            }
            return null;
        }

        /// <summary>
        /// Builds a new collection holding the same item objects in their current order.
        /// </summary>
        public ItemCollection GetItems(eItemType itType)
        {
            ItemCollection col = new ItemCollection();
            foreach (Item im in this._objects)
            {
                if (im.ItemType == itType)
                    col.Add(im);
            }

            return col;
        }

        public void RemoveVisualGraphic()
        {
            foreach (Item im in _objects)
            {
                im.RemoveVisualGc();
            }
        }

        /// <summary>
        /// With keep true, every item not of itemType is removed; with keep false, every item of
        /// itemType is removed. The loop walks from the end so that RemoveAt does not shift indices
        /// still to be visited. Example: [Box, Cylinder, Box] filtered for Box with keep true
        /// removes index 1 and leaves [Box, Box].
        /// </summary>
        public void FilterItemType(eItemType itemType, bool keep)
        {
            for (int i = _objects.Count - 1; i >= 0; i--)
            {
                if ((this._objects[i] as Item).ItemType == itemType)
                {
                    if (keep == false)
                        RemoveAt(i);
                }
                else
                {
                    if (keep)
                        RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Refills this collection with the source's own item objects rather than clones of them.
        /// </summary>
        public void CloneFrom(ItemCollection source)
        {
            this.Clear();
            foreach (Item im in source)
            {
                this.Add(im, true);
            }
            this.SetParent(this.Parent);
        }

        /// <summary>
        /// Result order is all Box items, then Container, then Cylinder. Items of any other type,
        /// such as ItemGroup, are left out.
        /// </summary>
        public ItemCollection TypeSortedCollection()
        {
            ItemCollection sortCol = new ItemCollection();
            sortCol.AddRange(GetItems(eItemType.Box));
            sortCol.AddRange(GetItems(eItemType.Container));
            sortCol.AddRange(GetItems(eItemType.Cylinder));

            return sortCol;
        }

        /// <summary>
        /// Disposes every item first and then empties the collection.
        /// </summary>
        public override void Dispose()
        {
            foreach (Item im in _objects)
            {
                im.Dispose();
            }
            Clear();
        }

        /// <summary>
        /// Finds the two smallest non-negative numbers that no non-container item uses as
        /// AcceptedType or RejectedType; the first goes to acceptedType and the second to
        /// rejectedType. The bound 2·Count+2 is enough because n items occupy at most 2n values, so
        /// at least two of 0..2n+1 are free. Example: two boxes using (0,1) and (2,3) make 0 to 3
        /// taken, so 4 becomes accepted and 5 rejected. An empty collection returns 0 and 1.
        /// </summary>
        public void GetFreeItemTypes(out int acceptedType, out int rejectedType)
        {
            bool acceptedFound = false;

            acceptedType = 0;
            rejectedType = 1;

            for (int i = 0; i < 2 * this._objects.Count + 2; i++)
            {
                bool match = true;
                foreach (Item item in _objects)
                {
                    // Container items are ignored, so their type numbers count as free.
                    if (item.ItemType == eItemType.Container)
                        continue;

                    if (item.AcceptedType == i || item.RejectedType == i)
                    {
                        match = false;
                        break;
                    }
                }

                if (match)
                {
                    if (acceptedFound)
                    {
                        rejectedType = i;
                        break;
                    }
                    else
                    {
                        acceptedType = i;
                        acceptedFound = true;
                        continue;
                    }

                }
            }
        }

        public LoadError LoadData(XmlNode node, object objectPool)
        {
            return LoadData(node, objectPool, false);
        }

        /// <summary>
        /// Accepts either the Items element or its parent: an Items child is used when present,
        /// otherwise node itself is searched for Item children. itemGroups makes every entry an
        /// ItemGroup instead of a plain Item. An entry is added only if it loaded without error and
        /// its ID is not already present, so the first of any duplicate IDs wins. A null node loads
        /// nothing. The result is always None; a failing entry is simply left out.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool, bool itemGroups)
        {
            if (node == null)
                return LoadError.None;

            XmlNode itemsNode = node.SelectSingleNode("Items");
            if (itemsNode != null)
                node = itemsNode;

            XmlNodeList itemNodeList = node.SelectNodes("Item");
            foreach (XmlNode itemNode in itemNodeList)
            {
                Item itm;
                if (!itemGroups)
                    itm = new Item(eItemType.Box);
                else
                    itm = new ItemGroup();
                LoadError err = itm.LoadData(itemNode, objectPool);
                if (err == LoadError.None && this[itm.ID] == null)
                {
                    this.Add(itm, true);
                }
            }
            return LoadError.None;
        }

        /// <summary>
        /// With a null parentNode the Items element becomes the document's root; otherwise it is
        /// added under parentNode. Each item writes its head element and then its own data into it.
        /// </summary>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement ElemItems = null;
            if (parentNode == null)
            {
                ElemItems = dom.CreateElement("Items");
                dom.AppendChild(ElemItems);
            }
            else
            {
                ElemItems = XmlHelper.AddElement(dom, parentNode, "Items");
            }

            foreach (Item itm in this._objects)
            {
                XmlElement ElemItem = itm.SaveObjectHead(dom, ElemItems, "Item");
                itm.Save(dom, ElemItem);
            }
        }

        public LoadError LoadFromLibrary(XmlNode node, object objectPool)
        {
            return LoadFromLibrary(node, objectPool, false);
        }

        /// <summary>
        /// Unlike LoadData, this requires an Items child (otherwise nothing is loaded) and does not
        /// skip duplicate IDs.
        /// </summary>
        public LoadError LoadFromLibrary(XmlNode node, object objectPool, bool itemGroups)
        {
            if (node == null)
                return LoadError.None;

            XmlNode itemsNode = node.SelectSingleNode("Items");
            if (itemsNode == null)
            {
                return LoadError.None;
            }

            XmlNodeList itemNodeList = itemsNode.SelectNodes("Item");
            foreach (XmlNode itemNode in itemNodeList)
            {
                Item itm;
                if (!itemGroups)
                    itm = new Item(eItemType.Box);
                else
                    itm = new ItemGroup();
                LoadError err = itm.LoadData(itemNode, objectPool);
                if (err == LoadError.None)
                {
                    Add(itm as BaseObject, true);
                }
            }
            return LoadError.None;
        }

        /// <summary>
        /// Writes the same layout as Save, so library files can be read back with LoadFromLibrary.
        /// </summary>
        public void SaveToLibrary(XmlDocument dom, XmlElement parentNode)
        {            
            XmlElement ElemItems = null;
            if (parentNode == null)
            {
                ElemItems = dom.CreateElement("Items");
                dom.AppendChild(ElemItems);
            }
            else
            {
                ElemItems = XmlHelper.AddElement(dom, parentNode, "Items");
            }

            foreach (Item itm in this._objects)
            {
                XmlElement ElemItem = itm.SaveObjectHead(dom, ElemItems, "Item");
                itm.Save(dom, ElemItem);
            }
        }

        /// <summary>
        /// Loads all the Item .xml's from Library\Items into a list
        /// </summary>
        public static ItemCollection LoadTemplateItems()
        {
            ItemCollection itemCollection = new ItemCollection();

            // Built-in items are added before user items, so they come first in the result.
            ItemCollection itemsFromPPLibrary = LoadTemplateFromFolder(Helper.PPLibFolderItem, true);
            itemCollection.AddRange(itemsFromPPLibrary);

            ItemCollection itemsFromUserLibrary = LoadTemplateFromFolder(Helper.UserLibFolderItem, false);
            itemCollection.AddRange(itemsFromUserLibrary);

            return itemCollection;
        }

        /// <summary>
        /// Each library file is loaded into its own collection and flagged with isDravevioTemplate
        /// before being appended. A file that throws is logged at Error level and contributes only
        /// the items loaded before the exception.
        /// </summary>
        private static ItemCollection LoadTemplateFromFolder(string folderDir, bool isDravevioTemplate)
        {
            ItemCollection itemCollection = new ItemCollection();

            List<string> libFiles = Helper.GetLibFiles(folderDir);
            foreach (string str in libFiles)
            {
                ItemCollection items = new ItemCollection();

                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(str);
                    XmlElement rootElem = doc.DocumentElement;
                    // The object pool is null here, and ItemGroup.LoadData resolves products only
                    // from an ItemCollection pool, so groups loaded from the library get no
                    // products.
                    items.LoadFromLibrary(rootElem, null);
                    items.FromPppLibrary = isDravevioTemplate;
                }
                catch (Exception exc)
                {
                    Helper.OutputLogDebug(exc.ToString(), LogMessageSeverity.Error);
                }

                itemCollection.AddRange(items);
            }

            return itemCollection;
        }

        /// <summary>
        /// Only user items (FromPppLibrary false) are written, each to the user item folder as its
        /// Name plus .xml via the path returned by CheckBlankLibFile. Items sharing a Name write to
        /// the same file, so the last one wins. Only the final save is inside the try: failures
        /// there are logged as warnings, while exceptions from loading the file propagate.
        /// </summary>
        public static void SaveTemplateItems(ItemCollection items)
        {
            foreach (Item it in items)
            {
                if (!it.FromPppLibrary)
                {
                    string fileName = it.Name;

                    string filePath = Helper.CheckBlankLibFile(Helper.UserLibFolderItem, fileName + ".xml");
                    XmlDocument doc = new XmlDocument();
                    doc.Load(filePath);

                    XmlElement rootElem = doc.DocumentElement;
                    // RemoveAll clears the root's children and attributes, so the file ends up
                    // holding only this item.
                    rootElem.RemoveAll();

                    ItemCollection mountDevices = new ItemCollection();
                    mountDevices.Add(it);
                    mountDevices.SaveToLibrary(doc, rootElem);
                    try
                    {
                        doc.Save(filePath);
                    }
                    catch (Exception exc)
                    {
                        Helper.OutputLogDebug(exc.ToString(), LogMessageSeverity.Warning);
                    }

                    doc = null;
                }
            }
        }

        private bool m_fromPppLibrary;

        public bool FromPppLibrary
        {
            get
            {
                return m_fromPppLibrary;
            }
            // Besides storing the flag, the setter pushes it down to every member that implements
            // IFromPPPLibrary, so items keep the origin of the collection they were loaded with.
            set
            {
                m_fromPppLibrary = value;
                foreach (object obj in _objects)
                {
                    IFromPPPLibrary fromLib = obj as IFromPPPLibrary;
                    if (fromLib != null)
                        fromLib.FromPppLibrary = value;
                }
            }
        }

        /// <summary>
        /// Method to check if it contains template item, can be used to check for name conflicts.
        /// If user template items not already fetched from .xml, those are not checked.
        /// </summary>
        public bool ContainsUserTemplateItem(string fileName)
        {
            // Case-insensitive comparison through ToLower. Only user template items are checked,
            // so a built-in item with the same name does not count as a conflict.
            foreach (Item it in _objects)
            {
                if (it.FromPppLibrary == false)
                {
                    if (it.Name.ToLower() == fileName.ToLower())
                        return true;
                }
            }
            return false;
        }
    }
}
