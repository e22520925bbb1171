/*
 * Holds a custom field value that is an address, converting between the API's Address and the
 * stored visible address through InternalHelper. Its GetRPMObjectType result is the key
 * BaseValue.APIValues uses to pick this class for stored address values.
 */
using System;

using BriteVex.CustomFields.CustomFieldValues;
using BriteVex.Helpers;
using ConveyanceLink.Core.CustomProperties.Values.Address;
using BriteVex;
using ConveyanceLink.Core;

namespace BriteVex.CustomFields.CustomFieldValues
{
    public class AddressValue : BaseValue
    {
        private Address FAddress = new Address();

        public AddressValue()
            : base()
        {
        }

        public Address Address
        {
            get
            {
                return FAddress;
            }
            set
            {
                if (value != FAddress)
                {
                    FAddress = value;
                    OnPropertyChanged("Address");
                }
            }
        }

        /// <summary>
        /// Value here is the address variant from the imported Values.Address namespace, which is
        /// the key that maps stored address values to this class.
        /// </summary>
        internal override Type GetRPMObjectType()
        {
            return typeof(Value);
        }

        internal override void LoadRPMStoredObject(BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);

            this.Address = InternalHelper.RPMVisibleAddressToAPIAddress(((Value)rpmObject).AddressVisibleAddress, connection);
        }

        internal override void Save(Connection connection)
        {
            base.Save(connection);
        }

        internal override void UpdateRPMValue(ConveyanceLink.Core.CustomProperties.Values.Value rpmValue, Connection connection)
        {
            base.UpdateRPMValue(rpmValue, connection);

            // A new visible address is built and set only when the helper finds the two addresses
            // differ, so an unchanged address is left as it is.
            if (!InternalHelper.APIAddressEqualsRPMVisibleAddress(this.Address, ((Value)rpmValue).AddressVisibleAddress))
            {
                ((Value)rpmValue).SetVisibleAddress(InternalHelper.APIAddressToRPMVisibleAddress(this.Address, connection));
            }
        }

        /// <summary>
        /// Displays the address's own DisplayName.
        /// </summary>
        public override string ToString()
        {
            return this.Address.DisplayName;
        }
    }
}
