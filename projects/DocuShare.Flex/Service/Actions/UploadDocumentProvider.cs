/*
 * Provides the host's Upload Document action. It declares built-in upload fields, adds a custom
 * field for each property of the chosen document type's mixins, and performs the upload.
 * GetCustomUploadFieldsAsync and LoadDocumentAsync ask the client for a type's mixins in the same
 * way, so custom field names line up with property names, and matching field values become mixin
 * elements of the new Document. UploadDocumentAsync picks a client call from the Upload Mode field
 * and records the returned handle as DOCID. The two methods that call the client log any exception
 * and return it as an error result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using PriraTor.Connectors.DocuShare.Flex.Common;
using PriraTor.Connectors.DocuShare.Flex.Library;
using PriraTor.Connectors.DocuShare.Flex.Library.Models;
using PriraTor.Connectors.DocuShare.Flex.Utils.Extensions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.DocuShare.Flex.Service.Actions
{
    /// <summary>
    /// Service upload with the client upload's fields: the upload mode, folder, parent document,
    /// document type, name and revision comment, and a custom field for each mixin property of the
    /// document type (031 carries an upload's fields flat). Merging modes use the host's IDocumentToolsBase service.
    /// </summary>
    [ActionDescriptor("UploadDocument", "Upload Document", Description = "Upload a New Document or Revised Document.")]
    internal class UploadDocumentProvider : IUpload
    {
        /// <summary>
        /// Field names shared by the built-in field list and the GetFieldValue lookups; a field is
        /// found only by this exact name.
        /// </summary>
        private const string FIELD_NAME_UPLOAD_MODE = "Upload Mode";
        private const string FIELD_NAME_FOLDER = "Folder";
        private const string FIELD_NAME_PARENT_DOCUMENT = "Parent Document";
        private const string FIELD_NAME_DOCUMENT_TYPE = "Document Type";
        private const string FIELD_NAME_NAME = "Name";
        private const string FIELD_NAME_REVISION_COMMENT = "Revision Comment";
        /// <summary>
        /// Class given to every new document, and the document type used when the Document Type
        /// field is blank.
        /// </summary>
        private const string DOCUMENT_CLASS = "com.xerox.xcm.falcon.Document";

        /// <summary>
        /// Field types offered for every built-in and custom field; each value of
        /// PROPERTY_FIELD_TYPES is one of these.
        /// </summary>
        private static readonly string[] FIELD_TYPES = { "String", "Boolean", "Currency", "Date", "DateTime", "Email", "Float", "Integer", "Long", "Menu", "URL" };

        /// <summary>
        /// Field type of each server property type (lower case); any other is a String.
        /// </summary>
        private static readonly Dictionary<string, string> PROPERTY_FIELD_TYPES = new Dictionary<string, string>
        {
            ["boolean"] = "Boolean", ["bigdecimal"] = "Currency", ["currency"] = "Currency", ["date"] = "Date", ["datetime"] = "DateTime",
            ["email"] = "Email", ["float"] = "Float", ["integer"] = "Integer", ["long"] = "Long", ["menu"] = "Menu", ["url"] = "URL",
        };

        private readonly Connector _connector;

        public UploadDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            return true;
        }

        public Task<ActionResult> GetBuiltinUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation,
            ISettings upload_settings, IFieldSetDefinition upload_field_set, CancellationToken cancellation_token)
        {
            // Arbitrary names let a user add a field for any property of the document type;
            // LoadDocumentAsync sends any field whose name matches a property.
            upload_field_set.AvailableFieldTypes = FIELD_TYPES;
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            // Defaults to Create New's display name; UploadDocumentAsync reads the value with
            // Enum.TryParse and falls back to Create New when it does not parse.
            upload_field_set.AddField(FIELD_NAME_UPLOAD_MODE, UploadMode.CreateNew.GetDisplayName(), true, FIELD_TYPES, "String", 0, 0, ValueRequiredTypes.None);
            upload_field_set.AddField(FIELD_NAME_PARENT_DOCUMENT, "", true, FIELD_TYPES, "String", 0, 0, ValueRequiredTypes.None);
            upload_field_set.AddField(FIELD_NAME_FOLDER, "", true, FIELD_TYPES, "String", 0, 0, ValueRequiredTypes.None);
            // Defaults to the base document class, the same fallback the type lookups use when
            // this field is blank.
            upload_field_set.AddField(FIELD_NAME_DOCUMENT_TYPE, DOCUMENT_CLASS, true, FIELD_TYPES, "String", 0, 0, ValueRequiredTypes.None);
            upload_field_set.AddField(FIELD_NAME_NAME, "", true, FIELD_TYPES, "String", 0, 0, ValueRequiredTypes.None);
            upload_field_set.AddField(FIELD_NAME_REVISION_COMMENT, "", true, FIELD_TYPES, "String", 0, 0, ValueRequiredTypes.None);
            return Task.FromResult(new ActionResult(StatusCodes.Ok));
        }

        public async Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation,
            ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
        {
            try
            {
                // A failed client setup is returned as is, before any server call.
                var result = _connector.CreateClient(context, connection_settings, client_authorisation, out var client);
                if (result.Status != StatusCodes.Ok)
                {
                    return result;
                }

                // The properties offered follow whatever type the current field set names, so
                // changing Document Type changes the custom fields.
                var mixins = await client.GetClassPropertiesAsync(GetFieldValue(current_field_set, FIELD_NAME_DOCUMENT_TYPE) ?? DOCUMENT_CLASS).ConfigureAwait(false);
                if (!mixins.Success)
                {
                    return new ActionResult(StatusCodes.Error, mixins.ErrorMessage);
                }

                // Properties of all the type's mixins are flattened into one list; each becomes a
                // field with an empty default under its own name, which LoadDocumentAsync later
                // matches.
                foreach (var property in mixins.Value.SelectMany(x => x.Properties))
                {
                    // The server type is lower-cased before the lookup, so "BigDecimal" finds
                    // Currency; an unknown type such as "text" leaves field_type null and the
                    // field becomes a String.
                    PROPERTY_FIELD_TYPES.TryGetValue(property.Type.Dstype.ToLowerInvariant(), out var field_type);
                    custom_fields.AddField(property.Name, "", false, FIELD_TYPES, field_type ?? "String", 0, property.Type.Size ?? 0, ValueRequiredTypes.None);
                }

                return new ActionResult(StatusCodes.Ok);
            }
            catch (Exception ex)
            {
                // Any exception, including one from the client, is logged and returned as an error
                // result with its message.
                context.LogException(LogLevel.Exception, ex);
                return new ActionResult(StatusCodes.Error, ex.Message);
            }
        }

        /// <summary>
        /// Uploads as the Upload Mode field says (Create New when blank or unknown) and adds the
        /// document's handle as the DOCID reference.
        /// </summary>
        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation,
            ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path,
            IDocumentReferenceCollection document_references, CancellationToken cancellation_token)
        {
            try
            {
                var result = _connector.CreateClient(context, connection_settings, client_authorisation, out var client);
                if (result.Status != StatusCodes.Ok)
                {
                    return result;
                }

                // A blank field gives null and fails the parse, as does text that is neither a
                // member name nor a number, so the mode falls back to Create New.
                if (!Enum.TryParse(GetFieldValue(upload_field_set, FIELD_NAME_UPLOAD_MODE), out UploadMode upload_mode))
                {
                    upload_mode = UploadMode.CreateNew;
                }

                var folder = GetFieldValue(upload_field_set, FIELD_NAME_FOLDER);
                var parent_document = GetFieldValue(upload_field_set, FIELD_NAME_PARENT_DOCUMENT);
                var comment = GetFieldValue(upload_field_set, FIELD_NAME_REVISION_COMMENT);
                // The document is built for every mode, though only the create, append and prepend
                // calls below take it.
                var document = await LoadDocumentAsync(client, upload_field_set, folder).ConfigureAwait(false);
                var tools = context.GetService<IDocumentToolsBase>();

                FlexClientResult<string> upload = null;
                switch (upload_mode)
                {
                    case UploadMode.CreateNew:
                        // Create New sends the file with its folder and built document, and no
                        // parent document.
                        upload = await client.UploadFileAsync(document_path, folder, document).ConfigureAwait(false);
                        break;
                    case UploadMode.AppendNew:
                        // The New merge modes pass the tools, the parent document, the folder and
                        // the built document.
                        upload = await client.AppendNewFileAsync(tools, parent_document, document_path, folder, document).ConfigureAwait(false);
                        break;
                    case UploadMode.PrependNew:
                        upload = await client.PrependNewFileAsync(tools, parent_document, document_path, folder, document).ConfigureAwait(false);
                        break;
                    case UploadMode.Replace:
                        // The Replace modes pass the parent document and revision comment but
                        // neither the folder nor the built document, so custom property fields are
                        // not sent.
                        upload = await client.ReplaceFileAsync(tools, parent_document, document_path, comment).ConfigureAwait(false);
                        break;
                    case UploadMode.AppendReplace:
                        upload = await client.AppendReplaceFileAsync(tools, parent_document, document_path, comment).ConfigureAwait(false);
                        break;
                    case UploadMode.PrependReplace:
                        upload = await client.PrependReplaceFileAsync(tools, parent_document, document_path, comment).ConfigureAwait(false);
                        break;
                }

                if (!upload.Success)
                {
                    return new ActionResult(StatusCodes.Error, "Document Upload failed - " + upload.ErrorMessage);
                }

                // The returned handle fills all three value arguments of the DOCID reference.
                document_references.Add("DOCID", "Document ID", upload.Value, upload.Value, upload.Value, DocumentReferenceTypes.Text);
                return new ActionResult(StatusCodes.Ok);
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Exception, ex);
                return new ActionResult(StatusCodes.Error, ex.Message);
            }
        }

        /// <summary>
        /// The new document: its type, folder and name, and an element for each mixin of its type
        /// with a field among the upload's fields, holding those fields' values.
        /// </summary>
        private static async Task<Document> LoadDocumentAsync(IFlexClient client, IFieldSet field_set, string folder)
        {
            // Defaults to the base document class when blank, as GetCustomUploadFieldsAsync does.
            var document_type = GetFieldValue(field_set, FIELD_NAME_DOCUMENT_TYPE) ?? DOCUMENT_CLASS;
            var mixins = await client.GetClassPropertiesAsync(document_type).ConfigureAwait(false);
            var xml = new XmlDocument();
            var elements = new List<XmlElement>();
            // If the mixin lookup fails, the document is still built, with no mixin elements.
            foreach (var mixin in mixins.Success ? mixins.Value : new List<Mixin>())
            {
                // Each mixin element is named after the mixin, with no namespace, and is written
                // as given through Document's Any.
                var element = xml.CreateElement(mixin.Name, "");
                // Only properties with a field of the same name that is not ignored are sent.
                foreach (var property in mixin.Properties.Where(x => field_set.Fields.Contains(x.Name) && !field_set.Fields[x.Name].IsIgnored))
                {
                    // The raw field value is used, not trimmed as GetFieldValue does; a field a =
                    // "5" under mixin m gives <m><a>5</a></m>.
                    element.AppendChild(xml.CreateElement(property.Name)).InnerText = field_set.Fields[property.Name].Value;
                }

                // A mixin with no matching field is left out; an empty value still counts, since
                // its child element exists.
                if (element.HasChildNodes)
                {
                    elements.Add(element);
                }
            }

            // Class stays the base document class while ClassType and BaseClassType carry the
            // chosen type; the folder goes into Containable and the Name field into Displayable's
            // title.
            return new Document
            {
                Class = DOCUMENT_CLASS,
                ClassType = document_type,
                BaseClassType = new BaseClassType { ClassType = document_type },
                Containable = new Containable { Parent = folder },
                Displayable = new Displayable { Title = GetFieldValue(field_set, FIELD_NAME_NAME) },
                Any = elements.ToArray(),
            };
        }

        /// <summary>
        /// The trimmed value of a built-in field; null when empty.
        /// </summary>
        private static string GetFieldValue(IFieldSet field_set, string field_name)
        {
            // The null checks give null for a null field or value; "  Inv  " becomes "Inv" and "
            // " becomes null.
            var value = field_set.Fields[field_name]?.Value?.Trim();
            return string.IsNullOrEmpty(value) ? null : value;
        }
    }
}
