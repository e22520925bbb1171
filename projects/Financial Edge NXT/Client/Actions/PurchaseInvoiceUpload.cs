/*
 * Builds an accounts payable invoice from a tree of mapped upload fields and creates it through
 * the AccountsPayableApi client. If the Attachment set is not ignored, it then posts the uploaded
 * document to the new record and stores the returned record id as a document reference.
 * GetBuiltinUploadFields declares the field tree and its templates. GetCustomUploadFields adds
 * numbered Distribution and Split instances from those templates, and BrowseStaticFieldValue
 * serves pick lists for enum and lookup fields. UploadDocument runs UploadDocumentAsync to
 * completion, and that method walks the same tree through the private mapping methods, so field
 * and template names must match across all of them.
 */
using PriraTor.Connectors.FinancialEdgeNxt.Client.Extensions;
using PriraTor.Connectors.FinancialEdgeNxt.Shared;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace PriraTor.Connectors.FinancialEdgeNxt.Client.Actions
{
    [ActionDescriptor("PurchaseInvoiceUpload", "Upload Purchase Invoice", Description = "Upload a purchase invoice.")]
    class PurchaseInvoiceUpload : PurchaseInvoiceUploadBase, IUploadDocument, IActionProvider
    {
        /// <summary>
        /// Every API client in this class is created through _connector; the constructor only hands
        /// the connector to the base class.
        /// </summary>
        public PurchaseInvoiceUpload(Connector connector) : base(connector) { }

        /// <summary>
        /// Picks a pick list by where the field sits: a field on the root set, the top-level
        /// Attachment or Payment set, or a Transaction Code Value or Custom Field template instance
        /// at any depth. When nothing matches, it returns Success and leaves field_value unchanged.
        /// Any exception is logged, shown to the user and turned into OperationFailed.
        /// </summary>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            try
            {
                // Interfaces cannot overload ==, so this is a reference comparison and is true
                // only for fields placed directly on the upload field set.
                if (current_field_set == current_field_set.Root)
                {
                    if (field_name == "Approval Status")
                    {
                        // The list shows the description of every enum member, and
                        // UploadDocumentAsync turns the chosen text back into a member with
                        // EnumUtil.GetValue. These descriptions therefore have to round-trip
                        // exactly.
                        var enums = EnumUtil.GetDescriptions((CreateInvoiceApprovalStatus[])Enum.GetValues(typeof(CreateInvoiceApprovalStatus))).ToArray();
                        // The current field_value goes into the form and the user's choice comes
                        // back through the same ref parameter; the form's own ActionResult is
                        // returned unchanged.
                        return context.FormTools.ShowChooseFromListForm("Approval Status", "", enums, field_value, out field_value, null, context.OwnerWindow);
                    }
                }
                else if (current_field_set.Name == "Attachment" && current_field_set.Parent == current_field_set.Root)
                {
                    // Attachment browsing is handled by the base class helper that matches the
                    // fields added by GetAttachmentBuiltinUploadFields. The Parent == Root test
                    // keeps a nested set that happens to be named Attachment out of this branch.
                    return BrowseAttachmentStaticFields(context, connection_settings, upload_settings, current_field_set, field_name, ref field_value);
                }
                else if (current_field_set.Name == "Payment" && current_field_set.Parent == current_field_set.Root)
                {
                    // Only Payment Method has a list; other Payment fields fall through to the
                    // final Success.
                    if (field_name == "Payment Method")
                    {
                        var enums = EnumUtil.GetDescriptions((CreateInvoicePaymentDetailsPaymentMethod[])Enum.GetValues(typeof(CreateInvoicePaymentDetailsPaymentMethod))).ToArray();
                        return context.FormTools.ShowChooseFromListForm("Payment Methods", "", enums, field_value, out field_value, null, context.OwnerWindow);
                    }
                }
                else if (current_field_set.Definition.TemplateName == "Transaction Code Value")
                {
                    // The client is disposed only after the form closes, because the using block
                    // also covers the ShowChooseFromListForm call.
                    using (var uploadClient = _connector.CreateClientApi<AccountsPayableApi>(context, connection_settings))
                    {
                        switch (field_name)
                        {
                            case "Name":
                                {
                                    context.LogDebugMessage(LogLevel.Debug, "Getting transaction codes");
                                    // Unlike the Value case, the name list is fetched straight
                                    // from the API rather than through CachedLookups, and the
                                    // browse thread blocks on the async call until it finishes.
                                    var translist = uploadClient.TransactionCodeListAsync().GetAwaiter().GetResult();
                                    var list = translist.Select(i => i.Name).OrderBy(name => name, new NaturalComparer()).ToList();
                                    return context.FormTools.ShowChooseFromListForm("Transaction Codes", "", list, field_value, out field_value, null, context.OwnerWindow);
                                }
                            case "Value":
                                {
                                    // Browsing Value depends on the sibling Name field in the same
                                    // set, so the user must pick a transaction code name first. An
                                    // empty name stops here with OperationFailed.
                                    var transaction_code_name = current_field_set.BuiltinFields["Name"].Value;
                                    if (string.IsNullOrEmpty(transaction_code_name))
                                    {
                                        context.LogDebugMessage(LogLevel.Error, "Transaction Code Name is required to browse values.");
                                        context.LogUserErrorMessage("Transaction Code Name is required to browse values.");
                                        return ActionResult.OperationFailed;
                                    }

                                    context.LogDebugMessage(LogLevel.Debug, "Getting transaction codes");
                                    // Matching ignores case under the current culture; if two
                                    // codes share a name that differs only by case, the first one
                                    // in the cached list is used.
                                    var transaction_code = CachedLookups.GetTransactionCodes(uploadClient).FirstOrDefault(i => string.Equals(i.Name, transaction_code_name, StringComparison.CurrentCultureIgnoreCase));
                                    if (transaction_code == null)
                                    {
                                        context.LogDebugMessage(LogLevel.Error, "Could not find Transaction Code '" + transaction_code_name + "'.");
                                        context.LogUserErrorMessage("Could not find Transaction Code '" + transaction_code_name + "'.");
                                        return ActionResult.OperationFailed;
                                    }

                                    context.LogDebugMessage(LogLevel.Debug, $"Getting transaction code values: TransactionCodeId={transaction_code.TransactionCodeId}");
                                    // Values are looked up by the resolved TransactionCodeId, not
                                    // by name, so the chosen Name must match an existing code
                                    // before any values can be listed.
                                    var valuelist = CachedLookups.GetTransactionCodeValues(transaction_code.TransactionCodeId, uploadClient).Select(i => i.Value).OrderBy(value => value, new NaturalComparer()).ToList();
                                    return context.FormTools.ShowChooseFromListForm("Transaction Code Names", "", valuelist, field_value, out field_value, null, context.OwnerWindow);
                                }
                        }
                    }
                }
                else if (current_field_set.Definition.TemplateName == "Custom Field")
                {
                    using (var uploadClient = _connector.CreateClientApi<AccountsPayableApi>(context, connection_settings))
                    {
                        switch (field_name)
                        {
                            case "Field Name":
                                {
                                    context.LogDebugMessage(LogLevel.Debug, "Getting custom fields");
                                    // The names come from the cached custom field list, so
                                    // browsing a field name and then its value reuses the same
                                    // lookup.
                                    var list = CachedLookups.GetInvoiceCustomFields(uploadClient).Select(i => i.Name).OrderBy(name => name, new NaturalComparer()).ToList();
                                    return context.FormTools.ShowChooseFromListForm("Custom Fields", "", list, field_value, out field_value, null, context.OwnerWindow);
                                }
                            case "Value":
                                {
                                    // As with transaction codes, Value browsing reads the sibling
                                    // Field Name and fails if it is blank.
                                    var custom_field_name = current_field_set.BuiltinFields["Field Name"].Value;
                                    if (string.IsNullOrEmpty(custom_field_name))
                                    {
                                        context.LogDebugMessage(LogLevel.Error, "Custom Field Name is required to browse values.");
                                        context.LogUserErrorMessage("Custom Field Name is required to browse values.");
                                        return ActionResult.OperationFailed;
                                    }

                                    context.LogDebugMessage(LogLevel.Debug, "Getting custom fields");
                                    var custom_field = CachedLookups.GetInvoiceCustomFields(uploadClient).FirstOrDefault(i => string.Equals(i.Name, custom_field_name, StringComparison.CurrentCultureIgnoreCase));
                                    if (custom_field == null)
                                    {
                                        context.LogDebugMessage(LogLevel.Error, "Could not find Custom Field '" + custom_field_name + "'.");
                                        context.LogUserErrorMessage("Could not find Custom Field '" + custom_field_name + "'.");
                                        return ActionResult.OperationFailed;
                                    }

                                    // Only Table type custom fields carry a fixed list of
                                    // TableValues. Any other type is rejected with OperationFailed
                                    // instead of opening an empty form.
                                    if (custom_field.Type != CustomFieldOptionsType.Table)
                                    {
                                        context.LogDebugMessage(LogLevel.Error, $"Custom Field does not support table values. Type={custom_field.Type}");
                                        context.LogUserErrorMessage($"Custom Field does not support table values. Type={custom_field.Type}");
                                        return ActionResult.OperationFailed;
                                    }

                                    context.LogDebugMessage(LogLevel.Debug, "Getting custom field table values: CustomField=" + custom_field.Name);
                                    var list = custom_field.TableValues.OrderBy(value => value, new NaturalComparer()).ToList();
                                    return context.FormTools.ShowChooseFromListForm("Custom Field Values", "", list, field_value, out field_value, null, context.OwnerWindow);
                                }
                        }
                    }
                }

                // Reached when no branch or switch case matched, for example a root field other
                // than Approval Status; no form is shown.
                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Exception, ex);
                context.LogUserErrorMessage("Browse static value error - " + ex.Message);
                return ActionResult.OperationFailed;
            }
        }

        /// <summary>
        /// Declares the root fields, the fixed Attachment and Payment sets, and the repeating
        /// Custom Fields and Distributions sets with their templates. Returns
        /// SuccessRefreshRequired so the host reloads the tree.
        /// </summary>
        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            // Arbitrary field names are not allowed, so only the names declared here and in the
            // templates can reach the mapping switches in UploadDocumentAsync.
            upload_field_set.AvailableFieldTypes = ALL_FIELD_TYPES;
            upload_field_set.AllowArbitraryFieldNameEntry = false;

            #region Doc Header

            // The arguments are the name, the default value, a flag, the allowed types, the
            // default type, two zeros and the required rule. A trailing true appears only on
            // fields that BrowseStaticFieldValue offers a list for.
            upload_field_set.AddField("Amount", "", false, CURRENCY_FIELD_TYPES, CURRENCY, 0, 0, ValueRequiredTypes.Always);
            // The default is the description text of Pending, not the enum value.
            // UploadDocumentAsync converts it back with EnumUtil.GetValue.
            upload_field_set.AddField("Approval Status", EnumUtil.GetDescription(CreateInvoiceApprovalStatus.Pending), false, STRING_FIELD_TYPES, STRING, 0, 0, ValueRequiredTypes.Always, true);
            upload_field_set.AddField("Description", "", false, STRING_FIELD_TYPES, STRING, 0, 0, ValueRequiredTypes.Never);
            upload_field_set.AddField("Due Date", "", false, DATE_FIELD_TYPES, DATE, 0, 0, ValueRequiredTypes.Always);
            upload_field_set.AddField("Invoice Date", "", false, DATE_FIELD_TYPES, DATE, 0, 0, ValueRequiredTypes.Always);
            upload_field_set.AddField("Invoice Number", "", false, STRING_FIELD_TYPES, STRING, 0, 0, ValueRequiredTypes.Always);
            upload_field_set.AddField("Post Date", "", false, DATE_FIELD_TYPES, DATE, 0, 0, ValueRequiredTypes.Always);
            // Post Status defaults to the description of NotYetPosted. It has no browse list, so
            // any other value must be typed as an exact description.
            upload_field_set.AddField("Post Status", EnumUtil.GetDescription(CreateInvoicePostStatus.NotYetPosted), false, STRING_FIELD_TYPES, STRING, 0, 0, ValueRequiredTypes.Always);
            // Although declared as an integer, the value goes through
            // UploadHelper.ExtractAndParseVendorId during upload, so it is not parsed as a plain
            // number.
            upload_field_set.AddField("Vendor Id", "", false, INTEGER_FIELD_TYPES, INTEGER, 0, 0, ValueRequiredTypes.Always);

            #endregion

            #region Attachment

            {
                // A fixed, optional set whose contents come from the base class. If the user marks
                // it ignored, no attachment is posted.
                var fs = upload_field_set.AddFieldSet("Attachment", ALL_FIELD_TYPES, false, ValueRequiredTypes.Never);
                GetAttachmentBuiltinUploadFields(context, connection_settings, upload_settings, fs);
            }

            #endregion

            #region Custom Fields

            {
                // The true flag is used only for sets built from template instances (Custom
                // Fields, Distributions, Splits, Transaction Code Values); fixed sets such as
                // Attachment and Payment pass false.
                var fs = upload_field_set.AddFieldSet("Custom Fields", ALL_FIELD_TYPES, true, ValueRequiredTypes.Never);
                AddCustomFieldTemplate(fs.Templates);
            }

            #endregion

            #region Distributions

            {
                // Distributions is always required, and its Distribution[n] children are added one
                // at a time by GetCustomUploadFields from the Distribution template registered
                // here.
                var fs = upload_field_set.AddFieldSet("Distributions", ALL_FIELD_TYPES, true, ValueRequiredTypes.Always);
                AddDistributionTemplate(fs.Templates);
            }

            #endregion

            #region Payment

            {
                // When this set is ignored, UploadDocumentAsync keeps the empty
                // CreateInvoicePaymentDetails it created and never reads these fields.
                var fs = upload_field_set.AddFieldSet("Payment", ALL_FIELD_TYPES, false, ValueRequiredTypes.Never);
                fs.AddField("Remit To", "", false, INTEGER_FIELD_TYPES, INTEGER, 0, 0, ValueRequiredTypes.Always);    // Integer
                fs.AddField("Payment Method", "", false, STRING_FIELD_TYPES, STRING, 0, 0, ValueRequiredTypes.Never, true);   // String (select from list)
                fs.AddField("Paid From", "", false, STRING_FIELD_TYPES, STRING, 0, 0, ValueRequiredTypes.Never);     // String
                fs.AddField("Hold Payment", "", false, BOOLEAN_FIELD_TYPES, BOOLEAN, 0, 0, ValueRequiredTypes.Never);  // Boolean
                fs.AddField("Create Separate Payment", "", false, BOOLEAN_FIELD_TYPES, BOOLEAN, 0, 0, ValueRequiredTypes.Never); // Boolean
            }

            #endregion

            return ActionResult.SuccessRefreshRequired;
        }

        /// <summary>
        /// This template is registered twice, under the invoice's Custom Fields and under each
        /// Distribution's Custom Fields. Both are read by CustomFieldFromFields, which matches
        /// these exact names.
        /// </summary>
        private IFieldSetDefinition AddCustomFieldTemplate(IFieldTemplates templates)
        {
            var fs = templates.AddFieldSet("Custom Field", ALL_FIELD_TYPES, false, ValueRequiredTypes.Never);
            fs.AddField("Field Name", "", false, STRING_FIELD_TYPES, STRING, 0, 0, ValueRequiredTypes.Never, true);
            fs.AddField("Value", "", false, STRING_FIELD_TYPES, STRING, 0, 0, ValueRequiredTypes.Never, true);
            fs.AddField("Comments", "", false, STRING_FIELD_TYPES, STRING, 0, 0, ValueRequiredTypes.Never);
            // The DATE constant is both this field's name and its type, and CustomFieldFromFields
            // switches on the same constant, so the name and the mapping stay in step.
            fs.AddField(DATE, "", false, DATE_FIELD_TYPES, DATE, 0, 0, ValueRequiredTypes.Never);
            return fs;
        }

        /// <summary>
        /// The Splits and Custom Fields names here must match the FieldSets lookups in
        /// DistributionFromFields, or those lookups will not find the nested sets.
        /// </summary>
        private IFieldSetDefinition AddDistributionTemplate(IFieldTemplates templates)
        {
            var fs = templates.AddFieldSet("Distribution", ALL_FIELD_TYPES, false, ValueRequiredTypes.Never);
            fs.AddField("Account Number", "", false, STRING_FIELD_TYPES, STRING, 0, 0, ValueRequiredTypes.Never);
            fs.AddField("Amount", "", false, CURRENCY_FIELD_TYPES, CURRENCY, 0, 0, ValueRequiredTypes.Never);
            fs.AddField("Description", "", false, STRING_FIELD_TYPES, STRING, 0, 0, ValueRequiredTypes.Never);
            // Defaults to the description of Debit, which DistributionFromFields turns back into
            // DistributionTypeCode with EnumUtil.GetValue.
            fs.AddField("Type Code", EnumUtil.GetDescription(DistributionTypeCode.Debit), false, STRING_FIELD_TYPES, STRING, 0, 0, ValueRequiredTypes.Never);
            {
                // Each distribution requires a Splits set, whose Split[n] children are added by
                // GetCustomUploadFields once the parent is recognised by its Distribution
                // template.
                var distribution_fieldset = fs.AddFieldSet("Splits", ALL_FIELD_TYPES, true, ValueRequiredTypes.Always);
                AddDistributionSplitTemplate(distribution_fieldset.Templates);
            }
            {
                var distribution_fieldset = fs.AddFieldSet("Custom Fields", ALL_FIELD_TYPES, true, ValueRequiredTypes.Never);
                AddCustomFieldTemplate(distribution_fieldset.Templates);
            }
            return fs;
        }

        private IFieldSetDefinition AddDistributionSplitTemplate(IFieldTemplates templates)
        {
            var fs = templates.AddFieldSet("Split", ALL_FIELD_TYPES, false, ValueRequiredTypes.Never);
            fs.AddField("Account Class", "", false, STRING_FIELD_TYPES, STRING, 0, 0, ValueRequiredTypes.Never);
            fs.AddField("Amount", "", false, CURRENCY_FIELD_TYPES, CURRENCY, 0, 0, ValueRequiredTypes.Never);
            fs.AddField("Percent", "", false, DECIMAL_FIELD_TYPES, DECIMAL, 0, 0, ValueRequiredTypes.Never);
            // Project Id is a string because DistributionSplitFromFields extracts the number from
            // a formatted value rather than parsing it directly.
            fs.AddField("Project Id", "", false, STRING_FIELD_TYPES, STRING, 0, 0, ValueRequiredTypes.Never);
            {
                var fieldset = fs.AddFieldSet("Transaction Code Values", ALL_FIELD_TYPES, true, ValueRequiredTypes.Never);
                AddTransactionCodeValueTemplate(fieldset.Templates);
            }
            return fs;
        }

        private IFieldSetDefinition AddTransactionCodeValueTemplate(IFieldTemplates templates)
        {
            // BrowseStaticFieldValue looks for this template name through Definition.TemplateName,
            // and TransactionCodeValueFromFields later resolves the chosen Name to an id.
            var fs = templates.AddFieldSet("Transaction Code Value", ALL_FIELD_TYPES, false, ValueRequiredTypes.Never);
            fs.AddField("Name", "", false, STRING_FIELD_TYPES, STRING, 0, 0, ValueRequiredTypes.Never, true);
            fs.AddField("Value", "", false, STRING_FIELD_TYPES, STRING, 0, 0, ValueRequiredTypes.Never, true);
            return fs;
        }

        /// <summary>
        /// Adds one new child instance each time it is called on a Distributions or Splits set and
        /// asks the host to refresh. Any other set gets Success with nothing added.
        /// </summary>
        public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
        {
            try
            {
                // Only the root-level Distributions set gets new instances here; a Distributions
                // set elsewhere falls through.
                if (current_field_set.Name == "Distributions" && current_field_set.Parent == current_field_set.Root)
                {
                    // Add some custom field sets based on the template
                    var template = custom_fields.Templates.FieldSets["Distribution"];
                    // The suffix is the set's current Count plus one, so a set with Count 2 gets
                    // Distribution[3].
                    var name = $"Distribution[{current_field_set.Count + 1}]";
                    custom_fields.AddFieldSet(name, template);
                    return ActionResult.SuccessRefreshRequired;
                }
                else if (current_field_set.Name == "Splits" && current_field_set.Parent.Definition.TemplateName == "Distribution")
                {
                    // Add some custom field sets based on the template
                    var template = custom_fields.Templates.FieldSets["Split"];
                    // Numbering is per Splits set, so each distribution starts its own splits at
                    // Split[1].
                    var name = $"Split[{current_field_set.Count + 1}]";
                    custom_fields.AddFieldSet(name, template);
                    return ActionResult.SuccessRefreshRequired;
                }
                else return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Exception, ex);
                context.LogUserErrorMessage("GetCustomUploadFields Ex: " + ex.Message);
                return ActionResult.OperationFailed;
            }
        }

        /// <summary>
        /// Blocks until the async upload finishes. Exceptions from any step, including a
        /// transaction code that cannot be found during mapping, are logged, shown to the user and
        /// returned as OperationFailed.
        /// </summary>
        public ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            try
            {
                var task = UploadDocumentAsync(context, connection_settings, upload_settings, upload_field_set, document_path, index_file_path, document_references, document_info);
                return task.GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Exception, ex);
                context.LogUserErrorMessage("UploadDocument Ex: " + ex.Message);
                return ActionResult.OperationFailed;
            }
        }

        /// <summary>
        /// Works in a fixed order: header fields, payment, distributions, invoice custom fields,
        /// invoice creation, attachment, record reference. Because the attachment needs the new
        /// record id, it is posted only after CreateInvoiceAsync has already created the invoice.
        /// </summary>
        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            using (var client = _connector.CreateClientApi<AccountsPayableApi>(context, connection_settings))
            {
                context.LogDebugMessage(LogLevel.Debug, "Processing header fields");
                var doc = new CreateInvoice();
                // Payment details start as an empty object, so the invoice carries a non-null
                // value even when the Payment set is ignored.
                doc.PaymentDetails = new CreateInvoicePaymentDetails();
                foreach (var field in upload_field_set.Fields)
                {
                    context.LogDebugMessage(LogLevel.Debug, $"{field.Name} = '{field.Value}'");
                    // Only the part after the last colon is used. For "A:Amount" this gives
                    // "Amount"; with no colon, LastIndexOf returns -1 and the whole name is kept.
                    var fieldname = field.Name.Substring(field.Name.LastIndexOf(":") + 1);
                    switch (fieldname)
                    {
                        case "Amount":
                            // The currency value is converted to double because that is the type
                            // the invoice model takes.
                            doc.Amount = (double)StringConverter.ConvertToCurrency(field.Value);
                            break;
                        case "Approval Status":
                            doc.ApprovalStatus = EnumUtil.GetValue<CreateInvoiceApprovalStatus>(field.Value);
                            break;
                        case "Description":
                            doc.Description = field.Value;
                            break;
                        case "Due Date":
                            doc.DueDate = StringConverter.ConvertToDate(field.Value);
                            break;
                        case "Invoice Date":
                            doc.InvoiceDate = StringConverter.ConvertToDate(field.Value);
                            break;
                        case "Invoice Number":
                            doc.InvoiceNumber = field.Value;
                            break;
                        case "Post Date":
                            doc.PostDate = StringConverter.ConvertToDate(field.Value);
                            break;
                        case "Post Status":
                            doc.PostStatus = EnumUtil.GetValue<CreateInvoicePostStatus>(field.Value);
                            break;
                        case "Vendor Id":
                            // Extract the vendor number from the field (accounting for "{id} - Name" formats)
                            doc.VendorId = UploadHelper.ExtractAndParseVendorId(field.Value);
                            break;
                        // Names not listed above, including any Attachment or nested set names
                        // that turn up in Fields, are ignored.
                        default:
                            break;
                    }
                }

                if (!upload_field_set.FieldSets["Payment"].IsIgnored)
                {
                    doc.PaymentDetails = PaymentDetailsFromFields(context, upload_field_set.FieldSets["Payment"]);
                }

                context.LogDebugMessage(LogLevel.Debug, "Processing distribution fields");
                // Each Distribution[n] instance is mapped by DistributionFromFields. The client is
                // captured so that transaction code names deep in the splits can be resolved to
                // ids before the invoice is sent.
                doc.Distributions = upload_field_set.FieldSets["Distributions"].ReadAsObjectCollection(context, "Distribution", (log, source) => DistributionFromFields(log, client, source));

                context.LogDebugMessage(LogLevel.Debug, "Processing custom fields");
                doc.CustomFields = upload_field_set.FieldSets["Custom Fields"].ReadAsObjectCollection(context, "Custom Field", (log, source) => CustomFieldFromFields(log, source));

                context.LogDebugMessage(LogLevel.Debug, "Creating invoice");
                // ConfigureAwait(false) keeps the continuation off the caller's context, since
                // UploadDocument blocks on this task.
                var response = await client.CreateInvoiceAsync(doc).ConfigureAwait(false);

                var fs_attachment = upload_field_set.FieldSets["Attachment"];
                if (fs_attachment.IsIgnored) context.LogDebugMessage(LogLevel.Debug, "Skipping '" + fs_attachment.Name + "', field set is ignored");
                else
                {
                    // Post Attachments
                    var info = new System.IO.FileInfo(document_path);
                    var content_type = context.DocumentTools.ExtensionToMimeType(info.Extension);
                    await PostAttachmentAsync(context, client, fs_attachment, info, content_type, response.RecordId.Value).ConfigureAwait(false);
                }

                // The new record id becomes a Meta reference named RECORDID, with the same string
                // used for all three value arguments.
                document_references.Add("RECORDID", "Record ID", response.RecordId.ToString(), response.RecordId.ToString(), response.RecordId.ToString(), DocumentReferenceTypes.Meta);
                return ActionResult.SuccessRefreshRequired;
            }
        }

        #region Object Mapping

        /// <summary>
        /// Maps the built-in fields of one Distribution instance, then its nested Splits and Custom
        /// Fields sets. It uses the same last-colon name rule as the invoice header.
        /// </summary>
        private static Distribution DistributionFromFields(ILogger logger, AccountsPayableApi client, IFieldSet distribution_fields)
        {
            var result = new Distribution();
            foreach (var field in distribution_fields.Fields)
            {
                logger.LogDebugMessage(LogLevel.Debug, $"{field.Name} = '{field.Value}'");
                var fieldname = field.Name.Substring(field.Name.LastIndexOf(":") + 1);
                switch (fieldname)
                {
                    case "Account Number":
                        result.AccountNumber = UploadHelper.ExtractAccountNumber(field.Value); //(the form value is formatted as {id} - Name; the action needs to extract the value)
                        break;
                    case "Amount":
                        result.Amount = (double)StringConverter.ConvertToCurrency(field.Value);
                        break;
                    case "Description":
                        result.Description = field.Value;
                        break;
                    case "Type Code":
                        result.TypeCode = EnumUtil.GetValue<DistributionTypeCode>(field.Value);
                        break;
                }
            }

            // Splits are mapped through DistributionSplitFromFields with the same client, so each
            // split's transaction code values are resolved here.
            logger.LogDebugMessage(LogLevel.Debug, "Processing distribution splits");
            result.DistributionSplits = distribution_fields.FieldSets["Splits"].ReadAsObjectCollection(logger, "Split", (log, source) => DistributionSplitFromFields(log, client, source));

            logger.LogDebugMessage(LogLevel.Debug, "Processing custom fields");
            result.CustomFields = distribution_fields.FieldSets["Custom Fields"].ReadAsObjectCollection(logger, "Custom Field", (log, source) => CustomFieldFromFields(log, source));

            return result;
        }

        /// <summary>
        /// Maps one Split instance. Amount and Percent are both converted to double, and nested
        /// transaction code values are mapped last.
        /// </summary>
        private static DistributionSplit DistributionSplitFromFields(ILogger logger, AccountsPayableApi client, IFieldSet split_fields)
        {
            var result = new DistributionSplit();
            foreach (var field in split_fields.Fields)
            {
                logger.LogDebugMessage(LogLevel.Debug, $"{field.Name} = '{field.Value}'");
                var fieldname = field.Name.Substring(field.Name.LastIndexOf(":") + 1);
                switch (fieldname)
                {
                    case "Account Class":
                        result.AccountClass = field.Value;
                        break;
                    case "Amount":
                        result.Amount = (double)StringConverter.ConvertToCurrency(field.Value);
                        break;
                    case "Percent":
                        result.Percent = (double)StringConverter.ConvertToDecimal(field.Value);
                        break;
                    case "Project Id":
                        // The extracted project number goes into UiProjectId rather than a plain
                        // project id property of the split.
                        result.UiProjectId = UploadHelper.ExtractProjectNumber(field.Value); // Project Field value formatted as {id} - Name; the action needs to extract the value
                        break;
                }
            }

            logger.LogDebugMessage(LogLevel.Debug, "Processing transaction code values");
            result.TransactionCodeValues = split_fields.FieldSets["Transaction Code Values"].ReadAsObjectCollection(logger, "Transaction Code Value", (log, source) => TransactionCodeValueFromFields(log, client, source));
            return result;
        }

        /// <summary>
        /// Reads Name and Value, then swaps the name for the matching cached transaction code id.
        /// When no code matches, it throws, and the whole upload fails before CreateInvoiceAsync
        /// runs.
        /// </summary>
        private static TransactionCodeValue TransactionCodeValueFromFields(ILogger logger, AccountsPayableApi client, IFieldSet source)
        {
            var result = new TransactionCodeValue();
            foreach (var field in source.Fields)
            {
                logger.LogDebugMessage(LogLevel.Debug, $"{field.Name} = '{field.Value}'");
                var fieldname = field.Name.Substring(field.Name.LastIndexOf(":") + 1);
                switch (fieldname)
                {
                    case "Name":
                        result.Name = field.Value;
                        break;
                    case "Value":
                        result.Value = field.Value;
                        break;
                }
            }

            // The match ignores case under the current culture, the same rule the browse form
            // uses, and takes the first match.
            var transaction_code = CachedLookups.GetTransactionCodes(client).FirstOrDefault(i => string.Equals(i.Name, result.Name, StringComparison.CurrentCultureIgnoreCase));
            if (transaction_code == null)
            {
                throw new Exception("Could not find transaction code '" + result.Name + "'");
            }
            result.Id = transaction_code.TransactionCodeId;
            return result;
        }

        /// <summary>
        /// Fills one custom field entry and skips empty values, so unset properties keep their
        /// defaults. Unlike the other mappers, it compares the full field.Name, so names must equal
        /// the template names exactly.
        /// </summary>
        private static CreateCustomField CustomFieldFromFields(ILogger logger, IFieldSet source)
        {
            var result = new CreateCustomField();
            foreach (var field in source.Fields)
            {
                if (!string.IsNullOrEmpty(field.Value))
                {
                    logger.LogDebugMessage(LogLevel.Debug, $"{field.Name} = '{field.Value}'");
                    switch (field.Name)
                    {
                        case "Comments":
                            {
                                result.Comments = field.Value;
                                break;
                            }
                        case DATE:
                            {
                                // A Date value is converted only when non-empty, so a blank date
                                // leaves result.Date at its default.
                                result.Date = StringConverter.ConvertToDate(field.Value);
                                break;
                            }
                        case "Field Name":
                            {
                                result.FieldName = field.Value;
                                break;
                            }
                        case "Value":
                            {
                                result.Value = field.Value;
                                break;
                            }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reads only the Payment set's built-in fields and skips empty values, so unset options
        /// stay at the defaults of a new CreateInvoicePaymentDetails.
        /// </summary>
        private static CreateInvoicePaymentDetails PaymentDetailsFromFields(IContext context, IFieldSet payment_fields)
        {
            var result = new CreateInvoicePaymentDetails();
            foreach (var field in payment_fields.BuiltinFields)
            {
                if (!string.IsNullOrEmpty(field.Value))
                {
                    context.LogDebugMessage(LogLevel.Debug, $"{field.Name} = '{field.Value}'");
                    switch (field.Name)
                    {
                        case "Remit To":
                            {
                                // Remit To is an integer address id wrapped in RemitToAddressId.
                                result.RemitTo = new RemitToAddressId { AddressId = StringConverter.ConvertToInteger(field.Value) };
                                break;
                            }
                        case "Payment Method":
                            {
                                // The stored text is an enum description chosen from the Payment
                                // Methods list, converted back with EnumUtil.GetValue.
                                result.PaymentMethod = EnumUtil.GetValue<CreateInvoicePaymentDetailsPaymentMethod>(field.Value);
                                break;
                            }
                        case "Paid From":
                            {
                                result.PaidFrom = field.Value;
                                break;
                            }
                        case "Hold Payment":
                            {
                                result.HoldPayment = StringConverter.ConvertToBoolean(field.Value);
                                break;
                            }
                        case "Create Separate Payment":
                            {
                                result.CreateSeparatePayment = StringConverter.ConvertToBoolean(field.Value);
                                break;
                            }
                    }
                }
            }
            return result;
        }

        #endregion
    }
}
