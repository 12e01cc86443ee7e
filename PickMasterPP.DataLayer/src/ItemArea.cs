/*
 * Places one item in a layout as a rotated rectangle. Corner P0 and the angle Rot determine the
 * other three corners, and those corners give the axis-aligned bounding box, the
 * Left/Right/Top/Bottom edges, the centre points and the pose returned by Origin. UpdatePointsByP0
 * must run after P0, Rot or the item's size changes, because the derived values read P1..P3 as
 * they are stored. Save writes the pose as Origin's translation. That is the rectangle centre for
 * items and item groups and P0 for other types. LoadData resolves the item, reads that position
 * back, converts it to P0 and rebuilds the corners. Sorting compares Order alone.
 */
using System;
using System.Xml;
using PickMasterPP.Common;
using DRAVEVIO.Robotics.Math;

namespace PickMasterPP.DataLayer
{
    public class ItemArea : ISerXML, IComparable
    {
        protected Item m_item;
        bool m_accepted;
        int m_order;
        /// <summary>
        /// Rotation about z in radians; values set through the Rot property pass through
        /// Helper.NormalizeRad before being stored.
        /// </summary>
        double m_rot;

        /// <summary>
        /// Footprint corners: P1 lies Size.y from P0 along the rotated y axis, P3 lies Size.x along
        /// the rotated x axis, and P2 is opposite P0, so the midpoint of P0-P2 is the rectangle
        /// centre.
        /// </summary>
        public Vector3 P0;
        public Vector3 P1;
        public Vector3 P2;
        public Vector3 P3;
        private string m_stringMark = "";
        /// <summary>
        /// While this flag is false, BoundingBoxItem rebuilds the box from the current corners on
        /// every read.
        /// </summary>
        bool m_boundingBoxUpdated;
        BoundingBox m_boundingBoxItem;

        private string m_containerPatternId = String.Empty;
        private bool m_isContainerPatternArea = false;

        #region Property

        public Item Item
        {
            get { return m_item; }
            set { m_item = value; }
        }

        public bool Accepted
        {
            get { return m_accepted; }
            set { m_accepted = value; }
        }

        public int Order
        {
            get { return m_order; }
            set { m_order = value; }
        }

        public double Rot
        {
            get { return m_rot; }
            set { m_rot = Helper.NormalizeRad(value); }
        }

        #endregion Property

        /// <summary>
        /// Rebuilds P1..P3 in x and y from P0, Rot and Item.CoreSize, leaving their z unchanged.
        /// The first cosine and sine reduce to -sin(rot) and cos(rot), which is the rotated y axis.
        /// Example: P0 (0,0), Size (4,2) and rot 0 give P1 (0,2), P2 (4,2) and P3 (4,0). Without an
        /// Item there is no size, so the corners stay as they are.
        /// </summary>
        public void UpdatePointsByP0()
        {
            if (this.Item == null)
                return;
            P1.x = P0.x - Size.y * Math.Cos((Math.PI - (this.m_rot + Math.PI / 2)));
            P1.y = P0.y + Size.y * Math.Sin((Math.PI - (this.m_rot + Math.PI / 2)));
            P2.x = P1.x + Size.x * Math.Cos(m_rot);
            P2.y = P1.y + Size.x * Math.Sin(m_rot);
            P3.x = P0.x + Size.x * Math.Cos(m_rot);
            P3.y = P0.y + Size.x * Math.Sin(m_rot);
        }

        public double Left
        {
            get { return BoundingBoxItem.min.x; }
        }

        public double Right
        {
            get { return BoundingBoxItem.max.x; }
        }

        public double Top
        {
            get { return BoundingBoxItem.max.y; }
        }

        public double Bottom
        {
            get { return BoundingBoxItem.min.y; }
        }

        public Vector3 Size
        {
            get { return Item.CoreSize; }
        }

        /// <summary>
        /// For items and item groups the translation is the midpoint of the P0-P2 diagonal. For any
        /// other type, or with no item, it is P0 itself, matching LoadData's last branch. Z is
        /// P0.z, and the second vector carries the rotation about z.
        /// </summary>
        public Matrix4 Origin
        {
            get
            {
                double x = P0.x;
                double y = P0.y;
                if (Item != null)
                {
                    if (Item.ItemType == eItemType.Item || Item.ItemType == eItemType.ItemGroup)
                    { //calculate part center by bounding box center
                        x = ((P0.x + P2.x) / 2.0);
                        y = ((P0.y + P2.y) / 2.0);
                    }
                }

                return new Matrix4(new Vector3(x, y, P0.z), new Vector3(0.0, 0.0, m_rot));
            }
        }

        public double Area
        {
            get { return m_item.HorisontalArea; }
        }

        public Vector3 CenterTop
        {
            get
            {
                // A cylinder's P0 is already its centre, so it is used directly; other types take
                // the midpoint of the P0-P2 diagonal. The height comes from Item.Size.z, so Item
                // must be set.
                if (this.m_item.ItemType == eItemType.Cylinder)
                {
                    return new Vector3(this.P0.x, this.P0.y, this.Item.Size.z);
                }
                else
                {
                    return new Vector3((this.P0.x + this.P2.x) / 2.0, (this.P0.y + this.P2.y) / 2.0, this.Item.Size.z);
                }
            }
        }

        public Vector3 CenterBottom
        {
            get
            {
                if (this.m_item.ItemType == eItemType.Cylinder)
                {
                    return new Vector3(this.P0.x, this.P0.y, 0.0);
                }
                else
                {
                    return new Vector3((this.P0.x + this.P2.x) / 2.0, (this.P0.y + this.P2.y) / 2.0, 0.0);
                }
            }
        }

        public Vector3 Cog
        {
            get
            {
                Vector3 v = this.CenterTop;
                // Halving the top height gives a point at mid-height; for example, Size.z 10 gives
                // z 5.
                v.z /= 2.0;
                return v;
            }
        }

        public BoundingBox BoundingBoxItem
        {
            get
            {
                // Axis-aligned box around the four corners, from z 0 up to the item height (0
                // without an item). Example: a 4 x 2 rectangle at P0 (0,0) rotated by pi/2 has
                // corners (0,0), (-2,0), (-2,4) and (0,4), which gives min (-2,0) and max (0,4).
                if (!m_boundingBoxUpdated)
                {
                    double z = 0.0;
                    if (Item != null)
                        z = Item.Size.z;
                    Vector3 min = new Vector3(Math.Min(Math.Min(P0.x, P1.x), Math.Min(P2.x, P3.x)),
                                              Math.Min(Math.Min(P0.y, P1.y), Math.Min(P2.y, P3.y)),
                                              0.0);
                    Vector3 max = new Vector3(Math.Max(Math.Max(P0.x, P1.x), Math.Max(P2.x, P3.x)),
                                              Math.Max(Math.Max(P0.y, P1.y), Math.Max(P2.y, P3.y)),
                                              z);
                    m_boundingBoxItem = new BoundingBox(min, max);
                }
                return m_boundingBoxItem;
            }
        }

        public string StringMark
        {
            get { return m_stringMark; }
            set { m_stringMark = value; }
        }

        public string ContainerPatternId
        {
            get { return m_containerPatternId; }
            set { m_containerPatternId = value; }
        }

        public bool IsContainerPatternArea
        {
            get { return m_isContainerPatternArea; }
            set { m_isContainerPatternArea = value; }
        }

        /// <summary>
        /// Position of the area in its list, -1 until assigned;
        /// ItemAreaCollection.UpdateItemAreaIndex sets 0-based values, and ToString shows them
        /// 1-based.
        /// </summary>
        public int Index = -1;



        public ItemArea(Item it, int order)
        {
            this.Item = it;
            this.Accepted = true;
            this.Order = order;
        }

        /// <summary>
        /// Rebuilds the corners first, then reports whether the project's item list still holds
        /// this area's Item.
        /// </summary>
        public bool AutoCorrect()
        {
            UpdatePointsByP0();
            if (PPProject.Project.Items.Contains(Item))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Builds an axis-aligned footprint whose bottom-left corner is blpoint, using the size
        /// argument rather than Item. Horizontal keeps rot 0 with P0 at the bottom-left. Any other
        /// alignment sets rot to -pi/2 and puts P0 at the top-left (u, v + size.x), so the
        /// footprint is size.y wide and size.x tall. These are the same corners UpdatePointsByP0
        /// would derive for that size.
        /// </summary>
        public void CalculateFourPoint(Vector2 blpoint, Vector3 size, BoxAlignment tAlign)
        {
            if (tAlign == BoxAlignment.Horizontal)
            {
                this.P0 = new Vector3(blpoint.u, blpoint.v, 0);
                this.Rot = 0;
                this.P1 = new Vector3(blpoint.u, blpoint.v + size.y, 0);
                this.P2 = new Vector3(blpoint.u + size.x, blpoint.v + size.y, 0);
                this.P3 = new Vector3(blpoint.u + size.x, blpoint.v, 0);
            }
            else
            {
                this.P0 = new Vector3(blpoint.u, blpoint.v + size.x, 0);
                this.Rot = -Math.PI / 2;
                this.P1 = new Vector3(blpoint.u + size.y, blpoint.v + size.x, 0);
                this.P2 = new Vector3(blpoint.u + size.y, blpoint.v, 0);
                this.P3 = new Vector3(blpoint.u, blpoint.v, 0);
            }
        }

        /// <summary>
        /// Compares bounding boxes in x and y only. Each axis must overlap by more than 0.001, so
        /// boxes that merely touch do not count. For example, with this area spanning x 0..4 and
        /// pArea starting at x 4, Right - Left is 0 and the result is false.
        /// </summary>
        public bool OverLaps(ItemArea pArea)
        { 
            if (pArea.Right > this.Left && pArea.Right - this.Left > 0.001 && pArea.Left < this.Right && this.Right - pArea.Left > 0.001
                && pArea.Top > this.Bottom && pArea.Top - this.Bottom > 0.001 && pArea.Bottom < this.Top && this.Top - pArea.Bottom > 0.001)
                return true;
            else
                return false;
        }

        /// <summary>
        /// With the default Index of -1 this yields Item0.
        /// </summary>
        public override string ToString()
        {
            return "Item" + (Index + 1).ToString();
        }

        public ItemArea Clone()
        {
            // Starts from an empty area and copies the fields. The copy refers to the same Item
            // object, and the bounding-box fields are not copied.
            ItemArea ret = new ItemArea(null, 0);
            ret.CopyFrom(this);
            return ret;
        }

        public void CopyFrom(ItemArea obj)
        {
            Item = obj.Item;
            Accepted = obj.Accepted;
            Order = obj.Order;
            P0 = obj.P0;
            P1 = obj.P1;
            P2 = obj.P2;
            P3 = obj.P3;
            // Rot is assigned through the property, so the copied angle is normalized again.
            Rot = obj.Rot;
            ContainerPatternId = obj.ContainerPatternId;
            IsContainerPatternArea = obj.IsContainerPatternArea;
            Index = obj.Index;
            StringMark = obj.StringMark;
        }

        public void CheckCleanRef()
        {
            // Only logs an error when the item's objectDebugIndex is absent from the project's
            // index list; nothing is changed or returned. Item must not be null.
            if (!PPProject.Project.ProjectItemIndexList.Contains(Item.objectDebugIndex))
            {
                Helper.OutputLogDebug("Ghost item found. item: " + Item.Name + "in itemarea: " + Index,
                                      DRAVEVIO.Robotics.RobotStudio.LogMessageSeverity.Error);
            }
        }

        public void Save(System.Xml.XmlDocument dom, System.Xml.XmlElement parentNode)
        {
            System.Xml.XmlElement nodeItem = XmlHelper.AddElement(dom, parentNode, "ItemArea");
            XmlHelper.AddAttribute(dom, nodeItem, "ItemID", Item.ID);
            XmlHelper.AddAttribute(dom, nodeItem, "Accepted", Accepted);
            XmlHelper.AddElement(dom, nodeItem, "Order", Order);
            XmlHelper.AddElement(dom, nodeItem, "Index", Index);
            XmlHelper.AddElement(dom, nodeItem, "Rotation", Rot);
            System.Xml.XmlElement nodePos = XmlHelper.AddElement(dom, nodeItem, "Position");
            // The stored position is Origin's translation, which is the centre for items and item
            // groups and P0 otherwise; LoadData reverses this conversion.
            XmlHelper.AddAttributeVector3(dom, nodePos, Origin.Translation);

            // The ContainerPattern element is written only for pattern areas, and its presence is
            // what makes LoadData mark an area as one.
            if(IsContainerPatternArea)
            {
                XmlElement nodePattern = XmlHelper.AddElement(dom, nodeItem, "ContainerPattern");
                XmlHelper.AddAttribute(dom, nodePattern, "Id", this.ContainerPatternId);
            }
        }

        public LoadError LoadData(System.Xml.XmlNode parentNode, object objectPool)
        {
            XmlNode containerPatternNode = parentNode.SelectSingleNode("ContainerPattern");
            Vector3 pos = Vector3.ZeroVector;

            if (containerPatternNode != null)
            { 
                this.IsContainerPatternArea = true;
                this.ContainerPatternId = XmlHelper.ReadAttributeString(containerPatternNode, "Id");
            }

            // An Item that is already set is kept. Otherwise the pool decides: null or an
            // unrecognised type looks up ItemID in the project items, and an ItemCollection is
            // searched by ItemID. An Item instance is used as it is, without checking the ID.
            if ( Item == null )
            {
                string itemId = XmlHelper.ReadAttributeString(parentNode, "ItemID", string.Empty);

                if (objectPool == null)
                {
                    this.Item = PPProject.Project.Items[itemId];
                }
                else if(objectPool is ItemCollection)
                {
                    ItemCollection itms = objectPool as ItemCollection;
                    Item = itms[itemId];
                }
                else if(objectPool is Item)
                {
                    Item itm = objectPool as Item;
                    Item = itm;
                }
                else
                {
                    this.Item = PPProject.Project.Items[itemId];
                }
            }

            // A pattern area whose item can't be resolved gets a new container item sized from the
            // pattern base, provided the pattern exists.
            if (Item == null && IsContainerPatternArea)
            {
                ContainerPattern p = PPProject.Project.Patterns[ContainerPatternId];

                if(p != null)
                { 
                    Item = new Item(eItemType.Container);
                    Item.Size = p.PatternBase;
                }
            }

            if (Item == null)
            {
                return LoadError.MissItem;
            }
            
            // Missing values fall back to Accepted true, Order and Index -1, and rotation 0. Rot
            // has to be read before the position conversion below, which uses it.
            Accepted = XmlHelper.ReadAttributeBool(parentNode, "Accepted", true);
            Order = XmlHelper.ReadChildInt(parentNode, "Order", -1);
            Index = XmlHelper.ReadChildInt(parentNode, "Index", -1);
            Rot = XmlHelper.ReadChildDouble(parentNode, "Rotation", 0.0);
            XmlElement nodePos = parentNode.SelectSingleNode("Position") as XmlElement;
            pos = XmlHelper.ReadAttributeVector3(nodePos);

            // Converts the stored centre back to corner P0 by subtracting half the diagonal
            // rotated by Rot; a_hypotenous is the diagonal's angle from the x side. Example: Size
            // 4 x 3 gives d 5 and a = asin(0.6), and with rot 0, P0 = pos - (2, 1.5). Only x and y
            // of P0 are set.
            if (Item.ItemType == eItemType.Item)
            {//It's part center point
                double d_hypotenous = Math.Sqrt(Item.Size.x * Item.Size.x + Item.Size.y * Item.Size.y);
                double a_hypotenous = Math.Asin(Item.Size.y / d_hypotenous);
                P0.x = pos.x - 0.5 * d_hypotenous * Math.Cos(this.Rot + a_hypotenous);
                P0.y = pos.y - 0.5 * d_hypotenous * Math.Sin(this.Rot + a_hypotenous);
            }
            else if (Item.ItemType == eItemType.ItemGroup)
            {//It's item group center point
                // The same conversion, based on CoreSize instead of Size.
                double d_hypotenous = Math.Sqrt(Item.CoreSize.x * Item.CoreSize.x + Item.CoreSize.y * Item.CoreSize.y);
                double a_hypotenous = Math.Asin(Item.CoreSize.y / d_hypotenous);
                P0.x = pos.x - 0.5 * d_hypotenous * Math.Cos(this.Rot + a_hypotenous);
                P0.y = pos.y - 0.5 * d_hypotenous * Math.Sin(this.Rot + a_hypotenous);
            }
            else
            {//It's center
                P0 = pos;
            }
            // Corners P1..P3 are rebuilt from the new P0 and Rot.
            UpdatePointsByP0();
            return LoadError.None;
        } // LoadData


        #region IComparable Members

        /// <summary>
        /// Orders areas by Order alone, ascending, and equal orders compare as 0. obj must be an
        /// ItemArea or the cast throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            ItemArea pArea = (ItemArea)obj;
            if (Order < pArea.Order)
                return -1;
            else if (Order > pArea.Order)
                return 1;
            else
                return 0;
        }

        #endregion IComparable Members
    }
}
