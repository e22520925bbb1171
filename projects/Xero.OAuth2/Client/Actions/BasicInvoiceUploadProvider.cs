/*
 * Turns a document and its mapped upload fields into an accounting invoice through the Xero API
 * client, and can also attach the document to the invoice and record a payment against it.
 * GetBuiltinUploadFields declares the invoice, line and payment fields. BrowseStaticFieldValue
 * fills single field values by listing choices fetched from the API. UploadDocument blocks on
 * UploadDocumentAsync, which reads the field values, builds line items from either the "Line"
 * fields or a CSV index file, and then uploads the invoice, the attachment and the payment in that
 * order. Field names are the link between these steps: the constants and prefixes used to declare
 * fields are matched again when values are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Client.ActionGroup;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.OAuth;
using PriraTor.Connectors.Xero.Library;
using PriraTor.Connectors.Xero.Library.Model;
using Xero.NetStandard.OAuth2.Model;
using System.Text.RegularExpressions;
using PriraTor.Connectors.Sdk.Data;
using System.IO;

namespace PriraTor.Connectors.Xero.Client.Actions
{
    /// <summary>
    /// Keeps only a connector reference between calls. Each browse or upload creates its own API
    /// client, so no other state carries from one call to the next.
    /// </summary>
    [ActionDescriptor("InvoiceBasic", "Invoice (Basic)")]
    internal class BasicInvoiceUploadProvider: IUploadDocument, IActionProvider
    {
		/// <summary>
		/// Build in upload fields.
		/// </summary>
		private const string ATTACH_DOCUMENT = "Attach Document";
        /// <summary>
        /// When this field has a value, it is read as the ID of an existing invoice. The upload
        /// then only attaches the document to that invoice and skips invoice and payment creation.
        /// </summary>
        private const string ATTACH_DOCUMENT_TO_INVOICE = "Attach Document To Invoice";
        private const string CONTACT_ID_FIELD_NAME = "Contact ID";
        private const string CURRENCY_CODE_FIELD_NAME = "Currency Code";
        private const string CURRENCY_RATE_FIELD_NAME = "Currency Rate";
        private const string INVOICE_NUMBER_FIELD_NAME = "Invoice Number";
		private const string REFERENCE_FIELD_NAME = "Reference";
		private const string INVOICE_DATE_FIELD_NAME = "Invoice Date";
        private const string DUE_DATE_FIELD_NAME = "Due Date";
        private const string IS_TAX_INCLUSIVE_FIELD_NAME = "Is Tax Inclusive";
		private const string STATUS_CODE_FIELD_NAME = "Status Code";
		private const string INVOICE_TYPE_FIELD_NAME = "Invoice Type";
        private const string LINE_ITEMS_INDEX_PATH_FIELD_NAME = "Line Items Index Path";
        /// <summary>
        /// Prefix for per-line fields. Declared names such as "Line: Quantity" match the regex in
        /// LineUploadField, which also accepts a bracketed line number such as "Line[2]: Quantity".
        /// </summary>
        private const string LINE_FIELD_PREFIX = "Line: ";
		private const string PAY_INVOICE_FIELD_NAME = "Pay Invoice";
		/// <summary>
		/// GetPaymentFromUploadFields strips this prefix from field names, and what remains must
		/// equal a PaymentFieldNames constant exactly.
		/// </summary>
		private const string PAYMENT_FIELD_PREFIX = "Payment: ";

		/// <summary>
		/// Type names offered to the field set. Each single-element array below is passed as the
		/// allowed types of one field, and FIELD_TYPES, which lists all six, becomes the field
		/// set's available types.
		/// </summary>
		private const string BOOLEAN_FIELD_TYPE = "Boolean";
		private const string CURRENCY_FIELD_TYPE = "Currency";
		private const string DATE_FIELD_TYPE = "Date";
		private const string DECIMAL_FIELD_TYPE = "Decimal";
        private const string GUID_FIELD_TYPE = "Guid";
        private const string STRING_FIELD_TYPE = "String";

		private string[] BOOLEAN_FIELD_TYPES = new string[] { BOOLEAN_FIELD_TYPE };
		private string[] CURRENCY_FIELD_TYPES = new string[] { CURRENCY_FIELD_TYPE };
		private string[] DATE_FIELD_TYPES = new string[] { DATE_FIELD_TYPE };
		private string[] DECIMAL_FIELD_TYPES = new string[] { DECIMAL_FIELD_TYPE };
        private string[] GUID_FIELD_TYPES = new string[] { GUID_FIELD_TYPE };
        private string[] STRING_FIELD_TYPES = new string[] { STRING_FIELD_TYPE };
        private string[] FIELD_TYPES = new string[] { STRING_FIELD_TYPE, BOOLEAN_FIELD_TYPE, CURRENCY_FIELD_TYPE, DATE_FIELD_TYPE, DECIMAL_FIELD_TYPE, GUID_FIELD_TYPE };

		/// <summary>
		/// Used only to build an API client from the connection settings at the start of browsing
		/// and of uploading.
		/// </summary>
		private Connector _connector;

		internal BasicInvoiceUploadProvider(Connector connector)
		{
			_connector = connector;
		}

		#region IToolAction

		/// <summary>
		/// This action defines no settings, so it returns true and leaves the definitions
		/// untouched.
		/// </summary>
		public bool SettingDefinitions(IContext context, ISettings setting_definitions)
		{
			return true;
		}

		#endregion

		#region IUploadConnector

		/// <summary>
		/// Declares every built-in field with its type, default, required mode and visibility.
		/// Arbitrary field names are allowed, so a user can add fields such as "Line[2]: Quantity"
		/// or "Line: Tracking Category: Region". The line parsers below recognise these even though
		/// none is declared here.
		/// </summary>
		public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
		{
			upload_field_set.AllowArbitraryFieldNameEntry = true;
			upload_field_set.AvailableFieldTypes = FIELD_TYPES;

			// Invoice Type and Status Code accept free text as well as the choices offered in
			// BrowseStaticFieldValue. At upload time the text is converted with InvoiceTypeNames
			// and InvoiceStatusNames.
			upload_field_set.AddField(INVOICE_TYPE_FIELD_NAME, 
									  defaultValue: "ACCPAY", 
									  allowAnyValue: true, 
									  fieldTypes: STRING_FIELD_TYPES, 
									  displayFormat: STRING_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.SaveOnly, 
									  visible: true);
			upload_field_set.AddField(STATUS_CODE_FIELD_NAME,
									  defaultValue: "SUBMITTED", 
									  allowAnyValue: true, 
									  fieldTypes: STRING_FIELD_TYPES, 
									  displayFormat: STRING_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.SaveOnly, 
									  visible: true);
			// A display width of 38 fits a GUID in the braced "B" form that browsing writes: 32
			// hex digits, 4 hyphens and 2 braces.
			upload_field_set.AddField(CONTACT_ID_FIELD_NAME,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: GUID_FIELD_TYPES, 
									  displayFormat: GUID_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 38, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: true);
			// At upload this value is parsed with Enum.Parse against CurrencyCode. That parse is
			// case-sensitive and throws on an unknown code, and the exception surfaces through
			// UploadDocument as an Error result.
			upload_field_set.AddField(CURRENCY_CODE_FIELD_NAME,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: STRING_FIELD_TYPES, 
									  displayFormat: STRING_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: true);
			upload_field_set.AddField(CURRENCY_RATE_FIELD_NAME,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: DECIMAL_FIELD_TYPES, 
									  displayFormat: DECIMAL_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: false);
			upload_field_set.AddField(INVOICE_NUMBER_FIELD_NAME,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: STRING_FIELD_TYPES, 
									  displayFormat: STRING_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: false);
			upload_field_set.AddField(REFERENCE_FIELD_NAME,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: STRING_FIELD_TYPES, 
									  displayFormat: STRING_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: false);
			upload_field_set.AddField(INVOICE_DATE_FIELD_NAME,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: DATE_FIELD_TYPES, 
									  displayFormat: DATE_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: false);
			upload_field_set.AddField(DUE_DATE_FIELD_NAME,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: DATE_FIELD_TYPES, 
									  displayFormat: DATE_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: false);
			upload_field_set.AddField(IS_TAX_INCLUSIVE_FIELD_NAME,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: BOOLEAN_FIELD_TYPES, 
									  displayFormat: BOOLEAN_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: false);
			// Defaults to "Yes", and the upload also starts with attaching switched on. Only a
			// non-empty value that converts to false turns attaching off.
			upload_field_set.AddField(ATTACH_DOCUMENT,
									  defaultValue: "Yes", 
									  allowAnyValue: true, 
									  fieldTypes: BOOLEAN_FIELD_TYPES, 
									  displayFormat: BOOLEAN_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: false);
            upload_field_set.AddField(ATTACH_DOCUMENT_TO_INVOICE,
                                      defaultValue: "", 
                                      allowAnyValue: false, 
                                      fieldTypes: GUID_FIELD_TYPES, 
                                      displayFormat: GUID_FIELD_TYPE, 
                                      maxLength: 0, 
                                      maxDisplayLength: 38, 
                                      value_required: ValueRequiredTypes.NotRequired, 
                                      visible: false);
			// Names a CSV file whose data rows become the invoice lines. When this is set, each
			// Line field holds a column name rather than a value.
			upload_field_set.AddField(LINE_ITEMS_INDEX_PATH_FIELD_NAME,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: STRING_FIELD_TYPES, 
									  displayFormat: STRING_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 255, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: false);
			// In field mode a true value drops the line. In index-file mode the value names a
			// column, and a row is dropped when that column holds true.
			upload_field_set.AddField(LINE_FIELD_PREFIX + LineFieldNames.SkipLine,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: BOOLEAN_FIELD_TYPES, 
									  displayFormat: BOOLEAN_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: false);
			upload_field_set.AddField(LINE_FIELD_PREFIX + LineFieldNames.AccountCode,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: STRING_FIELD_TYPES, 
									  displayFormat: STRING_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: true);
			upload_field_set.AddField(LINE_FIELD_PREFIX + LineFieldNames.Description,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: STRING_FIELD_TYPES, 
									  displayFormat: STRING_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: false);
			upload_field_set.AddField(LINE_FIELD_PREFIX + LineFieldNames.Total,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: CURRENCY_FIELD_TYPES, 
									  displayFormat: CURRENCY_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: false);
			upload_field_set.AddField(LINE_FIELD_PREFIX + LineFieldNames.TaxAmount,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: CURRENCY_FIELD_TYPES, 
									  displayFormat: CURRENCY_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: false);
			upload_field_set.AddField(LINE_FIELD_PREFIX + LineFieldNames.TaxRate,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: STRING_FIELD_TYPES, 
									  displayFormat: STRING_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: true);
			upload_field_set.AddField(LINE_FIELD_PREFIX + LineFieldNames.ItemCode,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: STRING_FIELD_TYPES, 
									  displayFormat: STRING_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: true);
			upload_field_set.AddField(LINE_FIELD_PREFIX + LineFieldNames.Quantity,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: DECIMAL_FIELD_TYPES, 
									  displayFormat: DECIMAL_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: false);
			upload_field_set.AddField(LINE_FIELD_PREFIX + LineFieldNames.UnitAmount,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: CURRENCY_FIELD_TYPES, 
									  displayFormat: CURRENCY_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: false);
			// This must convert to true before the Payment fields are read and a payment is
			// uploaded after the invoice.
			upload_field_set.AddField(PAY_INVOICE_FIELD_NAME,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: BOOLEAN_FIELD_TYPES, 
									  displayFormat: BOOLEAN_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: false);
			upload_field_set.AddField(PAYMENT_FIELD_PREFIX + PaymentFieldNames.AccountCode,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: STRING_FIELD_TYPES, 
									  displayFormat: STRING_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: true);
			// Account Id holds a GUID like Contact ID does. Browsing writes it in the default
			// hyphenated form, without braces.
			upload_field_set.AddField(PAYMENT_FIELD_PREFIX + PaymentFieldNames.AccountId,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: GUID_FIELD_TYPES, 
									  displayFormat: GUID_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: true);
			upload_field_set.AddField(PAYMENT_FIELD_PREFIX + PaymentFieldNames.Amount,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: CURRENCY_FIELD_TYPES, 
									  displayFormat: CURRENCY_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: false);
			upload_field_set.AddField(PAYMENT_FIELD_PREFIX + PaymentFieldNames.CurrencyRate,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: DECIMAL_FIELD_TYPES, 
									  displayFormat: DECIMAL_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: true);
			upload_field_set.AddField(PAYMENT_FIELD_PREFIX + PaymentFieldNames.Date,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: DATE_FIELD_TYPES, 
									  displayFormat: DATE_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: false);
			upload_field_set.AddField(PAYMENT_FIELD_PREFIX + PaymentFieldNames.IsReconciled,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: BOOLEAN_FIELD_TYPES, 
									  displayFormat: BOOLEAN_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: true);
			upload_field_set.AddField(PAYMENT_FIELD_PREFIX + PaymentFieldNames.Reference,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: STRING_FIELD_TYPES, 
									  displayFormat: STRING_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: false);
			// Only "AUTHORISED" and "DELETED", in any letter case, set a payment status. Any other
			// text leaves the status unset.
			upload_field_set.AddField(PAYMENT_FIELD_PREFIX + PaymentFieldNames.Status,
									  defaultValue: "", 
									  allowAnyValue: false, 
									  fieldTypes: STRING_FIELD_TYPES, 
									  displayFormat: STRING_FIELD_TYPE, 
									  maxLength: 0, 
									  maxDisplayLength: 0, 
									  value_required: ValueRequiredTypes.NotRequired, 
									  visible: false);

			return ActionResult.Success;
		}

		/// <summary>
		/// No custom fields are offered, so this returns success with the field set unchanged.
		/// </summary>
		public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
		{
			return ActionResult.Success;
		}

		/// <summary>
		/// Opens a chooser for the named field and writes the choice into field_value. The client
		/// is created before the switch, so even the fixed Invoice Type and Status Code lists fail
		/// with Error when no client can be made. Field names with no case here return NoAction and
		/// leave field_value unchanged, for example Invoice Number or Line: Quantity.
		/// </summary>
		public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
		{
			XeroClient client;
			if (!_connector.CreateApiClient(context, connection_settings, out client))
			{
				return ActionResult.Error;
			}

			switch(field_name)
			{
			case INVOICE_TYPE_FIELD_NAME:
				{
					var invoice_types = new List<string>();
					invoice_types.Add("ACCPAY");
					invoice_types.Add("ACCREC");

					// This overload takes the current value and hands the chosen string straight
					// back, so the stored value is the same text that was displayed.
					return context.FormTools.ShowChooseFromListForm("Select Invoice Type", "", invoice_types, field_value, out field_value, owner: context.OwnerWindow);
				}
			case STATUS_CODE_FIELD_NAME:
				{
					var status_types = new List<string>();
					status_types.Add("DRAFT");
					status_types.Add("SUBMITTED");
					status_types.Add("AUTHORISED");

					return context.FormTools.ShowChooseFromListForm("Select Status Code", "", status_types, field_value, out field_value, owner: context.OwnerWindow);
				}
			case CONTACT_ID_FIELD_NAME:
				{
					// Names are shown but the contact's GUID is stored. Both the name list and the
					// contact list come from the same name-ordered sequence, so the selected
					// position in one finds the matching contact in the other through ElementAt.
					var contacts = client.GetContactsAsync().GetAwaiter().GetResult().OrderBy((c) => { return c.Name; });
					var contact_names = contacts.Select((c) => { return c.Name; });

					IEnumerable<int> selected_indexes;
					// The index-returning overload is used because the displayed text differs from
					// the value to store. Only the first selected index is read.
					var result = context.FormTools.ShowChooseFromListForm("Select Contact", "", contact_names, null, false, out selected_indexes, owner: context.OwnerWindow);
					if (result == ActionResult.Success)
					{
						var contact = contacts.ElementAt(selected_indexes.First());
						// Format "B" gives the 38-character braced form, which is what the Contact
						// ID field's display width allows for.
						field_value = contact.ContactID.Value.ToString("B");
					}

					return result;
				}
			case CURRENCY_CODE_FIELD_NAME:
				{
					// Codes are ordered and shown as they are and stored unchanged. This is the
					// text that the upload later parses into the CurrencyCode enum.
					var currencies = client.GetCurrenciesAsync().GetAwaiter().GetResult().OrderBy((c) => { return c.Code; });
					var currency_codes = currencies.Select((c) => { return c.Code.ToString(); });

					return context.FormTools.ShowChooseFromListForm("Select Currency", "", currency_codes, field_value, out field_value, owner: context.OwnerWindow);
				}
			case LINE_FIELD_PREFIX + LineFieldNames.AccountCode:
				{
					var accounts = client.GetAccountsAsync().GetAwaiter().GetResult().OrderBy((i) => { return i.Code; });
					// Entries read as the code, " - ", then the name, so accounts can be told
					// apart, but only the code is written to the field.
					var account_codes = accounts.Select((i) => { return i.Code + " - " + i.Name; });

					IEnumerable<int> selected_indexes;
					var result = context.FormTools.ShowChooseFromListForm("Select Account", "", account_codes, null, false, out selected_indexes, owner: context.OwnerWindow);
					if (result == ActionResult.Success)
					{
						var account = accounts.ElementAt(selected_indexes.First());
						field_value = account.Code;
					}

					return result;
				}
			case PAYMENT_FIELD_PREFIX + PaymentFieldNames.AccountCode:
			// The Account Code field is filled with the account's code, and the Account Id field
			// with its ID.
			case PAYMENT_FIELD_PREFIX + PaymentFieldNames.AccountId:
				{
					// The filter keeps only accounts whose Type is BANK or that have payments to
					// the account enabled.
					var where_clause = "Type == \"BANK\" OR EnablePaymentsToAccount == true";
					var accounts = client.GetAccountsAsync(where_clause, 0, true).GetAwaiter().GetResult().OrderBy((i) => { return i.Code; });
					var account_codes = accounts.Select((i) => { return i.Code + " - " + i.Name; });

					IEnumerable<int> selected_indexes;
					var result = context.FormTools.ShowChooseFromListForm("Select Account", "", account_codes, null, false, out selected_indexes, owner: context.OwnerWindow);
					if (result == ActionResult.Success)
					{
						var account = accounts.ElementAt(selected_indexes.First());
						// Both payment account fields share one chooser, and the field name
						// decides whether the code or the ID is written. The ID uses
						// Guid.ToString's default hyphenated format.
						field_value = field_name == PAYMENT_FIELD_PREFIX + PaymentFieldNames.AccountCode ? account.Code : account.AccountID.Value.ToString();
					}

					return result;
				}
			case LINE_FIELD_PREFIX + LineFieldNames.ItemCode:
				{
					// Items are ordered and shown by description, but the item code is stored, so
					// lines refer to items by code.
					var items = client.GetItemsAsync().GetAwaiter().GetResult().OrderBy((i) => { return i.Description; });
					var item_names = items.Select((i) => { return i.Description; });

					IEnumerable<int> selected_indexes;
					var result = context.FormTools.ShowChooseFromListForm("Select Item", "", item_names, null, false, out selected_indexes, owner: context.OwnerWindow);
					if (result == ActionResult.Success)
					{
						var item = items.ElementAt(selected_indexes.First());
						field_value = item.Code;
					}

					return result;
				}
			case LINE_FIELD_PREFIX + LineFieldNames.TaxRate:
				{
					// Tax rates are shown by name. The stored value is the rate's TaxType, which
					// the upload copies into each line's TaxType.
					var tax_rates = client.GetTaxRatesAsync().GetAwaiter().GetResult().OrderBy((i) => { return i.Name; });
					var tax_names = tax_rates.Select((i) => { return i.Name; });

					IEnumerable<int> selected_indexes;
					var result = context.FormTools.ShowChooseFromListForm("Select Tax Rate", "", tax_names, null, false, out selected_indexes, owner: context.OwnerWindow);
					if (result == ActionResult.Success)
					{
						var tax_rate = tax_rates.ElementAt(selected_indexes.First());
						field_value = tax_rate.TaxType;
					}

					return result;
				}
			}

			return ActionResult.NoAction;
		}

       /// <summary>
       /// Synchronous entry point that blocks on the async upload. Any exception, such as a failed
       /// parse, a bad GUID or a missing CSV file, is logged, shown to the user as its message, and
       /// turned into an Error result.
       /// </summary>
       public ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
		{
			try
			{
				return UploadDocumentAsync(context, connection_settings, upload_field_set, document_path).GetAwaiter().GetResult();
			}
			catch(Exception ex)
			{
				context.LogException(LogLevel.Error, ex);
				context.LogUserErrorMessage(ex.Message);

				return ActionResult.Error;
			}
		}

        /// <summary>
        /// Either attaches the document to an existing invoice, or builds a new invoice from the
        /// fields and uploads it, followed if requested by its attachment and a payment. A failed
        /// API call reports its ErrorMessage and stops the sequence with Error. Steps already sent
        /// are not undone, so an invoice can exist without its attachment or payment.
        /// </summary>
        private async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, IFieldSet upload_field_set, string document_path)
		{
			XeroClient client;
			if (!_connector.CreateApiClient(context, connection_settings, out client))
			{
				return ActionResult.Error;
			}

			// A non-empty Attach Document To Invoice switches to attach-only mode, and no other
			// field is read in that mode.
			var attachment_id = upload_field_set.BuiltinFields[ATTACH_DOCUMENT_TO_INVOICE].Value;
			if (!string.IsNullOrEmpty(attachment_id))
			{
				context.LogDebugMessage(LogLevel.Trace, "Uploading attachment to invoice: " + attachment_id);

				var invoice_guid = StringConverter.ConvertToGuid(attachment_id);
				var result = await client.UploadInvoiceAttachmentAsync(invoice_guid, document_path).ConfigureAwait(false);
				if (!result.Succeeded)
				{
					context.LogUserErrorMessage(result.ErrorMessage);

					return ActionResult.Error;
				}
			}
			else
			{
				// Defaults used when the matching field is empty: tax-inclusive amounts, type
				// ACCPAY and status DRAFT.
				var invoice = new global::Xero.NetStandard.OAuth2.Model.Invoice();
				invoice.LineAmountTypes = global::Xero.NetStandard.OAuth2.Model.LineAmountTypes.Inclusive;
				invoice.Type = global::Xero.NetStandard.OAuth2.Model.Invoice.TypeEnum.ACCPAY;
				invoice.Status = global::Xero.NetStandard.OAuth2.Model.Invoice.StatusEnum.DRAFT;

				// Attaching is on and paying is off unless a field says otherwise. An empty line
				// index path means lines come from the Line fields.
				bool attach_document = true;
				bool pay_invoice = false;
				var line_index_file_path = "";

				// Each non-empty field overrides its default, and empty values are skipped, so an
				// empty Contact ID leaves the invoice without a contact. Line and payment fields
				// match no case here and are read later by their own methods. If two fields share
				// a name, the later one in the collection wins.
				foreach (var target_field in upload_field_set.Fields)
				{
					context.LogDebugMessage(LogLevel.Trace, string.Format("Field '{0}' = '{1}'", target_field.Name, target_field.Value));

					if (!string.IsNullOrEmpty(target_field.Value))
					{
						switch(target_field.Name)
						{
						case INVOICE_TYPE_FIELD_NAME:
							invoice.Type = InvoiceTypeNames.ToEnum(target_field.Value);
							break;
						case STATUS_CODE_FIELD_NAME:
							invoice.Status = InvoiceStatusNames.ToEnum(target_field.Value);
							break;
						case CONTACT_ID_FIELD_NAME:
							invoice.Contact = new global::Xero.NetStandard.OAuth2.Model.Contact() { ContactID = StringConverter.ConvertToGuid(target_field.Value) };
							break;
						case CURRENCY_CODE_FIELD_NAME:
							// Enum.Parse without ignoreCase needs the exact enum spelling. For
							// example, a lower-case code throws, and the exception ends in
							// UploadDocument's catch.
							invoice.CurrencyCode = (CurrencyCode)System.Enum.Parse(typeof(CurrencyCode), target_field.Value);
							break;
						case CURRENCY_RATE_FIELD_NAME:
							// The converters return decimal or date results, which are cast to the
							// nullable double and DateTime properties the invoice model uses.
							invoice.CurrencyRate = (double?)StringConverter.ConvertToDecimal(target_field.Value);
							break;
						case INVOICE_NUMBER_FIELD_NAME:
							invoice.InvoiceNumber = target_field.Value;
							break;
						case REFERENCE_FIELD_NAME:
							invoice.Reference = target_field.Value;
							break;
						case INVOICE_DATE_FIELD_NAME:
							invoice.Date = (DateTime?)StringConverter.ConvertToDate(target_field.Value);
							break;
						case DUE_DATE_FIELD_NAME:
							invoice.DueDate = (DateTime?)StringConverter.ConvertToDate(target_field.Value);
							break;
						case IS_TAX_INCLUSIVE_FIELD_NAME:
							// A value that converts to false switches line amounts to exclusive,
							// and true keeps the inclusive default.
							invoice.LineAmountTypes = (StringConverter.ConvertToBoolean(target_field.Value) ? LineAmountTypes.Inclusive : LineAmountTypes.Exclusive);
							break;
						case LINE_ITEMS_INDEX_PATH_FIELD_NAME:
							line_index_file_path = target_field.Value;
							break;
						case ATTACH_DOCUMENT:
							attach_document = StringConverter.ConvertToBoolean(target_field.Value);
							break;
						case PAY_INVOICE_FIELD_NAME:
							pay_invoice = StringConverter.ConvertToBoolean(target_field.Value);
							break;
						}
					}
				}

                // A whitespace-only path counts as empty here, even though the loop above stored
                // it because it was not an empty string.
                if (string.IsNullOrWhiteSpace(line_index_file_path))
                {
                    context.LogDebugMessage(LogLevel.Trace, "Extracting invoice line from upload fields");

                    invoice.LineItems = GetInvoiceLineFromUploadFields(context, upload_field_set.Fields);
                }
                else
                {
                    // A relative path is resolved against the folder of the uploaded document, so
                    // an index file can sit next to its document.
                    line_index_file_path = FileSystemUtil.GetFullPath(line_index_file_path, System.IO.Path.GetDirectoryName(document_path));

                    context.LogDebugMessage(LogLevel.Trace, "Extracting invoice line(s) from line items index file");

                    invoice.LineItems = GetInvoiceLinesFromIndexFile(context, upload_field_set.Fields, line_index_file_path);
                }

				// The invoice has to be created first, because its returned InvoiceID is needed
				// for both the attachment and the payment.
				var invoice_result = await client.UploadInvoiceAsync(invoice).ConfigureAwait(false);
				if (!invoice_result.Succeeded)
				{
					context.LogUserErrorMessage(invoice_result.ErrorMessage);

					return ActionResult.Error;
				}

				// The ID comes from the invoice the API returned, not from the model that was
				// sent, which carried no ID.
				var invoice_guid = invoice_result.Value.InvoiceID.Value;
				if (attach_document)
				{
					var attachment_result = await client.UploadInvoiceAttachmentAsync(invoice_guid, document_path).ConfigureAwait(false);
					if (!attachment_result.Succeeded)
					{
						context.LogUserErrorMessage(attachment_result.ErrorMessage);

						return ActionResult.Error;
					}
				}

				if (pay_invoice)
				{
					// Payment details come only from the Payment fields. The invoice link is set
					// afterwards, so no upload field can point the payment at another invoice.
					var payment = GetPaymentFromUploadFields(context, upload_field_set.Fields);
					context.LogDebugMessage(LogLevel.Trace, string.Format("Setting payment invoice id = '{0}'", invoice_guid));
					payment.Invoice = new global::Xero.NetStandard.OAuth2.Model.Invoice() { InvoiceID = invoice_guid };

					var payment_result = await client.UploadPaymentAsync(payment).ConfigureAwait(false);
					if (!payment_result.Succeeded)
					{
						context.LogUserErrorMessage(payment_result.ErrorMessage);

						return ActionResult.Error;
					}
				}

			}

			return ActionResult.Success;
		}

		#endregion

		#region Invoice Line

		/// <summary>
		/// Names that follow the line prefix. The switches below compare them with exact case,
		/// except the tracking prefix, which is compared ignoring case.
		/// </summary>
		private static class LineFieldNames
		{
			public const string SkipLine = "Skip Line";
			public const string AccountCode = "Account Code";
			public const string Description = "Description";
			public const string Total = "Total";
			public const string TaxAmount = "Tax Amount";
			public const string TaxRate = "Tax Rate";
			public const string ItemCode = "Item Code";
			public const string Quantity = "Quantity";
			public const string UnitAmount = "Unit Amount";
			public const string TrackingCategoryPrefix = "Tracking Category:";
		}

		/// <summary>
		/// One parsed line field: the line number from the optional bracket, the name after the
		/// colon, and the field's raw value.
		/// </summary>
		private class LineUploadField
		{
			public int LineNo { get; }
			public string Name { get; }
			public string Value { get; }

			/// <summary>
			/// Matching ignores case. "Line[2]: Quantity" gives line "2" and name "Quantity", and "
			/// *" absorbs the spaces after the colon so names line up with the constants. "Line
			/// Items Index Path" does not match, because a colon or bracket must follow "Line"
			/// directly.
			/// </summary>
			private static readonly Regex _lineFieldNameRegex = new Regex(@"^Line(\[(?<line>[0-9]+)\])?: *(?<name>.+)$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

			public LineUploadField(ITargetField field)
			{
				var match = _lineFieldNameRegex.Match(field.Name);
				var group = match.Groups["line"]?.Value;

				// An unnumbered field such as "Line: Description" has an empty line group, and 1
				// is passed as the default. That puts it with any "Line[1]: ..." fields on the
				// first line.
				LineNo = StringConverter.ForceConvertToInteger(group, 1);
				Name = match.Groups["name"].Value;
				Value = field.Value;
			}

			/// <summary>
			/// Used as a filter before construction, so the constructor only sees names the regex
			/// matches.
			/// </summary>
			public static bool IsLineField(ITargetField field)
			{
				return _lineFieldNameRegex.IsMatch(field.Name);
			}
		}

		/// <summary>
		/// Our invoice lines are defined as a series of upload fields such as, Line: Quantity,
		/// Line: Description,Line: Unit Amount.
		/// </summary>
		/// <remarks>
		/// In the event that we have multiple invoice lines this method converts the
		/// separate sets of fields into separate LineItem objects.
		/// </remarks>
        private List<global::Xero.NetStandard.OAuth2.Model.LineItem> GetInvoiceLineFromUploadFields(IContext context, IFieldsView<ITargetField> upload_fields)
		{
			var invoice_lines = new List<global::Xero.NetStandard.OAuth2.Model.LineItem>();

			// Groups line fields by number and sorts by that number, so "Line[3]" fields come
			// after "Line[1]" fields. Gaps in the numbering create no empty lines.
			var line_fields = upload_fields
				.Where((field) => LineUploadField.IsLineField(field))
				.Select((field) => new LineUploadField(field))
				.GroupBy((field) => field.LineNo)
				.OrderBy((group) => group.Key)
				.ToList();

			// line_no counts the groups processed and is used only in log messages. With groups 1
			// and 3, the second group is logged as line #2.
			int line_no = 0;
			foreach(var line in line_fields)
			{
				line_no++;

				// Determine whether there is a skip value in the line to allow the user to skip
				// specific lines.
				var skip = line.FirstOrDefault((field) => field.Name == LineFieldNames.SkipLine)?.Value;
				// Skipping needs a non-empty value that converts to true. An empty Skip Line keeps
				// the line.
				if (!string.IsNullOrEmpty(skip) && StringConverter.ConvertToBoolean(skip))
				{
					context.LogDebugMessage(LogLevel.Trace, string.Format("Skipping line #{0}", line_no));

					continue;
				}

				context.LogDebugMessage(LogLevel.Trace, string.Format("Processing line #{0}", line_no));

				var invoice_line = new global::Xero.NetStandard.OAuth2.Model.LineItem();

				// Every field in the group is applied in order. "Line: Quantity" and "Line[1]:
				// Quantity" both land in group 1, and the later one overwrites the earlier.
				foreach(var invoice_field in line)
				{
					if (!string.IsNullOrEmpty(invoice_field.Value))
					{
						context.LogDebugMessage(LogLevel.Trace, "Setting '" + invoice_field.Name + "' = '" + invoice_field.Value + "'");

						switch(invoice_field.Name)
						{
						case LineFieldNames.AccountCode:
							invoice_line.AccountCode = invoice_field.Value;
							break;
						case LineFieldNames.Description:
							invoice_line.Description = invoice_field.Value;
							break;
						case LineFieldNames.Total:
							// Total maps to LineAmount. Amounts go through currency conversion,
							// while Quantity uses decimal conversion and is cast to float.
							invoice_line.LineAmount = (double?)StringConverter.ConvertToCurrency(invoice_field.Value);
							break;
						case LineFieldNames.TaxAmount:
							invoice_line.TaxAmount = (double?)StringConverter.ConvertToCurrency(invoice_field.Value);
							break;
						case LineFieldNames.TaxRate:
							invoice_line.TaxType = invoice_field.Value;
							break;
						case LineFieldNames.ItemCode:
							invoice_line.ItemCode = invoice_field.Value;
							break;
						case LineFieldNames.Quantity:
							invoice_line.Quantity = (float?)StringConverter.ConvertToDecimal(invoice_field.Value);
							break;
						case LineFieldNames.UnitAmount:
							invoice_line.UnitAmount = (float?)StringConverter.ConvertToCurrency(invoice_field.Value);
							break;
                        default:
                            // Any other name is ignored unless it starts with "Tracking
                            // Category:". For "Line: Tracking Category: Region" with value
                            // "North", the trimmed text after the prefix gives tracking name
                            // "Region" and option "North".
                            if (invoice_field.Name.StartsWith(LineFieldNames.TrackingCategoryPrefix, StringComparison.CurrentCultureIgnoreCase))
                            {
                                var tracking = new global::Xero.NetStandard.OAuth2.Model.LineItemTracking();
                                tracking.Name = invoice_field.Name.Substring(LineFieldNames.TrackingCategoryPrefix.Length).Trim();
                                tracking.Option = invoice_field.Value;

                                // The tracking list is created on first use, so a line with no
                                // tracking fields keeps Tracking null.
                                if (invoice_line.Tracking == null)
                                {
                                    invoice_line.Tracking = new List<global::Xero.NetStandard.OAuth2.Model.LineItemTracking>();
                                }

				                context.LogDebugMessage(LogLevel.Trace, "Adding tracking category '{0}' option '{1}'", tracking.Name, tracking.Option);
                                invoice_line.Tracking.Add(tracking);
                            }

                            break;
						}
					}
				}

				// A group with no recognised non-empty fields is still added, as an empty
				// LineItem.
				invoice_lines.Add(invoice_line);
			}

			return invoice_lines;
		}

		/// <summary>
		/// Builds one line per CSV data row. Each Line field's value is a column name that is
		/// looked up in every row. The bracket number is ignored here, so every Line field applies
		/// to every row.
		/// </summary>
		private List<global::Xero.NetStandard.OAuth2.Model.LineItem> GetInvoiceLinesFromIndexFile(IContext context, IFieldsView<ITargetField> upload_fields, string index_file_path)
		{
			var invoice_lines = new List<global::Xero.NetStandard.OAuth2.Model.LineItem>();

            // With headerRow set to true, GetColumnValue can find cell values by header name.
            var index_file_reader = CsvReader.Open(index_file_path, headerRow: true, forceLinesShorterThanHeaderAsNull: true, trailingEmptyColumnAtEndOfEveryLine: true, logger: context);
            // LineCount includes the header row, so a count of 1 or less means there are no data
            // rows and the upload fails with this message.
            if (index_file_reader.LineCount <= 1)
            {
                throw new Exception("CSV processing requires a header row and at least 1 line data row");
            }

            // Fields with empty values are dropped here, because an empty column name has nothing
            // to look up.
            var line_fields = upload_fields
                .Where((field) => LineUploadField.IsLineField(field) && !string.IsNullOrEmpty(field.Value))
                .Select((field) => new LineUploadField(field));

            // Row 0 is the header, so data rows run from 1 to LineCount - 1. A file with a header
            // and 3 rows is logged as lines #1 to #3.
            for (int line_no = 1; line_no < index_file_reader.LineCount; line_no++)
            {
                var line_data = index_file_reader[line_no];

                // The Skip Line field names a column, and a row is skipped when that column's cell
                // in the row converts to true.
                var skip = line_fields.FirstOrDefault((field) => field.Name == LineFieldNames.SkipLine)?.Value;
                if (!string.IsNullOrEmpty(skip) && StringConverter.ConvertToBoolean(line_data.GetColumnValue(skip)))
                {
                    context.LogDebugMessage(LogLevel.Trace, string.Format("Skipping line #{0}", line_no));

                    continue;
                }

                context.LogDebugMessage(LogLevel.Trace, string.Format("Processing line #{0}", line_no));

                var invoice_line = new global::Xero.NetStandard.OAuth2.Model.LineItem();

                foreach(var invoice_field in line_fields)
                {
                    // An empty cell leaves that property unset on this row's line, and the switch
                    // below then maps by field name exactly as in field mode.
                    var value = line_data.GetColumnValue(invoice_field.Value);
                    if (!string.IsNullOrEmpty(value))
                    {
                        context.LogDebugMessage(LogLevel.Trace, "Setting '" + invoice_field.Name + "' = '" + value + "'");

                        switch(invoice_field.Name)
                        {
                        case LineFieldNames.AccountCode:
                            invoice_line.AccountCode = value;
                            break;
                        case LineFieldNames.Description:
                            invoice_line.Description = value;
                            break;
                        case LineFieldNames.Total:
                            invoice_line.LineAmount = (double?)StringConverter.ConvertToCurrency(value);
                            break;
                        case LineFieldNames.TaxAmount:
                            invoice_line.TaxAmount = (double?)StringConverter.ConvertToCurrency(value);
                            break;
                        case LineFieldNames.TaxRate:
                            invoice_line.TaxType = value;
                            break;
                        case LineFieldNames.ItemCode:
                            invoice_line.ItemCode = value;
                            break;
                        case LineFieldNames.Quantity:
                            invoice_line.Quantity = (float?)StringConverter.ConvertToDecimal(value);
                            break;
                        case LineFieldNames.UnitAmount:
                            invoice_line.UnitAmount = (float?)StringConverter.ConvertToCurrency(value);
                            break;
                        default:
                            if (invoice_field.Name.StartsWith(LineFieldNames.TrackingCategoryPrefix, StringComparison.CurrentCultureIgnoreCase))
                            {
                                var tracking = new global::Xero.NetStandard.OAuth2.Model.LineItemTracking();
                                tracking.Name = invoice_field.Name.Substring(LineFieldNames.TrackingCategoryPrefix.Length).Trim();
                                tracking.Option = value;

                                if (invoice_line.Tracking == null)
                                {
                                    invoice_line.Tracking = new List<global::Xero.NetStandard.OAuth2.Model.LineItemTracking>();
                                }

				                context.LogDebugMessage(LogLevel.Trace, "Adding tracking category '{0}' option '{1}'", tracking.Name, tracking.Option);
                                invoice_line.Tracking.Add(tracking);
                            }

                            break;
                        }
                    }
                }

                // Each row that is not skipped adds a line, even when all of its mapped cells are
                // empty.
                invoice_lines.Add(invoice_line);
            }

			return invoice_lines;
		}

		#endregion

		#region Payment

		/// <summary>
		/// Names that follow "Payment: ", compared with exact case in GetPaymentFromUploadFields.
		/// </summary>
		private static class PaymentFieldNames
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
		/// We will extract multiple Payment upload fields and map these to an actual Payment object.
		/// </summary>
        private global::Xero.NetStandard.OAuth2.Model.Payment GetPaymentFromUploadFields(IContext context, IFieldsView<ITargetField> upload_fields)
		{
			// The Account is created up front so that Account Code and Account Id can both be set
			// on it. If neither field is given, the payment still carries an empty Account.
			var payment = new global::Xero.NetStandard.OAuth2.Model.Payment();
			payment.Account = new global::Xero.NetStandard.OAuth2.Model.Account();

			context.LogDebugMessage(LogLevel.Trace, "Reading payment details from upload fields");

			foreach (var target_field in upload_fields)
			{
				// The prefix is matched ignoring case, but the remainder must match a constant
				// exactly. "payment: Amount" is read as Amount, while "Payment: amount" matches no
				// case and is ignored.
				if (!string.IsNullOrEmpty(target_field.Value) && target_field.Name.StartsWith(PAYMENT_FIELD_PREFIX, StringComparison.CurrentCultureIgnoreCase))
				{
					var field_name = target_field.Name.Substring(PAYMENT_FIELD_PREFIX.Length);

					context.LogDebugMessage(LogLevel.Trace, "Setting '" + field_name + "' = '" + target_field.Value + "'");

					switch(field_name)
					{
					case PaymentFieldNames.AccountCode:
						payment.Account.Code = target_field.Value;
						break;
					case PaymentFieldNames.AccountId:
						payment.Account.AccountID = StringConverter.ConvertToGuid(target_field.Value);
						break;
					case PaymentFieldNames.Amount:
						payment.Amount = (double?)StringConverter.ConvertToCurrency(target_field.Value);
						break;
					case PaymentFieldNames.CurrencyRate:
						payment.CurrencyRate = (double?)StringConverter.ConvertToDecimal(target_field.Value);
						break;
					case PaymentFieldNames.Date:
						payment.Date = (DateTime?)StringConverter.ConvertToDate(target_field.Value);
						break;
					case PaymentFieldNames.IsReconciled:
						payment.IsReconciled = StringConverter.ConvertToBoolean(target_field.Value);
						break;
					case PaymentFieldNames.Reference:
						payment.Reference = target_field.Value;
						break;
					case PaymentFieldNames.Status:
						// Upper-casing with the invariant culture makes "authorised" and
						// "Authorised" both match. Any other status leaves Status unset.
						switch(target_field.Value.ToUpperInvariant())
						{
						case "AUTHORISED":
							payment.Status = global::Xero.NetStandard.OAuth2.Model.Payment.StatusEnum.AUTHORISED;
							break;
						case "DELETED":
							payment.Status = global::Xero.NetStandard.OAuth2.Model.Payment.StatusEnum.DELETED;
							break;
						}
						break;
					}
				}
			}

			return payment;
		}

		#endregion
	}
}
