/*
 * Turns RIS2 status, listing and request data into small indented XML documents, one public method
 * per message kind, and exposes one shared instance that carries the helper configuration. Every
 * conversion follows the same steps: an XmlTextWriter wraps a new StringWriter, writes the XML
 * declaration, opens one root element, adds child elements built from the arguments, ends the
 * document and returns the text that built up in the StringWriter. The conversion methods share no
 * state, so they can be called in any order, and each call returns a standalone document. The only
 * shared state is the configuration, which the private constructor loads once when the static
 * field initializer creates the singleton.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;  // for reporting configuration load errors!
using RIS2.Resource;
using RIS2Helper.Properties;

namespace RIS2
{
    /// <summary>
    /// IRIS2Helper helper class.
    /// Implementaion for functions defined in the IRIS2Helper interface.
    /// </summary>
    public class RIS2Helper : IRIS2Helper
    {
        /// <summary>
        /// Gets the reference to singleton objec of RIS2Helper.
        /// </summary>
        public static RIS2Helper Singleton
        {
            // The instance comes from the static field initializer, so the configuration load and
            // any error dialog have already happened by the time this getter returns.
            get { return singleton; }
        }

        /// <summary>
        /// Converts project status message to XML-format.
        /// </summary>
        /// <param name="msg">Message object.</param>
        /// <returns>String object containing XML-message.</returns>
        public string ProjectStatusMessage(RIS2.Resource.ProjectStatusMessage msg)
        {
            string sxml;

            // parse object to XML-string
            StringWriter stringWriter = new StringWriter();
            // The writer takes its encoding from the StringWriter, so the declaration that
            // WriteStartDocument writes names utf-16 even though the result is an in-memory
            // string.
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
            // With indented formatting, each element starts on its own line, so the returned text
            // holds line breaks and indentation between elements.
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("ProjectStatusMessage");
            // msg must not be null, because its properties are read directly. A null or empty
            // ProjectPath still gives an element: WriteElementString skips the text and writes an
            // empty <ProjectPath />.
            xmlWriter.WriteElementString("ProjectPath", msg.ProjectPath);
            // Status is an int, so it is written as a decimal number rather than a ProjectStatus
            // name. For example, a status of 0x104 comes out as <Status>260</Status>.
            xmlWriter.WriteElementString("Status", msg.Status.ToString());
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            sxml = stringWriter.ToString();
            xmlWriter.Close();
            stringWriter.Close();

            return sxml;
        }

        /// <summary>
        /// Converts robot status message to XML-format.
        /// </summary>
        /// <param name="msg">Message object.</param>
        /// <returns>String object containing XML-message.</returns>
        public string RobotStatusMessage(RIS2.Resource.RobotStatusMessage msg)
        {
            string sxml;

            // parse object to XML-string
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("RobotStatusMessage");
            xmlWriter.WriteElementString("ProjectPath", msg.ProjectPath);
            // The GUID uses its default format of 32 lowercase hex digits in five hyphen-separated
            // groups, for example 0f8fad5b-d9cb-469f-a165-70867728950e.
            xmlWriter.WriteElementString("RobotId", msg.RobotId.ToString());
            xmlWriter.WriteElementString("Status", msg.Status.ToString());
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            sxml = stringWriter.ToString();
            xmlWriter.Close();
            stringWriter.Close();

            return sxml;
        }

        /// <summary>
        /// Converts log messages to XML-format.
        /// </summary>
        /// <param name="logs">List of message objects.</param>
        /// <returns>String object containing XML-message.</returns>
        public string Ris2LogMessage(List<LogMessage> logs)
        {
            string sxml;

            // parse object to XML-string
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("LogMessages");

            // logs must not be null, since foreach over null throws NullReferenceException. An
            // empty list gives the root element alone, written as <LogMessages />.
            foreach (LogMessage log in logs)
            {
                xmlWriter.WriteStartElement("LogMessage");
                // WriteElementString escapes characters such as < and & in the message text, so
                // free-form log text cannot break the document structure.
                xmlWriter.WriteElementString("Message", log.Message);
                xmlWriter.WriteElementString("ProjectName", log.ProjName);
                xmlWriter.WriteElementString("Time", log.Time);
                xmlWriter.WriteElementString("Status", log.Status.ToString());
                xmlWriter.WriteElementString("Type", log.Type.ToString());
                xmlWriter.WriteEndElement();
            }

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            sxml = stringWriter.ToString();
            xmlWriter.Close();
            stringWriter.Close();

            return sxml;
        }

        /// <summary>
        /// Converts project list to XML-format.
        /// </summary>
        /// <param name="projects">List of project objects.</param>
        /// <returns>String object containing XML.</returns>
        public string ListProjects(Project[] projects)
        {
            string sxml;

            // parse object to XML-string
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("Projects");

            // projects must not be null. Each project becomes a Project element that holds its
            // path and a Robots element, in array order.
            foreach (Project project in projects)
            {
                xmlWriter.WriteStartElement("Project");
                xmlWriter.WriteElementString("ProjectPath", project.ProjectPath);
                // Write robots
                xmlWriter.WriteStartElement("Robots");

                // project.Robots must not be null. A project with no robots still gets an empty
                // <Robots /> element, so every Project element has the same shape.
                foreach (Robot robot in project.Robots)
                {
                    xmlWriter.WriteStartElement("Robot");
                    xmlWriter.WriteElementString("Name", robot.Name);
                    xmlWriter.WriteElementString("Guid", robot.Guid.ToString());
                    xmlWriter.WriteEndElement();
                }
                // This closes Robots, and the next end closes Project. Dropping or swapping either
                // one would nest the following project inside the previous one.
                xmlWriter.WriteEndElement();

                xmlWriter.WriteEndElement();
            }

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            sxml = stringWriter.ToString();
            xmlWriter.Close();
            stringWriter.Close();

            return sxml;
        }

        /// <summary>
        /// Converts SaveProject message to XML-format.
        /// </summary>
        /// <param name="projPath">Projects path as parameter.</param>
        /// <returns>String object containing XML-message.</returns>
        public string SaveProject(string projPath)
        {
            string sxml;

            // parse object to XML-string
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteStartDocument();
            // The document carries only the given path under the SaveProject root. A null path
            // gives an empty ProjectPath element.
            xmlWriter.WriteStartElement("SaveProject");
            xmlWriter.WriteElementString("ProjectPath", projPath);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            sxml = stringWriter.ToString();
            xmlWriter.Close();
            stringWriter.Close();

            return sxml;
        }

        /// <summary>
        /// Converts project tuning parameter list to XML-format.
        /// TuningParameterNode is used as argument (root).
        /// </summary>
        /// <param name="node">TuningParameterNode object.</param>
        /// <returns>String object containing XML.</returns>
        public string ListTuningParameters(TuningParameterNode node)
        {
            string sxml;

            // parse object to XML-string
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("TuningParameters");

            // The root node's name is written under the element name Project. The root's own
            // NodeType and Parameters are not written.
            xmlWriter.WriteElementString("Project", node.Name);
            // node is a struct and cannot be null, but its ChildNodes list can be. A null list
            // leaves TuningParameters holding only the Project element.
            if (node.ChildNodes != null)
            {
                // Only direct children are visited. A child's own ChildNodes are never read, so
                // deeper levels of the hierarchy do not appear in the output.
                foreach (TuningParameterNode childNode in node.ChildNodes)
                {
                    xmlWriter.WriteStartElement("Node");
                    xmlWriter.WriteElementString("Name", childNode.Name);
                    // NodeType is written by enum member name, for example WorkArea or Camera.
                    xmlWriter.WriteElementString("Type", childNode.NodeType.ToString());
                    // A null Parameters list leaves out the Parameters element entirely, while an
                    // empty list writes an empty <Parameters />, so the two cases stay
                    // distinguishable in the XML.
                    if (childNode.Parameters != null)
                    {
                        xmlWriter.WriteStartElement("Parameters");
                        foreach (TuningParameter parameter in childNode.Parameters)
                        {
                            xmlWriter.WriteStartElement("Parameter");
                            xmlWriter.WriteElementString("Path", parameter.Path);
                            // DataType is written by member name: Float, Integer, Boolean or
                            // String.
                            xmlWriter.WriteElementString("DataType", parameter.DataType.ToString());
                            xmlWriter.WriteStartElement("Limits");
                            xmlWriter.WriteElementString("Minimum", parameter.Limit.Minimum.ToString());
                            xmlWriter.WriteElementString("Maximum", parameter.Limit.Maximum.ToString());
                            // These two ends close Limits and then Parameter. The ends after the
                            // loop close Parameters and then Node, in reverse order of their
                            // starts.
                            xmlWriter.WriteEndElement();
                            xmlWriter.WriteEndElement();
                        }
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                }
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            sxml = stringWriter.ToString();
            xmlWriter.Close();
            stringWriter.Close();

            return sxml;
        }

        /// <summary>
        /// Converts project tuning parameter into XML-format.
        /// </summary>
        /// <param name="data">Tuning parameter value as object.</param>
        /// <returns>String object containing XML.</returns>
        public string TuningParameter(object data)
        {
            string sxml;

            // parse object to XML-string
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("TuningParameter");
            // data must not be null, since ToString is called on it directly. The text comes from
            // the object's own ToString, so a bool appears as True or False, and a float follows
            // the current culture, where 1.5 may come out as 1,5.
            xmlWriter.WriteElementString("Value", data.ToString());
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            sxml = stringWriter.ToString();
            xmlWriter.Close();
            stringWriter.Close();

            return sxml;
        }

        /// <summary>
        /// Converts service variable list to XML-format.
        /// </summary>
        /// <param name="serviceVariables">List of service variables.</param>
        /// <returns>String object containing XML.</returns>
        public string ListServiceVariables(ServiceVariable[] serviceVariables)
        {
            string sxml;
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("ServiceVariables");

            // ServiceVariable is a struct, so the loop works on copies. Only Name and Value are
            // written; Limit is left out of the listing.
            foreach (ServiceVariable variable in serviceVariables)
            {
                xmlWriter.WriteStartElement("ServiceVariable");
                xmlWriter.WriteElementString("Name", variable.Name);
                // float.ToString uses the current culture's decimal separator, so 0.25 becomes
                // 0.25 under an invariant-style culture but 0,25 under one that uses a comma.
                xmlWriter.WriteElementString("Value", variable.Value.ToString());
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            sxml = stringWriter.ToString();
            xmlWriter.Close();
            stringWriter.Close();

            return sxml;
        }

        /// <summary>
        /// Returns list of service routines as XML-formatted string.
        /// </summary>
        /// <param name="routinesList">Service routines names as list of strings.</param>
        /// <returns>String object containing XML.</returns>
        public string ListServiceRoutines(string[] routinesList)
        {
            string sxml;
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("ServiceRoutines");

            // routinesList must not be null. Names are written in array order, and duplicates are
            // written once per occurrence.
            foreach (string name in routinesList)
            {
                xmlWriter.WriteStartElement("ServiceRoutine");
                xmlWriter.WriteElementString("Name", name);
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            sxml = stringWriter.ToString();
            xmlWriter.Close();
            stringWriter.Close();

            return sxml;
        }

        /// <summary>
        /// Converts exception message to XML-format.
        /// </summary>
        /// <param name="msg">Message as string.</param>
        /// <returns>XML-formatted string object.</returns>
        public string ExceptionMessage(string msg)
        {
            string sxml;

            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("Exception");
            // A null or empty msg still produces a well-formed document with an empty <Message />
            // element.
            xmlWriter.WriteElementString("Message", msg);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            sxml = stringWriter.ToString();
            xmlWriter.Close();
            stringWriter.Close();

            return sxml;
        }

        /// <summary>
        /// Converts service variable change message to XML-format.
        /// </summary>
        /// <param name="projPath">Project path.</param>
        /// <param name="robotId">Robot GUID.</param>
        /// <param name="serviceVariableName">Service variable name.</param>
        /// <param name="newValue">New value for service variable.</param>
        /// <returns>XML-formatted string object.</returns>
        public string WriteServiceVariable(string projPath, Guid robotId, string serviceVariableName, float newValue)
        {
            string sxml;
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteStartDocument();
            // The ServiceVariableValue root wraps exactly one ServiceVariable element, so two
            // element ends are needed before the document is ended.
            xmlWriter.WriteStartElement("ServiceVariableValue");
            xmlWriter.WriteStartElement("ServiceVariable");
            xmlWriter.WriteElementString("Name", serviceVariableName);
            // newValue is formatted with the current culture, just like the values in
            // ListServiceVariables.
            xmlWriter.WriteElementString("Value", newValue.ToString());
            xmlWriter.WriteElementString("ProjectPath", projPath);
            xmlWriter.WriteElementString("RobotId", robotId.ToString());
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            sxml = stringWriter.ToString();
            xmlWriter.Close();
            stringWriter.Close();

            return sxml;
        }

        /// <summary>
        /// Converts service routine usage message to XML-format.
        /// </summary>
        /// <param name="projPath">Project path.</param>
        /// <param name="robotId">Robot GUID.</param>
        /// <param name="serviceRoutine">Service routine name.</param>
        /// <returns>XML-formatted string object.</returns>
        public string InvokeServiceRoutine(string projPath, Guid robotId, string serviceRoutine)
        {
            string sxml;
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteStartDocument();
            // The root element name ServiceRoutine is the same as the child name
            // ListServiceRoutines uses, but here it also carries the project path and robot GUID.
            xmlWriter.WriteStartElement("ServiceRoutine");
            xmlWriter.WriteElementString("Name", serviceRoutine);
            xmlWriter.WriteElementString("ProjectPath", projPath);
            xmlWriter.WriteElementString("RobotId", robotId.ToString());
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            sxml = stringWriter.ToString();
            xmlWriter.Close();
            stringWriter.Close();

            return sxml;
        }

        /// <summary>
        /// Converts Position Source list to XML-formatted string object.
        /// </summary>
        /// <param name="posSources">PositionSource object list.</param>
        /// <returns>XML-formatted string object.</returns>
        public string ListPositionSources(PositionSource[] posSources)
        {
            string sxml;
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("PositionSources");

            foreach (PositionSource src in posSources)
            {
                xmlWriter.WriteStartElement("PositionSource");
                xmlWriter.WriteElementString("Name", src.Name);
                // PosSrcId is written under the element name Guid, the same element name used for
                // robots in ListProjects and for items in ListItems.
                xmlWriter.WriteElementString("Guid", src.PosSrcId.ToString());
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            sxml = stringWriter.ToString();
            xmlWriter.Close();
            stringWriter.Close();

            return sxml;
        }

        /// <summary>
        /// Converts item list to XML-formatted string object.
        /// </summary>
        /// <param name="items">Item list objects.</param>
        /// <returns>XML-formatted string object.</returns>
        public string ListItems(Item[] items)
        {
            string sxml;
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("Items");

            // items must not be null. An empty array gives an empty <Items /> root.
            foreach (Item item in items)
            {
                xmlWriter.WriteStartElement("Item");
                xmlWriter.WriteElementString("Name", item.Name);
                xmlWriter.WriteElementString("Guid", item.ItemId.ToString());
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            sxml = stringWriter.ToString();
            xmlWriter.Close();
            stringWriter.Close();

            return sxml;
        }

        /// <summary>
        /// Converts detailed vision request message into XML-format.
        /// </summary>
        /// <param name="projPath">Project path as string.</param>
        /// <param name="posSrcId">GUID of position source invoking request.</param>
        /// <returns>String object containing XML-message.</returns>
        public string DetailedVision(string projPath, Guid posSrcId)
        {
            string sxml;

            // parse object to XML-string
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("DetailedVision");
            xmlWriter.WriteElementString("ProjectPath", projPath);
            // The position source GUID goes under PositionSourceId here but under PosSrcId in
            // SendScene, so a receiver has to match each message's own name.
            xmlWriter.WriteElementString("PositionSourceId", posSrcId.ToString());
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            sxml = stringWriter.ToString();
            xmlWriter.Close();
            stringWriter.Close();

            return sxml;
        }

        /// <summary>
        /// Converts scene request message into XML-format.
        /// </summary>
        /// <param name="projPath">Project path as string.</param>
        /// <param name="posSrcId">GUID of position source invoking request.</param>
        /// <returns>String object containing XML-message.</returns>
        public string SendScene(string projPath, Guid posSrcId)
        {
            string sxml;

            // parse object to XML-string
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("SendScene");
            xmlWriter.WriteElementString("ProjectPath", projPath);
            xmlWriter.WriteElementString("PosSrcId", posSrcId.ToString());
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            sxml = stringWriter.ToString();
            xmlWriter.Close();
            stringWriter.Close();

            return sxml;
        }

        /// <summary>
        /// Builds one WorkArea element per entry, with its GUID as an attribute, its conveyor-stop
        /// count, its container totals and one Item element per item statistic. statisticsList must
        /// not be null, and an empty list gives an empty root.
        /// </summary>
        public string GetWorkAreaStatistics(List<RIS2.Resource.WorkAreaStatistics> statisticsList)
        {
            string sxml;

            // parse object to XML-string
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("WorkAreaStatistics");
            foreach(RIS2.Resource.WorkAreaStatistics workarea in statisticsList)
            {
                xmlWriter.WriteStartElement("WorkArea");
                // The attribute has to be written straight after WriteStartElement. XmlWriter
                // throws InvalidOperationException if WriteAttributeString follows child content.
                xmlWriter.WriteAttributeString("Guid", workarea.WorkAreaId.ToString());

                xmlWriter.WriteElementString("CnvStops", workarea.CnvStops.ToString());

                xmlWriter.WriteStartElement("ContainerStatistics");
                xmlWriter.WriteElementString("Completed", workarea.ContainerStatistics.Completed.ToString());
                // The Incompleted property is written under the element name Incomplete.
                xmlWriter.WriteElementString("Incomplete", workarea.ContainerStatistics.Incompleted.ToString());
                xmlWriter.WriteEndElement();
                // Item statistics.
                xmlWriter.WriteStartElement("ItemStatistics");
                // ItemStatisticsList must not be null. An empty list still writes an empty
                // <ItemStatistics /> element for the work area.
                foreach (ItemStatistics item in workarea.ItemStatisticsList)
                {
                    xmlWriter.WriteStartElement("Item");
                    // As with WorkArea, the item GUID is an attribute, so it must come before the
                    // count elements below.
                    xmlWriter.WriteAttributeString("Guid", item.Id.ToString());

                    xmlWriter.WriteElementString("Accepted", item.Accepted.ToString());
                    xmlWriter.WriteElementString("Used", item.Used.ToString());
                    xmlWriter.WriteElementString("Skipped", item.Skipped.ToString());
                    xmlWriter.WriteElementString("Overflow", item.Overflow.ToString());
                    xmlWriter.WriteElementString("TotalOverflow", item.TotalOverflow.ToString());
                    xmlWriter.WriteElementString("Incoming", item.Incoming.ToString());
                    xmlWriter.WriteElementString("TotalIncoming", item.TotalIncoming.ToString());

                    xmlWriter.WriteEndElement(); // item
                }
                xmlWriter.WriteEndElement(); // ItemStatistics
                xmlWriter.WriteEndElement(); // workarea
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            sxml = stringWriter.ToString();
            xmlWriter.Close();
            stringWriter.Close();

            return sxml;
        }

        /// <summary>
        /// Returns reference to helper configuration object.
        /// </summary>
        public RIS2Configuration Configuration
        {
            // This is the object the constructor loaded. If loading threw
            // InvalidOperationException, it is the default instance from the field initializer
            // instead.
            get { return configuration; }
        }

        // singleton
        private static RIS2Helper singleton = new RIS2Helper();
        // configuration
        private RIS2Configuration configuration = new RIS2Configuration();

        /// <summary>
        /// Singleton constructor.
        /// </summary>
        private RIS2Helper()
        {
            // try getting configuration directory
            string sConfigPath = ConfigurationManager.AppSettings["RIS2ConfigPath"];
            // if found in .config, build absolute data file name
            if (sConfigPath != null && sConfigPath != "")
            {
                // With a trailing backslash, the value is taken as a directory and "<assembly
                // name>.dat" is appended. Without one, a backslash is inserted first, so a value
                // such as C:\Cfg also becomes C:\Cfg\<assembly name>.dat.
                if (sConfigPath.EndsWith("\\")) // it is a directory
                    sConfigPath += Assembly.GetExecutingAssembly().GetName().Name + ".dat";
                else // it is the name of the .dat file
                    sConfigPath += "\\" + Assembly.GetExecutingAssembly().GetName().Name + ".dat";
            }
            else // use default config path = dll path
                sConfigPath = Path.ChangeExtension(Assembly.GetExecutingAssembly().Location, ".dat");

            // When the setting is missing or empty, the path comes from Path.ChangeExtension on
            // the assembly location, so C:\bin\Foo.dll gives C:\bin\Foo.dat. Only
            // InvalidOperationException is caught here. Any other exception leaves the
            // constructor, and because the constructor runs from a static field initializer, it
            // surfaces as TypeInitializationException on first use of the class.
            try
            {
                // On success, the loaded object replaces the default instance set by the field
                // initializer, which runs before this constructor body.
                configuration = RIS2Configuration.FromFile(sConfigPath);
           }
            catch (InvalidOperationException exc)
            {
                // The modal message box blocks the thread that is creating the singleton until the
                // user closes it. Afterwards, the helper continues with the default configuration.
                MessageBox.Show(Resources.ERRC_INVALID_CONF +
                                sConfigPath + ":\n" + exc.Message,
                                Resources.ERRM_INVALID_CONF,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }
    }
}
