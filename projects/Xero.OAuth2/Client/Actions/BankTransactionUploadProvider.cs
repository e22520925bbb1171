/*
 * Builds and sends a bank transaction from a filled-in field set. GetBuiltinUploadFields lays out
 * header fields and a required "Line Items" set, whose children follow the "Line Item" template.
 * BrowseStaticFieldValue fills single fields from fixed lists or from lists fetched through a
 * client that the connector creates. UploadDocument runs the async upload synchronously: it parses
 * the fields into a Xero BankTransaction model, uploads it, and then attaches the document file if
 * asked. The nested name classes link the layout, browsing and parsing, so a renamed constant
 * changes all three at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Xero.Library;
using PriraTor.Connectors.Xero.Library.Model;

namespace PriraTor.Connectors.Xero.Client.Actions
{
    /// <summary>
    /// The only state held is the connector. Each browse or upload call creates its own API client
    /// from the connection settings, so no client outlives a call.
    /// </summary>
    [ActionDescriptor("BankTransaction", "Bank Transaction")]
    internal class BankTransactionUploadProvider : Sdk.Client.Actions.IUploadDocument
    {
        /// <summary>
        /// Used by BrowseStaticFieldValue and UploadDocumentAsync to create an API client; both
        /// return Error when creation fails.
        /// </summary>
        private Connector _connector;

        internal BankTransactionUploadProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Adds nothing to setting_definitions and reports success, so this action defines no
        /// settings of its own.
        /// </summary>
        public bool SettingDefinitions(IContext context, PriraTor.Connectors.Sdk.Client.ISettings setting_definitions)
        {
            return true;
        }

        /// <summary>
        /// Only the listed names can be entered, and only the six types in FIELD_TYPES are offered.
        /// Transaction Type and Status Code are the required header fields; their defaults
        /// "RECEIVE" and "AUTHORISED" match the fallbacks in ParseBankTransactionFields. Attach
        /// Document defaults to "Yes", so the file is attached unless a user changes it.
        /// </summary>
        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            upload_field_set.AllowArbitraryFieldNameEntry = false;
            upload_field_set.AvailableFieldTypes = FIELD_TYPES;

            upload_field_set.AddField(HeaderFields.Type, "RECEIVE", true, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Required, true);
            upload_field_set.AddField(HeaderFields.ContactId, "", false, GUID_FIELD_TYPES, GUID_FIELD_TYPE, 0, 38, ValueRequiredTypes.Optional, true);
            upload_field_set.AddField(HeaderFields.BankAccount, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, true);
            upload_field_set.AddField(HeaderFields.IsReconciled, "", false, BOOLEAN_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);
            upload_field_set.AddField(HeaderFields.Date, "", false, DATE_FIELD_TYPES, DATE_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);
            upload_field_set.AddField(HeaderFields.Reference, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);
            upload_field_set.AddField(HeaderFields.CurrencyCode, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, true);
            upload_field_set.AddField(HeaderFields.CurrencyRate, "", false, DECIMAL_FIELD_TYPES, DECIMAL_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);
            upload_field_set.AddField(HeaderFields.Url, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);
            upload_field_set.AddField(HeaderFields.StatusCode, "AUTHORISED", true, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Required, true);
            upload_field_set.AddField(HeaderFields.IsTaxInclusive, "", false, BOOLEAN_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);
            upload_field_set.AddField(HeaderFields.NetTotal, "", false, CURRENCY_FIELD_TYPES, CURRENCY_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);
            upload_field_set.AddField(HeaderFields.TaxTotal, "", false, CURRENCY_FIELD_TYPES, CURRENCY_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);
            upload_field_set.AddField(HeaderFields.GrossTotal, "", false, CURRENCY_FIELD_TYPES, CURRENCY_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);
            upload_field_set.AddField(HeaderFields.AttachDocument, "Yes", true, BOOLEAN_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);

            // The Line Items set is required, but its children are built from the "Line Item"
            // template. ParseBankTransactionFields accepts only children whose TemplateName is
            // that template.
            var line_item_set = upload_field_set.AddFieldSet(HeaderFields.LineItems, FIELD_TYPES, true, ValueRequiredTypes.Required);
            var line_item_template = line_item_set.Templates.AddFieldSet(Templates.LineItem, FIELD_TYPES, true, ValueRequiredTypes.Optional);
            line_item_template.AddField(LineFields.Description, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);
            line_item_template.AddField(LineFields.Quantity, "", false, DECIMAL_FIELD_TYPES, DECIMAL_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);
            line_item_template.AddField(LineFields.UnitAmount, "", false, CURRENCY_FIELD_TYPES, CURRENCY_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);
            line_item_template.AddField(LineFields.AccountCode, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, true);
            line_item_template.AddField(LineFields.ItemCode, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, true);
            line_item_template.AddField(LineFields.TaxRate, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, true);
            line_item_template.AddField(LineFields.Total, "", false, CURRENCY_FIELD_TYPES, CURRENCY_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);
            // Starts empty. Any fields a user adds here become tracking entries in
            // ParseLineItemFields, with the field name as the category and the value as the
            // option.
            line_item_template.AddFieldSet(LineFields.TrackingCategories, FIELD_TYPES, true, ValueRequiredTypes.Optional);
            // Creates the first child from the template. Further children named "Line Item 2",
            // "Line Item 10" and so on are later sorted naturally by name when parsed.
            line_item_set.AddFieldSet("Line Item 1", line_item_template, ValueRequiredTypes.Optional);
            
            return ActionResult.OK;
        }

        public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
        {
            return ActionResult.OK;
        }

        /// <summary>
        /// Offers a pick-list for one field and writes the choice back through field_value. The
        /// client is created before the field name is checked, so a connection failure returns
        /// Error even for the fixed Type and Status lists. Header fields are matched only in the
        /// root set and line fields only in sets built from the line item template. Any other
        /// combination returns Fail.
        /// </summary>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            XeroClient client;

            if (!_connector.CreateApiClient(context, connection_settings, out client))
            {
                return ActionResult.Error;
            }

            // Header fields live directly in the root set, while line fields sit in child sets of
            // Line Items, so the root check separates the two switches.
            if (current_field_set == current_field_set.Root)
            {
                switch (field_name)
                {
                    case HeaderFields.Type:
                        var types = new List<string>() { "RECEIVE", "SPEND" };
                        // This overload takes the current value as the preselection and returns
                        // the chosen string directly, so the stored value is the list text itself.
                        return context.FormTools.ShowChooseFromListForm("Select Transaction Type", "", types, field_value, out field_value, null, context.OwnerWindow);

                    case HeaderFields.StatusCode:
                        var statuses = new List<string>() { "AUTHORISED", "DELETED" };
                        return context.FormTools.ShowChooseFromListForm("Select Transaction Status Code", "", statuses, field_value, out field_value, null, context.OwnerWindow);

                    case HeaderFields.ContactId:
                        {
                            // Contact names are shown, but the contact ID is stored. The returned
                            // index is mapped back into the same name-sorted sequence, so the
                            // display order and ElementAt must use the same ordering.
                            var contacts = client.GetContactsAsync().GetAwaiter().GetResult().OrderBy(c => c.Name);
                            var contactNames = contacts.Select(c => c.Name);
                            // The index-returning overload is used so the stored value can differ
                            // from the displayed text; only the first selected index is used.
                            var result = context.FormTools.ShowChooseFromListForm("Select Contact", "", contactNames, null, false, out IEnumerable<int> contactIndices, null, context.OwnerWindow);
                            if (result == ActionResult.OK)
                            {
                                var selectedContact = contacts.ElementAt(contactIndices.First());
                                // The "D" format gives the hyphenated 32-digit GUID form, which
                                // ParseBankTransactionFields turns back into a Guid for
                                // Contact.ContactID.
                                field_value = selectedContact.ContactID.Value.ToString("D");
                            }
                            return result;
                        }

                    case HeaderFields.CurrencyCode:
                        var currencies = client.GetCurrenciesAsync().GetAwaiter().GetResult().OrderBy(c => c.Code).Select(c => c.Code.ToString());
                        // Currency codes are stored as text. They must match a member name of the
                        // model's CurrencyCode enum, because ParseBankTransactionFields parses
                        // them with Enum.Parse.
                        return context.FormTools.ShowChooseFromListForm("Select Currency", "", currencies, field_value, out field_value, null, context.OwnerWindow);

                    case HeaderFields.BankAccount:
                        {
                            var accounts = client.GetAccountsAsync().GetAwaiter().GetResult().OrderBy(i => i.Code);
                            // Each entry is shown as "code - name", for example "090 - Business
                            // Account", but only the code or ID is stored.
                            var accountCodeNames = accounts.Select(i => i.Code + " - " + i.Name);
                            var result = context.FormTools.ShowChooseFromListForm("Select Account", "", accountCodeNames, null, false, out IEnumerable<int> indices, null, context.OwnerWindow);
                            if (result == ActionResult.OK)
                            {
                                var selectedItem = accounts.ElementAt(indices.First());
                                // Stores the account code, or the account GUID when the account
                                // has no code. AccountLinkFromFieldValue later tells the two apart
                                // by trying a GUID parse.
                                field_value = selectedItem.Code ?? selectedItem.AccountID.Value.ToString("D");
                            }
                            return result;
                        }
                }
            }
            else if (current_field_set.Definition.TemplateName == Templates.LineItem)
            {
                switch (field_name)
                {
                    case LineFields.AccountCode:
                        {
                            var accounts = client.GetAccountsAsync().GetAwaiter().GetResult().OrderBy(i => i.Code);
                            var accountCodeNames = accounts.Select(i => i.Code + " - " + i.Name);
                            var result = context.FormTools.ShowChooseFromListForm("Select Account", "", accountCodeNames, null, false, out IEnumerable<int> indices, null, context.OwnerWindow);
                            if (result == ActionResult.OK)
                            {
                                var selectedItem = accounts.ElementAt(indices.First());
                                // Unlike the header Bank Account, a line account stores only the
                                // code, with no GUID fallback, because it goes straight into
                                // LineItem.AccountCode.
                                field_value = selectedItem.Code;
                            }
                            return result;
                        }

                    case LineFields.ItemCode:
                        {
                            // Items are listed and sorted by description, but the item code is
                            // what is stored for LineItem.ItemCode.
                            var item = client.GetItemsAsync().GetAwaiter().GetResult().OrderBy(i => i.Description);
                            var itemNames = item.Select(i => i.Description);
                            var result = context.FormTools.ShowChooseFromListForm("Select Item", "", itemNames, null, false, out IEnumerable<int> itemIndices, null, context.OwnerWindow);
                            if (result == ActionResult.OK)
                            {
                                var selectedItem = item.ElementAt(itemIndices.First());
                                field_value = selectedItem.Code;
                            }
                            return result;
                        }

                    case LineFields.TaxRate:
                        {
                            var taxRates = client.GetTaxRatesAsync().GetAwaiter().GetResult().OrderBy(i => i.Name);
                            var taxRateNames = taxRates.Select(i => i.Name);
                            var result = context.FormTools.ShowChooseFromListForm("Select Tax Rate", "", taxRateNames, null, false, out IEnumerable<int> indices, null, context.OwnerWindow);
                            if (result == ActionResult.OK)
                            {
                                var selectedItem = taxRates.ElementAt(indices.First());
                                // The tax rate's display name is shown, but its TaxType is stored,
                                // and ParseLineItemFields copies that value into LineItem.TaxType.
                                field_value = selectedItem.TaxType;
                            }
                            return result;
                        }
                }
            }

            // Reached for fields with no pick-list, such as Date or Reference, and for sets that
            // are neither the root nor built from the line item template.
            return ActionResult.Fail;
        }

        /// <summary>
        /// Synchronous entry point. Any exception from parsing, the API calls or the attachment is
        /// logged in full and as a user message, then turned into Error.
        /// </summary>
        public ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            try
            {
                // GetAwaiter().GetResult() rethrows the original exception rather than wrapping it
                // in an AggregateException, so ex.Message in the catch is the underlying message.
                return UploadDocumentAsync(context, connection_settings, upload_field_set, document_path).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage(ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// The order is fixed. The transaction must be created first because the attachment call
        /// needs the BankTransactionID that comes back. If the attachment fails, the transaction
        /// already exists, yet the method still returns Error.
        /// </summary>
        private async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, IFieldSet upload_field_set, string document_path)
        {
            XeroClient client;

            if (!_connector.CreateApiClient(context, connection_settings, out client))
            {
                return ActionResult.Error;
            }

            // Fields

            var attach_document = StringConverter.ConvertToBoolean(upload_field_set.Fields[HeaderFields.AttachDocument].Value);
            // The Attach Document flag is read from the field set by name before parsing.
            // ParseBankTransactionFields then skips that field, because it does not belong in the
            // model.
            var bank_transaction = ParseBankTransactionFields(context, upload_field_set);
            var transaction_result = await client.UploadTransactionAsync(bank_transaction).ConfigureAwait(false);

            if (!transaction_result.Succeeded)
            {
                context.LogUserErrorMessage(transaction_result.ErrorMessage);
                return ActionResult.Error;
            }

            if (attach_document)
            {
                // The ID comes from the model returned by the upload, not from the model that was
                // sent, which has no ID set.
                var bank_transaction_id = transaction_result.Value.BankTransactionID.Value;
                var attach_result = await client.UploadBankTransactionAttachmentAsync(bank_transaction_id, document_path).ConfigureAwait(false);

                if (!attach_result.Succeeded)
                {
                    context.LogUserErrorMessage(attach_result.ErrorMessage);
                    return ActionResult.Error;
                }
            }

            return ActionResult.OK;
        }

        /// <summary>
        /// Sets defaults first, then overwrites them from each non-empty built-in field. Names not
        /// in the switch, such as Attach Document, are ignored. For example, Is Tax Inclusive
        /// "false" gives Exclusive, while an empty value keeps Inclusive. Line items are then added
        /// in natural name order.
        /// </summary>
        private static global::Xero.NetStandard.OAuth2.Model.BankTransaction ParseBankTransactionFields(IContext context, IFieldSet field_set)
        {
            context.LogDebugMessage(LogLevel.Trace, "Parsing header fields");

            var bank_transaction = new global::Xero.NetStandard.OAuth2.Model.BankTransaction();

            // Default to line amounts as tax inclusive
            bank_transaction.LineAmountTypes = global::Xero.NetStandard.OAuth2.Model.LineAmountTypes.Inclusive;
            // These defaults match the field-layout defaults, so a field that is cleared gives the
            // same result as one left at its default.
            bank_transaction.Type = global::Xero.NetStandard.OAuth2.Model.BankTransaction.TypeEnum.RECEIVE;
            bank_transaction.Status = global::Xero.NetStandard.OAuth2.Model.BankTransaction.StatusEnum.AUTHORISED;
            bank_transaction.LineItems = new List<global::Xero.NetStandard.OAuth2.Model.LineItem>();

            foreach (var field in field_set.BuiltinFields)
            {
                // An empty field leaves the model property at its default or unset, rather than
                // clearing it or failing a conversion.
                if (String.IsNullOrEmpty(field.Value))
                {
                    continue;
                }

                switch (field.Name)
                {
                    case HeaderFields.Type: bank_transaction.Type = TransactionTypeNames.ToEnum(field.Value); break;
                    case HeaderFields.StatusCode: bank_transaction.Status = TransactionStatusNames.ToEnum(field.Value); break;
                    case HeaderFields.ContactId: bank_transaction.Contact = new global::Xero.NetStandard.OAuth2.Model.Contact() { ContactID = StringConverter.ConvertToGuid(field.Value) }; break;
                    // Enum.Parse here is case-sensitive, so "USD" must match the enum member
                    // exactly. A value that does not match throws, and UploadDocument catches and
                    // logs the exception.
                    case HeaderFields.CurrencyCode: bank_transaction.CurrencyCode = (global::Xero.NetStandard.OAuth2.Model.CurrencyCode)Enum.Parse(typeof(global::Xero.NetStandard.OAuth2.Model.CurrencyCode), field.Value); break;
                    // The converter returns a decimal, which is narrowed to the model's double;
                    // for example "1.25" becomes 1.25.
                    case HeaderFields.CurrencyRate: bank_transaction.CurrencyRate = (double)StringConverter.ConvertToDecimal(field.Value); break;
                    case HeaderFields.BankAccount: bank_transaction.BankAccount = AccountLinkFromFieldValue(field.Value); break;
                    case HeaderFields.IsTaxInclusive: bank_transaction.LineAmountTypes = StringConverter.ConvertToBoolean(field.Value) ? global::Xero.NetStandard.OAuth2.Model.LineAmountTypes.Inclusive : global::Xero.NetStandard.OAuth2.Model.LineAmountTypes.Exclusive; break;
                    case HeaderFields.IsReconciled: bank_transaction.IsReconciled = StringConverter.ConvertToBoolean(field.Value); break;
                    case HeaderFields.Url: bank_transaction.Url = field.Value; break;
                    case HeaderFields.Reference: bank_transaction.Reference = field.Value; break;
                    case HeaderFields.Date: bank_transaction.Date = StringConverter.ConvertToDate(field.Value); break;
                    // The names differ between layout and model: Net Total goes to SubTotal, Tax
                    // Total to TotalTax and Gross Total to Total.
                    case HeaderFields.NetTotal: bank_transaction.SubTotal = (double)StringConverter.ConvertToCurrency(field.Value); break;
                    case HeaderFields.TaxTotal: bank_transaction.TotalTax = (double)StringConverter.ConvertToCurrency(field.Value); break;
                    case HeaderFields.GrossTotal: bank_transaction.Total = (double)StringConverter.ConvertToCurrency(field.Value); break;
                }
            }

            context.LogDebugMessage(LogLevel.Trace, "Parsing line items");

            var line_items = field_set.BuiltinFieldSets[HeaderFields.LineItems];

            // Natural order places "Line Item 2" before "Line Item 10", whereas ordinal string
            // order would not. The transaction's line order therefore follows the numbering users
            // see.
            foreach (var line_item in line_items.FieldSets.OrderBy(i => i.Name, new NaturalComparer()))
            {
                if (line_item.IsIgnored)
                {
                    context.LogDebugMessage(LogLevel.Trace, $"Skipping '{line_item.Name}', field set is ignored");
                    continue;
                }

                // A child added without the template lacks the expected fields, so it is skipped
                // with a warning instead of producing an empty line.
                if (line_item.Definition.TemplateName != Templates.LineItem)
                {
                    context.LogDebugMessage(LogLevel.Warn, $"Skipping '{line_item.Name}', field set should be derived from template '{Templates.LineItem}'");
                    continue;
                }

                context.LogDebugMessage(LogLevel.Trace, $"Processing '{line_item.Name}'");
                var result = ParseLineItemFields(context, line_item);
                bank_transaction.LineItems.Add(result);
            }

            return bank_transaction;
        }

        /// <summary>
        /// Copies each non-empty template field onto a new LineItem. Total maps to LineAmount, Tax
        /// Rate to TaxType, and Quantity and Unit Amount are narrowed to float. Tracking entries
        /// are added afterwards from the nested set.
        /// </summary>
        private static global::Xero.NetStandard.OAuth2.Model.LineItem ParseLineItemFields(IContext context, IFieldSet field_set)
        {
            var line_item = new global::Xero.NetStandard.OAuth2.Model.LineItem();

            foreach (var field in field_set.BuiltinFields)
            {
                if (String.IsNullOrEmpty(field.Value))
                {
                    continue;
                }

                switch (field.Name)
                {
                    case LineFields.AccountCode: line_item.AccountCode = field.Value; break;
                    case LineFields.Description: line_item.Description = field.Value; break;
                    case LineFields.Total: line_item.LineAmount = (double)StringConverter.ConvertToCurrency(field.Value); break;
                    case LineFields.TaxRate: line_item.TaxType = field.Value; break;
                    case LineFields.ItemCode: line_item.ItemCode = field.Value; break;
                    // The value passes through decimal and then float; "2.5", for example, becomes
                    // 2.5f.
                    case LineFields.Quantity: line_item.Quantity = (float)StringConverter.ConvertToDecimal(field.Value); break;
                    case LineFields.UnitAmount: line_item.UnitAmount = (float)StringConverter.ConvertToCurrency(field.Value); break;
                }
            }

            // Tracking categories are used only when the field set exists and is not ignored. Each field
            // becomes one tracking entry, with the field name as the category and the field value
            // as the option. An empty value is still added.
            if (field_set.FieldSets.Contains(LineFields.TrackingCategories) && !field_set[LineFields.TrackingCategories].IsIgnored)
            {
                foreach (var tracking_category in field_set.FieldSets[LineFields.TrackingCategories].Fields)
                {
                    var tracking = new global::Xero.NetStandard.OAuth2.Model.LineItemTracking();
                    tracking.Name = tracking_category.Name;
                    tracking.Option = tracking_category.Value;

                    // The list is created only when the first entry is added, so a line with no
                    // tracking fields keeps Tracking null.
                    if (line_item.Tracking == null)
                    {
                        line_item.Tracking = new List<global::Xero.NetStandard.OAuth2.Model.LineItemTracking>();
                    }

                    context.LogDebugMessage(LogLevel.Trace, $"Adding tracking category '{tracking.Name}' option '{tracking.Option}'");
                    line_item.Tracking.Add(tracking);
                }
            }

            return line_item;
        }

        // helpers

        private static global::Xero.NetStandard.OAuth2.Model.Account AccountLinkFromFieldValue(String field_value)
        {
            // Turns a Bank Account value into an account link that carries either an ID or a code.
            // "090" is not a GUID, so it sets Code, while a hyphenated GUID string sets AccountID.
            // This matches the two forms that BrowseStaticFieldValue can store.
            var account = new global::Xero.NetStandard.OAuth2.Model.Account();
            var account_id = Guid.Empty;

            if (Guid.TryParse(field_value, out account_id))
            {
                account.AccountID = account_id;
            }
            else
            {
                account.Code = field_value;
            }

            return account;
        }

        /// <summary>
        /// These names are shown to users and also serve as lookup keys in the layout, browse and
        /// parse code. Changing one value renames the field everywhere, including fields already
        /// saved under the old name.
        /// </summary>
        private static class HeaderFields
        {
            public const string AttachDocument = "Attach Document";
            public const string Type = "Transaction Type";
            public const string ContactId = "Contact ID";
            public const string BankAccount = "Bank Account";
            public const string IsReconciled = "Is Reconciled";
            public const string Date = "Date";
            public const string Reference = "Reference";
            public const string CurrencyCode = "Currency Code";
            public const string CurrencyRate = "Currency Rate";
            public const string Url = "URL";
            public const string StatusCode = "Status Code";
            public const string IsTaxInclusive = "Is Tax Inclusive";
            public const string NetTotal = "Net Total";
            public const string TaxTotal = "Tax Total";
            public const string GrossTotal = "Gross Total";
            public const string LineItems = "Line Items";
        }

        /// <summary>
        /// Field names inside the line item template. Tracking Categories names the nested set
        /// rather than a value field.
        /// </summary>
        private static class LineFields
        {
            public const string Description = "Description";
            public const string Quantity = "Quantity";
            public const string UnitAmount = "Unit Amount";
            public const string AccountCode = "Account Code";
            public const string ItemCode = "Item Code";
            public const string TaxRate = "Tax Rate";
            public const string Total = "Total";
            public const string TrackingCategories = "Tracking Categories";
        }

        /// <summary>
        /// The template name is compared in BrowseStaticFieldValue and ParseBankTransactionFields
        /// to recognize line item sets.
        /// </summary>
        private static class Templates
        {
            public const string LineItem = "Line Item";
        }

        /// <summary>
        /// Each single-entry array limits a field to one value type. These are instance fields
        /// built from constants, so the constants can be declared after them.
        /// </summary>
        private string[] BOOLEAN_FIELD_TYPES = new string[] { BOOLEAN_FIELD_TYPE };
        private const string BOOLEAN_FIELD_TYPE = "Boolean";
        
        private string[] CURRENCY_FIELD_TYPES = new string[] { CURRENCY_FIELD_TYPE };
        private const string CURRENCY_FIELD_TYPE = "Currency";
        
        private string[] DATE_FIELD_TYPES = new string[] { DATE_FIELD_TYPE };
        private const string DATE_FIELD_TYPE = "Date";
        
        private string[] DECIMAL_FIELD_TYPES = new string[] { DECIMAL_FIELD_TYPE };
        private const string DECIMAL_FIELD_TYPE = "Decimal";
        
        private string[] GUID_FIELD_TYPES = new string[] { GUID_FIELD_TYPE };
        private const string GUID_FIELD_TYPE = "Guid";
        
        private string[] STRING_FIELD_TYPES = new string[] { STRING_FIELD_TYPE };
        private const string STRING_FIELD_TYPE = "String";
        
        /// <summary>
        /// All six types together, used as the allowed types for the root set, the Line Items set
        /// and the nested template sets.
        /// </summary>
        private string[] FIELD_TYPES = new string[] { STRING_FIELD_TYPE, BOOLEAN_FIELD_TYPE, CURRENCY_FIELD_TYPE, DATE_FIELD_TYPE, DECIMAL_FIELD_TYPE, GUID_FIELD_TYPE };
    }
}
