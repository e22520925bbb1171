/*
 * Declares an upload provider's calls, mixing styles: built-in fields and static field browsing
 * run synchronously, while custom fields and the upload itself are awaitable and take a
 * cancellation token. Each call reports its outcome as an ActionResult.
 */
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.Client.Actions;

/// <summary>The asynchronous IUploadDocument.</summary>
public interface IAsyncUploadDocument : IActionProvider
{
    ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set);

    Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token);

    /// <summary>
    /// field_value is passed by ref, so the provider reads the current value and can replace the
    /// caller's variable with the chosen one.
    /// </summary>
    ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value);

    Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info, CancellationToken cancellation_token);
}
