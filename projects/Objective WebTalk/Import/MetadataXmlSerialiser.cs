/*
 * Turns a document's ObjectInfo metadata into an XML tree and writes it to a stream the caller
 * owns. Serialise wraps the stream, asks BuildXmlDocument for the tree and saves it.
 * BuildXmlDocument fills a root "document" element with scalar fields, then hands each catalogue,
 * keyword and link to a helper that appends one element under its container. The constructor's
 * logger is used for debug messages and is also passed to each SimpleXmlDocument built.
 */
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;
using PriraTor.Connectors.Shared.Core.Xml;
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace PriraTor.Connectors.ObjectiveWebTalk.Import
{
    public class MetadataXmlSerialiser
    {
        private readonly ILogger _logger;

        public MetadataXmlSerialiser(ILogger logger)
        {
            _logger = logger;
        }

        public void Serialise(ObjectInfo metadata, Stream stream)
        {
            // The writer uses UTF-8 with a 4096-byte buffer. Its last argument leaves the
            // underlying stream open when the writer is disposed, so the caller can still read or
            // rewind that stream afterwards.
            using (StreamWriter data = new StreamWriter(stream, Encoding.UTF8, 4096, true))
            {
                _logger.LogDebug("Building XML document from document metadata");
                SimpleXmlDocument xml = BuildXmlDocument(metadata);
                _logger.LogDebug("Writing XML document to stream");
                xml.Save(data, true);
            }
        }

        /// <summary>
        /// Neither metadata nor its Version may be null, because their members are read without
        /// checks; only the three collections are allowed to be null.
        /// </summary>
        private SimpleXmlDocument BuildXmlDocument(ObjectInfo metadata)
        {
            SimpleXmlDocument xml = new SimpleXmlDocument(_logger);

            SimpleXmlNode document_node = xml.CreateDefaultDocumentNode("document");
            document_node.AppendChildNodeWithText("id", metadata.Id);
            document_node.AppendChildNodeWithText("name", metadata.Name);
            document_node.AppendChildNodeWithText("version", metadata.Version.Number);
            document_node.AppendChildNodeWithText("versionId", metadata.Version.Id);
            document_node.AppendChildNodeWithText("versionLabel", metadata.Version.Label);
            document_node.AppendChildNodeWithText("status", metadata.Version.Status);
            document_node.AppendChildNodeWithText("fileType", metadata.Version.FileType);
            document_node.AppendChildNodeWithText("fileSize", metadata.Version.FileSize.ToString());

            // The catalogues, keywords and links containers are appended before their lists are
            // checked. They therefore always appear in the output, and are empty when the list is
            // null or has no items.
            SimpleXmlNode catalogues_node = document_node.AppendChildNode("catalogues");
            if (metadata.Catalogues?.Any() == true)
                foreach (CatalogueInfo catalogue in metadata.Catalogues)
                    AppendCatalogue(catalogue, catalogues_node);

            SimpleXmlNode keywords_node = document_node.AppendChildNode("keywords");
            if (metadata.Keywords?.Any() == true)
                foreach (KeywordInfo keyword in metadata.Keywords)
                    AppendKeyword(keyword, keywords_node);

            SimpleXmlNode links_node = document_node.AppendChildNode("links");
            if (metadata.Links?.Any() == true)
                foreach (LinkInfo link in metadata.Links)
                    AppendLink(link, links_node);

            return xml;
        }

        private void AppendCatalogue(CatalogueInfo catalogue, SimpleXmlNode parent_node)
        {
            SimpleXmlNode catalogue_node = parent_node.AppendChildNode("catalogue");
            catalogue_node.AppendChildNodeWithText("id", catalogue.Id);
            // As with the document's containers, a catalogue with no fields still gets an empty
            // fields element.
            SimpleXmlNode fields_node = catalogue_node.AppendChildNode("fields");
            if (catalogue.Fields?.Any() == true)
                foreach (CatalogueFieldInfo field in catalogue.Fields)
                {
                    SimpleXmlNode field_node = fields_node.AppendChildNode("field");
                    field_node.AppendChildNodeWithText("id", field.Id);
                    field_node.AppendChildNodeWithText("name", field.Name);
                    field_node.AppendChildNodeWithText("value", field.Value);
                }
        }

        private void AppendKeyword(KeywordInfo keyword, SimpleXmlNode parent_node)
        {
            SimpleXmlNode keyword_node = parent_node.AppendChildNode("keyword");
            keyword_node.AppendChildNodeWithText("id", keyword.Id);
            keyword_node.AppendChildNodeWithText("name", keyword.Name);
        }

        /// <summary>
        /// Each link becomes one link element with its four text children in a fixed order;
        /// keywords are written the same way, with only id and name.
        /// </summary>
        private void AppendLink(LinkInfo link, SimpleXmlNode parent_node)
        {
            SimpleXmlNode link_node = parent_node.AppendChildNode("link");
            link_node.AppendChildNodeWithText("name", link.Name);
            link_node.AppendChildNodeWithText("targetId", link.TargetId);
            link_node.AppendChildNodeWithText("linkType", link.LinkType);
            link_node.AppendChildNodeWithText("comments", link.Comments);
        }
    }
}
