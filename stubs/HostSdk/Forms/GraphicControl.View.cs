// Stand-in for the simulation host's UI: a 3D view as a control. There is no renderer, so the
// view is a blank panel; its display switches are kept.
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Math;

namespace DRAVEVIO.Robotics.RobotStudio.Stations.Forms
{
    /// <summary>The frame the freehand tools move and rotate objects in.</summary>
    public enum FreehandReference
    {
        World,
        Local,
        UCS
    }

    public partial class GraphicControl : Control
    {
        /// <summary>The frame the views' freehand tools work in.</summary>
        public static FreehandReference FreehandReference { get; set; } = FreehandReference.World;

        public bool ShowButtons { get; set; }

        public bool ShowCoordinateSystem { get; set; } = true;

        public bool ShowUCSGrid { get; set; } = true;

        public bool ShowFloor { get; set; } = true;

        /// <summary>Whether a click in the view picks an object.</summary>
        public bool PickingEnabled { get; set; } = true;

        /// <summary>The object the view shows; null shows the whole station.</summary>
        public ProjectObject RootObject { get; set; }

        /// <summary>The part of the scene the camera frames, set by ZoomToBox.</summary>
        public BoundingBox ViewBox { get; private set; }

        /// <summary>Points the camera so that the box fills the view.</summary>
        public void ZoomToBox(BoundingBox box)
        {
            ViewBox = box;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, "3D view", Font, ClientRectangle, SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
