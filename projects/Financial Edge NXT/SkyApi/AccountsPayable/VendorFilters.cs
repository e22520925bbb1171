using System.Collections.Concurrent;
using System.ComponentModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable {
    /// <summary>
    /// The filters to qualify a vendor.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    [JsonObject(MemberSerialization.OptIn)]
    public class VendorFilters : INotifyPropertyChanged
    {
        private int? _offset;
        private int? _limit;
        private string _vendorName;
        private VendorFiltersStatus? _status;
        private string _uiVendorId;

        /// <summary>
        /// Offset is the number of records to skip before returning.
        /// Offset of 25 will skip first 25 records in response, and displays next 25 records.
        /// </summary>
        [JsonProperty("offset", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Offset
        {
            get
            {
                return _offset;
            }
            set
            {
                if (_offset != value)
                {
                    _offset = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Limit is the maximum number of records to return in response.
        /// Example: Limit = 25 will returns 25 records.
        /// </summary>
        [JsonProperty("limit", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Limit
        {
            get
            {
                return _limit;
            }
            set
            {
                if (_limit != value)
                {
                    _limit = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Partial name or full name of the vendor.
        /// </summary>
        [JsonProperty("vendor_name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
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
        /// A = Active, M = Must Pay, H = Hold, X = Inactive.
        /// </summary>
        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public VendorFiltersStatus? Status
        {
            get
            {
                return _status;
            }
            set
            {
                if (_status != value)
                {
                    _status = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Vendor's id that UI displays to users. It is customer assigned vendor id.
        /// </summary>
        [JsonProperty("ui_vendor_id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UiVendorId
        {
            get
            {
                return _uiVendorId;
            }
            set
            {
                if (_uiVendorId != value)
                {
                    _uiVendorId = value;
                    RaisePropertyChanged();
                }
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static VendorFilters FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<VendorFilters>(data);
        }

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
