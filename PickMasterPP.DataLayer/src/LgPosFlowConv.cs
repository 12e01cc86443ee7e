/*
 * Describes a conveyor position flow: its conveyor, detection settings and conveyor work areas.
 * Loading resolves the conveyor, camera, sensor and work areas by ID from the current project and
 * sets each resolved camera, sensor and work area's PositionFlow back to this flow. Removal clears
 * those back-references. AutoCorrect checks that the detection components are still in the station
 * and that every work area's signal map is valid. The result is recorded in ObjectStatus and
 * StatusErrorReason.
 */
using System;
using System.Xml;
using PickMasterPP.Common;

namespace PickMasterPP.DataLayer
{
    #region Class LgPosFlowConv
    public class LgPosFlowConv : LgPosFlowBase, ISerXML
    {
        #region Implementation: Members

        /// <summary>
        /// LoadData resolves work areas through this conveyor, so it must be loaded first.
        /// </summary>
        private LgConveyor m_conveyor;
        /// <summary>
        /// Work areas owned by this flow. Each one points back through its PositionFlow.
        /// </summary>
        private LgConvWACollection m_convWAs = new LgConvWACollection();

        #endregion

        public LgConveyor Conveyor
        {
            get { return m_conveyor; }
            set { m_conveyor = value; }
        }

        public LgConvWACollection ConvWAs
        {
            get { return m_convWAs; }
            set { m_convWAs = value; }
        }

        /// <summary>
        /// The name is chosen against PPProject.Project.PosFlowConvs, so the project must be
        /// available when the flow is constructed.
        /// </summary>
        public LgPosFlowConv() : base()
        {
            Conveyor = null;
            Detection = null;
            Name = GetUnusedName();
            UseDefaultSignals = true;
            this.ObjectRemoved += new EventHandler(LgPosFlowConv_ObjectRemoved);
        }                
               
        /// <summary>
        /// Clears the back-references set during loading so removed flows are no longer referenced
        /// by work areas, cameras or sensors.
        /// </summary>
        void LgPosFlowConv_ObjectRemoved(object sender, System.EventArgs e)
        {
            foreach (LgConvWA conWA in ConvWAs)
                conWA.PositionFlow = null;
            if (Detection != null)
            {
                // Under camera detection both the camera and the trigger sensor point to this
                // flow. Under IO only the sensor does. Distance detection leaves nothing to clear.
                if (Detection.Detection == DetectionType.Camera)
                {
                    if (Detection.Camera != null)
                        Detection.Camera.PositionFlow = null;
                    if (Detection.Sensor != null)
                        Detection.Sensor.PositionFlow = null;
                }
                else if (Detection.Detection == DetectionType.IO)
                {
                    if (Detection.Sensor != null)
                        Detection.Sensor.PositionFlow = null;
                }
            }
        }

        #region Implementation: Methods

        /// <summary>
        /// Fills the resource format with 1, 2, 3 and so on until no existing conveyor flow has
        /// that name. For example, if the names for 1 and 2 are taken, the name for 3 is returned.
        /// inUse ends true only when no match is found, and the loop repeats while it is false.
        /// </summary>
        private string GetUnusedName()
        {
            int i = 0;
            string name = "";

            bool inUse = true;
            do
            {
                name = string.Format(Properties.Resources.PosFlowConv_Name, ++i);

                inUse = true;
                foreach (LgPosFlowConv posFlow in PPProject.Project.PosFlowConvs)
                {
                    if (posFlow.Name == name)
                    {
                        inUse = false;
                        break;
                    }
                }
            }
            while (!inUse);

            return name;
        }

        /// <summary>
        /// Detection must be set before this runs. A missing camera or sensor ends the check early
        /// with an error, and the signal checks run only when the detection component is present or
        /// unset.
        /// </summary>
        public override void AutoCorrect()
        {
            base.AutoCorrect();

            this.StatusErrorReason = "";
            if (Detection.Detection == DetectionType.Camera)
            {
                // An unset camera passes this check. Only a camera whose component is gone from
                // the station is an error.
                if (Detection.Camera != null)
                    if (!Helper.IsGCExistInStn(Detection.Camera.VirtualCamera))
                    {
                        ObjectStatus = eObjectStatus.Error;
                        StatusErrorReason = string.Format(PickMasterPP.DataLayer.Properties.Resources.Camera_MissingInStation, Detection.Camera.Name);
                        AutoCorrectLog(StatusErrorReason);
                        return;
                    }
            }
            else if (Detection.Detection == DetectionType.IO)
            {
                if (Detection.Sensor != null)
                    if (!Helper.IsGCExistInStn(Detection.Sensor.VirtualIOSensor))
                    {
                        ObjectStatus = eObjectStatus.Error;
                        StatusErrorReason = string.Format(PickMasterPP.DataLayer.Properties.Resources.IOSensor_MissingInStation, Detection.Sensor.Name);
                        AutoCorrectLog(StatusErrorReason);
                        return;
                    }
            }

            // Every work area is checked, so one run reports all invalid signal maps, each heading
            // followed by a newline and the detail message.
            string errorA = String.Empty;
            string errorTotal = String.Empty;
            bool bNoError = true;

            //Check Signals Validity
            foreach (LgConvWA wa in ConvWAs)
            {
                // Each work area's map is validated against its own task.
                IOMapInfo ioMapInfo = LgWABase.CheckIoMapValid(wa, wa.RefTask, wa.PosFlowIOMap);

                if (!ioMapInfo.isValid)
                {
                    errorA = String.Format(PickMasterPP.DataLayer.Properties.Resources.Signals_InvalidSigConfig, wa.Name) + "\n" + ioMapInfo.ioMapErrorMsg;
                    errorTotal += errorA;
                    if (bNoError) bNoError = false;
                }
            }

            if (!bNoError)
            {
                ObjectStatus = eObjectStatus.Error;
                StatusErrorReason = errorTotal;
                AutoCorrectLog(errorTotal);
        
                return;
            }
            // Correct is set only when the detection check and all signal checks passed.
            ObjectStatus = eObjectStatus.Correct;
         
        }
        #endregion

        #region ISerXML Members

        /// <summary>
        /// Reads what Save writes. The conveyor, camera, sensor and work areas must already be
        /// loaded in the project so their IDs resolve.
        /// </summary>
        public LoadError LoadData(XmlNode node, Object objectPool)
        {
            if (node == null)
                return LoadError.None;

            LoadObjectHead(node);

            string refId = XmlHelper.ReadAttributeString(node.SelectSingleNode("Conveyor"),
                "Id");
            // The conveyor is resolved before the work areas because they are looked up in its
            // ConvWAs.
            Conveyor = PPProject.Project.Conveyors.GetBaseObjectByID(refId) as LgConveyor;
            Detection = new ItemDetection();
            XmlNode itemDetectionNode = node.SelectSingleNode("ItemDetection");
            // The type is read as an integer and cast, so values match the enum's numeric order
            // that Save writes.
            Detection.Detection = (DetectionType)XmlHelper.ReadAttributeInt(itemDetectionNode,
                "Type");
            if (Detection.Detection == DetectionType.Camera)
            {
                // The camera is looked up by Id in the project's cameras.
                refId = XmlHelper.ReadAttributeString(itemDetectionNode.SelectSingleNode("Camera"),
                    "Id");
                // The camera's back-reference is set only when the camera ID resolves.
                Detection.Camera = PPProject.Project.Cameras.GetBaseObjectByID(refId) as LgCamera;
                if (Detection.Camera != null)
                    (Detection.Camera as LgCamera).PositionFlow = this;
                // The trigger is read only for camera and IO detection, and an IO sensor is looked
                // up only when the trigger is IO and an IOSensor node exists.
                XmlNode triggerTypeNode = itemDetectionNode.SelectSingleNode("TriggerType");
                Detection.Trigger = (TriggerType)XmlHelper.ReadAttributeInt(triggerTypeNode,
                    "Type");
                if (Detection.Trigger == TriggerType.IO)
                {
                    XmlNode ioSensorNode = triggerTypeNode.SelectSingleNode("IOSensor");
                    if (ioSensorNode != null)
                    {
                        refId = XmlHelper.ReadAttributeString(ioSensorNode, "Id");
                        Detection.Sensor = PPProject.Project.IOSensors.GetBaseObjectByID(refId) as LgIOSensor;
                        (Detection.Sensor as LgIOSensor).PositionFlow = this;
                    }
                }
            }
            else if (Detection.Detection == DetectionType.IO)
            {
                XmlNode triggerTypeNode = itemDetectionNode.SelectSingleNode("TriggerType");
                Detection.Trigger = (TriggerType)XmlHelper.ReadAttributeInt(triggerTypeNode,
                    "Type");
                if (Detection.Trigger == TriggerType.IO)
                {
                    XmlNode ioSensorNode = triggerTypeNode.SelectSingleNode("IOSensor");
                    if (ioSensorNode != null)
                    {
                        refId = XmlHelper.ReadAttributeString(ioSensorNode, "Id");
                        Detection.Sensor = PPProject.Project.IOSensors.GetBaseObjectByID(refId) as LgIOSensor;
                        (Detection.Sensor as LgIOSensor).PositionFlow = this;
                    }
                }
            }
            else
            {
                // Any stored type other than Camera or IO is treated as Distance, and no trigger
                // or sensor is read.
                Detection.Detection = DetectionType.Distance;
            }

            XmlNode convWANode = node.SelectSingleNode("ConveyorWorkAreas");
            // A missing attribute defaults to true, matching the constructor's default.
            UseDefaultSignals = XmlHelper.ReadAttributeBool(convWANode, "UseDefaultSignals", true);
            foreach (XmlNode wANode in convWANode.SelectNodes("ConveyorWorkArea"))
            {
                refId = XmlHelper.ReadAttributeString(wANode, "Id");
                // Work areas are found by Id in the conveyor's own collection, not in a
                // project-wide list.
                LgConvWA wa = Conveyor.ConvWAs.GetBaseObjectByID(refId) as LgConvWA;
                wa.PositionFlow = this;
                // Each work area's back-reference is set before its base frame is checked and
                // before it is added to this flow.
                wa.CheckBaseFrame();
                ConvWAs.Add(wa);
            }

            return LoadError.None;
        }

        /// <summary>
        /// A missing conveyor or camera is saved as an empty Id attribute, so the element is always
        /// present for LoadData.
        /// </summary>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement posFlowNode = SaveObjectHead(dom, parentNode, "ConveyorPositionFlow");
            XmlElement convNode = XmlHelper.AddElement(dom, posFlowNode,
                "Conveyor");
            if (Conveyor != null)
                XmlHelper.AddAttribute(dom, convNode, "Id", Conveyor.ID);
            else
                XmlHelper.AddAttribute(dom, convNode,
                    "Id", string.Empty);

            XmlElement itemDetectionNode = XmlHelper.AddElement(dom, posFlowNode,
                "ItemDetection");
            XmlHelper.AddAttribute(dom, itemDetectionNode, "Type",
                (int)Detection.Detection);
            XmlElement triggerTypeNode;
            // Distance detection writes only the Type attribute with no trigger. IO detection
            // writes no Camera element.
            if (Detection.Detection == DetectionType.Camera)
            {
                XmlElement cameraNode = XmlHelper.AddElement(dom, itemDetectionNode, "Camera");
                if (Detection.Camera != null)
                    XmlHelper.AddAttribute(dom, cameraNode, "Id", Detection.Camera.ID);
                else
                    XmlHelper.AddAttribute(dom, cameraNode, "Id", string.Empty);

                triggerTypeNode = XmlHelper.AddElement(dom, itemDetectionNode, "TriggerType");
                XmlHelper.AddAttribute(dom, triggerTypeNode,
                    "Type", (int)Detection.Trigger);
                // IOSensor is written whenever a sensor is set, whatever the trigger type.
                // LoadData reads it back only for an IO trigger.
                if (Detection.Sensor != null)
                {
                    XmlElement ioSensorNode = XmlHelper.AddElement(dom, triggerTypeNode, "IOSensor");
                    XmlHelper.AddAttribute(dom, ioSensorNode, "Id", Detection.Sensor.ID);
                }
            }
            else if (Detection.Detection == DetectionType.IO)
            {
                triggerTypeNode = XmlHelper.AddElement(dom, itemDetectionNode, "TriggerType");
                XmlHelper.AddAttribute(dom, triggerTypeNode,
                    "Type", (int)Detection.Trigger);
                if (Detection.Sensor != null)
                {
                    XmlElement ioSensorNode = XmlHelper.AddElement(dom, triggerTypeNode, "IOSensor");
                    XmlHelper.AddAttribute(dom, ioSensorNode, "Id", Detection.Sensor.ID);
                }
            }
            XmlElement convWANode = XmlHelper.AddElement(dom, posFlowNode, "ConveyorWorkAreas");
            // The flag is stored on the ConveyorWorkAreas element, with one child holding the Id
            // of each work area.
            XmlHelper.AddAttribute(dom, convWANode, "UseDefaultSignals", UseDefaultSignals);
            foreach (LgConvWA wa in ConvWAs)
            {
                XmlElement wANode = XmlHelper.AddElement(dom, convWANode, "ConveyorWorkArea");
                XmlHelper.AddAttribute(dom, wANode, "Id", wa.ID);
            }
        }

        #endregion
        
    }
    #endregion
}
