// Stand-in for the simulation host's SDK: a 3D view and its temporary graphics. There is no
// renderer: drawn items are kept in a list with their placement, colour and flags.
using System;
using System.Collections.Generic;
using System.Drawing;
using DRAVEVIO.Robotics.Math;

namespace DRAVEVIO.Robotics.RobotStudio.Stations.Forms
{
    public partial class GraphicControl : IDisposable
    {
        private static readonly List<GraphicControl> _controls = new List<GraphicControl>();

        public GraphicControl()
        {
            TemporaryGraphics = new TemporaryGraphics();
            _controls.Add(this);
        }

        /// <summary>The open views; the host always has its main view open, so the first is made on demand.</summary>
        public static IList<GraphicControl> GraphicControls
        {
            get
            {
                if (_controls.Count == 0)
                {
                    new GraphicControl();
                }
                return _controls.AsReadOnly();
            }
        }

        public TemporaryGraphics TemporaryGraphics { get; private set; }

        /// <summary>Redraws every open view.</summary>
        public static void UpdateAll()
        {
            foreach (GraphicControl control in _controls.ToArray())
            {
                control.TemporaryGraphics.Update();
            }
        }

        /// <summary>Closes the view; its Disposed event tells the users of its graphics.</summary>
        protected override void Dispose(bool disposing)
        {
            _controls.Remove(this);
            base.Dispose(disposing);
        }
    }

    public class TemporaryGraphics
    {
        private readonly List<TemporaryGraphic> _items = new List<TemporaryGraphic>();

        /// <summary>The drawn items, oldest first.</summary>
        public IList<TemporaryGraphic> Items
        {
            get { return _items.AsReadOnly(); }
        }

        /// <summary>How many times the view was redrawn.</summary>
        public int UpdateCount { get; private set; }

        private TemporaryGraphic Add(string kind, Matrix4 matrix, Color color)
        {
            TemporaryGraphic graphic = new TemporaryGraphic(kind) { Matrix = matrix, Color = color };
            _items.Add(graphic);
            return graphic;
        }

        /// <summary>
        /// The opacity argument is dropped and the colour is taken from the part, so the record
        /// does not show the opacity that the host's view draws the part with.
        /// </summary>
        public TemporaryGraphic DrawPart(Matrix4 matrix, Part part, double opacity)
        {
            TemporaryGraphic graphic = Add("Part", matrix, part.Color);
            graphic.Part = part;
            return graphic;
        }

        /// <summary>
        /// Radius and height are dropped here, as are the size arguments of the cylinder, box,
        /// sphere and circle methods below. Only the kind, placement and colour are kept, while the
        /// host's view draws each shape at the given size.
        /// </summary>
        public TemporaryGraphic DrawCone(Matrix4 matrix, double radius, double height, Color color)
        {
            return Add("Cone", matrix, color);
        }

        public TemporaryGraphic DrawCylinder(Matrix4 matrix, double radius, double height, Color color)
        {
            return Add("Cylinder", matrix, color);
        }

        public TemporaryGraphic DrawBox(Matrix4 matrix, Vector3 size, Color color)
        {
            return Add("Box", matrix, color);
        }

        public TemporaryGraphic DrawSphere(Vector3 center, double radius, Color color)
        {
            return Add("Sphere", new Matrix4(center), color);
        }

        public TemporaryGraphic DrawCircle(Matrix4 matrix, double radius, int lineWidth, Color color)
        {
            return Add("Circle", matrix, color);
        }

        /// <summary>
        /// Only the start point is kept, as the translation of the placement. End, tip length and
        /// width are dropped, though the host's view draws the arrow from start to end.
        /// </summary>
        public TemporaryGraphic DrawArrow(Vector3 start, Vector3 end, double tipLength, double width, Color color)
        {
            return Add("Arrow", new Matrix4(start), color);
        }

        public TemporaryGraphic DrawFrame(Matrix4 matrix, double size, int lineWidth)
        {
            return Add("Frame", matrix, Color.Empty);
        }

        public TemporaryGraphic DrawLine(Vector3 start, Vector3 end, int lineWidth, Color color)
        {
            return Add("Line", new Matrix4(start), color);
        }

        public TemporaryGraphic DrawText(Vector3 position, string text)
        {
            TemporaryGraphic graphic = Add("Text", new Matrix4(position), Color.Empty);
            graphic.Text = text;
            return graphic;
        }

        public bool Remove(TemporaryGraphic graphic)
        {
            return _items.Remove(graphic);
        }

        public void Update()
        {
            // Only counts the call; nothing is drawn.
            UpdateCount++;
        }
    }

    public class TemporaryGraphic
    {
        internal TemporaryGraphic(string kind)
        {
            Kind = kind;
        }

        /// <summary>What was drawn: Part, Cone, Cylinder, Box, Sphere, Circle, Arrow, Frame, Line or Text.</summary>
        public string Kind { get; private set; }

        public Matrix4 Matrix { get; set; }

        public Color Color { get; set; }

        public bool Visible { get; set; } = true;

        public bool Topmost { get; set; }

        public bool FixedSize { get; set; }

        public bool Highlighted { get; private set; }

        public Color HighlightColor { get; private set; }

        public Part Part { get; internal set; }

        public string Text { get; internal set; }

        public void Highlight(bool highlight)
        {
            Highlighted = highlight;
        }

        public void Highlight(bool highlight, Color color)
        {
            Highlighted = highlight;
            HighlightColor = color;
        }
    }
}
