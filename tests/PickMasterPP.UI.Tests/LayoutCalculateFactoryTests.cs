/*
 * Checks the pallet layouts that LayoutCalculateFactory offers for one item on a base, keyed by
 * layout name. The plain grids are always tried, while mixed and staggered patterns appear only
 * when they hold more items. The helpers pass equal x and y margins and gaps, and build flat boxes
 * 0.1 high.
 */
using System.Collections.Generic;
using DRAVEVIO.Robotics.Math;
using PickMasterPP.DataLayer;
using PickMasterPP.LayoutCalculator;
using Xunit;

namespace PickMasterPP.UI.Tests
{
    public class LayoutCalculateFactoryTests
    {
        private static Dictionary<string, ItemAreaCollection> Layouts(Item item, double baseX, double baseY, double margin, double gap)
        {
            return new LayoutCalculateFactory().GetAllLayout(new ItemArea(item, 0), new Vector2(baseX, baseY), new Vector2(margin, margin), new Vector2(gap, gap));
        }

        private static Item Box(double x, double y)
        {
            return new Item(eItemType.Item) { Size = new Vector3(x, y, 0.1) };
        }

        [Fact]
        public void GridsFillTheBaseCentredWithoutOverlapAndNumberedFromOne()
        {
            var layouts = Layouts(Box(0.3, 0.2), 1.2, 0.8, 0, 0);

            Assert.Equal(new[] { "Horizontal", "Vertical" }, new List<string>(layouts.Keys).ToArray());
            // 4 boxes of 300 mm along 1.2 by 4 of 200 mm along 0.8 gives 16, with no space left.
            Assert.Equal(16, layouts["Horizontal"].Count);
            ItemAreaCollection vertical = layouts["Vertical"];
            Assert.Equal(12, vertical.Count);
            // 6 x 200 mm across, 2 x 300 mm up: 100 mm left free above and below.
            Assert.Equal(0.1, vertical[0].Bottom, 6);
            Assert.Equal(0.7, vertical[11].Top, 6);
            // Order numbers start at 1, so the last of 12 items is 12.
            Assert.Equal(12, vertical[11].Order);
            for (int i = 0; i < vertical.Count; i++)
                for (int j = i + 1; j < vertical.Count; j++)
                    Assert.False(vertical[i].OverLaps(vertical[j]));
        }

        [Fact]
        public void MarginsAreKeptAndAMixedLayoutIsOfferedWhenItHoldsMore()
        {
            // 20 mm margins leave 0.96 m. Three 300 mm boxes with two 10 mm gaps take 0.92, and
            // four 200 mm boxes with three gaps take 0.83, so each grid holds 3 x 4 = 12.
            var layouts = Layouts(Box(0.3, 0.2), 1.0, 1.0, 0.02, 0.01);

            Assert.Equal(12, layouts["Horizontal"].Count);
            Assert.Equal(12, layouts["Vertical"].Count);
            ItemAreaCollection mixed = layouts["Mixed columns"];
            // One more than either grid, which is why this layout is offered at all.
            Assert.Equal(13, mixed.Count);
            foreach (ItemArea area in mixed)
            {
                // The 1e-9 allows for rounding at the margin edges.
                Assert.True(area.Left >= 0.02 - 1e-9 && area.Right <= 0.98 + 1e-9);
                Assert.True(area.Bottom >= 0.02 - 1e-9 && area.Top <= 0.98 + 1e-9);
            }
        }

        [Fact]
        public void RoundItemsGetAStaggeredLayoutOnlyWhenItHoldsMore()
        {
            // Size.x acts as the radius here: 0.55 by 0.45 holds a 5 x 4 grid of 0.1 m circles,
            // which gives the 20 below.
            Item cylinder = new Item(eItemType.Cylinder) { Size = new Vector3(0.05, 0, 0.1) };

            // On 0.5 by 0.5 the grid holds 25, but offset rows only fit 5+4+5+4+5 = 23, so no
            // staggered layout is offered.
            Assert.Equal(new[] { "Horizontal" }, new List<string>(Layouts(cylinder, 0.5, 0.5, 0, 0).Keys).ToArray());
            var layouts = Layouts(cylinder, 0.55, 0.45, 0, 0);
            Assert.Equal(20, layouts["Horizontal"].Count);
            // On 0.55 wide the offset rows still take 5 circles each, and rows 0.0866 apart fit 5
            // times in 0.45, giving 25.
            Assert.Equal(25, layouts["Staggered"].Count);
        }

        [Fact]
        public void NothingIsOfferedWhenTheItemDoesNotFit()
        {
            // A 0.15 wide base is narrower than either side of the box.
            Assert.Empty(Layouts(Box(0.3, 0.2), 0.15, 0.8, 0, 0));
            // Margins of 0.1 leave 0.1 by 0.1 of the 0.3 base, which is smaller than the box.
            Assert.Empty(Layouts(Box(0.3, 0.2), 0.3, 0.3, 0.1, 0));
        }
    }
}
