using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.GeneralLedger
{
    #pragma warning disable // Disable all warnings

    [JsonObject(MemberSerialization.OptIn)]
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public class ApiCollectionOfBudgetProjectDetail : INotifyPropertyChanged
    {
        private int? _count;

        private System.Collections.Generic.List<BudgetProjectDetail> _value;

        [JsonProperty("count", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Count
        {
            get { return _count; }
            set
            {
                if (_count != value)
                {
                    _count = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("value", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<BudgetProjectDetail> Value
        {
            get { return _value; }
            set
            {
                if (!ReferenceEquals(_value, value))
                {
                    _value = value;
                    RaisePropertyChanged();
                }
            }
        }

        public string ToJson() {
            return JsonConvert.SerializeObject(this);
        }

        public static ApiCollectionOfBudgetProjectDetail FromJson(string data) {
            return JsonConvert.DeserializeObject<ApiCollectionOfBudgetProjectDetail>(data);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [JsonObject(MemberSerialization.OptIn)]
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public class BudgetProjectDetail : INotifyPropertyChanged
    {
        private BudgetProjectDetailBudgetCategory? _budgetCategory;

        private string _accountNumber;

        private string _uiProjectId;

        private string _fiscalYear;

        private double? _totalAmount;

        private int? _fiscalPeriod;

        private double? _periodAmount;

        private double? _periodPercent;

        [JsonProperty("budget_category", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public BudgetProjectDetailBudgetCategory? BudgetCategory
        {
            get { return _budgetCategory; }
            set
            {
                if (_budgetCategory != value)
                {
                    _budgetCategory = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("account_number", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AccountNumber
        {
            get { return _accountNumber; }
            set
            {
                if (_accountNumber != value)
                {
                    _accountNumber = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("ui_project_id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UiProjectId
        {
            get { return _uiProjectId; }
            set
            {
                if (_uiProjectId != value)
                {
                    _uiProjectId = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("fiscal_year", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FiscalYear
        {
            get { return _fiscalYear; }
            set
            {
                if (_fiscalYear != value)
                {
                    _fiscalYear = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("total_amount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? TotalAmount
        {
            get { return _totalAmount; }
            set
            {
                if (_totalAmount != value)
                {
                    _totalAmount = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("fiscal_period", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? FiscalPeriod
        {
            get { return _fiscalPeriod; }
            set
            {
                if (_fiscalPeriod != value)
                {
                    _fiscalPeriod = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("period_amount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? PeriodAmount
        {
            get { return _periodAmount; }
            set
            {
                if (_periodAmount != value)
                {
                    _periodAmount = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("period_percent", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? PeriodPercent
        {
            get { return _periodPercent; }
            set
            {
                if (_periodPercent != value)
                {
                    _periodPercent = value;
                    RaisePropertyChanged();
                }
            }
        }

        public string ToJson() {
            return JsonConvert.SerializeObject(this);
        }

        public static BudgetProjectDetail FromJson(string data) {
            return JsonConvert.DeserializeObject<BudgetProjectDetail>(data);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [JsonObject(MemberSerialization.OptIn)]
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public class BudgetGrantFilters : INotifyPropertyChanged
    {
        private int? _offset;

        private int? _limit;

        private string _grant;

        [JsonProperty("offset", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Offset
        {
            get { return _offset; }
            set
            {
                if (_offset != value)
                {
                    _offset = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("limit", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Limit
        {
            get { return _limit; }
            set
            {
                if (_limit != value)
                {
                    _limit = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("grant", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Grant
        {
            get { return _grant; }
            set
            {
                if (_grant != value)
                {
                    _grant = value;
                    RaisePropertyChanged();
                }
            }
        }

        public string ToJson() {
            return JsonConvert.SerializeObject(this);
        }

        public static BudgetGrantFilters FromJson(string data) {
            return JsonConvert.DeserializeObject<BudgetGrantFilters>(data);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [JsonObject(MemberSerialization.OptIn)]
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public class ApiCollectionOfBudgetGrantDetail : INotifyPropertyChanged
    {
        private int? _count;

        private System.Collections.Generic.List<BudgetGrantDetail> _value;

        [JsonProperty("count", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Count
        {
            get { return _count; }
            set
            {
                if (_count != value)
                {
                    _count = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("value", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<BudgetGrantDetail> Value
        {
            get { return _value; }
            set
            {
                if (!ReferenceEquals(_value, value))
                {
                    _value = value;
                    RaisePropertyChanged();
                }
            }
        }

        public string ToJson() {
            return JsonConvert.SerializeObject(this);
        }

        public static ApiCollectionOfBudgetGrantDetail FromJson(string data) {
            return JsonConvert.DeserializeObject<ApiCollectionOfBudgetGrantDetail>(data);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [JsonObject(MemberSerialization.OptIn)]
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public class BudgetGrantDetail : INotifyPropertyChanged
    {
        private BudgetGrantDetailBudgetCategory? _budgetCategory;

        private string _accountNumber;

        private string _grant;

        private string _fiscalYear;

        private double? _totalAmount;

        private int? _fiscalPeriod;

        private double? _periodAmount;

        private double? _periodPercent;

        [JsonProperty("budget_category", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public BudgetGrantDetailBudgetCategory? BudgetCategory
        {
            get { return _budgetCategory; }
            set
            {
                if (_budgetCategory != value)
                {
                    _budgetCategory = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("account_number", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AccountNumber
        {
            get { return _accountNumber; }
            set
            {
                if (_accountNumber != value)
                {
                    _accountNumber = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("grant", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Grant
        {
            get { return _grant; }
            set
            {
                if (_grant != value)
                {
                    _grant = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("fiscal_year", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FiscalYear
        {
            get { return _fiscalYear; }
            set
            {
                if (_fiscalYear != value)
                {
                    _fiscalYear = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("total_amount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? TotalAmount
        {
            get { return _totalAmount; }
            set
            {
                if (_totalAmount != value)
                {
                    _totalAmount = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("fiscal_period", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? FiscalPeriod
        {
            get { return _fiscalPeriod; }
            set
            {
                if (_fiscalPeriod != value)
                {
                    _fiscalPeriod = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("period_amount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? PeriodAmount
        {
            get { return _periodAmount; }
            set
            {
                if (_periodAmount != value)
                {
                    _periodAmount = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("period_percent", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? PeriodPercent
        {
            get { return _periodPercent; }
            set
            {
                if (_periodPercent != value)
                {
                    _periodPercent = value;
                    RaisePropertyChanged();
                }
            }
        }

        public string ToJson() {
            return JsonConvert.SerializeObject(this);
        }

        public static BudgetGrantDetail FromJson(string data) {
            return JsonConvert.DeserializeObject<BudgetGrantDetail>(data);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [JsonObject(MemberSerialization.OptIn)]
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public class Class : INotifyPropertyChanged
    {
        private int? _classId;

        private string _description;

        private string _value;

        [JsonProperty("class_id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ClassId
        {
            get { return _classId; }
            set
            {
                if (_classId != value)
                {
                    _classId = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("value", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Value
        {
            get { return _value; }
            set
            {
                if (_value != value)
                {
                    _value = value;
                    RaisePropertyChanged();
                }
            }
        }

        public string ToJson() {
            return JsonConvert.SerializeObject(this);
        }

        public static Class FromJson(string data) {
            return JsonConvert.DeserializeObject<Class>(data);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [JsonObject(MemberSerialization.OptIn)]
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public class ApiCollectionOfFiscalYear : INotifyPropertyChanged
    {
        private int? _count;

        private System.Collections.Generic.List<FiscalYear> _value;

        [JsonProperty("count", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Count
        {
            get { return _count; }
            set
            {
                if (_count != value)
                {
                    _count = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("value", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<FiscalYear> Value
        {
            get { return _value; }
            set
            {
                if (!ReferenceEquals(_value, value))
                {
                    _value = value;
                    RaisePropertyChanged();
                }
            }
        }

        public string ToJson() {
            return JsonConvert.SerializeObject(this);
        }

        public static ApiCollectionOfFiscalYear FromJson(string data) {
            return JsonConvert.DeserializeObject<ApiCollectionOfFiscalYear>(data);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [JsonObject(MemberSerialization.OptIn)]
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public class FiscalYear : INotifyPropertyChanged
    {
        private int? _fiscalYearId;

        private string _year;

        private string _description;

        private System.DateTime? _startDate;

        private System.DateTime? _endDate;

        private FiscalYearStatus? _status;

        private System.Collections.Generic.List<FiscalPeriod> _fiscalPeriods;

        [JsonProperty("fiscal_year_id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? FiscalYearId
        {
            get { return _fiscalYearId; }
            set
            {
                if (_fiscalYearId != value)
                {
                    _fiscalYearId = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("year", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Year
        {
            get { return _year; }
            set
            {
                if (_year != value)
                {
                    _year = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("start_date", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? StartDate
        {
            get { return _startDate; }
            set
            {
                if (_startDate != value)
                {
                    _startDate = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("end_date", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? EndDate
        {
            get { return _endDate; }
            set
            {
                if (_endDate != value)
                {
                    _endDate = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public FiscalYearStatus? Status
        {
            get { return _status; }
            set
            {
                if (_status != value)
                {
                    _status = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("fiscal_periods", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<FiscalPeriod> FiscalPeriods
        {
            get { return _fiscalPeriods; }
            set
            {
                if (!ReferenceEquals(_fiscalPeriods, value))
                {
                    _fiscalPeriods = value;
                    RaisePropertyChanged();
                }
            }
        }

        public string ToJson() {
            return JsonConvert.SerializeObject(this);
        }

        public static FiscalYear FromJson(string data) {
            return JsonConvert.DeserializeObject<FiscalYear>(data);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
