using System.Collections.Concurrent;
using System.ComponentModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable {
    /// <summary>
    /// The optional contact methods can be added to the primary address of a vendor.
    /// The contact methods can be added as a list of contact methods that will apply to that vendor's address.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    [JsonObject(MemberSerialization.OptIn)]
    public class AddressContactMethod : INotifyPropertyChanged
    {
        private int? _contactMethodId;
        private AddressContactMethodContactType _contactType;
        private string _contactInfo;

        /// <summary>
        /// Contact Method Id is system generated.
        /// </summary>
        [JsonProperty("contact_method_id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ContactMethodId
        {
            get
            {
                return _contactMethodId;
            }
            set
            {
                if (_contactMethodId != value)
                {
                    _contactMethodId = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Four types of contact information in this field: email, phone, web page (HTTPS only), or a fax number.
        /// </summary>
        [JsonProperty("contact_type", Required = Required.DisallowNull)]
        [System.ComponentModel.DataAnnotations.Required]
        [JsonConverter(typeof(StringEnumConverter))]
        public AddressContactMethodContactType ContactType
        {
            get
            {
                return _contactType;
            }
            set
            {
                if (_contactType != value)
                {
                    _contactType = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Explicit information of a given contact type.
        /// </summary>
        [JsonProperty("contact_info", Required = Required.DisallowNull)]
        [System.ComponentModel.DataAnnotations.Required]
        public string ContactInfo
        {
            get
            {
                return _contactInfo;
            }
            set
            {
                if (_contactInfo != value)
                {
                    _contactInfo = value;
                    RaisePropertyChanged();
                }
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static AddressContactMethod FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<AddressContactMethod>(data);
        }

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
