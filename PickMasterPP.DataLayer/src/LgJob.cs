/*
 * Keeps one job's configuration (items, container patterns, conveyor and indexed position flows,
 * robot tasks) in step with the owning PPProject, saves and loads it as XML, exports it as a
 * project file, and drives a simulation run of it. The constructor subscribes to eight project
 * collection-changed events, and each handler prunes or re-resolves whatever this job refers to
 * that the project no longer holds; ObjectRemoved drops those subscriptions again. Simulate builds
 * smart components, item generators and sensor connections, optionally writes the export files,
 * starts the Simulator and then, after its start task ends, starts the external project through
 * PMRIS2Helper and opens a status WebSocket. Socket messages and status queries feed the State
 * setter and the robot task states, and the Send methods raise the job's events, several of them
 * queued onto the dispatcher captured when the job was built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using PickMasterPP.Common;
using PickMasterPP.DataLayer.Properties;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using System.Threading;
using System.Windows.Threading;
using System.Xml;
using System.Runtime.InteropServices;
using websocket_sharp = WebSocketSharp;

namespace PickMasterPP.DataLayer
{
    /// <summary>
    /// ID, Name, CloneFrom, SaveObjectHead, LoadObjectHead and the ObjectRemoved event used below
    /// are not declared in this class and come from BaseObject.
    /// </summary>
    public class LgJob : BaseObject, ISerXML, IExportToPM
    {
        /// <summary>
        /// The four collections start empty, so LoadData and CloneFrom can add to them straight
        /// away; the property setters further down can swap any of them for another instance.
        /// </summary>
        private ItemCollection m_items = new ItemCollection();
        private ContainerPatternCollection m_patterns = new ContainerPatternCollection();
        private LgJobPosFlowBaseCollection m_jobFlows = new LgJobPosFlowBaseCollection();
        private LgJobTaskCollection m_jobTasks = new LgJobTaskCollection();
        /// <summary>
        /// Holds the default JobState value until State is first assigned; every later write to
        /// this field goes through the State setter.
        /// </summary>
        private JobState m_state;
        /// <summary>
        /// Captured on the thread that constructs the job. State changes, statistics, tuning
        /// results and the simulator stop are queued onto it with BeginInvoke, so those handlers
        /// run on this thread even when the trigger arrives on a socket callback or an await
        /// continuation.
        /// </summary>
        private Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
        /// <summary>
        /// Undo queue size read at construction. Simulate sets the queue size to 0 for the run and
        /// StopSimulation puts this value back.
        /// </summary>
        private int _undoQueueSize = DRAVEVIO.Robotics.RobotStudio.Project.UndoContext.QueueSize;
        /// <summary>
        /// Replaced by a new socket on each StartListening call and closed by StopListening when
        /// the job is set to Stopped during a running simulation.
        /// </summary>
        private websocket_sharp.WebSocket _listeningSocket;

        public event EventHandler StateChanged;

        public void SendStateChanged()
        {
            // Passes null as the event args; handlers get only the job as sender. The State setter
            // calls this through the dispatcher.
            if (StateChanged != null)
            {
                StateChanged(this, null);
            }
        }

        public event EventHandler PickRateChanged;

        public void SendPickRateChanged(string robotId, int pickRate)
        {
            if (PickRateChanged != null)
            {
                // PMReadPickRate calls this directly, not through the dispatcher, so handlers run
                // on whatever thread resumes that await.
                PickRateEventArgs args = new PickRateEventArgs(robotId, pickRate);
                PickRateChanged(this, args);
            }
        }

        public event EventHandler TuningChanged;

        public void SendTuningChanged(TuningParameters tuning)
        {
            if (TuningChanged != null)
            {
                EventArgs args = new EventArgs();
                // The sender handed to handlers is the TuningParameters object, not the job, so
                // handlers must cast sender to read the values.
                TuningChanged(tuning, args);
            }
        }

        public event EventHandler StatisticsChanged;

        public void SendStatisticsChanged(List<WorkAreaStatistics> stats)
        {
            if (StatisticsChanged != null)
            {
                EventArgs args = new EventArgs();
                // As with tuning, the sender is the statistics list itself and the args carry
                // nothing.
                StatisticsChanged(stats, args);
            }
        }

        //PickMaster constructor
        public LgJob()
        {
	        // The name and the subscriptions below both need PPProject.Project to exist when a job
	        // is constructed, which includes every Clone.
	        Name = GetUnusedName();

            // Each subscription lets the job drop references to project objects that are deleted.
            // They must match RemoveEventHandlers one for one, or a removed job keeps reacting to
            // project changes and stays reachable from the project's events.
            PPProject.Project.ItemCollectionChanged += PPProject_ItemCollectionChanged;
            PPProject.Project.PatternCollectionChanged += PPProject_PatternCollectionChanged;
            PPProject.Project.SimProductFlowCollectionChanged += PPProject_SimProductFlowCollectionChanged;
            PPProject.Project.ConveyorCollectionChanged += PPProject_ConveyorCollectionChanged;
            PPProject.Project.WorkAreaCollectionChanged += PPProject_WorkAreaCollectionChanged;
            PPProject.Project.ConveyorFlowCollectionChanged += PPProject_ConveyorFlowCollectionChanged;
            PPProject.Project.IndexedFlowCollectionChanged += PPProject_IndexedFlowCollectionChanged;
            PPProject.Project.ControllerCollectionChanged += PPProject_ControllerCollectionChanged;
            ObjectRemoved += LgJob_ObjectRemoved;
        }
        
        private void LgJob_ObjectRemoved(object sender, EventArgs e)
        {
            // Unsubscribing here is the only place the project-event handlers are detached.
            RemoveEventHandlers();
        }

        private void RemoveEventHandlers()
        {
            PPProject.Project.ItemCollectionChanged -= PPProject_ItemCollectionChanged;
            PPProject.Project.PatternCollectionChanged -= PPProject_PatternCollectionChanged;
            PPProject.Project.SimProductFlowCollectionChanged -= PPProject_SimProductFlowCollectionChanged;
            PPProject.Project.ConveyorCollectionChanged -= PPProject_ConveyorCollectionChanged;
            PPProject.Project.WorkAreaCollectionChanged -= PPProject_WorkAreaCollectionChanged;
            PPProject.Project.ConveyorFlowCollectionChanged -= PPProject_ConveyorFlowCollectionChanged;
            PPProject.Project.IndexedFlowCollectionChanged -= PPProject_IndexedFlowCollectionChanged;
            PPProject.Project.ControllerCollectionChanged -= PPProject_ControllerCollectionChanged;
        }

        public DRAVEVIO.Robotics.RobotStudio.Stations.SmartComponent VirtualJob { get; set; }

        public void CreateSC()
        {
            string projectFolder = Helper.PPLibFolderSc;
            try
            {
                // The job component is imported from the library file as a child of the line. If
                // the result is not a SmartComponent, VirtualJob becomes null and the next line
                // throws into the catch below, leaving VirtualJob null.
                VirtualJob =
                    Helper.ImportGCAsLineChild((projectFolder) + "PMJob.rslib", PPProject.Project.SCLineUniqueId) as
                        SmartComponent;
	            // Disconnecting from the library lets the property values set below stay on this
	            // station instance.
	            VirtualJob.DisconnectFromLibrary();
                VirtualJob.Properties["Password"].Value = PickMasterPP.Common.XmlHelper.GetConfigValue("PMPassword");
                // The Project property holds PPPMFolder plus the configured project name;
                // StartPMProject, StopPMProject and the robot calls read this property back as the
                // project path.
                VirtualJob.Properties["Project"].Value = Helper.PPPMFolder + PickMasterPP.Common.XmlHelper.GetConfigValue("PMProjectName");
                VirtualJob.Properties["UserName"].Value = PickMasterPP.Common.XmlHelper.GetConfigValue("PMUser");
            }
            catch (System.Exception e)
            {
                // Failures are only logged, so callers carry on with whatever VirtualJob then
                // holds.
                Helper.OutputLog(e);
            }
        }

	    private string GetUnusedName()
	    {
	        // Candidates are Resources.Job_Name formatted with 1, 2, 3 and so on; the first one no
	        // project job uses is returned. Example: with names for 1 and 2 already taken, the
	        // loop runs three times and returns the name for 3.
	        int i = 0;
            string myString;

	        bool uniqueNameFound;
	        do
	        {
                myString = string.Format(Resources.Job_Name, ++i);
	            uniqueNameFound = true;

                //check if any job exists with same name
	            foreach (LgJob job in PPProject.Project.Jobs)
	            {
	                // Names are compared with ordinary string equality, so case differences count
	                // as different names.
	                if (job.Name == myString)
	                {
	                    uniqueNameFound = false;
	                    break;
	                }
	            }
	        } while (!uniqueNameFound);

	        return myString;
	    }

	    public ItemCollection Items
		{
			get { return m_items; }
            set { m_items = value; }
		}

		public ContainerPatternCollection Patterns
		{
			get { return m_patterns; }
            set { m_patterns = value; }
		}

        public LgJobPosFlowBaseCollection JobFlows
		{
			get { return m_jobFlows; }
            set { m_jobFlows = value; }
		}

        public LgJobTaskCollection JobTasks
		{
			get { return m_jobTasks; }
            set { m_jobTasks = value; }
		}

        /// <summary>
        /// Setting Undefined stores Stopped, so the stored state is never Undefined. Setting Stopped
        /// also stops the simulation and closes the status socket, but only if a RobotStudio
        /// simulation is running and the job was not already Stopped. StateChanged is raised on the
        /// dispatcher thread captured at construction every time, even when the value does not
        /// change.
        /// </summary>
        public JobState State {
            get { return m_state; }
            set
            {
                // Because Undefined is turned into Stopped here, the stored state is never
                // Undefined, yet StartPMProject still lists Undefined among the states it starts
                // from.
                if (value == JobState.Undefined)
                {
                    m_state = JobState.Stopped;
                }
                else
                {
                    if (value == JobState.Stopped)
                    {
                        if(Helper.IsRobotStudioSimulationRunning() && m_state != JobState.Stopped)
                        {
                            // StopSimulation only queues the simulator stop on the dispatcher, so
                            // the socket close on the next line can happen before the simulator
                            // has actually stopped.
                            this.StopSimulation();
                            this.StopListening(); 
                        }
                        m_state = value;
                    }
                    else
                        m_state = value;
                }
                dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(SendStateChanged));
            }
        }

		public TuningParameters Tuning { get; set; }

        public void AddFlow(LgJobPosFlowBase flow)
        {
            // Appends to the end; order in JobFlows matters for CreateItemGenerators, where the
            // first conveyor flow on a conveyor owns its product flow.
            JobFlows.Add(flow);
        }

        public void RemoveFlow(LgJobPosFlowBase jobFlow)
        {
            this.JobFlows.Remove(jobFlow);
        }

        public void RemoveFlowById(string id)
        {
            // Removes only the first flow with that ID and returns at once, which also ends the
            // foreach before the changed collection is enumerated again.
            foreach (LgJobPosFlowBase flow in JobFlows)
            {
                if (flow.ID != id) continue;
                JobFlows.Remove(flow);
                return;
            }
        }

        public LgJobWABase GetWorkAreaById(string id)
        {
            LgJobWABase lgJobWa = null;
            foreach (LgJobPosFlowBase flow in JobFlows)
            {
                // Searches flows in order with the lower-cased ID and returns the first work area
                // found; null when nothing matches or JobFlows is empty.
                lgJobWa = flow.Distribution.GetWorkAreaById(id.ToLower());
                if (lgJobWa != null)
                {
                    return lgJobWa;
                }
            }
            return lgJobWa;
        }

        public bool IsRobotUsed(LgJobTask robot)
        {
            bool bRobotUsed = false;
            // True as soon as any flow reports the task as used; false for an empty JobFlows.
            foreach (LgJobPosFlowBase flow in JobFlows)
            {
                if (flow.IsRobotUsed(robot))
                {
                    bRobotUsed = true;
                    break;
                }
            }
            return bRobotUsed;
        }

        public void RemoveItem(Item item)
        {
	        Items.Remove(item);
            // Walks flows from the end because RemoveItemFromFlow can remove a flow that becomes
            // empty; walking forward would skip the flow that slides into the removed slot.
            for (int i = JobFlows.Count - 1; i >= 0; i--)
            {
                RemoveItemFromFlow(item, JobFlows[i]);
            }
        }

        public void RemoveItemFromFlow(Item item, LgJobPosFlowBase flow)
        {
            // The item leaves the detected objects and every work area's item list; work areas
            // left with no items are dropped, then the distributor entry, then the flow itself if
            // IsEmpty holds.
            flow.Distribution.DetectedObjects.Remove(item);
            // Empty work areas are gathered first and removed afterwards, because removing them
            // while enumerating WorkAreaMap.Keys would change the map being enumerated.
            List<LgJobWABase> lgJobWaDeleteList = new List<LgJobWABase>();
            foreach (LgJobWABase lgJobwa in flow.Distribution.WorkAreaMap.Keys)
            {
                flow.Distribution.WorkAreaMap[lgJobwa].Remove(item);
                if (flow.Distribution.WorkAreaMap[lgJobwa].Count == 0)
                {
                    lgJobWaDeleteList.Add(lgJobwa);
                }
            }
            foreach (LgJobWABase lgJobWA in lgJobWaDeleteList)
            {
                flow.RemoveWorkArea(lgJobWA);
            }
            if (flow.DistributorMap.ContainsKey(item))
            {
                flow.DistributorMap.Remove(item);
            }

            // Removing the flow here is why every caller that loops over JobFlows around this call
            // goes backwards.
            if (flow.IsEmpty())
            {
                RemoveFlow(flow);
            }
        }
        public void RemovePattern(ContainerPattern pattern)
        {
	        // Unlike RemoveItem, only the detected-object lists change; work areas and flows stay
	        // even if they end up with nothing detected.
	        Patterns.Remove(pattern);

            foreach (LgJobPosFlowBase flow in JobFlows)
            {
                flow.Distribution.DetectedObjects.Remove(pattern);
            }
        }

        public void RemovePatternFromFlow(ContainerPattern pattern, LgJobPosFlowBase flow)
        {
            flow.Distribution.DetectedObjects.Remove(pattern);
        }

        public LgJob Copy()
        {
            LgJob temp = this.Clone();
            // The copy gets a fresh GUID and an unused name so it can sit next to this job in the
            // project's Jobs.
            temp.ID = Guid.NewGuid().ToString();
	        temp.Name = GetUnusedName();
            return temp; 
        }

        public LgJob Clone()
        {
            // Constructing through new LgJob() means the clone also gets a generated name and
            // subscribes to all project events, so it must be removed through ObjectRemoved to
            // unsubscribe.
            LgJob temp = new LgJob();
            temp.CloneFrom(this);
            return temp;
        }

        public override void CloneFrom(BaseObject bo)
        {
            base.CloneFrom(bo);
            // If bo is not an LgJob only the base part is copied and items, patterns, flows and
            // tasks stay as they are.
            LgJob temp = bo as LgJob;
            if (temp != null)
            {
                // Item part of cloning
                for (int i = this.Items.Count - 1; i >= 0; i--)
                {
                    // Backwards because RemoveItem shrinks Items. Example: Items [A, B, C] and bo
                    // holding only B: i = 2 removes C, i = 1 keeps B, i = 0 removes A.
                    Item item = (Item)this.Items[i];
                    // A null from the ID lookup counts as absent from bo. Removal goes through
                    // RemoveItem so this job's flows are cleaned too.
                    if (temp.Items[item.ID] == null)
                    {
                        this.RemoveItem(item);
                    }
                }
                // Items present in bo but missing here are added as the very objects bo holds.
                foreach (Item item in temp.Items)
                {
                    if (this.Items[item.ID] == null)
                    {
                        this.Items.Add(item);
                    }
                }
                // ContainerPattern part of cloning
                for (int i = this.Patterns.Count - 1; i >= 0; i--)
                {
                    ContainerPattern pattern = (ContainerPattern)this.Patterns[i];
                    if (temp.Patterns[pattern.ID] == null)
                    {
                        this.RemovePattern(pattern);
                    }
                }
                foreach (ContainerPattern pattern in temp.Patterns)
                {
                    if (this.Patterns[pattern.ID] == null)
                    {
                        this.Patterns.Add(pattern);
                    }
                }
                // Flows and tasks go last; the passes above have already pruned this job's old
                // flows of removed items.
                this.m_jobFlows.CloneFrom(temp.m_jobFlows);
                this.m_jobTasks.CloneFrom(temp.m_jobTasks);
            }
        }

        public async Task Simulate()
        {
            // The global starting flag stops overlapping starts. It is cleared when controllers
            // aren't ready, when any exception reaches the outer catch, or at the top of
            // StartPMProject once the simulator's start task has finished.
            if(!Helper.IsSimulationStarting())
            {
                Helper.SetSimulationStarting(true);
                try
                {
                    //Make sure all controllers are started before beginning sim
                    if(!PPProject.Project.VerifyAllControllersStarted())
                    {
                        Logger.AddMessage(new LogMessage(Resources.SimulationStart_ControllerNotReady, LogMessageSeverity.Warning));

                        // The warning is logged and also shown in a message box queued on the
                        // job's dispatcher, so this method returns without waiting for the dialog.
                        dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => System.Windows.Forms.MessageBox.Show(Resources.SimulationStart_ControllerNotReady)));
                        Helper.SetSimulationStarting(false);
                        return;
                    }

                    //clear existing PM components before adding new ones again
                    Helper.ClearLineSmartComponents(PPProject.Project.VirtualLine);

                    // The job, tool, conveyor and work area components are made first; the item
                    // generators, line rebuild and sensor wiring below act on them.
                    CreatePickMasterSimulationComponents();
                    CreateItemGenerators();

                    //Rebuild all PM smart components except for sensors
                    //  this is done in order to set dependency properties linked to JPF position source objects
                    PMPPModelingHelper.RebuildLine(PPProject.Project.VirtualLine);

                    //Create sensor connections - some connections rely on rebuilt JPF PosGen objects
                    BuildSensorConnections();

                    //Jump robot to home position about TCP
                    JumpHome();

                    // When set, the line file and this job's project file are written to the
                    // default folder before the run; otherwise only a notification says the line
                    // file was not generated.
                    if (Helper.GenerateLineFileAtSimStart)
                    {
                        ExportToPMXML();
                    }
                    else
                    {
                        UIEnvironment.ShowNotificationArea(Resources.Ctrl_Warning_16,
                            Resources.Export_NoGenerationOfPmlineFile);
                    }

                    // Station object events stay off for the run; they come back in the inner
                    // catch on a failed start or in StopSimulation after a run.
                    PPProject.Project.DisableStationObjectEvents();

                    try
                    {
                        //Make sure controller mode finished undefined (does not physically modify controller)
                        CheckControllerState();

                        //set to viewer if option selected in options menu - slows simulation speed
                        Simulator.RecordingEnabled = PPProject.Project.RecordSimulationAsViewer;

                        //set step timeout to prevent RS hanging due to PM communication issue
                        Simulator.SimulationStepTimeout = 20000;

                        Simulator.ActiveConfiguration.VirtualTimeMode = VirtualTimeMode.FreeRun;

                        // ContinueWith runs StartPMProject after StartAsync finishes, whether it
                        // succeeded or not. The await covers StartAsync and the launch of
                        // StartPMProject, not the task StartPMProject returns, which catches
                        // failures of its socket and project calls itself.
                        await Simulator.StartAsync().ContinueWith(t => StartPMProject());

                        //Reset undoqueue
                        string deltaStateDescription = RobotStudio.API.Core.UndoManager.CurrentDeltaStateDescription;
                        // Ending and reopening the delta state around the size change keeps the
                        // current undo description while the queue size is 0 for the run.
                        RobotStudio.API.Core.UndoManager.EndDeltaState();
                        DRAVEVIO.Robotics.RobotStudio.Project.UndoContext.QueueSize = 0;
                        RobotStudio.API.Core.UndoManager.BeginDeltaState(deltaStateDescription);
                        return;
                    }
                    catch (Exception)
                    {
                        // Rethrown into the outer catch, which does not rethrow, so Simulate never
                        // throws; callers learn of a failure only from the log.
                        PPProject.Project.EnableStationObjectEvents();

                        throw;
                    }
                }
                catch(Exception ex)
                {
                    // Any failure during start-up is logged here after clearing the starting
                    // flag. Station object events are only re-enabled if the failure happened
                    // after they were disabled.
                    Helper.SetSimulationStarting(false);
                    Helper.OutputLog(ex);
                }
            }
        }

        public void StopSimulation()
        {
            // Acts only when the Simulator is Started or Initialized; in any other state the undo
            // queue and station events are left as they are.
            if (Simulator.State == SimulationState.Started || Simulator.State == SimulationState.Initialized)
            {
                try
                {
                    // The stop is queued on the dispatcher, so the undo and event restore below can
                    // run before the simulator has stopped.
                    dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(async () => await Simulator.StopAsync()));
                }
                catch (Exception ex)
                {
                    DRAVEVIO.Robotics.RobotStudio.Logger.AddMessage(ex.Message);
                }

                //Reset undoqueue
                string deltaStateDescription = RobotStudio.API.Core.UndoManager.CurrentDeltaStateDescription;
                RobotStudio.API.Core.UndoManager.EndDeltaState();
                // Restores the queue size saved at construction, undoing the 0 set in Simulate.
                DRAVEVIO.Robotics.RobotStudio.Project.UndoContext.QueueSize = _undoQueueSize;
                RobotStudio.API.Core.UndoManager.BeginDeltaState(deltaStateDescription);

                // Pairs with DisableStationObjectEvents in Simulate.
                PPProject.Project.EnableStationObjectEvents();
            }
        }

        public async Task StopJob()
        {
            // Stopping is not Stopped, so this assignment neither stops the simulation nor closes
            // the socket; that happens only when something later sets State to Stopped.
            State = JobState.Stopping;
            await StopPMProject();
        }

        /// <summary>
        /// Reads the pick rate of a robot and raises PickRateChanged
        /// </summary>
        /// <param name="robotId"></param>
        public async Task PMReadPickRate(string robotId)
        {
            // Example: robotId "4" gives the path "/RBT:{4}/PickRate".
            String TuningParameterPath = "/RBT:{" + robotId + "}/PickRate";

            // The project path is built from config here rather than read from VirtualJob, so it
            // matches only while the job component was built with the same config.
            string temp = await PMRIS2Helper.Instance.ReadTuningParameter(Helper.PPPMFolder + PickMasterPP.Common.XmlHelper.GetConfigValue("PMProjectName"), TuningParameterPath);
            int pickRate = await PMRIS2Helper.Instance.ParseTuningParameter(temp);
            SendPickRateChanged(robotId, pickRate);
        }

        async Task PMGetProjectStatus()
        {
            if (VirtualJob != null)
            {
                // Asks for the status of the project named in the job component's Project property
                // and stores the parsed value through the State setter.
                string projectPath = VirtualJob.Properties["Project"].Value as string;
                string projectStatus = await PMRIS2Helper.Instance.GetProjectStatus(projectPath);

                State = await PMRIS2Helper.Instance.ParseProjectStatus(projectStatus);
            }
            else
            {
                // With no job component the job counts as Stopped, which through the setter also
                // stops a running simulation and closes the socket.
                State = JobState.Stopped;
            }
        }
        
        async Task StartPMProject()
        {
            Helper.SetSimulationStarting(false);

            // The project is only started from Undefined, Stopped, Paused or Error. In any other
            // state this does nothing apart from clearing the starting flag.
            if (State == JobState.Undefined || State == JobState.Stopped || State == JobState.Paused || State == JobState.Error)
            {
                // Starting is published before the one-second pause and the socket connection.
                State = JobState.Starting;
                Thread.Sleep(1000);

                try
                {
                    // The socket is connected before the project is closed and restarted, so
                    // status messages produced by the start can be received.
                    StartListening();

                    // Any open instance of the project is closed first, then the project is
                    // started again from the same path.
                    await PMRIS2Helper.Instance.CloseProject(VirtualJob.Properties["Project"].Value as string);
                    await PMRIS2Helper.Instance.StartProject(VirtualJob.Properties["Project"].Value as string);
                }
                catch (Exception)
                {
                    // A failure of the socket or either project call is logged and the Simulator
                    // stop is waited on synchronously.
                    Helper.OutputLog(Resources.SimulationStart_NoVPMContact, LogMessageSeverity.Error);
                    DRAVEVIO.Robotics.RobotStudio.Stations.Simulator.StopAsync().Wait();
                }
            }
        }
        
        //restore robot controller state to undefined at end of simulation
        private void CheckControllerState()
        {
            // Every task's parent controller is restored once per task, so a controller shared by
            // several tasks is restored once for each of them.
            foreach (LgJobTask robot in JobTasks)
            {
                //if controller started in some other state, stop it and restart it
                robot.RefTask.ParentCtrl.RestoreState();
            }
        }
        
        public async Task StopPMProject()
        {
            // The project is saved before it is stopped.
            await PMRIS2Helper.Instance.SaveProject(VirtualJob.Properties["Project"].Value as string);
            await PMRIS2Helper.Instance.StopProject(VirtualJob.Properties["Project"].Value as string);
        }

        public async Task StartPMRobot(LgTask _refTask)
        {
            // The robot is addressed by the ID of the referenced task.
            await PMRIS2Helper.Instance.StartRobot(VirtualJob.Properties["Project"].Value as string, _refTask.ID);
        }

        private async Task<RobotState> PMGetRobotStatus(string robotId)
        {
            // Unlike the other calls, the path is the fixed project file name that
            // ExportToPMProject writes into its Path element, not the configured name.
            string path = Helper.PPPMFolder + "PMPPProject.pmproj";
            string robotStatus = await PMRIS2Helper.Instance.GetRobotStatus(path, robotId);

            RobotState robotState = await PMRIS2Helper.Instance.ParseRobotStatus(robotStatus);
            return robotState;
        }

        public async Task PausePMRobot(string id)
        {
            await PMRIS2Helper.Instance.PauseRobot(VirtualJob.Properties["Project"].Value as string, id);
        }

        public async Task StopPMRobot(string id)
        {
            await PMRIS2Helper.Instance.StopRobot(VirtualJob.Properties["Project"].Value as string, id);
        }

        public async Task GetPMStatistics(List<string> robotIds)
        {
            List<WorkAreaStatistics> _lstRobotStats = new List<WorkAreaStatistics>();

            foreach (string id in robotIds)
            {
                // Queried one robot at a time, in the order of robotIds.
                string statistics = await PMRIS2Helper.Instance.GetStatistics(Helper.PPPMFolder + XmlHelper.GetConfigValue("PMProjectName"), id);
                // Empty replies are skipped, so the list can be shorter than robotIds.
                if (!string.IsNullOrEmpty(statistics))
                {
                    WorkAreaStatistics workAreaStatistics = statistics.Deserialize<WorkAreaStatistics>();
                    _lstRobotStats.Add(workAreaStatistics);
                }
            }
            // Raised once, on the dispatcher, with everything gathered; an empty robotIds list
            // still raises it with an empty list.
            dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                SendStatisticsChanged(_lstRobotStats);
            }));
        }

        public async Task PMGetTuningParameters()
        {
            TuningParameters _tuningparameters;
            try
            {
                string projectName = PickMasterPP.Common.XmlHelper.GetConfigValue("PMProjectName");
                string projectPath = Helper.PPPMFolder + projectName;
                // Lists the whole parameter tree first, then reads each parameter's current value
                // by its Path, one call per parameter.
                string tuningParameters = await PMRIS2Helper.Instance.ListTuningParameters("listtuningparameters", projectPath);

                _tuningparameters = tuningParameters.Deserialize<TuningParameters>();

                foreach (TuningParametersNode parametersNode in _tuningparameters.Node)
                {
                    foreach (TuningParametersNodeParametersParameter param in parametersNode.Parameters)
                    {
                        string TuningParameterPath = param.Path;

                        TuningParameter tuningParameter =  (await PMRIS2Helper.Instance.ReadTuningParameter(projectPath, TuningParameterPath)).Deserialize<TuningParameter>();
                        // The read value is written back into the listed tree, so the object
                        // raised below carries current values.
                        param.Value = tuningParameter.Value;
                    }
                }

                // TuningChanged is raised only after every parameter was read; any exception
                // anywhere ends the method without raising it.
                dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                {
                    SendTuningChanged(_tuningparameters);
                }));
            }
            catch (System.Exception)
            {
             
            }      
        }

        public async Task WriteTuningParameter(TuningParametersNodeParametersParameter tp)
        {
            string projectPath = Helper.PPPMFolder + XmlHelper.GetConfigValue("PMProjectName");

            // Writes the single value at the parameter's Path into the configured project.
            await PMRIS2Helper.Instance.WriteTuningParameter(projectPath, tp.Path, tp.Value);
        }

        private void StartListening()
        {
            try
            {
                //open websocket 
                const string webSocketUri = "ws://localhost:50000/pickmaster/websocket/";

                string user = PickMasterPP.Common.XmlHelper.GetConfigValue("PMUser");
                string password = PickMasterPP.Common.XmlHelper.GetConfigValue("PMPassword");

                _listeningSocket = new websocket_sharp.WebSocket(webSocketUri);
                // Credentials come from the same config keys CreateSC puts into the job component.
                _listeningSocket.SetCredentials(user, password, false);

                _listeningSocket.OnOpen += webSocket_OnOpen;
                _listeningSocket.OnError += webSocket_OnError;
                _listeningSocket.OnClose += webSocket_OnClose;
                _listeningSocket.OnMessage += webSocket_OnMessage;

                // Connect blocks until the handshake finishes; a failure is logged at debug level
                // and rethrown so StartPMProject's catch stops the simulator.
                _listeningSocket.Connect();
            }
            catch (System.Exception ex)
            {
                Helper.OutputLogDebug(ex);
                throw;
            }
        }

        void webSocket_OnMessage(object sender, websocket_sharp.MessageEventArgs e)
        {
            // One frame can hold several records split by '|', each with fields split by '&';
            // empty records are dropped. Example: "3&1&2|6&1&4&1" gives the records [3, 1, 2] and
            // [6, 1, 4, 1].
            var args = e.Data.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            Helper.OutputLogDebug("Messages: " + args.Length.ToString() + "Bytes: " + e.RawData.Length.ToString() + " ReceivedString: " + e.Data);

            foreach (var arg in args)
            {
                UpdateStatusFromSocketMsg(arg.Split('&'));
            }
        }

        void webSocket_OnClose(object sender, websocket_sharp.CloseEventArgs e)
        {
            Helper.OutputLogDebug("WebSocket closed. Reason: " + e.Reason);
        }

        void webSocket_OnError(object sender, websocket_sharp.ErrorEventArgs e)
        {
            Helper.OutputLogDebug(e.Message);
        }

        void webSocket_OnOpen(object sender, EventArgs e)
        {
            Helper.OutputLogDebug("WebSocket opened.");
        }

        private void SplitPackets(List<string> args)
        {
            switch (Convert.ToInt16(args[0]))
            {
                //list projects status
                case 3:

                    if (args[2].Length == 2) //wrong number of arguments passed!
                    {
                        args.Insert(3, args[2].Substring(1, 1));
                        args[2] = args[2].Substring(0, 1);
                    }

                    UpdateStatusFromSocketMsg(args.Take(3).ToArray());
                    args = args.Skip(3).ToList();

                    break;

                //robot status
                case 6:

                    if (args[3].Length == 2) //wrong number of arguments passed!
                    {
                        args.Insert(4, args[3].Substring(1, 1));
                        args[3] = args[3].Substring(0, 1);
                    }

                    UpdateStatusFromSocketMsg(args.Take(4).ToArray());
                    args = args.Skip(4).ToList();

                    break;
            }
            
            if(args.Count > 0)
            {
                SplitPackets(args);
            }
        }

        /// <summary>
        /// Records with fewer than three fields or an unknown command number are ignored. A parse
        /// failure such as a non-numeric field is logged rather than thrown, so one bad record does
        /// not stop the rest of the frame.
        /// </summary>
        private void UpdateStatusFromSocketMsg(string[] args)
        {
            try
            {
                if (args.Length > 2)
                {
                    short cmdType = Convert.ToInt16(args[0]);
                    switch (cmdType)
                    {
                        //list projects status
                        case 3:
                            // receive project status update
                            //example: cmd:3,data:1,subdata:0 
                            if (args.Length == 3)
                            {
                                // In the record [3, 1, 2] the third field, 2, becomes the new job
                                // state.
                                string state = args[2];
                                // The numeric value is cast straight to JobState, so it goes
                                // through the State setter with its Undefined and Stopped handling.
                                State = (JobState)Convert.ToInt16(state);
                            }
                            break;
                        //robot status
                        case 6:
                            // receive robot status update
                            //example: cmd:6,data:1,subdata:0,ids:4|5|
                            if (args.Length == 4)
                            {
                                string id = args[2];
                                string status = args[3];

                                // In the record [6, 1, 4, 1] the task with ID "4" gets state 1; an
                                // ID not found in JobTasks leaves every task unchanged.
                                LgJobTask robot = this.JobTasks[id];
                                if (robot != null)
                                {
                                    robot.State = (RobotState) Convert.ToInt16(status);
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.AddMessage("Error parsing socket message: " + e.Message);
            }
        }

        private void StopListening()
        {
            try
            {
                // CloseAsync does not wait for the close to finish; failures are only logged.
                _listeningSocket.CloseAsync(websocket_sharp.CloseStatusCode.Normal, "Job stopped");
            }
            catch (System.Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }

        private void CreatePickMasterSimulationComponents()
        {
            // The job component comes first, then per robot task its tool activators, then per
            // flow its own component, its conveyor and its used work areas.
            this.CreateSC();

            foreach (LgJobTask robot in this.JobTasks)
            {
                //For every robot tool 
                // - create tool Smart Component 
                // - Attach to robot
                // - Setup tool parameters
                if (robot.RefTask.Tool != null)
                {
                    // Tool data goes into the virtual controller before the activator components
                    // are created and attached; a task with no tool is only warned about and gets
                    // no tool components.
                    robot.RefTask.Tool.SetTooldataInVirtualController();

                    foreach (LgToolActivator activator in robot.RefTask.Tool.Activators)
                    {
                        SmartComponent toolAtt = activator.CreateSC();
                        activator.ResetVCSignals();
                        robot.RefTask.AttachTool(toolAtt);
                    }
                }
                else
                {
                    Helper.OutputLog(string.Format(Resources.Tool_IsMissingForRobot, robot.Name, robot.RefTask.ParentCtrl.Name),
                        LogMessageSeverity.Warning);
                }
            }

            foreach (LgJobPosFlowBase flow in this.JobFlows)
            {
                if (flow is LgJobPosFlowConv)
                {
                    //for every conveyor JPF
                    // - create part placement LgJobConvP SmartComponent
                    (flow as LgJobPosFlowConv).CreateSC();

                    // Read here, but the speed is not used further on in this method.
                    double convSpeed = (flow as LgJobPosFlowConv).Conveyor.Speed;

                    // Finds a conveyor flow in this job whose conveyor already has a
                    // VirtualConveyor and shares this flow's conveyor ID. That can be this flow
                    // itself, when its own VirtualConveyor is left over from an earlier run.
                    var convAlreadySimulated = JobFlows.GetJobPosFlowConvCollection().Cast<LgJobPosFlowConv>().Where(j => j.Conveyor.VirtualConveyor != null && j.RefLgConvFlow.Conveyor.ID == (flow as LgJobPosFlowConv).RefLgConvFlow.Conveyor.ID).Select(j => j.Conveyor).FirstOrDefault();

                    // The found component is reused only if it is still a child of the line;
                    // otherwise a new conveyor component is created, as it is when no match was
                    // found.
                    if (convAlreadySimulated != null)
                    {
                        //if conveyor reference is different, PM DQ_STRUCT encoder tab will not have been updated

                        //If conveyor smart component from last simulation already contained in current line therefore do not create again
                        if (Helper.GetGCFromLineChildrenByUniqueID(PPProject.Project.SCLineUniqueId, convAlreadySimulated.VirtualConveyor.UniqueId) != null)
                        {
                            (flow as LgJobPosFlowConv).Conveyor.VirtualConveyor = convAlreadySimulated.VirtualConveyor;
                        }
                        else
                        {
                            //may have been deleted or moved outside of line
                            (flow as LgJobPosFlowConv).Conveyor.CreateSC();
                        }
                    }
                    else
                    {
                        (flow as LgJobPosFlowConv).Conveyor.CreateSC();
                    }

                    // Only work areas the flow actually uses get components; PositionSource names
                    // the flow's VirtualPosFlow, so the flow's CreateSC above must run first.
                    foreach (LgJobConvWA wa in (flow as LgJobPosFlowConv).GetWorkAreas())
                    {
                        if (flow.IsWAUsed(wa))
                        {
                            // - create conveyor work area SC
                            wa.CreateSC((flow as LgJobPosFlowConv).Conveyor);
                            wa.RefLgConvWA.ResetVCSignals();
                            wa.VirtualWA.Properties["PositionSource"].Value = (flow as LgJobPosFlowConv).VirtualPosFlow.Name;
                        }
                    }
                }
                else
                {
                    if (flow is LgJobPosFlowIx)
                    {
                        //for every indexed JPF
                        // - create indexed Smart Component
                        (flow as LgJobPosFlowIx).CreateSC();

                        // Same as for conveyors: only used indexed work areas get a component,
                        // tied by name to the flow's position source.
                        foreach (LgJobIxWA wa in (flow as LgJobPosFlowIx).GetWorkAreas())
                        {
                            if (flow.IsWAUsed(wa))
                            {
                                // - create indexed work area SC
                                wa.CreateSC();
                                wa.RefLgIxWA.ResetVCSignals();
                                wa.VirtualWA.Properties["PositionSource"].Value = (flow as LgJobPosFlowIx).VirtualPosFlow.Name;
                            }
                        }
                    }
                }
            }
        }

        private void CreateItemGenerators()
        {
	        string libItemFolderPath = Helper.PPLibFolderItem;
		    try
		    {
				// for each job flow, in user defined sequence
				foreach (LgJobPosFlowBase flow in this.JobFlows)
				{
					// Conveyor flows are scanned in JobFlows order so that only the first flow on
					// a conveyor creates its product flow.
					if (flow is LgJobPosFlowConv)
					{
						LgJobPosFlowConv cflow = flow as LgJobPosFlowConv;
						bool convSimulated = false;

						// Example: flows [F1 on A, F2 on B, F3 on A]. For F1 the scan hits F1
						// itself and stops; for F3 it meets F1 first and sets convSimulated, so F3
						// is skipped.
						foreach (LgJobPosFlowBase flow1 in this.JobFlows)
						{
							if (flow1 == flow)
							{
								break;
							}
							// Conveyors are compared with ==, not by ID as in the component step.
							if ((flow1 is LgJobPosFlowConv) && (flow1 as LgJobPosFlowConv).RefLgConvFlow.Conveyor == (flow as LgJobPosFlowConv).RefLgConvFlow.Conveyor)
							{
								convSimulated = true;
								break;
							}
						}
						if (!convSimulated)
						{
							SimProductFlow spf = null;
							// With no product flow configured on the conveyor, a default one is
							// built from the flow's detected objects and the conveyor speed.
							if (cflow.Conveyor.SimProductFlow != null)
							{
								spf = cflow.Conveyor.SimProductFlow;
							}
							else
							{
								spf = new SimProductFlow();
								spf.CreateDefaultSimProdFlow(cflow.Distribution.DetectedObjects, cflow.Conveyor.Speed);
							}
							spf.CreateSimProductFlowPattern(cflow, this);
						}
					}
					else
						if (flow is LgJobPosFlowIx)
					{
						LgJobPosFlowIx iFlow = flow as LgJobPosFlowIx;
						// Every work area of the indexed flow gets a product flow here, whether or
						// not IsWAUsed holds for it.
						foreach (LgJobIxWA wa in iFlow.GetWorkAreas())
						{
							{
								// if sim product flow was disabled by user, generate a simple sim product flow
								SimProductFlow spf = null;
								if (wa.SimProductFlow != null)
								{
									spf = wa.SimProductFlow;
								}
								else
								{
									spf = new SimProductFlow();
									// Default flows for indexed work areas use a speed of 0.
									spf.CreateDefaultSimProdFlow(iFlow.Distribution.DetectedObjects, 0);
								}
								spf.CreateSimProductFlowPattern(wa, iFlow, this);
						    }
						}
					}
				}		
            }
            catch (Exception exception)
            {
                // An exception stops all remaining flows and is only logged, so Simulate carries
                // on with the generators made so far.
                Helper.OutputLog(exception);
            }
        }

        private void BuildSensorConnections()
        {
	        Station station = Helper.GetStation();
            // Connects the sensor's SensorOut to the flow's PosGenIn only for flows that do not
            // use Distance detection, are triggered by IO and have a sensor; VirtualPosFlow must
            // already exist from CreateSC and the rebuild.
            foreach (LgJobPosFlowConv flow in JobFlows.GetJobPosFlowConvCollection())
            {
				if (flow.RefLgConvFlow.Detection.Detection != DetectionType.Distance && flow.RefLgConvFlow.Detection.Trigger == TriggerType.IO &&
                        flow.RefLgConvFlow.Detection.Sensor != null)
                {
				    PMPPModelingHelper.AddConnection(station, flow.RefLgConvFlow.Detection.Sensor.VirtualIOSensor, "SensorOut", flow.VirtualPosFlow, "PosGenIn");
                }
            }
        }

        private void JumpHome()
        {
	        Station station = Helper.GetStation();
            // Each task's robot is moved to home through Helper.JumpHome before the simulator
            // starts.
            foreach (LgJobTask robot in this.JobTasks)
            {
                Helper.JumpHome(robot.RefTask.Task);
            }
        }

        private void ExportToPMXML()
        {
	        // An empty path sends both the line file and the project file to the default folder;
	        // the line is written first.
	        PPProject.Project.ExportToPMLine(string.Empty);

            ExportToPMProject(string.Empty);
        }

        private void PPProject_ItemCollectionChanged(object sender, EventArgs e)
        {
            // Backwards, because RemoveItem shrinks Items and can remove flows.
            for (int i = this.Items.Count - 1; i >= 0; i--)
            {
                if (PPProject.Project.Items.Contains(Items[i]) == false)
                {
                    this.RemoveItem(Items[i]);
                }
            }
        }

        private void PPProject_PatternCollectionChanged(object sender, EventArgs e)
        {
            // Backwards for the same reason; patterns no longer in the project leave this job and
            // its flows' detected objects.
            for (int i = this.Patterns.Count - 1; i >= 0; i--)
            {
                if (PPProject.Project.Patterns.Contains(Patterns[i]) == false)
                {
                    this.RemovePattern(Patterns[i]);
                }
            }
        }

        private void PPProject_SimProductFlowCollectionChanged(object sender, EventArgs e)
        {
            foreach (LgJobPosFlowBase flow in JobFlows)
            {
                if (flow is LgJobPosFlowConv)
                {
                    // Only conveyor flows are checked; product flows on indexed work areas are not
                    // reset here.
                    SimProductFlow spf = (flow as LgJobPosFlowConv).Conveyor.SimProductFlow;
                    if (PPProject.Project.SimProductFlows.Contains(spf) == false)
                    {
                        (flow as LgJobPosFlowConv).Conveyor.SimProductFlow = null;
                    }
                }
            }
        }
        private void PPProject_ConveyorCollectionChanged(object sender, EventArgs e)
        {
            // Backwards because a flow whose conveyor is gone is removed from JobFlows.
            for (int i = this.JobFlows.Count - 1; i >= 0; i--)
            {
                if (this.JobFlows[i] is LgJobPosFlowConv)
                {
                    LgJobPosFlowConv flow = this.JobFlows[i] as LgJobPosFlowConv;
                    LgConveyor conv = flow.Conveyor.RefLgConveyor;
                    if (PPProject.Project.Conveyors.Contains(conv) == false)
                    {
                        // The flow's conveyor reference is cleared before the flow is removed.
                        flow.Conveyor = null;
                        this.RemoveFlow(flow);
                    }
                    else
                    {
                        // For surviving conveyors the hotspot is looked up again by ID on the
                        // reference conveyor, so it points at the object the project now holds.
                        flow.Conveyor.Hotspot = flow.Conveyor.RefLgConveyor.Hotspots.GetHotspotById(flow.Conveyor.Hotspot.ID);
                    }
                }
            }
        }
        private void PPProject_WorkAreaCollectionChanged(object sender, EventArgs e)
        {
            foreach (LgJobPosFlowBase flow in this.JobFlows)
            {
                List<LgJobWABase> deleteList = new List<LgJobWABase>();
                // Work areas no longer known to the project are gathered and removed after
                // enumeration; indexed ones that remain have their hotspot looked up again by ID.
                foreach (LgJobWABase wa in flow.Distribution.WorkAreaMap.Keys)
                {
                    if (PPProject.Project.GetWAById(wa.ID) == null)
                    {
                        deleteList.Add(wa);
                    }
                    else
                    {
                        if (wa is LgJobIxWA)
                        {
                            LgJobIxWA wa1 = wa as LgJobIxWA;
                            wa1.Hotspot = wa1.RefLgIxWA.Hotspots.GetHotspotById(wa1.Hotspot.ID);
                        }
                    }
                }
                foreach (LgJobWABase wa in deleteList)
                {
                    flow.RemoveWorkArea(wa);
                }
            }
        }
        private void PPProject_ConveyorFlowCollectionChanged(object sender, EventArgs e)
        {
            for (int i = this.JobFlows.Count - 1; i >= 0; i--)
            {
                if (this.JobFlows[i] is LgJobPosFlowConv)
                {
                    // A conveyor flow whose reference flow left the project is removed; the rest
                    // are auto-corrected against their reference.
                    if (PPProject.Project.PosFlowConvs.Contains((this.JobFlows[i] as LgJobPosFlowConv).RefLgConvFlow) == false)
                    {
                        this.RemoveFlow(this.JobFlows[i]);
                    }
                    else
                    {
                        (this.JobFlows[i] as LgJobPosFlowConv).AutoCorrectJobConvFlow();
                    }
                }
            }
        }
        private void PPProject_IndexedFlowCollectionChanged(object sender, EventArgs e)
        {
            for (int i = this.JobFlows.Count - 1; i >= 0; i--)
            {
                if (this.JobFlows[i] is LgJobPosFlowIx)
                {
                    // Same rule for indexed flows and their reference flows.
                    if (PPProject.Project.PosFlowIxs.Contains((this.JobFlows[i] as LgJobPosFlowIx).RefLgIxFlow) == false)
                    {
                        this.RemoveFlow(this.JobFlows[i]);
                    }
                    else
                    {
                        (this.JobFlows[i] as LgJobPosFlowIx).AutoCorrectJobIxFlow();
                    }
                }
            }
        }

        private void PPProject_ControllerCollectionChanged(object sender, EventArgs e)
        {
            for (int i = this.JobTasks.Count - 1; i >= 0; i--)
            {
                // A task is dropped when no task with its ID remains among the project's tasks;
                // GetAllTasks is called again for each job task.
                if (PPProject.Project.GetAllTasks()[JobTasks[i].ID] == null)
                {
                    JobTasks.RemoveAt(i);
                }
            }
        }

        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement job = SaveObjectHead(dom, parentNode, "Job");

            // Items and patterns are saved only by ID; LoadData resolves them against the
            // project's collections, so those must be loaded before the job.
            XmlElement node = XmlHelper.AddElement(dom, job, "Items");
            foreach (Item item in Items)
            {
                XmlElement itemNode = XmlHelper.AddElement(dom, node, "Item");
                XmlHelper.AddAttribute(dom, itemNode, "Id", item.ID);
            }

            node = XmlHelper.AddElement(dom, job, "Patterns");
            foreach (ContainerPattern pattern in Patterns)
            {
                XmlElement patternNode = XmlHelper.AddElement(dom, node, "Pattern");
                XmlHelper.AddAttribute(dom, patternNode, "Id", pattern.ID);
            }

            node = XmlHelper.AddElement(dom, job, "ConveyorJobPositionFlows");
            // Conveyor flows are written before indexed ones, so after a load JobFlows holds all
            // conveyor flows first, whatever the order was before saving.
            foreach (LgJobPosFlowConv flow in this.JobFlows.GetJobPosFlowConvCollection())
            {
                XmlElement flownode = XmlHelper.AddElement(dom, node, "ConveyorJobPositionFlow");
                flow.Save(dom, flownode);
            }

            node = XmlHelper.AddElement(dom, job, "IndexedJobPositionFlows");
            foreach (LgJobPosFlowIx flow in this.JobFlows.GetJobPosFlowIxCollection())
            {
                XmlElement flownode = XmlHelper.AddElement(dom, node, "IndexedJobPositionFlow");
                flow.Save(dom, flownode);
            }

            JobTasks.Save(dom, job);
        }

        public LoadError LoadData(XmlNode node, object objectPool)
        {
            // A null node loads nothing; otherwise this always returns LoadError.None.
            if (node == null) return LoadError.None;

            LoadObjectHead(node);

            // Expects the Items, Patterns and both flow sections that Save writes; each ID is
            // looked up in the project's collection.
            foreach (XmlNode itemNode in node.SelectSingleNode("Items").SelectNodes("Item"))
            {
                string id = XmlHelper.ReadAttributeString(itemNode, "Id");
                Item item = PPProject.Project.Items.GetBaseObjectByID(id) as Item;
                Items.Add(item);
            }
            foreach (XmlNode patternNode in node.SelectSingleNode("Patterns").SelectNodes("Pattern"))
            {
                string id = XmlHelper.ReadAttributeString(patternNode, "Id");
	            ContainerPattern pattern = PPProject.Project.Patterns.GetBaseObjectByID(id) as ContainerPattern;
                Patterns.Add(pattern);
            }

            foreach (XmlNode flownode in node.SelectSingleNode("ConveyorJobPositionFlows").SelectNodes("ConveyorJobPositionFlow"))
            {
                LgJobPosFlowConv flow = new LgJobPosFlowConv();
                flow.LoadData(flownode, null);
                AddFlow(flow);
            }

            foreach (XmlNode flownode in node.SelectSingleNode("IndexedJobPositionFlows").SelectNodes("IndexedJobPositionFlow"))
            {
                LgJobPosFlowIx flow = new LgJobPosFlowIx();
                flow.LoadData(flownode, null);
                AddFlow(flow);
            }
           
            // Tasks read their own section from the job node itself.
            JobTasks.LoadData(node, null);
            return LoadError.None;
        }

        public void ExportToPMProject(string path)
        {
            XmlDocument dom = new XmlDocument();
            XmlComment comment = dom.CreateComment("PickMaster Project Configuration");
            // The document is empty, so the comment is appended; the declaration is then inserted
            // before it, giving declaration, comment, then the Project root.
            dom.InsertBefore(comment, dom.DocumentElement);
            XmlDeclaration decl = dom.CreateXmlDeclaration("1.0", "utf-8", null);
            dom.InsertBefore(decl, comment);
            XmlElement parentNode = dom.CreateElement("Project");
            dom.AppendChild(parentNode);
            ExportToPMProject(dom, parentNode);

            // if no path passed, then export project to current PP\Simulation GUID folder
            if (string.IsNullOrEmpty(path))
            {
                // Same path CreateSC stores in the job component's Project property.
                dom.Save(Helper.PPPMFolder + PickMasterPP.Common.XmlHelper.GetConfigValue("PMProjectName"));
            }
            else
            {
                // if custom path location is passed in, export project to that folder
                dom.Save(path + Name + ".pmproj");
                // Path and name are joined as plain strings, so a custom path must already end
                // with a folder separator.
                Logger.AddMessage("Project exported to " + path + Name + ".pmproj");
            }
        }

        public void ExportToPMLine(XmlDocument dom, XmlElement parentNode)
        {
            // Line export is done at project level through PPProject.ExportToPMLine, as
            // ExportToPMXML shows.
            throw new NotSupportedException();
        }

        public void ExportToPMProject(XmlDocument dom, XmlElement parentNode)
        {
            // One timestamp is used for both Created and Modified.
            DateTime saveTime = DateTime.Now;

            XmlHelper.AddAttribute(dom, parentNode, "xmlns:dt", "urn:schemas-microsoft-com:datatypes"); 
            XmlHelper.AddAttribute(dom, parentNode, "Name", "PMPPProject");
            XmlHelper.AddElement(dom, parentNode, "Path", Helper.PPPMFolder + "PMPPProject.pmproj");

            XmlElement node = XmlHelper.AddElement(dom, parentNode, "Line");
            XmlHelper.AddAttribute(dom, node, "Path", Helper.PPPMFolder + "PMPPLine.pmline");
            XmlHelper.AddAttribute(dom, node, "Id", PPProject.Project.ID); //should be same ID user when equipment doing auto detection doing handshake

            XmlElement timeNode = XmlHelper.AddElement(dom, parentNode, "Created");
            XmlHelper.AddElement(dom, timeNode, "Date", saveTime.ToString("yyyy-MM-dd hh:mm:ss"));
            XmlHelper.AddElement(dom, timeNode, "Major", Helper.AssemblyVersion.Major);
            XmlHelper.AddElement(dom, timeNode, "Minor", Helper.AssemblyVersion.Minor);
            XmlHelper.AddElement(dom, timeNode, "Build", Helper.AssemblyVersion.Build);

            timeNode = XmlHelper.AddElement(dom, parentNode, "Modified");
            XmlHelper.AddElement(dom, timeNode, "Date", saveTime.ToString("yyyy-MM-dd hh:mm:ss"));
            XmlHelper.AddElement(dom, timeNode, "Major", Helper.AssemblyVersion.Major);
            XmlHelper.AddElement(dom, timeNode, "Minor", Helper.AssemblyVersion.Minor);
            XmlHelper.AddElement(dom, timeNode, "Build", Helper.AssemblyVersion.Build);

            // timeNode now points at Modified, so system, user, computer and address entries sit
            // under Modified.
            XmlHelper.AddElement(dom, timeNode, "OperatingSystem", Environment.OSVersion.ToString());
            XmlHelper.AddElement(dom, timeNode, "User", Environment.UserName);
            XmlHelper.AddElement(dom, timeNode, "Computer", Environment.MachineName);
            // One IpAddress element per address of the local host; the DNS lookup runs on every
            // export.
            foreach (var ip in System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList)
            {
                XmlHelper.AddElement(dom, timeNode, "IpAddress", ip.ToString());
            }

            XmlElement windowPlacement = XmlHelper.AddElement(dom, parentNode, "WindowPlacement");
            XmlHelper.AddElement(dom, windowPlacement, "Flags", 2);
            XmlHelper.AddElement(dom, windowPlacement, "ShowCmd", 3);

            node = XmlHelper.AddElement(dom, windowPlacement, "MinPos");
            XmlHelper.AddAttribute(dom, node, "X", -1);
            XmlHelper.AddAttribute(dom, node, "Y", -1);

            node = XmlHelper.AddElement(dom, windowPlacement, "MaxPos");
            XmlHelper.AddAttribute(dom, node, "X", -8);
            XmlHelper.AddAttribute(dom, node, "Y", -30);

            node = XmlHelper.AddElement(dom, windowPlacement, "NormalPos");
            XmlHelper.AddAttribute(dom, node, "Left", 175);
            XmlHelper.AddAttribute(dom, node, "Top", 175);
            // Example: NormalPos spans 175 to 1037 across and 175 to 582 down.
            XmlHelper.AddAttribute(dom, node, "Right", 175 + 862);
            XmlHelper.AddAttribute(dom, node, "Bottom", 175 + 407);

            //Write items
            node = XmlHelper.AddElement(dom, parentNode, "Items");
            {
                // Items are indexed from 0 in Items order.
                int itemIndex = 0;
                foreach (Item item in this.Items)
                {
                    item.ExportToPMProject(dom, node, itemIndex);
                    itemIndex++;
                }
            }

            //write geometric patterns
            node = XmlHelper.AddElement(dom, parentNode, "Patterns");
            int i = 0;
            foreach (ContainerPattern pattern in this.Patterns)
            {
                pattern.ExportToPMProject(dom, node, i);
                i++;
            }

            //write containers
            node = XmlHelper.AddElement(dom, parentNode, "Containers");
            // The same pattern list is exported a second time under Containers, with the index
            // restarting at 0.
            i = 0;
            foreach (ContainerPattern pattern in this.Patterns)
            {
                pattern.ExportToPMProject(dom, node, i);
                i++;
            }

            //write position sources
            node = XmlHelper.AddElement(dom, parentNode, "PositionSources");

            // Indexed position sources are written before conveyor ones.
            foreach (LgJobPosFlowIx ix in this.JobFlows.GetJobPosFlowIxCollection())
            {             
                ix.ExportToPMProject(dom, node);
            }

            foreach (LgJobPosFlowConv conv in this.JobFlows.GetJobPosFlowConvCollection())
            {
                conv.ExportToPMProject(dom, node);
            }

            // write robot flow settings
            node = XmlHelper.AddElement(dom, parentNode, "RobotSettings");

            foreach (LgJobTask robotInfo in JobTasks)
            {
                robotInfo.ExportToPMProject(dom, node);
            }

            // write work areas
            node = XmlHelper.AddElement(dom, parentNode, "WorkAreas");

            foreach (LgJobPosFlowIx ix in this.JobFlows.GetJobPosFlowIxCollection())
            {
                // Work area keys are cast by flow kind, so an indexed flow must hold only
                // LgJobIxWA keys and a conveyor flow only LgJobConvWA keys, or the cast throws.
                foreach (LgJobWABase item in ix.Distribution.WorkAreaMap.Keys)
                {
                    ((LgJobIxWA) item).ExportToPMProject(dom, node);
                }
            }

            foreach (LgJobPosFlowConv conv in this.JobFlows.GetJobPosFlowConvCollection())
            {
                foreach (LgJobWABase item in conv.Distribution.WorkAreaMap.Keys)
                {
                    ((LgJobConvWA) item).ExportToPMProject(dom, node);
                }
            }
        }
    }
}
