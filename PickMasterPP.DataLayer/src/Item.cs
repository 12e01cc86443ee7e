/*
 * Describes a pick-and-place item or container by its size, weight, accept and reject codes,
 * facing flags and grip pose, and turns these values into station graphics. UpdateLinkedGC builds
 * a hidden group from a main body or custom model, an outline, facing labels, origin markers and
 * an optional reject cross. The LinkedGC getter runs that build on first use, and CreateSC and
 * GetVisualGc place copies of the result. Save and LoadData persist the values to XML, and
 * CloneFromObjOrLib copies them from another item, setting AutoCorrectResult and GraphicChanged
 * for UpdateFromTuneValue to act on. The Tune methods write grip values to the project file before
 * updating the local SI values, and ExportToPMProject writes the item's layout, dimensions and
 * grip values.
 */
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;


namespace PickMasterPP.DataLayer
{
    /// <summary>
    /// Sizes, grip offsets and angles are kept in SI units in memory. They are converted for
    /// display, tuning input and export through the Helper conversion calls.
    /// </summary>
    public class Item : BaseObject, ISerXML, IDisposable, IFromPPPLibrary, IUpdateFromTune, IExportToPM
    {

        /// <summary>
        /// Sets the type, a weight of 1.0, accept code 0, reject code 1 and orientation not
        /// ignored. Size stays at its default vector until InitPost, LoadData or a clone supplies
        /// one, so call InitPost after constructing a fresh item.
        /// </summary>
        public Item(eItemType type)
        {
            m_ItemType = type;
            m_Weight = 1.0;
            AcceptedType = 0;
            RejectedType = 1;
            m_ignoreOrientation = false;

            Init();
        }

        /// <summary>
        /// Points the logo at the default logo picture and zeroes the grip offset and angles, so a
        /// new item grips at its own origin.
        /// </summary>
        private void Init()
        {
            m_ItemLogoImage = Helper.PPDravevioLogoPic;

            ToolPickPlaceSettings.GripLocation = Vector3.ZeroVector;
            ToolPickPlaceSettings.GripOrientation = Vector3.ZeroVector;
        }

        /// <summary>
        /// Gives per-type default dimensions, weight and colour. Box and ItemGroup use x and y as
        /// footprint sides. Cylinder uses x as the radius and leaves y at 0. Container keeps
        /// whatever grip values it already has. Types not listed only get their colour reset.
        /// Setting Size here raises SizeChanged when the new value differs.
        /// </summary>
        public void InitPost()
        {
            switch (this.ItemType)
            {
                case eItemType.Box:
                    // A 0.05 by 0.05 footprint, 0.005 high, in SI lengths.
                    Size = new Vector3(0.05, 0.05, 0.005);
                    Weight = 0.01;

                    ToolPickPlaceSettings.GripLocation = Vector3.ZeroVector;
                    ToolPickPlaceSettings.GripOrientation = Vector3.ZeroVector;

                    break;
                case eItemType.ItemGroup:
                    Size = new Vector3(0.2, 0.2, 0.005);
                    Weight = 0.04;

                    ToolPickPlaceSettings.GripLocation = Vector3.ZeroVector;
                    ToolPickPlaceSettings.GripOrientation = Vector3.ZeroVector;

                    break;
                case eItemType.Cylinder:
                    // x is the radius, so this is a 0.05 diameter disc. y is 0 because cylinder
                    // code reads only x and z.
                    Size = new Vector3(0.025, 0, 0.005);
                    Weight = 0.01;

                    ToolPickPlaceSettings.GripLocation = Vector3.ZeroVector;
                    ToolPickPlaceSettings.GripOrientation = Vector3.ZeroVector;

                    break;
                case eItemType.Container:
                    Size = new Vector3(0.2, 0.2, 0.005);
                    Weight = 0.05;
                    break;
                default:
                    break;
            }

            // Runs after the switch so every type, including ones without a size case, gets the
            // colour from GetColorByItemType.
            ItemColor = GetColorByItemType(this.ItemType);
        }

        #region Properties

        public const int VPMSeparationDistY = 150; // Mini Lanes

        /// <summary>
        /// When true, UpdateLinkedGC first tries to use a custom model, found through
        /// CustomizedGCGuid or CustormizedGcPath, before falling back to the generated main body.
        /// </summary>
        public bool IsCustomerizedGc = false;
        /// <summary>
        /// Library file path read by LoadData and used by UpdateLinkedGC only when no GUID is set
        /// and the file exists on disk.
        /// </summary>
        public string CustormizedGcPath;
        /// <summary>
        /// Unique id of the hidden copy of the custom model that UpdateLinkedGC places in the
        /// station. Each rebuild replaces that copy and stores the new id here.
        /// </summary>
        public string CustomizedGCGuid { get; set; }
        /// <summary>
        /// The loaded custom model. It is added into the linked group with CustormizedGcOffset as
        /// its transform.
        /// </summary>
        public GraphicComponent CustomizedGc { get; set; }

        private Vector3 m_Size;
        protected eItemType m_ItemType;
        private double m_Weight;
        /// <summary>
        /// Flags for the Up, Front, Back, Left and Right faces. GenerateFacing draws a logo square
        /// on each face whose flag is set.
        /// </summary>
        public Facing FacingData;
        /// <summary>
        /// Border kept inside the outer size. CoreSize subtracts it from both sides in x and y.
        /// </summary>
        public Vector3 ItemMargin;
        private int m_AcceptedType;
        private int m_RejectedType;
        private bool m_ignoreOrientation;
        private bool m_fromPppLibrary;
        private bool m_tuneValueChanged;

        /// <summary>
        /// Transform applied to the custom model before it is added to the linked group.
        /// </summary>
        public Matrix4 CustormizedGcOffset = Matrix4.Identity;
        public bool ShowItemModelOutline = true;
        public bool ShowItemModelOrigin = true;
        /// <summary>
        /// Grip offset and angles. CreateSC lifts the z offset by the item height before passing it
        /// to the smart component.
        /// </summary>
        public GripperPickPlaceSetting ToolPickPlaceSettings = new GripperPickPlaceSetting();
        private string m_ItemTextureImage = string.Empty;
        private string m_ItemLogoImage = string.Empty;
        /// <summary>
        /// Starts blue, but InitPost and LoadData overwrite it from the item type or the saved ARGB
        /// value.
        /// </summary>
        private Color m_itemColor = Color.Blue;

        /// <summary>
        /// outter size or bounding box size
        /// </summary>
        public virtual Vector3 Size
        {
            get
            {
                return m_Size;
            }
            set
            {
                // The event is raised only when the new size differs beyond AlmostEquals'
                // tolerance, so assigning an equal size notifies no one. LoadData writes m_Size
                // directly and therefore raises nothing.
                if (!m_Size.AlmostEquals(value))
                {
                    m_Size = value;

                    SendItemSizeChanged();
                }
            }
        }
        public event EventHandler SizeChanged;
        /// <summary>
        /// Raised with a null EventArgs. Handlers must not dereference the event argument.
        /// </summary>
        public void SendItemSizeChanged()
        {
            if (SizeChanged != null)
                SizeChanged(this, null);
        }

        public virtual Vector3 SizeForDisplay
        {
            get
            {
                // Size is held in SI, so this only converts units for the user interface.
                return Helper.ConvertLengthFromSI(Size);
            }
        }

        /// <summary>
        /// Size minus the margin on both sides. A 0.2 by 0.2 box with a 0.01 margin gives 0.18 by
        /// 0.18. A cylinder uses its diameter for both axes, so radius 0.025 with margin 0.002
        /// gives 0.046 by 0.046. Height is never reduced.
        /// </summary>
        public virtual Vector3 CoreSize
        {
            get
            {
                if (ItemType == eItemType.Cylinder)
                    return new Vector3(2 * Size.x - 2 * ItemMargin.x, 2 * Size.x - 2 * ItemMargin.x, Size.z);
                else
                    return new Vector3(Size.x - 2 * ItemMargin.x, Size.y - 2 * ItemMargin.y, Size.z);
            }
        }

        /// <summary>
        /// Widest horizontal extent. For a cylinder that is the diameter (2 * radius). For other
        /// types it is the footprint diagonal, so 0.05 by 0.05 gives about 0.0707.
        /// </summary>
        public virtual double MaxHorizontalLength
        {
            get
            {
                if (ItemType == eItemType.Cylinder)
                    return 2 * Size.x;
                else
                    return Math.Sqrt(Size.x * Size.x + Size.y * Size.y);
            }
        }

        /// <summary>
        /// Box and cylinder geometry is centred on the origin in x and y, so their centre is (0, 0,
        /// half height). Containers are built from a corner, so half of x and y is added: 0.2 by
        /// 0.2 by 0.005 gives (0.1, 0.1, 0.0025).
        /// </summary>
        public virtual Vector3 LocalCenterPoint
        {
            get
            {
                Vector3 p = new Vector3(0, 0, Size.z / 2);
                if (ItemType == eItemType.Container)
                {
                    p.x = Size.x / 2;
                    p.y = Size.y / 2;
                }
                return p;
            }
        }

        /// <summary>
        /// A cylinder uses pi times radius squared, so radius 0.025 gives about 0.00196. Every
        /// other type uses x times y.
        /// </summary>
        public virtual double HorisontalArea
        {
            get
            {
                if (ItemType == eItemType.Cylinder)
                {
                    return Size.x * Size.x * Math.PI;
                }
                else
                    return Size.x * Size.y;
            }
        }

        public eItemType ItemType
        {
            get
            {
                return m_ItemType;
            }
        }

        public virtual double Weight
        {
            get
            {
                return m_Weight;
            }
            set
            {
                m_Weight = value;
            }
        }

        public int AcceptedType
        {
            get
            {
                return m_AcceptedType;
            }
            set
            {
                m_AcceptedType = value;
            }
        }

        public int RejectedType
        {
            get
            {
                return m_RejectedType;
            }
            set
            {
                m_RejectedType = value;
            }
        }

        public bool IgnoreOrientation
        {
            get
            {
                return m_ignoreOrientation;
            }
            set
            {
                m_ignoreOrientation = value;
            }
        }

        private GraphicComponent _linkedGC = null;
        /// <summary>
        /// Reading this never returns a null field without first trying a rebuild. A null field
        /// triggers UpdateLinkedGC without a reject symbol, which assigns the new group back
        /// through this setter.
        /// </summary>
        public GraphicComponent LinkedGC
        {
            get
            {
                if (_linkedGC == null)
                {
                    UpdateLinkedGC(false);
                }
                return _linkedGC;
            }
            set
            {
                _linkedGC = value;
            }
        }

        /// <summary>
        /// Smart component created by CreateSC and removed from the station by RemoveLineSC.
        /// </summary>
        public SmartComponent VirtualItem { get; set; }

        /// <summary>
        /// Image path for the main body texture. It is applied only when the file exists.
        /// </summary>
        public string ItemTextureImage
        {
            get
            {
                return m_ItemTextureImage;
            }
            set
            {
                m_ItemTextureImage = value;
            }
        }

        /// <summary>
        /// Image path for the facing labels. GenerateFacing falls back to the default logo when
        /// this is empty or missing.
        /// </summary>
        public string ItemLogoImage
        {
            get
            {
                return m_ItemLogoImage;
            }
            set
            {
                m_ItemLogoImage = value;
            }
        }
        public Color ItemColor
        {
            get
            {
                return m_itemColor;
            }
            set
            {
                m_itemColor = value;
            }
        }
        #endregion

        #region VirtuelGC
        /// <summary>
        /// Imports PMItem.rslib as a child of the project's line and detaches it from its library.
        /// It passes the grip pose to the component, puts a copy of a graphic built with the
        /// requested reject cross inside it, and parks it below ground. Any failure is logged, and
        /// VirtualItem keeps whatever the import returned.
        /// </summary>
        public virtual void CreateSC(bool rejectSymbol)
        {
            string strModelFile = Helper.PPLibFolderItem;

            try
            {
                VirtualItem = Helper.ImportGCAsLineChild(strModelFile + "PMItem.rslib", PPProject.Project.SCLineUniqueId) as SmartComponent;

                if (VirtualItem != null)
                {
                    // The grip z offset is measured from the top face. A grip z of 0 on an item
                    // 0.005 high becomes 0.005.
                    var gripPosition = new Vector3(ToolPickPlaceSettings.GripLocation.x, ToolPickPlaceSettings.GripLocation.y, ToolPickPlaceSettings.GripLocation.z + Size.z);

                    VirtualItem.DisconnectFromLibrary();
                    VirtualItem.Properties["GripLocation"].Value = gripPosition;
                    VirtualItem.Properties["GripOrientation"].Value = ToolPickPlaceSettings.GripOrientation;
                    
                    // The linked group is built with the reject cross only for the copy added to
                    // the smart component. It is rebuilt without the cross right after, so later
                    // LinkedGC users see the plain model.
                    UpdateLinkedGC(rejectSymbol);
                    Helper.AddGcIntoParent((LinkedGC.Copy() as GraphicComponent), VirtualItem);

                    UpdateLinkedGC(false);
                    Helper.SetGCBelowGround(VirtualItem);
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex.ToString(), LogMessageSeverity.Error);
            }
        }

        /// <summary>
        /// update linked graphic component.
        /// If IsCustomerizedGc, load customized .rsplib or gc copy and add into the linked group
        /// else, use simple graphic component.
        /// </summary>
        public virtual void UpdateLinkedGC(bool rejectSymbol)
        {
            RemoveVisualGc();

            // New hidden group named after the item. Every part added below goes into it, and it
            // becomes the linked component at the end.
            GraphicComponentGroup gc = new GraphicComponentGroup();
            gc.Name = this.Name;
            gc.Visible = false;

            bool loadCustomizedGcSucceed = false;
            if (IsCustomerizedGc)
            {
                // When the GUID is known but the model is not loaded, the station's top-level
                // components are scanned for the one whose UniqueId matches.
                if (CustomizedGc == null && CustomizedGCGuid!=null)
                {
                    Station stn = Helper.GetStation();
                    stn.GetObjectFromUniqueId(CustomizedGCGuid);
                    foreach (GraphicComponent gc1 in stn.GraphicComponents)
                    {
                        if(gc1.UniqueId==CustomizedGCGuid)
                        {
                            CustomizedGc = gc1;
                            break;
                        }
                    }
                }else if(CustomizedGc == null && !string.IsNullOrEmpty(CustormizedGcPath) && System.IO.File.Exists(CustormizedGcPath))
                {
                    var gcl = Helper.LoadLibraryFile(CustormizedGcPath);
                    if (gcl != null)
                    {
                        CustomizedGc = gcl;
                    }
                }

                // On success, the model is added with its offset, the previous station copy named
                // by the GUID is removed, and a fresh hidden copy is added below ground. Its id is
                // stored back in CustomizedGCGuid, so the GUID always refers to the latest copy.
                if (CustomizedGc != null)
                {
                    CustomizedGc.Transform.Matrix = CustormizedGcOffset;
                    Helper.AddGcIntoParent(CustomizedGc, gc);

                    if(this.CustomizedGCGuid!=null)
                    {
                        Station stn = Helper.GetStation();
                        stn.GetObjectFromUniqueId(CustomizedGCGuid);
                        foreach (GraphicComponent gc1 in stn.GraphicComponents)
                        {
                            if(gc1.UniqueId==CustomizedGCGuid)
                            {
                                stn.GraphicComponents.Remove(gc1);
                                break;
                            }
                        }
                    }
                    var copyGC = CustomizedGc.CopyInstance() as GraphicComponent;
                    Helper.AddGCIntoStn(copyGC);
                    this.CustomizedGCGuid = copyGC.UniqueId;
                    Helper.SetGCBelowGround(copyGC);
                    copyGC.Visible = false;
                    loadCustomizedGcSucceed = true;
                }
            }

            // Used when custom graphics are off or no custom model could be found. The old linked
            // group is taken out of the station and replaced by the new group holding a generated
            // MainBody part.
            if (!loadCustomizedGcSucceed)
            {
                //clear old gc
                Helper.RemoveGCFromStn(_linkedGC);

                _linkedGC = gc;

                Part part = new Part();
                part.Name = "MainBody";
                foreach (var body in GenerateMainBody())
                {
                    part.Bodies.Add(body);
                }
                gc.GraphicComponents.Add(part);
            }

            // Decoration parts are added in a fixed order: OuterLine, Labels, Origin, then
            // RejectSymbol. An exception while building them is logged, and the group is still
            // kept with whatever parts were added before the failure.
            try
            {
                //make items visible for teach pendent
                if (ShowItemModelOutline)
                {
                    Part part = new Part();
                    part.Name = "OuterLine";
                    if (ItemType == eItemType.Cylinder)
                    {
                        // Outline only: the solid body is off and the edge rings are on, in black.
                        foreach (var body in CreateCylinderWithEdge(Matrix4.Identity, Size.x, Size.z, false, true, Color.Black))
                        {
                            part.Bodies.Add(body);
                        }
                    }
                    else if (ItemType == eItemType.Box)
                    {
                        // Boxes are centred on their origin in x and y, so the outline is shifted
                        // by half the footprint. Containers and groups are drawn from the corner
                        // with an identity transform.
                        Vector3 originOffset = new Vector3(-Size.x / 2, -Size.y / 2, 0);
                        foreach (var body in Helper.CreateBoxWithEdge(new Matrix4(originOffset), Size, false, true, Color.Black))
                        {
                            part.Bodies.Add(body);
                        }
                    }
                    else
                    {
                        foreach (var body in Helper.CreateBoxWithEdge(Matrix4.Identity, Size, false, true, Color.Black))
                        {
                            part.Bodies.Add(body);
                        }
                    }

                    gc.GraphicComponents.Add(part);
                }

                //always generate
                {
                    // Labels are generated for every item. An empty list just yields an empty part
                    // when no facing flag is set.
                    Part labelPart = new Part();
                    labelPart.Name = "Labels";
                    foreach (var body in GenerateFacing())
                    {
                        labelPart.Bodies.Add(body);
                    }

                    gc.GraphicComponents.Add(labelPart);
                }

                if (ShowItemModelOrigin)
                {
                    Part part = new Part();
                    part.Name = "Origin";
                    foreach (var body in GenerateOrigin())
                    {
                        part.Bodies.Add(body);
                    }

                    gc.GraphicComponents.Add(part);
                }

                if (rejectSymbol)
                {
                    Part part = new Part();
                    part.Name = "RejectSymbol";
                    foreach (var body in GenerateRejectMarker())
                    {
                        part.Bodies.Add(body);
                    }
                    gc.GraphicComponents.Add(part);
                }
            }
            catch (Exception err)
            {
                Helper.OutputLogDebug(err.ToString(), LogMessageSeverity.Error);
            }

            // The name is set again and the group is assigned through the LinkedGC setter. This
            // applies in both the custom branch and the generated branch.
            gc.Name = this.Name;
            LinkedGC = gc;
        }

        /// <summary>
        /// Containers get BurlyWood. Every other type gets White.
        /// </summary>
        public static Color GetColorByItemType(eItemType it)
        {
            return eItemType.Container == it ? Color.BurlyWood : Color.White;
        }
        /// <summary>
        /// Builds the solid geometry for Box, Container and Cylinder. ItemGroup and any other type
        /// get an empty list. The texture, when its file exists, goes on the first body the helper
        /// returned. Errors are logged and the bodies built so far are returned.
        /// </summary>
        private List<Body> GenerateMainBody()
        {
            List<Body> list = new List<Body>();

            try
            {
                switch (ItemType)
                {
                    case eItemType.Box:
                        // The box is centred in x and y with its bottom at z 0. The body is drawn
                        // without edges.
                        Vector3 origin = new Vector3(-Size.x / 2, -Size.y / 2, 0);
                        List<Body> boxBodies = Helper.CreateBoxWithEdge(new Matrix4(origin), Size, true, false, m_itemColor);
                        list.AddRange(boxBodies);

                        //--Texture
                        if (Helper.FileExist(ItemTextureImage))
                        {
                            Texture texture = new Texture(ItemTextureImage);
                            if (texture != null)
                            {
                                Material material = new Material(texture);
                                boxBodies[0].SetMaterial(material);
                            }
                        }

                        break;
                    case eItemType.Container:
                        // The container starts at the origin corner and extends to +x, +y, +z. It
                        // is drawn with both its body and its edges.
                        List<Body> containerBodies = Helper.CreateBoxWithEdge(new Matrix4(new Vector3(0, 0, 0)), new Vector3(Size.x, Size.y, Size.z), true, true, m_itemColor);
                        list.AddRange(containerBodies);

                        //--Texture
                        if (Helper.FileExist(ItemTextureImage))
                        {
                            Texture texture = new Texture(ItemTextureImage);
                            if (texture != null)
                            {
                                Material material = new Material(texture);
                                containerBodies[0].SetMaterial(material);
                            }
                        }
                        break;
                    case eItemType.Cylinder:
                        // Solid cylinder only, of radius Size.x and height Size.z. Its edge rings
                        // are added separately as the outline.
                        List<Body> cylinderBodies = CreateCylinderWithEdge(Matrix4.Identity, Size.x, Size.z, true, false, m_itemColor);
                        list.AddRange(cylinderBodies);

                        //--Texture
                        if (Helper.FileExist(ItemTextureImage))
                        {
                            Texture texture = new Texture(ItemTextureImage);
                            if (texture != null)
                            {
                                Material material = new Material(texture);
                                cylinderBodies[0].SetMaterial(material);
                            }
                        }
                        break;
                    default:
                        break;
                }

                return list;
            }
            catch (Exception err)
            {
                Helper.OutputLog(err.ToString(), LogMessageSeverity.Error);
                return list;
            }
        }

        /// <summary>
        /// Places square logo labels on the faces flagged in FacingData. Each label is offset 0.001
        /// outward from its face so it is drawn in front of the surface. The item's logo is used
        /// when its file exists, otherwise the default logo. With no usable image the squares are
        /// coloured silver.
        /// </summary>
        private List<Body> GenerateFacing()
        {
            List<Body> facingBodies = new List<Body>();
            //-----
            Texture logoTexture = null;
            if (!string.IsNullOrEmpty(ItemLogoImage) && Helper.FileExist(ItemLogoImage))
            {
                logoTexture = new Texture(ItemLogoImage, TextureType.Shaded);
            }
            else if(Helper.FileExist(Helper.PPDravevioLogoPic))
            {
                logoTexture = new Texture(Helper.PPDravevioLogoPic, TextureType.Shaded);
            }
            Material material = null;
            if (logoTexture != null)
            {
                material = new Material(logoTexture);
            }
            // Labels take half of the smaller of the two face dimensions they sit on.
            double widthDivide = 2;//default 
            double heightBias = 0;
            // Boxes and cylinders are centred on the origin, so a bias of 1 shifts label positions
            // back by half the footprint. Containers and groups, drawn from the corner, use a bias
            // of 0.
            if (this.ItemType == eItemType.Cylinder || this.ItemType == eItemType.Box)
            {
                heightBias = 1;
            }

            double width;

            //front facing (height, targentCylidner)
            if (FacingData.Front)
            {
                double z = 0.001;
                // A 0.05 wide, 0.005 high item gives a 0.0025 square label.
                width = Math.Min(Size.x, Size.z) / widthDivide;
                double xOffset = (Size.x / 2 - width / 2);
                double originZOffset = width / 2;
                // A rotation of pi/2 about x stands the square upright on the -y face, 0.001 in
                // front of it.
                Body body = Body.CreateSurfaceRectangle(new Matrix4(new Vector3(xOffset - heightBias * Size.x / 2, -z - heightBias * Size.y / 2, originZOffset), new Vector3(Math.PI / 2, 0, 0)), width, width);
                if (material != null)
                {
                    body.SetMaterial(material);
                }
                body.Color = Color.Silver;

                facingBodies.Add(body);
            }

            //back
            if (FacingData.Back)
            {
                double z = Size.y + 0.001;
                width = Math.Min(Size.x, Size.z) / widthDivide;
                double zOffset3 = Size.x / 2 + width / 2;
                double originZOffset = width / 2;

                // The extra rotation of pi about z turns this square to face +y, the side opposite
                // the front label.
                Body body = Body.CreateSurfaceRectangle(new Matrix4(new Vector3(zOffset3 - heightBias * Size.x / 2, z - heightBias * Size.y / 2, originZOffset), new Vector3(Math.PI / 2, 0, Math.PI)), width, width);
                if (material != null)
                {
                    body.SetMaterial(material);
                }
                else
                {
                    body.Color = Color.Silver;
                }
                facingBodies.Add(body);
            }

            //up
            if (FacingData.Up)
            {
                double yoffset;
                double zOffset;
                double xOffset;
                if (ItemType == eItemType.Cylinder)
                {
                    // A cylinder label on the top is as wide as the radius and is placed using the
                    // radius in x.
                    yoffset = Size.z + 0.001;
                    width = Size.x;
                    zOffset = -width / 2;
                    xOffset = -Size.x + width / 2;
                }
                else if (ItemType == eItemType.Box)
                {
                    yoffset = Size.z + 0.001;
                    // A 0.05 by 0.05 box gives a 0.025 square, lifted 0.001 above the top face.
                    width = Math.Min(Size.x, Size.y) / widthDivide;
                    zOffset = -width / 2;
                    xOffset = -Size.y / 2 + width / 2;
                }
                else
                {
                    yoffset = Size.z + 0.001;
                    width = Math.Min(Size.x, Size.y) / widthDivide;
                    zOffset = Size.x / 2 - width / 2;
                    xOffset = width / 2;
                }

                // Despite their names, zOffset, xOffset and yoffset are used as the x, y and z of
                // the label origin in that order.
                Body body = Body.CreateSurfaceRectangle(new Matrix4(new Vector3(zOffset, xOffset, yoffset), new Vector3(0, 0, 0)), width, width);
                if (material != null)
                {
                    body.SetMaterial(material);
                }
                else
                {
                    body.Color = Color.Silver;
                }
                facingBodies.Add(body);

            }

            //left facing (heigth, targetCylinder)
            if (FacingData.Left)
            {
                // The label sits 0.001 outside the -x face and is rotated -pi/2 about z to face
                // outward.
                double z = -0.001;
                width = Math.Min(Size.y, Size.z) / widthDivide;
                double xOffset = Size.y / 2 + width / 2;
                double originZOffset = width / 2;

                Body body = Body.CreateSurfaceRectangle(new Matrix4(new Vector3(z - heightBias * Size.x / 2,
                                                                                xOffset - heightBias * Size.y / 2,
                                                                                originZOffset),
                                                                    new Vector3(Math.PI / 2, 0, -Math.PI / 2)), width, width);
                if (material != null)
                {
                    body.SetMaterial(material);
                }
                else
                {
                    body.Color = Color.Silver;
                }
                facingBodies.Add(body);
            }

            //rightFace (heigth, tagetCylinder)
            if (FacingData.Right)
            {
                // This branch uses its own width2 variable. The label sits 0.001 past the +x face
                // and is rotated +pi/2 about z.
                double zOffsetN = Size.x + 0.001;
                double width2 = Math.Min(Size.y, Size.z) / widthDivide;
                double yOffset2 = Size.y / 2 - width2 / 2;
                double originZOffset = width2 / 2;

                Body body = Body.CreateSurfaceRectangle(new Matrix4(new Vector3(zOffsetN - heightBias * Size.x / 2,
                                                            yOffset2 - heightBias * Size.y / 2,
                                                            originZOffset),
                                                    new Vector3(Math.PI / 2, 0, Math.PI / 2)), width2, width2);
                if (material != null)
                {
                    body.SetMaterial(material);
                }
                else
                {
                    body.Color = Color.Silver;
                }
                facingBodies.Add(body);
            }
            return facingBodies;
        }

        /// <summary>
        /// Marks the item origin. A cylinder gets a thin black bar on its top face. Every other
        /// type gets four green triangles at the minimum corner, on the bottom, two sides and the
        /// top, each moved 0.0005 off its face.
        /// </summary>
        private List<Body> GenerateOrigin()
        {
            List<Body> list = new List<Body>();

            if (ItemType == eItemType.Cylinder)
            {
                // The bar starts at 0.7 of the radius, so with a 0.3 radius length it reaches the
                // rim. Radius 0.025 gives a 0.0075 by 0.0025 bar.
                Vector3 origin = new Vector3(Size.x * 0.7, 0, Size.z);
                Matrix4 mat = new Matrix4(origin);
                Vector3 boxSize = new Vector3(Size.x * 0.3, Size.x * 0.1, 0.001);
                List<Body> bodies = Helper.CreateBoxWithEdge(mat, boxSize, true, false, Color.Black);
                list.AddRange(bodies);
            }
            else if (ItemType == eItemType.Box)
            {
                double up = 0.0005;
                // Box geometry is centred, so the triangles are anchored at (-x/2, -y/2) instead
                // of the origin. Each leg is 20 percent of the matching side.
                Body body1 = Helper.GenerateTriangleFace(new Vector3(-0.5 * Size.x, -0.5 * Size.y, 0),
                                                                     new Vector3(-0.5 * Size.x + Size.x * 0.2, -0.5 * Size.y, 0),
                                                                     new Vector3(-0.5 * Size.x, -0.5 * Size.y + Size.y * 0.2, 0));
                body1.Color = Color.Green;
                body1.Transform.Matrix = new Matrix4(new Vector3(0, 0, -up), new Vector3(0, 0, 0));
                list.Add(body1);

                Body body2 = Helper.GenerateTriangleFace(new Vector3(-0.5 * Size.x, -0.5 * Size.y, 0),
                                                                    new Vector3(-0.5 * Size.x + Size.x * 0.2, -0.5 * Size.y, 0),
                                                                    new Vector3(-0.5 * Size.x, -0.5 * Size.y, Size.z * 0.2));
                body2.Color = Color.Green;
                body2.Transform.Matrix = new Matrix4(new Vector3(-up, -up, 0), new Vector3());
                list.Add(body2);

                Body body3 = Helper.GenerateTriangleFace(new Vector3(-0.5 * Size.x, -0.5 * Size.y, 0),
                                                                     new Vector3(-0.5 * Size.x, -0.5 * Size.y + Size.y * 0.2, 0),
                                                                     new Vector3(-0.5 * Size.x, -0.5 * Size.y, Size.z * 0.2));
                body3.Color = Color.Green;
                body3.Transform.Matrix = new Matrix4(new Vector3(-up, -up, 0), new Vector3());
                list.Add(body3);

                Body body4 = Helper.GenerateTriangleFace(new Vector3(-0.5 * Size.x, -0.5 * Size.y, 0),
                                                                     new Vector3(-0.5 * Size.x + Size.x * 0.2, -0.5 * Size.y, 0),
                                                                     new Vector3(-0.5 * Size.x, -0.5 * Size.y + Size.y * 0.2, 0));
                body4.Color = Color.Green;
                body4.Transform.Matrix = new Matrix4(new Vector3(0, 0, Size.z + up), new Vector3(0, 0, 0));
                list.Add(body4);
            }
            else
            {
                double up = 0.0005;
                // For corner-origin types the triangles start at the origin itself.
                Body body1 = Helper.GenerateTriangleFace(new Vector3(0, 0, 0), new Vector3(Size.x * 0.2, 0, 0), new Vector3(0, Size.y * 0.2, 0));
                body1.Color = Color.Green;
                body1.Transform.Matrix = new Matrix4(new Vector3(0, 0, -up), new Vector3(0, 0, 0));
                list.Add(body1);

                Body body2 = Helper.GenerateTriangleFace(new Vector3(0, 0, 0), new Vector3(Size.x * 0.2, 0, 0), new Vector3(0, 0, Size.z * 0.2));
                body2.Color = Color.Green;
                body2.Transform.Matrix = new Matrix4(new Vector3(-up, -up, 0), new Vector3());
                list.Add(body2);

                Body body3 = Helper.GenerateTriangleFace(new Vector3(0, 0, 0), new Vector3(0, Size.y * 0.2, 0), new Vector3(0, 0, Size.z * 0.2));
                body3.Color = Color.Green;
                body3.Transform.Matrix = new Matrix4(new Vector3(-up, -up, 0), new Vector3());
                list.Add(body3);

                Body body4 = Helper.GenerateTriangleFace(new Vector3(0, 0, 0), new Vector3(Size.x * 0.2, 0, 0), new Vector3(0, Size.y * 0.2, 0));
                body4.Color = Color.Green;
                body4.Transform.Matrix = new Matrix4(new Vector3(0, 0, Size.z + up), new Vector3(0, 0, 0));
                list.Add(body4);

            }

            return list;
        }

        /// <summary>
        /// Builds a red cross on the top face from two thin 0.001-thick bars, turned by 3pi/8 and
        /// pi/8 about z so they cross. x is the half-length of each bar, and the bar width is 10
        /// percent of that length. Types not listed get no cross.
        /// </summary>
        protected List<Body> GenerateRejectMarker()
        {
            List<Body> list = new List<Body>();
            if (ItemType == eItemType.Cylinder)
            {
                // For a cylinder each bar spans the full diameter, 2 * radius, with its origin
                // placed at the radius.
                Vector3 origin = new Vector3(-Size.x, -Size.x * 0.1, Size.z);
                Matrix4 mat = new Matrix4(origin);
                mat.Rotate(new Vector3(0, 0, 1), 3 * Math.PI / 8);

                Vector3 boxSize = new Vector3(Size.x * 2, Size.x * 0.2, 0.001);
                List<Body> bodies = Helper.CreateBoxWithEdge(mat, boxSize, true, false, Color.Red);
                list.AddRange(bodies);

                Vector3 origin2 = new Vector3(-Size.x * 0.1, -Size.x, Size.z);
                Matrix4 mat2 = new Matrix4(origin2);
                mat2.Rotate(new Vector3(0, 0, 1), Math.PI / 8);

                Vector3 boxSize2 = new Vector3(Size.x * 0.2, Size.x * 2, 0.001);
                List<Body> bodies2 = Helper.CreateBoxWithEdge(mat2, boxSize2, true, false, Color.Red);
                list.AddRange(bodies2);
            }
            else if (ItemType == eItemType.Box)
            {
                // The half-length is the smaller side, but at least a quarter of the longer side,
                // halved. A 0.05 by 0.05 box gives 0.025. A 0.4 by 0.02 box gives max(0.02, 0.1) /
                // 2 = 0.05, so the cross stays visible on long, thin items.
                double x = Math.Max(Math.Min(Size.x, Size.y), Math.Max(Size.x, Size.y) / 4) / 2;

                Vector3 origin = new Vector3(-x, -x * 0.1, Size.z);
                Matrix4 mat = new Matrix4(origin);
                mat.Rotate(new Vector3(0, 0, 1), 3 * Math.PI / 8);
                Vector3 boxSize = new Vector3(x * 2, x * 0.2, 0.001);
                List<Body> bodies = Helper.CreateBoxWithEdge(mat, boxSize, true, false, Color.Red);
                list.AddRange(bodies);

                Vector3 origin2 = new Vector3(-x * 0.1, -x, Size.z);
                Matrix4 mat2 = new Matrix4(origin2);
                mat2.Rotate(new Vector3(0, 0, 1), Math.PI / 8);

                Vector3 boxSize2 = new Vector3(x * 0.2, x * 2, 0.001);
                List<Body> bodies2 = Helper.CreateBoxWithEdge(mat2, boxSize2, true, false, Color.Red);
                list.AddRange(bodies2);
            }
            else if (ItemType == eItemType.ItemGroup)
            {
                // Groups size the cross from CoreSize, so the margin is excluded. It sits at the
                // core height.
                double x = Math.Max(Math.Min(CoreSize.x, CoreSize.y), Math.Max(CoreSize.x, CoreSize.y) / 4) / 2;

                Vector3 origin = new Vector3(-x, -x * 0.1, CoreSize.z);
                Matrix4 mat = new Matrix4(origin);
                mat.Rotate(new Vector3(0, 0, 1), 3 * Math.PI / 8);
                Vector3 boxSize = new Vector3(x * 2, x * 0.2, 0.001);
                List<Body> bodies = Helper.CreateBoxWithEdge(mat, boxSize, true, false, Color.Red);
                list.AddRange(bodies);

                Vector3 origin2 = new Vector3(-x * 0.1, -x, CoreSize.z);
                Matrix4 mat2 = new Matrix4(origin2);
                mat2.Rotate(new Vector3(0, 0, 1), Math.PI / 8);

                Vector3 boxSize2 = new Vector3(x * 0.2, x * 2, 0.001);
                List<Body> bodies2 = Helper.CreateBoxWithEdge(mat2, boxSize2, true, false, Color.Red);
                list.AddRange(bodies2);
            }
            else if (ItemType == eItemType.Container)
            {
                // Containers use the same rule divided by 4 instead of 2. A 0.2 by 0.2 container
                // gives 0.05.
                double x = Math.Max(Math.Min(Size.x, Size.y), Math.Max(Size.x, Size.y) / 4) / 4;

                Vector3 origin = new Vector3(-x, -x * 0.1, Size.z);
                Matrix4 mat = new Matrix4(origin);
                mat.Rotate(new Vector3(0, 0, 1), 3 * Math.PI / 8);
                Vector3 boxSize = new Vector3(x * 2, x * 0.2, 0.001);
                List<Body> bodies = Helper.CreateBoxWithEdge(mat, boxSize, true, false, Color.Red);
                list.AddRange(bodies);

                Vector3 origin2 = new Vector3(-x * 0.1, -x, Size.z);
                Matrix4 mat2 = new Matrix4(origin2);
                mat2.Rotate(new Vector3(0, 0, 1), Math.PI / 8);

                Vector3 boxSize2 = new Vector3(x * 0.2, x * 2, 0.001);
                List<Body> bodies2 = Helper.CreateBoxWithEdge(mat2, boxSize2, true, false, Color.Red);
                list.AddRange(bodies2);
            }

            return list;
        }

        /// <summary>
        /// Returns an optional solid cylinder followed by optional black rings at the bottom (z 0)
        /// and top (z = height). The caller takes index 0 as the solid body when it asked for one.
        /// </summary>
        private List<Body> CreateCylinderWithEdge(Matrix4 origin, double radius, double height, bool addCylinderBody, bool addEdgeLine, Color bodyColor)
        {
            List<Body> bodies = new List<Body>();

            if (addCylinderBody)
            {
                Body cylinder = Body.CreateSolidCylinder(origin, radius, height);
                cylinder.Color = bodyColor;
                cylinder.Visible = true;

                bodies.Add(cylinder);
            }

            if (addEdgeLine)
            {
                //top
                Vector3[] points = new Vector3[36];
                // Creates 36 ring points, one every 10 degrees from 0 to 350. Each point is moved
                // into place by the origin matrix, so the rings follow the same transform as the
                // solid.
                for (int i = 0; i < 360; i += 10)
                {
                    Vector3 point = new Vector3(radius * Math.Cos(Math.PI * i / 180), radius * Math.Sin(Math.PI * i / 180), height);

                    points[i / 10] = point;
                    points[i / 10] = origin.MultiplyPoint(points[i / 10]);
                }

                Body polyline1 = Body.CreatePolyLine(points);
                polyline1.Color = Color.Black;
                bodies.Add(polyline1);

                //bottom
                Vector3[] pointsBottom = new Vector3[36];
                for (int i = 0; i < 360; i += 10)
                {

                    Vector3 point = new Vector3(radius * Math.Cos(Math.PI * i / 180), radius * Math.Sin(Math.PI * i / 180), 0);

                    pointsBottom[i / 10] = point;
                    pointsBottom[i / 10] = origin.MultiplyPoint(pointsBottom[i / 10]);
                }

                Body polylineBottom = Body.CreatePolyLine(pointsBottom);
                polylineBottom.Color = Color.Black;
                bodies.Add(polylineBottom);
            }

            return bodies;
        }

        #endregion

        #region Load & Save

        /// <summary>
        /// Reads each face flag from the Facing element's attributes.
        /// </summary>
        private void LoadFacing(XmlNode node)
        {
            FacingData.Up = XmlHelper.ReadAttributeBool(node, "Up");
            FacingData.Front = XmlHelper.ReadAttributeBool(node, "Front");
            FacingData.Back = XmlHelper.ReadAttributeBool(node, "Back");
            FacingData.Left = XmlHelper.ReadAttributeBool(node, "Left");
            FacingData.Right = XmlHelper.ReadAttributeBool(node, "Right");
        }

        /// <summary>
        /// only save data for Item
        /// 1. Here is for managed data
        /// 2. Saving sequence must be the same as parsing sequence
        /// </summary>
        public virtual void Save(XmlDocument dom, XmlElement ElemItem)
        {
            //Data base
            //------------------------------------------------------------------
            if (_linkedGC != null)
            {
                XmlHelper.AddAttribute(dom, ElemItem, "UniqueId", _linkedGC.UniqueId);
            }
            else
            {
                XmlHelper.AddAttribute(dom, ElemItem, "UniqueId", "");
            }

            //Size
            XmlElement elementSize = XmlHelper.AddElement(dom, ElemItem, "Size");
            // Size is written in SI as vector attributes. For cylinders x holds the radius.
            XmlHelper.AddAttributeVector3(dom, elementSize, Size);

            //ItemType
            XmlHelper.AddElement(dom, ElemItem, "ItemType", this.ItemType.ToString());

            //Facing
            XmlElement elemfacing = XmlHelper.AddElement(dom, ElemItem, "Facing");
            XmlHelper.AddAttribute(dom, elemfacing, "Up", FacingData.Up);
            XmlHelper.AddAttribute(dom, elemfacing, "Front", FacingData.Front);
            XmlHelper.AddAttribute(dom, elemfacing, "Back", FacingData.Back);
            XmlHelper.AddAttribute(dom, elemfacing, "Left", FacingData.Left);
            XmlHelper.AddAttribute(dom, elemfacing, "Right", FacingData.Right);

            //Weight
            XmlHelper.AddElement(dom, ElemItem, "Weight", Weight);

            //AcceptedType
            XmlHelper.AddElement(dom, ElemItem, "AcceptedType", AcceptedType);

            //RejectedType
            XmlHelper.AddElement(dom, ElemItem, "RejectedType", RejectedType);

            //IgnoreOrientation
            XmlHelper.AddElement(dom, ElemItem, "IgnoreOrientation", IgnoreOrientation);

            //image
            XmlHelper.AddElement(dom, ElemItem, "ItemColor", ItemColor.ToArgb());
            XmlHelper.AddElement(dom, ElemItem, "ItemImagePath", ItemTextureImage);
            XmlHelper.AddElement(dom, ElemItem, "ItemLogoPath", ItemLogoImage);
            //----------

            //Pattern related
            XmlElement elementOffset2 = XmlHelper.AddElement(dom, ElemItem, "ItemMargin");
            XmlHelper.AddAttributeVector3(dom, elementOffset2, ItemMargin);

            //TCP data
            XmlElement elemTCPData = XmlHelper.AddElement(dom, ElemItem, "ToolEventData");
            // Grip data is delegated to the settings object under a ToolEventData element.
            ToolPickPlaceSettings.Save(dom, elemTCPData);

            #region Customized GC
            //Save Customized GC
            XmlHelper.AddElement(dom, ElemItem, "IsCustomerizedGC", IsCustomerizedGc);
            XmlElement elementOffset1 = XmlHelper.AddElement(dom, ElemItem, "CustormizedModelOffset");
            XmlHelper.AddAttributeMatrix4(dom, elementOffset1, CustormizedGcOffset);

            
            // Stores the id of the station copy of the custom model so UpdateLinkedGC can find it
            // again after loading.
            XmlHelper.AddElement(dom, ElemItem, "CustormizedModelGuid", CustomizedGCGuid);
            
            #endregion

            XmlHelper.AddElement(dom, ElemItem, "ShowModelOutline", ShowItemModelOutline);
            XmlHelper.AddElement(dom, ElemItem, "ShowModelOrigin", ShowItemModelOrigin);
        }

        /// <summary>
        /// A null node leaves the item untouched. Any exception is logged, and None is returned in
        /// every case, so fields read before the failure keep their new values. Missing children
        /// fall back to defaults: type Box, weight unchanged, accept 0, reject 1, and a colour
        /// chosen by type.
        /// </summary>
        public virtual LoadError LoadData(XmlNode node, object objectPool)
        {
            if (node == null)
            {
                return LoadError.None;
            }
            try
            {
                LoadObjectHead(node);

                XmlHelper.ReadAttributeString(node, "UniqueId");

                //---
                try
                {
                    // The stored text must match an enum name. "Cylinder" gives
                    // eItemType.Cylinder. An unknown name is swallowed and the current type stays.
                    m_ItemType = (eItemType)Enum.Parse(typeof(eItemType), XmlHelper.ReadChildString(node, "ItemType", eItemType.Box.ToString()));
                }
                catch { }

                //size
                m_Size = XmlHelper.ReadAttributeVector3(node.SelectSingleNode("Size") as XmlElement);
                //facing
                LoadFacing(node.SelectSingleNode("Facing"));

                Weight = XmlHelper.ReadChildDouble(node, "Weight", Weight);

                AcceptedType = XmlHelper.ReadChildInt(node, "AcceptedType", 0);

                RejectedType = XmlHelper.ReadChildInt(node, "RejectedType", 1);

                IgnoreOrientation = XmlHelper.ReadChildBool(node, "IgnoreOrientation", false);

                //-
                ItemColor = Color.FromArgb(XmlHelper.ReadChildInt(node, "ItemColor", GetColorByItemType(ItemType).ToArgb()));
                ItemTextureImage = XmlHelper.ReadChildString(node, "ItemImagePath", string.Empty);
                ItemLogoImage = XmlHelper.ReadChildString(node, "ItemLogoPath", string.Empty);

                //offset
                var optNode = node.SelectSingleNode("ItemMargin");
                ItemMargin = XmlHelper.ReadAttributeVector3(optNode as XmlElement);

                //TCP data
                var tcpNode = node.SelectSingleNode("ToolEventData");
                if (tcpNode != null)
                {
                    ToolPickPlaceSettings.LoadData(tcpNode, null);
                }

                ShowItemModelOutline = XmlHelper.ReadChildBool(node, "ShowModelOutline", true);
                ShowItemModelOrigin = XmlHelper.ReadChildBool(node, "ShowModelOrigin", true);

                //--Customized GC
                IsCustomerizedGc = XmlHelper.ReadChildBool(node, "IsCustomerizedGC", false);
                CustormizedGcOffset = XmlHelper.ReadAttributeMatrix4(node.SelectSingleNode("CustormizedModelOffset") as XmlElement);
                CustomizedGCGuid= XmlHelper.ReadChildString(node, "CustormizedModelGuid");
                CustormizedGcPath = XmlHelper.ReadChildString(node, "CustormizedModelPath", "");

                // Takes whatever linked component the item currently holds. For a freshly
                // constructed item that is null, which lets UpdateLinkedGC resolve the model later
                // by GUID or path.
                if (IsCustomerizedGc)
                {
                    CustomizedGc = _linkedGC;
                }
                //----------
            }
            catch (Exception e)
            {
                Helper.OutputLog(e);
            }

            return LoadError.None;
        }
        #endregion
        public bool FromPppLibrary
        {
            get
            {
                return m_fromPppLibrary;
            }
            set
            {
                m_fromPppLibrary = value;
            }
        }

        public bool TuneValueChanged
        {
            get
            {
                return m_tuneValueChanged;
            }
            set
            {
                m_tuneValueChanged = value;
            }
        }

        /// <summary>
        /// Rebuilds the linked graphics without a reject cross when GraphicChanged is set, for
        /// example after CloneFromObjOrLib copied a different size.
        /// </summary>
        public void UpdateFromTuneValue()
        {
            if (GraphicChanged)
            {
                Helper.OutputLog($"{this.Name}: graphics updated due to tune value change.");
                UpdateLinkedGC(false);
            }
        }

        /// <summary>
        /// Make a shallow clone, useful when some of properties need to keep
        /// </summary>
        /// <returns></returns>
        public virtual Item Clone()
        {
            Item cloned = new Item(m_ItemType);
            cloned.CloneFrom(this);

            return cloned;
        }

        /// <summary>
        /// Always copies in full mode, base data and display toggles included.
        /// </summary>
        public override void CloneFrom(BaseObject bo)
        {
            CloneFromObjOrLib(bo, false);
        }

        /// <summary>
        /// Make deep clone.
        /// if cloneFromLib is true, will not copy graphic component
        /// </summary>
        /// <param name="bo"></param>
        /// <param name="cloneFromLib"></param>
        public virtual void CloneFromObjOrLib(BaseObject bo, bool cloneFromLib)
        {
            // A library copy skips the base object data and, below, the outline and origin
            // toggles, so the item keeps those settings.
            if (!cloneFromLib)
            {
                base.CloneFrom(bo);
            }
            Item item = bo as Item;
            if (item == null)
            {
                return;
            }

            // Marked Unchanged at first and Succeed when size, margin or facing differ from the
            // source.
            AutoCorrectResult = eAutoCorrectResult.Unchanged;

            this.m_ItemType = item.ItemType;
            Weight = item.Weight;
            AcceptedType = item.AcceptedType;
            RejectedType = item.RejectedType;
            IgnoreOrientation = item.IgnoreOrientation;

            ItemColor = item.ItemColor;
            ItemTextureImage = item.ItemTextureImage;
            ItemLogoImage = item.ItemLogoImage;

            if (!this.Size.AlmostEquals(item.Size))
            {
                AutoCorrectResult = eAutoCorrectResult.Succeed;
                // Assigned through the property, so SizeChanged fires. GraphicChanged then tells
                // UpdateFromTuneValue to rebuild.
                Size = item.Size;
                GraphicChanged = true;
            }

            if (!ItemMargin.AlmostEquals(item.ItemMargin))
            {
                AutoCorrectResult = eAutoCorrectResult.Succeed;
                ItemMargin = item.ItemMargin;
            }

            IsCustomerizedGc = item.IsCustomerizedGc;
            CustormizedGcOffset = item.CustormizedGcOffset;
            CustomizedGCGuid = item.CustomizedGCGuid;
            CustormizedGcPath = item.CustormizedGcPath;

            //----
            if (!cloneFromLib)
            {
                ShowItemModelOutline = item.ShowItemModelOutline;
                ShowItemModelOrigin = item.ShowItemModelOrigin;
            }

            //----
            ToolPickPlaceSettings.CloneFrom(item.ToolPickPlaceSettings);

            // A differing facing set also counts as a correction. Equals compares the Facing
            // values.
            if (!this.FacingData.Equals(item.FacingData))
            {
                AutoCorrectResult = eAutoCorrectResult.Succeed;
                FacingData = item.FacingData;
            }

            // Removes and deletes this item's own linked component, then copies the source's. If
            // the copy throws, the graphics are rebuilt from the values just copied. Either way
            // the result is hidden and renamed after this item.
            if (item._linkedGC != null)
            {
                DeleteGcFromStation();
                try
                {
                    LinkedGC = item._linkedGC.Copy() as GraphicComponent;
                }
                catch (Exception ex)
                {
                    Helper.OutputLogDebug(ex);
                    UpdateLinkedGC(false);
                }
                _linkedGC.Visible = false;

                _linkedGC.Name = this.Name;
            }
            // A source without a loaded custom model clears this one's. Otherwise the current
            // model is kept, not copied.
            if (item.CustomizedGc == null)
            {
                CustomizedGc = null;
            }
        }

        /// <summary>
        /// Removes only the smart component made by CreateSC. The linked graphics are left in
        /// place.
        /// </summary>
        public void RemoveLineSC()
        {
            if (VirtualItem != null)
            {
                Helper.RemoveGCFromStn(VirtualItem);
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            // The virtual Dispose(bool) overload is empty here, so derived types release their own
            // resources there.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// After this the field is null, so the next read of LinkedGC rebuilds the graphics. An
        /// exception is logged and leaves the field as it was.
        /// </summary>
        public void DeleteGcFromStation()
        {
            try
            {
                if (_linkedGC != null)
                {
                    Helper.RemoveGCFromStn(_linkedGC);
                    _linkedGC.Delete();
                }
                _linkedGC = null;
            }
            catch (Exception ex)
            {
                Helper.OutputLogDebug(ex);
            }
        }

        /// <summary>
        /// Copies LinkedGC once and keeps the copy, visible and named with the debug index, e.g.
        /// "Box1(3)". Later calls only move the cached copy to showOrigin.
        /// </summary>
        public override GraphicComponent GetVisualGc(Matrix4 showOrigin)
        {
            base.GetVisualGc(showOrigin);

            if (m_visualGc == null)
            {
                m_visualGc = LinkedGC.Copy() as GraphicComponent;
                m_visualGc.Name = this.Name + "(" + objectDebugIndex.ToString() + ")";
                m_visualGc.Visible = true;
            }
            m_visualGc.Transform.Matrix = showOrigin;
            return m_visualGc;
        }

        /// <summary>
        /// Collects every pattern and product flow that refers to this item, one quoted name per
        /// line. Returns false with a formatted message when any exists. An item with no users
        /// returns true and an empty message.
        /// </summary>
        public override bool CheckBeforeDeletion(out string alertMsg)
        {
            alertMsg = string.Empty;
            string strUsedObjNames = "";
            bool bDeletable = true;

            foreach (ContainerPattern cp in PPProject.Project.Patterns)
            {
                // Non-container items are looked up by ID in the pattern's used items. If that
                // check does not match, for example for a container, the pattern's used container
                // is compared by ID.
                if (this.ItemType != eItemType.Container && cp.UsedItems[ID] != null)
                {
                    bDeletable = false;
                    strUsedObjNames += string.Format("\"{0}\"\n", cp.Name);
                }
                else if (cp.UsedContainer != null && cp.UsedContainer.ID == ID)
                {
                    bDeletable = false;
                    strUsedObjNames += string.Format("\"{0}\"\n", cp.Name);
                }
            }

            foreach (SimProductFlow spf in PPProject.Project.SimProductFlows)
            {
                foreach (BaseObject productBox in spf.Products)
                {
                    if (productBox.ID == this.ID)
                    {
                        bDeletable = false;
                        strUsedObjNames += string.Format("\"{0}\"\n", spf.Name);
                        // Stops after the first match so each flow is listed once.
                        break;
                    }
                }
            }

            if (!bDeletable)
            {
                string strMessage = string.Format(Resources.Object_CanNotDeleteUsedObject, Name, strUsedObjNames);
                alertMsg += strMessage + "\n";
            }

            return bDeletable;
        }

        
        /// <summary>
        /// sample parameter: px, py, pz...
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="value"></param>
        public async Task Tune(string parameter, double value)
        {
            string path = $"/ITEM:{{{ID}}}/Grip{parameter.Replace(" ", string.Empty)}";
            await PMRIS2Helper.Instance.WriteTuningParameter(Helper.PPPMFolder + "PMPPProject.pmproj", path, value.ToString());

            switch (parameter)
            {
                case "X":
                    ToolPickPlaceSettings.GripLocation.x = Helper.ConvertLengthToSI(value);
                    break;
                case "Y":
                    ToolPickPlaceSettings.GripLocation.y = Helper.ConvertLengthToSI(value);
                    break;
                case "Z":
                    ToolPickPlaceSettings.GripLocation.z = Helper.ConvertLengthToSI(value);
                    break;
                case "Angle X":
                    ToolPickPlaceSettings.GripOrientation.x = Helper.ConvertAngleToSI(value);
                    break;
                case "Angle Y":
                    ToolPickPlaceSettings.GripOrientation.y = Helper.ConvertAngleToSI(value);
                    break;
                case "Angle Z":
                    ToolPickPlaceSettings.GripOrientation.z = Helper.ConvertAngleToSI(value);
                    break;
            }
        }

        /// <summary>
        /// Same as Tune, but the caller supplies the whole path. The local field is picked from the
        /// text after the last '/', so "/ITEM:{7}/GripZ" updates the grip z offset.
        /// </summary>
        public async Task TuneWithFullPath(string path, double value)
        {
            await PMRIS2Helper.Instance.WriteTuningParameter(Helper.PPPMFolder + "PMPPProject.pmproj", path, value.ToString());

            string prop = path.Substring(path.LastIndexOf('/') + 1);
            switch (prop)
            {
                case "GripX":
                    ToolPickPlaceSettings.GripLocation.x = Helper.ConvertLengthToSI(value);
                    break;
                case "GripY":
                    ToolPickPlaceSettings.GripLocation.y = Helper.ConvertLengthToSI(value);
                    break;
                case "GripZ":
                    ToolPickPlaceSettings.GripLocation.z = Helper.ConvertLengthToSI(value);
                    break;
                case "GripAngleX":
                    ToolPickPlaceSettings.GripOrientation.x = Helper.ConvertAngleToSI(value);
                    break;
                case "GripAngleY":
                    ToolPickPlaceSettings.GripOrientation.y = Helper.ConvertAngleToSI(value);
                    break;
                case "GripAngleZ":
                    ToolPickPlaceSettings.GripOrientation.z = Helper.ConvertAngleToSI(value);
                    break;
            }
        }

        /// <summary>
        /// Places items 100 apart starting at 50. Index 2 gives 250.
        /// </summary>
        public int GetPmXCoordinate(int index)
        {
            return 50 + index * 100;
        }
        /// <summary>
        /// Puts the item row below the conveyors. With 3 conveyors the result is 250 + 600 = 850.
        /// </summary>
        public int GetPmYCoordinate()
        {
            return 250 + PPProject.Project.Conveyors.Count * 200;
        }
        
        /// <summary>
        /// Both overloads without an index throw. Only the indexed overload below produces output.
        /// </summary>
        public void ExportToPMLine(XmlDocument dom, XmlElement parentNode)
        {
            throw new NotSupportedException();
        }
        public void ExportToPMProject(XmlDocument dom, XmlElement parentNode)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Containers are skipped. Other items get a Gui block with a fixed 19 by 33 symbol, a
        /// Configuration block with dimensions converted from SI, and a Tune block with the grip
        /// pose in user units.
        /// </summary>
        public void ExportToPMProject(XmlDocument dom, XmlElement parentNode, int index)
        {
            if (ItemType == eItemType.Container) return;

            XmlElement elementItem = SaveObjectHead(dom, parentNode, "Item");
            XmlElement elementGui = XmlHelper.AddElement(dom, elementItem, "Gui");
            XmlHelper.AddElement(dom, elementGui, "X", GetPmXCoordinate(index));
            XmlHelper.AddElement(dom, elementGui, "Y", GetPmYCoordinate());
            XmlHelper.AddElement(dom, elementGui, "Width", 19);
            XmlHelper.AddElement(dom, elementGui, "Heigth", 33);
            XmlHelper.AddElement(dom, elementGui, "ShowName", "true");

            elementGui = XmlHelper.AddElement(dom, elementItem, "Configuration");
            // A cylinder exports its diameter, 2 * radius, as both X and Y, so radius 0.025 is
            // written as a 0.05 square footprint before unit conversion.
            if (ItemType == eItemType.Cylinder)
            {
                XmlHelper.AddElement(dom, elementGui, "X", Helper.ConvertLengthFromSI(2 * Size.x));
                XmlHelper.AddElement(dom, elementGui, "Y", Helper.ConvertLengthFromSI(2 * Size.x));
                XmlHelper.AddElement(dom, elementGui, "Z", Helper.ConvertLengthFromSI(Size.z));
            }
            else
            {
                XmlHelper.AddElement(dom, elementGui, "X", Helper.ConvertLengthFromSI(Size.x));
                XmlHelper.AddElement(dom, elementGui, "Y", Helper.ConvertLengthFromSI(Size.y));
                XmlHelper.AddElement(dom, elementGui, "Z", Helper.ConvertLengthFromSI(Size.z));
            }
            XmlHelper.AddElement(dom, elementGui, "AcceptedType", AcceptedType);
            XmlHelper.AddElement(dom, elementGui, "RejectedType", RejectedType);

            elementGui = XmlHelper.AddElement(dom, elementItem, "Tune");
            // The grip values are written in the same user units that Tune and TuneWithFullPath
            // accept.
            XmlHelper.AddElement(dom, elementGui, "X", Helper.ConvertLengthFromSI(this.ToolPickPlaceSettings.GripLocation.x));
            XmlHelper.AddElement(dom, elementGui, "Y", Helper.ConvertLengthFromSI(this.ToolPickPlaceSettings.GripLocation.y));
            XmlHelper.AddElement(dom, elementGui, "Z", Helper.ConvertLengthFromSI(this.ToolPickPlaceSettings.GripLocation.z));
            XmlHelper.AddElement(dom, elementGui, "AngleX", Helper.ConvertAngleFromSI(this.ToolPickPlaceSettings.GripOrientation.x));
            XmlHelper.AddElement(dom, elementGui, "AngleY", Helper.ConvertAngleFromSI(this.ToolPickPlaceSettings.GripOrientation.y));
            XmlHelper.AddElement(dom, elementGui, "AngleZ", Helper.ConvertAngleFromSI(this.ToolPickPlaceSettings.GripOrientation.z));
        }
    }
}
