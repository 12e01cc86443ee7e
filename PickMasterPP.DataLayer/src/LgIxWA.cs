/*
 * Represents an indexed work area in a robot station and keeps its data, its drawn marker and the
 * controller's data in step. LgIxWA builds a flat marker with origin triangles in the station, and
 * reads its pose back from that marker whenever the marker can be found. It converts the pose into
 * the robot's frame and writes it into an array on the virtual controller. It also fills its
 * default IO signal maps from its index number and saves and loads itself as XML. LgIxWACollection
 * loads and saves a list of these areas under one parent element, and WorkAreaConveyorSettings
 * holds conveyor distances and angles stored as XML attributes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using DRAVEVIO.Robotics.Controllers;
using DRAVEVIO.Robotics.Controllers.RapidDomain;
using DRAVEVIO.Robotics.Controllers.IOSystemDomain;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio;
using PickMasterPP.Common;
using PickMasterPP.DataLayer.Properties;
namespace PickMasterPP.DataLayer
{
    public class LgIxWA : LgWABase, ISerXML, IExportToPM
    {
        /// <summary>
        /// Side lengths of the gray rectangle drawn by UpdateLinkedGC; GenerateOrigin also scales
        /// its triangles from these (0.2 × 0.4 = 0.08).
        /// </summary>
        const double m_length = 4.0 / 10;
        const double m_width = 4.0 / 10;
        public string Workobject { get; set; }
        /// <summary>
        /// The getter looks the graphic up in the station by GCUniqueId each time, so it returns
        /// null once that graphic is gone from the station, whatever m_linkedGC still holds.
        /// </summary>
        public GraphicComponent LinkedGC
        {
            get 
            {
                return Helper.GetGCFromStationByUniqueID(GCUniqueId);
            }
            // Assigning a graphic records its unique id, so later reads can find it, and moves it
            // to the stored pose. Assigning null changes only the field.
            set 
            {
                m_linkedGC = value;
                if (value != null)
                {
                    GCUniqueId = value.UniqueId;
                    m_linkedGC.Transform.GlobalMatrix = m_globalMatrix;
                }
            }
        }
        /// <summary>
        /// While a linked graphic exists, its station pose is the source of truth: reads copy it
        /// into m_globalMatrix and writes push the new value onto it. Without a graphic the field
        /// alone holds the pose.
        /// </summary>
        public Matrix4 GlobalMatrix
        {
            get
            {
                if (LinkedGC != null)
                {
                    m_globalMatrix = LinkedGC.Transform.GlobalMatrix;
                }
                return m_globalMatrix;
            }
            set 
            {
                m_globalMatrix = value;
                if (LinkedGC != null)
                {
                    LinkedGC.Transform.GlobalMatrix = m_globalMatrix;
                }
            }
        }
        private string GCUniqueId { get; set; }

        private HotspotCollection m_hotspots = new HotspotCollection();
        /// <summary>
        /// Reading this property adds a default hotspot when the collection is empty, so callers
        /// never get an empty collection back.
        /// </summary>
        public HotspotCollection Hotspots 
        {
            get 
            {
                if (m_hotspots.Count == 0)
                {
                    m_hotspots.Add(Hotspot.CreateDefaultHotspot(this));
                }
                return m_hotspots;
            }
        }

        /// <summary>
        /// Column position used by GetPmXCoordinate; ExportToPMLine sets it before writing
        /// coordinates.
        /// </summary>
        private int m_vpmIndex = 0;
        public GraphicComponent m_linkedGC = null;
        private Matrix4 m_globalMatrix;
        /// <summary>
        /// Starts at the global origin with no task or position flow. It takes the first unused
        /// name from the resource prefix, index 1, default signals and the Pick source type. It
        /// also subscribes to its own removal event.
        /// </summary>
        public LgIxWA()
        {
            Vector3 pos = new Vector3(0, 0, 0);
            m_globalMatrix = new Matrix4(pos);
            RefTask = null;
            PositionFlow = null;
            Name = GetUnusedName(Resources.IdxWA_Name, false);
            WorkAreaIndex = 1;
            UseDefaultSignals = true;

            SourceType = WaSourceType.Pick;
            Order = 0;
            this.ObjectRemoved += new EventHandler(LgIxWA_ObjectRemoved);
        }

        /// <summary>
        /// On removal, deletes the station graphic and drops this area from the task's list. If a
        /// position flow is attached, it also drops the area from that flow and marks the flow as
        /// an error, naming this area in the reason.
        /// </summary>
        void LgIxWA_ObjectRemoved(object sender, EventArgs e)
        {
            if (LinkedGC != null)
            {
                Helper.RemoveGCFromStn(LinkedGC);
            }
            RefTask.IxWAs.Remove(this);
            if (PositionFlow == null)
            {
                return;
            }
            LgPosFlowIx flow = PositionFlow as LgPosFlowIx;
            flow.IxWAs.Remove(this);
            flow.ObjectStatus = eObjectStatus.Error;
            flow.StatusErrorReason = string.Format(Resources.PosFlowIx_WARemoved, Name);
        }

        /// <summary>
        /// Rebuilds the station graphic from scratch: it removes any previous one, then builds a
        /// group named after the area from a gray rectangle part and an origin-marker part.
        /// </summary>
        public void UpdateLinkedGC()
        {
            if (m_linkedGC != null)
            {
                Helper.RemoveGCFromStn(m_linkedGC);
            }
            GraphicComponentGroup gcGroup = new GraphicComponentGroup();
            gcGroup.Name = Name + "GC";
            Part part = new Part();
            part.Name = "MainBody";
            Body body = Body.CreateSurfaceRectangle(Matrix4.Identity, m_length, m_width);
            body.Color = Color.Gray;
            part.Bodies.Add(body);
            gcGroup.GraphicComponents.Add(part);

            Part originPart = new Part();
            originPart.Name = "Origin";
            List<Body> bodies = GenerateOrigin();
            foreach (Body b in bodies)
            {
                originPart.Bodies.Add(b);
            }
            gcGroup.GraphicComponents.Add(originPart);

            // The setter runs before the graphic is added, so the new group already carries the
            // stored pose and its id is recorded; afterwards the getter can find it in the
            // station.
            LinkedGC = gcGroup;
            Helper.AddGCIntoStn(m_linkedGC);
            // Reading Hotspots here forces the default hotspot to be created once the graphic
            // exists.
            HotspotCollection hs = Hotspots;
        }
        /// <summary>
        /// Builds four green triangles at the area origin with legs of 0.08 along the axes, marking
        /// the corner and its orientation.
        /// </summary>
        private List<Body> GenerateOrigin()
        {
            List<Body> originBodies = new List<Body>();
            try
            {
                // Each triangle is moved by this small offset off the rectangle's plane or off the
                // axes, so it does not lie in the same surface as the rectangle.
                double offset = 0.0001;
                Body bodyXY = Helper.GenerateTriangleFace(new Vector3(0, 0, 0), 
                    new Vector3(m_length * 0.2, 0, 0), new Vector3(0, m_width * 0.2,0));
                bodyXY.Color = Color.Green;
                bodyXY.Transform.Matrix = new Matrix4(new Vector3(0, 0, -offset), new Vector3(0, 0, 0));
                originBodies.Add(bodyXY);

                Body bodyXZ = Helper.GenerateTriangleFace(new Vector3(0, 0, 0),
                    new Vector3(m_length * 0.2, 0, 0), new Vector3(0, 0, offset));
                bodyXZ.Color = Color.Green;
                bodyXZ.Transform.Matrix = new Matrix4(new Vector3(-offset, -offset, 0), new Vector3());
                originBodies.Add(bodyXZ);

                Body bodyYZ = Helper.GenerateTriangleFace(new Vector3(0, 0, 0),
                    new Vector3(0, m_width * 0.2, 0), new Vector3(0, 0, offset));
                bodyYZ.Color = Color.Green;
                bodyYZ.Transform.Matrix = new Matrix4(new Vector3(-offset, -offset, 0), new Vector3());
                originBodies.Add(bodyYZ);

                Body bodyZ = Helper.GenerateTriangleFace(new Vector3(0, 0, 0),
                    new Vector3(m_length * 0.2, 0, 0), new Vector3(0, m_width * 0.2, 0));
                bodyZ.Color = Color.Green;
                bodyZ.Transform.Matrix = new Matrix4(new Vector3(0, 0, offset), new Vector3(0, 0, 0));
                originBodies.Add(bodyZ);
                
                return originBodies;
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
                return originBodies;
            }
        }

        /// <summary>
        /// Converts a station-global pose into the frame that the robot's base frame is defined in.
        /// It does this by removing the base's global placement and then applying its local matrix:
        /// local × global⁻¹ × location.
        /// </summary>
        private Matrix4 GetLocationInRobotWorldFrame(Matrix4 globalLocation)
        {
            try
            {
                Matrix4 globalBase = Matrix4.Identity;
                Matrix4 localBase = Matrix4.Identity;
                // Uses the first mechanical unit of robot type whose mechanism runs in this area's
                // task.
                foreach (RsMechanicalUnit mu in RefTask.ParentCtrl.Irc5Controller.MechanicalUnits)
                {
                    if (mu.MechanicalUnitType == MechanicalUnitType.Robot && mu.Mechanism.Task.Name == RefTask.Name)
                    {
                        globalBase = mu.BaseFrame.GlobalMatrix;
                        localBase = mu.BaseFrame.Matrix;
                        break;
                    }
                }
                // If no such robot is found, both bases stay identity and the input pose is
                // returned unchanged.
                return localBase * globalBase.Inverse() * globalLocation;
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
                return Matrix4.Identity;
            }
        }

        /// <summary>
        /// Writes this area's pose into one item of the controller's NonCnvWOData array in the
        /// ppaUser module of the task. It reads the item, edits its structure and writes it back.
        /// </summary>
        public void SetNonCnvWOData(Matrix4 globalLocation)
        {
            try
            {
                Matrix4 loc = GetLocationInRobotWorldFrame(globalLocation);
                RapidData rapidData = ControllerOperation.GetModule(RefTask.ParentCtrl.VirtualController, RefTask.Name, 
                    "ppaUser").GetRapidData("NonCnvWOData");
                short index = 0;
                // The array slot comes from the number after the "IdxWobj" prefix of Workobject.
                // For "IdxWobj3", the suffix "3" gives 3, which the decrement turns into the
                // zero-based slot 2. A suffix that fails to parse leaves 0, which becomes -1.
                short.TryParse(Workobject.Substring("IdxWobj".Length), out index);
                index--;
                IRapidData itemData = rapidData.ReadItem(index);
                DataNode structVal = itemData.ToStructure();
                // The first field of the record is set to TRUE; the rest of the record keeps its
                // read values except the nested pose below.
                DataNode activeNode = new DataNode();
                activeNode.Value = "TRUE";
                structVal.Children[0] = activeNode;
                Pose pose = new Pose();
                // The translation is scaled by 1000 before writing, so 0.25 becomes 250. The
                // quaternion is copied as is.
                pose.Trans.X = (float)loc.Translation.x * 1000;
                pose.Trans.Y = (float)loc.Translation.y * 1000;
                pose.Trans.Z = (float)loc.Translation.z * 1000;
                pose.Rot.Q1 = loc.Quaternion.q1;
                pose.Rot.Q2 = loc.Quaternion.q2;
                pose.Rot.Q3 = loc.Quaternion.q3;
                pose.Rot.Q4 = loc.Quaternion.q4;
                // The new translation and rotation replace the first two children of the fourth
                // child of the record's third field.
                structVal.Children[2].Children[3].Children[0] = pose.Trans.ToStructure();
                structVal.Children[2].Children[3].Children[1] = pose.Rot.ToStructure();

                itemData.Fill(structVal);
                // Writing RAPID data needs mastership. If it is not already held, it is taken for
                // the write only and released when the using block ends.
                if (RefTask.ParentCtrl.VirtualController.Rapid.IsMaster == false)
                {
                    using (Mastership ms = Mastership.Ensure(RefTask.ParentCtrl.VirtualController.Rapid))
                    {
                        rapidData.WriteItem(itemData, index);
                    }
                }
                else
                {
                    rapidData.WriteItem(itemData, index);
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }
        /// <summary>
        /// Sets the virtual controller's position-generator input for this area back to 0. It does
        /// nothing when the task, controller or virtual controller is missing, and logs any IO
        /// failure.
        /// </summary>
        public void ResetVCSignals()
        {
            if (RefTask == null || RefTask.ParentCtrl == null || RefTask.ParentCtrl.VirtualController == null)
            {
                return;
            }
            try
            {
                Signal signal = RefTask.ParentCtrl.VirtualController.IOSystem.GetSignal(
                    GetPositionFlowSignal(Resources.WA_SignalPositionGenerator));
                if (signal != null)
                {
                    signal.Value = 0;
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }
        /// <summary>
        /// Replaces the position-flow map with three entries built from WorkAreaIndex. For index 2
        /// these are ind2_diPosGen (digital input), ind2_doTrigVis (digital output) and
        /// ind2_diStrobe (digital input).
        /// </summary>
        public override void SetDefaultPosFlowIOMap()
        {
            string signalPosGenerator = string.Empty;
            string signalTrig = string.Empty;
            string signalStrobe = string.Empty;

            GeneratePositionFlowSignals(out signalPosGenerator, out signalTrig, out signalStrobe);
            WorkAreaSignal pg = new WorkAreaSignal();
            pg.Name = Resources.WA_SignalPositionGenerator;
            pg.SignalType = IOSignalType.DigitalInput;

            WorkAreaSignal trig = new WorkAreaSignal();
            trig.Name = Resources.WA_SignalTrig;
            trig.SignalType = IOSignalType.DigitalOutput;

            WorkAreaSignal strobe = new WorkAreaSignal();
            strobe.Name = Resources.WA_SignalStrobe;
            strobe.SignalType = IOSignalType.DigitalInput;

            // The map is cleared first, so repeated calls do not collide with keys already
            // present.
            PosFlowIOMap.Clear();
            PosFlowIOMap.Add(pg, signalPosGenerator);
            PosFlowIOMap.Add(trig, signalTrig);
            PosFlowIOMap.Add(strobe, signalStrobe);
        }
        void GeneratePositionFlowSignals(out string posGeneratorSignal, 
            out string trigSignal, out string strobe)
        {
            trigSignal = string.Format("ind{0}_doTrigVis", WorkAreaIndex);
            posGeneratorSignal = string.Format("ind{0}_diPosGen", WorkAreaIndex);
            strobe = string.Format("ind{0}_diStrobe", WorkAreaIndex);
        }
        /// <summary>
        /// Builds a fresh work-area map for the given index with three entries. For index 3, queue
        /// idle maps to ind3_doQIdle and position available maps to ind3_doPAvail, both outputs.
        /// The robot-execution input maps to an empty controller signal name.
        /// </summary>
        public Dictionary<WorkAreaSignal, string> GetDefaultWAIOMap(int index)
        {
            Dictionary<WorkAreaSignal, string> wAIOMap = new Dictionary<WorkAreaSignal, string>();

            string signalRobotExecution = string.Empty;
            string signalQueueIdle = string.Empty;
            string signalPosAvailable = string.Empty;
            GenerateWASignals(index, out signalRobotExecution, out signalQueueIdle, out signalPosAvailable);

            WorkAreaSignal qExecution = new WorkAreaSignal();
            qExecution.Name = Resources.IdxWA_SignalRobotExecution;
            qExecution.SignalType = IOSignalType.DigitalInput;

            WorkAreaSignal qIdle = new WorkAreaSignal();
            qIdle.Name = Resources.WA_SignalQueueIdle;
            qIdle.SignalType = IOSignalType.DigitalOutput;

            WorkAreaSignal posAvail = new WorkAreaSignal();
            posAvail.Name = Resources.WA_SignalPosAvailable;
            posAvail.SignalType = IOSignalType.DigitalOutput;

            wAIOMap.Add(qExecution, signalRobotExecution);
            wAIOMap.Add(qIdle, signalQueueIdle);
            wAIOMap.Add(posAvail, signalPosAvailable);
            return wAIOMap;
        }
        void GenerateWASignals(int index, out string robotExecution, out string queueIdle, out string posAvailable)
        {
            queueIdle = string.Format("ind{0}_doQIdle", index);
            posAvailable = string.Format("ind{0}_doPAvail", index);
            // No controller signal name is generated for robot execution, so its entry stays
            // empty.
            robotExecution = string.Empty;
        }
        /// <summary>
        /// Checks run in order and the first failure wins: the base checks, then the IO map, then
        /// whether the linked graphic still exists. Each failure sets the reason, marks the object
        /// as an error and logs it.
        /// </summary>
        public override void AutoCorrect()
        {
            base.AutoCorrect();
            // The reason is cleared after the base checks, so only a failure found below is kept.
            this.StatusErrorReason = "";
            IOMapInfo ioMapInfo = CheckIoMapValid(this, RefTask, WAIOMap);
            if (!ioMapInfo.isValid)
            {
                StatusErrorReason = ioMapInfo.ioMapErrorMsg;
                this.ObjectStatus = eObjectStatus.Error;
                AutoCorrectLog(this.StatusErrorReason);
                return;
            }

            if (LinkedGC == null)
            {
                StatusErrorReason = Resources.IndexedWA_NoIndexedWA;
                ObjectStatus = eObjectStatus.Error;
                AutoCorrectLog(StatusErrorReason);
                return;
            }
            
            // Reached only when both checks pass.
            ObjectStatus = eObjectStatus.Correct;
        }
        #region IExportable
        public const int VPMSeparationDistX1 = 45;
        public const int VPMSeparationDistX2 = 200;
        public const int VPMSeparationDistY = 100;
        /// <summary>
        /// Horizontal export position: 95 plus 200 per column, so column 2 gives 495.
        /// </summary>
        public int GetPmXCoordinate()
        {
            return 95 + (m_vpmIndex * VPMSeparationDistX2);
        }
        /// <summary>
        /// Vertical export position: 100 plus 200 for each conveyor in the project, so two
        /// conveyors give 500.
        /// </summary>
        public int GetPmYCoordinate()
        {
            return VPMSeparationDistY + PPProject.Project.Conveyors.Count * VPMSeparationDistX2;
        }
        #endregion IExportable
        #region ISaveLoad
        /// <summary>
        /// Reads the attributes written by Save. A null node leaves the defaults and still reports
        /// no error.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            if (node == null)
            {
                return LoadError.None;
            }
            LoadObjectHead(node);
            WorkAreaIndex = XmlHelper.ReadAttributeInt(node, "Index", 1);
            SourceType = (WaSourceType)XmlHelper.ReadAttributeInt(node, "SourceType", 0);
            Workobject = XmlHelper.ReadAttributeString(node, "WorkObject", string.Empty);
            GCUniqueId = XmlHelper.ReadAttributeString(node, "UniqueId", string.Empty);
            Order = XmlHelper.ReadAttributeInt(node, "WorkAreaOrder", 0);
            // The graphic is resolved through the stored unique id. When it is found, its station
            // pose overrides the matrix saved in the file.
            m_linkedGC = Helper.GetGCFromStationByUniqueID(GCUniqueId);
            m_globalMatrix = XmlHelper.ReadAttributeMatrix4(node.SelectSingleNode("GlobalMatrix") as XmlElement);
            if (m_linkedGC != null)
            {
                m_globalMatrix = m_linkedGC.Transform.GlobalMatrix;
            }
            XmlNode waSignalMaps = node.SelectSingleNode("WASignalMaps");
            UseDefaultSignals = XmlHelper.ReadAttributeBool(waSignalMaps, "UseDefaultSignals", true);
            if (waSignalMaps != null)
            {
                // Each signal map entry becomes a new key. Keys the map already holds are skipped,
                // so the first entry wins and existing entries are kept.
                foreach (XmlNode signalNode in waSignalMaps.SelectNodes("WASignalMap"))
                {
                    WorkAreaSignal wackSignal = new WorkAreaSignal();
                    wackSignal.Name = XmlHelper.ReadAttributeString(signalNode, "SignalName");
                    wackSignal.SignalType = (IOSignalType)XmlHelper.ReadAttributeInt(signalNode, "SignalType");
                    string vcSignal = XmlHelper.ReadAttributeString(signalNode, "VcSignal");
                    if (wackSignal != null && !WAIOMap.ContainsKey(wackSignal))
                    {
                        WAIOMap.Add(wackSignal, vcSignal);
                    }
                }
            }
            XmlNode posFlowSignalMaps = node.SelectSingleNode("PosFlowSignalMaps");
            if (posFlowSignalMaps != null)
            {
                foreach (XmlNode signalNode in posFlowSignalMaps.SelectNodes("PosFlowSignalMap"))
                {
                    WorkAreaSignal wackSignal = new WorkAreaSignal();
                    wackSignal.Name = XmlHelper.ReadAttributeString(signalNode, "SignalName");
                    wackSignal.SignalType = (IOSignalType)XmlHelper.ReadAttributeInt(signalNode, "SignalType");
                    string vcSignal = XmlHelper.ReadAttributeString(signalNode, "VcSignal");
                    if (wackSignal != null && !PosFlowIOMap.ContainsKey(wackSignal))
                    {
                        PosFlowIOMap.Add(wackSignal, vcSignal);
                    }
                }
            }
            // Hotspots are loaded last, with this area passed as their owner.
            m_hotspots.LoadData(node, this);
            return LoadError.None;
        }
        /// <summary>
        /// Writes an IndexedWorkArea element whose attributes and child elements match what
        /// LoadData reads.
        /// </summary>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement elem = SaveObjectHead(dom, parentNode, "IndexedWorkArea");
            XmlHelper.AddAttribute(dom, elem, "Index", WorkAreaIndex);
            XmlHelper.AddAttribute(dom, elem, "SourceType", (int)SourceType);
            XmlHelper.AddAttribute(dom, elem, "WorkObject", Workobject);
            XmlHelper.AddAttribute(dom, elem, "UniqueId", GCUniqueId);
            XmlHelper.AddAttribute(dom, elem, "WorkAreaOrder", Order);
            // The pose is refreshed from the station graphic first, so the file records where the
            // graphic currently is.
            if (m_linkedGC != null)
            {
                m_globalMatrix = m_linkedGC.Transform.GlobalMatrix;
            }
            XmlElement GlobalMatrix = XmlHelper.AddElement(dom, elem, "GlobalMatrix");
            XmlHelper.AddAttributeMatrix4(dom, GlobalMatrix, m_globalMatrix);

            XmlElement signalMaps = XmlHelper.AddElement(dom, elem, "WASignalMaps");
            XmlHelper.AddAttribute(dom, signalMaps, "UseDefaultSignals", UseDefaultSignals);
            // Null keys are skipped. Every other key is written with its name, its type as an
            // integer and its controller signal.
            foreach (WorkAreaSignal sig in WAIOMap.Keys)
            {
                if (sig == null)
                {
                    continue;
                }
                string vcSignal = WAIOMap[sig];
                XmlElement signalMap = XmlHelper.AddElement(dom, signalMaps, "WASignalMap");
                XmlHelper.AddAttribute(dom, signalMap, "SignalName", sig.Name);
                XmlHelper.AddAttribute(dom, signalMap, "SignalType", (int)sig.SignalType);
                XmlHelper.AddAttribute(dom, signalMap, "VcSignal", vcSignal);
            }

            XmlElement posFlowSignalMaps = XmlHelper.AddElement(dom, elem, "PosFlowSignalMaps");
            foreach (WorkAreaSignal sig in PosFlowIOMap.Keys)
            {
                if (sig == null)
                {
                    continue;
                }
                string vcSignal = PosFlowIOMap[sig];
                XmlElement signalMap = XmlHelper.AddElement(dom, posFlowSignalMaps, "PosFlowSignalMap");
                XmlHelper.AddAttribute(dom, signalMap, "SignalName", sig.Name);
                XmlHelper.AddAttribute(dom, signalMap, "SignalType", (int)sig.SignalType);
                XmlHelper.AddAttribute(dom, signalMap, "VcSignal", vcSignal);
            }
            m_hotspots.Save(dom, elem);
        }
        public void ExportToPMLine(XmlDocument dom, XmlElement parentNode)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Exports the area as one item of a line layout, placed in a 40 by 40 box at its column
        /// position.
        /// </summary>
        public void ExportToPMLine(XmlDocument dom, XmlElement parentNode, int index)
        {
            // Must be set before the coordinates are computed, because GetPmXCoordinate reads it.
            m_vpmIndex = index;
            XmlElement elemLine = SaveObjectHead(dom, parentNode, "IndexedWorkArea");
            XmlElement elemGui = XmlHelper.AddElement(dom, elemLine, "Gui");
            XmlHelper.AddElement(dom, elemGui, "X", GetPmXCoordinate());
            XmlHelper.AddElement(dom, elemGui, "Y", GetPmYCoordinate());
            XmlHelper.AddElement(dom, elemGui, "Width", 40);
            XmlHelper.AddElement(dom, elemGui, "Heigth", 40);
            XmlHelper.AddElement(dom, elemGui, "ShowName", "true");
            // The work object and a false UseDefault flag are added to the element returned by the
            // base writer.
            XmlElement elemPrimary = WriteWaDataToXml(dom, elemLine);
            XmlHelper.AddElement(dom, elemPrimary, "WorkObject", Workobject);
            XmlHelper.AddElement(dom, elemPrimary, "UseDefault", "false");

        }
        public void ExportToPMProject(XmlDocument dom, XmlElement parentNode)
        {
            throw new NotSupportedException();
        }
        #endregion //ISaveLoad
    }
    public class LgIxWACollection : BaseObjectCollection, ISerXML
    {
        /// <summary>
        /// Positional access casts the stored object and throws if it is not an LgIxWA; access by
        /// id returns null for any other type.
        /// </summary>
        public LgIxWA this[int index]
        {
            get { return (LgIxWA)_objects[index]; }
        }
        public LgIxWA this[string id]
        {
            get { return GetBaseObjectByID(id) as LgIxWA; }
        }
        public LgIxWACollection()
        {
        }
        #region ISaveLoad
        /// <summary>
        /// Loads nothing when no station is open. Accepts either a parent holding an
        /// IndexedWorkAreas element or that element itself, and creates one area per
        /// IndexedWorkArea child.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            if (Helper.GetStation() == null)
            {
                return LoadError.None;
            }
            if (node == null)
            {
                return LoadError.None;
            }
            XmlNode indexWorkAreasNode = node.SelectSingleNode("IndexedWorkAreas");
            if (indexWorkAreasNode != null)
            {
                node = indexWorkAreasNode;
            }
            foreach (XmlNode indexWorkAreaNode in node.SelectNodes("IndexedWorkArea"))
            {
                LgIxWA indexWorkarea = new LgIxWA();
                // The task is assigned before loading, so each area belongs to the collection's
                // parent task.
                indexWorkarea.RefTask = this.Parent as LgTask;
                indexWorkarea.LoadData(indexWorkAreaNode, objectPool);
                Add(indexWorkarea);
            }
            return LoadError.None;
        }
        /// <summary>
        /// With no parent node, the IndexedWorkAreas element is appended directly to the document.
        /// Otherwise it becomes a child of the given node, and each area writes itself beneath it.
        /// </summary>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement elemWAs = null;
            if (parentNode == null)
            {
                elemWAs = dom.CreateElement("IndexedWorkAreas");
                dom.AppendChild(elemWAs);
            }
            else
            {
                elemWAs = XmlHelper.AddElement(dom, parentNode, "IndexedWorkAreas");
            }
            foreach (var indexedWorkarea in this._objects)
            {
                ((LgIxWA)indexedWorkarea).Save(dom, elemWAs);
            }
        }
        #endregion // ISaveLoad
    }

    /// <summary>
    /// Conveyor distances and X, Y, Z angles of a work area, stored as attributes on the element
    /// that the caller passes in.
    /// </summary>
    public class WorkAreaConveyorSettings:ISerXML
    {
        public WACnvStart CnvStartOption { get; set; }
        public int Enter { get; set; }
        public int Exit { get; set; }
        public int ConvStart { get; set; }
        public int ConvStop { get; set; }
        public int AngleX { get; set; }
        public int AngleY { get; set; }
        public int AngleZ { get; set; }
        /// <summary>
        /// Defaults are: enter -250, exit 50, start -150, stop -50. The angles stay 0.
        /// </summary>
        public WorkAreaConveyorSettings()
        {
            CnvStartOption = WACnvStart.StartCnv;
            Enter = -250;
            Exit = 50;
            ConvStart = -150;
            ConvStop = -50;
        }
        /// <summary>
        /// Copies the start option and the four distances. The three angles keep their current
        /// values.
        /// </summary>
        public void CloneFrom(WorkAreaConveyorSettings waConvSettings)
        {
            CnvStartOption = waConvSettings.CnvStartOption;
            Enter = waConvSettings.Enter;
            Exit = waConvSettings.Exit;
            ConvStart = waConvSettings.ConvStart;
            ConvStop = waConvSettings.ConvStop;
        }
        #region ISerXML Members

        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlHelper.AddAttribute(dom, parentNode, "StartOnProductionStart", (int)CnvStartOption);
            XmlHelper.AddAttribute(dom, parentNode, "Enter", Enter);
            XmlHelper.AddAttribute(dom, parentNode, "Exit", Exit);
            XmlHelper.AddAttribute(dom, parentNode, "Start", ConvStart);
            XmlHelper.AddAttribute(dom, parentNode, "Stop", ConvStop);
            
            XmlHelper.AddAttribute(dom, parentNode, "AngleX", AngleX);
            XmlHelper.AddAttribute(dom, parentNode, "AngleY", AngleY);
            XmlHelper.AddAttribute(dom, parentNode, "AngleZ", AngleZ);
        }

        /// <summary>
        /// Missing distance attributes fall back to the constructor's defaults. Any exception
        /// returns LoadError.Error and keeps the values read before it.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            try
            {
                CnvStartOption = (WACnvStart)XmlHelper.ReadAttributeInt(node, "StartOnProductionStart", 1);
                Enter = XmlHelper.ReadAttributeInt(node, "Enter", -250);
                Exit = XmlHelper.ReadAttributeInt(node, "Exit", 50);
                ConvStart = XmlHelper.ReadAttributeInt(node, "Start", -150);
                ConvStop = XmlHelper.ReadAttributeInt(node, "Stop", -50);

                AngleX = XmlHelper.ReadAttributeInt(node, "AngleX");
                AngleY = XmlHelper.ReadAttributeInt(node, "AngleY");
                AngleZ = XmlHelper.ReadAttributeInt(node, "AngleZ");
                return LoadError.None;
            }
            catch (Exception)
            {
                return LoadError.Error;
            }
        }

        #endregion
    }
}
