/*
 * Binds one project task to a job, together with its robot project settings and the robot's state
 * during job simulation. Name and ID are those of the referenced task, and both are empty without
 * one. The settings' version comes from the task's controller when its virtual controller is
 * connected, and otherwise from the project's last-edited version; at construction, gripper tools
 * get a fixed setting. Tuning and the status query go to the PickMaster project file through a
 * shared helper. Save and load store the task reference by ID next to the settings.
 */
using System;
using System.Threading.Tasks;
using PickMasterPP.Common;
using System.Xml;
using DRAVEVIO.Robotics.RobotStudio;

namespace PickMasterPP.DataLayer
{
    public class LgJobTask : BaseObject, ISerXML, IExportToPM
    {

        #region Member Variables

        private LgTask m_refTask;
        private RobotProjSettings m_robotSettings;
        private RobotState m_state;
        #endregion

        #region Events
        /// <summary>
        /// Raised on every State assignment, even when the value is unchanged, with null event
        /// arguments.
        /// </summary>
        public event EventHandler StateChanged;

        public void SendStateChanged()
        {
            StateChanged?.Invoke(this, null);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns the actual task.
        /// </summary>
        public LgTask RefTask
        {
            get { return m_refTask; }
            set { m_refTask = value; }
        }

        public RobotProjSettings RobotSettings
        {
            get { return m_robotSettings; }
            set { m_robotSettings = value; }
        }

        /// <summary>
        /// Gets the name of the task referenced
        /// </summary>
        public override string Name
        {
            get
            {
                if (RefTask != null)
                    return RefTask.Name;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gets the ID of the task referenced
        /// </summary>
        public override string ID
        {
            get
            {
                if (RefTask != null)
                    return RefTask.ID;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// The current state of the robot in case of job simulation.
        /// </summary>
        public RobotState State
        {
            get
            {
                return m_state;
            }
            set
            {
                m_state = value;
                SendStateChanged();
            }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Empty constructor
        /// </summary>
        public LgJobTask() { }

        public LgJobTask(LgTask task)
        {
            m_refTask = task;
            // The template stays 0 unless the tool has exactly one activator whose GripIn and
            // ReleaseIn signals are doVacuum2 and doBlow2. The doVacuum1/doBlow1 pair and any
            // other pair also give 0.
            int template = 0;
            if (m_refTask != null && m_refTask.Tool != null && m_refTask.Tool.Activators != null && m_refTask.Tool.Activators.Count == 1)
            {
                if (m_refTask.Tool.Activators[0].GetIOSignal("GripIn") == "doVacuum1" && m_refTask.Tool.Activators[0].GetIOSignal("ReleaseIn") == "doBlow1")
                {
                    template = 0;
                }
                else if (m_refTask.Tool.Activators[0].GetIOSignal("GripIn") == "doVacuum2" && m_refTask.Tool.Activators[0].GetIOSignal("ReleaseIn") == "doBlow2")
                {
                    template = 1;
                }
            }
            // This check comes before the controller check, so a tool whose first activator is
            // named Gripper always gets settings (6, 2, 0), whatever the controller version or
            // template.
            if (m_refTask != null && m_refTask.Tool != null && m_refTask.Tool.Activators != null && m_refTask.Tool.Activators.Count > 0 && m_refTask.Tool.Activators[0].ToolDataName == "Gripper")
            {
                m_robotSettings = new RobotProjSettings(6, 2, 0);
            }                
            else if (m_refTask != null && m_refTask.Irc5Controller != null && !m_refTask.ParentCtrl.VirtualControllerIsDisconnected())
            {
                m_robotSettings = new RobotProjSettings(m_refTask.Irc5Controller.ControllerConnection.RobotWareVersion.Major, m_refTask.Irc5Controller.ControllerConnection.RobotWareVersion.Minor, template);
            }
            else
            {
                m_robotSettings = new RobotProjSettings(PPProject.Project.LastEditedInfo.VesionMajor, PPProject.Project.LastEditedInfo.VesionMinor, template);
            }
        }

        /// <summary>
        /// The constructor first derives settings from the task, then CloneFrom overwrites them
        /// with the source's values.
        /// </summary>
        public LgJobTask Clone()
        {
            LgJobTask newItem = new LgJobTask(RefTask);
            newItem.CloneFrom(this);
            return newItem;
        }

        public override void CloneFrom(BaseObject bo)
        {
            base.CloneFrom(bo);
            LgJobTask source = bo as LgJobTask;
            if (source == null)
                return;

            m_refTask = source.RefTask;
            // Requires this object to have settings already. The task constructor always creates
            // them; the parameterless constructor does not.
            m_robotSettings.CloneFrom(source.RobotSettings);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the robot status.
        /// </summary>
        private async Task PMGetRobotStatus()
        {
            // The robot is looked up by ID in the project file, and assigning State raises
            // StateChanged.
            string result = await PMRIS2Helper.Instance.GetRobotStatus(Helper.PPPMFolder + "PMPPProject.pmproj", ID);

            State = await PMRIS2Helper.Instance.ParseRobotStatus(result);
        }

        public async Task Tune(string path, double value)
        {
            await PMRIS2Helper.Instance.WriteTuningParameter(Helper.PPPMFolder + "PMPPProject.pmproj", path, value.ToString());
            // The parameter name is the text after the last '/', or the whole path when it has
            // none: "Robot/Speed" gives "Speed". The value is written to the project file first,
            // so other names are still written there but are only logged locally.
            var lastPart = path.Substring(path.LastIndexOf('/') + 1);
            if (lastPart == "Speed")
            {
                // Convert.ToInt32 rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
                RobotSettings.RobotSpeed = Convert.ToInt32(value);
            }
            else
            {
                Helper.OutputLog("Tuning of unknown robot parameter " + lastPart, LogMessageSeverity.Warning);
            }
        }
        #endregion

        #region ISerXML Members

        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement e = XmlHelper.AddElement(dom, parentNode, "JobRobot");

            XmlElement xTask = XmlHelper.AddElement(dom, e, "Robot");
            // If RefTask stayed null on load, the Id is empty and no settings are saved.
            XmlHelper.AddAttribute(dom, xTask, "Id", ID);

            if (m_robotSettings != null)
                m_robotSettings.Save(dom, e);
        }

        /// <summary>
        /// The task is matched by ID across all project tasks, and the first match wins. Unlike the
        /// constructor, loading ignores the gripper case and the activator signals: it starts the
        /// settings with template 0, then reads them from the same JobRobot node. With no match,
        /// the settings stay as they were and a warning is logged.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool)
        {

            if (node == null)
                return LoadError.None;

            string robName = XmlHelper.ReadAttributeString(node.SelectSingleNode("Robot"), "Id");
            RefTask = null;
            foreach (LgTask task in PPProject.Project.GetAllTasks())
            {
                if (task.ID == robName)
                {
                    RefTask = task;
                    break;
                }
            }


            if (RefTask != null)
            {
                int rwVersionMajor = PPProject.Project.LastEditedInfo.VesionMajor;
                int rwVersionMinor = PPProject.Project.LastEditedInfo.VesionMinor;
                if (RefTask.Irc5Controller != null && !RefTask.ParentCtrl.VirtualControllerIsDisconnected())
                {
                    rwVersionMajor = RefTask.Irc5Controller.ControllerConnection.RobotWareVersion.Major;
                    rwVersionMinor = RefTask.Irc5Controller.ControllerConnection.RobotWareVersion.Minor;
                }
                m_robotSettings = new RobotProjSettings(rwVersionMajor, rwVersionMinor, 0);
                m_robotSettings.LoadData(node, null);
            }
            else
                Helper.OutputLogDebug("Task reference not found for job task id: " + robName, LogMessageSeverity.Warning);

            return LoadError.None;
        }
        #endregion

        #region Methods

        public void ExportToPMLine(XmlDocument dom, XmlElement parentNode)
        {
            // Job tasks only export into the PickMaster project; line export throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Needs a resolved task and settings, since the controller ID is read from the task's
        /// parent controller.
        /// </summary>
        public void ExportToPMProject(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement xRobSettings = XmlHelper.AddElement(dom, parentNode, "RobotSetting");
            XmlHelper.AddElement(dom, xRobSettings, "Controller", m_refTask.ParentCtrl.ID);
            XmlHelper.AddElement(dom, xRobSettings, "Robot", ID);
            m_robotSettings.ExportToPMProject(dom, xRobSettings);
        }
        #endregion

    }
}
