/*
 * Turns a document response into a small XML tree and writes it as UTF-8 to a stream the caller
 * owns. The root holds the document id and name plus the latest version's revision, id, label,
 * state, extension and size. It then holds a catalogues element with one catalogue per field set,
 * each listing its fields' id, name and first value.
 */
using System.IO;
using System.Linq;
using System.Text;
using PriraTor.Connectors.Shared.Core.Xml;
using PriraTor.ObjectiveEcmApi.Extensions;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Import
{
    public class MetadataXmlSerialiser
    {
        private readonly ILogger _logger;

        public MetadataXmlSerialiser(ILogger logger)
        {
            _logger = logger;
        }

        public void Serialise(ResponseEDocument metadata, Stream stream)
        {
            // With leaveOpen set to true, disposing the writer flushes it but leaves the stream
            // open, so the caller's using still owns and closes it and can flag it for deletion.
            using (var output_writer = new StreamWriter(stream, Encoding.UTF8, 4096, true))
            {
                _logger.LogDebug("Building XML document from document metadata");
                SimpleXmlDocument xml_document = BuildXmlDocument(metadata);

                _logger.LogDebug("Writing XML document to stream");
                xml_document.Save(output_writer, true);
            }
        }

        private SimpleXmlDocument BuildXmlDocument(ResponseEDocument metadata)
        {
            var xml_document = new SimpleXmlDocument(_logger);

            SimpleXmlNode root = xml_document.CreateDefaultDocumentNode("document");

            root.AppendChildNodeWithText("id", metadata.Id);
            root.AppendChildNodeWithText("name", metadata.Name);

            // The as-cast yields null for any other version type; the reads below expect a
            // ResponseDocumentVersion.
            var latest_version = metadata.LatestOpenableVersion as ResponseDocumentVersion;
                    
            root.AppendChildNodeWithText("version", latest_version.Revision.ToString());
            root.AppendChildNodeWithText("versionId", latest_version.Id);
            root.AppendChildNodeWithText("versionLabel", latest_version.VersionLabel);
            root.AppendChildNodeWithText("status", latest_version.State);
            root.AppendChildNodeWithText("fileType", latest_version.Extension);
            root.AppendChildNodeWithText("fileSize", latest_version.FileSize.ToString());

            // The catalogues element is always written and stays empty when Fields is null or has
            // no entries.
            SimpleXmlNode catalogues_node = root.AppendChildNode("catalogues");
            if (metadata.Fields != null && metadata.Fields.Any())
            {
                foreach (ResponseCatalogueValue catalogue_value in metadata.Fields)
                {
                    AppendCatalogue(catalogue_value, catalogues_node);
                }
            }

            return xml_document;
        }

        private void AppendCatalogue(ResponseCatalogueValue catalogue_value, SimpleXmlNode parent_node)
        {
            SimpleXmlNode catalogue = parent_node.AppendChildNode("catalogue");
            catalogue.AppendChildNodeWithText("id", catalogue_value.Catalogue.Id);

            // Likewise the fields element is written even when a catalogue has no field values.
            SimpleXmlNode fields_node = catalogue.AppendChildNode("fields");
            if (catalogue_value.FieldValues != null && catalogue_value.FieldValues.Any())
            {
                foreach (var field_value in catalogue_value.FieldValues)
                {
                    SimpleXmlNode field = fields_node.AppendChildNode("field");
                    field.AppendChildNodeWithText("id", field_value.Field.Id);
                    field.AppendChildNodeWithText("name", field_value.Field.GetName());

                    // Only the first value of a field is written; a null or empty value list gives
                    // null text for the value element.
                    field.AppendChildNodeWithText("value", field_value.Values?.FirstOrDefault()?.Value);
                }
            }
        }
    }
}
