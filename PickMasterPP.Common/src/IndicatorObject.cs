/*
 * Draws and manages groups of temporary graphics in a graphic control to mark a pose, a part or a
 * list of parts, a tool shape, a frame, an arrow or text. Each static factory builds an instance,
 * binds it to a graphic control and its Disposed event, sets the shape fields, then calls a
 * protected Create method that clears old graphics and draws new ones into _tempGraphicObjs. Most
 * factories then draw a hidden three-line crosshair into _tempGraphicCrossHair. Public properties
 * push position, colour, visibility, topmost and fixed-size changes onto the graphics in these
 * arrays, and Remove deletes both sets and updates the control.
 */
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;


namespace PickMasterPP.Common
{
    /// <summary>
    /// One indicator owns two arrays of temporary graphics, the shape and its crosshair, and keeps
    /// the pose, size and colours they were drawn from. Because the constructor is protected,
    /// callers get instances only through the static factories, which fill the fields before
    /// anything is drawn.
    /// </summary>
    public class IndicatorObject
    {
        /// <summary>
        /// The factory sets the kind of shape, and ObjectSize switches on it to pick the Create
        /// method that redraws it. Box, Text and the two-point Arrow factories reuse Rectangle and
        /// ArrowAlongZ rather than having values of their own.
        /// </summary>
        public enum IndicatorObjectType
        {
            None,
            Part,
            PartList,
            NormalTool,
            FaceTool,
            SideTool,
            Sphere,
            Circle,
            SquareFace,
            Rectangle,
            Cylinder,
            RefFrame,
            RSFrame,
            SearchVector,
            ArrowAlongZ,
            SphereCrossHair
        }

        /// <summary>
        /// Every graphic is drawn into and removed from this control. The Disposed handler sets it
        /// to null, and from then on RemoveTempGraphic and RemoveCrosshair leave their arrays
        /// untouched.
        /// </summary>
        protected GraphicControl _graphicControl;
        /// <summary>
        /// Read only by the ObjectSize setter. Types without a case there store a new size but keep
        /// their current drawing.
        /// </summary>
        protected IndicatorObjectType _objectType;
        /// <summary>
        /// The shape graphics start as an empty array, not null, so the property loops and the
        /// removal loops work before anything is drawn. Each Create method replaces the whole
        /// array.
        /// </summary>
        protected TemporaryGraphic[] _tempGraphicObjs = new TemporaryGraphic[0];
        /// <summary>
        /// The crosshair is kept apart from the shape so that ShowCrossHair and CrossHairColor can
        /// act on it alone, while Position, Topmost, FixedSize, Visible and Hightlight act on both
        /// arrays.
        /// </summary>
        protected TemporaryGraphic[] _tempGraphicCrossHair = new TemporaryGraphic[0];

        /// <summary>
        /// The reference pose of the indicator. The Position setter moves every graphic so that its
        /// pose relative to this matrix stays the same.
        /// </summary>
        protected Matrix4 _objectPosition = Matrix4.Identity;
        /// <summary>
        /// A single size value whose meaning depends on the shape: the sphere and circle radius,
        /// half the side of the square face, the arrow or search vector length, the frame axis
        /// length, and the scale of the three tool shapes.
        /// </summary>
        protected double _objectRadius = 0;
        protected Color _objectColor = Color.Green;
        protected Color _crosshairColor = Color.White;
        /// <summary>
        /// Length and width feed CreateRectangle and CreateBox. The cylinder factory stores its
        /// height in _objectLength.
        /// </summary>
        protected double _objectLength = 0;
        protected double _objectWidth = 0;
        /// <summary>
        /// Copied onto each crosshair line when CreateSphereCrossHair draws it, which is why the
        /// crosshair starts hidden for every factory except CreateIndicator_SphereCrossHair.
        /// </summary>
        protected bool _showCrossHair = false;
        /// <summary>
        /// Only the box factory sets this, and only CreateBox reads it.
        /// </summary>
        protected double _objectHeight;
        /// <summary>
        /// The getter returns this stored flag and does not read the graphics back.
        /// </summary>
        protected bool _visible = true;

        /// <summary>
        /// Leaves every field at its default. The factory, or a subclass, must assign
        /// _graphicControl before any Create method runs, because those methods draw through it.
        /// </summary>
        protected IndicatorObject()
        {
        }

        /// <summary>
        /// Creates an indicator object that looks like a TemporaryGraphic object
        /// </summary>
        /// <param name="tempGraphic">Temporary graphic</param>
        public static IndicatorObject CreateIndicator_FromIndicator(TemporaryGraphic tempGraphic)
        {
            IndicatorObject indicator = new IndicatorObject();

            // The main graphic control is used here; the overloads that take a control also fall
            // back to it when they get null.
            indicator._graphicControl = Helper.GetMainGraphicControl();
            // The handler clears _graphicControl when the control is disposed, so later removals
            // skip the graphics instead of calling into a disposed control.
            indicator._graphicControl.Disposed += indicator._graphicControl_Disposed;

            indicator._objectType = IndicatorObjectType.None;
            // The given graphic's matrix becomes the reference pose, so the Position setter starts
            // from a relative offset of identity for it.
            indicator._objectPosition = tempGraphic.Matrix;
            indicator._objectRadius = 0;
            indicator._objectColor = tempGraphic.Color;
            indicator._showCrossHair = false;

            // No new shape is drawn: the given graphic is adopted as the only shape graphic, and
            // Remove or any later Create will remove it from the control.
            indicator._tempGraphicObjs = new TemporaryGraphic[] { tempGraphic };

            indicator.CreateSphereCrossHair(0.003);

            return (indicator);
        }

        /// <summary>
        /// Creates an indicator object from a RobotStudio part
        /// </summary>
        /// <param name="part">RobotStudio part</param>
        /// <param name="opacity">Object opacity (0..1)</param>
        public static IndicatorObject CreateIndicator_FromPart(Part part, double opacity)
        {
            IndicatorObject indicator = new IndicatorObject();

            indicator._graphicControl = Helper.GetMainGraphicControl();
            indicator._graphicControl.Disposed += indicator._graphicControl_Disposed;

            indicator._objectType = IndicatorObjectType.Part;
            // This is the same matrix CreateFromPart passes to DrawPart, so the drawn copy sits
            // exactly at the reference pose.
            indicator._objectPosition = part.Transform.GlobalMatrix;
            indicator._objectRadius = 0;
            // The part is painted with this colour while it is drawn, so blue is the colour the
            // copy appears in.
            indicator._objectColor = Color.Blue;
            indicator._showCrossHair = false;

            indicator.CreateFromPart(part, opacity);

            indicator.CreateSphereCrossHair(0.003);

            return (indicator);
        }

        /// <summary>
        /// Creates an indicator object from a list of RobotStudio parts
        /// </summary>
        /// <param name="partList">RobotStudio part list</param>
        /// <param name="opacity">Object opacity (0..1)</param>
        /// <param name="globalMatrix">Global Position for the parts</param>

        public static IndicatorObject CreateIndicator_FromPartList(List<Part> partList, double opacity, Matrix4 globalMatrix)
        {
            // Passing null makes the full overload fall back to the main graphic control.
            return CreateIndicator_FromPartList(partList, opacity, globalMatrix, null);
        }

        public static IndicatorObject CreateIndicator_FromPartList(List<Part> partList, double opacity, Matrix4 globalMatrix, GraphicControl gc)
        {
            IndicatorObject indicator = new IndicatorObject();
            // A null control falls back to the main graphic control before the Disposed
            // subscription, which would otherwise throw NullReferenceException.
            if (gc == null)
            { gc = Helper.GetMainGraphicControl(); }
            indicator._graphicControl = gc;
            indicator._graphicControl.Disposed += indicator._graphicControl_Disposed;

            indicator._objectType = IndicatorObjectType.PartList;
            // The reference pose comes from the caller, while each part is drawn at its own global
            // matrix. A later Position change therefore moves all parts together, keeping each
            // one's offset from globalMatrix.
            indicator._objectPosition = globalMatrix;
            indicator._objectRadius = 0;
            indicator._objectColor = Color.Blue;
            indicator._showCrossHair = false;

            // No crosshair is drawn for part lists, so ShowCrossHair and CrossHairColor find an
            // empty array and change nothing.
            indicator.CreateFromPartList(partList, opacity);

            return (indicator);
        }

        /// <summary>
        /// Creates an indicator object from a RobotStudio part with a custom selection color
        /// </summary>
        /// <param name="part">RobotStudio part</param>
        /// <param name="opacity">Object opacity (0..1)</param>
        /// <param name="indicatorColor">Custom color</param>
        public static IndicatorObject CreateIndicator_FromPart(Part part, double opacity, Color indicatorColor)
        {
            IndicatorObject indicator = CreateIndicator_FromPart(part, opacity);
            // The part was already drawn in blue; setting ObjectColor recolours the drawn copy.
            indicator.ObjectColor = indicatorColor;
            return (indicator);
        }

        /// <summary>
        /// Creates an indicator object from a RobotStudio part with a custom selection color and a custom selected edge index+color
        /// </summary>
        /// <param name="part">RobotStudio part</param>
        /// <param name="opacity">Object opacity (0..1)</param>
        /// <param name="indicatorColor">Selection color</param>
        /// <param name="selectedEdgeIndex">Index to select a specific edge of the part</param>
        /// <param name="selectedEdgeColor">Selection color of the specific selected edge</param>
        public static IndicatorObject CreateIndicator_FromPart(Part part, double opacity, Color indicatorColor, int selectedEdgeIndex, Color selectedEdgeColor)
        {
            // Unlike the three-argument overload, the selection colour is stored before drawing,
            // so the part is painted in indicatorColor directly rather than being recoloured
            // afterwards.
            IndicatorObject indicator = new IndicatorObject();

            indicator._graphicControl = Helper.GetMainGraphicControl();
            indicator._graphicControl.Disposed += indicator._graphicControl_Disposed;

            indicator._objectType = IndicatorObjectType.Part;
            indicator._objectPosition = part.Transform.GlobalMatrix;
            indicator._objectRadius = 0;
            indicator._objectColor = indicatorColor;
            indicator._showCrossHair = false;

            // This overload of CreateFromPart saves the part's own colour, draws with _objectColor
            // and then restores it, as the two-argument overload does.
            indicator.CreateFromPart(part, opacity, selectedEdgeIndex, selectedEdgeColor);

            indicator.CreateSphereCrossHair(0.003);

            return (indicator);
        }

        /// <summary>
        /// Creates an indicator object that looks like a NormalTool
        /// </summary>
        /// <param name="position">Center position</param>
        /// <param name="objSize">Object size</param>
        public static IndicatorObject CreateIndicator_NormalTool(Matrix4 position, double objSize)
        {
            IndicatorObject indicator = new IndicatorObject();

            indicator._graphicControl = Helper.GetMainGraphicControl();
            indicator._graphicControl.Disposed += indicator._graphicControl_Disposed;

            indicator._objectType = IndicatorObjectType.NormalTool;
            indicator._objectPosition = position;
            // objSize scales all three pieces of the tool drawn by CreateNormalTool and by the
            // position calculation it uses.
            indicator._objectRadius = objSize;
            // The tool shapes are drawn with an alpha of 150 over teal, so they appear partly
            // transparent.
            indicator._objectColor = Color.FromArgb(150, Color.Teal);
            indicator._showCrossHair = false;

            // Draws a cone, a cylinder and a box whose poses come from CalcNormalToolPositions,
            // replacing any shape graphics.
            indicator.CreateNormalTool();

            indicator.CreateSphereCrossHair(0.003);

            return (indicator);
        }

        /// <summary>
        /// Creates an indicator object that looks like a FaceTool
        /// </summary>
        /// <param name="position">Center position</param>
        /// <param name="objSize">Object size</param>
        public static IndicatorObject CreateIndicator_FaceTool(Matrix4 position, double objSize)
        {
            IndicatorObject indicator = new IndicatorObject();

            indicator._graphicControl = Helper.GetMainGraphicControl();
            indicator._graphicControl.Disposed += indicator._graphicControl_Disposed;

            indicator._objectType = IndicatorObjectType.FaceTool;
            indicator._objectPosition = position;
            indicator._objectRadius = objSize;
            indicator._objectColor = Color.FromArgb(150, Color.Teal);
            indicator._showCrossHair = false;

            // Same three-piece layout as the normal tool, but the first piece is a wide flat
            // cylinder instead of a cone.
            indicator.CreateFaceTool();

            indicator.CreateSphereCrossHair(0.003);

            return (indicator);
        }

        /// <summary>
        /// Creates an indicator object that looks like a SideTool
        /// </summary>
        /// <param name="position">Center position</param>
        /// <param name="objSize">Object size</param>
        public static IndicatorObject CreateIndicator_SideTool(Matrix4 position, double objSize)
        {
            IndicatorObject indicator = new IndicatorObject();

            indicator._graphicControl = Helper.GetMainGraphicControl();
            indicator._graphicControl.Disposed += indicator._graphicControl_Disposed;

            indicator._objectType = IndicatorObjectType.SideTool;
            indicator._objectPosition = position;
            indicator._objectRadius = objSize;
            indicator._objectColor = Color.FromArgb(150, Color.Teal);
            indicator._showCrossHair = false;

            // The side tool places its pieces half the size away from the pose, where the normal
            // and face tools use an eighth.
            indicator.CreateSideTool();

            indicator.CreateSphereCrossHair(0.003);

            return (indicator);
        }

        /// <summary>
        /// Creates an indicator object that looks like a sphere (with FixedSize == true)
        /// </summary>
        /// <param name="position">Center position</param>
        /// <param name="objSize">Object size</param>
        public static IndicatorObject CreateIndicator_Sphere(Matrix4 position, double objSize)
        {
            IndicatorObject indicator = new IndicatorObject();

            indicator._graphicControl = Helper.GetMainGraphicControl();
            indicator._graphicControl.Disposed += indicator._graphicControl_Disposed;

            indicator._objectType = IndicatorObjectType.Sphere;
            indicator._objectPosition = position;
            indicator._objectRadius = objSize;
            // Alpha 128 makes the sphere half transparent; the colour overload below keeps this
            // alpha.
            indicator._objectColor = Color.FromArgb(128, Color.Blue);
            indicator._showCrossHair = false;

            // Only the translation of the pose is used for the sphere, so its orientation has no
            // effect on the drawing.
            indicator.CreateSphere();

            indicator.CreateSphereCrossHair(0.003);

            // Set after the crosshair exists, so fixed size applies to the sphere and all three
            // crosshair lines.
            indicator.FixedSize = true;

            return (indicator);
        }

        /// <summary>
        /// Creates an indicator object that looks like a sphere (with FixedSize == true) with a custom color
        /// </summary>
        /// <param name="position">Center position</param>
        /// <param name="objSize">Object size</param>
        /// <param name="indicatorColor">Custom color (Alpha value is not used)</param>
        public static IndicatorObject CreateIndicator_Sphere(Matrix4 position, double objSize, Color indicatorColor)
        {
            IndicatorObject indicator = CreateIndicator_Sphere(position, objSize);
            // The alpha of the given colour is replaced by 128, as the sphere's default colour
            // uses; setting ObjectColor recolours the sphere already drawn.
            indicator.ObjectColor = Color.FromArgb(128, indicatorColor);
            return (indicator);
        }

        /// <summary>
        /// Creates an indicator object that looks like a circle
        /// </summary>
        /// <param name="position">Center position</param>
        /// <param name="objSize">Object size</param>
        public static IndicatorObject CreateIndicator_Circle(Matrix4 position, double objSize)
        {
            IndicatorObject indicator = new IndicatorObject();

            indicator._graphicControl = Helper.GetMainGraphicControl();
            indicator._graphicControl.Disposed += indicator._graphicControl_Disposed;

            indicator._objectType = IndicatorObjectType.Circle;
            indicator._objectPosition = position;
            // objSize is the circle radius; the circle lies in the frame of the given pose.
            indicator._objectRadius = objSize;
            indicator._objectColor = Color.Blue;
            indicator._showCrossHair = false;

            indicator.CreateCircle();

            indicator.CreateSphereCrossHair(0.003);

            return (indicator);
        }

        /// <summary>
        /// Creates an indicator object that looks like a square
        /// </summary>
        /// <param name="position">Center position</param>
        /// <param name="objSize">Object size</param>
        public static IndicatorObject CreateIndicator_SquareFace(Matrix4 position, double objSize)
        {
            IndicatorObject indicator = new IndicatorObject();

            indicator._graphicControl = Helper.GetMainGraphicControl();
            indicator._graphicControl.Disposed += indicator._graphicControl_Disposed;

            indicator._objectType = IndicatorObjectType.SquareFace;
            indicator._objectPosition = position;
            // objSize is half the side: an objSize of 0.05 gives a square 0.1 wide, centred on the
            // pose.
            indicator._objectRadius = objSize;
            indicator._objectColor = Color.Blue;
            indicator._showCrossHair = false;

            indicator.CreateSquareFace();

            indicator.CreateSphereCrossHair(0.003);

            return (indicator);
        }

        /// <summary>
        /// Creates an indicator object that looks like a rectangle
        /// </summary>
        /// <param name="position">Center position</param>
        /// <param name="objLength">Object length</param>
        /// <param name="objWidth">Object width</param>
        public static IndicatorObject CreateIndicator_Rectangle(Matrix4 position, double objLength, double objWidth)
        {
            // Chains through the control overload, which adds the blue default colour, to the full
            // overload.
            return (CreateIndicator_Rectangle(position, objLength, objWidth, Helper.GetMainGraphicControl()));
        }

        public static IndicatorObject CreateIndicator_Rectangle(Matrix4 position, double objLength, double objWidth, GraphicControl gc)
        {
            return (CreateIndicator_Rectangle(position, objLength, objWidth, Color.Blue, gc));
        }

        /// <summary>
        /// Only length and width are set; _objectRadius stays 0, which makes the first offset in
        /// CreateRectangle zero so the rectangle is centred by the half-length and half-width shift
        /// alone.
        /// </summary>
        public static IndicatorObject CreateIndicator_Rectangle(Matrix4 position, double objLength, double objWidth, Color createColor, GraphicControl gc)
        {
            IndicatorObject indicator = new IndicatorObject();
            if (gc == null)
            { gc = Helper.GetMainGraphicControl(); }
            indicator._graphicControl = gc;
            indicator._graphicControl.Disposed += indicator._graphicControl_Disposed;

            indicator._objectType = IndicatorObjectType.Rectangle;
            indicator._objectPosition = position;
            indicator._objectLength = objLength;
            indicator._objectWidth = objWidth;
            indicator._objectColor = createColor;
            indicator._showCrossHair = false;

            indicator.CreateRectangle();

            indicator.CreateSphereCrossHair(0.003);

            return (indicator);
        }
        /// <summary>
        /// The box reuses the Rectangle type, and ObjectSize has no case for it, so changing the
        /// size afterwards stores the value without redrawing. The size vector maps x, y and z to
        /// length, width and height.
        /// </summary>
        public static IndicatorObject CreateIndicator_Box(Matrix4 position, Vector3 size, Color createColor, GraphicControl gc)
        {
            IndicatorObject indicator = new IndicatorObject();
            if (gc == null)
            { gc = Helper.GetMainGraphicControl(); }
            indicator._graphicControl = gc;
            indicator._graphicControl.Disposed += indicator._graphicControl_Disposed;

            indicator._objectType = IndicatorObjectType.Rectangle;
            indicator._objectPosition = position;
            indicator._objectLength = size.x;
            indicator._objectWidth = size.y;
            indicator._objectHeight = size.z;
            indicator._objectColor = createColor;
            indicator._showCrossHair = false;

            indicator.CreateBox();

            indicator.CreateSphereCrossHair(0.003);

            return (indicator);
        }

        /// <summary>
        /// The height is stored in _objectLength and the radius in _objectRadius. No crosshair is
        /// drawn here, so ShowCrossHair has nothing to show.
        /// </summary>
        public static IndicatorObject CreateIndicator_Cylinder(Matrix4 center, double radius, double height)
        {
            IndicatorObject indicator = new IndicatorObject();

            indicator._graphicControl = Helper.GetMainGraphicControl();
            indicator._graphicControl.Disposed += indicator._graphicControl_Disposed;

            indicator._objectType = IndicatorObjectType.Cylinder;
            indicator._objectPosition = center;
            indicator._objectLength = height;
            indicator._objectRadius = radius;
            indicator._objectColor = Color.Blue;
            indicator._showCrossHair = false;

            indicator.CreateCyclinder();
            return indicator;
        }

        /// <summary>
        /// Creates an indicator object that looks like a reference frame (with FixedSize = false)
        /// </summary>
        /// <param name="position">Center position</param>
        /// <param name="objSize">Object size</param>
        public static IndicatorObject CreateIndicator_RefFrame(Matrix4 position, double objSize)
        {
            // Passes the main graphic control to the overload below.
            return CreateIndicator_RefFrame(position, objSize, Helper.GetMainGraphicControl());
        }
        /// <summary>
        /// gc must not be null. Unlike the other overloads that take a control there is no fallback
        /// here, and the Disposed subscription would throw NullReferenceException.
        /// </summary>
        public static IndicatorObject CreateIndicator_RefFrame(Matrix4 position, double objSize, GraphicControl gc)
        {
            IndicatorObject indicator = new IndicatorObject();

            indicator._graphicControl = gc;
            indicator._graphicControl.Disposed += indicator._graphicControl_Disposed;

            indicator._objectType = IndicatorObjectType.RefFrame;
            indicator._objectPosition = position;
            indicator._objectRadius = objSize;
            indicator._objectColor = Color.Blue;
            indicator._showCrossHair = false;

            // The three axis arrows are drawn with FixedSize false, so the frame scales with the
            // view.
            indicator.CreateRefFrame();

            indicator.CreateSphereCrossHair(0.003);

            return (indicator);
        }

        /// <summary>
        /// Creates an indicator object that looks like a RobotStudio frame
        /// </summary>
        /// <param name="position">Center position</param>
        /// <param name="objSize">Object size</param>
        public static IndicatorObject CreateIndicator_RSFrame(Matrix4 position, double objSize)
        {
            IndicatorObject indicator = new IndicatorObject();

            indicator._graphicControl = Helper.GetMainGraphicControl();
            indicator._graphicControl.Disposed += indicator._graphicControl_Disposed;

            indicator._objectType = IndicatorObjectType.RSFrame;
            indicator._objectPosition = position;
            indicator._objectRadius = objSize;
            indicator._objectColor = Color.Blue;
            indicator._showCrossHair = false;

            // One frame graphic is drawn by the control itself, with objSize passed as its size.
            indicator.CreateRSFrame();

            indicator.CreateSphereCrossHair(0.003);

            return (indicator);
        }

        /// <summary>
        /// Creates an indicator object that looks like a search vector
        /// </summary>
        /// <param name="position">Center position</param>
        /// <param name="objSize">Object size</param>
        public static IndicatorObject CreateIndicator_SearchVector(Matrix4 position, double objSize)
        {
            IndicatorObject indicator = new IndicatorObject();

            indicator._graphicControl = Helper.GetMainGraphicControl();
            indicator._graphicControl.Disposed += indicator._graphicControl_Disposed;

            indicator._objectType = IndicatorObjectType.SearchVector;
            indicator._objectPosition = position;
            indicator._objectRadius = objSize;
            indicator._objectColor = Color.Blue;
            indicator._showCrossHair = false;

            // Draws one red arrow of length objSize along the local x axis, with fixed size on.
            indicator.CreateSearchVector();

            indicator.CreateSphereCrossHair(0.003);

            return (indicator);
        }

        /// <summary>
        /// Creates an indicator object that looks like an arrow along the z axis (with FixedSize = true)
        /// </summary>
        /// <param name="position">Center position</param>
        /// <param name="objSize">Object size</param>
        public static IndicatorObject CreateIndicator_ArrowAlongZ(Matrix4 position, double objSize)
        {
            IndicatorObject indicator = new IndicatorObject();

            indicator._graphicControl = Helper.GetMainGraphicControl();
            indicator._graphicControl.Disposed += indicator._graphicControl_Disposed;

            indicator._objectType = IndicatorObjectType.ArrowAlongZ;
            indicator._objectPosition = position;
            indicator._objectRadius = objSize;
            indicator._objectColor = Color.Blue;
            indicator._showCrossHair = false;

            // Draws one arrow of length objSize along the local z axis in the object colour, with
            // fixed size on.
            indicator.CreateArrow();

            indicator.CreateSphereCrossHair(0.003);

            return (indicator);
        }

        /// <summary>
        /// Creates an indicator object that looks like an arrow between 2 points
        /// </summary>
        /// <param name="start">start point</param>
        /// <param name="end">end point</param>
        public static IndicatorObject CreateIndicator_Arrow(Vector3 start, Vector3 end)
        {
            // Default tip value 0.002 and width 2. ArrowTipLength triples the tip value, so the
            // tip drawn is 0.006, which is above the 0.004 minimum.
            return (CreateIndicator_Arrow(start, end, 0.002, 2));
        }

        /// <summary>
        /// Creates an indicator object that looks like an arrow between 2 points
        /// </summary>
        /// <param name="start">start point</param>
        /// <param name="end">end point</param>
        /// <param name="tipLength">arrow tip length</param>
        /// <param name="width">arrow width</param>
        public static IndicatorObject CreateIndicator_Arrow(Vector3 start, Vector3 end, double tipLength, double width)
        {
            IndicatorObject indicator = new IndicatorObject();

            indicator._graphicControl = Helper.GetMainGraphicControl();
            indicator._graphicControl.Disposed += indicator._graphicControl_Disposed;

            indicator._objectType = IndicatorObjectType.ArrowAlongZ;
            // The reference pose is built from the start point alone. _objectRadius stays 0
            // because the arrow length comes from the end point.
            indicator._objectPosition = new Matrix4(start);
            indicator._objectColor = Color.Gold;
            indicator._showCrossHair = false;

            // The end point is used once, when the arrow is drawn; it is not stored, so a later
            // redraw cannot rebuild this arrow.
            indicator.CreateArrow(end, tipLength, width);

            indicator.CreateSphereCrossHair(0.003);

            return (indicator);
        }

        /// <summary>
        /// Creates an indicator object that looks like a 3d text
        /// </summary>
        /// <param name="position">Center position</param>
        /// <param name="text">text to display</param>
        public static IndicatorObject CreateIndicator_Text(Matrix4 position, string text)
        {
            return CreateIndicator_Text(position, text, null);
        }

        public static IndicatorObject CreateIndicator_Text(Matrix4 position, string text, GraphicControl gc)
        {
            IndicatorObject indicator = new IndicatorObject();
            // A null control falls back to the main graphic control.
            if (gc == null)
            {
                indicator._graphicControl = Helper.GetMainGraphicControl();
            }
            else
            {
                indicator._graphicControl = gc;
            }

            
            indicator._graphicControl.Disposed += indicator._graphicControl_Disposed;

            // Text is tagged ArrowAlongZ. No crosshair is drawn, and _showCrossHair keeps its
            // default of false.
            indicator._objectType = IndicatorObjectType.ArrowAlongZ;
            indicator._objectPosition = position;
            indicator._objectColor = Color.Gold;

            // The text is placed at the translation of the pose only, with fixed size off.
            indicator.CreateText(text);

            return (indicator);
        }

        /// <summary>
        /// Creates an indicator object that looks like a cross hair
        /// </summary>
        /// <param name="position">Center position</param>
        /// <param name="objSize">Object size</param>
        public static IndicatorObject CreateIndicator_SphereCrossHair(Matrix4 position, double objSize)
        {
            // Only a crosshair is drawn, and it is shown at once. _tempGraphicObjs stays empty, so
            // Topmost and FixedSize read false and ObjectColor changes nothing visible; its colour
            // comes from CrossHairColor, white by default, not from the blue stored here.
            IndicatorObject indicator = new IndicatorObject();

            indicator._graphicControl = Helper.GetMainGraphicControl();
            indicator._graphicControl.Disposed += indicator._graphicControl_Disposed;

            indicator._objectType = IndicatorObjectType.SphereCrossHair;
            indicator._objectPosition = position;
            indicator._objectRadius = objSize;
            indicator._objectColor = Color.Blue;
            indicator._showCrossHair = true;

            indicator.CreateSphereCrossHair(objSize);

            return (indicator);
        }
        /// <summary>
        /// Moving the indicator keeps every graphic's pose relative to the reference pose. For
        /// example, with the pose at x = 1 and a graphic at x = 1.2, the offset is 0.2; setting the
        /// pose to x = 2 puts the graphic at x = 2.2.
        /// </summary>
        public Matrix4 Position
        {
            get
            {
                return _objectPosition;
            }
            set
            {
                try
                {
                    // A pose nearly equal to the current one is ignored, so nothing is recomputed
                    // or moved.
                    if (_objectPosition.AlmostEquals(value) == false)
                    {
                        // All offsets are taken before the pose changes, because they must be
                        // computed from the inverse of the old pose.
                        Matrix4[] rel1 = new Matrix4[_tempGraphicObjs.Length];
                        Matrix4[] rel2 = new Matrix4[_tempGraphicCrossHair.Length];

                        for (int ii = 0; ii < _tempGraphicObjs.Length; ii++)
                        {
                            rel1[ii] = _objectPosition.Inverse().Multiply(_tempGraphicObjs[ii].Matrix);
                        }
                        for (int ii = 0; ii < _tempGraphicCrossHair.Length; ii++)
                        {
                            rel2[ii] = _objectPosition.Inverse().Multiply(_tempGraphicCrossHair[ii].Matrix);
                        }
                        // Assigned only after both offset arrays are filled. If an exception is
                        // thrown while the graphics are moved, it is logged, and the new pose may
                        // already be stored while some graphics have not moved.
                        _objectPosition = value;
                        for (int ii = 0; ii < _tempGraphicObjs.Length; ii++)
                        {
                            _tempGraphicObjs[ii].Matrix = _objectPosition.Multiply(rel1[ii]);
                        }

                        for (int ii = 0; ii < _tempGraphicCrossHair.Length; ii++)
                        {
                            _tempGraphicCrossHair[ii].Matrix = _objectPosition.Multiply(rel2[ii]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged and not rethrown, so callers setting Position never see
                    // an exception from here.
                    Helper.OutputLog(ex);
                }
            }
        }
        /// <summary>
        /// Shows or hides only the crosshair lines and has no effect on the shape graphics. Setting
        /// Visible later overrides this, because Visible applies its value to the crosshair as
        /// well.
        /// </summary>
        public bool ShowCrossHair
        {
            get
            {
                return _showCrossHair;
            }
            set
            {
                _showCrossHair = value;
                for (int ii = 0; ii < _tempGraphicCrossHair.Length; ii++)
                {
                    _tempGraphicCrossHair[ii].Visible = _showCrossHair;
                }
            }
        }
        /// <summary>
        /// Stored in _objectRadius. A different value redraws the shape through its Create method
        /// at the current pose and colour; types without a case, such as parts, rectangles, boxes
        /// and cylinders, only store the number.
        /// </summary>
        public double ObjectSize
        {
            get
            {
                return _objectRadius;
            }
            set
            {
                // Exact comparison, so setting the same size does not redraw.
                if (_objectRadius != value)
                {
                    _objectRadius = value;
                    switch (_objectType)
                    {
                        case IndicatorObjectType.NormalTool:
                            CreateNormalTool();
                            break;
                        case IndicatorObjectType.FaceTool:
                            CreateFaceTool();
                            break;
                        case IndicatorObjectType.SideTool:
                            CreateSideTool();
                            break;
                        case IndicatorObjectType.Sphere:
                            CreateSphere();
                            break;
                        case IndicatorObjectType.Circle:
                            CreateCircle();
                            break;
                        case IndicatorObjectType.SquareFace:
                            CreateSquareFace();
                            break;
                        case IndicatorObjectType.RefFrame:
                            CreateRefFrame();
                            break;
                        case IndicatorObjectType.RSFrame:
                            CreateRSFrame();
                            break;
                        case IndicatorObjectType.SearchVector:
                            CreateSearchVector();
                            break;
                        case IndicatorObjectType.ArrowAlongZ:
                            CreateArrow();
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Recolours the shape graphics only; the crosshair keeps CrossHairColor. On a reference
        /// frame this replaces the three axis colours with one colour.
        /// </summary>
        public Color ObjectColor
        {
            get
            {
                return _objectColor;
            }
            set
            {
                if (_objectColor != value)
                {
                    _objectColor = value;
                    for (int ii = 0; ii < _tempGraphicObjs.Length; ii++)
                    {
                        _tempGraphicObjs[ii].Color = _objectColor;
                    }
                }
            }
        }
        /// <summary>
        /// Recolours the existing crosshair lines. The stored colour is also used whenever
        /// CreateSphereCrossHair draws them again.
        /// </summary>
        public Color CrossHairColor
        {
            get
            {
                return _crosshairColor;
            }
            set
            {
                if (_crosshairColor != value)
                {
                    _crosshairColor = value;
                    for (int ii = 0; ii < _tempGraphicCrossHair.Length; ii++)
                    {
                        _tempGraphicCrossHair[ii].Color = _crosshairColor;
                    }
                }
            }
        }
        /// <summary>
        /// The getter reads only the first shape graphic and returns false when there is none. The
        /// setter applies to every graphic in both arrays.
        /// </summary>
        public bool Topmost
        {
            get
            {
                return ((_tempGraphicObjs.Length > 0) && (_tempGraphicObjs[0] != null) && _tempGraphicObjs[0].Topmost);
            }
            set
            {
                foreach (TemporaryGraphic tg in _tempGraphicObjs)
                {
                    tg.Topmost = value;
                }
                foreach (TemporaryGraphic tg in _tempGraphicCrossHair)
                {
                    tg.Topmost = value;
                }
            }
        }
        /// <summary>
        /// Read from the first shape graphic, so an indicator with only a crosshair reports false
        /// even after the setter has run. The setter applies to every graphic in both arrays.
        /// </summary>
        public bool FixedSize
        {
            get
            {
                return (_tempGraphicObjs.Length > 0) && (_tempGraphicObjs[0] != null) && _tempGraphicObjs[0].FixedSize;
            }
            set
            {
                foreach (TemporaryGraphic tg in _tempGraphicObjs)
                {
                    tg.FixedSize = value;
                }
                foreach (TemporaryGraphic tg in _tempGraphicCrossHair)
                {
                    tg.FixedSize = value;
                }
            }
        }
        /// <summary>
        /// The stored flag is updated before the graphics, so the getter reports the new value even
        /// if a graphic throws. The crosshair gets the same value whatever ShowCrossHair says.
        /// </summary>
        public bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                _visible = value;
                try
                {
                    foreach (TemporaryGraphic tg in _tempGraphicObjs)
                    {
                        tg.Visible = _visible;
                    }
                    foreach (TemporaryGraphic tg in _tempGraphicCrossHair)
                    {
                        tg.Visible = _visible;
                    }
                }
                catch (Exception ex)
                {
                    Helper.OutputLog(ex);
                }
            }
        }
        /// <summary>
        /// Null once the control has been disposed.
        /// </summary>
        public GraphicControl ContainingGraphicControl
        {
            get { return _graphicControl; }
        }

        /// <summary>
        /// Highlights/unhighlights the object
        /// </summary>
        /// <param name="highlight">true to highlight, false to unhighlight</param>
        public void Hightlight(bool highlight)
        {
            //Highlights/unhighlights the indicator object.
            try
            {
                // Both arrays are highlighted. An exception from any graphic is logged, and the
                // graphics after it in the loop are left unchanged.
                foreach (TemporaryGraphic tg in _tempGraphicObjs)
                {
                    tg.Highlight(highlight);
                }
                foreach (TemporaryGraphic tg in _tempGraphicCrossHair)
                {
                    tg.Highlight(highlight);
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }
        /// <summary>
        /// Highlights with a given colour. Unlike the overload above, exceptions from Highlight
        /// reach the caller.
        /// </summary>
        public void Hightlight(bool highlight, Color color)
        {
            foreach (TemporaryGraphic tg in _tempGraphicObjs)
            {
                tg.Highlight(highlight, color);
            }
            foreach (TemporaryGraphic tg in _tempGraphicCrossHair)
            {
                tg.Highlight(highlight, color);
            }
        }
        /// <summary>
        /// Virtual so subclasses can remove graphics of their own. Removes the shape and then the
        /// crosshair. When the control is already disposed, both removals do nothing and the arrays
        /// keep their contents.
        /// </summary>
        public virtual void Remove()
        {
            RemoveTempGraphic();
            RemoveCrosshair();

            if (_graphicControl != null)
            {
                // Refresh should get rid of the temporary graphics.
                _graphicControl.TemporaryGraphics.Update();
            }
        }
        /// <summary>
        /// Saves the part's own colour, sets it to _objectColor just for the DrawPart call and
        /// restores it afterwards, so the drawn copy has the indicator colour while the part keeps
        /// its own.
        /// </summary>
        protected void CreateFromPart(Part part, double opacity)
        {
            RemoveTempGraphic();
            RemoveCrosshair();

            _tempGraphicObjs = new TemporaryGraphic[1];

            Color partColor = part.Color;

            part.Color = _objectColor;
            _tempGraphicObjs[0] = _graphicControl.TemporaryGraphics.DrawPart(part.Transform.GlobalMatrix, part, opacity);
            part.Color = partColor;

        }
        /// <summary>
        /// Stores indicatorColor as the object colour and paints the part with it. Unlike the other
        /// two overloads, the part's own colour is not restored after drawing.
        /// </summary>
        protected void CreateFromPart(Part part, double opacity, Color indicatorColor)
        {
            RemoveTempGraphic();
            RemoveCrosshair();

            _tempGraphicObjs = new TemporaryGraphic[1];
            _objectColor = indicatorColor;
            part.Color = _objectColor;

            _tempGraphicObjs[0] = _graphicControl.TemporaryGraphics.DrawPart(part.Transform.GlobalMatrix, part, opacity);
        }
        /// <summary>
        /// Draws the part in _objectColor and restores the part's own colour, as the two-argument
        /// overload does.
        /// </summary>
        protected void CreateFromPart(Part part, double opacity, int selectedEdgeIndex, Color selectedEdgeColor)
        {
            RemoveTempGraphic();
            RemoveCrosshair();

            _tempGraphicObjs = new TemporaryGraphic[1];

            Color partColor = part.Color;
            part.Color = _objectColor;

            _tempGraphicObjs[0] = _graphicControl.TemporaryGraphics.DrawPart(part.Transform.GlobalMatrix, part, opacity);
            part.Color = partColor;

        }
        /// <summary>
        /// Each part is drawn at its own global matrix and opacity. An empty list gives an empty
        /// shape array.
        /// </summary>
        protected void CreateFromPartList(List<Part> partList, double opacity)
        {
            RemoveTempGraphic();
            RemoveCrosshair();

            // Parts without geometry are left out, so every slot holds a graphic.
            List<TemporaryGraphic> graphics = new List<TemporaryGraphic>();

            for (int ii = 0; ii < partList.Count; ii++)
            {
                Part part = partList[ii];
                // Parts without geometry are skipped, so the array can hold fewer graphics than
                // the list has parts.
                if (part.HasGeometry)
                {
                    graphics.Add(_graphicControl.TemporaryGraphics.DrawPart(part.Transform.GlobalMatrix, part, opacity));
                }
            }
            _tempGraphicObjs = graphics.ToArray();
        }
        /// <summary>
        /// Builds the normal tool from a cone, a cylinder and a box. Sizes divide the size r by 64,
        /// 16, 8 and 4. With r = 0.1 the cone gets 0.0015625 and 0.0125, the cylinder 0.00625 and
        /// 0.075, and the box is 0.05 by 0.0125 by 0.0125.
        /// </summary>
        protected void CreateNormalTool()
        {
            RemoveTempGraphic();
            RemoveCrosshair();

            _tempGraphicObjs = new TemporaryGraphic[3];
            Matrix4[] boxPosition = new Matrix4[3];
            // The pose is passed by ref only so the three poses can be derived from it; the method
            // assigns the three output poses and leaves the pose unchanged.
            CalcNormalToolPositions(ref _objectPosition, ref boxPosition[0], ref boxPosition[1], ref boxPosition[2]);
            _tempGraphicObjs[0] = _graphicControl.TemporaryGraphics.DrawCone(boxPosition[0], _objectRadius / (10 * 6.4), (_objectRadius / 2) / 4, _objectColor);
            // The cylinder length r - r/4 equals the z offset CalcNormalToolPositions gives the
            // box pose, so the box sits at the far end of the cylinder.
            _tempGraphicObjs[1] = _graphicControl.TemporaryGraphics.DrawCylinder(boxPosition[1], _objectRadius / (10 * 1.6), _objectRadius - _objectRadius / (10 * 0.4), _objectColor);
            _tempGraphicObjs[2] = _graphicControl.TemporaryGraphics.DrawBox(boxPosition[2], new Vector3((_objectRadius / 2), _objectRadius / (10 * 0.8), _objectRadius / (10 * 0.8)), _objectColor);
        }
        /// <summary>
        /// Same as the normal tool except the first piece is a cylinder with r/4 and r/8. With r =
        /// 0.1 these are 0.025 and 0.0125.
        /// </summary>
        protected void CreateFaceTool()
        {
            RemoveTempGraphic();
            RemoveCrosshair();

            _tempGraphicObjs = new TemporaryGraphic[3];
            Matrix4[] boxPosition = new Matrix4[3];
            CalcFaceToolPositions(ref _objectPosition, ref boxPosition[0], ref boxPosition[1], ref boxPosition[2]);
            _tempGraphicObjs[0] = _graphicControl.TemporaryGraphics.DrawCylinder(boxPosition[0], _objectRadius / 4, _objectRadius / (10 * 0.8), _objectColor);
            _tempGraphicObjs[1] = _graphicControl.TemporaryGraphics.DrawCylinder(boxPosition[1], _objectRadius / (10 * 1.6), _objectRadius - _objectRadius / (10 * 0.4), _objectColor);
            _tempGraphicObjs[2] = _graphicControl.TemporaryGraphics.DrawBox(boxPosition[2], new Vector3((_objectRadius / 2), _objectRadius / (10 * 0.8), _objectRadius / (10 * 0.8)), _objectColor);
        }
        /// <summary>
        /// Pieces for the side tool. The first cylinder gets r/4 and r/2, and the second cylinder's
        /// length is r - 5r/8 = 3r/8, the same offset CalcSideToolPositions gives the box pose.
        /// With r = 0.1 that is 0.0375.
        /// </summary>
        protected void CreateSideTool()
        {
            RemoveTempGraphic();
            RemoveCrosshair();

            _tempGraphicObjs = new TemporaryGraphic[3];
            Matrix4[] boxPosition = new Matrix4[3];
            CalcSideToolPositions(ref _objectPosition, ref boxPosition[0], ref boxPosition[1], ref boxPosition[2]);

            _tempGraphicObjs[0] = _graphicControl.TemporaryGraphics.DrawCylinder(boxPosition[0], _objectRadius / 4, _objectRadius / 2, _objectColor);
            _tempGraphicObjs[1] = _graphicControl.TemporaryGraphics.DrawCylinder(boxPosition[1], _objectRadius / (10 * 1.6), _objectRadius - 5 * (_objectRadius / (10 * 0.8)), _objectColor);
            _tempGraphicObjs[2] = _graphicControl.TemporaryGraphics.DrawBox(boxPosition[2], new Vector3((_objectRadius / 2), _objectRadius / (10 * 0.8), _objectRadius / (10 * 0.8)), _objectColor);
        }
        /// <summary>
        /// Only the translation of the pose is passed, so any rotation is ignored.
        /// </summary>
        protected void CreateSphere()
        {
            RemoveTempGraphic();
            RemoveCrosshair();

            _tempGraphicObjs = new TemporaryGraphic[1];
            _tempGraphicObjs[0] = _graphicControl.TemporaryGraphics.DrawSphere(_objectPosition.Translation, _objectRadius, _objectColor);
        }
        protected void CreateCircle()
        {
            RemoveTempGraphic();
            RemoveCrosshair();
            _tempGraphicObjs = new TemporaryGraphic[1];
            // The circle uses the full pose, so it lies in that frame, with _objectRadius as its
            // radius.
            _tempGraphicObjs[0] = _graphicControl.TemporaryGraphics.DrawCircle(_objectPosition, _objectRadius, 5, _objectColor);
        }
        protected void CreateSquareFace()
        {
            //Create a square centered at the specified position

            RemoveTempGraphic();
            RemoveCrosshair();

            // A part is built only to carry a surface body for DrawPart; the drawn graphic is kept
            // and the part is not stored.
            Part part = new Part();

            Matrix4 newTransform = _objectPosition;
            // Shifts the body origin by -r in local x and y, half the 2r side, so the square is
            // centred on the pose.
            newTransform.TranslateLocal(-_objectRadius, -_objectRadius, 0);

            Body body = Body.CreateSurfaceRectangle(Matrix4.Identity, (2 * _objectRadius), (2 * _objectRadius));
            part.Bodies.Add(body);
            part.Color = _objectColor;

            part.Transform.GlobalMatrix = newTransform;

            _tempGraphicObjs = new TemporaryGraphic[1];
            // Drawn at opacity 0.5, regardless of the colour's alpha.
            _tempGraphicObjs[0] = _graphicControl.TemporaryGraphics.DrawPart(part.Transform.GlobalMatrix, part, 0.5);
        }
        protected void CreateRectangle()
        {
            RemoveTempGraphic();
            RemoveCrosshair();

            Part part = new Part();

            Matrix4 newTransform = _objectPosition;
            // This first shift uses _objectRadius, which the rectangle factories leave at 0, so it
            // normally has no effect.
            newTransform.TranslateLocal(-_objectRadius, -_objectRadius, 0);

            Body body = Body.CreateSurfaceRectangle(Matrix4.Identity, _objectLength, _objectWidth);
            part.Bodies.Add(body);
            part.Color = _objectColor;
            // Centres the rectangle by half its length and width. With length 0.2 and width 0.1
            // the origin moves by (-0.1, -0.05, 0).
            newTransform.TranslateLocal(new Vector3(-_objectLength / 2, -_objectWidth / 2, 0));

            part.Transform.GlobalMatrix = newTransform;

            _tempGraphicObjs = new TemporaryGraphic[1];
            _tempGraphicObjs[0] = _graphicControl.TemporaryGraphics.DrawPart(part.Transform.GlobalMatrix, part, 0.5);
        }
        protected void CreateBox()
        {
            RemoveTempGraphic();
            RemoveCrosshair();
            _tempGraphicObjs = new TemporaryGraphic[1];
            // The box is drawn at the full pose with the stored length, width and height as its
            // size vector.
            _tempGraphicObjs[0] = _graphicControl.TemporaryGraphics.DrawBox(_objectPosition, new Vector3(_objectLength, _objectWidth, _objectHeight), _objectColor);
        }

        protected void CreateCyclinder()
        {
            RemoveTempGraphic();
            RemoveCrosshair();
            _tempGraphicObjs = new TemporaryGraphic[1];
            // The radius comes from _objectRadius and the height from _objectLength.
            _tempGraphicObjs[0] = _graphicControl.TemporaryGraphics.DrawCylinder(_objectPosition, _objectRadius, _objectLength, _objectColor);

        }
        /// <summary>
        /// Draws three arrows of length r along the local x, y and z axes, coloured tomato, green
        /// and blue. As in CreateArrow(end, ...), the end point is passed first, so each arrow runs
        /// from the origin to the axis tip.
        /// </summary>
        protected void CreateRefFrame()
        {
            RemoveTempGraphic();
            RemoveCrosshair();

            Matrix4 m1;
            Matrix4 m2;

            _tempGraphicObjs = new TemporaryGraphic[3];
            m1 = _objectPosition;
            m2 = _objectPosition;
            m2.TranslateLocal(_objectRadius, 0.0, 0.0);
            // ArrowTipLength(0.005) gives a tip of 0.015, used for all three arrows.
            _tempGraphicObjs[0] = _graphicControl.TemporaryGraphics.DrawArrow(m2.Translation, m1.Translation, ArrowTipLength(0.005), 5.0, Color.Tomato);
            // Each arrow scales with the view, unlike the search vector and the z arrow.
            _tempGraphicObjs[0].FixedSize = false;
            m1 = _objectPosition;
            m2 = _objectPosition;
            m2.TranslateLocal(0.0, _objectRadius, 0.0);
            _tempGraphicObjs[1] = _graphicControl.TemporaryGraphics.DrawArrow(m2.Translation, m1.Translation, ArrowTipLength(0.005), 5.0, Color.Green);
            _tempGraphicObjs[1].FixedSize = false;
            m1 = _objectPosition;
            m2 = _objectPosition;
            m2.TranslateLocal(0.0, 0.0, _objectRadius);
            _tempGraphicObjs[2] = _graphicControl.TemporaryGraphics.DrawArrow(m2.Translation, m1.Translation, ArrowTipLength(0.005), 5.0, Color.Blue);
            _tempGraphicObjs[2].FixedSize = false;

        }
        protected void CreateRSFrame()
        {
            RemoveTempGraphic();
            RemoveCrosshair();

            _tempGraphicObjs = new TemporaryGraphic[1];
            // One frame graphic at the pose; _objectRadius is passed as its size.
            _tempGraphicObjs[0] = _graphicControl.TemporaryGraphics.DrawFrame(_objectPosition, _objectRadius, 3);
        }
        protected void CreateSearchVector()
        {
            //Create a directional arrow along the x axis

            RemoveTempGraphic();
            RemoveCrosshair();

            Matrix4 m1;
            Matrix4 m2;

            m1 = _objectPosition;
            m2 = _objectPosition;

            _tempGraphicObjs = new TemporaryGraphic[1];
            // m1 becomes the end point r along local x and m2 stays at the pose as the start. With
            // r = 0.1 the arrow is 0.1 long.
            m1.TranslateLocal(_objectRadius, 0, 0);
            // Always red, so the search vector ignores _objectColor until ObjectColor is set.
            _tempGraphicObjs[0] = _graphicControl.TemporaryGraphics.DrawArrow(m2.Translation, m1.Translation, ArrowTipLength(0.005), 5, Color.Red);
            _tempGraphicObjs[0].FixedSize = true;
        }
        protected void CreateArrow()
        {
            //Create a directional arrow along the z axis

            RemoveTempGraphic();
            RemoveCrosshair();

            Matrix4 m1;
            Matrix4 m2;

            m1 = _objectPosition;
            m2 = _objectPosition;
            // m2 is the end point r along local z; m1 stays at the pose as the start.
            m2.TranslateLocal(0, 0, _objectRadius);

            _tempGraphicObjs = new TemporaryGraphic[1];
            _tempGraphicObjs[0] = _graphicControl.TemporaryGraphics.DrawArrow(m2.Translation, m1.Translation, ArrowTipLength(0.005), 5, _objectColor);
            _tempGraphicObjs[0].FixedSize = true;
        }
        protected void CreateArrow(Vector3 end, double tipLength, double width)
        {
            //Create a directional arrow between the start position and the end point

            RemoveTempGraphic();
            RemoveCrosshair();

            Matrix4 posStart = _objectPosition;

            _tempGraphicObjs = new TemporaryGraphic[1];
            // The tip is three times tipLength, at least 0.004. Only the start point's translation
            // is used.
            _tempGraphicObjs[0] = _graphicControl.TemporaryGraphics.DrawArrow(end, posStart.Translation, ArrowTipLength(tipLength), width, _objectColor);
            _tempGraphicObjs[0].FixedSize = false;
        }
        /// <summary>
        /// Removes only the crosshair, so it can run after a Create method without disturbing the
        /// shape. Each line runs from +size to -size on one axis around the origin, 2 * size long,
        /// and its matrix is then set to the pose so the lines sit on it. The Position setter then
        /// moves them with the indicator.
        /// </summary>
        protected void CreateSphereCrossHair(double size)
        {
            //Create a crosshair to describe the object

            RemoveCrosshair();

            _tempGraphicCrossHair = new TemporaryGraphic[3];
            Matrix4 m1 = Matrix4.Identity;
            Matrix4 m2 = Matrix4.Identity;

            //x lat
            m1.TranslateLocal(size, 0, 0);
            m2.TranslateLocal(-size, 0, 0);
            _tempGraphicCrossHair[0] = _graphicControl.TemporaryGraphics.DrawLine(m1.Translation, m2.Translation, 4, _crosshairColor);
            _tempGraphicCrossHair[0].Visible = _showCrossHair;
            // Setting the matrix after drawing places the line at the pose; lines drawn the same
            // way keep their offset when Position changes.
            _tempGraphicCrossHair[0].Matrix = _objectPosition;

            //y lat
            m1 = Matrix4.Identity;
            m2 = Matrix4.Identity;
            m1.TranslateLocal(0, size, 0);
            m2.TranslateLocal(0, -size, 0);
            _tempGraphicCrossHair[1] = _graphicControl.TemporaryGraphics.DrawLine(m1.Translation, m2.Translation, 4, _crosshairColor);
            _tempGraphicCrossHair[1].Visible = _showCrossHair;
            _tempGraphicCrossHair[1].Matrix = _objectPosition;

            //z lat
            m1 = Matrix4.Identity;
            m2 = Matrix4.Identity;
            m1.TranslateLocal(0, 0, size);
            m2.TranslateLocal(0, 0, -size);
            _tempGraphicCrossHair[2] = _graphicControl.TemporaryGraphics.DrawLine(m1.Translation, m2.Translation, 4, _crosshairColor);
            _tempGraphicCrossHair[2].Visible = _showCrossHair;
            _tempGraphicCrossHair[2].Matrix = _objectPosition;
        }
        /// <summary>
        /// Draws a single white line of length size from the pose along its local z axis, in world
        /// coordinates. The colour is fixed white and does not use _crosshairColor, though a later
        /// CrossHairColor change still recolours it.
        /// </summary>
        protected void CreateArrowCrossHair(double size)
        {
            //Create a crosshair to describe the object

            RemoveCrosshair();

            _tempGraphicCrossHair = new TemporaryGraphic[1];
            double arrLength = size;
            Matrix4 posStart = _objectPosition;
            Matrix4 posEnd = _objectPosition;
            posEnd.TranslateLocal(0, 0, arrLength);
            _tempGraphicCrossHair[0] = _graphicControl.TemporaryGraphics.DrawLine(posStart.Translation, posEnd.Translation, 4, Color.White);
            _tempGraphicCrossHair[0].Visible = _showCrossHair;
        }
        protected void CreateText(string text)
        {
            RemoveTempGraphic();
            RemoveCrosshair();

            _tempGraphicObjs = new TemporaryGraphic[1];

            // The text sits at the translation of the pose, so rotation does not affect it.
            _tempGraphicObjs[0] = _graphicControl.TemporaryGraphics.DrawText(_objectPosition.Translation, text);
            _tempGraphicObjs[0].FixedSize = false;
        }
        /// <summary>
        /// Returns three times the given value, never less than 0.004. For example 0.005 gives
        /// 0.015, while 0.001 gives 0.003, which is raised to 0.004.
        /// </summary>
        protected double ArrowTipLength(double ArrowWidth)
        {
            double value = 3.0 * ArrowWidth;
            if (value < 0.004)
            {
                value = 0.004;
            }
            return value;
        }
        /// <summary>
        /// Computes the cone, cylinder and box poses for the normal tool. m1 moves -r/8 along local
        /// z. m2 has its y and z members negated by Reverse, then moves r/8 along its own local z.
        /// m3 starts from m2, moves r - r/4 along z and -r/16 along y and x. With r = 0.1 those are
        /// 0.075 and -0.00625.
        /// </summary>
        protected void CalcNormalToolPositions(ref Matrix4 Position, ref Matrix4 m1, ref Matrix4 m2, ref Matrix4 m3)
        {
            m1 = Position;
            m1.TranslateLocal(0, 0, -_objectRadius / (10 * 0.8));

            m2 = Position;
            // Reverse is applied to the members of _objectPosition, not of the Position argument;
            // every caller passes _objectPosition, so both are the same.
            m2.y = Reverse(_objectPosition.y);
            m2.z = Reverse(_objectPosition.z);
            m2.TranslateLocal(0, 0, _objectRadius / (10 * 0.8));

            m3 = m2;
            m3.TranslateLocal(0, 0, _objectRadius - _objectRadius / 4);
            m3.TranslateLocal(0, -_objectRadius / (10 * 1.6), 0);
            m3.TranslateLocal(-_objectRadius / (10 * 1.6), 0, 0);

        }
        /// <summary>
        /// Same pattern as the normal tool, but m1 and m2 move by r/2 and m3 moves by r - 5r/8
        /// along z. With r = 0.1 these are 0.05 and 0.0375.
        /// </summary>
        protected void CalcSideToolPositions(ref Matrix4 Position, ref Matrix4 m1, ref Matrix4 m2, ref Matrix4 m3)
        {
            m1 = Position;
            m1.TranslateLocal(0, 0, -_objectRadius / (2));

            m2 = Position;
            m2.y = Reverse(_objectPosition.y);
            m2.z = Reverse(_objectPosition.z);
            m2.TranslateLocal(0, 0, _objectRadius / (2));

            m3 = m2;
            m3.TranslateLocal(0, 0, _objectRadius - 5 * (_objectRadius / (10 * 0.8)));
            m3.TranslateLocal(0, -_objectRadius / (10 * 1.6), 0);
            m3.TranslateLocal(-_objectRadius / (10 * 1.6), 0, 0);

        }
        /// <summary>
        /// Same offsets as the normal tool: r/8 for the first two poses, r - r/4 along z and -r/16
        /// along y and x for the box.
        /// </summary>
        protected void CalcFaceToolPositions(ref Matrix4 Position, ref Matrix4 m1, ref Matrix4 m2, ref Matrix4 m3)
        {
            m1 = Position;
            m1.TranslateLocal(0, 0, -_objectRadius / (10 * 0.8));

            m2 = Position;
            m2.y = Reverse(_objectPosition.y);
            m2.z = Reverse(_objectPosition.z);
            m2.TranslateLocal(0, 0, _objectRadius / (10 * 0.8));

            m3 = m2;
            m3.TranslateLocal(0, 0, _objectRadius - _objectRadius / 4);
            m3.TranslateLocal(0, -_objectRadius / (10 * 1.6), 0);
            m3.TranslateLocal(-_objectRadius / (10 * 1.6), 0, 0);
        }
        /// <summary>
        /// Clearing the field makes the removal methods skip their work, since the graphics belong
        /// to a control that has been disposed.
        /// </summary>
        protected void _graphicControl_Disposed(object sender, EventArgs e)
        {
            //The graphic control to which the indicator is connected is removed.
            _graphicControl = null;
        }
        /// <summary>
        /// Negates x, y and z and keeps w unchanged; for (1, 2, 3, 0) it gives (-1, -2, -3, 0).
        /// </summary>
        protected Vector4 Reverse(Vector4 v)
        {
            return new Vector4(-v.x, -v.y, -v.z, v.w);
        }
        protected void RemoveTempGraphic()
        {

            //Removes the "normal" temporary graphics.
            if (_graphicControl != null)
            {
                // Each removal is in its own try, so one failure is logged at debug level and the
                // rest are still removed.
                foreach (TemporaryGraphic tg in _tempGraphicObjs)
                {
                    try
                    {
                        _graphicControl.TemporaryGraphics.Remove(tg);
                    }
                    catch (Exception ex)
                    {
                        Helper.OutputLogDebug(ex);
                    }
                }
                // The array is emptied only when a control is present, so the properties find no
                // stale graphics afterwards.
                _tempGraphicObjs = new TemporaryGraphic[0];
            }
        }
        protected void RemoveCrosshair()
        {
            //Removes the cross hair temporary graphics.
            if (_graphicControl != null)
            {
                // As for the shape graphics, each line is removed on its own, but failures here go
                // to the normal log.
                foreach (TemporaryGraphic tg in _tempGraphicCrossHair)
                {
                    try
                    {
                        _graphicControl.TemporaryGraphics.Remove(tg);
                    }
                    catch (Exception ex)
                    {
                        Helper.OutputLog(ex);
                    }
                }
                // Emptied only when a control is present, so ShowCrossHair and CrossHairColor then
                // find no lines to change.
                _tempGraphicCrossHair = new TemporaryGraphic[0];
            }
        }
    }
}
