using System.IO;
using System.Xml;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Shared.Core.Xml
{
    /// <summary>
    /// A small XML document built element by element (metadata files written beside imported documents).
    /// </summary>
    internal class SimpleXmlDocument
    {
        private readonly ILogger _logger;
        private readonly XmlDocument _document = new XmlDocument();

        public SimpleXmlDocument(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Starts the document: the UTF-8 declaration and the named root element.
        /// </summary>
        public SimpleXmlNode CreateDefaultDocumentNode(string name)
        {
            _document.AppendChild(_document.CreateXmlDeclaration("1.0", "utf-8", null));
            return new SimpleXmlNode(_document.AppendChild(_document.CreateElement(name)));
        }

        /// <summary>
        /// Writes the document; the writer stays open.
        /// </summary>
        public void Save(TextWriter writer, bool indent)
        {
            using (var xml_writer = XmlWriter.Create(writer, new XmlWriterSettings { Indent = indent }))
                _document.Save(xml_writer);

            _logger.LogDebug("XML document written: root '{Root}'", _document.DocumentElement?.Name);
        }
    }
}
