/*
 * Turns each document's index fields into a gift batch row in the external system and can copy the
 * document into a folder named after its constituent. SettingDefinitions declares the task
 * settings. GetBuiltinUploadFields and GetCustomUploadFields build the field form, and
 * BrowseStaticFieldValue fills lookup fields through a search dialog. UploadDocument runs once per
 * document: it sorts field values into batch values, gift splits, bank details and new-constituent
 * data, then finds the constituent from a gift barcode or through GetOrCreateConstituent. It links
 * a bank account through GetOrCreateBank and then calls AddGiftBatch. Sessions come from the
 * parent connector's GetOrCreateSession, and the static helpers receive that session as an
 * argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections.Specialized;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.RaisersEdge.Common;
using PriraTor.Connectors.RaisersEdge.Library;
using PriraTor.Connectors.RaisersEdge.Library.Types;
using PriraTor.Connectors.RaisersEdge.Library.Wrappers;
using PriraTor.Connectors.RaisersEdge.Library.Utilities;
using PriraTor.Connectors.Shared.Core;
using PriraTor.Connectors.Shared.Core.Csv;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdge.Client.Actions
{
    /// <summary>
    /// Upload documents as gift batch entries and copy them to an output folder.
    /// </summary>
    internal class BasicGiftBatchUploadProvider : IUploadDocument
    {
        /// <summary>
        /// Setting key for the template batch number. GetCustomUploadFieldsFromTemplateBatch reads
        /// it to copy that batch's field names, and UploadDocument reads it again and passes it to
        /// AddGiftBatch. UploadDocument rejects a blank value unless gift upload is bypassed.
        /// </summary>
        private const string TEMPLATE_BATCH_NUMBER_PARAM_ID = "TemplateBatchNumber";
        private const string TEMPLATE_BATCH_NUMBER_DESCRIPTION = "Enter the batch number that should be used as the template for new batches.";

        /// <summary>
        /// Setting key for the base copy folder. When its value is empty, UploadDocument skips the
        /// file copy entirely, even after the gift batch has been added.
        /// </summary>
        private const string OUTPUT_DIRECTORY_PARAM_ID = "OutputDirectory";
        private const string OUTPUT_DIRECTORY_DESCRIPTION = "Enter the output directory to use for file output, or leave blank to ignore.";
        private const string OUTPUT_DIRECTORY_DEFAULT = @"C:\Raisers Edge\Images\Constituents\";

        private const string OUTPUT_SUBFOLDER_PARAM_ID = "OutputSubfolder";
        private const string OUTPUT_SUBFOLDER_DESCRIPTION = "Enter the subfolder name to use for file output, or leave blank to ignore.";
        /// <summary>
        /// Default subfolder template. The {Constituent:...} tokens are resolved by
        /// ConstituentPlaceholderReplacer against the uploaded constituent before any context
        /// placeholders are resolved.
        /// </summary>
        private const string OUTPUT_SUBFOLDER_DEFAULT = "{Constituent:SortName} - {Constituent:ConstituentID} [{Constituent:RecordID}]";

        /// <summary>
        /// Setting key for the bypass checkbox. When it is checked, UploadDocument still finds or
        /// creates the constituent and adds document references, but it adds no batch row, links no
        /// bank account and copies no file.
        /// </summary>
        private const string BYPASS_GIFT_UPLOAD_PARAM_ID = "BypassGiftUpload";
        private const string BYPASS_GIFT_UPLOAD_DESCRIPTION = "Check this option to bypass upload of a gift batch entry";

        /// <summary>
        /// Built-in field names. UploadDocument's switch compares them to upload field names
        /// exactly and case-sensitively, so any field whose name differs in case falls to the
        /// default branch and is passed through as a batch field value.
        /// </summary>
        private const string BATCH_NUMBER_FIELD_NAME = "Batch Number";
        /// <summary>
        /// Its value counts as true when it starts with Y, T or 1 in any case; any other non-blank
        /// value counts as false.
        /// </summary>
        private const string BATCH_INCLUDED_FOR_DEPOSIT_FIELD_NAME = "Batch:Included For Deposit";
        private const string CONSTITUENT_ID_FIELD_NAME = "Constituent ID";
        private const string CONSTITUENT_NAME_FIELD_NAME = "Constituent Name";
        private const string BANK_CODE_FIELD_NAME = "Bank Code";
        private const string ACCOUNT_NUMBER_FIELD_NAME = "Account Number";
        private const string ACCOUNT_NAME_FIELD_NAME = "Account Name";
        private const string EXPIRY_FIELD_NAME = "Expiry";
        /// <summary>
        /// The MICR branch reads this field by name directly from the field set, so the country
        /// used to split a MICR line does not depend on whether this field comes before or after
        /// the MICR field in iteration order.
        /// </summary>
        private const string CHEQUE_COUNTRY_CODE = "Cheque Country Code";
        private const string CHEQUE_MICR_FIELD_NAME = "Cheque MICR";
        private const string GIFT_BARCODE_FIELD_NAME = "Gift Barcode";

        /// <summary>
        /// The upload switch matches this name with a literal copy of the same text rather than
        /// with this constant, so renaming it requires changing both places.
        /// </summary>
        private const string CHECK_FOR_OUTSTANDING_RECURRING_GIFTS = "Check for Outstanding Recurring Gifts";
        /// <summary>
        /// Split 1 fields are built in. GetCustomUploadFieldsForSplitGifts adds Split2 upward, and
        /// AddGiftSplitField parses the number between "Split" and the colon as the split id.
        /// </summary>
        private const string SPLIT_AMOUNT_FIELD_NAME = "Split1:Amount";
        private const string SPLIT_APPEAL_FIELD_NAME = "Split1:Appeal";
        private const string SPLIT_CAMPAIGN_FIELD_NAME = "Split1:Campaign";
        private const string SPLIT_FUND_FIELD_NAME = "Split1:Fund";
        private const string SPLIT_PACKAGE_FIELD_NAME = "Split1:Package";

        /// <summary>
        /// Every field with the NewConstituent: prefix is kept out of the batch values. These
        /// fields are read only by GetOrCreateConstituent, CreateNewConstituent and
        /// ConvertContactToConstituent.
        /// </summary>
        private const string NEWCONSTITUENT_ID_FIELD_NAME = "NewConstituent:ID";
        private const string NEWCONSTITUENT_FIRSTNAME_FIELD_NAME = "NewConstituent:First Name";
        private const string NEWCONSTITUENT_LASTNAME_FIELD_NAME = "NewConstituent:Last Name";
        private const string NEWCONSTITUENT_TITLE1_FIELD_NAME = "NewConstituent:Title 1";
        private const string NEWCONSTITUENT_TITLE2_FIELD_NAME = "NewConstituent:Title 2";
        private const string NEWCONSTITUENT_SUFFIX1_FIELD_NAME = "NewConstituent:Suffix 1";
        private const string NEWCONSTITUENT_SUFFIX2_FIELD_NAME = "NewConstituent:Suffix 2";
        private const string NEWCONSTITUENT_PRIMARYADDRESSEEID_FIELD_NAME = "NewConstituent:Primary Addressee ID";
        private const string NEWCONSTITUENT_PRIMARYSALUTATIONID_FIELD_NAME = "NewConstituent:Primary Salutation ID";
        private const string NEWCONSTITUENT_EMAIL_FIELD_NAME = "NewConstituent:Email";
        private const string NEWCONSTITUENT_STREET_FIELD_NAME = "NewConstituent:Street";
        private const string NEWCONSTITUENT_CITY_FIELD_NAME = "NewConstituent:City";
        private const string NEWCONSTITUENT_POSTCODE_FIELD_NAME = "NewConstituent:Postcode";
        private const string NEWCONSTITUENT_STATE_FIELD_NAME = "NewConstituent:State";
        private const string NEWCONSTITUENT_COUNTRY_FIELD_NAME = "NewConstituent:Country";
        private const string NEWCONSTITUENT_NOVALIDADDRESS_FIELD_NAME = "NewConstituent:No Valid Address";
        private const string NEWCONSTITUENT_DATECREATED_FIELD_NAME = "NewConstituent:Date Created";
        private const string NEWCONSTITUENT_INITIALCONTACT_FIELD_NAME = "NewConstituent:Initial Contact";
        

        /// <summary>
        /// Field type names offered to the form. The same strings also appear as the selected type
        /// of each field.
        /// </summary>
        private const string BOOLEAN_FIELD_TYPE = "Boolean";
        private const string CURRENCY_FIELD_TYPE = "Currency";
        private const string DATE_FIELD_TYPE = "Date";
        private const string INTEGER_FIELD_TYPE = "Integer";
        private const string STRING_FIELD_TYPE = "String";
        /// <summary>
        /// Values written by the bypass checkbox setting. UploadDocument reads the setting through
        /// its Checked property rather than by comparing these strings.
        /// </summary>
        private const string CHECKED_VALUE = "CheckBox:Checked";
        private const string UNCHECKED_VALUE = "CheckBox:Unchecked";

        /// <summary>
        /// Parent connector. It is used only through GetOrCreateSession, so every session-based
        /// method depends on its connection settings.
        /// </summary>
        private readonly Connector _connector;

        /// <summary>
        /// Names from the template batch that are not copied as custom fields; the comparison is
        /// case-insensitive. These values arrive through the built-in Split and Gift Barcode fields
        /// instead.
        /// </summary>
        private readonly string[] IGNORE_GIFT_FIELDS = new[]
        {
            "Appeal", "Campaign", "Fund", "Package", "GiftBarcode"
        };

        /// <summary>
        /// Full type list. It becomes the form's AvailableFieldTypes and is offered for
        /// template-derived fields and for the split Appeal, Campaign, Fund and Package lookups.
        /// </summary>
        private string[] COMMON_FIELD_TYPES = new[] { STRING_FIELD_TYPE, BOOLEAN_FIELD_TYPE, CURRENCY_FIELD_TYPE, DATE_FIELD_TYPE, INTEGER_FIELD_TYPE };
        /// <summary>
        /// Single-type lists that pin each built-in field to one type, so the user cannot retype it
        /// on the form.
        /// </summary>
        private string[] BOOLEAN_ONLY_FIELD_TYPES = new[] { BOOLEAN_FIELD_TYPE };
        private string[] CURRENCY_ONLY_FIELD_TYPES = new[] { CURRENCY_FIELD_TYPE };
        private string[] DATE_ONLY_FIELD_TYPES = new[] { DATE_FIELD_TYPE };
        private string[] INTEGER_ONLY_FIELD_TYPES = new[] { INTEGER_FIELD_TYPE };
        private string[] STRING_ONLY_FIELD_TYPES = new[] { STRING_FIELD_TYPE };
        private string[] CHECKBOX_OPTIONS = new[] { CHECKED_VALUE, UNCHECKED_VALUE };
        
        /// <summary>
        /// Construct new provider.
        /// </summary>
        /// <param name="connector">The parent connector that instantiated this provider.</param>
        public BasicGiftBatchUploadProvider(Connector connector)
        {
            // Only this reference is stored; the provider opens no session until a method needs
            // one.
            _connector = connector;
        }

        /// <summary>
        /// Called once a connector has been initialised, so that the connector
        /// can present a user interface for configuring upload parameters.
        /// The settings application framework will enforce the specified
        /// setting value options and apply any default values.
        /// </summary>
        /// <param name="context">Upload context.</param>
        /// <param name="upload_settings">Settings for this upload task.</param>
        /// <returns>True if completed successfully, false if the task has
        /// been aborted.</returns>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            // The template batch number starts empty. The form does not force it; UploadDocument
            // and the template lookup check it at run time.
            upload_settings.AddTextSetting(TEMPLATE_BATCH_NUMBER_PARAM_ID, "Template Batch Number", TEMPLATE_BATCH_NUMBER_DESCRIPTION, ConnectorTextBoxValidations.None, "", "", "");
            // The output folder is editable and defaults to a fixed local path. Clearing it turns
            // off the document copy.
            upload_settings.AddBrowseSetting(OUTPUT_DIRECTORY_PARAM_ID, "Output Directory", OUTPUT_DIRECTORY_DESCRIPTION, ConnectorBrowseButtons.Directory, ConnectorEditModes.Editable, OUTPUT_DIRECTORY_DEFAULT, "", "");
            upload_settings.AddTextSetting(OUTPUT_SUBFOLDER_PARAM_ID, "Output Subfolder", OUTPUT_SUBFOLDER_DESCRIPTION, ConnectorTextBoxValidations.None, OUTPUT_SUBFOLDER_DEFAULT, "", "");
            // Bypass starts unchecked, so by default every upload adds a gift batch row.
            upload_settings.AddCheckBoxSetting(BYPASS_GIFT_UPLOAD_PARAM_ID, "Bypass Gift Upload", BYPASS_GIFT_UPLOAD_DESCRIPTION, CHECKED_VALUE, UNCHECKED_VALUE, false, "", "");

            return true;
        }

        /// <summary>
        /// Get the collection of built-in upload field names.
        /// Upload field values can be populated by the connector (against this collection)
        /// and also completed by the user via the user interface.
        /// </summary>
        /// <param name="context">Upload context.</param>
        /// <param name="connection_settings">Connection settings to external system.</param>
        /// <param name="upload_settings">Settings for this upload task.</param>
        /// <param name="upload_field_set">Collection of upload field objects.</param>
        /// <returns>The action result.</returns>
        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            // Arbitrary names are allowed. Any field the user adds under a new name that does not
            // start with Split or NewConstituent: reaches UploadDocument's default branch and is
            // passed to AddGiftBatch under that name.
            upload_field_set.AvailableFieldTypes = COMMON_FIELD_TYPES;
            upload_field_set.AllowArbitraryFieldNameEntry = true;

            // Batch Number and Batch:Included For Deposit are the only built-ins given true in the
            // third argument. Batch Number is required before upload, and UploadDocument passes
            // its value as the batch number of the new row.
            upload_field_set.AddField(BATCH_NUMBER_FIELD_NAME, "", true, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.RequiredToUpload);
            // The default "N" makes include_for_deposit false unless the value is changed to
            // something starting with Y, T or 1.
            upload_field_set.AddField(BATCH_INCLUDED_FOR_DEPOSIT_FIELD_NAME, "N", true, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            // Marked as required, but UploadDocument never reads this value itself.
            // GetOrCreateConstituent reads it, and the gift barcode path skips it.
            upload_field_set.AddField(CONSTITUENT_ID_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.RequiredToUpload);
            upload_field_set.AddField(BANK_CODE_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(ACCOUNT_NUMBER_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(ACCOUNT_NAME_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(EXPIRY_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(CHEQUE_COUNTRY_CODE, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(CHEQUE_MICR_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            // When this field holds a value, its parsed constituent, appeal, fund, package and
            // type take over from the Constituent ID and NewConstituent fields.
            upload_field_set.AddField(GIFT_BARCODE_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(CHECK_FOR_OUTSTANDING_RECURRING_GIFTS, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);

            // The amount is parsed with decimal.Parse in the current culture by AddGiftSplitField,
            // so text that is not a number fails the whole upload.
            upload_field_set.AddField(SPLIT_AMOUNT_FIELD_NAME, "", false, CURRENCY_ONLY_FIELD_TYPES, CURRENCY_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            // The trailing true marks these split fields as lookups whose browse button calls
            // BrowseStaticFieldValue. There, the Split\d+:Appeal and similar patterns pick the
            // matching search dialog.
            upload_field_set.AddField(SPLIT_APPEAL_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
            upload_field_set.AddField(SPLIT_CAMPAIGN_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
            upload_field_set.AddField(SPLIT_FUND_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
            upload_field_set.AddField(SPLIT_PACKAGE_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
            
            // Flagged like the split lookups, but BrowseStaticFieldValue has no branch for this
            // name, so browsing it returns Cancelled.
            upload_field_set.AddField(NEWCONSTITUENT_ID_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
            upload_field_set.AddField(NEWCONSTITUENT_FIRSTNAME_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(NEWCONSTITUENT_LASTNAME_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            // Integer fields. CreateNewConstituent and ConvertContactToConstituent convert them
            // with ForceConvertToInteger.
            upload_field_set.AddField(NEWCONSTITUENT_PRIMARYADDRESSEEID_FIELD_NAME, "", false, INTEGER_ONLY_FIELD_TYPES, INTEGER_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(NEWCONSTITUENT_PRIMARYSALUTATIONID_FIELD_NAME, "", false, INTEGER_ONLY_FIELD_TYPES, INTEGER_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(NEWCONSTITUENT_TITLE1_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(NEWCONSTITUENT_TITLE2_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(NEWCONSTITUENT_SUFFIX1_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(NEWCONSTITUENT_SUFFIX2_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(NEWCONSTITUENT_EMAIL_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(NEWCONSTITUENT_STREET_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(NEWCONSTITUENT_CITY_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(NEWCONSTITUENT_POSTCODE_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(NEWCONSTITUENT_STATE_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(NEWCONSTITUENT_COUNTRY_FIELD_NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(NEWCONSTITUENT_NOVALIDADDRESS_FIELD_NAME, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            // Date fields. CreateNewConstituent converts them and stores them as constituent
            // attributes in short-date text.
            upload_field_set.AddField(NEWCONSTITUENT_DATECREATED_FIELD_NAME, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            upload_field_set.AddField(NEWCONSTITUENT_INITIALCONTACT_FIELD_NAME, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
            
            return ActionResult.Success;
        }

        /// <summary>
        /// Get the collection of custom upload field names.
        /// Upload field values can be populated by the connector (against this collection)
        /// and also completed by the user via the user interface.
        /// This function will be called only after the built-in fields have been written
        /// to the upload form.
        /// </summary>
        /// <param name="context">Upload context.</param>
        /// <param name="connection_settings">Connection settings to external system.</param>
        /// <param name="upload_settings">Settings for this upload task.</param>
        /// <param name="current_field_set">Collection of current upload field objects.</param>
        /// <param name="custom_fields">Collection of custom upload field objects.</param>
        /// <returns>The action result.</returns>
        public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
        {
            // Every failure in either branch, including dialog and session errors, is logged and
            // returned as Failure rather than thrown to the framework.
            try
            {
                // Button order decides the switch below: Template Batch is index 0, Split Gift is
                // index 1 and Cancel is index 2.
                var buttons = new List<CustomMessageBoxButton>();
                buttons.Add(new CustomMessageBoxButton("Template Batch", "", true));
                buttons.Add(new CustomMessageBoxButton("Split Gift", "", true));
                buttons.Add(new CustomMessageBoxButton("Cancel", "", true));

                // The returned index selects the branch. Cancel, and any index other than 0 or 1,
                // ends with Cancelled and adds no fields.
                switch(context.GetService<IFormTools>().ShowCustomMessageBox("Auto Populate", "Auto populate fields from Template Batch, or add Split Gift fields?", buttons, CustomMessageBoxIcons.QuestionIcon, 0, 2, context.OwnerWindowHandle))
                {
                    case 0:
                        return GetCustomUploadFieldsFromTemplateBatch(context, connection_settings, upload_settings, current_field_set, custom_fields);
                    case 1:
                        return GetCustomUploadFieldsForSplitGifts(context, current_field_set, upload_settings, custom_fields);
                    default:
                        return ActionResult.Cancelled;
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);
                return ActionResult.Failure;
            }
        }

        /// <summary>
        /// Copies the field names of an existing batch into the custom field list. It needs a
        /// non-empty template batch number setting and an open session.
        /// </summary>
        private ActionResult GetCustomUploadFieldsFromTemplateBatch(IContext context, ISettings connection_settings, ISettings upload_parameters, IFieldSet current_field_set, ICustomFields custom_fields)
        {
            var template_batch_number = upload_parameters[TEMPLATE_BATCH_NUMBER_PARAM_ID].Value;
            // A template batch number that is null or empty fails at once, before any session is
            // opened.
            if (string.IsNullOrEmpty(template_batch_number))
            {
                context.Logger.LogWarning("Template Batch must be configured to lookup fields");
                context.LogUserErrorMessage("Template Batch must be configured to lookup fields");
                return ActionResult.Failure;
            }

            RESession session;
            // GetOrCreateSession handles its own error reporting here; this method only turns a
            // false result into Failure.
            if (!_connector.GetOrCreateSession(context, connection_settings, out session))
            {
                return ActionResult.Failure;
            }

            var error_message = "";

            List<string> field_names = null;
            List<int> field_ids = null;
            // field_names and field_ids come back as parallel lists read with the same index.
            // field_ids is used only in the log line.
            if (session.GetBatchFieldNames(template_batch_number, out field_names, out field_ids, out error_message))
            {
                for (int field_index = 0; field_index < field_names.Count; field_index++)
                {
                    // Names in IGNORE_GIFT_FIELDS are skipped case-insensitively. For example, a
                    // template field called "fund" adds nothing, because Split1:Fund already
                    // covers it.
                    if (!IGNORE_GIFT_FIELDS.Any(v => string.Equals(v, field_names[field_index], StringComparison.InvariantCultureIgnoreCase)))
                    {
                        // Existing custom fields are left alone, so running the template import
                        // twice, or after the split import, adds no duplicate names.
                        if (!custom_fields.Contains(field_names[field_index]))
                        {
                            context.Logger.LogInformation(string.Format("Adding custom field: {0} (Batch Field Number = {1})", field_names[field_index], field_ids[field_index]));
                            // Imported fields start as non-required strings but accept any of the
                            // common types. UploadDocument later sends their values to
                            // AddGiftBatch under their batch field names.
                            custom_fields.AddField(field_names[field_index], "", false, COMMON_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired);
                        }
                        else
                        {
                            context.Logger.LogInformation("Custom field '" + field_names[field_index] + "' already exists");
                        }
                    }
                }

                return ActionResult.Success;
            }
            else
            {
                // The session's error text is shown to the user, and no fields are added in this
                // case.
                context.LogUserErrorMessage(error_message);
                return ActionResult.Failure;
            }
        }

        /// <summary>
        /// Asks how many gift splits the form should hold and adds the Amount, Appeal, Campaign,
        /// Fund and Package fields for each split above 1.
        /// </summary>
        private ActionResult GetCustomUploadFieldsForSplitGifts(IContext context, IFieldSet current_field_set, ISettings upload_parameters, ICustomFields custom_fields)
        {
            string split_count = "2";

            var tools = context.GetService<IFormTools>();
            // The input text comes back through the out argument. The loop below prompts again
            // until the text is all digits or the dialog returns something other than Success.
            var result = tools.ShowInputBoxDialog("Enter the number of the gift split fields to generate", "", out split_count, "", context.OwnerWindowHandle);
            // The pattern ^\d+$ accepts only unsigned whole numbers, so "3" passes while "", "-1"
            // and "2.5" bring back the warning and a fresh prompt.
            while ((result == ActionResult.Success) && !Regex.IsMatch(split_count, @"^\d+$", RegexOptions.IgnoreCase))
            {
                // A plain Windows Forms message box is shown directly, without an owner window,
                // for the invalid-number warning.
                System.Windows.Forms.MessageBox.Show("Please enter a valid a number.", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                result = tools.ShowInputBoxDialog("Enter the number of the gift split fields to generate", "", out split_count, "", context.OwnerWindowHandle);                
            }

            // Any result other than Success, such as the user closing the input box, leaves the
            // field set unchanged and returns Cancelled.
            if (result == ActionResult.Success)
            {
                int steps = (StringConverter.ConvertToInteger(split_count));

                // Counting starts at 2 because Split1 is built in. An entry of 3 adds Split2 and
                // Split3, ten fields in all, while 0 or 1 adds nothing yet still returns Success.
                for (int i = 2; i <= steps; i++)
                {
                    context.Logger.LogInformation("Adding gift split #{0} fields", i);

                    // Amount is the one split field that is currency-only and not a lookup. The
                    // other four accept any common type and have a browse button.
                    TryAddCustomField(context, custom_fields, "Split" + i + ":Amount", "", false, CURRENCY_ONLY_FIELD_TYPES, CURRENCY_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
                    TryAddCustomField(context, custom_fields, "Split" + i + ":Appeal", "", false, COMMON_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
                    TryAddCustomField(context, custom_fields, "Split" + i + ":Campaign", "", false, COMMON_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
                    TryAddCustomField(context, custom_fields, "Split" + i + ":Fund", "", false, COMMON_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
                    TryAddCustomField(context, custom_fields, "Split" + i + ":Package", "", false, COMMON_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
                }

                return ActionResult.Success;
            }

            return ActionResult.Cancelled;
        }

        /// <summary>
        /// Adds the field only when no field of that name exists yet, and returns whether it was
        /// added. The split loop ignores the return value and relies on the log line.
        /// </summary>
        private static bool TryAddCustomField(IContext context, ICustomFields custom_fields, string field_name, string static_value_default, bool default_to_static_value, IEnumerable<string> field_types, string selected_type, int system_max_length, int user_max_length_default, ValueRequiredTypes value_required_default, bool is_custom_lookup)
        {
            // Ignore fields that already exist
            if (!custom_fields.Contains(field_name))
            {
                custom_fields.AddField(field_name, static_value_default, default_to_static_value, field_types, selected_type, system_max_length, user_max_length_default, value_required_default, is_custom_lookup);
                return true;
            }
            else
            {
                context.Logger.LogInformation("Skipping field '" + field_name + "', field already exists");
                return false;
            }
        }

        /// <summary>
        /// Called by the framework to give the connector a chance to perform
        /// an action when the user clicks the browse button on a field that has STATIC.
        /// </summary>
        /// <param name="context">Upload context.</param>
        /// <param name="connection_settings">Connection settings to external system.</param>
        /// <param name="upload_settings">Upload settings object to the configured upload operation.</param>
        /// <param name="current_field_set">All upload fields currently defined.</param>
        /// <param name="field_name">Name of upload field.</param>
        /// <param name="field_value">Current upload field value (if not blank and selected by the user, the connector can use this to browse using the value).</param>
        /// <returns>The action result status.</returns>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            // Declared outside the try so the outer finally can dispose the search form on every
            // exit path, including early returns and exceptions.
            SearchForm search_form = null;
            
            try
            {
                RESession session;
                // No search form is created when the session cannot be opened; the method returns
                // Failure and the finally has nothing to dispose.
                if (!_connector.GetOrCreateSession(context, connection_settings, out session))
                {
                    return ActionResult.Failure;
                }

                context.Logger.LogInformation("Creating SearchForm instance for field browse");
                search_form = new SearchForm(context.Logger, session);

                // Constituent ID is compared exactly and case-sensitively, while the split
                // branches below use case-insensitive patterns anchored at the start of the name.
                if (field_name == BasicGiftBatchUploadProvider.CONSTITUENT_ID_FIELD_NAME)
                {
                    Constituent constituent = null;
                    try
                    {
                        // The chosen constituent's ID string is copied into field_value before the
                        // finally disposes the constituent object.
                        if (search_form.SelectConstituent(true, out constituent))
                        {
                            context.Logger.LogInformation("Selected Constituent ID = {0}", constituent.ConstituentId);
                            field_value = constituent.ConstituentId;
                            return ActionResult.Success;
                        }
                    }
                    finally
                    {
                        // Runs whether the user picked a record or cancelled. Each selected entity
                        // is disposed after its ID has been copied out.
                        if (constituent != null)
                        {
                            constituent.Dispose();
                        }
                    }
                }
                else if (Regex.IsMatch(field_name, @"^Split\d+:Appeal", RegexOptions.IgnoreCase))
                {
                    Appeal appeal = null;
                    try
                    {
                        if (search_form.SelectAppeal(out appeal))
                        {
                            context.Logger.LogInformation("Selected Appeal ID = {0}", appeal.Id);
                            field_value = appeal.Id;
                            return ActionResult.Success;
                        }
                    }
                    finally
                    {
                        if (appeal != null)
                        {
                            appeal.Dispose();
                        }
                    }
                }
                else if (Regex.IsMatch(field_name, @"^Split\d+:Campaign", RegexOptions.IgnoreCase))
                {
                    Campaign campaign = null;
                    try
                    {
                        if (search_form.SelectCampaign(out campaign))
                        {
                            context.Logger.LogInformation("Selected Campaign ID = {0}", campaign.Id);
                            field_value = campaign.Id;
                            return ActionResult.Success;
                        }
                    }
                    finally
                    {
                        if (campaign != null)
                        {
                            campaign.Dispose();
                        }
                    }
                }
                else if (Regex.IsMatch(field_name, @"^Split\d+:Fund", RegexOptions.IgnoreCase))
                {
                    Fund fund = null;
                    try
                    {
                        if (search_form.SelectFund(out fund))
                        {
                            context.Logger.LogInformation("Selected Fund ID = {0}", fund.Id);
                            field_value = fund.Id;
                            return ActionResult.Success;
                        }
                    }
                    finally
                    {
                        if (fund != null)
                        {
                            fund.Dispose();
                        }
                    }
                }
                else if (Regex.IsMatch(field_name, @"^Split\d+:Package", RegexOptions.IgnoreCase))
                {
                    Package package = null;
                    try
                    {
                        if (search_form.SelectPackage(out package))
                        {
                            context.Logger.LogInformation("Selected Package ID = {0}", package.Id);
                            field_value = package.Id;
                            return ActionResult.Success;
                        }
                    }
                    finally
                    {
                        if (package != null)
                        {
                            package.Dispose();
                        }
                    }
                }

                // Reached when the user closes a search without choosing, or when the field name
                // matches none of the branches. In either case field_value keeps its earlier
                // value.
                return ActionResult.Cancelled;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                // The user sees only the exception message with a "Browse error" prefix; the full
                // exception goes to the log.
                context.LogUserErrorMessage("Browse error: {0}", ex.Message);
                return ActionResult.Failure;
            }
            finally
            {
                // Disposes the search form after success, cancel or error alike.
                if (search_form != null)
                {
                    search_form.Dispose();
                    search_form = null;
                }
            }
        }

        /// <summary>
        /// Called by the framework to give the connector a chance to upload the specified
        /// document and update the external system with the document index data.
        /// </summary>
        /// <param name="context">Upload context.</param>
        /// <param name="connection_settings">Connection settings to external system.</param>
        /// <param name="upload_settings">Upload settings object to the configured upload operation.</param>
        /// <param name="upload_field_set">Key / value pair of fields (read from index file, and updated via the upload form).</param>
        /// <param name="document_path">Path to the document for processing by the upload operation.</param>
        /// <param name="index_file_path">Path to the intermediate index file corresponding to the document.</param>
        /// <param name="document_references">Document references.</param>
        /// <param name="document_info">The PriraTor document information object instance.</param>
        /// <returns>The action result status.</returns>
        public ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            // Both are declared outside the try so the finally can reach them. Only the
            // constituent is disposed there.
            Constituent constituent = null;
            Financial bank_account = null;

            try
            {
                RESession session;
                // Without a session nothing is parsed or written, and the method returns Failure.
                if (!_connector.GetOrCreateSession(context, connection_settings, out session))
                {
                    return ActionResult.Failure;
                }

                // This is the template batch number setting, separate from batch_number_value,
                // which comes from the document's Batch Number field; both go to AddGiftBatch.
                var batch_number = upload_settings[TEMPLATE_BATCH_NUMBER_PARAM_ID].Value;
                var bypass_gift_upload = upload_settings[BYPASS_GIFT_UPLOAD_PARAM_ID].Checked;

                // The template batch is needed only when a batch row will be written, so a
                // bypassed upload may leave the setting blank.
                if (!bypass_gift_upload && string.IsNullOrEmpty(batch_number))
                {
                    context.Logger.LogWarning("Template Batch Number upload parameter is required");
                    context.LogUserErrorMessage("Template Batch Number is required");
                    return ActionResult.Failure;
                }

                // NameValueCollection.Add appends to an existing key instead of replacing it, so
                // two values under one name would reach AddGiftBatch as a comma-joined value.
                var batch_field_values = new NameValueCollection();
                var gift_splits = new GiftSplits();

                var batch_number_value = "";
                var include_for_deposit = false;
                var bank_code = "";
                var account_number = "";
                var account_name = "";
                var gift_barcode = "";
                var no_valid_address = false;
                // AU is used for MICR splitting and bank lookup unless a non-blank Cheque Country
                // Code or Cheque MICR field changes it.
                var countryCode = CountryCodes.AU;

                foreach (var upload_field in upload_field_set.Fields)
                {
                    // Fields whose value is null, empty or whitespace are skipped entirely. Their
                    // variables keep the defaults above, and they add no batch value or split.
                    if (!string.IsNullOrWhiteSpace(upload_field.Value))
                    {
                        switch (upload_field.Name)
                        {
                            case BATCH_NUMBER_FIELD_NAME:
                                batch_number_value = upload_field.Value;
                                break;
                            case BATCH_INCLUDED_FOR_DEPOSIT_FIELD_NAME:
                                // The pattern looks only at the first character, ignoring case:
                                // "Yes", "true" and "1" give true, while "N", "No" and "0" give
                                // false.
                                include_for_deposit = Regex.IsMatch(upload_field.Value, @"^[YT1]", RegexOptions.IgnoreCase);
                                break;
                            // This case and the next stop the value from being sent as a batch
                            // field. Constituent ID is used later by GetOrCreateConstituent.
                            case BasicGiftBatchUploadProvider.CONSTITUENT_ID_FIELD_NAME:
                                break; // Handled in GetOrCreateConstituent
                            case BasicGiftBatchUploadProvider.CONSTITUENT_NAME_FIELD_NAME:
                                break; // Ignored, re-calculated by RE when gift added
                            case BANK_CODE_FIELD_NAME:
                                bank_code = upload_field.Value;
                                break;
                            case ACCOUNT_NUMBER_FIELD_NAME:
                                account_number = upload_field.Value;
                                break;
                            case ACCOUNT_NAME_FIELD_NAME:
                                account_name = upload_field.Value;
                                break;
                            case GIFT_BARCODE_FIELD_NAME:
                                gift_barcode = upload_field.Value;
                                break;
                            case EXPIRY_FIELD_NAME:
                                // The expiry value is passed through
                                // GiftBatchUtil.CompleteExpiryDate before it is stored under the
                                // field name "Expiry".
                                batch_field_values.Add(upload_field.Name, GiftBatchUtil.CompleteExpiryDate(context.Logger, upload_field.Value));
                                break;
                            case CHEQUE_COUNTRY_CODE:
                                countryCode = GiftBatchUtil.CountryCodeToEnum(upload_field_set.Fields[CHEQUE_COUNTRY_CODE].Value);
                                break;
                            case CHEQUE_MICR_FIELD_NAME:
                                // bank_code and account_number are out arguments here, so the MICR
                                // parse always overwrites them. Bank Code or Account Number fields
                                // that come later in iteration replace these values, and earlier
                                // ones are replaced by them.
                                countryCode = GiftBatchUtil.CountryCodeToEnum(upload_field_set.Fields[CHEQUE_COUNTRY_CODE].Value);
                                string chequeNumber;
                                GiftBatchUtil.SplitChequeMicr(context.Logger, countryCode, upload_field.Value, out chequeNumber, out bank_code, out account_number);

                                // Only a non-empty cheque number becomes a "Cheque Number" batch
                                // value.
                                if (!string.IsNullOrEmpty(chequeNumber))
                                {
                                    batch_field_values.Add("Cheque Number", chequeNumber);
                                }

                                break;
                            case "Check for Outstanding Recurring Gifts":
                                no_valid_address = StringConverter.ConvertToBoolean(upload_field.Value);
                                break;
                            default:
                                // NewConstituent fields fall through and are dropped here. Names
                                // starting with Split go to gift_splits. Anything else, such as a
                                // template-derived field, is sent to AddGiftBatch under its own
                                // name.
                                if (!IsNewConstituentField(upload_field))
                                {
                                    if (IsSplitGiftField(upload_field))
                                    {
                                        AddGiftSplitField(upload_field, gift_splits);
                                    }
                                    else
                                    {
                                        batch_field_values.Add(upload_field.Name, upload_field.Value);
                                    }
                                }
                                break;
                        }
                    }
                }

                // With a gift barcode, the constituent comes from the barcode's record id, and the
                // Constituent ID and NewConstituent fields are not read at all.
                GiftBarcode barcode = null;
                if (!string.IsNullOrEmpty(gift_barcode))
                {
                    context.Logger.LogInformation("Parsing gift barcode string '{0}'", gift_barcode);
                    barcode = GiftBarcodeUtil.Parse(context, gift_barcode);

                    constituent = session.GetConstituentByRecordId(barcode.ConstituentId);

                    if (gift_splits != null)
                    {
                        context.Logger.LogInformation("Assigning gift barcode items to splits");

                        context.Logger.LogInformation("Appeal Record Id = {0}", barcode.AppealId);
                        context.Logger.LogInformation("Fund Record Id = {0}", barcode.FundId);
                        context.Logger.LogInformation("Package Record Id = {0}", barcode.PackageId);

                        // Every split gets the barcode's appeal, fund and package record ids, in
                        // addition to any appeal, fund or package ids already set from Split
                        // fields. With no split values the collection is empty and nothing is
                        // assigned.
                        foreach (var gift_split in gift_splits)
                        {
                            gift_split.AppealRecordId = barcode.AppealId;
                            gift_split.FundRecordId = barcode.FundId;
                            gift_split.PackageRecordId = barcode.PackageId;
                        }
                    }

                    // Gift Barcode will set the Gift Type if it's in the barcode. Don't override if specified in param
                    if (!batch_field_values.AllKeys.Contains("Type", StringComparer.CurrentCultureIgnoreCase))
                    {
                        context.Logger.LogInformation("Assigning gift type '{0}' from gift barcode", barcode.Type);
                        batch_field_values.Add("Type", barcode.Type);
                    }
                }
                else
                {
                    // Without a barcode, the constituent is found by ID, by the NewConstituent
                    // fields, or by creating a new record; this call can therefore write a new
                    // constituent even when gift upload is bypassed.
                    constituent = GetOrCreateConstituent(context, session, upload_field_set.Fields);
                }

                // On bypass, only the document references are recorded; no bank account, batch row
                // or file copy is made.
                if (bypass_gift_upload)
                {
                    // The constituent's numeric record id, as text, fills all three value
                    // arguments of the Record ID reference.
                    document_references.Add("RecordId",
                        "Record ID",
                        constituent.Id.ToString(),
                        constituent.Id.ToString(),
                        constituent.Id.ToString(),
                        DocumentReferenceTypes.TabularData);

                    document_references.Add("ConstituentId",
                        CONSTITUENT_ID_FIELD_NAME,
                        constituent.ConstituentId,
                        constituent.ConstituentId,
                        constituent.ConstituentId,
                        DocumentReferenceTypes.Stash);
                }
                else
                {
                    // A bank account is linked only when both bank code and account number are
                    // non-empty; account name may be empty. Otherwise AddGiftBatch receives a null
                    // bank account.
                    if (!string.IsNullOrEmpty(bank_code) && !string.IsNullOrEmpty(account_number))
                    {
                        bank_account = LinkBankAccount(context, session, constituent, countryCode, bank_code, account_number, account_name);
                    }

                    //Create the gift batch
                    string out_error_message = "";
                    // batch_number_value is the document's Batch Number field and batch_number is
                    // the template setting. Any error text comes back through out_error_message
                    // when the call returns false.
                    if (session.AddGiftBatch(batch_number_value, batch_number, include_for_deposit, constituent, bank_account, batch_field_values, gift_splits, null, null, null, no_valid_address, ref out_error_message))
                    {
                        // Adding items to document_references makes them available in the Actions UI for further processing (like copying image file to specific location).
                        document_references.Add("RecordId",
                                                "Record ID",
                                                constituent.Id.ToString(),
                                                constituent.Id.ToString(),
                                                constituent.Id.ToString(),
                                                DocumentReferenceTypes.TabularData);

                        document_references.Add("ConstituentId",
                                                CONSTITUENT_ID_FIELD_NAME,
                                                constituent.ConstituentId,
                                                constituent.ConstituentId,
                                                constituent.ConstituentId,
                                                DocumentReferenceTypes.Stash);

                        // base image output directory - we'll append a sub-folder if required
                        var output_folder = upload_settings[OUTPUT_DIRECTORY_PARAM_ID].Value;
                        // The subfolder template is read even when no output folder is set, but it
                        // is resolved only inside the check below.
                        var output_subfolder = upload_settings[OUTPUT_SUBFOLDER_PARAM_ID].Value;

                        // An empty output folder skips the copy, and the upload still reports
                        // Success.
                        if (!string.IsNullOrEmpty(output_folder))
                        {
                            context.Logger.LogInformation("Resolving placeholders in output subfolder: {0}", output_subfolder);

                            // resolve the output sub-folder
                            output_subfolder = ConstituentPlaceholderReplacer.Replace(output_subfolder, constituent);
                            // Context placeholders are resolved after the constituent tokens, so
                            // the text left over from the first pass is what the context sees.
                            output_subfolder = context.ReplacePlaceholders(output_subfolder, null, null);

                            context.Logger.LogInformation("Subfolder path = '{0}'", output_subfolder);

                            // An empty subfolder makes the full path the output folder itself. By
                            // Path.Combine rules, a rooted subfolder would replace the base
                            // folder.
                            var full_output_folder = Path.Combine(output_folder, output_subfolder);

                            if (!Directory.Exists(full_output_folder))
                            {
                                context.Logger.LogInformation("Creating output directory: {0}", full_output_folder);
                                // Directory.CreateDirectory creates any missing parent folders
                                // along the combined path as well.
                                Directory.CreateDirectory(full_output_folder);
                            }

                            // The copy keeps the document's original file name and extension.
                            var full_output_path = Path.Combine(full_output_folder, Path.GetFileName(document_path));

                            context.Logger.LogInformation("Copying document to path = {0}", full_output_path);
                            // With overwrite false, a file of the same name already in the folder
                            // makes File.Copy throw. The outer catch then returns Failure even
                            // though the batch row was already added.
                            File.Copy(document_path, full_output_path, false);
                        }
                    }
                    else
                    {
                        // The error text from AddGiftBatch is logged and shown to the user, and
                        // nothing is copied.
                        context.Logger.LogWarning("Add gift batch row failed: {0}", out_error_message);
                        context.LogUserErrorMessage("Add gift batch failed: {0}", out_error_message);
                        return ActionResult.Failure;
                    }
                }

                return ActionResult.Success;
            }
            catch(Exception ex)
            {
                // Reports failures from any step, such as split parsing, bank lookup, constituent
                // creation or the copy, with an "Add gift batch error" prefix.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("Add gift batch error: {0}", ex.Message);
                return ActionResult.Failure;
            }
            finally
            {
                // Disposes the constituent on every path, including constituents returned by
                // CreateNewConstituent or fetched by ID.
                if (constituent != null)
                {
                    constituent.Dispose();
                    constituent = null;
                }
            }
        }

        private static bool IsSplitGiftField(ITargetField upload_field)
        {
            return IsSplitGiftFieldName(upload_field.Name);
        }

        /// <summary>
        /// Any name starting with "Split" in any case counts. A name such as "Splitter", or
        /// "split2:Amount" in lower case, is then sent to AddGiftSplitField, which throws because
        /// its pattern needs "Split", digits and a colon.
        /// </summary>
        private static bool IsSplitGiftFieldName(string field_name)
        {
            return field_name != null && field_name.StartsWith("Split", StringComparison.CurrentCultureIgnoreCase);
        }

        private static bool IsNewConstituentField(ITargetField upload_field)
        {
            // The prefix check ignores case, while the switches in CreateNewConstituent and
            // ConvertContactToConstituent match exact names, so a differently cased field is
            // dropped from the batch values and also never applied.
            return (upload_field.Name.StartsWith("NewConstituent:", StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Parses a field named Split&lt;number&gt;:&lt;part&gt; and stores its value on that
        /// split. For example, "Split3:Fund" with value "F1" creates split 3 if needed and sets its
        /// FundId to "F1".
        /// </summary>
        private static void AddGiftSplitField(ITargetField upload_field, GiftSplits gift_splits)
        {
            // The pattern is case-sensitive for "Split" and needs at least one digit and a
            // non-empty suffix after the colon. Any other shape throws, and the whole upload
            // fails.
            var matches = Regex.Match(upload_field.Name, @"^Split(\d+)\:(.+)$");

            if (!matches.Success)
            {
                throw new Exception("Split gift field name is not formatted correctly");
            }

            // int.Parse throws on a digit run too large for an int, which also fails the upload.
            var split_id = int.Parse(matches.Groups[1].Value);
            var field_id = matches.Groups[2].Value;

            // A split is created the first time any of its fields has a value, so splits appear
            // only for numbers that actually carry values.
            if (!gift_splits.Contains(split_id))
            {
                gift_splits.Add(split_id);
            }

            // The suffix is upper-cased before matching. A suffix other than the five listed is
            // ignored silently, but the split still exists.
            switch (field_id.ToUpper())
            {
                case "AMOUNT":
                    // decimal.Parse uses the current culture, so "12.50" parses only where a dot
                    // is the decimal separator; otherwise it throws and the upload fails.
                    gift_splits[split_id].Amount = decimal.Parse(upload_field.Value);
                    break;
                case "APPEAL":
                    gift_splits[split_id].AppealId = upload_field.Value;
                    break;
                case "CAMPAIGN":
                    gift_splits[split_id].CampaignId = upload_field.Value;
                    break;
                case "FUND":
                    gift_splits[split_id].FundId = upload_field.Value;
                    break;
                case "PACKAGE":
                    gift_splits[split_id].PackageId = upload_field.Value;
                    break;
            }
        }

        /// <summary>
        /// Finds or creates the bank for the code, then returns the constituent's existing account
        /// at that bank with that number, or a newly added one.
        /// </summary>
        private Financial LinkBankAccount(IContext context, RESession session, Constituent constituent, CountryCodes country_code, string bank_code, string account_number, string account_name)
        {
            context.Logger.LogInformation("Searching for existing bank account");

            // This may throw when the bank cannot be found or built. UploadDocument catches that,
            // and no batch row is added.
            var bank = GetOrCreateBank(context, session, country_code, bank_code);

            // See if there is already a bank account by that bank code and account number
            var bank_account = constituent.GetBankAccount(bank, account_number);

            // A new account is added only when the constituent has no account with this bank and
            // number, so repeated uploads reuse one account.
            if (bank_account == null)
            {
                context.Logger.LogInformation("Adding bank account to constituent");
                bank_account = constituent.AddBankAccount(bank, account_number, account_name);
            }

            return bank_account;
        }

        /// <summary>
        /// Looks up a bank by its formatted code. When none exists and the country is AU, it builds
        /// the bank from two CSV files next to the assembly and saves it; any other country with no
        /// match throws.
        /// </summary>
        internal static Bank GetOrCreateBank(IContext context, RESession session, CountryCodes country_code, string bank_code)
        {
            try
            {
                // Format bank code depending on country
                bank_code = FormatBankCode(context, country_code, bank_code);

                // Both the database search and the CSV lookup use the formatted code.
                context.Logger.LogInformation("Searching for bank with code: {0}", bank_code);
                var banks = Banks.LoadByBankCode(context.Logger, session, bank_code);
                if (banks.Count > 0)
                {
                    // Bank already exists
                    context.Logger.LogInformation("Found bank: Id={0}", banks.First().Id);
                    // When several banks share the code, the first one returned is used.
                    return banks.First();
                }
                else if (country_code == CountryCodes.AU)
                {
                    // Look banks details up from supporting lookup file
                    var assembly_uri = new Uri(Assembly.GetExecutingAssembly().CodeBase);
                    // The lookup CSV files are read from the folder of the executing assembly, so
                    // they must be deployed next to it.
                    var assembly_path = Path.GetDirectoryName(assembly_uri.LocalPath);
                    context.Logger.LogInformation("Searching for entry in BSBDirectory.csv");
                    var bsb_reader = CsvReader.Open(Path.Combine(assembly_path, "BSBDirectory.csv"), false, true, true, context.Logger);
                    // Column 0 must equal the formatted code exactly. A raw "062000" becomes
                    // "062-000" before the search, so the file must hold codes in dashed form.
                    var bsb_entry = bsb_reader.Lines.FirstOrDefault(c => c.ColumnValue(0) == bank_code);
                    if (bsb_entry == null)
                    {
                        throw new System.Exception("Unable to find bank details, BSB does not exist in lookup file");
                    }

                    context.Logger.LogInformation("Searching for entry in BankAbbreviations.csv");
                    var bank_abbrev_reader = CsvReader.Open(Path.Combine(assembly_path, "BankAbbreviations.csv"), false, true, true, context.Logger);
                    // Column 1 of the matched BSBDirectory.csv row is the key into column 0 of
                    // BankAbbreviations.csv.
                    var bank_entry = bank_abbrev_reader.Lines.FirstOrDefault(c => c.ColumnValue(0) == bsb_entry.ColumnValue(1));
                    if (bank_entry == null)
                    {
                        throw new System.Exception("Unable to find bank details, Bank does not exist in lookup file");
                    }

                    context.Logger.LogInformation("Applying bank details");
                    // The bank name comes from column 1 of the BankAbbreviations.csv row. Branch,
                    // street, city, state and postcode come from columns 2 to 6 of the
                    // BSBDirectory.csv row.
                    var bank = new Bank();
                    bank.SortCode = bank_code;
                    bank.BankName = bank_entry.ColumnValue(1);
                    bank.BranchName = bsb_entry.ColumnValue(2);
                    bank.StreetAddress = bsb_entry.ColumnValue(3);
                    bank.City = bsb_entry.ColumnValue(4);
                    bank.State = bsb_entry.ColumnValue(5);
                    bank.PostCode = bsb_entry.ColumnValue(6);

                    context.Logger.LogInformation("Saving bank: SortCode='" + bank.SortCode + "' Name='" + bank.BankName + "' Branch='" + bank.BranchName + "'");
                    // Returns the bank produced by AddBank, so the new bank is saved before the
                    // account is linked to it.
                    return Banks.AddBank(context.Logger, session, bank);
                }
                else
                {
                    // Banks for countries other than AU are never created automatically and must
                    // already exist in the external system.
                    throw new System.Exception("Unable to find bank with sort code '" + bank_code + "'. Please add the bank to The Raiser's Edge manually, and then try uploading again");
                }
            }
            catch(Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                // A bare throw keeps the original exception and stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// Normalises the bank code by country. AU "062000" becomes "062-000", NZ "123456" becomes
        /// "12-3456" and US "1234567890" is cut to "12345678". Codes that already hold a dash, or
        /// that are too short, are returned unchanged.
        /// </summary>
        private static string FormatBankCode(IContext context, CountryCodes country_code, string bank_code)
        {
            if (CountryCodes.AU == country_code)
            {
                if (!bank_code.Contains("-") && bank_code.Length > 3)
                {
                    context.Logger.LogDebug("Formatting AU bank code: " + bank_code);
                    bank_code = bank_code.Insert(3, "-");
                }
            }
            else if (CountryCodes.NZ == country_code)
            {
                if (!bank_code.Contains("-") && bank_code.Length > 2)
                {
                    context.Logger.LogDebug("Formatted NZ bank code: " + bank_code);
                    bank_code = bank_code.Insert(2, "-");
                }
            }
            else if (CountryCodes.US == country_code)
            {
                // The US branch only shortens codes to 8 characters and never adds a dash.
                if (bank_code.Length > 8)
                {
                    context.Logger.LogDebug("Formatted US bank code: " + bank_code);
                    bank_code = bank_code.Substring(0, 8);
                }
            }

            return bank_code;
        }

        /// <summary>
        /// Resolves the constituent in a fixed order: a non-blank Constituent ID first, then
        /// NewConstituent:ID, then first and last name confirmed by postcode or email, and finally
        /// a newly created record.
        /// </summary>
        private Constituent GetOrCreateConstituent(IContext context, RESession session, IFieldsView<ITargetField> upload_fields)
        {
            var constituent_id = upload_fields[CONSTITUENT_ID_FIELD_NAME].Value;
            if (!string.IsNullOrWhiteSpace(constituent_id))
            {
                // A non-blank ID is used directly, and no NewConstituent field is read.
                return session.GetConstituentById(constituent_id);
            }

            // When all three identifying NewConstituent fields are ignored on the form, a blank
            // Constituent ID cannot be resolved and the upload fails with this message.
            if (upload_fields[NEWCONSTITUENT_ID_FIELD_NAME].IsIgnored && upload_fields[NEWCONSTITUENT_FIRSTNAME_FIELD_NAME].IsIgnored && upload_fields[NEWCONSTITUENT_LASTNAME_FIELD_NAME].IsIgnored)
            {
                throw new Exception("Constituent ID must not be blank");
            }

            var id = upload_fields[NEWCONSTITUENT_ID_FIELD_NAME].Value;
            var firstname = upload_fields[NEWCONSTITUENT_FIRSTNAME_FIELD_NAME].Value;
            var lastname = upload_fields[NEWCONSTITUENT_LASTNAME_FIELD_NAME].Value;

            if (!string.IsNullOrEmpty(id))
            {
                context.Logger.LogInformation("Searching for constituent by id: {0}", id);

                // The search collection is disposed when the block exits, including on the early
                // return inside the loop.
                using (var constituents = new Constituents(context.Logger, session, id))
                {
                    context.Logger.LogInformation("Number of constituents with matching name = {0}", constituents.Count);

                    // The loop body always returns, so only the first match is used. No match
                    // falls through to CreateNewConstituent.
                    foreach (var constituents_info in constituents)
                    {
                        context.Logger.LogInformation("Matched constituent: {0} {1}", constituents_info.FirstName, constituents_info.LastName);

                        // A matched record that is not yet a constituent is converted and saved
                        // first, so the fetch below returns the converted record.
                        if (!constituents_info.IsConstituent)
                        {
                            ConvertContactToConstituent(context, constituents_info, upload_fields);
                        }

                        // A fresh record is fetched by ConstituentId, so the caller owns an object
                        // separate from the disposed search results.
                        return session.GetConstituentById(constituents_info.ConstituentId);
                    }
                }
            }
            else
            {
                context.Logger.LogInformation("Searching for constituent by name: {0} {1}", firstname, lastname);

                // A name match alone is not enough; the postcode or email checked below must also
                // match.
                using (var constituents = new Constituents(context.Logger, session, firstname, lastname))
                {
                    context.Logger.LogInformation("Number of constituents with matching name = {0}", constituents.Count);

                    var postcode = "";
                    bool has_postcode = false;
                    // An ignored or blank postcode takes no part in matching; the email below
                    // follows the same rule.
                    if (!upload_fields[NEWCONSTITUENT_POSTCODE_FIELD_NAME].IsIgnored)
                    {
                        postcode = upload_fields[NEWCONSTITUENT_POSTCODE_FIELD_NAME].Value;
                        has_postcode = !string.IsNullOrWhiteSpace(postcode);
                    }

                    var email = "";
                    bool has_email = false;
                    if (!upload_fields[NEWCONSTITUENT_EMAIL_FIELD_NAME].IsIgnored)
                    {
                        email = upload_fields[NEWCONSTITUENT_EMAIL_FIELD_NAME].Value;
                        has_email = !string.IsNullOrWhiteSpace(email);
                    }

                    foreach (var constituents_info in constituents)
                    {
                        // Comparison ignores case. For example, a record with postcode "2000"
                        // matches an upload postcode of "2000" even when the emails differ. With
                        // neither postcode nor email supplied, no record matches and a new one is
                        // created.
                        if ((has_postcode && (string.Compare(constituents_info.PostCode, postcode, true) == 0)) || (has_email && (string.Compare(constituents_info.Email, email, true) == 0)))
                        {
                            context.Logger.LogInformation("Matched constituent: {0} {1}", constituents_info.FirstName, constituents_info.LastName);
                            context.Logger.LogInformation("Email Address: {0}", constituents_info.Email);
                            context.Logger.LogInformation("PostCode: {0}", constituents_info.PostCode);

                            if (!constituents_info.IsConstituent)
                            {
                                ConvertContactToConstituent(context, constituents_info, upload_fields);
                            }

                            return session.GetConstituentById(constituents_info.ConstituentId);
                        }
                    }
                }
            }

            // Reached when no search found a record; the new constituent is saved before it is
            // returned.
            return CreateNewConstituent(context, session, upload_fields);
        }

        private static Constituent CreateNewConstituent(IContext context, RESession session, IFieldsView<ITargetField> upload_fields)
        {
            context.Logger.LogInformation("Constituent not found, adding new entry");

            var constituent = new Constituent(context.Logger, session);
            // First and last name are set from the fields even when they are empty; the loop below
            // skips empty values for the other fields.
            constituent.FirstName = upload_fields[NEWCONSTITUENT_FIRSTNAME_FIELD_NAME].Value;
            constituent.LastName = upload_fields[NEWCONSTITUENT_LASTNAME_FIELD_NAME].Value;

            foreach (var upload_field in upload_fields)
            {
                // Only non-empty NewConstituent fields are applied, and names are matched exactly
                // by the switch, so other prefixed names are ignored.
                if (upload_field.Name.StartsWith("NewConstituent:", StringComparison.CurrentCultureIgnoreCase) && (!string.IsNullOrEmpty(upload_field.Value)))
                {
                    switch (upload_field.Name)
                    {
                        case NEWCONSTITUENT_ID_FIELD_NAME:
                            constituent.ConstituentId = upload_field.Value;
                            break;
                        case NEWCONSTITUENT_PRIMARYADDRESSEEID_FIELD_NAME:
                            constituent.PrimaryAddresseeId = StringConverter.ForceConvertToInteger(upload_field.Value, 1);
                            break;
                        case NEWCONSTITUENT_PRIMARYSALUTATIONID_FIELD_NAME:
                            constituent.PrimarySalutationId = StringConverter.ForceConvertToInteger(upload_field.Value, 1);
                            break;
                        case NEWCONSTITUENT_TITLE1_FIELD_NAME:
                            constituent.SetConstituentField(BBREAPI7.ERECORDSFields.RECORDS_fld_TITLE_1, upload_field.Value);
                            break;
                        case NEWCONSTITUENT_TITLE2_FIELD_NAME:
                            constituent.SetConstituentField(BBREAPI7.ERECORDSFields.RECORDS_fld_TITLE_2, upload_field.Value);
                            break;
                        case NEWCONSTITUENT_SUFFIX1_FIELD_NAME:
                            constituent.SetConstituentField(BBREAPI7.ERECORDSFields.RECORDS_fld_SUFFIX_1, upload_field.Value);
                            break;
                        case NEWCONSTITUENT_SUFFIX2_FIELD_NAME:
                            constituent.SetConstituentField(BBREAPI7.ERECORDSFields.RECORDS_fld_SUFFIX_2, upload_field.Value);
                            break;
                        case NEWCONSTITUENT_EMAIL_FIELD_NAME:
                            constituent.Email = upload_field.Value;
                            break;
                        case NEWCONSTITUENT_STREET_FIELD_NAME:
                            constituent.Street = upload_field.Value;
                            break;
                        case NEWCONSTITUENT_CITY_FIELD_NAME:
                            constituent.City = upload_field.Value;
                            break;
                        case NEWCONSTITUENT_POSTCODE_FIELD_NAME:
                            constituent.PostCode = upload_field.Value;
                            break;
                        case NEWCONSTITUENT_STATE_FIELD_NAME:
                            constituent.State = upload_field.Value;
                            break;
                        case NEWCONSTITUENT_COUNTRY_FIELD_NAME:
                            constituent.Country = upload_field.Value;
                            break;
                        case NEWCONSTITUENT_NOVALIDADDRESS_FIELD_NAME:
                            constituent.NoValidAddress = StringConverter.ConvertToBoolean(upload_field.Value);
                            break;
                        case NEWCONSTITUENT_DATECREATED_FIELD_NAME:
                            // The converted date is stored as a "Date Created" date attribute in
                            // the current culture's short-date format; Initial Contact below
                            // follows the same pattern.
                            var date_created = StringConverter.ConvertToDate(upload_field.Value);
                            constituent.SetAttributeValue("Date Created", AttributeFields.Date, date_created.ToShortDateString());
                            break;
                        case NEWCONSTITUENT_INITIALCONTACT_FIELD_NAME:
                            var initial_contact = StringConverter.ConvertToDate(upload_field.Value);
                            constituent.SetAttributeValue("Initial Contact", AttributeFields.Date, initial_contact.ToShortDateString());
                            break;

                    }
                }
            }


            // The record is saved before it is returned, and UploadDocument's finally disposes it
            // after the upload.
            constituent.Save();

            return constituent;
        }

        /// <summary>
        /// Turns a matched non-constituent record into a constituent. It applies only the
        /// addressee, salutation, title and suffix fields; name, email and address fields are left
        /// as they are on the record.
        /// </summary>
        private static void ConvertContactToConstituent(IContext context, Constituent constituent, IFieldsView<ITargetField> upload_fields)
        {
            try
            {
                context.Logger.LogInformation("Converting contact to constituent");

                foreach (var upload_field in upload_fields)
                {
                    if (upload_field.Name.StartsWith("NewConstituent:", StringComparison.CurrentCultureIgnoreCase) && (!string.IsNullOrEmpty(upload_field.Value)))
                    {
                        switch (upload_field.Name)
                        {
                            case NEWCONSTITUENT_PRIMARYADDRESSEEID_FIELD_NAME:
                                constituent.PrimaryAddresseeId = StringConverter.ForceConvertToInteger(upload_field.Value, 1);
                                break;
                            case NEWCONSTITUENT_PRIMARYSALUTATIONID_FIELD_NAME:
                                constituent.PrimarySalutationId = StringConverter.ForceConvertToInteger(upload_field.Value, 1);
                                break;
                            case NEWCONSTITUENT_TITLE1_FIELD_NAME:
                                constituent.SetConstituentField(BBREAPI7.ERECORDSFields.RECORDS_fld_TITLE_1, upload_field.Value);
                                break;
                            case NEWCONSTITUENT_TITLE2_FIELD_NAME:
                                constituent.SetConstituentField(BBREAPI7.ERECORDSFields.RECORDS_fld_TITLE_2, upload_field.Value);
                                break;
                            case NEWCONSTITUENT_SUFFIX1_FIELD_NAME:
                                constituent.SetConstituentField(BBREAPI7.ERECORDSFields.RECORDS_fld_SUFFIX_1, upload_field.Value);
                                break;
                            case NEWCONSTITUENT_SUFFIX2_FIELD_NAME:
                                constituent.SetConstituentField(BBREAPI7.ERECORDSFields.RECORDS_fld_SUFFIX_2, upload_field.Value);
                                break;
                        }
                    }
                }

                // The flag is set after the field updates, and a single Save writes both.
                constituent.IsConstituent = true;
                constituent.Save();
            }
            catch(Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                // Failures are re-thrown with a "Convert contact to constituent failed" prefix and
                // the original exception kept as the inner exception. UploadDocument's catch then
                // reports the upload as failed.
                throw new Exception("Convert contact to constituent failed - " + ex.Message, ex);
            }
        }
    }

}
