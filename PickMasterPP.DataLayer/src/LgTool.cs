/*
 * Models the pick tool of a robot task: a station graphic component, one payload (mass, center of
 * gravity, inertia) shared by all its activators, and the list of those activators. The tool hangs
 * under an LgTask through its parent and is built with the default load and a single activator.
 * CloneFrom copies it, and Save and LoadData map it to a Tool XML element whose ToolActivator
 * children serialize themselves. SaveToolAsLibrary and ImportTool move it through an .rslib copy
 * plus that XML. SetTooldataInVirtualController writes every activator's TCP and the shared load
 * into RAPID tooldata, and AutoCorrect marks the tool as an error when its load, IO maps or
 * station component are not usable.
 */
using System;
using System.Linq;
using DRAVEVIO.Robotics.Math;
using System.Xml;
using System.IO;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.Controllers;
using DRAVEVIO.Robotics.Controllers.RapidDomain;
using PickMasterPP.Common;

namespace PickMasterPP.DataLayer
{
    /// <summary>
    /// Tool of one task, with a single payload for all activators; its parent is expected to be the
    /// owning LgTask, which RefTask and the removal handler rely on.
    /// </summary>
    [Serializable]
    public class LgTool : BaseObject, ISerXML
    {
        /// <summary>
        /// Graphic component in the station that shows this tool. Writing through VirtualTool
        /// removes the previous component from the station, while LoadData and ImportTool write
        /// this field directly, so nothing is removed on those paths.
        /// </summary>
        public GraphicComponent m_virtualTool;

        /// <summary>
        /// Null when the parent is missing or is not an LgTask, because of the as-cast.
        /// </summary>
        public LgTask RefTask
        {
            get 
            {
                return m_parent as LgTask;
            }
        }

        public GraphicComponent VirtualTool
        {
            get { return m_virtualTool; }
            set {
                // A replacement only takes effect when the value differs, so assigning the same
                // component again does not remove it from the station.
                if (m_virtualTool != value)
                {
                    if (m_virtualTool != null)
                    {
                        Helper.RemoveGCFromStn(m_virtualTool);
                    }
                    m_virtualTool = value;
                }
            }
        }

        private bool _useDefaultLoad;
        /// <summary>
        /// Turning this on overwrites mass, center of gravity and inertia with the defaults 1, (0,
        /// 0, 0.1) and zero. Turning it off only clears the flag and leaves the current load values
        /// in place.
        /// </summary>
        public bool UseDefaultLoad
        {
            get
            {
                return _useDefaultLoad;
            }
            set
            {
                if(value)
                {
                    m_mass = 1;
                    m_cog = new Vector3(0, 0, 0.1);
                    m_inertia = Vector3.ZeroVector;
                }
                _useDefaultLoad = value;
            }
        }

        private float m_mass;
        /// <summary>
        /// Gets or sets the mass in kg
        /// </summary>
        public float Mass
        {
            get { return m_mass; }
            set { m_mass = value; }
        }

        private Vector3 m_cog = new Vector3();
        /// <summary>
        /// Gets or sets the center of gravity in mm
        /// </summary>
        public Vector3 Cog
        {
            get { return m_cog; }
            set { m_cog = value; }
        }

        private Vector3 m_inertia;
        /// <summary>
        /// MomentOfInertia
        /// </summary>
        public Vector3 Inertia
        {
            get { return m_inertia; }
            set { m_inertia = value; }
        }

        /// <summary>
        /// Created with the field, so Activators is never null; the constructor sets its parent to
        /// this tool.
        /// </summary>
        LgToolActivatorCollection m_activators = new LgToolActivatorCollection();

        public LgToolActivatorCollection Activators
        {
            get { return m_activators; }
        }
        #region Constructors

        /// <summary>
        /// Default constructors for deserialization
        /// </summary>
        public LgTool()
        {
        }

        /// <summary>
        /// Creates a tool with the default load and one activator.
        /// </summary>
        /// <param name="lgTask">The task the tool belongs to</param>
        /// <param name="actIndex">Index used for the tooldata name of the activator</param>
        /// <param name="signalIndex">Index used for the default signals of the activator</param>
        public LgTool(LgTask lgTask,int actIndex,int signalIndex)
        {
            Parent = lgTask;
            m_virtualTool = null;
            // Name is taken before the activator is created so it is set when the activator asks
            // for its own unused name.
            Name = GetUnusedName();
            // Subscribed before any activator exists, so removing the tool always runs the cleanup
            // in LgTool_ObjectRemoved.
            ObjectRemoved += LgTool_ObjectRemoved;
            m_activators.Parent = this;
            // Set through the property so the default mass, center of gravity and inertia are
            // written too.
            UseDefaultLoad = true;
            // The activator gets its tooldata name from actIndex and its grip and release outputs
            // from signalIndex, e.g. actIndex 2 and signalIndex 3 give PickAct2, doVacuum3 and
            // doBlow3.
            LgToolActivator activator = new LgToolActivator(this,actIndex,signalIndex);
            Activators.Add(activator);
        }
        public LgTool Clone()
        {
            // The parameterless constructor leaves the virtual tool null, so the setter in
            // CloneFrom has nothing to remove from the station.
            LgTool tool = new LgTool();
            tool.CloneFrom(this);
            return tool;
        }
        public override void CloneFrom(BaseObject bo)
        {
            base.CloneFrom(bo);
            LgTool curBo = bo as LgTool;

            if (curBo == null)
                return;
            // The copy gets a fresh GUID, so it is a distinct object even though it shares the
            // parent and the station component of the source.
            ID = System.Guid.NewGuid().ToString();
            Parent = curBo.Parent;
            VirtualTool = curBo.VirtualTool;

            Cog = curBo.Cog;
            Inertia = curBo.Inertia;
            Mass = curBo.Mass;
            // Applied after mass, center of gravity and inertia are copied, so when the source
            // uses the default load the copy ends with the default values.
            UseDefaultLoad = curBo.UseDefaultLoad;
           
            Activators.Clear();
            // Each source activator is rebuilt as a new activator owned by this tool; the
            // placeholder indices 1, 1 are replaced by the cloned data, but the activator keeps
            // the source ID.
            foreach (LgToolActivator activator in curBo.Activators)
            {
                //Create fake activator, which will be overried as params are cloned
                LgToolActivator _activator = new LgToolActivator(this,1,1);
                _activator.CloneFrom(activator);
                this.Activators.Add(_activator);
            }
        }
        #endregion

        /// <summary>
        /// Set tooldata in the VC to the data of the current tool
        /// </summary>
        public void SetTooldataInVirtualController()
        {
            // Does nothing without a virtual controller; RefTask and its controller are
            // dereferenced without a check, outside the try block.
            if (RefTask.ParentCtrl.VirtualController != null)
            {
                try
                {
                    // Logs on with the default user before any RAPID data is read or written.
                    RefTask.ParentCtrl.VirtualController.Logon(UserInfo.DefaultUser);

                    foreach (LgToolActivator activator in Activators)
                    {
                        // Each activator has its own try block, so a failure for one activator is
                        // logged and the remaining activators are still written.
                        try
                        {
                            RapidData rapidData = null;
                            // Looks only for global data symbols of type tooldata named after the
                            // activator's ToolDataName, module by module in the RAPID task with
                            // the task's name; the first module that has a match supplies the
                            // data.
                            RapidSymbolSearchProperties searchProperties = RapidSymbolSearchProperties.CreateDefault();
                            searchProperties.Types = SymbolTypes.Data;
                            searchProperties.LocalSymbols = false;
                            foreach (Module curModule in RefTask.ParentCtrl.VirtualController.Rapid.GetTask(RefTask.Name).GetModules())
                            {
                                var symbols = curModule.SearchRapidSymbol(searchProperties, "tooldata", activator.ToolDataName);

                                if (symbols.Length > 0)
                                {
                                    rapidData = curModule.GetRapidData(symbols[0]);
                                    break;
                                }
                            }

                            // Nothing is written when no matching symbol was found or its value is
                            // not a ToolData.
                            if ((rapidData != null) && (rapidData.Value is ToolData))
                            {
                                ToolData data = (ToolData)rapidData.Value;
                                // The TCP translation and quaternion come from the activator's own
                                // frame, while the load written below is the tool-wide one, so
                                // every activator gets the same payload.
                                data.Tframe.Trans.X = (float)activator.TcpFrame.Translation.x;
                                data.Tframe.Trans.Y = (float)activator.TcpFrame.Translation.y;
                                data.Tframe.Trans.Z = (float)activator.TcpFrame.Translation.z;

                                data.Tframe.Rot.Q1 = (float)activator.TcpFrame.Quaternion.q1;
                                data.Tframe.Rot.Q2 = (float)activator.TcpFrame.Quaternion.q2;
                                data.Tframe.Rot.Q3 = (float)activator.TcpFrame.Quaternion.q3;
                                data.Tframe.Rot.Q4 = (float)activator.TcpFrame.Quaternion.q4;

                                // Robhold is set because the tool is carried by the robot, and the
                                // axes of moment are written as the identity quaternion (1, 0, 0,
                                // 0), so the inertia components apply along the tool load frame.
                                data.Robhold = true;
                                data.Tload.Mass = Mass;
                                data.Tload.Cog.X = (float)Cog.x;
                                data.Tload.Cog.Y = (float)Cog.y;
                                data.Tload.Cog.Z = (float)Cog.z;
                                data.Tload.Aom.Q1 = 1;
                                data.Tload.Aom.Q2 = 0;
                                data.Tload.Aom.Q3 = 0;
                                data.Tload.Aom.Q4 = 0;
                                data.Tload.Ix = (float)Inertia.x;
                                data.Tload.Iy = (float)Inertia.y;
                                data.Tload.Iz = (float)Inertia.z;

                                // Writing RAPID data needs mastership; it is requested only when
                                // the controller is not already master and released when the using
                                // block ends.
                                if (!RefTask.ParentCtrl.VirtualController.Rapid.IsMaster)
                                {
                                    using (Mastership mast = Mastership.Ensure(RefTask.ParentCtrl.VirtualController.Rapid))
                                    {
                                        rapidData.Value = data;
                                    }
                                }
                                else
                                {
                                    rapidData.Value = data;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Helper.OutputLog(ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Helper.OutputLog(ex);
                }
            }
        }

        /// <summary>
        /// Load the tool data from an Xml node
        /// </summary>
        /// <param name="node"></param>
        public LoadError LoadData(XmlNode node, Object objectPool)
        {
            if (node == null)
            {
                return LoadError.None;
            }            
            // Reads the common object header before the tool's own attributes.
            LoadObjectHead(node);

            string IDGCTool = XmlHelper.ReadAttributeString(node, "IDGCTool", String.Empty);
            // The station component is looked up by the unique ID written by Save.
            m_virtualTool = Helper.GetGCFromStationByUniqueID(IDGCTool);

            m_mass = XmlHelper.ReadAttributeFloat(node, "Mass", 0.01f);
            // With DefaultLoad true the setter replaces the mass read above with 1, while the
            // center of gravity and inertia read next overwrite the defaults, so only the mass is
            // forced.
            UseDefaultLoad = XmlHelper.ReadAttributeBool(node, "DefaultLoad", false);

            XmlNode cogNode = node.SelectSingleNode("CenterOfGravity");
            m_cog = XmlHelper.ReadAttributeVector3(cogNode as XmlElement);

            XmlNode moiNode = node.SelectSingleNode("MomentOfInertia");
            m_inertia = XmlHelper.ReadAttributeVector3(moiNode as XmlElement);

            //Read the different Activators
            Activators.Clear();
            // Activators may sit inside a ToolActivators wrapper, as Save writes them, or directly
            // under the Tool element; both layouts are read.
            XmlNode actsNode = node.SelectSingleNode("ToolActivators");
            if (actsNode != null)
            {
                node = actsNode;
            }
            XmlNodeList activators = node.SelectNodes("ToolActivator");

            foreach (XmlNode actNode in activators)
            {
                // Each activator starts from placeholder indices and is then filled from its XML
                // node.
                LgToolActivator activator = new LgToolActivator(this, 1, 1);
                activator.LoadData(actNode, objectPool);
                Activators.Add(activator);
            }
            return LoadError.None;
        }

        /// <summary>
        /// Save the module data in an Xml file using the XmlDocument
        /// </summary>
        /// <param name="dom"></param>
        /// <param name="node"></param>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            try
            {
                // Writes the common header and returns the Tool element that receives the
                // attributes and children below.
                XmlElement eTool = SaveObjectHead(dom, parentNode, "Tool");

                string uniqueId = string.Empty;
                // An unset virtual tool is saved as an empty IDGCTool.
                if (m_virtualTool != null)
                {
                    uniqueId = this.m_virtualTool.UniqueId;
                }
                XmlHelper.AddAttribute(dom, eTool, "IDGCTool", uniqueId);

                // Mass is saved even when DefaultLoad is true, and LoadData then replaces it with
                // the default value.
                XmlHelper.AddAttribute(dom, eTool, "Mass", m_mass);
                XmlHelper.AddAttribute(dom, eTool, "DefaultLoad", UseDefaultLoad);

                XmlElement cogOut = XmlHelper.AddElement(dom, eTool, "CenterOfGravity");
                XmlHelper.AddAttributeVector3(dom, cogOut, m_cog);

                XmlElement moiOut = XmlHelper.AddElement(dom, eTool, "MomentOfInertia");
                XmlHelper.AddAttributeVector3(dom, moiOut, m_inertia);

                //Save the different Activators
                XmlElement eActivators = XmlHelper.AddElement(dom, eTool, "ToolActivators");
                // Activators are written in collection order inside ToolActivators, which is one
                // of the two layouts LoadData accepts.
                foreach(LgToolActivator activator in Activators)
                {
                    activator.Save(dom, eActivators);
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }

        public void SaveToolAsLibrary(string filePath)
        {
            if (!string.IsNullOrEmpty(filePath))
            {
                try
                {
                    // Puts the library copy beside the XML file with the same base name, e.g.
                    // tools\grip.xml gives tools\grip.rslib.
                    string path = Path.GetDirectoryName(filePath) + @"\" + Path.GetFileNameWithoutExtension(filePath) + ".rslib";

                    // The library of the station component is saved first; m_virtualTool is used
                    // without a null check and any exception is caught below.
                    m_virtualTool.Library.SaveCopyAs(path);

                    XmlDocument dom = new XmlDocument();
                    // Wraps the Tool element in a Root element, the layout that ImportTool reads
                    // back with FirstChild.FirstChild.
                    XmlElement root = dom.CreateElement("Root");
                    dom.AppendChild(root);
                    Save(dom, root);  
                    dom.Save(filePath);
                }
                catch(Exception ex)
                {
                    Logger.AddMessage("An error occured while saving library file");
                }
            }
        }

        /// <summary>
        /// Reads a file written by SaveToolAsLibrary into this tool; the tool keeps its current
        /// parent and ends with no station component.
        /// </summary>
        public void ImportTool(string filePath)
        {
            object parent = Parent;
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // while loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filePath);
            // objectPool is passed as null, so the activators load without a shared object pool.
            LoadData(xmlDoc.FirstChild.FirstChild, null);
            // The parent captured before loading is assigned again, so the tool stays under the
            // same task whatever LoadData sets.
            Parent = (BaseObject)parent;
            // Cleared through the field, so the component resolved from the file's IDGCTool is
            // dropped without removing anything from the station.
            m_virtualTool = null;
        }

        /// <summary>
        /// Cleanup when the tool is removed: detach and delete its station component, clear the
        /// task's reference to it, then dispose the tool.
        /// </summary>
        private void LgTool_ObjectRemoved(object sender, System.EventArgs e)
        {
            if (Parent != null)
            {
                // A direct cast, so a parent that is not an LgTask throws here instead of being
                // skipped.
                LgTask lgTask = (LgTask)Parent;

                if (VirtualTool != null)
                {
                    // The task detaches the tool before the component is deleted from the station.
                    lgTask.DetachTool();
                    Helper.RemoveGCFromStn(VirtualTool);
                }
                lgTask.Tool = null;
            }
            Dispose();
        }

        /// <summary>
        /// Builds names from the Tool_NewToolName resource with the counter 1, 2, 3 and returns the
        /// first one that no tool of any task of any project controller already has.
        /// </summary>
        private string GetUnusedName()
        {
            int i = 0;
            bool nameNotInUse;
            string name;
            do
            {
                name = String.Format(Properties.Resources.Tool_NewToolName, ++i);
                nameNotInUse = true;
                foreach (object controller in PPProject.Project.Controllers)
                {
                    foreach (LgTask task in ((LgController)controller).Tasks)
                    {
                        if ((task.Tool != null) && (task.Tool.Name == name))
                        {
                            nameNotInUse = false;
                            // The break only leaves the task loop of the current controller; the
                            // flag stays false, so the do loop tries the next number.
                            break;
                        }
                    }
                }
            } while (!nameNotInUse);
            return name;
        }

        public override void AutoCorrect()
        {
            base.AutoCorrect();

            // Only an exact zero is rejected; any other value, including negative ones, passes
            // this check.
            if (Mass == 0.0f)
            {
                ObjectStatus = eObjectStatus.Error;
                StatusErrorReason = String.Format(Properties.Resources.Tool_ZeroMass);
                AutoCorrectLog(StatusErrorReason);
                // Returns at the first error, so only one reason is reported at a time: zero mass
                // first, then the first activator with an invalid IO map, then a missing station
                // component.
                return;
            }

            foreach(LgToolActivator activator in Activators)
            {
                // Checks the activator's current IO map against the virtual controller; the
                // message names the activator and adds the detail lines from the check.
                IOMapInfo vcSignalMap = LgToolActivator.CheckIoMapValid(activator, activator.IOMap);
                if (!vcSignalMap.isValid)
                {
                    ObjectStatus = eObjectStatus.Error;
                    StatusErrorReason = String.Format(Properties.Resources.Signals_InvalidSigConfig, activator.Name)+"\n"+vcSignalMap.ioMapErrorMsg;
                    AutoCorrectLog(StatusErrorReason);
                    return;
                }
            }
            // A component that is no longer in the station is dropped through the setter before
            // the error is reported.
            if (!Helper.GCExistsInStation(VirtualTool))
            {
                VirtualTool = null;
                ObjectStatus = eObjectStatus.Error;
                StatusErrorReason = Properties.Resources.Tool_NoTool;
                AutoCorrectLog(StatusErrorReason);
            }
        }
    }
}
