/*
 * Works out candidate layouts of one item on a pattern base. All lengths are SI (metres). The
 * usable area is the base less the container margin on each side, and neighbouring items keep the
 * item margin between them. The item's footprint is its ItemArea.Size (the item's core size).
 * Candidates, each returned only when at least one item fits:
 * - "Horizontal": a grid of items lying along X; "Vertical": a grid of items turned a quarter turn.
 * - "Mixed columns": horizontal columns on the left and vertical ones on the right; "Mixed rows":
 *   horizontal rows at the bottom and vertical ones on top. The split that holds the most items is
 *   taken, and a mixed layout is returned only when it holds more than both grids.
 * - Cylinders (square footprint) get "Horizontal" and, when it holds more, "Staggered": every
 *   second row shifted by half a pitch and the rows pushed together.
 * Each layout is centred on the base. Its areas are numbered in Order from 1 as they are placed:
 * block by block, each block row by row from the bottom left.
 */
using System;
using System.Collections.Generic;
using DRAVEVIO.Robotics.Math;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;

namespace PickMasterPP.LayoutCalculator
{
    public class LayoutCalculateFactory
    {
        public const string LayoutHorizontal = "Horizontal";
        public const string LayoutVertical = "Vertical";
        public const string LayoutMixedColumns = "Mixed columns";
        public const string LayoutMixedRows = "Mixed rows";
        public const string LayoutStaggered = "Staggered";

        private const double Tolerance = 1e-9;

        /// <summary>
        /// One placed footprint: its bottom-left corner and whether it lies along X.
        /// </summary>
        private struct Placement
        {
            public double U;
            public double V;
            public BoxAlignment Align;

            public Placement(double u, double v, BoxAlignment align)
            {
                U = u;
                V = v;
                Align = align;
            }
        }

        public LayoutCalculateFactory()
        {
        }

        /// <summary>
        /// Returns the candidate layouts by name; empty when the item has no footprint or nothing
        /// fits. The areas carry the item of itemArea.
        /// </summary>
        public Dictionary<string, ItemAreaCollection> GetAllLayout(ItemArea itemArea, Vector2 patternBase, Vector2 containerMargin, Vector2 itemMargin)
        {
            Dictionary<string, ItemAreaCollection> layouts = new Dictionary<string, ItemAreaCollection>();
            if (itemArea == null || itemArea.Item == null)
            {
                return layouts;
            }

            Vector3 size = itemArea.Size;
            double width = patternBase.u - 2 * containerMargin.u;
            double height = patternBase.v - 2 * containerMargin.v;
            if (size.x <= 0 || size.y <= 0 || width <= 0 || height <= 0)
            {
                return layouts;
            }

            List<Placement> horizontal = Grid(width, height, size.x, size.y, itemMargin, BoxAlignment.Horizontal);
            AddLayout(layouts, LayoutHorizontal, horizontal, itemArea, size, patternBase);

            if (itemArea.Item.ItemType == eItemType.Cylinder)
            {
                List<Placement> staggered = Staggered(width, height, size.x, itemMargin);
                if (staggered.Count > horizontal.Count)
                {
                    AddLayout(layouts, LayoutStaggered, staggered, itemArea, size, patternBase);
                }
                return layouts;
            }

            List<Placement> vertical = Grid(width, height, size.y, size.x, itemMargin, BoxAlignment.Vertical);
            AddLayout(layouts, LayoutVertical, vertical, itemArea, size, patternBase);

            int best = Math.Max(horizontal.Count, vertical.Count);
            List<Placement> mixedColumns = MixedColumns(width, height, size, itemMargin);
            if (mixedColumns.Count > best)
            {
                AddLayout(layouts, LayoutMixedColumns, mixedColumns, itemArea, size, patternBase);
            }
            List<Placement> mixedRows = MixedRows(width, height, size, itemMargin);
            if (mixedRows.Count > best)
            {
                AddLayout(layouts, LayoutMixedRows, mixedRows, itemArea, size, patternBase);
            }
            return layouts;
        }

        /// <summary>
        /// How many footprints of length s fit in length, with gap g between neighbours.
        /// </summary>
        private static int FitCount(double length, double s, double g)
        {
            if (s <= 0 || length + Tolerance < s)
            {
                return 0;
            }
            return (int)Math.Floor((length + g + Tolerance) / (s + g));
        }

        /// <summary>
        /// A grid of footprints w x h (as they lie) from (0,0), x running fastest.
        /// </summary>
        private static List<Placement> Grid(double width, double height, double w, double h, Vector2 gap, BoxAlignment align)
        {
            List<Placement> list = new List<Placement>();
            AddBlock(list, 0, 0, FitCount(width, w, gap.u), FitCount(height, h, gap.v), w, h, gap, align);
            return list;
        }

        private static void AddBlock(List<Placement> list, double u0, double v0, int nx, int ny, double w, double h, Vector2 gap, BoxAlignment align)
        {
            for (int j = 0; j < ny; j++)
            {
                for (int i = 0; i < nx; i++)
                {
                    list.Add(new Placement(u0 + i * (w + gap.u), v0 + j * (h + gap.v), align));
                }
            }
        }

        private static double BlockLength(int n, double s, double g)
        {
            return n > 0 ? n * s + (n - 1) * g : 0;
        }

        /// <summary>
        /// k horizontal columns on the left, vertical items in the width that is left; the k with
        /// the most items wins, the smallest k on a tie.
        /// </summary>
        private static List<Placement> MixedColumns(double width, double height, Vector3 size, Vector2 gap)
        {
            List<Placement> best = new List<Placement>();
            int columnsH = FitCount(width, size.x, gap.u);
            int rowsH = FitCount(height, size.y, gap.v);
            int rowsV = FitCount(height, size.x, gap.v);
            for (int k = 1; k < columnsH; k++)
            {
                double left = BlockLength(k, size.x, gap.u);
                int columnsV = FitCount(width - left - gap.u, size.y, gap.u);
                if (k * rowsH + columnsV * rowsV > best.Count)
                {
                    best = new List<Placement>();
                    AddBlock(best, 0, 0, k, rowsH, size.x, size.y, gap, BoxAlignment.Horizontal);
                    AddBlock(best, left + gap.u, 0, columnsV, rowsV, size.y, size.x, gap, BoxAlignment.Vertical);
                }
            }
            return best;
        }

        /// <summary>
        /// k horizontal rows at the bottom, vertical items in the height that is left; the k with
        /// the most items wins, the smallest k on a tie.
        /// </summary>
        private static List<Placement> MixedRows(double width, double height, Vector3 size, Vector2 gap)
        {
            List<Placement> best = new List<Placement>();
            int columnsH = FitCount(width, size.x, gap.u);
            int rowsH = FitCount(height, size.y, gap.v);
            int columnsV = FitCount(width, size.y, gap.u);
            for (int k = 1; k < rowsH; k++)
            {
                double bottom = BlockLength(k, size.y, gap.v);
                int rowsV = FitCount(height - bottom - gap.v, size.x, gap.v);
                if (k * columnsH + columnsV * rowsV > best.Count)
                {
                    best = new List<Placement>();
                    AddBlock(best, 0, 0, columnsH, k, size.x, size.y, gap, BoxAlignment.Horizontal);
                    AddBlock(best, 0, bottom + gap.v, columnsV, rowsV, size.y, size.x, gap, BoxAlignment.Vertical);
                }
            }
            return best;
        }

        /// <summary>
        /// Rows of round items of diameter d; odd rows are shifted by half the pitch, and rows are
        /// as close as the gap between items of neighbouring rows allows.
        /// </summary>
        private static List<Placement> Staggered(double width, double height, double d, Vector2 gap)
        {
            List<Placement> list = new List<Placement>();
            double pitch = d + gap.u;
            double diagonal = d + gap.v;
            double rowPitch = Math.Sqrt(Math.Max(diagonal * diagonal - pitch * pitch / 4, 0));
            if (rowPitch <= 0)
            {
                return list;
            }
            int rows = FitCount(height, d, rowPitch - d);
            for (int j = 0; j < rows; j++)
            {
                double offset = (j % 2 == 1) ? pitch / 2 : 0;
                int n = FitCount(width - offset, d, gap.u);
                for (int i = 0; i < n; i++)
                {
                    list.Add(new Placement(offset + i * pitch, j * rowPitch, BoxAlignment.Horizontal));
                }
            }
            return list;
        }

        /// <summary>
        /// Builds the areas of one candidate, centred on the base, and adds it unless it is empty.
        /// </summary>
        private static void AddLayout(Dictionary<string, ItemAreaCollection> layouts, string name, List<Placement> placements, ItemArea itemArea, Vector3 size, Vector2 patternBase)
        {
            if (placements.Count == 0)
            {
                return;
            }

            double maxU = 0;
            double maxV = 0;
            foreach (Placement p in placements)
            {
                bool alongX = p.Align == BoxAlignment.Horizontal;
                maxU = Math.Max(maxU, p.U + (alongX ? size.x : size.y));
                maxV = Math.Max(maxV, p.V + (alongX ? size.y : size.x));
            }
            double du = (patternBase.u - maxU) / 2;
            double dv = (patternBase.v - maxV) / 2;

            ItemAreaCollection areas = new ItemAreaCollection();
            int order = 1;
            foreach (Placement p in placements)
            {
                ItemArea area = new ItemArea(itemArea.Item, order++);
                area.CalculateFourPoint(new Vector2(p.U + du, p.V + dv), size, p.Align);
                areas.Add(area);
            }
            layouts.Add(name, areas);
        }
    }
}
