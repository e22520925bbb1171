using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PriraTor.Connectors.Shared.Core;
using Microsoft.Extensions.Logging;
using BBREAPI7;
using PriraTor.Connectors.RaisersEdge.Library.Types;
using PriraTor.Connectors.RaisersEdge.Library.Utilities;

namespace PriraTor.Connectors.RaisersEdge.Library.Wrappers;

/// <summary>
/// Raisers Edge CRecord wrapper.
/// <para>The CRecord object contains the data for a single Constituent record.</para>
/// </summary>
[System.Reflection.Obfuscation(Exclude=true)]
internal class Constituent : IDisposable
{
    /// <summary>
    /// Two alternatives, matched case-insensitively: "Last, First" (the last name may contain
    /// spaces, e.g. "Van Dyke, Ann") or "First Last" with single-word parts. Only letters,
    /// apostrophes and hyphens are accepted, so digits or accented letters make the whole match
    /// fail.
    /// </summary>
    private const string NAME_CAPTURE_REGEX = @"^(?<lastname>[a-z' -]+), *(?<firstname>[a-z'-]+)( (?<middlename>[a-z'-]+( [a-z'-]+)*))?$" +
        @"|^(?<firstname>[a-z'-]+)( (?<middlename>[a-z'-]+( [a-z'-]+)*))? (?<lastname>[a-z'-]+)$";
    private readonly ILogger _logger;
    private RESession _session;
    private CRecord _dataObject;
    private REServices _reServices;
    private CAttributeTypeServer _attributeServer;
    private bool _isDisposed = false;


    /// <summary>
    /// Constructor.
    /// <para>Initialises the new Constituent object.</para>
    /// </summary>
    /// <param name="logger">ILogger.</param>
    /// <param name="session">Raisers Edge session.</param>
    internal Constituent(ILogger logger, RESession session)
    {
        _logger = logger;
        _session = session;

        // Initialise the CRecord object
        _logger.LogInformation("Initialising CRecord");
        // Init must run before any Load or field access on this object.
        _dataObject = new CRecord();
        _dataObject.Init(session.SessionContext);
    }


    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="logger">ILogger.</param>
    /// <param name="session">Raisers Edge session.</param>
    /// <param name="constituent">CRecord from an existing constituent.</param>
    internal Constituent(ILogger logger, RESession session, CRecord constituent)
    {
        _logger = logger;
        _session = session;

        // The wrapper takes ownership of the passed CRecord without calling Init on it. Dispose
        // calls CloseDown on it, so the caller must not keep using or close it afterwards.
        _dataObject = constituent;
    }


    /// <summary>
    /// Loads the constituent with the specified record id.
    /// </summary>
    /// <param name="record_id">Constituent record id.</param>
    internal void LoadByRecordId(int record_id)
    {
        _dataObject.Load(record_id, false);
    }


    /// <summary>
    /// Loads the constituent with the specified Constituent Id.
    /// </summary>
    /// <param name="constituent_id">Constituent Id.</param>
    internal void LoadByConstituentId(string constituent_id)
    {
        _dataObject.LoadByField(bbRECORDUniqueFields.uf_Record_CONSTITUENT_ID, constituent_id);
    }


    /// <summary>
    /// Gets or sets the underlying BBREAPI7 data object.
    /// </summary>
    internal IBBDataObject DataObject
    {
        get => (IBBDataObject)_dataObject;
        // The cast throws InvalidCastException unless the value is a CRecord. The previous record
        // is replaced, not closed.
        set => _dataObject = (CRecord)value;
    }


    /// <summary>
    /// Gets or sets the unique Constituent Id for the constituent.
    /// </summary>
    public string ConstituentId
    {
        get => (string)_dataObject[ERECORDSFields.RECORDS_fld_CONSTITUENT_ID];
        set
        {
            _logger.LogInformation("Setting ConstituentId={0}", value);
            _dataObject[ERECORDSFields.RECORDS_fld_CONSTITUENT_ID] = value;
        }
    }


    /// <summary>
    /// Gets the unique Raisers Edge Id for the constituent.
    /// </summary>
    public int Id => int.Parse(_dataObject[ERECORDSFields.RECORDS_fld_ID]);


    /// <summary>
    /// Gets or sets whether the Constituent is a constituent.
    /// </summary>
    public bool IsConstituent
    {
        // Only the exact string "1" reads as true. Any other value, including empty, reads as
        // false.
        get => _dataObject[ERECORDSFields.RECORDS_fld_IS_CONSTITUENT] == "1";
        set
        {
            _logger.LogInformation("Setting IsConstituent={0}", value);
            _dataObject[ERECORDSFields.RECORDS_fld_IS_CONSTITUENT] = value ? "1" : "0";
        }
    }


    /// <summary>
    /// Gets or sets the first name of the Constituent.
    /// </summary>
    public string FirstName
    {
        get => _dataObject[ERECORDSFields.RECORDS_fld_FIRST_NAME];
        set
        {
            _logger.LogInformation("Setting FirstName={0}", value);
            _dataObject[ERECORDSFields.RECORDS_fld_FIRST_NAME] = value;
        }
    }


    /// <summary>
    /// Gets or sets the last name of the Constituent.
    /// </summary>
    public string LastName
    {
        get => _dataObject[ERECORDSFields.RECORDS_fld_LAST_NAME];
        set
        {
            _logger.LogInformation("Setting LastName={0}", value);
            _dataObject[ERECORDSFields.RECORDS_fld_LAST_NAME] = value;
        }
    }


    /// <summary>
    /// Gets or sets the Organisation name of the Constituent.
    /// </summary>
    public string CompanyName
    {
        get => _dataObject[ERECORDSFields.RECORDS_fld_ORG_NAME];
        set
        {
            _logger.LogInformation("Setting OrgName={0}", value);
            _dataObject[ERECORDSFields.RECORDS_fld_ORG_NAME] = value;
        }
    }


    /// <summary>
    /// Gets or sets the Primary Salutation Id of the Constituent.
    /// </summary>
    public int PrimarySalutationId
    {
        get => StringConverter.ForceConvertToInteger((string)_dataObject[ERECORDSFields.RECORDS_fld_PRIMARY_SALUTATION_ID], 0);
        set
        {
            _logger.LogInformation("Setting PrimarySalutationId={0}", value);
            _dataObject[ERECORDSFields.RECORDS_fld_PRIMARY_SALUTATION_ID] = value;
        }
    }


    /// <summary>
    /// Gets or sets the Primary Addressee Id of the Constituent.
    /// </summary>
    public int PrimaryAddresseeId
    {
        get => StringConverter.ForceConvertToInteger((string)_dataObject[ERECORDSFields.RECORDS_fld_PRIMARY_ADDRESSEE_ID], 0);
        set
        {
            _logger.LogInformation("Setting PrimaryAddresseeId={0}", value);
            _dataObject[ERECORDSFields.RECORDS_fld_PRIMARY_ADDRESSEE_ID] = value;
        }
    }


    /// <summary>
    /// Gets or sets whether the Constituent has no valid address.
    /// </summary>
    public bool NoValidAddress
    {
        // Only the exact string "1" reads as true.
        get => _dataObject[ERECORDSFields.RECORDS_fld_NO_VALID_ADDRESSES] == "1";
        set
        {
            _logger.LogInformation("Setting NoValidAddress={0}", value);
            _dataObject[ERECORDSFields.RECORDS_fld_NO_VALID_ADDRESSES] = value ? "1" : "0";
        }
    }


    /// <summary>
    /// Gets or sets the email of the Constituent.
    /// </summary>
    public string Email
    {
        get
        {
            // Must check for any existing email phone entry
            foreach (CConstitAddressPhone cap in _dataObject.PreferredAddress.Phones)
            {
                // This is an exact, case-sensitive match on the type "Email". The first matching
                // phone on the preferred address wins, and an empty string is returned when there
                // is none.
                if ((string)cap[ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_PHONETYPE] == "Email")
                    return (string)cap[ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_NUM];
            }
            return "";
        }
        set
        {
            _logger.LogInformation("Setting EmailAddress={0}", value);
            // Every set adds another Email phone entry and never changes an existing one. After
            // two sets, the getter still returns the first entry.
            CConstitAddressPhone email_phone = _dataObject.PreferredAddress.Phones.Add();
            email_phone[ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_PHONETYPE] = "Email";
            email_phone[ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_NUM] = value;
        }
    }


    /// <summary>
    /// Sets the value of the specified constituent field.
    /// </summary>
    /// <param name="field">Field.</param>
    /// <param name="value">Field value.</param>
    public void SetConstituentField(ERECORDSFields field, object value)
    {
        // The enum value is used as the metadata index to look up the field name for logging.
        string name = ((IBBMetaField)_dataObject)[(int)field];
        _logger.LogInformation("Setting constituent field: Name='{0}'; Value='{1}'", name, value);
        _dataObject[field] = value;
    }


    /// <summary>
    /// Sets the value of the specified preferred address field.
    /// </summary>
    /// <param name="field">Field.</param>
    /// <param name="value">Field value.</param>
    public void SetPreferredAddressField(ECONSTIT_ADDRESSFields field, object value)
    {
        SetAddressField(_dataObject.PreferredAddress, field, value);   
    }


    /// <summary>
    /// Sets the value of the specified address field.
    /// </summary>
    /// <param name="address">CConstitAddress.</param>
    /// <param name="field">Field.</param>
    /// <param name="value">Field value.</param>
    public void SetAddressField(CConstitAddress address, ECONSTIT_ADDRESSFields field, object value)
    {
        // Same metadata index lookup as SetConstituentField; the name is only used in the log
        // line.
        string name = ((IBBMetaField)address)[(int)field];
        _logger.LogInformation("Setting address field: Name='{0}'; Value='{1}'", name, value);
        address[field] = value;
    }


    /// <summary>
    /// Gets or sets the street of the Constituent.
    /// </summary>
    public string Street
    {
        get => _dataObject.PreferredAddress[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_ADDRESS_BLOCK];
        set
        {
            _logger.LogInformation("Setting Street={0}", value);
            _dataObject.PreferredAddress[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_ADDRESS_BLOCK] = value;
        }
    }


    /// <summary>
    /// Gets or sets the city of the Constituent.
    /// </summary>
    public string City
    {
        get => _dataObject.PreferredAddress[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_CITY];
        set
        {
            _logger.LogInformation("Setting City={0}", value);
            _dataObject.PreferredAddress[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_CITY] = value;
        }
    }


    /// <summary>
    /// Gets or sets the PostCode of the Constituent.
    /// </summary>
    public string PostCode
    {
        get => _dataObject.PreferredAddress[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_POST_CODE];
        set
        {
            _logger.LogInformation("Setting PostCode={0}", value);
            _dataObject.PreferredAddress[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_POST_CODE] = value;
        }
    }


    /// <summary>
    /// Gets or sets the State of the Constituent.
    /// </summary>
    public string State
    {
        get => _dataObject.PreferredAddress[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_STATE];
        set
        {
            _logger.LogInformation("Setting State={0}", value);
            _dataObject.PreferredAddress[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_STATE] = value;
        }
    }


    /// <summary>
    /// Gets or sets the Country of the Constituent.
    /// </summary>
    public string Country
    {
        get => _dataObject.PreferredAddress[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_COUNTRY];
        set
        {
            _logger.LogInformation("Setting Country={0}", value);
            _dataObject.PreferredAddress[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_COUNTRY] = value;
        }
    }


    /// <summary>
    /// Gets or sets the Type of the Constituent.
    /// </summary>
    public ConstituentTypes Type
    {
        // Anything other than the organisation key indicator, including empty, is treated as
        // Individual.
        get => (bbKeyIndicator)_dataObject[ERECORDSFields.RECORDS_fld_KEY_INDICATOR] ==
            bbKeyIndicator.bbki_ORG ? ConstituentTypes.Organisation : ConstituentTypes.Individual;
        set
        {
            // The setter writes the raw key indicator code, "O" or "I".
            string keyindicator = value == ConstituentTypes.Organisation ? "O" : "I";
            _logger.LogInformation("Setting KeyIndicator={0}", keyindicator);
            _dataObject[ERECORDSFields.RECORDS_fld_KEY_INDICATOR] = keyindicator;
        }
    }


    /// <summary>
    /// Returns the Financial for this constituent from the specified bank and bank account number.
    /// </summary>
    /// <param name="bank">Bank.</param>
    /// <param name="account_number">Bank account number.</param>
    /// <returns>Financial, or null.</returns>
    public Financial? GetBankAccount(Bank bank, string account_number)
    {
        // Financials are reloaded from the database on every call. The first one with the same
        // bank ID and an exact, case-sensitive account number match is returned.
        foreach (Financial financial in Financials.LoadConstituentFinancials(_logger, _session, Id))
        {
            if (financial.BankId == bank.Id && financial.AccountNumber == account_number)
            {
                _logger.LogInformation("Found bank account: Id={0}", financial.Id);
                return financial;
            }
        }
        return null;
    }


    /// <summary>
    /// Adds a new bank account to the Constituent.
    /// </summary>
    /// <param name="bank">Bank.</param>
    /// <param name="account_number">Bank account number.</param>
    /// <param name="account_name">Bank account name.</param>
    /// <returns>Financial, or null.</returns>
    public Financial? AddBankAccount(Bank bank, string account_number, string account_name)
    {
        _logger.LogInformation("Adding bank account to constituent");

        Financial financial = new Financial();
        // This links the new financial to the constituent by its numeric record ID, so the
        // constituent must already be saved.
        financial.ConstituentId = Id;
        financial.BankId = bank.Id;
        financial.AccountNumber = account_number;
        financial.AccountName = account_name;

        // Persistence is left to Financials.AddFinancial, and its result is returned unchanged.
        return Financials.AddFinancial(_logger, _session, financial);
    }


    /// <summary>
    /// Gets the Spouse Id of the Constituent.
    /// </summary>
    public string SpouseId => _dataObject[ERECORDSFields.RECORDS_fld_SPOUSE_ID];


    /// <summary>
    /// Gets the constituent preferred address.
    /// </summary>
    public CConstitAddress PreferredAddress => _dataObject.PreferredAddress;


    /// <summary>
    /// Gets the constituent addresses.
    /// </summary>
    public CConstitAddresses Addresses => _dataObject.Addresses;


    /// <summary>
    /// Copies the specified source address to the target address.
    /// </summary>
    /// <param name="source_address">Source address.</param>
    /// <param name="target_address">Target address.</param>
    /// <param name="include_attributes">Whether to copy attributes.</param>
    /// <param name="include_phones">Wether to copy phones.</param>
    public void CopyAddress(CConstitAddress source_address, CConstitAddress target_address, bool include_attributes, bool include_phones)
    {
        _logger.LogInformation("Copying address fields");

        // Copy the address fields first
        CopyAddressFields(source_address, target_address);

        // Copy phones
        if (include_phones)
        {
            // The API collections are 1-based: items run from 1 to Count.
            for (int n = 1; n <= source_address.Phones.Count(); ++n)
            {
                CConstitAddressPhone source_phone = source_address.Phones.Item(n);
                CConstitAddressPhone target_phone = target_address.Phones.Add();
                _logger.LogInformation("Copying phone {0} fields", n);
                CopyPhoneFields(source_phone, target_phone);
            }
        }

        // Copy attributes
        if (include_attributes)
        {
            for (int n = 1; n <= source_address.Attributes.Count(); ++n)
            {
                IBBAttribute source_attribute = source_address.Attributes.Item(n);
                IBBAttribute target_attribute = target_address.Attributes.Add();
                _logger.LogInformation("Copying attribute {0} fields", n);
                CopyAttributeFields(source_attribute, target_attribute);
            }
        }
    }


    /// <summary>
    /// Copies the address fields from the source address to the target address.
    /// </summary>
    /// <param name="source_address">Source address.</param>
    /// <param name="target_address">Target address.</param>
    private void CopyAddressFields(CConstitAddress source_address, CConstitAddress target_address)
    {
        // Field metadata is read from the source, and each index is cast to the field enum. This
        // relies on the enum values matching the metadata indices 1..Count.
        IBBMetaField metafield = (IBBMetaField)source_address;
        // Identity, import ID and the preferred flag are left alone. The target keeps its own
        // record identity and preferred status.
        List<ECONSTIT_ADDRESSFields> excluded_fields = new()
        {
            ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_ADDRESS_ID,
            ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_IMPORT_ID,
            ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_PREFERRED
        };
        for (int n = 1; n <= metafield.Count; ++n)
        {
            // Read-only fields are skipped because they cannot be assigned on the target.
            if (!metafield.ReadOnly[n] && !excluded_fields.Contains((ECONSTIT_ADDRESSFields)n))
            {
                object value = source_address[(ECONSTIT_ADDRESSFields)n];
                _logger.LogInformation("Copying address field: Name='{0}'; Value='{1}'", metafield[n], value);
                target_address[(ECONSTIT_ADDRESSFields)n] = value;
            }
        }
    }


    /// <summary>
    /// Copies the phone fields from the source phone to the target phone.
    /// </summary>
    /// <param name="source_phone">Source phone.</param>
    /// <param name="target_phone">Target phone.</param>
    private void CopyPhoneFields(CConstitAddressPhone source_phone, CConstitAddressPhone target_phone)
    {
        IBBMetaField metafield = (IBBMetaField)source_phone;
        // The phone's own IDs and its link to the parent address are excluded, so the copy stays
        // attached to the target address.
        List<ECONSTIT_ADDRESS_PHONEFields> excluded_fields = new()
        {
            ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONE_fld_ID,
            ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_IMPORT_ID,
            ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONE_fld_CONSTITADDRESSID,
            ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONE_fld_CONSTITADDRESSPHONESID
        };
        for (int n = 1; n <= metafield.Count; ++n)
        {
            if (!metafield.ReadOnly[n] && !excluded_fields.Contains((ECONSTIT_ADDRESS_PHONEFields)n))
            {
                object value = source_phone[(ECONSTIT_ADDRESS_PHONEFields)n];
                _logger.LogInformation("Copying phone field: Name='{0}'; Value='{1}'", metafield[n], value);
                target_phone[(ECONSTIT_ADDRESS_PHONEFields)n] = value;
            }
        }
    }


    /// <summary>
    /// Copies the attribute fields from the source attribute to the target attribute.
    /// </summary>
    /// <param name="source_attribute">Source attribute.</param>
    /// <param name="target_attribute">Target attribute.</param>
    private void CopyAttributeFields(IBBAttribute source_attribute, IBBAttribute target_attribute)
    {
        IBBMetaField metafield = (IBBMetaField)source_attribute;
        // Own ID, import ID and parent ID are excluded, so the copied attribute belongs to the
        // target address.
        List<EattributeFields> excluded_fields = new()
        {
            EattributeFields.Attribute_fld_ATTRIBUTES_ID,
            EattributeFields.Attribute_fld_IMPORTID,
            EattributeFields.Attribute_fld_PARENTID
        };
        for (int n = 1; n <= metafield.Count; ++n)
        {
            if (!metafield.ReadOnly[n] && !excluded_fields.Contains((EattributeFields)n))
            {
                object value = source_attribute[(EattributeFields)n];
                _logger.LogInformation("Copying attribute field: Name='{0}'; Value='{1}'", metafield[n], value);
                target_attribute[(EattributeFields)n] = value;
            }
        }
    }


    /// <summary>
    /// Adds an Action to the constituent.
    /// </summary>
    /// <returns>CAction.</returns>
    public CAction AddAction()
    {
        CAction action = new CAction();
        action.Init(_session.SessionContext);
        // The record ID is converted to an integer before it is stored in the action's record
        // link.
        object value = Convert.ToInt32(_dataObject[ERECORDSFields.RECORDS_fld_ID]);
        _logger.LogInformation("Setting action field: Name='RecordId'; Value='{0}'", value);
        action[EACTIONFields.ACTION_fld_RECORDS_ID] = value;
        // The action is only created and linked here; this method does not save it. The caller
        // sets its remaining fields and saves it.
        return action;
    }


    /// <summary>
    /// Saves the Constituent.
    /// </summary>
    public void Save()
    {
        _logger.LogInformation("Validating CRecord");
        // Validation runs before the save. There is no handling here, so exceptions from either
        // call reach the caller.
        _dataObject.Validate();

        _logger.LogInformation("Saving CRecord");
        _dataObject.Save();
    }


    /// <summary>
    /// Shows the message if there are naming convention issues.
    /// </summary>
    /// <param name="sMsg">Message</param>
    /// <param name="bOKToProceed">Set to true to proceed. Set to false to discard the constituent.</param>
    private void ShowConvertMessage(string sMsg, ref bool bOKToProceed)
    {
        _logger.LogInformation("Convert message = {0}", sMsg);
        bOKToProceed = true;
    }


    /// <summary>
    /// Gets the Constituent codes.
    /// </summary>       
    public CConstituentCodes ConstituentCodes => _dataObject.ConstituentCodes;


    /// <summary>
    /// Gets the Constituent solicit codes.
    /// </summary>
    public CConstituentSolicitCodes SolicitCodes => _dataObject.SolicitCodes;


    /// <summary>
    /// Gets the Constituent actions.
    /// </summary>
    public CConstituentActions Actions => _dataObject.Actions;


    /// <summary>
    /// Gets the Constituent aliases.
    /// </summary>
    public CAliases Aliases => _dataObject.Aliases;


    /// <summary>
    /// Gets the Constituent appeals.
    /// </summary>
    public CConstitAppeals Appeals => _dataObject.Appeals;



    /// <summary>
    /// Gets the Constituent assigned solicitors.
    /// </summary>
    public CAssignedSolicitors AssignedSolicitors => _dataObject.Relations.AssignedSolicitors();


    /// <summary>
    /// Gets the Constituent current info attributes.
    /// </summary>
    public IBBAttributesAPI Attributes => _dataObject.Attributes;


    /// <summary>
    /// Gets the Constituent notepads.
    /// </summary>
    public IBBNotepadsAPI Notepads => _dataObject.Notepads;


    /// <summary>
    /// Gets the Constituent tributes.
    /// </summary>
    public CTributes Tributes => _dataObject.Tributes;


    /// <summary>
    /// Gets the attribute with the specified name.
    /// </summary>
    /// <param name="attribute_name">Attribute name.</param>
    /// <param name="add_missing">set to true to add a new attribute if the specified one does not already exist.</param>
    /// <returns>IBBAttribute.</returns>
    private IBBAttribute? GetAttribute(string attribute_name, bool add_missing)
    {
        // Find the matching attribute record
        IBBAttribute? attribute = null;
        // Each iteration parses the attribute's type ID and asks the attribute type server for its
        // name. The name comparison ignores case, and the first match wins.
        foreach (IBBAttribute ibbattribute in _dataObject.Attributes)
        {
            if (String.Compare(GetAttributeName(ibbattribute), attribute_name, true) == 0)
            {
                attribute = ibbattribute;
                break;
            }
        }

        // Add the attribute if the attribute is missing.
        if (add_missing && (attribute == null))
        {
            // A new attribute gets only its type ID. Comments, date and value stay unset until the
            // caller fills them in.
            attribute = _dataObject.Attributes.Add();
            attribute[EattributeFields.Attribute_fld_ATTRIBUTETYPES_ID] = GetAttributeId(attribute_name);
        }
        
        return attribute;
    }


    /// <summary>
    /// Gets the value of the specified attribute.
    /// </summary>
    /// <param name="attribute_name">Attribute name.</param>
    /// <param name="field">Field.</param>
    /// <returns>Attribute value.</returns>
    public string GetAttributeValue(string attribute_name, AttributeFields field)
    {
        IBBAttribute? attribute = GetAttribute(attribute_name, false);
        // An empty string is returned when the attribute does not exist or the field is not one of
        // the three handled cases.
        string value = "";
        if (attribute != null)
        {
            switch(field)
            {
                case AttributeFields.Comments:
                    value = attribute[EattributeFields.Attribute_fld_COMMENTS];
                    break;
                case AttributeFields.Date:
                    value = attribute[EattributeFields.Attribute_fld_ATTRIBUTEDATE];
                    break;
                case AttributeFields.Description:
                    value = attribute[EattributeFields.Attribute_fld_VALUE];
                    break;
            }
        }
        return value;
    }


    /// <summary>
    /// Sets the value of the specified attribute.
    /// </summary>
    /// <param name="attribute_name">Attribute name.</param>
    /// <param name="field">Field.</param>
    /// <param name="new_value">Field value.</param>
    public void SetAttributeValue(string attribute_name, AttributeFields field, string new_value)
    {
        // Add the attribute if it does not exist.
        IBBAttribute? attribute = GetAttribute(attribute_name, true);
        // The attribute has already been added before this switch, so an unhandled field value
        // still leaves an empty attribute on the record.
        switch (field)
        {
            case AttributeFields.Comments:
                _logger.LogInformation("Setting attribute '{0}' comments = {1}", attribute_name, new_value);
                attribute[EattributeFields.Attribute_fld_COMMENTS] = new_value;
                break;
            case AttributeFields.Date:
                _logger.LogInformation("Setting attribute '{0}' date = {1}", attribute_name, new_value);
                attribute[EattributeFields.Attribute_fld_ATTRIBUTEDATE] = new_value;
                break;
            case AttributeFields.Description:
                _logger.LogInformation("Setting attribute '{0}' value = {1}", attribute_name, new_value);
                attribute[EattributeFields.Attribute_fld_VALUE] = new_value;
                break;
        }
    }


    /// <summary>
    /// Shows the Constituent form for this constituent.
    /// </summary>
    /// <returns>Returns true if Ok was pressed. Returns false otherwise.</returns>
    public bool ShowForm()
    {
        bool result = false;
        CConstituentForm cform = new CConstituentForm();
        try
        {
            _logger.LogInformation("Initialising Constituent Form");
            cform.Init(_session.SessionContext);
            IBBDataObject constituentObject = (IBBDataObject)_dataObject;
            // The form edits this wrapper's CRecord directly, so changes made in the form are
            // visible through this object afterwards.
            cform.set_ConstituentObject(ref constituentObject);

            _logger.LogInformation("Showing Constituent Form");
            object parentWindowObject = null;
            result = cform.ShowFormOKCancel(ref parentWindowObject); 
        }
        catch (Exception exception)
        {
            // Any failure while initialising or showing the form is logged and reported as false,
            // the same result as Cancel.
            _logger.LogWarning(exception, exception.ToString());
            result = false;
        }
        finally
        {
            // CloseDown runs whether the form was shown, cancelled or failed.
            cform.CloseDown();
            cform = null;
        }
        return result;
    }


    /// <summary>
    /// Gets the attribute name from the attribute type id.
    /// </summary>
    /// <param name="attribute">IBBAttribute.</param>
    /// <returns>Attribute name. Returns null if not found.</returns>
    private string GetAttributeName(IBBAttribute attribute)
    {
        // int.Parse throws if the attribute's type ID field is empty or not numeric.
        int attribute_type_id = int.Parse((string)attribute[EattributeFields.Attribute_fld_ATTRIBUTETYPES_ID]);
        return AttributeServer.GetAttributeTypeDescription(attribute_type_id);
    }


    /// <summary>
    /// Gets the id of the attribute type with the specified name.
    /// </summary>
    /// <param name="attribute_name">Attribute name, e.g. "GENDER".</param>
    /// <returns>Attribute id.</returns>
    private int GetAttributeId(string attribute_name)
    {
        // The lookup is restricted to constituent attribute types. An attribute name defined only
        // for other record types will not be found.
        return AttributeServer.GetAttributeTypeID(attribute_name,
            bbAttributeRecordTypes.bbAttributeRecordType_CONSTITUENT);
    }


    /// <summary>
    /// Gets the CAttributeTypeServer singleton object.
    /// </summary>
    private CAttributeTypeServer AttributeServer
    {
        get
        {
            // REServices is created once per wrapper and reused, because the attribute type server
            // is obtained from it. It must be initialised before CreateServiceObject is called.
            if (_reServices == null)
            {
                _logger.LogInformation("Initialising REServices");
                _reServices = new REServices();
                _reServices.Init(_session.SessionContext);
            }
            // The attribute type server is likewise created and initialised once, then reused by
            // all attribute lookups on this instance.
            if (_attributeServer == null)
            {
                _logger.LogInformation("Initialising CAttributeTypeServer");
                _attributeServer = (CAttributeTypeServer)_reServices.CreateServiceObject(bbServiceObjects.bbsoAttributeTypeServer);
                _attributeServer.Init(_session.SessionContext);
            }
            return _attributeServer;
        }
    }


    /// <summary>
    /// Splits a constituent name into a first name and last name.
    /// <para>
    /// The constituent name must be in one of the following formats:
    /// <list type="">
    ///  <item>[first name] [middle name] [last name]</item>
    ///  <item>[last name], [first name] [middle name]</item>
    /// </list>
    /// <note type="note">The middle name is ignored.</note>
    /// </para>
    /// </summary>
    /// <param name="constituent_name">Constituent name.</param>
    /// <param name="first_name">First name.</param>
    /// <param name="last_name">Last name.</param>
    public static void SplitConstituentName(string constituent_name, out string first_name, out string last_name)
    {
        // Regex.Match throws ArgumentNullException on a null input, so null is treated as an empty
        // name.
        constituent_name = constituent_name ?? "";
        Match m = Regex.Match(constituent_name, NAME_CAPTURE_REGEX, RegexOptions.IgnoreCase);
        // When nothing matches, both groups yield empty strings, so both outputs are "". Examples:
        // "John Smith" gives John and Smith; "Smith, John" also gives John and Smith.
        first_name = m.Groups["firstname"].Value;
        last_name = m.Groups["lastname"].Value;
    }


    /// <summary>
    /// Releases BBREAPI7 objects.
    /// </summary>
    /// <param name="disposing">Set to true to dispose BBREAPI7 objects.</param>
    protected virtual void Dispose(bool disposing)
    {
        // The flag makes repeated calls, including the finalizer after an explicit Dispose, do
        // nothing.
        if (!_isDisposed)
        {
            if (_dataObject != null)
            {
                _dataObject.CloseDown();
                // Fields are nulled after CloseDown so that no later call reaches a closed object
                // through this wrapper.
                _dataObject = null;
            }
            // The attribute type server has no CloseDown; it is released by dropping the
            // reference, as RESession.CloseAPI does.
            _attributeServer = null;
            if (_reServices != null)
            {
                _reServices.CloseDown();
                _reServices = null;
            }
            _isDisposed = true;
        }
    }


    /// <summary>
    /// Destructor.
    /// </summary>
    ~Constituent()
    {
        Dispose(false);
    }


    /// <summary>
    /// Disposes of the Constituent instance.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        // The finalizer is suppressed because the objects have already been closed.
        GC.SuppressFinalize(this);
    }
}
