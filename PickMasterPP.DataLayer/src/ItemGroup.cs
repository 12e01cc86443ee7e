/*
 * An Item whose geometry comes from a ContainerLayout: size, centre, area and weight are all
 * derived from the layout and are zero when there is none. Products lists the items and container
 * patterns the group is made of; they are saved by ID and, on load, resolved only against an
 * ItemCollection pool. Visuals are built either as a smart component through CreateSC or as a
 * linked graphic group centred on the layout. AutoCorrect drops products no longer in the project,
 * along with every layout area that refers to them.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;


namespace PickMasterPP.DataLayer
{
    public class ItemGroup : Item
    {
        #region Layout
        private ContainerLayout m_ContainerLayout;
        public ContainerLayout Layout
        {
            get { return m_ContainerLayout; }
            set { m_ContainerLayout = value; }
        }
        #endregion

        #region Products
        private ItemCollection m_products = new ItemCollection();
        public ItemCollection Products
        {
            get { return m_products; }
            set { m_products = value; }
        }
        #endregion

        public bool Assembled { get; set; }

        #region Size

        /// <summary>
        /// x and y come from the layout's PatternBase; z is the highest top of any item area, its
        /// origin z plus its item's height. Example: areas at z 0 with height 0.1 and at z 0.1 with
        /// height 0.2 give z 0.3. The setter writes the whole vector to PatternBase, but the getter
        /// never reads PatternBase.z back, and with no layout the setter does nothing.
        /// </summary>
        public override DRAVEVIO.Robotics.Math.Vector3 Size
        {
            get
            {
                if (Layout != null)
                {
                    // Starting from 0 means a layout with no areas reports zero height.
                    double maxHeight = 0;
                    // Find max height of the layout
                    foreach (ItemArea item in Layout.ItemAreas)
                    {
                        if (item.Origin.Translation.z + item.Item.Size.z > maxHeight)
                        {
                            maxHeight = item.Origin.Translation.z + item.Item.Size.z;
                        }
                    }

                    return new DRAVEVIO.Robotics.Math.Vector3(Layout.PatternBase.x, Layout.PatternBase.y, maxHeight);
                }

                return new DRAVEVIO.Robotics.Math.Vector3();
            }
            set
            {
                if (Layout != null)
                {
                    Layout.PatternBase = value;
                }
            }
        }

        public override Vector3 SizeForDisplay
        {
            get
            {
                // Converts CoreSize from SI units through Helper for display.
                return Helper.ConvertLengthFromSI(CoreSize);
            }
        }

        public override DRAVEVIO.Robotics.Math.Vector3 CoreSize
        {
            get
            {
                // With a layout, CoreSize is the same as Size.
                if (Layout != null)
                    return Size;
                else
                    return new DRAVEVIO.Robotics.Math.Vector3();
            }
        }

        public override double MaxHorizontalLength
        {
            get
            {
                // The longer of the two horizontal sides, e.g. 0.4 by 0.6 gives 0.6.
                if (Layout != null)
                    return Math.Max(Size.x, Size.y);
                else
                    return 0;
            }
        }

        public override DRAVEVIO.Robotics.Math.Vector3 LocalCenterPoint
        {
            get
            {
                // The centre of the bounding box in local coordinates, whose corner sits at the
                // origin.
                if (Layout != null)
                    return new DRAVEVIO.Robotics.Math.Vector3(Size.x / 2.0, Size.y / 2.0, Size.z / 2.0);
                else
                    return new DRAVEVIO.Robotics.Math.Vector3();
            }
        }

        public override double HorisontalArea
        {
            get
            {
                if (Layout != null)
                    return Size.x * Size.y;
                else
                    return 0;
            }
        }

        public override double Weight
        {
            get
            {
                // Weight comes only from the layout, not from the base item.
                if (Layout != null)
                    return Layout.Weight;
                else
                    return 0;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The base item is created with the ItemGroup type.
        /// </summary>
        public ItemGroup() : base(eItemType.ItemGroup) { }

        #endregion

        #region Create Smart Component
        /// <summary>
        /// Requires Layout to be set, since it is used without a null check. Assembled is copied
        /// onto the smart component's Assembled property, the layout's component is built centred
        /// on the group at floor level, and a copy of its virtual layout is attached under
        /// VirtualItem.
        /// </summary>
        public override void CreateSC(bool rejectSymbol)
        {
            base.CreateSC(rejectSymbol);
            
            VirtualItem.Properties["Assembled"].Value = Assembled;

            Vector3 base_origin = new Vector3();
            base_origin = LocalCenterPoint;
            // z is set to 0 so the layout rests on the base plane instead of at half height.
            base_origin.z = 0;
            Layout.CreateSC(base_origin);
            
            Helper.AddGcIntoParent(Layout.VirtualLayout.Copy() as GraphicComponent, VirtualItem);
        }
        #endregion

        #region UpdateLinkedGC
        public override void UpdateLinkedGC(bool rejectSymbol)
        {
            UpdateLinkedGC(rejectSymbol, Matrix4.Identity);
        }

        /// <summary>
        /// Existing visuals of both the group and the layout are removed first, so repeated calls
        /// do not pile up graphics. The layout visual is offset from showOrigin by half the core
        /// size in x and y, which centres the group on showOrigin; e.g. a 0.4 by 0.6 core shifts by
        /// (-0.2, -0.3, 0). Without a layout the result is an empty, hidden group, and the reject
        /// marker is only added when a layout exists.
        /// </summary>
        public void UpdateLinkedGC(bool rejectSymbol, Matrix4 showOrigin)
        {
            RemoveVisualGc();
            if (Layout != null)
            {
                Layout.RemoveVisualGc();
            }

            GraphicComponentGroup gcGroup = new GraphicComponentGroup();
            gcGroup.Name = this.Name;
            gcGroup.Visible = false;

            if (Layout != null)
            {
                Matrix4 offset = new Matrix4();
                offset = showOrigin;
                offset.Translate(-CoreSize.x / 2.0, -CoreSize.y / 2.0, 0);
                GraphicComponent layoutVisual = Layout.GetVisualGc(offset, rejectSymbol);
                gcGroup.GraphicComponents.Add(layoutVisual);

                if (rejectSymbol)
                {
                    Part part = new Part();
                    part.Name = "RejectSymbol";
                    foreach (Body b in GenerateRejectMarker())
                    {
                        part.Bodies.Add(b);
                    }
                    gcGroup.GraphicComponents.Add(part);
                }
            }
            gcGroup.Name = this.Name;
            // LinkedGC is replaced even when the group is empty.
            LinkedGC = gcGroup;
        }
        #endregion

        #region Save, Load, Clone

        /// <summary>
        /// Products are stored by ID only, items and container patterns alike, and the layout is
        /// written into the same element after them.
        /// </summary>
        public override void Save(XmlDocument dom, XmlElement ElemItem)
        {
            base.Save(dom, ElemItem);

            XmlHelper.AddAttribute(dom, ElemItem, "ItemGroupAssembled", Assembled);

            XmlElement itemGroupItemsElem = XmlHelper.AddElement(dom, ElemItem, "ItemGroupItems");
            foreach (BaseObject item in this.Products)
            {
                XmlElement itemGroupItemElem = XmlHelper.AddElement(dom, itemGroupItemsElem, "ItemGroupItem");
                XmlHelper.AddAttribute(dom, itemGroupItemElem, "ItemID", item.ID);
            }

            if (this.Layout != null)
                this.Layout.Save(dom, ElemItem);
        }

        /// <summary>
        /// Any exception is logged and swallowed and None is still returned, so a caller such as
        /// ItemCollection.LoadData treats a partly loaded group as loaded. A missing
        /// ItemGroupAssembled attribute reads as true.
        /// </summary>
        public override LoadError LoadData(XmlNode node, object objectPool)
        {
            if (node == null)
                return LoadError.None;
           
            try
            {
                base.LoadData(node, objectPool);

                Assembled = XmlHelper.ReadAttributeBool(node, "ItemGroupAssembled", true);

                XmlNode itemGroupItemsNode = node.SelectSingleNode("ItemGroupItems");
                if (itemGroupItemsNode != null)
                {
                    foreach (XmlNode itemGroupItemNode in itemGroupItemsNode.SelectNodes("ItemGroupItem"))
                    {
                        // ItemCollection's string indexer returns only Item objects, so a
                        // container-pattern ID resolves to null here.
                        string itemId = XmlHelper.ReadAttributeString(itemGroupItemNode, "ItemID", string.Empty);

                        if (objectPool is ItemCollection)
                        {
                            // IDs are resolved only when the pool is an ItemCollection. Products
                            // missing from the pool are skipped.
                            var product = (objectPool as ItemCollection)[itemId];
                            if (product != null)
                                this.Products.Add(product);
                        }
                    }
                }

                XmlNode layoutNode = node.SelectSingleNode("Layout");
                if (layoutNode != null)
                {
                    // A new layout is created only when a Layout node exists; otherwise the
                    // current Layout is kept.
                    Layout = new ContainerLayout();
                    Layout.LoadData(layoutNode, objectPool);
                }
            }
            catch (Exception e)
            {
                Helper.OutputLog(e);
            }

            return LoadError.None;
        }

        public override Item Clone()
        {
            ItemGroup clone = new ItemGroup();
            clone.CloneFrom(this);
            return clone;
        }

        public override void CloneFrom(BaseObject bo)
        {
            // A plain clone copies from another object, not from the library.
            CloneFromObjOrLib(bo, false);
        }

        /// <summary>
        /// Products are appended to the existing list, not replaced, and share the source's
        /// objects. The layout is copied through its own Clone; if the source has none, this group
        /// keeps its current layout. A source that is not an ItemGroup copies only the base Item
        /// part.
        /// </summary>
        public override void CloneFromObjOrLib(BaseObject bo, bool cloneFromLib)
        {
            base.CloneFromObjOrLib(bo, cloneFromLib);
            ItemGroup copy = bo as ItemGroup;
            if (copy == null)
                return;

            this.Products.AddRange(copy.Products);

            if (copy.Layout != null)
            {
                this.Layout = copy.Layout.Clone();
            }

            this.Assembled = copy.Assembled;
        }
        #endregion

        /// <summary>
        /// Products may mix items and container patterns; this returns a new collection of just the
        /// Item entries, so callers can remove from m_products while looping over it.
        /// </summary>
        public ItemCollection GetItems()
        {
            ItemCollection items = new ItemCollection();
            foreach (BaseObject bo in m_products)
            {
                if (bo is Item)
                    items.Add(bo);
            }
            return items;
        }

        public ContainerPatternCollection GetPatterns()
        {
            // Same split as GetItems, collecting only the ContainerPattern products into a new
            // collection.
            ContainerPatternCollection patterns = new ContainerPatternCollection();
            foreach (BaseObject bo in m_products)
            {
                if (bo is ContainerPattern)
                    patterns.Add(bo);
            }
            return patterns;
        }

        public override void AutoCorrect()
        {
            base.AutoCorrect();

            // GetItems returns a separate collection, which is why m_products can be changed
            // inside this loop.
            foreach (Item it in GetItems())
            {
                // Item has been removed from Project
                if ((PPProject.Project.Items.GetBaseObjectByID(it.ID) as Item) == null)
                {
                    // Remove Item from Item Group
                    m_products.Remove(it);

                    // Remove all ItemAreas with Item
                    for (int i = (Layout?.ItemAreas.Count ?? 0) - 1; i >= 0; i--)
                    {
                        // Runs only when a layout is present.
                        if (Layout.ItemAreas[i].Item.ID == it.ID)
                        {
                            // The loop runs from the end so that RemoveAt does not skip the next
                            // area.
                            Layout.ItemAreas.RemoveAt(i);
                        }
                    }
                }
            }
            foreach (ContainerPattern ip in this.GetPatterns())
            {
                // Item Pattern has been removed from Project
                if ((PPProject.Project.Patterns.GetBaseObjectByID(ip.ID) as ContainerPattern) == null)
                {
                    // Remove Item Pattern from Item Group
                    m_products.Remove(ip);

                    // Remove all ItemAreas with Item Pattern
                    for (int i = (Layout?.ItemAreas.Count ?? 0) - 1; i >= 0; i--)
                    {
                        // Only areas marked as pattern areas are compared, and they are matched by
                        // their stored pattern ID.
                        if (Layout.ItemAreas[i].IsContainerPatternArea)
                        {
                            if (Layout.ItemAreas[i].ContainerPatternId == ip.ID)
                            {
                                Layout.ItemAreas.RemoveAt(i);
                            }
                        }
                    }
                }
            }
            // Once stale areas are gone, each remaining area runs its own AutoCorrect.
            if (Layout != null)
                foreach (ItemArea ia in Layout.ItemAreas)
                {
                    ia.AutoCorrect();
                }
        }

    }

}
