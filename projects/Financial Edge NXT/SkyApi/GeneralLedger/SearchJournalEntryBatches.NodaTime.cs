namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.GeneralLedger
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    [GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    [JsonObject(MemberSerialization.OptIn)]
    public class SearchJournalEntryBatches : INotifyPropertyChanged
    {
        private int? _offset;
        private int? _limit;
        private string _status;
        private DateTime? _lastModified;

        [JsonProperty("offset", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int? Offset
        {
            get { return _offset; }
            set
            {
                if (_offset != value)
                {
                    _offset = value;
                    RaisePropertyChanged("Offset");
                }
            }
        }

        [JsonProperty("limit", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int? Limit
        {
            get { return _limit; }
            set
            {
                if (_limit != value)
                {
                    _limit = value;
                    RaisePropertyChanged("Limit");
                }
            }
        }

        [JsonProperty("status", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public string Status
        {
            get { return _status; }
            set
            {
                if (_status != value)
                {
                    _status = value;
                    RaisePropertyChanged("Status");
                }
            }
        }

        [JsonProperty("last_modified", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? LastModified
        {
            get { return _lastModified; }
            set
            {
                if (_lastModified != value)
                {
                    _lastModified = value;
                    RaisePropertyChanged("LastModified");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        public static SearchJournalEntryBatches FromJson(string data)
        {
            return JsonConvert.DeserializeObject<SearchJournalEntryBatches>(data);
        }

        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
