namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.GeneralLedger
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    [GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    [JsonObject(MemberSerialization.OptIn)]
    public class JournalEntry : INotifyPropertyChanged
    {
        private int? _journalEntryId;
        private JournalEntryTypeCode _typeCode;
        private int? _lineNumber;
        private string _accountNumber;
        private DateTime _postDate;
        private JournalEntryEncumbrance _encumbrance;
        private string _journal;
        private string _reference;
        private double _amount;
        private string _notes;
        private List<CustomField> _customFields;

        [JsonProperty("journal_entry_id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int? JournalEntryId
        {
            get { return _journalEntryId; }
            set
            {
                if (_journalEntryId != value)
                {
                    _journalEntryId = value;
                    RaisePropertyChanged("JournalEntryId");
                }
            }
        }

        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty("type_code", Required = Required.Always)]
        [Required]
        public JournalEntryTypeCode TypeCode
        {
            get { return _typeCode; }
            set
            {
                if (_typeCode != value)
                {
                    _typeCode = value;
                    RaisePropertyChanged("TypeCode");
                }
            }
        }

        [JsonProperty("line_number", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int? LineNumber
        {
            get { return _lineNumber; }
            set
            {
                if (_lineNumber != value)
                {
                    _lineNumber = value;
                    RaisePropertyChanged("LineNumber");
                }
            }
        }

        [JsonProperty("account_number", Required = Required.Always)]
        [Required]
        public string AccountNumber
        {
            get { return _accountNumber; }
            set
            {
                if (_accountNumber != value)
                {
                    _accountNumber = value;
                    RaisePropertyChanged("AccountNumber");
                }
            }
        }

        [JsonProperty("post_date", Required = Required.Always)]
        [Required]
        public DateTime PostDate
        {
            get { return _postDate; }
            set
            {
                if (_postDate != value)
                {
                    _postDate = value;
                    RaisePropertyChanged("PostDate");
                }
            }
        }

        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty("encumbrance", Required = Required.Always)]
        [Required]
        public JournalEntryEncumbrance Encumbrance
        {
            get { return _encumbrance; }
            set
            {
                if (_encumbrance != value)
                {
                    _encumbrance = value;
                    RaisePropertyChanged("Encumbrance");
                }
            }
        }

        [JsonProperty("journal", Required = Required.Always)]
        [Required]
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

        [JsonProperty("reference", Required = Required.Always)]
        [Required]
        public string Reference
        {
            get { return _reference; }
            set
            {
                if (_reference != value)
                {
                    _reference = value;
                    RaisePropertyChanged("Reference");
                }
            }
        }

        [JsonProperty("amount", Required = Required.Always)]
        public double Amount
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

        [JsonProperty("notes", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public string Notes
        {
            get { return _notes; }
            set
            {
                if (_notes != value)
                {
                    _notes = value;
                    RaisePropertyChanged("Notes");
                }
            }
        }

        private List<Distribution> _distributions = new List<Distribution>();

        [JsonProperty("distributions", Required = Required.Always)]
        [Required]
        public List<Distribution> Distributions
        {
            get { return _distributions; }
            set
            {
                if (_distributions != value)
                {
                    _distributions = value;
                    RaisePropertyChanged("Distributions");
                }
            }
        }

        [JsonProperty("custom_fields", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public List<CustomField> CustomFields
        {
            get { return _customFields; }
            set
            {
                if (_customFields != value)
                {
                    _customFields = value;
                    RaisePropertyChanged("CustomFields");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        public static JournalEntry FromJson(string data)
        {
            return JsonConvert.DeserializeObject<JournalEntry>(data);
        }

        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
