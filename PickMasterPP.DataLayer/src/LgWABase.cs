/*
 * Provides the shared base for work areas that belong to a robot task: it holds two signal maps
 * (work-area signals and position-flow signals), an index within the task, a source type and an
 * order. Static helpers scan the project's controllers and tasks to pick an unused name, find or
 * test an index in the range 1 to 25, and check that mapped controller signals exist and are not
 * used by another work area. The map-level CheckIoMapValid calls the single-signal overload for
 * each entry and merges the results into one message. WriteWaDataToXml looks signals up by name in
 * both maps, and a typed collection returns stored items as this base type.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using PickMasterPP.Common;
using PickMasterPP.DataLayer.Properties;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Controllers;

#pragma warning disable 1591

namespace PickMasterPP.DataLayer
{
	public abstract class LgWABase : BaseObject
    {
        /// <summary>
        /// Maps each work-area signal to the name of a controller signal; GetSignalByVcSignal
        /// searches this map before the position-flow map when testing for collisions.
        /// </summary>
        private Dictionary<WorkAreaSignal, string> m_WAIOMap = new Dictionary<WorkAreaSignal, string>();

        bool m_bUseDefaultSignals;
        private LgPosFlowBase m_posFlow;
        private int m_workAreaIndex;

        private Dictionary<WorkAreaSignal, string> m_PosFlowIoMap = new Dictionary<WorkAreaSignal, string>();
        private WaSourceType m_sourceType;

        /// <summary>
        /// Implemented by each concrete work area to fill PosFlowIOMap with its default signal
        /// names.
        /// </summary>
        public abstract void SetDefaultPosFlowIOMap();

        /// <summary>
        /// Used to link to the parent LgTask object
        /// </summary>
        public LgTask RefTask
        {
            // The parent is read with an "as" cast, so this returns null when the parent is not an
            // LgTask.
            get { return m_parent as LgTask; }
            set { m_parent = value; }
        }
        public bool UseDefaultSignals
        {
            get { return m_bUseDefaultSignals; }
            set { m_bUseDefaultSignals = value; }
        }
        public LgPosFlowBase PositionFlow
        {
            get { return m_posFlow; }
            set { m_posFlow = value; }
        }
        public Dictionary<WorkAreaSignal, string> WAIOMap
        {
            get { return m_WAIOMap; }
            set { m_WAIOMap = value; }
        }

        /// <summary>
        /// Nothing here enforces a range; GetFirstUnusedIndex and IsIndexFree treat only 1 to 25 as
        /// usable.
        /// </summary>
        public int WorkAreaIndex
        {
            get { return m_workAreaIndex; }
            set { m_workAreaIndex = value; }
        }
        /// <summary>
        /// IO map for the differents signals relatives to the positions flows
        /// Signal => <Signal on the Controller (vc.[signalName]), Signal on the SC (sc.[signalName])>
        /// </summary>
        public Dictionary<WorkAreaSignal, string> PosFlowIOMap
        {
            get { return m_PosFlowIoMap; }
            set { m_PosFlowIoMap = value; }
        }
        public WaSourceType SourceType { get => m_sourceType; set => m_sourceType = value; }
        public int Order { get; set; }

        /// <summary>
		/// Find the first num that when combined with base name will form a unique string
		/// for uses such as tune frame names and object names.
		/// </summary>
		protected string GetUnusedName(string baseString, bool isConvWA)
        {
            // Numbering starts at 1: for base "Conveyor", the candidates are "Conveyor 1", then
            // "Conveyor 2" if that name is taken, and so on with no upper limit.
            int i = 0;
            string sReturnString;
            bool bIsUnique;
            do
            {
                i += 1;
                sReturnString = string.Format(baseString + " {0}", i);
                bIsUnique = true;

                // check all tasks on all controllers for uniqueness.
                foreach (LgController ctrl in PPProject.Project.Controllers)
                {
                    foreach (LgTask task in ctrl.Tasks)
                    {
                        // Only work areas of the requested kind are compared, so a conveyor and an
                        // indexed work area can end up with the same name.
                        if (isConvWA)
                        {
                            foreach (LgConvWA convWA in task.ConvWAs)
                            {
                                if (convWA.Name == sReturnString)
                                {
                                    bIsUnique = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            foreach (LgIxWA ixWA in task.IxWAs)
                            {
                                if (ixWA.Name == sReturnString)
                                {
                                    bIsUnique = false;
                                    break;
                                }
                            }
                        }
                        // Once a clash is found, these breaks leave both loops so the do-while
                        // tries the next number.
                        if (!bIsUnique)
                            break;
                    }

                    if (!bIsUnique)
                        break;
                }
            } while (!bIsUnique);
            return sReturnString;
        }

        /// <summary>
        /// Searches one task only, across both conveyor and indexed work areas. For example, if
        /// indices 1 and 2 are in use, the loop rejects 1 and 2 and returns 3.
        /// </summary>
        public static int GetFirstUnusedIndex(LgTask task)
        {
            int i = 0;
            bool bIsUnique;
            do
            {
                bIsUnique = true;
                i++;
                foreach (LgConvWA convWA in task.ConvWAs)
                {
                    if (convWA.WorkAreaIndex == i)
                    {
                        bIsUnique = false;
                        break;
                    }
                }
                if (bIsUnique)
                {
                    foreach (LgIxWA ixWA in task.IxWAs)
                    {
                        if (ixWA.WorkAreaIndex == i)
                        {
                            bIsUnique = false;
                            break;
                        }
                    }
                }
                // Caps the search at 25. If 1 to 25 are all taken, the check at i = 25 sets i to
                // 0, so callers must treat 0 as "no free index".
                if (!bIsUnique && i >= 25)
                {
                    i = 0;
                    break;
                }
            } while (!bIsUnique);

            return i;
        }

        public static bool IsIndexFree(LgTask task, int iIndex)
        {
            bool bIsUnique = true;

            // Values outside 1 to 25 are rejected before any scan. For example, 0 and 26 both
            // return false even when no work area uses them.
            if (iIndex <= 0 || iIndex > 25)
            {
                return false;
            }

            foreach (LgConvWA convWA in task.ConvWAs)
            {
                if (convWA.WorkAreaIndex == iIndex)
                {
                    bIsUnique = false;
                    break;
                }
            }
            if (bIsUnique)
            {
                foreach (LgIxWA ixWA in task.IxWAs)
                {
                    if (ixWA.WorkAreaIndex == iIndex)
                    {
                        bIsUnique = false;
                        break;
                    }
                }
            }
            return bIsUnique;
        }

        /// <summary>
        /// Check if the signals mapped exist on the controller IO signals.
        /// </summary>
        public static IOMapInfo CheckIoMapValid(LgWABase wa, LgTask refTask, Dictionary<WorkAreaSignal, string> ioMap)
        {
            IOMapInfo iOMapInfo = new IOMapInfo();
            iOMapInfo.ioMapErrorMsg = "";
            // With no task, no map, no controller, or a disconnected virtual controller, the check
            // is skipped and the map is reported valid with an empty message.
            if (refTask == null || ioMap == null || refTask.ParentCtrl == null || refTask.ParentCtrl.VirtualControllerIsDisconnected())
            {
                iOMapInfo.isValid = true;
                return iOMapInfo;
            }

            bool hasMissSignals = false;
            // Each section of the message starts with its localized header line, and every
            // offending controller signal is then appended on its own line.
            string missingSignals = String.Format(Resources.Signals_SignalsNotExistentInController, refTask.ParentCtrl.Name) + "\n";

            bool hasCollidingVcSignal = false;
            string collidingVcSignals = Resources.Tool_SignalsUsedByOtherRobots + "\n";

            bool hasDiffTypedSignal = false;
            string diffTypedSignals = Resources.Tool_SignalsTypesNotMappedToControllerIO + "\n";

            foreach (WorkAreaSignal sig in ioMap.Keys)
            {
                string vcSignal = ioMap[sig];

                // Each map entry is checked on its own; a signal can be reported as both missing
                // and colliding.
                SignalInfo sigInfo = CheckIoMapValid(wa, refTask, vcSignal);
                if (sigInfo.hasMissingVcSignals)
                {
                    hasMissSignals = true;
                    missingSignals += vcSignal + "\n";
                }
                if (sigInfo.hasCollidingVcSignals)
                {
                    hasCollidingVcSignal = true;
                    collidingVcSignals += vcSignal + "\n";
                }
            }
            if (hasMissSignals)
            {
                iOMapInfo.ioMapErrorMsg += missingSignals;
            }
            if (hasCollidingVcSignal)
            {
                // The header text already ends with a newline, so the extra "\n" leaves a blank
                // line between sections.
                iOMapInfo.ioMapErrorMsg += "\n" + collidingVcSignals;
            }
            if (hasDiffTypedSignal)
            {
                iOMapInfo.ioMapErrorMsg += "\n" + diffTypedSignals;
            }
            // The map is valid only when no section recorded an offending signal.
            iOMapInfo.isValid = !(hasCollidingVcSignal || hasMissSignals || hasDiffTypedSignal);
            return iOMapInfo;
        }

        public static SignalInfo CheckIoMapValid(LgWABase wa, LgTask refTask, string vcSignal)
        {
            SignalInfo sigInfo = new SignalInfo();
            if (refTask == null || refTask.ParentCtrl == null || refTask.ParentCtrl.VirtualControllerIsDisconnected())
            {
                return sigInfo;
            }
            // An empty signal name is flagged as unmatched and returns before the lookup, so it is
            // never reported as missing or colliding.
            if (String.IsNullOrEmpty(vcSignal))
            {
                sigInfo.isUnmatchedScSignal = true;
                return sigInfo;
            }

            #region missing
            // If GetSignal throws, the exception is logged and swallowed, and the signal is not
            // marked missing.
            try
            {
                NamedObject vcSig = refTask.ParentCtrl.VirtualController.IOSystem.GetSignal(vcSignal);
                if (vcSig == null)
                {
                    sigInfo.hasMissingVcSignals = true;
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLogDebug(ex);
            }

            // check if the signal are used by an other WA
            foreach (LgTask task in refTask.ParentCtrl.Tasks)
            {
                foreach (LgConvWA convWA in task.ConvWAs)
                {
                    if (convWA.ID == wa.ID)
                        continue;
                    // GetSignalByVcSignal is private but can be called on other instances here
                    // because this is the same class; it searches both of that work area's maps.
                    if (convWA.GetSignalByVcSignal(vcSignal) != null)
                    {
                        sigInfo.hasCollidingVcSignals = true;
                        break;
                    }
                }

                foreach (LgIxWA ixWA in task.IxWAs)
                {
                    if (ixWA.ID == wa.ID)
                        continue;
                    if (ixWA.GetSignalByVcSignal(vcSignal) != null)
                    {
                        sigInfo.hasCollidingVcSignals = true;
                        break;
                    }
                }
                // The first collision is enough, so the scan of the remaining tasks stops.
                if (sigInfo.hasCollidingVcSignals)
                    break;
            }
            #endregion

            return sigInfo;
        }

        /// <summary>
        /// Returns the first key whose mapped controller name equals vcSig, checking WAIOMap before
        /// m_PosFlowIoMap, or null when neither map contains it.
        /// </summary>
        private WorkAreaSignal GetSignalByVcSignal(string vcSig)
        {
            foreach (WorkAreaSignal sig in m_WAIOMap.Keys)
            {
                if (m_WAIOMap[sig] == vcSig)
                    return sig;
            }
            foreach (WorkAreaSignal sig in m_PosFlowIoMap.Keys)
            {
                if (m_PosFlowIoMap[sig] == vcSig)
                    return sig;
            }
            return null;
        }

        /// <summary>
        /// Matches on the signal's Name rather than on key identity, and returns an empty string
        /// when no entry matches, which the XML writer then stores as the value.
        /// </summary>
        public string GetPositionFlowSignal(string signalName)
        {
            foreach (WorkAreaSignal sig in PosFlowIOMap.Keys)
            {
                if (sig.Name == signalName)
                {
                    return PosFlowIOMap[sig];
                }

            }

            return string.Empty;
        }

        public string GetWorkAreaSignal(string signalName)
        {
            foreach (WorkAreaSignal sig in WAIOMap.Keys)
            {
                if (sig.Name == signalName)
                {
                    return WAIOMap[sig];
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Copies only identity and placement fields into wa. The signal maps, PositionFlow and
        /// UseDefaultSignals are not copied here, and RefTask is shared by reference.
        /// </summary>
        public virtual void Copy(LgWABase wa)
        {

            wa.RefTask = RefTask;
            wa.ID = ID;
            wa.Name = Name;
            wa.WorkAreaIndex = WorkAreaIndex;
            wa.SourceType = SourceType;
            wa.Order = Order;
        }

        protected XmlElement WriteWaDataToXml(XmlDocument dom, XmlElement parentNode)
        {
            // The base frame tune is written as X, Y and Z all set to 0, whatever the work area's
            // data.
            XmlElement xBaseFrame = PickMasterPP.Common.XmlHelper.AddElement(dom, parentNode, "BaseFrameTune");
            PickMasterPP.Common.XmlHelper.AddElement(dom, xBaseFrame, "X", 0);
            PickMasterPP.Common.XmlHelper.AddElement(dom, xBaseFrame, "Y", 0);
            PickMasterPP.Common.XmlHelper.AddElement(dom, xBaseFrame, "Z", 0);

            XmlElement xParams = PickMasterPP.Common.XmlHelper.AddElement(dom, parentNode, "Motion");
            PickMasterPP.Common.XmlHelper.AddElement(dom, xParams, "SourceType", (int)SourceType);
            // RefTask and its ParentCtrl must be set, because their IDs are read directly here.
            PickMasterPP.Common.XmlHelper.AddElement(dom, xParams, "Controller", RefTask.ParentCtrl.ID);
            PickMasterPP.Common.XmlHelper.AddElement(dom, xParams, "Robot", RefTask.ID);
            PickMasterPP.Common.XmlHelper.AddElement(dom, xParams, "Index", WorkAreaIndex);
            // Signals are looked up by their localized resource names, so an entry whose Name
            // differs is written as an empty value.
            PickMasterPP.Common.XmlHelper.AddElement(dom, xParams, "PosGen", GetPositionFlowSignal(Resources.WA_SignalPositionGenerator));
            PickMasterPP.Common.XmlHelper.AddElement(dom, xParams, "Trigger", GetPositionFlowSignal(Resources.WA_SignalTrig));
            PickMasterPP.Common.XmlHelper.AddElement(dom, xParams, "Strobe", GetPositionFlowSignal(Resources.WA_SignalStrobe));
            PickMasterPP.Common.XmlHelper.AddElement(dom, xParams, "CnvStartStop", GetWorkAreaSignal(Resources.ConvWA_SignalConvStartStop));
            PickMasterPP.Common.XmlHelper.AddElement(dom, xParams, "RobExe", GetWorkAreaSignal(Resources.IdxWA_SignalRobotExecution));
            PickMasterPP.Common.XmlHelper.AddElement(dom, xParams, "QueueIdle", GetWorkAreaSignal(Resources.WA_SignalQueueIdle));
            PickMasterPP.Common.XmlHelper.AddElement(dom, xParams, "PosAvail", GetWorkAreaSignal(Resources.WA_SignalPosAvailable));
            // Returns the Motion element so that derived classes can append their own parameters
            // to it.
            return xParams;
        }
    }

    public class LgWABaseCollection : BaseObjectCollection
    {
        new public LgWABase this[int index]
        {
            // The stored object is cast directly, so an item that is not an LgWABase throws an
            // InvalidCastException on read.
            get { return (LgWABase)_objects[index]; }
            set { _objects[index] = value; }
        }
    }
}
#pragma warning restore 1591
