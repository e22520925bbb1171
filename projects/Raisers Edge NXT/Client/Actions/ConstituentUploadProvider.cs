/*
 * Lets a designer map document fields onto a constituent record. At run time it turns the
 * filled-in field tree into one constituent operation, then attaches the document or a link to the
 * resulting record. The constructor fills one ObjectFieldsBuilder per object kind, each mapping a
 * display name to an enum member. Those maps are shared by three helpers: UploadFieldsBuilder
 * writes them into the designer's field set definitions, BrowseStaticFieldValue resolves a clicked
 * field to a lookup list, and UploadFieldsReader parses each filled set into operation data
 * through FieldValueConverter. UploadDocumentAsync reads the root fields, then the single named
 * sets, then every collection row, and hands the result to ConstituentManager. It then records the
 * returned IDs as document references and only after that posts the attachment.
 */
using PriraTor.Connectors.RaisersEdgeNxt.Library.Managers;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Virtualisation;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Client.Form;
using PriraTor.Connectors.Sdk.Core;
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
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions
{
    /// <summary>
    /// Represents the upload connector action provider.
    /// </summary>
    internal class ConstituentUploadProvider : IAsyncUploadDocument
    {
        /// <summary>
        /// Field template names.
        /// </summary>
        private const string ACTION_TEMPLATE = "Action";
        /// <summary>
        /// Template names are compared with Definition.TemplateName in BrowseStaticFieldValue and
        /// UploadDocumentAsync, so each must match the name given when GetBuiltinUploadFields
        /// registers the template; ADDRESS_TEMPLATE also supplies the text of the email Address
        /// field.
        /// </summary>
        private const string ADDRESS_TEMPLATE = "Address";
        private const string ALIAS_TEMPLATE = "Alias";
        private const string CUSTOM_FIELD_TEMPLATE = "Custom Field";
        private const string CONSTITUENT_CODE_TEMPLATE = "Constituent Code";
        private const string EMAIL_ADDRESS_TEMPLATE = "Email";
        private const string NOTE_TEMPLATE = "Note";
        private const string PHONE_TEMPLATE = "Phone";
        private const string RELATIONSHIP_TEMPLATE = "Relationship";

        /// <summary>
        /// Field set names.
        /// </summary>
        private const string ACTIONS_FIELD = "Actions";
        /// <summary>
        /// These names both create the top-level sets in GetBuiltinUploadFields and fetch them
        /// again through FieldSets[...] at upload time; RELATION_FIELD is the exception, created
        /// inside each relationship row rather than at the root.
        /// </summary>
        private const string ADDRESSES_FIELD = "Addresses";
        private const string ALIASES_FIELD = "Aliases";
        private const string CUSTOM_FIELDS_FIELD = "Custom Fields";
        private const string CONSTITUENT_CODES_FIELD = "Constituent Codes";
        private const string EMAIL_ADDRESSES_FIELD = "Email Addresses";
        private const string NOTES_FIELD = "Notes";
        private const string PHONES_FIELD = "Phones";
        private const string PREFERRED_ADDRESS_FIELD = "Preferred Address";
        private const string PRIMARY_ADDRESSEE_FIELD = "Primary Addressee";
        private const string PRIMARY_SALUTATION_FIELD = "Primary Salutation";
        private const string ATTACHMENT = "Attachment";
        private const string RELATIONSHIPS_FIELD = "Relationships";
        private const string RELATION_FIELD = "Relation";

        /// <summary>
        /// Application field names.
        /// </summary>
        private const string CLEAR_ALL_FIELDS_FIELD = "Clear All Fields";
        /// <summary>
        /// Object Action and Search Fields are added to an object set when include_action_fields is
        /// true; Clear All Fields and Copy From Preferred Address go only on address sets and are
        /// read directly by the address readers, which is why ApplyObjectDataFields passes over
        /// them.
        /// </summary>
        private const string COPY_FROM_PREFERRED_ADDRESS_FIELD = "Copy From Preferred Address";
        private const string OBJECT_ACTION = "Object Action";
        private const string SEARCH_FIELDS = "Search Fields";

        /// <summary>
        /// Field type names.
        /// </summary>
        private const string BOOLEAN_FIELD_TYPE = "Boolean";
        /// <summary>
        /// FieldValueConverter switches on these exact strings, so a field whose SelectedType is
        /// anything else fails conversion with an unknown type error.
        /// </summary>
        private const string CURRENCY_FIELD_TYPE = "Currency";
        private const string DATE_FIELD_TYPE = "Date";
        private const string FUZZY_DATE_FIELD_TYPE = "Fuzzy Date";
        private const string INTEGER_FIELD_TYPE = "Integer";
        private const string STRING_FIELD_TYPE = "String";

        /// <summary>
        /// Connector provided field types.
        /// </summary>
        private static string[] COMMON_FIELD_TYPES = new string[] { STRING_FIELD_TYPE, BOOLEAN_FIELD_TYPE, CURRENCY_FIELD_TYPE, DATE_FIELD_TYPE, FUZZY_DATE_FIELD_TYPE, INTEGER_FIELD_TYPE };
        /// <summary>
        /// COMMON_FIELD_TYPES is given to every field set and to the custom field Value alone among
        /// object fields; every other field gets a one-element array that pins it to a single type.
        /// </summary>
        private static string[] BOOLEAN_ONLY_FIELD_TYPES = new string[] { BOOLEAN_FIELD_TYPE };
        private static string[] CURRENCY_ONLY_FIELD_TYPES = new string[] { CURRENCY_FIELD_TYPE };
        private static string[] DATE_ONLY_FIELD_TYPES = new string[] { DATE_FIELD_TYPE };
        private static string[] FUZZY_DATE_ONLY_FIELD_TYPES = new string[] { FUZZY_DATE_FIELD_TYPE };
        private static string[] INTEGER_ONLY_FIELD_TYPES = new string[] { INTEGER_FIELD_TYPE };
        private static string[] STRING_ONLY_FIELD_TYPES = new string[] { STRING_FIELD_TYPE };

        /// <summary>
        /// Object builders.
        /// </summary>
        private readonly ObjectFieldsBuilder<ActionFields> _actionFieldBuilder;
        /// <summary>
        /// Each builder maps a field's display name to a member of its fields enum; the reader and
        /// the browse handler find that member by looking up the exact display string, so a display
        /// name change moves the key as well.
        /// </summary>
        private readonly ObjectFieldsBuilder<AddressFields> _addressFieldBuilder;
        private readonly ObjectFieldsBuilder<AliasFields> _aliasFieldBuilder;
        private readonly ObjectFieldsBuilder<CustomFieldFields> _customFieldsFieldBuilder;
        private readonly ObjectFieldsBuilder<ConstituentFields> _constituentFieldBuilder;
        private readonly ObjectFieldsBuilder<ConstituentCodeFields> _constituentCodeFieldBuilder;
        private readonly ObjectFieldsBuilder<EmailAddressFields> _emailAddressFieldBuilder;
        private readonly ObjectFieldsBuilder<NoteFields> _noteFieldBuilder;
        private readonly ObjectFieldsBuilder<PhoneFields> _phoneFieldBuilder;
        private readonly ObjectFieldsBuilder<AddressFields> _preferredAddressFieldBuilder;
        private readonly ObjectFieldsBuilder<RelationshipFields> _relationshipFieldBuilder;
        private readonly ObjectFieldsBuilder<NonConstituentFields> _nonConstituentFieldBuilder;
        private readonly ObjectFieldsBuilder<NameFormatFields> _nameFormatFieldBuilder;

        /// <summary>
        /// The parent connector.
        /// </summary>
        private readonly Connector _connector;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConstituentUploadProvider"/> class.
        /// </summary>
        /// <param name="connector">The parent connector.</param>
        public ConstituentUploadProvider(Connector connector)
        {
            // Every map is filled here once per provider and only read afterwards, by this class
            // and by the nested builder and reader through their _parent reference.
            _connector = connector;

            // After the display name and enum member, each AddField call passes its values in the
            // same order as TryAddField's parameters: default value, default-to-static flag,
            // allowed types, selected type, system max length, default user max length, required
            // flag and custom-lookup flag.
            _actionFieldBuilder = new ObjectFieldsBuilder<ActionFields>(ACTION_TEMPLATE);
            _actionFieldBuilder.AddField("Category", ActionFields.Category, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
            _actionFieldBuilder.AddField("Type", ActionFields.Type, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
            _actionFieldBuilder.AddField("Status", ActionFields.Status, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
            // DATE_FIELD_TYPE doubles as the display name "Date"; since the display name is also
            // the lookup key, changing the constant would rename this field too.
            _actionFieldBuilder.AddField(DATE_FIELD_TYPE, ActionFields.Date, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _actionFieldBuilder.AddField("Completed", ActionFields.Completed, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _actionFieldBuilder.AddField("Completed Date", ActionFields.CompletedDate, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _actionFieldBuilder.AddField("Description", ActionFields.Description, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _actionFieldBuilder.AddField("Direction", ActionFields.Direction, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
            _actionFieldBuilder.AddField("Start Time", ActionFields.StartTime, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _actionFieldBuilder.AddField("End Time", ActionFields.EndTime, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _actionFieldBuilder.AddField("Fundraisers", ActionFields.Fundraisers, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _actionFieldBuilder.AddField("Location", ActionFields.Location, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
            _actionFieldBuilder.AddField("Opportunity ID", ActionFields.OpportunityId, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _actionFieldBuilder.AddField("Outcome", ActionFields.Outcome, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
            _actionFieldBuilder.AddField("Priority", ActionFields.Priority, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
            _actionFieldBuilder.AddField("Summary", ActionFields.Summary, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);

            _addressFieldBuilder = new ObjectFieldsBuilder<AddressFields>(ADDRESS_TEMPLATE);
            // Address Lines and City pass the same number for both lengths, 150 and 50, as do
            // Postal Code with 12 and State with 3; the remaining address fields keep 0 and 255.
            _addressFieldBuilder.AddField("Address Lines", AddressFields.AddressLines, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 150, 150, ValueRequiredTypes.NotRequired, false);
            _addressFieldBuilder.AddField("City", AddressFields.City, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 50, 50, ValueRequiredTypes.NotRequired, false);
            _addressFieldBuilder.AddField("Country", AddressFields.Country, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _addressFieldBuilder.AddField("County", AddressFields.County, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _addressFieldBuilder.AddField("Start Date", AddressFields.Start, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _addressFieldBuilder.AddField("End Date", AddressFields.End, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            // Seasonal Start and End are fuzzy dates and go through the Fuzzy Date branch of
            // FieldValueConverter, while Start Date and End Date stay plain dates.
            _addressFieldBuilder.AddField("Seasonal Start", AddressFields.SeasonalStart, "", false, FUZZY_DATE_ONLY_FIELD_TYPES, FUZZY_DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _addressFieldBuilder.AddField("Seasonal End", AddressFields.SeasonalEnd, "", false, FUZZY_DATE_ONLY_FIELD_TYPES, FUZZY_DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _addressFieldBuilder.AddField("Postal Code", AddressFields.PostalCode, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 12, 12, ValueRequiredTypes.NotRequired, false);
            _addressFieldBuilder.AddField("Do Not Mail", AddressFields.DoNotMail, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _addressFieldBuilder.AddField("State", AddressFields.State, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 3, 3, ValueRequiredTypes.NotRequired, false);
            _addressFieldBuilder.AddField("Suburb", AddressFields.Suburb, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _addressFieldBuilder.AddField("Type", AddressFields.Type, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
            _addressFieldBuilder.AddField("Preferred", AddressFields.Preferred, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);

            _aliasFieldBuilder = new ObjectFieldsBuilder<AliasFields>(ALIAS_TEMPLATE);
            _aliasFieldBuilder.AddField("Name", AliasFields.Name, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _aliasFieldBuilder.AddField("Type", AliasFields.Type, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);

            _customFieldsFieldBuilder = new ObjectFieldsBuilder<CustomFieldFields>(CUSTOM_FIELD_TEMPLATE);
            _customFieldsFieldBuilder.AddField("Category", CustomFieldFields.Category, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
            _customFieldsFieldBuilder.AddField(DATE_FIELD_TYPE, CustomFieldFields.Date, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _customFieldsFieldBuilder.AddField("Comments", CustomFieldFields.Comments, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 50, 50, ValueRequiredTypes.NotRequired, false);
            // Value is the only object field allowed every common type, with String selected by
            // default; the selected type decides which converter branch parses it, so the same
            // column can be stored as text, a boolean, a number or a date.
            _customFieldsFieldBuilder.AddField("Value", CustomFieldFields.Value, "", false, COMMON_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);

            // Root-level constituent fields; ID and Lookup ID are the two that
            // BrowseStaticFieldValue serves with a constituent search window, and both can be
            // named in Search Fields like any other entry here.
            _constituentFieldBuilder = new ObjectFieldsBuilder<ConstituentFields>("Constituent");
            _constituentFieldBuilder.AddField("ID", ConstituentFields.Id, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
            _constituentFieldBuilder.AddField("Lookup ID", ConstituentFields.LookupId, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
            _constituentFieldBuilder.AddField("First Name", ConstituentFields.FirstName, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _constituentFieldBuilder.AddField("Middle Name", ConstituentFields.MiddleName, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _constituentFieldBuilder.AddField("Last Name", ConstituentFields.LastName, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _constituentFieldBuilder.AddField("Preferred Name", ConstituentFields.PreferredName, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            // Organisation Name passes 0 and 60 as its lengths instead of the 0 and 255 pair used
            // by the name fields around it.
            _constituentFieldBuilder.AddField("Organisation Name", ConstituentFields.OrganisationName, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 60, ValueRequiredTypes.NotRequired, false);
            _constituentFieldBuilder.AddField("Gender", ConstituentFields.Gender, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _constituentFieldBuilder.AddField("Birth Date", ConstituentFields.BirthDate, "", false, FUZZY_DATE_ONLY_FIELD_TYPES, FUZZY_DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _constituentFieldBuilder.AddField("Marital Status", ConstituentFields.MaritalStatus, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _constituentFieldBuilder.AddField("Title", ConstituentFields.Title, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _constituentFieldBuilder.AddField("Title 2", ConstituentFields.Title2, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _constituentFieldBuilder.AddField("Suffix", ConstituentFields.Suffix, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _constituentFieldBuilder.AddField("Suffix 2", ConstituentFields.Suffix2, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _constituentFieldBuilder.AddField("Deceased", ConstituentFields.Deceased, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _constituentFieldBuilder.AddField("Deceased Date", ConstituentFields.DeceasedDate, "", false, FUZZY_DATE_ONLY_FIELD_TYPES, FUZZY_DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _constituentFieldBuilder.AddField("Type", ConstituentFields.Type, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
            _constituentFieldBuilder.AddField("Postal Code", ConstituentFields.PostalCode, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _constituentFieldBuilder.AddField("Email Address", ConstituentFields.EmailAddress, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);

            _constituentCodeFieldBuilder = new ObjectFieldsBuilder<ConstituentCodeFields>(CONSTITUENT_CODE_TEMPLATE);
            _constituentCodeFieldBuilder.AddField("Description", ConstituentCodeFields.Description, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _constituentCodeFieldBuilder.AddField("Start Date", ConstituentCodeFields.Start, "", false, FUZZY_DATE_ONLY_FIELD_TYPES, FUZZY_DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _constituentCodeFieldBuilder.AddField("End Date", ConstituentCodeFields.End, "", false, FUZZY_DATE_ONLY_FIELD_TYPES, FUZZY_DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);

            _emailAddressFieldBuilder = new ObjectFieldsBuilder<EmailAddressFields>("Email Address");
            // The Address display text comes from ADDRESS_TEMPLATE; email, phone and relationship
            // fields all pass 0 for both lengths.
            _emailAddressFieldBuilder.AddField(ADDRESS_TEMPLATE, EmailAddressFields.Address, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            _emailAddressFieldBuilder.AddField("Type", EmailAddressFields.Type, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, true);
            _emailAddressFieldBuilder.AddField("Do Not Email", EmailAddressFields.DoNotEmail, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            _emailAddressFieldBuilder.AddField("Primary", EmailAddressFields.Primary, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);

            _noteFieldBuilder = new ObjectFieldsBuilder<NoteFields>(NOTE_TEMPLATE);
            _noteFieldBuilder.AddField("Type", NoteFields.Type, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
            // Registered under the name "Date" but typed as a fuzzy date, so the converter reduces
            // it to a FuzzyDate rather than a plain date.
            _noteFieldBuilder.AddField(DATE_FIELD_TYPE, NoteFields.Date, "", false, FUZZY_DATE_ONLY_FIELD_TYPES, FUZZY_DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _noteFieldBuilder.AddField("Summary", NoteFields.Summary, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _noteFieldBuilder.AddField("Text", NoteFields.Text, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);

            _phoneFieldBuilder = new ObjectFieldsBuilder<PhoneFields>(PHONE_TEMPLATE);
            _phoneFieldBuilder.AddField("Number", PhoneFields.Number, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            _phoneFieldBuilder.AddField("Type", PhoneFields.Type, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, true);
            _phoneFieldBuilder.AddField("Do Not Call", PhoneFields.DoNotCall, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            _phoneFieldBuilder.AddField("Primary", PhoneFields.Primary, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);

            // Same display names, enum members and settings as the address builder, kept separate
            // because the template name differs; BrowseStaticFieldValue resolves preferred-address
            // fields through _addressFieldBuilder, which works only while both lists keep
            // identical display names.
            _preferredAddressFieldBuilder = new ObjectFieldsBuilder<AddressFields>(PREFERRED_ADDRESS_FIELD);
            _preferredAddressFieldBuilder.AddField("Address Lines", AddressFields.AddressLines, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 150, 150, ValueRequiredTypes.NotRequired, false);
            _preferredAddressFieldBuilder.AddField("City", AddressFields.City, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 50, 50, ValueRequiredTypes.NotRequired, false);
            _preferredAddressFieldBuilder.AddField("Country", AddressFields.Country, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _preferredAddressFieldBuilder.AddField("County", AddressFields.County, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _preferredAddressFieldBuilder.AddField("Start Date", AddressFields.Start, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _preferredAddressFieldBuilder.AddField("End Date", AddressFields.End, "", false, DATE_ONLY_FIELD_TYPES, DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _preferredAddressFieldBuilder.AddField("Seasonal Start", AddressFields.SeasonalStart, "", false, FUZZY_DATE_ONLY_FIELD_TYPES, FUZZY_DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _preferredAddressFieldBuilder.AddField("Seasonal End", AddressFields.SeasonalEnd, "", false, FUZZY_DATE_ONLY_FIELD_TYPES, FUZZY_DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _preferredAddressFieldBuilder.AddField("Postal Code", AddressFields.PostalCode, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 12, 12, ValueRequiredTypes.NotRequired, false);
            _preferredAddressFieldBuilder.AddField("Do Not Mail", AddressFields.DoNotMail, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _preferredAddressFieldBuilder.AddField("State", AddressFields.State, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 3, 3, ValueRequiredTypes.NotRequired, false);
            _preferredAddressFieldBuilder.AddField("Suburb", AddressFields.Suburb, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _preferredAddressFieldBuilder.AddField("Type", AddressFields.Type, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, true);
            _preferredAddressFieldBuilder.AddField("Preferred", AddressFields.Preferred, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);

            // Relation ID points the relationship at an existing record; when it is left blank
            // UploadDocumentAsync builds the related person from the nested Relation set instead.
            _relationshipFieldBuilder = new ObjectFieldsBuilder<RelationshipFields>(RELATIONSHIP_TEMPLATE);
            _relationshipFieldBuilder.AddField("Comment", RelationshipFields.Comment, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            _relationshipFieldBuilder.AddField("Do Not Reciprocate", RelationshipFields.DoNotReciprocate, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            _relationshipFieldBuilder.AddField("End", RelationshipFields.End, "", false, FUZZY_DATE_ONLY_FIELD_TYPES, FUZZY_DATE_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            _relationshipFieldBuilder.AddField("Is Organisation Contact", RelationshipFields.IsOrganisationContact, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            _relationshipFieldBuilder.AddField("Is Primary Business", RelationshipFields.IsPrimaryBusiness, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            _relationshipFieldBuilder.AddField("Is Spouse", RelationshipFields.IsSpouse, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            _relationshipFieldBuilder.AddField("Organisation Contact Type", RelationshipFields.OrganisationContactType, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            _relationshipFieldBuilder.AddField("Position", RelationshipFields.Position, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            _relationshipFieldBuilder.AddField("Reciprocal Type", RelationshipFields.ReciprocalType, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, true);
            _relationshipFieldBuilder.AddField("Relation ID", RelationshipFields.RelationId, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            _relationshipFieldBuilder.AddField("Start", RelationshipFields.Start, "", false, FUZZY_DATE_ONLY_FIELD_TYPES, FUZZY_DATE_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            // Type is the only field across all of these builders registered as Required.
            _relationshipFieldBuilder.AddField("Type", RelationshipFields.Type, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Required, true);

            // Fields for the nested Relation set; they are appended without Object Action and
            // Search Fields, and the caller only turns their FieldValues into a model.
            _nonConstituentFieldBuilder = new ObjectFieldsBuilder<NonConstituentFields>("NonConstituent");
            _nonConstituentFieldBuilder.AddField("First Name", NonConstituentFields.FirstName, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _nonConstituentFieldBuilder.AddField("Middle Name", NonConstituentFields.MiddleName, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _nonConstituentFieldBuilder.AddField("Last Name", NonConstituentFields.LastName, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _nonConstituentFieldBuilder.AddField("Preferred Name", NonConstituentFields.PreferredName, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _nonConstituentFieldBuilder.AddField("Gender", NonConstituentFields.Gender, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _nonConstituentFieldBuilder.AddField("Birth Date", NonConstituentFields.BirthDate, "", false, FUZZY_DATE_ONLY_FIELD_TYPES, FUZZY_DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _nonConstituentFieldBuilder.AddField("Title", NonConstituentFields.Title, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _nonConstituentFieldBuilder.AddField("Title 2", NonConstituentFields.Title2, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _nonConstituentFieldBuilder.AddField("Suffix", NonConstituentFields.Suffix, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _nonConstituentFieldBuilder.AddField("Suffix 2", NonConstituentFields.Suffix2, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _nonConstituentFieldBuilder.AddField("Deceased", NonConstituentFields.Deceased, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _nonConstituentFieldBuilder.AddField("Deceased Date", NonConstituentFields.DeceasedDate, "", false, FUZZY_DATE_ONLY_FIELD_TYPES, FUZZY_DATE_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            _nonConstituentFieldBuilder.AddField("Type", NonConstituentFields.Type, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);

            // One builder serves both Primary Addressee and Primary Salutation, which get
            // identical fields and are read separately at upload time.
            _nameFormatFieldBuilder = new ObjectFieldsBuilder<NameFormatFields>("Name Format");
            _nameFormatFieldBuilder.AddField("Configuration Id", NameFormatFields.ConfigurationId, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, true);
            _nameFormatFieldBuilder.AddField("Custom Format", NameFormatFields.CustomFormat, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            // Formatted Name passes 0 and 255 as its lengths, while the other two name-format
            // fields pass 0 and 0.
            _nameFormatFieldBuilder.AddField("Formatted Name", NameFormatFields.FormattedName, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
        }

        /// <summary>
        /// Called when the connector is added.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="upload_settings">The upload settings.</param>
        /// <returns>
        /// TRUE if the settings are required, otherwise FALSE.
        /// </returns>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            // Reports that settings are needed without adding any definitions to upload_settings.
            return true;
        }

        /// <summary>
        /// Called by the designer to get field set definitions.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="connection_settings">The connection settings.</param>
        /// <param name="upload_settings">The upload settings.</param>
        /// <param name="upload_field_set">The upload field set definition to be populated.</param>
        /// <returns>The action result.</returns>
        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            // Only built-in names can be used, which matters because UploadFieldsReader throws on
            // any field name its builder does not know.
            upload_field_set.AvailableFieldTypes = COMMON_FIELD_TYPES;
            upload_field_set.AllowArbitraryFieldNameEntry = false;

            // Root fields come first; each collection below follows one pattern: a repeating set
            // plus a template that gives every row its fields.
            var builder = new UploadFieldsBuilder(this);
            builder.AppendConstituentFields(upload_field_set);

            var action_fields = upload_field_set.AddFieldSet(ACTIONS_FIELD, COMMON_FIELD_TYPES, true, ValueRequiredTypes.NotRequired);
            var action_template_definition = action_fields.Templates.AddFieldSet(ACTION_TEMPLATE, COMMON_FIELD_TYPES, false, ValueRequiredTypes.NotRequired);
            // AppendActionFields also adds a Custom Fields collection inside each action row, so
            // action custom fields stay separate from the constituent's own.
            builder.AppendActionFields(action_template_definition);

            var address_fields = upload_field_set.AddFieldSet(ADDRESSES_FIELD, COMMON_FIELD_TYPES, true, ValueRequiredTypes.NotRequired);
            var address_template_definition = address_fields.Templates.AddFieldSet(ADDRESS_TEMPLATE, COMMON_FIELD_TYPES, false, ValueRequiredTypes.NotRequired);
            builder.AppendAddressFields(address_template_definition);

            var custom_fields_fields = upload_field_set.AddFieldSet(CUSTOM_FIELDS_FIELD, COMMON_FIELD_TYPES, true, ValueRequiredTypes.NotRequired);
            var custom_field_template_definition = custom_fields_fields.Templates.AddFieldSet(CUSTOM_FIELD_TEMPLATE, COMMON_FIELD_TYPES, false, ValueRequiredTypes.NotRequired);
            builder.AppendCustomFieldFields(custom_field_template_definition);

            var alias_fields = upload_field_set.AddFieldSet(ALIASES_FIELD, COMMON_FIELD_TYPES, true, ValueRequiredTypes.NotRequired);
            var alias_template_definition = alias_fields.Templates.AddFieldSet(ALIAS_TEMPLATE, COMMON_FIELD_TYPES, false, ValueRequiredTypes.NotRequired);
            builder.AppendAliasFields(alias_template_definition);

            var constituent_code_fields = upload_field_set.AddFieldSet(CONSTITUENT_CODES_FIELD, COMMON_FIELD_TYPES, true, ValueRequiredTypes.NotRequired);
            var constituent_code_template_definition = constituent_code_fields.Templates.AddFieldSet(CONSTITUENT_CODE_TEMPLATE, COMMON_FIELD_TYPES, false, ValueRequiredTypes.NotRequired);
            builder.AppendConstituentCodeFields(constituent_code_template_definition);

            var email_address_fields = upload_field_set.AddFieldSet(EMAIL_ADDRESSES_FIELD, COMMON_FIELD_TYPES, true, ValueRequiredTypes.NotRequired);
            var email_address_template_definition = email_address_fields.Templates.AddFieldSet(EMAIL_ADDRESS_TEMPLATE, COMMON_FIELD_TYPES, false, ValueRequiredTypes.NotRequired);
            builder.AppendEmailAddressFields(email_address_template_definition);

            var note_fields = upload_field_set.AddFieldSet(NOTES_FIELD, COMMON_FIELD_TYPES, true, ValueRequiredTypes.NotRequired);
            var note_template_definition = note_fields.Templates.AddFieldSet(NOTE_TEMPLATE, COMMON_FIELD_TYPES, false, ValueRequiredTypes.NotRequired);
            builder.AppendNoteFields(note_template_definition);

            var phone_fields = upload_field_set.AddFieldSet(PHONES_FIELD, COMMON_FIELD_TYPES, true, ValueRequiredTypes.NotRequired);
            var phone_template_definition = phone_fields.Templates.AddFieldSet(PHONE_TEMPLATE, COMMON_FIELD_TYPES, false, ValueRequiredTypes.NotRequired);
            builder.AppendPhoneFields(phone_template_definition);

            // Preferred Address has no template: its fields sit directly on the set, and
            // UploadDocumentAsync reads it by name instead of through the row loop.
            var preferred_address_fields = upload_field_set.AddFieldSet(PREFERRED_ADDRESS_FIELD, COMMON_FIELD_TYPES, true, ValueRequiredTypes.NotRequired);
            builder.AppendPreferredAddressFields(preferred_address_fields);

            // Primary Addressee and Primary Salutation get the same fields; each is read on its
            // own and turned into its own model at upload time.
            var primary_addressee_fields = upload_field_set.AddFieldSet(PRIMARY_ADDRESSEE_FIELD, COMMON_FIELD_TYPES, false, ValueRequiredTypes.NotRequired);
            builder.AppendNameFormatFields(primary_addressee_fields);

            var primary_salutation_fields = upload_field_set.AddFieldSet(PRIMARY_SALUTATION_FIELD, COMMON_FIELD_TYPES, false, ValueRequiredTypes.NotRequired);
            builder.AppendNameFormatFields(primary_salutation_fields);

            var relationship_fields = upload_field_set.AddFieldSet(RELATIONSHIPS_FIELD, COMMON_FIELD_TYPES, true, ValueRequiredTypes.NotRequired);
            var relationship_template_definition = relationship_fields.Templates.AddFieldSet(RELATIONSHIP_TEMPLATE, COMMON_FIELD_TYPES, false, ValueRequiredTypes.NotRequired);
            builder.AppendRelationshipFields(relationship_template_definition);
            // Relation hangs off the relationship template, so every relationship row carries its
            // own nested non-constituent fields, reached later through BuiltinFieldSets.
            var relation_fields = relationship_template_definition.AddFieldSet(RELATION_FIELD, COMMON_FIELD_TYPES, false, ValueRequiredTypes.NotRequired);
            builder.AppendNonConstituentFields(relation_fields);

            // Attachment fields are added directly rather than through a builder, so the readers
            // never see them; UploadDocumentAsync and the two attachment posts read them by name.
            var attachment = upload_field_set.AddFieldSet(ATTACHMENT, COMMON_FIELD_TYPES, false, ValueRequiredTypes.NotRequired);
            attachment.AddField(AttachmentFields.Name, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
            attachment.AddField(AttachmentFields.Tags, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, true);
            attachment.AddField(AttachmentFields.Type, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, true);
            attachment.AddField(AttachmentFields.Url, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);

            return ActionResult.Success;
        }

        /// <summary>
        /// Called by the designer when the user clicks a field browse button.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="connection_settings">The connection settings.</param>
        /// <param name="upload_settings">The upload settings.</param>
        /// <param name="current_field_set">The field set.</param>
        /// <param name="field_name">The field name.</param>
        /// <param name="field_value">The field value to update.</param>
        /// <returns>The action result.</returns>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            try
            {
                // One factory serves every branch below; each lookup opens its own constituent
                // client and disposes it when the list form returns.
                var client_factory = new ApiClientFactory(context, _connector, connection_settings);

                // The root set holds the constituent fields; every other set is told apart by its
                // template name or, for sets without a template, by its name and by sitting
                // directly under the root.
                if (current_field_set == current_field_set.Root)
                {
                    // Root fields other than ID and Lookup ID match no case and the method ends
                    // with None.
                    switch (_constituentFieldBuilder.Fields[field_name].Field)
                    {
                        case ConstituentFields.Id:
                            {
                                var dlg = new RaisersEdgeNxt.Client.Windows.ConstituentSearchWindow(context.Logger, client_factory);
                                // Cancelling the search window breaks out and leaves field_value
                                // unchanged, so the method ends with None.
                                if (dlg.ShowDialog() == true)
                                {
                                    field_value = dlg.SelectedItem.Id;
                                    return ActionResult.Success;
                                }
                                break;
                            }

                        case ConstituentFields.LookupId:
                            {
                                var dlg = new RaisersEdgeNxt.Client.Windows.ConstituentSearchWindow(context.Logger, client_factory);
                                if (dlg.ShowDialog() == true)
                                {
                                    field_value = dlg.SelectedItem.LookupId;
                                    return ActionResult.Success;
                                }
                                break;
                            }
                    }
                }
                else
                {
                    if (current_field_set.Definition.TemplateName == ACTION_TEMPLATE)
                    {
                        switch (_actionFieldBuilder.Fields[field_name].Field)
                        {
                            case ActionFields.Category:
                                // Category, Direction, Priority and Outcome come from fixed lists
                                // in code; Location, Status and Type are fetched from the API on
                                // each browse.
                                return context.GetService<IFormTools>().ShowChooseFromListForm("Action Category", "", ActionCategories.All, field_value, out field_value, null, context.OwnerWindowHandle);

                            case ActionFields.Direction:
                                return context.GetService<IFormTools>().ShowChooseFromListForm("Action Direction", "", ActionDirections.All, field_value, out field_value, null, context.OwnerWindowHandle);

                            case ActionFields.Location:
                                using (var constituent_client = client_factory.CreateConstituentClient())
                                {
                                    context.Logger.LogInformation("Getting action locations");
                                    // Task.Run(...).Result blocks the designer thread until the
                                    // call finishes; a failure comes back wrapped in an
                                    // AggregateException, which the first catch unwraps for the
                                    // log and the user message.
                                    var locations = Task.Run(() => constituent_client.ActionlocationsAsync()).Result;
                                    return context.GetService<IFormTools>().ShowChooseFromListForm("Action Location", "", locations.Value, field_value, out field_value, null, context.OwnerWindowHandle);
                                }

                            case ActionFields.Priority:
                                return context.GetService<IFormTools>().ShowChooseFromListForm("Action Priority", "", ActionPriorities.All, field_value, out field_value, null, context.OwnerWindowHandle);

                            case ActionFields.Outcome:
                                return context.GetService<IFormTools>().ShowChooseFromListForm("Action Outcome", "", ActionOutcomes.All, field_value, out field_value, null, context.OwnerWindowHandle);

                            case ActionFields.Status:
                                using (var constituent_client = client_factory.CreateConstituentClient())
                                {
                                    context.Logger.LogInformation("Getting action status types");
                                    var status_types = Task.Run(() => constituent_client.ActionstatustypesAsync()).Result;
                                    return context.GetService<IFormTools>().ShowChooseFromListForm("Action Status Type", "", status_types.Value, field_value, out field_value, null, context.OwnerWindowHandle);
                                }

                            case ActionFields.Type:
                                using (var constituent_client = client_factory.CreateConstituentClient())
                                {
                                    context.Logger.LogInformation("Getting action types");
                                    var action_types = Task.Run(() => constituent_client.ActiontypesAsync()).Result;
                                    return context.GetService<IFormTools>().ShowChooseFromListForm("Action Type", "", action_types.Value, field_value, out field_value, null, context.OwnerWindowHandle);
                                }
                        }
                    }
                    else if (current_field_set.Definition.TemplateName == ADDRESS_TEMPLATE || (current_field_set.Name == PREFERRED_ADDRESS_FIELD && current_field_set.Parent == current_field_set.Root))
                    {
                        // The preferred-address set has no template, so it is matched by name
                        // under the root; its field is then looked up in _addressFieldBuilder,
                        // whose display names match the preferred builder's.
                        switch (_addressFieldBuilder.Fields[field_name].Field)
                        {
                            case AddressFields.Type:
                                using (var constituent_client = client_factory.CreateConstituentClient())
                                {
                                    context.Logger.LogInformation("Getting address types");
                                    var address_types = Task.Run(() => constituent_client.AddresstypesAsync()).Result;
                                    return context.GetService<IFormTools>().ShowChooseFromListForm("Address Type", "", address_types.Value, field_value, out field_value, null, context.OwnerWindowHandle);
                                }
                        }
                    }
                    else if (current_field_set.Definition.TemplateName == ALIAS_TEMPLATE)
                    {
                        switch (_aliasFieldBuilder.Fields[field_name].Field)
                        {
                            case AliasFields.Type:
                                using (var constituent_client = client_factory.CreateConstituentClient())
                                {
                                    context.Logger.LogInformation("Getting alias types");
                                    var address_types = Task.Run(() => constituent_client.AliastypesAsync()).Result;
                                    return context.GetService<IFormTools>().ShowChooseFromListForm("Alias Type", "", address_types.Value, field_value, out field_value, null, context.OwnerWindowHandle);
                                }
                        }
                    }
                    else if (current_field_set.Definition.TemplateName == CUSTOM_FIELD_TEMPLATE)
                    {
                        switch (_customFieldsFieldBuilder.Fields[field_name].Field)
                        {
                            case CustomFieldFields.Category:
                                using (var constituent_client = client_factory.CreateConstituentClient())
                                {
                                    // The row's grandparent tells the owner apart: constituent
                                    // custom fields sit at root, Custom Fields, row, so the
                                    // grandparent is the root, matched by the name "Root"; action
                                    // custom fields sit under an Action row, matched by template.
                                    // Any other owner breaks out to None.
                                    if (current_field_set.Parent?.Parent?.Name == "Root")
                                    {
                                        context.Logger.LogInformation("Getting custom field categories for constituent");
                                        var category_list = Task.Run(() => constituent_client.ConstituentcustomfieldcategoriesAsync()).Result;
                                        return context.GetService<IFormTools>().ShowChooseFromListForm("Custom Field Category", "", category_list.Value, field_value, out field_value, null, context.OwnerWindowHandle);
                                    }
                                    else if (current_field_set.Parent?.Parent?.Definition?.TemplateName == ACTION_TEMPLATE)
                                    {
                                        context.Logger.LogInformation("Getting custom field categories for action");
                                        var category_list = Task.Run(() => constituent_client.ActioncustomfieldcategoriesAsync()).Result;
                                        return context.GetService<IFormTools>().ShowChooseFromListForm("Custom Field Category", "", category_list.Value, field_value, out field_value, null, context.OwnerWindowHandle);
                                    }
                                }
                                break;
                        }
                    }
                    else if (current_field_set.Definition.TemplateName == EMAIL_ADDRESS_TEMPLATE)
                    {
                        switch (_emailAddressFieldBuilder.Fields[field_name].Field)
                        {
                            case EmailAddressFields.Type:
                                using (var constituent_client = client_factory.CreateConstituentClient())
                                {
                                    context.Logger.LogInformation("Getting email address types");
                                    var email_address_types = Task.Run(() => constituent_client.EmailaddresstypesAsync()).Result;
                                    return context.GetService<IFormTools>().ShowChooseFromListForm("Email Address Type", "", email_address_types.Value, field_value, out field_value, null, context.OwnerWindowHandle);
                                }
                        }
                    }
                    else if (current_field_set.Definition.TemplateName == NOTE_TEMPLATE)
                    {
                        switch (_noteFieldBuilder.Fields[field_name].Field)
                        {
                            case NoteFields.Type:
                                using (var constituent_client = client_factory.CreateConstituentClient())
                                {
                                    context.Logger.LogInformation("Getting note types");
                                    var note_types = Task.Run(() => constituent_client.NotetypesAsync()).Result;
                                    return context.GetService<IFormTools>().ShowChooseFromListForm("Note Type", "", note_types.Value, field_value, out field_value, null, context.OwnerWindowHandle);
                                }
                        }
                    }
                    else if (current_field_set.Definition.TemplateName == PHONE_TEMPLATE)
                    {
                        switch (_phoneFieldBuilder.Fields[field_name].Field)
                        {
                            case PhoneFields.Type:
                                using (var constituent_client = client_factory.CreateConstituentClient())
                                {
                                    context.Logger.LogInformation("Getting phone types");
                                    var phone_types = Task.Run(() => constituent_client.PhonetypesAsync()).Result;
                                    return context.GetService<IFormTools>().ShowChooseFromListForm("Phone Type", "", phone_types.Value, field_value, out field_value, null, context.OwnerWindowHandle);
                                }
                        }
                    }
                    else if (current_field_set.Definition.TemplateName == RELATIONSHIP_TEMPLATE)
                    {
                        switch (_relationshipFieldBuilder.Fields[field_name].Field)
                        {
                            case RelationshipFields.ReciprocalType:
                            case RelationshipFields.Type:
                                using (var constituent_client = client_factory.CreateConstituentClient())
                                {
                                    context.Logger.LogInformation("Getting relationship types");
                                    // GetAwaiter().GetResult() rethrows the task's own exception
                                    // rather than an AggregateException, so a failure here is
                                    // handled by the general catch.
                                    var relation_types = Task.Run(() => constituent_client.RelationshiptypesAsync()).GetAwaiter().GetResult();
                                    return context.GetService<IFormTools>().ShowChooseFromListForm("Relationship Type", "", relation_types.Value, field_value, out field_value, null, context.OwnerWindowHandle);
                                }
                        }
                    }
                    else if (current_field_set.Name == ATTACHMENT && current_field_set.Parent == current_field_set.Root)
                    {
                        // Attachment fields have no builder, so the raw field name is switched on;
                        // only Type has a list, and a cancelled choice breaks out to None without
                        // touching field_value.
                        switch (field_name)
                        {
                            case AttachmentFields.Type:
                                if (context.GetService<IFormTools>().ShowChooseFromListForm("Attachment Type", "", AttachmentTypes.ALL, field_value, out string attachment_type, null, context.OwnerWindowHandle) == ActionResult.Success)
                                {
                                    field_value = attachment_type;
                                    return ActionResult.Success;
                                }
                                break;
                        }
                    }
                    else if (current_field_set.Name == PRIMARY_SALUTATION_FIELD || (current_field_set.Name == PRIMARY_ADDRESSEE_FIELD && current_field_set.Parent == current_field_set.Root))
                    {
                        // Primary Salutation is matched by name at any depth, Primary Addressee
                        // only directly under the root.
                        switch (_nameFormatFieldBuilder.Fields[field_name].Field)
                        {
                            case NameFormatFields.ConfigurationId:
                                using (var constituent_client = client_factory.CreateConstituentClient())
                                {
                                    context.Logger.LogInformation("Getting Name Format Configurations list");
                                    // The collection fetches configurations through the offset and
                                    // limit callback in pages of 500; building names enumerates it
                                    // fully into "Id | Format" labels.
                                    var name_format_configurations = new VirtualCollection<NameFormatConfiguration>((offset, limit) => constituent_client.NameformatconfigurationlistAsync(offset: offset, limit: limit), 500);
                                    var names = name_format_configurations.Select(c => $"{c.Id} | {c.Format}").ToArray();
                                    // selected_rows holds positions in names, which line up with
                                    // positions in the collection, so choosing the third label
                                    // reads the Id from name_format_configurations[2].
                                    var result = context.GetService<IFormTools>().ShowChooseFromListForm("Name Format Configuration", "", names, null, false, out IEnumerable<int> selected_rows, null, context.OwnerWindowHandle);
                                    if (result == ActionResult.Success)
                                    {
                                        field_value = name_format_configurations[selected_rows.First()].Id;
                                    }

                                    // The form's result is returned whether or not a row was
                                    // chosen; field_value changes only on Success.
                                    return result;
                                }
                        }
                    }
                }

                // Reached when no branch handled the field, telling the designer nothing was
                // browsed.
                return ActionResult.None;
            }
            catch (AggregateException e)
            {
                // Flatten collapses nested aggregates so InnerException is the first failure from
                // the blocked API call, giving a readable message instead of the wrapper's.
                var inner_exception = e.Flatten().InnerException;
                context.Logger.LogWarning(inner_exception, inner_exception.ToString());
                context.LogUserErrorMessage($"Browse error: {inner_exception.Message}");
                return ActionResult.Failed;
            }
            catch (Exception e)
            {
                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage($"Browse error: {e.Message}");
                return ActionResult.Failed;
            }
        }

        /// <summary>
        /// Gets custom upload fields.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="connection_settings">The connection settings.</param>
        /// <param name="upload_settings">The upload settings.</param>
        /// <param name="current_field_set">The type of the current field set.</param>
        /// <param name="custom_fields">The field definitions.</param>
        /// <param name="cancellation_token">The cancellation token.</param>
        /// <returns>
        /// An action result.
        /// </returns>
        public Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
        {
            // Offers no custom fields; every field set gets None.
            return Task.FromResult(ActionResult.None);
        }

        /// <summary>
        /// Called at runtime to upload a document.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="connection_settings">The connection settings.</param>
        /// <param name="upload_settings">The upload settings.</param>
        /// <param name="upload_field_set">The upload fields with values filled in.</param>
        /// <param name="document_path">The file path to the document.</param>
        /// <param name="index_file_path">The file path to the index file.</param>
        /// <param name="document_references">The document reference collection to add any returned document references.</param>
        /// <param name="document_info">The document information.</param>
        /// <param name="cancellation_token">The cancellation token.</param>
        /// <returns>
        /// The action result.
        /// </returns>
        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info, CancellationToken cancellation_token)
        {
            try
            {
                // All reading happens before the constituent client is created, so a bad value, an
                // unknown field name or an unknown row template throws here and ends in the catch
                // before any constituent call.
                context.Logger.LogInformation("Parsing upload fields");
                var reader = new UploadFieldsReader(context.Logger, this);
                var operation_data = reader.ReadConstituentFields(upload_field_set);

                // The named FieldSets[...] lookups rely on GetBuiltinUploadFields having created
                // these sets at the root.
                var preferred_address_fields = upload_field_set.FieldSets[PREFERRED_ADDRESS_FIELD];
                if (!preferred_address_fields.IsIgnored)
                {
                    // ReadPreferredAddressFields starts from Update, so the preferred address is
                    // updated unless its own Object Action says otherwise.
                    operation_data.PreferredAddress = reader.ReadPreferredAddressFields(preferred_address_fields);
                }

                var primary_addressee_fields = upload_field_set.FieldSets[PRIMARY_ADDRESSEE_FIELD];
                if (!primary_addressee_fields.IsIgnored)
                {
                    var name_format_operation_data = reader.ReadNameFormatFields(primary_addressee_fields);
                    // Name-format sets are turned into models at once rather than kept as
                    // operation data; PrimaryAddressee and PrimarySaluation each get a model from
                    // their own set.
                    var name_format_manager = new NameFormatManager(context.Logger);

                    operation_data.PrimaryAddressee = name_format_manager.CreateModelFromFields(name_format_operation_data.FieldValues);
                }

                var primary_salutation_fields = upload_field_set.FieldSets[PRIMARY_SALUTATION_FIELD];
                if (!primary_salutation_fields.IsIgnored)
                {
                    var name_format_operation_data = reader.ReadNameFormatFields(primary_salutation_fields);
                    var name_format_manager = new NameFormatManager(context.Logger);

                    operation_data.PrimarySaluation = name_format_manager.CreateModelFromFields(name_format_operation_data.FieldValues);
                }

                // Every top-level set is walked, including Preferred Address, the name-format sets
                // and Attachment; those have no row sets, so their inner loop does nothing.
                foreach (var field_set in upload_field_set.FieldSets)
                {
                    if (!field_set.IsIgnored)
                    {
                        // Rows are taken in NaturalComparer order of their names; the row's
                        // template, not its parent set, decides which list it joins, and a row of
                        // any other template throws and fails the whole upload.
                        foreach (var child_field_set in field_set.FieldSets.OrderBy(i => i.Name, new NaturalComparer()))
                        {
                            if (!child_field_set.IsIgnored)
                            {
                                switch (child_field_set.Definition.TemplateName)
                                {
                                    case ALIAS_TEMPLATE:
                                        var alias_operation = reader.ReadAliasFields(child_field_set);
                                        operation_data.Aliases.Add(alias_operation);
                                        break;

                                    case CONSTITUENT_CODE_TEMPLATE:
                                        var constituent_code_operation = reader.ReadConstituentCodeFields(child_field_set);
                                        operation_data.ConstituentCodes.Add(constituent_code_operation);
                                        break;

                                    case CUSTOM_FIELD_TEMPLATE:
                                        var custom_field_operation = reader.ReadCustomFieldFields(child_field_set);
                                        operation_data.CustomFields.Add(custom_field_operation);
                                        break;

                                    case ADDRESS_TEMPLATE:
                                        var address_operation = reader.ReadAddressFields(child_field_set);
                                        operation_data.Addresses.Add(address_operation);
                                        break;

                                    case ACTION_TEMPLATE:
                                        var action_operation = reader.ReadActionFields(child_field_set);
                                        operation_data.Actions.Add(action_operation);
                                        break;

                                    case EMAIL_ADDRESS_TEMPLATE:
                                        var email_address_operation = reader.ReadEmailAddressFields(child_field_set);
                                        operation_data.EmailAddresses.Add(email_address_operation);
                                        break;

                                    case PHONE_TEMPLATE:
                                        var phone_operation = reader.ReadPhoneFields(child_field_set);
                                        operation_data.Phones.Add(phone_operation);
                                        break;

                                    case NOTE_TEMPLATE:
                                        var note_operation = reader.ReadNoteFields(child_field_set);
                                        operation_data.Notes.Add(note_operation);
                                        break;

                                    case RELATIONSHIP_TEMPLATE:
                                        var relationship_operation = reader.ReadRelationshipFields(child_field_set);
                                        // ApplyObjectDataFields skips blank values, so an empty
                                        // Relation ID leaves no key and relation_id stays null;
                                        // only then is the nested Relation set read, and with
                                        // Relation ID filled any Relation values are ignored.
                                        relationship_operation.FieldValues.TryGetValue(RelationshipFields.RelationId, out var relation_id);
                                        if (relation_id is null)
                                        {
                                            // Relation lives inside each relationship row, so the
                                            // outer loop never reaches it; it is fetched through
                                            // the row's BuiltinFieldSets.
                                            var non_constiuent_field_set = child_field_set.BuiltinFieldSets[RELATION_FIELD];
                                            if (!non_constiuent_field_set.IsIgnored)
                                            {
                                                var non_constituent_operation = reader.ReadNonConstituentFields(non_constiuent_field_set);

                                                var non_constituent_manager = new NonConstituentManager(context.Logger);
                                                relationship_operation.Relation = non_constituent_manager.CreateModelFromFields(non_constituent_operation.FieldValues);
                                            }
                                        }

                                        // The relationship is added whether or not a Relation
                                        // model was built for it.
                                        operation_data.Relationships.Add(relationship_operation);
                                        break;

                                    default:
                                        // A row template with no reader throws; the catch below
                                        // turns it into a failed update shown to the user.
                                        throw new Exception("Invalid object type: " + child_field_set.Name);
                                }
                            }
                        }
                    }
                }

                // The client stays open through the constituent call and both attachment posts,
                // which reuse it.
                using (var constituent_client = _connector.CreateClientApi<ConstituentClient>(context, connection_settings))
                {
                    context.Logger.LogInformation("Executing constituent operation");
                    var constituent_manager = new ConstituentManager(context.Logger, constituent_client);
                    // The returned constituent supplies the Id and LookupId recorded below, and
                    // its Id becomes the parent of any attachment.
                    var constituent = constituent_manager.Execute(operation_data);

                    // Constituent record
                    document_references.Add("RecordId", "Record ID", constituent.Id, constituent.Id, constituent.Id);
                    // Record ID passes Id for every value slot; Lookup ID does the same with
                    // LookupId and is marked Optional.
                    document_references.Add("LookupId", "Lookup ID", constituent.LookupId, constituent.LookupId, constituent.LookupId, DocumentReferenceTypes.Optional);

                    // Attachment
                    var attachment_fields = upload_field_set.FieldSets[ATTACHMENT];
                    if (attachment_fields.IsIgnored)
                    {
                        context.Logger.LogInformation($"Skipping '{attachment_fields.Name}', field set is ignored");
                    }
                    else
                    {
                        // The Fields[...] lookup relies on the Type field that
                        // GetBuiltinUploadFields always adds to Attachment.
                        var attachment_type = attachment_fields.Fields[AttachmentFields.Type].Value;
                        // The comparison ignores case, so "physical" or "LINK" still picks a
                        // branch; any other value, including an empty one, only logs a warning and
                        // the upload still succeeds.
                        if (string.Equals(attachment_type, AttachmentTypes.PHYSICAL, StringComparison.CurrentCultureIgnoreCase))
                        {
                            if (!await PostPhysicalAttachment(context, constituent_client, attachment_fields, document_path, constituent.Id))
                            {
                                // A failed attachment returns Failed even though the constituent
                                // call has already completed and its references were added.
                                context.LogUserErrorMessage($"Gift was created with errors");
                                return ActionResult.Failed;
                            }
                        }
                        else if (string.Equals(attachment_type, AttachmentTypes.LINK, StringComparison.CurrentCultureIgnoreCase))
                        {
                            if (!await PostLinkAttachmentAsync(context, constituent_client, attachment_fields, constituent.Id))
                            {
                                context.LogUserErrorMessage($"Gift was created with errors");
                                return ActionResult.Failed;
                            }
                        }
                        else
                        {
                            context.Logger.LogWarning($"Skipping '{attachment_fields.Name}', attachment type '{attachment_type}' is invalid");
                        }
                    }

                    return ActionResult.Success;
                }
            }
            catch (Exception e)
            {
                // Every read, manager or client error ends here as Failed, logged in full and
                // shown to the user by message; nothing is rethrown.
                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage($"Update constituent failed - {e.Message}");
                return ActionResult.Failed;
            }
        }

        /// <summary>
        /// Uploads a link attachment to a constituent record.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="client">The client.</param>
        /// <param name="attachment_fields">The attachment fields.</param>
        /// <param name="record_id">The record id.</param>
        /// <returns>
        /// True if successful otherwise false.
        /// </returns>
        private async Task<bool> PostLinkAttachmentAsync(IContext context, ConstituentClient client, IFieldSet attachment_fields, string record_id)
        {
            try
            {
                context.Logger.LogInformation($"Processing '{attachment_fields.Name}'");

                // The link type comes from the constant, so the Type field is not read in the
                // switch below.
                var attachment = new Attachment();
                attachment.ParentId = record_id;
                attachment.Type = AttachmentTypes.LINK;
                foreach (var structured_field in attachment_fields.Fields)
                {
                    context.Logger.LogInformation($"{structured_field.Name} = '{structured_field.Value}'");
                    switch (structured_field.Name)
                    {
                        case AttachmentFields.Name:
                            attachment.Name = structured_field.Value;
                            break;

                        case AttachmentFields.Tags:
                            if (string.IsNullOrEmpty(structured_field.Value))
                            {
                                break;
                            }
                            // Tags are split on the exact string " || ", so "Board || Donor" gives
                            // two tags while "Board||Donor" without spaces stays one.
                            attachment.Tags = structured_field.Value.Split(new string[] { " || " }, StringSplitOptions.None);
                            break;

                        case AttachmentFields.Url:
                            attachment.Url = structured_field.Value;
                            break;
                    }
                }

                context.Logger.LogInformation($"Uploading link attachment to gift record {record_id}");
                // The attachment is created only after every field has been copied; any failure is
                // logged and turned into false for the caller to report.
                var post_response = await client.ConstituentattachmentCreateAsync(attachment);
                context.Logger.LogInformation($"Attachment link upload successful: Id={post_response.Id}");
                return true;
            }
            catch (Exception e)
            {
                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage($"Add link attachment to constituent failed. Error={e.Message}");
                return false;
            }
        }

        /// <summary>
        /// Posts a file attachment in three steps that must run in order: create a document entry
        /// to get an upload request and FileId, upload the bytes to that request, then create the
        /// attachment that points at FileId. Any failure is logged and returns false.
        /// </summary>
        private async Task<bool> PostPhysicalAttachment(IContext context, ConstituentClient client, IFieldSet attachment_fields, string document_path, string record_id)
        {
            try
            {
                context.Logger.LogInformation($"Processing '{attachment_fields.Name}'");

                var new_document_info = new NewDocumentInfo()
                {
                    FileName = Path.GetFileName(document_path),
                    UploadThumbnail = false
                };

                context.Logger.LogInformation($"Posting document entry: FileName = '{new_document_info.FileName}'");
                // The document entry must exist first; it supplies both the FileUploadRequest for
                // the bytes and the FileId the attachment refers to.
                var file_definition = await client.DocumentCreateAsync(new_document_info);

                // The file is opened read-only; a missing or locked file throws into the catch and
                // the method returns false.
                using (var stream = new FileStream(document_path, FileMode.Open, FileAccess.Read))
                {
                    var extension = Path.GetExtension(document_path);
                    // The content type is looked up from the extension, such as ".pdf", so the
                    // upload declares a MIME type matching the file.
                    var content_type = MimeTypeMapper.Instance.QueryMimeType(extension);

                    // ConfigureAwait(false) lets the rest of the method continue on any thread
                    // rather than the caller's context.
                    await client.UploadFileAsync(file_definition.FileUploadRequest, stream, content_type).ConfigureAwait(false);
                }

                var attachment = new Attachment();
                attachment.ParentId = record_id;
                attachment.Type = AttachmentTypes.PHYSICAL;
                attachment.FileId = file_definition.FileId;
                attachment.FileName = new_document_info.FileName;
                // FileSize is read from the same path on disk after the upload.
                attachment.FileSize = new FileInfo(document_path).Length;
                // Only Name and Tags are copied here; Url and Type are not read for physical
                // attachments.
                foreach (var structured_field in attachment_fields.Fields)
                {
                    context.Logger.LogInformation($"{structured_field.Name} = '{structured_field.Value}'");
                    switch (structured_field.Name)
                    {
                        case AttachmentFields.Name:
                            attachment.Name = structured_field.Value;
                            break;

                        case AttachmentFields.Tags:
                            if (!string.IsNullOrEmpty(structured_field.Value))
                            {
                                // Same " || " split as the link path; an empty value leaves Tags
                                // unset.
                                attachment.Tags = structured_field.Value.Split(new string[] { " || " }, StringSplitOptions.None);
                            }
                            break;
                    }
                }

                context.Logger.LogInformation($"Uploading physical attachment to constituent record {record_id}, FileId = {file_definition.FileId}");
                var post_response = await client.ConstituentattachmentCreateAsync(attachment);
                context.Logger.LogInformation($"Attachment physical upload successful: Id={post_response.Id}");
                return true;
            }
            catch (Exception e)
            {
                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage($"Add phyical attachment to constituent record failed. Error={e.Message}");
                return false;
            }
        }

        /// <summary>
        /// A collection of attachment fields.
        /// </summary>
        private static class AttachmentFields
        {
            /// <summary>
            /// The field names as shown in the designer and matched against field.Name; Url appears
            /// to the user as "Link URL".
            /// </summary>
            public const string Name = "Name";
            public const string Tags = "Tags";
            public const string Type = "Type";
            public const string Url = "Link URL";
        }

        /// <summary>
        /// Returns all the possible attachment types.
        /// </summary>
        private static class AttachmentTypes
        {
            /// <summary>
            /// ALL feeds the Attachment Type browse list; UploadDocumentAsync compares the chosen
            /// value against LINK and PHYSICAL ignoring case.
            /// </summary>
            public const string LINK = "Link";
            public const string PHYSICAL = "Physical";
            public static readonly string[] ALL = new string[] { LINK, PHYSICAL };
        }

        /// <summary>
        /// Constituents upload fields builder.
        /// </summary>
        private class UploadFieldsBuilder
        {
            /// <summary>
            /// Being nested, the builder can read the provider's private field maps through this
            /// reference.
            /// </summary>
            private readonly ConstituentUploadProvider _parent;

            /// <summary>
            /// Initializes a new instance of the <see cref="UploadFieldsBuilder"/> class.
            /// </summary>
            public UploadFieldsBuilder(ConstituentUploadProvider parent)
            {
                _parent = parent;
            }

            /// <summary>
            /// Prevent adding duplicate field names.
            /// </summary>
            private static bool TryAddField(IFieldSetDefinition definition, string name, string default_value, bool default_to_static_value, IEnumerable<string> field_types, string selected_type, int system_max_length, int user_max_length_default = int.MaxValue, ValueRequiredTypes value_required_default = ValueRequiredTypes.NotRequired, bool is_custom_lookup = false)
            {
                // The first definition of a name wins; a later call with the same name is skipped
                // and returns false, a result no caller checks.
                if (definition.Contains(name))
                {
                    return false;
                }

                definition.AddField(name, default_value, default_to_static_value, field_types, selected_type, system_max_length, user_max_length_default, value_required_default, is_custom_lookup);
                return true;
            }

            /// <summary>
            /// Try and add object fields to the definition.
            /// </summary>
            private void TryAppendObjectFields<T>(ObjectFieldsBuilder<T> object_fields, bool include_action_fields, IFieldSetDefinition definition)
            {
                // Object Action and Search Fields are added before the object's own fields, so
                // each object set that opts in carries both.
                if (include_action_fields)
                {
                    TryAddField(definition, OBJECT_ACTION, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
                    TryAddField(definition, SEARCH_FIELDS, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);
                }

                foreach (var field in object_fields.Fields.Values)
                {
                    // Copies each stored field's settings into the definition unchanged, so the
                    // designer shows exactly what the constructor registered.
                    TryAddField(definition, field.Name, field.DefaultValue, field.DefaultToStaticValue, field.FieldTypes, field.SelectedType, field.SystemMaxLength, field.UserMaxLengthDefault, field.ValueRequiredDefault, field.IsCustomLookup);
                }
            }

            /// <summary>
            /// Adds the address fields to a definition.
            /// </summary>
            /// <param name="definition">The definition.</param>
            public void AppendAddressFields(IFieldSetDefinition definition)
            {
                // Address rows also get Clear All Fields and Copy From Preferred Address;
                // ReadAddressFields reads both by name, so every address template must keep them.
                TryAppendObjectFields(_parent._addressFieldBuilder, include_action_fields: true, definition);
                TryAddField(definition, CLEAR_ALL_FIELDS_FIELD, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
                TryAddField(definition, COPY_FROM_PREFERRED_ADDRESS_FIELD, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            }

            /// <summary>
            /// Adds the object fields to a definition.
            /// </summary>
            /// <param name="definition">The definition.</param>
            public void AppendAliasFields(IFieldSetDefinition definition)
            {
                // Alias rows get Object Action and Search Fields plus Name and Type.
                TryAppendObjectFields(_parent._aliasFieldBuilder, include_action_fields: true, definition);
            }

            /// <summary>
            /// Adds the custom fields to a definition.
            /// </summary>
            /// <param name="definition">The definition.</param>
            public void AppendCustomFieldFields(IFieldSetDefinition definition)
            {
                TryAppendObjectFields(_parent._customFieldsFieldBuilder, include_action_fields: true, definition);
            }

            /// <summary>
            /// Adds the action fields to a definition.
            /// </summary>
            /// <param name="definition">The definition.</param>
            public void AppendActionFields(IFieldSetDefinition definition)
            {
                TryAppendObjectFields(_parent._actionFieldBuilder, include_action_fields: true, definition);

                // Each action row gets its own Custom Fields collection; ReadActionFields is the
                // only reader that walks it, and it rejects any other row template there.
                var action_custom_fields = definition.AddFieldSet(CUSTOM_FIELDS_FIELD, COMMON_FIELD_TYPES, true, ValueRequiredTypes.NotRequired);
                var custom_field_template_definition = action_custom_fields.Templates.AddFieldSet(CUSTOM_FIELD_TEMPLATE, COMMON_FIELD_TYPES, false, ValueRequiredTypes.NotRequired);
                // add the custom field fields
                AppendCustomFieldFields(custom_field_template_definition);
            }

            /// <summary>
            /// Adds the constituent fields to a definition.
            /// </summary>
            /// <param name="definition">The definition.</param>
            public void AppendConstituentFields(IFieldSetDefinition definition)
            {
                // Applied to the root definition, so the constituent's Object Action and Search
                // Fields sit beside its own fields rather than in a row.
                TryAppendObjectFields(_parent._constituentFieldBuilder, include_action_fields: true, definition);
            }

            /// <summary>
            /// Adds the constituent code fields to a definition.
            /// </summary>
            /// <param name="definition">The definition.</param>
            public void AppendConstituentCodeFields(IFieldSetDefinition definition)
            {
                TryAppendObjectFields(_parent._constituentCodeFieldBuilder, include_action_fields: true, definition);
            }

            /// <summary>
            /// Adds the note fields to a definition.
            /// </summary>
            /// <param name="definition">The definition.</param>
            public void AppendNoteFields(IFieldSetDefinition definition)
            {
                TryAppendObjectFields(_parent._noteFieldBuilder, include_action_fields: true, definition);
            }

            /// <summary>
            /// Adds the phone fields to a definition.
            /// </summary>
            /// <param name="definition">The definition.</param>
            public void AppendPhoneFields(IFieldSetDefinition definition)
            {
                TryAppendObjectFields(_parent._phoneFieldBuilder, include_action_fields: true, definition);
            }

            /// <summary>
            /// Adds the email address fields to a definition.
            /// </summary>
            /// <param name="definition">The definition.</param>
            public void AppendEmailAddressFields(IFieldSetDefinition definition)
            {
                TryAppendObjectFields(_parent._emailAddressFieldBuilder, include_action_fields: true, definition);
            }

            /// <summary>
            /// Adds the preferred address fields to a definition.
            /// </summary>
            /// <param name="definition">The definition.</param>
            public void AppendPreferredAddressFields(IFieldSetDefinition definition)
            {
                TryAppendObjectFields(_parent._preferredAddressFieldBuilder, include_action_fields: true, definition);
                // Preferred Address gets Clear All Fields but not Copy From Preferred Address,
                // matching ReadPreferredAddressFields, which reads only the first.
                TryAddField(definition, CLEAR_ALL_FIELDS_FIELD, "", false, BOOLEAN_ONLY_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255, ValueRequiredTypes.NotRequired, false);
            }

            /// <summary>
            /// Adds the relationship fields to a definition.
            /// </summary>
            /// <param name="definition">The definition.</param>
            public void AppendRelationshipFields(IFieldSetDefinition definition)
            {
                TryAppendObjectFields(_parent._relationshipFieldBuilder, include_action_fields: true, definition);
            }

            /// <summary>
            /// Adds the non-constituent fields to a definition.
            /// </summary>
            /// <param name="definition">The definition.</param>
            public void AppendNonConstituentFields(IFieldSetDefinition definition)
            {
                // No action fields are added, so Object Action and Search Fields never appear in
                // the nested Relation set.
                TryAppendObjectFields(_parent._nonConstituentFieldBuilder, include_action_fields: false, definition);
            }

            /// <summary>
            /// Adds the name format fields to a definition.
            /// </summary>
            /// <param name="definition">The definition.</param>
            public void AppendNameFormatFields(IFieldSetDefinition definition)
            {
                // Called once for Primary Addressee and once for Primary Salutation, each a
                // separate definition, so no name clashes between them.
                TryAppendObjectFields(_parent._nameFormatFieldBuilder, include_action_fields: false, definition);
            }
        }

        /// <summary>
        /// Constituent upload document converter.
        /// </summary>
        private class FieldValueConverter
        {
            /// <summary>
            /// Parses a field's text by its SelectedType; any failure, including an unknown type,
            /// is rethrown as a new exception naming the field and type, with the original message
            /// after a blank line.
            /// </summary>
            public static object Convert(ITargetField field)
            {
                try
                {
                    switch (field.SelectedType)
                    {
                        case BOOLEAN_FIELD_TYPE:
                            return StringConverter.ConvertToBoolean(field.Value);

                        case CURRENCY_FIELD_TYPE:
                            return StringConverter.ConvertToCurrency(field.Value);

                        case DATE_FIELD_TYPE:
                            return StringConverter.ConvertToDate(field.Value);

                        case FUZZY_DATE_FIELD_TYPE:
                            var date = StringConverter.ConvertToDate(field.Value);

                            // Only the year, month and day of the parsed date are kept, so a fuzzy
                            // date built here always carries full day precision.
                            return new FuzzyDate(date.Year, date.Month, date.Day);

                        case INTEGER_FIELD_TYPE:
                            return StringConverter.ConvertToInteger(field.Value);

                        case STRING_FIELD_TYPE:
                            // String fields are stored as entered, with no trimming or length
                            // check in this method.
                            return field.Value;

                        default:
                            throw new Exception($"Unknown upload field type '{field.SelectedType}'");
                    }
                }
                catch (Exception e)
                {
                    throw new Exception($"Unable to convert field '{field.Name}' value to {field.SelectedType}.\n\n{e.Message}");
                }
            }
        }

        /// <summary>
        /// Constituents upload fields reader.
        /// </summary>
        private class UploadFieldsReader
        {
            private readonly Microsoft.Extensions.Logging.ILogger _logger;
            private readonly ConstituentUploadProvider _parent;

            /// <summary>
            /// Holds the logger for parse messages and the provider whose field maps decide which
            /// names are valid.
            /// </summary>
            public UploadFieldsReader(Microsoft.Extensions.Logging.ILogger logger, ConstituentUploadProvider parent)
            {
                _logger = logger;
                _parent = parent;
            }

            /// <summary>
            /// Applies the fields from a field set definition into an object data.
            /// </summary>
            private void ApplyObjectDataFields<T>(IFieldSet field_set, ObjectFieldsBuilder<T> builder, OperationData<T> target)
            {
                // Walks the fields once: blank values are skipped, so they neither set nor clear
                // anything; the two control fields fill Action and SearchFields; every other field
                // must exist in the builder and is converted and stored under its enum member.
                foreach (var field in field_set.Fields)
                {
                    if (!string.IsNullOrEmpty(field.Value))
                    {
                        switch (field.Name)
                        {
                            case OBJECT_ACTION:
                                _logger.LogDebug("Parsing manager action field: Value='" + field.Value + "'");
                                // Converts the text to a ManagerActions value with EnumUtil; a
                                // value it cannot convert propagates out of the reader.
                                target.Action = EnumUtil.GetValue<ManagerActions>(field.Value);
                                break;

                            case SEARCH_FIELDS:
                                _logger.LogDebug("Parsing search field names: Value='" + field.Value + "'");
                                // Names are split on commas without trimming, so "Lookup ID,Last
                                // Name" works while "Lookup ID, Last Name" yields " Last Name",
                                // which is not a known name and throws.
                                var search_names = field.Value.Split(',');
                                for (var i = 0; i < search_names.Length; i++)
                                {
                                    var search_name = search_names[i];
                                    if (!string.IsNullOrEmpty(search_name))
                                    {
                                        if (!builder.Fields.TryGetValue(search_name, out var mapping))
                                        {
                                            throw new Exception("Invalid object search field: " + search_name);
                                        }

                                        if (!target.SearchFields.ContainsKey(mapping.Field))
                                        {
                                            // A search key starts out null; the pass after the
                                            // loop fills it from FieldValues.
                                            target.SearchFields.Add(mapping.Field, null);
                                        }
                                        else
                                        {
                                            _logger.LogWarning("Ignoring duplicate search field: " + search_name);
                                        }
                                    }
                                }
                                break;

                            case CLEAR_ALL_FIELDS_FIELD:
                            case COPY_FROM_PREFERRED_ADDRESS_FIELD:
                                // Read directly by the address readers before this call.
                                break;

                            default:
                                // Any name the builder does not hold, including an attachment or
                                // unknown field, throws and fails the upload.
                                if (!builder.Fields.TryGetValue(field.Name, out var field_mapping))
                                {
                                    throw new Exception("Invalid object field: " + field.Name);
                                }

                                _logger.LogDebug("Reading field: Name='" + field.Name + "' Value='" + field.Value + "'");
                                var converted_value = FieldValueConverter.Convert(field);
                                target.FieldValues.Add(field_mapping.Field, converted_value);
                                break;
                        }
                    }
                }

                // For any search fields that will deal with input fields, apply those input fields.
                if (target.SearchFields.Any())
                {
                    var search_fields = new List<T>(target.SearchFields.Keys); // create a copy of the keys so that the search fields may be modified within the loop
                    foreach (var search_field in search_fields)
                    {
                        // A search field with no value of its own keeps null: Search Fields
                        // "Lookup ID,Last Name" with only Last Name filled leaves Lookup ID null
                        // and Last Name set to that text.
                        if (target.FieldValues.TryGetValue(search_field, out var search_field_value))
                        {
                            target.SearchFields[search_field] = search_field_value;
                        }
                    }
                }
            }

            /// <summary>
            /// Reads the action's own fields, then each non-ignored nested collection, which may
            /// only hold Custom Field rows; those join the action's CustomFields in NaturalComparer
            /// order of their names.
            /// </summary>
            public ActionOperationData ReadActionFields(IFieldSet field_set)
            {
                var operation_data = new ActionOperationData();

                this.ApplyObjectDataFields(field_set, _parent._actionFieldBuilder, operation_data);

                foreach (var child_field_set in field_set.FieldSets)
                {
                    if (!child_field_set.IsIgnored)
                    {
                        foreach (var field_set_row in child_field_set.FieldSets.OrderBy(i => i.Name, new NaturalComparer()))
                        {
                            if (!field_set_row.IsIgnored)
                            {
                                switch (field_set_row.Definition.TemplateName)
                                {
                                    case CUSTOM_FIELD_TEMPLATE:
                                        var custom_field_operation = ReadCustomFieldFields(field_set_row);
                                        operation_data.CustomFields.Add(custom_field_operation);
                                        break;

                                    default:
                                        throw new Exception("Invalid object type: " + field_set_row.Name);
                                }
                            }
                        }
                    }
                }

                return operation_data;
            }

            /// <summary>
            /// Both flags are read by name before ApplyObjectDataFields, which then passes over
            /// them; the Fields[...] lookups rely on AppendAddressFields having added both.
            /// </summary>
            public AddressOperationData ReadAddressFields(IFieldSet field_set)
            {
                var operation_data = new AddressOperationData();

                operation_data.ClearAllFields = StringConverter.ConvertToBoolean(field_set.Fields[CLEAR_ALL_FIELDS_FIELD].Value);
                operation_data.CopyFromPreferredAddress = StringConverter.ConvertToBoolean(field_set.Fields[COPY_FROM_PREFERRED_ADDRESS_FIELD].Value);
                this.ApplyObjectDataFields(field_set, _parent._addressFieldBuilder, operation_data);

                return operation_data;
            }

            public AliasOperationData ReadAliasFields(IFieldSet field_set)
            {
                var operation_data = new AliasOperationData();

                this.ApplyObjectDataFields(field_set, _parent._aliasFieldBuilder, operation_data);

                return operation_data;
            }

            public CustomFieldOperationData ReadCustomFieldFields(IFieldSet field_set)
            {
                var operation_data = new CustomFieldOperationData();

                this.ApplyObjectDataFields(field_set, _parent._customFieldsFieldBuilder, operation_data);

                return operation_data;
            }

            /// <summary>
            /// Only the root's own fields are read; its nested sets are handled by
            /// UploadDocumentAsync.
            /// </summary>
            public ConstituentOperationData ReadConstituentFields(IFieldSet field_set)
            {
                var operation_data = new ConstituentOperationData();

                this.ApplyObjectDataFields(field_set, _parent._constituentFieldBuilder, operation_data);

                return operation_data;
            }

            public ConstituentCodeOperationData ReadConstituentCodeFields(IFieldSet field_set)
            {
                var operation_data = new ConstituentCodeOperationData();

                this.ApplyObjectDataFields(field_set, _parent._constituentCodeFieldBuilder, operation_data);

                return operation_data;
            }

            public NoteOperationData ReadNoteFields(IFieldSet field_set)
            {
                var operation_data = new NoteOperationData();

                this.ApplyObjectDataFields(field_set, _parent._noteFieldBuilder, operation_data);

                return operation_data;
            }

            /// <summary>
            /// Action is set to Update before the fields are applied, so a filled Object Action
            /// field overrides it, while a blank one leaves Update in place.
            /// </summary>
            public AddressOperationData ReadPreferredAddressFields(IFieldSet field_set)
            {
                var operation_data = new AddressOperationData();

                operation_data.Action = ManagerActions.Update;
                operation_data.ClearAllFields = StringConverter.ConvertToBoolean(field_set.Fields[CLEAR_ALL_FIELDS_FIELD].Value);
                this.ApplyObjectDataFields(field_set, _parent._preferredAddressFieldBuilder, operation_data);

                return operation_data;
            }

            public EmailAddressOperationData ReadEmailAddressFields(IFieldSet field_set)
            {
                var operation_data = new EmailAddressOperationData();

                this.ApplyObjectDataFields(field_set, _parent._emailAddressFieldBuilder, operation_data);

                return operation_data;
            }


            public PhoneOperationData ReadPhoneFields(IFieldSet field_set)
            {
                var operation_data = new PhoneOperationData();

                this.ApplyObjectDataFields(field_set, _parent._phoneFieldBuilder, operation_data);

                return operation_data;
            }

            /// <summary>
            /// The nested Relation set is not read here; UploadDocumentAsync reads it only when
            /// Relation ID is blank.
            /// </summary>
            public RelationshipOperationData ReadRelationshipFields(IFieldSet field_set)
            {
                var operation_data = new RelationshipOperationData();

                this.ApplyObjectDataFields(field_set, _parent._relationshipFieldBuilder, operation_data);

                return operation_data;
            }

            /// <summary>
            /// The caller uses only the resulting FieldValues, handing them to
            /// NonConstituentManager to build the relation model.
            /// </summary>
            public NonConstituentOperationData ReadNonConstituentFields(IFieldSet field_set)
            {
                var operation_data = new NonConstituentOperationData();

                this.ApplyObjectDataFields(field_set, _parent._nonConstituentFieldBuilder, operation_data);

                return operation_data;
            }

            /// <summary>
            /// The caller uses only FieldValues, which NameFormatManager turns into an addressee or
            /// salutation model.
            /// </summary>
            public NameFormatOperationData ReadNameFormatFields(IFieldSet field_set)
            {
                var operation_data = new NameFormatOperationData();

                this.ApplyObjectDataFields(field_set, _parent._nameFormatFieldBuilder, operation_data);

                return operation_data;
            }
        }
    }
}
