using DRAVEVIO.Robotics.Controllers;
using DRAVEVIO.Robotics.Controllers.IOSystemDomain;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using RobotStudio.API.Internal;
using RobotStudio.Services.RobApi;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Xml;

// LogicalGroup namespace between engine and presentation

// This is the top level object type in this namespace tree. The object contains a
// reference to an RsIrc5Controller object.
namespace PickMasterPP.DataLayer
{
    public class LgController : BaseObject, ISerXML, IExportToPM
    {
        // Store for the value returned by the Irc5Controller property.

        private RsIrc5Controller m_irc5Controller = null;

        /// <summary>
        /// Reference to the RsIrc5Controller object that this object maps.
        /// </summary>
        public RsIrc5Controller Irc5Controller
        {
            get { return m_irc5Controller; }
            set
            {
                // Only a different reference resets the cached virtual controller and both signal
                // caches; assigning the same controller again keeps them.
                if (m_irc5Controller != value)
                {
                    m_irc5Controller = value;
                    // A null value leaves SystemId at its last value, so SystemId can outlive the
                    // controller it came from.
                    if (value != null)
                        SystemId = value.SystemId;
                    // The cached PmController belongs to the old controller, so it is dropped and
                    // rebuilt lazily by VirtualPmController on next access.
                    m_virtualPmController = null;
                    AllVcSignals = null;
                    AllLgVcSignals = null;
                }
            }
        }

        /// <summary>
        /// The reference to the Controller in the Virtual Controller, used for direct access
        /// to Virtual Controller objects from this object.
        /// </summary>
        public Controller VirtualController { get { return VirtualPmController?.Ctrl; } }

        /// <summary>
        /// The virtual PmController Object for this station controller.
        /// </summary>
        public PmController VirtualPmController
        {
            get
            {
                // Lazy creation: the PmController is built on first access from the controller's
                // SystemId, which must parse as a Guid or the Guid constructor throws.
                if (m_virtualPmController == null)
                {
                    if (m_irc5Controller != null)
                    {
                        Guid uid = new Guid(m_irc5Controller.SystemId);
                        m_virtualPmController = new PmController(ControllerOperation.GetController(uid));
                    }
                }
                else if (m_virtualPmController.Ctrl == null)
                {
                    if (m_irc5Controller != null)
                    {
                        Guid uid = new Guid(m_irc5Controller.SystemId);
                        m_virtualPmController.Ctrl = ControllerOperation.GetController(uid);
                    }
                }

                // Null when there is no RsIrc5Controller; callers go through VirtualController,
                // which turns this into a null Controller.
                return m_virtualPmController;
            }
        }

        public List<ConveyorBoard> ConveyorBoards
        {
            get
            {
                // The list is rebuilt from ConveyorBoardMap keys on every read, so the map is the
                // single source of truth and edits to the returned list are lost on the next read.
                m_conveyorBoards.Clear();
                foreach (ConveyorBoard conveyorBoard in ConveyorBoardMap.Keys)
                {
                    m_conveyorBoards.Add(conveyorBoard);
                    // Sorting inside the loop re-sorts after each add; the result is the same as
                    // one sort at the end, only slower for many boards.
                    m_conveyorBoards.Sort();
                }
                return m_conveyorBoards;
            }
        }
        /// <summary>
        /// The Key is the conveyor board. The Value is reference to the mechanism in RS Station that this board maps.
        /// </summary>
        public Dictionary<ConveyorBoard, Mechanism> ConveyorBoardMap
        {
            get { return m_conveyorBoardMap; }
            set { m_conveyorBoardMap = value; }
        }
        #region Parse Problem
        // This property gets the objects of the LgTaskCollection type that has been
        // set up with objects of the LgTask type.
        // Parse problem - C# includes a keyword 'get' that has replaced 'Get'.
        //                 It must be there should be no old fashion 'get' function.
        //                 The statement after 'get' must be enclosed in {}
        public LgTaskCollection Tasks { get { return m_tasks; } }
        #endregion

        /// <summary>
        /// The SystemId of this controller.
        /// </summary>
        public string SystemId
        {
            get { return m_systemId; }
            set { m_systemId = value; }
        }

        // These are private data members not accessible by name outside of this object type.
        private string m_systemId = null;

        public PPProject ParentProject
        {
            get { return m_parent as PPProject; }
        }


        #region Private Fields and Properties

        // Store for collection of lists of conveyor boards.
        //The 2nd IRC5 controller will have duplicate configuration when the RS Station has already
        //the 1st IRC5 controller
        //Hence, we need to keep track of all conveyor boards, used or unused. And their mapped
        //corresponding RS mechanism in the RS station.
        private List<ConveyorBoard> m_conveyorBoards = new List<ConveyorBoard>();

        /// <summary>
        /// Holds every board of the controller, used or not, each paired with its station
        /// mechanism; the mechanism can be null when loading could not find it.
        /// </summary>
        private Dictionary<ConveyorBoard, Mechanism> m_conveyorBoardMap = new Dictionary<ConveyorBoard, Mechanism>();

        // Store for PmController object.
        private PmController m_virtualPmController = null;

        // Store for collection of PmTask objects in this controller.
        private LgTaskCollection m_tasks = new LgTaskCollection();

        // Dispatcher of the thread that created this object.
        private Dispatcher dispatcher = Dispatcher.CurrentDispatcher;

        #endregion

        #region Constructor
        public LgController(RsIrc5Controller con)
        {
            // Going through the property fills SystemId and clears the caches before the name and
            // tasks are set up.
            Irc5Controller = con;
            this.Name = GetUnusedName();
            m_tasks.Parent = this;

            // Subscribing here is what triggers the lazy PmController lookup; without a controller
            // nothing is subscribed and LoadData or ReplaceRsIrc5Controller must subscribe later.
            if (VirtualController != null)
            {
                VirtualController.ConnectionChanged += VirtualController_ConnectionChanged;
            }

            //Added to fix PMPP-851
            ObjectRemoved += LgController_ObjectRemoved;
            // Fire-and-forget: the signal cache is filled in the background and the constructor
            // returns at once; exceptions are caught and logged inside GetAllVcSignals.
            _ = System.Threading.Tasks.Task.Run(async () => //After this setting, the controller will connect to corresponding VC controller, but it will not wait for it.
            {
                await GetAllVcSignals();
            });

        }

        public LgController()
        {
            this.Name = GetUnusedName();
            // An empty SystemId marks a controller not yet linked to a station controller.
            SystemId = string.Empty;
            m_tasks.Parent = this;

            //Added to fix PMPP-851
            ObjectRemoved += LgController_ObjectRemoved;
            _ = System.Threading.Tasks.Task.Run(async () => //After this setting, the controller will connect to corresponding VC controller, but it will not wait for it.
            {
                await GetAllVcSignals();
            });

        }
        #endregion

        //Added to fix PMPP-851
        private void LgController_ObjectRemoved(object sender, EventArgs e)
        {
            // Removal runs in this order: unregister from the project, notify listeners, let tasks
            // clean up, delete conveyor mechanisms from the station, then dispose.
            PPProject.Project.Controllers.Remove(this);
            PPProject.Project.SendControllerCollectionChanged();

            // Go to all the Lg tasks to call the FireObjectRemoved method
            foreach (LgTask task in this.Tasks)
            {
                task.FireObjectRemoved();
            }

            //remove all conveyor mechanisms of this controller from the RS Station.
            foreach (Mechanism mech in m_conveyorBoardMap.Values)
            {
                Helper.RemoveGCFromStn(mech);
            }

            // Dispose also unsubscribes ConnectionChanged, so no reconnect handling runs for a
            // removed controller.
            Dispose();
        }


        //Added to fix PMPP-777. Connect to VC controller again, update the work area as long as the VC controller connection is re-established.
        private async void VirtualController_ConnectionChanged(object sender, ConnectionChangedEventArgs e)
        {
          
            // On reconnect the signal cache is refreshed first, so base-frame checks that follow
            // see current signals.
            if (e.Connected)
            {
                await GetAllVcSignals();
                Helper.OutputLogDebug($"Controller {VirtualController.SystemName} is re-connected.", LogMessageSeverity.Information);
                // Go to all the Lg tasks 
                foreach (LgTask task in this.Tasks)
                {
                    foreach (LgConvWA convWA in task.ConvWAs)
                    {
                        // CheckBaseFrame is queued on the creating thread's dispatcher, so the
                        // checks run one after another in task order.
                        dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(convWA.CheckBaseFrame));
                    }
                    dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(task.CheckBaseFrame));
                }

            }
            else //if it is offline, it is necessary to clear VC connection infor. 
            {
                // Only the LgSignal cache is cleared; GetAllLgVcSignals rebuilds it on next use,
                // which also re-reads the raw signals.
                AllLgVcSignals = null;
                Helper.OutputLogDebug($"Controller {VirtualController.SystemName} is dis-connected.", LogMessageSeverity.Warning);
            }
        }

        #region Class Methods

        /// <summary>
        /// Replace the RsIrc5Controller with a new one. Create and delete tasks accordingly.
        /// </summary>
        /// <param name="rsCtrl">The new RsIrc5Controller.</param>
        /// <param name="rsTasks">List of tasks belonged to this controller. When the item is RsTask, it is a new task or an existing task.
        /// When the item is string, it is a task has both the name and RS task but has not created LgTask in the project</param>
        /// <param name="convBoardNames">List of conveyor board names defined in the controller.</param>
        public bool ReplaceRsIrc5Controller(RsIrc5Controller rsCtrl,
            List<object> rsTasks,
            List<string> convBoardNames)
        {
            bool success = false;
            // Goes ahead when the controller changes, or when it is the same one but no longer
            // registered in the project; the same controller that is still registered is rejected
            // as a duplicate.
            if (rsCtrl != Irc5Controller || !PPProject.Project.ControllerExists(rsCtrl))
            {

                // Start Progress Bar and suspend UI Refresh
                Helper.StartProgressBar();

                // Disable the ConnectionChanged event for the existing virtual controller as the Housekeeping will
                // occur when the ReplaceRsIRc5Controller Method is called.
                if (VirtualController != null)
                {
                    // The handler is moved from the old controller to the new one so events from
                    // the replaced controller no longer reach this object.
                    VirtualController.ConnectionChanged -= VirtualController_ConnectionChanged;
                }

                // Assigning the new controller clears the PmController cache, so the
                // VirtualController read below resolves the new controller.
                Irc5Controller = rsCtrl;

                if (VirtualController != null)
                {
                    VirtualController.ConnectionChanged += VirtualController_ConnectionChanged;
                }

                //Clone the LgTasks for traveling. If the item in the clone LgTask collection,
                //we find the corresponding LG task in the project and pair them.
                LgTaskCollection SavedTasks = new LgTaskCollection();
                // A copy is iterated because unmatched tasks are removed from Tasks inside the
                // loop, which would otherwise change the collection being enumerated.
                SavedTasks.AddRange(this.Tasks);

                //Find all RsTask in the RS controller that are stored in project
                foreach (LgTask lgtask in SavedTasks)
                {
                    bool lgTaskExist = false;
                    foreach (object o in rsTasks)
                    {
                        if (o is RsTask)
                        {
                            if (lgtask.Name == (o as RsTask).Name)
                            {
                                lgTaskExist = true;
                                lgtask.ReplaceRsTask(o as RsTask);
                                break; //go to next lgtask
                            }
                        }
                        else if (o is string)
                        {
                            if (lgtask.Name == (o as string))
                            {
                                lgTaskExist = true;
                                // A name-only entry keeps the LgTask but detaches it from any
                                // RsTask.
                                lgtask.ReplaceRsTask(null);
                                break; //go to next lgtask
                            }
                        }
                    }

                    //All isolated LgTasks will be deleted.
                    if (!lgTaskExist)
                        Tasks.Remove(lgtask);

                }

                //Find new task form the new RsTask collection and create the corresponding LgTask in the Project               
                foreach (object o in rsTasks)
                {
                    bool lgTaskExist = false;
                    if (o is RsTask)
                    {
                        foreach (LgTask lgtask in this.Tasks)
                        {
                            if (lgtask.Name == (o as RsTask).Name)
                            {
                                lgTaskExist = true;
                                break;
                            }
                        }
                    }
                    else if (o is string)
                    {
                        foreach (LgTask lgtask in this.Tasks)
                        {
                            if (lgtask.Name == (o as string))
                            {
                                lgTaskExist = true;
                                break;
                            }
                        }
                    }

                    //A LgTask is created for each new task.
                    if (!lgTaskExist)
                        m_tasks.Add(new LgTask(this, o));

                }

                //Update the conveyor boards
                List<ConveyorBoard> listDeletedConvBoard = new List<ConveyorBoard>();
                foreach (ConveyorBoard board in this.ConveyorBoardMap.Keys)
                {
                    string found = convBoardNames.Find(delegate (string newBoardName)
                    {
                        return newBoardName == board.Name;
                    });
                    // Boards whose name is missing from convBoardNames are collected first and
                    // removed afterwards, because the map cannot change while its keys are being
                    // enumerated.
                    if (found == null)
                        listDeletedConvBoard.Add(board);
                }
                //remove all conv boards that belonged to the current controller config only on RS station mechanism list
                foreach (ConveyorBoard deletedboard in listDeletedConvBoard)
                {
                    // The indexer throws if the board is no longer in the map; here every board
                    // comes from the map keys, so it is present.
                    Helper.RemoveGCFromStn(ConveyorBoardMap[deletedboard]);
                    ConveyorBoardMap.Remove(deletedboard);
                }

                string ppFolderSc = Helper.PPLibFolderSc;
                foreach (string boardName in convBoardNames)
                {
                    //find it from the existing boards collection and add the new board if not exist
                    ConveyorBoard existingBoard = new ConveyorBoard();
                    // The new ConveyorBoard above is overwritten at once; Find returns null when
                    // no board has this name.
                    existingBoard = ConveyorBoards.Find(delegate (ConveyorBoard exisitngBoard)
                    {
                        return exisitngBoard.Name == boardName;
                    });
                    if (existingBoard == null) //create a new board and conveyor mechanism    
                    {
                        // A new board gets a mechanism loaded from the library but starts unused
                        // and is not associated with a mechanical unit until it is used.
                        Mechanism conveyorMechanism = (Mechanism)Helper.LoadLibraryFile(ppFolderSc + "PMConveyorMechanism.rslib");
                        ConveyorBoard newBoard = new ConveyorBoard();
                        newBoard.Name = boardName;
                        newBoard.Used = false;
                        ConveyorBoardMap.Add(newBoard, conveyorMechanism);
                    }
                    else //update RsStation mechanism
                    {
                        Mechanism cnvMechanism = null;
                        ConveyorBoardMap.TryGetValue(existingBoard, out cnvMechanism);
                        // Unused boards that already exist are left exactly as they are.
                        if (existingBoard.Used) //if the used conv board has no RS station mechanism, it will create a new mechanism in the RS Station
                        {
                            {
                                if (cnvMechanism == null)
                                {
                                    cnvMechanism = (Mechanism)Helper.LoadLibraryFile(ppFolderSc + "PMConveyorMechanism.rslib");
                                    // Remove then Add replaces the value for the existing key; Add
                                    // alone would throw because the key is present.
                                    ConveyorBoardMap.Remove(existingBoard);
                                    ConveyorBoardMap.Add(existingBoard, cnvMechanism);
                                }

                                //Associate the conveyor mechanism with the mechanical unit of the board.
                                if (Irc5Controller != null)
                                    ApiServices.Controller.AssociateMechanismWithMechanicalUnits(Irc5Controller, cnvMechanism, new string[] { boardName }, false);

                            }
                        }
                    }
                }

                // Any exception before this point leaves the progress bar running and the UI
                // refresh suspended.
                Helper.StopProgressBar();

                success = true;
                
            }

            else
            {
                StatusErrorReason = Properties.Resources.Controller_AlreadyExists;
                Helper.OutputLog(Name + ": " + StatusErrorReason, LogMessageSeverity.Error);
                Helper.ShowPPPMessageBox(StatusErrorReason, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }

            return success;
        }
        #endregion


        /// <summary>
        /// Fills up the CollectionSignal with all the signals in the controller.
        /// </summary>
        /// <returns></returns>
        public System.Threading.Tasks.Task<SignalCollection> GetAllVcSignals()
        {
            // Runs on a thread-pool thread; the IO read blocks, and a missing controller gives an
            // empty collection without touching the cache.
            return System.Threading.Tasks.Task.Run(() =>
            {
                if (VirtualController == null)
                {
                    return new SignalCollection();
                }

                try
                {
                    AllVcSignals = VirtualController.IOSystem.GetSignals(IOFilterTypes.All);
                }

                catch (Exception ex)
                {
                    Helper.OutputLogDebug(ex);

                    // On failure the cache holds an empty collection, not null, so callers can
                    // enumerate it directly.
                    AllVcSignals = new SignalCollection();
                }
                return AllVcSignals;
            });
        }

        public async System.Threading.Tasks.Task<LgSignalCollection> GetAllLgVcSignals()
        {
            // An empty cache counts as not loaded, so a controller with no signals is read again
            // on every call.
            LgSignalCollection lgSignals = AllLgVcSignals;
            if (lgSignals == null || lgSignals.Count == 0)
            {
                lgSignals = new LgSignalCollection();
                foreach (Signal s in await GetAllVcSignals())
                {
                    lgSignals.Add(new LgSignal(s));
                }
                AllLgVcSignals = lgSignals;
            }

            return lgSignals;
        }

        private SignalCollection AllVcSignals { get; set; } = null;
        private LgSignalCollection AllLgVcSignals { get; set; } = null;

        /// <summary>
        /// This function prevents the Admin screen from interrupting the program when
        /// a RAPID breakpoint has been hit. The PC Interface will do this when operating
        /// PickMaster code.
        /// </summary>
        public void RestoreState()
        {
            if (Irc5Controller != null)
            {
                // The as-cast gives null if the connection is a different type, and the next line
                // would then throw.
                var rsConn = (Irc5Controller.ControllerConnection.RobConnection) as RobControllerConnection;

                if (rsConn.IsConnected)
                {
                    try
                    {
                        // Cycling through manual reduced speed and back to automatic resets the
                        // operating mode; the order matters, and each step is awaited with Wait
                        // before the next.
                        rsConn.VcPanel.SetOperatingMode(RobControllerOperatingMode.ManualReducedSpeed).Wait();
                        rsConn.VcPanel.SetOperatingMode(RobControllerOperatingMode.Automatic).Wait();
                    }
                    catch (Exception ex)
                    {
                        Logger.AddMessage(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// This function is used to set virtual time to Run-slice mode. The moview speed can be always down to wanted speed.
        /// </summary>
        public void SetRunSliceMode()
        {
            // There is no null check on Irc5Controller here, unlike RestoreState, so the
            // controller must be set before calling.
            var rsConn = (Irc5Controller.ControllerConnection.RobConnection) as RobControllerConnection;

            if (rsConn.IsConnected)
            {
                try
                {
                    rsConn.VirtualTime.SetVirtualTimeMode(RobVirtualTimeMode.RunSlice).Wait();
                    // The mode change must finish before Run, so the first call is waited on.
                    rsConn.VirtualTime.Run();
                }
                catch (Exception ex)
                {
                    Logger.AddMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// This function is used to return the current Virtual Time mode.
        /// </summary>
        /// <returns></returns>
        public RobVirtualTimeMode GetVirtualTimeMode()
        {
            var rsConn = (Irc5Controller.ControllerConnection.RobConnection) as RobControllerConnection;

            if (rsConn.IsConnected)
            {
                try
                {
                    // Result blocks the caller until the controller answers; a failure is logged
                    // and reported as None.
                    return rsConn.VirtualTime.GetVirtualTimeMode().Result;
                }
                catch (Exception ex)
                {
                    Logger.AddMessage(ex.Message);
                }
            }
            // None also means the connection was not open.
            return RobVirtualTimeMode.None;
        }


        /// <summary>
        /// This function is used to set virtual time to free-run mode. The moview speed would be running in the fastest mode
        /// automatically depending on the setting in RobotStudio.
        /// </summary>
        public void SetFreeRunMode()
        {
            var rsConn = (Irc5Controller.ControllerConnection.RobConnection) as RobControllerConnection;

            if (rsConn.IsConnected)
            {
                try
                {
                    rsConn.VirtualTime.SetVirtualTimeMode(RobVirtualTimeMode.FreeTime).Wait();
                    rsConn.VirtualTime.Run();
                }
                catch (Exception ex)
                {
                    Logger.AddMessage(ex.Message);
                }
            }
        }

        public void CreateLgTasks(List<object> tasks)
        {
            foreach (object t in tasks)
            {
                if (t is string)
                {
                    LgTask task = new LgTask(this, t as string);
                    m_tasks.Add(task);
                }
                else if (t is RsTask)
                {
                    LgTask task = new LgTask(this, t as RsTask);
                    m_tasks.Add(task);
                }
            }
        }
        #region Overloaded Function
        public void CreateLgTasks(List<RsTask> tasks)
        {
            foreach (RsTask t in tasks)
            {
                // Null entries are kept as LgTasks with no RsTask; non-motion tasks are skipped.
                if (t == null || t.IsMotionTask)
                {
                    LgTask task = new LgTask(this, t);
                    m_tasks.Add(task);
                }
            }
        }

        public void CreateLgTasks(List<string> taskNames)
        {
            foreach (string tn in taskNames)
            {
                m_tasks.Add(new LgTask(this, tn));
            }
        }
        #endregion


        /// <summary>
        /// Set Base Frame. If the controller is in restart condition, it will restart the controller automatically
        /// by using BeginExcuteWithMastership in the last conveyor calibration.
        /// </summary>
        /// <param name="restart"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task SetBaseFrames(bool restart)
        {
            //Changed the way to set up conveyor encoders. All conveyor clibration will be done in this section.
            //It solves the conflict of trying to establish mastership at GraphicalComponent object and RsStation object.
            
            LgConvWACollection convWACol = new LgConvWACollection();

            foreach (LgTask task in Tasks)
            {
                convWACol.AddRange(task.ConvWAs);
                // Task base frames are set first and each is awaited; conveyor work areas are
                // collected in the same pass and handled afterwards.
                await task.SetBaseFrame(false, task.Task.Mechanism); //setup for task will occur synchronously
            }
            // Reverse order makes index 0 the last calibration, so a restart with mastership
            // happens only after every other conveyor is set.
            for (int i = convWACol.Count - 1; i >= 0; i--)
            {
                // Stays null when no board has the work area's board name, or when the board's
                // mechanism is null.
                Mechanism cnvMech = null;

                foreach (ConveyorBoard connvBoard in ConveyorBoardMap.Keys)
                {
                    if (connvBoard.Name == convWACol[i].ConvBoardName)
                    {
                        ConveyorBoardMap.TryGetValue(connvBoard, out cnvMech);
                        break;
                    }
                }

                if (convWACol[i].MappedToMotionGroup())
                {
                    // Only the final work area asks for the restart, and only when restart is
                    // true.
                    if (restart && i == 0)
                    {
                        // A null cnvMech skips the restart; the cast to RsIrc5Controller also silently
                        // skips the restart when the task's parent is something else.
                        if (cnvMech?.Task?.Parent is RsIrc5Controller station)
                        {
                            // The calibration runs while Edit mastership is held, so the restart
                            // is not blocked by another mastership holder.
                            await station.ControllerConnection.ExecuteWithMastershipResource(ApiMastershipResource.Edit, () => {
                                return convWACol[i].SetBaseFrame(true, cnvMech);
                            });
                        }
                    }
                    else
                        await convWACol[i].SetBaseFrame(false, cnvMech);
                }
                else //if it is offline
                {
                    Helper.OutputLog(String.Format(Properties.Resources.ConvWA_CalibrationFailed, convWACol[i].Name) +
                        String.Format(Properties.Resources.ConvWA_NotMappedToMotionGroup, convWACol[i].ConvBoardName), LogMessageSeverity.Warning);

                }
            }

            // Without a restart the user is told one is needed for the new frames to apply.
            if (!restart)
            {
                Helper.OutputLog(string.Format(Properties.Resources.Controller_RestartNeeded, Name), LogMessageSeverity.Information);
            }
        }

        #region Overridden Methods

        // This function's parameter type is object, the base type for all object types
        // in C#. Here this function is overriding the object version of Equals.
        public override bool Equals(object obj)
        {
            if (base.Equals(obj))
                return true;

            LgController llist = obj as LgController;
            // Two LgControllers are equal when they map the same non-null RsIrc5Controller, and an
            // LgController also equals its own RsIrc5Controller.
            if ((llist != null) && (llist.Irc5Controller != null) && (llist.Irc5Controller == Irc5Controller))
                return true;

            RsIrc5Controller llc = obj as RsIrc5Controller;
            if ((llc != null) && (llc == Irc5Controller))
                return true;

            return false;
        }


        // This function overrides the getHashCode function of the parent object type. This is the way
        // that C# is used for Polymorphism. All functions that come from the base type may be override
        // with a new function. The overriding function may still call the base class's function as
        // this one does. The parameter lists of the overriding and overriden function must match.
        // The method to be overridden must have the virtual modifier and the overriding method must
        // have the override modifier.
        public override int GetHashCode()
        {
            // The base hash code does not follow the custom Equals, so two equal controllers can
            // hash differently in dictionaries and sets.
            return base.GetHashCode();
        }
        #endregion

        #region Class Methods
        /// <summary>
        /// This finds and returns the LgTask with a matching Task object reference.
        /// </summary>
        /// <param name="rsTask">The task object reference to look for.</param>
        /// <returns>A reference to a LgTask, or a null refernce if not found.</returns>
        public LgTask GetLgTaskWithTask(RsTask rsTask)
        {
            for (int i = 0; i < m_tasks.Count; i++)
            {
                // A task with a null Task is skipped, and tasks created from null entries have
                // one.
                if (m_tasks[i].Task != null && m_tasks[i].Task.Equals(rsTask))
                {
                    return m_tasks[i];
                }
            }

            return null;
        }

        /// <summary>
        /// This finds and returns the LgTask with a matching task name.
        /// </summary>
        /// <param name="taskName">The task Name reference to look for.</param>
        /// <returns>A reference to a LgTask, or a null refernce if not found.</returns>
        public LgTask GetLgTaskWithName(string taskName)
        {
            for (int i = 0; i < m_tasks.Count; i++)
            {
                if (m_tasks[i].Name == taskName)
                {
                    return m_tasks[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Generate a unused name
        /// </summary>
        /// <returns></returns>
        private string GetUnusedName()
        {
            int cnt = 0;
            bool notfind = false;
            string name;
            do
            {
                // Numbering starts at 1 and takes the first number whose formatted name no
                // controller in the project uses; for example, with names 1 and 3 taken it returns
                // 2.
                cnt++;
                name = string.Format(Properties.Resources.Controller_Name, cnt);
                notfind = true;
                foreach (LgController ctrler in PPProject.Project.Controllers)
                {
                    if (ctrler.Name == name)
                    {
                        notfind = false;
                        break;
                    }
                }

            } while (notfind == false);
            return name;

        }

        #endregion

        /// <summary>
        /// This function updates all the LgTasks.
        /// </summary>
        public void RefreshDataByStationGc()
        {
            //Find all LgTasks and handover the operation
            foreach (LgTask t in Tasks)
            {
                t.RefreshDataByStationGc();
            }
        }

        /// <summary>
        /// Return true if the Virtual controller has been destroyed or disconnected when 
        /// PP project is still open
        /// </summary>
        /// <returns></returns>
        public bool VirtualControllerIsDisconnected()
        {
            // True when any link in the chain is missing: no virtual controller, no
            // RsIrc5Controller, or the station no longer has that controller's unique id.
            return VirtualController == null || Irc5Controller == null ||
                 Helper.GetIrc5ControllerByUniqueId(Irc5Controller.UniqueId) == null;
        }

        #region ISerXML Members

        /// <summary>
        /// Configures this item from XmlNode 'node' that is a c14n round tripped node.
        /// </summary>
        /// <param name="node">The XmlNode.</param>
        /// <param name="objectPool">The object pool</param>
        /// <returns>Returns flag indicating wether or not an error occured while loading.</returns>
        public LoadError LoadData(XmlNode node, object objectPool)
        {

            if (node == null)
                return LoadError.None;

            LoadObjectHead(node);

            // Save writes UniqueId into SystemId, so this value is looked up as a unique id, not
            // as a system id.
            string sysId = XmlHelper.ReadAttributeString(node, "SystemId", string.Empty);

            //It is necessary for RsController to get the Controller instance and set up the VC link here.
            Irc5Controller = Helper.GetIrc5ControllerByUniqueId(sysId);
            
            //Get task names saved in the PickMaster project
            List<string> tskPickMasterNames = new List<string>();
            // The Tasks and Conveyors elements must exist; SelectSingleNode returns null and the
            // call after it throws otherwise.
            XmlNodeList taskList = node.SelectSingleNode("Tasks").SelectNodes("Task");
            foreach (XmlNode tsknode in taskList)
            {
                tskPickMasterNames.Add(XmlHelper.ReadAttributeString(tsknode, "Name", string.Empty));
            }

            //Get conveyor board name and information saved in the PickMaster project.

            //It is necessary to restore conveyor board in this ConveyorBoardMap so that virtual encoder
            //can be restored properly in the next step.
            XmlNodeList cnvList = node.SelectSingleNode("Conveyors").SelectNodes("Conveyor");
            foreach (XmlNode cnvtsknode in cnvList)
            {
                ConveyorBoard cnvboard = new ConveyorBoard();
                cnvboard.Name = XmlHelper.ReadAttributeString(cnvtsknode, "Name", string.Empty);
                cnvboard.Used = XmlHelper.ReadAttributeBool(cnvtsknode, "Used", false);
                cnvboard.WorkAreaId = XmlHelper.ReadAttributeString(cnvtsknode, "Id", string.Empty);
                // A missing MechUnit element or id gives an empty id; the board is then kept with
                // a null mechanism and a warning is logged.
                Mechanism cnvboardmech = Helper.GetGCFromStationByUniqueID(XmlHelper.ReadAttributeString(cnvtsknode.SelectSingleNode("MechUnit"), "Id", string.Empty)) as Mechanism;

                if (cnvboardmech == null)
                {
                    Helper.OutputLog(Name + ": Cannot find mechanism for " + cnvboard.Name, LogMessageSeverity.Warning);
                }
                // Add throws if this board is already in the map, unless ConveyorBoard equality is
                // by reference.
                this.ConveyorBoardMap.Add(cnvboard, cnvboardmech);
            }

            if (Irc5Controller != null)
            {

                List<RsTask> robTsks = new List<RsTask>();
                //Collect the saved tasks that exist in the RsController
                foreach (RsTask existTask in Irc5Controller.Tasks)
                {
                    foreach (string tskName in tskPickMasterNames)
                    {
                        if (existTask.Name == tskName)
                        {
                            robTsks.Add(existTask);
                            break;
                        }
                    }
                }

                //Only create LgTask for RsTask as it has been existed in Robot Controller
                CreateLgTasks(robTsks);

                //Restore other configurations for conveyor and TCPs in the LgTask object.  
                foreach (LgTask lgTsk in this.Tasks)
                {

                    // Each task reads its own data from the controller node, so boards must
                    // already be in the map before this call.
                    lgTsk.LoadData(node, this);
                    lgTsk.CheckBaseFrame();
                }

                if (VirtualController != null)
                {
                    // Subscribed only once the controller is resolved, which mirrors the
                    // constructor path.
                    VirtualController.ConnectionChanged += VirtualController_ConnectionChanged;
                }

            }
            else //For offline, create LgTask for the task that existed in project only but not activated in the RS Station
            {
                // Offline, every saved name becomes an LgTask with no RsTask.
                CreateLgTasks(tskPickMasterNames);
                //Restore other configurations for conveyor and TCPs in the LgTask object. 
                foreach (LgTask lgTsk in this.Tasks)
                {
                    lgTsk.LoadData(node, this);
                    //Not restored any conveyor or TCPs in offline mode for tasks. 
                }
            }

            return LoadError.None;
        }

        /// <summary>
        /// Creates an XML node that calls the Save function of the child LgTasks in round trip mode.
        /// </summary>
        /// <param name="dom">This must be an XML document that already exists and has a root document node.</param>
        /// <param name="parentNode">This is usually an XML config node of the saved document.</param>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement ctrlElement = SaveObjectHead(dom, parentNode, "PickingController");

            string sysId = "";
            if (Irc5Controller != null)
                sysId = Irc5Controller.UniqueId;

            XmlHelper.AddAttribute(dom, ctrlElement, "SystemId", sysId);

            // Uses local time in a fixed format.
            string dt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            XmlHelper.AddElement(dom, ctrlElement, "TimeStamp", dt);

            //Create Task Collection
            XmlElement tkColl = XmlHelper.AddElement(dom, ctrlElement, "Tasks");
            foreach (LgTask lgTask in this.Tasks)
            {
                XmlElement tkElement = XmlHelper.AddElement(dom, tkColl, "Task");
                XmlHelper.AddAttribute(dom, tkElement, "Name", lgTask.Name);
                XmlHelper.AddAttribute(dom, tkElement, "DisplayName", lgTask.DisplayName);
                lgTask.Save(dom, tkElement);
            }

            //Create Conveyor Collection
            XmlElement cnvColl = XmlHelper.AddElement(dom, ctrlElement, "Conveyors");
            foreach (ConveyorBoard cnvBoard in this.ConveyorBoardMap.Keys)
            {
                XmlElement cnvElement = XmlHelper.AddElement(dom, cnvColl, "Conveyor");
                XmlHelper.AddAttribute(dom, cnvElement, "Name", cnvBoard.Name);
                XmlHelper.AddAttribute(dom, cnvElement, "Used", cnvBoard.Used);
                XmlHelper.AddAttribute(dom, cnvElement, "Id", cnvBoard.WorkAreaId);
                Mechanism cnvMech = this.ConveyorBoardMap[cnvBoard];
                XmlElement mechElement = XmlHelper.AddElement(dom, cnvElement, "MechUnit");
                // A board whose mechanism is null is saved with an empty id, and LoadData turns
                // that back into a null mechanism.
                XmlHelper.AddAttribute(dom, mechElement, "Id", cnvMech != null ? cnvMech.UniqueId : string.Empty);
            }
        }
        #endregion

        #region IPmObject Members

        /// <summary>
        /// Calls the child collection AutoCorrect functions then builds the list of objects needing correction.
        /// </summary>
        public override void AutoCorrect()
        {
            base.AutoCorrect();
            StatusErrorReason = "";
            // The chain of checks stops at the first error; the option checks run only for a
            // resolved controller whose system is running.
            if (VirtualControllerIsDisconnected())
            {
                ObjectStatus = eObjectStatus.Error;
                StatusErrorReason = Properties.Resources.AutoCorrect_Controller_NoVirtualController;
                AutoCorrectLog(StatusErrorReason);
            }
            else if (null == Helper.GetIrc5ControllerByUniqueId(Irc5Controller.UniqueId))
            {
                ObjectStatus = eObjectStatus.Error;
                StatusErrorReason = Properties.Resources.AutoCorrect_Controller_NoVirtualController;
                AutoCorrectLog(StatusErrorReason);
            }
            //other AutoCorrect only work when station is running
            else if (Irc5Controller.SystemState == SystemState.Running)
            {
                //pc interface requires the PickMaster3, DeviceNet and IO board options
                bool pm3Status = ControllerOperation.CheckPickMaster3Option(VirtualController);
                // The option checks chain with &&, so checking stops at the first missing option
                // and a single message covers all three.
                bool dsStatus = pm3Status && ControllerOperation.CheckDeviceNetOption(VirtualController);
                bool pcintStatus = dsStatus && ControllerOperation.CheckIOBoardOption(VirtualController);

                if (!pcintStatus)
                {
                    ObjectStatus = eObjectStatus.Error;
                    StatusErrorReason = string.Format(Properties.Resources.AutoCorrect_Contorller_PM3OptionNotEnabled,
                      VirtualController.SystemName);
                    AutoCorrectLog(StatusErrorReason);
                }
                else if (Tasks.Count > 1 && !ControllerOperation.CheckMultiMoveOption(VirtualController))
                {
                    ObjectStatus = eObjectStatus.Error;
                    StatusErrorReason = string.Format(Properties.Resources.AutoCorrect_Contorller_MMOptionNotEnabled,
                       VirtualController.SystemName);
                    AutoCorrectLog(StatusErrorReason);
                }
            }

            // Task results run after the controller checks, and an error from them also marks the
            // controller as Error; Unchanged counts as no error.
            m_tasks.AutoCorrect();
            eAutoCorrectResult tasksResult = this.m_tasks.AutoCorrectResult;
            if (tasksResult != eAutoCorrectResult.Unchanged)
            {
                ObjectStatus = eObjectStatus.Error;
                AutoCorrectResult = tasksResult;
            }
        }

        public override void Dispose()
        {
            // The base is disposed first; the task disposal and unsubscribe that follow are
            // guarded so a failure is only logged.
            base.Dispose();

            try
            {
                m_tasks.Dispose(); //Must dispose all tasks
                //Remove all events;
                if (VirtualController != null)
                {
                    VirtualController.ConnectionChanged -= VirtualController_ConnectionChanged;
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLogDebug(ex);
            }
        }
        #endregion

        #region IExportToPM Members

        /// <summary>
        /// Return the x coordinate where the task will be exported to in Line Manager
        /// </summary>
        /// <returns></returns>
        public int GetPmXCoordinate()
        {
            if (this.Tasks.Count > 0)
            {
                // The controller is placed 40 to the right of the first task; for example, a task
                // at x 200 puts the controller at 240.
                const int BEZIER_LINE_TASK_OFFSET = 40;
                return Tasks[0].GetPmXCoordinate() + BEZIER_LINE_TASK_OFFSET;
            }
            return 0;
        }

        /// <summary>
        /// Return the Y coordinate where the task will be expoted to in Line Manager
        /// </summary>
        /// <returns></returns>
        public int GetPmYCoordinate()
        {
            if (this.Tasks.Count > 0)
            {
                // The controller is placed 100 below the first task; for example, a task at y 50
                // puts it at 150.
                const int BEZIER_LINE_TASK_OFFSET = 100;
                return Tasks[0].GetPmYCoordinate() + BEZIER_LINE_TASK_OFFSET;
            }
            return 0;
        }

        public void ExportToPMLine(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement ctrlElement = SaveObjectHead(dom, parentNode, "Irc5");
            XmlElement guiE = XmlHelper.AddElement(dom, ctrlElement, "Gui");
            XmlHelper.AddElement(dom, guiE, "X", GetPmXCoordinate());
            XmlHelper.AddElement(dom, guiE, "Y", GetPmYCoordinate());
            XmlHelper.AddElement(dom, guiE, "Width", 50); //default value;
            // The element name is written as it is spelled here, and the reader of the export
            // looks for this spelling.
            XmlHelper.AddElement(dom, guiE, "Heigth", 63); //default value;
            XmlHelper.AddElement(dom, guiE, "ShowName", "true");

            XmlElement robotsE = XmlHelper.AddElement(dom, ctrlElement, "Robots");
            foreach (LgTask task in Tasks)
            {
                XmlElement robotE = XmlHelper.AddElement(dom, robotsE, "Robot");
                // Each robot appears both under Robots by id and under Motion with task name and
                // id; both lists come from Tasks in the same order.
                XmlHelper.AddAttribute(dom, robotE, "Id", task.ID);
            }

            XmlElement motionE = XmlHelper.AddElement(dom, ctrlElement, "Motion");
            if (Irc5Controller != null)
                XmlHelper.AddElement(dom, motionE, "SystemId", Irc5Controller.SystemId);
            else
                XmlHelper.AddElement(dom, motionE, "SystemId", string.Empty);

            XmlHelper.AddElement(dom, motionE, "User", "Default User");
            XmlHelper.AddElement(dom, motionE, "Password", "robotics");
            foreach (LgTask task in Tasks)
            {
                XmlElement robotE = XmlHelper.AddElement(dom, motionE, "Robot");
                XmlHelper.AddElement(dom, robotE, "Task", task.Name);
                XmlHelper.AddElement(dom, robotE, "Id", task.ID);
            }
        }

        public void ExportToPMProject(XmlDocument dom, XmlElement parentNode)
        {
            throw new System.NotSupportedException();
        }
        #endregion
    }
}
