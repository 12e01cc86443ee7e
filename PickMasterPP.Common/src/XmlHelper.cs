/*
 * Static helpers that build and read XmlDocument trees and edit a config file. Writers create
 * elements and attributes with invariant-culture number text, so files read the same under any
 * locale, and return null or false when the document, name or parent is missing. Readers come in
 * pairs: a strict overload throws when the attribute, child or text is absent or unparsable, and
 * an overload taking a default value wraps it and returns that default instead. Matrix4 and vector
 * values are stored as elements carrying x, y, z attributes, which the read methods accept in
 * either letter case.
 */
using DRAVEVIO.Robotics.Math;
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace PickMasterPP.Common
{
    public class XmlHelper
    {
        /// <summary>
        /// Call this on an empty document before adding the root element, because the declaration
        /// has to be the document's first node.
        /// </summary>
        public static void WriteDeclaration(XmlDocument dom)
        {
            XmlDeclaration dec = dom.CreateXmlDeclaration("1.0", "utf-8", null);
            dom.AppendChild(dec);
        }

        /// <summary>
        /// Creates an element with no text; the four-argument overload does the null checks and
        /// appending, and IsEmpty makes it serialize in short form such as &lt;Translation /&gt;.
        /// </summary>
        public static XmlElement AddElement(XmlDocument dom, XmlElement parentNode, string elementName)
        {
            XmlElement node = AddElement(dom, parentNode, elementName, "");
            node.IsEmpty = true;
            return node;
        }

        /// <summary>
        /// Returns null without creating anything when dom or elementName is null; when parentNode
        /// is null the element is created but never attached, and null is returned. A null or empty
        /// value yields a self-closing element, so "" gives &lt;Name /&gt; while "5" gives
        /// &lt;Name&gt;5&lt;/Name&gt;.
        /// </summary>
        public static XmlElement AddElement(XmlDocument dom, XmlElement parentNode, string elementName, string value)
        {
            if (elementName == null || dom == null)
            {
                return null;
            }
            else
            {
                XmlElement element = dom.CreateElement(elementName);
                element.InnerText = value;
                if (String.IsNullOrEmpty(value))
                {
                    element.IsEmpty = true;
                }

                if (parentNode != null)
                {
                    parentNode.AppendChild(element);
                }
                else
                {
                    return null;
                }

                return element;
            }
        }

        /// <summary>
        /// Writes bool.ToString(), so true becomes "True" with a capital T, unlike
        /// AddAttribute(bool), which writes "true"; bool.Parse in the readers accepts either form.
        /// </summary>
        public static XmlElement AddElement(XmlDocument dom, XmlElement parentNode, string elementName, bool value)
        {
            return AddElement(dom, parentNode, elementName, value.ToString());
        }

        /// <summary>
        /// Invariant culture keeps the text free of locale formatting, matching the invariant
        /// parsing done by ReadElementInt, ReadAttributeInt and ReadChildInt.
        /// </summary>
        public static XmlElement AddElement(XmlDocument dom, XmlElement parentNode, string elementName, int value)
        {
            return AddElement(dom, parentNode, elementName, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Same invariant formatting as the int overload; ReadChildUint and ReadAttributeUInt read
        /// it back.
        /// </summary>
        public static XmlElement AddElement(XmlDocument dom, XmlElement parentNode, string elementName, uint value)
        {
            return AddElement(dom, parentNode, elementName, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Invariant culture makes 1.5 come out as "1.5" even where the current culture would write
        /// "1,5".
        /// </summary>
        public static XmlElement AddElement(XmlDocument dom, XmlElement parentNode, string elementName, double value)
        {
            return AddElement(dom, parentNode, elementName, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Float counterpart of the double overload, also invariant so ReadElementFloat parses it
        /// back unchanged.
        /// </summary>
        public static XmlElement AddElement(XmlDocument dom, XmlElement parentNode, string elementName, float value)
        {
            return AddElement(dom, parentNode, elementName, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Lower-cases the text, so true is written as "true"; bool.Parse reads it back
        /// case-insensitively.
        /// </summary>
        public static bool AddAttribute(XmlDocument dom, XmlNode parentNode, string attributeName, bool value)
        {
            return AddAttribute(dom, parentNode, attributeName, value.ToString().ToLower());
        }

        /// <summary>
        /// Invariant integer text, read back by ReadAttributeInt.
        /// </summary>
        public static bool AddAttribute(XmlDocument dom, XmlNode parentNode, string attributeName, int value)
        {
            return AddAttribute(dom, parentNode, attributeName, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Used by AddAttributeVector3 and AddAttributeVector2, so every stored vector component
        /// goes through this invariant formatting.
        /// </summary>
        public static bool AddAttribute(XmlDocument dom, XmlNode parentNode, string attributeName, double value)
        {
            return AddAttribute(dom, parentNode, attributeName, value.ToString(CultureInfo.InvariantCulture));
        }

        public static bool AddAttribute(XmlDocument dom, XmlNode parentNode, string attributeName, float value)
        {
            return AddAttribute(dom, parentNode, attributeName, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Returns false when dom or attributeName is null, or when parentNode is null, in which
        /// case the attribute is created but not attached. Appending an attribute whose name is
        /// already on parentNode replaces the old one rather than duplicating it.
        /// </summary>
        public static bool AddAttribute(XmlDocument dom, XmlNode parentNode, string attributeName, string value)
        {
            if (attributeName == null || dom == null)
            {
                return false;
            }
            else
            {
                XmlAttribute attribute = dom.CreateAttribute(attributeName);
                attribute.InnerText = value;
                if (parentNode != null)
                {
                    parentNode.Attributes.Append(attribute);
                }
                else
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Returns InnerText, which joins the text of all descendants; a null node gives an empty
        /// string, and any exception is logged and also gives an empty string.
        /// </summary>
        public static string ReadElementValue(XmlNode node)
        {
            try
            {
                if (node != null)
                {
                    return node.InnerText;
                }
                else
                {
                    return String.Empty;
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
                return String.Empty;
            }
        }

        /// <summary>
        /// A null node, or one with no attribute collection, gives an empty string; a missing
        /// attribute makes the indexer return null, so the InnerText access throws, and that is
        /// logged and also gives an empty string.
        /// </summary>
        public static string ReadAttributeValue(XmlNode node,string attriName)
        {
            try
            {
                if (node != null&&node.Attributes != null)
                {
                    return node.Attributes[attriName].InnerText;
                }
                else
                {
                    return String.Empty;
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
                return String.Empty;
            }
        }

        /// <summary>
        /// childElementName is evaluated as an XPath expression relative to node, so a plain name
        /// returns the first direct child with that name, or null if there is none.
        /// </summary>
        public static XmlNode FindChildNode(XmlNode node, string childElementName)
        {
            if (node==null)
            {
                return null;
            }
            else
            {
                return node.SelectSingleNode(childElementName);
            }             
        }


        /// <summary>
        /// Stores the transform as two child elements, Translation and EulerZYX, each with x, y, z
        /// attributes; ReadAttributeMatrix4 reverses this.
        /// </summary>
        public static void AddAttributeMatrix4(XmlDocument dom, XmlElement matNode, Matrix4 mat)
        {
            XmlElement t1 = XmlHelper.AddElement(dom, matNode, "Translation");
            XmlHelper.AddAttributeVector3(dom, t1, mat.Translation);

            XmlElement t2 = XmlHelper.AddElement(dom, matNode, "EulerZYX");
            XmlHelper.AddAttributeVector3(dom, t2, mat.EulerZYX);
        }

        /// <summary>
        /// Rebuilds a Matrix4 from Translation and EulerZYX children in any order; a null matNode
        /// or an absent child leaves that part as a default-constructed Vector3. Other child names
        /// are ignored, and if a name repeats, the last occurrence wins.
        /// </summary>
        public static Matrix4 ReadAttributeMatrix4(XmlElement matNode)
        {
            Vector3 tran = new Vector3();
            Vector3 angle= new Vector3();

            if (matNode != null)
            {
                foreach (XmlNode nn in matNode.ChildNodes)
                {
                    switch (nn.Name)
                    {
                        case "Translation":
                            tran = ReadAttributeVector3(nn as XmlElement);
                            break;
                        case "EulerZYX":
                            angle = ReadAttributeVector3(nn as XmlElement);
                            break;
                    }
                }
            }

            return new Matrix4(tran,angle);
        }

        /// <summary>
        /// Always writes lower-case attribute names, which the second branch of
        /// ReadAttributeVector3 reads.
        /// </summary>
        public static void AddAttributeVector3(XmlDocument dom, XmlElement vecNode, Vector3 mat)
        {
            XmlHelper.AddAttribute(dom, vecNode, "x", mat.x);
            XmlHelper.AddAttribute(dom, vecNode, "y", mat.y);
            XmlHelper.AddAttribute(dom, vecNode, "z", mat.z);
        }

        /// <summary>
        /// The X attribute alone chooses the case, so with X present, Y and Z must be upper-case
        /// too. Any lookup or parse error is logged and the vector is returned with the components
        /// set before the failure, so x="1" y="abc" z="2" gives x = 1 while y and z keep their
        /// default values.
        /// </summary>
        public static Vector3 ReadAttributeVector3(XmlElement vecNode)
        {
            Vector3 result = new Vector3();

            try
            {
                if (vecNode != null)
                {
                    if (vecNode.Attributes["X"] != null)
                    {
                        result.x = double.Parse(vecNode.Attributes["X"].InnerText, CultureInfo.InvariantCulture);
                        result.y = double.Parse(vecNode.Attributes["Y"].InnerText, CultureInfo.InvariantCulture);
                        result.z = double.Parse(vecNode.Attributes["Z"].InnerText, CultureInfo.InvariantCulture);
                    }
                    else if (vecNode.Attributes["x"] != null)
                    {
                        result.x = double.Parse(vecNode.Attributes["x"].InnerText, CultureInfo.InvariantCulture);
                        result.y = double.Parse(vecNode.Attributes["y"].InnerText, CultureInfo.InvariantCulture);
                        result.z = double.Parse(vecNode.Attributes["z"].InnerText, CultureInfo.InvariantCulture);
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }

            return result;
        }

        /// <summary>
        /// Stores u as x and v as y, so u = 3, v = 4 is written as x="3" y="4".
        /// </summary>
        public static void AddAttributeVector2(XmlDocument dom, XmlElement vecNode, Vector2 vec)
        {
            XmlHelper.AddAttribute(dom, vecNode, "x", vec.u);
            XmlHelper.AddAttribute(dom, vecNode, "y", vec.v);
        }

        /// <summary>
        /// Same case rule as ReadAttributeVector3 but with no try block, so an absent second
        /// attribute or unparsable text throws to the caller. A null node, or one with neither X
        /// nor x, returns a default-constructed Vector2.
        /// </summary>
        public static Vector2 ReadAttributeVector2(XmlElement vecNode)
        {
            Vector2 result = new Vector2();
            if (vecNode != null)
            {
                if (vecNode.Attributes["X"] != null)
                {
                    result.u = double.Parse(vecNode.Attributes["X"].InnerText, CultureInfo.InvariantCulture);
                    result.v = double.Parse(vecNode.Attributes["Y"].InnerText, CultureInfo.InvariantCulture);
                }
                else if (vecNode.Attributes["x"] != null)
                {
                    result.u = double.Parse(vecNode.Attributes["x"].InnerText, CultureInfo.InvariantCulture);
                    result.v = double.Parse(vecNode.Attributes["y"].InnerText, CultureInfo.InvariantCulture);
                }
            }
            return result;
        }

        /// <summary>
        /// Strict reader: a missing attribute throws an exception naming the node and attribute, a
        /// parse failure propagates, and a null node throws on the Attributes access.
        /// </summary>
        public static bool ReadAttributeBool(XmlNode node, string attributeName)
        {
            bool value = false;
            XmlAttribute attr = null;
            try
            {
                attr =node.Attributes[attributeName];
                if (attr == null)
                {                       
                    throw (new Exception("Node: " + node.Name + " does not contain attribute " + attributeName + "!"));
                }
                else
                {
                    value = bool.Parse( attr.InnerText);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return value;
        }

        /// <summary>
        /// Besides a missing attribute, uint.Parse throws on negative text such as "-1" and on
        /// values above 4294967295.
        /// </summary>
        public static uint ReadAttributeUInt(XmlNode node, string attributeName)
        {
            uint value = 0;
            XmlAttribute attr = null;
            try
            {
                attr = node.Attributes[attributeName];
                if (attr == null)
                {
                    throw (new Exception("Node: " + node.Name + " does not contain attribute " + attributeName + "!"));
                }
                else
                {
                    value = uint.Parse(attr.InnerText, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return value;
        }

        /// <summary>
        /// Throws on a missing attribute or on text that is not an invariant-culture integer, such
        /// as "2.5".
        /// </summary>
        public static int ReadAttributeInt(XmlNode node, string attributeName)
        {
            int value = 0;
            XmlAttribute attr = null;
            try
            {
                attr = node.Attributes[attributeName];
                if (attr == null)
                {
                    throw (new Exception("Node: " + node.Name + " does not contain attribute " + attributeName + "!"));
                }
                else
                {
                    value = int.Parse(attr.InnerText, CultureInfo.InvariantCulture);
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
            return value;
        }

        /// <summary>
        /// Parses with invariant culture, so "0.5" reads as 0.5 whatever the current locale.
        /// </summary>
        public static float ReadAttributeFloat(XmlNode node, string attributeName)
        {
            float value = 0;
            XmlAttribute attr = null;

            try
            {
                attr = node.Attributes[attributeName];
                if (attr == null)
                {
                    throw (new Exception("Node: " + node.Name + " does not contain attribute " + attributeName + "!"));
                }
                else
                {
                    value = float.Parse(attr.InnerText, CultureInfo.InvariantCulture);
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }

            return value;
        }

        /// <summary>
        /// Double counterpart of ReadAttributeFloat, with the same throwing rules.
        /// </summary>
        public static double ReadAttributeDouble(XmlNode node, string attributeName)
        {
            double result = 0;
            XmlAttribute attr = null;
            try
            {
                attr = node.Attributes[attributeName];
                if (attr == null)
                {
                    throw (new Exception("Node: " + node.Name + " does not contain attribute " + attributeName + "!"));
                }
                else
                {
                    result = double.Parse(attr.InnerText, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Returns the attribute text as is, which may be empty; only an absent attribute or a null
        /// node throws.
        /// </summary>
        public static string ReadAttributeString(XmlNode node, string attributeName)
        {
            string value = String.Empty;
            XmlAttribute attr = null;
            try
            {
                attr = node.Attributes[attributeName];
                if (attr == null)
                {                    
                    throw (new Exception("Node: "+node.Name+" does not contain attribute " + attributeName + "!"));
                }
                else
                {
                    value = attr.InnerText;
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
            return value;
        }

        /// <summary>
        /// Lenient reader: returns defaultValue when the attribute is absent, when its text does
        /// not parse, or when node is null, because the Attributes access throws and is caught.
        /// Nothing is logged, so enabled="yes" with a default of true quietly returns true.
        /// </summary>
        public static bool ReadAttributeBool(XmlNode node, string attributeName, bool defaultValue)
        {
            try
            {
                if (node.Attributes[attributeName]==null)
                {
                    return defaultValue;
                }

                return ReadAttributeBool(node,attributeName);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Same fallback rules as the bool overload; count="-3" with a default of 0 returns 0
        /// because uint.Parse rejects the sign.
        /// </summary>
        public static uint ReadAttributeUInt(XmlNode node, string attributeName, uint defaultValue)
        {
            try
            {
                if (node.Attributes[attributeName] == null)
                {
                    return defaultValue;
                }

                return ReadAttributeUInt(node, attributeName);
            }
            catch 
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Same fallback rules; text such as "12" returns 12, and "12a" returns defaultValue.
        /// </summary>
        public static int ReadAttributeInt(XmlNode node, string attributeName, int defaultValue)
        {
            try
            {
                if (node.Attributes[attributeName] == null)
                {
                    return defaultValue;
                }

                return ReadAttributeInt(node, attributeName);
            }
            catch 
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Same fallback rules, with invariant float parsing from the strict overload.
        /// </summary>
        public static float ReadAttributeFloat(XmlNode node, string attributeName, float defaultValue)
        {
            try
            {
                if (node.Attributes[attributeName] == null)
                {
                    return defaultValue;
                }

                return ReadAttributeFloat(node, attributeName);
            }
            catch 
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Same fallback rules, with invariant double parsing from the strict overload.
        /// </summary>
        public static double ReadAttributeDouble(XmlNode node, string attributeName, double defaultValue)
        {
            try
            {
                if (node.Attributes[attributeName] == null)
                {
                    return defaultValue;
                }

                return ReadAttributeDouble(node, attributeName);
            }
            catch 
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Returns defaultValue only when the attribute is absent or node is null; a present but
        /// empty attribute returns the empty string, unlike ReadChildString with a default.
        /// </summary>
        public static string ReadAttributeString(XmlNode node, string attributeName, string defaultValue)
        {
            try
            {
                if (node.Attributes[attributeName] == null)
                {
                    return defaultValue;
                }

                return ReadAttributeString(node,attributeName);
            }
            catch 
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Parses the text of the node's first child, normally its text node. A node with no
        /// children has a null FirstChild, and that, like a parse failure, is rethrown as a new
        /// exception quoting the node's InnerText.
        /// </summary>
        public static bool ReadElementBool(XmlNode node)
        {
            bool value = false;
            try
            {
                value = bool.Parse(node.FirstChild.InnerText);
            }
            catch(Exception ex)
            {
                throw (new Exception("The node value: " + node.InnerText + "is not valid for conversion!"));                
            }
            return value;
        }

        /// <summary>
        /// Integer form of ReadElementBool: the first child's text is parsed with invariant
        /// culture, and failures are rethrown as a general exception.
        /// </summary>
        public static int ReadElementInt(XmlNode node)
        {
            int value = 0;
            try
            {
                value = int.Parse(node.FirstChild.InnerText, CultureInfo.InvariantCulture);
            }
            catch(Exception ex)
            {
                throw (new Exception("The node value: " + node.InnerText + "is not valid for conversion!"));                
            }
            return value;
        }

        /// <summary>
        /// Float form of the same pattern; &lt;Speed&gt;0.5&lt;/Speed&gt; gives 0.5.
        /// </summary>
        public static float ReadElementFloat(XmlNode node)
        {
            float value = 0;
            try
            {
                value = float.Parse(node.FirstChild.InnerText, CultureInfo.InvariantCulture);
            }
            catch(Exception ex)
            {
                throw (new Exception("The node value: " + node.InnerText + "is not valid for conversion!"));                
            }
            return value;
        }

        /// <summary>
        /// Double form of the same pattern, with invariant parsing.
        /// </summary>
        public static double ReadElementDouble(XmlNode node)
        {
            double value = 0;
            try
            {
                value = double.Parse(node.FirstChild.InnerText, CultureInfo.InvariantCulture);
            }
            catch(Exception ex)
            {
                throw (new Exception("The node value: " + node.InnerText + "is not valid for conversion!"));                
            }
            return value;
        }

        /// <summary>
        /// Returns the first child's text, so &lt;Name&gt;abc&lt;/Name&gt; gives "abc", while
        /// &lt;Name /&gt; has no child and throws.
        /// </summary>
        public static string ReadElementString(XmlNode node)
        {
            string value = String.Empty;
            try
            {
                value = node.FirstChild.InnerText;
            }
            catch(Exception ex)
            {
                throw (new Exception("The node value: "+node.InnerText+"is not valid for conversion!"));                
            }
            return value;
        }

         /// <summary>
         /// Wraps the strict element reader: any failure is logged at debug level and defaultValue
         /// is returned, so &lt;Flag /&gt; with a default of false gives false.
         /// </summary>
         public static bool ReadElementBool(XmlNode node,bool defaultValue)
        {
            try
            {
                return ReadElementBool(node);
            }
            catch (Exception es)
            {
                Helper.OutputLogDebug(es);
                return defaultValue;
            }
        }

        /// <summary>
        /// Same wrap-and-log fallback for integers.
        /// </summary>
        public static int ReadElementInt(XmlNode node, int defaultValue)
        {
            try
            {
                return ReadElementInt(node);
            }
            catch (Exception es)
            {
                Helper.OutputLogDebug(es);
                return defaultValue;
            }
        }

        /// <summary>
        /// Same wrap-and-log fallback for floats.
        /// </summary>
        public static float ReadElementFloat(XmlNode node, float defaultValue)
        {
            try
            {
                return ReadElementFloat(node);
            }
            catch (Exception es)
            {
                Helper.OutputLogDebug(es);
                return defaultValue;
            }
        }

        /// <summary>
        /// Same wrap-and-log fallback for doubles.
        /// </summary>
        public static double ReadElementDouble(XmlNode node, double defaultValue)
        {
            try
            {
                return ReadElementDouble(node);
            }
            catch (Exception es)
            {
                Helper.OutputLogDebug(es);
                return defaultValue;
            }
        }

        /// <summary>
        /// Unlike ReadChildString with a default, an empty string read successfully is returned as
        /// is; only an element without a first child falls back to defaultValue.
        /// </summary>
        public static string ReadElementString(XmlNode node ,string defaultValue)
        {
            try
            {
                return ReadElementString(node);
            }
            catch (Exception es)
            {
                Helper.OutputLogDebug(es);
                return defaultValue;
            }
        }

        /// <summary>
        /// Finds the child through FindChildNode and parses its full InnerText; an absent child
        /// throws with the parent and child names, and a parse error propagates.
        /// </summary>
        public static bool ReadChildBool(XmlNode node, string childElementName)
        {
            bool value = false;
            try
            {
                XmlNode childNode = FindChildNode(node, childElementName);
                if (childNode != null)
                {
                    value = bool.Parse(childNode.InnerText);
                }
                else
                {
                    throw (new Exception("The node: " + node.Name + " does not contain child node: " + childElementName));
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }

            return value;
        }

        /// <summary>
        /// Same lookup as ReadChildBool, with invariant integer parsing.
        /// </summary>
        public static int ReadChildInt(XmlNode node, string childElementName)
        {
            int value = 0;
            try
            {
                XmlNode childNode = FindChildNode(node, childElementName);
                if (childNode != null)
                {
                    value = int.Parse(childNode.InnerText, CultureInfo.InvariantCulture);
                }
                else
                {
                    throw (new Exception("The node: " + node.Name + " does not contain child node: " + childElementName));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return value;
        }

        /// <summary>
        /// Same lookup, with invariant parsing that rejects negative text.
        /// </summary>
        public static uint ReadChildUint(XmlNode node, string childElementName)
        {
            uint value = 0;
            try
            {
                XmlNode childNode = FindChildNode(node, childElementName);
                if (childNode != null)
                {
                    value = uint.Parse(childNode.InnerText, CultureInfo.InvariantCulture);
                }
                else
                {
                    throw (new Exception("The node: " + node.Name + " does not contain child node: " + childElementName));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return value;
        }

        /// <summary>
        /// Same lookup, with invariant float parsing.
        /// </summary>
        public static float ReadChildFloat(XmlNode node, string childElementName)
        {
            float   value = 0;
            try
            {
                XmlNode childNode = FindChildNode(node, childElementName);
                if (childNode != null)
                {
                    value = float.Parse(childNode.InnerText, CultureInfo.InvariantCulture);
                }
                else
                {
                    throw (new Exception("The node: " + node.Name + " does not contain child node: " + childElementName));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return value;
        }

        /// <summary>
        /// Same lookup, with invariant double parsing.
        /// </summary>
        public static double ReadChildDouble(XmlNode node, string childElementName)
        {
            double value = 0;
            try
            {
                XmlNode childNode = FindChildNode(node, childElementName);
                if (childNode != null)
                {
                    value = double.Parse(childNode.InnerText, CultureInfo.InvariantCulture);
                }
                else
                {
                    throw (new Exception("The node: " + node.Name + " does not contain child node: " + childElementName));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return value;
        }

        /// <summary>
        /// Unlike the other child readers, an absent child does not throw: it returns an empty
        /// string, the same as a child with no text.
        /// </summary>
        public static string ReadChildString(XmlNode node, string childElementName)
        {
            string value=string.Empty;
            try
            {
                XmlNode childNode = FindChildNode(node, childElementName);
                if (childNode != null)
                {
                    value = childNode.InnerText;
                }

            }
            catch(Exception ex)
            {
                throw ex;
            }

            return value;
        }

        /// <summary>
        /// Any failure of the strict reader, including an absent child, is logged at debug level
        /// and defaultValue is returned.
        /// </summary>
        public static bool ReadChildBool(XmlNode node, string childElementName,bool defaultValue)
        {
            try
            {
                return ReadChildBool(node, childElementName);
            }
            catch (Exception es)
            {
                Helper.OutputLogDebug(es);
                return defaultValue;
            }
        }

        /// <summary>
        /// For &lt;Node&gt;&lt;Count&gt;x&lt;/Count&gt;&lt;/Node&gt;, reading Count with a default
        /// of 1 logs the parse error and gives 1.
        /// </summary>
        public static int ReadChildInt(XmlNode node, string childElementName, int defaultValue)
        {
            try
            {
                return ReadChildInt(node, childElementName);
            }
            catch (Exception es)
            {
                Helper.OutputLogDebug(es);
                return defaultValue;
            }
        }

        /// <summary>
        /// Same fallback; a child holding "-1" gives defaultValue because uint parsing rejects it.
        /// </summary>
        public static uint ReadChildUint(XmlNode node, string childElementName, uint defaultValue)
        {
            try
            {
                return ReadChildUint(node, childElementName);
            }
            catch (Exception es)
            {
                Helper.OutputLogDebug(es);
                return defaultValue;
            }
        }

        /// <summary>
        /// Same fallback for float children.
        /// </summary>
        public static float ReadChildFloat(XmlNode node, string childElementName, float defaultValue)
        {
            try
            {
                return ReadChildFloat(node, childElementName);
            }
            catch (Exception es)
            {
                Helper.OutputLogDebug(es);
                return defaultValue;
            }
        }

        /// <summary>
        /// Same fallback for double children.
        /// </summary>
        public static double ReadChildDouble(XmlNode node, string childElementName, double defaultValue)
        {
            try
            {
                return ReadChildDouble(node, childElementName);
            }
            catch (Exception es)
            {
                Helper.OutputLogDebug(es);
                return defaultValue;
            }
        }

        /// <summary>
        /// Falls back to defaultValue on an exception and also when the child is absent or empty,
        /// so &lt;Name&gt;&lt;/Name&gt; with a default of "A" returns "A"; only the exception path
        /// logs.
        /// </summary>
        public static string ReadChildString(XmlNode node, string childElementName, string defaultValue)
        {
            string result;
            try
            {
                result = ReadChildString(node, childElementName);
                if (String.IsNullOrEmpty(result))
                {
                    result = defaultValue;
                }
            }
            catch(Exception es)
            {
                Helper.OutputLogDebug(es);
                result = defaultValue;
            }
            return result;
        }


        /// <summary>
        /// 将XML写入文件
        /// </summary>
        public static void WriteXMLToFile(string filePath, XmlDocument dom)
        {
            // Writes only when the Helper check on the path passes; the document is first
            // formatted into memory with two-space indentation, then written to the file in one
            // go.
            if (Helper.CheckDirectoryExisting(filePath, true))
            {
                System.IO.StringWriter sw = new System.IO.StringWriter();
                XmlTextWriter newWriter = new XmlTextWriter(sw);
                newWriter.Formatting = Formatting.Indented;
                newWriter.Indentation = 2;
                dom.WriteTo(newWriter);

                try
                {
                    // The false argument overwrites any existing file instead of appending; write
                    // failures are logged and not rethrown, so the caller gets no signal that
                    // nothing was saved.
                    using (System.IO.StreamWriter sWriter = new System.IO.StreamWriter(filePath, false))
                    {
                        sWriter.Write(sw.ToString());
                        sWriter.Close();
                    }
                }
                catch (Exception ex)
                {
                    Helper.OutputLog(ex);
                }
            }
        }

        public static string GetConfigValue(string key)
        {
            // Reloads the config file on every call and searches the add elements under the root's
            // appSettings children for a matching key attribute; returns null when none matches,
            // and SingleOrDefault throws if more than one add has that key.
            return System.Xml.Linq.XElement.Load(Helper.PMConfigFileFullPath).Elements("appSettings").Elements("add").Where(el => (string)el.Attribute("key") == key).Select(el => el.Attribute("value").Value).SingleOrDefault();
        }

        public static void SetConfigValue(string key, string value)
        {
            // Loads the whole file, updates or inserts one key, then saves it all back, so each
            // call rewrites the file.
            System.Xml.Linq.XElement root = System.Xml.Linq.XElement.Load(Helper.PMConfigFileFullPath);
            System.Xml.Linq.XAttribute valueAttr = root.Elements("appSettings").Elements("add").Where(el => (string)el.Attribute("key") == key).Select(el => el.Attribute("value")).SingleOrDefault();
            // When the key is new, an add element with key and value attributes is appended to the
            // root's first appSettings child, which therefore has to exist.
            if (valueAttr == null)
            {
                root.Element("appSettings").Add(new System.Xml.Linq.XElement("add", new System.Xml.Linq.XAttribute("key", key), new System.Xml.Linq.XAttribute("value", value)));
            }
            else
            {
                valueAttr.SetValue(value);
            }
            root.Save(Helper.PMConfigFileFullPath);
        }
    }
}
