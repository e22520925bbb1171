/*
 * Declares the upload action. A provider defines built-in fields into a field set definition and
 * adds custom fields for the current field set. It answers browse requests for static values, and
 * uploads a document with its mapped fields and index file.
 */
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.Client.Actions;

/// <summary>Uploads a document with the values mapped to its fields.</summary>
public interface IUploadDocument : IActionProvider
{
    /// <summary>Defines the built-in fields into upload_field_set.</summary>
    ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set);

    ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields);

    /// <summary>
    /// field_value is passed by ref: the provider reads the current value and writes back the
    /// chosen one.
    /// </summary>
    ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value);

    ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info);
}
