namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.GeneralLedger
{
    #pragma warning disable // Disable all warnings
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "7.6.6221.22528")]
	[Newtonsoft.Json.JsonObjectAttribute(Newtonsoft.Json.MemberSerialization.OptIn)]
    public class TransactionDistribution : System.ComponentModel.INotifyPropertyChanged
    {
        private int? _transactionId;
        private double? _transactionAmount;
        private int? _distributionId;
        private int? _batchId;
        private double? _distributionAmount;
        private string _accountNumber;
        private string _accountClass;
        private string _uiProjectId;
        private System.DateTime? _postDate;
        private TransactionDistributionTypeCode? _typeCode;
        private string _reference;
        private string _journal;
        private string _encumbrance;
        private System.DateTime? _dateAdded;
        private string _addedBy;
        private System.DateTime? _dateModified;
        private string _modifiedBy;


        [Newtonsoft.Json.JsonPropertyAttribute("transaction_id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? TransactionId
        {
            get { return _transactionId;}
            set
            {
                if (_transactionId != value)
                {
                    _transactionId = value;
                    RaisePropertyChanged("TransactionId");
                }
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("transaction_amount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? TransactionAmount
        {
            get { return _transactionAmount;}
            set
            {
                if (_transactionAmount != value)
                {
                    _transactionAmount = value;
                    RaisePropertyChanged("TransactionAmount");
                }
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("distribution_id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? DistributionId
        {
            get { return _distributionId;}
            set
            {
                if (_distributionId != value)
                {
                    _distributionId = value;
                    RaisePropertyChanged("DistributionId");
                }
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("batch_id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? BatchId
        {
            get { return _batchId;}
            set
            {
                if (_batchId != value)
                {
                    _batchId = value;
                    RaisePropertyChanged("BatchId");
                }
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("distribution_amount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? DistributionAmount
        {
            get { return _distributionAmount;}
            set
            {
                if (_distributionAmount != value)
                {
                    _distributionAmount = value;
                    RaisePropertyChanged("DistributionAmount");
                }
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("account_number", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AccountNumber
        {
            get { return _accountNumber;}
            set 
            {
                if (_accountNumber != value)
                {
                    _accountNumber = value;
                    RaisePropertyChanged("AccountNumber");
                }
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("account_class", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AccountClass
        {
            get { return _accountClass;}
            set 
            {
                if (_accountClass != value)
                {
                    _accountClass = value;
                    RaisePropertyChanged("AccountClass");
                }
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("ui_project_id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UiProjectId
        {
            get { return _uiProjectId;}
            set 
            {
                if (_uiProjectId != value)
                {
                    _uiProjectId = value;
                    RaisePropertyChanged("UiProjectId");
                }
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("post_date", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? PostDate
        {
            get { return _postDate;}
            set
            {
                if (_postDate != value)
                {
                    _postDate = value;
                    RaisePropertyChanged("PostDate");
                }
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("type_code", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public TransactionDistributionTypeCode? TypeCode
        {
            get { return _typeCode;}
            set
            {
                if (_typeCode != value)
                {
                    _typeCode = value;
                    RaisePropertyChanged("TypeCode");
                }
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("reference", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Reference
        {
            get { return _reference;}
            set 
            {
                if (_reference != value)
                {
                    _reference = value;
                    RaisePropertyChanged("Reference");
                }
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("journal", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Journal
        {
            get { return _journal;}
            set 
            {
                if (_journal != value)
                {
                    _journal = value;
                    RaisePropertyChanged("Journal");
                }
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("encumbrance", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Encumbrance
        {
            get { return _encumbrance;}
            set 
            {
                if (_encumbrance != value)
                {
                    _encumbrance = value;
                    RaisePropertyChanged("Encumbrance");
                }
            }
        }

        private System.Collections.Generic.List<TransactionCodeValue> _transactionCodeValues = new System.Collections.Generic.List<TransactionCodeValue>();

        [Newtonsoft.Json.JsonPropertyAttribute("transaction_code_values", Required = Newtonsoft.Json.Required.DisallowNull)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.List<TransactionCodeValue> TransactionCodeValues
        {
            get { return _transactionCodeValues;}
            set 
            {
                if (_transactionCodeValues != value)
                {
                    _transactionCodeValues = value;
                    RaisePropertyChanged("TransactionCodeValues");
                }
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("date_added", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? DateAdded
        {
            get { return _dateAdded;}
            set
            {
                if (_dateAdded != value)
                {
                    _dateAdded = value;
                    RaisePropertyChanged("DateAdded");
                }
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("added_by", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AddedBy
        {
            get { return _addedBy;}
            set 
            {
                if (_addedBy != value)
                {
                    _addedBy = value;
                    RaisePropertyChanged("AddedBy");
                }
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("date_modified", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime? DateModified
        {
            get { return _dateModified;}
            set
            {
                if (_dateModified != value)
                {
                    _dateModified = value;
                    RaisePropertyChanged("DateModified");
                }
            }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("modified_by", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ModifiedBy
        {
            get { return _modifiedBy;}
            set 
            {
                if (_modifiedBy != value)
                {
                    _modifiedBy = value;
                    RaisePropertyChanged("ModifiedBy");
                }
            }
        }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    
        public static TransactionDistribution FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<TransactionDistribution>(data);
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) 
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

}
