/*
 * Saves a local document to the document store as a new document, a new version or a new revision.
 * OutputDocument loads the settings and creates a client. When the job already holds a document
 * reference, it fetches that document and asks through the save-as dialog which option to use;
 * with no previous reference the option stays NewDocument. The option decides whether the user
 * browses for a target folder or for an existing document, and the upload goes through the
 * matching client call. On success the resulting id is added as a document reference, while
 * failures are logged, shown to the user and returned as an error.
 */
using PriraTor.Connectors.iManageWork.Library;
using PriraTor.Connectors.iManageWork.UI;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Integrations.UI.BrowseWindow;
using System.Windows.Forms;

namespace PriraTor.Connectors.iManageWork.Client.Actions;

internal class JobOutputDocument : IJobOutputDocument
{
    private const string MAX_RESULTS = "MaxResults";
    /// <summary>
    /// Key of a setting that holds the save-as dialog's position; LoadSettings passes the setting
    /// object itself so the dialog can work with it.
    /// </summary>
    private const string OPTION_FORM_POSITION = "OptionFormPosition";

    private readonly Connector _connector;

    public JobOutputDocument(Connector connector)
    {
        _connector = connector;
    }

    public bool SettingDefinitions(IContext context, ISettings outputSettings)
    {
        outputSettings.AddBrowseWindowSettings("");
        outputSettings.AddTextSetting(MAX_RESULTS, "Max Results", "Specify the maximum number of results that search can return", ConnectorTextBoxValidations.Numeric, "200");
        outputSettings.AddTextSetting(OPTION_FORM_POSITION, "Option Form Position");

        // Hidden so it does not appear among the settings shown for editing.
        outputSettings[OPTION_FORM_POSITION].Visible = false;

        return true;
    }

    private JobOutputDocumentSettings LoadSettings(ISettings actionSettings)
    {
        return new JobOutputDocumentSettings
        {
            OptionFormPosition = actionSettings[OPTION_FORM_POSITION],
            BrowseWindowSettings = actionSettings.LoadBrowseWindowSettings(""),
            MaxResults = actionSettings[MAX_RESULTS].ValueAsInt32(200)
        };
    }
   
    public ActionResult OutputDocument(IContext context, ISettings connectionSettings, ISettings outputSettings, string documentPath, IDocumentReferenceCollection documentReferences, IDocumentInfo documentInfo)
    {
        try
        {
            // The upload file is obtained before anything else and is disposed when the method
            // exits on every path.
            using var file = UploadDocumentManager.GetUploadFile(context, documentPath);
            var settings = LoadSettings(outputSettings);

            if (!_connector.CreateClient(context, connectionSettings, out var client, settings.MaxResults, null))
                return ActionResult.Error;

            // These defaults apply when the job has no previous reference, in which case no dialog
            // is shown.
            var saveAsOption = SaveAsOption.NewDocument;
            var documentId = "";

            if (context.PreviousDocumentReferences.Count > 0)
            {
                // Only the first previous reference is used, and its internal value is taken as
                // the document id.
                documentId = context.PreviousDocumentReferences[0].InternalValue;
                var savedDocument = client.GetDocumentAsync(documentId)
                                                .GetAwaiter()
                                                .GetResult().Data;

                // A missing document ends the action with an error before the dialog opens.
                if (savedDocument == null)
                {
                    context.Logger.LogWarning($"Could not find document {documentId}");
                    context.LogUserErrorMessage($"Could not find document {documentId}");
                    return ActionResult.Error;
                }

                using var docDialog = new SaveAsOptions_Dialog();
                // saveAsOption is passed by ref so the dialog can replace it with the user's
                // choice; any result other than OK cancels the action.
                if (docDialog.ShowDialog(context, settings.OptionFormPosition,  context.OwnerWindowHandle, savedDocument,
                        ref saveAsOption) != DialogResult.OK)
                {
                    context.Logger.LogWarning("User cancelled dialog");
                    return ActionResult.Cancel;
                }
            }

            context.Logger.LogInformation($"Using save option {saveAsOption}");

            string returnedDocumentId = "";

            // Starts as Cancel; each handled branch below sets it to Error or Success.
            ActionResult result = ActionResult.Cancel;

            var uploadDocument = new RestApi.Models.UploadDocument { DocumentProfile = new RestApi.Models.DocumentProfile() };
            // The third argument is true only when a new document is being created.
            UploadDocumentManager.SetUploadSettingsProfileFile(uploadDocument, file, saveAsOption == SaveAsOption.NewDocument);

            switch (saveAsOption)
            {
                case SaveAsOption.NewDocument:
                {
                    var mediator = new iManageBrowseWindowMediator(context, client, null, BrowseTypes.FOLDER);
                    
                    var folder = DialogUtil.ShowBrowseWindow<iManageBrowseWindowMediator, RestApi.Models.Folder>(context, mediator,
                        null,
                        settings.BrowseWindowSettings);
                    
                    // A closed browse window yields Error here, not Cancel.
                    if (folder == null)
                    {
                        context.Logger.LogWarning("Folder ID is missing");
                        context.LogUserErrorMessage("Folder ID is missing");
                        result = ActionResult.Error;
                        break;
                    }

                    // New documents are given class "DOC" before creation.
                    uploadDocument.DocumentProfile.Class = "DOC";
                    try
                    {
                        // Creates the document in the chosen folder; the id of the created
                        // document becomes the reference value.
                        returnedDocumentId = client.CreateDocumentAsync(folder.Id, uploadDocument, file)
                            .GetAwaiter().GetResult().Data.Id;
                        result = ActionResult.Success;
                    }
                    catch (AggregateException ex)
                    {
                        throw ex.Flatten().InnerException;
                    }

                    break;
                }

                // Both options ask the user to browse for the target document; the document
                // fetched for the dialog is not reused here.
                case SaveAsOption.NewVersion or SaveAsOption.NewRevision:
                {
                    var mediator = new iManageBrowseWindowMediator(context, client, null, BrowseTypes.DOCUMENT);
                    
                    var doc =  DialogUtil.ShowBrowseWindow<iManageBrowseWindowMediator, RestApi.Models.Document>( context, mediator, null,
                        settings.BrowseWindowSettings);

                    if (doc != null)
                    {
                        returnedDocumentId = doc.Id;
                    }

                    // A null selection leaves the id empty, so cancelling the browse window also
                    // ends in Error.
                    if (string.IsNullOrEmpty(returnedDocumentId))
                    {
                        context.Logger.LogWarning("Document ID is missing");
                        context.LogUserErrorMessage("Document ID is missing");
                        result = ActionResult.Error;
                        break;
                    }

                    try
                    {
                        // Both calls send the same profile and file to the selected document, and
                        // their returned data is discarded because the id is already known.
                        if (saveAsOption == SaveAsOption.NewVersion)
                        {
                            UploadDocumentManager.SetUploadSettingsProfileFile(uploadDocument, file, false);
                            _ = client.ReviseDocumentAsync(returnedDocumentId, uploadDocument, file)
                                .GetAwaiter()
                                .GetResult().Data;
                        }
                        else
                        {
                            UploadDocumentManager.SetUploadSettingsProfileFile(uploadDocument, file, false);
                            _ = client.ReplaceDocumentAsync(returnedDocumentId, uploadDocument, file)
                                .GetAwaiter()
                                .GetResult().Data;
                        }
                    }
                    catch (AggregateException ex)
                    {
                        // Unwraps the aggregate so the outer handler reports the underlying error
                        // message.
                        throw ex.Flatten().InnerException;
                    }

                    result = ActionResult.Success;
                    break;
                }
            }

            context.Logger.LogInformation($"SaveFileUsingDialog returned code: {result}");

            // Maps the branch result to the return value; only Success records a document
            // reference.
            switch (result)
            {
                case ActionResult.Cancel:
                {
                    return ActionResult.Cancel;
                }
                case ActionResult.Error:
                {
                    return ActionResult.Error;
                }
                
                case ActionResult.Success:
                {
                    context.Logger.LogDebug($"Adding document reference: DocumentId={returnedDocumentId}");
                    // The id fills the display, internal and value fields of a single-value
                    // reference, the same shape the import action records.
                    documentReferences.Add("DOCID", "Document ID", returnedDocumentId.ToString(), returnedDocumentId.ToString(), returnedDocumentId.ToString(), DocumentReferenceTypes.single_value);

                    return ActionResult.Success;
                }
                
                default:
                {
                    return ActionResult.Error;
                }
            }
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage("OutputDocument Ex: " + ex.Message);
            return ActionResult.Error;
        }
    }
}

/// <summary>
/// Settings snapshot built by LoadSettings; OptionFormPosition stays a setting object rather than a
/// plain value.
/// </summary>
internal record JobOutputDocumentSettings
{
    public ISetting OptionFormPosition { get; init; }
    public IBrowseWindowSettings BrowseWindowSettings { get; init; }
    public int MaxResults { get; init; }
}
