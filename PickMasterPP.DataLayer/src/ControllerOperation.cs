/*
 * Keeps one connected Controller per system ID in a static cache, and reads and writes controller
 * data through it: RAPID tasks, modules, work object and tool frames, I/O signals, mastership,
 * operating mode and RobotWare options. GetController is the entry point: it connects on a cache
 * miss under a lock, and GetControllers builds on it. The work object and tool helpers scan a
 * task's modules for a named RAPID data item and turn its pose into a Matrix4 with
 * Helper.GetFrameFromPose. They fall back to Matrix4.Identity when nothing is found. Unload
 * disposes and clears every cached controller, so controllers handed out earlier should not be
 * used after it.
 */
using System;
using System.Collections.Generic;
using DRAVEVIO.Robotics.Controllers;
using DRAVEVIO.Robotics.Controllers.RapidDomain;
using DRAVEVIO.Robotics.Controllers.IOSystemDomain;
using DRAVEVIO.Robotics.Controllers.Discovery;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Controllers;
using PickMasterPP.Common;
using DRAVEVIO.Robotics.RobotStudio;
namespace PickMasterPP.DataLayer
{
    public class ControllerOperation
    {
        #region"Class Member"
        
        /// <summary>
        /// Replaced with a new instance on every cache miss in GetController, and only assigned
        /// while _lockObject is held.
        /// </summary>
        static private NetworkScanner scanner = null;

        /// <summary>
        /// Entries are added only by GetController and are removed all together by Unload. A failed
        /// connection adds nothing, so the next call for the same ID tries again.
        /// </summary>
        private static Dictionary<Guid, Controller> controllerList = new Dictionary<Guid, Controller>();

        /// <summary>
        /// Guards controllerList and scanner in GetController and Unload only; the other methods
        /// read controllers without locking.
        /// </summary>
        private static object _lockObject = new object();
        #endregion

        #region"Class Method"
        /// <summary>
        /// Returns the cached controller when there is one; otherwise it connects, caches and
        /// returns it. Returns null after logging when any step throws.
        /// </summary>
        public static Controller GetController(Guid SystemID)
        {
            lock (_lockObject)
            {
                if (controllerList.ContainsKey(SystemID))
                {
                    return controllerList[SystemID];
                }
                else
                {
                    Controller controller = null;
                    try
                    {
                        scanner = new NetworkScanner();
                        // Find and Connect run inside the try, so any exception they throw ends in
                        // the catch below and leaves the cache unchanged.
                        controller = Controller.Connect(scanner.Find(SystemID), ConnectionType.RobotStudio, false);
                        // Reached only when Connect returned without throwing, so a failed attempt
                        // is never cached.
                        controllerList.Add(SystemID, controller);
                    }
                    catch (Exception ex)
                    {
                        Helper.OutputLogDebug(ex);
                        Helper.OutputLog(Properties.Resources.Controller_CannotConnectToVirtualController, LogMessageSeverity.Error);
                    }
                    // Still null here if the scan or the connection threw.
                    return controller;
                }

            }
        }

        /// <summary>
        /// Station controllers are skipped unless includeStnCtrl is true. References whose
        /// connection fails are left out, so the list can be shorter than
        /// ControllerManager.ControllerReferences.
        /// </summary>
        public static List<Controller> GetControllers(bool includeStnCtrl)
        {
            List<Controller> controllers = new List<Controller>();

            foreach (ControllerObjectReference objReference in ControllerManager.ControllerReferences)
            {
                if (includeStnCtrl == true || !ControllerManager.IsStationController(objReference.SystemId))
                {
                    Controller con = GetController(objReference.SystemId);

                    if (con != null)
                        controllers.Add(con);
                }
            }
            
            return controllers;
        }

        /// <summary>
        /// Returns null for a null controller, and also when the task lookup throws; in that case
        /// the exception is logged first.
        /// </summary>
        public static Task GetTask(Controller con, string taskName)
        {
            if (con == null)
                return null;
            try {
                return con.Rapid.GetTask(taskName);
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Linear scan with a case-sensitive name comparison; returns the first match, or null if
        /// no signal has that name.
        /// </summary>
        public static Signal ContainsSignal(SignalCollection sc, string sigName)
        {
            foreach (Signal s in sc)
            {
                if (s.Name == sigName)
                    return s;
            }

            return null;
        }

        /// <summary>
        /// Builds a new collection from the signals that pass the filter; signal types other than
        /// the six handled below are never added.
        /// </summary>
        public static SignalCollection GetSignals(SignalCollection sc, IOFilterTypes filter)
        {
            SignalCollection signals = new SignalCollection();
            foreach (Signal signal in sc)
            {
                switch (signal.Type)
                {
                    case SignalType.DigitalInput :
                        // A non-All filter passes when it has no bits outside the type's mask. For
                        // example, filter Digital keeps DigitalInput and DigitalOutput;
                        // Digital|Input keeps only DigitalInput; Input alone keeps digital, group
                        // and analog inputs.
                        if (filter == IOFilterTypes.All)
                            signals.Add(signal);
                        else if ((filter & (IOFilterTypes.Digital | IOFilterTypes.Input)) == filter)
                            signals.Add(signal);
                        break;
                    case SignalType.DigitalOutput :
                        if (filter == IOFilterTypes.All)
                            signals.Add(signal);
                        else if ((filter & (IOFilterTypes.Digital | IOFilterTypes.Output)) == filter)
                            signals.Add(signal);
                        break;
                    case SignalType.GroupInput:
                        if (filter == IOFilterTypes.All)
                            signals.Add(signal);
                        else if ((filter & (IOFilterTypes.Group | IOFilterTypes.Input)) == filter)
                            signals.Add(signal);
                        break;
                    case SignalType.GroupOutput:
                        if (filter == IOFilterTypes.All)
                            signals.Add(signal);
                        else if ((filter & (IOFilterTypes.Group | IOFilterTypes.Output)) == filter)
                            signals.Add(signal);
                        break;
                    case SignalType.AnalogInput:
                        if (filter == IOFilterTypes.All)
                            signals.Add(signal);
                        else if ((filter & (IOFilterTypes.Analog | IOFilterTypes.Input)) == filter)
                            signals.Add(signal);
                        break;
                    case SignalType.AnalogOutput:
                        if (filter == IOFilterTypes.All)
                            signals.Add(signal);
                        else if ((filter & (IOFilterTypes.Analog | IOFilterTypes.Output)) == filter)
                            signals.Add(signal);
                        break;
                }
            }
            return signals;
        }

        /// <summary>
        /// Returns null for a null controller. Unlike GetTask, exceptions from GetTasks are not
        /// caught here.
        /// </summary>
        public static Task[] GetTasksFromControll(Controller con)
        {
            if (con == null)
                return null;
            else
                return con.Rapid.GetTasks();
        }

        /// <summary>
        /// Returns null when the controller is null, the task name is null or empty, or the task
        /// cannot be found. Otherwise it returns whatever Task.GetModule gives for moduleName.
        /// </summary>
        public static Module GetModule(Controller con, string taskName, string moduleName)
        {
            if (con == null || string.IsNullOrEmpty(taskName))
                return null;

            Task t = GetTask(con, taskName);

            if (t == null)
                return null;

            return t.GetModule(moduleName);
        }

        /// <summary>
        /// Tries each module in turn. A null or empty moduleName means any module; otherwise names
        /// are compared case-insensitively through ToLower. An exception in one module is swallowed
        /// and the scan moves on, so a module without the data is skipped. The first item whose
        /// type is wobjdata wins, and wd stays WobjData.Empty when the result is false.
        /// </summary>
        public static bool GetWobjFromCtrl(Controller con, Task task, string moduleName, string Name, out WobjData wd)
        {
            wd = WobjData.Empty;
            if (con == null || task == null)
                return false;
            foreach (Module module in task.GetModules())
            {
                try
                {
                    if (!string.IsNullOrEmpty(moduleName) && module.Name.ToLower() != moduleName.ToLower())
                        continue;
                    RapidData data = module.GetRapidData(Name);
                    // The RAPID type name is lowered before the comparison, so any casing of
                    // wobjdata matches.
                    if (data.RapidType.ToLower() == "wobjdata")
                    {
                        wd = (WobjData)data.Value;
                        return true;
                    }
                }
                catch (Exception)
                {
                }
            }
            return false;
        }

        /// <summary>
        /// Searches all modules, since moduleName is null, and returns Identity when the work
        /// object is not found.
        /// </summary>
        public static Matrix4 GetWobjUserFrame(Controller con, Task task, string Name)
        {
            WobjData wd;
            if (GetWobjFromCtrl(con, task, null, Name, out wd))
            {
                return Helper.GetFrameFromPose(wd.Uframe);
            }
            else
                return Matrix4.Identity;
        }

        /// <summary>
        /// Same lookup as GetWobjUserFrame, but it returns the object frame instead of the user
        /// frame.
        /// </summary>
        public static Matrix4 GetWobjObjectFrame(Controller con, Task task, string Name)
        {
            WobjData wd;
            if (GetWobjFromCtrl(con, task, null, Name, out wd))
            {
                return Helper.GetFrameFromPose(wd.Oframe);
            }
            else
                return Matrix4.Identity;
        }


        /// <summary>
        /// The global frame is the user frame multiplied by the object frame. Each helper looks the
        /// work object up again, so modules are scanned twice. If it is not found, both factors are
        /// Identity and so is the result.
        /// </summary>
        public static Matrix4 GetWobjGlobalFrame(Controller con, Task task, string Name)
        {
            if (con == null || task == null)
                return Matrix4.Identity;
            Matrix4 uFrame = GetWobjUserFrame(con, task, Name);
            Matrix4 oFrame = GetWobjObjectFrame(con, task, Name);
            return (uFrame.Multiply(oFrame));
        }

        /// <summary>
        /// Updates every module that holds a wobjdata item named wobjName, with no early return, so
        /// duplicates in several modules are all overwritten. Lookup failures are ignored, but
        /// exceptions from the write itself are not caught here.
        /// </summary>
        public static void SetWobjFrame(Controller con, Task task, string wobjName, Matrix4 uFrame, Matrix4 oFrame)
        {
            if (con == null || task == null)
                return;
            foreach (Module module in task.GetModules())
            {
                // Reset for each module so that a match from an earlier module is never written
                // again.
                RapidData data = null;
                try
                {
                    data = module.GetRapidData(wobjName);
                }
                catch
                {
                }
                // Here the type name is compared exactly, without lowering, unlike in
                // GetWobjFromCtrl.
                if (data != null && data.RapidType == "wobjdata")
                {
                    WobjData wobj = (WobjData) data.Value;
                    // Translation components are narrowed from the matrix's values to float; the
                    // quaternion parts are copied from Matrix4.Quaternion.
                    wobj.Uframe = new Pose() 
                    { 
                        Trans = new Pos() 
                        { 
                            X = (float)uFrame.Translation.x,
                            Y = (float)uFrame.Translation.y,
                            Z = (float)uFrame.Translation.z
                        },
                        Rot = new Orient()
                        {
                            Q1 = uFrame.Quaternion.q1,
                            Q2 = uFrame.Quaternion.q2,
                            Q3 = uFrame.Quaternion.q3,
                            Q4 = uFrame.Quaternion.q4
                        }
                    };
                    wobj.Oframe = new Pose()
                    {
                        Trans = new Pos()
                        {
                            X = (float)oFrame.Translation.x,
                            Y = (float)oFrame.Translation.y,
                            Z = (float)oFrame.Translation.z
                        },
                        Rot = new Orient()
                        {
                            Q1 = oFrame.Quaternion.q1,
                            Q2 = oFrame.Quaternion.q2,
                            Q3 = oFrame.Quaternion.q3,
                            Q4 = oFrame.Quaternion.q4
                        }
                    };
                    // The changed frames take effect only through this assignment back to
                    // data.Value; editing wobj alone does not touch the controller.
                    data.Value = (IRapidData) wobj;
                }
            }
        }

        /// <summary>
        /// Same module scan and swallowing of exceptions as GetWobjFromCtrl, but the type must
        /// equal tooldata exactly. td stays ToolData.Empty when the result is false.
        /// </summary>
        public static bool GetToolDataFromCtrl(Controller con, Task task, string moduleName, string tdName, out ToolData td)
        {
            td = ToolData.Empty;
            if (con == null || task == null)
                return false;

            foreach (DRAVEVIO.Robotics.Controllers.RapidDomain.Module module in task.GetModules())
            {
                try
                {
                    if (!string.IsNullOrEmpty(moduleName) && module.Name.ToLower() != moduleName.ToLower())
                        continue;

                    DRAVEVIO.Robotics.Controllers.RapidDomain.RapidData data = module.GetRapidData(tdName);

                    if (data.RapidType == "tooldata")
                    {
                        td = (DRAVEVIO.Robotics.Controllers.RapidDomain.ToolData)data.Value;
                        return true;
                    }
                }
                catch (Exception ex)
                {
                }
            }

            return false;
        }

        /// <summary>
        /// Searches all modules for the tool and returns Identity when it is not found.
        /// </summary>
        public static Matrix4 GetToolFrameFromCtrl(Controller con, Task task, string Name)
        {
            ToolData td;
            if (GetToolDataFromCtrl(con, task, null, Name, out td))
            {
                return Helper.GetFrameFromPose(td.Tframe);
            }
            else
                return Matrix4.Identity;
        }

        /// <summary>
        /// Never returns null: a null controller gives an empty list. Otherwise it concatenates the
        /// per-task results of the Task overload, in task order.
        /// </summary>
        public static List<RapidData> GetRapid(Controller con, string rapidName)
        {   
            List<RapidData> rapidList = new List<RapidData>();

            if (con == null)
                return rapidList;

            foreach (Task ta in con.Rapid.GetTasks())
            {
                List<RapidData> rt = GetRapid(ta, rapidName);
                rapidList.AddRange(rt);
            }

            return rapidList;
        }

        /// <summary>
        /// Adds one entry for each module where the lookup returns non-null data; modules where
        /// GetRapidData throws are silently skipped. Returns an empty list for a null task.
        /// </summary>
        public static List<RapidData> GetRapid(Task tk, string rapidName)
        {
            List<RapidData> rapidList = new List<RapidData>();
            if (tk == null)
                return rapidList;

            foreach (Module md in tk.GetModules())
            {
                try
                {
                    RapidData rd = md.GetRapidData(rapidName); 
                    if (rd != null)
                        rapidList.Add(rd);
                }
                catch (Exception ex)
                {
                }
            }

            return rapidList;
        }

        /// <summary>
        /// There is no explicit null check; a null controller throws inside the try, which is
        /// logged, and null is returned, the same as for a missing signal.
        /// </summary>
        public static Signal GetSignalFromController(Controller con, string sigName)
        {
            try
            {
                return con.IOSystem.GetSignal(sigName);
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns null both for a null controller and when the I/O system call throws, so callers
        /// cannot tell these cases apart.
        /// </summary>
        public static SignalCollection GetSignalsFromController(Controller con, IOFilterTypes ioFilterType)
        {
            try
            {
                if (con != null)
                {
                    return con.IOSystem.GetSignals(ioFilterType);
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns 0 when the signal cannot be found, which tells that case apart from the 1 that a
        /// found non-group signal gives.
        /// </summary>
        public static uint GetSignalMaxValue(Controller con, string sigName)
        {
            Signal sg = GetSignalFromController(con, sigName);
            if (sg != null)
            {
                return GetSignalMaxValue(sg);
            }
            else
                return 0;
        }

        /// <summary>
        /// Group signals report GroupMaxValue. Every other non-null signal, analog included, is
        /// treated as one bit with a maximum of 1.
        /// </summary>
        public static uint GetSignalMaxValue(Signal sig)
        {
            if (sig == null)
                return 0;
            GroupSignal gsig = sig as GroupSignal;
            if (gsig != null)
            {
                return gsig.GroupMaxValue;
            }
            else
                return 1;
        }

        /// <summary>
        /// Returns 0 when the signal cannot be found.
        /// </summary>
        public static uint GetSignalBitLength(Controller con, string sigName)
        {
            Signal sg = GetSignalFromController(con, sigName);
            if (sg != null)
            {
                return GetSignalBitLength(sg);
            }
            else
                return 0;
        }

        /// <summary>
        /// Mirrors GetSignalMaxValue: group signals derive their width from GroupMaxValue, and any
        /// other signal counts as 1 bit.
        /// </summary>
        public static uint GetSignalBitLength(Signal sig)
        {
            if (sig == null)
                return 0;
            GroupSignal gsig = sig as GroupSignal;
            if (gsig != null)
            {
                return GetSignalBitFromMaxValue(gsig.GroupMaxValue);
            }
            else
                return 1;
        }

        /// <summary>
        /// Counts halvings until the value reaches 1 or less, which gives floor(log2(maxValue)) +
        /// 1. For example, 255 halves seven times (127, 63, 31, 15, 7, 3, 1) and gives 8, while 256
        /// gives 9. Both 0 and 1 give 1.
        /// </summary>
        static uint GetSignalBitFromMaxValue(uint maxValue)
        {
            uint ret = 1;
            while (true)
            {
                if (maxValue <= 1)
                    break;
                maxValue /= 2;
                ret += 1;
            }
            return ret;
        }

        /// <summary>
        /// Request the mastership of the controller
        /// </summary>
        /// <param name="con"></param>
        /// <returns></returns>
        public static Mastership RequestMasterShip(Controller con)
        {
            // Mastership is requested only in Auto mode; in any other mode null is returned
            // without a request. Null also comes back for a null controller or after a logged
            // failure.
            try
            {
                if (con == null)
                    return null;
                Mastership m = null;                
                if (con.OperatingMode == ControllerOperatingMode.Auto)
                {
                    m = Mastership.Request(con);
                }
                return m;
            }
            catch (Exception ex)
            {
                Helper.OutputLog("RequestMaterShip error " + ex.Message, LogMessageSeverity.Warning);
                return null;
            }
        }

        /// <summary>
        /// Returns true if the controller was already in Auto or ends up in Auto after the change
        /// attempt. Otherwise it returns false after logging.
        /// </summary>
        public static bool ForceControllerToAutoMode(Controller con)
        {
            if (con == null)
                return false;

            bool controllerOK = false;
            if (con.OperatingMode == ControllerOperatingMode.Auto)
            {
                controllerOK = true;
                Helper.OutputLog(string.Format(Properties.Resources.Controller_ControllerAlreadyInAutoMode, con.SystemName));
            }
            else
            {
                VirtualPanel vPanel = null;
                try 
                {
                    Helper.OutputLog(string.Format(Properties.Resources.Controller_ForcingControllerToAutoMode, con.SystemName));
                    // The virtual panel is attached only when a mode change is needed, and it is
                    // released in the finally block.
                    vPanel = VirtualPanel.Attach(con);
                    // The TimeSpan arguments are days, hours, minutes and seconds, so the change
                    // is given 5 seconds.
                    vPanel.ChangeMode(ControllerOperatingMode.Auto, new TimeSpan(0, 0, 0, 5));

                    // The mode is read again instead of assuming that ChangeMode succeeded.
                    if (con.OperatingMode == ControllerOperatingMode.Auto)
                    {
                        controllerOK = true;
                        // The success path logs the same resource message as the already-in-Auto
                        // path.
                        Helper.OutputLog(string.Format(Properties.Resources.Controller_ControllerAlreadyInAutoMode, con.SystemName));
                    }
                    else
                    {
                        Helper.OutputLog(string.Format(Properties.Resources.Controller_ForceControllerToAutoModeFailed, con.SystemName), LogMessageSeverity.Error);
                    }                    
                } 
                catch (DRAVEVIO.Robotics.GeneralException ge) 
                {
                    Helper.OutputLog(string.Format(Properties.Resources.Controller_ForceControllerToAutoModeFailed, con.SystemName) + ":" + ge.Message, LogMessageSeverity.Error);
                } 
                catch (DRAVEVIO.Robotics.TimeoutException te) 
                {
                    // A timeout goes only to the debug log, while the other failures go to the
                    // normal log.
                    Helper.OutputLogDebug(string.Format(Properties.Resources.Controller_ForceControllerToAutoModeFailed, con.SystemName) + ":" + te.Message, LogMessageSeverity.Error);
                } 
                catch
                {
                    Helper.OutputLog(string.Format(Properties.Resources.Controller_ForceControllerToAutoModeFailed, con.SystemName), LogMessageSeverity.Error);
                }
                finally
                {
                    // Disposing in finally releases the panel on every path, including after any
                    // of the catches.
                    if (vPanel != null)
                    {
                        vPanel.Dispose();
                    }
                }
            }

            return controllerOK;
        }

        /// <summary>
        /// clear the controllist
        /// </summary>
        public static void Unload()
        {
            // Disposes each cached controller and then empties the cache. If a Dispose throws,
            // Clear is skipped and the entries stay cached, with the exception logged.
            lock (_lockObject)
            {
                try
                {
                    foreach (Controller con in controllerList.Values)
                    {
                        con.Dispose();
                    }
                    controllerList.Clear();
                }
                catch (Exception ex)
                {
                    Helper.OutputLog(ex);
                }
            }
        }

        #region"Option Check"
        //to check if this controller has PickMaster 3 option 642-1
        public static bool CheckPickMaster3Option(Controller con)
        {
            // A null controller is reported as having the option; the other option checks below
            // behave the same way.
            if (con == null)
                return true;

            // With RobotWare major version 6 or later, only top-level option descriptions are
            // checked; with earlier versions, only sub-option descriptions are checked.
            for (int i = 0; i < con.RobotWare.Options.Count; i++)
            {
                RobotWareOption option = con.RobotWare.Options[i];
                if (con.RobotWare.Version.Major >= 6)
                {
                    if (IsOption(option.Description, "642-1"))
                        return true;
                }
                else if (option.SubOptions.Count > 0)
                {
                    for (int j = 0; j < option.SubOptions.Count; j++)
                    {
                        if (IsOption(option.SubOptions[j].Description, "642-1"))
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same search as CheckPickMaster3Option, but for the "709-1" marker.
        /// </summary>
        public static bool CheckDeviceNetOption(Controller con)
        {
            if (con == null)
                return true;

            for (int i = 0; i < con.RobotWare.Options.Count; i++)
            {
                RobotWareOption option = con.RobotWare.Options[i];
                if (con.RobotWare.Version.Major >= 6)
                {
                    if (IsOption(option.Description, "709-1"))
                        return true;
                }
                else if (option.SubOptions.Count > 0)
                {
                    for (int j = 0; j < option.SubOptions.Count; j++)
                    {
                        if (IsOption(option.SubOptions[j].Description, "709-1"))
                            return true;
                    }
                }
            }

            return false;
        }

        // to check if this controller has IO board 
        public static bool CheckIOBoardOption(Controller con)
        {
            if (con == null)
                return true;

            for (int i = 0; i < con.RobotWare.Options.Count; i++)
            {
                RobotWareOption option = con.RobotWare.Options[i];

                if(con.RobotWare.Version.Major >= 6)
                {
                    if (IsOption(option.Description, "One IO board") || IsOption(option.Description, "One I/O board") ||
                        IsOption(option.Description, "Two IO boards") || IsOption(option.Description, "Two I/O boards"))
                        return true;
                }
                else if (option.SubOptions.Count > 0)
                {
                    for (int j = 0; j < option.SubOptions.Count; j++)
                    {
                        RobotWareOption subOption = option.SubOptions[j];
                        // Versions before 6 are matched against a different set of spellings in
                        // the sub-options.
                        if (IsOption(subOption.Description, "1 IO board") || IsOption(subOption.Description, "2 IO boards"))
                            return true;
                    }                
                }

            }

            return false;
        }

        /// <summary>
        /// Passes when either "604-1" or "604-2" appears, using the same version split as the other
        /// checks.
        /// </summary>
        public static bool CheckMultiMoveOption(Controller con)
        {
            if (con == null)
                return true;

            for (int i = 0; i < con.RobotWare.Options.Count; i++)
            {
                RobotWareOption option = con.RobotWare.Options[i];

                if (con.RobotWare.Version.Major >= 6)
                {
                    if (IsOption(option.Description, "604-1") || IsOption(option.Description, "604-2"))
                        return true;
                }
                else if (option.SubOptions.Count > 0)
                {
                    for (int j = 0; j < option.SubOptions.Count; j++)
                    {
                        RobotWareOption subOption = option.SubOptions[j];
                        if (IsOption(subOption.Description, "604-1") || IsOption(subOption.Description, "604-2"))
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Case-sensitive substring test, so a name such as "604-1" also matches inside a longer
        /// description that contains it.
        /// </summary>
        public static bool IsOption(string OptionDescription, string OptionName)
        {
            if (OptionDescription.Contains(OptionName))
                return true;

            return false;
        }

        #endregion
        #endregion
    }
}
