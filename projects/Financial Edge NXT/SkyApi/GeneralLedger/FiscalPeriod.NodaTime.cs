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
    public class FiscalPeriod : INotifyPropertyChanged
    {
        private int? _fiscalPeriodId;
        private DateTime? _startDate;
        private DateTime? _endDate;
        private int? _sequence;
        private bool? _closed;

        [JsonProperty("fiscal_period_id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int? FiscalPeriodId
        {
            get { return _fiscalPeriodId; }
            set
            {
                if (_fiscalPeriodId != value)
                {
                    _fiscalPeriodId = value;
                    RaisePropertyChanged("FiscalPeriodId");
                }
            }
        }

        [JsonProperty("start_date", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? StartDate
        {
            get { return _startDate; }
            set
            {
                if (_startDate != value)
                {
                    _startDate = value;
                    RaisePropertyChanged("StartDate");
                }
            }
        }

        [JsonProperty("end_date", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? EndDate
        {
            get { return _endDate; }
            set
            {
                if (_endDate != value)
                {
                    _endDate = value;
                    RaisePropertyChanged("EndDate");
                }
            }
        }

        [JsonProperty("sequence", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int? Sequence
        {
            get { return _sequence; }
            set
            {
                if (_sequence != value)
                {
                    _sequence = value;
                    RaisePropertyChanged("Sequence");
                }
            }
        }

        [JsonProperty("closed", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Closed
        {
            get { return _closed; }
            set
            {
                if (_closed != value)
                {
                    _closed = value;
                    RaisePropertyChanged("Closed");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        public static FiscalPeriod FromJson(string data)
        {
            return JsonConvert.DeserializeObject<FiscalPeriod>(data);
        }

        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
