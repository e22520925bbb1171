/*
 * Creates a purchase invoice through an accounts payable API from mapped index fields, then adds
 * an attachment to it and records the new record id. GetBuiltinUploadFieldsAsync declares a tree
 * of field sets and templates: Distribution holds Splits, Splits hold Transaction Code Values, and
 * Custom Fields appear both on the invoice and inside each distribution.
 * GetCustomUploadFieldsAsync adds numbered Distribution or Split instances from those templates.
 * UploadDocumentAsync converts the header fields directly and hands each nested instance to a
 * matching FromFields builder through ReadAsObjectCollection. It posts the invoice first, because
 * the attachment call needs the record id that the invoice call returns.
 */
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.FinancialEdgeNxt.Service.Extensions;
using PriraTor.Connectors.FinancialEdgeNxt.Shared;
using PriraTor.Connectors.FinancialEdgeNxt.Shared.Actions;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.Shared;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.Models.AccountsPayable;
using PriraTor.Connectors.Sdk.Common;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.FinancialEdgeNxt.Service.Actions
{
    [ActionDescriptor("PurchaseInvoice", "Upload Purchase Invoice", Description = "Upload a purchase invoice.")]
    internal class PurchaseInvoiceUpload : PurchaseInvoiceUploadSharedBase, IUpload
    {
        /// <summary>
        /// Factory for API clients. The upload and the attachment post each create and dispose
        /// their own client from it, so no client outlives a single call.
        /// </summary>
        private readonly Connector _connector;

        public PurchaseInvoiceUpload(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Returns true without adding anything to upload_settings, so the action exposes no upload
        /// settings of its own.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            // No settings, but we DO have custom fields
            return true;
        }

        // Builtin Upload Fields
        public async Task<ActionResult> GetBuiltinUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSetDefinition upload_field_set, CancellationToken cancellation_token)
        {
            // Each field name declared below must match a case label in the upload switch
            // statements exactly. A mapped name that matches no case is passed over without error.
            upload_field_set.AvailableFieldTypes = ALL_FIELD_TYPES;
            upload_field_set.AllowArbitraryFieldNameEntry = false;

            upload_field_set.AddField("Amount", string.Empty, false, CURRENCY_FIELD_TYPES, CURRENCY);
            // The default is the description text of the Pending value. At upload,
            // EnumUtil.GetValue turns a description back into the enum, so defaults and user
            // values must use that same description text.
            upload_field_set.AddField("Approval Status", EnumUtil.GetDescription(CreateInvoiceApprovalStatus.Pending), false, STRING_FIELD_TYPES, STRING);
            upload_field_set.AddField("Description", string.Empty, false, STRING_FIELD_TYPES, STRING, default, default, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField("Due Date", string.Empty, false, DATE_FIELD_TYPES, DATE);
            upload_field_set.AddField("Invoice Date", string.Empty, false, DATE_FIELD_TYPES, DATE);
            upload_field_set.AddField("Invoice Number", string.Empty, false, STRING_FIELD_TYPES, STRING);
            upload_field_set.AddField("Post Date", string.Empty, false, DATE_FIELD_TYPES, DATE);
            upload_field_set.AddField("Post Status", EnumUtil.GetDescription(CreateInvoicePostStatus.NotYetPosted), false, STRING_FIELD_TYPES, STRING);
            // Declared as an integer field, but UploadDocumentAsync parses it through
            // UploadHelper.ExtractAndParseVendorId rather than a plain integer conversion.
            upload_field_set.AddField("Vendor Id", string.Empty, false, INTEGER_FIELD_TYPES, INTEGER);

            // Attachment
            var attachment_fields = upload_field_set.AddFieldSet("Attachment", ALL_FIELD_TYPES, false, ValueRequiredTypes.NotRequired);
            // All attachment fields are optional. The Type value decides in PostAttachmentAsync
            // whether Link URL is used or the document file itself is sent.
            attachment_fields.AddField("Name", string.Empty, false, STRING_FIELD_TYPES, STRING, default, default, ValueRequiredTypes.NotRequired);
            attachment_fields.AddField("Type", string.Empty, false, STRING_FIELD_TYPES, STRING, default, default, ValueRequiredTypes.NotRequired);
            attachment_fields.AddField("Link URL", string.Empty, false, STRING_FIELD_TYPES, STRING, default, default, ValueRequiredTypes.NotRequired);
            attachment_fields.AddField("Media Type", string.Empty, false, STRING_FIELD_TYPES, STRING, default, default, ValueRequiredTypes.NotRequired);

            // Custom Fields
            var custom_fields = upload_field_set.AddFieldSet("Custom Fields", ALL_FIELD_TYPES, true, ValueRequiredTypes.NotRequired);
            // The template added here is named "Custom Field", and UploadDocumentAsync passes that
            // same name to ReadAsObjectCollection when reading the invoice-level custom fields.
            AddCustomFieldTemplate(custom_fields.Templates);

            // Distributions
            var distributions = upload_field_set.AddFieldSet("Distributions", ALL_FIELD_TYPES, true);
            // The template name "Distribution" is the key that GetCustomUploadFieldsAsync looks up
            // and that UploadDocumentAsync reads instances by. Unlike most sets here, no
            // NotRequired argument is passed.
            AddDistributionTemplate(distributions.Templates);

            // Payment
            var payment_fields = upload_field_set.AddFieldSet("Payment", ALL_FIELD_TYPES, false, ValueRequiredTypes.NotRequired);
            // Unlike the other payment fields, Remit To passes no NotRequired argument. Its value
            // is converted to an integer address id at upload.
            payment_fields.AddField("Remit To", string.Empty, false, INTEGER_FIELD_TYPES, INTEGER);
            payment_fields.AddField("Payment Method", string.Empty, false, STRING_FIELD_TYPES, STRING, default, default, ValueRequiredTypes.NotRequired);
            payment_fields.AddField("Paid From", string.Empty, false, STRING_FIELD_TYPES, STRING, default, default, ValueRequiredTypes.NotRequired);
            payment_fields.AddField("Hold Payment", string.Empty, false, BOOLEAN_FIELD_TYPES, BOOLEAN, default, default, ValueRequiredTypes.NotRequired);
            payment_fields.AddField("Create Separate Payment", string.Empty, false, BOOLEAN_FIELD_TYPES, BOOLEAN, default, default, ValueRequiredTypes.NotRequired);

            // The method contains no await, so it completes synchronously and the returned task
            // has already finished.
            return new ActionResult(StatusCodes.OK);
        }

        // Custom upload fields
        private IFieldSetDefinition AddCustomFieldTemplate(IFieldTemplates templates)
        {
            // The same helper builds the custom field template at invoice level and inside each
            // distribution. Both levels therefore share these four fields and are read by
            // CustomFieldFromFields.
            var custom_field = templates.AddFieldSet("Custom Field", ALL_FIELD_TYPES);
            custom_field.AddField("Field Name", string.Empty, false, STRING_FIELD_TYPES, STRING, default, default, ValueRequiredTypes.NotRequired);
            custom_field.AddField("Value", string.Empty, false, STRING_FIELD_TYPES, STRING, default, default, ValueRequiredTypes.NotRequired);
            custom_field.AddField("Comments", string.Empty, false, STRING_FIELD_TYPES, STRING, default, default, ValueRequiredTypes.NotRequired);
            custom_field.AddField("Date", string.Empty, false, DATE_FIELD_TYPES, DATE, default, default, ValueRequiredTypes.NotRequired);
            return custom_field;
        }

        // Distribution template
        private IFieldSetDefinition AddDistributionTemplate(IFieldTemplates templates)
        {
            var distribution = templates.AddFieldSet("Distribution", ALL_FIELD_TYPES);
            distribution.AddField("Account Number", string.Empty, false, STRING_FIELD_TYPES, STRING, default, default, ValueRequiredTypes.NotRequired);
            distribution.AddField("Amount", string.Empty, false, CURRENCY_FIELD_TYPES, CURRENCY, default, default, ValueRequiredTypes.NotRequired);
            distribution.AddField("Description", string.Empty, false, STRING_FIELD_TYPES, STRING, default, default, ValueRequiredTypes.NotRequired);
            // Defaults to the description of Debit. The value is turned back into
            // DistributionTypeCode by description at upload.
            distribution.AddField("Type Code", EnumUtil.GetDescription(DistributionTypeCode.Debit), false, STRING_FIELD_TYPES, STRING, default, default, ValueRequiredTypes.NotRequired);

            // The field set name "Splits" and the parent template name "Distribution" are what
            // GetCustomUploadFieldsAsync checks before it adds a Split instance.
            var splits = distribution.AddFieldSet("Splits", ALL_FIELD_TYPES, true);
            AddDistributionSplitTemplate(splits.Templates);

            // Each distribution carries its own custom fields, which are separate from the
            // invoice-level set.
            var custom_fields = distribution.AddFieldSet("Custom Fields", ALL_FIELD_TYPES, true, ValueRequiredTypes.NotRequired);
            AddCustomFieldTemplate(custom_fields.Templates);
            return distribution;
        }

        // Distribution split template
        private IFieldSetDefinition AddDistributionSplitTemplate(IFieldTemplates templates)
        {
            var split = templates.AddFieldSet("Split", ALL_FIELD_TYPES);
            split.AddField("Account Class", string.Empty, false, STRING_FIELD_TYPES, STRING, default, default, ValueRequiredTypes.NotRequired);
            split.AddField("Amount", string.Empty, false, CURRENCY_FIELD_TYPES, CURRENCY, default, default, ValueRequiredTypes.NotRequired);
            // Percent is declared as a decimal field and converted to double when the split is
            // built.
            split.AddField("Percent", string.Empty, false, DECIMAL_FIELD_TYPES, DECIMAL, default, default, ValueRequiredTypes.NotRequired);
            split.AddField("Project Id", string.Empty, false, STRING_FIELD_TYPES, STRING, default, default, ValueRequiredTypes.NotRequired);

            // Each entry's Name is resolved against the transaction code list at upload. A name
            // that is not found throws.
            var transaction_code_values = split.AddFieldSet("Transaction Code Values", ALL_FIELD_TYPES, true, ValueRequiredTypes.NotRequired);
            AddTransactionCodeValueTemplate(transaction_code_values.Templates);
            return split;
        }

        // Transaction code value template
        private IFieldSetDefinition AddTransactionCodeValueTemplate(IFieldTemplates templates)
        {
            var transaction_code_value = templates.AddFieldSet("Transaction Code Value", ALL_FIELD_TYPES);
            transaction_code_value.AddField("Name", string.Empty, false, STRING_FIELD_TYPES, STRING, default, default, ValueRequiredTypes.NotRequired);
            transaction_code_value.AddField("Value", string.Empty, false, STRING_FIELD_TYPES, STRING, default, default, ValueRequiredTypes.NotRequired);
            return transaction_code_value;
        }

        // Custom Upload Fields
        public async Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields,  CancellationToken cancellation_token)
        {
            // Called with the field set the user is adding an entry to. At most one numbered
            // instance is added from a template, depending on which set this is.
            try
            {
                // Distribution[]
                if (current_field_set.Name == "Distributions" && current_field_set.Parent == current_field_set.Root)
                {
                    // Comparing Parent with Root limits this branch to the top-level Distributions
                    // set. Numbering is one-based from the current count: with two distributions
                    // already present, Count is 2 and the new set is named Distribution[3].
                    var distribution_field_set = custom_fields.Templates.FieldSets["Distribution"];
                    var field_set_name = $"Distribution[{current_field_set.Count + 1}]";
                    custom_fields.AddFieldSet(field_set_name, distribution_field_set, ValueRequiredTypes.NotRequired);
                }

                // Splits[]
                if (current_field_set.Name == "Splits" && current_field_set.Parent.Definition.TemplateName == "Distribution")
                {
                    // Matching on the parent's template name rather than its position lets this
                    // work under any Distribution[n] instance. Example: a distribution with one
                    // split gets Split[2].
                    var split_field_set = custom_fields.Templates.FieldSets["Split"];
                    var field_set_name = $"Split[{current_field_set.Count + 1}]";
                    custom_fields.AddFieldSet(field_set_name, split_field_set, ValueRequiredTypes.NotRequired);
                }
                // When the set name matches neither branch, nothing is added and OK is still
                // returned.
                return new ActionResult(StatusCodes.OK);
            }
            catch (Exception e)
            {
                context.LogException(LogLevel.Error, e);
                // Any failure, including a template key missing from FieldSets, is logged and
                // reported as IndexDataError.
                return new ActionResult(StatusCodes.IndexDataError, $"{nameof(GetCustomUploadFieldsAsync)} Ex: {e.Message}");
            }
        }

        public async Task<ActionResult> UploadDocumentAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings upload_settings,
            IFieldSet upload_field_set,
            string document_path,
            string index_file_path,
            IDocumentReferenceCollection document_references,
            CancellationToken cancellation_token)
        {
            try
            {
                // This client is disposed only after the invoice and attachment steps.
                // PostAttachmentAsync opens a second client of its own.
                using (var client = _connector.CreateClientApi<AccountsPayableApi>(context, connection_settings, client_authorisation))
                {
                    context.LogDebugMessage(LogLevel.Trace, $"Processing header fields");

                    // Handle upload fields
                    var create_invoice = new CreateInvoice();
                    // Set up front so PaymentDetails is an empty object, not null, when the
                    // Payment field set is ignored.
                    create_invoice.PaymentDetails = new CreateInvoicePaymentDetails();
                    foreach (var field in upload_field_set.Fields)
                    {
                        context.LogDebugMessage(LogLevel.Trace, $"{field.Name} = '{field.Value}'");

                        // Keeps only the text after the last colon, so a name such as
                        // "Header:Amount" becomes "Amount". With no colon, LastIndexOf returns -1,
                        // Substring(0) is used, and the whole name is kept.
                        var field_name = field.Name.Substring(field.Name.LastIndexOf(":") + 1);
                        switch (field_name)
                        {
                            // The converted currency value is cast to double to fit the request
                            // model's Amount property.
                            case "Amount": create_invoice.Amount = (double)StringConverter.ConvertToCurrency(field.Value); break;
                            case "Approval Status": create_invoice.ApprovalStatus = EnumUtil.GetValue<CreateInvoiceApprovalStatus>(field.Value); break;
                            case "Description": create_invoice.Description = field.Value; break;
                            case "Due Date": create_invoice.DueDate = StringConverter.ConvertToDate(field.Value); break;
                            case "Invoice Date": create_invoice.InvoiceDate = StringConverter.ConvertToDate(field.Value); break;
                            case "Invoice Number": create_invoice.InvoiceNumber = field.Value; break;
                            case "Post Date": create_invoice.PostDate = StringConverter.ConvertToDate(field.Value); break;
                            case "Post Status": create_invoice.PostStatus = EnumUtil.GetValue<CreateInvoicePostStatus>(field.Value); break;
                            case "Vendor Id": create_invoice.VendorId = UploadHelper.ExtractAndParseVendorId(field.Value); break;
                        }
                    }
                    // When Payment is not ignored, the empty details set above are replaced by the
                    // ones built from its fields.
                    if (!upload_field_set.FieldSets["Payment"].IsIgnored)
                    {
                        create_invoice.PaymentDetails = PaymentDetailsFromFields(context, upload_field_set.FieldSets["Payment"]);
                    }

                    context.LogDebugMessage(LogLevel.Trace, $"Processing distribution fields");
                    // Each Distribution[n] instance is built by DistributionFromFields. The client
                    // is captured so the transaction code lookups deep in the tree use it.
                    create_invoice.Distributions = upload_field_set.FieldSets["Distributions"]
                        .ReadAsObjectCollection<Distribution>(new ContextLogger(context), "Distribution",
                        (log, source) =>
                            DistributionFromFields(log, client, source));

                    context.LogDebugMessage(LogLevel.Trace, $"Processing custom fields");
                    // These are the invoice-level custom fields only. Each distribution's own
                    // custom fields are read inside DistributionFromFields.
                    create_invoice.CustomFields = upload_field_set.FieldSets["Custom Fields"]
                        .ReadAsObjectCollection<CreateCustomField>(new ContextLogger(context), "Custom Field",
                        (log, source) =>
                            CustomFieldFromFields(log, source));

                    // Post the invoice
                    context.LogDebugMessage(LogLevel.Trace, $"Creating invoice");
                    // Awaits the task so that HTTP failures reach the 401 and 403 filters below,
                    // which match HttpClientException.
                    var response = await client.CreateInvoiceAsync(create_invoice).ConfigureAwait(false);

                    // Invoice Attachment
                    var attachment = upload_field_set.FieldSets["Attachment"];
                    // Runs after CreateInvoiceAsync because it needs the returned RecordId. An
                    // exception raised here still reaches the catch blocks below, even though the
                    // invoice already exists by then.
                    if (attachment.IsIgnored)
                        context.LogDebugMessage(LogLevel.Trace, $"Skipping '{attachment.Name}', field set is ignored");
                    else
                        await PostAttachmentAsync(context, connection_settings, client_authorisation, attachment, document_path, response.RecordId.Value).ConfigureAwait(false);

                    // Invoice record id for auditing
                    document_references.Add("RECORDID", "Record ID", response.RecordId.ToString(), response.RecordId.ToString(), response.RecordId.ToString(), DocumentReferenceTypes.Informational);

                    // Done
                    return new ActionResult(StatusCodes.OK);
                }
            }
            catch (HttpClientException e) when (e.StatusCode == "401")
            {
                // The exception filters are tried in order. 401 maps to SessionExpired, 403 maps
                // to Unauthorised, and any other HttpClientException falls through to the general
                // catch as IndexDataError.
                context.LogException(LogLevel.Error, e, verbose: true);
                return new ActionResult(StatusCodes.SessionExpired, $"{nameof(UploadDocumentAsync)} Ex: {e.Message}");
            }
            catch (HttpClientException e) when (e.StatusCode == "403")
            {
                context.LogException(LogLevel.Error, e, verbose: true);
                return new ActionResult(StatusCodes.Unauthorised, $"{nameof(UploadDocumentAsync)} Ex: {e.Message}");
            }
            catch (Exception e)
            {
                context.LogException(LogLevel.Error, e);
                return new ActionResult(StatusCodes.IndexDataError, $"{nameof(UploadDocumentAsync)} Ex: {e.Message}");
            }
        }

        /// <summary>
        /// Builds one Distribution from a single Distribution[n] field set, then reads its nested
        /// splits and custom fields with the same logger and client.
        /// </summary>
        private static Distribution DistributionFromFields(ILogger logger, AccountsPayableApi client, IFieldSet distribution_fields)
        {
            var distribution = new Distribution();
            foreach (var field in distribution_fields.Fields)
            {
                logger.LogDebugMessage(LogLevel.Trace, $"{field.Name} = '{field.Value}'");
                // Strips any colon-separated prefix, the same way the invoice header loop does,
                // before matching the name.
                var field_name = field.Name.Substring(field.Name.LastIndexOf(":") + 1);
                switch (field_name)
                {
                    // The account number is extracted through UploadHelper rather than taken
                    // verbatim from the field value.
                    case "Account Number": distribution.AccountNumber = UploadHelper.ExtractAccountNumber(field.Value); break;
                    case "Amount": distribution.Amount = (double)StringConverter.ConvertToCurrency(field.Value); break;
                    case "Description": distribution.Description = field.Value; break;
                    case "Type Code": distribution.TypeCode = EnumUtil.GetValue<DistributionTypeCode>(field.Value); break;
                }
            }

            logger.LogDebugMessage(LogLevel.Trace, $"Processing distribution splits");
            // Every Split instance under this distribution goes through
            // DistributionSplitFromFields. The client is passed along so the transaction code
            // names can be resolved there.
            distribution.DistributionSplits = distribution_fields.FieldSets["Splits"]
                .ReadAsObjectCollection<DistributionSplit>(logger, "Split",
                (log, source) => 
                    DistributionSplitFromFields(log, client, source));

            logger.LogDebugMessage(LogLevel.Trace, $"Processing custom fields");
            distribution.CustomFields = distribution_fields.FieldSets["Custom Fields"]
                .ReadAsObjectCollection<CreateCustomField>(logger, "Custom Field",
                (log, source) => 
                    CustomFieldFromFields(log, source));

            return distribution;
        }

        /// <summary>
        /// Builds one DistributionSplit from a single Split[n] field set, then reads its
        /// transaction code values.
        /// </summary>
        private static DistributionSplit DistributionSplitFromFields(ILogger logger, AccountsPayableApi client, IFieldSet split_fields)
        {
            var split = new DistributionSplit();
            foreach (var field in split_fields.Fields)
            {
                logger.LogDebugMessage(LogLevel.Trace, $"{field.Name} = '{field.Value}'");
                var field_name = field.Name.Substring(field.Name.LastIndexOf(":") + 1);
                switch (field_name)
                {
                    case "Account Class": split.AccountClass = field.Value; break;
                    case "Amount": split.Amount = (double)StringConverter.ConvertToCurrency(field.Value); break;
                    // Percent goes through ConvertToDecimal and is then cast to double for the
                    // request model.
                    case "Percent": split.Percent = (double)StringConverter.ConvertToDecimal(field.Value); break;
                    // The project id field is mapped to UiProjectId by way of
                    // UploadHelper.ExtractProjectNumber.
                    case "Project Id": split.UiProjectId = UploadHelper.ExtractProjectNumber(field.Value); break;
                }
            }

            logger.LogDebugMessage(LogLevel.Trace, $"Processing transaction code values");
            split.TransactionCodeValues = split_fields.FieldSets["Transaction Code Values"]
                .ReadAsObjectCollection<TransactionCodeValue>(logger, "Transaction Code Value",
                (log, source) => 
                    TransactionCodeValueFromFields(log, client, source));

            return split;
        }

        /// <summary>
        /// Unlike the distribution and split builders, this one matches the full field.Name without
        /// stripping a colon prefix, and it ignores blank values.
        /// </summary>
        private static TransactionCodeValue TransactionCodeValueFromFields(ILogger logger, AccountsPayableApi client, IFieldSet source)
        {
            var result = new TransactionCodeValue();
            foreach (var field in source.Fields)
            {
                // Blank values are skipped, so a field left empty keeps the property's default.
                if (string.IsNullOrEmpty(field.Value))
                    continue;

                logger.LogDebugMessage(LogLevel.Trace, $"{field.Name} = '{field.Value}'");
                switch (field.Name)
                {
                    case "Name": result.Name = field.Value; break;
                    case "Value": result.Value = field.Value; break;
                }
            }

            // Resolves the user-supplied name to an id using the list from
            // CachedLookups.GetTransactionCodes. The comparison ignores case under the current
            // culture, so "fund" matches "Fund".
            var transaction_code = CachedLookups.GetTransactionCodes(client)
                .FirstOrDefault(i => string.Equals(i.Name, result.Name, StringComparison.CurrentCultureIgnoreCase));

            // No match throws. Because these builders run while the request is being assembled,
            // the throw happens before CreateInvoiceAsync is called.
            if (transaction_code == null)
                throw new Exception($"Could not find transaction code '{result.Name}'");

            // Only the name comes from the index fields. The id sent to the API always comes from
            // the lookup.
            result.Id = transaction_code.TransactionCodeId;
            return result;
        }

        /// <summary>
        /// Builds one CreateCustomField, at either invoice or distribution level. Names are matched
        /// exactly, and blank values are skipped.
        /// </summary>
        private static CreateCustomField CustomFieldFromFields(ILogger logger, IFieldSet source)
        {
            var result = new CreateCustomField();

            foreach (var field in source.Fields)
            {
                if (string.IsNullOrEmpty(field.Value))
                    continue;

                logger.LogDebugMessage(LogLevel.Trace, $"{field.Name} = '{field.Value}'");
                switch (field.Name)
                {
                    case "Comments": result.Comments = field.Value; break;
                    // Converted to a date only when a value is present, since blank fields never
                    // reach the switch.
                    case "Date": result.Date = StringConverter.ConvertToDate(field.Value); break;
                    case "Field Name": result.FieldName = field.Value; break;
                    case "Value": result.Value = field.Value; break;
                }
            }
            return result;
        }

        private static CreateInvoicePaymentDetails PaymentDetailsFromFields(IContext context, IFieldSet payment_fields)
        {
            var result = new CreateInvoicePaymentDetails();

            // Iterates BuiltinFields rather than Fields, and blank values are skipped so each
            // property keeps its default.
            foreach (var field in payment_fields.BuiltinFields)
            {
                if (string.IsNullOrEmpty(field.Value))
                    continue;

                context.LogDebugMessage(LogLevel.Trace, $"{field.Name} = '{field.Value}'");
                switch (field.Name)
                {
                    case "Remit To":
                        // The integer address id is wrapped in a RemitToAddressId object, which
                        // the request model uses for this property.
                        result.RemitTo = new RemitToAddressId()
                        {
                            AddressId = StringConverter.ConvertToInteger(field.Value)
                        };
                        break;
                    // The payment method text is turned into the enum by its description, in the
                    // same way as the approval and post statuses.
                    case "Payment Method": result.PaymentMethod = EnumUtil.GetValue<CreateInvoicePaymentDetailsPaymentMethod>(field.Value); break;
                    case "Paid From": result.PaidFrom = field.Value; break;
                    case "Hold Payment": result.HoldPayment = StringConverter.ConvertToBoolean(field.Value); break;
                    case "Create Separate Payment": result.CreateSeparatePayment = StringConverter.ConvertToBoolean(field.Value); break;
                }
            }

            return result;
        }

        /// <summary>
        /// Posts one attachment against the invoice whose record id is passed in. It uses either
        /// the Link URL or the uploaded document file, depending on the Type field.
        /// </summary>
        private async Task PostAttachmentAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, IFieldSet attachment_fields, string document_path, int record_id)
        {
            using (var client = _connector.CreateClientApi<AccountsPayableApi>(context, connection_settings, client_authorisation))
            {
                context.LogDebugMessage(LogLevel.Trace, $"Processing '{attachment_fields.Name}'");

                var attachment = new Attachment();
                attachment.ParentId = record_id;
                // Type is read before the loop because the Link URL case depends on it, and the
                // field order is not known in advance.
                attachment.Type = AttachmentTypeFromName(attachment_fields.Fields["Type"].Value);
                context.LogDebugMessage(LogLevel.Trace, $"Attachment Type = {attachment.Type}");
                foreach (var field in attachment_fields.Fields)
                {
                    context.LogDebugMessage(LogLevel.Trace, $"{field.Name} = '{field.Value}'");
                    switch (field.Name)
                    {
                        case "Name": attachment.Name = field.Value; break;
                        case "Media Type": attachment.MediaType = field.Value; break;
                        case "Link URL":
                            // The URL is kept only for link attachments. For any other type the
                            // Link URL field is ignored.
                            if (attachment.Type == AttachmentType.Link)
                                attachment.Url = field.Value;
                            break;
                    }
                }

                // Stays null unless a physical file is attached. A using statement on a null
                // reference is allowed in C# and simply disposes nothing.
                Stream input_stream = null;
                if (attachment.Type == AttachmentType.Physical)
                {
                    // For a physical attachment, the document file itself is sent, with its name,
                    // a MIME type mapped from its extension, and its length.
                    var file = new System.IO.FileInfo(document_path);
                    attachment.File = new SkyApi.Shared.FileInfo();
                    attachment.File.FileName = file.Name;
                    attachment.File.ContentType = context.GetService<IDocumentToolsBase>().ExtensionToMimeType(file.Extension);
                    // Convert.ToInt32 throws OverflowException if the file is larger than
                    // int.MaxValue bytes.
                    attachment.File.ContentLength = Convert.ToInt32(file.Length);
                    // The stream is opened here and closed by the using block below, only after
                    // the upload call has completed.
                    input_stream = file.OpenRead();
                    attachment.File.InputStream = input_stream;
                }

                using (input_stream)
                {
                    context.LogDebugMessage(LogLevel.Trace, $"Uploading link attachment to invoice record number {record_id}");
                    // Awaited inside the using block so the file stream stays open until the
                    // upload has finished reading it.
                    var response = await client.CreateInvoiceAttachmentAsync(attachment).ConfigureAwait(false);
                    context.LogDebugMessage(LogLevel.Trace, $"Attachment link upload successful: Id={response.RecordId}");
                }
            }
        }
    }
}
