namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.GeneralLedger
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    [GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    [JsonObject(MemberSerialization.OptIn)]
    public class Distribution : INotifyPropertyChanged
    {
        private int? _distributionId;
        private string _uiProjectId;
        private string _accountClass;
        private double? _amount;
        private double? _percent;

        [JsonProperty("distribution_id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int? DistributionId
        {
            get { return _distributionId; }
            set
            {
                if (_distributionId != value)
                {
                    _distributionId = value;
                    RaisePropertyChanged("DistributionId");
                }
            }
        }

        [JsonProperty("ui_project_id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public string UiProjectId
        {
            get { return _uiProjectId; }
            set
            {
                if (_uiProjectId != value)
                {
                    _uiProjectId = value;
                    RaisePropertyChanged("UiProjectId");
                }
            }
        }

        [JsonProperty("account_class", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public string AccountClass
        {
            get { return _accountClass; }
            set
            {
                if (_accountClass != value)
                {
                    _accountClass = value;
                    RaisePropertyChanged("AccountClass");
                }
            }
        }

        private List<TransactionCodeValue> _transactionCodeValues = new List<TransactionCodeValue>();

        [JsonProperty("transaction_code_values", Required = Required.Always)]
        [Required]
        public List<TransactionCodeValue> TransactionCodeValues
        {
            get { return _transactionCodeValues; }
            set
            {
                if (_transactionCodeValues != value)
                {
                    _transactionCodeValues = value;
                    RaisePropertyChanged("TransactionCodeValues");
                }
            }
        }

        [JsonProperty("amount", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double? Amount
        {
            get { return _amount; }
            set
            {
                if (_amount != value)
                {
                    _amount = value;
                    RaisePropertyChanged("Amount");
                }
            }
        }

        [JsonProperty("percent", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double? Percent
        {
            get { return _percent; }
            set
            {
                if (_percent != value)
                {
                    _percent = value;
                    RaisePropertyChanged("Percent");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        public static Distribution FromJson(string data)
        {
            return JsonConvert.DeserializeObject<Distribution>(data);
        }

        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
