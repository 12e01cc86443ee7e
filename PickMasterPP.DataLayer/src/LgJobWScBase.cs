/*
 * Provides the robot settings shared by every job work area, the abstract base that owns them
 * together with the simulated component, and a collection with typed indexers.
 * WorkAreaRobotSettings saves its values as attributes and loads them with the same fallbacks its
 * constructor sets, so a missing attribute gives the default. Subclasses clone through Clone and
 * CloneFrom, with the base copying the robot settings into its own instance.
 */
using PickMasterPP.Common;
using System.Xml;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterPP.DataLayer
{
    public class WorkAreaRobotSettings : ISerXML
    {
        public WorkAreaRobotSettings()
        {
            // LoadData repeats these defaults as fallbacks, so keep the two in step.
            FollowTime = 0.035f;
            ZOffset = 30;
            VacActDelay = -0.025f;
            VacRevDelay = -0.025f;
            VacOffDelay = -0.025f;
            LogActivate = true;
        }

        #region [Public Properties]

        public float FollowTime
        {
            get;
            set;
        }

        public float ZOffset
        {
            get;
            set;
        }

        public float VacActDelay
        {
            get;
            set;
        }
        public float VacRevDelay
        {
            get;
            set;
        }
        public bool LogActivate
        {
            get;
            set;
        }
        public float VacOffDelay
        {
            get;
            set;
        }

        #endregion [Public Properties]
        
        /// <summary>
        /// Copies every value into this instance, so the two settings objects stay independent
        /// afterwards.
        /// </summary>
        public void CloneFrom(WorkAreaRobotSettings waRbtSettings)
        {
            FollowTime = waRbtSettings.FollowTime;
            ZOffset = waRbtSettings.ZOffset;
            VacActDelay = waRbtSettings.VacActDelay;
            VacRevDelay = waRbtSettings.VacRevDelay;
            VacOffDelay = waRbtSettings.VacOffDelay;
            LogActivate = waRbtSettings.LogActivate;
        }


        #region [Save/Load Methods]

        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlHelper.AddAttribute(dom, parentNode, "FollowTime", FollowTime);
            // ZOffset is stored under the attribute name Offset, which is also the element name
            // used by both exports.
            XmlHelper.AddAttribute(dom, parentNode, "Offset", ZOffset);
            XmlHelper.AddAttribute(dom, parentNode, "VacActDelay", VacActDelay);
            XmlHelper.AddAttribute(dom, parentNode, "VacRevDelay", VacRevDelay);
            XmlHelper.AddAttribute(dom, parentNode, "VacOffDelay", VacOffDelay);
            XmlHelper.AddAttribute(dom, parentNode, "ActivatePickWareLog", LogActivate);
        }

        /// <summary>
        /// Always returns None: each missing attribute falls back to its constructor default, so a
        /// node without Offset loads ZOffset as 30. objectPool is not used.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            FollowTime = XmlHelper.ReadAttributeFloat(node, "FollowTime", 0.035f);
            ZOffset = XmlHelper.ReadAttributeFloat(node, "Offset", 30);
            VacActDelay = XmlHelper.ReadAttributeFloat(node, "VacActDelay", -0.025f);
            VacRevDelay = XmlHelper.ReadAttributeFloat(node, "VacRevDelay", -0.025f);
            VacOffDelay = XmlHelper.ReadAttributeFloat(node, "VacOffDelay", -0.025f);
            LogActivate = XmlHelper.ReadAttributeBool(node, "ActivatePickWareLog", true);

            return LoadError.None;
        }

        #endregion [Save/Load Methods]
    }
    /// <summary>
    /// A Positionflow Job Work Area is a container for specific Work Area settings based on the parent template settings.
    /// The Positionflow Job container only contains a "link object" to the actual template Work Area. The Positionflow Job Work Area is not
    /// created inside the Project Work Area container
    /// </summary>
    public abstract class LgJobWABase : BaseObject
    {
        public SmartComponent VirtualWA { get; set; }


        public WorkAreaRobotSettings RobotSettings
        {
            get { return m_robotSettings; }
            set { m_robotSettings = value; }
        }

        public override void CloneFrom(BaseObject bo)
        {
            base.CloneFrom(bo);
            LgJobWABase job = bo as LgJobWABase;
            if (job == null) return;

            // Copies into the existing settings object instead of taking over the source's
            // instance.
            RobotSettings.CloneFrom(job.RobotSettings);
        }

        public abstract LgJobWABase Clone();

        private WorkAreaRobotSettings m_robotSettings = new WorkAreaRobotSettings();
    }

    public class LgJobWABaseCollection : BaseObjectCollection
    {
        public new LgJobWABase this[int index]
        {
            // Throws InvalidCastException if the stored item is not an LgJobWABase.
            get { return (LgJobWABase)_objects[index]; }
            set { _objects[index] = value; }
        }

        public new LgJobWABase this[string id]
        {
            get
            {
                // Returns null when the ID lookup gives nothing of type LgJobWABase.
                return (GetBaseObjectByID(id) as LgJobWABase);
            }
        }
    }
}
