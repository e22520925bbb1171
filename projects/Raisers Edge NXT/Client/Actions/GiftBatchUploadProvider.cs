/*
 * Turns one filled-in field set plus a document file into a single gift record on a remote
 * fundraising API. GetBuiltinUploadFields declares the header fields and the nested sets (batch,
 * custom fields, splits, receipts, recurring schedule, payments, attachment, acknowledgements).
 * The upload code later looks these up by the same string constants. BrowseStaticFieldValue lets
 * the user pick values for some of those fields from search windows or choice lists, using API
 * clients built fresh for each call. UploadDocument blocks on UploadDocumentAsync, which fills a
 * Gift from the header fields, resolves a batch, parses the repeating sets, creates the gift, and
 * then posts custom fields and an attachment against the new gift id. Failures are logged, shown
 * to the user and returned as UserAborted rather than thrown.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.GiftBatchApi;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Virtualisation;
using PriraTor.Connectors.RaisersEdgeNxt.Shared;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Core.DocumentInfo;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.Shared.Core;
using PriraTor.Connectors.Shared.Core.Collections;
using PriraTor.Connectors.Shared.Core.IO.Windows;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using FileInfo = System.IO.FileInfo;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions
{
    /// <summary>
    /// Keeps only the connector as instance state. Every public call builds its own
    /// ApiClientFactory and disposes the clients it opens, so no client or response is carried from
    /// one call to the next.
    /// </summary>
    internal class GiftBatchUploadProvider : IUploadDocument
    {
        #region Field Types

        /// <summary>
        /// Type names offered to the upload designer. The same strings serve both as entries in the
        /// allowed-type lists and as each field's default type, so a built-in field's default
        /// always appears in its own allowed list.
        /// </summary>
        private const string BOOLEAN_FIELD_TYPE = "Boolean";
        private const string CURRENCY_FIELD_TYPE = "Currency";
        private const string DATE_FIELD_TYPE = "Date";
        private const string FUZZY_DATE_FIELD_TYPE = "Fuzzy Date";
        private const string INTEGER_FIELD_TYPE = "Integer";
        private const string STRING_FIELD_TYPE = "String";

        /// <summary>
        /// The full list, given to every field set and template as a whole and to the custom field
        /// Value. Through AvailableFieldTypes it also applies to fields the user adds by name.
        /// </summary>
        private static string[] COMMON_FIELD_TYPES = new[]
        {
            STRING_FIELD_TYPE,
            BOOLEAN_FIELD_TYPE,
            CURRENCY_FIELD_TYPE,
            DATE_FIELD_TYPE,
            FUZZY_DATE_FIELD_TYPE,
            INTEGER_FIELD_TYPE
        };

        /// <summary>
        /// Each single-entry array pins a built-in field to one type. It is passed together with
        /// the matching constant as the default, so the allowed list and the default cannot
        /// disagree.
        /// </summary>
        private static string[] BOOLEAN_ONLY_FIELD_TYPES = new[]
        {
            BOOLEAN_FIELD_TYPE
        };

        private static string[] CURRENCY_ONLY_FIELD_TYPES = new[]
        {
            CURRENCY_FIELD_TYPE
        };

        private static string[] DATE_ONLY_FIELD_TYPES = new[]
        {
            DATE_FIELD_TYPE
        };

        private static string[] FUZZY_DATE_ONLY_FIELD_TYPES = new[]
        {
            FUZZY_DATE_FIELD_TYPE
        };

        private static string[] INTEGER_ONLY_FIELD_TYPES = new[]
        {
            INTEGER_FIELD_TYPE
        };

        private static string[] STRING_ONLY_FIELD_TYPES = new[]
        {
            STRING_FIELD_TYPE
        };

        #endregion Field Types

        /// <summary>
        /// Handed to every ApiClientFactory so clients are built for this connector; it is set once
        /// in the constructor and never replaced.
        /// </summary>
        private readonly Connector _connector;

        public GiftBatchUploadProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Returning true without adding anything means this upload has no settings of its own.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            // No settings
            return true;
        }

        /// <summary>
        /// Builds the field tree for the designer: header fields on the root, then named child
        /// sets, some with templates for repeating entries. BrowseStaticFieldValue and the upload
        /// and parse methods find these fields by the same constant strings. To rename a field,
        /// change the constant so all three stay matched, rather than editing a literal in one
        /// place.
        /// </summary>
        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings,
            ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            // Arbitrary field names are allowed, so users can add fields that this code never
            // reads. The parse switches send those to their default case, and the attachment
            // methods log them but ignore them.
            upload_field_set.AvailableFieldTypes = COMMON_FIELD_TYPES;
            upload_field_set.AllowArbitraryFieldNameEntry = true;

            #region Gift - Field Definitions

            upload_field_set.AddField(HeaderFields.CONSTITUENT_ID, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0,
                255, ValueRequiredTypes.Browse, true);

            upload_field_set.AddField(HeaderFields.GIFT_ID, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0,
                255, ValueRequiredTypes.None);

            // The field is registered under DATE_FIELD_TYPE, whose text "Date" equals
            // HeaderFields.DATE, the name the upload switch matches for the gift date. Changing
            // either constant alone would stop the gift date from being set.
            upload_field_set.AddField(DATE_FIELD_TYPE, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 0);

            upload_field_set.AddField(HeaderFields.AMOUNT, "", false, CURRENCY_ONLY_FIELD_TYPES, CURRENCY_FIELD_TYPE, 0,
                0, ValueRequiredTypes.Browse);

            upload_field_set.AddField(HeaderFields.TYPE, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255,
                ValueRequiredTypes.Browse, true);

            upload_field_set.AddField(HeaderFields.SUBTYPE, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0,
                255, ValueRequiredTypes.None, true);

            upload_field_set.AddField(HeaderFields.IS_ANONYMOUS, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE,
                0, 0);

            upload_field_set.AddField(HeaderFields.POST_STATUS, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0,
                255, ValueRequiredTypes.Optional, true);

            upload_field_set.AddField(HeaderFields.POST_DATE, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255,
                ValueRequiredTypes.Optional);

            upload_field_set.AddField(HeaderFields.ORIGIN_SOURCE_ID, "", false, STRING_ONLY_FIELD_TYPES,
                STRING_FIELD_TYPE, 0, 0);

            upload_field_set.AddField(HeaderFields.REFERENCE, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0,
                255, ValueRequiredTypes.None);

            #endregion Gift - Field Definitions

            #region Batch - Field Set Definitions
            
            // Batch is a single, non-repeating set. ProcessBatchFields reads it by the BatchFields
            // names, and the set is used at all only when Batch Number is non-blank.
            IFieldSetDefinition batch_field_set = upload_field_set.AddFieldSet(HeaderFields.BATCH, COMMON_FIELD_TYPES, false);

            batch_field_set.AddField(BatchFields.BATCH_NUMBER, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 50,
                ValueRequiredTypes.None, true);

            batch_field_set.AddField(BatchFields.BATCH_DESCRIPTION, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255,
                ValueRequiredTypes.None);

            batch_field_set.AddField(BatchFields.EXPECTED_BATCH_TOTAL, "", false, CURRENCY_ONLY_FIELD_TYPES, CURRENCY_FIELD_TYPE, 0, 0,
                ValueRequiredTypes.None);

            batch_field_set.AddField(BatchFields.EXPECTED_NUMBER, "", false, INTEGER_ONLY_FIELD_TYPES, INTEGER_FIELD_TYPE, 0, 0,
                ValueRequiredTypes.None);

            #endregion Batch - Field Set Definitions

            #region Custom Fields - Field Set Definitions

            // Custom Field Templates
            IFieldSetDefinition cf_field_set = upload_field_set.AddFieldSet(HeaderFields.CUSTOM_FIELDS, COMMON_FIELD_TYPES, true);
            // Every set declared with true as the third argument is also given a template here.
            // ParseCustomFields parses only sub-sets made from this template and skips others with
            // a warning.
            IFieldSetDefinition cf_template = cf_field_set.Templates.AddFieldSet(TemplateNames.CUSTOM_FIELD, COMMON_FIELD_TYPES, false);

            // Custom Fields
            cf_template.AddField(CustomFieldFields.CATEGORY, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255,
                ValueRequiredTypes.None, true);

            cf_template.AddField(CustomFieldFields.DATE, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.None);

            cf_template.AddField(CustomFieldFields.COMMENTS, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 50, 50,
                ValueRequiredTypes.None);

            // Value is the only template field that allows every common type, with String as the
            // default. ParseCustomFieldFields copies it as text with no conversion.
            cf_template.AddField(CustomFieldFields.VALUE, "", false, COMMON_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255,
                ValueRequiredTypes.None);

            #endregion Custom Fields - Field Set Definitions

            #region Gift Splits - Field Set Definitions

            // Gift Split Field Set
            IFieldSetDefinition gs_field_set = upload_field_set.AddFieldSet(HeaderFields.GIFT_SPLITS, COMMON_FIELD_TYPES, true,
                ValueRequiredTypes.Browse);

            // Gift Split Field Set Templates
            IFieldSetDefinition gs_template = gs_field_set.Templates.AddFieldSet(TemplateNames.GIFT_SPLIT, COMMON_FIELD_TYPES, false);

            // Gift Split Fields
            gs_template.AddField(SplitFields.AMOUNT, "", false, CURRENCY_ONLY_FIELD_TYPES, CURRENCY_FIELD_TYPE, 0, 255,
                ValueRequiredTypes.None);

            // Appeal, Campaign, Fund and Package are picked through search windows in
            // BrowseStaticFieldValue, which store the selected record's id. ParseGiftSplitFields
            // then copies these ids into the split's id properties.
            gs_template.AddField(SplitFields.APPEAL, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.None, true);

            gs_template.AddField(SplitFields.CAMPAIGN, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.None, true);

            gs_template.AddField(SplitFields.FUND, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.None, true);

            gs_template.AddField(SplitFields.PACKAGE, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.None, true);

            // Default Gift Split Field Set (for new empty uploads)
            gs_field_set.AddFieldSet("Gift Split 1", gs_template);

            #endregion Gift Splits - Field Set Definitions

            #region Receipts - Field Set Definitions

            // Receipts
            IFieldSetDefinition r_field_set = upload_field_set.AddFieldSet(HeaderFields.RECEIPTS, COMMON_FIELD_TYPES, true);
            // Receipt Amount is declared as a String field, but ParseReceiptFields passes its text
            // through the currency converter. The entry must therefore be text that converter can
            // read.
            IFieldSetDefinition r_template = r_field_set.Templates.AddFieldSet(TemplateNames.RECEIPT, COMMON_FIELD_TYPES, false);

            r_template.AddField(GiftReceiptFields.AMOUNT, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0,
                ValueRequiredTypes.None);

            r_template.AddField(GiftReceiptFields.DATE, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 0,
                ValueRequiredTypes.None);

            // Status values come from GiftReceiptStatus.All in the browse form. A status of
            // exactly DONOTRECEIPT makes ParseReceiptFields drop any receipt date.
            r_template.AddField(GiftReceiptFields.STATUS, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 20,
                ValueRequiredTypes.None, true);
            
            #endregion Receipts - Field Set Definitions

            #region Scheduled Gifts - Field Set Definitions

            // Scheduled Gift - Recurring Gift Schedule
            IFieldSetDefinition rgs_field_set = upload_field_set.AddFieldSet(HeaderFields.RECURRING_GIFT_SCHEDULE, COMMON_FIELD_TYPES, false);

            // The schedule is a single set read through BuiltinFieldSets by
            // ParseRecurringGiftScheduleOrNull. When the set is not ignored, a schedule object is
            // sent even if all three of these fields are left blank.
            rgs_field_set.AddField(RecurringGiftScheduleFields.START_DATE, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 0,
                ValueRequiredTypes.Optional);

            rgs_field_set.AddField(RecurringGiftScheduleFields.FREQUENCY, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0,
                ValueRequiredTypes.Optional, true);

            rgs_field_set.AddField(RecurringGiftScheduleFields.END_DATE, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 0,
                ValueRequiredTypes.None);

            #endregion Scheduled Gifts - Field Set Definitions

            #region Payments - Field Set Definitions

            // Payments
            IFieldSetDefinition pay_field_set = upload_field_set.AddFieldSet(HeaderFields.PAYMENTS, COMMON_FIELD_TYPES, true,
                ValueRequiredTypes.Browse);
            // Each Payment sub-set becomes one Payment in the gift's Payments list.
            // ParsePaymentFields only reads sub-sets whose template name matches this one.
            IFieldSetDefinition pay_template = pay_field_set.Templates.AddFieldSet(TemplateNames.PAYMENT, COMMON_FIELD_TYPES, false);

            pay_template.AddField(PaymentFields.BBPS_CONFIGURATION_ID, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0,
                ValueRequiredTypes.None);

            pay_template.AddField(PaymentFields.BBPS_TRANSACTION_ID, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0,
                ValueRequiredTypes.None);

            pay_template.AddField(PaymentFields.ACCOUNT_TOKEN, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0,
                ValueRequiredTypes.None);

            // This is the only fuzzy-date field. ParsePaymentFields still parses the entry as a
            // full date and then builds the FuzzyDate from its year, month and day.
            pay_template.AddField(PaymentFields.CHECK_DATE, "", false, 
                FUZZY_DATE_ONLY_FIELD_TYPES, FUZZY_DATE_FIELD_TYPE, 0, 0, ValueRequiredTypes.None);

            pay_template.AddField(PaymentFields.CHECK_NUMBER, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 20,
                ValueRequiredTypes.None);

            // Payment Method and Reason are picked from the PaymentMethods and ReasonCodes lists
            // in the browse form; both are sent as the chosen text.
            pay_template.AddField(PaymentFields.PAYMENT_METHOD, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255,
                ValueRequiredTypes.Browse, true);

            pay_template.AddField(PaymentFields.REASON, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0,
                ValueRequiredTypes.None, true);

            pay_template.AddField(PaymentFields.REJECTION_DETAILS, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255,
                ValueRequiredTypes.None);

            // Default Payment Field Set (for new empty uploads)
            pay_field_set.AddFieldSet("Payment 1", pay_template);

            #endregion Payments - Field Set Definitions

            #region Attachments - Field Set Definitions

            // Attachments
            IFieldSetDefinition a_field_set = upload_field_set.AddFieldSet(HeaderFields.ATTACHMENT, COMMON_FIELD_TYPES, false);

            // Attachment is a single set. Its Type value decides in UploadDocumentAsync whether
            // the document file is uploaded (Physical) or only a URL is linked (Link).
            a_field_set.AddField(AttachmentFields.Name, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.None);

            a_field_set.AddField(AttachmentFields.Tags, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.None, true);

            a_field_set.AddField(AttachmentFields.Type, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.None, true);

            // The Url constant has the text "Link URL", so that is the field name the user sees
            // and the name PostLinkAttachmentAsync matches when reading it.
            a_field_set.AddField(AttachmentFields.Url, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.None);

            #endregion Attachments - Field Set Definitions

            #region Acknowledgements - Field Set Definitions

            // Acknowledgements
            IFieldSetDefinition acks_field_set = upload_field_set.AddFieldSet(HeaderFields.ACKNOWLEDGEMENTS, COMMON_FIELD_TYPES, true);
            // Each Acknowledgement sub-set becomes one Acknowledgement on the gift, after
            // ParseAcknowledgementFields applies the status rules to letter and date.
            IFieldSetDefinition ack_template = acks_field_set.Templates.AddFieldSet(TemplateNames.ACKNOWLEDGEMENT, COMMON_FIELD_TYPES, false);

            // Status is picked from AcknowledgementStatus.All. DONOTACKNOWLEDGE and
            // NEEDSACKNOWLEDGEMENT later clear the letter and/or date that were entered with it.
            ack_template.AddField(AcknowledgementFields.STATUS, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0,
                ValueRequiredTypes.Browse, true);

            ack_template.AddField(AcknowledgementFields.LETTER, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0,
                ValueRequiredTypes.None);

            ack_template.AddField(AcknowledgementFields.DATE, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 0,
                ValueRequiredTypes.None);

            #endregion Acknowledgements - Field Set Definitions
            
            // Success is returned unconditionally; all definitions above are added without checks.
            return ActionResult.Success;
        }

        /// <summary>
        /// No fields depend on live data, so None is returned and custom_fields is left untouched.
        /// </summary>
        public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings,
            ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
        {
            return ActionResult.None;
        }

        /// <summary>
        /// Picks the chooser from where the field sits: the root set, a top-level set found by name
        /// whose parent is the root, or a repeating sub-set found by its template name. A chosen
        /// value goes into field_value with Success. A cancelled search window falls through to
        /// None, and any exception becomes UserAborted with a message shown to the user.
        /// </summary>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings,
            ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            try
            {
                // The factory is built from the connection settings passed in on every browse, so
                // each picker queries the connection as it is configured at that moment.
                ApiClientFactory api_client_factory = new ApiClientFactory(context, _connector, connection_settings);

                // Only the root set is its own Root, so this branch handles the header fields and
                // nothing nested.
                if (current_field_set.Root == current_field_set)
                {
                    switch (field_name)
                    {
                        case HeaderFields.CONSTITUENT_ID:
                        {
                            Windows.ConstituentSearchWindow window = new Windows.ConstituentSearchWindow(context.Logger, api_client_factory);
                            // ShowDialog returns a nullable bool, and only an explicit true counts
                            // as a choice. False or null leaves field_value unchanged and breaks
                            // out, ending in None.
                            bool? show = window.ShowDialog();

                            if (show == true)
                            {
                                context.Logger.LogInformation("Selected Constituent ID = " + window.SelectedItem.Id);
                                field_value = window.SelectedItem.Id;

                                return ActionResult.Success;
                            }
                        }
                            break;

                        case HeaderFields.TYPE:
                            // field_value is both the current selection passed in and the out
                            // target. An out argument is always assigned by the callee, so
                            // whatever the form writes replaces the field value. The form's result
                            // is returned as is.
                            return context.GetService<IFormTools>().ShowChooseFromListForm(
                                "Gift Type",
                                "",
                                GiftTypes.All, 
                                field_value,
                                out field_value,
                                owner_handle: context.OwnerWindowHandle);

                        case HeaderFields.SUBTYPE:
                        {
                            // The client lives only for this lookup and is disposed when the block
                            // ends, after the subtype list has been fetched.
                            using (GiftClient gift_client = api_client_factory.CreateGiftClient())
                            {
                                context.Logger.LogInformation("Getting gift subtypes");

                                // Task.Run runs the async call on the thread pool and .Result
                                // blocks until it ends. A failure arrives as an
                                // AggregateException, which the first catch below unwraps for the
                                // message.
                                ApiCollection<string> response =
                                    Task.Run(async () =>
                                        await gift_client.GiftsubtypesAsync().ConfigureAwait(false)
                                    ).Result;

                                return context.GetService<IFormTools>().ShowChooseFromListForm(
                                    "Gift Subtype",
                                    "",
                                    response.Value,
                                    field_value,
                                    out field_value,
                                    owner_handle: context.OwnerWindowHandle);
                            }
                        }
                        case HeaderFields.POST_STATUS:
                            return context.GetService<IFormTools>().ShowChooseFromListForm(
                                "Post Status Type",
                                "",
                                PostStatusTypes.All,
                                field_value,
                                out field_value,
                                owner_handle: context.OwnerWindowHandle);
                    }
                }
                else if (current_field_set.Name == "Batch" && current_field_set.Parent == current_field_set.Root)
                {
                    // Reached only for the Batch set directly under the root; the literal has the
                    // same text as BatchFields.BATCH_NUMBER. The batch number is stored rather
                    // than a record id, because ProcessBatchFields looks the batch up by number.
                    if (field_name == "Batch Number")
                    {
                        Windows.GiftBatchSearchWindow window = new Windows.GiftBatchSearchWindow(context.Logger, api_client_factory);
                        bool? show = window.ShowDialog();

                        if (show == true)
                        {
                            context.Logger.LogInformation("Selected Gift Batch Number = " + window.SelectedItem.BatchNumber);
                            field_value = window.SelectedItem.BatchNumber;

                            return ActionResult.Success;
                        }
                    }
                }
                else if (current_field_set.Definition.TemplateName == TemplateNames.GIFT_SPLIT)
                {
                    using (FundraisingClient fundraising_client = api_client_factory.CreateFundraisingClient())
                    {
                        // Split sub-sets are recognised by template name, not by set name, so this
                        // works for any number of splits whatever each is called.
                        switch (field_name)
                        {
                            case SplitFields.APPEAL:
                            {
                                Windows.AppealSearchWindow window = new Windows.AppealSearchWindow(context.Logger, api_client_factory);
                                bool? show = window.ShowDialog();

                                if (show == true)
                                {
                                    context.Logger.LogInformation("Selected Appeal ID = " + window.SelectedItem.Id);
                                    field_value = window.SelectedItem.Id;

                                    return ActionResult.Success;
                                }
                            }
                                break;

                            case SplitFields.CAMPAIGN:
                            {
                                Windows.CampaignSearchWindow window = new Windows.CampaignSearchWindow(context.Logger, api_client_factory);
                                bool? show = window.ShowDialog();

                                if (show == true)
                                {
                                    context.Logger.LogInformation("Selected Campaign ID = " + window.SelectedItem.Id);
                                    field_value = window.SelectedItem.Id;

                                    return ActionResult.Success;
                                }
                            }
                                break;

                            case SplitFields.FUND:
                                {
                                    Windows.FundSearchWindow window = new Windows.FundSearchWindow(context.Logger, api_client_factory);
                                    bool? show = window.ShowDialog();

                                    if (show == true)
                                    {
                                        context.Logger.LogInformation("Selected Fund ID = " + window.SelectedItem.Id);
                                        field_value = window.SelectedItem.Id;

                                        return ActionResult.Success;
                                    }
                                }
                                break;

                            case SplitFields.PACKAGE:
                                {
                                    // Reads the Appeal already entered in the same split. When it
                                    // is non-empty the package search is limited to that one
                                    // appeal id; when it is blank the window opens without an
                                    // appeal filter.
                                    string appeal_id = current_field_set.Fields[SplitFields.APPEAL].Value;
                                    Windows.PackageSearchWindow window = new Windows.PackageSearchWindow(context.Logger, api_client_factory);

                                    if(!string.IsNullOrEmpty(appeal_id))
                                    {
                                        window.AppealIds = new[] { appeal_id };
                                    }

                                    bool? show = window.ShowDialog();

                                    if (show == true)
                                    {
                                        context.Logger.LogInformation("Selected Package ID = " + window.SelectedItem.Id);
                                        field_value = window.SelectedItem.Id;

                                        return ActionResult.Success;
                                    }
                                }
                                break;
                        }
                    }
                }
                else if (current_field_set.Definition.TemplateName == TemplateNames.PAYMENT)
                {
                    // Payment sub-sets are also matched by template name; both pickers write
                    // straight into field_value through the out argument, like the header cases.
                    switch (field_name)
                    {
                        case PaymentFields.PAYMENT_METHOD:
                            return context.GetService<IFormTools>().ShowChooseFromListForm(
                                "Payment Method",
                                "",
                                PaymentMethods.All,
                                field_value,
                                out field_value,
                                owner_handle: context.OwnerWindowHandle);

                        case PaymentFields.REASON:
                            return context.GetService<IFormTools>().ShowChooseFromListForm(
                                "Reason Code",
                                "",
                                ReasonCodes.All,
                                field_value,
                                out field_value,
                                owner_handle: context.OwnerWindowHandle);
                    }
                }
                else if (current_field_set.Definition.TemplateName == TemplateNames.RECEIPT)
                {
                    if (field_name == GiftReceiptFields.STATUS)
                    {
                        return context.GetService<IFormTools>().ShowChooseFromListForm(
                                "Receipt Status",
                                "",
                                GiftReceiptStatus.All,
                                field_value,
                                out field_value,
                                owner_handle: context.OwnerWindowHandle);
                    }
                }
                else if (current_field_set.Definition.TemplateName == TemplateNames.CUSTOM_FIELD)
                {
                    // The literal has the same text as CustomFieldFields.CATEGORY, the name
                    // declared on the Custom Field template.
                    if (field_name == "Category")
                    {
                        using (GiftClient gift_client = api_client_factory.CreateGiftClient())
                        {
                            context.Logger.LogInformation("Getting custom field categories");

                            // Only category names are offered. The call is awaited through
                            // Task.Run and .Result before the client is disposed, and Select then
                            // projects the fetched Value lazily as the form enumerates it.
                            IEnumerable<string> categories = Task.Run(() =>
                                    gift_client.GiftcustomfieldcategoriesAsync()
                                ).Result.Value
                                .Select((CustomFieldCategory category) => category.Name);

                            // The form writes into a separate variable, and field_value is
                            // replaced only on Success. A cancelled choice therefore keeps the
                            // current category, and the method goes on to return None.
                            if (context.GetService<IFormTools>().ShowChooseFromListForm(
                                "Categories",
                                "",
                                categories,
                                field_value,
                                out var value,
                                owner_handle: context.OwnerWindowHandle) == ActionResult.Success)
                            {
                                field_value = value;
                                return ActionResult.Success;
                            }
                        }
                    }
                }
                else if (current_field_set.Definition.TemplateName == TemplateNames.ACKNOWLEDGEMENT)
                {
                    if (field_name == AcknowledgementFields.STATUS)
                    {
                        if (context.GetService<IFormTools>().ShowChooseFromListForm(
                                "Acknowledgement Status",
                                "",
                                AcknowledgementStatus.All,
                                field_value,
                                out var value,
                                owner_handle: context.OwnerWindowHandle) == ActionResult.Success)
                        {
                            field_value = value;
                            return ActionResult.Success;
                        }
                    }
                }
                else if (current_field_set.Name == "Attachment" && current_field_set.Parent == current_field_set.Root)
                {
                    if (field_name == AttachmentFields.Type)
                    {
                        if (context.GetService<IFormTools>().ShowChooseFromListForm(
                                "Attachment Types",
                                "",
                                AttachmentTypes.ALL,
                                field_value,
                                out var value,
                                owner_handle: context.OwnerWindowHandle) == ActionResult.Success)
                        {
                            field_value = value;
                            return ActionResult.Success;
                        }
                    }
                }
                else if (current_field_set.Name == "Recuring Gift Schedule" && current_field_set.Parent == current_field_set.Root)
                {
                    // The set name compared above has the same text as
                    // HeaderFields.RECURRING_GIFT_SCHEDULE, so this is the top-level schedule set;
                    // Frequency is picked from RecurringGiftFrequency.ALL.
                    if (field_name == RecurringGiftScheduleFields.FREQUENCY)
                    {
                        if (context.GetService<IFormTools>().ShowChooseFromListForm(
                                "Frequency",
                                "",
                                RecurringGiftFrequency.ALL,
                                field_value,
                                out var value,
                                owner_handle: context.OwnerWindowHandle) == ActionResult.Success)
                        {
                            field_value = value;
                            return ActionResult.Success;
                        }
                    }
                }

                // Reached when the field has no chooser, the set matched no branch, or the user
                // cancelled a search window or form.
                return ActionResult.None;
            }
            catch (AggregateException ae)
            {
                // Flatten merges nested AggregateExceptions, and InnerException takes the first
                // underlying failure, so the log and the user message show the real error instead
                // of the wrapper's text.
                Exception e = ae.Flatten().InnerException;

                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage("Browse failed - " + e.Message);
                // A failed browse is reported through the returned result, not by throwing, for
                // both wrapped and direct exceptions.
                return ActionResult.UserAborted;
            }
            catch (Exception e)
            {
                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage("Browse failed - " + e.Message);
                return ActionResult.UserAborted;
            }
        }

        /// <summary>
        /// Synchronous entry point of the upload interface. All work happens in
        /// UploadDocumentAsync, and this method only waits for it and turns any exception into
        /// UserAborted.
        /// </summary>
        public ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings,
            IFieldSet upload_field_set, string document_path, string index_file_path,
            IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            try
            {
                try
                {
                    // The async work runs on the thread pool and is waited on with Result. The
                    // inner exception is rethrown so the outer catch logs and reports the
                    // underlying failure, not the AggregateException.
                    return Task.Run(
                        async () => await UploadDocumentAsync(context, connection_settings, upload_settings,
                            upload_field_set, document_path, index_file_path, document_references, document_info)
                    ).Result;
                }
                catch (AggregateException ae)
                {
                    throw ae.Flatten().InnerException;
                }
            }
            catch (Exception e)
            {
                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage("Add gift failed - " + e.Message);
                // Covers every failure of the upload, including exceptions thrown after the gift
                // was created, such as an unreadable custom field date. In those cases the gift
                // already exists even though UserAborted is returned.
                return ActionResult.UserAborted;
            }
        }

        /// <summary>
        /// Order matters. Header fields and the batch id are resolved and the sub-collections
        /// parsed before the gift is sent. Custom fields and the attachment follow only after
        /// creation, because they need the new gift record id as their parent. Once the gift
        /// exists, later failures never remove it; they only change the result to UserAborted.
        /// </summary>
        private async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings,
            ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path,
            IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            ApiClientFactory api_client_factory = new ApiClientFactory(context, _connector, connection_settings);

            using (GiftClient gift_client = api_client_factory.CreateGiftClient())
            {
                Gift gift = new Gift();

                #region Process Header Fields

                // Only root fields with non-blank values are applied, so a whitespace-only entry
                // leaves the Gift property at its default. Unknown names, including fields the
                // user added, reach the default case and are ignored.
                foreach (ITargetField field in upload_field_set.Fields)
                {
                    if (!string.IsNullOrWhiteSpace(field.Value))
                    {
                        context.Logger.LogInformation($"Setting '{field.Name}' = '{field.Value}'");

                        switch (field.Name)
                        {
                            case HeaderFields.CONSTITUENT_ID:
                                gift.ConstituentId = field.Value;
                                break;

                            case HeaderFields.GIFT_ID:
                                gift.LookupId = field.Value;
                                break;

                            case HeaderFields.AMOUNT:
                                {
                                    // The text is converted to a decimal and then to double to
                                    // build the Currency. For example, "25.50", if the converter
                                    // accepts it, becomes 25.50m and then 25.5.
                                    decimal amount = StringConverter.ConvertToCurrency(field.Value);
                                    gift.Amount = new Currency(Convert.ToDouble(amount));
                                }
                                break;

                            case HeaderFields.DATE:
                                gift.Date = StringConverter.ConvertToDate(field.Value);
                                break;

                            case HeaderFields.TYPE:
                                gift.Type = field.Value;
                                break;

                            case HeaderFields.SUBTYPE:
                                gift.Subtype = field.Value;
                                break;

                            case HeaderFields.IS_ANONYMOUS:
                                // The boolean text is parsed by StringConverter; a conversion
                                // exception here ends the upload before any gift is sent.
                                gift.IsAnonymous = StringConverter.ConvertToBoolean(field.Value);
                                break;

                            case HeaderFields.POST_STATUS:
                                gift.PostStatus = field.Value;
                                break;

                            case HeaderFields.POST_DATE:
                                gift.PostDate = StringConverter.ConvertToDate(field.Value);
                                break;

                            case HeaderFields.REFERENCE:
                                gift.Reference = field.Value;
                                break;

                            case HeaderFields.ORIGIN_SOURCE_ID:
                                // The origin is sent as a JSON string with the fixed Name
                                // "PriraTor" and the entered value as SourceId. It is only set
                                // when an Origin Source Id is entered.
                                GiftOrigin go = new GiftOrigin
                                {
                                    Name = "PriraTor",
                                    SourceId = field.Value
                                };

                                string origin_json = go.ToJson();
                                context.Logger.LogDebug("Origin JSON = '{0}'", origin_json);
                                gift.Origin = go.ToJson();
                                break;
                            default:
                                break;
                        }
                    }
                }
#endregion Process Header Fields

                #region Process Batches
                
                // Stays null unless a batch is resolved below; a null or empty value later selects
                // the direct-create path instead of adding to a batch.
                string batch_record_id = null;
                
                // The batch is processed only when the Batch set is not ignored and a Batch Number
                // is entered.
                // ProcessBatchFields either finds a batch by number or creates one, and returns
                // its record id.
                IFieldSet batch_field_set = upload_field_set.FieldSets[HeaderFields.BATCH];
                if (!batch_field_set.IsIgnored  == true
                    && !string.IsNullOrWhiteSpace(batch_field_set.BuiltinFields[BatchFields.BATCH_NUMBER].Value))
                {
                    // Awaited before the gift is sent, so a failed lookup or batch creation aborts
                    // the upload before any gift record exists.
                    string gift_batch_record_id = await ProcessBatchFields(context.Logger, batch_field_set, api_client_factory).ConfigureAwait(false);
                    batch_record_id = gift_batch_record_id;
                }
                
                #endregion Process Batches

                #region Process Other Field Sets

                // Each list parser returns an empty list when its set is ignored, so the gift
                // carries empty collections. Only the recurring schedule can be null.
                gift.Acknowledgements = ParseAcknowledgements(context, upload_field_set);
                gift.GiftSplits = ParseGiftSplits(context, upload_field_set);
                gift.Receipts = ParseReceipts(context, upload_field_set);
                gift.RecurringGiftSchedule = ParseRecurringGiftScheduleOrNull(context, upload_field_set);
                gift.Payments = ParsePayments(context, upload_field_set);

                #endregion Process Other Field Sets

                try
                {
                    string gift_record_id;

                    // With no batch id the gift is created on its own. Otherwise it is added to
                    // the batch, and its id comes from the batch result.
                    if ( string.IsNullOrEmpty((batch_record_id)))
                    {
                        context.Logger.LogInformation("Posting gift entry");

                        PostResponse response = await gift_client.GiftCreateAsync(gift)
                            .ConfigureAwait(false);

                        gift_record_id = response?.Id;

                        // A missing response or id counts as failure and stops here. Nothing later
                        // can be attached without the gift record id.
                        if (response == null || response.Id == null)
                        {
                            context.Logger.LogWarning("Failed to create gift");
                            context.LogUserErrorMessage( "Failed to create gift");
                            return ActionResult.UserAborted;
                        }             
                    }
                    else
                    {
                        // The batch call takes an array, and exactly one gift is sent in it.
                        // Success is therefore judged by exactly one gift coming back.
                        GiftsAdd add = new GiftsAdd
                        {
                            Gifts = new[] { gift }
                        };

                        context.Logger.LogInformation("Adding gift entry to batch id '{0}'", batch_record_id);

                        BatchGiftAddResults p = await gift_client.AddGiftsToBatchAsync(batch_record_id, add).ConfigureAwait(false);

                        // A null Gifts list or any count other than one is treated as failure.
                        // Each returned error is logged, and the first error's message is shown to
                        // the user.
                        if (p.Gifts?.Count == 1)
                        {
                            gift_record_id = p.Gifts.First().Id;
                        }
                        else
                        {
                            context.Logger.LogWarning("Failed to add gift to batch id '{0}'", batch_record_id);

                            foreach (GiftBatchGiftError error in p.Errors)
                            {
                                context.Logger.LogWarning("Gift Batch Error = {0}", error.ExceptionErrorMessage);
                            }

                            context.LogUserErrorMessage("Failed add gift to batch. Error={0}", p.Errors.First().ExceptionErrorMessage);
                            return ActionResult.UserAborted;
                        }
                    }

                    // Index values
                    
                    document_references.Add("GiftRecordId", "Gift Record Id", gift_record_id, gift_record_id, gift_record_id, DocumentReferenceTypes.Dimension);

                    #region Custom Fields

                    // Collects failures from the steps that run after the gift exists. Each step
                    // is still tried even if an earlier one failed.
                    bool upload_has_errors = false;

                    List<CustomField> custom_fields = ParseCustomFields(context, upload_field_set);

                    foreach (var custom_field in custom_fields)
                    {
                        try
                        {
                            context.Logger.LogInformation(
                                "Posting custom field: Category='{0}' Comments='{1}' Date='{2}' Value='{3}'",
                                custom_field.Category,
                                custom_field.Comment,
                                custom_field.Date?.ToString("yyyy-MM-dd"),
                                custom_field.Value
                            );

                            // ParentId is set only now because the gift id did not exist when the
                            // custom fields were parsed; each field is posted on its own call.
                            custom_field.ParentId = gift_record_id;

                            await gift_client.GiftcustomfieldCreateAsync(custom_field);
                        }
                        catch (Exception e)
                        {
                            context.Logger.LogWarning(e, e.ToString());
                            context.LogUserErrorMessage("Add custom field error - " + e.Message);
                            // A failed custom field does not stop the loop. The remaining fields
                            // are still posted, and the flag makes the final result UserAborted.
                            upload_has_errors = true;
                        }
                    }

                    #endregion Custom Fields

                    #region Attachment
                    
                    // Looked up by a literal whose text equals HeaderFields.ATTACHMENT, the name
                    // given to the set in GetBuiltinUploadFields.
                    IFieldSet attachment_fields = upload_field_set.FieldSets["Attachment"];

                    if (attachment_fields.IsIgnored == true)
                    {
                        context.Logger.LogInformation($"Skipping '{attachment_fields.Name}', field set is ignored");
                    }
                    else
                    {
                        string attachment_type = attachment_fields.Fields[AttachmentFields.Type].Value;

                        // Type is compared ignoring case under the current culture, so "physical"
                        // and "PHYSICAL" both select the file upload.
                        if (string.Equals(attachment_type, AttachmentTypes.PHYSICAL,
                            StringComparison.CurrentCultureIgnoreCase))
                        {
                            if (await PostPhysicalAttachment(context, gift_client, attachment_fields, document_path,
                                    gift_record_id) == false)
                            {
                                upload_has_errors = true;
                            }
                        }
                        else if (string.Equals(attachment_type, AttachmentTypes.LINK,
                                     StringComparison.CurrentCultureIgnoreCase))
                        {
                            if (await PostLinkAttachmentAsync(context, gift_client,
                                    attachment_fields,
                                    gift_record_id) == false)
                            {
                                upload_has_errors = true;
                            }
                        }
                        else
                        {
                            // A blank or unknown type skips the attachment with only a log
                            // warning. It does not set the error flag, so the upload can still
                            // return Success.
                            context.Logger.LogWarning(
                                $"Skipping '{attachment_fields.Name}', attachment type '{attachment_type}' is invalid");
                        }
                    }

                    #endregion Attachment

                    // The gift and everything posted before the error remain in place; this return
                    // only tells the caller the upload was incomplete.
                    if (upload_has_errors)
                    {
                        context.LogUserErrorMessage("Gift was created with errors");
                        return ActionResult.UserAborted;
                    }
                }
                catch (AggregateException ae)
                {
                    // Unwraps to the first inner exception, so UploadDocument's catch reports the
                    // real message instead of the wrapper's.
                    throw ae.Flatten().InnerException;
                }
                
                return ActionResult.Success;
            }
        }
        
        #region Batch Methods

        /// <summary>
        /// Names of the Batch set fields. They must equal the names used when the set is declared
        /// in GetBuiltinUploadFields and when ProcessBatchFields reads it.
        /// </summary>
        private static class BatchFields
        {
            public const string BATCH_NUMBER = "Batch Number";
            public const string BATCH_DESCRIPTION = "Batch Description";
            public const string EXPECTED_BATCH_TOTAL = "Expected Batch Total";
            public const string EXPECTED_NUMBER = "Expected Number";
        }

        /// <summary>
        /// Returns the record id of the batch whose number equals the Batch Number field, first
        /// creating the batch when none is found. Description, expected total and expected number
        /// are used only on creation; an existing batch is returned as is, even if its details
        /// differ from those entered.
        /// </summary>
        private async Task<string> ProcessBatchFields(
            Microsoft.Extensions.Logging.ILogger logger,
            IFieldSet field_set,
            ApiClientFactory client_factory
        )
        {
            var batch_number = field_set.BuiltinFields[BatchFields.BATCH_NUMBER].Value;

            using (GiftBatchClient gift_batch_client = client_factory.CreateGiftBatchClient())
            {
                GiftBatch batch = FindGiftBatchByNumber(logger, gift_batch_client, batch_number);

                if (batch == null)
                {
                    logger.LogInformation("Creating new gift batch: BatchNumber='{0}'", batch_number);

                    var create_batch = new CreateBatch
                    {
                        BatchNumber = batch_number
                    };

                    // Only non-empty values are applied. Batch Number itself reaches the default
                    // case, because it was already set in the initializer.
                    foreach (ITargetField field in field_set.BuiltinFields)
                    {
                        if (string.IsNullOrEmpty(field.Value) == false)
                        {
                            logger.LogInformation("Setting '{0}' = '{1}'", field.Name, field.Value);

                            switch (field.Name)
                            {
                                case BatchFields.BATCH_DESCRIPTION:
                                    create_batch.BatchDescription = field.Value;
                                    break;

                                case BatchFields.EXPECTED_BATCH_TOTAL:
                                {
                                    // For example, an Expected Batch Total of "100", if the
                                    // converter accepts it, becomes 100m and is sent as the double
                                    // 100.0.
                                    decimal total = StringConverter.ConvertToCurrency(field.Value);
                                    create_batch.ExpectedBatchTotal = Convert.ToDouble(total);
                                }
                                    break;

                                case BatchFields.EXPECTED_NUMBER:
                                    create_batch.ExpectedNumber = StringConverter.ConvertToInteger(field.Value);
                                    break;

                                default:
                                    break;
                            }
                        }
                        
                    }

                    CreatedBatch created_batch = await gift_batch_client
                        .CreateGiftBatchAsync(create_batch)
                        .ConfigureAwait(false);

                    logger.LogInformation("Created gift batch: BatchRecordId='{0}'", created_batch.BatchId);

                    // A newly created batch's id comes from BatchId, while a found batch's id
                    // comes from Id; both are returned to the caller as the same kind of batch
                    // record id.
                    return created_batch.BatchId;
                }

                return batch.Id;
            }
        }

        /// <summary>
        /// Searches by passing the number as a filter to the list call, then checks each returned
        /// batch. It stops at the first whose number is equal ignoring case, and returns null when
        /// enumeration ends with no match.
        /// </summary>
        private GiftBatch FindGiftBatchByNumber(
            Microsoft.Extensions.Logging.ILogger logger,
            GiftBatchClient gift_batch_client,
            string batch_number
        )
        {
            logger.LogInformation("Searching for gift batch number '{0}'", batch_number);

            // The loader receives an offset and a limit from the collection and forwards them with
            // the number filter. Returning from inside the foreach ends the enumeration at the
            // first match.
            foreach (GiftBatch batch in new VirtualCollection<GiftBatch>(
                async (offset, limit) =>
                {
                    return await gift_batch_client.ListGiftBatchesAsync(
                        new ListGiftBatchOptions
                        {
                            BatchNumber = batch_number,
                            Offset = offset,
                            Limit = limit
                        }
                    ).ConfigureAwait(false);
                },
                200
            ))
            {
                // The filter result is checked again, so only a batch with an equal number,
                // compared case-insensitively under the current culture, is accepted whatever the
                // list call returns.
                if (string.Equals(batch.BatchNumber, batch_number, StringComparison.CurrentCultureIgnoreCase))
                {
                    logger.LogInformation("Found gift batch: Id={0}", batch.Id);

                    return batch;
                }
            }

            logger.LogInformation("Could not find gift batch number '{0}'", batch_number);

            return null;
        }

        #endregion Batch Methods

        #region Custom Fields Methods
        
        /// <summary>
        /// Names of the Custom Field template fields, matched both in ParseCustomFieldFields and,
        /// for Category, by literal in BrowseStaticFieldValue.
        /// </summary>
        private static class CustomFieldFields
        {
            public const string CATEGORY = "Category";
            public const string COMMENTS = "Comments";
            public const string DATE = "Date";
            public const string VALUE = "Value";
        }

        /// <summary>
        /// Turns each usable sub-set of Custom Fields into a CustomField. Ignored sub-sets and
        /// sub-sets not made from the Custom Field template are skipped, and an ignored parent set
        /// yields an empty list.
        /// </summary>
        private static List<CustomField> ParseCustomFields(IContext context, IFieldSet field_set)
        {
            context.Logger.LogInformation($"Parsing Custom Field field sets");

            List<CustomField> fields = new List<CustomField>();

            if (field_set.FieldSets[HeaderFields.CUSTOM_FIELDS].IsIgnored == false)
            {
                // Sub-sets are sorted by name with NaturalComparer, so fields are posted in name
                // order rather than in the order the sets are stored.
                foreach (IFieldSet sub_set in field_set.FieldSets[HeaderFields.CUSTOM_FIELDS].FieldSets
                             .OrderBy(i => i.Name, new NaturalComparer()))
                {
                    if (sub_set.IsIgnored == true)
                    {
                        context.Logger.LogInformation($"Skipping '{sub_set.Name}', field set is ignored");
                    }
                    else if (sub_set.Definition.TemplateName != TemplateNames.CUSTOM_FIELD)
                    {
                        context.Logger.LogWarning(
                            $"Skipping '{sub_set.Name}', field set should be derived from template '{TemplateNames.CUSTOM_FIELD}'");
                    }
                    else
                    {
                        context.Logger.LogInformation($"Processing '{sub_set.Name}'");

                        CustomField custom_field = ParseCustomFieldFields(context, sub_set);
                        fields.Add(custom_field);
                    }
                }
            }

            return fields;
        }

        /// <summary>
        /// Copies non-empty template fields onto a new CustomField. ParentId is left unset here and
        /// is filled in by UploadDocumentAsync after the gift is created.
        /// </summary>
        private static CustomField ParseCustomFieldFields(IContext context, IFieldSet field_set)
        {
            context.Logger.LogInformation($"Parsing Custom Field fields");

            CustomField custom_field = new CustomField();

            foreach (ITargetField field in field_set.BuiltinFields)
            {
                if (!string.IsNullOrEmpty(field.Value))
                {
                    switch (field.Name)
                    {
                        case CustomFieldFields.CATEGORY:
                            {
                                custom_field.Category = field.Value;
                                break;
                            }
                        case CustomFieldFields.COMMENTS:
                            {
                                custom_field.Comment = field.Value;
                                break;
                            }
                        case CustomFieldFields.DATE:
                            {
                                // DateTime.Parse uses the current culture and throws on unreadable
                                // text. Since this parse runs after the gift is created, such an
                                // entry ends the upload as UserAborted before any custom field or
                                // the attachment is posted.
                                custom_field.Date = DateTime.Parse(field.Value);
                                break;
                            }
                        case CustomFieldFields.VALUE:
                            {
                                custom_field.Value = field.Value;
                                break;
                            }
                    }
                }
            }
            
            return custom_field;
        }

        #endregion Custom Fields Methods

        #region Gift Splits methods

        /// <summary>
        /// Names of the Gift Split template fields; Amount shares its text with header and receipt
        /// fields but is matched only within split sub-sets.
        /// </summary>
        private static class SplitFields
        {
            public const string AMOUNT = "Amount";
            public const string APPEAL = "Appeal";
            public const string CAMPAIGN = "Campaign";
            public const string FUND = "Fund";
            public const string PACKAGE = "Package";
        }

        /// <summary>
        /// Builds the gift's split list from the Gift Split sub-sets in name order, skipping
        /// ignored ones and those made from another template. An ignored parent set gives an empty
        /// list.
        /// </summary>
        private static List<GiftSplit> ParseGiftSplits(IContext context, IFieldSet field_set)
        {
            context.Logger.LogInformation($"Parsing Gift Split field sets");

            List<GiftSplit> gift_splits = new List<GiftSplit>();

            if (field_set.FieldSets[HeaderFields.GIFT_SPLITS].IsIgnored == false)
            {
                foreach (IFieldSet sub_set in field_set.FieldSets[HeaderFields.GIFT_SPLITS].FieldSets
                             .OrderBy(i => i.Name, new NaturalComparer()))
                {
                    if (sub_set.IsIgnored == true)
                    {
                        context.Logger.LogInformation($"Skipping '{sub_set.Name}', field set is ignored");
                    }
                    else if (sub_set.Definition.TemplateName != TemplateNames.GIFT_SPLIT)
                    {
                        context.Logger.LogWarning(
                            $"Skipping '{sub_set.Name}', field set should be derived from template '{TemplateNames.GIFT_SPLIT}'");
                    }
                    else
                    {
                        context.Logger.LogInformation($"Processing '{sub_set.Name}'");

                        GiftSplit gs = ParseGiftSplitFields(context, sub_set);
                        gift_splits.Add(gs);
                    }
                }
            }

            return gift_splits;
        }

        /// <summary>
        /// Copies non-empty split fields. Appeal, Campaign, Fund and Package hold the record ids
        /// chosen in the browse windows and are copied as text without any lookup.
        /// </summary>
        private static GiftSplit ParseGiftSplitFields(IContext context, IFieldSet field_set)
        {
            context.Logger.LogInformation($"Parsing Gift Split fields");

            GiftSplit gift_split = new GiftSplit();

            foreach (ITargetField field in field_set.BuiltinFields)
            {
                if (string.IsNullOrEmpty(field.Value) == false)
                {
                    switch (field.Name)
                    {
                        case SplitFields.AMOUNT:
                            {
                                decimal amount = StringConverter.ConvertToCurrency(field.Value);
                                // Same conversion as the gift amount: text to decimal through the
                                // currency converter, then to double for the Currency value.
                                gift_split.Amount = new Currency(Convert.ToDouble(amount));
                            }
                            break;

                        case SplitFields.APPEAL:
                            gift_split.AppealId = field.Value;
                            break;

                        case SplitFields.CAMPAIGN:
                            gift_split.CampaignId = field.Value;
                            break;

                        case SplitFields.FUND:
                            gift_split.FundId = field.Value;
                            break;

                        case SplitFields.PACKAGE:
                            gift_split.PackageId = field.Value;
                            break;

                        default:
                            break;
                    }
                }
            }
            
            return gift_split;
        }

        #endregion Gift Splits methods

        #region Payments Methods

        /// <summary>
        /// Names of the Payment template fields. Account Token is the one whose value is masked
        /// when logged.
        /// </summary>
        private static class PaymentFields
        {
            public const string BBPS_CONFIGURATION_ID = "BBPS Configuration Id";
            public const string BBPS_TRANSACTION_ID = "BBPS Transaction Id";
            public const string ACCOUNT_TOKEN = "Account Token";
            public const string PAYMENT_METHOD = "Payment Method";
            public const string CHECK_DATE = "Check Date";
            public const string CHECK_NUMBER = "Check Number";
            public const string REASON = "Reason";
            public const string REJECTION_DETAILS = "Rejection Details";
        }

        /// <summary>
        /// Builds the payment list from the Payment sub-sets in name order, skipping ignored
        /// sub-sets and those from another template. An ignored Payments set gives an empty list.
        /// </summary>
        private static List<Payment> ParsePayments(IContext context, IFieldSet field_set)
        {
            context.Logger.LogInformation($"Parsing Payment field sets");

            List<Payment> payments = new List<Payment>();

            if (field_set.FieldSets[HeaderFields.PAYMENTS].IsIgnored == false)
            {
                foreach (IFieldSet sub_set in field_set.FieldSets[HeaderFields.PAYMENTS].FieldSets
                             .OrderBy(i => i.Name, new NaturalComparer()))
                {
                    if (sub_set.IsIgnored == true)
                    {
                        context.Logger.LogInformation($"Skipping '{sub_set.Name}', field set is ignored");
                    }
                    else if (sub_set.Definition.TemplateName != TemplateNames.PAYMENT)
                    {
                        context.Logger.LogWarning(
                            $"Skipping '{sub_set.Name}', field set should be derived from template '{TemplateNames.PAYMENT}'");
                    }
                    else
                    {
                        context.Logger.LogInformation($"Processing '{sub_set.Name}'");

                        Payment payment = ParsePaymentFields(context, sub_set);
                        payments.Add(payment);
                    }
                }
            }

            return payments;
        }

        /// <summary>
        /// Copies non-empty payment fields onto a new Payment. Only Check Date is converted; every
        /// other field is sent as the entered text.
        /// </summary>
        private static Payment ParsePaymentFields(IContext context, IFieldSet field_set)
        {
            context.Logger.LogInformation($"Parsing Payment fields");

            Payment payment = new Payment();

            foreach (ITargetField field in field_set.BuiltinFields)
            {
                if (string.IsNullOrEmpty(field.Value) == false)
                {
                    // The account token is replaced by asterisks in the log only; the real value
                    // is still assigned to the payment below.
                    string logged_value = field.Name == PaymentFields.ACCOUNT_TOKEN ? "********" : field.Value;
                    context.Logger.LogInformation("Setting '{FieldName}' = '{Value}'", field.Name, logged_value);

                    switch (field.Name)
                    {
                        case PaymentFields.BBPS_CONFIGURATION_ID:
                            payment.BbpsConfigurationId = field.Value;
                            break;

                        case PaymentFields.BBPS_TRANSACTION_ID:
                            payment.BbpsTransactionId = field.Value;
                            break;

                        case PaymentFields.ACCOUNT_TOKEN:
                            payment.AccountToken = field.Value;
                            break;

                        case PaymentFields.CHECK_DATE:
                            {
                                // For a parsed date with year y, month m and day d, the check date
                                // becomes FuzzyDate(y, m, d), and any time part is dropped.
                                DateTime check_date = StringConverter.ConvertToDate(field.Value);

                                payment.CheckDate = new FuzzyDate(
                                    check_date.Year,
                                    check_date.Month,
                                    check_date.Day
                                );
                            }
                            break;

                        case PaymentFields.CHECK_NUMBER:
                            payment.CheckNumber = field.Value;
                            break;

                        case PaymentFields.PAYMENT_METHOD:
                            payment.PaymentMethod = field.Value;
                            break;

                        case PaymentFields.REASON:
                            payment.Reason = field.Value;
                            break;

                        case PaymentFields.REJECTION_DETAILS:
                            payment.RejectionDetails = field.Value;
                            break;

                        default:
                            break;
                    }
                }
            }
            
            return payment;
        }

        #endregion Payment Methods

        #region Acknowledgements Methods

        /// <summary>
        /// Names of the Acknowledgement template fields. Status is also the field offered a choice
        /// list in BrowseStaticFieldValue.
        /// </summary>
        private static class AcknowledgementFields
        {
            public const string STATUS = "Status";
            public const string LETTER = "Letter";
            public const string DATE = "Date";
        }

        /// <summary>
        /// Builds the acknowledgement list from the Acknowledgement sub-sets in name order,
        /// skipping ignored sub-sets and those from another template.
        /// </summary>
        private static List<Acknowledgement> ParseAcknowledgements(IContext context, IFieldSet field_set)
        {
            context.Logger.LogInformation($"Parsing Acknowledgement field sets");

            List<Acknowledgement> acknowledgements = new List<Acknowledgement>();

            if (field_set.FieldSets[HeaderFields.ACKNOWLEDGEMENTS].IsIgnored == false)
            {
                foreach (IFieldSet sub_set in field_set.FieldSets[HeaderFields.ACKNOWLEDGEMENTS].FieldSets
                             .OrderBy(i => i.Name, new NaturalComparer()))
                {
                    if (sub_set.IsIgnored == true)
                    {
                        context.Logger.LogInformation($"Skipping '{sub_set.Name}', field set is ignored");
                    }
                    else if (sub_set.Definition.TemplateName != TemplateNames.ACKNOWLEDGEMENT)
                    {
                        context.Logger.LogWarning(
                            $"Skipping '{sub_set.Name}', field set should be derived from template '{TemplateNames.ACKNOWLEDGEMENT}'");
                    }
                    else
                    {
                        context.Logger.LogInformation($"Processing '{sub_set.Name}'");

                        Acknowledgement ack = ParseAcknowledgementFields(context, sub_set);
                        acknowledgements.Add(ack);
                    }
                }
            }

            return acknowledgements;
        }

        /// <summary>
        /// Reads the entered fields first and then applies the status rules, so the status decides
        /// which of the entered values survive.
        /// </summary>
        private static Acknowledgement ParseAcknowledgementFields(IContext context, IFieldSet field_set)
        {
            context.Logger.LogInformation($"Parsing Acknowledgement fields");

            Acknowledgement ack = new Acknowledgement();

            foreach (ITargetField field in field_set.BuiltinFields)
            {
                if (!string.IsNullOrEmpty(field.Value))
                {
                    switch (field.Name)
                    {
                        case AcknowledgementFields.STATUS:
                            ack.Status = field.Value;
                            break;

                        case AcknowledgementFields.LETTER:
                            ack.Letter = field.Value;
                            break;

                        case AcknowledgementFields.DATE:
                            // DateTime.Parse throws on unreadable text. This runs before the gift
                            // is sent, so such an entry aborts the upload with no gift created.
                            ack.Date = DateTime.Parse(field.Value);
                            break;
                    }
                }
            }
            
            // DONOTACKNOWLEDGE drops both letter and date, while NEEDSACKNOWLEDGEMENT drops only
            // the date. Any other status, including none, keeps both. The string switch matches
            // exactly and is case-sensitive.
            switch (ack.Status)
            {
                case "DONOTACKNOWLEDGE":
                    ack.Letter = null;
                    ack.Date = null;
                    break;

                case "NEEDSACKNOWLEDGEMENT":
                    ack.Date = null;
                    break;
            }

            return ack;
        }

        #endregion Acknowledgements Methods

        #region Recurring Gift Schedule Methods
        
        /// <summary>
        /// Names of the recurring schedule fields, read through BuiltinFields of the top-level
        /// schedule set.
        /// </summary>
        private static class RecurringGiftScheduleFields
        {
            public const string START_DATE = "Start Date";
            public const string FREQUENCY = "Frequency";
            public const string END_DATE = "End Date";
        }

        /// <summary>
        /// Frequency values offered by the browse form; ALL lists all six in the order shown to the
        /// user.
        /// </summary>
        private static class RecurringGiftFrequency
        {
            public const string WEEKLY = "WEEKLY";
            public const string EVERY_TWO_WEEKS = "EVERY_TWO_WEEKS";
            public const string EVERY_FOUR_WEEKS = "EVERY_FOUR_WEEKS";
            public const string MONTHLY = "MONTHLY";
            public const string QUARTERLY = "QUARTERLY";
            public const string ANNUALLY = "ANNUALLY";

            public static string[] ALL = new[]
            {
                WEEKLY, EVERY_TWO_WEEKS, EVERY_FOUR_WEEKS, MONTHLY, QUARTERLY, ANNUALLY
            };
        }

        /// <summary>
        /// Returns null when the schedule set is ignored, so the gift is sent without a schedule;
        /// otherwise it always returns a schedule object.
        /// </summary>
        private static RecurringGiftSchedule ParseRecurringGiftScheduleOrNull(IContext context, IFieldSet field_set)
        {
            IFieldSet rgs_field_set = field_set.BuiltinFieldSets[HeaderFields.RECURRING_GIFT_SCHEDULE];

            if (rgs_field_set.IsIgnored == false)
            {
                context.Logger.LogInformation($"Parsing Recurring Gift Schedule fields");

                return ParseRecurringGiftScheduleFields(rgs_field_set);
            }

            return null;
        }

        /// <summary>
        /// Only non-empty fields are applied; dates go through StringConverter and the frequency is
        /// sent as the chosen text.
        /// </summary>
        private static RecurringGiftSchedule ParseRecurringGiftScheduleFields(IFieldSet field_set)
        {
            RecurringGiftSchedule rgs = new RecurringGiftSchedule();

            foreach (ITargetField field in field_set.BuiltinFields)
            {
                if (!string.IsNullOrEmpty(field.Value))
                {
                    switch (field.Name)
                    {
                        case RecurringGiftScheduleFields.START_DATE:
                            rgs.StartDate = StringConverter.ConvertToDate(field.Value);
                            break;

                        case RecurringGiftScheduleFields.FREQUENCY:
                            rgs.Frequency = field.Value;
                            break;

                        case RecurringGiftScheduleFields.END_DATE:
                            rgs.EndDate = StringConverter.ConvertToDate(field.Value);
                            break;
                    }
                }
            }
            
            return rgs;
        }

        #endregion Recurring Gift Schedule Methods
        
        #region Gift Receipt Methods

        /// <summary>
        /// Names of the Receipt template fields; Status is also matched in BrowseStaticFieldValue
        /// for its choice list.
        /// </summary>
        private static class GiftReceiptFields
        {
            public const string AMOUNT = "Amount";
            public const string DATE = "Date";
            public const string STATUS = "Status";
        }

        /// <summary>
        /// Builds the receipt list from the Receipt sub-sets in name order, skipping ignored
        /// sub-sets and those made from another template.
        /// </summary>
        private static List<Receipt> ParseReceipts(IContext context, IFieldSet field_set)
        {
            context.Logger.LogInformation($"Parsing Receipt field sets");

            List<Receipt> receipts = new List<Receipt>();

            if (field_set.FieldSets[HeaderFields.RECEIPTS].IsIgnored == false)
            {
                foreach (IFieldSet sub_set in field_set.FieldSets[HeaderFields.RECEIPTS].FieldSets
                             .OrderBy(i => i.Name, new NaturalComparer()))
                {
                    if (sub_set.IsIgnored == true)
                    {
                        context.Logger.LogInformation($"Skipping '{sub_set.Name}', field set is ignored");
                    }
                    else if (sub_set.Definition.TemplateName != TemplateNames.RECEIPT)
                    {
                        context.Logger.LogWarning(
                            $"Skipping '{sub_set.Name}', field set should be derived from template '{TemplateNames.RECEIPT}'");
                    }
                    else
                    {
                        context.Logger.LogInformation($"Processing '{sub_set.Name}'");

                        Receipt receipt = ParseReceiptFields(context, sub_set);
                        receipts.Add(receipt);
                    }
                }
            }

            return receipts;
        }

        /// <summary>
        /// Copies non-empty receipt fields and converts the amount text to Currency, the same way
        /// as the gift amount.
        /// </summary>
        private static Receipt ParseReceiptFields(IContext context, IFieldSet field_set)
        {
            context.Logger.LogInformation($"Parsing Receipt fields");

            Receipt receipt = new Receipt();

            foreach (ITargetField field in field_set.BuiltinFields)
            {
                if (!string.IsNullOrEmpty(field.Value))
                {
                    switch (field.Name)
                    {
                        case GiftReceiptFields.AMOUNT:
                        {
                            decimal amount = StringConverter.ConvertToCurrency(field.Value);
                            receipt.Amount = new Currency(Convert.ToDouble(amount));
                        }
                            break;

                        case GiftReceiptFields.DATE:
                            receipt.Date = StringConverter.ConvertToDate(field.Value);
                            break;

                        case GiftReceiptFields.STATUS:
                            receipt.Status = field.Value;
                            break;
                    }
                }
            }

            // Exact, case-sensitive match. With status DONOTRECEIPT any entered receipt date is
            // dropped, while the amount and status are kept.
            if (receipt.Status == "DONOTRECEIPT") receipt.Date = null;

            return receipt;
        }

        #endregion Gift Receipt Methods

        #region Attachment Methods

        /// <summary>
        /// Compared with Definition.TemplateName both when browsing and when parsing. Renaming one
        /// here changes which sub-sets are recognised in both places.
        /// </summary>
        private static class TemplateNames
        {
            public const string ACKNOWLEDGEMENT = "Acknowledgement";
            public const string CUSTOM_FIELD = "Custom Field";
            public const string GIFT_SPLIT = "Gift Split";
            public const string PAYMENT = "Payment";
            public const string RECEIPT = "Receipt";
        }

        /// <summary>
        /// Names of root fields and top-level sets. Several are also the keys passed to FieldSets
        /// and BuiltinFieldSets during upload, so each must equal the name used at declaration.
        /// </summary>
        private static class HeaderFields
        {
            public const string CONSTITUENT_ID = "Constituent ID";
            public const string GIFT_ID = "Gift ID";
            public const string DATE = "Date";
            public const string AMOUNT = "Amount";
            public const string TYPE = "Type";
            public const string SUBTYPE = "Subtype";
            public const string IS_ANONYMOUS = "Is Anonymous";
            public const string POST_STATUS = "Post Status";
            public const string POST_DATE = "Post Date";
            public const string BATCH = "Batch";
            public const string CUSTOM_FIELDS = "Custom Fields";
            public const string GIFT_SPLITS = "Gift Splits";
            public const string RECEIPTS = "Receipts";
            public const string RECURRING_GIFT_SCHEDULE = "Recuring Gift Schedule";
            public const string PAYMENTS = "Payments";
            public const string ACKNOWLEDGEMENTS = "Acknowledgements";
            public const string ATTACHMENT = "Attachment";
            public const string ORIGIN_SOURCE_ID = "Origin Source Id";
            public const string REFERENCE = "Reference";
            
        }
        
        /// <summary>
        /// Names of the Attachment set fields. Url's text differs from its constant name.
        /// </summary>
        private static class AttachmentFields
        {
            public const string Name = "Name";
            public const string Tags = "Tags";
            public const string Type = "Type";
            public const string Url = "Link URL";
        }

        /// <summary>
        /// LINK and PHYSICAL are compared ignoring case in UploadDocumentAsync; ALL is the choice
        /// list for the Type field.
        /// </summary>
        private static class AttachmentTypes
        {
            public const string LINK = "Link";
            public const string PHYSICAL = "Physical";

            public static readonly string[] ALL = new[]
            {
                LINK, PHYSICAL
            };
        }

        #endregion Attachment Methods
        
        /// <summary>
        /// Creates a link attachment on the gift from the Name, Tags and Link URL fields; no file
        /// is read. On any exception it logs, reports to the user and returns false instead of
        /// throwing, so the caller can record the failure and go on.
        /// </summary>
        private async Task<bool> PostLinkAttachmentAsync(
            IContext context,
            GiftClient gift_client,
            IFieldSet attachment_fields,
            string record_id
        )
        {
            try
            {
                context.Logger.LogInformation($"Processing '{attachment_fields.Name}'");

                Attachment attachment = new Attachment
                {
                    ParentId = record_id,
                    Type = "Link"
                };

                // Walks every field of the set, including user-added ones, which reach the default
                // case. Unlike the parse methods, Name and URL are assigned even when empty.
                foreach (ITargetField field in attachment_fields.Fields)
                {
                    context.Logger.LogInformation($"{field.Name} = '{field.Value}'");

                    switch (field.Name)
                    {
                        case AttachmentFields.Name:
                            attachment.Name = field.Value;
                            break;

                        case AttachmentFields.Tags:
                            if(string.IsNullOrEmpty(field.Value) == true)
                            {
                                break;
                            }
                            // Tags are split on the exact separator " || ", spaces included. For
                            // example, "Tax || Annual" gives two tags, while "Tax||Annual" stays
                            // one tag.
                            attachment.Tags = field.Value.Split(new[] {" || "}, StringSplitOptions.None);
                            break;

                        case AttachmentFields.Type:
                            break;  // Already populated as default above

                        case AttachmentFields.Url:
                            attachment.Url = field.Value;
                            break;

                        default:
                            break;
                    }
                }

                context.Logger.LogInformation("Uploading link attachment to gift record " + record_id);

                // Posted only after all fields are applied; the returned id is logged only and not
                // added to the document references.
                PostResponse response = await gift_client.GiftattachmentCreateAsync(attachment);

                context.Logger.LogInformation("Attachment link upload successful: Id=" + response.Id);

                return true;
            }
            catch (Exception e)
            {
                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage("Add link attachment to gift failed. Error=" + e.Message);
                return false;
            }
        }
        

        /// <summary>
        /// Uploads the document file and attaches it to the gift in three calls that must run in
        /// order. First a document entry is created to get a file id and upload request; then the
        /// file bytes are sent; then an attachment is created referencing that file id. A failure
        /// at any step returns false after logging and reporting.
        /// </summary>
        private async Task<bool> PostPhysicalAttachment(
            IContext context,
            GiftClient gift_client,
            IFieldSet attachment_fields,
            string document_path,
            string record_id
        )
        {
            try
            {
                context.Logger.LogInformation($"Processing '{attachment_fields.Name}'");

                // Only the file name part of document_path is sent with the entry; the same name
                // is reused later as the attachment's FileName.
                NewDocumentInfo new_document_info = new NewDocumentInfo
                {
                    FileName = Path.GetFileName(document_path),
                    UploadThumbnail = false
                };

                context.Logger.LogInformation($"Posting document entry: FileName = '{new_document_info.FileName}'");

                FileDefinition file_definition = await gift_client
                    .DocumentCreateAsync(new_document_info);

                // The file is opened for reading only, and the stream is closed by the using block
                // once the upload call has finished.
                using (FileStream stream = new FileStream(document_path, FileMode.Open, FileAccess.Read))
                {
                    // Get content file type (MIME type)

                    string file_type = Path.GetExtension(document_path);
                    // The MIME type is looked up from the extension, which Path.GetExtension
                    // returns with its leading dot.
                    string content_type = MimeTypeMapper.Instance.QueryMimeType(file_type);

                    await gift_client.UploadFileAsync(file_definition.FileUploadRequest, stream, content_type)
                        .ConfigureAwait(false);
                }

                // FileId links the attachment to the uploaded file. FileSize is read from the file
                // on disk after the upload.
                Attachment attachment = new Attachment
                {
                    ParentId = record_id,
                    Type = "Physical",
                    FileId = file_definition.FileId,
                    FileName = new_document_info.FileName,
                    FileSize = new FileInfo(document_path).Length
                };

                // Only Name and Tags are read here. Type stays fixed as Physical, and any Link URL
                // entered is ignored.
                foreach (ITargetField field in attachment_fields.Fields)
                {
                    context.Logger.LogInformation($"{field.Name} = '{field.Value}'");

                    switch (field.Name)
                    {
                        case AttachmentFields.Name:
                            attachment.Name = field.Value;
                            break;

                        case AttachmentFields.Tags:
                            if (!string.IsNullOrEmpty(field.Value))
                            {
                                attachment.Tags = field.Value.Split(new[] {" || "}, StringSplitOptions.None);
                            }

                            break;
                    }
                }

                context.Logger.LogInformation("Uploading physical attachment to gift record " + record_id +
                                              ", FileId = " + file_definition.FileId);

                PostResponse response = await gift_client.GiftattachmentCreateAsync(attachment);

                context.Logger.LogInformation("Attachment physical upload successful: Id=" + response.Id);

                return true;
            }
            catch (Exception e)
            {
                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage("Add phyical attachment to gift record failed. Error=" + e.Message);
                return false;
            }
        }
    }
}
