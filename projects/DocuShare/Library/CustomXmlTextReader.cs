using System.IO;
using System.Xml;

namespace PriraTor.Connectors.DocuShare.Library
{
    /// <summary>
    /// XML reader for the server's answers: namespaces are dropped, so elements match the models whatever
    /// namespace the answer declares, and booleans such as "True" read in their XML form.
    /// </summary>
    internal class CustomXmlTextReader : XmlTextReader
    {
        public CustomXmlTextReader(StreamReader stream)
            : base(stream)
        {
        }

        public override string NamespaceURI => "";

        public override string ReadElementContentAsString()
        {
            var value = base.ReadElementContentAsString();
            return bool.TryParse(value, out var flag) ? XmlConvert.ToString(flag) : value;
        }
    }
}
