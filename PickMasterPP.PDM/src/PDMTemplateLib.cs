/*
 * Opens a template library XML file once and builds models from it by name. DeviceModel elements
 * become feeder models and ToolModel elements become tool models, and both are found at any depth
 * below the root. Lookups quote the requested name with ToXPathLiteral, so a name containing quote
 * characters still forms a valid XPath test. Each call builds a fresh model from the loaded
 * document, so changes made to one returned model do not carry over to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using DRAVEVIO.Robotics.RobotStudio.Stations;
namespace PickMasterPP.PDM
{
    public class PDMTemplateLib
    {
        XmlDocument doc;
        /// <summary>
        /// Throws if the file does not exist; errors raised while XmlDocument.Load parses the file
        /// are not caught here.
        /// </summary>
        public PDMTemplateLib(string LibPath)
        {
            if (!File.Exists(LibPath))
            {
                throw (new Exception("Can not find " + LibPath));
            }
            doc = new XmlDocument();
            doc.Load(LibPath);
        }

        /// <summary>
        /// XPath 1.0 string literals have no escape character, so the quote style is chosen from
        /// the content. A value with no double quote is wrapped in double quotes, one with no
        /// single quote in single quotes, and otherwise it is split and joined with concat.
        /// Example: a"b'c becomes concat("a", '"', "b'c"). A null value is treated as empty.
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            if (value == null)
            {
                value = "";
            }
            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }
            if (!value.Contains("'"))
            {
                return "'" + value + "'";
            }
            return "concat(\"" + value.Replace("\"", "\", '\"', \"") + "\")";
        }

        /// <summary>
        /// Lists every DeviceModel element in document order, and each one is expected to carry
        /// both a Name and a Description attribute.
        /// </summary>
        public List<PDMModelInformation> GetDeviceNameList()
        {
            XmlNodeList nodeList = doc.DocumentElement.SelectNodes("descendant::DeviceModel");
            List<PDMModelInformation> tList = new List<PDMModelInformation>();
            foreach (XmlNode node in nodeList)
            {
                PDMModelInformation tInfo = new PDMModelInformation();
                tInfo.Name = node.Attributes["Name"].Value;
                tInfo.Description = node.Attributes["Description"].Value;
                tList.Add(tInfo);
            }
            return tList;

        }
        /// <summary>
        /// Same as the device list, but for ToolModel elements.
        /// </summary>
        public List<PDMModelInformation> GetToolNameList()
        {
            XmlNodeList nodeList = doc.DocumentElement.SelectNodes("descendant::ToolModel");
            List<PDMModelInformation> tList = new List<PDMModelInformation>();
            foreach (XmlNode node in nodeList)
            {
                PDMModelInformation tInfo = new PDMModelInformation();
                tInfo.Name = node.Attributes["Name"].Value;
                tInfo.Description = node.Attributes["Description"].Value;
                tList.Add(tInfo);
            }
            return tList;

        }
        /// <summary>
        /// A DeviceModel with the name takes priority over a ToolModel with the same name. When
        /// several elements share the name, only the first in document order is used. Returns null
        /// when neither kind matches.
        /// </summary>
        public GraphicComponent CreateGraphicComponent(string libraryTypeName)
        {
            if (doc == null)
            {
                return null;
            }
            XmlElement tElement = doc.DocumentElement;
            XmlNodeList nodes = tElement.SelectNodes("descendant::DeviceModel[@Name=" + ToXPathLiteral(libraryTypeName) + "]");
            XmlNodeList tnodes = tElement.SelectNodes("descendant::ToolModel[@Name=" + ToXPathLiteral(libraryTypeName) + "]");
            if (nodes.Count > 0)
            {
                CADFeederModel tModel = new CADFeederModel();
                tModel.LoadXmlData(nodes[0]);
                return tModel.CreateGeometryModel();
            }
            else if (tnodes.Count > 0)
            {
                CADToolModel tModel = new CADToolModel();
                tModel.LoadXmlData(tnodes[0]);
                return tModel.CreateGeometryModel();
            }
            return null;
        }

        /// <summary>
        /// Returns the loaded model rather than geometry, so callers can change parameters before
        /// creating the part.
        /// </summary>
        public CADToolModel CreateToolModel(string toolLibraryTypeName)
        {
            if (doc == null)
            {
                return null;
            }
            XmlElement tElement = doc.DocumentElement;
            XmlNodeList nodes = tElement.SelectNodes("descendant::ToolModel[@Name=" + ToXPathLiteral(toolLibraryTypeName) + "]");
            if (nodes.Count > 0)
            {
                CADToolModel tModel = new CADToolModel();
                tModel.LoadXmlData(nodes[0]);
                return tModel;
            }
            return null;
        }
        public CADFeederModel CreateFeederModel(string feederLibraryTypeName)
        {
            if (doc == null)
            {
                return null;
            }
            XmlElement tElement = doc.DocumentElement;
            XmlNodeList nodes = tElement.SelectNodes("descendant::DeviceModel[@Name=" + ToXPathLiteral(feederLibraryTypeName) + "]");
            if (nodes.Count > 0)
            {
                CADFeederModel tModel = new CADFeederModel();
                tModel.LoadXmlData(nodes[0]);
                return tModel;
            }
            return null;
        }
        /// <summary>
        /// Returns the model's KeyParas, which is the same list the loaded part uses. Any type
        /// other than Feeder or Tool gives a new empty list.
        /// </summary>
        public List<Parameter> GetParametersForModelTemplate(ModelType type, string libraryTypeName)
        {
            XmlElement tElement = doc.DocumentElement;
            XmlNodeList nodes;
            switch (type)
            {
                case ModelType.Feeder:
                    nodes = tElement.SelectNodes("descendant::DeviceModel[@Name=" + ToXPathLiteral(libraryTypeName) + "]");
                    CADFeederModel tFeeder = new CADFeederModel();
                    tFeeder.LoadXmlData(nodes[0]);
                    return tFeeder.KeyParas;
                    
                case ModelType.Tool:
                    nodes = tElement.SelectNodes("descendant::ToolModel[@Name=" + ToXPathLiteral(libraryTypeName) + "]");
                    CADToolModel tTool= new CADToolModel();
                    tTool.LoadXmlData(nodes[0]);
                    return tTool.KeyParas;
                default:
                    break;
            }
            return new List<Parameter>();
        }
    }
}
