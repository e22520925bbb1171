using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable {
    /// <summary>
    /// The collection of objects in an API response.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    [JsonObject(MemberSerialization.OptIn)]
    public class ApiCollectionOfVendorSummary : INotifyPropertyChanged
    {
        private int? _count;
        private System.Collections.Generic.List<VendorSummary> _value;

        /// <summary>
        /// Indicates the number of objects in an API response.
        /// </summary>
        [JsonProperty("count", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Count
        {
            get
            {
                return _count;
            }
            set
            {
                if (_count != value)
                {
                    _count = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// The array represents the list of objects in an API response.
        /// </summary>
        [JsonProperty("value", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<VendorSummary> Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (_value != value)
                {
                    _value = value;
                    RaisePropertyChanged();
                }
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static ApiCollectionOfVendorSummary FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ApiCollectionOfVendorSummary>(data);
        }

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
