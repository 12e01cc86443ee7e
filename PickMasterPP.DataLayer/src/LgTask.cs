/*
 * Models one robot task on a controller. It wraps an RsTask, or only the task's name when no task
 * object exists, and owns the tool mounted on that robot plus the conveyor and indexed work areas
 * it serves. Each task gets a display name that no other task in the project shows. Removing the
 * task fires a handler that takes its conveyor work areas off their conveyors and removes the
 * virtual tool from the station. The base-frame methods compare the robot's base frame with the
 * mechanism's placement in the station and push it to the controller, and AutoCorrect turns a
 * missing task, a base-frame mismatch or a missing tool into an error status.
 */
using System;
using System.Xml;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using System.Threading.Tasks;
using DRAVEVIO.Robotics.RobotStudio;
using PickMasterPP.Common;

namespace PickMasterPP.DataLayer
{
    public class LgTask : BaseObject, ISerXML, IExportToPM
    {
        #region private variables

        private RsTask m_task;
        private LgTool m_tool;
        /// <summary>
        /// Set by CheckBaseFrame and read by AutoCorrect, which reports a calibration error while
        /// it is true.
        /// </summary>
        public bool RobBaseFrameChanged { get; set; }

        private LgConvWACollection m_convWAs = new LgConvWACollection();
        private LgIxWACollection m_ixWAs = new LgIxWACollection();
        public string DisplayName { get; set; }
        #endregion
        #region properties
        public LgController ParentCtrl
        {
            get { return m_parent as LgController; }
        }

        public RsIrc5Controller Irc5Controller
        {
            // Goes through ParentCtrl, so it needs the parent to be an LgController.
            get { return ParentCtrl.Irc5Controller; }
        }

        public RsTask Task
        {
            get
            {
                return m_task;
            }
            set
            {
                m_task = value;
            }
        }

        public LgTool Tool
        {
            get
            {
                return m_tool;
            }
            set
            {
                // Assigning a tool makes this task its parent; assigning null clears the tool and
                // leaves the old one untouched.
                m_tool = value;
                if (m_tool != null)
                {
                    m_tool.Parent = this;
                }
            }
        }

        public LgConvWACollection ConvWAs
        {
            get
            {
                return m_convWAs;
            }
        }

        public LgIxWACollection IxWAs
        {
            get
            {
                return m_ixWAs;
            }
        }
        #endregion
        #region constructor
        public LgTask(LgController lgCon, object task)
        {
            #region set basic properties
            // An argument that is neither an RsTask nor a string leaves both the task and the Name
            // empty.
            if (task is RsTask)
            {
                m_task = task as RsTask;
                Name = m_task.Name;
                // don't need to set DisplayName here, cause we didn't load the old displayname
            }

            if (task is string)
            {
                m_task = null;
                Name = task as string;
                // don't need to set DisplayName here, cause we didn't load the old displayname
            }

            #endregion

            // The parent is set through the field. Both WA collections get this task as parent, so
            // WAs added with assignParent point back here.
            m_parent = lgCon;
            m_convWAs.Parent = this;
            m_ixWAs.Parent = this;

            m_tool = null;
            
            // DisplayName has never been set at this point, so a fresh numbered name is always
            // generated; LoadData can later replace it with a saved one.
            if (String.IsNullOrEmpty(DisplayName))
            {
                DisplayName = GetUnusedDisplayName();
            }

            // Because this handler is subscribed, FireObjectRemoved always finds a handler and so
            // always triggers the project's AutoCorrect.
            ObjectRemoved += new EventHandler(LgTask_ObjectRemoved);

            RobBaseFrameChanged = false;
        }

        /// <summary>
        /// Same setup as the object overload, for a known RsTask; it reads task.Name, so the task
        /// must not be null.
        /// </summary>
        public LgTask(LgController lgCon, RsTask task)
        {
            m_task = task;
            Name = m_task.Name;
            // don't need to set DisplayName here, cause we didn't load the old displayname

            m_parent = lgCon;
            m_convWAs.Parent = this;
            m_ixWAs.Parent = this;

            m_tool = null;

            // if this is a new created task, create a default displayname for it
            if (String.IsNullOrEmpty(DisplayName))
            {
                DisplayName = GetUnusedDisplayName();
            }

            ObjectRemoved += new EventHandler(LgTask_ObjectRemoved);

            RobBaseFrameChanged = false;
        }

        /// <summary>
        /// Same setup for a task known only by name, with no RsTask attached.
        /// </summary>
        public LgTask(LgController lgCon, string taskName)
        {
            m_task = null;
            Name = taskName;
            // don't need to set DisplayName here, cause we didn't load the old displayname

            m_parent = lgCon;
            m_convWAs.Parent = this;
            m_ixWAs.Parent = this;

            m_tool = null;

            if (String.IsNullOrEmpty(DisplayName))
            {
                DisplayName = GetUnusedDisplayName();
            }
            ObjectRemoved += new EventHandler(LgTask_ObjectRemoved);

            RobBaseFrameChanged = false;
        }




        #endregion

        #region private methods

        /// <remarks>
        /// Create a default display name for LgTask from the display name pattern, where {0} is created by auto-increment.
        /// Loop all available LgTasks in the project, if there is any task with the same displayed name, generate a new displayed name.
        /// </remarks>
        private string GetUnusedDisplayName()
        {
            int index = 0;
            bool bIsValidName;
            string displayName;
            
            do
            {
                // The index starts at 1 and rises until no task in the project shows the formatted
                // name; if the names for 1 and 2 are taken, the name for 3 is returned.
                displayName = String.Format(Properties.Resources.Task_DisplayNamePattern, ++index);
                bIsValidName = true;   // true at start

                // The task list is fetched again for every candidate name.
                var allTasks = PPProject.Project.GetAllTasks();
                foreach (LgTask task in allTasks)
                {
                    if (task.DisplayName == displayName)
                    {
                        bIsValidName = false;
                        break;
                    }
                }
            } while (!bIsValidName);

            return displayName;
        }

        private void LgTask_ObjectRemoved(object sender, EventArgs e)
        {
            // make sure all disconnected convWAs are not in the conveyor
            foreach (LgConvWA convWA in ConvWAs)
            {
                // Takes each of this task's conveyor WAs out of its conveyor's own list, so the
                // conveyor no longer refers to a WA of a removed task.
                if (convWA.Conveyor != null)
                {
                    convWA.Conveyor.ConvWAs.Remove(convWA);
                }
            }

            if(Tool != null && Tool.VirtualTool != null)
            {
                // The virtual tool graphic leaves the station together with the task.
                Helper.RemoveGCFromStn(Tool.VirtualTool);
            }
        }

        public void ReplaceRsTask(RsTask task)
        {
            // Order matters here. DetachTool works on the current Task, so it must run before
            // m_task changes, and AttachTool must run afterwards, on the new task.
            if (m_tool != null && m_tool.VirtualTool != null)
            {
                DetachTool();
                m_task = task;
                AttachTool(m_tool.VirtualTool);
            }
            else
            {
                m_task = task;
            }
        }
        #endregion

        #region Add/Remove comp
        public void AddConveyorWA(LgConvWA convWA)
        {
            if (convWA != null)
            {
                // The WA records this task before joining ConvWAs; a WA already there (by Equals)
                // is not added a second time.
                convWA.RefTask = this;
                ConvWAs.Add(convWA);
            }
        }

        public void RemoveConveyorWA(LgConvWA convWA)
        {
            // Only fires the removal event and notifies the project; taking the WA out of ConvWAs
            // is left to the event's handlers.
            convWA.FireObjectRemoved();
            PPProject.Project.SendWACollectionChanged();
        }

        public void AddIxWA(LgIxWA ixWA)
        {
            if (ixWA != null)
            {
                ixWA.RefTask = this;
                IxWAs.Add(ixWA);
            }
        }

        public void RemoveIxWA(LgIxWA ixWA)
        {
            ixWA.FireObjectRemoved();
            PPProject.Project.SendWACollectionChanged();
        }

        public void AttachTool(GraphicComponent newGcTool)
        {
            // Mounts the graphic on the task's robot, then makes it visible.
            Helper.AttachTool(Task, newGcTool);
            newGcTool.Visible = true;
        }

        public void DetachTool()
        {
            // There is nothing to detach without a tool, its graphic or a task.
            if (m_tool == null || m_tool.VirtualTool == null || Task == null)
                return;

            Helper.DetachTool(Task, m_tool.VirtualTool);

            Helper.OutputLog(string.Format(PickMasterPP.DataLayer.Properties.Resources.Tool_ToolDeattachedToRobot, m_tool.VirtualTool.Name, Task.Name), LogMessageSeverity.Information);
            // After detaching, the tool is logged and its graphic is moved below ground level.
            Helper.SetGCBelowGround(m_tool.VirtualTool);
        }
        #endregion

        public override void CloneFrom(BaseObject bo)
        {
            base.CloneFrom(bo);

            LgTask lgTask = bo as LgTask;
            if (lgTask != null)
            {
                // The RsTask is shared, not copied, and the existing Tool is updated in place from
                // the source's tool.
                Task = lgTask.Task;

                Tool.CloneFrom(lgTask.Tool);
            }
        }

        public override string ToString()
        {
            return DisplayName;
        }

        public override bool Equals(object obj)
        {
            // Reference equality is checked first; otherwise two tasks are equal when they wrap
            // the same non-null RsTask. Collections that use Contains therefore treat such tasks
            // as duplicates.
            if (base.Equals(obj))
                return true;

            LgTask lgTask = obj as LgTask;
            if(lgTask != null && lgTask.Task != null && lgTask.Task == Task)
                return true;

            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public void RefreshDataByStationGc()
        {
            Station stn = Helper.GetStation();
            if (stn == null)
                return;
            var smart = Helper.GetSCFromStationByUniqueID(PPProject.Project.SCLineUniqueId);
            if (smart == null)
                return;

            // Detaches the tool when its graphic is found neither among the smart component's
            // children nor among the station's top-level components. A missing station or smart
            // component skips the check.
            if (Tool != null && !smart.ChildInstances.Contains(Tool.VirtualTool) && !stn.GraphicComponents.Contains(Tool.VirtualTool))
            {
                DetachTool();
            }
        }

        public async Task SetBaseFrame(bool restart, Mechanism robMechanism)
        {
           try
            {
                // Returns without doing anything when no robot mechanical unit belongs to this
                // task; exceptions reach the caller.
                RsMechanicalUnit robMu = GetRobMechanicalUnit();
                if (robMu == null)
                    return;
                // Writes the frame computed by GetRobBaseFrame, passing restart through to the
                // controller call.
                await robMu.SetBaseFrameAsync(GetRobBaseFrame(), restart);
            }
           catch (Exception)
           {
               throw;
           }
        }
        
        public void CheckBaseFrame()
        {
            RsMechanicalUnit robMu = GetRobMechanicalUnit();
            if (robMu != null)
            {
                // Compared with a tolerance of 0.0001. A mismatch sets the flag and the Error
                // status with the calibration reason; a match clears the flag and sets Correct.
                // With no matching unit nothing changes.
                if (!GetRobBaseFrame().AlmostEquals(robMu.BaseFrame.Matrix,0.0001))
                {
                    RobBaseFrameChanged = true;
                    ObjectStatus = eObjectStatus.Error;
                    StatusErrorReason = PickMasterPP.DataLayer.Properties.Resources.Robot_BaseFrameNeedsCalibration;
                }
                else
                { 
                    RobBaseFrameChanged = false;
                    ObjectStatus = eObjectStatus.Correct;
                }
            }
        }

        private DRAVEVIO.Robotics.Math.Matrix4 GetRobBaseFrame()
        {
            DRAVEVIO.Robotics.Math.Matrix4 mt = DRAVEVIO.Robotics.Math.Matrix4.Identity;
            RsMechanicalUnit mu = GetRobMechanicalUnit();
            if (mu != null)
            {
                DRAVEVIO.Robotics.Math.Matrix4 robM = mu.BaseFrame.Matrix;
                DRAVEVIO.Robotics.Math.Matrix4 glM = mu.BaseFrame.GlobalMatrix; //它取应是local到global的矩阵
                glM = glM.Inverse();
                // The result is robM * (inverse(glM) * mechanism global matrix): the mechanism's
                // current placement relative to the base frame's global matrix, combined with the
                // unit's base-frame matrix. With no matching unit it stays the identity.
                mt = robM.Multiply(glM.Multiply(Task.Mechanism.Transform.GlobalMatrix));
            }

            return mt;
        }

        public RsMechanicalUnit GetRobMechanicalUnit()
        {
            RsMechanicalUnit robMu = null;

            // Picks the first robot-type unit whose mechanism's task has the same name as this
            // task; matching is by Name, not by the RsTask reference.
            foreach (RsMechanicalUnit mu in ParentCtrl.Irc5Controller.MechanicalUnits)
            {
                if (mu.MechanicalUnitType  == MechanicalUnitType.Robot)
                {
                    if (mu.Mechanism != null)
                    {
                        if (mu.Mechanism.Task != null && mu.Mechanism.Task.Name == this.Name)
                        {
                            robMu = mu;
                            return robMu;
                        }
                    }

                }
            }
            return null;

        }

        #region xml
        #region Load Data
        public LoadError LoadData(XmlNode conNode, object objectPool)
        {
            if (conNode == null)
                return LoadError.None;

            // Expects a "Tasks" child under the controller node and reads only the entry whose
            // Name attribute equals this task's Name. Other entries are ignored, and with no match
            // the task is left unchanged.
            XmlNodeList nodeList = conNode.SelectSingleNode("Tasks").SelectNodes("Task");
            foreach (XmlNode subNode in nodeList)
            {
                string taskName = XmlHelper.ReadAttributeString(subNode, "Name");
                if (Name == taskName)
                {
                    XmlNode robotNode = subNode.SelectSingleNode("Robot");
                    // The Robot element's head overwrites Name and ID with the saved values, which
                    // restores the saved identity.
                    LoadObjectHead(robotNode);

                    /*
                     * Normally, the new saved project has already had a default displayed unique name displayed by Pm.
                     * But for the compatibility with no version checking issue, we need to check if there was no names for some robots,
                     * we need to create a default one for them. This'd better be done when the robots were loaded.
                     * In other word, when every robot was created (probably from project - station) by PM.
                     */
                    string displayName = XmlHelper.ReadAttributeString(subNode, "DisplayName", string.Empty);
                    // An empty or missing attribute keeps the generated display name.
                    if (displayName != string.Empty)
                    {
                        // This teach robot has been assgined a name created by RS.
                        DisplayName = displayName;
                    }

                    XmlNode toolNode = robotNode.SelectSingleNode("Tool");
                    if (toolNode != null)
                    {
                        // A saved Tool element replaces any current tool with a new one parented
                        // to this task.
                        m_tool = new LgTool(this, 1, 1);
                        m_tool.LoadData(toolNode, null);
                    }

                    // Both WA collections read their entries from the same Robot element.
                    m_convWAs.LoadData(robotNode, null);
                    m_ixWAs.LoadData(robotNode, null);
                }
            }
            return LoadError.None;
        }
        #endregion
        #region Save
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            try
            {
                // Writes only the Robot element with its tool and WAs; the surrounding Task
                // element and the DisplayName attribute that LoadData reads are not written here.
                // Any exception is logged, and whatever was already appended stays in the
                // document.
                XmlElement taskNode = SaveObjectHead(dom, parentNode, "Robot");
                if (Tool != null)
                {
                    Tool.Save(dom, taskNode);
                }
                m_convWAs.Save(dom, taskNode);
                m_ixWAs.Save(dom, taskNode);
            }
            catch (Exception ee)
            {
                Helper.OutputLog(ee);
            }
        }
        #endregion
        #endregion

        #region export to PM
        #region Line

        public int GetPmXCoordinate()
        {
            if (ConvWAs.Count > 0)
            {
                // The X position is 50 less than that of the first conveyor WA, or else of the
                // first indexed WA, and 0 with neither; a conveyor WA at X 400 gives 350.
                return ConvWAs[0].GetPmXCoordinate() - 50;
            }
            else if (IxWAs.Count > 0)
            {
                return IxWAs[0].GetPmXCoordinate() - 50;
            }
            else
            {
                return 0;
            }
        }

        public int GetPmYCoordinate()
        {
            if (ConvWAs.Count > 0)
            {
                // Same rule as GetPmXCoordinate, on the Y axis.
                return ConvWAs[0].GetPmYCoordinate() - 50;
            }
            else if (IxWAs.Count > 0)
            {
                return IxWAs[0].GetPmYCoordinate() - 50;
            }
            else
            {
                return 0;
            }
        }
        #endregion
        #endregion

        #region Auto Correct
        public override void AutoCorrect()
        {
            // any changes here, please also looking at LgDevice.AutoCorrect()
            base.AutoCorrect();
            // Cleared so that a reason from an earlier pass does not survive once the checks pass.
            StatusErrorReason = "";

            if (m_tool != null)
            {
                // The tool and the WA collections are corrected first, whatever this task's own
                // result turns out to be.
                m_tool.AutoCorrect();                
            }

            m_ixWAs.AutoCorrect();
            m_convWAs.AutoCorrect();

            // The checks run in order and the first failure wins: no task, no mechanism, or a
            // mechanism no longer found by its unique ID; then an uncalibrated base frame; then
            // WAs assigned without a tool.
            if (Task == null || Task.Mechanism == null ||
                Helper.GetMechanismByUniqueId(Task.Mechanism.UniqueId) == null)
            {
                ObjectStatus = eObjectStatus.Error;
                StatusErrorReason = Properties.Resources.AutoCorrect_Task_NoVirtualTask;
                AutoCorrectLog(StatusErrorReason);
                return;
            }
            else if (RobBaseFrameChanged)
            {
                ObjectStatus = eObjectStatus.Error;
                StatusErrorReason = PickMasterPP.DataLayer.Properties.Resources.Robot_BaseFrameNeedsCalibration;
                AutoCorrectLog(StatusErrorReason);
                return;
            }
            else if (m_convWAs.Count > 0 || m_ixWAs.Count > 0)
            {
                if (m_tool == null)
                {
                    ObjectStatus = eObjectStatus.Error;
                    StatusErrorReason = PickMasterPP.DataLayer.Properties.Resources.Tool_IsMissing;
                    AutoCorrectLog(StatusErrorReason);
                    return;
                }
            }

            // Reached only when every check has passed.
            ObjectStatus = eObjectStatus.Correct;
        }
        #endregion
        #region Dispose
        public override void Dispose()
        {
            base.Dispose();

            // The base Dispose does nothing; only the tool is disposed here, and the WA
            // collections are left alone.
            if (m_tool != null)
            {
                m_tool.Dispose();
            }
        }
        #endregion


        #region IExportToPM

        public void ExportToPMLine(System.Xml.XmlDocument dom, System.Xml.XmlElement parentNode)
        {
            XmlElement robotNode = XmlHelper.AddElement(dom, parentNode, "Robot");
            // The exported name is DisplayName, not Name, while the Id stays the internal GUID.
            XmlHelper.AddAttribute(dom, robotNode, "Name", DisplayName);
            XmlHelper.AddAttribute(dom, robotNode, "Id", ID);

            XmlElement guiNode = XmlHelper.AddElement(dom, robotNode, "Gui");
            // The position comes from the WA-relative coordinates; the size and the remaining
            // style elements are fixed values.
            XmlHelper.AddElement(dom, guiNode, "X", GetPmXCoordinate());
            XmlHelper.AddElement(dom, guiNode, "Y", GetPmYCoordinate());
            XmlHelper.AddElement(dom, guiNode, "Width", 130);
            XmlHelper.AddElement(dom, guiNode, "Heigth", 130);
            XmlHelper.AddElement(dom, guiNode, "ShowName", "true");

            // Links the robot to its controller through the controller's ID.
            XmlHelper.AddElement(dom, robotNode, "Controller", ParentCtrl.ID);

            XmlHelper.AddElement(dom, robotNode, "Width", 6);
            XmlHelper.AddElement(dom, robotNode, "Color", 1447587);
            XmlHelper.AddElement(dom, robotNode, "ShowIcon", "true");
            XmlHelper.AddElement(dom, robotNode, "Type", 1);
        }

        public void ExportToPMProject(System.Xml.XmlDocument dom, System.Xml.XmlElement parentNode)
        {
            // Tasks do not provide a project export; calling this always throws.
            throw new NotSupportedException();
        }

        #endregion
    }
}
