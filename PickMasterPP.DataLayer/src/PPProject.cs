/*
 * Holds the whole cell setup as one shared project object, reached through the static Project
 * property. It covers items and item groups, container patterns, controllers with their tasks and
 * work areas, cameras, IO sensors, conveyors, position flows, jobs and schedules.
 * SaveStationObjects writes the project through Save as an XML string into a station attribute.
 * Load reads that string back through LoadData, waits until the virtual controllers have started,
 * and then runs AutoCorrect. While subscribed to ProjectObjectChanged, station edits are routed to
 * the matching logical objects, which recheck base frames or auto-correct themselves and their
 * dependents. ExportToPMLine writes a separate .pmline XML file describing controllers, robots,
 * conveyors, work areas and cameras.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using RobotStudio.API.Internal;

using System.Windows;

using System.Windows.Threading;

using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Controllers;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;

using PickMasterPP.Common;

using System.Threading.Tasks;

namespace PickMasterPP.DataLayer
{
    /// <summary>
    /// Each collection is created once per instance and given this project as Parent. The device,
    /// flow and job collections have no setter, so loading and clearing work on the existing
    /// instances rather than replacing them.
    /// </summary>
    public class PPProject : BaseObject, ISerXML, IExportToPM
    {
        public const int VPMSeparationDistX = 50;

        /// <summary>
        /// Builds a new collection on every get, with other items first and then item groups.
        /// Adding to or removing from the result does not change either backing collection.
        /// </summary>
        public ItemCollection Items
        {
            get
            {
                ItemCollection items = new ItemCollection();
                items.AddRange(m_otheritems);
                items.AddRange(m_itemgroups);
                return items;
            }
        }

        public ItemCollection OtherItems
        {
            get
            {
                return m_otheritems;
            }
            set
            {
                m_otheritems = value;
            }
        }

        public ItemCollection ItemGroups
        {
            get
            {
                return m_itemgroups;
            }
            set
            {
                m_itemgroups = value;
            }
        }

        public ContainerPatternCollection Patterns
        {
            get
            {
                return m_patterns;
            }
            set
            {
                m_patterns = value;
            }
        }

        public SimProductFlowCollection SimProductFlows
        {
            get
            {
                return m_simProductFlows;
            }
        }

        public LgControllerCollection Controllers
        {
            get
            {
                return m_controllers;
            }
        }

        public LgCameraCollection Cameras
        {
            get
            {
                return m_cameras;
            }
        }

        public LgIOSensorCollection IOSensors
        {
            get
            {
                return m_iosensors;
            }
        }

        public LgConveyorCollection Conveyors
        {
            get
            {
                return m_conveyors;
            }
        }

        public LgPosFlowConvCollection PosFlowConvs
        {
            get
            {
                return m_posFlowConvs;
            }
        }

        public LgPosFlowIxCollection PosFlowIxs
        {
            get
            {
                return m_posFlowIxs;
            }
        }

        public LgJobCollection Jobs
        {
            get
            {
                return m_jobs;
            }
        }


        ItemCollection m_otheritems = new ItemCollection();
        ItemCollection m_itemgroups = new ItemCollection();
        ContainerPatternCollection m_patterns = new ContainerPatternCollection();

        SimProductFlowCollection m_simProductFlows = new SimProductFlowCollection();
        LgControllerCollection m_controllers = new LgControllerCollection();

        LgCameraCollection m_cameras = new LgCameraCollection();
        LgIOSensorCollection m_iosensors = new LgIOSensorCollection();
        LgConveyorCollection m_conveyors = new LgConveyorCollection();

        LgPosFlowConvCollection m_posFlowConvs = new LgPosFlowConvCollection();
        LgPosFlowIxCollection m_posFlowIxs = new LgPosFlowIxCollection();

        LgJobCollection m_jobs = new LgJobCollection();

        //Virtual Line
        SmartComponent m_virtualLine;
        /// <summary>
        /// Returns the cached component only while the station still holds a smart component with
        /// SCLineUniqueId. If that component is gone, the getter yields null even though
        /// m_virtualLine still holds a reference.
        /// </summary>
        public SmartComponent VirtualLine
        {
            get
            {
                if (Helper.GetSCFromStationByUniqueID(SCLineUniqueId) == null)
                    return null;

                return m_virtualLine;
            }
            // A null assignment is ignored, so neither the cached component nor SCLineUniqueId is
            // cleared. A non-null one updates both, keeping the id in step with the component.
            set
            {
                if (value == null)
                    return;

                m_virtualLine = value;
                SCLineUniqueId = value.UniqueId;
            }
        }

        string m_scLineUniqueId;
        /// <summary>
        /// This id is what Save writes under the Line element and what LoadData uses to find the
        /// component again in the station.
        /// </summary>
        public string SCLineUniqueId
        {
            get
            {
                return m_scLineUniqueId;
            }
            set
            {
                m_scLineUniqueId = value;
            }
        }

        /// <summary>
        /// Alias for the base object's Name. InitSettings sets it from the station name, or to
        /// "Project0" when that is empty.
        /// </summary>
        public string ProjectName
        {
            get
            {
                return this.Name;
            }
            set
            {
                this.Name = value;
            }
        }

        bool m_recordSimulationAsViewer = false;
        public bool RecordSimulationAsViewer
        {
            get
            {
                return m_recordSimulationAsViewer;
            }
            set
            {
                m_recordSimulationAsViewer = value;
            }
        }

        public LgJobSchedule JobSchedule
        {
            get
            {
                return _jobSchedule;
            }
            set
            {
                _jobSchedule = value;
            }
        }

        public LgFlowSchedule FlowSchedule
        {
            get
            {
                return _flowSchedule;
            }
            set
            {
                _flowSchedule = value;
            }
        }

        LgJobSchedule _jobSchedule = new LgJobSchedule();
        LgFlowSchedule _flowSchedule = new LgFlowSchedule();

        public bool VPMInstalled
        {
            set;
            get;
        }

        public FileEditInfo FirstCreatedInfo
        {
            get
            {
                return m_firstCreatedInfo;
            }
            set
            {
                m_firstCreatedInfo = value;
            }
        }
        public FileEditInfo LastEditedInfo
        {
            get
            {
                return m_lastEditedInfo;
            }
            set
            {
                m_lastEditedInfo = value;
            }
        }
        /// <summary>
        /// Both are stamped with the current user at construction. Save refreshes only
        /// LastEditedInfo, so FirstCreatedInfo keeps whatever LoadData read from the file.
        /// </summary>
        FileEditInfo m_firstCreatedInfo = new FileEditInfo();
        FileEditInfo m_lastEditedInfo = new FileEditInfo();

        /// <summary>
        /// Lazily created singleton. Most of the data layer, including the static AddLogMessage and
        /// ControllerExists, goes through Project rather than a specific instance.
        /// </summary>
        static PPProject m_project;
        public static PPProject Project
        {
            get
            {
                if (m_project == null)
                    m_project = new PPProject();

                return m_project;
            }
            // The assigned value is never stored. Any assignment just drops the cached instance,
            // so the next get builds a fresh PPProject.
            set
            {
                m_project = null;       // We create a second object on purpose to be able to create or Save the proj before ref to it expired
            }
        }

        //List to store project items id.
        public List<int> ProjectItemIndexList = new List<int>();


        /// <summary>
        /// Captured on the thread that constructs the project. GetPMLogMessages uses it to raise
        /// LogMessagesChanged back on that thread after an await that may resume elsewhere.
        /// </summary>
        System.Windows.Threading.Dispatcher dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
        
        /// <summary>
        /// Holds the pick selection mode saved by DisableStationObjectEvents so that
        /// EnableStationObjectEvents can restore it. Before any Disable call it is the enum's
        /// default value.
        /// </summary>
        SelectionModes m_PreviousSelectionMode;
        /// <summary>
        /// Parents every collection except the schedules and edit infos, stamps both edit infos,
        /// and starts listening to station object changes. The subscription is to a static event,
        /// so the handler keeps this instance reachable until ObjectRemoved unsubscribes it.
        /// </summary>
        public PPProject()
        {
            m_otheritems.Parent = this;
            m_itemgroups.Parent = this;
            m_patterns.Parent = this;

            m_controllers.Parent = this;

            m_cameras.Parent = this;
            m_iosensors.Parent = this;
            m_conveyors.Parent = this;

            m_posFlowConvs.Parent = this;
            m_posFlowIxs.Parent = this;

            m_jobs.Parent = this;

            m_simProductFlows.Parent = this;

            // A fixed id, so every project instance carries the same ID. It is written into the
            // log messages and the exported line file.
            this.ID = "710fb51c-dbc6-42a1-aa68-8c189effa33e";
            m_firstCreatedInfo.UpdateWithCurrentUser();
            m_lastEditedInfo.UpdateWithCurrentUser();

            this.ObjectRemoved += new EventHandler(PPProject_ObjectRemoved);

            ProjectObject.ProjectObjectChanged += new ProjectObjectChangedEventHandler(ProjectObject_ProjectObjectChanged);
        }

        /// <summary>
        /// Counterpart to DisableStationObjectEvents. It re-subscribes the change handler and
        /// restores the saved pick mode, so it is meant to follow a Disable call.
        /// </summary>
        public void EnableStationObjectEvents()
        {
            ProjectObject.ProjectObjectChanged += new ProjectObjectChangedEventHandler(ProjectObject_ProjectObjectChanged);
            Helper.PickSelectionMode = m_PreviousSelectionMode;
        }


        /// <summary>
        /// Stops routing station edits to the logical objects and turns picking off, remembering
        /// the previous mode for EnableStationObjectEvents.
        /// </summary>
        public void DisableStationObjectEvents()
        {
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added in the constructor or in EnableStationObjectEvents.
            ProjectObject.ProjectObjectChanged -= new ProjectObjectChangedEventHandler(ProjectObject_ProjectObjectChanged);

            m_PreviousSelectionMode = Helper.PickSelectionMode;
            Helper.PickSelectionMode = SelectionModes.None;
        }

        /// <summary>
        /// Splits station changes into two groups. Transform changes make moved tasks, conveyor
        /// work areas, cameras and sensors recheck their base frames or positions. Any other change
        /// type auto-corrects the logical object wrapping the changed station object, then the
        /// objects that depend on it.
        /// </summary>
        void ProjectObject_ProjectObjectChanged(object sender, ProjectObjectChangedEventArgs e)
        {
            ProjectObject pObject = e.ChangedObject;
            // Tasks are skipped when they have no station task; for the rest, a move of either the
            // task or its mechanism triggers a base frame check.
            if (e.ChangeType == ProjectObjectChangeType.TransformModified)
            {
                foreach (LgTask lgTask in GetAllTasks())
                {
                    if (lgTask.Task == null)
                        continue;

                    if ((pObject == lgTask.Task.Mechanism || pObject == lgTask.Task))
                    {
                        lgTask.CheckBaseFrame();
                    }
                }

                // Every work area of a conveyor is rechecked when the conveyor graphic moves. A
                // single work area is also rechecked when its reference task moves.
                foreach (LgConveyor lgConv in Conveyors)
                {
                    foreach (LgConvWA wa in lgConv.ConvWAs)
                    {
                        if (pObject == lgConv.ConveyorGC || (pObject == wa.RefTask.Task))
                        {
                            wa.CheckBaseFrame();

                        }
                    }
                }

                // Moving a virtual IO sensor shifts the work areas of the position flow it feeds.
                // Sensors without a PositionFlow are skipped here, and the loop further down
                // auto-corrects them.
                foreach (LgIOSensor lgIOSensor in IOSensors)
                {
                    if (pObject == lgIOSensor.VirtualIOSensor && lgIOSensor.PositionFlow != null)
                    {
                        foreach (LgConvWA wa in lgIOSensor.PositionFlow.ConvWAs)
                        {
                            wa.CheckBaseFrame();
                        }
                    }
                }

                // A camera or sensor is corrected when it moves itself or when the graphic
                // component it is attached to, found by GCParentUniqueId, moves.
                foreach (LgCamera lgCam in Cameras)
                {
                    if (pObject == lgCam.VirtualCamera || pObject == Helper.GetGCFromStationByUniqueID(lgCam.GCParentUniqueId))
                    {
                        lgCam.AutoCorrect();
                    }
                }

                foreach (LgIOSensor lgSen in IOSensors)
                {
                    if (pObject == lgSen.VirtualIOSensor || pObject == Helper.GetGCFromStationByUniqueID(lgSen.GCParentUniqueId))
                    {
                        lgSen.AutoCorrect();
                    }
                }

            }
            else
            {
                // Non-transform branch: each block matches the changed object against one kind of
                // station object, by reference equality.
                foreach (LgController lgCtrl in Controllers)
                {
                    if (pObject == lgCtrl.Irc5Controller)
                    {
                        lgCtrl.AutoCorrect();
                    }
                }

                // A conveyor change auto-corrects every camera and IO sensor, not only those tied
                // to that conveyor.
                foreach (LgConveyor lgConv in Conveyors)
                {
                    if (pObject == lgConv.m_conveyorGC)
                    {
                        lgConv.AutoCorrect();

                        foreach (LgCamera lgCam in Cameras)
                            lgCam.AutoCorrect();

                        foreach (LgIOSensor lgSen in IOSensors)
                            lgSen.AutoCorrect();
                    }
                }

                // Only indexed work areas are matched here, against their linked graphic
                // component. Every indexed position flow that lists the matching work area is then
                // corrected as well.
                foreach (LgWABase wa in GetAllWAs())
                {
                    if (wa is LgIxWA &&
                        pObject == (wa as LgIxWA).m_linkedGC)
                    {
                        (wa as LgIxWA).AutoCorrect();

                        foreach (LgPosFlowIx posFlowIx in PosFlowIxs)
                        {
                            foreach (LgIxWA ixWA in posFlowIx.IxWAs)
                            {
                                if (wa == ixWA)
                                {
                                    posFlowIx.AutoCorrect();
                                }
                            }
                        }
                    }
                }

                // Tasks without a tool are skipped. When the virtual tool changed, the tool is
                // corrected before the task, so the task sees the tool's updated state.
                foreach (LgTask lgTask in GetAllTasks())
                {
                    if (lgTask.Tool == null)
                        continue;

                    if (pObject == lgTask.Tool.m_virtualTool)
                    {
                        lgTask.Tool.AutoCorrect();
                        lgTask.AutoCorrect();
                    }
                }

                // After the camera itself, the conveyor and indexed position flows whose detection
                // uses this camera are corrected.
                foreach (LgCamera lgCam in Cameras)
                {
                    if (pObject == lgCam.m_virtualCamera)
                    {
                        lgCam.AutoCorrect();

                        foreach (LgPosFlowConv flow in PosFlowConvs)
                        {
                            if (flow.Detection.Camera == lgCam)
                                flow.AutoCorrect();
                        }

                        foreach (LgPosFlowIx flow in PosFlowIxs)
                        {
                            if (flow.Detection.Camera == lgCam)
                                flow.AutoCorrect();
                        }
                    }
                }

                // Only conveyor position flows are checked for sensor-based detection; indexed
                // flows are not revisited for a sensor change.
                foreach (LgIOSensor lgSen in IOSensors)
                {
                    if (pObject == lgSen.m_virtualIOSensor)
                    {
                        lgSen.AutoCorrect();

                        foreach (LgPosFlowConv flow in PosFlowConvs)
                        {
                            if (flow.Detection.Sensor == lgSen)
                                flow.AutoCorrect();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raised when this project is removed. Dropping the static subscription here stops station
        /// edits from reaching a discarded project.
        /// </summary>
        void PPProject_ObjectRemoved(object sender, EventArgs e)
        {
            ProjectObject.ProjectObjectChanged -= new ProjectObjectChangedEventHandler(ProjectObject_ProjectObjectChanged);
        }

        /// <summary>
        /// Called at the start of Load. It empties items, groups and patterns so loaded data does
        /// not stack on old entries. Controllers, devices, flows and jobs are left as they are.
        /// </summary>
        void InitSettings()
        {
            Station station = Helper.GetStation();
            if (station != null)
                this.Name = station.Name;

            if (string.IsNullOrEmpty(this.Name))
                this.Name = "Project0";

            m_otheritems.Clear();
            m_itemgroups.Clear();
            m_patterns.Clear();

            Helper.SetSimulationStarting(false);
        }

        /// <summary>
        /// Linear search over every controller's tasks. It returns the first task whose ID matches,
        /// or null when none does.
        /// </summary>
        public LgTask GetLgTask(string id)
        {
            foreach (LgController ctrl in m_controllers)
            {
                foreach (LgTask task in ctrl.Tasks)
                {
                    if (task.ID == id)
                        return task;
                }
            }

            return null;
        }

        #region Delegate events for Updating UI (on MainUI), Update Data (LgController), Update Task (LgTask)

        /// <summary>
        /// The collection-changed events below pass the affected collection as sender and null as
        /// event args, so handlers must not read e.
        /// </summary>
        public event EventHandler ItemCollectionChanged;
        public event EventHandler PatternCollectionChanged;
        public event EventHandler SimProductFlowCollectionChanged;
        public event EventHandler ConveyorCollectionChanged;
        public event EventHandler WorkAreaCollectionChanged;
        public event EventHandler ConveyorFlowCollectionChanged;
        public event EventHandler IndexedFlowCollectionChanged;
        public event EventHandler ControllerCollectionChanged;
        
        public event EventHandler LogMessagesChanged;
        /// <summary>
        /// Raises the event with the log collection as sender. Nothing happens when there are no
        /// subscribers.
        /// </summary>
        public void SendLogMessagesChanged(LogMessages log)
        {
            if (LogMessagesChanged != null)
            {
                EventArgs e = new EventArgs();
                LogMessagesChanged(log, e);
            }
        }

        /// <summary>
        /// Item edits can break patterns and simulated product flows. This removes pattern visuals,
        /// auto-corrects all patterns and flows, and only then tells listeners.
        /// </summary>
        public void SendItemCollectionChanged()
        {
            // Goes through the static Project, not this, so on a non-singleton instance it touches
            // the singleton's patterns.
            Project.Patterns.RemoveVisualGc();

            foreach (ContainerPattern curContainerPattern in GetAllPatterns())
                curContainerPattern.AutoCorrect();

            foreach (SimProductFlow curSimProductFlow in this.SimProductFlows)
                curSimProductFlow.AutoCorrect();

            if (ItemCollectionChanged != null)
                ItemCollectionChanged(this.Items, null);
        }

        /// <summary>
        /// Simulated product flows reference patterns, so they are corrected before the event is
        /// raised.
        /// </summary>
        public void SendPatternCollectionChanged()
        {
            foreach (SimProductFlow curSimProductFlow in this.SimProductFlows)
                curSimProductFlow.AutoCorrect();

            if (PatternCollectionChanged != null)
                PatternCollectionChanged(m_patterns, null);
        }

        public void SendSimProductFlowCollectionChanged()
        {
            if (SimProductFlowCollectionChanged != null)
                SimProductFlowCollectionChanged(m_simProductFlows, null);
        }

        public void SendConveyorCollectionChanged()
        {
            if (ConveyorCollectionChanged != null)
                ConveyorCollectionChanged(m_conveyors, null);
        }

        /// <summary>
        /// The sender is a newly built list from GetAllWAs, so handlers cannot use it to change the
        /// tasks' own work area collections.
        /// </summary>
        public void SendWACollectionChanged()
        {
            if (WorkAreaCollectionChanged != null)
                WorkAreaCollectionChanged(this.GetAllWAs(), null);
        }

        public void SendConveyorFlowCollectionChanged()
        {
            if (ConveyorFlowCollectionChanged != null)
                ConveyorFlowCollectionChanged(m_posFlowConvs, null);
        }

        public void SendIndexedFlowCollectionChanged()
        {
            if (IndexedFlowCollectionChanged != null)
                IndexedFlowCollectionChanged(m_posFlowIxs, null);
        }

        public void SendControllerCollectionChanged()
        {
            if (ControllerCollectionChanged != null)
                ControllerCollectionChanged(m_controllers, null);
        }

        #endregion

        /// <summary>
        /// Returns a copy holding the same pattern objects. Iterating it is unaffected if
        /// m_patterns changes during the loop.
        /// </summary>
        public ContainerPatternCollection GetAllPatterns()
        {
            ContainerPatternCollection allPatterns = new ContainerPatternCollection();
            allPatterns.AddRange(m_patterns);

            return allPatterns;
        }

        /// <summary>
        /// Flattens the tasks in controller order. For example, two controllers with tasks [A, B]
        /// and [C] give A, B, C.
        /// </summary>
        public LgTaskCollection GetAllTasks()
        {
            LgTaskCollection allTasks = new LgTaskCollection();
            foreach (LgController lgc in m_controllers)
            {
                allTasks.AddRange(lgc.Tasks);
            }

            return allTasks;
        }

        /// <summary>
        /// Order is controller, then task. Within a task, the indexed work areas come before the
        /// conveyor work areas. ExportToPMLine relies on this order when it numbers indexed areas.
        /// </summary>
        public LgWABaseCollection GetAllWAs()
        {
            LgWABaseCollection allWAs = new LgWABaseCollection();
            foreach (LgController lgc in m_controllers)
            {
                foreach (LgTask lgt in lgc.Tasks)
                {
                    allWAs.AddRange(lgt.IxWAs);
                    allWAs.AddRange(lgt.ConvWAs);
                }
            }

            return allWAs;
        }

        /// <summary>
        /// Searches the freshly flattened list of all work areas. It returns null when no area has
        /// the id or when the match is not an LgWABase.
        /// </summary>
        public LgWABase GetWAById(string id)
        {
            return GetAllWAs().GetBaseObjectByID(id) as LgWABase;
        }

        /// <summary>
        /// Conveyor position flows are searched first and indexed ones second, so an id present in
        /// both resolves to the conveyor flow. It returns null if neither holds the id.
        /// </summary>
        public LgPosFlowBase GetPosFlowById(string id)
        {
            LgPosFlowBase posFlow = null;
            posFlow = PosFlowConvs.GetBaseObjectByID(id) as LgPosFlowBase;
            if (posFlow != null)
                return posFlow;
            else
            {
                posFlow = PosFlowIxs.GetBaseObjectByID(id) as LgPosFlowBase;
                return posFlow;
            }
        }

        /// <summary>
        /// Lets each controller refresh from the station first, then marks cameras, IO sensors and
        /// conveyors whose station counterpart is missing.
        /// </summary>
        public void RefreshDataByStationGc()
        {
            foreach (LgController lgc in Controllers)
                lgc.RefreshDataByStationGc();

            foreach (LgCamera lgCam in Cameras)
            {
                //No virtual camera
                if (lgCam.VirtualCamera == null)
                {
                    // An object already marked Correct keeps that status even without a virtual
                    // camera. Only objects in another state are turned into Error with a reason.
                    if (lgCam.ObjectStatus != eObjectStatus.Correct)
                    {
                        lgCam.ObjectStatus = eObjectStatus.Error;
                        lgCam.StatusErrorReason = PickMasterPP.DataLayer.Properties.Resources.Camera_NoVirtualCamera;
                    }
                }
            }

            foreach (LgIOSensor lgIOSensor in IOSensors)
            {
                //No virtual IO sensor
                if (lgIOSensor.VirtualIOSensor == null)
                {
                    if (lgIOSensor.ObjectStatus != eObjectStatus.Correct)
                    {
                        lgIOSensor.ObjectStatus = eObjectStatus.Error;
                        lgIOSensor.StatusErrorReason = PickMasterPP.DataLayer.Properties.Resources.IOSensor_NoVirtualSensor;
                    }
                }
            }

            foreach (LgConveyor lgConv in Conveyors)
            {
                //No virtual conveyor
                if (lgConv.ConveyorGC == null)
                {
                    if (lgConv.ObjectStatus != eObjectStatus.Correct)
                    {
                        lgConv.ObjectStatus = eObjectStatus.Error;
                        lgConv.StatusErrorReason = PickMasterPP.DataLayer.Properties.Resources.Conveyor_NoVirtualConveyor;
                    }
                }
            }
        }

        #region Log Messages
        /// <summary>
        /// Shorthand for the overload below with no controller id.
        /// </summary>
        public static void AddLogMessage(string sMsg, eLogMsgType LogType, UInt32 uiStatus)
        {
            AddLogMessage(sMsg, LogType, uiStatus, null);
        }

        /// <summary>
        /// Builds a project log record stamped with the singleton's ID, and attaches the controller
        /// id only when one is given. It maps the message type to a severity and writes the text to
        /// the output log.
        /// </summary>
        public static void AddLogMessage(string sMsg, eLogMsgType LogType, UInt32 uiStatus, string pCtrlId)
        {
            PrjLogMessage pLogMsg = new PrjLogMessage();

            pLogMsg.MsgType = LogType;
            pLogMsg.sMsg = sMsg;
            pLogMsg.ProjectId = Project.ID;
            pLogMsg.uiStatus = uiStatus;

            if (!string.IsNullOrEmpty(pCtrlId))
                pLogMsg.CtrlId = pCtrlId;

            LogMessageSeverity logMsgType = LogMessageSeverity.Information;

            // Unknown log types map to Information, the same as enumInfo.
            switch (LogType)
            {
                case eLogMsgType.enumInfo:
                    logMsgType = LogMessageSeverity.Information;
                    break;
                case eLogMsgType.enumWarning:
                    logMsgType = LogMessageSeverity.Warning;
                    break;
                case eLogMsgType.enumError:
                    logMsgType = LogMessageSeverity.Error;
                    break;
                default:
                    logMsgType = LogMessageSeverity.Information;
                    break;
            }

            Helper.OutputLog(sMsg, logMsgType);
        }

        /// <summary>
        /// Awaits the remote log fetch. Any exception thrown by the fetch or by deserialisation
        /// reaches the caller.
        /// </summary>
        public async System.Threading.Tasks.Task GetLogMessages()
        {
            await GetPMLogMessages();
        }

        /// <summary>
        /// An empty or null reply means no new messages, and no event is raised.
        /// </summary>
        async System.Threading.Tasks.Task GetPMLogMessages()
        {
            LogMessages curMsgs;
            string sCurMsgs = "";

            sCurMsgs = await PMRIS2Helper.Instance.GetLogMessages();

            if (!string.IsNullOrEmpty(sCurMsgs))
            {
                curMsgs = sCurMsgs.Deserialize<LogMessages>();
                // Posted to the dispatcher captured at construction rather than raised inline,
                // because the code after the await may run on another thread while UI handlers
                // expect the project's own thread.
                dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() => { SendLogMessagesChanged(curMsgs); }));
            }
        }
        #endregion

        /// <summary>
        /// Saving always goes through the station attribute; this overload does nothing when no
        /// station exists.
        /// </summary>
        public void Save()
        {
            SaveStationObjects();
        }

        /// <summary>
        /// Writes a Project element under parentNode. LoadData reads the same element names back,
        /// so renaming any of them breaks loading of files saved earlier.
        /// </summary>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement thisNode = SaveObjectHead(dom, parentNode, "Project");

            //FirstCreatedInfo
            XmlElement firstCreatedInfoNode = XmlHelper.AddElement(dom, thisNode, "FirstCreatedInfo");
            m_firstCreatedInfo.Save(dom, firstCreatedInfoNode);

            //LastEditedInfo
            XmlElement lastEditedInfoNode = XmlHelper.AddElement(dom, thisNode, "LastEditedInfo");
            // Restamped on every save, so LastEditedInfo names whoever saved last.
            m_lastEditedInfo.UpdateWithCurrentUser();
            m_lastEditedInfo.Save(dom, lastEditedInfoNode);

            XmlElement smartCompNode = XmlHelper.AddElement(dom, thisNode, "Line");
            // Only the id of the line component is stored; LoadData looks the component up again
            // in the station.
            XmlHelper.AddAttribute(dom, smartCompNode, "UniqueId", this.SCLineUniqueId);

            XmlElement othersNode = XmlHelper.AddElement(dom, thisNode, "AllOtherItems");
            m_otheritems.Save(dom, othersNode);

            XmlElement othersGroupNode = XmlHelper.AddElement(dom, thisNode, "AllItemGroups");
            m_itemgroups.Save(dom, othersGroupNode);

            // The collections below write their own child elements straight under the Project node
            // rather than under a wrapper element.
            this.Patterns.Save(dom, thisNode);

            this.Controllers.Save(dom, thisNode);

            this.Conveyors.Save(dom, thisNode);

            this.Cameras.Save(dom, thisNode);

            this.IOSensors.Save(dom, thisNode);

            this.PosFlowConvs.Save(dom, thisNode);

            this.PosFlowIxs.Save(dom, thisNode);

            this.SimProductFlows.Save(dom, thisNode);

            this.Jobs.Save(dom, thisNode);

            //Job Schedule
            this.JobSchedule.Save(dom, thisNode);

            //Flow Schedule
            this.FlowSchedule.Save(dom, thisNode);

        }

        /// <summary>
        /// Returns early when no station exists, so nothing is written. Otherwise the whole project
        /// replaces the previous content under the object-content key, which Load reads back.
        /// </summary>
        public void SaveStationObjects()
        {
            //Check if station has been created
            Station station = Helper.GetStation();
            if (station == null)
                return;

            // The Root wrapper matters because LoadData first looks for a Project child of the
            // document element.
            XmlDocument dom = new XmlDocument();
            XmlElement root = dom.CreateElement("Root");
            dom.AppendChild(root);
            Save(dom, root);

            //Save Information
            PPAttributes.SetObjectContent(station, PPPDef.AttributeKey_ObjectContent, dom.OuterXml);
            Helper.DebugWriteAttributes(dom.OuterXml, "save_stn_" + this.Name + ".xml");
            Helper.OutputLogDebug("Project " + Project.Name + " saved (items and patterns).", LogMessageSeverity.Information);
        }

        /// <summary>
        /// async void, so callers cannot await it and exceptions do not reach them. Every failure
        /// is caught and written to the log here.
        /// </summary>
        public async void Load()
        {
            XmlDocument dom = new XmlDocument();

            try
            {
                Station station = Helper.GetStation();
                if (station == null)
                    return;

                // Runs before the stored content is read, so an empty or missing attribute leaves
                // a project with no items or patterns.
                InitSettings();

                string content = PPAttributes.ReadObjectContent(station, PPPDef.AttributeKey_ObjectContent);
                Helper.DebugWriteAttributes(content, "load_stn_" + this.Name + ".xml");
                // With no stored content, loading is skipped but the wait and AutoCorrect below
                // still run.
                if (!string.IsNullOrEmpty(content))
                {
                    dom.LoadXml(content);

                    XmlElement root = dom.DocumentElement;
                    try
                    {
                        // A LoadData failure is logged but does not stop Load. Whatever was read
                        // so far is then auto-corrected against the started controllers.
                        LoadData(root, null);
                    }
                    catch (Exception loadEx)
                    {
                        Helper.OutputLog(loadEx);
                    }
                }

                // Blocks this method, but not the calling thread, until every existing virtual
                // controller reports Started. AutoCorrect would otherwise query controllers that
                // are not ready.
                await InitialAutoCorrect();

                AutoCorrect();

                // && binds tighter than ||, so this matches a last edit with major 6 and minor
                // below 2, or any major 5. For example, 6.1 and 5.9 match, while 6.2 and 7.0 do
                // not.
                if (LastEditedInfo.VesionMajor == 6 && LastEditedInfo.VesionMinor < 2 || LastEditedInfo.VesionMajor == 5)
                {
                    Helper.ClearLineSmartComponents(Project.VirtualLine);
                    UIEnvironment.ShowNotificationArea(PickMasterPP.DataLayer.Properties.Resources.Ctrl_Warning_16, PickMasterPP.DataLayer.Properties.Resources.Project_SaveAndRestartRobotStudio, null, null);
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
            finally
            {
                dom = null;
            }
        }

        /// <summary>
        /// Refuses a controller that is already registered. Otherwise it loads one conveyor
        /// mechanism per board name and ties each to the controller's mechanical units. If one
        /// cannot be mapped to a task, the method stops with an error dialog and returns null
        /// before anything is added to m_controllers.
        /// </summary>
        public LgController CreateController(RsIrc5Controller rsCtrl, List<object> tasks, List<string> conveyorBoardNames, XmlNode conNode)
        {
            if (!ControllerExists(rsCtrl))
            {
                Helper.StartProgressBar();

                LgController lgc = new LgController(rsCtrl);

                string assetFolder = Helper.PPLibFolderSc;

                //Associate conveyor board mechanism -> Map with Master Task
                foreach (string conveyorBoardName in conveyorBoardNames)
                {
                    // A new copy of the mechanism library is loaded for each board name, so every
                    // board gets its own mechanism.
                    Mechanism conveyorBoard = (Mechanism)Helper.LoadLibraryFile(assetFolder + "PMConveyorMechanism.rslib");
                    ConveyorBoard cv = new ConveyorBoard();
                    cv.Name = conveyorBoardName;
                    cv.Used = false;

                    // With no station controller, the association and task check are skipped. The
                    // board is still added to the map.
                    if (rsCtrl != null)
                    {
                        RobotStudio.API.Internal.ApiServices.Controller.AssociateMechanismWithMechanicalUnits(
                            rsCtrl, conveyorBoard, new string[] { conveyorBoardName }, false);

                        // A mechanism without a task after association counts as a mapping
                        // failure. The progress bar is stopped before the dialog so it does not
                        // stay running behind it.
                        if (conveyorBoard.Task == null)
                        {
                            StatusErrorReason = string.Format(PickMasterPP.DataLayer.Properties.Resources.Controller_CNVNotMappedToMotionGroup, conveyorBoardName);
                            Helper.OutputLog(this.Name + ": " + this.StatusErrorReason, LogMessageSeverity.Error);
                            Helper.StopProgressBar();
                            Helper.ShowPPPMessageBox(this.StatusErrorReason, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                            return null;
                        }
                    }

                    lgc.ConveyorBoardMap.Add(cv, conveyorBoard);
                }

                // The controller is added only after every board mapped. Tasks are created after
                // the add, once the controller is in the project.
                m_controllers.Add(lgc, true);

                lgc.CreateLgTasks(tasks);

                Helper.StopProgressBar();

                return lgc;
            }
            else
            {
                // The error text is stored on the project's own StatusErrorReason, not on a
                // controller.
                StatusErrorReason = PickMasterPP.DataLayer.Properties.Resources.Controller_AlreadyExists;
                Helper.OutputLog(this.Name + ": " + this.StatusErrorReason, LogMessageSeverity.Error);
                Helper.ShowPPPMessageBox(this.StatusErrorReason, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            return null;
        }

        /// <summary>
        /// Compares by reference against the singleton Project's controllers. A null rsCtrl always
        /// counts as not existing.
        /// </summary>
        public bool ControllerExists(RsIrc5Controller rsCtrl)
        {
            bool exists = false;

            if (rsCtrl != null)
            {
                foreach (LgController lgc in Project.Controllers)
                {
                    if (rsCtrl == lgc.Irc5Controller)
                    {
                        exists = true;
                    }
                }
            }

            return exists;
        }

        /// <summary>
        /// Loads in dependency order. Items and groups come first because patterns and simulated
        /// product flows resolve item references through this.Items. It returns LoadError.None in
        /// every case; failures surface as exceptions.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            if (node == null)
                return LoadError.None;

            // Accepts either a wrapper such as Root or the Project element itself. When no Project
            // child exists, node is read as is.
            XmlNode contentNode = node.SelectSingleNode("Project");
            if (contentNode != null)
                node = contentNode;

            LoadObjectHead(node);

            //FirstCreatedInfo
            XmlNode firstCreatedInfoNode = node.SelectSingleNode("FirstCreatedInfo");
            if (firstCreatedInfoNode != null)
                m_firstCreatedInfo.LoadData(firstCreatedInfoNode, null);

            //LastEditedInfo
            XmlNode lastEditedInfoNode = node.SelectSingleNode("LastEditedInfo");
            if (lastEditedInfoNode != null)
                m_lastEditedInfo.LoadData(lastEditedInfoNode, null);

            XmlNode smartCompNode = node.SelectSingleNode("Line");
            // Sets the id even when no matching component exists. The VirtualLine setter below
            // then ignores the null lookup and keeps any earlier component.
            this.SCLineUniqueId = XmlHelper.ReadAttributeString(smartCompNode, "UniqueId");
            VirtualLine = Helper.GetSCFromStationByUniqueID(this.SCLineUniqueId);

            XmlNode othersNode = node.SelectSingleNode("AllOtherItems");
            // Group loading gets the already loaded other items as its pool, so groups can refer
            // to them.
            if (othersNode != null)
            {
                m_otheritems.LoadData(othersNode, null);

                XmlNode othersGroupNode = node.SelectSingleNode("AllItemGroups");
                m_itemgroups.LoadData(othersGroupNode, m_otheritems, true);
            }
            else
            {
                // Without an AllOtherItems wrapper, items are read straight from the project node
                // and no item groups are loaded.
                m_otheritems.LoadData(node, null);
            }

            this.Patterns.LoadData(node, this.Items);

            this.Conveyors.LoadData(node, null);

            this.Controllers.LoadData(node, null);

            this.Cameras.LoadData(node, null);

            this.IOSensors.LoadData(node, null);

            this.PosFlowConvs.LoadData(node, null);

            this.PosFlowIxs.LoadData(node, null);

            this.SimProductFlows.LoadData(node, this.Items);

            this.Jobs.LoadData(node, null);

            //Job Schedule
            this.JobSchedule.LoadData(node, null);

            //Flow Schedule
            this.FlowSchedule.LoadData(node, null);

            return LoadError.None;
        }

        /// <summary>
        /// Strict check: a controller with no station controller counts as not started. It stops at
        /// the first failure and logs only that controller's name. An empty controller list yields
        /// true.
        /// </summary>
        public bool VerifyAllControllersStarted()
        {
            foreach (LgController lgCtrl in Controllers)
            {
                if (lgCtrl.Irc5Controller == null ||
                    lgCtrl.Irc5Controller.SystemState != SystemState.Started)
                {
                    Logger.AddMessage("Controller " + lgCtrl.Name + " has not yet been started.");
                    return false;
                }
            }

            return true;

        }

        /// <summary>
        /// Lenient counterpart: controllers without a station controller are skipped. Only existing
        /// ones must report Started, so a project where every controller has none passes at once.
        /// </summary>
        public bool VerifyAllVirtualControllersStarted()
        {
            foreach (LgController lgCtrl in Controllers)
            {
                if (lgCtrl.Irc5Controller != null &&
                    lgCtrl.Irc5Controller.SystemState != SystemState.Started)
                {
                    Logger.AddMessage("Virtual controller " + lgCtrl.Name + " has not yet been started.");
                    return false;
                }
            }

            return true;

        }

        /// <summary>
        /// Unloads controller operations before disposing, so they stop while the project's
        /// collections still exist.
        /// </summary>
        public void Unload()
        {
            ControllerOperation.Unload();

            this.Dispose();
        }

        /// <summary>
        /// Disposes the base object, then each collection. The schedules and edit infos are not
        /// disposed here.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            m_otheritems.Dispose();
            m_itemgroups.Dispose();
            m_patterns.Dispose();

            m_controllers.Dispose();

            m_cameras.Dispose();
            m_iosensors.Dispose();
            m_conveyors.Dispose();

            m_posFlowConvs.Dispose();
            m_posFlowIxs.Dispose();

            m_jobs.Dispose();

            m_simProductFlows.Dispose();

        }

        /// <summary>
        /// Runs on a pool thread so the sleeps do not freeze the caller. It polls every 3 seconds
        /// and loops with no limit while any existing virtual controller is not Started.
        /// </summary>
        System.Threading.Tasks.Task InitialAutoCorrect()
        {
            return System.Threading.Tasks.Task.Run(() =>
            {
                // Uses the static Project, not this, so it waits on the singleton's controllers.
                while (!Project.VerifyAllVirtualControllersStarted())
                {
                    System.Threading.Thread.Sleep(3000);
                }
                //Seems to be needed to fix the problem when entering sim immediately after start (inconsistent behavior)
                System.Threading.Thread.Sleep(3000);
            });
        }


        /// <summary>
        /// Corrects controllers first because cameras, sensors, conveyors and flows depend on their
        /// tasks and work areas. Items and patterns are not corrected here.
        /// </summary>
        public override void AutoCorrect()
        {
            base.AutoCorrect();

            m_controllers.AutoCorrect();
            // Only the controllers' result is copied, so faults found later in cameras, conveyors
            // or flows do not change the project's AutoCorrectResult.
            this.AutoCorrectResult = m_controllers.AutoCorrectResult;
      
            Cameras.AutoCorrect();
            IOSensors.AutoCorrect();
            Conveyors.AutoCorrect();

            PosFlowConvs.AutoCorrect();
            PosFlowIxs.AutoCorrect();

            Jobs.AutoCorrect();
        }

        /// <summary>
        /// Clears the graphic-changed flag on items, item groups and patterns only.
        /// </summary>
        public void ResetGraphicChanged()
        {
            m_otheritems.GraphicChanged = false;
            m_itemgroups.GraphicChanged = false;
            m_patterns.GraphicChanged = false;
        }

        /// <summary>
        /// Builds the document as declaration, comment, then the Line root. An empty or null path
        /// writes to the default folder; a given path is logged afterwards.
        /// </summary>
        public void ExportToPMLine(string path)
        {
            XmlDocument domOut = new XmlDocument();

            // DocumentElement is still null here, so InsertBefore appends the comment. The
            // declaration is then put in front of it.
            XmlComment xmlDescComment = domOut.CreateComment("PickMaster Line Configuration");
            domOut.InsertBefore(xmlDescComment, domOut.DocumentElement);

            XmlDeclaration xmldecl;
            xmldecl = domOut.CreateXmlDeclaration("1.0", "utf-8", null);
            domOut.InsertBefore(xmldecl, xmlDescComment);

            XmlElement root = domOut.CreateElement("Line");
            domOut.AppendChild(root);

            ExportToPMLine(domOut, root);

            if (string.IsNullOrEmpty(path))
                domOut.Save(Helper.PPPMFolder + "PMPPLine.pmline");
            else
            {
                // The file name is appended directly to path, so path needs a trailing separator.
                // For example, "out\" gives "out\PMPPLine.pmline", but "out" gives
                // "outPMPPLine.pmline".
                domOut.Save(path + "PMPPLine.pmline");
                Logger.AddMessage("Line exported to " + path + "PMPPLine.pmline");
            }
        }

        /// <summary>
        /// Fills the Line root with header data, then delegates each device section to the logical
        /// objects in project order. The Path element always names the default folder, even when
        /// the caller saves elsewhere.
        /// </summary>
        public void ExportToPMLine(XmlDocument dom, XmlElement parentNode)
        {
            // Read once, so the Created and Modified dates are always identical.
            DateTime dtNow = DateTime.Now;

            XmlHelper.AddAttribute(dom, parentNode, "xmlns:dt", "urn:schemas-microsoft-com:datatypes");
            XmlHelper.AddAttribute(dom, parentNode, "Name", "PMPPLine");
            XmlHelper.AddAttribute(dom, parentNode, "Id", this.ID);

            XmlHelper.AddElement(dom, parentNode, "Path", Helper.PPPMFolder + "PMPPLine.pmline");
            XmlElement createDateNode = XmlHelper.AddElement(dom, parentNode, "Created");
            XmlHelper.AddElement(dom, createDateNode, "Date", dtNow.ToString("yyyy-MM-dd hh:mm:ss"));
            XmlHelper.AddElement(dom, createDateNode, "Major", Helper.AssemblyVersion.Major);
            XmlHelper.AddElement(dom, createDateNode, "Minor", Helper.AssemblyVersion.Minor);
            XmlHelper.AddElement(dom, createDateNode, "Build", Helper.AssemblyVersion.Build);

            XmlElement modifiedDateNode = XmlHelper.AddElement(dom, parentNode, "Modified");
            XmlHelper.AddElement(dom, modifiedDateNode, "Date", dtNow.ToString("yyyy-MM-dd hh:mm:ss"));
            XmlHelper.AddElement(dom, modifiedDateNode, "Major", 3);
            XmlHelper.AddElement(dom, modifiedDateNode, "Minor", 41);
            XmlHelper.AddElement(dom, modifiedDateNode, "Build", 1);
            XmlHelper.AddElement(dom, modifiedDateNode, "OperatingSystem", Environment.OSVersion.ToString());
            XmlHelper.AddElement(dom, modifiedDateNode, "User", Environment.UserName);
            XmlHelper.AddElement(dom, modifiedDateNode, "Computer", Environment.MachineName);
            // Writes one IpAddress element per address that DNS returns for this host, which can
            // mean several.
            foreach (System.Net.IPAddress address in System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList)
                XmlHelper.AddElement(dom, modifiedDateNode, "IpAddress", address.ToString());

            XmlElement wpNode = XmlHelper.AddElement(dom, parentNode, "WindowPlacement");
            XmlHelper.AddElement(dom, wpNode, "Flags", 2);
            XmlHelper.AddElement(dom, wpNode, "ShowCmd", 3);
            XmlElement subNode = XmlHelper.AddElement(dom, wpNode, "MinPos");
            XmlHelper.AddAttribute(dom, subNode, "X", -1);
            XmlHelper.AddAttribute(dom, subNode, "Y", -1);
            subNode = XmlHelper.AddElement(dom, wpNode, "MaxPos");
            XmlHelper.AddAttribute(dom, subNode, "X", -8);
            XmlHelper.AddAttribute(dom, subNode, "Y", -30);
            subNode = XmlHelper.AddElement(dom, wpNode, "NormalPos");
            XmlHelper.AddAttribute(dom, subNode, "Left", 100);
            XmlHelper.AddAttribute(dom, subNode, "Top", 100);
            XmlHelper.AddAttribute(dom, subNode, "Right", 962);
            XmlHelper.AddAttribute(dom, subNode, "Bottom", 507);

            // Sections are written in a fixed order: controllers, robots (one per task),
            // conveyors, work areas and cameras.
            subNode = XmlHelper.AddElement(dom, parentNode, "Controllers");
            foreach (LgController lgc in Controllers)
                lgc.ExportToPMLine(dom, subNode);

            subNode = XmlHelper.AddElement(dom, parentNode, "Robots");
            foreach (LgTask lgt in GetAllTasks())
                lgt.ExportToPMLine(dom, subNode);

            subNode = XmlHelper.AddElement(dom, parentNode, "Conveyors");
            // Conveyors are numbered by their position in the collection, starting at 0.
            int i = 0;
            foreach (LgConveyor lgc in Conveyors)
            {
                lgc.ExportToPMLine(dom, subNode, i);
                i++;
            }

            subNode = XmlHelper.AddElement(dom, parentNode, "WorkAreas");
            // Only indexed work areas take a number, so conveyor areas do not use up indexes. For
            // example, the order [conveyor, indexed, conveyor, indexed] gives the indexed areas 0
            // and 1.
            int j = 0;
            foreach (LgWABase lgwa in GetAllWAs())
            {
                if (lgwa is LgConvWA)
                    (lgwa as LgConvWA).ExportToPMLine(dom, subNode);
                else if (lgwa is LgIxWA)
                {
                    (lgwa as LgIxWA).ExportToPMLine(dom, subNode, j);
                    j++;
                }
            }

            subNode = XmlHelper.AddElement(dom, parentNode, "Cameras");
            foreach (LgCamera lgc in Cameras)
                lgc.ExportToPMLine(dom, subNode);
        }


        public void ExportToPMProject(XmlDocument dom, XmlElement parentNode)
        {
        }
    }



}
