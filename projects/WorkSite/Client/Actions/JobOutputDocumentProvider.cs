/*
 * Saves a finished document through the connection and records the new document id as a DOCID
 * reference. When the context carries a previous document reference, the first one's internal
 * value is looked up. A modal dialog then lets the user choose a new document, a new version of
 * that document, or replacing it; without a previous reference, a new document is always saved.
 * The chosen option picks one of three connection calls, and that call's result is mapped to the
 * returned ActionResult.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.WorkSite.Library;
using Microsoft.Extensions.Logging;
using System;
using System.Windows.Forms;

namespace PriraTor.Connectors.WorkSite.Client.Actions
{
    class JobOutputDocumentProvider : IJobOutputDocument
    {
        private const string FORM_POSITION = "FormPosition";

        private readonly Connector _connector;

        public JobOutputDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Registers only a hidden form-position setting, which is later passed to the save-options
        /// dialog.
        /// </summary>
        bool IActionProvider.SettingDefinitions(IContext context, ISettings output_settings)
        {
            output_settings.AddTextSetting(FORM_POSITION, "Form Position", "");
            output_settings[FORM_POSITION].Visible = false;

            return true;
        }

        ActionResult IJobOutputDocument.OutputDocument(IContext context, ISettings connection_settings, ISettings output_settings, string document_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            try
            {
                if (!_connector.CreateConnection(context, connection_settings, out var connection))
                {
                    return ActionResult.Error;
                }

                // These defaults apply when there is no previous reference: a new document with no
                // original id.
                SaveAsOption saveAsOption = SaveAsOption.NewDocument;
                string original_document_id = "";
                int new_document_id = 0;

                // Only the first previous reference is used; any others are ignored.
                if (context.PreviousDocumentReferences.Count > 0)
                {
                    original_document_id = context.PreviousDocumentReferences[0].InternalValue;

                    var document = connection.GetDocumentInfo(original_document_id);
                    // An unknown original id stops the output with Error before any dialog is
                    // shown.
                    if (document == null)
                    {
                        context.Logger.LogWarning($"Could not find document {original_document_id}");
                        context.LogUserErrorMessage($"Could not find document {original_document_id}");
                        return ActionResult.Error;
                    }

                    using (var form = new SaveAsOptions_Dialog())
                    {
                        var form_position = output_settings[FORM_POSITION];

                        // saveAsOption is passed by ref, so the dialog can change it from
                        // NewDocument; any dialog result other than OK cancels the whole output.
                        if (form.ShowDialog(context, form_position, context.OwnerWindowHandle, document, ref saveAsOption) != DialogResult.OK)
                        {
                            context.Logger.LogWarning("User cancelled dialog");
                            return ActionResult.Cancelled;
                        }
                    }
                }

                context.Logger.LogInformation($"Using save option {saveAsOption}");

                // Starts as Cancelled, so a save option that matches none of the cases returns
                // Cancelled without saving.
                var result = ActionResults.Cancelled;
                string user_message = "";
                switch (saveAsOption)
                {
                    case SaveAsOption.NewDocument:
                        result = connection.SaveFileUsingDialog(context.OwnerWindowHandle.ToInt32(), document_path, out new_document_id, out user_message);
                        context.Logger.LogInformation($"SaveFileUsingDialog returned code: {result}");
                        break;

                    case SaveAsOption.NewVersion:
                        result = connection.NewVersionUsingDialog(context.OwnerWindowHandle.ToInt32(), document_path, original_document_id, out new_document_id, out user_message);
                        context.Logger.LogInformation($"NewVersionUsingDialog returned code: {result}");
                        break;

                    case SaveAsOption.ReplaceOriginal:
                        // This call takes no window handle and returns a bool, so true and false
                        // are mapped to Success and Error to share the handling below.
                        result = connection.ReplaceDocument(document_path, original_document_id, out new_document_id, out user_message) ? ActionResults.Success : ActionResults.Error;
                        break;
                }

                switch (result)
                {
                    case ActionResults.Success:
                        context.Logger.LogDebug($"Adding document reference: DocumentId={new_document_id}");
                        // The integer id is converted to text and written into all three value
                        // slots of the reference.
                        document_references.Add("DOCID", "Document ID", new_document_id.ToString(), new_document_id.ToString(), new_document_id.ToString(), DocumentReferenceTypes.ClassId);
                        return ActionResult.Success;

                    case ActionResults.Cancelled:
                        return ActionResult.Cancelled;

                    // Error, and any other result that is neither success nor cancel, shows the
                    // call's message to the user.
                    default:
                        context.LogUserErrorMessage(user_message);
                        return ActionResult.Error;
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, $"{ex}");
                context.LogUserErrorMessage($"OutputDocument Ex: {ex.Message}");
                return ActionResult.Error;
            }
        }
    }
}
