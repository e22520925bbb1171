using System.Collections.Concurrent;
using System.ComponentModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable {
    /// <summary>
    /// The summary of a vendor.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    [JsonObject(MemberSerialization.OptIn)]
    public class VendorSummary : INotifyPropertyChanged
    {
        private int? _vendorId;
        private string _vendorName;
        private double? _balanceDue;
        private string _uiDefinedId;
        private string _customerNumber;
        private VendorSummaryVendorStatus? _vendorStatus;
        private bool? _issue1099S;
        private VendorAddress _primaryAddress;
        private VendorSummaryPaymentMethod? _paymentMethod;

        /// <summary>
        /// Vendor Id is system generated vendor Id.
        /// </summary>
        [JsonProperty("vendor_id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? VendorId
        {
            get
            {
                return _vendorId;
            }
            set
            {
                if (_vendorId != value)
                {
                    _vendorId = value;
                    RaisePropertyChanged();
                }
            }
        }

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
        /// Vendor's amount that needs to be paid off to the orginization.
        /// </summary>
        [JsonProperty("balance_due", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? BalanceDue
        {
            get
            {
                return _balanceDue;
            }
            set
            {
                if (_balanceDue != value)
                {
                    _balanceDue = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Vendor's id that UI displays to users. It is customer assigned vendor id.
        /// </summary>
        [JsonProperty("ui_defined_id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UiDefinedId
        {
            get
            {
                return _uiDefinedId;
            }
            set
            {
                if (_uiDefinedId != value)
                {
                    _uiDefinedId = value;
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
        public VendorSummaryVendorStatus? VendorStatus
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
        /// The primary address of a vendor.
        /// A vendor must have only one primary address.
        /// </summary>
        [JsonProperty("primary_address", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public VendorAddress PrimaryAddress
        {
            get
            {
                return _primaryAddress;
            }
            set
            {
                if (_primaryAddress != value)
                {
                    _primaryAddress = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// ACH = Automated Clearing House. NONE = No Payment Method. Other supported payment method includes Check and Check with Remittance.
        /// </summary>
        [JsonProperty("payment_method", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public VendorSummaryPaymentMethod? PaymentMethod
        {
            get
            {
                return _paymentMethod;
            }
            set
            {
                if (_paymentMethod != value)
                {
                    _paymentMethod = value;
                    RaisePropertyChanged();
                }
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static VendorSummary FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<VendorSummary>(data);
        }

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
