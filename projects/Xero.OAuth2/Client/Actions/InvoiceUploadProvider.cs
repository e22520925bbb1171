/*
 * Turns a mapped field tree into an invoice, payments and an attachment in the accounting service
 * behind XeroClient, and also attaches a document to an invoice that already exists.
 * GetBuiltinUploadFields declares the header fields and the "Line Items" and "Payments" sets, each
 * with its own template. BrowseStaticFieldValue fills single fields from pickers that are loaded
 * from the API. At upload time the Parse methods read the same field names back into SDK model
 * objects. UploadDocumentAsync then sends them in a fixed order: the invoice, then its attachment,
 * then each payment.
 */
using System;
using System.Windows.Forms;

using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Xero.Library;
using PriraTor.Connectors.Xero.Library.Model;
using Xero.NetStandard.OAuth2.Model;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Xero.Client.Actions
{
	/// <summary>
	/// Upload action for invoices. The Connector passed to the constructor supplies a fresh API
	/// client on every browse and every upload, so the provider keeps no per-call state.
	/// </summary>
	[ActionDescriptor("Invoice", "Invoice")]
	internal class InvoiceUploadProvider : IUploadDocument
	{
		/// <summary>
		/// Type names used for field definitions. Each single-element array below limits a field to
		/// exactly one of them.
		/// </summary>
		private const string BOOLEAN_FIELD_TYPE = "Boolean";
		private const string CURRENCY_FIELD_TYPE = "Currency";
		private const string DATE_FIELD_TYPE = "Date";
		private const string DECIMAL_FIELD_TYPE = "Decimal";
		private const string GUID_FIELD_TYPE = "Guid";
		private const string STRING_FIELD_TYPE = "String";

		/// <summary>
		/// Used only to build an XeroClient from the connection settings on each call.
		/// </summary>
		private Connector _connector;

		/// <summary>
		/// FIELD_TYPES is the full list offered on the root set, on both template sets and on the
		/// tracking set, so fields the user adds can take any of the six types.
		/// </summary>
		private string[] BOOLEAN_FIELD_TYPES = new string[] { BOOLEAN_FIELD_TYPE };
		private string[] CURRENCY_FIELD_TYPES = new string[] { CURRENCY_FIELD_TYPE };
		private string[] DATE_FIELD_TYPES = new string[] { DATE_FIELD_TYPE };
		private string[] DECIMAL_FIELD_TYPES = new string[] { DECIMAL_FIELD_TYPE };
		private string[] GUID_FIELD_TYPES = new string[] { GUID_FIELD_TYPE };
		private string[] STRING_FIELD_TYPES = new string[] { STRING_FIELD_TYPE };
		private string[] FIELD_TYPES = new string[] { STRING_FIELD_TYPE, BOOLEAN_FIELD_TYPE, CURRENCY_FIELD_TYPE, DATE_FIELD_TYPE, DECIMAL_FIELD_TYPE, GUID_FIELD_TYPE };

		internal InvoiceUploadProvider(Connector connector)
		{
			_connector = connector;
		}

		/// <summary>
		/// Defines no extra upload settings and always reports success.
		/// </summary>
		public bool SettingDefinitions(IContext context, ISettings setting_definitions)
		{
			return true;
		}

		/// <summary>
		/// Builds the field tree once per definition request. The header fields go on the root.
		/// "Line Items" (always required) and "Payments" (not required) each get a template and one
		/// starter set made from that template. The parsers later accept only sets whose
		/// Definition.TemplateName matches.
		/// </summary>
		public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
		{
			upload_field_set.AllowArbitraryFieldNameEntry = true;
			upload_field_set.AvailableFieldTypes = FIELD_TYPES;

			// The "ACCPAY" and "SUBMITTED" defaults shown here are separate from the fallbacks in
			// ParseInvoiceFields, which apply only when a value is empty.
			upload_field_set.AddField(HeaderFields.InvoiceType, "ACCPAY", true, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.AlwaysRequired, true);
			upload_field_set.AddField(HeaderFields.StatusCode, "SUBMITTED", true, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.AlwaysRequired, true);
			upload_field_set.AddField(HeaderFields.ContactId, "", false, GUID_FIELD_TYPES, GUID_FIELD_TYPE, 0, 38, ValueRequiredTypes.NotRequired, true);
			upload_field_set.AddField(HeaderFields.CurrencyCode, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, true);
			upload_field_set.AddField(HeaderFields.CurrencyRate, "", false, DECIMAL_FIELD_TYPES, DECIMAL_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
			upload_field_set.AddField(HeaderFields.InvoiceNumber, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
			upload_field_set.AddField(HeaderFields.Reference, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
			upload_field_set.AddField(HeaderFields.InvoiceDate, "", false, DATE_FIELD_TYPES, DATE_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
			upload_field_set.AddField(HeaderFields.DueDate, "", false, DATE_FIELD_TYPES, DATE_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
			upload_field_set.AddField(HeaderFields.IsTaxInclusive, "", false, BOOLEAN_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
			upload_field_set.AddField(HeaderFields.AttachDocument, "Yes", true, BOOLEAN_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
			// When this GUID is filled in, UploadDocumentAsync skips invoice creation completely
			// and only attaches the document to that invoice.
			upload_field_set.AddField(HeaderFields.AttachDocumentToInvoice, "", false, GUID_FIELD_TYPES, GUID_FIELD_TYPE, 0, 38, ValueRequiredTypes.NotRequired, false);

			// Line Items

			IFieldSetDefinition line_items = upload_field_set.AddFieldSet(HeaderFields.LineItems, FIELD_TYPES, true, ValueRequiredTypes.AlwaysRequired);
			IFieldSetDefinition line_item_template = line_items.Templates.AddFieldSet(Templates.LineItem, FIELD_TYPES, true, ValueRequiredTypes.NotRequired);
			line_item_template.AddField(LineFields.AccountCode, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, true);
			line_item_template.AddField(LineFields.Description, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
			line_item_template.AddField(LineFields.Total, "", false, CURRENCY_FIELD_TYPES, CURRENCY_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
			line_item_template.AddField(LineFields.TaxAmount, "", false, CURRENCY_FIELD_TYPES, CURRENCY_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
			line_item_template.AddField(LineFields.TaxRate, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, true);
			line_item_template.AddField(LineFields.ItemCode, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, true);
			line_item_template.AddField(LineFields.Quantity, "", false, DECIMAL_FIELD_TYPES, DECIMAL_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
			line_item_template.AddField(LineFields.UnitAmount, "", false, CURRENCY_FIELD_TYPES, CURRENCY_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
			// Starts as an empty nested set. ParseLineItemFields turns each field the user adds
			// here into one tracking entry, using the field name as the category and the field
			// value as the option.
			line_item_template.AddFieldSet(LineFields.TrackingCategories, FIELD_TYPES, true, ValueRequiredTypes.NotRequired);
			// The starter line set is made from the template, so it passes the TemplateName check
			// in ParseInvoiceFields. Sets added later are ordered by NaturalComparer on their
			// names.
			line_items.AddFieldSet("Line Item 1", line_item_template, ValueRequiredTypes.NotRequired);

			// Payments

			IFieldSetDefinition payments = upload_field_set.AddFieldSet(HeaderFields.Payments, FIELD_TYPES, true, ValueRequiredTypes.NotRequired);
			IFieldSetDefinition payment_template = payments.Templates.AddFieldSet(Templates.Payment, FIELD_TYPES, true, ValueRequiredTypes.NotRequired);
			payment_template.AddField(PaymentFields.AccountCode, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, true);
			payment_template.AddField(PaymentFields.AccountId, "", false, GUID_FIELD_TYPES, GUID_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, true);
			payment_template.AddField(PaymentFields.Amount, "", false, CURRENCY_FIELD_TYPES, CURRENCY_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
			payment_template.AddField(PaymentFields.CurrencyRate, "", false, DECIMAL_FIELD_TYPES, DECIMAL_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, true);
			payment_template.AddField(PaymentFields.Date, "", false, DATE_FIELD_TYPES, DATE_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
			payment_template.AddField(PaymentFields.IsReconciled, "", false, BOOLEAN_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, true);
			payment_template.AddField(PaymentFields.Reference, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
			payment_template.AddField(PaymentFields.Status, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
			payments.AddFieldSet("Payment 1", payment_template, ValueRequiredTypes.NotRequired);

			return ActionResult.Success;
		}

		/// <summary>
		/// No custom fields are offered, so the builtin tree is all the user maps.
		/// </summary>
		public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
		{
			return ActionResult.Success;
		}

		/// <summary>
		/// Chooses a picker from two things: the level of the current set (the root, or a set built
		/// from the Line Item or Payment template) and the field name. Pickers that work by value
		/// pass field_value straight through as the out argument. Pickers that work by index
		/// overwrite it only when the form reports Success. The picker's ActionResult is returned
		/// unchanged.
		/// </summary>
		public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
		{
			// The client is built before the field is checked, so a connection failure returns
			// Failure even for the fixed-list pickers.
			if (!_connector.CreateApiClient(context, connection_settings, out XeroClient client))
			{
				return ActionResult.Failure;
			}

			// Handle header fields

			if (current_field_set == current_field_set.Root)
			{
				switch (field_name)
				{
					case HeaderFields.InvoiceType:
						{
							List<string> invoice_types = new List<string>();
							invoice_types.Add("ACCPAY");
							invoice_types.Add("ACCREC");

							return context.FormTools.ShowChooseFromListForm("Select Invoice Type", "", invoice_types, field_value, out field_value, owner: context.OwnerWindow);
						}
					case HeaderFields.StatusCode:
						{
							List<string> status_codes = new List<string>();
							status_codes.Add("DRAFT");
							status_codes.Add("SUBMITTED");
							status_codes.Add("AUTHORISED");

							return context.FormTools.ShowChooseFromListForm("Select Status Code", "", status_codes, field_value, out field_value, owner: context.OwnerWindow);
						}
					case HeaderFields.ContactId:
						{
							// Blocks on the API call. The fetched list is sorted by name, and that
							// same ordered sequence is both shown and indexed by ElementAt, so the
							// chosen index points back to the right contact.
							var contacts = client.GetContactsAsync().GetAwaiter().GetResult().OrderBy(c => c.Name);

							var source_list = contacts.Select(c => c.Name);
							ActionResult result = context.FormTools.ShowChooseFromListForm("Select Contact", "", source_list, null, false, out IEnumerable<int> indicies, owner: context.OwnerWindow);
							if (result == ActionResult.Success)
							{
								var contact = contacts.ElementAt(indicies.First());
								// "B" formats the GUID as hyphenated hex inside braces. ContactId
								// is declared with the Guid type, and ParseInvoiceFields reads it
								// back with ConvertToGuid.
								field_value = contact.ContactID.Value.ToString("B");
							}
							return result;
						}
					case HeaderFields.CurrencyCode:
						{
							// Shows the codes themselves, so the chosen text goes straight into
							// the field. ParseInvoiceFields later parses it with Enum.Parse.
							var currencies = client.GetCurrenciesAsync().GetAwaiter().GetResult().OrderBy(c => c.Code);

							var source_list = currencies.Select(c => c.Code.ToString());
							return context.FormTools.ShowChooseFromListForm("Select Currency", "", source_list, field_value, out field_value, owner: context.OwnerWindow);
						}
				}
			}

			// Handle line item fields

			else if (current_field_set.Definition.TemplateName == Templates.LineItem)
			{
				switch (field_name)
				{
					case LineFields.AccountCode:
						{
							var accounts = client.GetAccountsAsync().GetAwaiter().GetResult().OrderBy(i => i.Code);

							// Shown as "code - name", but only the code is stored.
							// LineItem.AccountCode expects the code.
							var source_list = accounts.Select(i => i.Code + " - " + i.Name);
							ActionResult result = context.FormTools.ShowChooseFromListForm("Select Account", "", source_list, null, false, out IEnumerable<int> indicies, owner: context.OwnerWindow);
							if (result == ActionResult.Success)
							{
								var item = accounts.ElementAt(indicies.First());
								field_value = item.Code;
							}
							return result;
						}
					case LineFields.ItemCode:
						{
							// Items are listed and sorted by description, but the stored value is
							// the item code. Two items with the same description can only be told
							// apart by their position in the list.
							var items = client.GetItemsAsync().GetAwaiter().GetResult().OrderBy(i => i.Description);

							var source_list = items.Select(i => i.Description);
							ActionResult result = context.FormTools.ShowChooseFromListForm("Select Item", "", source_list, null, false, out IEnumerable<int> indicies, owner: context.OwnerWindow);
							if (result == ActionResult.Success)
							{
								var item = items.ElementAt(indicies.First());
								field_value = item.Code;
							}
							return result;
						}
					case LineFields.TaxRate:
						{
							// The list shows tax rate names, while the stored value is TaxType,
							// which ParseLineItemFields copies into LineItem.TaxType.
							var tax_rates = client.GetTaxRatesAsync().GetAwaiter().GetResult().OrderBy(i => i.Name);

							var source_list = tax_rates.Select(i => i.Name);
							ActionResult result = context.FormTools.ShowChooseFromListForm("Select Tax Rate", "", source_list, null, false, out IEnumerable<int> indicies, owner: context.OwnerWindow);
							if (result == ActionResult.Success)
							{
								var item = tax_rates.ElementAt(indicies.First());
								field_value = item.TaxType;
							}
							return result;
						}
				}
			}

			// Handle payments fields

			else if (current_field_set.Definition.TemplateName == Templates.Payment)
			{
				if (field_name == PaymentFields.AccountCode || field_name == PaymentFields.AccountId)
				{
					// Only bank accounts or accounts that accept payments are offered. Both
					// Account Code and Account Id are filled from this list; Account Code receives
					// the account code and Account Id the account GUID in "D" form.
					var accounts = client.GetAccountsAsync("Type == \"BANK\" OR EnablePaymentsToAccount == true", 0, summary_only: true).GetAwaiter().GetResult().OrderBy(i => i.Code);

					var source_list = accounts.Select(i => i.Code + " - " + i.Name);
					ActionResult result = context.FormTools.ShowChooseFromListForm("Select Account", "", source_list, null, false, out IEnumerable<int> indicies, owner: context.OwnerWindow);
					if (result == ActionResult.Success)
					{
						var item = accounts.ElementAt(indicies.First());
						field_value = field_name == PaymentFields.AccountCode ? item.Code : item.AccountID.Value.ToString("D");
					}
					return result;
				}
			}

			// Fields that have no picker, and sets not derived from a known template, fall
			// through to here.
			return ActionResult.NotImplemented;
		}

		/// <summary>
		/// Synchronous entry point required by IUploadDocument. It blocks on UploadDocumentAsync
		/// and only uses the connection settings, the field set and the document path.
		/// </summary>
		public ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
		{
			try
			{
				// Every await in UploadDocumentAsync uses ConfigureAwait(false), so its
				// continuations do not need the caller's synchronization context while this thread
				// is blocked in GetResult.
				return UploadDocumentAsync(context, connection_settings, upload_field_set, document_path).GetAwaiter().GetResult();
			}
			catch (Exception ex)
			{
				// Any exception, including a bad value in a parse step or a failure inside the
				// client, is logged in full, shown to the user by message only, and turned into
				// Failure.
				context.LogException(LogLevel.Error, ex);
				context.LogUserErrorMessage(ex.Message);
				return ActionResult.Failure;
			}
		}

		/// <summary>
		/// Has two exclusive paths, chosen by the AttachDocumentToInvoice value: attach to an
		/// existing invoice, or create a new invoice. It returns Failure at the first API result
		/// that did not succeed. Earlier steps that already went through are not undone.
		/// </summary>
		private async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, IFieldSet upload_field_set, string document_path)
		{
			if (!_connector.CreateApiClient(context, connection_settings, out XeroClient client))
			{
				return ActionResult.Failure;
			}

			// Read from BuiltinFields by name. An empty or missing value sends control to the
			// new-invoice path.
			string attach_document_to_invoice = upload_field_set.BuiltinFields[HeaderFields.AttachDocumentToInvoice].Value;

			// Attach To Existing Invoice

			if (!String.IsNullOrEmpty(attach_document_to_invoice))
			{
				context.LogDebugMessage(LogLevel.Trace, $"Uploading attachment to invoice: {attach_document_to_invoice}");

				// The ID comes only from the text the user entered. The header, line items and
				// payments are ignored on this path.
				Guid invoice_id = StringConverter.ConvertToGuid(attach_document_to_invoice);
				var api_result = await client.UploadInvoiceAttachmentAsync(invoice_id, document_path).ConfigureAwait(false);
				if (!api_result.Succeeded)
				{
					context.LogUserErrorMessage(api_result.ErrorMessage);
					return ActionResult.Failure;
				}
			}
			
			// Upload New Invoice

			else
			{
				// Header Fields

				bool attach_document = StringConverter.ConvertToBoolean(upload_field_set.Fields[HeaderFields.AttachDocument].Value);
				// Both parse steps run before any API call. A field that fails to convert
				// therefore throws before anything is created on the server.
				Invoice invoice = ParseInvoiceFields(context, upload_field_set);
				IEnumerable<Payment> payments = ParsePaymentFields(context, upload_field_set);

				// Upload Invoice

				var upload_result = await client.UploadInvoiceAsync(invoice).ConfigureAwait(false);
				if (!upload_result.Succeeded)
				{
					context.LogUserErrorMessage(upload_result.ErrorMessage);
					return ActionResult.Failure;
				}
				// The ID assigned by the server links the attachment and every payment to the new
				// invoice.
				Guid invoice_guid = upload_result.Value.InvoiceID.Value;

				// Attach Document

				if (attach_document)
				{
					// If this fails, the invoice already exists and stays. Payments are then not
					// sent.
					var api_attachment_result = await client.UploadInvoiceAttachmentAsync(invoice_guid, document_path).ConfigureAwait(false);
					if (!api_attachment_result.Succeeded)
					{
						context.LogUserErrorMessage(api_attachment_result.ErrorMessage);
						return ActionResult.Failure;
					}
				}

				// Upload Payments

				foreach (Payment p in payments.NonNull())
				{
					context.LogDebugMessage(LogLevel.Trace, $"Setting payment invoice id = '{invoice_guid}'");
					// A stub invoice that carries only the ID is enough to tie the payment to the
					// invoice that was just created.
					p.Invoice = new Invoice { InvoiceID = invoice_guid };

					var api_payment_result = await client.UploadPaymentAsync(p).ConfigureAwait(false);
					if (!api_payment_result.Succeeded)
					{
						context.LogUserErrorMessage(api_payment_result.ErrorMessage);
						return ActionResult.Failure;
					}
				}
			}

			return ActionResult.Success;
		}

		/// <summary>
		/// Starts from fixed defaults and overwrites them only with non-empty builtin header
		/// values. It then appends one LineItem for each accepted line set. Example: if Status Code
		/// is cleared, Status stays DRAFT. If Is Tax Inclusive is left empty, amounts stay
		/// Inclusive.
		/// </summary>
		private static Invoice ParseInvoiceFields(IContext context, IFieldSet field_set)
		{
			context.LogDebugMessage(LogLevel.Trace, $"Parsing header fields");

			var item = new Invoice();
			item.LineAmountTypes = LineAmountTypes.Inclusive;
			item.Type = Invoice.TypeEnum.ACCPAY;
			item.Status = Invoice.StatusEnum.DRAFT;
			item.LineItems = new List<LineItem>();

			foreach (ITargetField target_field in field_set.BuiltinFields)
			{
				// Skipping empty values keeps the defaults above. It also leaves Contact, dates
				// and currency unset.
				if (String.IsNullOrEmpty(target_field.Value))
				{
					continue;
				}

				// Header names with no case here, such as the attach fields, have no effect on the
				// invoice model.
				switch (target_field.Name)
				{
					case HeaderFields.InvoiceType:
						item.Type = InvoiceTypeNames.ToEnum(target_field.Value);
						break;
					case HeaderFields.StatusCode:
						item.Status = InvoiceStatusNames.ToEnum(target_field.Value);
						break;
					case HeaderFields.ContactId:
						item.Contact = new Contact { ContactID = StringConverter.ConvertToGuid(target_field.Value) };
						break;
					case HeaderFields.CurrencyCode:
						// Enum.Parse matches member names case-sensitively and throws
						// ArgumentException for text it does not know. UploadDocument catches that
						// exception and reports it.
						item.CurrencyCode = (CurrencyCode)Enum.Parse(typeof(CurrencyCode), target_field.Value);
						break;
					case HeaderFields.CurrencyRate:
						item.CurrencyRate = (double?) StringConverter.ConvertToDecimal(target_field.Value);
						break;
					case HeaderFields.InvoiceNumber:
						item.InvoiceNumber = target_field.Value;
						break;
					case HeaderFields.Reference:
						item.Reference = target_field.Value;
						break;
					case HeaderFields.InvoiceDate:
						item.Date = StringConverter.ConvertToDate(target_field.Value);
						break;
					case HeaderFields.DueDate:
						item.DueDate = StringConverter.ConvertToDate(target_field.Value);
						break;
					case HeaderFields.IsTaxInclusive:
						// Any value that converts to false gives Exclusive. An empty value never
						// reaches this line, so the Inclusive default stays.
						item.LineAmountTypes = StringConverter.ConvertToBoolean(target_field.Value) ? LineAmountTypes.Inclusive : LineAmountTypes.Exclusive;
						break;
				}
			}

			// Line Items

			context.LogDebugMessage(LogLevel.Trace, $"Parsing invoice lines");

			// Line order on the invoice follows NaturalComparer applied to the set names, not the
			// order of the collection.
			foreach (IFieldSet line_item_field_set in field_set.BuiltinFieldSets[HeaderFields.LineItems].FieldSets.OrderBy(i => i.Name, new NaturalComparer()))
			{
				if (line_item_field_set.IsIgnored)
				{
					context.LogDebugMessage(LogLevel.Trace, $"Skipping '{line_item_field_set.Name}', field set is ignored");
					continue;
				}
				else if (line_item_field_set.Definition.TemplateName != Templates.LineItem)
				{
					context.LogDebugMessage(LogLevel.Warning, $"Skipping '{line_item_field_set.Name}', field set should be derived from template '{Templates.LineItem}'");
					continue;
				}

				context.LogDebugMessage(LogLevel.Trace, $"Processing '{line_item_field_set.Name}'");

				LineItem line_item = ParseLineItemFields(context, line_item_field_set);
				item.LineItems.Add(line_item);
			}

			return item;
		}

		/// <summary>
		/// Maps the non-empty builtin line fields onto a LineItem. Amounts are converted as
		/// currency or decimal and then cast to the nullable double or float the model uses.
		/// </summary>
		private static LineItem ParseLineItemFields(IContext context, IFieldSet field_set)
		{
			context.LogDebugMessage(LogLevel.Trace, $"Parsing line item fields");

			var item = new LineItem();

			foreach (ITargetField target_field in field_set.BuiltinFields)
			{
				if (String.IsNullOrEmpty(target_field.Value))
				{
					continue;
				}

				switch (target_field.Name)
				{
					case LineFields.AccountCode:
						item.AccountCode = target_field.Value;
						break;
					case LineFields.Description:
						item.Description = target_field.Value;
						break;
					case LineFields.Total:
						item.LineAmount = (double?) StringConverter.ConvertToCurrency(target_field.Value);
						break;
					case LineFields.TaxAmount:
						item.TaxAmount = (double?) StringConverter.ConvertToCurrency(target_field.Value);
						break;
					case LineFields.TaxRate:
						item.TaxType = target_field.Value;
						break;
					case LineFields.ItemCode:
						item.ItemCode = target_field.Value;
						break;
					case LineFields.Quantity:
						item.Quantity = (float?) StringConverter.ConvertToDecimal(target_field.Value);
						break;
					case LineFields.UnitAmount:
						item.UnitAmount = (float?) StringConverter.ConvertToCurrency(target_field.Value);
						break;
				}
			}

			// Unlike the builtin fields, tracking fields are added even when their value is empty.
			// Each one becomes a name and option pair.
			if (!field_set.FieldSets[LineFields.TrackingCategories].IsIgnored)
			{
				foreach (ITargetField tracking_category_target_field in field_set.FieldSets[LineFields.TrackingCategories].Fields)
				{
					var item_tracking = new LineItemTracking();
					item_tracking.Name = tracking_category_target_field.Name;
					item_tracking.Option = tracking_category_target_field.Value;

					// Tracking stays null when the set has no fields, so no empty list is sent.
					if (item.Tracking == null)
					{
						item.Tracking = new List<LineItemTracking>();
					}

					context.LogDebugMessage(LogLevel.Trace, $"Adding tracking category '{item_tracking.Name}' option '{item_tracking.Option}'");

					item.Tracking.Add(item_tracking);
				}
			}

			return item;
		}

		/// <summary>
		/// Returns an empty list when the whole Payments set is ignored, so the upload loop sends
		/// nothing. Otherwise it parses each set built from the Payment template, in
		/// NaturalComparer name order, and skips ignored sets and sets from other templates.
		/// </summary>
		private static IEnumerable<Payment> ParsePaymentFields(IContext context, IFieldSet field_set)
		{
			context.LogDebugMessage(LogLevel.Trace, $"Parsing payment fields");

			var items = new List<Payment>();

			if (!field_set.FieldSets[HeaderFields.Payments].IsIgnored)
			{
				context.LogDebugMessage(LogLevel.Trace, $"Parsing payment lines");

				foreach (IFieldSet payment_item_field_set in field_set.BuiltinFieldSets[HeaderFields.Payments].FieldSets.OrderBy(i => i.Name, new NaturalComparer()))
				{
					if (payment_item_field_set.IsIgnored)
					{
						context.LogDebugMessage(LogLevel.Trace, $"Skipping '{payment_item_field_set.Name}', field set is ignored");
						continue;
					}
					else if (payment_item_field_set.Definition.TemplateName != Templates.Payment)
					{
						context.LogDebugMessage(LogLevel.Warning, $"Skipping '{payment_item_field_set.Name}', field set should be derived from template '{Templates.Payment}'");
						continue;
					}

					context.LogDebugMessage(LogLevel.Trace, $"Processing '{payment_item_field_set.Name}'");

					var payment = ParsePaymentItemFields(context, payment_item_field_set);
					items.Add(payment);
				}
			}

			return items;
		}

		/// <summary>
		/// Builds one Payment from the non-empty builtin fields of a payment set. The invoice link
		/// is not set here. UploadDocumentAsync adds it once the invoice ID is known.
		/// </summary>
		private static Payment ParsePaymentItemFields(IContext context, IFieldSet field_set)
		{
			context.LogDebugMessage(LogLevel.Trace, $"Parsing payment item fields");

			var item = new Payment();

			foreach (ITargetField target_field in field_set.BuiltinFields)
			{
				if (String.IsNullOrEmpty(target_field.Value))
				{
					continue;
				}

				switch (target_field.Name)
				{
					case PaymentFields.AccountCode:
						// Account is created on first use, so Account Code and Account Id end up
						// on the same Account whichever field is processed first.
						item.Account = item.Account ?? new Account();
						item.Account.Code = target_field.Value;
						break;
					case PaymentFields.AccountId:
						item.Account = item.Account ?? new Account();
						item.Account.AccountID = StringConverter.ConvertToGuid(target_field.Value);
						break;
					case PaymentFields.Amount:
						item.Amount = (double?) StringConverter.ConvertToCurrency(target_field.Value);
						break;
					case PaymentFields.CurrencyRate:
						item.CurrencyRate = (double?) StringConverter.ConvertToDecimal(target_field.Value);
						break;
					case PaymentFields.Date:
						item.Date = StringConverter.ConvertToDate(target_field.Value);
						break;
					case PaymentFields.IsReconciled:
						item.IsReconciled = StringConverter.ConvertToBoolean(target_field.Value);
						break;
					case PaymentFields.Reference:
						item.Reference = target_field.Value;
						break;
					case PaymentFields.Status:
						// The match ignores case, so "authorised" becomes AUTHORISED. Any other
						// text leaves Status unset.
						switch (target_field.Value.ToUpperInvariant())
						{
							case "AUTHORISED":
								item.Status = Payment.StatusEnum.AUTHORISED;
								break;
							case "DELETED":
								item.Status = Payment.StatusEnum.DELETED;
								break;
						}
						break;
				}
			}

			return item;
		}

		/// <summary>
		/// These names are used both to register fields in GetBuiltinUploadFields and as lookup
		/// keys and switch labels when parsing and browsing. Changing one string changes it in all
		/// of those places.
		/// </summary>
		private static class HeaderFields
		{
			public const string AttachDocument = "Attach Document";
			public const string AttachDocumentToInvoice = "Attach Document To Invoice";
			public const string ContactId = "Contact ID";
			public const string CurrencyCode = "Currency Code";
			public const string CurrencyRate = "Currency Rate";
			public const string InvoiceNumber = "Invoice Number";
			public const string Reference = "Reference";
			public const string InvoiceDate = "Invoice Date";
			public const string DueDate = "Due Date";
			public const string IsTaxInclusive = "Is Tax Inclusive";
			public const string StatusCode = "Status Code";
			public const string InvoiceType = "Invoice Type";
			public const string LineItems = "Line Items";
			public const string Payments = "Payments";
		}

		/// <summary>
		/// AccountCode shares its text with PaymentFields.AccountCode. The two are kept apart only
		/// by the template of the set being browsed or parsed.
		/// </summary>
		private static class LineFields
		{
			public const string AccountCode = "Account Code";
			public const string Description = "Description";
			public const string Total = "Total";
			public const string TaxAmount = "Tax Amount";
			public const string TaxRate = "Tax Rate";
			public const string ItemCode = "Item Code";
			public const string Quantity = "Quantity";
			public const string UnitAmount = "Unit Amount";
			public const string TrackingCategories = "Tracking Categories";
		}

		private static class PaymentFields
		{
			public const string AccountCode = "Account Code";
			public const string AccountId = "Account Id";
			public const string Date = "Date";
			public const string CurrencyRate = "Currency Rate";
			public const string Amount = "Amount";
			public const string Reference = "Reference";
			public const string IsReconciled = "Is Reconciled";
			public const string Status = "Status";
		}

		/// <summary>
		/// Template names that are registered on the Line Items and Payments sets and compared with
		/// Definition.TemplateName to route browsing and parsing.
		/// </summary>
		private static class Templates
		{
			public const string LineItem = "Line Item";
			public const string Payment = "Payment";
		}
	}
}
