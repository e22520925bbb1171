/*
 * Turns objects into XmlSerializer text and back. ObjectToXml adds an attribute holding the
 * object's assembly-qualified type name to the root element. XmlToObject reads that attribute to
 * choose the serializer type, so it needs no type argument.
 */
namespace NorraTo
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    public class Serialization
    {
        public static string ObjectToXml(object Object)
        {
            StringWriter w = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(w);
            // A null object throws here, and the object's type must be one XmlSerializer can
            // handle.
            new XmlSerializer(Object.GetType()).Serialize(xmlWriter, Object);
            XmlDocument document = new XmlDocument();
            document.LoadXml(w.ToString());
            XmlAttribute node = document.CreateAttribute("AssemblyQualifiedName");
            node.Value = Object.GetType().AssemblyQualifiedName;
            // Child 0 is the XML declaration written by the serializer, so index 1 is the root
            // element.
            document.ChildNodes[1].Attributes.Append(node);
            return document.OuterXml;
        }

        /// <summary>
        /// Returns null for an empty string and for any failure, such as bad XML, a missing type
        /// attribute or a type that cannot be found.
        /// </summary>
        public static object XmlToObject(string Xml)
        {
            if (Xml.Length > 0)
            {
                try
                {
                    XmlDocument document = new XmlDocument();
                    // With no resolver, external resources named in the XML are not fetched.
                    document.XmlResolver = null;
                    document.LoadXml(Xml);
                    string qualifiedName = document.ChildNodes[1].Attributes["AssemblyQualifiedName"].Value;
                    // GetType returns null for an unknown type. The serializer constructor then
                    // throws, and the method returns null.
                    System.Type type = System.Type.GetType(qualifiedName);
                    XmlTextReader xmlReader = new XmlTextReader(new StringReader(Xml));
                    xmlReader.XmlResolver = null;
                    return new XmlSerializer(type).Deserialize(xmlReader);
                }
                catch
                {
                }
            }
            return null;
        }
    }
}
