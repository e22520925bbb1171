/*
 * Turns one scanned document's index fields into a gift batch row. It declares the upload settings
 * and a fixed field layout, adds extra fields copied from a template batch, and runs search
 * dialogs that fill ID fields. UploadDocument gathers the header values and parses the gift split
 * sub-sets. It then resolves the constituent, either from a gift barcode or by ID, name and
 * postcode/email matching, creating one if nothing matches, optionally links a bank account, and
 * passes everything to RESession.AddGiftBatch. Database actions get their session from the shared
 * Connector. The string constants are the contract between GetBuiltinUploadFields and the switches
 * that read values back.
 */
using PriraTor.Connectors.RaisersEdge.Client.Extensions;
using PriraTor.Connectors.RaisersEdge.Common;
using PriraTor.Connectors.RaisersEdge.Library;
using PriraTor.Connectors.RaisersEdge.Library.Types;
using PriraTor.Connectors.RaisersEdge.Library.Utilities;
using PriraTor.Connectors.RaisersEdge.Library.Wrappers;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Shared.Core;
using PriraTor.Connectors.Shared.Core.Collections;
using PriraTor.Connectors.Shared.Core.Csv;
using BBREAPI7;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;

namespace PriraTor.Connectors.RaisersEdge.Client.Actions
{
    /// <summary>
    /// Implements the builtin upload document actions for the Raisers Edge connector
    /// </summary>
    internal class GiftBatchUploadProvider : IUploadDocument, IActionProvider
    {
        /// <summary>
        /// Setting ID of the batch whose field list becomes custom upload fields and which
        /// AddGiftBatch receives as the template; UploadDocument requires it unless the bypass
        /// check box is ticked.
        /// </summary>
        private const string TEMPLATE_BATCH_NUMBER_PARAM_ID = "TemplateBatchNumber";
        private const string TEMPLATE_BATCH_NUMBER_DESCRIPTION = "Enter the batch number that should be used as the template for new batches.";

        /// <summary>
        /// When this setting is blank, UploadDocument skips copying the document; otherwise a
        /// successful batch add copies the document into a subfolder below this directory.
        /// </summary>
        private const string OUTPUT_DIRECTORY_PARAM_ID = "OutputDirectory";
        private const string OUTPUT_DIRECTORY_DESCRIPTION = "Enter the output directory to use for file output, or leave blank to ignore.";
        private const string OUTPUT_DIRECTORY_DEFAULT = "C:\\Raisers Edge\\Images\\Constituents\\";

        private const string OUTPUT_SUBFOLDER_PARAM_ID = "OutputSubfolder";
        private const string OUTPUT_SUBFOLDER_DESCRIPTION = "Enter the subfolder name to use for file output, or leave blank to ignore.";
        /// <summary>
        /// The braced placeholders are resolved first by ConstituentPlaceholderReplacer against the
        /// uploaded constituent and then by context.ReplacePlaceholders, so each constituent can
        /// get its own subfolder.
        /// </summary>
        private const string OUTPUT_SUBFOLDER_DEFAULT = "{Constituent:SortName} - {Constituent:ConstituentID} [{Constituent:RecordID}]";

        /// <summary>
        /// When ticked, UploadDocument still resolves, and may create, the constituent and returns
        /// its references, but skips bank linking, soft credits, solicitors, tributes, the batch
        /// add and the file copy.
        /// </summary>
        private const string BYPASS_GIFT_UPLOAD_PARAM_ID = "BypassGiftUpload";
        private const string BYPASS_GIFT_UPLOAD_DESCRIPTION = "Check this option to bypass upload of a gift batch entry";

        /// <summary>
        /// Names of top-level fields and sub-set names; the switch in UploadDocument matches these
        /// exact strings, so a constant and the name declared in GetBuiltinUploadFields change
        /// together. CONSTITUENT_NAME is only matched to keep such a field out of header_values.
        /// </summary>
        private static class HeaderFields
        {
            public const string BATCH_NUMBER = "Batch Number";
            public const string BATCH_INCLUDED_FOR_DEPOSIT = "Batch:Included For Deposit";
            public const string CONSTITUENT_ID = "Constituent ID";
            public const string CONSTITUENT_NAME = "Constituent Name";
            public const string BANK_CODE = "Bank Code";
            public const string ACCOUNT_NUMBER = "Account Number";
            public const string ACCOUNT_NAME = "Account Name";
            public const string EXPIRY = "Expiry";
            public const string CHEQUE_COUNTRY_CODE = "Cheque Country Code";
            public const string CHEQUE_MICR = "Cheque MICR";
            public const string GIFT_BARCODE = "Gift Barcode";
            public const string CHECK_FOR_OUTSTANDING_RECURRING_GIFTS = "Check for Outstanding Recurring Gifts";
            public const string GIFT_SPLITS = "Gift Splits";
            public const string NEW_CONSTITUENT = "New Constituent";
            public const string SOFT_CREDITS = "Soft Credits";
            public const string SOLICITORS = "Solicitors";
            public const string TRIBUTES = "Tributes";
        }

        /// <summary>
        /// Field names inside the New Constituent sub-set; CreateNewConstituent and
        /// ConvertContactToConstituent switch on these constants, while GetOrCreateConstituent
        /// looks up several of the same names by literal strings with identical text.
        /// </summary>
        private static class ConstituentFields
        {
            public const string ID = "ID";
            public const string FIRST_NAME = "First Name";
            public const string LAST_NAME = "Last Name";
            public const string TITLE1 = "Title 1";
            public const string TITLE2 = "Title 2";
            public const string SUFFIX1 = "Suffix 1";
            public const string SUFFIX2 = "Suffix 2";
            public const string PRIMARY_ADDRESSEE_ID = "Primary Addressee ID";
            public const string PRIMARY_SALUTATION_ID = "Primary Salutation ID";
            public const string EMAIL = "Email";
            public const string STREET = "Street";
            public const string CITY = "City";
            public const string POSTCODE = "Postcode";
            public const string STATE = "State";
            public const string COUNTRY = "Country";
            public const string NO_VALID_ADDRESS = "No Valid Address";
            public const string DATE_CREATED = "Date Created";
            public const string INITIAL_CONTACT = "Initial Contact";
        }

        /// <summary>
        /// Template names tie repeating sub-sets to their definitions: BrowseStaticFieldValue and
        /// ParseGiftSplits compare Definition.TemplateName with GIFT_SPLIT, and the other three are
        /// handed to ReadAsObjectCollection in UploadDocument.
        /// </summary>
        private static class TemplateNames
        {
            public const string GIFT_SPLIT = "Gift Split";
            public const string SOFT_CREDIT = "Soft Credit";
            public const string SOLICITOR = "Solicitor";
            public const string TRIBUTE = "Tribute";
        }

        /// <summary>
        /// A soft credit row needs a constituent ID, which SoftCreditFromFields turns into a record
        /// ID through a lookup, plus an amount parsed as a decimal.
        /// </summary>
        private static class SoftCreditFields
        {
            public const string CONSTITUENT_ID = "Constituent ID";
            public const string AMOUNT = "Amount";
        }

        /// <summary>
        /// A solicitor row is keyed by an ID that is looked up as a constituent, and its amount is
        /// parsed as a decimal.
        /// </summary>
        private static class SolicitorFields
        {
            public const string SOLICITOR_ID = "Solicitor ID";
            public const string AMOUNT = "Amount";
        }

        /// <summary>
        /// Appeal, Campaign, Fund and Package hold IDs typed or chosen through
        /// BrowseStaticFieldValue; when a gift barcode is present, UploadDocument also stamps
        /// barcode record IDs on every split.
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
        /// Only TRIBUTE_ID is parsed as a number; the acknowledge and type values are copied to the
        /// Tribute as text.
        /// </summary>
        private static class TributeFields
        {
            public const string ACKNOWLEDGE = "Acknowledge";
            public const string TRIBUTE_ID = "Tribute ID";
            public const string TRIBUTE_TYPE = "Tribute Type";
        }

        /// <summary>
        /// Type names offered to the host; each builtin field narrows itself to one type through
        /// the single-entry arrays below, while sub-sets and template-batch custom fields accept
        /// the full common list.
        /// </summary>
        private const string BOOLEAN_FIELD_TYPE = "Boolean";
        private const string CURRENCY_FIELD_TYPE = "Currency";
        private const string DATE_FIELD_TYPE = "Date";
        private const string INTEGER_FIELD_TYPE = "Integer";
        private const string STRING_FIELD_TYPE = "String";

        /// <summary>
        /// Assigned as the root AvailableFieldTypes and passed to every sub-set, template and
        /// custom field, so any of the five types can be chosen there.
        /// </summary>
        private static readonly string[] COMMON_FIELD_TYPES = new[] { STRING_FIELD_TYPE, BOOLEAN_FIELD_TYPE, CURRENCY_FIELD_TYPE, DATE_FIELD_TYPE, INTEGER_FIELD_TYPE };
        private static readonly string[] BOOLEAN_ONLY_FIELD_TYPES = new[] { BOOLEAN_FIELD_TYPE };
        private static readonly string[] CURRENCY_ONLY_FIELD_TYPES = new[] { CURRENCY_FIELD_TYPE };
        private static readonly string[] DATE_ONLY_FIELD_TYPES = new[] { DATE_FIELD_TYPE };
        private static readonly string[] INTEGER_ONLY_FIELD_TYPES = new[] { INTEGER_FIELD_TYPE };
        private static readonly string[] STRING_ONLY_FIELD_TYPES = new[] { STRING_FIELD_TYPE };

        /// <summary>
        /// Owns session creation; each action that touches the database first calls
        /// GetOrCreateSession, and a false result ends that action with Error without further
        /// logging in this class.
        /// </summary>
        private readonly Connector _connector;

        // The Appeal, Campaign, Fund and Package fields will be reset when a gift barcode string is parsed,
        // so should not be uploaded even if configured in the dataset.
        private readonly string[] IGNORE_GIFT_FIELDS = { "Appeal", "Campaign", "Fund", "Package", "GiftBarcode" };


        /// <summary>
        /// Initializes an instance of the <see cref="GiftBatchUploadProvider"/> class
        /// </summary>
        /// <param name="connector">The connector instance</param>
        public GiftBatchUploadProvider(Connector connector)
        {
            // Only stores the connector; no session is opened until an action runs.
            _connector = connector;
        }


        /// <summary>
        /// Defines configuration parameters required for document upload
        /// </summary>
        /// <param name="context">The context to define the settings in</param>
        /// <param name="upload_settings">The collection to store upload settings in</param>
        /// <returns>True if settings were defined successfully</returns>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            // Template batch number
            upload_settings.AddTextSetting(
                setting_id: TEMPLATE_BATCH_NUMBER_PARAM_ID,
                display_name: "Template Batch Number",
                description: TEMPLATE_BATCH_NUMBER_DESCRIPTION);

            // Output folder
            upload_settings.AddBrowseSetting(
                setting_id: OUTPUT_DIRECTORY_PARAM_ID,
                default_value: OUTPUT_DIRECTORY_DEFAULT,
                display_name: "Output Directory",
                description: OUTPUT_DIRECTORY_DESCRIPTION,
                buttons: ConnectorBrowseButtons.OpenFolder);

            // Output subfolder
            upload_settings.AddTextSetting(
                setting_id: OUTPUT_SUBFOLDER_PARAM_ID,
                default_value: OUTPUT_SUBFOLDER_DEFAULT,
                display_name: "Output Subfolder",
                description: OUTPUT_SUBFOLDER_DESCRIPTION);

            // Bypass gift upload check
            upload_settings.AddCheckBoxSetting(
                setting_id: BYPASS_GIFT_UPLOAD_PARAM_ID,
                display_name: "Bypass Gift Upload",
                description: BYPASS_GIFT_UPLOAD_DESCRIPTION,
                checked_value: "true",
                unchecked_value: "false",
                default_value: false);

            // Always reports success; the four settings are read back by their IDs later, the
            // check box through Checked and the others through Value.
            return true;
        }


        /// <summary>
        /// Gets the builtin fields defined for document upload
        /// </summary>
        /// <param name="context">The Context to use for the action</param>
        /// <param name="connection_settings">The connection settings</param>
        /// <param name="upload_settings">The document upload settings</param>
        /// <param name="upload_field_set">An object to retrieve the complete set of available field definitions from</param>
        /// <returns>True if actions should continue, otherwise False</returns>
        public ActionResult GetBuiltinUploadFields(
            IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSetDefinition upload_field_set)
        {
            // AllowArbitraryFieldNameEntry lets users add top-level fields by name, and
            // UploadDocument passes any top-level field not handled by a named case straight into
            // header_values under its own name.
            upload_field_set.AvailableFieldTypes = COMMON_FIELD_TYPES;
            upload_field_set.AllowArbitraryFieldNameEntry = true;

            // Gift Batch: (Header)
            upload_field_set.AddField(
                fieldName: HeaderFields.BATCH_NUMBER,
                defaultValue: "",
                ignored: true,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE,
                0,
                255,
                ValueRequiredTypes.Required);

            // The default 'N' is read back through StringConverter.ConvertToBoolean; when the
            // value is blank the header loop skips it and batch_included_for_deposit stays false.
            upload_field_set.AddField(
                fieldName: HeaderFields.BATCH_INCLUDED_FOR_DEPOSIT,
                defaultValue: "N",
                ignored: true,
                fieldTypes: BOOLEAN_ONLY_FIELD_TYPES,
                defaultType: BOOLEAN_FIELD_TYPE);

            // Required here, but UploadDocument skips it in the header loop and reads it directly
            // afterwards, and only when no gift barcode is given; BrowseStaticFieldValue fills it
            // from a constituent search.
            upload_field_set.AddField(
                fieldName: HeaderFields.CONSTITUENT_ID,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE,
                0,
                255,
                ValueRequiredTypes.Required);

            // Bank Code and Account Number must both be non-blank before LinkBankAccount runs; a
            // Cheque MICR value overwrites both with the parts split out of it.
            upload_field_set.AddField(
                fieldName: HeaderFields.BANK_CODE,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE);

            upload_field_set.AddField(
                fieldName: HeaderFields.ACCOUNT_NUMBER,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE);

            // Account Name is used only when a new bank account is added to the constituent; an
            // existing account found by bank and number keeps its own name.
            upload_field_set.AddField(
                fieldName: HeaderFields.ACCOUNT_NAME,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE);

            // The value goes through GiftBatchUtil.CompleteExpiryDate and is stored in
            // header_values under this same field name.
            upload_field_set.AddField(
                fieldName: HeaderFields.EXPIRY,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE);

            // Read through CountryCodeToEnum, so only AU, AUS, NZ, NZL, US or USA in any letter
            // case are accepted; a blank value means AU, and anything else throws and fails the
            // upload.
            upload_field_set.AddField(
                fieldName: HeaderFields.CHEQUE_COUNTRY_CODE,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE);

            // Split by GiftBatchUtil.SplitChequeMicr into a cheque number, bank code and account
            // number, using the cheque country code to pick the format.
            upload_field_set.AddField(
                fieldName: HeaderFields.CHEQUE_MICR,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE);

            // A non-blank barcode replaces the whole constituent lookup and supplies the appeal,
            // fund and package record IDs for every split, plus a gift type when none is given.
            upload_field_set.AddField(
                fieldName: HeaderFields.GIFT_BARCODE,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE);

            // Parsed with StringConverter.ConvertToBoolean and passed to AddGiftBatch as
            // check_for_outstanding_recurring_gifts; blank means false.
            upload_field_set.AddField(
                fieldName: HeaderFields.CHECK_FOR_OUTSTANDING_RECURRING_GIFTS,
                defaultValue: "",
                ignored: false,
                fieldTypes: BOOLEAN_ONLY_FIELD_TYPES,
                defaultType: BOOLEAN_FIELD_TYPE);

            // Gift Splits: (Sub-Header)
            var gift_splits_set = upload_field_set.AddFieldSet(
                name: HeaderFields.GIFT_SPLITS,
                field_types: COMMON_FIELD_TYPES,
                true);

            // Gift Split: (Template)
            var gift_split_fieldset = gift_splits_set.Templates.AddFieldSet(
                name: TemplateNames.GIFT_SPLIT,
                field_types: COMMON_FIELD_TYPES);

            // Parsed with decimal.Parse in ParseGiftSplitFields, which uses the current culture
            // and throws on non-numeric text; the exception fails the whole upload through
            // UploadDocument's catch.
            gift_split_fieldset.AddField(
                fieldName: SplitFields.AMOUNT,
                defaultValue: "",
                ignored: false,
                fieldTypes: CURRENCY_ONLY_FIELD_TYPES,
                defaultType: CURRENCY_FIELD_TYPE);

            // trackAvailability is set on exactly the four split fields that
            // BrowseStaticFieldValue can fill from a search form.
            gift_split_fieldset.AddField(
                fieldName: SplitFields.APPEAL,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE,
                trackAvailability: true);

            gift_split_fieldset.AddField(
                fieldName: SplitFields.CAMPAIGN,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE,
                trackAvailability: true);

            gift_split_fieldset.AddField(
                fieldName: SplitFields.FUND,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE,
                trackAvailability: true);

            gift_split_fieldset.AddField(
                fieldName: SplitFields.PACKAGE,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE,
                trackAvailability: true);

            // Creates one concrete split derived from the template, so a new dataset starts with a
            // single split; ParseGiftSplits later accepts only sets whose definition carries the
            // Gift Split template name.
            gift_splits_set.AddFieldSet(
                name: "Gift Split 1",
                derivedFrom: gift_split_fieldset);

            // New Constituent: (Sub-Header)
            var new_constituent_set = upload_field_set.AddFieldSet(
                name: HeaderFields.NEW_CONSTITUENT,
                field_types: COMMON_FIELD_TYPES);

            // When Constituent ID at the root is blank, this value drives the search by ID in
            // GetOrCreateConstituent, and it becomes ConstituentId on a newly created record.
            new_constituent_set.AddField(
                fieldName: ConstituentFields.ID,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE,
                trackAvailability: true);

            // With the set's ID blank, First Name and Last Name are the search keys, and they are
            // assigned to a new constituent even when blank.
            new_constituent_set.AddField(
                fieldName: ConstituentFields.FIRST_NAME,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE);

            new_constituent_set.AddField(
                fieldName: ConstituentFields.LAST_NAME,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE);

            // Passed to StringConverter.ForceConvertToInteger with a second argument of 1, both
            // when creating a constituent and when converting a contact.
            new_constituent_set.AddField(
                fieldName: ConstituentFields.PRIMARY_ADDRESSEE_ID,
                defaultValue: "",
                ignored: false,
                fieldTypes: INTEGER_ONLY_FIELD_TYPES,
                defaultType: INTEGER_FIELD_TYPE);

            new_constituent_set.AddField(
                fieldName: ConstituentFields.PRIMARY_SALUTATION_ID,
                defaultValue: "",
                ignored: false,
                fieldTypes: INTEGER_ONLY_FIELD_TYPES,
                defaultType: INTEGER_FIELD_TYPE);

            // Titles and suffixes are written through SetConstituentField with the matching
            // ERECORDSFields keys, on creation and on contact conversion alike.
            new_constituent_set.AddField(
                fieldName: ConstituentFields.TITLE1,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE);

            new_constituent_set.AddField(
                fieldName: ConstituentFields.TITLE2,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE);

            new_constituent_set.AddField(
                fieldName: ConstituentFields.SUFFIX1,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE);

            new_constituent_set.AddField(
                fieldName: ConstituentFields.SUFFIX2,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE);

            // In a name search, a non-ignored, non-blank Email or Postcode is what allows an
            // existing record to match; when both are blank or ignored, a name search always ends
            // in a new constituent.
            new_constituent_set.AddField(
                fieldName: ConstituentFields.EMAIL,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE);

            new_constituent_set.AddField(
                fieldName: ConstituentFields.STREET,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE);

            new_constituent_set.AddField(
                fieldName: ConstituentFields.CITY,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE);

            new_constituent_set.AddField(
                fieldName: ConstituentFields.POSTCODE,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE);

            new_constituent_set.AddField(
                fieldName: ConstituentFields.STATE,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE);

            new_constituent_set.AddField(
                fieldName: ConstituentFields.COUNTRY,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE);

            // Read with StringConverter.ConvertToBoolean and applied only to a newly created
            // constituent.
            new_constituent_set.AddField(
                fieldName: ConstituentFields.NO_VALID_ADDRESS,
                defaultValue: "",
                ignored: false,
                fieldTypes: BOOLEAN_ONLY_FIELD_TYPES,
                defaultType: BOOLEAN_FIELD_TYPE);

            // Converted with StringConverter.ConvertToDate and stored as a date attribute via
            // ToShortDateString, so the text follows the current culture; applied only on
            // creation.
            new_constituent_set.AddField(
                fieldName: ConstituentFields.DATE_CREATED,
                defaultValue: "",
                ignored: false,
                fieldTypes: DATE_ONLY_FIELD_TYPES,
                defaultType: DATE_FIELD_TYPE);

            new_constituent_set.AddField(
                fieldName: ConstituentFields.INITIAL_CONTACT,
                defaultValue: "",
                ignored: false,
                fieldTypes: DATE_ONLY_FIELD_TYPES,
                defaultType: DATE_FIELD_TYPE);

            // Soft Credits: (Sub-Header)
            var soft_credits_set = upload_field_set.AddFieldSet(
                name: HeaderFields.SOFT_CREDITS,
                field_types: COMMON_FIELD_TYPES,
                true);

            // Soft Credit: (Template)
            var soft_credit_fieldset = soft_credits_set.Templates.AddFieldSet(
                name: TemplateNames.SOFT_CREDIT,
                field_types: COMMON_FIELD_TYPES);

            // Declared as Integer, but SoftCreditFromFields passes the raw text to
            // GetConstituentById; a blank value makes the whole row return null before any lookup.
            soft_credit_fieldset.AddField(
                fieldName: SoftCreditFields.CONSTITUENT_ID,
                defaultValue: "",
                ignored: false,
                fieldTypes: INTEGER_ONLY_FIELD_TYPES,
                defaultType: INTEGER_FIELD_TYPE,
                0,
                0,
                ValueRequiredTypes.Required);

            // Parsed with decimal.Parse into SoftCredit.Amount; a non-blank value that does not
            // parse fails the upload.
            soft_credit_fieldset.AddField(
                fieldName: SoftCreditFields.AMOUNT,
                defaultValue: "",
                ignored: false,
                fieldTypes: CURRENCY_ONLY_FIELD_TYPES,
                defaultType: CURRENCY_FIELD_TYPE,
                0,
                0,
                ValueRequiredTypes.Required);

            // Solicitors: (Sub-Header)
            var solicitors_set = upload_field_set.AddFieldSet(
                name: HeaderFields.SOLICITORS,
                field_types: COMMON_FIELD_TYPES,
                true);

            // Solicitor: (Template)
            var solicitor_fieldset = solicitors_set.Templates.AddFieldSet(
                name: TemplateNames.SOLICITOR,
                field_types: COMMON_FIELD_TYPES);

            // Resolved through GetConstituentById in SolicitorCreditFromFields, so it must be an
            // ID the constituent lookup recognises; blank drops the row.
            solicitor_fieldset.AddField(
                fieldName: SolicitorFields.SOLICITOR_ID,
                defaultValue: "",
                ignored: false,
                fieldTypes: INTEGER_ONLY_FIELD_TYPES,
                defaultType: INTEGER_FIELD_TYPE,
                0,
                0,
                ValueRequiredTypes.Required);

            solicitor_fieldset.AddField(
                fieldName: SolicitorFields.AMOUNT,
                defaultValue: "",
                ignored: false,
                fieldTypes: CURRENCY_ONLY_FIELD_TYPES,
                defaultType: CURRENCY_FIELD_TYPE,
                0,
                0,
                ValueRequiredTypes.Required);

            // Tributes: (Sub-Header)
            var tributes_set = upload_field_set.AddFieldSet(
                name: HeaderFields.TRIBUTES,
                field_types: COMMON_FIELD_TYPES,
                true);

            // Tribute: (Template)
            var tribute_fieldset = tributes_set.Templates.AddFieldSet(
                name: TemplateNames.TRIBUTE,
                field_types: COMMON_FIELD_TYPES);

            // Acknowledge and Tribute Type are copied as text, and only Tribute ID is Required and
            // parsed as an integer.
            tribute_fieldset.AddField(
                fieldName: TributeFields.ACKNOWLEDGE,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE,
                0,
                0);

            tribute_fieldset.AddField(
                fieldName: TributeFields.TRIBUTE_ID,
                defaultValue: "",
                ignored: false,
                fieldTypes: INTEGER_ONLY_FIELD_TYPES,
                defaultType: INTEGER_FIELD_TYPE,
                0,
                0,
                ValueRequiredTypes.Required);

            tribute_fieldset.AddField(
                fieldName: TributeFields.TRIBUTE_TYPE,
                defaultValue: "",
                ignored: false,
                fieldTypes: STRING_ONLY_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE,
                0,
                0);

            // Success only means the definitions were added; this method opens no session and
            // reads no settings.
            return ActionResult.Success;
        }


        /// <summary>
        /// Gets the custom fields defined for document upload
        /// </summary>
        /// <param name="context">The Context to use for the action</param>
        /// <param name="connection_settings">The connection settings</param>
        /// <param name="upload_settings">The document upload settings</param>
        /// <param name="current_field_set">An object to retrieve the complete set of available field definitions from</param>
        /// <param name="custom_fields">An object to add custom field definitions to the complete field set</param>
        /// <returns>True if document upload should continue, otherwise False</returns>
        public ActionResult GetCustomUploadFields(
            IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSet current_field_set,
            ICustomFields custom_fields)
        {
            try
            {
                // Only the root field set gets fields from the template batch; for sub-sets such
                // as splits or soft credits the method returns None and adds nothing.
                if (current_field_set.Root == current_field_set)
                {
                    return GetCustomUploadFieldsFromTemplateBatch(
                        context,
                        connection_settings,
                        upload_settings,
                        current_field_set,
                        custom_fields);
                }

                return ActionResult.None;
            }
            catch (Exception ex)
            {
                // The full exception text goes to the log, only its message is shown to the user,
                // and the result is Error rather than a rethrow.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);
                return ActionResult.Error;
            }
        }


        /// <summary>
        /// Gets the custom fields defined for an upload dataset, using an existing batch as the "template"
        /// </summary>
        /// <param name="context">The Context to use for the action</param>
        /// <param name="connection_settings">The connection settings</param>
        /// <param name="upload_parameters">The document upload settings</param>
        /// <param name="current_field_set">The current field set</param>
        /// <param name="custom_fields">An object to add custom field definitions to the complete field set</param>
        /// <returns>True if document upload should continue, otherwise False</returns>
        private ActionResult GetCustomUploadFieldsFromTemplateBatch(
            IContext context,
            ISettings connection_settings,
            ISettings upload_parameters,
            IFieldSet current_field_set,
            ICustomFields custom_fields)
        {
            var template_batch_number = upload_parameters[TEMPLATE_BATCH_NUMBER_PARAM_ID].Value;

            // The template batch number is read fresh from the settings on every call; a blank
            // value stops here with Error before any session is opened.
            if (string.IsNullOrEmpty(template_batch_number))
            {
                context.Logger.LogWarning("Template Batch must be configured to lookup fields");
                context.LogUserErrorMessage("Template Batch must be configured to lookup fields");
                return ActionResult.Error;
            }

            if (!_connector.GetOrCreateSession(context, connection_settings, out var session))
            {
                return ActionResult.Error;
            }

            string error_message = "";
            List<string> field_names = null;
            List<int> field_numbers = null;
            // GetBatchFieldNames fills parallel lists, where field_numbers at an index belongs to
            // field_names at the same index; the numbers are only logged.
            if (session.GetBatchFieldNames(template_batch_number, out field_names, out field_numbers, out error_message))
            {
                // For example, for template fields Appeal, Reference and Receipt, Appeal is
                // skipped by the case-insensitive ignore list, while Reference and Receipt are
                // added unless custom_fields already holds them, so repeated calls add no
                // duplicates.
                for (int field_index = 0; field_index < field_names.Count(); field_index++)
                {
                    // Check if field to be ignored
                    if (!IGNORE_GIFT_FIELDS.Any(f => string.Equals(f, field_names[field_index], StringComparison.CurrentCultureIgnoreCase)))
                    {
                        // Check if field has already been added
                        if (!custom_fields.Contains(field_names[field_index]))
                        {
                            context.Logger.LogInformation($"Adding custom field: {field_names[field_index]} (Batch Field Number = {field_numbers[field_index]})");
                            // New fields accept every common type and default to String; the type
                            // of the batch field is not carried over.
                            custom_fields.AddField(
                                fieldName: field_names[field_index],
                                ignored: false,
                                defaultValue: "",
                                fieldTypes: COMMON_FIELD_TYPES,
                                defaultType: STRING_FIELD_TYPE);
                        }
                        else
                        {
                            context.Logger.LogInformation($"Custom field '{field_names[field_index]}' already exists");
                        }
                    }
                }

                // Returns Success even when every template field was filtered out or already
                // present.
                return ActionResult.Success;
            }
            else
            {
                // The message filled by GetBatchFieldNames is shown to the user but not written to
                // the logger.
                context.LogUserErrorMessage(error_message);
                return ActionResult.Error;
            }
        }


        /// <summary>
        /// Invokes the browse action for a field
        /// </summary>
        /// <param name="context">The Context to use for the action</param>
        /// <param name="connection_settings">The connection settings</param>
        /// <param name="upload_settings">The document upload settings</param>
        /// <param name="current_field_set">The current field set being browsed</param>
        /// <param name="field_name">The name of the field that should be browsed</param>
        /// <param name="field_value">The new value for the field</param>
        /// <returns>True if the field was updated, otherwise False</returns>
        public ActionResult BrowseStaticFieldValue(
            IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSet current_field_set,
            string field_name,
            ref string field_value)
        {
            // Declared outside the try so the finally block can dispose the form on every exit,
            // including the early returns inside the switch.
            SearchForm search_form = null;

            try
            {
                // On failure the finally block still runs with search_form null, so nothing is
                // disposed.
                if (!_connector.GetOrCreateSession(context, connection_settings, out var session))
                {
                    return ActionResult.Error;
                }

                context.Logger.LogInformation("Creating SearchForm instance for field browse");
                search_form = new SearchForm(context.Logger, session);

                // At the root only Constituent ID has a browser; any other root field ends with
                // None.
                if (current_field_set.Root == current_field_set)
                {
                    if (field_name == HeaderFields.CONSTITUENT_ID)
                    {
                        Constituent constituent = null;
                        try
                        {
                            if (search_form.SelectConstituent(true, out constituent))
                            {
                                context.Logger.LogInformation("Selected Constituent ID = {0}", constituent.ConstituentId);
                                // The field receives the ConstituentId text, the same kind of
                                // value UploadDocument later passes to GetConstituentById.
                                field_value = constituent.ConstituentId;
                                return ActionResult.Success;
                            }
                        }
                        finally
                        {
                            // The selected constituent is disposed even after a successful return,
                            // because only its ID string is kept.
                            if (constituent != null)
                            {
                                constituent.Dispose();
                                constituent = null;
                            }
                        }
                    }
                }
                else if (current_field_set.Definition.TemplateName == TemplateNames.GIFT_SPLIT)
                {
                    // Split sub-sets are recognised by the template name of their definition
                    // rather than their own name, so every derived split such as 'Gift Split 1'
                    // reaches this switch.
                    switch (field_name)
                    {
                        case SplitFields.APPEAL:
                            {
                                Appeal appeal = null;
                                try
                                {
                                    if (search_form.SelectAppeal(out appeal))
                                    {
                                        context.Logger.LogInformation("Selected Appeal ID = {0}", appeal.Id);
                                        // Each lookup puts the chosen record's Id into the field,
                                        // and ParseGiftSplitFields later copies that text into
                                        // AppealId, CampaignId, FundId or PackageId.
                                        field_value = appeal.Id;
                                        return ActionResult.Success;
                                    }
                                }
                                finally
                                {
                                    // Every browsed record is disposed in its own finally block
                                    // once its Id has been copied, whether or not it was selected.
                                    if (appeal != null)
                                    {
                                        appeal.Dispose();
                                        appeal = null;
                                    }
                                }
                                break;
                            }

                        case SplitFields.CAMPAIGN:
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
                                        campaign = null;
                                    }
                                }
                                break;
                            }

                        case SplitFields.FUND:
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
                                        fund = null;
                                    }
                                }
                                break;
                            }

                        case SplitFields.PACKAGE:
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
                                        package = null;
                                    }
                                }
                                break;
                            }

                        // Amount and any custom split field have no browser, so they fall through
                        // to None.
                        default:
                            break;
                    }
                }

                // None tells the caller the field value was not changed, either because a Select
                // call returned false or because the field has no browser.
                return ActionResult.None;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                // The error message is passed to LogUserErrorMessage as a format argument, while
                // the full exception text goes to the log.
                context.LogUserErrorMessage("Browse error: {0}", ex.Message);
                return ActionResult.Error;
            }
            finally
            {
                if (search_form != null)
                {
                    search_form.Dispose();
                    search_form = null;
                }
            }
        }


        /// <summary>
        /// Invokes the document upload action
        /// </summary>
        /// <param name="context">The Context to use for the action</param>
        /// <param name="connection_settings">The connection settings</param>
        /// <param name="upload_settings">The document upload settings</param>
        /// <param name="upload_field_set">The set of document upload fields and values</param>
        /// <param name="document_path">The path of the document to upload</param>
        /// <param name="index_file_path">The path of the index file to upload</param>
        /// <param name="document_references">An object to add document references to</param>
        /// <param name="document_info">An object to add document information to</param>
        /// <returns>True if document was uploaded, otherwise False</returns>
        public ActionResult UploadDocument(
            IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSet upload_field_set,
            string document_path,
            string index_file_path,
            Sdk.Core.IDocumentReferenceCollection document_references,
            IDocumentInfo document_info)
        {
            // Declared outside the try so the finally block can dispose the constituent, whichever
            // branch produced it.
            Constituent constituent = null;
            Financial bank_account = null;

            try
            {
                if (!_connector.GetOrCreateSession(context, connection_settings, out var session))
                {
                    return ActionResult.Error;
                }

                var template_batch_number = upload_settings[TEMPLATE_BATCH_NUMBER_PARAM_ID].Value;
                var bypass_gift_batch_upload = upload_settings[BYPASS_GIFT_UPLOAD_PARAM_ID].Checked;
                // The template batch is mandatory only when a batch row will actually be added;
                // with bypass ticked, a blank value is allowed.
                if (!bypass_gift_batch_upload && string.IsNullOrEmpty(template_batch_number))
                {
                    context.Logger.LogWarning("Template Batch Number upload parameter is required");
                    context.LogUserErrorMessage("Template Batch Number is required");
                    return ActionResult.Error;
                }

                // Collects every top-level value that AddGiftBatch should write by field name,
                // including arbitrary user fields; values with special handling are kept in the
                // locals below.
                NameValueCollection header_values = new NameValueCollection();
                string batch_number = "";
                bool batch_included_for_deposit = false;
                string bank_code = "";
                string account_number = "";
                string account_name = "";
                string gift_barcode = "";
                bool check_for_outstanding_recurring_gifts = false;

                // AU is used when neither Cheque Country Code nor Cheque MICR is set; the value
                // drives FormatBankCode and, for AU only, bank creation from the lookup files.
                CountryCodes cheque_country_code = CountryCodes.AU;


                // Blank or whitespace values are skipped, so a field that is present but empty
                // neither replaces a default below nor reaches header_values.
                foreach (ITargetField upload_field in upload_field_set.Fields)
                {
                    if (string.IsNullOrWhiteSpace(upload_field.Value))
                    {
                        continue;
                    }

                    switch (((IFieldObject)upload_field).Name)
                    {
                        // Constituent fields are handled after the loop, so here they are only
                        // kept out of header_values.
                        case HeaderFields.CONSTITUENT_ID:
                        case HeaderFields.CONSTITUENT_NAME:
                            break;

                        case HeaderFields.BATCH_NUMBER:
                            batch_number = upload_field.Value;
                            break;

                        case HeaderFields.BATCH_INCLUDED_FOR_DEPOSIT:
                            batch_included_for_deposit = StringConverter.ConvertToBoolean(upload_field.Value);
                            break;

                        case HeaderFields.BANK_CODE:
                            bank_code = upload_field.Value;
                            break;

                        case HeaderFields.ACCOUNT_NUMBER:
                            account_number = upload_field.Value;
                            break;

                        case HeaderFields.ACCOUNT_NAME:
                            account_name = upload_field.Value;
                            break;

                        case HeaderFields.GIFT_BARCODE:
                            gift_barcode = upload_field.Value;
                            break;

                        case HeaderFields.EXPIRY:
                            header_values.Add(
                                name: ((IFieldObject)upload_field).Name,
                                value: GiftBatchUtil.CompleteExpiryDate(context.Logger, upload_field.Value));
                            break;

                        // Reads the value through the field collection by name, which yields the
                        // same value as upload_field in this case.
                        case HeaderFields.CHEQUE_COUNTRY_CODE:
                            cheque_country_code = CountryCodeToEnum(upload_field_set.Fields[HeaderFields.CHEQUE_COUNTRY_CODE].Value);
                            break;

                        case HeaderFields.CHEQUE_MICR:
                            // The country is read again here so the MICR split uses it even when
                            // MICR is visited before the Cheque Country Code field. The out
                            // parameters overwrite bank_code and account_number, but a Bank Code
                            // or Account Number field visited later still replaces them.
                            cheque_country_code = CountryCodeToEnum(upload_field_set.Fields[HeaderFields.CHEQUE_COUNTRY_CODE].Value);
                            GiftBatchUtil.SplitChequeMicr(
                                logger: context.Logger,
                                country_code: cheque_country_code,
                                micr_value: upload_field.Value,
                                cheque_number: out string split_cheque_number,
                                bank_code: out bank_code,
                                account_number: out account_number);
                            // 'Cheque Number' is added to header_values only when the split
                            // produced one.
                            if (!string.IsNullOrEmpty(split_cheque_number))
                            {
                                header_values.Add("Cheque Number", split_cheque_number);
                            }
                            break;

                        case HeaderFields.CHECK_FOR_OUTSTANDING_RECURRING_GIFTS:
                            check_for_outstanding_recurring_gifts = StringConverter.ConvertToBoolean(upload_field.Value);
                            break;

                        default:
                            // Any unrecognised top-level field, built-in or arbitrary, is added
                            // under its own name; NameValueCollection merges repeated names into
                            // one comma-separated value.
                            header_values.Add(
                                name: ((IFieldObject)upload_field).Name,
                                value: upload_field.Value);
                            break;
                    }
                }


                // Splits are parsed before the barcode branch so barcode IDs can be stamped on
                // them; an ignored Gift Splits set yields an empty list rather than null.
                List<GiftSplit> gift_splits = ParseGiftSplits(context, upload_field_set);

                if (!string.IsNullOrEmpty(gift_barcode))
                {
                    context.Logger.LogInformation("Parsing gift barcode string '{0}'", gift_barcode);
                    // Parsing supplies the constituent record ID, the appeal, fund and package IDs
                    // and a gift type that the steps below use.
                    var barcode = GiftBarcodeUtil.Parse(context, gift_barcode);

                    // Read constituent using id from gift barcode
                    constituent = session.GetConstituentByRecordId(barcode.ConstituentId);

                    // Assign id's from gift barcode to gift splits
                    if (gift_splits != null)
                    {
                        // Every split receives the same appeal, fund and package record IDs from
                        // the barcode, whatever its own field values; the campaign is not taken
                        // from the barcode.
                        context.Logger.LogInformation("Assigning gift barcode items to splits");
                        context.Logger.LogInformation("Appeal Record Id = {0}", barcode.AppealId);
                        context.Logger.LogInformation("Fund Record Id = {0}", barcode.FundId);
                        context.Logger.LogInformation("Package Record Id = {0}", barcode.PackageId);
                        foreach (var split in gift_splits)
                        {
                            split.AppealRecordId = barcode.AppealId;
                            split.FundRecordId = barcode.FundId;
                            split.PackageRecordId = barcode.PackageId;
                        }
                    }

                    // Assign gift type from gift barcode
                    if (!header_values.AllKeys.Contains("Type", StringComparer.CurrentCultureIgnoreCase))
                    {
                        // The barcode type is used only when no header field named Type, in any
                        // letter case, was supplied; for example, a dataset field 'type' with the
                        // value 'Cash' keeps 'Cash'.
                        context.Logger.LogInformation("Assigning gift type '{0}' from gift barcode", barcode.Type);
                        header_values.Add("Type", barcode.Type);
                    }
                }
                else
                {
                    // Get constituent
                    string constituent_id = upload_field_set.Fields[HeaderFields.CONSTITUENT_ID].Value;
                    // In this branch the New Constituent set is consulted only when the root
                    // Constituent ID is blank.
                    var constituent_field_set = upload_field_set.FieldSets[HeaderFields.NEW_CONSTITUENT];

                    constituent = GetOrCreateConstituent(context, session, constituent_id, constituent_field_set);
                }

                // The constituent has already been resolved and, if nothing matched, created and
                // saved before this point, so bypass mode can still add a new record to the
                // database.
                if (bypass_gift_batch_upload)
                {
                    // Add constituent record id (to be output with header fields)
                    document_references.Add(
                        name: "RecordId",
                        display_name: "Record ID",
                        barcode_value: constituent.Id.ToString(),
                        internal_value: constituent.Id.ToString(),
                        display_value: constituent.Id.ToString(),
                        reference_type: Sdk.Core.DocumentReferenceTypes.None);

                    // Typed GiftBatchConstituentId, while the record ID reference above uses None;
                    // each reference carries the same value in its barcode, internal and display
                    // forms.
                    document_references.Add(
                        name: "ConstituentId",
                        display_name: "Constituent ID",
                        barcode_value: constituent.ConstituentId,
                        internal_value: constituent.ConstituentId,
                        display_value: constituent.ConstituentId,
                        reference_type: Sdk.Core.DocumentReferenceTypes.GiftBatchConstituentId);
                }
                else
                {
                    // Link bank account to constituent if populated
                    if (!string.IsNullOrEmpty(bank_code) && !string.IsNullOrEmpty(account_number))
                    {
                        // Both values are needed for linking. For example, a MICR that splits into
                        // a bank code and an account number triggers it even when the Bank Code
                        // and Account Number fields were blank.
                        bank_account = LinkBankAccount(context, session, constituent, cheque_country_code, bank_code, account_number, account_name);
                    }

                    // Get soft credit information
                    List<SoftCredit> soft_credits = null;
                    // Each sub-set that is not ignored is turned into objects by
                    // ReadAsObjectCollection with its template name and a converter; the
                    // converters return null for rows whose key field is blank.
                    if (!upload_field_set.BuiltinFieldSets[HeaderFields.SOFT_CREDITS].IsIgnored)
                    {
                        context.Logger.LogInformation("Processing soft credit fields");
                        soft_credits = upload_field_set.BuiltinFieldSets[HeaderFields.SOFT_CREDITS].ReadAsObjectCollection(
                            context.Logger,
                            TemplateNames.SOFT_CREDIT,
                            (logger, field_set) => SoftCreditFromFields(logger, session, field_set));
                    }

                    // Get solicitor information
                    List<SolicitorCredit> solicitors = null;
                    // Solicitors follow the same pattern as soft credits, with each row converted
                    // by SolicitorCreditFromFields and its ID resolved through the session.
                    if (!upload_field_set.BuiltinFieldSets[HeaderFields.SOLICITORS].IsIgnored)
                    {
                        context.Logger.LogInformation("Processing solicitor fields");
                        solicitors = upload_field_set.BuiltinFieldSets[HeaderFields.SOLICITORS].ReadAsObjectCollection(
                            context.Logger,
                            TemplateNames.SOLICITOR,
                            (logger, field_set) => SolicitorCreditFromFields(logger, session, field_set));
                    }

                    // Get tribute information
                    List<Tribute> tributes = null;
                    // Tributes follow the same pattern; TributeFromFields parses the ID as an
                    // integer, so a non-numeric ID throws and fails the upload.
                    if (!upload_field_set.BuiltinFieldSets[HeaderFields.TRIBUTES].IsIgnored)
                    {
                        context.Logger.LogInformation("Processing tribute fields");
                        tributes = upload_field_set.BuiltinFieldSets[HeaderFields.TRIBUTES].ReadAsObjectCollection(
                            context.Logger,
                            TemplateNames.TRIBUTE,
                            (logger, field_set) => TributeFromFields(logger, session, field_set));
                    }

                    // Add gift batch
                    string error_message = "";
                    // All collected parts go into one call; error_message is filled by ref on
                    // failure, and that path returns Error without adding references or copying
                    // the document.
                    if (session.AddGiftBatch(
                        batch_number: batch_number,
                        template_batch_number: template_batch_number,
                        included_for_deposit: batch_included_for_deposit,
                        constituent: constituent,
                        financial: bank_account,
                        fields: header_values,
                        gift_splits: gift_splits,
                        soft_credits: soft_credits,
                        solicitor_credits: solicitors,
                        tributes: tributes,
                        check_for_outstanding_recurring_gifts: check_for_outstanding_recurring_gifts,
                        error_message: ref error_message))
                    {
                        // References are added only after the batch row succeeds, using the record
                        // ID and the ConstituentId of the same constituent instance.
                        document_references.Add(
                            name: "RecordId",
                            display_name: "Record ID",
                            barcode_value: constituent.Id.ToString(),
                            internal_value: constituent.Id.ToString(),
                            display_value: constituent.Id.ToString(),
                            reference_type: Sdk.Core.DocumentReferenceTypes.None);

                        document_references.Add(
                            name: "ConstituentId",
                            display_name: "Constituent ID",
                            barcode_value: constituent.ConstituentId,
                            internal_value: constituent.ConstituentId,
                            display_value: constituent.ConstituentId,
                            reference_type: Sdk.Core.DocumentReferenceTypes.GiftBatchConstituentId);

                        var output_dir = upload_settings[OUTPUT_DIRECTORY_PARAM_ID].Value;
                        var output_subfolder = upload_settings[OUTPUT_SUBFOLDER_PARAM_ID].Value;

                        // A blank output directory skips the copy entirely, even when a subfolder
                        // pattern is set.
                        if (!string.IsNullOrEmpty(output_dir))
                        {
                            context.Logger.LogInformation($"Resolving placeholders in output subfolder: {output_subfolder}");
                            // Constituent placeholders are replaced before the context
                            // placeholders, so the context pass sees the pattern with the
                            // constituent values already filled in.
                            output_subfolder = ConstituentPlaceholderReplacer.Replace(output_subfolder, constituent);
                            output_subfolder = context.ReplacePlaceholders(output_subfolder);
                            context.Logger.LogInformation($"Subfolder path = '{output_subfolder}'");

                            // Combine with root and create directory
                            string subfolder_path = Path.Combine(output_dir, output_subfolder);
                            // Directory.CreateDirectory also creates missing parent folders, so
                            // the output directory does not need to exist beforehand.
                            if (!Directory.Exists(subfolder_path))
                            {
                                context.Logger.LogInformation($"Creating output directory: {subfolder_path}");
                                Directory.CreateDirectory(subfolder_path);
                            }

                            // Copy to subfolder
                            string new_doc_path = Path.Combine(subfolder_path, Path.GetFileName(document_path));
                            context.Logger.LogInformation($"Copying document to path = {new_doc_path}");
                            // With overwrite false, File.Copy throws if a file of that name is
                            // already in the subfolder; the catch below then reports Error even
                            // though the batch row was already added.
                            File.Copy(document_path, new_doc_path, overwrite: false);
                        }
                    }
                    else
                    {
                        context.Logger.LogWarning($"Add gift batch row failed: {error_message}");
                        context.LogUserErrorMessage("Add gift batch failed: {0}", error_message);
                        return ActionResult.Error;
                    }
                }

                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                // Exceptions from any step, including parse errors, failed lookups and bank
                // creation, end here with a logged warning, a user message and an Error result.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("Add gift batch error: {0}", ex.Message);
                return ActionResult.Error;
            }
            finally
            {
                // The constituent is disposed on every path, since both GetConstituentById and
                // CreateNewConstituent hand the instance to this method.
                if (constituent != null)
                {
                    constituent.Dispose();
                    constituent = null;
                }
            }
        }

        #region Private methods

        /// <summary>
        /// Returns splits from the Gift Splits sub-sets in NaturalComparer order, skipping ignored
        /// sets and sets not derived from the Gift Split template; an ignored Gift Splits set gives
        /// an empty list.
        /// </summary>
        private static List<GiftSplit> ParseGiftSplits(IContext context, IFieldSet field_set)
        {
            context.Logger.LogInformation("Parsing Gift Split field sets");
            var gifts = new List<GiftSplit>();
            if (!field_set.FieldSets[HeaderFields.GIFT_SPLITS].IsIgnored)
            {
                // NOTE: Order gift split fieldsets by name (to ensure 'natural' sort order)
                foreach (var gift_set in field_set.FieldSets[HeaderFields.GIFT_SPLITS].FieldSets.OrderBy(i => i.Name, new NaturalComparer()))
                {
                    if (gift_set.IsIgnored)
                    {
                        context.Logger.LogInformation($"Skipping '{gift_set.Name}', field set is ignored");
                        continue;
                    }

                    // A set built from another template is skipped with a warning instead of
                    // failing, so the upload continues with the remaining splits.
                    if (gift_set.Definition.TemplateName != TemplateNames.GIFT_SPLIT)
                    {
                        context.Logger.LogWarning($"Skipping '{gift_set.Name}', field set should be derived from template '{TemplateNames.GIFT_SPLIT}'");
                        continue;
                    }

                    context.Logger.LogInformation($"Processing '{gift_set.Name}'");
                    // Splits are added in sorted order, so the order of the sub-set names decides
                    // the order of the splits passed to AddGiftBatch.
                    var current_gift = ParseGiftSplitFields(context, gift_set);
                    gifts.Add(current_gift);
                }
            }

            return gifts;
        }

        /// <summary>
        /// Builds one GiftSplit from the set's builtin fields only, so custom fields on a split are
        /// not read; blank values leave each property at its default.
        /// </summary>
        private static GiftSplit ParseGiftSplitFields(IContext context, IFieldSet field_set)
        {
            context.Logger.LogInformation("Parsing Gift Split fields");
            var gift = new GiftSplit();

            foreach (var upload_field in field_set.BuiltinFields)
            {
                if (string.IsNullOrEmpty(upload_field.Value))
                {
                    continue;
                }

                switch (((IFieldObject)upload_field).Name)
                {
                    case SplitFields.AMOUNT:
                        // decimal.Parse uses the current culture and throws on text it cannot
                        // read, which fails the upload through UploadDocument's catch.
                        gift.Amount = decimal.Parse(upload_field.Value);
                        break;

                    case SplitFields.APPEAL:
                        gift.AppealId = upload_field.Value;
                        break;

                    case SplitFields.CAMPAIGN:
                        gift.CampaignId = upload_field.Value;
                        break;

                    case SplitFields.FUND:
                        gift.FundId = upload_field.Value;
                        break;

                    case SplitFields.PACKAGE:
                        gift.PackageId = upload_field.Value;
                        break;

                    default:
                        break;
                }
            }

            return gift;
        }

        /// <summary>
        /// Returns null for a row whose constituent ID is blank, before any lookup is made;
        /// otherwise it returns a SoftCredit with any non-blank amount and the resolved record ID.
        /// </summary>
        private static SoftCredit SoftCreditFromFields(ILogger logger, RESession session, IFieldSet field_set)
        {
            if (string.IsNullOrEmpty(field_set.BuiltinFields[SoftCreditFields.CONSTITUENT_ID].Value))
            {
                logger.LogInformation($"Ignoring field set, the primary field '{SoftCreditFields.CONSTITUENT_ID}' is blank");
                return null;
            }

            var soft_credit = new SoftCredit();
            foreach (var upload_field in field_set.BuiltinFields)
            {
                if (string.IsNullOrEmpty(upload_field.Value))
                {
                    continue;
                }

                logger.LogInformation($"{((IFieldObject)upload_field).Name} = '{upload_field.Value}'");
                switch (((IFieldObject)upload_field).Name)
                {
                    case SoftCreditFields.AMOUNT:
                        soft_credit.Amount = decimal.Parse(upload_field.Value);
                        break;

                    case SoftCreditFields.CONSTITUENT_ID:
                        // The typed ID is replaced by the internal record ID, and the looked-up
                        // constituent is disposed as soon as its Id has been copied.
                        using (var constituent = session.GetConstituentById(upload_field.Value))
                        {
                            soft_credit.ConstituentRecordId = constituent.Id;
                        }
                        break;

                    default:
                        break;
                }
            }

            return soft_credit;
        }

        /// <summary>
        /// Works like SoftCreditFromFields: the solicitor is looked up as a constituent by ID, and
        /// a blank ID returns null.
        /// </summary>
        private static SolicitorCredit SolicitorCreditFromFields(ILogger logger, RESession session, IFieldSet field_set)
        {
            if (string.IsNullOrEmpty(field_set.BuiltinFields[SolicitorFields.SOLICITOR_ID].Value))
            {
                logger.LogInformation($"Ignoring field set, the primary field '{SolicitorFields.SOLICITOR_ID}' is blank");
                return null;
            }

            var solicitor = new SolicitorCredit();
            foreach (var upload_field in field_set.BuiltinFields)
            {
                if (string.IsNullOrEmpty(upload_field.Value))
                {
                    continue;
                }

                logger.LogInformation($"{((IFieldObject)upload_field).Name} = '{upload_field.Value}'");

                switch (((IFieldObject)upload_field).Name)
                {
                    case SolicitorFields.AMOUNT:
                        solicitor.Amount = decimal.Parse(upload_field.Value);
                        break;

                    case SolicitorFields.SOLICITOR_ID:
                        using (var constituent = session.GetConstituentById(upload_field.Value))
                        {
                            solicitor.SolicitorRecordId = constituent.Id;
                        }
                        break;

                    default:
                        break;
                }
            }

            return solicitor;
        }

        /// <summary>
        /// Returns null when Tribute ID is blank; otherwise it fills the Tribute from the three
        /// builtin fields without any database lookup.
        /// </summary>
        private static Tribute TributeFromFields(ILogger logger, RESession session, IFieldSet field_set)
        {
            if (string.IsNullOrEmpty(field_set.BuiltinFields[TributeFields.TRIBUTE_ID].Value))
            {
                logger.LogInformation($"Ignoring field set, the primary field '{TributeFields.TRIBUTE_ID}' is blank");
                return null;
            }

            var tribute = new Tribute();
            foreach (var upload_field in field_set.BuiltinFields)
            {
                if (string.IsNullOrEmpty(upload_field.Value))
                {
                    continue;
                }

                logger.LogInformation($"{((IFieldObject)upload_field).Name} = '{upload_field.Value}'");

                switch (((IFieldObject)upload_field).Name)
                {
                    case TributeFields.ACKNOWLEDGE:
                        tribute.Acknowledge = upload_field.Value;
                        break;

                    case TributeFields.TRIBUTE_ID:
                        // Int32.Parse throws on text such as 'T12', which fails the whole upload
                        // through UploadDocument's catch.
                        tribute.TributeId = Int32.Parse(upload_field.Value);
                        break;

                    case TributeFields.TRIBUTE_TYPE:
                        tribute.TributeType = upload_field.Value;
                        break;

                    default:
                        break;
                }
            }

            return tribute;
        }

        /// <summary>
        /// Resolves or creates the bank first, then reuses a constituent account matching that bank
        /// and number, or adds one with account_name; the returned Financial is passed to
        /// AddGiftBatch.
        /// </summary>
        private Financial LinkBankAccount(
            IContext context,
            RESession session,
            Constituent constituent,
            CountryCodes country_code,
            string bank_code,
            string account_number,
            string account_name)
        {
            context.Logger.LogInformation("Searching for existing bank account");
            var bank = GetOrCreateBank(context, session, country_code, bank_code);

            // See if constituent already has a bank account of this type linked
            var bank_account = constituent.GetBankAccount(bank, account_number);
            if (bank_account == null)
            {
                // Link bank account to constituent
                context.Logger.LogInformation("Adding bank account to constituent");
                bank_account = constituent.AddBankAccount(bank, account_number, account_name);
            }

            return bank_account;
        }

        private static Bank GetOrCreateBank(IContext context, RESession session, CountryCodes country_code, string bank_code)
        {
            try
            {
                // The code is formatted before the search so it matches the form used both in the
                // lookup and in a newly created bank's SortCode.
                bank_code = FormatBankCode(context, country_code, bank_code);

                // Check if bank exists
                context.Logger.LogInformation("Searching for bank with code: {0}", bank_code);
                var banks = Banks.LoadByBankCode(context.Logger, session, bank_code);
                // When several banks share the code, the first one loaded is used.
                if (banks.Count > 0)
                {
                    context.Logger.LogInformation("Found bank: Id={0}", banks.First().Id);
                    return banks.First();
                }
                else
                {
                    // Only AU can create a missing bank, from the bundled CSV files; every other
                    // country throws and asks the user to add the bank manually.
                    switch (country_code)
                    {
                        case CountryCodes.AU:
                            {
                                // Get bank details from files
                                var raisersedge_client_dir = Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).LocalPath);

                                // Get bank details from "BSBDirectory.csv"
                                context.Logger.LogInformation("Searching for entry in BSBDirectory.csv");
                                // The CSV files are read from the folder of the executing
                                // assembly, and the first column of each line is compared with the
                                // formatted code, for example '123-456' after formatting '123456'.
                                var bsb_directory_reader = CsvReader.Open(Path.Combine(raisersedge_client_dir, "BSBDirectory.csv"), false, true, true, context.Logger);
                                var bsb_entry = bsb_directory_reader.Lines.FirstOrDefault(c => c.ColumnValue(0) == bank_code);
                                if (bsb_entry == null)
                                {
                                    throw new Exception("Unable to find bank details, BSB does not exist in lookup file");
                                }

                                // Get bank details from "BankAbbreviations.csv"
                                context.Logger.LogInformation("Searching for entry in BankAbbreviations.csv");
                                var link_table_reader = CsvReader.Open(Path.Combine(raisersedge_client_dir, "BankAbbreviations.csv"), false, true, true, context.Logger);
                                // The second column of the directory line is the key into
                                // BankAbbreviations.csv, and the second column of the matched line
                                // there becomes the bank name.
                                var link_table_entry = link_table_reader.Lines.FirstOrDefault(c => c.ColumnValue(0) == bsb_entry.ColumnValue(1));
                                if (link_table_entry == null)
                                {
                                    throw new Exception("Unable to find bank details, Bank does not exist in lookup file");
                                }

                                // Create database record
                                context.Logger.LogInformation("Applying bank details");
                                // Branch, street, city, state and postcode come from columns two
                                // to six of the directory line.
                                var bank = new Bank
                                {
                                    SortCode = bank_code,
                                    BankName = link_table_entry.ColumnValue(1),
                                    BranchName = bsb_entry.ColumnValue(2),
                                    StreetAddress = bsb_entry.ColumnValue(3),
                                    City = bsb_entry.ColumnValue(4),
                                    State = bsb_entry.ColumnValue(5),
                                    PostCode = bsb_entry.ColumnValue(6)
                                };

                                context.Logger.LogInformation($"Saving bank: SortCode='{bank.SortCode}' Name='{bank.BankName}' Branch='{bank.BranchName}'");
                                return Banks.AddBank(context.Logger, session, bank);
                            }

                        default:
                            throw new Exception($"Unable to find bank with sort code '{bank_code}'. Please add the bank to The Raiser's Edge manually, and then try uploading again");
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and rethrown unchanged, so UploadDocument's catch shows the message to
                // the user.
                context.Logger.LogWarning(ex, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// For example, AU '123456' becomes '123-456', NZ '123456' becomes '12-3456' and US
        /// '1234567890' is cut to '12345678'; hyphenated codes, codes too short and any other
        /// country are returned as given.
        /// </summary>
        private static string FormatBankCode(IContext context, CountryCodes country_code, string bank_code)
        {
            switch (country_code)
            {
                case CountryCodes.AU:
                    if (!bank_code.Contains("-") && bank_code.Length > 3)
                    {
                        // Hyphen has not been provided default to formatting as expected
                        context.Logger.LogDebug($"Formatting AU bank code: {bank_code}");
                        bank_code = bank_code.Insert(3, "-");
                        return bank_code;
                    }
                    break;

                case CountryCodes.NZ:
                    if (!bank_code.Contains("-") && bank_code.Length > 2)
                    {
                        context.Logger.LogDebug($"Formatted NZ bank code: {bank_code}");
                        bank_code = bank_code.Insert(2, "-");
                        return bank_code;
                    }
                    break;

                case CountryCodes.US:
                    if (bank_code.Length > 8)
                    {
                        context.Logger.LogDebug($"Formatted US bank code: {bank_code}");
                        bank_code = bank_code.Substring(0, 8);
                        return bank_code;
                    }
                    break;
            }

            return bank_code;
        }

        /// <summary>
        /// Gets the constituent by id, or creates a new constituent if id is not set or not matched
        /// </summary>
        /// <param name="context">The current context</param>
        /// <param name="session">The current RE session instance</param>
        /// <param name="constituent_id">The constituent id being uploaded</param>
        /// <param name="constituent_field_set">The constituent field set being uploaded</param>
        /// <returns>A constituent instance that needs to be disposed by the caller</returns>
        private Constituent GetOrCreateConstituent(IContext context, RESession session, string constituent_id, IFieldSet constituent_field_set)
        {
            // Check if constituent id has been provided
            if (!string.IsNullOrWhiteSpace(constituent_id))
            {
                // An explicit root Constituent ID skips all matching and creation, and the lookup
                // result is returned as is.
                return session.GetConstituentById(constituent_id);
            }

            var get_or_create_fields = constituent_field_set.Fields;

            // Throws only when the set and its ID, First Name and Last Name fields are all
            // ignored; if any of them is active, the method continues even when their values are
            // blank.
            if (constituent_field_set.IsIgnored && get_or_create_fields["ID"].IsIgnored && get_or_create_fields["First Name"].IsIgnored && get_or_create_fields["Last Name"].IsIgnored)
            {
                throw new Exception("Constituent ID must not be blank");
            }

            // These literal names carry the same text as the ConstituentFields constants used when
            // creating and converting.
            var constituent_id_value = get_or_create_fields["ID"].Value;
            var first_name_value = get_or_create_fields["First Name"].Value;
            var last_name_value = get_or_create_fields["Last Name"].Value;

            // Try and find previously uploaded constituent by reading the DB first.
            if (!string.IsNullOrEmpty(constituent_id_value))
            {
                // Assume constituent exists and just needs loading
                context.Logger.LogInformation($"Searching for constituent by id: {constituent_id_value}");
                // Only the first match is used: a contact is converted first, then the record is
                // reloaded by ConstituentId so the caller gets a new instance to dispose. With no
                // match, control falls through to CreateNewConstituent.
                using (var matching_constituents = new Constituents(context.Logger, session, constituent_id_value))
                {
                    context.Logger.LogInformation($"Number of constituents with matching name = {matching_constituents.Count}");
                    foreach (var matching_constituent in matching_constituents)
                    {
                        context.Logger.LogInformation($"Matched constituent: {matching_constituent.FirstName} {matching_constituent.LastName}");

                        if (!matching_constituent.IsConstituent)
                        {
                            ConvertContactToConstituent(context, matching_constituent, constituent_field_set);
                        }

                        return session.GetConstituentById(matching_constituent.ConstituentId);
                    }
                }
            }
            else
            {
                // A name match alone is never enough; a candidate must also match the postcode or
                // the email checked below.
                context.Logger.LogInformation($"Searching for constituent by name: {first_name_value} {last_name_value}");
                using (var matching_constituents = new Constituents(context.Logger, session, first_name_value, last_name_value))
                {
                    context.Logger.LogInformation($"Number of constituents with matching name = {matching_constituents.Count}");

                    string postcode = "";
                    bool check_postcode = false;
                    // The postcode takes part only when its field is not ignored and not blank;
                    // the email below follows the same rule.
                    if (get_or_create_fields["Postcode"].IsIgnored == false)
                    {
                        postcode = get_or_create_fields["Postcode"].Value;
                        check_postcode = !string.IsNullOrWhiteSpace(postcode);
                    }

                    string email = "";
                    bool check_email = false;
                    if (get_or_create_fields["Email"].IsIgnored == false)
                    {
                        email = get_or_create_fields["Email"].Value;
                        check_email = !string.IsNullOrWhiteSpace(email);
                    }

                    // Check for matching postcode/email
                    foreach (Constituent matching_constituent in matching_constituents)
                    {
                        // Either check is enough. With Postcode '3000', a candidate whose PostCode
                        // is '3000' matches even when its email differs; both comparisons ignore
                        // case.
                        if ((check_postcode && (string.Compare(matching_constituent.PostCode, postcode, true) == 0))
                            || (check_email && (string.Compare(matching_constituent.Email, email, true) == 0)))
                        {
                            context.Logger.LogInformation("Matched constituent: {0} {1}", matching_constituent.FirstName, matching_constituent.LastName);
                            context.Logger.LogInformation("Email Address: {0}", matching_constituent.Email);
                            context.Logger.LogInformation("PostCode: {0}", matching_constituent.PostCode);

                            if (!matching_constituent.IsConstituent)
                            {
                                ConvertContactToConstituent(context, matching_constituent, constituent_field_set);
                            }

                            return session.GetConstituentById(matching_constituent.ConstituentId);
                        }
                    }
                }
            }

            // Reached when an ID search or a name search finds no acceptable match.
            return CreateNewConstituent(context, session, constituent_field_set);
        }

        /// <summary>
        /// Creates and saves a constituent from the New Constituent set and returns it undisposed,
        /// so the caller owns it.
        /// </summary>
        private static Constituent CreateNewConstituent(IContext context, RESession session, IFieldSet constituent_field_set)
        {
            context.Logger.LogInformation("Constituent not found, adding new entry");
            var constituent = new Constituent(context.Logger, session);

            // First and last names are assigned directly, even when blank, before the loop sets
            // the remaining non-blank fields.
            constituent.FirstName = constituent_field_set.Fields["First Name"].Value;
            constituent.LastName = constituent_field_set.Fields["Last Name"].Value;

            foreach (var upload_field in constituent_field_set.Fields)
            {
                if (!string.IsNullOrEmpty(upload_field.Value))
                {
                    switch (((IFieldObject)upload_field).Name)
                    {
                        case ConstituentFields.ID:
                            // ConstituentId comes from the set's ID field, the same value that was
                            // searched for first and not found.
                            constituent.ConstituentId = upload_field.Value;
                            break;

                        case ConstituentFields.PRIMARY_ADDRESSEE_ID:
                            constituent.PrimaryAddresseeId = StringConverter.ForceConvertToInteger(upload_field.Value, 1);
                            break;

                        case ConstituentFields.PRIMARY_SALUTATION_ID:
                            constituent.PrimarySalutationId = StringConverter.ForceConvertToInteger(upload_field.Value, 1);
                            break;

                        case ConstituentFields.TITLE1:
                            constituent.SetConstituentField(ERECORDSFields.RECORDS_fld_TITLE_1, upload_field.Value);
                            break;

                        case ConstituentFields.TITLE2:
                            constituent.SetConstituentField(ERECORDSFields.RECORDS_fld_TITLE_2, upload_field.Value);
                            break;

                        case ConstituentFields.SUFFIX1:
                            constituent.SetConstituentField(ERECORDSFields.RECORDS_fld_SUFFIX_1, upload_field.Value);
                            break;

                        case ConstituentFields.SUFFIX2:
                            constituent.SetConstituentField(ERECORDSFields.RECORDS_fld_SUFFIX_2, upload_field.Value);
                            break;

                        case ConstituentFields.EMAIL:
                            constituent.Email = upload_field.Value;
                            break;

                        case ConstituentFields.STREET:
                            constituent.Street = upload_field.Value;
                            break;

                        case ConstituentFields.CITY:
                            constituent.City = upload_field.Value;
                            break;

                        case ConstituentFields.POSTCODE:
                            constituent.PostCode = upload_field.Value;
                            break;

                        case ConstituentFields.STATE:
                            constituent.State = upload_field.Value;
                            break;

                        case ConstituentFields.COUNTRY:
                            constituent.Country = upload_field.Value;
                            break;

                        case ConstituentFields.NO_VALID_ADDRESS:
                            constituent.NoValidAddress = StringConverter.ConvertToBoolean(upload_field.Value);
                            break;

                        case ConstituentFields.DATE_CREATED:
                            {
                                var date = StringConverter.ConvertToDate(upload_field.Value);
                                // Both date fields become date attributes named after the field,
                                // in ToShortDateString form.
                                constituent.SetAttributeValue("Date Created", AttributeFields.Date, date.ToShortDateString());
                                break;
                            }

                        case ConstituentFields.INITIAL_CONTACT:
                            {
                                var date = StringConverter.ConvertToDate(upload_field.Value);
                                constituent.SetAttributeValue("Initial Contact", AttributeFields.Date, date.ToShortDateString());
                                break;
                            }

                        default:
                            break;
                    }
                }
            }

            // Save runs once after all fields are set, and any failure propagates to
            // UploadDocument's catch.
            constituent.Save();
            return constituent;
        }

        /// <summary>
        /// Applies only the addressee, salutation, title and suffix values to an existing contact,
        /// marks it as a constituent and saves it; names, address, email and dates are left
        /// untouched.
        /// </summary>
        private static void ConvertContactToConstituent(IContext context, Constituent constituent, IFieldSet constituent_field_set)
        {
            try
            {
                context.Logger.LogInformation("Converting contact to constituent");
                foreach (var upload_field in constituent_field_set.Fields)
                {
                    if (string.IsNullOrEmpty(upload_field.Value))
                    {
                        continue;
                    }

                    switch (((IFieldObject)upload_field).Name)
                    {
                        case ConstituentFields.PRIMARY_ADDRESSEE_ID:
                            constituent.PrimaryAddresseeId = StringConverter.ForceConvertToInteger(upload_field.Value, 1);
                            break;

                        case ConstituentFields.PRIMARY_SALUTATION_ID:
                            constituent.PrimarySalutationId = StringConverter.ForceConvertToInteger(upload_field.Value, 1);
                            break;

                        case ConstituentFields.TITLE1:
                            constituent.SetConstituentField(ERECORDSFields.RECORDS_fld_TITLE_1, upload_field.Value);
                            break;

                        case ConstituentFields.TITLE2:
                            constituent.SetConstituentField(ERECORDSFields.RECORDS_fld_TITLE_2, upload_field.Value);
                            break;

                        case ConstituentFields.SUFFIX1:
                            constituent.SetConstituentField(ERECORDSFields.RECORDS_fld_SUFFIX_1, upload_field.Value);
                            break;

                        case ConstituentFields.SUFFIX2:
                            constituent.SetConstituentField(ERECORDSFields.RECORDS_fld_SUFFIX_2, upload_field.Value);
                            break;

                        default:
                            break;
                    }
                }

                // The flag is set before Save so the conversion and the field changes are stored
                // together.
                constituent.IsConstituent = true;
                constituent.Save();
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                // Wraps the failure with a conversion prefix and keeps the original exception as
                // the inner exception.
                throw new Exception($"Convert contact to constituent failed - {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Blank input means AU, and the check is case-insensitive; for example 'nzl' gives NZ,
        /// while 'GB' throws.
        /// </summary>
        private static CountryCodes CountryCodeToEnum(string country_code)
        {
            if (string.IsNullOrEmpty(country_code))
            {
                return CountryCodes.AU;
            }

            switch (country_code.ToUpperInvariant())
            {
                case "AU":
                case "AUS":
                    return CountryCodes.AU;

                case "NZ":
                case "NZL":
                    return CountryCodes.NZ;

                case "US":
                case "USA":
                    return CountryCodes.US;

                default:
                    throw new Exception($"Unable to convert country code '{country_code}' to enum, value not supported");
            }
        }

        /// <summary>
        /// Maps each of the three supported enum values to a display name; any other value throws.
        /// </summary>
        private static string CountryCodeToName(CountryCodes country_code)
        {
            switch (country_code)
            {
                case CountryCodes.AU:
                    return "Australia";

                case CountryCodes.NZ:
                    return "New Zealand";

                case CountryCodes.US:
                    return "United States";

                default:
                    throw new Exception($"Unable to get country name from code {country_code}, value not supported");
            }
        }

        #endregion
    }
}
