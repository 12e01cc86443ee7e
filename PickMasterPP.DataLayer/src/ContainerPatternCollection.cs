/*
 * Holds the container patterns, which are saved as "PalletPattern" elements, and keeps them in
 * step with another collection by ID. CloneFrom removes, updates or adds patterns so this instance
 * mirrors a source while the existing objects stay alive. LoadData and Save read and write the
 * "PalletPatterns" XML block. The remaining members spread a query or a flag over every pattern.
 */
using System;
using System.Xml;
using PickMasterPP.Common;

namespace PickMasterPP.DataLayer
{
    public class ContainerPatternCollection : BaseObjectCollection, ISerXML
    {
        #region contructor
        public ContainerPatternCollection()
            : base() { }
        #endregion

        #region Properties
        public ContainerPattern this[int index]
        {
            // Throws InvalidCastException if the slot holds something that is not a
            // ContainerPattern.
            get { return (ContainerPattern)_objects[index]; }
        }

        public ContainerPattern this[string id]
        {
            // Looks up by ID, not by name, and returns null when the ID is absent.
            get { return GetBaseObjectByID(id) as ContainerPattern; }
        }

        public ItemCollection GetUsedItemList
        {
            get
            {
                ItemCollection allItems = new ItemCollection();

                foreach (ContainerPattern pattern in _objects)
                {
                    ItemCollection items = pattern.UsedItems;
                    // A pattern's first original layout may name a container item; that item also
                    // counts as used, but only if the project's item list still has it.
                    if (pattern.OriginalLayouts.Count > 0 && !String.IsNullOrEmpty(pattern.OriginalLayouts[0].ContainerItemId))
                    {
                        var containerItem = PPProject.Project.Items[pattern.OriginalLayouts[0].ContainerItemId];
                        if (containerItem != null)
                        {
                            items.Add(containerItem);
                        }
                    }

                    foreach (Item item in items)
                    {
                        // Duplicates across patterns are dropped here, so an item used by several
                        // patterns appears once.
                        if (!allItems.Contains(item))
                            allItems.Add(item);
                    }
                }

                return allItems;
            }
        }
        #endregion

        #region Functions
        #region Clone
        public ContainerPatternCollection Clone()
        {
            ContainerPatternCollection myCol = new ContainerPatternCollection();
            // The new collection has no Parent yet, so patterns cloned into it get a null parent
            // until the caller sets Parent, which pushes the value to every item.
            myCol.CloneFrom(this);
            return myCol;
        }
        #endregion
        public void CloneFrom(ContainerPatternCollection source)
        {
            //delete the ones that are not in source collection
            for (int i = _objects.Count - 1; i >= 0; i--)
            {
                // Walks backwards so that RemoveAt does not shift the indexes still to be visited.
                ContainerPattern pattern = _objects[i] as ContainerPattern;
                // Matching is by ID: a pattern survives only if the source holds one with the same
                // ID.
                if (source[pattern.ID] == null)
                {
                    // The pattern is detached, removed and disposed first; only then does
                    // ObjectRemoved fire, which can trigger the project's AutoCorrect once the
                    // pattern is gone.
                    pattern.Parent = null;
                    RemoveAt(i);
                    pattern.Dispose();
                    pattern.FireObjectRemoved();
                }
            }

            foreach (ContainerPattern pattern in source)
            {
                // Existing patterns are updated in place so references held elsewhere stay valid;
                // new ones are cloned and keep the source's ID.
                ContainerPattern p = this[pattern.ID];
                if (p == null)
                {
                    Add(pattern.Clone(), true);
                }
                else
                {
                    p.CloneFrom(pattern);
                }
            }

            // Re-applies the collection's parent to all patterns, including those updated through
            // CloneFrom, which may have copied the source pattern's parent. Does nothing if Parent
            // is null.
            SetParent(Parent);
        }

        public void RemoveVisualGraphic()
        {
            foreach (ContainerPattern pattern in _objects)
            {
                pattern.RemoveVisualGc();
            }
        }

        #region visual
        public bool LayoutGraphicsChanged
        {
            get
            {
                // True as soon as one pattern reports changed layout graphics; the setter pushes
                // the same value to all patterns.
                foreach (ContainerPattern pattern in _objects)
                {
                    if (pattern.LayoutGraphicsChanged)
                        return true;
                }

                return false;
            }

            set
            {
                foreach (ContainerPattern pattern in _objects)
                {
                    pattern.LayoutGraphicsChanged = value;
                }
            }
        }
        #endregion
        #region Load Data
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            if (node == null)
                return LoadError.None;

            // Accepts either the parent node that holds a "PalletPatterns" block or that block
            // itself.
            XmlNode nodeContainerPatterns = node.SelectSingleNode("PalletPatterns");
            if (nodeContainerPatterns != null)
            {
                node = nodeContainerPatterns;
            }

            XmlNodeList nodeList = node.SelectNodes("PalletPattern");
            foreach (XmlNode subNode in nodeList)
            {
                ContainerPattern pattern = new ContainerPattern();
                try
                {
                    LoadError lr = pattern.LoadData(subNode, objectPool);
                    // Patterns that report any load error, or that throw, are left out. Exceptions
                    // are logged, and the method still returns None.
                    if (lr == LoadError.None)
                    {
                        Add(pattern, true);
                    }
                }
                catch (Exception ee)
                {
                    Helper.OutputLog(ee);
                }
            }

            return LoadError.None;
        }
        #endregion

        #region Save
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            // Writes one "PalletPatterns" block even when the collection is empty, matching what
            // LoadData looks for.
            XmlElement containerModelsNode = XmlHelper.AddElement(dom, parentNode, "PalletPatterns");

            foreach (ContainerPattern pattern in _objects)
            {
                pattern.Save(dom, containerModelsNode);
            }
        }

        #endregion
        #endregion
    }
}
