/*
 * Imports a document chosen from the document store into a local target folder. SettingDefinitions
 * declares the browse-window and max-results settings, and LoadSettings reads them back.
 * ImportDocument then creates a REST client with that result cap and lets the user pick a document
 * in the browse window. It refetches the document, records its id as a document reference, and
 * downloads the content to a unique local path that is returned through the out parameter. Any
 * exception is logged, shown to the user and turned into an error result.
 */
using PriraTor.Connectors.iManageWork.Library;
using PriraTor.Connectors.iManageWork.UI;
using PriraTor.Connectors.Shared.Core.IO;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.iManageWork.RestApi;

namespace PriraTor.Connectors.iManageWork.Client.Actions;

internal class JobImportDocument : IJobImportDocument
{
    /// <summary>
    /// Key under which the search-result cap is stored, shared by SettingDefinitions and
    /// LoadSettings.
    /// </summary>
    const string MAX_RESULTS = "MaxResults";

    private readonly Connector _connector;

    public JobImportDocument(Connector connector)
    {
        _connector = connector;
    }

    public bool SettingDefinitions(IContext context, ISettings importDocumentSettings)
    {
        importDocumentSettings.AddBrowseWindowSettings("");
        // The default of "200" matches the 200 fallback used in LoadSettings.
        importDocumentSettings.AddTextSetting(MAX_RESULTS, "Max Results", "Specify the maximum number of results that search can return", ConnectorTextBoxValidations.Numeric, "200" );

        return true;
    }

    private JobImportDocumentSettings LoadSettings(ISettings actionSettings)
    {
        return new JobImportDocumentSettings
        {
            BrowseWindowSettings = actionSettings.LoadBrowseWindowSettings(""),
            MaxResults = actionSettings[MAX_RESULTS].ValueAsInt32(200)
        };
    }
   
    public ActionResult ImportDocument(IContext context, ISettings connectionSettings, ISettings importDocumentSettings, IEnumerable<string> filesToImport, IEnumerable<string> filesToDelete, string targetFolder, out string returnedDocumentPath, IDocumentReferenceCollection documentReferences)
    {
        // Assigned first so the out parameter is null on every early return, including cancel and
        // error.
        returnedDocumentPath = null;

        try
        {
            var settings = LoadSettings(importDocumentSettings);

            // The cap is handed to the client, so searches in the browse window are limited to
            // that many results.
            if (!_connector.CreateClient(context, connectionSettings, out var client, settings.MaxResults, null))
                return ActionResult.Error;

            string docId = "";  

            var mediator = new iManageBrowseWindowMediator(context, client, null, BrowseTypes.DOCUMENT);
            
            var doc = DialogUtil.ShowBrowseWindow<iManageBrowseWindowMediator, RestApi.Models.Document>(context,
                mediator,
                null,
                settings.BrowseWindowSettings);

            if (doc != null)
            {
                //Refresh the document
                doc = client.GetDocumentAsync(doc.Id).GetAwaiter().GetResult().Data;
                docId = doc.Id;
            }
            else
            {
                return ActionResult.Cancel;
            }

            // Guards against a document that comes back with an empty id, reporting it both to the
            // log and to the user.
            if (string.IsNullOrEmpty(docId))
            {
                context.Logger.LogWarning("Document ID is missing");
                context.LogUserErrorMessage("Document ID is missing");
                return ActionResult.Error;
            }

            context.Logger.LogDebug($"Adding document reference: DocumentId={docId}");
            // The same id fills the display, internal and value fields of a single-value
            // reference.
            documentReferences.Add("DOCID", "Document ID", docId, docId, docId, DocumentReferenceTypes.single_value);

            // Declared with using, so it is disposed when the method exits, after the download has
            // written into its stream.
            using var uploadFile = new RestFile();

            // For example, a document named "Brief" with extension "docx" gives "Brief.docx"
            // before invalid characters are stripped.
            var validFilename = new InvalidCharacters(context.Logger).RemoveFromFilename(doc.Name + "." + doc.Extension);
            returnedDocumentPath = PathUtil.Combine(targetFolder, validFilename);
            // The combined path is replaced by a versioned one from the generator, and that is the
            // path written below and returned.
            returnedDocumentPath = new UniqueFilePathGenerator(context.Logger).GenerateVersionedFilePath(returnedDocumentPath);

            try
            {
                // FileMode.Create truncates any file already at the path, and FileShare.None keeps
                // other handles out while the download writes.
                uploadFile.Stream =
                    new FileStream(returnedDocumentPath, FileMode.Create, FileAccess.Write, FileShare.None);

                client.DownloadDocumentAsync(docId)
                    .GetAwaiter().GetResult()
                    .CopyTo(uploadFile.Stream);
                
                return ActionResult.Success;
            }
            catch (AggregateException ex)
            {
                // Unwraps the aggregate so the outer handler logs and reports the underlying error
                // rather than the wrapper.
                throw ex.Flatten().InnerException;
            }
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage("ImportDocument Ex: " + ex.Message);
            return ActionResult.Error;
        }
    }
}

/// <summary>
/// Typed snapshot of the import settings, built once per call by LoadSettings.
/// </summary>
internal record JobImportDocumentSettings
{
    public IBrowseWindowSettings BrowseWindowSettings { get; init; }
    public int MaxResults { get; init; }
}
