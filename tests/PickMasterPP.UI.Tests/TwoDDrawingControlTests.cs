/*
 * Exercises the 2D layout editor control on its own, with each test starting from a fresh layout
 * and an empty control. Tests add copies of one item, edit them through the control, and read
 * results either from the control or from the layout. The control works in millimetres, with y
 * measured down from the top of the base. The layout works in metres, with y measured up. Edits
 * stay in the control until ApplyPatternLayoutChanges writes them into the layout's ItemAreas, so
 * layout checks come after that call, apart from the one showing the layout still empty.
 */
using System;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Math;
using PickMasterPP.DataLayer;
using PickMasterPP.GraphicDraw;
using Xunit;

namespace PickMasterPP.UI.Tests
{
    /// <summary>
    /// The 2D layout editor, driven as UCEditLayout drives it, on a 1000 x 800 mm base with a
    /// 10 mm container margin and 300 x 200 mm items.
    /// </summary>
    public class TwoDDrawingControlTests
    {
        private readonly ContainerLayout _layout;
        private readonly TwoDDrawingControl _ctrl;
        private readonly Item _item;

        public TwoDDrawingControlTests()
        {
            _layout = new ContainerLayout { PatternBase = new Vector3(1.0, 0.8, 0), ContainerMargin = new Vector2(0.01, 0.01) };
            _item = new Item(eItemType.Item) { Size = new Vector3(0.3, 0.2, 0.1) };
            _ctrl = new TwoDDrawingControl { Width = 500, Height = 400 };
            _ctrl.CurrentLayout = _layout;
            _ctrl.UpdateView(false);
        }

        /// <summary>
        /// Reads the selected item's centre from the control, in millimetres with y down from the
        /// top of the base.
        /// </summary>
        private float[] Center()
        {
            float x = 0, y = 0, z = 0;
            _ctrl.GetSelectedItemCenterPoint(ref x, ref y, ref z);
            return new[] { x, y, z };
        }

        [Fact]
        public void AddedItemsGoSideBySideFromTheTopLeftAndReachTheLayoutOnlyOnApply()
        {
            float[] counted = null;
            // The handler keeps only the last report, so after two adds it holds the second item's
            // centre.
            _ctrl.ItemCountChange += (x, y, z) => counted = new[] { x, y, z };
            _ctrl.Add(_item);
            _ctrl.Add(_item);

            // Second item: left edge 10 + 300 mm, top edge 10 mm below the top of the base.
            Assert.Equal(new[] { 460f, 110f, 0f }, counted, new FloatComparer());
            Assert.Equal(2, _ctrl.ItemCount);
            // Adding changes only the control, so the layout has no areas yet.
            Assert.Equal(0, _layout.ItemAreas.Count);

            _ctrl.ApplyPatternLayoutChanges();
            Assert.Equal(2, _layout.ItemAreas.Count);
            Assert.Equal(1, _layout.ItemAreas[1].Index);
        }

        [Fact]
        public void RotateTurnsTheSelectionAboutItsCentreInScreenSense()
        {
            _ctrl.Add(_item);
            float[] before = Center();
            _ctrl.Rotate(90);

            Assert.Equal(90f, _ctrl.GetSelectedItemRotation(), 3);
            Assert.Equal(before, Center(), new FloatComparer());
            _ctrl.ApplyPatternLayoutChanges();
            // In the layout the quarter turn is stored as -π/2 radians, the opposite sense to the
            // control's +90 degrees.
            Assert.Equal(-Math.PI / 2, _layout.ItemAreas[0].Rot, 6);
        }

        [Fact]
        public void SetPositionMovesTheSelectionWithYMeasuredDownFromTheTop()
        {
            _ctrl.Add(_item);
            // Worked: 300 mm down from the top of the 800 mm base is 500 mm up, so the centre
            // lands at (0.5, 0.5) m, and z 20 mm becomes 0.02 m in P2.z.
            _ctrl.SetSelectedItemPosition(500, 300, 20);
            _ctrl.ApplyPatternLayoutChanges();

            ItemArea area = _layout.ItemAreas[0];
            Assert.Equal(0.5, (area.Left + area.Right) / 2, 6);
            Assert.Equal(0.5, (area.Bottom + area.Top) / 2, 6);
            Assert.Equal(0.02, area.P2.z, 6);
        }

        [Fact]
        public void SetOrderSwapsWithTheAreaHoldingItAndStaysWithinTheItemCount()
        {
            _ctrl.Add(_item);
            _ctrl.Add(_item);
            _ctrl.Add(_item);
            Assert.Equal(3, _ctrl.GetSelectedOrder());

            // Trace, with the orders starting at 1, 2, 3 and the third item selected: asking for 1
            // swaps with the first item, giving 3, 2, 1. Asking for 9 is clamped to the count 3
            // and swaps back, giving 1, 2, 3. Asking for 2 then swaps with the second item, giving
            // 1, 3, 2.
            Assert.Equal(1, _ctrl.SetSelectedOrder(1));
            Assert.Equal(3, _ctrl.SetSelectedOrder(9));
            _ctrl.SetSelectedOrder(2);
            _ctrl.ApplyPatternLayoutChanges();
            Assert.Equal(new[] { 1, 3, 2 }, new[] { _layout.ItemAreas[0].Order, _layout.ItemAreas[1].Order, _layout.ItemAreas[2].Order });
        }

        [Fact]
        public void AlignAndDistributeLineUpTheSelection()
        {
            _ctrl.Add(_item);
            _ctrl.Add(_item);
            _ctrl.Add(_item);
            // Centring the last item at (850, 650) makes it span 700 to 1000 mm across, against
            // the base's right edge.
            _ctrl.SetSelectedItemPosition(850, 650, 0);
            _ctrl.SelectAll(true);
            _ctrl.Align(TwoDDrawingControl.AlignType.TopAlign);
            _ctrl.Distribute(true);
            _ctrl.ApplyPatternLayoutChanges();

            ItemAreaCollection a = _layout.ItemAreas;
            Assert.Equal(a[0].Top, a[2].Top, 6);
            // The outer items stay at 10 and 1000 mm, so the two gaps share 90 mm.
            Assert.Equal(0.045, a[1].Left - a[0].Right, 6);
            Assert.Equal(0.045, a[2].Left - a[1].Right, 6);
        }

        [Fact]
        public void LayoutRotateAndMirrorKeepTheLayoutInPlace()
        {
            _ctrl.Add(_item);
            _ctrl.Add(_item);
            // Before the turn the two items form a row from 10 to 610 mm, centred at 310 mm.
            _ctrl.LayoutRotate();
            _ctrl.ApplyPatternLayoutChanges();
            // The row of two becomes a column centred where the row was (x 310 mm).
            Assert.Equal(a(0).Left + a(0).Right, a(1).Left + a(1).Right, 6);
            Assert.Equal(0.62, a(0).Left + a(0).Right, 6);

            // Turned counter-clockwise, the left item went below; flipped, it is on top again.
            Assert.True(a(0).Top < a(1).Top);
            _ctrl.MirrorY();
            _ctrl.ApplyPatternLayoutChanges();
            Assert.True(a(0).Top > a(1).Top);
            Assert.Equal(Math.PI / 2, Math.Abs(a(0).Rot), 6);
        }

        private ItemArea a(int i)
        {
            return _layout.ItemAreas[i];
        }

        [Fact]
        public void CoverageIsTheItemsShareOfTheBase()
        {
            Assert.Equal(0, _ctrl.CalCoverage());
            _ctrl.Add(_item);
            _ctrl.Add(_item);
            // Worked: two items of 0.3 x 0.2 m cover 0.12 m² of the 1.0 x 0.8 m base, and 0.12 /
            // 0.8 = 0.15.
            Assert.Equal(0.15, _ctrl.CalCoverage(), 6);
        }

        [Fact]
        public void ArrowKeysMoveTheSelectionOnTheScreen()
        {
            _ctrl.Add(_item);
            // The item starts centred at (160, 110), and Up moves it 1 mm toward the top, to y
            // 109.
            _ctrl.SendKeyDownMessage(new KeyEventArgs(Keys.Up));
            Assert.Equal(109f, Center()[1], 3);
            // With Shift the step is 10 mm, taking x from 160 to 170.
            _ctrl.SendKeyDownMessage(new KeyEventArgs(Keys.Right | Keys.Shift));
            Assert.Equal(170f, Center()[0], 3);

            _ctrl.ReadOnly = true;
            _ctrl.SendKeyDownMessage(new KeyEventArgs(Keys.Left));
            Assert.Equal(170f, Center()[0], 3);
        }

        [Fact]
        public void RemoveDropsTheSelectionAndReportsNothingSelected()
        {
            _ctrl.Add(_item);
            _ctrl.Add(_item);
            float[] selected = null;
            _ctrl.SelectChange += (x, y, z) => selected = new[] { x, y, z };
            _ctrl.Remove();

            Assert.Equal(1, _ctrl.ItemCount);
            Assert.Equal(0, _ctrl.SelectCount);
            Assert.Equal(new[] { 0f, 0f, 0f }, selected);
        }

        /// <summary>
        /// Floats count as equal within 0.001. GetHashCode returns one constant so that values
        /// equal within that tolerance never differ by hash.
        /// </summary>
        private class FloatComparer : System.Collections.Generic.IEqualityComparer<float>
        {
            public bool Equals(float a, float b) { return Math.Abs(a - b) < 1e-3; }
            public int GetHashCode(float f) { return 0; }
        }
    }
}
