namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.GeneralLedger
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    [GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    [JsonObject(MemberSerialization.OptIn)]
    public class JournalCode : INotifyPropertyChanged
    {
        private int? _journalCodeId;
        private string _code;
        private string _journal;

        [JsonProperty("journal_code_id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int? JournalCodeId
        {
            get { return _journalCodeId; }
            set
            {
                if (_journalCodeId != value)
                {
                    _journalCodeId = value;
                    RaisePropertyChanged("JournalCodeId");
                }
            }
        }

        [JsonProperty("code", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public string Code
        {
            get { return _code; }
            set
            {
                if (_code != value)
                {
                    _code = value;
                    RaisePropertyChanged("Code");
                }
            }
        }

        [JsonProperty("journal", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public string Journal
        {
            get { return _journal; }
            set
            {
                if (_journal != value)
                {
                    _journal = value;
                    RaisePropertyChanged("Journal");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        public static JournalCode FromJson(string data)
        {
            return JsonConvert.DeserializeObject<JournalCode>(data);
        }

        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
