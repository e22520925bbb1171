/*
 * An XmlTextReader that reports every node as having no namespace and rewrites boolean element
 * text into XML form, so "True" or "FALSE" comes back as "true" or "false".
 */
using System;
using System.Xml;
using System.IO;

namespace ArchiverPlugin.Archiver
{
    public class CustomXmlTextReader : XmlTextReader
    {
        public CustomXmlTextReader(StreamReader stream)
            : base(stream)
        {
        }

        public override string NamespaceURI
        {
            get { return ""; }
        }

        public override string ReadElementContentAsString()
        {
            string _value = base.ReadElementContentAsString();

            bool _tmpBool;
            if (Boolean.TryParse(_value, out _tmpBool))
            {
                _value = System.Xml.XmlConvert.ToString(_tmpBool);
            }

            return _value;
        }
    }
}
