using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace PickMasterPP.Common
{
    public static class SerializeExtension
    {
        /// <summary>
        /// Serialize the passed in Object into an XML format string
        /// </summary>
        /// <typeparam name="T">Object type being serialzed.</typeparam>
        /// <param name="value">Object that needs to be serialized.</param>
        /// <returns>XML string generated from the passed in object.</returns>
        public static string SerializeToString<T>(this T value)
        {
            // Create namespace for XML serilazation to prevent it from generating default namespace
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty });

            // Create and instance of serializer for the passed in object type.
            XmlSerializer serializer = new XmlSerializer(value.GetType());
            XmlWriterSettings settings = new XmlWriterSettings();

            // Configure XML serilizer to omit xml declatarion at the top but make it indented for readability.
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;

            using (StringWriter textWriter = new StringWriter())
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, settings))
                {
                    // serialize the object with the name spaces options and return the result.
                    serializer.Serialize(xmlWriter, value, namespaces);
                    return textWriter.ToString();
                }
            }
        }

        /// <summary>
        /// Serializes an object to string
        /// </summary>
        public static string Serialize<T>(this T obj)
        {
            var serializer = new XmlSerializer(obj.GetType());
            using (var textWriter = new StringWriter())
            {
                using (var xmlWriter = new XmlTextWriter(textWriter))
                {
                    serializer.Serialize(xmlWriter, obj);
                    return textWriter.ToString();
                }
            }
        }

        /// <summary>
        /// Deserializes a string to an object
        /// </summary>
        public static T Deserialize<T>(this string serialized)
        {
            try
            {
                var serializer = new XmlSerializer(typeof(T));
                using (var stringReader = new StringReader(serialized))
                {
                    using (var xmlReader = new XmlTextReader(stringReader))
                    {
                        xmlReader.XmlResolver = null;
                        return (T)serializer.Deserialize(xmlReader);
                    }
                }
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
