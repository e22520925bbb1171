namespace VelviNix.Financials.WebServices.InServices {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class SalesQuotation_Item : Base_Item {
        
        private string salesQuotationNbrField;
        
        private string templateSalesQuotationNumberField;
        
        private string salesQuotationCommentField;
        
        private string expiryDateField;
        
        private string salesQuotationReference1Field;
        
        private string salesQuotationReference2Field;
        
        private string quotationDateField;
        
        private double totalSalesQuotationQuantityField;
        
        public SalesQuotation_Item() {
            this.salesQuotationNbrField = "";
            this.templateSalesQuotationNumberField = "";
            this.salesQuotationCommentField = "";
            this.expiryDateField = "";
            this.salesQuotationReference1Field = "";
            this.salesQuotationReference2Field = "";
            this.quotationDateField = "";
            this.totalSalesQuotationQuantityField = 0D;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SalesQuotationNbr {
            get {
                return this.salesQuotationNbrField;
            }
            set {
                this.salesQuotationNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string TemplateSalesQuotationNumber {
            get {
                return this.templateSalesQuotationNumberField;
            }
            set {
                this.templateSalesQuotationNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SalesQuotationComment {
            get {
                return this.salesQuotationCommentField;
            }
            set {
                this.salesQuotationCommentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ExpiryDate {
            get {
                return this.expiryDateField;
            }
            set {
                this.expiryDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SalesQuotationReference1 {
            get {
                return this.salesQuotationReference1Field;
            }
            set {
                this.salesQuotationReference1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SalesQuotationReference2 {
            get {
                return this.salesQuotationReference2Field;
            }
            set {
                this.salesQuotationReference2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string QuotationDate {
            get {
                return this.quotationDateField;
            }
            set {
                this.quotationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TotalSalesQuotationQuantity {
            get {
                return this.totalSalesQuotationQuantityField;
            }
            set {
                this.totalSalesQuotationQuantityField = value;
            }
        }
    }
}
