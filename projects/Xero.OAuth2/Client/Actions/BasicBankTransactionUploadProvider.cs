/*
 * Defines a Xero upload action that turns one document's mapped field values into a bank
 * transaction, uploads it, and can then attach the document file to it. GetBuiltinUploadFields
 * declares the fields a user can map. BrowseStaticFieldValue queries the Xero API so the user can
 * pick a value for some of those fields. UploadDocument runs UploadDocumentAsync to completion.
 * That method reads the fields into a BankTransaction, takes its line items either from the
 * "Line:" fields or from a CSV index file, posts the transaction, and then optionally posts the
 * attachment. The field-name constants are the shared keys between declaring, browsing and
 * parsing, so a renamed constant changes all three together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Data;
using PriraTor.Connectors.Xero.Library;
using PriraTor.Connectors.Xero.Library.Model;
using Xero.NetStandard.OAuth2.Model;

namespace PriraTor.Connectors.Xero.Client.Actions
{
    /// <summary>
    /// Each call below gets the connector and settings passed in and creates its own API client, so
    /// the provider keeps no per-upload state between calls.
    /// </summary>
    [ActionDescriptor("BankTransactionBasic", "Bank Transaction (Basic)")]
    internal class BasicBankTransactionUploadProvider : IUploadDocument
    {
        #region Built-in upload field names

        /// <summary>
        /// Read with the field-set indexer in UploadDocumentAsync rather than in the parsing loop,
        /// so its value is taken even when the name is not handled by the switch.
        /// </summary>
        private const string ATTACH_DOCUMENT = "Attach Document";

        private const string TYPE_FIELD_NAME = "Transaction Type";
        private const string CONTACT_ID_FIELD_NAME = "Contact ID";
        private const string BANK_ACCOUNT_FIELD_NAME = "Bank Account";
        private const string IS_RECONCILED_FIELD_NAME = "Is Reconciled";
        private const string DATE_FIELD_NAME = "Date";
        private const string REFERENCE_FIELD_NAME = "Reference";
        private const string CURRENCY_CODE_FIELD_NAME = "Currency Code";
        private const string CURRENCY_RATE_FIELD_NAME = "Currency Rate";
        private const string URL_FIELD_NAME = "URL";
        private const string STATUS_CODE_FIELD_NAME = "Status Code";
        private const string IS_TAX_INCLUSIVE_FIELD_NAME = "Is Tax Inclusive";
        private const string NET_TOTAL_FIELD_NAME = "Net Total";
        private const string TAX_TOTAL_FIELD_NAME = "Tax Total";
        private const string GROSS_TOTAL_FIELD_NAME = "Gross Total";
        private const string LINE_ITEMS_INDEX_PATH_FIELD_NAME = "Line Items Index Path";

        /// <summary>
        /// Any field whose name starts with this prefix, compared case-insensitively, becomes a
        /// tracking entry named by the trimmed remainder; "Line: Tracking Category: Region" gives
        /// the category "Region". No such field is declared here, so users add them through
        /// arbitrary field names.
        /// </summary>
        private const string LINE_TRACKING_CATEGORY_FIELD_PREFIX = "Line: Tracking Category:";
        /// <summary>
        /// All line-level names share the "Line:" prefix, which GetTransactionLinesFromIndexFile
        /// uses to pick the fields that map CSV columns; a new line field must keep that prefix.
        /// </summary>
        private const string LINE_DESCRIPTION_FIELD_NAME = "Line: Description";
        private const string LINE_QUANTITY_FIELD_NAME = "Line: Quantity";
        private const string LINE_UNIT_AMOUNT_FIELD_NAME = "Line: Unit Amount";
        private const string LINE_ACCOUNT_CODE_FIELD_NAME = "Line: Account Code";
        private const string LINE_ITEM_CODE_FIELD_NAME = "Line: Item Code";
        private const string LINE_TAX_RATE_FIELD_NAME = "Line: Tax Rate";
        private const string LINE_TOTAL_FIELD_NAME = "Line: Total";

        #endregion

        #region Upload field types

        /// <summary>
        /// These arrays can use constants declared further down because constants are compile-time
        /// values, not fields initialised in order.
        /// </summary>
        private string[] BOOLEAN_FIELD_TYPES = { BOOLEAN_FIELD_TYPE };
        private string[] CURRENCY_FIELD_TYPES = { CURRENCY_FIELD_TYPE };
        private string[] DATE_FIELD_TYPES = { DATE_FIELD_TYPE };
        private string[] DECIMAL_FIELD_TYPES = { DECIMAL_FIELD_TYPE };
        private string[] GUID_FIELD_TYPES = { GUID_FIELD_TYPE };
        private string[] STRING_FIELD_TYPES = { STRING_FIELD_TYPE };

        private const string BOOLEAN_FIELD_TYPE = "Boolean";
        private const string CURRENCY_FIELD_TYPE = "Currency";
        private const string DATE_FIELD_TYPE = "Date";
        private const string DECIMAL_FIELD_TYPE = "Decimal";
        private const string GUID_FIELD_TYPE = "Guid";
        private const string STRING_FIELD_TYPE = "String";

        /// <summary>
        /// Offered as the whole list of types a field may take, including arbitrary fields the user
        /// adds.
        /// </summary>
        private string[] FIELD_TYPES = { STRING_FIELD_TYPE, BOOLEAN_FIELD_TYPE, CURRENCY_FIELD_TYPE, DATE_FIELD_TYPE, DECIMAL_FIELD_TYPE, GUID_FIELD_TYPE };

        #endregion

        /// <summary>
        /// Used only to build a XeroClient from the connection settings; both browsing and
        /// uploading return Fail when that fails.
        /// </summary>
        private Connector _connector;

        internal BasicBankTransactionUploadProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Adds no setting definitions and reports success.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            return true;
        }

        #region Upload fields + custom fields

        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            // Arbitrary names must stay allowed so users can add "Line: Tracking Category:"
            // fields, which have no built-in entry.
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            upload_field_set.AvailableFieldTypes = FIELD_TYPES;

            // The default and the browse list both offer "RECEIVE"; the value is turned into an
            // enum by TransactionTypeNames.ToEnum at upload time.
            upload_field_set.AddField(TYPE_FIELD_NAME, defaultValue: "RECEIVE", allow_browse_static_value: true, fieldTypes: STRING_FIELD_TYPES, defaultType: STRING_FIELD_TYPE, value_required: ValueRequiredTypes.Unless_Link_Value, allow_arbitrary_field_name_entry: true);
            // A length of 38 fits a Guid in "B" format with braces, which is the form
            // BrowseStaticFieldValue writes back for a contact.
            upload_field_set.AddField(CONTACT_ID_FIELD_NAME, defaultValue: "", allow_browse_static_value: false, fieldTypes: GUID_FIELD_TYPES, defaultType: GUID_FIELD_TYPE, maxLength: 38, value_required: ValueRequiredTypes.Optional, allow_arbitrary_field_name_entry: true);
            // Holds either an account code or an account Guid; AccountLinkFromFieldField decides
            // which when uploading.
            upload_field_set.AddField(BANK_ACCOUNT_FIELD_NAME, defaultValue: "", allow_browse_static_value: false, fieldTypes: STRING_FIELD_TYPES, defaultType: STRING_FIELD_TYPE, value_required: ValueRequiredTypes.Optional, allow_arbitrary_field_name_entry: true);
            upload_field_set.AddField(IS_RECONCILED_FIELD_NAME, defaultValue: "", allow_browse_static_value: false, fieldTypes: BOOLEAN_FIELD_TYPES, defaultType: BOOLEAN_FIELD_TYPE, value_required: ValueRequiredTypes.Optional);
            upload_field_set.AddField(DATE_FIELD_NAME, defaultValue: "", allow_browse_static_value: false, fieldTypes: DATE_FIELD_TYPES, defaultType: "Date", value_required: ValueRequiredTypes.Optional);
            upload_field_set.AddField(REFERENCE_FIELD_NAME, defaultValue: "", allow_browse_static_value: false, fieldTypes: STRING_FIELD_TYPES, defaultType: STRING_FIELD_TYPE, value_required: ValueRequiredTypes.Optional);
            upload_field_set.AddField(CURRENCY_CODE_FIELD_NAME, defaultValue: "", allow_browse_static_value: false, fieldTypes: STRING_FIELD_TYPES, defaultType: STRING_FIELD_TYPE, value_required: ValueRequiredTypes.Optional, allow_arbitrary_field_name_entry: true);
            upload_field_set.AddField(CURRENCY_RATE_FIELD_NAME, defaultValue: "", allow_browse_static_value: false, fieldTypes: DECIMAL_FIELD_TYPES, defaultType: DECIMAL_FIELD_TYPE, value_required: ValueRequiredTypes.Optional);
            upload_field_set.AddField(URL_FIELD_NAME, defaultValue: "", allow_browse_static_value: false, fieldTypes: STRING_FIELD_TYPES, defaultType: STRING_FIELD_TYPE, value_required: ValueRequiredTypes.Optional);

            // Like the transaction type, this has a default, a browse list, and is required unless
            // a link value is supplied.
            upload_field_set.AddField(STATUS_CODE_FIELD_NAME, defaultValue: "AUTHORISED", allow_browse_static_value: true, fieldTypes: STRING_FIELD_TYPES, defaultType: STRING_FIELD_TYPE, value_required: ValueRequiredTypes.Unless_Link_Value, allow_arbitrary_field_name_entry: true);

            upload_field_set.AddField(IS_TAX_INCLUSIVE_FIELD_NAME, defaultValue: "", allow_browse_static_value: false, fieldTypes: BOOLEAN_FIELD_TYPES, defaultType: BOOLEAN_FIELD_TYPE, value_required: ValueRequiredTypes.Optional);
            upload_field_set.AddField(NET_TOTAL_FIELD_NAME, defaultValue: "", allow_browse_static_value: false, fieldTypes: CURRENCY_FIELD_TYPES, defaultType: CURRENCY_FIELD_TYPE, value_required: ValueRequiredTypes.Optional);
            upload_field_set.AddField(TAX_TOTAL_FIELD_NAME, defaultValue: "", allow_browse_static_value: false, fieldTypes: CURRENCY_FIELD_TYPES, defaultType: CURRENCY_FIELD_TYPE, value_required: ValueRequiredTypes.Optional);
            upload_field_set.AddField(GROSS_TOTAL_FIELD_NAME, defaultValue: "", allow_browse_static_value: false, fieldTypes: CURRENCY_FIELD_TYPES, defaultType: CURRENCY_FIELD_TYPE, value_required: ValueRequiredTypes.Optional);

            // Defaults to "Yes", so the document file is attached to the transaction unless the
            // user changes the value.
            upload_field_set.AddField(ATTACH_DOCUMENT, defaultValue: "Yes", allow_browse_static_value: true, fieldTypes: BOOLEAN_FIELD_TYPES, defaultType: BOOLEAN_FIELD_TYPE);

            // When this holds a path, the line fields below are read as CSV column names instead
            // of as line values.
            upload_field_set.AddField(LINE_ITEMS_INDEX_PATH_FIELD_NAME, defaultValue: "", allow_browse_static_value: false, fieldTypes: STRING_FIELD_TYPES, defaultType: STRING_FIELD_TYPE, maxLength: 255);

            // The line fields carry no value_required argument; with no index file they supply the
            // single line item's values directly.
            upload_field_set.AddField(LINE_DESCRIPTION_FIELD_NAME, defaultValue: "", allow_browse_static_value: false, fieldTypes: STRING_FIELD_TYPES, defaultType: STRING_FIELD_TYPE);
            upload_field_set.AddField(LINE_QUANTITY_FIELD_NAME, defaultValue: "", allow_browse_static_value: false, fieldTypes: DECIMAL_FIELD_TYPES, defaultType: DECIMAL_FIELD_TYPE);
            upload_field_set.AddField(LINE_UNIT_AMOUNT_FIELD_NAME, defaultValue: "", allow_browse_static_value: false, fieldTypes: CURRENCY_FIELD_TYPES, defaultType: CURRENCY_FIELD_TYPE);
            upload_field_set.AddField(LINE_ACCOUNT_CODE_FIELD_NAME, defaultValue: "", allow_browse_static_value: false, fieldTypes: STRING_FIELD_TYPES, defaultType: STRING_FIELD_TYPE, allow_arbitrary_field_name_entry: true);
            upload_field_set.AddField(LINE_ITEM_CODE_FIELD_NAME, defaultValue: "", allow_browse_static_value: false, fieldTypes: STRING_FIELD_TYPES, defaultType: STRING_FIELD_TYPE, allow_arbitrary_field_name_entry: true);
            upload_field_set.AddField(LINE_TAX_RATE_FIELD_NAME, defaultValue: "", allow_browse_static_value: false, fieldTypes: STRING_FIELD_TYPES, defaultType: STRING_FIELD_TYPE, allow_arbitrary_field_name_entry: true);
            upload_field_set.AddField(LINE_TOTAL_FIELD_NAME, defaultValue: "", allow_browse_static_value: false, fieldTypes: CURRENCY_FIELD_TYPES, defaultType: CURRENCY_FIELD_TYPE);

            return ActionResult.Success;
        }

        /// <summary>
        /// Adds no custom fields.
        /// </summary>
        public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
        {
            return ActionResult.Success;
        }

        #endregion

        #region Static field browsing

        /// <summary>
        /// Fills field_value from a picker list for the supported fields; any other field name
        /// gives NotSupported.
        /// </summary>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            XeroClient xeroClient;
            // The client is created before the switch, so a failed connection returns Fail even
            // for the two fixed lists that make no API call.
            if (!_connector.CreateApiClient(context, connection_settings, out xeroClient))
                return ActionResult.Fail;

            switch (field_name)
            {
                case TYPE_FIELD_NAME:
                    {
                        List<string> transactionTypes = new List<string>();
                        transactionTypes.Add("RECEIVE");
                        transactionTypes.Add("SPEND");

                        // The current value is passed in as the preselection, and the user's
                        // choice is written back through the same ref parameter.
                        return context.FormTools.ShowChooseFromListForm("Select Transaction Type", "", transactionTypes, field_value, out field_value);                        
                    }

                case STATUS_CODE_FIELD_NAME:
                    {
                        List<string> statusCodes = new List<string>();
                        statusCodes.Add("AUTHORISED");
                        statusCodes.Add("DELETED");

                        return context.FormTools.ShowChooseFromListForm("Select Transaction Status Code", "", statusCodes, field_value, out field_value);
                    }

                case CONTACT_ID_FIELD_NAME:
                    {
                        // Passed as the second argument of the contact query; each API-backed case
                        // below uses the same value.
                        const int MAX_PAGES = 100;

                        // Execute query
                        var rows = xeroClient.GetContactsAsync("", MAX_PAGES).GetAwaiter().GetResult();

                        // The index the form returns is a position in this sorted sequence, so
                        // ElementAt below must enumerate sorted_rows, not rows, to find the chosen
                        // contact.
                        var sorted_rows = rows.OrderBy(c => c.Name);

                        var examples = sorted_rows.Select(c => c.Name);

                        IEnumerable<int> choices;
                        // The list shows names only, and no preselection is passed; the chosen
                        // index is mapped back to the contact row after the form closes.
                        var result = context.FormTools.ShowChooseFromListForm("Select Contact", "", examples, null, false, out choices);
                        if (result == ActionResult.Yes)
                        {
                            // Only the first selected index is used.
                            var row = sorted_rows.ElementAt(choices.First());
                            // Written in "B" format, for example
                            // {xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}, which is 38 characters and
                            // parses back with StringConverter.ConvertToGuid on upload.
                            field_value = row.ContactID.Value.ToString("B");
                        }

                        return result;
                    }

                case CURRENCY_CODE_FIELD_NAME:
                    {
                        const int MAX_PAGES = 100;

                        // Execute query
                        var rows = xeroClient.GetCurrenciesAsync("", MAX_PAGES).GetAwaiter().GetResult();

                        var sorted_rows = rows.OrderBy(c=>c.Code);
                        // The enum code text is both shown and stored, and it is parsed back with
                        // Enum.Parse on upload.
                        var results = sorted_rows.Select(c => c.Code.ToString());

                        return context.FormTools.ShowChooseFromListForm("Select Currency", "", results, field_value, out field_value);
                    }

                case BANK_ACCOUNT_FIELD_NAME:
                    {
                        const int MAX_PAGES = 100;

                        // Execute query
                        var rows = xeroClient.GetAccountsAsync("", MAX_PAGES).GetAwaiter().GetResult();

                        // Each entry is shown as "Code - Name"; for an account with no code this
                        // reads " - Name".
                        var sorted_rows = rows.OrderBy(i => i.Code);

                        var examples = sorted_rows.Select(i => i.Code + " - " + i.Name);

                        IEnumerable<int> choices;
                        var result = context.FormTools.ShowChooseFromListForm("Select Account", "", examples, null, false, out choices);
                        if (result == ActionResult.Yes)
                        {
                            var row = sorted_rows.ElementAt(choices.First());
                            // Stores the account code, or the AccountID in "D" format when the
                            // code is null; on upload AccountLinkFromFieldField treats any
                            // parseable Guid as an AccountID and everything else as a code.
                            field_value = row.Code ?? row.AccountID.Value.ToString("D");
                        }

                        return result;
                    }

                case LINE_ACCOUNT_CODE_FIELD_NAME:
                    {
                        const int MAX_PAGES = 100;

                        // Execute query
                        var rows = xeroClient.GetAccountsAsync("", MAX_PAGES).GetAwaiter().GetResult();

                        var sorted_rows = rows.OrderBy(i => i.Code);

                        var examples = sorted_rows.Select(i => i.Code + " - " + i.Name);

                        IEnumerable<int> choices;
                        var result = context.FormTools.ShowChooseFromListForm("Select Account", "", examples, null, false, out choices);
                        if (result == ActionResult.Yes)
                        {
                            var row = sorted_rows.ElementAt(choices.First());
                            // Unlike the bank account case, only the code is stored, because a
                            // line item takes an AccountCode.
                            field_value = row.Code;
                        }

                        return result;
                    }

                case LINE_ITEM_CODE_FIELD_NAME:
                    {
                        const int MAX_PAGES = 100;

                        // Execute query
                        var rows = xeroClient.GetItemsAsync("", MAX_PAGES).GetAwaiter().GetResult();

                        // Items are listed and sorted by description, but the item code is what
                        // gets stored.
                        var sorted_rows = rows.OrderBy(i => i.Description);

                        var examples = sorted_rows.Select(i => i.Description);

                        IEnumerable<int> choices;
                        var result = context.FormTools.ShowChooseFromListForm("Select Item", "", examples, null, false, out choices);
                        if (result == ActionResult.Yes)
                        {
                            var row = sorted_rows.ElementAt(choices.First());
                            field_value = row.Code;
                        }

                        return result;
                    }

                case LINE_TAX_RATE_FIELD_NAME:
                    {
                        const int MAX_PAGES = 100;

                        // Execute query
                        var rows = xeroClient.GetTaxRatesAsync("", MAX_PAGES).GetAwaiter().GetResult();

                        // Tax rates are shown by name, but the stored value is TaxType, which is
                        // what LineItem.TaxType receives on upload.
                        var sorted_rows = rows.OrderBy(i => i.Name);

                        var examples = sorted_rows.Select(i => i.Name);

                        IEnumerable<int> choices;
                        var result = context.FormTools.ShowChooseFromListForm("Select Tax Rate", "", examples, null, false, out choices);
                        if (result == ActionResult.Yes)
                        {
                            var row = sorted_rows.ElementAt(choices.First());
                            field_value = row.TaxType;
                        }

                        return result;
                    }

                default:
                    break;
            }

            // Reached for every field without a case above, including fields declared with
            // allow_browse_static_value set to false.
            return ActionResult.NotSupported;
        }

        #endregion

        #region Upload operation

        /// <summary>
        /// Calls the async upload synchronously; GetAwaiter().GetResult() rethrows the original
        /// exception, so any error, including CSV and parse errors, is logged, shown to the user as
        /// its message, and returned as Fail.
        /// </summary>
        public ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            try
            {
                return UploadDocumentAsync(context, connection_settings, upload_field_set, document_path).GetAwaiter().GetResult();
            }
            catch (Exception x)
            {
                context.LogException(LogLevel.Error, x);
                context.LogUserErrorMessage(x.Message);
                return ActionResult.Fail;
            }
        }

        /// <summary>
        /// Parses fields into a transaction, builds its lines, uploads it, and only after a
        /// successful upload attaches the document.
        /// </summary>
        private async System.Threading.Tasks.Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, IFieldSet upload_field_set, string document_path)
        {
            XeroClient client;
            if (!_connector.CreateApiClient(context, connection_settings, out client))
                return ActionResult.Fail;

            // Parse upload fields...
            BankTransaction transaction = new BankTransaction();

            // These defaults remain in effect whenever the matching field is absent or empty,
            // since empty values are skipped below.
            transaction.LineAmountTypes = LineAmountTypes.Inclusive;

            transaction.Type = BankTransaction.TypeEnum.RECEIVE;
            transaction.Status = BankTransaction.StatusEnum.AUTHORISED;

            string line_items_index_path = "";

            // Each field value is logged at trace level before it is checked.
            foreach (var field in upload_field_set.Fields)
            {
                context.LogDebugMessage(LogLevel.Trace, "Field '" + field.Name + "' = '" + field.Value + "'");

                // An empty value never overrides a default; for example, an empty "Transaction
                // Type" leaves RECEIVE.
                if (string.IsNullOrEmpty(field.Value)) continue;

                switch (field.Name)
                {
                    case TYPE_FIELD_NAME:
                        transaction.Type = TransactionTypeNames.ToEnum(field.Value);
                        break;

                    case STATUS_CODE_FIELD_NAME:
                        transaction.Status = TransactionStatusNames.ToEnum(field.Value);
                        break;

                    case CONTACT_ID_FIELD_NAME:
                        // The contact is referenced by its ID alone.
                        transaction.Contact = new Contact() { ContactID = StringConverter.ConvertToGuid(field.Value) };
                        break;

                    case CURRENCY_CODE_FIELD_NAME:
                        // Enum.Parse is case-sensitive and throws on an unknown code; the
                        // exception ends the upload through the catch in UploadDocument.
                        transaction.CurrencyCode = (CurrencyCode)Enum.Parse(typeof(CurrencyCode), field.Value);
                        break;

                    case CURRENCY_RATE_FIELD_NAME:
                        // The rate is parsed as decimal and stored as double.
                        transaction.CurrencyRate = (double)StringConverter.ConvertToDecimal(field.Value);
                        break;

                    case BANK_ACCOUNT_FIELD_NAME:
                        // A value such as "090" becomes a code link, while a Guid string becomes
                        // an AccountID link.
                        transaction.BankAccount = AccountLinkFromFieldField(field.Value);
                        break;

                    case IS_RECONCILED_FIELD_NAME:
                        transaction.IsReconciled = StringConverter.ConvertToBoolean(field.Value);
                        break;

                    case URL_FIELD_NAME:
                        transaction.Url = field.Value;
                        break;

                    case REFERENCE_FIELD_NAME:
                        transaction.Reference = field.Value;
                        break;

                    case DATE_FIELD_NAME:
                        transaction.Date = StringConverter.ConvertToDate(field.Value);
                        break;

                    case NET_TOTAL_FIELD_NAME:
                        // Net, tax and gross totals are passed through as given; nothing here
                        // checks that they add up or match the line amounts.
                        transaction.SubTotal = (double)StringConverter.ConvertToCurrency(field.Value);
                        break;

                    case TAX_TOTAL_FIELD_NAME:
                        transaction.TotalTax = (double)StringConverter.ConvertToCurrency(field.Value);
                        break;

                    case GROSS_TOTAL_FIELD_NAME:
                        transaction.Total = (double)StringConverter.ConvertToCurrency(field.Value);
                        break;

                    case IS_TAX_INCLUSIVE_FIELD_NAME:
                        // Only an explicit false value switches lines to tax-exclusive; an empty
                        // field keeps the Inclusive default.
                        transaction.LineAmountTypes = StringConverter.ConvertToBoolean(field.Value) ? LineAmountTypes.Inclusive : LineAmountTypes.Exclusive;
                        break;

                    case LINE_ITEMS_INDEX_PATH_FIELD_NAME:
                        // Only recorded here; the line items are built after every field has been
                        // read.
                        line_items_index_path = field.Value;
                        break;

                    default:
                        // Ignore unknown/custom fields
                        break;
                }
            }

            // Add line item
            if (string.IsNullOrWhiteSpace(line_items_index_path))
            {
                // A whitespace-only path counts as empty, so exactly one line is built from the
                // "Line:" field values.
                context.LogDebugMessage(LogLevel.Trace, "Extracting transaction line from upload fields");
                transaction.LineItems = GetTransactionLineFromUploadFields(context, upload_field_set.Fields);
            }
            else
            {
                // The document's directory is passed as the base for resolving the index path, so
                // a relative path can point next to the document.
                line_items_index_path = FileSystemUtil.GetFullPath(line_items_index_path, System.IO.Path.GetDirectoryName(document_path));
                context.LogDebugMessage(LogLevel.Trace, "Extracting transaction line(s) from line items index file");
                transaction.LineItems = GetTransactionLinesFromIndexFile(context, upload_field_set.Fields, line_items_index_path);
            }

            // If requested, attach image
            var do_attach_document = StringConverter.ConvertToBoolean(upload_field_set.Fields[ATTACH_DOCUMENT].Value);

            // Upload transaction...
            var result = await client.UploadTransactionAsync(transaction).ConfigureAwait(false);

            // A failed transaction upload stops here, so no attachment is attempted.
            if (!result.Succeeded)
            {
                context.LogUserErrorMessage(result.ErrorMessage);
                return ActionResult.Fail;
            }

            // Upload attachment...
            if (do_attach_document == true)
            {
                // The attachment needs the ID returned by the transaction upload. If the
                // attachment fails, Fail is returned even though the transaction has already been
                // created.
                Guid transaction_id = result.Value.BankTransactionID.Value;

                var attach_result = await client.UploadBankTransactionAttachmentAsync(transaction_id, document_path).ConfigureAwait(false);
                if (!attach_result.Succeeded)
                {
                    context.LogUserErrorMessage(attach_result.ErrorMessage);
                    return ActionResult.Fail;
                }
            }

            return ActionResult.Success;
        }

        /// <summary>
        /// Guid.TryParse accepts both the "D" and "B" forms, so a Guid stored by the browse form or
        /// typed in braces links by AccountID; any other text is used as the account code.
        /// </summary>
        private Account AccountLinkFromFieldField(string field_value)
        {
            Account accountLink = new Account();
            
            System.Guid accountId = System.Guid.Empty;
            if (System.Guid.TryParse(field_value, out accountId))
            {
                accountLink.AccountID = accountId;
            }
            else
            {
                accountLink.Code = field_value;
            }
            return accountLink;
        }

        // Get line from upload field values
        private List<LineItem> GetTransactionLineFromUploadFields(IContext context, IFieldsView<ITargetField> upload_fields)
        {
            // Builds one line item directly from the field values, ignoring empty fields.
            LineItem transaction_line = new LineItem();

            foreach (var field in upload_fields)
            {
                if (string.IsNullOrEmpty(field.Value)) continue;

                switch (field.Name)
                {
                    case LINE_ACCOUNT_CODE_FIELD_NAME: transaction_line.AccountCode = field.Value; break;

                    case LINE_DESCRIPTION_FIELD_NAME: transaction_line.Description = field.Value; break;

                    // Currency values are parsed as decimal and narrowed to double here, and to
                    // float for the unit amount below, so very precise amounts can lose digits.
                    case LINE_TOTAL_FIELD_NAME: transaction_line.LineAmount = (double)StringConverter.ConvertToCurrency(field.Value); break;

                    case LINE_TAX_RATE_FIELD_NAME: transaction_line.TaxType = field.Value; break;

                    case LINE_ITEM_CODE_FIELD_NAME: transaction_line.ItemCode = field.Value; break;

                    // Quantity is parsed as decimal and narrowed to float.
                    case LINE_QUANTITY_FIELD_NAME: transaction_line.Quantity = (float)StringConverter.ConvertToDecimal(field.Value); break;

                    case LINE_UNIT_AMOUNT_FIELD_NAME: transaction_line.UnitAmount = (float)StringConverter.ConvertToCurrency(field.Value); break;

                    default:
                        // Handle user defined tracking options (tracking names mapped to actual field names via the line_items_mapping)
                        if (field.Name.StartsWith(LINE_TRACKING_CATEGORY_FIELD_PREFIX, StringComparison.CurrentCultureIgnoreCase))
                        {
                            // With the field "Line: Tracking Category: Region" set to "North",
                            // this adds the tracking entry Name "Region", Option "North"; the
                            // Tracking list is created only when the first such field appears.
                            var tracking = new LineItemTracking();
                            tracking.Name = field.Name.Substring(LINE_TRACKING_CATEGORY_FIELD_PREFIX.Length).Trim();
                            tracking.Option = field.Value;

                            if (transaction_line.Tracking==null)
                            {
                                transaction_line.Tracking = new List<LineItemTracking>();
                            }

                            context.LogDebugMessage(LogLevel.Trace, "Adding tracking category '" + tracking.Name + "' option '" + tracking.Option + "'");

                            transaction_line.Tracking.Add(tracking);
                        }
                        break;
                }
            }

            // Always returns a one-element list, even when no line field had a value.
            return new List<LineItem>() { transaction_line };
        }

        // Get line from index file...
        private List<LineItem> GetTransactionLinesFromIndexFile(IContext context, IFieldsView<ITargetField> upload_fields, string index_file_path)
        {
            // In index-file mode each "Line:" field's value is a CSV column name, and each data
            // row after the header becomes one line item with values read from those columns.
            List<LineItem> transaction_lines = new List<LineItem>();

            var reader = CsvReader.Open(index_file_path, true, true, true, context);
            // LineCount includes the header, so at least 2 lines are required; this exception is
            // caught and reported by UploadDocument.
            if (reader.LineCount <= 1)
            {
                throw new Exception("CSV processing requires a header row and at least 1 line data row");
            }

            // The "Line:" match here is case-sensitive, unlike the tracking prefix check; fields
            // with no mapped column are dropped before the row loop.
            var mapped_fields = upload_fields.Where(i => i.Name.StartsWith("Line:") && !string.IsNullOrEmpty(i.Value)).ToArray();

            // Starts at 1 to skip the header row at index 0.
            for (int i = 1; i < reader.LineCount; i++)
            {
                LineItem transaction_line = new LineItem();

                CsvLineData line_data = reader[i];
                context.LogDebugMessage(LogLevel.Trace, "Processing CSV line {0}", i);

                foreach (var mapped_field in mapped_fields)
                {
                    // The field's value names the column; if "Line: Description" is mapped to
                    // "Desc", this reads row i's "Desc" column.
                    var field_value = line_data.GetColumnValue(mapped_field.Value);
                    if (!string.IsNullOrEmpty(field_value))
                    {
                        switch (mapped_field.Name)
                        {
                            case LINE_ACCOUNT_CODE_FIELD_NAME: transaction_line.AccountCode = field_value; break;

                            case LINE_DESCRIPTION_FIELD_NAME: transaction_line.Description = field_value; break;

                            case LINE_TOTAL_FIELD_NAME: transaction_line.LineAmount = (double)StringConverter.ConvertToCurrency(field_value); break;

                            case LINE_TAX_RATE_FIELD_NAME: transaction_line.TaxType = field_value; break;

                            case LINE_ITEM_CODE_FIELD_NAME: transaction_line.ItemCode = field_value; break;

                            case LINE_QUANTITY_FIELD_NAME: transaction_line.Quantity = (float)StringConverter.ConvertToDecimal(field_value); break;

                            case LINE_UNIT_AMOUNT_FIELD_NAME: transaction_line.UnitAmount = (float)StringConverter.ConvertToCurrency(field_value); break;

                            default:
                                // Handle user defined tracking options (tracking names mapped to actual field names via the line_items_mapping)
                                if (mapped_field.Name.StartsWith(LINE_TRACKING_CATEGORY_FIELD_PREFIX, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    var tracking = new LineItemTracking();
                                    tracking.Name = mapped_field.Name.Substring(LINE_TRACKING_CATEGORY_FIELD_PREFIX.Length).Trim();
                                    tracking.Option = field_value;

                                    if (transaction_line.Tracking == null)
                                    {
                                        transaction_line.Tracking = new List<LineItemTracking>();
                                    }

                                    context.LogDebugMessage(LogLevel.Trace, "Adding tracking category '" + tracking.Name + "' option '" + tracking.Option + "'");

                                    transaction_line.Tracking.Add(tracking);
                                }
                                break;
                        }
                    }
                }

                // Every data row adds a line, even one whose mapped columns were all empty.
                transaction_lines.Add(transaction_line);
            }

            return transaction_lines;
        }

        #endregion
    }
}
