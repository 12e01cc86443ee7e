/*
 * Keeps per-project robot settings: a speed and the module text taken from a version-specific
 * template. RobotProjSettings loads a template through RapidTemplateSelector when constructed, and
 * LoadData then overrides the speed and the module from XML. When that module load fails it falls
 * back to a default template. Save nests both values under "RobotSetting", while ExportToPMProject
 * writes them flat into the given parent. CWorkObjectSettings keeps a tuning transform and a log
 * flag. It stores the transform under "WobjSettings" as a translation plus a quaternion and
 * rebuilds it from those seven numbers on load.
 */
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using System;
using System.Xml;

namespace PickMasterPP.DataLayer
{
    public class RobotProjSettings : ISerXML, IExportToPM
    {
        /// <summary>
        /// Used only as the fallback when loaded XML has no Speed element; newly constructed
        /// settings start at ROB_SPEED_DEF_Full instead.
        /// </summary>
        public const int ROB_SPEED_DEF = 500;

        public const int ROB_SPEED_DEF_Full = 10000;

        public const float ROBOT_VACUUM_ACTIVATION_TIME_DEFAULT = -0.025f;

        public const float ROBOT_VACUUM_REVERSION_TIME_DEFAULT = -0.025f;

        public const float ROBOT_VACUUM_OFF_TIME_DEFAULT = -0.025f;

        public const float ROBOT_TARGET_FOLLOW_TIME_DEFAULT = 0.035f;

        public const float ROBOT_TARGET_FLY_IN_HEIGHT_DEFAULT = 30f;

        private int m_robotSpeed;
        private CRapidModule m_RapidModule;
        
        public int RobotSpeed
        {
            get { return m_robotSpeed; }
            set { m_robotSpeed = value; }
        }
        public CRapidModule RapidModule
        {
            get { return m_RapidModule; }
            set { m_RapidModule = value; }
        }
        /// <summary>
        /// With templateVersion left at 0, the selector receives 0 for the given major.minor
        /// controller version.
        /// </summary>
        public RobotProjSettings(int major, int minor, int templateVersion = 0)
        {
            this.Init(major, minor, templateVersion);
        }
        protected void Init(int major, int minor, int templateVersion)
        {
            m_robotSpeed = ROB_SPEED_DEF_Full;
            InitDefaultRapid(major, minor, templateVersion);
        }
        public void InitDefaultRapid(int major, int minor, int templateVersion)
        {
            // The selector is built for the requested major.minor version, and templateVersion
            // picks which of its templates becomes active.
            RapidTemplateSelector ts = new RapidTemplateSelector(major, minor);
            // When no template is found the module stays null, so Save and ExportToPMProject
            // would dereference null.
            System.IO.FileInfo fileInfo = ts.GetActiveTemplate(templateVersion);
            // A later call that finds no template leaves the current module in place rather than
            // clearing it.
            if (fileInfo != null)
            {
                CRapidModule newMod = new CRapidModule();
                newMod.LoadFile(fileInfo.FullName, false);
                m_RapidModule = newMod;
            }
        }
        /// <summary>
        /// Copies the module contents into the existing module instead of sharing the source
        /// instance; settings without a module get a new one to copy into.
        /// </summary>
        public void CloneFrom(RobotProjSettings robotSettings)
        {
            // When the source has no module, CRapidModule.CloneFrom ignores the null, so this side
            // keeps its own content or the freshly created empty module.
            m_robotSpeed = robotSettings.RobotSpeed;
            if (m_RapidModule == null)
                m_RapidModule = new CRapidModule();
            m_RapidModule.CloneFrom(robotSettings.RapidModule);
        }
        #region ISerXML 成员

        /// <summary>
        /// Accepts either a parent holding a "RobotSetting" child or that element itself; a null
        /// node changes nothing, and every path returns LoadError.None.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            if (node == null)
                return LoadError.None;
            XmlNode xRobotSetting = node.SelectSingleNode("RobotSetting");
            if (xRobotSetting != null)
                node = xRobotSetting;
            try
            {               
                // Missing Speed gives 500, not the 10000 a new instance starts with.
                m_robotSpeed = XmlHelper.ReadChildInt(node, "Speed", ROB_SPEED_DEF);
                try
                {
                    // The module looks for its "RapidModule" child under the RobotSetting element
                    // chosen above.
                    CRapidModule RapidModule = new CRapidModule();
                    // Loads into a new module that replaces the template one; an exception here is
                    // logged and the rest of the load continues.
                    RapidModule.LoadData(node, null);
                    m_RapidModule = RapidModule;
                }
                catch (Exception ex)
                {
                    Helper.OutputLog(ex);
                }
                // Only a module that is still null is replaced, using template version 0 of the
                // fixed version 6.2 that a job task's settings also fall back to.
                if (m_RapidModule == null)
                {
                    // This fallback is reached only when the module load above threw and no
                    // template was found at construction.
                    InitDefaultRapid(major: 6, minor: 2, templateVersion: 0);
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }

            return LoadError.None;
        }

        /// <summary>
        /// Produces RobotSetting with Speed and a nested RapidModule element; an exception is
        /// logged, and whatever was already appended stays in the parent.
        /// </summary>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            try
            {
                XmlElement xRobotSetting = XmlHelper.AddElement(dom, parentNode, "RobotSetting");
                XmlHelper.AddElement(dom, xRobotSetting, "Speed", m_robotSpeed);
                m_RapidModule.Save(dom, xRobotSetting);
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }
        #endregion

        #region IExportToPM 成员

        public void ExportToPMLine(XmlDocument dom, XmlElement parentNode)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes Speed, OriginalRapidFile and Rapid as siblings in the parent; there is no
        /// try/catch here, so exceptions reach the caller.
        /// </summary>
        public void ExportToPMProject(XmlDocument dom, XmlElement parentNode)
        {
            XmlHelper.AddElement(dom, parentNode, "Speed", this.RobotSpeed);
            m_RapidModule.ExportToPMProject(dom,parentNode);
        }
        #endregion
    }

    public class CWorkObjectSettings : ISerXML
    {

        /// <summary>
        /// Stored as "ActivatePickWareLog"; a new instance starts false, but a load with the
        /// element missing sets it true.
        /// </summary>
        private bool m_bActivePMRCLog;


        
        /// <summary>
        /// Starts as identity, the same value ResetTune restores and LoadData yields when no tune
        /// values are present.
        /// </summary>
        private DRAVEVIO.Robotics.Math.Matrix4 m_Tune = DRAVEVIO.Robotics.Math.Matrix4.Identity;
        
        protected string m_CtrlId;
        protected string m_RobotId;
        protected int m_iIndex;
        public DRAVEVIO.Robotics.Math.Matrix4 Tune
        {
            get { return m_Tune; }
            set { m_Tune = value; }
        }
        /// <summary>
        /// Converted on every read through Helper.ConvertLengthToSI; Tune itself stays in the units
        /// it was set with.
        /// </summary>
        public DRAVEVIO.Robotics.Math.Matrix4 TuneInSI
        {
            get
            {
                return Helper.ConvertLengthToSI(m_Tune);
            }
        }
        public bool ActivePMRCLog
        {
            get { return m_bActivePMRCLog; }
            set { m_bActivePMRCLog = value; }
        }
 
        public CWorkObjectSettings()
        {
        }
        public string WorkAreaName
        {
            get 
            {
                return string.Empty;
            }
        }
        #region ISerXML 成员
        /// <summary>
        /// Only the seven numbers X, Y, Z and Q1 to Q4 read from the matrix are stored, which is
        /// all LoadData uses to rebuild it.
        /// </summary>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement xWobjSetting = XmlHelper.AddElement(dom, parentNode, "WobjSettings");
            XmlElement xTune = XmlHelper.AddElement(dom, xWobjSetting, "Tune");
            XmlHelper.AddElement(dom, xTune, "X", m_Tune.Translation.x);
            XmlHelper.AddElement(dom, xTune, "Y", m_Tune.Translation.y);
            XmlHelper.AddElement(dom, xTune, "Z", m_Tune.Translation.z);
            XmlHelper.AddElement(dom, xTune, "Q1", m_Tune.Quaternion.q1);
            XmlHelper.AddElement(dom, xTune, "Q2", m_Tune.Quaternion.q2);
            XmlHelper.AddElement(dom, xTune, "Q3", m_Tune.Quaternion.q3);
            XmlHelper.AddElement(dom, xTune, "Q4", m_Tune.Quaternion.q4);
            XmlHelper.AddElement(dom, xWobjSetting, "ActivatePickWareLog", m_bActivePMRCLog);
        }
        /// <summary>
        /// Like RobotProjSettings.LoadData, this works on a parent with a "WobjSettings" child or
        /// on that element itself.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            if (node == null)
                return LoadError.None;
            XmlNode xWobjSetting = node.SelectSingleNode("WobjSettings");
            if (xWobjSetting != null)
                node = xWobjSetting;

            XmlNode xTune = null;
            xTune = node.SelectSingleNode("Tune");
            DRAVEVIO.Robotics.Math.Vector3 v = default(DRAVEVIO.Robotics.Math.Vector3);
            v.x = XmlHelper.ReadChildDouble(xTune, "X", 0);
            v.y = XmlHelper.ReadChildDouble(xTune, "Y", 0);
            v.z = XmlHelper.ReadChildDouble(xTune, "Z", 0);
            m_Tune.Translation = v;

            // All four components are overwritten below; the defaults 1, 0, 0, 0 match the
            // identity quaternion, so absent values give no rotation.
            DRAVEVIO.Robotics.Math.Quaternion q = DRAVEVIO.Robotics.Math.Quaternion.Identity;
            q.q1 = XmlHelper.ReadChildDouble(xTune, "Q1", 1);
            q.q2 = XmlHelper.ReadChildDouble(xTune, "Q2", 0);
            q.q3 = XmlHelper.ReadChildDouble(xTune, "Q3", 0);
            q.q4 = XmlHelper.ReadChildDouble(xTune, "Q4", 0);
            m_Tune.Quaternion = q;

            m_bActivePMRCLog= XmlHelper.ReadChildBool(node, "ActivatePickWareLog", true);
            
            return LoadError.None;
        }
        
        #endregion
        /// <summary>
        /// Only the transform is reset; the log flag keeps its value.
        /// </summary>
        public void ResetTune()
        {
            m_Tune = DRAVEVIO.Robotics.Math.Matrix4.Identity;  
        }
        protected void UpdateLineData()
        {
        }
    }
    
}
