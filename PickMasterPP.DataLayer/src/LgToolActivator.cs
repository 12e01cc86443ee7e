/*
 * Represents one activator of a tool: the RAPID tooldata it drives, its TCP frame with the attach
 * location and orientation derived from it, and the map from its grip and release signals to
 * virtual controller IO. The constructor fills defaults from the given indices, and LoadData,
 * CloneFrom and TcpFrame replace them while keeping the derived attach values in step with the
 * frame. CreateSC imports the pick-place smart component and configures it from those values. The
 * static CheckIoMapValid overloads check each mapped controller signal for being unset, absent
 * from the controller or already used by another activator of the same controller, and
 * LgTool.AutoCorrect uses the map-level overload for its status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DRAVEVIO.Robotics.Math;
using PickMasterPP.Common;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;
using DRAVEVIO.Robotics.Controllers;
using DRAVEVIO.Robotics.Controllers.RapidDomain;

namespace PickMasterPP.DataLayer
{
    /// <summary>
    /// Parent is expected to be the owning LgTool; RefTool, GetUnusedName and the IO checks walk
    /// from there up to the task and controller.
    /// </summary>
    public class LgToolActivator : BaseObject, ISerXML
    {
        /// <summary>
        /// Name of the RAPID tooldata that LgTool.SetTooldataInVirtualController looks up for this
        /// activator.
        /// </summary>
        private string m_toolDataName;

        /// <summary>
        /// Gets or sets the name of the tooldata defined inside the generated rapid program.
        /// </summary>
        public string ToolDataName
        {
            get { return m_toolDataName; }
            set { m_toolDataName = value; }
        }

        /// <summary>
        /// Returns the LgTool parent of this LgToolActivator object
        /// </summary>
        public LgTool RefTool
        {
            get
            {
                return m_parent as LgTool;
            }
        }
        /// <summary>
        /// TCP relative to the tool mounting; the attach fields below are always recalculated from
        /// it when it is set.
        /// </summary>
        private Matrix4 m_tcpFrame;
        /// <summary>
        /// Gets or sets the TcpFrame and updates the attach location and orientation from it
        /// </summary>
        public Matrix4 TcpFrame
        {
            get { return m_tcpFrame; }
            set {
                m_tcpFrame = value;
                // The attach location is the frame translation converted by ConvertLengthToSI, and
                // the orientation is the frame's Euler XYZ angles.
                m_attachLocation = Helper.ConvertLengthToSI(value.Translation);
                m_attachOrientation = value.EulerXYZ;
            }
        }
        private Vector3 m_attachLocation;
        /// <summary>
        /// The location where the tool attaches to the robot
        /// </summary>
        public Vector3 AttachLocation
        {
            get { return m_attachLocation; }
        }
        private Vector3 m_attachOrientation;
        /// <summary>
        /// Attach direction for the tool.
        /// </summary>
        public Vector3 AttachOrientation
        {
            get { return m_attachOrientation; }
        }

        /// <summary>
        /// Keys are the activator's logical signals, GripIn and ReleaseIn by default, and values
        /// are the controller signal names; an empty value marks a signal that is not mapped yet.
        /// </summary>
        Dictionary<PPPIOSignal, string> m_IOMap;
        /// <summary>
        /// Gets or sets the IOMap for this tool, the key is the PPPIOSignal and the value is the actual IO of the robot controller being mapped to
        /// </summary>
        public Dictionary<PPPIOSignal, string> IOMap
        {
            get { return m_IOMap; }
            set { m_IOMap = value; }
        }

        #region Constructors

        /// <summary>
        /// Creates a tool activator for the given tool
        /// </summary>
        /// <param name="lgTool"></param>
        public LgToolActivator(LgTool lgTool,int actIndex,int signalIndex)
        {
            Parent = lgTool;
            // The default TCP is the identity frame moved 70 mm along Z; the attach values are
            // derived from it directly because the field is written without the property.
            m_tcpFrame = Matrix4.Identity;

            //Default TCP to 70mm in Z direction
            m_tcpFrame.Translate(0, 0, 70);

            m_attachLocation = Helper.ConvertLengthToSI(m_tcpFrame.Translation);
            m_attachOrientation = m_tcpFrame.EulerXYZ;
            // E.g. actIndex 1 gives the tooldata name PickAct1.
            m_toolDataName = "PickAct" + actIndex;
            // Needs Parent to be set first, since the unused-name search scans the parent tool's
            // activators.
            Name = GetUnusedName();

            //Create the default IO map
            m_IOMap = GetDefaultIOMap(signalIndex);
        }

        public LgToolActivator Clone()
        {
            // The copy is built for the same tool and then overwritten, including its ID, so the
            // clone and the source share an ID.
            LgToolActivator activator = new LgToolActivator((LgTool)Parent,1,1);
            activator.CloneFrom(this);
            return activator;
        }

        public override void CloneFrom(BaseObject bo)
        {
            base.CloneFrom(bo);
            LgToolActivator obj = bo as LgToolActivator;

            if (obj == null)
                return;

            // The ID is kept, so ID-based checks such as the collision check in CheckIoMapValid
            // treat the copy and the source as the same activator.
            ID = obj.ID;
            ToolDataName = obj.ToolDataName;
            // The setter derives the attach values from the frame, and the next two lines then
            // copy the values the source has stored.
            TcpFrame = obj.TcpFrame;
            m_attachLocation = obj.AttachLocation;
            m_attachOrientation = obj.AttachOrientation;
            // The map is emptied in place and refilled with new signal objects, so the copy does
            // not share keys with the source; display names are recomputed from the signal names.
            IOMap.Clear();

            foreach (var item in obj.IOMap.Keys)
            {
                if (item != null)
                {
                    PPPIOSignal signal = new PPPIOSignal();
                    signal.Name = item.Name;
                    signal.DisplayName = GetDisplayNameForSignal(item.Name);
                    signal.SignalType = item.SignalType;
                    string existingVcSignal = obj.IOMap[item];
                    IOMap.Add(signal, existingVcSignal);
                }
            }
        }
        #endregion

        /// <summary>
        /// Creates the smart component for the tool in the station
        /// </summary>
        /// <returns></returns>
        public SmartComponent CreateSC()
        {
            // Imports the PMPickPlaceTool smart component from the library folder as a child of
            // the project line, then sets its attach pose and its grip and release signals from
            // this activator.
            string source = Helper.PPLibFolderSc;
            SmartComponent sc = null;
            try
            {
                sc = Helper.ImportGCAsLineChild(source + "PMPickPlaceTool.rslib", 
                    PPProject.Project.SCLineUniqueId) as SmartComponent;

                sc.Properties["AttachLocation"].Value = AttachLocation;
                // Adds 180 degrees, converted with ConvertAngleToSI, to the X rotation; e.g. an
                // attach orientation of (0, 0, 0) becomes (SI value of 180°, 0, 0).
                sc.Properties["AttachOrientation"].Value = new Vector3(Helper.ConvertAngleToSI(180.0) + AttachOrientation.x, AttachOrientation.y, AttachOrientation.z);
                // The controller signals mapped to GripIn and ReleaseIn are passed in; an unmapped
                // signal gives an empty name.
                sc.Properties["GripSignal"].Value = GetIOSignal("GripIn");
                sc.Properties["ReleaseSignal"].Value = GetIOSignal("ReleaseIn");
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
            // Null when the import fails or does not give a smart component; if only a property
            // assignment fails, the imported component is still returned.
            return sc;
        }

        /// <summary>
        /// Save the Activator to the file using XmlDocument and XmlElement
        /// Normally the parent node will be the <Tool> node
        /// </summary>
        /// <param name="dom">The XmlDocument of the file</param>
        /// <param name="parentNode">The parent node where the activator element is saved with</param>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            try
            {
                // Writes the common header and gets the ToolActivator element; LgTool.Save passes
                // its ToolActivators element as the parent.
                XmlElement eActivator = SaveObjectHead(dom, parentNode, "ToolActivator");

                XmlHelper.AddAttribute(dom, eActivator, "ToolDataRapid", ToolDataName);

                XmlElement eTcp = XmlHelper.AddElement(dom, eActivator, "TCP");
                XmlHelper.AddAttributeMatrix4(dom, eTcp, m_tcpFrame);

                XmlElement eSignalMaps = XmlHelper.AddElement(dom, eActivator, "ToolSignalMaps");
                // UseDefaultSignals is always written as false because the full map follows.
                XmlHelper.AddAttribute(dom, eSignalMaps, "UseDefaultSignals", false);

                foreach (var signal in IOMap.Keys)
                {
                    // Null keys are skipped; each other entry becomes one ToolSignalMap with the
                    // signal name, the signal type as an integer and the mapped controller signal.
                    if(signal!=null) { 
                        string robotIO = IOMap[signal];
                        XmlElement eSignalMap = XmlHelper.AddElement(dom, eSignalMaps, "ToolSignalMap");
                        XmlHelper.AddAttribute(dom, eSignalMap, "SignalName", signal.Name);
                        XmlHelper.AddAttribute(dom, eSignalMap, "SignalType", (Int32)signal.SignalType);
                        XmlHelper.AddAttribute(dom, eSignalMap, "VcSignal", robotIO);
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }

        public LoadError LoadData(XmlNode node, Object objectPool)
        {
            if (node == null)
            {
                return LoadError.None;
            }
            //Process <ToolActivator>
            LoadObjectHead(node);
            // A missing ToolDataRapid attribute falls back to PickAct1.
            ToolDataName = XmlHelper.ReadAttributeString(node, "ToolDataRapid", "PickAct1");

            //Process the TCP frame
            XmlNode tcpNode = node.SelectSingleNode("TCP");
            // The attach values are recalculated here because the frame field is written without
            // the property.
            m_tcpFrame = XmlHelper.ReadAttributeMatrix4(tcpNode as XmlElement);
            m_attachLocation = Helper.ConvertLengthToSI(m_tcpFrame.Translation);
            m_attachOrientation = m_tcpFrame.EulerXYZ;
            //Process the <ToolSignalMap>
            XmlNode signalMaps = node.SelectSingleNode("ToolSignalMaps");
            bool useDefault = XmlHelper.ReadAttributeBool(signalMaps, "UseDefaultSignals", true);

            // Without a ToolSignalMaps element the map set by the constructor stays as it is; for
            // activators created by LgTool.LoadData that is doVacuum1 and doBlow1.
            if (signalMaps!=null)
            {
                XmlNodeList signalNodes = signalMaps.SelectNodes("ToolSignalMap");
                IOMap.Clear();
                foreach(XmlNode signalNode in signalNodes)
                {
                    PPPIOSignal signal = new PPPIOSignal();
                    signal.Name = XmlHelper.ReadAttributeString(signalNode, "SignalName");
                    // Display names are not stored in XML and are looked up again from the signal
                    // name.
                    signal.DisplayName = GetDisplayNameForSignal(signal.Name);
                    signal.SignalType = (IOSignalType)XmlHelper.ReadAttributeInt(signalNode, "SignalType");
                    string vcSignal = XmlHelper.ReadAttributeString(signalNode, "VcSignal");
                    // Entries whose key the map already contains are skipped, and the first
                    // mapping read wins.
                    if (signal != null && !IOMap.ContainsKey(signal))
                    {
                        IOMap.Add(signal, vcSignal);
                    }
                }
                //If no signals found, create one
                if(IOMap.Count == 0)
                {
                    // A ToolSignalMaps element with no usable entries is replaced by the GripIn
                    // and ReleaseIn placeholders with empty mappings.
                    IOMap = GetDefaultIOPlaceHolders();
                }
            }
            return LoadError.None;
        }

        /// <summary>
        /// Returns the first free name among Activator 1, Activator 2 and so on within the parent
        /// tool, or an empty string when there is no parent tool; an activator not yet added to the
        /// tool does not count itself.
        /// </summary>
        private string GetUnusedName()
        {
            int i = 0;
            bool nameNotInUse;
            string name="";
            if (RefTool != null)
            {
                do
                {
                    name = String.Format("Activator {0}", ++i);
                    nameNotInUse = true;

                    foreach (LgToolActivator activator in RefTool.Activators)
                    {
                        if (activator.Name == name)
                        {
                            nameNotInUse = false;
                            break;
                        }
                    }
                } while (!nameNotInUse);
            }
            return name;
        }

        /// <summary>
        /// Only GripIn and ReleaseIn have localized display names; any other signal gets an empty
        /// one.
        /// </summary>
        private string GetDisplayNameForSignal(string signal)
        {
            if(signal == "GripIn")
            {
                return Properties.Resources.Tool_SignalGrip;
            }else if(signal == "ReleaseIn")
            {
                return Properties.Resources.Tool_SignalRelease;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// E.g. signalIndex 2 maps GripIn to doVacuum2 and ReleaseIn to doBlow2 on top of the
        /// placeholders.
        /// </summary>
        public Dictionary<PPPIOSignal,string> GetDefaultIOMap(int signalIndex)
        {
            string gripString = string.Empty;
            string releaseString = string.Empty;
            gripString = "doVacuum" + signalIndex;
            releaseString = "doBlow" + signalIndex;

            Dictionary<PPPIOSignal, string> retVal = GetDefaultIOPlaceHolders();
            // The placeholder keys are found again by name so their values can be replaced without
            // rebuilding the dictionary.
            PPPIOSignal gripSignalHolder = retVal.Select(s=>s.Key).Where(s=>s.Name == "GripIn").FirstOrDefault();
            PPPIOSignal releaseSignalHolder = retVal.Select(s => s.Key).Where(s => s.Name == "ReleaseIn").FirstOrDefault();
            if(gripSignalHolder != null)
            {
                retVal[gripSignalHolder] = gripString;
            }
            if (releaseSignalHolder != null)
            {
                retVal[releaseSignalHolder] = releaseString;
            }
            return retVal;
        }
        /// <summary>
        /// Builds a new map with both logical signals as digital outputs and empty controller
        /// mappings.
        /// </summary>
        private Dictionary<PPPIOSignal,string> GetDefaultIOPlaceHolders()
        {
            Dictionary<PPPIOSignal, string> retVal = new Dictionary<PPPIOSignal, string>();
            PPPIOSignal gripSignal = new PPPIOSignal();
            gripSignal.DisplayName = Properties.Resources.Tool_SignalGrip;
            gripSignal.Name = "GripIn";
            gripSignal.SignalType = IOSignalType.DigitalOutput;
            PPPIOSignal releasesSignal = new PPPIOSignal();
            releasesSignal.DisplayName = Properties.Resources.Tool_SignalRelease;
            releasesSignal.Name = "ReleaseIn";
            releasesSignal.SignalType = IOSignalType.DigitalOutput;
            retVal.Add(gripSignal, "");
            retVal.Add(releasesSignal, "");
            return retVal;
        }

        /// <summary>
        /// Returns the mapping of the first key with the given name, or an empty string when no key
        /// has that name; an unmapped signal also gives an empty string.
        /// </summary>
        public string GetIOSignal(string signalName)
        {
            foreach (var ioSignal in IOMap.Keys)
            {
                if (ioSignal.Name == signalName)
                    return IOMap[ioSignal];
            }
            return string.Empty;
        }

        /// <summary>
        /// Looks at the mapped controller signal names, not at the logical keys.
        /// </summary>
        private bool IOSignalUsed(string signalName)
        {
            foreach (var ioSignal in IOMap.Values)
            {
                if (ioSignal == signalName)
                    return true;
            }
            return false;
        }

        public void ResetVCSignals()
        {
            // Runs only when the whole chain from tool to task to controller exists and both the
            // IRC5 controller and the virtual controller are set.
            if (RefTool != null && RefTool.RefTask != null && RefTool.RefTask.ParentCtrl != null
                && RefTool.RefTask.ParentCtrl.Irc5Controller!=null
                && RefTool.RefTask.ParentCtrl.VirtualController != null)
            {
                try
                {
                    // Only the grip signal is reset; the release signal is left unchanged.
                    string gripIn = GetIOSignal("GripIn");
                    if (gripIn != String.Empty)
                    {
                        DRAVEVIO.Robotics.Controllers.IOSystemDomain.Signal signal = RefTool.RefTask.ParentCtrl.VirtualController.IOSystem.GetSignal(gripIn);
                        if (signal != null)
                        {
                            signal.Value = 0;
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
        /// Checks one controller signal name for this activator and returns flags for an empty
        /// mapping, a signal absent from the virtual controller, and a signal already mapped by
        /// another activator of the same controller.
        /// </summary>
        public static SignalInfo CheckIoMapValid(LgToolActivator refActivator, string vcSignal)
        {
            SignalInfo retVal = new SignalInfo();
            if (refActivator == null || refActivator.RefTool == null || refActivator.RefTool.RefTask==null || refActivator.RefTool.RefTask.ParentCtrl == null ||
                refActivator.RefTool.RefTask.ParentCtrl.VirtualControllerIsDisconnected())
            {
                // With no tool, task or controller, or with the virtual controller disconnected,
                // an untouched SignalInfo is returned without checking.
                return retVal;
            }
            if(string.IsNullOrEmpty(vcSignal))
            {
                // An empty mapping is reported as unmatched and returned before the controller
                // lookup and the collision scan.
                retVal.isUnmatchedScSignal = true;
                return retVal;
            }
            try
            {
                if (refActivator.RefTool.RefTask.ParentCtrl.VirtualController.IOSystem.GetSignal(vcSignal) == null)
                {
                    retVal.hasMissingVcSignals = true;
                }
            }
            catch(Exception e)
            {
                // A failing lookup is only logged at debug level and does not mark the signal as
                // missing.
                Helper.OutputLogDebug(e);
            }
            // Scans every activator of every task of the same controller, including the other
            // activators of this tool, and skips only the one with the same ID as refActivator.
            foreach (LgTask task in refActivator.RefTool.RefTask.ParentCtrl.Tasks)
            {
                if (task.Tool != null)
                {
                    foreach (LgToolActivator activator in task.Tool.Activators)
                    {
                        if (activator.ID != refActivator.ID && activator.IOSignalUsed(vcSignal))
                        {
                            retVal.hasCollidingVcSignals = true;
                            break;
                        }
                    }
                    // Stops the task loop as soon as one collision is found, since the flag is all
                    // that is returned.
                    if (retVal.hasCollidingVcSignals) break;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Check if the IO signals in an IO map is valid
        /// </summary>
        /// <param name="refAct"></param>
        /// <param name="_ioMapCopy"></param>
        /// <returns></returns>
        public static IOMapInfo CheckIoMapValid(LgToolActivator refAct, Dictionary<PPPIOSignal, string> _ioMapCopy)
        {
            IOMapInfo retVal = new IOMapInfo();
            retVal.ioMapErrorMsg = "";
            if (refAct == null || refAct.RefTool == null || refAct.RefTool.RefTask == null || _ioMapCopy == null || refAct.RefTool.RefTask.ParentCtrl == null ||
                 refAct.RefTool.RefTask.ParentCtrl.VirtualControllerIsDisconnected())
            {
                // Without a tool, task, controller or map, or with the virtual controller
                // disconnected, the map counts as valid and the message stays empty.
                retVal.isValid = true;
                return retVal;
            }

            bool hasMissingVcSignals = false;
            // Each list starts with a localized header line, and the offending names are appended
            // one per line.
            string vcMissingSignalErrorMsg = String.Format(Properties.Resources.Signals_SignalsNotExistentInController, refAct.RefTool.RefTask.ParentCtrl.Name) + "\n";

            bool hasCollidingSignals = false;
            string vcCollidingSignals = Properties.Resources.Tool_SignalsUsedByOtherRobots + "\n";

            bool hasUnMatchedScSignals = false;
            string _unMatchedScSignal = Properties.Resources.ToolActivator_SignalsNotMappedToControllerIO + "\n";

            foreach (PPPIOSignal curSignal in _ioMapCopy.Keys)
            {
                string vcSignal = _ioMapCopy[curSignal];//virtual contrller signal
                //Check for missing signals
                SignalInfo signalDefinitions = CheckIoMapValid(refAct, vcSignal);

                if (signalDefinitions.hasMissingVcSignals)
                {
                    hasMissingVcSignals = true;
                    vcMissingSignalErrorMsg += vcSignal + "\n";
                }

                //Check for already used signals
                if (signalDefinitions.hasCollidingVcSignals)
                {
                    hasCollidingSignals = true;
                    vcCollidingSignals += vcSignal + "\n";
                }

                if (signalDefinitions.isUnmatchedScSignal)
                {
                    hasUnMatchedScSignals = true;
                    // Unmatched entries are listed by the display name of the logical signal,
                    // because there is no controller name to show.
                    _unMatchedScSignal += curSignal.DisplayName + "\n";
                }

            }

            // The message lists missing signals, then signals used elsewhere, then unmapped
            // signals, with a blank line between sections when more than one is present.
            if (hasMissingVcSignals)
            {
                retVal.ioMapErrorMsg += vcMissingSignalErrorMsg;
            }

            //If signals have been marked use by another tool, add it to the dialogmessage
            if (hasCollidingSignals)
            {
                retVal.ioMapErrorMsg += "\n" + vcCollidingSignals;
            }

            if (hasUnMatchedScSignals)
            {
                retVal.ioMapErrorMsg += "\n" + _unMatchedScSignal;
            }
            // E.g. a map of GripIn to doVacuum1, present in the controller and used nowhere else,
            // plus ReleaseIn unmapped, gives false with only the unmatched section in the message.
            retVal.isValid = !(hasCollidingSignals || hasMissingVcSignals || hasUnMatchedScSignals);
            return retVal;
        }
    }
}
