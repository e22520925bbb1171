/*
 * Uploads a document file as an attachment to an existing accounts payable invoice chosen by its
 * integer id. The field layout is fixed: a required "Invoice Id" and an optional "Attachment"
 * field set whose fields, browsing and posting come from PurchaseInvoiceUploadBase. UploadDocument
 * runs the async upload to completion and turns any exception into a logged error. The async path
 * checks that the attachment fields are in use and that the id parses as an integer. It then
 * derives the MIME type from the file extension and posts the attachment.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using PriraTor.Connectors.FinancialEdgeNxt.Forms;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.FinancialEdgeNxt.Client.Actions
{
	/// <summary>
	/// Purchase Invoice Attachment Upload action
	/// </summary>
	[ActionDescriptor("PurchaseInvoiceAttachmentUpload", "Upload Purchase Invoice Attachment", Description = "Upload a purchase invoice attachment to existing purchase invoice.")]
	internal class PurchaseInvoiceAttachmentUpload : PurchaseInvoiceUploadBase, IUploadDocument, IActionProvider
	{
		public PurchaseInvoiceAttachmentUpload(Connector connector) : base(connector) { }

		public ActionResult BrowseStaticFieldValue(
			IContext context,
			ISettings connection_settings,
			ISettings upload_settings,
			IFieldSet current_field_set,
			string field_name,
			ref string field_value)
		{
			try {
				// Root-level fields are browsed here; the Attachment set directly under root goes
				// to the base helper; any other field set returns Cancel.
				if(current_field_set == current_field_set.Root) {
					// Static fields
					switch(field_name) {
						case "Invoice Id":
							using(var ap_api = _connector.CreateClientApi<AccountsPayableApi>(context, connection_settings)) {
								// A null result means no invoice was picked, which falls through
								// to Cancel.
								var invoice = KfiBrowseInvoices.BrowseInvoices(context, ap_api);
								if(invoice != null) {
									// The id is stored as text; UploadDocumentAsync parses it back
									// to an int.
									field_value = $"{invoice.InvoiceId}";
									return ActionResult.Success;
								}
							}
							return ActionResult.Cancel;
					}
				} else if(current_field_set.Name == "Attachment" && current_field_set.Parent == current_field_set.Root) {
					// Static fields
					return BrowseAttachmentStaticFields(context, connection_settings, upload_settings, current_field_set, field_name, ref field_value);
				}

				return ActionResult.Cancel;
			} catch(Exception ex) {
				context.LogException(LogLevel.Error, ex);
				context.LogUserErrorMessage($"Browse static value error - {ex.Message}");
				return ActionResult.Error;
			}
		}

		public ActionResult GetBuiltinUploadFields(
			IContext context,
			ISettings connection_settings,
			ISettings upload_settings,
			IFieldSetDefinition upload_field_set)
		{
			// Users cannot type their own field names, so only the fields defined below exist.
			upload_field_set.AvailableFieldTypes = ALL_FIELD_TYPES;
			upload_field_set.AllowArbitraryFieldNameEntry = false;

			upload_field_set.AddField(
				"Invoice Id", "", false, INTEGER_FIELD_TYPES, INTEGER, 0, 0, ValueRequiredTypes.Required, true);
			// The set is declared Optional, yet UploadDocumentAsync fails with Error when it is
			// ignored.
			var attachment_field_set = upload_field_set.AddFieldSet(
				"Attachment", ALL_FIELD_TYPES, false, ValueRequiredTypes.Optional);
			GetAttachmentBuiltinUploadFields(context, connection_settings, upload_settings, attachment_field_set);
			return ActionResult.Success;
		}

		public ActionResult GetCustomUploadFields(
			IContext context,
			ISettings connection_settings,
			ISettings upload_settings,
			IFieldSet current_field_set,
			ICustomFields custom_fields)
		{
			// No custom fields
			return ActionResult.Cancel;
		}

		public ActionResult UploadDocument(
			IContext context,
			ISettings connection_settings,
			ISettings upload_settings,
			IFieldSet upload_field_set,
			string document_path,
			string index_file_path,
			IDocumentReferenceCollection document_references,
			IDocumentInfo document_info)
		{
			try {
				var task = UploadDocumentAsync(context, connection_settings, upload_settings, upload_field_set, document_path, index_file_path, document_references, document_info);
				// This blocks until the upload finishes; exceptions from validation or posting are
				// caught below.
				return task.GetAwaiter().GetResult();
			} catch(Exception ex) {
				context.LogException(LogLevel.Error, ex);
				context.LogUserErrorMessage($"UploadDocument Ex: {ex.Message}");
				return ActionResult.Error;
			}
		}

		public async Task<ActionResult> UploadDocumentAsync(
			IContext context,
			ISettings connection_settings,
			ISettings upload_settings,
			IFieldSet upload_field_set,
			string document_path,
			string index_file_path,
			IDocumentReferenceCollection document_references,
			IDocumentInfo document_info)
		{
			using(var client = _connector.CreateClientApi<AccountsPayableApi>(context, connection_settings)) {
				var attachment_field_set = upload_field_set.FieldSets["Attachment"];
				if(attachment_field_set.IsIgnored) {
					context.LogDebugMessage(LogLevel.Debug, $"Attachment fields are not defined");
					context.LogUserErrorMessage($"Attachment fields are not defined");
					return ActionResult.Error;
				}

				string invoice_id_str = upload_field_set.Fields["Invoice Id"].Value;
				// For example, "1042" parses to 1042, while "INV-1" fails here and returns Error
				// before any request is sent.
				if(!int.TryParse(invoice_id_str, out var invoice_id)) {
					context.LogDebugMessage(LogLevel.Debug, $"{invoice_id_str} is not a valid Invoice record id");
					context.LogUserErrorMessage($"{invoice_id_str} is not a valid Invoice record id");
					return ActionResult.Error;
				}

				var info = new System.IO.FileInfo(document_path);
				// FileInfo.Extension includes the dot, for example ".pdf", and is empty for a file
				// without an extension.
				var content_type = context.DocumentTools.ExtensionToMimeType(info.Extension);

				// ConfigureAwait(false) keeps the continuation off the caller's captured context,
				// which UploadDocument is blocking while it waits.
				await PostAttachmentAsync(context, client, attachment_field_set, info, content_type, invoice_id).ConfigureAwait(false);

				return ActionResult.Success;
			}
		}
	}
}
