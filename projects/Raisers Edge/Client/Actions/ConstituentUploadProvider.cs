/*
 * Creates or updates one constituent record from the mapped index fields of a document, then can
 * copy the document into a folder named after that constituent. The constructor fills one
 * ObjectFieldsBuilder per object kind. GetBuiltinUploadFields feeds those builders through
 * UploadFieldsBuilder to publish the field tree the user maps. UploadDocument walks the filled-in
 * tree back through UploadFieldsReader, which looks up each field name in the same builders, so
 * the published names and the accepted names always agree. Browsing and uploading both get a
 * session from the connector before doing any work, and the two output settings declared in
 * SettingDefinitions are read back by ID during the upload.
 */
using PriraTor.Connectors.RaisersEdge.Client.Common;
using PriraTor.Connectors.RaisersEdge.Common;
using PriraTor.Connectors.RaisersEdge.Library;
using PriraTor.Connectors.RaisersEdge.Library.Managers;
using PriraTor.Connectors.RaisersEdge.Library.Wrappers;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Shared.Core;
using StringConverter = PriraTor.Connectors.Shared.Core.StringConverter;
using PriraTor.Connectors.Shared.Core.Collections;
using Microsoft.Extensions.Logging;
using ILogger = Microsoft.Extensions.Logging.ILogger;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace PriraTor.Connectors.RaisersEdge.Client.Actions
{
    /// <summary>
    /// Upload action that creates or updates one constituent from the indexed fields of a document,
    /// and can also file a copy of the document under a per-constituent folder.
    /// </summary>
    class ConstituentUploadProvider : IUploadDocument
    {
        /// <summary>
        /// The two output settings are declared under these IDs in SettingDefinitions and read back
        /// with the same IDs in UploadDocument, so each ID string must stay the same in both places
        /// or the lookup will not find the setting.
        /// </summary>
        const string OUTPUT_DIRECTORY_PARAM_ID = "OutputDirectory";
        const string OUTPUT_DIRECTORY_DESCRIPTION = "Enter the output directory to use for file output, or leave blank to ignore.";
        const string OUTPUT_DIRECTORY_DEFAULT = "";

        const string OUTPUT_SUBFOLDER_PARAM_ID = "OutputSubfolder";
        const string OUTPUT_SUBFOLDER_DESCRIPTION = "Enter the subfolder name to use for file output, or leave blank to ignore.";
        /// <summary>
        /// The default subfolder is built only from constituent placeholders. UploadDocument
        /// resolves them against the saved constituent, and then passes the result through the
        /// context's own placeholder replacement.
        /// </summary>
        const string OUTPUT_SUBFOLDER_DEFAULT = "{Constituent:SortName} - {Constituent:ConstituentID} [{Constituent:RecordID}]";

        /// <summary>
        /// Each template name is given to a repeatable child field set in GetBuiltinUploadFields
        /// and read back from Definition.TemplateName when the tree is parsed. Every constant here
        /// that can reach a reader must therefore match a case in one of the reader switch
        /// statements, or that child makes the upload throw.
        /// </summary>
        const string ACTION_TEMPLATE = "Action";
        const string ADDRESS_TEMPLATE = "Address";
        const string ALIAS_TEMPLATE = "Alias";
        const string APPEAL_TEMPLATE = "Appeal";
        const string ATTRIBUTE_TEMPLATE = "Attribute";
        const string CONSTITUENT_CODE_TEMPLATE = "Constituent Code";
        const string NOTE_TEMPLATE = "Note";
        const string PHONE_TEMPLATE = "Phone";
        const string REMINDEE_TEMPLATE = "Remindee";

        /// <summary>
        /// These names label the collection field sets that hold the template children.
        /// ACTIONS_FIELD has the same text as ACTION_TEMPLATE. The readers match children by
        /// template name, not by these collection names; the one exception is Preferred Address,
        /// which UploadDocument looks up and skips by its name.
        /// </summary>
        const string ACTIONS_FIELD = "Action";
        const string ADDRESSES_FIELD = "Addresses";
        const string ALIASES_FIELD = "Aliases";
        const string APPEALS_FIELD = "Appeals";
        const string ATTRIBUTES_FIELD = "Attributes";
        const string CONSTITUENT_CODES_FIELD = "Constituent Codes";
        const string NOTES_FIELD = "Notes";
        const string PHONES_FIELD = "Phones";
        const string PREFERRED_ADDRESS_FIELD = "Preferred Address";
        const string REMINDEES_FIELD = "Remindees";

        /// <summary>
        /// Both names are added to object field sets ahead of the builder fields. The reader
        /// handles them first in its switch, so a builder field with either name would never reach
        /// the builder lookup; TryAddField would also skip it because the name already exists.
        /// </summary>
        const string OBJECT_ACTION = "Object Action";
        const string SEARCH_FIELDS = "Search Fields";

        /// <summary>
        /// These are the types a user can select for a field, and also the values that
        /// ConvertUploadFieldToValue switches on. A selected type outside these five makes that
        /// conversion throw.
        /// </summary>
        const string BOOLEAN_FIELD_TYPE = "Boolean";
        const string CURRENCY_FIELD_TYPE = "Currency";
        const string DATE_FIELD_TYPE = "Date";
        const string INTEGER_FIELD_TYPE = "Integer";
        const string STRING_FIELD_TYPE = "String";

        /// <summary>
        /// Every field set is offered COMMON_FIELD_TYPES. Among the builder fields, only the
        /// attribute Description accepts all five types. Every other field gets a one-element
        /// array, so it is offered only the single type named there.
        /// </summary>
        static string[] COMMON_FIELD_TYPES = new[] { STRING_FIELD_TYPE, BOOLEAN_FIELD_TYPE, CURRENCY_FIELD_TYPE, DATE_FIELD_TYPE, INTEGER_FIELD_TYPE };
        static string[] BOOLEAN_ONLY_FIELD_TYPES = new[] { BOOLEAN_FIELD_TYPE };
        static string[] CURRENCY_ONLY_FIELD_TYPES = new[] { CURRENCY_FIELD_TYPE };
        static string[] DATE_ONLY_FIELD_TYPES = new[] { DATE_FIELD_TYPE };
        static string[] INTEGER_ONLY_FIELD_TYPES = new[] { INTEGER_FIELD_TYPE };
        static string[] STRING_ONLY_FIELD_TYPES = new[] { STRING_FIELD_TYPE };

        /// <summary>
        /// One builder per object kind. Each is filled in the constructor and used twice:
        /// UploadFieldsBuilder reads its fields to define the upload tree, and UploadFieldsReader
        /// looks up mapped field names in it to find the enum key for each value.
        /// </summary>
        readonly ObjectFieldsBuilder<ActionFields> _actionFieldBuilder;
        readonly ObjectFieldsBuilder<AddressFields> _addressFieldBuilder;
        readonly ObjectFieldsBuilder<AliasFields> _aliasFieldBuilder;
        readonly ObjectFieldsBuilder<AppealFields> _appealFieldBuilder;
        readonly ObjectFieldsBuilder<AttributeFields> _attributeFieldBuilder;
        readonly ObjectFieldsBuilder<ConstituentFields> _constituentFieldBuilder;
        readonly ObjectFieldsBuilder<ConstituentCodeFields> _constituentCodeFieldBuilder;
        readonly ObjectFieldsBuilder<NoteFields> _noteFieldBuilder;
        readonly ObjectFieldsBuilder<AddressPhoneFields> _phoneFieldBuilder;
        /// <summary>
        /// The preferred address has its own builder over the same AddressFields keys, so matching
        /// names read into the same keys. The three copy options are not in this builder, so if one
        /// arrives with a value in a preferred address field set, ApplyObjectDataFields throws it
        /// out as an invalid field.
        /// </summary>
        readonly ObjectFieldsBuilder<AddressFields> _preferredAddressFieldBuilder;
        readonly ObjectFieldsBuilder<ActionRemindeeFields> _remindeeFieldBuilder;

        /// <summary>
        /// Supplies the session for browsing and uploading through GetOrCreateSession.
        /// </summary>
        readonly Connector _connector;

        /// <summary>
        /// Each AddField call passes the field name, which is both shown to the user and used as
        /// the lookup key. It then passes the enum key, an empty default, false, the allowed types,
        /// the type selected by default, and two lengths. These arguments come in the same order in
        /// which TryAddField takes default_to_static_value, system_max_length and
        /// user_max_length_default.
        /// </summary>
        public ConstituentUploadProvider(Connector connector)
        {
            _connector = connector;

            _actionFieldBuilder = new ObjectFieldsBuilder<ActionFields>(ACTION_TEMPLATE);
            _actionFieldBuilder.AddField("Category", ActionFields.Category, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _actionFieldBuilder.AddField("Type", ActionFields.Type, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _actionFieldBuilder.AddField("Status", ActionFields.Status, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            // Date and Completed Date offer only the Date type, so their text goes through
            // StringConverter.ConvertToDate before it is stored under the action's enum keys.
            _actionFieldBuilder.AddField("Date", ActionFields.Date, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255);
            _actionFieldBuilder.AddField("Completed", ActionFields.Completed, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255);
            _actionFieldBuilder.AddField("Completed Date", ActionFields.CompletedDate, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255);
            _actionFieldBuilder.AddField("Auto-Remind", ActionFields.AutoRemind, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255);
            _actionFieldBuilder.AddField("Remind Frequency", ActionFields.RemindFrequency, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _actionFieldBuilder.AddField("Remind Value", ActionFields.RemindValue, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);

            _addressFieldBuilder = new ObjectFieldsBuilder<AddressFields>(ADDRESS_TEMPLATE);
            // The three copy options below are defined only for addresses other than the preferred
            // one.
            _addressFieldBuilder.AddField("Clear All Fields", AddressFields.ClearAllFields, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255);
            _addressFieldBuilder.AddField("Copy From Preferred Address", AddressFields.CopyFromPreferredAddress, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255);
            _addressFieldBuilder.AddField("Copy Preferred Address Attributes", AddressFields.CopyPreferredAddressAttributes, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255);
            _addressFieldBuilder.AddField("Copy Preferred Address Phones", AddressFields.CopyPreferredAddressPhones, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255);
            // Several string fields use two equal lengths: Address Block 150, City 50, DPC 8, Lot
            // 5, Postcode 12 and State 3. DP Barcode passes 0 and 62, and most other string fields
            // pass 0 and 255.
            _addressFieldBuilder.AddField("Address Block", AddressFields.AddressBlock, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 150, 150);
            _addressFieldBuilder.AddField("City", AddressFields.City, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 50, 50);
            _addressFieldBuilder.AddField("Country", AddressFields.Country, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _addressFieldBuilder.AddField("County", AddressFields.County, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _addressFieldBuilder.AddField("Date From", AddressFields.DateFrom, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255);
            _addressFieldBuilder.AddField("Date To", AddressFields.DateTo, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255);
            _addressFieldBuilder.AddField("DPC", AddressFields.Dpc, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 8, 8);
            _addressFieldBuilder.AddField("DP Barcode", AddressFields.DpBarcode, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 62);
            _addressFieldBuilder.AddField("Info Source", AddressFields.InfoSource, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _addressFieldBuilder.AddField("Lot", AddressFields.Lot, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 5, 5);
            _addressFieldBuilder.AddField("NZ City", AddressFields.NzCity, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _addressFieldBuilder.AddField("Postcode", AddressFields.PostCode, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 12, 12);
            _addressFieldBuilder.AddField("Region", AddressFields.Region, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _addressFieldBuilder.AddField("Send Mail", AddressFields.SendMail, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255);
            _addressFieldBuilder.AddField("State", AddressFields.State, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 3, 3);
            _addressFieldBuilder.AddField("Suburb", AddressFields.Suburb, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _addressFieldBuilder.AddField("Type", AddressFields.Type, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _addressFieldBuilder.AddField("Preferred", AddressFields.Preferred, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255);

            // Aliases have only these two string fields and no nested collections, so
            // ReadAliasFields is a single pass over them.
            _aliasFieldBuilder = new ObjectFieldsBuilder<AliasFields>(ALIAS_TEMPLATE);
            _aliasFieldBuilder.AddField("Alias", AliasFields.Alias, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _aliasFieldBuilder.AddField("Type", AliasFields.Type, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);

            // Appeal Comments passes 50 for both lengths, the same pair that attribute Comments
            // uses. The other appeal string fields pass 0 and 255.
            _appealFieldBuilder = new ObjectFieldsBuilder<AppealFields>(APPEAL_TEMPLATE);
            _appealFieldBuilder.AddField("Appeal ID", AppealFields.AppealId, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _appealFieldBuilder.AddField("Package ID", AppealFields.PackageId, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _appealFieldBuilder.AddField("Date", AppealFields.Date, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255);
            _appealFieldBuilder.AddField("Response", AppealFields.Response, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _appealFieldBuilder.AddField("Marketing Segment", AppealFields.MarketingSegment, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _appealFieldBuilder.AddField("Marketing Source Code", AppealFields.MarketingSourceCode, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _appealFieldBuilder.AddField("Mailing ID", AppealFields.MailingId, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _appealFieldBuilder.AddField("Finder Number", AppealFields.FinderNumber, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _appealFieldBuilder.AddField("Comments", AppealFields.Comments, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 50, 50);

            _attributeFieldBuilder = new ObjectFieldsBuilder<AttributeFields>(ATTRIBUTE_TEMPLATE);
            _attributeFieldBuilder.AddField("Category", AttributeFields.Category, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            // Description is the one builder field that offers every type, with String selected by
            // default. If a user selects Date or Currency instead, the value is converted with
            // that type before it is stored under AttributeFields.Description.
            _attributeFieldBuilder.AddField("Description", AttributeFields.Description, "", false, COMMON_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _attributeFieldBuilder.AddField("Date", AttributeFields.Date, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255);
            _attributeFieldBuilder.AddField("Comments", AttributeFields.Comments, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 50, 50);

            // The constituent fields are added straight onto the root field set, not to a template
            // child. No switch dispatches on this builder's name.
            _constituentFieldBuilder = new ObjectFieldsBuilder<ConstituentFields>("Constituent");
            // Constituent ID is the only field that is required, and only when inserting. It is
            // also marked as a custom lookup, which is what enables the browse button handled in
            // BrowseStaticFieldValue.
            _constituentFieldBuilder.AddField("Constituent ID", ConstituentFields.ConstituentId, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.RequiredOnInsert, true);
            _constituentFieldBuilder.AddField("First Name", ConstituentFields.FirstName, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Middle Name", ConstituentFields.MiddleName, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Last Name", ConstituentFields.LastName, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Maiden Name", ConstituentFields.MaidenName, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Nickname", ConstituentFields.Nickname, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Gender", ConstituentFields.Gender, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Birth Date", ConstituentFields.BirthDate, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Birthplace", ConstituentFields.Birthplace, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Marital Status", ConstituentFields.MaritalStatus, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Religion", ConstituentFields.Religion, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Ethnicity", ConstituentFields.Ethnicity, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Target", ConstituentFields.Target, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Income", ConstituentFields.Income, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Receipt Type", ConstituentFields.ReceiptType, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Title 1", ConstituentFields.Title1, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Title 2", ConstituentFields.Title2, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Suffix 1", ConstituentFields.Suffix1, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Suffix 2", ConstituentFields.Suffix2, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            // Both primary name format IDs offer only Integer. A value such as "3" is stored as
            // whatever StringConverter.ConvertToInteger returns. A value that the conversion
            // rejects stops the upload with a message that names the field.
            _constituentFieldBuilder.AddField("Primary Addressee ID", ConstituentFields.PrimaryAddresseeId, "", false, INTEGER_ONLY_FIELD_TYPES, INTEGER_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Primary Salutation ID", ConstituentFields.PrimarySalutationId, "", false, INTEGER_ONLY_FIELD_TYPES, INTEGER_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Inactive", ConstituentFields.Inactive, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Deceased", ConstituentFields.Deceased, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Deceased Date", ConstituentFields.DeceasedDate, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("Convert Spouse (When Constituent Deceased)", ConstituentFields.ConvertSpouseWhenConstituentDeceased, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255);
            _constituentFieldBuilder.AddField("No Valid Addresses", ConstituentFields.NoValidAddresses, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255);
            // Both solicit code fields have a maximum length of 0, the same as the phone fields
            // and the Object Action and Search Fields entries.
            _constituentFieldBuilder.AddField("Solicit Codes To Append", ConstituentFields.SolicitCodesToAppend, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0);
            _constituentFieldBuilder.AddField("Solicit Codes To Remove", ConstituentFields.SolicitCodesToRemove, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0);
            _constituentFieldBuilder.AddField("Show Form Before Save", ConstituentFields.ShowFormBeforeSave, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255);

            // Constituent codes have a description and a date range. ReadConstituentCodeFields
            // reads them with no nested children.
            _constituentCodeFieldBuilder = new ObjectFieldsBuilder<ConstituentCodeFields>(CONSTITUENT_CODE_TEMPLATE);
            _constituentCodeFieldBuilder.AddField("Description", ConstituentCodeFields.Description, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _constituentCodeFieldBuilder.AddField("Date From", ConstituentCodeFields.DateFrom, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255);
            _constituentCodeFieldBuilder.AddField("Date To", ConstituentCodeFields.DateTo, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255);

            _noteFieldBuilder = new ObjectFieldsBuilder<NoteFields>(NOTE_TEMPLATE);
            _noteFieldBuilder.AddField("Type", NoteFields.Type, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _noteFieldBuilder.AddField("Date", NoteFields.Date, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255);
            // Author and Title pass 0 and 50. They are the only note fields not passing 0 and 255.
            _noteFieldBuilder.AddField("Author", NoteFields.Author, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 50);
            _noteFieldBuilder.AddField("Title", NoteFields.Title, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 50);
            _noteFieldBuilder.AddField("Description", NoteFields.Description, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _noteFieldBuilder.AddField("Notes", NoteFields.Notes, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);

            // The phone builder is keyed by AddressPhoneFields. Phone collections are defined only
            // under the address and preferred address templates, and ReadPhoneFields is reached
            // only from those two readers.
            _phoneFieldBuilder = new ObjectFieldsBuilder<AddressPhoneFields>(PHONE_TEMPLATE);
            _phoneFieldBuilder.AddField("Cannot Be Shared", AddressPhoneFields.CannotBeShared, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0);
            _phoneFieldBuilder.AddField("Do Not Contact", AddressPhoneFields.DoNotContact, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0);
            _phoneFieldBuilder.AddField("Do Not Share", AddressPhoneFields.DoNotShare, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0);
            _phoneFieldBuilder.AddField("Number", AddressPhoneFields.Number, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0);
            _phoneFieldBuilder.AddField("Phone Type", AddressPhoneFields.PhoneType, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0);
            _phoneFieldBuilder.AddField("Share Status", AddressPhoneFields.ShareStatus, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0);
            _phoneFieldBuilder.AddField("Text Message", AddressPhoneFields.TextMessage, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0);

            // This builder uses the same AddressFields keys as the address builder. It has no
            // copy-from-preferred options, because those options refer to this same address.
            _preferredAddressFieldBuilder = new ObjectFieldsBuilder<AddressFields>(PREFERRED_ADDRESS_FIELD);
            _preferredAddressFieldBuilder.AddField("Clear All Fields", AddressFields.ClearAllFields, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255);
            _preferredAddressFieldBuilder.AddField("Address Block", AddressFields.AddressBlock, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 150, 150);
            _preferredAddressFieldBuilder.AddField("City", AddressFields.City, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 50, 50);
            _preferredAddressFieldBuilder.AddField("Country", AddressFields.Country, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _preferredAddressFieldBuilder.AddField("County", AddressFields.County, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _preferredAddressFieldBuilder.AddField("Date From", AddressFields.DateFrom, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255);
            _preferredAddressFieldBuilder.AddField("Date To", AddressFields.DateTo, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255);
            _preferredAddressFieldBuilder.AddField("DPC", AddressFields.Dpc, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 8, 8);
            _preferredAddressFieldBuilder.AddField("DP Barcode", AddressFields.DpBarcode, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 62);
            _preferredAddressFieldBuilder.AddField("Info Source", AddressFields.InfoSource, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _preferredAddressFieldBuilder.AddField("Lot", AddressFields.Lot, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 5, 5);
            _preferredAddressFieldBuilder.AddField("NZ City", AddressFields.NzCity, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _preferredAddressFieldBuilder.AddField("Postcode", AddressFields.PostCode, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 12, 12);
            _preferredAddressFieldBuilder.AddField("Region", AddressFields.Region, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _preferredAddressFieldBuilder.AddField("Send Mail", AddressFields.SendMail, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255);
            _preferredAddressFieldBuilder.AddField("State", AddressFields.State, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 3, 3);
            _preferredAddressFieldBuilder.AddField("Suburb", AddressFields.Suburb, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _preferredAddressFieldBuilder.AddField("Type", AddressFields.Type, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _preferredAddressFieldBuilder.AddField("Preferred", AddressFields.Preferred, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255);

            // Remindees are defined only under action templates, and ReadRemindeeFields is reached
            // only from ReadActionFields. User Id offers only Integer, so its text is converted by
            // StringConverter.ConvertToInteger.
            _remindeeFieldBuilder = new ObjectFieldsBuilder<ActionRemindeeFields>(REMINDEE_TEMPLATE);
            _remindeeFieldBuilder.AddField("User Id", ActionRemindeeFields.UserId, "", false, INTEGER_ONLY_FIELD_TYPES, INTEGER_FIELD_TYPE, 0, 255);
            _remindeeFieldBuilder.AddField("Name", ActionRemindeeFields.Name, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
            _remindeeFieldBuilder.AddField("Outlook Name", ActionRemindeeFields.OutlookName, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);
        }

        #region IActionProvider

        /// <summary>
        /// Declares the output directory as a folder browse setting and the subfolder as a text
        /// setting with the placeholder default. No default is passed for the directory, and
        /// UploadDocument skips file output while that setting is empty.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            upload_settings.AddBrowseSetting(OUTPUT_DIRECTORY_PARAM_ID, "Output Directory", OUTPUT_DIRECTORY_DESCRIPTION, ConnectorBrowseButtons.Folder, ConnectorEditModes.UserInput);
            upload_settings.AddTextSetting(OUTPUT_SUBFOLDER_PARAM_ID, "Output Subfolder", OUTPUT_SUBFOLDER_DESCRIPTION, ConnectorTextBoxValidations.NoValidation, OUTPUT_SUBFOLDER_DEFAULT);
            return true;
        }

        #endregion

        #region IActionBrowseUploadProvider

        /// <summary>
        /// Publishes the field tree the user maps. The constituent fields sit on the root, followed
        /// by one collection per child kind, each holding a template the user can repeat. The names
        /// added here are the ones the reader accepts, and the template names set here are what
        /// UploadDocument and the nested readers dispatch on.
        /// </summary>
        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            // Every field set added below, including the nested ones built by UploadFieldsBuilder,
            // is also passed COMMON_FIELD_TYPES.
            upload_field_set.AvailableFieldTypes = COMMON_FIELD_TYPES;
            // Only the fields defined below can be mapped. Field names must match the builder
            // names exactly, because the reader looks them up by name and throws for unknown
            // names.
            upload_field_set.AllowArbitraryFieldNameEntry = false;

            // One builder instance serves the whole tree, because it holds nothing but a reference
            // back to this provider.
            var builder = new UploadFieldsBuilder(this);
            // The constituent fields go straight onto the root set. This is where
            // ReadConstituentFields reads them, and where BrowseStaticFieldValue expects the
            // Constituent ID field.
            builder.AppendConstituentFields(upload_field_set);

            // Each collection field set holds repeatable children built from a template. Nested
            // attributes, notes, remindees and phones are added by the builder methods.
            var action_field_set = upload_field_set.AddFieldSet(ACTIONS_FIELD, COMMON_FIELD_TYPES, true).Templates.AddFieldSet(ACTION_TEMPLATE, COMMON_FIELD_TYPES, false);
            builder.AppendActionFields(action_field_set);

            var address_field_set = upload_field_set.AddFieldSet(ADDRESSES_FIELD, COMMON_FIELD_TYPES, true).Templates.AddFieldSet(ADDRESS_TEMPLATE, COMMON_FIELD_TYPES, false);
            builder.AppendAddressFields(address_field_set);

            var appeal_field_set = upload_field_set.AddFieldSet(APPEALS_FIELD, COMMON_FIELD_TYPES, true).Templates.AddFieldSet(APPEAL_TEMPLATE, COMMON_FIELD_TYPES, false);
            builder.AppendAppealFields(appeal_field_set);

            // This adds the constituent-level attributes. The same AppendAttributeFields call also
            // fills the attribute templates nested under each address, the preferred address and
            // each action.
            var attribute_field_set = upload_field_set.AddFieldSet(ATTRIBUTES_FIELD, COMMON_FIELD_TYPES, true).Templates.AddFieldSet(ATTRIBUTE_TEMPLATE, COMMON_FIELD_TYPES, false);
            builder.AppendAttributeFields(attribute_field_set);

            var alias_field_set = upload_field_set.AddFieldSet(ALIASES_FIELD, COMMON_FIELD_TYPES, true).Templates.AddFieldSet(ALIAS_TEMPLATE, COMMON_FIELD_TYPES, false);
            builder.AppendAliasFields(alias_field_set);

            var constituent_code_field_set = upload_field_set.AddFieldSet(CONSTITUENT_CODES_FIELD, COMMON_FIELD_TYPES, true).Templates.AddFieldSet(CONSTITUENT_CODE_TEMPLATE, COMMON_FIELD_TYPES, false);
            builder.AppendConstituentCodeFields(constituent_code_field_set);

            var note_field_set = upload_field_set.AddFieldSet(NOTES_FIELD, COMMON_FIELD_TYPES, true).Templates.AddFieldSet(NOTE_TEMPLATE, COMMON_FIELD_TYPES, false);
            builder.AppendNoteFields(note_field_set);

            // The preferred address is a fixed field set rather than a template collection,
            // because a constituent has only one preferred address.
            var preferred_field_set = upload_field_set.AddFieldSet(PREFERRED_ADDRESS_FIELD, COMMON_FIELD_TYPES, true);
            builder.AppendPreferredAddressFields(preferred_field_set);

            return ActionResult.OK;
        }

        /// <summary>
        /// Lets the user pick a constituent in a search form and writes its Constituent ID into the
        /// field through the ref parameter. The result is OK when a value was written, Cancel when
        /// nothing was chosen or another field was browsed, and Error when no session could be had
        /// or an exception was thrown.
        /// </summary>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            try
            {
                RESession session;
                // The session is fetched before the field check, so browsing any field needs a
                // working connection, even though only one field can return a value.
                if (!_connector.GetOrCreateSession(context, connection_settings, out session))
                    return ActionResult.Error;

                // The browse button returns a value only for the Constituent ID field on the root
                // field set. Every other field returns Cancel, so no value is changed.
                if (current_field_set == current_field_set.Root && field_name == EnumUtil.GetDescription(ConstituentFields.ConstituentId))
                {
                    // The using block disposes the search form on every path, including the early
                    // return with OK.
                    using (var form = new SearchForm(context.Logger, session))
                    {
                        Constituent constituent = null;
                        try
                        {
                            // When SelectConstituent returns false, nothing is written and control
                            // falls through to Cancel. A cancelled search therefore leaves the
                            // caller's field value unchanged.
                            if (form.SelectConstituent(true, out constituent))
                            {
                                context.Logger.LogInformation("Selected Constituent ID = {0}", constituent.ConstituentId);
                                // Only the ID string leaves this method. The constituent object
                                // itself is released in the finally block below before the caller
                                // sees OK.
                                field_value = constituent.ConstituentId;
                                return ActionResult.OK;
                            }
                        }
                        finally
                        {
                            // The selected constituent is disposed here even after its ID has been
                            // copied out, because only the ID string is kept.
                            if (constituent != null)
                            {
                                constituent.Dispose();
                                constituent = null;
                            }
                        }
                    }
                }

                return ActionResult.Cancel;
            }
            catch (Exception ex)
            {
                // A browse failure is logged in full for diagnosis, and only the message is shown
                // to the user.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("Browse error: {0}", ex.Message);
                return ActionResult.Error;
            }
        }

        public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
        {
            // Not implemented
            return ActionResult.Cancel;
        }

        #endregion

        #region IActionUploadProvider

        /// <summary>
        /// Reads the filled-in tree into one ConstituentOperationData, then loads or creates the
        /// constituent and applies everything through ConstituentManager. It then records the
        /// constituent's IDs as document references and can copy the document to a folder named for
        /// it. Every exception is logged and turned into Error, and the constituent object is
        /// disposed on every path.
        /// </summary>
        public ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            // Declared outside the try so the finally block can dispose it. That covers a
            // successful upload, a failure during the save, and a failure during the later file
            // copy.
            Constituent constituent = null;
            try
            {
                RESession session;
                // A failed session returns Error before any field is read, so nothing is parsed or
                // saved.
                if (!_connector.GetOrCreateSession(context, connection_settings, out session))
                    return ActionResult.Error;

                context.Logger.LogInformation("Parsing upload fields");

                // The reader is given this provider so it can reach the private builders it uses
                // to turn field names into enum keys.
                var reader = new UploadFieldsReader(context.Logger, this);
                // Reading the root fields first sets the default Update action and applies any
                // Object Action value. The child objects collected below are then added to lists
                // on this same data object.
                var constituent_data = reader.ReadConstituentFields(upload_field_set);

                // The preferred address is read separately because it is a single field set with
                // no template. The main loop below skips it, since that loop expects template
                // children.
                var preferred_address_field_set = upload_field_set.FieldSets[PREFERRED_ADDRESS_FIELD];
                // When the whole Preferred Address set is ignored, PreferredAddress keeps whatever
                // value ConstituentOperationData gave it when it was created.
                if (!preferred_address_field_set.IsIgnored)
                {
                    constituent_data.PreferredAddress = reader.ReadPreferredAddressFields(preferred_address_field_set);
                }

                // Each top-level set here is a collection such as Addresses or Notes, and its
                // children are the template instances. The constituent's own values are plain
                // fields on the root, so this loop never sees them.
                foreach (var field_set in upload_field_set.FieldSets)
                {
                    if (field_set.IsIgnored)
                        continue;

                    if (field_set.Name == PREFERRED_ADDRESS_FIELD)
                        continue;

                    // Children are ordered by natural name order, so items such as "Address 2" are
                    // processed before "Address 10" and are added to the lists in that order.
                    foreach (var object_field_set in field_set.FieldSets.OrderBy(i => i.Name, new NaturalComparer()))
                    {
                        if (object_field_set.IsIgnored)
                            continue;

                        // Dispatch uses the template name from each child's definition, not the
                        // child's own name. Every instance of a template is therefore matched
                        // whatever name it carries.
                        switch (object_field_set.Definition.TemplateName)
                        {
                            case ACTION_TEMPLATE:
                                var action = reader.ReadActionFields(object_field_set);
                                constituent_data.Actions.Add(action);
                                break;
                            case ALIAS_TEMPLATE:
                                var alias = reader.ReadAliasFields(object_field_set);
                                constituent_data.Aliases.Add(alias);
                                break;
                            case APPEAL_TEMPLATE:
                                var appeal = reader.ReadAppealFields(object_field_set);
                                constituent_data.Appeals.Add(appeal);
                                break;
                            case ATTRIBUTE_TEMPLATE:
                                var attribute = reader.ReadAttributeFields(object_field_set);
                                constituent_data.Attributes.Add(attribute);
                                break;
                            case CONSTITUENT_CODE_TEMPLATE:
                                var code = reader.ReadConstituentCodeFields(object_field_set);
                                constituent_data.ConstituentCodes.Add(code);
                                break;
                            // ReadAddressFields sets no default action, unlike
                            // ReadPreferredAddressFields. An address with no Object Action value
                            // keeps whatever default AddressOperationData gives it.
                            case ADDRESS_TEMPLATE:
                                var address = reader.ReadAddressFields(object_field_set);
                                constituent_data.Addresses.Add(address);
                                break;
                            case NOTE_TEMPLATE:
                                var note = reader.ReadNoteFields(object_field_set);
                                constituent_data.Notes.Add(note);
                                break;
                            default:
                                // A child whose template is not recognised stops the whole upload.
                                // Phones and remindees cannot appear at this level; they exist
                                // only nested under addresses and actions.
                                throw new Exception("Invalid object type: " + object_field_set.Name);
                        }
                    }
                }

                // Create always makes an Individual constituent; there is no path here that
                // creates an organisation. Any other action, such as one parsed from the Object
                // Action field, throws before anything is saved.
                switch (constituent_data.Action)
                {
                    // Create only constructs the object here. All the mapped field values,
                    // including Constituent ID, are applied to it by ConstituentManager.Update
                    // below.
                    case ManagerActions.Create:
                        {
                            context.Logger.LogInformation("Creating new constituent");
                            constituent = new Constituent(context.Logger, session);
                            constituent.Type = ConstituentTypes.Individual;
                        }
                        break;

                    case ManagerActions.Update:
                        {
                            // Update is the default set by ReadConstituentFields. Without a
                            // Constituent ID value the indexer lookup below is reached with no
                            // such key, because empty values are never added to FieldValues.
                            var constituent_id = Convert.ToString(constituent_data.FieldValues[ConstituentFields.ConstituentId]);
                            context.Logger.LogInformation("Getting constituent by id: " + constituent_id);
                            // Convert.ToString turns the stored value back into text for the
                            // lookup. Constituent ID offers only the String type, so the stored
                            // value is already the raw field text.
                            constituent = session.GetConstituentById(constituent_id);
                        }
                        break;

                    default:
                        throw new Exception(string.Format("Object Action {0} is not supported on Constituent object", constituent_data.Action));
                }

                context.Logger.LogInformation("Executing constituent operation");
                // The manager uses the same logger and session as the rest of the upload, and
                // receives both the constituent object and all the parsed data.
                var constituents_manager = new ConstituentManager(context.Logger, session);
                // The manager applies all of the collected child data in this one call. The
                // document references below are added only if it returns without throwing.
                constituents_manager.Update(constituent, constituent_data);

                // The record ID and constituent ID are read after the update, so a newly created
                // constituent reports the IDs assigned when it was saved.
                document_references.Add("RecordId", "Record ID", constituent.Id.ToString(), constituent.Id.ToString(), constituent.Id.ToString());
                // The Constituent ID reference is given the Lookup reference type. The Record ID
                // reference above uses the overload without a type.
                document_references.Add("ConstituentId", "Constituent ID", constituent.ConstituentId, constituent.ConstituentId, constituent.ConstituentId, DocumentReferenceTypes.Lookup);

                // Both values come from the settings declared in SettingDefinitions and are
                // fetched with the same ID constants.
                var save_path = upload_settings[OUTPUT_DIRECTORY_PARAM_ID].Value;
                var subfolder = upload_settings[OUTPUT_SUBFOLDER_PARAM_ID].Value;
                // File output is optional and is skipped when the output directory setting is
                // blank. The subfolder may still be blank, in which case Path.Combine puts the
                // file directly in the output directory.
                if (!string.IsNullOrEmpty(save_path))
                {
                    context.Logger.LogInformation("Resolving placeholders in output subfolder: {0}", subfolder);
                    // Constituent placeholders are resolved first and the general context
                    // placeholders second. With the default subfolder, a constituent whose sort
                    // name is "Smith, Jo", whose ID is "1001" and whose record ID is 42 becomes
                    // "Smith, Jo - 1001 [42]", if the replacer substitutes those properties as
                    // named.
                    subfolder = ConstituentPlaceholderReplacer.Replace(subfolder, constituent);
                    subfolder = context.ReplacePlaceholders(subfolder, null);
                    context.Logger.LogInformation("Subfolder path = '{0}'", subfolder);

                    // If the resolved subfolder is an absolute path, Path.Combine returns that
                    // path on its own and save_path is left out of the result.
                    var output_path = Path.Combine(save_path, subfolder);
                    if (!Directory.Exists(output_path))
                    {
                        context.Logger.LogInformation("Creating output directory: {0}", output_path);
                        // CreateDirectory also creates any missing parent folders. A subfolder
                        // that resolves to several levels, for example one that contains a path
                        // separator, is therefore created in one call.
                        Directory.CreateDirectory(output_path);
                    }

                    // Only the file name of the source is kept. For a document at C:\in\scan.pdf
                    // and the folder D:\out\Smith, Jo - 1001 [42], the target is D:\out\Smith, Jo
                    // - 1001 [42]\scan.pdf.
                    var full_output_path = Path.Combine(output_path, Path.GetFileName(document_path));
                    context.Logger.LogInformation("Copying document to path = {0}", full_output_path);
                    // Overwrite is false, so copying the same file name into the same folder a
                    // second time throws. The upload then reports an error even though the
                    // constituent has already been saved.
                    File.Copy(document_path, full_output_path, false);
                }

                return ActionResult.OK;
            }
            catch (Exception e)
            {
                // The full exception goes to the log and only its message goes to the user, the
                // same split that BrowseStaticFieldValue uses.
                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage("Update constituent failed - {0}", e.Message);
                return ActionResult.Error;
            }
            finally
            {
                // The finally block runs after the catch, so the constituent is released even when
                // the error has already been logged and Error returned.
                if (constituent != null)
                {
                    constituent.Dispose();
                    constituent = null;
                }
            }
        }

        #endregion

        /// <summary>
        /// Builds the upload field definitions from the field builders of the enclosing provider.
        /// Shared child sets such as attributes are built by the same methods wherever they appear.
        /// </summary>
        class UploadFieldsBuilder
        {
            /// <summary>
            /// This nested class reads the enclosing provider's private builder fields through this
            /// reference, which is all the state it holds.
            /// </summary>
            readonly ConstituentUploadProvider _parent;

            public UploadFieldsBuilder(ConstituentUploadProvider parent)
            {
                _parent = parent;
            }

            /// <summary>
            /// A field whose name already exists is left as it is, so field names that several
            /// builders share are defined only once, by whichever builder adds them first.
            /// </summary>
            static bool TryAddField(IFieldSetDefinition definition, string name, string default_value, bool default_to_static_value, IEnumerable<string> field_types, string selected_type, int system_max_length, int user_max_length_default, ValueRequiredTypes value_required_default = ValueRequiredTypes.NotRequired, bool is_custom_lookup = false)
            {
                // A name that is already present returns false and leaves the existing field's
                // types, lengths and flags as they were.
                if (definition.Contains(name))
                    return false;

                definition.AddField(name, default_value, default_to_static_value, field_types, selected_type, system_max_length, user_max_length_default, value_required_default, is_custom_lookup);
                return true;
            }

            /// <summary>
            /// Fills one template or field set in a fixed order: Object Action, then Search Fields
            /// when include_search_field is true, then each builder field in the order the
            /// builder's Fields collection yields them.
            /// </summary>
            void TryAppendObjectFields<T>(ObjectFieldsBuilder<T> object_fields, bool include_search_field, IFieldSetDefinition definition)
            {
                // Every object gets an Object Action field. Only objects that can be matched to
                // existing records also get Search Fields; the constituent does not, because it is
                // found by its ID.
                TryAddField(definition, OBJECT_ACTION, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0);

                if (include_search_field)
                {
                    TryAddField(definition, SEARCH_FIELDS, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0);
                }

                foreach (var field in object_fields.Fields.Values)
                {
                    // Each builder field passes on its stored types, lengths, required setting and
                    // lookup flag. This is how the RequiredOnInsert and custom lookup settings
                    // given to Constituent ID in the constructor reach the field definition.
                    TryAddField(definition, field.Name, field.DefaultValue, field.DefaultToStaticValue, field.FieldTypes, field.SelectedType, field.SystemMaxLength, field.UserMaxLengthDefault, field.ValueRequiredDefault, field.IsCustomLookup);
                }
            }

            /// <summary>
            /// Each address template carries its own Attributes and Phones collections.
            /// ReadAddressFields later walks these collections by template name.
            /// </summary>
            public void AppendAddressFields(IFieldSetDefinition definition)
            {
                this.TryAppendObjectFields<AddressFields>(_parent._addressFieldBuilder, true, definition);

                var attribute_set = definition.AddFieldSet(ATTRIBUTES_FIELD, COMMON_FIELD_TYPES, true).Templates.AddFieldSet(ATTRIBUTE_TEMPLATE, COMMON_FIELD_TYPES, false);
                this.AppendAttributeFields(attribute_set);

                var phone_set = definition.AddFieldSet(PHONES_FIELD, COMMON_FIELD_TYPES, true).Templates.AddFieldSet(PHONE_TEMPLATE, COMMON_FIELD_TYPES, false);
                this.AppendPhoneFields(phone_set);
            }

            public void AppendAliasFields(IFieldSetDefinition definition)
            {
                this.TryAppendObjectFields<AliasFields>(_parent._aliasFieldBuilder, true, definition);
            }

            public void AppendAttributeFields(IFieldSetDefinition definition)
            {
                this.TryAppendObjectFields<AttributeFields>(_parent._attributeFieldBuilder, true, definition);
            }

            /// <summary>
            /// Action templates get three nested collections, matching the three cases
            /// ReadActionFields accepts. Any other nested template makes that reader throw.
            /// </summary>
            public void AppendActionFields(IFieldSetDefinition definition)
            {
                this.TryAppendObjectFields<ActionFields>(_parent._actionFieldBuilder, true, definition);

                var attribute_set = definition.AddFieldSet(ATTRIBUTES_FIELD, COMMON_FIELD_TYPES, true).Templates.AddFieldSet(ATTRIBUTE_TEMPLATE, COMMON_FIELD_TYPES, false);
                this.AppendAttributeFields(attribute_set);

                var note_set = definition.AddFieldSet(NOTES_FIELD, COMMON_FIELD_TYPES, true).Templates.AddFieldSet(NOTE_TEMPLATE, COMMON_FIELD_TYPES, false);
                this.AppendNoteFields(note_set);

                var remindee_set = definition.AddFieldSet(REMINDEES_FIELD, COMMON_FIELD_TYPES, true).Templates.AddFieldSet(REMINDEE_TEMPLATE, COMMON_FIELD_TYPES, false);
                this.AppendRemindeeFields(remindee_set);
            }

            public void AppendAppealFields(IFieldSetDefinition definition)
            {
                this.TryAppendObjectFields<AppealFields>(_parent._appealFieldBuilder, true, definition);
            }

            public void AppendConstituentFields(IFieldSetDefinition definition)
            {
                this.TryAppendObjectFields<ConstituentFields>(_parent._constituentFieldBuilder, false, definition);
            }

            public void AppendConstituentCodeFields(IFieldSetDefinition definition)
            {
                this.TryAppendObjectFields<ConstituentCodeFields>(_parent._constituentCodeFieldBuilder, true, definition);
            }

            public void AppendNoteFields(IFieldSetDefinition definition)
            {
                this.TryAppendObjectFields<NoteFields>(_parent._noteFieldBuilder, true, definition);
            }

            public void AppendPhoneFields(IFieldSetDefinition definition)
            {
                TryAppendObjectFields<AddressPhoneFields>(_parent._phoneFieldBuilder, true, definition);
            }

            /// <summary>
            /// Uses the preferred builder, so the three copy options are left out. Otherwise it
            /// adds the same nested Attributes and Phones collections as AppendAddressFields.
            /// </summary>
            public void AppendPreferredAddressFields(IFieldSetDefinition definition)
            {
                this.TryAppendObjectFields<AddressFields>(_parent._preferredAddressFieldBuilder, true, definition);

                var attribute_set = definition.AddFieldSet(ATTRIBUTES_FIELD, COMMON_FIELD_TYPES, true).Templates.AddFieldSet(ATTRIBUTE_TEMPLATE, COMMON_FIELD_TYPES, false);
                this.AppendAttributeFields(attribute_set);

                var phone_set = definition.AddFieldSet(PHONES_FIELD, COMMON_FIELD_TYPES, true).Templates.AddFieldSet(PHONE_TEMPLATE, COMMON_FIELD_TYPES, false);
                this.AppendPhoneFields(phone_set);
            }

            public void AppendRemindeeFields(IFieldSetDefinition definition)
            {
                this.TryAppendObjectFields<ActionRemindeeFields>(_parent._remindeeFieldBuilder, true, definition);
            }
        }

        /// <summary>
        /// Turns a filled-in field set tree into operation data objects. Each Read method reads one
        /// object and, where nesting is allowed, its children.
        /// </summary>
        class UploadFieldsReader
        {
            /// <summary>
            /// Each parsed field is logged at debug level, and each ignored duplicate search field
            /// at warning level.
            /// </summary>
            readonly ILogger _logger;
            /// <summary>
            /// Gives access to the enclosing provider's builders, which define the field names each
            /// reader accepts.
            /// </summary>
            readonly ConstituentUploadProvider _parent;

            public UploadFieldsReader(ILogger logger, ConstituentUploadProvider parent)
            {
                _logger = logger;
                _parent = parent;
            }

            /// <summary>
            /// Maps each non-empty field onto target: the action, the search field names, or a
            /// converted value keyed by the builder's enum value.
            /// </summary>
            private void ApplyObjectDataFields<T>(IFieldSet field_set, ObjectFieldsBuilder<T> builder, OperationData<T> target)
            {
                // Fields are taken in the field set's own order. The first name with a value that
                // the builder does not know throws, and the exception propagates out of every
                // reader to UploadDocument's catch.
                foreach (var field in field_set.Fields)
                {
                    // Empty values are skipped before any lookup, so a blank field never sets an
                    // action, a search field or a value, and an unmapped field name with no value
                    // never raises an error.
                    if (string.IsNullOrEmpty(field.Value))
                    {
                        // ignore empty values
                        continue;
                    }

                    switch (field.Name)
                    {
                        case OBJECT_ACTION:
                            _logger.LogDebug("Parsing manager action field: Value='" + field.Value + "'");
                            // The text must name a ManagerActions value that EnumUtil.GetValue can
                            // parse. The result replaces any default the caller set beforehand,
                            // such as Update for the constituent and the preferred address.
                            target.Action = EnumUtil.GetValue<ManagerActions>(field.Value);
                            break;

                        case SEARCH_FIELDS:
                            _logger.LogDebug("Parsing search field names: Value='" + field.Value + "'");

                            // The value is split on commas only, with no trimming, so "City,
                            // State" looks up " State" with a leading space and fails the builder
                            // lookup. Empty entries, such as the one after a trailing comma, are
                            // skipped.
                            var search_field_names = field.Value.Split(',');
                            for (int index = 0; index < search_field_names.Length; index++)
                            {
                                var search_field_name = search_field_names[index];
                                if (string.IsNullOrEmpty(search_field_name))
                                    continue;

                                ObjectFieldsBuilder<T>.ObjectFieldMapping search_field_mapping;
                                // For an address whose Search Fields value is "City,Postcode",
                                // both names are found in the address builder. Their enum keys are
                                // added with null values, which are filled in once every field has
                                // been read.
                                if (!builder.Fields.TryGetValue(search_field_name, out search_field_mapping))
                                    throw new Exception("Invalid object search field: " + search_field_name);

                                // Naming the same search field twice only logs a warning; the
                                // first entry is kept. A name that is not in the builder throws
                                // and stops the whole upload.
                                if (!target.SearchFields.ContainsKey(search_field_mapping.Field))
                                    target.SearchFields.Add(search_field_mapping.Field, null);
                                else
                                    _logger.LogWarning("Ignoring duplicate search field: " + search_field_name);
                            }
                            break;

                        default:
                            ObjectFieldsBuilder<T>.ObjectFieldMapping field_mapping;
                            if (!builder.Fields.TryGetValue(field.Name, out field_mapping))
                                throw new Exception("Invalid object field: " + field.Name);

                            _logger.LogDebug("Reading field: Name='" + field.Name + "' Value='" + field.Value + "'");
                            // A conversion failure throws before the Add. The partly filled target
                            // is never used, because the exception ends the whole upload.
                            var converted_field_value = ConvertUploadFieldToValue(field);
                            // Dictionary.Add throws if the same mapped field appears twice in one
                            // field set, so each field name must map to a distinct enum value
                            // within a builder.
                            target.FieldValues.Add(field_mapping.Field, converted_field_value);
                            break;
                    }
                }

                // Search fields are resolved only after every field has been read, because the
                // search list can name fields that appear later in the field set. A search field
                // with no matching value keeps null as its value.
                if (target.SearchFields.Any())
                {
                    // resolve search field values from the normal field values
                    foreach (var key in new List<T>(target.SearchFields.Keys))
                    {
                        object search_value;
                        if (target.FieldValues.TryGetValue(key, out search_value))
                        {
                            // For Search Fields "City,Postcode" with City mapped to "Perth" and
                            // Postcode left blank, the result is City = "Perth" and Postcode =
                            // null. The blank Postcode never entered FieldValues.
                            target.SearchFields[key] = search_value;
                        }
                    }
                }
            }

            /// <summary>
            /// Converts a raw upload string according to the type the user selected for the field.
            /// </summary>
            private static object ConvertUploadFieldToValue(ITargetField field)
            {
                try
                {
                    // The conversion follows the type the user selected for the field, not the
                    // type of the mapped property. That is why most builder fields allow only one
                    // type.
                    switch (field.SelectedType)
                    {
                        case BOOLEAN_FIELD_TYPE:
                            // Booleans are passed on as the strings "1" and "0", not as bool
                            // values, so code that reads FieldValues must expect strings for
                            // boolean fields.
                            return StringConverter.ConvertToBoolean(field.Value) ? "1" : "0";

                        case CURRENCY_FIELD_TYPE:
                            // Currency, date and integer results are whatever StringConverter
                            // returns for the text. This method makes no further check on them.
                            return StringConverter.ConvertToCurrency(field.Value);

                        case DATE_FIELD_TYPE:
                            return StringConverter.ConvertToDate(field.Value);

                        case INTEGER_FIELD_TYPE:
                            return StringConverter.ConvertToInteger(field.Value);

                        case STRING_FIELD_TYPE:
                            // String values are stored exactly as they arrived; this method
                            // neither trims them nor checks their length.
                            return field.Value;

                        default:
                            // Reached only for a selected type outside the five names. Because it
                            // is thrown inside the try, it is caught below and rewrapped with the
                            // field name.
                            throw new Exception(string.Format("Unknown upload field type '{0}'", field.SelectedType));
                    }
                }
                catch (Exception ex)
                {
                    // Any conversion failure is rethrown with the field name and the target type
                    // in the message; the original exception is kept only as message text, and its
                    // stack trace is lost.
                    throw new Exception(string.Format("Unable to convert field '{0}' value to {1}.\n\n{2}", field.Name, field.SelectedType, ex.Message));
                }
            }

            /// <summary>
            /// Reads one action and the attributes, notes and remindees nested under it. The outer
            /// loop visits each nested collection, and the inner loop visits that collection's
            /// template instances in natural name order.
            /// </summary>
            public ActionOperationData ReadActionFields(IFieldSet field_set)
            {
                var action_data = new ActionOperationData();
                this.ApplyObjectDataFields(field_set, _parent._actionFieldBuilder, action_data);

                // The collection sets are visited in field-set order; only the instances inside
                // each collection are sorted.
                foreach (var object_field_set in field_set.FieldSets)
                {
                    if (object_field_set.IsIgnored)
                        continue;

                    foreach (var nested_object_field_set in object_field_set.FieldSets.OrderBy(i => i.Name, new NaturalComparer()))
                    {
                        if (nested_object_field_set.IsIgnored)
                            continue;

                        switch (nested_object_field_set.Definition.TemplateName)
                        {
                            case ATTRIBUTE_TEMPLATE:
                                var attribute_data = ReadAttributeFields(nested_object_field_set);
                                action_data.Attributes.Add(attribute_data);
                                break;
                            case NOTE_TEMPLATE:
                                var note_data = ReadNoteFields(nested_object_field_set);
                                action_data.Notes.Add(note_data);
                                break;
                            case REMINDEE_TEMPLATE:
                                var remindee_data = ReadRemindeeFields(nested_object_field_set);
                                action_data.Remindees.Add(remindee_data);
                                break;
                            default:
                                throw new Exception("Invalid object type: " + nested_object_field_set.Name);
                        }
                    }
                }

                return action_data;
            }

            /// <summary>
            /// Reads one address and the attributes and phones nested under it, using the same
            /// two-level walk as ReadActionFields.
            /// </summary>
            public AddressOperationData ReadAddressFields(IFieldSet field_set)
            {
                var address_data = new AddressOperationData();
                this.ApplyObjectDataFields(field_set, _parent._addressFieldBuilder, address_data);

                foreach (var object_field_set in field_set.FieldSets)
                {
                    if (object_field_set.IsIgnored)
                        continue;

                    foreach (var nested_object_field_set in object_field_set.FieldSets.OrderBy(i => i.Name, new NaturalComparer()))
                    {
                        if (nested_object_field_set.IsIgnored)
                            continue;

                        switch (nested_object_field_set.Definition.TemplateName)
                        {
                            case ATTRIBUTE_TEMPLATE:
                                var attribute_data = ReadAttributeFields(nested_object_field_set);
                                address_data.Attributes.Add(attribute_data);
                                break;
                            case PHONE_TEMPLATE:
                                var phone_data = ReadPhoneFields(nested_object_field_set);
                                address_data.Phones.Add(phone_data);
                                break;
                            // The address reader skips unknown nested templates silently, while
                            // the action reader and the preferred address reader throw for them.
                            default:
                                continue;
                        }
                    }
                }

                return address_data;
            }

            /// <summary>
            /// Aliases, appeals, attributes, constituent codes, notes, phones and remindees have no
            /// nested collections. Each of their readers is therefore a single
            /// ApplyObjectDataFields call on a fresh data object.
            /// </summary>
            public AliasOperationData ReadAliasFields(IFieldSet field_set)
            {
                var alias_data = new AliasOperationData();
                this.ApplyObjectDataFields(field_set, _parent._aliasFieldBuilder, alias_data);
                return alias_data;
            }

            public AppealOperationData ReadAppealFields(IFieldSet field_set)
            {
                var appeal_data = new AppealOperationData();
                this.ApplyObjectDataFields(field_set, _parent._appealFieldBuilder, appeal_data);
                return appeal_data;
            }

            /// <summary>
            /// Attributes at every level, whether on the constituent, an address, the preferred
            /// address or an action, go through this one reader and the same attribute builder.
            /// </summary>
            public AttributeOperationData ReadAttributeFields(IFieldSet field_set)
            {
                var attribute_data = new AttributeOperationData();
                this.ApplyObjectDataFields(field_set, _parent._attributeFieldBuilder, attribute_data);
                return attribute_data;
            }

            /// <summary>
            /// Reads only the fields on the root set. UploadDocument's loop reads the child
            /// collections and adds them to the returned object afterwards.
            /// </summary>
            public ConstituentOperationData ReadConstituentFields(IFieldSet field_set)
            {
                var constituent_data = new ConstituentOperationData();
                // The constituent defaults to Update, unlike the other objects, so an upload with
                // no Object Action value looks up an existing record by its Constituent ID.
                constituent_data.Action = ManagerActions.Update; // default to update for constituent

                this.ApplyObjectDataFields(field_set, _parent._constituentFieldBuilder, constituent_data);
                return constituent_data;
            }

            public ConstituentCodeOperationData ReadConstituentCodeFields(IFieldSet field_set)
            {
                var constituent_code_data = new ConstituentCodeOperationData();
                this.ApplyObjectDataFields(field_set, _parent._constituentCodeFieldBuilder, constituent_code_data);
                return constituent_code_data;
            }

            public NoteOperationData ReadNoteFields(IFieldSet field_set)
            {
                var note_data = new NoteOperationData();
                this.ApplyObjectDataFields(field_set, _parent._noteFieldBuilder, note_data);
                return note_data;
            }

            /// <summary>
            /// Uses the same two-level walk as ReadAddressFields, but with the preferred builder.
            /// Because of that builder, the copy options are rejected here if they arrive with a
            /// value.
            /// </summary>
            public AddressOperationData ReadPreferredAddressFields(IFieldSet field_set)
            {
                var address_data = new AddressOperationData();
                // The preferred address defaults to Update, so it changes the existing preferred
                // address unless the Object Action field says otherwise.
                address_data.Action = ManagerActions.Update; // default to update for address

                this.ApplyObjectDataFields(field_set, _parent._preferredAddressFieldBuilder, address_data);

                foreach (var object_field_set in field_set.FieldSets)
                {
                    if (object_field_set.IsIgnored)
                        continue;

                    foreach (var nested_object_field_set in object_field_set.FieldSets.OrderBy(i => i.Name, new NaturalComparer()))
                    {
                        if (nested_object_field_set.IsIgnored)
                            continue;

                        switch (nested_object_field_set.Definition.TemplateName)
                        {
                            case ATTRIBUTE_TEMPLATE:
                                var attribute_data = ReadAttributeFields(nested_object_field_set);
                                address_data.Attributes.Add(attribute_data);
                                break;
                            case PHONE_TEMPLATE:
                                var phone_data = ReadPhoneFields(nested_object_field_set);
                                address_data.Phones.Add(phone_data);
                                break;
                            default:
                                throw new Exception("Invalid object type: " + nested_object_field_set.Name);
                        }
                    }
                }

                return address_data;
            }

            /// <summary>
            /// Called for each phone instance under an address or under the preferred address, in
            /// natural name order within its Phones collection.
            /// </summary>
            public AddressPhoneOperationData ReadPhoneFields(IFieldSet field_set)
            {
                var phone_data = new AddressPhoneOperationData();
                this.ApplyObjectDataFields(field_set, _parent._phoneFieldBuilder, phone_data);
                return phone_data;
            }

            /// <summary>
            /// Called for each remindee instance under an action, in natural name order within its
            /// Remindees collection.
            /// </summary>
            public ActionRemindeeOperationData ReadRemindeeFields(IFieldSet field_set)
            {
                var remindee_data = new ActionRemindeeOperationData();
                this.ApplyObjectDataFields(field_set, _parent._remindeeFieldBuilder, remindee_data);
                return remindee_data;
            }
        }
    }
}
