/*
 * Creates, finds, updates and deletes the addresses of one constituent through the BBREAPI7
 * objects. It can also run bound to the constituent's preferred address, where Find returns that
 * address and Add throws. Add and Update share one pipeline: an optional copy from the preferred
 * address, field writes that skip the control flags in SYSTEM_FIELDS, then nested attribute and
 * phone operations on the address's own collections, then Validate. Every field read and write
 * goes through ConvertFieldEnum, which maps AddressFields onto the API's address fields and throws
 * for any value it does not list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BBREAPI7;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Shared.Core;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [System.Reflection.Obfuscation(Exclude = true)]
    internal class AddressManager : ManagerBase<CConstitAddress, AddressOperationData, AddressFields>
    {
        /// <summary>
        /// Owner of the address collection: Add creates through its Addresses, Delete removes from
        /// them, and CopyAddress is called on it.
        /// </summary>
        private readonly Wrappers.Constituent _constituent;
        /// <summary>
        /// Source for copies, and the fixed result of Find in preferred mode.
        /// </summary>
        private readonly CConstitAddress _preferredAddress;
        /// <summary>
        /// When true the manager acts only on _preferredAddress: Find ignores its search fields,
        /// Add throws, and Update skips copying the address onto itself.
        /// </summary>
        private readonly bool _isPreferredAddress;

        /// <summary>
        /// Control flags that steer Add and Update rather than name stored fields. UpdateFields
        /// skips them because ConvertFieldEnum has no case for them and would throw
        /// InvalidEnumArgumentException.
        /// </summary>
        private static readonly AddressFields[] SYSTEM_FIELDS = new AddressFields[]
        {
            AddressFields.ClearAllFields,
            AddressFields.CopyFromPreferredAddress,
            AddressFields.CopyPreferredAddressAttributes,
            AddressFields.CopyPreferredAddressPhones
        };

        public AddressManager(ILogger logger, RESession session, Wrappers.Constituent constituent, CConstitAddress preferred_address, bool is_preferred_address) : base(logger, session)
        {
            _constituent = constituent;
            _preferredAddress = preferred_address;
            _isPreferredAddress = is_preferred_address;
        }

        /// <summary>
        /// The copy runs first so that explicit field values written next override what was copied.
        /// Validate runs last so it sees the record with its attributes and phones in place.
        /// ClearAllFields has no effect here; only Update acts on it.
        /// </summary>
        public override CConstitAddress Add(AddressOperationData operation)
        {
            // An address can't be added in preferred mode, and this throws before any record is
            // created.
            if (_isPreferredAddress)
            {
                throw new NotSupportedException("Add operation is not supported");
            }

            Logger.LogInformation("Adding address");
            var address = _constituent.Addresses.Add();

            // The copy happens only when the flag is present and coerces to true; a missing, null
            // or empty value counts as false. Example: "" gives false, while the bool true
            // triggers a copy.
            if (operation.FieldValues.ContainsKey(AddressFields.CopyFromPreferredAddress) && CoerceToBoolean(operation.FieldValues[AddressFields.CopyFromPreferredAddress], false))
            {
                CopyAddress(_constituent, _preferredAddress, address, operation.FieldValues);
            }

            UpdateFields(address, operation.FieldValues);

            // A nested manager is built only when there is work for it, and it is bound to this
            // address's own attributes, so its operations run against this address alone.
            if (operation.Attributes.Any())
            {
                var attribute_manager = new AttributeManager(Logger, Session, address.Attributes);
                attribute_manager.ExecuteAll(operation.Attributes);
            }

            // Same pattern for phones, using AddressPhoneManager on this address's phone
            // collection.
            if (operation.Phones.Any())
            {
                var phone_manager = new AddressPhoneManager(Logger, Session, address.Phones);
                phone_manager.ExecuteAll(operation.Phones);
            }

            Logger.LogInformation("Validating address fields");
            address.Validate();
            return address;
        }

        /// <summary>
        /// In preferred mode the search fields are ignored and the preferred address is returned as
        /// is. Otherwise matching over every address of the constituent is left to FindMatchIn.
        /// </summary>
        public override CConstitAddress Find(Dictionary<AddressFields, object> search_fields)
        {
            if (_isPreferredAddress)
            {
                Logger.LogInformation("Found preferred address");
                return _preferredAddress;
            }

            Logger.LogInformation("Searching for address");
            return FindMatchIn(_constituent.Addresses.Cast<CConstitAddress>(), search_fields);
        }

        /// <summary>
        /// Steps run as copy, clear, write, attributes, phones, validate. The clear comes after any
        /// copy, so with both flags set the copied address fields are emptied before the supplied
        /// values are written; ClearAddressFields touches no attributes or phones.
        /// </summary>
        public override void Update(CConstitAddress item, AddressOperationData operation)
        {
            // Skipped in preferred mode, where the target would be the preferred address itself.
            if (_isPreferredAddress == false && operation.FieldValues.ContainsKey(AddressFields.CopyFromPreferredAddress) && CoerceToBoolean(operation.FieldValues[AddressFields.CopyFromPreferredAddress], false))
            {
                CopyAddress(_constituent, _preferredAddress, item, operation.FieldValues);
            }

            // Defaults to false, like the copy flag.
            if (operation.FieldValues.ContainsKey(AddressFields.ClearAllFields) && CoerceToBoolean(operation.FieldValues[AddressFields.ClearAllFields], false))
            {
                Logger.LogInformation("Clearing address fields");
                ClearAddressFields(item);
            }

            Logger.LogInformation("Updating address");
            UpdateFields(item, operation.FieldValues);

            if (operation.Attributes.Any())
            {
                var attribute_manager = new AttributeManager(Logger, Session, item.Attributes);
                attribute_manager.ExecuteAll(operation.Attributes);
            }

            if (operation.Phones.Any())
            {
                var phone_manager = new AddressPhoneManager(Logger, Session, item.Phones);
                phone_manager.ExecuteAll(operation.Phones);
            }

            Logger.LogInformation("Validating address fields");
            item.Validate();
        }

        /// <summary>
        /// Writes each supplied field and passes over the SYSTEM_FIELDS flags; an empty dictionary
        /// writes nothing.
        /// </summary>
        protected override void UpdateFields(CConstitAddress item, Dictionary<AddressFields, object> fields)
        {
            foreach (var field in fields)
            {
                if (SYSTEM_FIELDS.Contains(field.Key) == false)
                {
                    SetFieldValue(item, field.Key, field.Value);
                }
            }
        }

        public override void Delete(CConstitAddress item)
        {
            Logger.LogInformation("Deleting address");
            _constituent.Addresses.Remove(item, false);
        }

        protected override void SetFieldValue(CConstitAddress item, AddressFields field, object value)
        {
            // Logs each value at information level, so field contents appear in the log.
            Logger.LogInformation($"Setting address field: Name='{field}' Value='{value}'");
            // A field with no case in ConvertFieldEnum throws InvalidEnumArgumentException before
            // anything is written.
            item[ConvertFieldEnum(field)] = value;
        }

        protected override object GetFieldValue(CConstitAddress item, AddressFields field)
        {
            Logger.LogDebug($"Getting address field: Name='{field}'");
            return item[ConvertFieldEnum(field)];
        }

        /// <summary>
        /// Reads the two include flags from the same field values as the copy request; each
        /// defaults to true when absent, null or empty. The work is then handed to the constituent
        /// wrapper. Example: CopyPreferredAddressPhones = "" keeps include_phones true, while false
        /// turns it off.
        /// </summary>
        private void CopyAddress(Wrappers.Constituent constituent, CConstitAddress preferred_address, CConstitAddress address, Dictionary<AddressFields, object> field_values)
        {
            var include_attributes = true;
            var include_phones = true;

            if (field_values.ContainsKey(AddressFields.CopyPreferredAddressAttributes))
            {
                include_attributes = CoerceToBoolean(field_values[AddressFields.CopyPreferredAddressAttributes], true);
            }

            if (field_values.ContainsKey(AddressFields.CopyPreferredAddressPhones))
            {
                include_phones = CoerceToBoolean(field_values[AddressFields.CopyPreferredAddressPhones], true);
            }

            Logger.LogInformation($"Copying fields from preferred address: IncludeAttributes={include_attributes} IncludePhones={include_phones}");
            constituent.CopyAddress(preferred_address, address, include_attributes, include_phones);
        }

        /// <summary>
        /// Sets seventeen address fields to an empty string. The Preferred field, which
        /// ConvertFieldEnum also maps, is left unchanged.
        /// </summary>
        private void ClearAddressFields(CConstitAddress address)
        {
            address[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_ADDRESS_BLOCK] = "";
            address[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_CITY] = "";
            address[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_COUNTRY] = "";
            address[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_COUNTY] = "";
            address[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_DATE_FROM] = "";
            address[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_DATE_TO] = "";
            address[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_DPC] = "";
            address[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_DPBARCODE] = "";
            address[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_INFO_SOURCE] = "";
            address[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_LOT] = "";
            address[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_NZCITY] = "";
            address[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_POST_CODE] = "";
            address[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_REGION] = "";
            address[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_SENDMAIL] = "";
            address[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_STATE] = "";
            address[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_SUBURB] = "";
            address[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_TYPE] = "";
        }

        /// <summary>
        /// Turns a loosely typed flag into a bool. Null and empty strings fall back to
        /// default_value, a bool is returned as is, other strings go to
        /// StringConverter.ConvertToBoolean, and anything else goes to Convert.ToBoolean. There,
        /// for example, the int 0 gives false, 2 gives true, and a non-convertible object throws
        /// InvalidCastException.
        /// </summary>
        private static bool CoerceToBoolean(object value, bool default_value)
        {
            if (value != null)
            {
                if (value is bool)
                {
                    return (bool)value;
                }
                else if (value is string)
                {
                    var str = (string)value;
                    if (string.IsNullOrEmpty(str))
                    {
                        return default_value;
                    }
                    return StringConverter.ConvertToBoolean(str);
                }
                return Convert.ToBoolean(value);
            }
            return default_value;
        }

        /// <summary>
        /// Maps each stored AddressFields value to the API field it is read from and written to.
        /// The SYSTEM_FIELDS flags have no case and reach the throw.
        /// </summary>
        private static ECONSTIT_ADDRESSFields ConvertFieldEnum(AddressFields enum_value)
        {
            switch (enum_value)
            {
                case AddressFields.AddressBlock: return ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_ADDRESS_BLOCK;
                case AddressFields.City: return ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_CITY;
                case AddressFields.Country: return ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_COUNTRY;
                case AddressFields.County: return ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_COUNTY;
                case AddressFields.DateFrom: return ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_DATE_FROM;
                case AddressFields.DateTo: return ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_DATE_TO;
                case AddressFields.Dpc: return ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_DPC;
                case AddressFields.DpBarcode: return ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_DPBARCODE;
                case AddressFields.InfoSource: return ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_INFO_SOURCE;
                case AddressFields.Lot: return ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_LOT;
                case AddressFields.NzCity: return ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_NZCITY;
                case AddressFields.Preferred: return ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_PREFERRED;
                case AddressFields.PostCode: return ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_POST_CODE;
                case AddressFields.Region: return ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_REGION;
                case AddressFields.SendMail: return ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_SENDMAIL;
                case AddressFields.State: return ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_STATE;
                case AddressFields.Suburb: return ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_SUBURB;
                case AddressFields.Type: return ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_TYPE;
            }
            throw new System.ComponentModel.InvalidEnumArgumentException(nameof(enum_value), (int)enum_value, typeof(AddressFields));
        }
    }
}
