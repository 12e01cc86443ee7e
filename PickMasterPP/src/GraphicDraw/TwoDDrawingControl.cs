/*
 * The 2D view and editor of a ContainerLayout: the pattern base, its container margin and the item
 * areas seen from above, each area drawn from its four corners (P0..P3), with its pick order and
 * item name when asked. The control edits a copy of the layout's item areas: CurrentLayout and
 * UpdateView load the copy, the editing methods, the mouse (click, Ctrl+click, rubber band, drag)
 * and the arrow keys change it, and ApplyPatternLayoutChanges writes it back into the layout, so
 * a cancelled edit leaves the layout as it was.
 *
 * Units: the layout holds metres with y pointing up. The control reports and takes positions in
 * millimetres with y measured down from the top edge of the pattern base, as on the screen: x_mm =
 * 1000 x, y_mm = 1000 (PatternBase.y - y), z_mm = 1000 z. Rotations are reported in degrees in the
 * same screen sense, the negative of the area's rotation: an area at Rot +90 degrees reads -90.
 *
 * Events, each with the centre of the selection in those units (zero when nothing is selected):
 * SelectChange when the selection changes, ItemCountChange when areas are added or removed, and
 * PositionChange when selected areas or the whole layout are moved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Math;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;

namespace PickMasterPP.GraphicDraw
{
    public partial class TwoDDrawingControl : UserControl
    {
        #region Types and events
        public enum AlignType
        {
            LeftAlign,
            RightAlign,
            /// <summary>Lines the areas up along X: their centres get the same y.</summary>
            XAlign,
            /// <summary>Lines the areas up along Y: their centres get the same x.</summary>
            YAlign,
            TopAlign,
            BottomAlign
        }

        public delegate void SelectChangetHandler(float x, float y, float z);
        public delegate void ItemCountChangeHandler(float x, float y, float z);
        public delegate void ItemPositionChangeHandler(float x, float y, float z);

        public event SelectChangetHandler SelectChange;
        public event ItemCountChangeHandler ItemCountChange;
        public event ItemPositionChangeHandler PositionChange;
        #endregion

        #region Fields
        /// <summary>Pixels kept free around the drawing.</summary>
        private const int ViewPadding = 10;
        /// <summary>Millimetres moved by one arrow key; Shift moves ten times, Ctrl a tenth.</summary>
        private const double KeyStepMm = 1.0;

        private ContainerLayout _currentLayout;
        private eLayoutType _layoutType;
        private bool _showOrder;
        private object _selectedObject;
        private bool _readOnly;
        private bool _origoInCenter;

        /// <summary>The copy of the layout's areas that is shown and edited.</summary>
        private ItemAreaCollection _areas = new ItemAreaCollection();
        /// <summary>Selected areas; the first one is the reference for rotation, order and flag.</summary>
        private List<ItemArea> _selected = new List<ItemArea>();

        private bool _showTcp;
        private double _tcpXOffset;
        private double _tcpYOffset;
        private double _tcpAngleOffset;

        // World window shown: x from _viewMinX, y down from _viewMaxY, _scale pixels per metre.
        private double _scale = 1;
        private double _viewMinX;
        private double _viewMaxY;
        private double _offsetX;
        private double _offsetY;

        // Mouse state.
        private bool _dragging;
        private bool _moved;
        private PointF _dragLast;
        private bool _banding;
        private Point _bandStart;
        private Point _bandEnd;
        private bool _eventsAttached;
        #endregion

        #region Properties
        /// <summary>
        /// The layout shown; setting it loads a fresh copy of its areas and clears the selection.
        /// Null shows an empty view.
        /// </summary>
        public ContainerLayout CurrentLayout
        {
            get { return _currentLayout; }
            set
            {
                _currentLayout = value;
                LoadLayout();
                FitView();
                Invalidate();
            }
        }

        public eLayoutType LayoutType
        {
            get { return _layoutType; }
            set { _layoutType = value; }
        }

        /// <summary>
        /// Draws each area's pick order in it.
        /// </summary>
        public bool ShowOrder
        {
            get { return _showOrder; }
            set
            {
                _showOrder = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The item or container pattern chosen in the caller's list; its areas are outlined more
        /// strongly.
        /// </summary>
        public object SelectedObject
        {
            get { return _selectedObject; }
            set
            {
                _selectedObject = value;
                Invalidate();
            }
        }

        /// <summary>
        /// A read-only view ignores the mouse and keys; the methods still work.
        /// </summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; }
        }

        /// <summary>
        /// Grip point of the edited item group, in metres from the centre of the base; setting any
        /// of the three shows it.
        /// </summary>
        public double TCPXOffset
        {
            set
            {
                _tcpXOffset = value;
                _showTcp = true;
                Invalidate();
            }
        }

        public double TCPYOffset
        {
            set
            {
                _tcpYOffset = value;
                _showTcp = true;
                Invalidate();
            }
        }

        /// <summary>
        /// Grip rotation in radians.
        /// </summary>
        public double TCPAngleOffset
        {
            set
            {
                _tcpAngleOffset = value;
                _showTcp = true;
                Invalidate();
            }
        }

        public int SelectCount
        {
            get { return _selected.Count; }
        }

        public int ItemCount
        {
            get { return _areas.Count; }
        }

        /// <summary>Kept for the designer, which sets it.</summary>
        public int AccMove { get; set; }

        /// <summary>Kept for the designer, which sets it.</summary>
        public bool IsTransparent { get; set; }

        /// <summary>Kept for the designer, which sets it.</summary>
        public int Rot { get; set; }

        private Vector3 PatternBase
        {
            get { return _currentLayout != null ? _currentLayout.PatternBase : new Vector3(0, 0, 0); }
        }
        #endregion

        #region Construct
        public TwoDDrawingControl()
        {
            InitializeComponent();
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            AttachKeyAndMouseEvents();
        }

        private void AttachKeyAndMouseEvents()
        {
            if (_eventsAttached)
                return;
            MouseDown += TwoDDrawingControl_MouseDown;
            MouseMove += TwoDDrawingControl_MouseMove;
            MouseUp += TwoDDrawingControl_MouseUp;
            KeyDown += TwoDDrawingControl_KeyDown;
            _eventsAttached = true;
        }

        /// <summary>
        /// Makes the control a plain view: mouse and keys no longer select or move anything.
        /// </summary>
        public void RemoveKeyAndMouseEvents()
        {
            if (!_eventsAttached)
                return;
            MouseDown -= TwoDDrawingControl_MouseDown;
            MouseMove -= TwoDDrawingControl_MouseMove;
            MouseUp -= TwoDDrawingControl_MouseUp;
            KeyDown -= TwoDDrawingControl_KeyDown;
            _eventsAttached = false;
            _dragging = false;
            _banding = false;
        }
        #endregion

        #region View
        /// <summary>
        /// Reloads the areas from CurrentLayout, fits the drawing to the control and repaints.
        /// </summary>
        public void UpdateView()
        {
            LoadLayout();
            FitView();
            Invalidate();
        }

        /// <summary>
        /// As UpdateView(); origoInCenter puts the origin mark at the centre of the base instead of
        /// its corner, also for later calls of UpdateView().
        /// </summary>
        public void UpdateView(bool origoInCenter)
        {
            _origoInCenter = origoInCenter;
            UpdateView();
        }

        private void LoadLayout()
        {
            _areas = _currentLayout != null ? _currentLayout.ItemAreas.Clone() : new ItemAreaCollection();
            _selected.Clear();
        }

        /// <summary>
        /// Fits the base and all areas into the control, keeping the aspect ratio.
        /// </summary>
        private void FitView()
        {
            Vector3 pb = PatternBase;
            double minX = 0, minY = 0, maxX = pb.x, maxY = pb.y;
            if (_areas.Count > 0)
            {
                BoundingBox bb = GetBounds(AllAreas());
                minX = Math.Min(minX, bb.min.x);
                minY = Math.Min(minY, bb.min.y);
                maxX = Math.Max(maxX, bb.max.x);
                maxY = Math.Max(maxY, bb.max.y);
            }
            double w = maxX - minX;
            double h = maxY - minY;
            if (w <= 0) w = 1;
            if (h <= 0) h = 1;
            double availW = Math.Max(ClientSize.Width - 2 * ViewPadding, 1);
            double availH = Math.Max(ClientSize.Height - 2 * ViewPadding, 1);
            _scale = Math.Min(availW / w, availH / h);
            _viewMinX = minX;
            _viewMaxY = maxY;
            _offsetX = (ClientSize.Width - w * _scale) / 2;
            _offsetY = (ClientSize.Height - h * _scale) / 2;
        }

        private PointF ToScreen(double x, double y)
        {
            return new PointF((float)(_offsetX + (x - _viewMinX) * _scale), (float)(_offsetY + (_viewMaxY - y) * _scale));
        }

        private PointF ToWorld(Point p)
        {
            return new PointF((float)(_viewMinX + (p.X - _offsetX) / _scale), (float)(_viewMaxY - (p.Y - _offsetY) / _scale));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitView();
        }
        #endregion

        #region Geometry
        private List<ItemArea> AllAreas()
        {
            List<ItemArea> list = new List<ItemArea>();
            foreach (ItemArea area in _areas)
            {
                list.Add(area);
            }
            return list;
        }

        private static BoundingBox GetBounds(List<ItemArea> areas)
        {
            Vector3 min = new Vector3(double.MaxValue, double.MaxValue, 0);
            Vector3 max = new Vector3(double.MinValue, double.MinValue, 0);
            foreach (ItemArea area in areas)
            {
                min.x = Math.Min(min.x, area.Left);
                min.y = Math.Min(min.y, area.Bottom);
                max.x = Math.Max(max.x, area.Right);
                max.y = Math.Max(max.y, area.Top);
            }
            return new BoundingBox(min, max);
        }

        private static double CenterX(ItemArea area)
        {
            return (area.P0.x + area.P2.x) / 2;
        }

        private static double CenterY(ItemArea area)
        {
            return (area.P0.y + area.P2.y) / 2;
        }

        /// <summary>
        /// Puts the centre of the area at (cx, cy), keeping its rotation.
        /// </summary>
        private static void SetCenter(ItemArea area, double cx, double cy)
        {
            Vector3 size = area.Size;
            double c = Math.Cos(area.Rot);
            double s = Math.Sin(area.Rot);
            area.P0.x = cx - 0.5 * (size.x * c - size.y * s);
            area.P0.y = cy - 0.5 * (size.x * s + size.y * c);
            area.UpdatePointsByP0();
        }

        private static void Move(ItemArea area, double dx, double dy)
        {
            area.P0.x += dx;
            area.P0.y += dy;
            area.P1.x += dx;
            area.P1.y += dy;
            area.P2.x += dx;
            area.P2.y += dy;
            area.P3.x += dx;
            area.P3.y += dy;
        }

        /// <summary>
        /// Turns the area by angle radians (counter-clockwise, y up) about (px, py).
        /// </summary>
        private static void RotateAbout(ItemArea area, double angle, double px, double py)
        {
            double c = Math.Cos(angle);
            double s = Math.Sin(angle);
            double dx = CenterX(area) - px;
            double dy = CenterY(area) - py;
            area.Rot = area.Rot + angle;
            SetCenter(area, px + dx * c - dy * s, py + dx * s + dy * c);
        }

        private bool Contains(ItemArea area, PointF p)
        {
            if (area.Item != null && area.Item.ItemType == eItemType.Cylinder)
            {
                double dx = p.X - CenterX(area);
                double dy = p.Y - CenterY(area);
                double r = area.Size.x / 2;
                return dx * dx + dy * dy <= r * r;
            }
            // Inside when the point is on the same side of all four edges.
            Vector3[] pts = { area.P0, area.P1, area.P2, area.P3 };
            bool hasPos = false, hasNeg = false;
            for (int i = 0; i < 4; i++)
            {
                Vector3 a = pts[i];
                Vector3 b = pts[(i + 1) % 4];
                double cross = (b.x - a.x) * (p.Y - a.y) - (b.y - a.y) * (p.X - a.x);
                if (cross > 0) hasPos = true;
                if (cross < 0) hasNeg = true;
            }
            return !(hasPos && hasNeg);
        }

        private ItemArea HitTest(PointF world)
        {
            // The last area drawn is on top, so the search runs backwards.
            for (int i = _areas.Count - 1; i >= 0; i--)
            {
                if (Contains(_areas[i], world))
                    return _areas[i];
            }
            return null;
        }

        /// <summary>
        /// Centre of the selection's bounding box in the control's units; zero when nothing is
        /// selected.
        /// </summary>
        private Vector3 SelectionCenterMm()
        {
            if (_selected.Count == 0)
                return new Vector3(0, 0, 0);
            BoundingBox bb = GetBounds(_selected);
            double cx = (bb.min.x + bb.max.x) / 2;
            double cy = (bb.min.y + bb.max.y) / 2;
            return new Vector3(cx * 1000, (PatternBase.y - cy) * 1000, _selected[0].P0.z * 1000);
        }

        private int NextOrder()
        {
            int order = 0;
            foreach (ItemArea area in _areas)
            {
                order = Math.Max(order, area.Order);
            }
            return order + 1;
        }

        /// <summary>
        /// Places a new, unturned area at the first free spot of the base inside the container
        /// margin, row by row from the top left and with the item margin to its neighbours; when
        /// nothing is free it goes to the top left corner.
        /// </summary>
        private void PlaceNewArea(ItemArea area)
        {
            Vector3 pb = PatternBase;
            Vector2 cm = _currentLayout != null ? _currentLayout.ContainerMargin : new Vector2(0, 0);
            Vector2 gap = _currentLayout != null ? _currentLayout.ItemMargin : new Vector2(0, 0);
            Vector3 size = area.Size;
            area.Rot = 0;
            double top = pb.y - cm.v - size.y;
            area.P0 = new Vector3(cm.u, top, 0);
            area.UpdatePointsByP0();
            if (size.x <= 0 || size.y <= 0 || size.x + gap.u <= 0 || size.y + gap.v <= 0)
                return;

            for (double v = top; v >= cm.v - 1e-9; v -= size.y + gap.v)
            {
                for (double u = cm.u; u + size.x <= pb.x - cm.u + 1e-9; u += size.x + gap.u)
                {
                    area.P0 = new Vector3(u, v, 0);
                    area.UpdatePointsByP0();
                    bool free = true;
                    foreach (ItemArea other in _areas)
                    {
                        if (other.OverLaps(area))
                        {
                            free = false;
                            break;
                        }
                    }
                    if (free)
                        return;
                }
            }
            area.P0 = new Vector3(cm.u, top, 0);
            area.UpdatePointsByP0();
        }
        #endregion

        #region Events raising
        private void RaiseSelectChange()
        {
            if (SelectChange != null)
            {
                Vector3 c = SelectionCenterMm();
                SelectChange((float)c.x, (float)c.y, (float)c.z);
            }
        }

        private void RaiseItemCountChange()
        {
            if (ItemCountChange != null)
            {
                Vector3 c = SelectionCenterMm();
                ItemCountChange((float)c.x, (float)c.y, (float)c.z);
            }
        }

        private void RaisePositionChange()
        {
            if (PositionChange != null)
            {
                Vector3 c = SelectionCenterMm();
                PositionChange((float)c.x, (float)c.y, (float)c.z);
            }
        }
        #endregion

        #region Selection
        public void SelectAll(bool select)
        {
            _selected.Clear();
            if (select)
            {
                _selected.AddRange(AllAreas());
            }
            Invalidate();
            RaiseSelectChange();
        }

        /// <summary>
        /// Rotation of the first selected area in degrees, in the control's (screen) sense; 0 when
        /// nothing is selected.
        /// </summary>
        public float GetSelectedItemRotation()
        {
            if (_selected.Count == 0)
                return 0;
            return (float)(-_selected[0].Rot * 180.0 / Math.PI);
        }

        /// <summary>
        /// Turns every selected area about its own centre by angle degrees in the control's sense.
        /// </summary>
        public void Rotate(float angle)
        {
            double rad = -angle * Math.PI / 180.0;
            foreach (ItemArea area in _selected)
            {
                RotateAbout(area, rad, CenterX(area), CenterY(area));
            }
            Invalidate();
        }

        public void GetSelectedItemCenterPoint(ref float x, ref float y, ref float z)
        {
            Vector3 c = SelectionCenterMm();
            x = (float)c.x;
            y = (float)c.y;
            z = (float)c.z;
        }

        /// <summary>
        /// Moves the selection so that its centre is at (x, y) and sets the height of every
        /// selected area to z, all in the control's units.
        /// </summary>
        public void SetSelectedItemPosition(float x, float y, float z)
        {
            if (_selected.Count == 0)
                return;
            BoundingBox bb = GetBounds(_selected);
            double dx = x / 1000.0 - (bb.min.x + bb.max.x) / 2;
            double dy = (PatternBase.y - y / 1000.0) - (bb.min.y + bb.max.y) / 2;
            foreach (ItemArea area in _selected)
            {
                Move(area, dx, dy);
                area.P0.z = area.P1.z = area.P2.z = area.P3.z = z / 1000.0;
            }
            Invalidate();
            RaisePositionChange();
        }

        /// <summary>
        /// Pick order of the first selected area; 0 when nothing is selected.
        /// </summary>
        public int GetSelectedOrder()
        {
            return _selected.Count > 0 ? _selected[0].Order : 0;
        }

        /// <summary>
        /// Gives the first selected area the order, limited to 1..ItemCount; the area that held
        /// that order takes the old one, so orders stay unique. Returns the order applied.
        /// </summary>
        public int SetSelectedOrder(int order)
        {
            if (_selected.Count == 0)
                return 0;
            ItemArea area = _selected[0];
            order = Math.Max(1, Math.Min(order, _areas.Count));
            foreach (ItemArea other in _areas)
            {
                if (other != area && other.Order == order)
                {
                    other.Order = area.Order;
                }
            }
            area.Order = order;
            Invalidate();
            return order;
        }

        /// <summary>
        /// Accepted flag of the first selected area; true when nothing is selected.
        /// </summary>
        public bool GetSelectedAccepted()
        {
            return _selected.Count > 0 ? _selected[0].Accepted : true;
        }

        public void SetSelectedAccepted(bool accepted)
        {
            foreach (ItemArea area in _selected)
            {
                area.Accepted = accepted;
            }
            Invalidate();
        }
        #endregion

        #region Layout editing
        /// <summary>
        /// Share of the base covered by the areas (0..1); 0 with no base or no areas.
        /// </summary>
        public double CalCoverage()
        {
            Vector3 pb = PatternBase;
            double total = pb.x * pb.y;
            if (total <= 0 || _areas.Count == 0)
                return 0;
            double covered = 0;
            foreach (ItemArea area in _areas)
            {
                covered += area.Area;
            }
            return covered / total;
        }

        /// <summary>
        /// Adds an area of the item at the first free spot and selects only it.
        /// </summary>
        public void Add(Item item)
        {
            if (item == null)
                return;
            AddArea(new ItemArea(item, NextOrder()));
        }

        /// <summary>
        /// Adds an area for a whole container pattern: its container, or a container the size of
        /// its base when it uses none.
        /// </summary>
        public void Add(ContainerPattern pattern)
        {
            if (pattern == null)
                return;
            Item container = pattern.UsedContainer;
            if (container == null)
            {
                container = new Item(eItemType.Container);
                container.Size = pattern.PatternBase;
            }
            ItemArea area = new ItemArea(container, NextOrder());
            area.IsContainerPatternArea = true;
            area.ContainerPatternId = pattern.ID;
            AddArea(area);
        }

        private void AddArea(ItemArea area)
        {
            PlaceNewArea(area);
            _areas.Add(area);
            _areas.UpdateItemAreaIndex();
            _selected.Clear();
            _selected.Add(area);
            Invalidate();
            RaiseItemCountChange();
            RaiseSelectChange();
        }

        /// <summary>
        /// Removes the selected areas.
        /// </summary>
        public void Remove()
        {
            if (_selected.Count == 0)
                return;
            foreach (ItemArea area in _selected)
            {
                _areas.Remove(area);
            }
            _selected.Clear();
            _areas.UpdateItemAreaIndex();
            Invalidate();
            RaiseItemCountChange();
            RaiseSelectChange();
        }

        /// <summary>
        /// Aligns the edges or centres of two or more selected areas to the outermost one, or to
        /// the middle of the selection for XAlign and YAlign.
        /// </summary>
        public void Align(AlignType alignType)
        {
            if (_selected.Count < 2)
                return;
            BoundingBox bb = GetBounds(_selected);
            double midX = (bb.min.x + bb.max.x) / 2;
            double midY = (bb.min.y + bb.max.y) / 2;
            foreach (ItemArea area in _selected)
            {
                switch (alignType)
                {
                    case AlignType.LeftAlign:
                        Move(area, bb.min.x - area.Left, 0);
                        break;
                    case AlignType.RightAlign:
                        Move(area, bb.max.x - area.Right, 0);
                        break;
                    case AlignType.TopAlign:
                        Move(area, 0, bb.max.y - area.Top);
                        break;
                    case AlignType.BottomAlign:
                        Move(area, 0, bb.min.y - area.Bottom);
                        break;
                    case AlignType.XAlign:
                        Move(area, 0, midY - (area.Bottom + area.Top) / 2);
                        break;
                    case AlignType.YAlign:
                        Move(area, midX - (area.Left + area.Right) / 2, 0);
                        break;
                }
            }
            Invalidate();
            RaisePositionChange();
        }

        /// <summary>
        /// Spreads the selected areas so the gaps between neighbours are equal, keeping the two
        /// outermost in place; horizontal works along X, otherwise along Y.
        /// </summary>
        public void Distribute(bool horizontal)
        {
            if (_selected.Count < 2)
                return;
            List<ItemArea> sorted = new List<ItemArea>(_selected);
            if (horizontal)
                sorted.Sort((a, b) => a.Left.CompareTo(b.Left));
            else
                sorted.Sort((a, b) => a.Bottom.CompareTo(b.Bottom));

            BoundingBox bb = GetBounds(sorted);
            double start = horizontal ? bb.min.x : bb.min.y;
            double span = horizontal ? bb.max.x - bb.min.x : bb.max.y - bb.min.y;
            double sum = 0;
            foreach (ItemArea area in sorted)
            {
                sum += horizontal ? area.Right - area.Left : area.Top - area.Bottom;
            }
            double gap = (span - sum) / (sorted.Count - 1);
            double pos = start;
            foreach (ItemArea area in sorted)
            {
                if (horizontal)
                {
                    double width = area.Right - area.Left;
                    Move(area, pos - area.Left, 0);
                    pos += width + gap;
                }
                else
                {
                    double height = area.Top - area.Bottom;
                    Move(area, 0, pos - area.Bottom);
                    pos += height + gap;
                }
            }
            Invalidate();
            RaisePositionChange();
        }

        /// <summary>
        /// Moves all areas so that the middle of the layout is the middle of the base.
        /// </summary>
        public void MoveLayoutToCenterOfContainer()
        {
            if (_areas.Count == 0)
                return;
            List<ItemArea> all = AllAreas();
            BoundingBox bb = GetBounds(all);
            Vector3 pb = PatternBase;
            double dx = pb.x / 2 - (bb.min.x + bb.max.x) / 2;
            double dy = pb.y / 2 - (bb.min.y + bb.max.y) / 2;
            foreach (ItemArea area in all)
            {
                Move(area, dx, dy);
            }
            Invalidate();
            RaisePositionChange();
        }

        /// <summary>
        /// Turns the whole layout a quarter turn counter-clockwise about its middle.
        /// </summary>
        public void LayoutRotate()
        {
            if (_areas.Count == 0)
                return;
            List<ItemArea> all = AllAreas();
            BoundingBox bb = GetBounds(all);
            double px = (bb.min.x + bb.max.x) / 2;
            double py = (bb.min.y + bb.max.y) / 2;
            foreach (ItemArea area in all)
            {
                RotateAbout(area, Math.PI / 2, px, py);
            }
            FitView();
            Invalidate();
            RaisePositionChange();
        }

        /// <summary>
        /// Flips the whole layout left to right about its middle.
        /// </summary>
        public void MirrorX()
        {
            Mirror(true);
        }

        /// <summary>
        /// Flips the whole layout top to bottom about its middle.
        /// </summary>
        public void MirrorY()
        {
            Mirror(false);
        }

        /// <summary>
        /// Each area keeps its footprint: its centre is mirrored and its rotation becomes PI - Rot
        /// (left to right) or -Rot (top to bottom).
        /// </summary>
        private void Mirror(bool leftToRight)
        {
            if (_areas.Count == 0)
                return;
            List<ItemArea> all = AllAreas();
            BoundingBox bb = GetBounds(all);
            double mx = bb.min.x + bb.max.x;
            double my = bb.min.y + bb.max.y;
            foreach (ItemArea area in all)
            {
                double cx = CenterX(area);
                double cy = CenterY(area);
                if (leftToRight)
                {
                    area.Rot = Math.PI - area.Rot;
                    SetCenter(area, mx - cx, cy);
                }
                else
                {
                    area.Rot = -area.Rot;
                    SetCenter(area, cx, my - cy);
                }
            }
            Invalidate();
            RaisePositionChange();
        }

        /// <summary>
        /// Writes the edited areas into CurrentLayout, as a copy, numbered in list order.
        /// </summary>
        public void ApplyPatternLayoutChanges()
        {
            if (_currentLayout == null)
                return;
            _areas.UpdateItemAreaIndex();
            _currentLayout.ItemAreas = _areas.Clone();
        }
        #endregion

        #region Keys and mouse
        /// <summary>
        /// Arrow keys move the selection one millimetre (Shift: ten, Ctrl: a tenth); Up is up on
        /// the screen.
        /// </summary>
        public void SendKeyDownMessage(KeyEventArgs e)
        {
            if (_readOnly || _selected.Count == 0)
                return;
            double step = KeyStepMm / 1000.0;
            if (e.Shift)
                step *= 10;
            else if (e.Control)
                step /= 10;
            double dx = 0, dy = 0;
            switch (e.KeyCode)
            {
                case Keys.Left:
                    dx = -step;
                    break;
                case Keys.Right:
                    dx = step;
                    break;
                case Keys.Up:
                    dy = step;
                    break;
                case Keys.Down:
                    dy = -step;
                    break;
                default:
                    return;
            }
            foreach (ItemArea area in _selected)
            {
                Move(area, dx, dy);
            }
            e.Handled = true;
            Invalidate();
            RaisePositionChange();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        private void TwoDDrawingControl_KeyDown(object sender, KeyEventArgs e)
        {
            SendKeyDownMessage(e);
        }

        /// <summary>
        /// A click selects the area under the mouse (Ctrl adds or removes it) and starts dragging
        /// the selection; a click on empty space clears the selection and starts a rubber band.
        /// </summary>
        private void TwoDDrawingControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (_readOnly || e.Button != MouseButtons.Left)
                return;
            Focus();
            PointF world = ToWorld(e.Location);
            ItemArea hit = HitTest(world);
            bool ctrl = (ModifierKeys & Keys.Control) == Keys.Control;
            if (hit != null)
            {
                if (ctrl)
                {
                    if (_selected.Contains(hit))
                        _selected.Remove(hit);
                    else
                        _selected.Add(hit);
                }
                else if (!_selected.Contains(hit))
                {
                    _selected.Clear();
                    _selected.Add(hit);
                }
                else
                {
                    // The clicked area becomes the reference of the selection.
                    _selected.Remove(hit);
                    _selected.Insert(0, hit);
                }
                _dragging = _selected.Contains(hit);
                _moved = false;
                _dragLast = world;
            }
            else
            {
                if (!ctrl)
                    _selected.Clear();
                _banding = true;
                _bandStart = e.Location;
                _bandEnd = e.Location;
            }
            Invalidate();
            RaiseSelectChange();
        }

        private void TwoDDrawingControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (_dragging)
            {
                PointF world = ToWorld(e.Location);
                double dx = world.X - _dragLast.X;
                double dy = world.Y - _dragLast.Y;
                if (dx != 0 || dy != 0)
                {
                    foreach (ItemArea area in _selected)
                    {
                        Move(area, dx, dy);
                    }
                    _dragLast = world;
                    _moved = true;
                    Invalidate();
                }
            }
            else if (_banding)
            {
                _bandEnd = e.Location;
                Invalidate();
            }
        }

        /// <summary>
        /// Ends a drag, reporting the new position, or a rubber band, selecting the areas that lie
        /// wholly inside it.
        /// </summary>
        private void TwoDDrawingControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (_dragging)
            {
                _dragging = false;
                if (_moved)
                    RaisePositionChange();
            }
            else if (_banding)
            {
                _banding = false;
                PointF a = ToWorld(_bandStart);
                PointF b = ToWorld(_bandEnd);
                double minX = Math.Min(a.X, b.X), maxX = Math.Max(a.X, b.X);
                double minY = Math.Min(a.Y, b.Y), maxY = Math.Max(a.Y, b.Y);
                bool changed = false;
                if (_bandStart != _bandEnd)
                {
                    foreach (ItemArea area in _areas)
                    {
                        if (area.Left >= minX && area.Right <= maxX && area.Bottom >= minY && area.Top <= maxY && !_selected.Contains(area))
                        {
                            _selected.Add(area);
                            changed = true;
                        }
                    }
                }
                Invalidate();
                if (changed)
                    RaiseSelectChange();
            }
        }
        #endregion

        #region Paint
        private bool ShowNames
        {
            get
            {
                FileEditInfo info = PPProject.Project.LastEditedInfo;
                return info != null && info.ShowItemsNamesInLayouts;
            }
        }

        private bool IsSelectedObjectArea(ItemArea area)
        {
            if (_selectedObject == null)
                return false;
            ContainerPattern pattern = _selectedObject as ContainerPattern;
            if (pattern != null)
                return area.IsContainerPatternArea && area.ContainerPatternId == pattern.ID;
            return !area.IsContainerPatternArea && area.Item == _selectedObject;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (_currentLayout == null)
                return;

            Vector3 pb = PatternBase;
            PointF baseTopLeft = ToScreen(0, pb.y);
            RectangleF baseRect = new RectangleF(baseTopLeft.X, baseTopLeft.Y, (float)(pb.x * _scale), (float)(pb.y * _scale));
            using (Brush baseBrush = new SolidBrush(Color.FromArgb(235, 235, 235)))
            {
                g.FillRectangle(baseBrush, baseRect);
            }
            g.DrawRectangle(Pens.DimGray, baseRect.X, baseRect.Y, baseRect.Width, baseRect.Height);

            Vector2 cm = _currentLayout.ContainerMargin;
            if (cm.u > 0 || cm.v > 0)
            {
                PointF marginTopLeft = ToScreen(cm.u, pb.y - cm.v);
                float mw = (float)((pb.x - 2 * cm.u) * _scale);
                float mh = (float)((pb.y - 2 * cm.v) * _scale);
                if (mw > 0 && mh > 0)
                {
                    using (Pen marginPen = new Pen(Color.Gray) { DashStyle = DashStyle.Dash })
                    {
                        g.DrawRectangle(marginPen, marginTopLeft.X, marginTopLeft.Y, mw, mh);
                    }
                }
            }

            bool showNames = ShowNames;
            foreach (ItemArea area in _areas)
            {
                if (!_selected.Contains(area))
                    DrawArea(g, area, false, showNames);
            }
            foreach (ItemArea area in _selected)
            {
                DrawArea(g, area, true, showNames);
            }

            DrawOrigin(g, pb);
            if (_showTcp)
                DrawTcp(g, pb);

            if (_banding)
            {
                Rectangle band = Rectangle.FromLTRB(Math.Min(_bandStart.X, _bandEnd.X), Math.Min(_bandStart.Y, _bandEnd.Y),
                                                    Math.Max(_bandStart.X, _bandEnd.X), Math.Max(_bandStart.Y, _bandEnd.Y));
                using (Pen bandPen = new Pen(Color.Blue) { DashStyle = DashStyle.Dot })
                {
                    g.DrawRectangle(bandPen, band);
                }
            }
        }

        private void DrawArea(Graphics g, ItemArea area, bool selected, bool showNames)
        {
            PointF[] pts = { ToScreen(area.P0.x, area.P0.y), ToScreen(area.P1.x, area.P1.y), ToScreen(area.P2.x, area.P2.y), ToScreen(area.P3.x, area.P3.y) };
            Color fill = area.Item != null ? area.Item.ItemColor : Color.White;
            if (selected)
                fill = Color.Orange;
            float width = selected || IsSelectedObjectArea(area) ? 2f : 1f;
            bool round = area.Item != null && area.Item.ItemType == eItemType.Cylinder;
            PointF center = ToScreen(CenterX(area), CenterY(area));

            using (Brush brush = new SolidBrush(Color.FromArgb(120, fill)))
            using (Pen pen = new Pen(Color.Black, width))
            {
                if (round)
                {
                    float r = (float)(area.Size.x / 2 * _scale);
                    g.FillEllipse(brush, center.X - r, center.Y - r, 2 * r, 2 * r);
                    g.DrawEllipse(pen, center.X - r, center.Y - r, 2 * r, 2 * r);
                }
                else
                {
                    g.FillPolygon(brush, pts);
                    g.DrawPolygon(pen, pts);
                }
            }

            if (!area.Accepted)
            {
                // A rejected area is crossed out.
                using (Pen rejectPen = new Pen(Color.Red, 1.5f))
                {
                    g.DrawLine(rejectPen, pts[0], pts[2]);
                    g.DrawLine(rejectPen, pts[1], pts[3]);
                }
            }

            string text = string.Empty;
            if (_showOrder)
                text = area.Order.ToString();
            if (showNames && area.Item != null)
                text = text.Length > 0 ? text + Environment.NewLine + area.Item.Name : area.Item.Name;
            if (text.Length > 0)
            {
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    g.DrawString(text, Font, Brushes.Black, center, format);
                }
            }
        }

        /// <summary>
        /// X (red) and Y (green) arrows at the layout origin, or at the centre of the base.
        /// </summary>
        private void DrawOrigin(Graphics g, Vector3 pb)
        {
            PointF o = _origoInCenter ? ToScreen(pb.x / 2, pb.y / 2) : ToScreen(0, 0);
            const float len = 20f;
            using (Pen xPen = new Pen(Color.Red, 2f))
            using (Pen yPen = new Pen(Color.Green, 2f))
            {
                g.DrawLine(xPen, o.X, o.Y, o.X + len, o.Y);
                g.DrawLine(yPen, o.X, o.Y, o.X, o.Y - len);
            }
        }

        /// <summary>
        /// A cross at the grip point with a line in the grip direction.
        /// </summary>
        private void DrawTcp(Graphics g, Vector3 pb)
        {
            PointF t = ToScreen(pb.x / 2 + _tcpXOffset, pb.y / 2 + _tcpYOffset);
            const float r = 6f;
            const float len = 18f;
            using (Pen tcpPen = new Pen(Color.Magenta, 2f))
            {
                g.DrawLine(tcpPen, t.X - r, t.Y, t.X + r, t.Y);
                g.DrawLine(tcpPen, t.X, t.Y - r, t.X, t.Y + r);
                g.DrawLine(tcpPen, t.X, t.Y, t.X + len * (float)Math.Cos(_tcpAngleOffset), t.Y - len * (float)Math.Sin(_tcpAngleOffset));
            }
        }
        #endregion
    }
}
