/*
 * Adds, finds, updates and removes the phones of one address, working only on the phone collection
 * its creator passes in, such as AddressManager does for a single address. Add creates a phone
 * through the collection and then writes the supplied fields, while Update only writes fields.
 * Reads and writes go through ConvertFieldEnum, which maps each AddressPhoneFields value to the
 * API's phone field and throws InvalidEnumArgumentException for any value it doesn't list.
 */
using System.Linq;
using BBREAPI7;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [System.Reflection.Obfuscation(Exclude = true)]
    internal class AddressPhoneManager : ManagerBase<CConstitAddressPhone, AddressPhoneOperationData, AddressPhoneFields>
    {
        /// <summary>
        /// The one collection that every operation here works on.
        /// </summary>
        private readonly CConstitAddressPhones _phones;

        public AddressPhoneManager(ILogger logger, RESession session, CConstitAddressPhones phones) : base(logger, session)
        {
            _phones = phones;
        }

        public override CConstitAddressPhone Add(AddressPhoneOperationData operation)
        {
            Logger.LogInformation("Adding address phone");
            // The phone is created in the collection first, then filled from the operation's field
            // values.
            var phone = _phones.Add();
            UpdateFields(phone, operation.FieldValues);
            return phone;
        }

        public override CConstitAddressPhone Find(System.Collections.Generic.Dictionary<AddressPhoneFields, object> search_fields)
        {
            Logger.LogInformation("Searching for address phone");
            // Matching is left to FindMatchIn over every phone in the collection.
            return FindMatchIn(_phones.Cast<CConstitAddressPhone>(), search_fields);
        }

        public override void Update(CConstitAddressPhone item, AddressPhoneOperationData operation)
        {
            Logger.LogInformation("Updating address phone");
            UpdateFields(item, operation.FieldValues);
        }

        public override void Delete(CConstitAddressPhone item)
        {
            Logger.LogInformation("Deleting address phone");
            _phones.Remove(item);
        }

        protected override void SetFieldValue(CConstitAddressPhone item, AddressPhoneFields field, object value)
        {
            Logger.LogInformation($"Setting address phone field: Name='{field}' Value='{value}'");
            // An unmapped field throws before any write takes place.
            item[ConvertFieldEnum(field)] = value;
        }

        protected override object GetFieldValue(CConstitAddressPhone item, AddressPhoneFields field)
        {
            Logger.LogDebug($"Getting address phone field: Name='{field}'");
            return item[ConvertFieldEnum(field)];
        }

        /// <summary>
        /// Seven connector names map one to one onto API phone fields; DoNotContact is stored in
        /// the do-not-call field.
        /// </summary>
        private static ECONSTIT_ADDRESS_PHONEFields ConvertFieldEnum(AddressPhoneFields enum_value)
        {
            switch (enum_value)
            {
                case AddressPhoneFields.CannotBeShared: return ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_CANNOTBESHARED;
                case AddressPhoneFields.DoNotContact: return ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_DO_NOT_CALL;
                case AddressPhoneFields.DoNotShare: return ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_DONOTSHARE;
                case AddressPhoneFields.Number: return ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_NUM;
                case AddressPhoneFields.PhoneType: return ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_PHONETYPE;
                case AddressPhoneFields.ShareStatus: return ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_SHARESTATUS;
                case AddressPhoneFields.TextMessage: return ECONSTIT_ADDRESS_PHONEFields.CONSTIT_ADDRESS_PHONES_fld_TEXT_MSG;
            }
            throw new System.ComponentModel.InvalidEnumArgumentException(nameof(enum_value), (int)enum_value, typeof(AddressPhoneFields));
        }
    }
}
