namespace VelviNix.Financials.WebServices.F1Services {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class AustralianBankAddress_DoGetList_Request : RequestBase {
        
        private AddressCriteriaItem[] criteriaListField;
        
        private string searchKeyField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("critSpec")]
        public AddressCriteriaItem[] CriteriaList {
            get {
                return this.criteriaListField;
            }
            set {
                this.criteriaListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SearchKey {
            get {
                return this.searchKeyField;
            }
            set {
                this.searchKeyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class AddressCriteriaItem {
        
        private string columnIdField;
        
        private string operatorField;
        
        private string columnNameField;
        
        private string value1Field;
        
        private string value2Field;

        public AddressCriteriaItem() {
            this.columnIdField = "";
            this.operatorField = "";
            this.columnNameField = "";
            this.value1Field = "";
            this.value2Field = "";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ColumnId {
            get {
                return this.columnIdField;
            }
            set {
                this.columnIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ColumnName {
            get {
                return this.columnNameField;
            }
            set {
                this.columnNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Value1 {
            get {
                return this.value1Field;
            }
            set {
                this.value1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Value2 {
            get {
                return this.value2Field;
            }
            set {
                this.value2Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class User_AuditInfo {
        
        private System.DateTime lastLoginField;
        
        private System.DateTime passwordLastChangedField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime LastLogin {
            get {
                return this.lastLoginField;
            }
            set {
                this.lastLoginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime PasswordLastChanged {
            get {
                return this.passwordLastChangedField;
            }
            set {
                this.passwordLastChangedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class ProcessingGroupAccount_ValidateItem {
        
        private string accnbriField;
        
        private string edAccnbrField;
        
        private string descrField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Accnbri {
            get {
                return this.accnbriField;
            }
            set {
                this.accnbriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EdAccnbr {
            get {
                return this.edAccnbrField;
            }
            set {
                this.edAccnbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Descr {
            get {
                return this.descrField;
            }
            set {
                this.descrField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class CalendarPeriodItem {
        
        private System.DateTime fromDateField;
        
        private System.DateTime toDateField;
        
        private string descriptionField;
        
        private string shortDescriptionField;
        
        private string yearNameField;
        
        private string statusField;
        
        private string processingGroupNameField;
        
        private int periodField;
        
        private string reversalProcessingGroupNameField;
        
        private int reversalPeriodField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime FromDate {
            get {
                return this.fromDateField;
            }
            set {
                this.fromDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ToDate {
            get {
                return this.toDateField;
            }
            set {
                this.toDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortDescription {
            get {
                return this.shortDescriptionField;
            }
            set {
                this.shortDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string YearName {
            get {
                return this.yearNameField;
            }
            set {
                this.yearNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProcessingGroupName {
            get {
                return this.processingGroupNameField;
            }
            set {
                this.processingGroupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReversalProcessingGroupName {
            get {
                return this.reversalProcessingGroupNameField;
            }
            set {
                this.reversalProcessingGroupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ReversalPeriod {
            get {
                return this.reversalPeriodField;
            }
            set {
                this.reversalPeriodField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class CalendarItem {
        
        private CalendarPeriodItem[] calendarPeriodsField;
        
        private string calendarNameField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public CalendarPeriodItem[] CalendarPeriods {
            get {
                return this.calendarPeriodsField;
            }
            set {
                this.calendarPeriodsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CalendarName {
            get {
                return this.calendarNameField;
            }
            set {
                this.calendarNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class LedgerAccountPeriodBalance_Item {
        
        private string ledgerNameField;
        
        private string accountNumberField;
        
        private int periodField;
        
        private string periodSeqNbrField;
        
        private decimal units1Field;
        
        private decimal units2Field;
        
        private decimal balanceField;
        
        private decimal creditField;
        
        private decimal debitField;
        
        private decimal balance2Field;
        
        private decimal credit2Field;
        
        private decimal debit2Field;
        
        private decimal archiveCreditField;
        
        private decimal archiveDebitField;
        
        private decimal archiveCredit2Field;
        
        private decimal archiveDebit2Field;
        
        private decimal archiveUnits1Field;
        
        private decimal archiveUnits2Field;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LedgerName {
            get {
                return this.ledgerNameField;
            }
            set {
                this.ledgerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AccountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PeriodSeqNbr {
            get {
                return this.periodSeqNbrField;
            }
            set {
                this.periodSeqNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Units1 {
            get {
                return this.units1Field;
            }
            set {
                this.units1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Units2 {
            get {
                return this.units2Field;
            }
            set {
                this.units2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Balance {
            get {
                return this.balanceField;
            }
            set {
                this.balanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Credit {
            get {
                return this.creditField;
            }
            set {
                this.creditField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Debit {
            get {
                return this.debitField;
            }
            set {
                this.debitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Balance2 {
            get {
                return this.balance2Field;
            }
            set {
                this.balance2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Credit2 {
            get {
                return this.credit2Field;
            }
            set {
                this.credit2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Debit2 {
            get {
                return this.debit2Field;
            }
            set {
                this.debit2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ArchiveCredit {
            get {
                return this.archiveCreditField;
            }
            set {
                this.archiveCreditField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ArchiveDebit {
            get {
                return this.archiveDebitField;
            }
            set {
                this.archiveDebitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ArchiveCredit2 {
            get {
                return this.archiveCredit2Field;
            }
            set {
                this.archiveCredit2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ArchiveDebit2 {
            get {
                return this.archiveDebit2Field;
            }
            set {
                this.archiveDebit2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ArchiveUnits1 {
            get {
                return this.archiveUnits1Field;
            }
            set {
                this.archiveUnits1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ArchiveUnits2 {
            get {
                return this.archiveUnits2Field;
            }
            set {
                this.archiveUnits2Field = value;
            }
        }
    }
}
