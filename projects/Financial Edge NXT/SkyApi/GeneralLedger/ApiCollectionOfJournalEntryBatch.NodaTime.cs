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
    public class ApiCollectionOfJournalEntryBatch : INotifyPropertyChanged
    {
        private int? _count;
        private List<JournalEntryBatch> _value;

        [JsonProperty("count", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int? Count
        {
            get { return _count; }
            set
            {
                if (_count != value)
                {
                    _count = value;
                    RaisePropertyChanged("Count");
                }
            }
        }

        [JsonProperty("value", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public List<JournalEntryBatch> Value
        {
            get { return _value; }
            set
            {
                if (_value != value)
                {
                    _value = value;
                    RaisePropertyChanged("Value");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        public static ApiCollectionOfJournalEntryBatch FromJson(string data)
        {
            return JsonConvert.DeserializeObject<ApiCollectionOfJournalEntryBatch>(data);
        }

        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
