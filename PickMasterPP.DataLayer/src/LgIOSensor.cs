/*
 * Keeps an I/O sensor's placement and size in the project model and mirrors them onto a smart
 * component in the station, which it finds again by unique id. While a component is attached, the
 * matrix, length and height properties read and write through to its transform and to its Axis1
 * and Axis2 vector properties. Otherwise the cached fields carry those values across save, load
 * and component replacement. Loading reads the cached values first. It then either refreshes them
 * from the component it finds or, when the recorded parent component is gone, pushes the stored
 * matrix onto that component. Removing the sensor deletes its station component and puts the
 * position flow that used it into an error state.
 */
using System;
using System.Linq;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using System.Xml;
using DRAVEVIO.Robotics.Math;

namespace PickMasterPP.DataLayer
{
    public class LgIOSensor : BaseObject, ISerXML
    {
        /// <summary>
        /// LoadData assigns this field directly, so loading does not remove an earlier component or
        /// apply the cached matrix the way the property setter does.
        /// </summary>
        public SmartComponent m_virtualIOSensor;
        private string m_scUniqueId;
        private string m_gcParentUniqueId;
        private Matrix4 m_globalMatrix;
        private double m_length;
        private double m_height;
        private LgPosFlowConv m_posFlow;

        public SmartComponent VirtualIOSensor
        {
            get
            {
                //Covers for paths when of reloading of a Station used for the Sensor
                var vs = Helper.GetSCFromStationByUniqueID(SCUniqueId);
                // The lookup only decides whether to drop the cached reference. When the id still
                // resolves, the cached field is returned rather than the instance just found. Once
                // the reference is dropped, the getter stays null until the field is set again.
                if (vs == null)
                    m_virtualIOSensor = null;

                return m_virtualIOSensor;
            }
            set
            {
                // The outgoing component's matrix is captured before it is removed from the
                // station, so the replacement below is placed where the old one stood. With no
                // previous component, the cached matrix from construction or loading is used.
                if (m_virtualIOSensor != null)
                {
                    m_globalMatrix = m_virtualIOSensor.Transform.GlobalMatrix;
                    Helper.RemoveGCFromStn(m_virtualIOSensor);
                }

                if (value != null)
                {
                    m_virtualIOSensor = value;
                    SCUniqueId = value.UniqueId;
                    m_virtualIOSensor.Transform.GlobalMatrix = m_globalMatrix;
                }
            }
        }

        public string SCUniqueId
        {
            get { return m_scUniqueId; }
            set { m_scUniqueId = value; }
        }

        public string GCParentUniqueId
        {
            get { return m_gcParentUniqueId; }
            set { m_gcParentUniqueId = value; }
        }

        public Matrix4 GlobalMatrix
        {
            // Each read refreshes the cache from the live transform, so the cached matrix keeps
            // the last position seen while a component was attached.
            get
            {
                if (m_virtualIOSensor != null)
                    m_globalMatrix = m_virtualIOSensor.Transform.GlobalMatrix;
                return m_globalMatrix;
            }
            set
            {
                m_globalMatrix = value;
                if (m_virtualIOSensor != null)
                    m_virtualIOSensor.Transform.GlobalMatrix = m_globalMatrix;
            }
        }

        public double Length
        {
            get
            {
                // Length is the x part of the component's Axis1 vector. The cache is updated only
                // when that property exists; otherwise the stored value is returned.
                if (m_virtualIOSensor != null && m_virtualIOSensor.Properties.Contains("Axis1"))
                {
                    Vector3 sensorLength = new Vector3();
                    sensorLength = (Vector3)m_virtualIOSensor.Properties["Axis1"].Value;
                    m_length = sensorLength.x;
                }
                return m_length;
            }
            set
            {
                m_length = value;
                if (m_virtualIOSensor != null && m_virtualIOSensor.Properties.Contains("Axis1"))
                {
                    // The written vector is a fresh one that carries only x, so any other parts
                    // Axis1 held are not copied over.
                    Vector3 sensorLength = new Vector3();
                    sensorLength.x = value;
                    m_virtualIOSensor.Properties["Axis1"].Value = sensorLength;
                }
            }
        }

        public double Height
        {
            get
            {
                // Height is the z part of Axis2 and is handled like Length, so the write below
                // likewise sends a vector that carries only z.
                if (m_virtualIOSensor != null && m_virtualIOSensor.Properties.Contains("Axis2"))
                {
                    Vector3 sensorHeight = new Vector3();
                    sensorHeight = (Vector3)m_virtualIOSensor.Properties["Axis2"].Value;
                    m_height = sensorHeight.z;
                }
                return m_height;
            }
            set
            {
                m_height = value;
                if (m_virtualIOSensor != null && m_virtualIOSensor.Properties.Contains("Axis2"))
                {
                    Vector3 sensorHeight = new Vector3();
                    sensorHeight.z = value;
                    m_virtualIOSensor.Properties["Axis2"].Value = sensorHeight;
                }
            }
        }

        public LgPosFlowConv PositionFlow
        {
            get
            {
                return m_posFlow;
            }
            set
            {
                m_posFlow = value;
            }
        }

        #region Constructors

        public LgIOSensor()
        {
            m_globalMatrix = new Matrix4(new Vector3(0, 0, 0));
            m_length = 0;
            m_height = 0;
            m_virtualIOSensor = null;
            // The name is chosen before this sensor can be in the project's sensor list, so it
            // only has to differ from the sensors already there.
            this.Name = GetUnusedName();
            this.SCUniqueId = "";
            this.GCParentUniqueId = "";
            this.PositionFlow = null;

            this.ObjectRemoved += LgIOSensor_ObjectRemoved;
        }

        #endregion
        #region Event Handlers

        /// <summary>
        /// Cleanup on removal runs in a fixed order. The station component goes first. Then the
        /// position flow's back reference is cleared and the flow is flagged with a message naming
        /// this sensor. The sensor is disposed last.
        /// </summary>
        void LgIOSensor_ObjectRemoved(object sender, EventArgs e)
        {
            if (VirtualIOSensor != null)
                Helper.RemoveGCFromStn(VirtualIOSensor);

            if (PositionFlow != null)
            {
                // A position flow whose detection points at a different sensor throws here, before
                // anything on the flow is changed.
                if (PositionFlow.Detection.Sensor != this)
                    throw new Exception();
                PositionFlow.Detection.Sensor = null;
                PositionFlow.ObjectStatus = eObjectStatus.Error;
                PositionFlow.StatusErrorReason = string.Format(Properties.Resources.PosFlowConv_SensorRemoved, Name);
            }
            this.Dispose();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Counts up from 1 and returns the first name not taken, so the lowest gap is reused: with
        /// "I/O Sensor 1" and "I/O Sensor 3" present, the result is "I/O Sensor 2".
        /// </summary>
        private string GetUnusedName()
        {
            int count = 0;
            string newName;
            bool validName;

            do
            {
                newName = string.Format("I/O Sensor {0}", ++count);
                validName = true;
                foreach (LgIOSensor obj in PPProject.Project.IOSensors)
                {
                    if (obj.Name == newName)
                    {
                        validName = false;
                        break;
                    }
                }
            }
            while (!validName);

            return newName;
        }

        /// <summary>
        /// The checks run in order and each may end the method. A missing station component marks
        /// the sensor in error. A recorded parent that no longer exists restores the cached matrix
        /// onto the component and clears the parent id. Otherwise the cache is refreshed from the
        /// component.
        /// </summary>
        public override void AutoCorrect()
        {
            //Check so that virtual sensor exists
            base.AutoCorrect();
            if (!Helper.GCExistsInStation(VirtualIOSensor))
            {
                this.ObjectStatus = eObjectStatus.Error;
                this.StatusErrorReason = Properties.Resources.IOSensor_NoVirtualSensor;
                AutoCorrectLog(StatusErrorReason);
                return;
            }

            //Check if Parent still exists:
            if (!string.IsNullOrEmpty(GCParentUniqueId) && Helper.GetGCFromStationByUniqueID(GCParentUniqueId) == null)
            {
                // The cached matrix is applied instead of read, so the component is put back at
                // the last cached position rather than kept where it now sits.
                m_virtualIOSensor.Transform.GlobalMatrix = m_globalMatrix;
                GCParentUniqueId = "";
                return;
            }
            m_globalMatrix = m_virtualIOSensor.Transform.GlobalMatrix;
        }

        #endregion

        #region ISerialize Members

        /// <summary>
        /// A null node leaves the constructor defaults in place. The station component is resolved
        /// right after its id is read and may be null when the station has no match; the XML values
        /// then stay as the cached state.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            //We don't load it if we don't have a valid one
            if (node == null)
                return LoadError.None;

            this.LoadObjectHead(node);

            SCUniqueId = XmlHelper.ReadAttributeString(node, "UniqueId", string.Empty);
            m_virtualIOSensor = Helper.GetSCFromStationByUniqueID(SCUniqueId);
            GCParentUniqueId = XmlHelper.ReadAttributeString(node, "ParentUniqueId", string.Empty);
            m_globalMatrix = XmlHelper.ReadAttributeMatrix4(node.SelectSingleNode("GlobalMatrix") as XmlElement);
            m_length = XmlHelper.ReadAttributeDouble(node, "Length", 0);
            // Load and Save both use the key "Heigth", so the two must change together for
            // existing files to read back.
            m_height = XmlHelper.ReadAttributeDouble(node, "Heigth", 0);

            if (m_virtualIOSensor != null)
            {
                //Check if Parent still exists:
                if (!string.IsNullOrEmpty(GCParentUniqueId) && Helper.GetGCFromStationByUniqueID(GCParentUniqueId) == null)
                {
                    m_virtualIOSensor.Transform.GlobalMatrix = m_globalMatrix;
                    GCParentUniqueId = "";
                }
                else
                {
                    // With the parent intact, the live component wins and matrix, length and
                    // height are re-read through the properties. Length or height keep their XML
                    // values only when the matching axis property is absent.
                    m_globalMatrix = m_virtualIOSensor.Transform.GlobalMatrix;
                    m_length = Length;
                    m_height = Height;
                }
            }

            return LoadError.None;
        }

        /// <summary>
        /// Before writing, the parent id is taken from the component's current attachment and the
        /// matrix from its transform. Length and Height are written through their properties, so
        /// live axis values are saved whenever a component is attached.
        /// </summary>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement e = SaveObjectHead(dom, parentNode, "IOSensor");

            XmlHelper.AddAttribute(dom, e, "UniqueId", SCUniqueId);

            if (m_virtualIOSensor != null)
            {
                //Even if the Parent is deleted the code below takes care of remove its UniqueId in my local GCParentUniqueId, but let's keep it anyway as a backup.
                Attachment att = Helper.GetAttachmentAsChild(m_virtualIOSensor);
                if (att != null)
                {
                    GCParentUniqueId = att.AttachmentParent.UniqueId;
                }
                else
                {
                    GCParentUniqueId = "";
                }
                m_globalMatrix = m_virtualIOSensor.Transform.GlobalMatrix;
            }

            XmlHelper.AddAttribute(dom, e, "ParentUniqueId", GCParentUniqueId);

            var node = XmlHelper.AddElement(dom, e, "GlobalMatrix");
            XmlHelper.AddAttributeMatrix4(dom, node, GlobalMatrix);

            XmlHelper.AddAttribute(dom, e, "Length", Length);
            XmlHelper.AddAttribute(dom, e, "Heigth", Height);
        }
        #endregion
    }
}
