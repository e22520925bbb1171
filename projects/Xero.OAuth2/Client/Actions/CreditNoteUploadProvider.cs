/*
 * Defines the upload fields for a credit note, fills some field values from lists fetched through
 * a XeroClient, and at upload time turns the filled field set into a CreditNote and sends it.
 * GetBuiltinUploadFields declares the header fields and a "Line Item" template whose copies hold
 * the lines. BrowseStaticFieldValue uses the same name constants to decide which list to show.
 * UploadDocument blocks on UploadDocumentAsync, which calls ParseCreditNoteFields (which calls
 * ParseLineItemFields for each line), uploads the note and may then attach the document. The only
 * shared state is _connector, which builds a new API client on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Xero.Library;
using PriraTor.Connectors.Xero.Library.Model;
using Xero.NetStandard.OAuth2.Model;


namespace PriraTor.Connectors.Xero.Client.Actions
{
    [ActionDescriptor("CreditNote", "Credit Note")]
    class CreditNoteUploadProvider : IUploadDocument, IActionProvider
    {
        /// <summary>
        /// These six type names are the values that fields declare as allowed types, and
        /// FIELD_TYPES offers all of them for the field set and its nested sets.
        /// </summary>
        private const string BOOLEAN_FIELD_TYPE = "Boolean";
        private const string CURRENCY_FIELD_TYPE = "Currency";
        private const string DATE_FIELD_TYPE = "Date";
        private const string DECIMAL_FIELD_TYPE = "Decimal";
        private const string GUID_FIELD_TYPE = "Guid";
        private const string STRING_FIELD_TYPE = "String";

        /// <summary>
        /// Set once by the constructor; BrowseStaticFieldValue and UploadDocumentAsync each ask it
        /// for a fresh XeroClient.
        /// </summary>
        private Connector _connector;
        private string[] BOOLEAN_FIELD_TYPES = new[] { BOOLEAN_FIELD_TYPE };
        private string[] CURRENCY_FIELD_TYPES = new[] { CURRENCY_FIELD_TYPE };
        private string[] DATE_FIELD_TYPES = new[] { DATE_FIELD_TYPE };
        private string[] DECIMAL_FIELD_TYPES = new[] { DECIMAL_FIELD_TYPE };
        private string[] GUID_FIELD_TYPES = new[] { GUID_FIELD_TYPE };
        private string[] STRING_FIELD_TYPES = new[] { STRING_FIELD_TYPE };
        private string[] FIELD_TYPES = new[] { STRING_FIELD_TYPE, BOOLEAN_FIELD_TYPE, CURRENCY_FIELD_TYPE, DATE_FIELD_TYPE, DECIMAL_FIELD_TYPE, GUID_FIELD_TYPE };

        /// <summary>
        /// A line field set counts as a credit note line only if its definition carries this
        /// template name; both browsing and parsing check it.
        /// </summary>
        private static class Templates
        {
            public const string LineItem = "Line Item";
        }

        /// <summary>
        /// The same constants name the fields when they are defined and select the switch cases
        /// when they are browsed and parsed, so renaming one here changes both sides together.
        /// </summary>
        private static class HeaderFields
        {
            public const string AttachDocument = "Attach Document";
            public const string Type = "Credit Note Type";
            public const string ContactId = "Contact ID";
            public const string Date = "Date";
            public const string StatusCode = "Status Code";
            public const string IsTaxInclusive = "Is Tax Inclusive";
            public const string CurrencyCode = "Currency Code";
            public const string CurrencyRate = "Currency Rate";
            public const string Number = "Credit Note Number";
            public const string Reference = "Reference";

            /// <summary>
            /// This names a nested field set rather than a field, and ParseCreditNoteFields looks
            /// it up in BuiltinFieldSets.
            /// </summary>
            public const string LineItems = "Line Items";
        }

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

            /// <summary>
            /// This names a nested set inside each line; every field in it becomes one tracking
            /// entry, with the field name as the category and the field value as the option.
            /// </summary>
            public const string TrackingCategories = "Tracking Categories";
        }

        internal CreditNoteUploadProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// No connection or upload settings are added, and true is returned as is.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            return true;
        }

        /// <summary>
        /// Builds the field tree: header fields at the root, a "Line Items" set whose template
        /// defines one line, and one line created from that template.
        /// </summary>
        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            upload_field_set.AllowArbitraryFieldNameEntry = false;
            upload_field_set.AvailableFieldTypes = FIELD_TYPES;

            // "ACCPAYCREDIT" and "SUBMITTED" are only the field defaults; when a field is left
            // empty, ParseCreditNoteFields falls back to ACCPAYCREDIT and AUTHORISED.
            upload_field_set.AddField(HeaderFields.Type, "ACCPAYCREDIT", true, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.AlwaysRequired, true);
            upload_field_set.AddField(HeaderFields.StatusCode, "SUBMITTED", true, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.AlwaysRequired, true);
            upload_field_set.AddField(HeaderFields.ContactId, "", false, GUID_FIELD_TYPES, GUID_FIELD_TYPE, 0, 38, ValueRequiredTypes.NotRequired, true);
            upload_field_set.AddField(HeaderFields.CurrencyCode, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, true);
            upload_field_set.AddField(HeaderFields.CurrencyRate, "", false, DECIMAL_FIELD_TYPES, DECIMAL_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            upload_field_set.AddField(HeaderFields.Number, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            upload_field_set.AddField(HeaderFields.Reference, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            upload_field_set.AddField(HeaderFields.Date, "", false, DATE_FIELD_TYPES, DATE_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            upload_field_set.AddField(HeaderFields.IsTaxInclusive, "", false, BOOLEAN_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            // Defaults to "Yes"; UploadDocumentAsync reads this value with
            // StringConverter.ConvertToBoolean to decide whether to attach the uploaded file.
            upload_field_set.AddField(HeaderFields.AttachDocument, "Yes", true, BOOLEAN_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);


            // Credit note line items
            var line_items_field_set = upload_field_set.AddFieldSet(HeaderFields.LineItems, FIELD_TYPES, true, ValueRequiredTypes.AlwaysRequired);

            // Credit note line template
            var line_item_field_set = line_items_field_set.Templates.AddFieldSet(Templates.LineItem, FIELD_TYPES, true, ValueRequiredTypes.NotRequired);

            // Each field added to the template is copied into every line built from it, and
            // ParseLineItemFields matches these names to LineItem properties.
            line_item_field_set.AddField(LineFields.AccountCode, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, true);
            line_item_field_set.AddField(LineFields.Description, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            line_item_field_set.AddField(LineFields.Total, "", false, CURRENCY_FIELD_TYPES, CURRENCY_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            line_item_field_set.AddField(LineFields.TaxAmount, "", false, CURRENCY_FIELD_TYPES, CURRENCY_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            line_item_field_set.AddField(LineFields.TaxRate, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, true);
            line_item_field_set.AddField(LineFields.ItemCode, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, true);
            line_item_field_set.AddField(LineFields.Quantity, "", false, DECIMAL_FIELD_TYPES, DECIMAL_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            line_item_field_set.AddField(LineFields.UnitAmount, "", false, CURRENCY_FIELD_TYPES, CURRENCY_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);

            // The tracking set is added empty, so tracking categories exist only where fields are
            // later added to it.
            line_item_field_set.AddFieldSet(LineFields.TrackingCategories, FIELD_TYPES, true, ValueRequiredTypes.NotRequired);

            // Credit note line 1
            line_items_field_set.AddFieldSet("Line Item 1", line_item_field_set, ValueRequiredTypes.NotRequired);

            // Nothing here can fail, so the result is always Success.
            return ActionResult.Success;
        }

        /// <summary>
        /// Only the built-in fields are used, so no custom fields are added.
        /// </summary>
        public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
        {
            return ActionResult.Success;
        }

        /// <summary>
        /// The API client is created before any case is matched, so a failed connection returns
        /// Error even for the fixed Type and Status lists. Header fields are handled only on the
        /// root set, and line fields only on sets built from the line template; anything else falls
        /// through to NoAction.
        /// </summary>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            XeroClient client;
            if (!_connector.CreateApiClient(context, connection_settings, out client))
            {
                return ActionResult.Error;
            }

            // Comparing with Root separates the header level from nested line sets that contain
            // the same kind of field.
            if (current_field_set == current_field_set.Root)
            {
                switch (field_name)
                {
                    case HeaderFields.Type:
                        {
                            var choiceValues = new List<string>();
                            choiceValues.Add("ACCPAYCREDIT");
                            choiceValues.Add("ACCRECCREDIT");
                            // This overload writes the chosen text straight back into field_value,
                            // so the stored value is exactly one of the listed strings.
                            return context.FormTools.ShowChooseFromListForm("Select Invoice Type", "", choiceValues, field_value, out field_value, owner: context.OwnerWindow);
                        }
                    case HeaderFields.StatusCode:
                        {
                            var choiceValues = new List<string>();
                            choiceValues.Add("DRAFT");
                            choiceValues.Add("SUBMITTED");
                            choiceValues.Add("AUTHORISED");
                            return context.FormTools.ShowChooseFromListForm("Select Status Code", "", choiceValues, field_value, out field_value, owner: context.OwnerWindow);
                        }
                    case HeaderFields.ContactId:
                        {
                            // The async call is blocked on synchronously. choices is a deferred
                            // OrderBy, and ElementAt runs it again over the same result, so the
                            // selected index maps back to the contact shown at that position. For
                            // example, contacts "Beta" and "Alpha" are listed as Alpha then Beta,
                            // and index 1 picks Beta.
                            var choices = client.GetContactsAsync("", 100, false).GetAwaiter().GetResult().OrderBy(c => c.Name);
                            var choiceValues = choices.Select(c => c.Name);

                            IEnumerable<int> selected_indices;
                            // The index-returning overload is used so the ID can be stored while
                            // the name is shown; on Success the code takes the first index without
                            // checking for an empty result.
                            var select_result = context.FormTools.ShowChooseFromListForm("Select Contact", "", choiceValues, null, false, out selected_indices, owner: context.OwnerWindow);

                            if (select_result == ActionResult.Success)
                            {
                                var contact = choices.ElementAt(selected_indices.First());
                                // The "B" format writes the GUID in braces; ParseCreditNoteFields
                                // turns it back with StringConverter.ConvertToGuid.
                                field_value = contact.ContactID.Value.ToString("B");
                            }

                            return select_result;
                        }
                    case HeaderFields.CurrencyCode:
                        {
                            var choices = client.GetCurrenciesAsync("", 100, false).GetAwaiter().GetResult().OrderBy(c => c.Code);
                            // The code is shown and stored as the same text, and
                            // ParseCreditNoteFields later parses that text with Enum.Parse into
                            // CurrencyCode.
                            var choiceValues = choices.Select(c => c.Code.ToString());
                            return context.FormTools.ShowChooseFromListForm("Select Currency", "", choiceValues, field_value, out field_value, owner: context.OwnerWindow);
                        }
                }
            }
            else if (current_field_set.Definition.TemplateName == Templates.LineItem)
            {
                switch (field_name)
                {
                    case LineFields.AccountCode:
                        {
                            var choices = client.GetAccountsAsync("", 100, false).GetAwaiter().GetResult().OrderBy(i => i.Code);
                            // The list shows "code - name", for example "200 - Sales", but only
                            // the code, "200", is stored in the field.
                            var choiceValues = choices.Select(i => i.Code + " - " + i.Name);

                            IEnumerable<int> selected_indices;
                            var select_result = context.FormTools.ShowChooseFromListForm("Select Account", "", choiceValues, null, false, out selected_indices, owner: context.OwnerWindow);

                            if (select_result == ActionResult.Success)
                            {
                                var item = choices.ElementAt(selected_indices.First());
                                field_value = item.Code;
                            }

                            return select_result;
                        }
                    case LineFields.ItemCode:
                        {
                            // Items are sorted and shown by Description, but the stored value is
                            // the item's Code, which becomes LineItem.ItemCode.
                            var choices = client.GetItemsAsync("", 100, false).GetAwaiter().GetResult().OrderBy(i => i.Description);
                            var choiceValues = choices.Select(i => i.Description);

                            IEnumerable<int> selected_indices;
                            var select_result = context.FormTools.ShowChooseFromListForm("Select Item", "", choiceValues, null, false, out selected_indices, owner: context.OwnerWindow);

                            if (select_result == ActionResult.Success)
                            {
                                var item = choices.ElementAt(selected_indices.First());
                                field_value = item.Code;
                            }

                            return select_result;
                        }
                    case LineFields.TaxRate:
                        {
                            // The tax rate's Name is shown, but its TaxType is stored, and
                            // ParseLineItemFields copies that into LineItem.TaxType.
                            var choices = client.GetTaxRatesAsync("", 100, false).GetAwaiter().GetResult().OrderBy(i => i.Name);
                            var choiceValues = choices.Select(i => i.Name);

                            IEnumerable<int> selected_indices;
                            var select_result = context.FormTools.ShowChooseFromListForm("Select Tax Rate", "", choiceValues, null, false, out selected_indices, owner: context.OwnerWindow);

                            if (select_result == ActionResult.Success)
                            {
                                var item = choices.ElementAt(selected_indices.First());
                                field_value = item.TaxType;
                            }

                            return select_result;
                        }
                }
            }
            // Reached for fields with no list, for a set at any other level, or when a case does
            // not return.
            return ActionResult.NoAction;
        }

        /// <summary>
        /// A synchronous entry point over UploadDocumentAsync. Any exception from building,
        /// uploading or attaching is logged, shown to the user and turned into Error instead of
        /// being rethrown.
        /// </summary>
        public ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            try
            {
                // GetAwaiter().GetResult() rethrows the task's own exception rather than an
                // AggregateException, so ex.Message below is the real failure text.
                var task = UploadDocumentAsync(context, connection_settings, upload_field_set, document_path).GetAwaiter();
                return task.GetResult();
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex, false);
                context.LogUserErrorMessage(ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Steps run in order: client, attach flag, parse, upload, attach. The attachment step
        /// needs the CreditNoteID returned by the upload, so it can only run after a successful
        /// upload, and a failed attachment is reported after the credit note has already been sent.
        /// </summary>
        private async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, IFieldSet upload_field_set, string document_path)
        {
            XeroClient client;
            if (!_connector.CreateApiClient(context, connection_settings, out client))
            {
                return ActionResult.Error;
            }

            // The flag is read before parsing, so a bad value here stops the upload before
            // anything is sent.
            var attach_document = StringConverter.ConvertToBoolean(upload_field_set.Fields[HeaderFields.AttachDocument].Value);

            var invoice = ParseCreditNoteFields(context, upload_field_set);

            var result = await client.UploadCreditNoteAsync(invoice).ConfigureAwait(false);

            // API failures come back as an unsuccessful result, not as an exception, so the
            // message is logged here and Error is returned.
            if (!result.Succeeded)
            {
                context.LogUserErrorMessage(result.ErrorMessage);
                return ActionResult.Error;
            }

            if (attach_document)
            {
                // The ID comes from the API response, not from the local object; .Value throws if
                // the response has no ID.
                var invoice_id = result.Value.CreditNoteID.Value;
                var upload_attachment_result = await client.UploadCreditNoteAttachmentAsync(invoice_id, document_path).ConfigureAwait(false);

                if (!upload_attachment_result.Succeeded)
                {
                    context.LogUserErrorMessage(upload_attachment_result.ErrorMessage);
                    return ActionResult.Error;
                }
            }

            return PriraTor.Connectors.Sdk.Client.ActionResult.Success;
        }

        /// <summary>
        /// Starts from fixed defaults, ACCPAYCREDIT and AUTHORISED, with an empty line list, then
        /// overrides each header property only for non-empty fields. Empty fields keep the default
        /// or leave the property unset, and names not matched below are ignored.
        /// </summary>
        private static CreditNote ParseCreditNoteFields(IContext context, IFieldSet field_set)
        {
            context.LogDebugMessage(LogLevel.Debug, "Parsing header fields");

            var credit_note = new CreditNote();
            credit_note.Type = CreditNote.TypeEnum.ACCPAYCREDIT;
            credit_note.Status = CreditNote.StatusEnum.AUTHORISED;
            credit_note.LineItems = new List<LineItem>();

            foreach (var field in field_set.BuiltinFields)
            {
                // Each case ends with continue, which moves to the next field in the foreach.
                if (!string.IsNullOrEmpty(field.Value))
                {
                    switch (field.Name)
                    {
                        case HeaderFields.Type:
                            credit_note.Type = CreditNoteTypeNames.ToEnum(field.Value);
                            continue;
                        case HeaderFields.StatusCode:
                            // Status text is converted with the invoice status names helper, so it
                            // must match the names that helper accepts.
                            credit_note.Status = InvoiceStatusNames.ToEnum(field.Value);
                            continue;
                        case HeaderFields.ContactId:
                            credit_note.Contact = new Contact { ContactID = StringConverter.ConvertToGuid(field.Value) };
                            continue;
                        case HeaderFields.CurrencyCode:
                            // Enum.Parse is case-sensitive and throws ArgumentException for an
                            // unknown code; UploadDocument catches and reports it.
                            credit_note.CurrencyCode = (CurrencyCode)Enum.Parse(typeof(CurrencyCode), field.Value);
                            continue;
                        case HeaderFields.CurrencyRate:
                            // CreditNote.CurrencyRate is a double, so the decimal parsed from the
                            // text is converted to double.
                            credit_note.CurrencyRate = (double)StringConverter.ConvertToDecimal(field.Value);
                            continue;
                        case HeaderFields.Number:
                            credit_note.CreditNoteNumber = field.Value;
                            continue;
                        case HeaderFields.Reference:
                            credit_note.Reference = field.Value;
                            continue;
                        case HeaderFields.Date:
                            credit_note.Date = StringConverter.ConvertToDate(field.Value);
                            continue;
                        case HeaderFields.IsTaxInclusive:
                            // A true value gives Inclusive and any other value gives Exclusive.
                            // Leaving the field empty sets neither, so LineAmountTypes stays
                            // unset.
                            credit_note.LineAmountTypes = StringConverter.ConvertToBoolean(field.Value) ? LineAmountTypes.Inclusive : LineAmountTypes.Exclusive;
                            continue;
                    }
                }
            }

            context.LogDebugMessage(LogLevel.Debug, "Parsing invoice lines");

            // Line order in the credit note follows the field set names as ranked by
            // NaturalComparer, not the order the sets were added.
            var line_items = field_set.BuiltinFieldSets[HeaderFields.LineItems].FieldSets.OrderBy(i => i.Name, new NaturalComparer());
            foreach (var line_item in line_items)
            {
                // Ignored lines are skipped entirely and add no LineItem.
                if (line_item.IsIgnored)
                {
                    context.LogDebugMessage(LogLevel.Debug, "Skipping '" + line_item.Name + "', field set is ignored");
                    continue;
                }

                // Sets not built from the line template are skipped with a warning, so they never
                // reach ParseLineItemFields.
                if (line_item.Definition.TemplateName != Templates.LineItem)
                {
                    context.LogDebugMessage(LogLevel.Warning, "Skipping '" + line_item.Name + "', field set should be derived from template '" + Templates.LineItem + "'");
                    continue;
                }

                context.LogDebugMessage(LogLevel.Debug, "Processing '" + line_item.Name + "'");

                var item = ParseLineItemFields(context, line_item);

                credit_note.LineItems.Add(item);
            }

            return credit_note;
        }

        /// <summary>
        /// Builds one LineItem from a line's fields, setting only properties whose field text is
        /// non-empty, then adds tracking entries from the nested tracking set unless that set is
        /// ignored.
        /// </summary>
        private static LineItem ParseLineItemFields(IContext context, IFieldSet field_set)
        {
            var line_item = new LineItem();

            foreach (var field in field_set.BuiltinFields)
            {
                if (!string.IsNullOrEmpty(field.Value))
                {
                    switch (field.Name)
                    {
                        case LineFields.AccountCode:
                            line_item.AccountCode = field.Value;
                            continue;
                        case LineFields.Description:
                            line_item.Description = field.Value;
                            continue;
                        case LineFields.Total:
                            // The "Total" field maps to LineAmount; currency text is parsed to
                            // decimal and converted to the model's double.
                            line_item.LineAmount = (double)StringConverter.ConvertToCurrency(field.Value);
                            continue;
                        case LineFields.TaxAmount:
                            line_item.TaxAmount = (double)StringConverter.ConvertToCurrency(field.Value);
                            continue;
                        case LineFields.TaxRate:
                            line_item.TaxType = field.Value;
                            continue;
                        case LineFields.ItemCode:
                            line_item.ItemCode = field.Value;
                            continue;
                        case LineFields.Quantity:
                            // Quantity and UnitAmount are converted through float, so they keep
                            // fewer significant digits than the parsed decimal.
                            line_item.Quantity = (float)StringConverter.ConvertToDecimal(field.Value);
                            continue;
                        case LineFields.UnitAmount:
                            line_item.UnitAmount = (float)StringConverter.ConvertToCurrency(field.Value);
                            continue;
                    }
                }
            }

            // Tracking is read only when the line's tracking set is not ignored.
            if (!field_set[LineFields.TrackingCategories].IsIgnored)
            {
                foreach (var field in field_set.FieldSets[LineFields.TrackingCategories].Fields)
                {
                    // Every field in the set becomes an entry, including fields whose value is
                    // empty.
                    var line_tracking = new LineItemTracking();
                    line_tracking.Name = field.Name;
                    line_tracking.Option = field.Value;

                    // The list is created only when the first entry arrives, so a line with no
                    // tracking fields keeps Tracking as null.
                    if (line_item.Tracking == null)
                    {
                        line_item.Tracking = new List<LineItemTracking>();
                    }

                    context.LogDebugMessage(LogLevel.Debug, "Adding tracking category '" + line_tracking.Name + "' option '" + line_tracking.Option + "'");

                    line_item.Tracking.Add(line_tracking);
                }
            }

            // The caller adds this item to CreditNote.LineItems in the order the lines were
            // sorted.
            return line_item;
        }
    }
}
