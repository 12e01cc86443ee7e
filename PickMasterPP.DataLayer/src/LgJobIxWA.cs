/*
 * Defines the tuning angles of an indexed work area, and the job entry that links a position-flow
 * job to a template LgIxWA. The entry takes its name, ID and order from the template. It keeps its
 * own angles, flow delay and robot settings, plus an optional simulated product flow and a hotspot
 * on the template. CreateSC imports a simulated work-area component, attaches it to the template's
 * graphic at the hotspot, and passes it the template's signals and the flow delay. Save and
 * LoadData round-trip all of this by ID, with LoadData needing the owning LgJobPosFlowIx. Tune
 * writes one value to the project file before updating the in-memory copy.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer.Properties;

namespace PickMasterPP.DataLayer
{
    /// <summary>
    /// Tuning angles of an indexed work area, saved, cloned and exported with LgJobIxWA.
    /// </summary>
    public class WorkAreaIxSettings : ISerXML
    {
        public int AngleX { get; set; }
        public int AngleY { get; set; }
        public int AngleZ { get; set; }

        #region [Save/Load Methods]

        /// <summary>
        /// Writes the angles as attributes on the caller's element. LgJobIxWA.Save passes its
        /// IndexedWorkArea element, so the angles sit beside Id and Delay.
        /// </summary>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlHelper.AddAttribute(dom, parentNode, "AngleX", AngleX);
            XmlHelper.AddAttribute(dom, parentNode, "AngleY", AngleY);
            XmlHelper.AddAttribute(dom, parentNode, "AngleZ", AngleZ);
        }

        public LoadError LoadData(XmlNode node, object objectPool)
        {
            // Any exception from the reads becomes LoadError.Error. Angles read before the failure
            // keep their new values, and the rest keep their old ones.
            try
            {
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

        #endregion [Save/Load Methods]
    }
    /// <summary>
    /// A Positionflow Job Work Area is a container for specific Work Area settings based on the parent template settings.
    /// The Positionflow Job container only contains a "link object" to the actual template Work Area. The Positionflow Job Work Area is not
    /// created inside the Project Work Area container
    /// </summary>
    public class LgJobIxWA : LgJobWABase, ISerXML, IExportToPM, IComparable
    {
        #region [Private Fields]
        /// <summary>
        /// Optional simulated product flow, shared by reference with clones. Save writes its Id
        /// only when it is set.
        /// </summary>
        private SimProductFlow m_simProductFlow;
        /// <summary>
        /// Hotspot chosen on the template. It stays null until it is set, loaded, or resolved by
        /// the Hotspot getter.
        /// </summary>
        private Hotspot m_hotspot;
        private LgIxWA m_refLgIxWA;
        #endregion [Private Fields]

        #region [Public Properties]

        public SimProductFlow SimProductFlow
        {
            get { return this.m_simProductFlow; }
            set { this.m_simProductFlow = value; }
        }

        public Hotspot Hotspot
        {
            get
            {
                // The first read that finds no hotspot but a linked template caches the template's
                // default hotspot. Later reads return that same object even if the template's
                // default changes, and without a template the result stays null.
                if ((this.m_hotspot == null) && (this.m_refLgIxWA != null)) this.m_hotspot = this.m_refLgIxWA.Hotspots.GetDefaultHotspot();
                return this.m_hotspot;
            }
            set { this.m_hotspot = value; }
        }

        public LgIxWA RefLgIxWA
        {
            get { return this.m_refLgIxWA; }
            set { this.m_refLgIxWA = value; }
        }

        public override string Name
        {
            get
            {
                // With no linked template, Name and ID fall back to an empty string rather than
                // null.
                if (this.RefLgIxWA != null) return this.RefLgIxWA.Name;
                return string.Empty;
            }
        }

        public override string ID
        {
            get
            {
                if (this.RefLgIxWA != null) return this.RefLgIxWA.ID;
                return string.Empty;
            }
        }

        public WorkAreaIxSettings IxSettings
        {
            get { return m_IxSettings; }
            set { m_IxSettings = value; }
        }

        #endregion [Public Properties]

        #region [Private Fields]

        /// <summary>
        /// Created eagerly. CloneFrom copies into this instance value by value rather than
        /// replacing it.
        /// </summary>
        private WorkAreaIxSettings m_IxSettings = new WorkAreaIxSettings();

        /// <summary>
        /// CreateSC passes this delay to the simulated component, and Save stores it as the Delay
        /// attribute. Changing it later does not reach an existing component; SetVirtualIxWADelay
        /// sets that separately.
        /// </summary>
        public double FlowDelay { get; set; }
        #endregion [Private Fields]
        #region [Constructors]

        public LgJobIxWA()
        {
            // Do nothing
        }

        /// <summary>
        /// Unlike the parameterless constructor, this links a template, so Hotspot can resolve a
        /// default.
        /// </summary>
        public LgJobIxWA(LgIxWA wa)
        {
            this.m_refLgIxWA = wa;
            this.m_simProductFlow = null;
        }

        #endregion [Constructors]

        #region [Public Methods]

        public HotspotCollection GetHotspots()
        {
            // Needs a linked template; the collection returned belongs to the template, not to
            // this entry.
            return this.m_refLgIxWA.Hotspots;
        }

        /// <summary>
        /// Create a virtual PositionFlow Job Work Area based on a template
        /// </summary>
        public void CreateSC()
        {
            var libFolder = Helper.PPLibFolderSc;

            try
            {
                // The component is imported as a child of the project's line and then attached to
                // the template's graphic group at the hotspot's relative location. Reading Hotspot
                // there can resolve and cache the template's default.
                VirtualWA = Helper.ImportGCAsLineChild(libFolder + "PMIndexedWorkArea.rslib",
                                                       PPProject.Project.SCLineUniqueId) as SmartComponent;

                (this.RefLgIxWA.LinkedGC as GraphicComponentGroup).Attach(this.VirtualWA, true, this.Hotspot.RelativeLocation);

                VirtualWA.Properties["SystemId"].Value = RefLgIxWA.RefTask.ParentCtrl.SystemId;
                VirtualWA.Properties["WorkAreaType"].Value = RefLgIxWA.SourceType.ToString();

                // Position generator, trigger and strobe signals come from the position-flow
                // signals, while queue idle and position available come from the work area's own
                // signals.
                VirtualWA.Properties["PositionGeneratorSignal"].Value = RefLgIxWA.GetPositionFlowSignal(Resources.WA_SignalPositionGenerator);
                VirtualWA.Properties["QueueIdleSignal"].Value = RefLgIxWA.GetWorkAreaSignal(Resources.WA_SignalQueueIdle);
                VirtualWA.Properties["TrigVisionSignal"].Value = RefLgIxWA.GetPositionFlowSignal(Resources.WA_SignalTrig);
                VirtualWA.Properties["StrobeSignal"].Value = RefLgIxWA.GetPositionFlowSignal(Resources.WA_SignalStrobe);
                VirtualWA.Properties["PosAvailSignal"].Value = RefLgIxWA.GetWorkAreaSignal(Resources.WA_SignalPosAvailable);

                // The component gets the FlowDelay value current at creation time.
                VirtualWA.Properties["FlowDelay"].Value = FlowDelay;
            }
            catch (Exception ex)
            {
                // Failures are only logged, and VirtualWA can be left set on a component that is
                // unattached or only partly configured.
                Helper.OutputLog(ex);
            } 
        }

        #endregion [Public Methods]
        #region [Cloning/Copy Methods]

        public override LgJobWABase Clone()
        {
            // Builds a default entry and lets CloneFrom fill it.
            var job = new LgJobIxWA();
            job.CloneFrom(this);

            return job;
        }

        /// <summary>
        /// Reading job.Hotspot can resolve the source's default hotspot as a side effect.
        /// </summary>
        public override void CloneFrom(BaseObject bo)
        {
            base.CloneFrom(bo);
            var job = bo as LgJobIxWA;
            if (job == null) return;

            // The template, the simulated flow and the hotspot object are all shared by reference
            // with the source.
            this.RefLgIxWA = job.RefLgIxWA;
            this.SimProductFlow = job.SimProductFlow;
            this.m_hotspot = job.Hotspot;
            
			this.FlowDelay = job.FlowDelay;
            // Angles are copied as values into this entry's own IxSettings, so tuning the clone
            // later leaves the source unchanged.
            this.IxSettings.AngleX = job.IxSettings.AngleX;
            this.IxSettings.AngleY = job.IxSettings.AngleY;
            this.IxSettings.AngleZ = job.IxSettings.AngleZ;
        }

        #endregion [Cloning/Copy Methods]

        #region [Save/Load Methods]

        /// <summary>
        /// Writes four sibling elements. IndexedWorkArea carries Id, Delay and the three angles,
        /// followed by SimulatedProductFlow, HotSpot and RobotSettings. The flow and hotspot
        /// elements are always written but carry an Id only when set.
        /// </summary>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            var wa = XmlHelper.AddElement(dom, parentNode, "IndexedWorkArea");
            XmlHelper.AddAttribute(dom, wa, "Id", RefLgIxWA.ID);
            XmlHelper.AddAttribute(dom, wa, "Delay", FlowDelay);
            IxSettings.Save(dom, wa);

            var simProductFlow = XmlHelper.AddElement(dom, parentNode, "SimulatedProductFlow");
            if (this.SimProductFlow != null)
                XmlHelper.AddAttribute(dom, simProductFlow, "Id", this.SimProductFlow.ID);

            var hotSpot = XmlHelper.AddElement(dom, parentNode, "HotSpot");
            // Checks the field rather than the property, so a default hotspot that was never
            // resolved is not saved. After loading it is resolved lazily again.
            if (this.m_hotspot != null)
                XmlHelper.AddAttribute(dom, hotSpot, "Id", this.Hotspot.ID);

            var robotSettings = XmlHelper.AddElement(dom, parentNode, "RobotSettings");
            RobotSettings.Save(dom, robotSettings);
        }

        /// <summary>
        /// objectPool has to be the owning LgJobPosFlowIx, whose flow's IxWAs are searched for the
        /// saved Id; an Id with no match throws. A null node returns None and changes nothing.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            if (node == null) return LoadError.None;

            var wa = node.SelectSingleNode("IndexedWorkArea");

            var id = XmlHelper.ReadAttributeString(wa, "Id");
            bool found = false;
            foreach (LgIxWA pfl in (objectPool as LgJobPosFlowIx).RefLgIxFlow.IxWAs)
            {
                if (pfl.ID == id)
                {
                    found = true;
                    RefLgIxWA = pfl;
                    break;
                }
            }

            if (found == false)
                throw new Exception("Work area not found in position flow");

            // Delay is optional; when it is absent or empty, FlowDelay keeps its current value.
            var value = XmlHelper.ReadAttributeString(wa, "Delay", string.Empty);
            if (!string.IsNullOrEmpty(value)) FlowDelay = Double.Parse(value);
            // Angles are read from the same IndexedWorkArea element. The LoadError result is
            // ignored, so a bad angle does not stop the rest of the load.
            IxSettings.LoadData(wa, null);

            // An empty Id leaves SimProductFlow as it was; otherwise the flow is looked up among
            // the project's simulated product flows.
            id = XmlHelper.ReadAttributeString(node.SelectSingleNode("SimulatedProductFlow"), "Id", string.Empty);
            if (id != string.Empty)
            {
                this.SimProductFlow = PPProject.Project.SimProductFlows.GetBaseObjectByID(id) as SimProductFlow;
            }

            id = XmlHelper.ReadAttributeString(node.SelectSingleNode("HotSpot"), "Id", string.Empty);
            // Only a hotspot that was saved explicitly is restored. Otherwise m_hotspot is left as
            // it is, and when null the getter falls back to the template default.
            if ((id != string.Empty) && (this.RefLgIxWA != null)) this.m_hotspot = this.RefLgIxWA.Hotspots.GetHotspotById(id);

            var robotSettings = node.SelectSingleNode("RobotSettings");
            if (robotSettings != null)
                RobotSettings.LoadData(robotSettings, null);

            return LoadError.None;
        }

        #endregion [Save/Load Methods]

        #region [ExportToPMxML]

        public void ExportToPMLine(System.Xml.XmlDocument dom, System.Xml.XmlElement parentNode)
        {
            // Just added this function to inherit from the interface
            throw new NotImplementedException();
        }

        /// <summary>
        /// Same layout as the conveyor entry's export without the ConveyorSettings block:
        /// WorkAreaSettings keyed by ID, with the Tune angles and robot settings as child elements.
        /// </summary>
        public void ExportToPMProject(System.Xml.XmlDocument dom, System.Xml.XmlElement parentNode)
        {
            var workAreaSettings = XmlHelper.AddElement(dom, parentNode, "WorkAreaSettings");
            XmlHelper.AddAttribute(dom, workAreaSettings, "Id", ID);

            var tune = XmlHelper.AddElement(dom, workAreaSettings, "Tune");
            XmlHelper.AddElement(dom, tune, "X", IxSettings.AngleX);
            XmlHelper.AddElement(dom, tune, "Y", IxSettings.AngleY);
            XmlHelper.AddElement(dom, tune, "Z", IxSettings.AngleZ);

            var robotSettings = XmlHelper.AddElement(dom, workAreaSettings, "RobotSettings");
            XmlHelper.AddElement(dom, robotSettings, "FollowTime", RobotSettings.FollowTime);
            XmlHelper.AddElement(dom, robotSettings, "Offset", RobotSettings.ZOffset);
            XmlHelper.AddElement(dom, robotSettings, "VacActDelay", RobotSettings.VacActDelay);
            XmlHelper.AddElement(dom, robotSettings, "VacRevDelay", RobotSettings.VacRevDelay);
            XmlHelper.AddElement(dom, robotSettings, "VacOffDelay", RobotSettings.VacOffDelay);
            if (RobotSettings.LogActivate)
                XmlHelper.AddElement(dom, robotSettings, "ActivatePickWareLog", "true");
            else
                XmlHelper.AddElement(dom, robotSettings, "ActivatePickWareLog", "false");

            // Scene recording is always exported as off with a fixed record time.
            XmlHelper.AddElement(dom, robotSettings, "RecordScenes", "false");
            XmlHelper.AddElement(dom, robotSettings, "RecordTime", 60000);
        }

        #endregion [ExportToPMxML]

        #region [IComparable]

        /// <summary>
        /// Sorts by the templates' Order. obj must be an LgJobIxWA, and both entries must be
        /// linked.
        /// </summary>
        public int CompareTo(object obj)
        {
            var refOrder = ((LgJobIxWA)obj).RefLgIxWA.Order;
            return this.RefLgIxWA.Order.CompareTo(refOrder);
        }

        #endregion [IComparable]

        /// <summary>
        /// Write the Tuning Parameters to the PickMaster project
        /// </summary>
        /// <param name="path"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public async Task Tune(string path, double value)
        {
            // The project file is written first; if that await throws, no in-memory value changes.
            await PMRIS2Helper.Instance.WriteTuningParameter(Helper.PPPMFolder + "PMPPProject.pmproj", path, value.ToString());

            // The parameter name is the last path segment, so ".../WA1/TuneZ" gives "TuneZ". A
            // path with no slash is used whole.
            var param = path.Substring(path.LastIndexOf('/') + 1);

            switch (param)
            {
                case "TuneX":
                    // Convert.ToInt32 rounds half to even, so a value of 2.5 stores an angle of 2.
                    IxSettings.AngleX = Convert.ToInt32(value);
                    break;

                case "TuneY":
                    IxSettings.AngleY = Convert.ToInt32(value);
                    break;

                case "TuneZ":
                    IxSettings.AngleZ = Convert.ToInt32(value);
                    break;

                // The pick and place variants share one robot setting each, so tuning one
                // overwrites the other.
                case "PickElevation":
                case "PlaceElevation":
                    RobotSettings.ZOffset = float.Parse(value.ToString());
                    break;

                case "PickTime":
                case "PlaceTime":
                    RobotSettings.FollowTime = float.Parse(value.ToString());
                    break;

                case "VacuumActivation":
                    RobotSettings.VacActDelay = float.Parse(value.ToString());
                    break;

                case "VacuumReversion":
                    RobotSettings.VacRevDelay = float.Parse(value.ToString());
                    break;

                case "VacuumOff":
                    RobotSettings.VacOffDelay = float.Parse(value.ToString());
                    break;

                default:
                    // An unknown name is only logged, after the value has already been written to
                    // the project file.
                    Helper.OutputLog($"Tuning of unknown indexed work area parameter {param}", LogMessageSeverity.Error);
                    break;
            }
        }

        /// <summary>
        /// Pushes a delay straight to an existing simulated component without changing FlowDelay,
        /// so a later Save or CreateSC still uses the stored value. With no component it does
        /// nothing.
        /// </summary>
        public void SetVirtualIxWADelay(double _flowDelay)
        {
            if (this.VirtualWA != null)
                VirtualWA.Properties["FlowDelay"].Value = _flowDelay;

        }

    }
}
