/*
 * Represents one container pattern: a collection of item areas placed on a pattern base, plus
 * margins and a container item id. Totals such as weight, coverage, height, bounding box and size
 * are computed from the item areas on every read. LoadData and LoadFromLibrary fill the area
 * collection, and Save and SaveToLibrary write it back. GetVisualGc builds and caches a graphic
 * group with one child per area in collection order, and the highlight and item lookup methods
 * index into that group. CreateSC flattens item groups into positions relative to a given origin,
 * sorts them by Order and writes them as one string to an imported smart component.
 */
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace PickMasterPP.DataLayer
{
    public class ContainerLayout : BaseObject, ISerXML, IFromPPPLibrary, IUpdateFromTune
    {
        // ReSharper disable once InconsistentNaming
        protected const float BOX_NEIGHBOUR_MARGIN = 0.01f;
        protected String m_containerItemId;
        public SmartComponent VirtualLayout { get; set; }
        /// <summary>
        /// The constructor seeds this with a new GUID string, so each new layout starts with its
        /// own ID; CloneFrom copies it, so a clone carries the source's ID.
        /// </summary>
        public virtual String IODetectedID
        {
            get { return m_IODetectedID; }
            set { m_IODetectedID = value; }
        }
        protected String m_IODetectedID = String.Empty;

        /// <summary>
        /// The setter swaps the whole collection object; every derived property reads m_itemAreas,
        /// so it sees the new collection at once.
        /// </summary>
        public ItemAreaCollection ItemAreas
        {
            get { return m_itemAreas; }
            set { m_itemAreas = value; }
        }
        protected ItemAreaCollection m_itemAreas = new ItemAreaCollection();

        public String ContainerItemId
        {
            get { return m_containerItemId; }
            set { m_containerItemId = value; }
        }
        /// <summary>
        /// Only x and y are used here, as the footprint for Coverage and ContainerCenterPoint; the
        /// whole vector is saved as the ContainerSize element.
        /// </summary>
        public Vector3 PatternBase
        {
            get { return m_patternBase; }
            set { m_patternBase = value; }
        }
        protected Vector3 m_patternBase = new Vector3();
        public Vector2 ContainerMargin
        {
            get { return m_containerMargin; }
            set { m_containerMargin = value; }
        }
        protected Vector2 m_containerMargin = new Vector2();
        public Vector2 ItemMargin
        {
            get { return m_itemMargin; }
            set { m_itemMargin = value; }
        }
        protected Vector2 m_itemMargin = new Vector2();

        #region runtime infomation

        /// <summary>
        /// Counts areas, not single items, so an item group occupying one area counts once.
        /// </summary>
        public int ItemCount
        {
            get { return m_itemAreas.Count; }
        }
        /// <summary>
        /// Only copied by CloneFrom in this class.
        /// </summary>
        public bool LayoutGraphicsChanged;
        /// <summary>
        /// Sums Item.Weight over all areas, so an empty layout weighs 0 and a group counts with its
        /// own Weight value.
        /// </summary>
        public double Weight
        {
            get
            {
                double weight = 0;
                foreach (ItemArea item in m_itemAreas)
                {
                    weight += item.Item.Weight;
                }
                return weight;
            }
        }
        /// <summary>
        /// Ratio of summed area footprints to the base footprint, e.g. a 1.2 x 0.8 base (0.96) with
        /// two 0.24 areas gives 0.5; returns -1 when the base area is about zero or there are no
        /// areas, which also avoids dividing by zero.
        /// </summary>
        public double Coverage
        {
            get
            {
                double totalArea = this.PatternBase.x * this.PatternBase.y;
                if (Helper.EqualValues(totalArea, 0) || m_itemAreas.Count == 0)
                {
                    return -1;
                }
                double itemTotalArea = 0;
                foreach (ItemArea itemArea in m_itemAreas)
                    itemTotalArea += itemArea.Area;
                return itemTotalArea / totalArea;
            }
        }
        /// <summary>
        /// Tallest item z size; starts from 0, so it is 0 for an empty layout and never negative.
        /// </summary>
        public double Height
        {
            get
            {
                double height = 0;
                foreach (ItemArea item in m_itemAreas)
                {
                    if (item.Item.Size.z > height)
                    {
                        height = item.Item.Size.z;
                    }
                }
                return height;
            }
        }
        /// <summary>
        /// A new box is built on each read by adding every area's box with the + operator, starting
        /// from a default-constructed BoundingBox.
        /// </summary>
        public BoundingBox BoundingBoxLayout
        {
            get
            {
                BoundingBox bb = new BoundingBox();
                foreach (ItemArea item in m_itemAreas)
                {
                    bb += item.BoundingBoxItem;
                }
                return bb;
            }
        }
        /// <summary>
        /// Extent of the combined bounding box, computed as max minus min.
        /// </summary>
        public Vector3 Size
        {
            get
            {
                BoundingBox boundingBoxLayout = this.BoundingBoxLayout;
                return boundingBoxLayout.max - boundingBoxLayout.min;
            }
        }

        /// <summary>
        /// Origins are returned in collection order; GetVisualGc relies on this, pairing the i-th
        /// location with the i-th area in its own loop.
        /// </summary>
        public List<Matrix4> ItemLocations
        {
            get
            {
                List<Matrix4> itemLocations = new List<Matrix4>();
                foreach (var itemArea in m_itemAreas)
                {
                    var loc = ((ItemArea)itemArea).Origin;
                    itemLocations.Add(loc);
                }
                return itemLocations;
            }
        }
        #endregion // runtime infomation
        public ContainerLayout()
        {
            var guid = Guid.NewGuid();
            this.m_IODetectedID = guid.ToString();
        }
        /// <summary>
        /// Positions are made relative to layoutOrigin by subtracting its translation; item groups
        /// are expanded so that each inner item gets its own position.
        /// </summary>
        public void CreateSC(Vector3 layoutOrigin)
        {
            string libFolderDir = Helper.PPLibFolderSc;
            VirtualLayout = Helper.ImportGCAsLineChild(libFolderDir + "PMPattern.rslib", PPProject.Project.SCLineUniqueId) as SmartComponent;
            List<PatternPosition> patterns = new List<PatternPosition>();
            // Get all items and their locations.
            foreach (ItemArea itemArea in ItemAreas)
            {
                // Expansion goes one level deep: every area of the group's own layout becomes a
                // position, whatever its type.
                if (itemArea.Item.ItemType == eItemType.ItemGroup)
                {
                    //Expand the item into individual ones
                    Matrix4 groupLoc = itemArea.Origin;
                    // Example: a group origin at (0.5, 0.3, 0) with layoutOrigin (0.1, 0.1, 0)
                    // gives a group location at (0.4, 0.2, 0) that keeps the group's rotation.
                    groupLoc = new Matrix4(groupLoc.Translation - layoutOrigin, groupLoc.EulerXYZ);
                    ItemGroup group = (ItemGroup)itemArea.Item;
                    foreach (ItemArea grpItem in group.Layout.ItemAreas)
                    {
                        Vector3 groupCenter = new Vector3();
                        groupCenter = group.LocalCenterPoint;
                        // Only x and y are centred; zeroing z keeps each inner item's own height
                        // above the group base in the offset.
                        groupCenter.z = 0;
                        Matrix4 ploc = grpItem.Origin;
                        Matrix4 itemOffsetInGroup = new Matrix4(ploc.Translation - groupCenter, ploc.EulerXYZ);
                        // Composing the group location with the offset turns the inner item by the
                        // group's rotation. E.g. with centre (0.15, 0.1) and an inner item at
                        // (0.2, 0.1, 0.05), the offset (0.05, 0, 0.05) is rotated, then moved to
                        // the group location.
                        Matrix4 locReal = groupLoc.Multiply(itemOffsetInGroup);
                        PatternPosition patPos = new PatternPosition(locReal.Translation,
                                                        locReal.EulerXYZ, 0, itemArea.Order);
                        patterns.Add(patPos);
                    }
                    // Skips the code below, so the group itself is not added as a position.
                    continue;
                }
                Matrix4 loc = itemArea.Origin;
                Vector3 itemLoc = loc.Translation - layoutOrigin;
                Vector3 itemOri = loc.EulerXYZ;
                PatternPosition pattern = new PatternPosition(itemLoc, itemOri, 0, itemArea.Order);
                patterns.Add(pattern);
            }
            // Customized sort method
            patterns.Sort();
            // Serialize all items locations into a string.
            string encodedValue = ConvertPatternPostitionsToString(patterns);
            VirtualLayout.Properties["Positions"].Value = encodedValue;
        }

        /// <summary>
        /// Each entry ends with its own separator, so plain concatenation is enough; an empty list
        /// gives an empty string.
        /// </summary>
        private string ConvertPatternPostitionsToString(List<PatternPosition> positions)
        {
            string value = string.Empty;
            foreach (var pos in positions)
            {
                value += pos.ToString();
            }
            return value;
        }

        /// <summary>
        /// One encoded pick position. RotPosZ is always 0 as created in CreateSC, and Order drives
        /// the sort.
        /// </summary>
        private class PatternPosition : IComparable
        {
            private const string PositionSeparator = ";";
            private const string ElementSeparator = " ";
            public Vector3 Location { get; set; }
            public Vector3 Orientation { get; set; }
            public double RotPosZ { get; set; }
            public int Order { get; set; }

            public PatternPosition(Vector3 location, Vector3 orientation, double rotPosZ, int order)
            {
                Location = location;
                Orientation = orientation;
                RotPosZ = rotPosZ;
                Order = order;
            }
            /// <summary>
            /// Gives "x y z ox oy oz rot;" with invariant culture so the decimal point does not
            /// depend on locale, e.g. location (0.1, 0.2, 0) and orientation (0, 0, 90) give "0.1
            /// 0.2 0 0 0 90 0;".
            /// </summary>
            public override string ToString()
            {
                return string.Format(CultureInfo.InvariantCulture,
                        "{0}{2}{1}{2}{3}{2}{4}{2}{5}{2}{6}{2}{7}{8}",
                                        Location.x,
                                        Location.y,
                                        ElementSeparator,
                                        Location.z,
                                        Orientation.x,
                                        Orientation.y,
                                        Orientation.z,
                                        RotPosZ,
                                        PositionSeparator)
                                        ;
            }

            /// <summary>
            /// Ascending by Order only. The cast throws if obj is not a PatternPosition.
            /// </summary>
            public int CompareTo(object obj)
            {
                PatternPosition pp = (PatternPosition)obj;
                if (this.Order < pp.Order)
                {
                    return -1;
                }
                else if (this.Order > pp.Order)
                {
                    return 1;
                }
                else
                    return 0;
            }
        }

        /// <summary>
        /// Sorts areas into the given lists by comparing their edges with the layout bounding box.
        /// Areas whose Bottom matches min y go to FrontItems and those whose Top matches max y go
        /// to BackItems. A corner area is added to more than one list.
        /// </summary>
        private void BorderItems(ItemAreaCollection LeftItems, ItemAreaCollection RightItems,
                                ItemAreaCollection FrontItems, ItemAreaCollection BackItems)
        {
            foreach (ItemArea item in m_itemAreas)
            {
                BoundingBox bb = this.BoundingBoxLayout;
                bool IsLeftMost = false;
                bool IsRightMost = false;
                bool IsFrontMost = false;
                bool IsBackMost = false;
                if (Helper.EqualValues(bb.min.x, item.Left)) IsLeftMost = true;
                if (Helper.EqualValues(bb.max.x, item.Right)) IsRightMost = true;
                if (Helper.EqualValues(bb.min.y, item.Bottom)) IsBackMost = true;
                if (Helper.EqualValues(bb.max.y, item.Top)) IsFrontMost = true;
                if (IsLeftMost) LeftItems.Add(item);
                if (IsRightMost) RightItems.Add(item);
                if (IsBackMost) FrontItems.Add(item);
                if (IsFrontMost) BackItems.Add(item);
            }
        }
        /// <summary>
        /// True as soon as any area refers to an item no longer in the project's item list; an
        /// empty layout gives false.
        /// </summary>
        public virtual bool IsLayoutObsolete()
        {
            foreach (ItemArea itemArea in m_itemAreas)
            {
                if (!PPProject.Project.Items.Contains(itemArea.Item))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// If any referenced item reports GraphicChanged, the layout is marked changed and every
        /// area is auto-corrected. The cached visual is then removed so the next GetVisualGc
        /// rebuilds it. This stops at the first changed item; if none changed, only the base
        /// correction runs.
        /// </summary>
        public override void AutoCorrect()
        {
            base.AutoCorrect();
            // if details of any items are changed, the layout's GC reference to items are broken.
            foreach (ItemArea itemArea in m_itemAreas)
            {
                if (itemArea.Item.GraphicChanged)
                {
                    this.GraphicChanged = true;
                    Helper.OutputLogDebug(String.Format("Layout {0}: graphics updated due to graphic change of referenced item {1}.",
                                                         this.ToString(), itemArea.Item.Name),
                                            LogMessageSeverity.Information);
                    // regenerate Item graphics
                    foreach (ItemArea itemArea2 in this.ItemAreas)
                    {
                        itemArea2.AutoCorrect();
                    }
                    RemoveVisualGc();
                    AutoCorrectResult = eAutoCorrectResult.Succeed;
                    return;
                }
            }
        }
        /// <summary>
        /// Pairwise check of each unordered pair once, e.g. 4 areas give 6 checks; with 0 or 1 area
        /// the loops do not run and the result is false.
        /// </summary>
        public bool IsOverLap()
        {
            for (int index1 = 0; index1 < m_itemAreas.Count - 1; ++index1)
            {
                for (int index2 = index1 + 1; index2 < m_itemAreas.Count; ++index2)
                {
                    if (m_itemAreas[index1].OverLaps(m_itemAreas[index2]))
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Any index of 0 or below returns the first area. Other values are matched against
        /// ItemArea.Index, not the collection position. Returns null when no area matches or the
        /// collection is empty.
        /// </summary>
        public ItemArea GetItemArea(int iIndex)
        {
            ItemArea area = null;
            if (iIndex <= 0 && m_itemAreas.Count > 0)
            {
                area = m_itemAreas[0];
            }
            else
            {
                foreach (ItemArea area2 in m_itemAreas)
                {
                    if (area2.Index == iIndex)
                    {
                        area = area2;
                        break;
                    }
                }
            }
            return area;
        }
        public PointF ContainerCenterPoint()
        {
            // Half of the base in x and y, e.g. a 1.2 x 0.8 base gives (0.6, 0.4), narrowed to
            // float for PointF.
            return new PointF((float)( PatternBase.x / 2), (float)( PatternBase.y / 2));
        }
        public virtual ContainerLayout Clone()
        {
            ContainerLayout container = new ContainerLayout();
            container.CloneFrom(this);
            return container;
        }
        /// <summary>
        /// Areas are deep-copied through ItemArea.Clone. A source that is not a ContainerLayout
        /// copies only the base fields. VirtualLayout and FromPppLibrary are not copied.
        /// </summary>
        public override void CloneFrom(BaseObject bo)
        {
            base.CloneFrom(bo);
            ContainerLayout source = bo as ContainerLayout;
            if (source == null)
                return;
            //also clone allitemareas , and itemAreas will resort!
            this.ItemAreas.Clear();
            foreach (ItemArea itemArea in source.ItemAreas)
            {
                ItemAreas.Add(itemArea.Clone());
            }
            this.IODetectedID = source.IODetectedID;
            this.PatternBase = source.PatternBase;
            this.ContainerMargin = source.ContainerMargin;
            this.ItemMargin = source.ItemMargin;
            this.ContainerItemId = source.ContainerItemId;
            this.LayoutGraphicsChanged = source.LayoutGraphicsChanged;
        }
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            Save(dom, parentNode, false);
        }

        /// <summary>
        /// usedLayout only picks the element name, "UsedLayout" or "Layout". Exceptions are logged
        /// and swallowed, so a partly written element can remain in the document.
        /// </summary>
        public void Save(XmlDocument dom, XmlElement parentNode, bool usedLayout)
        {
            try
            {
                XmlElement nodeLayout;
                if (usedLayout)
                    nodeLayout = this.SaveObjectHead(dom, parentNode, "UsedLayout");
                else
                    nodeLayout = this.SaveObjectHead(dom, parentNode, "Layout");

                XmlHelper.AddElement(dom, nodeLayout, "ContainerItemId", ContainerItemId);
                XmlElement nodeContMargin = XmlHelper.AddElement(dom, nodeLayout, "ContainerMargin");
                XmlHelper.AddAttributeVector2(dom, nodeContMargin, ContainerMargin);
                XmlElement nodeItemMargin = XmlHelper.AddElement(dom, nodeLayout, "ItemMargin");
                XmlHelper.AddAttributeVector2(dom, nodeItemMargin, ItemMargin);
                XmlElement nodeContSize = XmlHelper.AddElement(dom, nodeLayout, "ContainerSize");
                XmlHelper.AddAttributeVector3(dom, nodeContSize, PatternBase);

                XmlElement nodeItemAreas = XmlHelper.AddElement(dom, nodeLayout, "ItemAreas");
                for (int i = 0; i < m_itemAreas.Count; i++)
                {
                    m_itemAreas[i].Save(dom, nodeItemAreas);
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }
        /// <summary>
        /// Same layout as Save but always named "Layout" and without ContainerItemId.
        /// </summary>
        public void SaveToLibrary(XmlDocument dom, XmlElement parentNode)
        {
            try
            {
                XmlElement nodeLayout = this.SaveObjectHead(dom, parentNode, "Layout");
                XmlElement nodeContMargin = XmlHelper.AddElement(dom, nodeLayout, "ContainerMargin");
                XmlHelper.AddAttributeVector2(dom, nodeContMargin, ContainerMargin);
                XmlElement nodeItemMargin = XmlHelper.AddElement(dom, nodeLayout, "ItemMargin");
                XmlHelper.AddAttributeVector2(dom, nodeItemMargin, ItemMargin);
                XmlElement nodeContSize = XmlHelper.AddElement(dom, nodeLayout, "ContainerSize");
                XmlHelper.AddAttributeVector3(dom, nodeContSize, PatternBase);

                XmlElement nodeItemAreas = XmlHelper.AddElement(dom, nodeLayout, "ItemAreas");
                for (int i = 0; i < m_itemAreas.Count; i++)
                {
                    m_itemAreas[i].Save(dom, nodeItemAreas);
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }
        /// <summary>
        /// A null node returns None and leaves the object unchanged. Otherwise the areas are
        /// replaced, and any area whose load fails or throws is skipped with a log entry. The
        /// result is always None.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            if (node == null)
                return LoadError.None;

            this.LoadObjectHead(node);
            m_itemAreas.Clear();
            XmlNode nodeItemAreas = node.SelectSingleNode("ItemAreas");
            foreach (XmlNode nodeItemArea in nodeItemAreas.ChildNodes)
            {
                // Empty placeholder area that LoadData fills; it is kept only if the load reports
                // no error.
                ItemArea itemArea = new ItemArea(null, 0);
                try
                {
                    if (itemArea.LoadData(nodeItemArea, objectPool) == LoadError.None)
                    {
                        m_itemAreas.Add(itemArea);
                    }
                }
                catch (Exception ex)
                {
                    Helper.OutputLog(ex);
                }
            }
            this.ContainerItemId = XmlHelper.ReadChildString(node, "ContainerItemId");
            XmlNode nodeContMargin = node.SelectSingleNode("ContainerMargin");
            this.ContainerMargin = XmlHelper.ReadAttributeVector2(nodeContMargin as XmlElement);

            XmlNode nodeItemMargin = node.SelectSingleNode("ItemMargin");
            this.ItemMargin = XmlHelper.ReadAttributeVector2(nodeItemMargin as XmlElement);
            XmlNode nodeContSize = node.SelectSingleNode("ContainerSize");
            this.PatternBase = XmlHelper.ReadAttributeVector3(nodeContSize as XmlElement);
            return LoadError.None;
        }
        /// <summary>
        /// Reads the margins and size before the areas. A missing ItemAreas element leaves the
        /// collection empty, and the result is always None.
        /// </summary>
        public LoadError LoadFromLibrary(XmlNode pNode, object objectPool)
        {
            this.LoadObjectHead(pNode);
            XmlNode nodeContMargin = pNode.SelectSingleNode("ContainerMargin");
            this.ContainerMargin = XmlHelper.ReadAttributeVector2(nodeContMargin as XmlElement);
            XmlNode nodeItemMargin = pNode.SelectSingleNode("ItemMargin");
            this.ItemMargin = XmlHelper.ReadAttributeVector2(nodeItemMargin as XmlElement);
            XmlNode nodeContSize = pNode.SelectSingleNode("ContainerSize");
            this.PatternBase = XmlHelper.ReadAttributeVector3(nodeContSize as XmlElement);

            m_itemAreas.Clear();
            XmlNode nodeItemAreas = pNode.SelectSingleNode("ItemAreas");
            if (nodeItemAreas != null)
            {
                foreach (XmlNode nodeItemArea in nodeItemAreas.ChildNodes)
                {
                    ItemArea itemArea = new ItemArea(null, 0);
                    try
                    {
                        if (itemArea.LoadData(nodeItemArea, objectPool) == LoadError.None)
                        {
                            // item's P0 in libLayout doesn't meet the margin, 
                            // it is differernt from the layout in project
                            itemArea.UpdatePointsByP0();
                            m_itemAreas.Add(itemArea);
                        }
                    }
                    catch (Exception ex)
                    {
                        Helper.OutputLog(ex);
                    }
                }
            }
            return LoadError.None;
        }

        /// <summary>
        /// Only has an effect after GetVisualGc has built the group; itemIndex is the child
        /// position, which matches the area's position in ItemAreas when the group was built.
        /// </summary>
        public void HighlightItem(int itemIndex, Color color)
        {
            var itemsGc = m_visualGc as GraphicComponentGroup;
            if (itemsGc != null)
            {
                if (itemsGc.GraphicComponents.Count > itemIndex)
                    itemsGc.GraphicComponents[itemIndex].Highlight(true);
            }
        }
        /// <summary>
        /// Clears the highlight on each child and then on the group itself; does nothing before the
        /// group is built.
        /// </summary>
        public void ClearHighlight()
        {
            var itemsGc = m_visualGc as GraphicComponentGroup;
            if (itemsGc != null)
            {
                foreach (GraphicComponent itemGc in itemsGc.GraphicComponents)
                {
                    itemGc.Highlight(false);
                }
                ((GraphicComponent)itemsGc).Highlight(false);
            }
        }
        public override GraphicComponent GetVisualGc(Matrix4 showOrigin)
        {
            return GetVisualGc(showOrigin, false);
        }
        /// <summary>
        /// The group is built once and cached in m_visualGc. Later calls only move it, so area
        /// changes show only after the cache is dropped, as AutoCorrect does through
        /// RemoveVisualGc.
        /// </summary>
        public GraphicComponent GetVisualGc(Matrix4 showOrigin, bool rejectSymbol)
        {
            base.GetVisualGc(showOrigin);
            if (m_visualGc == null)
            {
                List<Matrix4> locationsInLayout = this.ItemLocations;
                int i = 0;
                GraphicComponentGroup newGC = new GraphicComponentGroup();
                foreach (ItemArea itemArea in this.ItemAreas)
                {
                    // Makes sure the item's VirtualItem exists before it is copied; rejectSymbol
                    // is passed through to the item.
                    itemArea.Item.CreateSC(rejectSymbol);
                    GraphicComponent gc = ((GraphicComponent)itemArea.Item.VirtualItem).Copy() as GraphicComponent;
                    var itemGc = gc.CopyInstance();
                    itemGc.Name = itemArea.Item.Name + itemArea.Index.ToString() + "(" + objectDebugIndex + ")";
                    // Areas and locations are walked in the same collection order, so index i
                    // pairs each copy with its own area's origin.
                    itemGc.Transform.Matrix = locationsInLayout[i];
                    newGC.GraphicComponents.Add(itemGc);
                    i++;
                }
                m_visualGc = newGC;
                m_visualGc.Name = this.Name + "(" + objectDebugIndex + ")";
            }
            // Set on every call, so the cached group can be shown at a new origin without
            // rebuilding.
            m_visualGc.Transform.Matrix = showOrigin;
            return m_visualGc;
        }
        /// <summary>
        /// Returns null when the group has not been built or itemIndex is not below the child
        /// count.
        /// </summary>
        public GraphicComponent GetItemVisualGc(int itemIndex)
        {
            var itemsGc = m_visualGc as GraphicComponentGroup;
            if (itemsGc != null)
            {
                if (itemsGc.GraphicComponents.Count > itemIndex)
                    return itemsGc.GraphicComponents[itemIndex];
            }
            return null;
        }

        private bool m_fromPppLibrary = false;
        public bool FromPppLibrary
        {
            get { return m_fromPppLibrary; }
            set { m_fromPppLibrary = value; }
        }
        /// <summary>
        /// Delegates the check to each area in turn.
        /// </summary>
        public void CheckCleanRef()
        {
            foreach (ItemArea area in this.ItemAreas)
                area.CheckCleanRef();
        }
        /// <summary>
        /// Tuning changes go through the same path as AutoCorrect, so changed item graphics rebuild
        /// this layout's visual.
        /// </summary>
        public void UpdateFromTuneValue()
        {
            AutoCorrect();
        }
    }
}
