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
    public class JournalEntryBatch : INotifyPropertyChanged
    {
        private int? _batchId;
        private string _uiBatchId;
        private string _description;
        private JournalEntryBatchBatchStatus _batchStatus;
        private bool? _createInterfundSets;
        private bool? _createBankAccountAdjustments;
        private List<JournalEntry> _journalEntries;
        private DateTime? _dateAdded;
        private string _addedBy;
        private DateTime? _dateModified;
        private string _modifiedBy;

        [JsonProperty("batch_id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int? BatchId
        {
            get { return _batchId; }
            set
            {
                if (_batchId != value)
                {
                    _batchId = value;
                    RaisePropertyChanged("BatchId");
                }
            }
        }

        [JsonProperty("ui_batch_id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public string UiBatchId
        {
            get { return _uiBatchId; }
            set
            {
                if (_uiBatchId != value)
                {
                    _uiBatchId = value;
                    RaisePropertyChanged("UiBatchId");
                }
            }
        }

        [JsonProperty("description", Required = Required.Always)]
        [Required]
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    RaisePropertyChanged("Description");
                }
            }
        }

        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty("batch_status", Required = Required.Always)]
        [Required]
        public JournalEntryBatchBatchStatus BatchStatus
        {
            get { return _batchStatus; }
            set
            {
                if (_batchStatus != value)
                {
                    _batchStatus = value;
                    RaisePropertyChanged("BatchStatus");
                }
            }
        }

        [JsonProperty("create_interfund_sets", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool? CreateInterfundSets
        {
            get { return _createInterfundSets; }
            set
            {
                if (_createInterfundSets != value)
                {
                    _createInterfundSets = value;
                    RaisePropertyChanged("CreateInterfundSets");
                }
            }
        }

        [JsonProperty("create_bank_account_adjustments", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool? CreateBankAccountAdjustments
        {
            get { return _createBankAccountAdjustments; }
            set
            {
                if (_createBankAccountAdjustments != value)
                {
                    _createBankAccountAdjustments = value;
                    RaisePropertyChanged("CreateBankAccountAdjustments");
                }
            }
        }

        [JsonProperty("journal_entries", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public List<JournalEntry> JournalEntries
        {
            get { return _journalEntries; }
            set
            {
                if (_journalEntries != value)
                {
                    _journalEntries = value;
                    RaisePropertyChanged("JournalEntries");
                }
            }
        }

        [JsonProperty("date_added", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? DateAdded
        {
            get { return _dateAdded; }
            set
            {
                if (_dateAdded != value)
                {
                    _dateAdded = value;
                    RaisePropertyChanged("DateAdded");
                }
            }
        }

        [JsonProperty("added_by", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public string AddedBy
        {
            get { return _addedBy; }
            set
            {
                if (_addedBy != value)
                {
                    _addedBy = value;
                    RaisePropertyChanged("AddedBy");
                }
            }
        }

        [JsonProperty("date_modified", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? DateModified
        {
            get { return _dateModified; }
            set
            {
                if (_dateModified != value)
                {
                    _dateModified = value;
                    RaisePropertyChanged("DateModified");
                }
            }
        }

        [JsonProperty("modified_by", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public string ModifiedBy
        {
            get { return _modifiedBy; }
            set
            {
                if (_modifiedBy != value)
                {
                    _modifiedBy = value;
                    RaisePropertyChanged("ModifiedBy");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        public static JournalEntryBatch FromJson(string data)
        {
            return JsonConvert.DeserializeObject<JournalEntryBatch>(data);
        }

        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
