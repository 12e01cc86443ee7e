using System;
using System.Windows.Forms;
using System.Xml;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer.Properties;

using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;

namespace PickMasterPP.DataLayer
{
    /// <summary>
    /// Class for saving data about camera settings
    /// </summary>
    public class LgCamera : BaseObject, ISerXML, IExportToPM
    {
        #region Private Members
        /// <summary>
        /// Is camera external sensor or not
        /// </summary>
        private bool m_isExtSensor;

        /// <summary>
        /// Virtual camera graphic object
        /// </summary>
        public GraphicComponent m_virtualCamera;

        /// <summary>
        /// Unique ID of virtual camera
        /// </summary>
        private string m_gcUniqueId;

        /// <summary>
        /// Unique ID of virtual camera parent
        /// </summary>
        private string m_gcParentUniqueId;

        /// <summary>
        /// Global matrix of virtual camera
        /// </summary>
        private Matrix4 m_globalMatrix;

        /// <summary>
        /// Positioning flow of camera
        /// </summary>
        private LgPosFlowBase m_posFlow;

        /// <summary>
        /// Values of camera vision window
        /// </summary>
        private VisionWindow m_visionWindow;
        #endregion

        #region Public Properties

        /// <summary>
        /// Changing the flag renames the object, because the name prefix differs between cameras
        /// and external sensors.
        /// </summary>
        public bool IsExtSensor
        {
            get
            {
                return m_isExtSensor;
            }
            set
            {
                if (m_isExtSensor != value)
                {
                    m_isExtSensor = value;
                    // The new name is checked only against the cameras in the project, so it
                    // starts again from the lowest free number.
                    Name = GetUnusedName();
                }
                else
                {
                    m_isExtSensor = value;
                }
            }
        }

        /// <summary>
        /// Get or set virtual camera graphic component
        /// </summary>
        public GraphicComponent VirtualCamera
        {
            // Reading this property can clear the cached component when its unique id is no longer
            // found in the station.
            get
            {
                //Camera can be deleted from station by user - we have to check if it is still there.
                if (Helper.GetGCFromStationByUniqueID(GCUniqueId) == null)
                    m_virtualCamera = null;

                return m_virtualCamera;
            }

            // The old component's matrix is kept and applied to the new one, so a replaced camera
            // stays where the old one was.
            set
            {
                if (m_virtualCamera != null)
                {
                    m_globalMatrix = m_virtualCamera.Transform.GlobalMatrix;
                    Helper.RemoveGCFromStn(m_virtualCamera);
                }

                // Setting null removes the old component from the station but keeps the cached
                // reference and the unique id.
                if (value != null)
                {
                    m_virtualCamera = value;
                    GCUniqueId = value.UniqueId;
                    m_virtualCamera.Transform.GlobalMatrix = m_globalMatrix;
                }
            }
        }

        /// <summary>
        /// Get or set unique Id of virtual camera
        /// </summary>
        public string GCUniqueId
        {
            get
            {
                return m_gcUniqueId;
            }

            set
            {
                m_gcUniqueId = value;
            }
        }

        /// <summary>
        /// Get or set unique Id of parent of virtual camera
        /// </summary>
        public string GCParentUniqueId
        {
            get
            {
                return m_gcParentUniqueId;
            }

            set
            {
                m_gcParentUniqueId = value;
            }
        }

        /// <summary>
        /// Get or set spot light, where the camera is lightning.
        /// </summary>
        public Light SpotLight { get; set; }

        /// <summary>
        /// Get or set global matrix of graphic camera
        /// </summary>
        public Matrix4 GlobalMatrix
        {
            get
            {
                // The live component's transform takes priority over the stored matrix and
                // refreshes it on every read.
                if (m_virtualCamera != null)
                    m_globalMatrix = m_virtualCamera.Transform.GlobalMatrix;

                return m_globalMatrix;
            }
            set
            {
                m_globalMatrix = value;
                if (m_virtualCamera != null)
                    m_virtualCamera.Transform.GlobalMatrix = m_globalMatrix;
            }
        }

        /// <summary>
        /// Get or set positioning flow
        /// </summary>
        public LgPosFlowBase PositionFlow
        {
            set
            {
                m_posFlow = value;
            }
            get
            {
                return m_posFlow;
            }
        }

        /// <summary>
        /// Get or set camera vision window
        /// </summary>
        public VisionWindow VisionWindow
        {
            get
            {
                return m_visionWindow;
            }
            set
            {
                m_visionWindow = value;
            }
        }

        /// <summary>
        /// GetOrSet variable that determines if product width is a distance between min and max points of visionWindow
        /// </summary>
        public bool EnableCameraWidth { get; set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="isExtSensor">flag that informs is the camera used as standard camera or external sensor</param>
        public LgCamera(bool isExtSensor)
            : base()
        {
            // Starts at the origin until a component or loaded matrix gives a real position.
            Vector3 pos = new Vector3(0, 0, 0);
            Matrix4 mat = new Matrix4(pos);
            m_globalMatrix = mat;

            m_virtualCamera = null;
            SpotLight = null;
            m_isExtSensor = isExtSensor;
            // The flag must be set before the name is generated, since it picks the name prefix.
            Name = GetUnusedName();
            GCUniqueId = "";
            GCParentUniqueId = "";
            PositionFlow = null;
            // Default vision window is 400 by 400, from -200 to 200 on both axes, the same
            // defaults that LoadData uses.
            m_visionWindow.Entry = -200;
            m_visionWindow.Exit = 200;
            m_visionWindow.Left = -200;
            m_visionWindow.Right = 200;
            EnableCameraWidth = false;
            ObjectRemoved += new EventHandler(LgCamera_ObjectRemoved);
        }

        /// <summary>
        /// Delete the virtual camera and notify the positioning flow.
        /// </summary>
        private void LgCamera_ObjectRemoved(object sender, EventArgs e)
        {
            // Removes the graphics and light from the station, then marks the linked flow as
            // broken before disposing this object.
            if (VirtualCamera != null)
                Helper.RemoveGCFromStn(VirtualCamera);
            if (SpotLight != null)
                Helper.GetStation().Lights.Remove(SpotLight);

            if (PositionFlow != null)
            {
                // The flow's detection must point back to this camera; any other state is treated
                // as an internal error.
                if (PositionFlow.Detection.Camera != this)
                {
                    // System error, should never happen.
                    throw new Exception();
                }

                PositionFlow.Detection.Camera = null;
                PositionFlow.ObjectStatus = eObjectStatus.Error;
                PositionFlow.StatusErrorReason = string.Format(Resources.PosFlowConv_CameraRemoved, Name);
            }
            Dispose();
        }

        /// <summary>
        /// Generate unused name of the camera
        /// </summary>
        /// <returns>New camera name</returns>
        private string GetUnusedName()
        {
            int index = 0;
            bool ok = false;
            string temp;

            // Tries 1, 2, 3 and so on until no camera has the name. For example, with "Camera 1"
            // and "Camera 3" taken this returns "Camera 2".
            do
            {
                if (m_isExtSensor)
                    temp = string.Format("External sensor {0}", ++index);
                else
                    temp = string.Format("Camera {0}", ++index);

                ok = true;
                foreach (LgCamera camera in PPProject.Project.Cameras)
                {
                    if (camera.Name == temp)
                    {
                        ok = false;
                        break;
                    }
                }
            } while (!ok);

            return temp;
        }

        public override void AutoCorrect()
        {
            base.AutoCorrect();

            //hierarchy in virtual control was broken
            if (!Helper.GCExistsInStation(VirtualCamera))
            {
                ObjectStatus = eObjectStatus.Error;
                StatusErrorReason = Properties.Resources.Camera_NoVirtualCamera;
                AutoCorrectLog(StatusErrorReason);
                return;
            }

            //hierarchy in virtual control was broken
            if (!string.IsNullOrEmpty(GCParentUniqueId) && Helper.GetGCFromStationByUniqueID(GCParentUniqueId) == null)
            {
                m_virtualCamera.Transform.GlobalMatrix = m_globalMatrix;
                GCParentUniqueId = "";
            }
            else
                m_globalMatrix = m_virtualCamera.Transform.GlobalMatrix;
        }

        /// <summary>
        /// Get x-coordinate of Window to display it in PM SupperVisor GUI.
        /// </summary>
        public int GetPmXCoordinate()
        {
            if (PositionFlow != null)
            {
                //find the first conveyor
                if (this.PositionFlow.GetType() == typeof(LgPosFlowConv))
                {
                    // 1000 is a sentinel, so only work areas with an Order below 1000 are taken
                    // into account.
                    int firstOrder = 1000;
                    int xCor = 0;
                    foreach (LgConvWA wa in ((LgPosFlowConv)this.PositionFlow).ConvWAs)
                    {
                        if (wa.Order < firstOrder)
                        {
                            firstOrder = wa.Order;
                            xCor = wa.GetPmXCoordinate();
                        }
                    }
                    // Puts the camera 100 units left of the first conveyor work area. For example,
                    // an area at x=300 gives 200. With no work areas the result is -100.
                    return xCor - 100;
                }
                else if (this.PositionFlow.GetType() == typeof(LgPosFlowIx))
                    return ((LgPosFlowIx)this.PositionFlow).IxWAs[0].GetPmXCoordinate() - 25;
            }
            return 0;
        }

        /// <summary>
        /// Get y-coordinate of Window to display it in PM SupperVisor GUI.
        /// </summary>
        public int GetPmYCoordinate()
        {
            if (PositionFlow != null)
            {
                if (this.PositionFlow.GetType() == typeof(LgPosFlowConv))
                    return ((LgPosFlowConv)this.PositionFlow).Conveyor.GetPmYCoordinate() + 20;
                else if (this.PositionFlow.GetType() == typeof(LgPosFlowIx))
                    return ((LgPosFlowIx)this.PositionFlow).IxWAs[0].GetPmYCoordinate() + 20;
            }
            return 0;
        }

        /// <summary>
        /// Reads data about camera from xml node and loads it
        /// </summary>
        /// <param name="node">xml node with data</param>
        /// <param name="objectPool">pool of already created classes</param>
        /// <returns>0 if ok, error code if not ok</returns>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            // An absent node leaves the constructor defaults in place and still counts as success.
            if (node == null) return LoadError.None;

            LoadObjectHead(node);
            this.GCUniqueId = XmlHelper.ReadAttributeString(node, "UniqueId", String.Empty);
            // The name is not regenerated here, unlike with the IsExtSensor setter, so the loaded
            // name from the head is kept.
            m_isExtSensor = XmlHelper.ReadAttributeBool(node, "ExternalSensor", false);
            // Null when the component no longer exists in the station; the saved matrix is then
            // kept for later use.
            m_virtualCamera = Helper.GetGCFromStationByUniqueID(GCUniqueId);
            GCParentUniqueId = XmlHelper.ReadAttributeString(node, "ParentUniqueId", string.Empty);
            string spotLightUID = XmlHelper.ReadAttributeString(node, "SLUniqueId", string.Empty);
            SpotLight = Helper.GetLightFromStationByUniqueID(spotLightUID);
            // Read before the parent check, because it is needed to restore the pose when the
            // parent is missing.
            m_globalMatrix = XmlHelper.ReadAttributeMatrix4(node.SelectSingleNode("GlobalMatrix") as XmlElement);
            if (m_virtualCamera != null)
            {

                //hierarchy in virtual control was broken
                if (!string.IsNullOrEmpty(GCParentUniqueId) && Helper.GetGCFromStationByUniqueID(GCParentUniqueId) == null)
                {
                    m_virtualCamera.Transform.GlobalMatrix = m_globalMatrix;
                    GCParentUniqueId = "";
                }
                else
                    m_globalMatrix = m_virtualCamera.Transform.GlobalMatrix;
            }

            // Each missing attribute falls back to the constructor defaults of -200 and 200.
            XmlNode windowNode = node.SelectSingleNode("VisionWindow");
            m_visionWindow.Entry = XmlHelper.ReadAttributeInt(windowNode, "Entry", -200);
            m_visionWindow.Exit = XmlHelper.ReadAttributeInt(windowNode, "Exit", 200);
            m_visionWindow.Left = XmlHelper.ReadAttributeInt(windowNode, "Left", -200);
            m_visionWindow.Right = XmlHelper.ReadAttributeInt(windowNode, "Right", 200);
            EnableCameraWidth = XmlHelper.ReadAttributeBool(windowNode, "CameraWidth", false);
            return LoadError.None;
        }

        /// <summary>
        /// Save data about camera to XML document
        /// </summary>
        /// <param name="dom">target document</param>
        /// <param name="parentNode">target node of target document</param>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement node;

            node = SaveObjectHead(dom, parentNode, "Camera");
            XmlHelper.AddAttribute(dom, node, "UniqueId", GCUniqueId);
            XmlHelper.AddAttribute(dom, node, "ExternalSensor", m_isExtSensor);
            // Parent id and matrix are refreshed from the live component, so the file reflects the
            // current attachment and pose.
            if (m_virtualCamera != null)
            {
                Attachment att = Helper.GetAttachmentAsChild(m_virtualCamera);
                if (att != null)
                    GCParentUniqueId = att.AttachmentParent.UniqueId;
                else
                    GCParentUniqueId = "";

                m_globalMatrix = m_virtualCamera.Transform.GlobalMatrix;
            }
            XmlHelper.AddAttribute(dom, node, "ParentUniqueId", GCParentUniqueId);
            if (SpotLight != null)
            {
                XmlHelper.AddAttribute(dom, node, "SLUniqueId", SpotLight.UniqueId);
            }
            XmlElement matrixNode = XmlHelper.AddElement(dom, node, "GlobalMatrix");
            XmlHelper.AddAttributeMatrix4(dom, matrixNode, m_globalMatrix);
            XmlElement windowXmlNode = XmlHelper.AddElement(dom, node, "VisionWindow");
            XmlHelper.AddAttribute(dom, windowXmlNode, "Entry", m_visionWindow.Entry);
            XmlHelper.AddAttribute(dom, windowXmlNode, "Exit", m_visionWindow.Exit);
            XmlHelper.AddAttribute(dom, windowXmlNode, "Left", m_visionWindow.Left);
            XmlHelper.AddAttribute(dom, windowXmlNode, "Right", m_visionWindow.Right);
            XmlHelper.AddAttribute(dom, windowXmlNode, "CameraWidth", EnableCameraWidth);
        }

        /// <summary>
        /// Export data to *.line file
        /// </summary>
        /// <param name="dom">xml document</param>
        /// <param name="parentNode">parent node in xml document</param>
        public void ExportToPMLine(XmlDocument dom, XmlElement parentNode)
        {
            // Only a camera that belongs to a positioning flow is written to the line file; the
            // others are skipped.
            if (PositionFlow != null)
            {
                XmlElement node = SaveObjectHead(dom, parentNode, "Camera");
                XmlElement guiNode = XmlHelper.AddElement(dom, node, "Gui");
                XmlHelper.AddElement(dom, guiNode, "X", this.GetPmXCoordinate());
                XmlHelper.AddElement(dom, guiNode, "Y", this.GetPmYCoordinate());
                // Fixed GUI size; the element names, including "Heigth", are written exactly as
                // given here.
                XmlHelper.AddElement(dom, guiNode, "Width", 20);
                XmlHelper.AddElement(dom, guiNode, "Heigth", 42);
                XmlHelper.AddElement(dom, guiNode, "ShowName", "true");
                XmlHelper.AddElement(dom, node, "Direction", 2);
                XmlHelper.AddElement(dom, node, "CalibrationTune", 0);
                XmlElement visionNode = XmlHelper.AddElement(dom, node, "Vision");
                XmlElement calibrationsNode = XmlHelper.AddElement(dom, visionNode, "Calibrations");
                XmlHelper.AddElement(dom, calibrationsNode, "Calibration");
            }
        }

        public void ExportToPMProject(XmlDocument dom, XmlElement parentNode)
        {
        }

        #endregion
    }
}
