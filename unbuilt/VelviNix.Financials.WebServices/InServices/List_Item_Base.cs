namespace VelviNix.Financials.WebServices.InServices {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SalesQuotation_List_Item))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SalesOrder_List_Item))]
    public abstract class List_Item_Base {
        
        private string inventorySystemField;
        
        private string locationNameField;
        
        private string customerLedgerCodeField;
        
        private string customerAccountNbrField;
        
        private string customerNameField;
        
        private string customerReferenceField;
        
        private string priceBookNameField;
        
        private string priorityCodeField;
        
        private string reference1Field;
        
        private string reference2Field;
        
        private string currencyCodeField;
        
        private double qtyRequestedField;
        
        private string fulfilmentOptionField;
        
        private string requestUserField;
        
        private string lastModUserField;
        
        private string lastModDateField;
        
        private string templateIndField;
        
        private string salesPersonField;
        
        private string invoiceOptionField;
        
        private string paymentTermsField;
        
        private int termsDaysField;
        
        private string exchRateTableNameField;
        
        private string exchRateDateField;
        
        private double exchRateAmtField;
        
        public List_Item_Base() {
            this.inventorySystemField = "";
            this.locationNameField = "";
            this.customerLedgerCodeField = "";
            this.customerAccountNbrField = "";
            this.customerNameField = "";
            this.customerReferenceField = "";
            this.priceBookNameField = "";
            this.priorityCodeField = "";
            this.reference1Field = "";
            this.reference2Field = "";
            this.currencyCodeField = "";
            this.qtyRequestedField = 0D;
            this.fulfilmentOptionField = "";
            this.requestUserField = "";
            this.lastModUserField = "";
            this.lastModDateField = "";
            this.templateIndField = "";
            this.salesPersonField = "";
            this.invoiceOptionField = "";
            this.paymentTermsField = "";
            this.termsDaysField = 0;
            this.exchRateTableNameField = "";
            this.exchRateDateField = "";
            this.exchRateAmtField = 0D;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string InventorySystem {
            get {
                return this.inventorySystemField;
            }
            set {
                this.inventorySystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LocationName {
            get {
                return this.locationNameField;
            }
            set {
                this.locationNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CustomerLedgerCode {
            get {
                return this.customerLedgerCodeField;
            }
            set {
                this.customerLedgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CustomerAccountNbr {
            get {
                return this.customerAccountNbrField;
            }
            set {
                this.customerAccountNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CustomerName {
            get {
                return this.customerNameField;
            }
            set {
                this.customerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CustomerReference {
            get {
                return this.customerReferenceField;
            }
            set {
                this.customerReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PriceBookName {
            get {
                return this.priceBookNameField;
            }
            set {
                this.priceBookNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PriorityCode {
            get {
                return this.priorityCodeField;
            }
            set {
                this.priorityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Reference1 {
            get {
                return this.reference1Field;
            }
            set {
                this.reference1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Reference2 {
            get {
                return this.reference2Field;
            }
            set {
                this.reference2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CurrencyCode {
            get {
                return this.currencyCodeField;
            }
            set {
                this.currencyCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double QtyRequested {
            get {
                return this.qtyRequestedField;
            }
            set {
                this.qtyRequestedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string FulfilmentOption {
            get {
                return this.fulfilmentOptionField;
            }
            set {
                this.fulfilmentOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RequestUser {
            get {
                return this.requestUserField;
            }
            set {
                this.requestUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LastModUser {
            get {
                return this.lastModUserField;
            }
            set {
                this.lastModUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LastModDate {
            get {
                return this.lastModDateField;
            }
            set {
                this.lastModDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string TemplateInd {
            get {
                return this.templateIndField;
            }
            set {
                this.templateIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SalesPerson {
            get {
                return this.salesPersonField;
            }
            set {
                this.salesPersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string InvoiceOption {
            get {
                return this.invoiceOptionField;
            }
            set {
                this.invoiceOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PaymentTerms {
            get {
                return this.paymentTermsField;
            }
            set {
                this.paymentTermsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int TermsDays {
            get {
                return this.termsDaysField;
            }
            set {
                this.termsDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ExchRateTableName {
            get {
                return this.exchRateTableNameField;
            }
            set {
                this.exchRateTableNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ExchRateDate {
            get {
                return this.exchRateDateField;
            }
            set {
                this.exchRateDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double ExchRateAmt {
            get {
                return this.exchRateAmtField;
            }
            set {
                this.exchRateAmtField = value;
            }
        }
    }
}
