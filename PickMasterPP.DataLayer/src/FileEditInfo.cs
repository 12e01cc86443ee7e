/*
 * Records who last edited a file and with which build. UpdateWithCurrentUser fills the fields from
 * the local clock, the running assembly version and the environment. Save writes them as
 * attributes on a given element, and LoadData reads them back, using empty strings, zeros and
 * false for absent attributes. ToStringArray turns date, version, machine, user and OS into
 * labelled lines for display. The two layout flags only pass through Save and LoadData;
 * UpdateWithCurrentUser does not set them and ToStringArray does not show them.
 */
namespace PickMasterPP.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using PickMasterPP.Common;
    using PickMasterPP.DataLayer.Properties;

    public class FileEditInfo : ISerXML
    {
        // 摘要:
        //     Gets the name of the machine.
        private string m_machineName;
        // 摘要:
        //     Gets the name of the user.
        private string m_userName;
        // 摘要:
        //     Gets the name of the OS.
        private string m_osName;
        /// <summary>
        /// Local time as text, either formatted by UpdateWithCurrentUser or taken as-is from the
        /// "Date" attribute; it is never parsed back into a DateTime here.
        /// </summary>
        private string m_dateInfo;
        /// <summary>
        /// The four version parts of the assembly that last stamped the object; ToStringArray joins
        /// them with dots, so 2, 1, 0 and 45 show as 2.1.0.45.
        /// </summary>
        private int m_vesionMajor;
        private int m_vesionMinor;
        private int m_vesionBuild;
        private int m_vesionRevision;
        /// <summary>
        /// Layout display flags that only round-trip through XML; UpdateWithCurrentUser leaves them
        /// unchanged.
        /// </summary>
        private bool m_showItemNamesInLayouts;
        private bool m_showItemOrdersInLayouts;

        public string MachineName { get { return m_machineName; } set { m_machineName = value; } }
        public string UserName { get { return m_userName; } set { m_userName = value; } }
        public string OsName { get { return m_osName; } set { m_osName = value; } }
        public string DateInfo { get { return m_dateInfo; } set { m_dateInfo = value; } }
        public int VesionMajor { get { return m_vesionMajor; } set { m_vesionMajor = value; } }
        public int VesionMinor { get { return m_vesionMinor; } set { m_vesionMinor = value; } }
        public int VesionBuild { get { return m_vesionBuild; } set { m_vesionBuild = value; } }
        public int VesionRevision { get { return m_vesionRevision; } set { m_vesionRevision = value; } }
        public bool ShowItemsNamesInLayouts { get { return m_showItemNamesInLayouts; } set { m_showItemNamesInLayouts = value; } }
        public bool ShowItemOrdersInLayouts { get { return m_showItemOrdersInLayouts; } set { m_showItemOrdersInLayouts = value; } }

        public FileEditInfo()
        {
        }

        /// <summary>
        /// Stamps the object with the current time, the running assembly's version and the current
        /// OS, user and machine; call it before Save so the written attributes describe this
        /// session rather than the values last loaded.
        /// </summary>
        public void UpdateWithCurrentUser()
        {
            // A fixed-width, 24-hour local format, so two stamps made in the same time zone sort
            // correctly as plain text.
            m_dateInfo = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            m_vesionMajor = Helper.AssemblyVersion.Major;
            m_vesionMinor = Helper.AssemblyVersion.Minor;
            m_vesionBuild = Helper.AssemblyVersion.Build;
            m_vesionRevision = Helper.AssemblyVersion.Revision;
            m_osName = Environment.OSVersion.ToString();
            m_userName = Environment.UserName;
            m_machineName = Environment.MachineName;
        }
        
        /// <summary>
        /// Writes all ten fields as attributes directly on parentNode, not on a new child element,
        /// so the same element must later be handed to LoadData.
        /// </summary>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            try
            {
                XmlHelper.AddAttribute(dom, parentNode, "Date", m_dateInfo);
                XmlHelper.AddAttribute(dom, parentNode, "Major", m_vesionMajor);
                XmlHelper.AddAttribute(dom, parentNode, "Minor", m_vesionMinor);
                XmlHelper.AddAttribute(dom, parentNode, "Build", m_vesionBuild);
                XmlHelper.AddAttribute(dom, parentNode, "Revision", m_vesionRevision);
                XmlHelper.AddAttribute(dom, parentNode, "OS", m_osName);
                XmlHelper.AddAttribute(dom, parentNode, "User", m_userName);
                XmlHelper.AddAttribute(dom, parentNode, "Computer", m_machineName);
                XmlHelper.AddAttribute(dom, parentNode, "ShowItemNamesInLayouts", m_showItemNamesInLayouts);
                XmlHelper.AddAttribute(dom, parentNode, "ShowItemOrdersInLayouts", m_showItemOrdersInLayouts);
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so the caller is not told; attributes
                // written before the failure stay on the element.
                Helper.OutputLog(ex);
            }
        }

        /// <summary>
        /// Reads the attributes that Save writes, and objectPool is not used. Each absent attribute
        /// takes its default, so an element without the two layout attributes loads both flags as
        /// false.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            // A null node leaves every field as it was and still reports success.
            if (node == null)
            {
                return LoadError.None;
            }

            m_dateInfo = XmlHelper.ReadAttributeString(node, "Date", string.Empty);
            m_vesionMajor = XmlHelper.ReadAttributeInt(node, "Major", 0);
            m_vesionMinor = XmlHelper.ReadAttributeInt(node, "Minor", 0);
            m_vesionBuild = XmlHelper.ReadAttributeInt(node, "Build", 0);
            m_vesionRevision = XmlHelper.ReadAttributeInt(node, "Revision", 0);
            m_osName = XmlHelper.ReadAttributeString(node, "OS", string.Empty);
            m_userName = XmlHelper.ReadAttributeString(node, "User", string.Empty);
            m_machineName = XmlHelper.ReadAttributeString(node, "Computer", string.Empty);
            m_showItemNamesInLayouts = XmlHelper.ReadAttributeBool(node, "ShowItemNamesInLayouts", false);
            m_showItemOrdersInLayouts = XmlHelper.ReadAttributeBool(node, "ShowItemOrdersInLayouts", false);

            return LoadError.None;
        }

        /// <summary>
        /// Builds five lines, each a localized resource label followed by a colon, tab characters
        /// and the value; the version line uses one tab where the others use two.
        /// </summary>
        public string[] ToStringArray()
        {
            List<string> strings = new List<string>();
            strings.Add(Resources.Project_Info_Date + ": \t\t" + m_dateInfo);
            strings.Add(Resources.Project_Info_Version + ": \t" + m_vesionMajor.ToString() + "." + m_vesionMinor.ToString() + "." + m_vesionBuild.ToString() + "." + m_vesionRevision.ToString());
            strings.Add(Resources.Project_Info_Machine + ": \t\t" + m_machineName);
            strings.Add(Resources.Project_Info_User + ": \t\t" + m_userName);
            strings.Add(Resources.Project_Info_OS + ": \t\t" + m_osName);
            return strings.ToArray();
        }
    }
}
