/*
 * Serialises any object to an indented XML string, optionally with attribute overrides that change
 * element and attribute naming.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace PriraTor.Connectors.Bellerio.PEPPOL.Xml;

public static class XmlSerialiser
{
    public static string SerialiseObject<T>(T obj, XmlAttributeOverrides? overrides = null)
    {
        var settings = new XmlWriterSettings
        {
            CloseOutput = false,
            Encoding = Encoding.UTF8,
            NewLineHandling = NewLineHandling.Replace,
            Indent = true
        };

        var sb = new StringBuilder();
        using (var writer = new Utf8StringWriter(sb))
        {
            // Both writers are disposed before the builder is read, so anything the XmlWriter
            // still buffers is flushed into it first; CloseOutput false leaves closing the inner
            // writer to its own using.
            using (var xmlWriter = XmlWriter.Create(writer, settings))
            {
                var xns = new XmlSerializerNamespaces();
                xns.Add("", ""); // remove default xmlns attributes
                var ser = overrides == null
                    ? new XmlSerializer(typeof(T))
                    : new XmlSerializer(typeof(T), overrides);
                ser.Serialize(xmlWriter, obj, xns);
            }
        }
        return sb.ToString();
    }
}
