/*
 * Represents one conveyor work area inside a position-flow job. It links to a template LgConvWA
 * for its name, ID and order, and keeps its own conveyor and robot settings. CreateSC builds a
 * simulated work-area smart component under the job's virtual conveyor and gives it the template's
 * signals. Save and LoadData round-trip the template link by ID plus both settings blocks, and
 * LoadData needs the owning LgJobPosFlowConv to resolve that ID. ExportToPMProject writes the
 * settings as project XML, and Tune writes one tuning value to the project file before mirroring
 * it into the in-memory settings.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer.Properties;
using DRAVEVIO.Robotics.RobotStudio.Environment;

namespace PickMasterPP.DataLayer
{
    /// <summary>
    /// A Positionflow Job Work Area is a container for specific Work Area settings based on the parent template settings.
    /// The Positionflow Job container only contains a "link object" to the actual template Work Area. The Positionflow Job Work Area is not
    /// created inside the Project Work Area container
    /// </summary>
    public class LgJobConvWA : LgJobWABase, ISerXML, IExportToPM, IComparable
    {
        #region [Private Fields]

        /// <summary>
        /// Template work area this entry links to. Name, ID, Save, CreateSC and CompareTo all read
        /// through it, and clones share the same object.
        /// </summary>
        private LgConvWA m_refLgConvWA;

        #endregion [Private Fields]

        #region [Public Properties]

        public LgConvWA RefLgConvWA
        {
            get { return m_refLgConvWA; }
            set { m_refLgConvWA = value; }
        }

        public override string Name
        {
            get
            {
                // With no linked template the name falls back to an empty string rather than null.
                if (RefLgConvWA != null)
                    return RefLgConvWA.Name;
                else
                    return string.Empty;
            }
        }

        public override string ID
        {
            get
            {
                // Same fallback as Name: an unlinked entry reports an empty ID, which is also what
                // ExportToPMProject would then write.
                if (RefLgConvWA != null)
                    return RefLgConvWA.ID;
                else
                    return string.Empty;
            }
        }

        public WorkAreaConveyorSettings ConveyorSettings
        {
            get { return m_conveyorSettings; }
            set { m_conveyorSettings = value; }
        }

        #endregion [Public Properties]

        #region [Private Fields]

        /// <summary>
        /// Created eagerly so CloneFrom, LoadData, Tune and the export can use it without a null
        /// check.
        /// </summary>
        private WorkAreaConveyorSettings m_conveyorSettings = new WorkAreaConveyorSettings();

        #endregion [Private Fields]
        #region [Constructors]

        public LgJobConvWA() { }

        /// <summary>
        /// Links the entry to its template, while the conveyor and robot settings start at their
        /// defaults.
        /// </summary>
        public LgJobConvWA(LgConvWA wa)
            : this()
        {
            m_refLgConvWA = wa;
        }

        #endregion [Constructors]

        #region [Public Methods]

        /// <summary>
        /// Needs parent.VirtualConveyor to exist, because the new component is imported as a child
        /// of that conveyor's component on the project's line. Any exception is logged and
        /// swallowed, so callers get no signal of failure. If the failure comes after the import,
        /// VirtualWA stays assigned with only some properties set.
        /// </summary>
        public void CreateSC(LgJobConveyor parent)
        {
            var libFolder = Helper.PPLibFolderSc;

            try
            {
                // Finds the conveyor's component among the line's children by unique ID; the cast
                // below yields null if it is not a SmartComponent.
                var line = Helper.GetGCFromLineChildrenByUniqueID(PPProject.Project.SCLineUniqueId, parent.VirtualConveyor.UniqueId);
                VirtualWA =
                    Helper.ImportSCAsChild(libFolder + "PMConveyorWorkArea.rslib",
                                           line as SmartComponent);

                // Each value is read once from the template here; later changes to the template's
                // task or signals do not reach the component through this method.
                VirtualWA.Properties["SystemId"].Value = RefLgConvWA.RefTask.ParentCtrl.SystemId;
                VirtualWA.Properties["QueueIdleSignal"].Value = RefLgConvWA.GetWorkAreaSignal(Resources.WA_SignalQueueIdle);
                VirtualWA.Properties["CnvStartStopSignal"].Value = RefLgConvWA.GetWorkAreaSignal(Resources.ConvWA_SignalConvStartStop);
                VirtualWA.Properties["ControllerMechUnit"].Value = RefLgConvWA.ConvBoardName;
                // SourceType goes to the component as its enum name text.
                VirtualWA.Properties["WorkAreaType"].Value = RefLgConvWA.SourceType.ToString();
                VirtualWA.Properties["TrigVisionSignal"].Value = RefLgConvWA.GetPositionFlowSignal(Resources.WA_SignalTrig);
                VirtualWA.Properties["PositionGeneratorSignal"].Value = RefLgConvWA.GetPositionFlowSignal(Resources.WA_SignalPositionGenerator);
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }

        #endregion [Public Methods]

        #region [Cloning/Copy Methods]

        /// <summary>
        /// Builds a default entry and lets CloneFrom fill it, so all copy logic stays on the
        /// CloneFrom chain.
        /// </summary>
        public override LgJobWABase Clone()
        {
            var job = new LgJobConvWA();
            job.CloneFrom(this);

            return job;
        }

        public override void CloneFrom(BaseObject bo)
        {
            // The base call copies the robot settings first. A source of another type stops after
            // that.
            base.CloneFrom(bo);
            var job = bo as LgJobConvWA;
            if (job == null) return;

            // The template is assigned by reference, so both entries point at the same LgConvWA.
            RefLgConvWA = job.RefLgConvWA;
            m_conveyorSettings.CloneFrom(job.ConveyorSettings);
        }

        #endregion [Cloning/Copy Methods]

        #region [Save/Load Methods]

        /// <summary>
        /// Writes three sibling elements under parentNode: the template link, with only its Id,
        /// then the conveyor settings and the robot settings. LoadData finds them by these exact
        /// names, so renaming one stops existing files from loading it.
        /// </summary>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            var wa = XmlHelper.AddElement(dom, parentNode, "ConveyorWorkArea");
            // RefLgConvWA has to be set before saving.
            XmlHelper.AddAttribute(dom, wa, "Id", RefLgConvWA.ID);

            var convSettings = XmlHelper.AddElement(dom, parentNode, "ConveyorSettings");
            m_conveyorSettings.Save(dom, convSettings);

            var robotSettings = XmlHelper.AddElement(dom, parentNode, "RobotSettings");
            RobotSettings.Save(dom, robotSettings);
        }

        /// <summary>
        /// objectPool has to be the LgJobPosFlowConv that owns this entry, because its flow's
        /// ConvWAs are searched for the saved Id. A null node counts as nothing to load and returns
        /// None without touching any state.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            if (node == null) return LoadError.None;

            var wa = node.SelectSingleNode("ConveyorWorkArea");

            var id = XmlHelper.ReadAttributeString(wa, "Id");
            bool found = false;
            // Takes the first template whose ID matches. For example, a saved Id of B against
            // ConvWAs A, B, C links to B and stops the search.
            foreach (LgConvWA pfl in (objectPool as LgJobPosFlowConv).RefLgConvFlow.ConvWAs)
            {
                if (pfl.ID == id)
                {
                    found = true;
                    RefLgConvWA = pfl;
                    break;
                }
            }

            // An Id with no matching template throws instead of returning a LoadError, and the
            // settings below are then not read.
            if (found == false)
                throw new Exception("Work area not found in position flow");

            var convSettings = node.SelectSingleNode("ConveyorSettings");
            // A missing settings element leaves the current values, which are the defaults for a
            // freshly created entry.
            if (convSettings != null)
                m_conveyorSettings.LoadData(convSettings, null);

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
        /// Emits a WorkAreaSettings element keyed by the template ID, holding the tuning angles,
        /// conveyor limits, start flags and robot settings. Here the robot settings are written as
        /// child elements, whereas Save writes them as attributes.
        /// </summary>
        public void ExportToPMProject(System.Xml.XmlDocument dom, System.Xml.XmlElement parentNode)
        {
            var workAreaSettings = XmlHelper.AddElement(dom, parentNode, "WorkAreaSettings");
            XmlHelper.AddAttribute(dom, workAreaSettings, "Id", ID);

            var tune = XmlHelper.AddElement(dom, workAreaSettings, "Tune");
            XmlHelper.AddElement(dom, tune, "X", ConveyorSettings.AngleX);
            XmlHelper.AddElement(dom, tune, "Y", ConveyorSettings.AngleY);
            XmlHelper.AddElement(dom, tune, "Z", ConveyorSettings.AngleZ);

            var convSettings = XmlHelper.AddElement(dom, workAreaSettings, "ConveyorSettings");
            XmlHelper.AddElement(dom, convSettings, "Enter", m_conveyorSettings.Enter);
            XmlHelper.AddElement(dom, convSettings, "Exit", m_conveyorSettings.Exit);
            XmlHelper.AddElement(dom, convSettings, "Start", m_conveyorSettings.ConvStart);
            XmlHelper.AddElement(dom, convSettings, "Stop", m_conveyorSettings.ConvStop);

            // The start option is split over two flags. StartCnv gives StartOnProductionStart true
            // and UseStartStop false, StartStop gives false and true, and any other option gives
            // false for both.
            if (this.m_conveyorSettings.CnvStartOption != WACnvStart.StartCnv)
                XmlHelper.AddElement(dom, convSettings, "StartOnProductionStart", "false");
            else
                XmlHelper.AddElement(dom, convSettings, "StartOnProductionStart", "true");

            if (this.m_conveyorSettings.CnvStartOption != WACnvStart.StartStop)
                XmlHelper.AddElement(dom, convSettings, "UseStartStop", "false");
            else
                XmlHelper.AddElement(dom, convSettings, "UseStartStop", "true");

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

            // Scene recording is always exported as off with a fixed record time, whatever the
            // stored settings are.
            XmlHelper.AddElement(dom, robotSettings, "RecordScenes", "false");
            XmlHelper.AddElement(dom, robotSettings, "RecordTime", 60000);
        }

        #endregion [ExportToPMxML]

        #region [IComparable]

        /// <summary>
        /// Orders entries by their templates' Order, so sorting a job's work areas follows the
        /// template order. obj must be an LgJobConvWA, and both entries must be linked.
        /// </summary>
        public int CompareTo(object obj)
        {
            var refOrder = ((LgJobConvWA)obj).RefLgConvWA.Order;
            return RefLgConvWA.Order.CompareTo(refOrder);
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
            // The project file is written first; if that await throws, the in-memory settings are
            // left unchanged.
            await PMRIS2Helper.Instance.WriteTuningParameter(Helper.PPPMFolder + "PMPPProject.pmproj", path, value.ToString());

            // The parameter name is the last path segment: ".../WA1/TuneX" gives "TuneX". A path
            // with no slash is used whole, because LastIndexOf returns -1 and the substring then
            // starts at 0.
            var param = path.Substring(path.LastIndexOf('/') + 1);

            switch (param)
            {
                case "TuneX":
                    // Angles and conveyor limits are stored as integers. Convert.ToInt32 rounds
                    // half to even, so 2.5 stores 2 and 3.5 stores 4.
                    ConveyorSettings.AngleX = Convert.ToInt32(value);
                    break;

                case "TuneY":
                    ConveyorSettings.AngleY = Convert.ToInt32(value);
                    break;

                case "TuneZ":
                    ConveyorSettings.AngleZ = Convert.ToInt32(value);
                    break;

                case "ConveyorEnter":
                    ConveyorSettings.Enter = Convert.ToInt32(value);
                    break;

                case "ConveyorExit":
                    ConveyorSettings.Exit = Convert.ToInt32(value);
                    break;

                // The pick and place variants both write the single ZOffset, so tuning one
                // overwrites the other; the same holds for FollowTime below.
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
                    Helper.OutputLog($"Tuning of unknown conveyor work area parameter {param}", LogMessageSeverity.Error);
                    break;
            }
        }
    }
}
