using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable {
    /// <summary>
    /// The vendor's address that represents Mailing or Location Address.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    [JsonObject(MemberSerialization.OptIn)]
    public class VendorAddress : INotifyPropertyChanged
    {
        private int? _addressId;
        private string _description;
        private string _country;
        private string _city;
        private string _county;
        private string _state;
        private string _postal;
        private string _addressLine;
        private bool? _isPrimary;
        private bool? _isInvoices;
        private bool? _isPos;
        private bool? _is1099;
        private VendorAddressTitle? _title;
        private string _firstName;
        private string _middleName;
        private string _lastName;
        private VendorAddressSuffix? _suffix;
        private string _position;
        private System.Collections.Generic.List<AddressContactMethod> _addressContactMethods;

        /// <summary>
        /// Address Id is system generated.
        /// </summary>
        [JsonProperty("address_id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? AddressId
        {
            get
            {
                return _addressId;
            }
            set
            {
                if (_addressId != value)
                {
                    _addressId = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Description of a vendor address that distinguishes bewteen location and mailing address.
        /// </summary>
        [JsonProperty("description", Required = Required.DisallowNull)]
        [System.ComponentModel.DataAnnotations.Required]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// * Depending on the country selected, validations as follows:
        /// (1) if the country is United States of America, State, City, County and Postal code are validated
        /// (2) if the country is other than United States of America, City and State are validated.
        /// </summary>
        [JsonProperty("country", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Country
        {
            get
            {
                return _country;
            }
            set
            {
                if (_country != value)
                {
                    _country = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Name of the city.
        /// </summary>
        [JsonProperty("city", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string City
        {
            get
            {
                return _city;
            }
            set
            {
                if (_city != value)
                {
                    _city = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Name of the county.
        /// </summary>
        [JsonProperty("county", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string County
        {
            get
            {
                return _county;
            }
            set
            {
                if (_county != value)
                {
                    _county = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Name of the state.
        /// </summary>
        [JsonProperty("state", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string State
        {
            get
            {
                return _state;
            }
            set
            {
                if (_state != value)
                {
                    _state = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Postal code.
        /// </summary>
        [JsonProperty("postal", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Postal
        {
            get
            {
                return _postal;
            }
            set
            {
                if (_postal != value)
                {
                    _postal = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// PO Box, Apartment, Street name.
        /// </summary>
        [JsonProperty("address_line", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AddressLine
        {
            get
            {
                return _addressLine;
            }
            set
            {
                if (_addressLine != value)
                {
                    _addressLine = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// True = Primary Address, False = Not primary Address.
        /// Note: vendor must contain only one Primary address.
        /// </summary>
        [JsonProperty("is_primary", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsPrimary
        {
            get
            {
                return _isPrimary;
            }
            set
            {
                if (_isPrimary != value)
                {
                    _isPrimary = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// True = Invoice Address. False = Not invoice address.
        /// Note: Vendor address can be primary and an invoice address at the same time.
        /// </summary>
        [JsonProperty("is_invoices", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsInvoices
        {
            get
            {
                return _isInvoices;
            }
            set
            {
                if (_isInvoices != value)
                {
                    _isInvoices = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// True = Point of Sale, False = Not Point of Sale. This field is used for international country that is non-EU.
        /// The purchasse place where a sale transcation is complete. This field allows to determine whether to charge sales tax and how much to charge.
        /// </summary>
        [JsonProperty("is_pos", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsPos
        {
            get
            {
                return _isPos;
            }
            set
            {
                if (_isPos != value)
                {
                    _isPos = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Is it applied for 1099?
        /// </summary>
        [JsonProperty("is_1099", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Is1099
        {
            get
            {
                return _is1099;
            }
            set
            {
                if (_is1099 != value)
                {
                    _is1099 = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Mr. = Mister, Ms. = Miss, Mrs. = Mistress.
        /// </summary>
        [JsonProperty("title", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public VendorAddressTitle? Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (_title != value)
                {
                    _title = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// The first name of a vendor to whom to send mail.
        /// </summary>
        [JsonProperty("first_name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                if (_firstName != value)
                {
                    _firstName = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// The middle name of a vendor to whom to send mail.
        /// </summary>
        [JsonProperty("middle_name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string MiddleName
        {
            get
            {
                return _middleName;
            }
            set
            {
                if (_middleName != value)
                {
                    _middleName = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// The last name of a vendor to whom to send mail.
        /// </summary>
        [JsonProperty("last_name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                if (_lastName != value)
                {
                    _lastName = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// The suffix of a vendor to whom to send mail.
        /// </summary>
        [JsonProperty("suffix", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public VendorAddressSuffix? Suffix
        {
            get
            {
                return _suffix;
            }
            set
            {
                if (_suffix != value)
                {
                    _suffix = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// The postion of a vendor to whom to send mail.
        /// </summary>
        [JsonProperty("position", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Position
        {
            get
            {
                return _position;
            }
            set
            {
                if (_position != value)
                {
                    _position = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Vendor's optional contact methods that can be added to the vendor contact's address.
        /// Possible contact types - Email, Phone, Fax, Webpage.
        /// </summary>
        [JsonProperty("address_contact_methods", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<AddressContactMethod> AddressContactMethods
        {
            get
            {
                return _addressContactMethods;
            }
            set
            {
                if (_addressContactMethods != value)
                {
                    _addressContactMethods = value;
                    RaisePropertyChanged();
                }
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static VendorAddress FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<VendorAddress>(data);
        }

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
