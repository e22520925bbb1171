using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable {
    /// <summary>
    /// The attributes of a vendor.
    /// Vendor's information contains vendor name, vendor type, customer assigned number, vendor status, issue 1099s, vendor address(s), payment default, and custom fields.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    [JsonObject(MemberSerialization.OptIn)]
    public class CreateVendor : INotifyPropertyChanged
    {
        private string _vendorName;
        private CreateVendorVendorType? _vendorType;
        private string _customerNumber;
        private CreateVendorVendorStatus? _vendorStatus;
        private bool? _issue1099S;
        private System.Collections.Generic.List<VendorAddress> _address;
        private VendorPaymentDefault _vendorPaymentDefault;
        private System.Collections.Generic.List<CreateCustomField> _customFields;

        /// <summary>
        /// Name of a vendor.
        /// </summary>
        [JsonProperty("vendor_name", Required = Required.DisallowNull)]
        [System.ComponentModel.DataAnnotations.Required]
        public string VendorName
        {
            get
            {
                return _vendorName;
            }
            set
            {
                if (_vendorName != value)
                {
                    _vendorName = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// The classification of a vendor.
        /// </summary>
        [JsonProperty("vendor_type", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public CreateVendorVendorType? VendorType
        {
            get
            {
                return _vendorType;
            }
            set
            {
                if (_vendorType != value)
                {
                    _vendorType = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Customer number allows finding a vendor easier.
        /// </summary>
        [JsonProperty("customer_number", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CustomerNumber
        {
            get
            {
                return _customerNumber;
            }
            set
            {
                if (_customerNumber != value)
                {
                    _customerNumber = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// A = Active, M = Must Pay, H = Hold, X = Inactive.
        /// </summary>
        [JsonProperty("vendor_status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public CreateVendorVendorStatus? VendorStatus
        {
            get
            {
                return _vendorStatus;
            }
            set
            {
                if (_vendorStatus != value)
                {
                    _vendorStatus = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// True = 1099s is issued, False = 1099s is not issued.
        /// </summary>
        [JsonProperty("issue_1099s", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Issue1099S
        {
            get
            {
                return _issue1099S;
            }
            set
            {
                if (_issue1099S != value)
                {
                    _issue1099S = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Vendor's addresses.
        /// At least one address is required.
        /// </summary>
        [JsonProperty("address", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<VendorAddress> Address
        {
            get
            {
                return _address;
            }
            set
            {
                if (_address != value)
                {
                    _address = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Payment default value is the default value that is defined under Vendor Maintenance -&gt; Payment Default.
        /// </summary>
        [JsonProperty("vendor_payment_default", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public VendorPaymentDefault VendorPaymentDefault
        {
            get
            {
                return _vendorPaymentDefault;
            }
            set
            {
                if (_vendorPaymentDefault != value)
                {
                    _vendorPaymentDefault = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Custom fields are special foelds that are created from the Add-in bar. They are used to track information on the vendor that is not provided by standard fields.
        /// </summary>
        [JsonProperty("custom_fields", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<CreateCustomField> CustomFields
        {
            get
            {
                return _customFields;
            }
            set
            {
                if (_customFields != value)
                {
                    _customFields = value;
                    RaisePropertyChanged();
                }
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static CreateVendor FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CreateVendor>(data);
        }

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
