namespace VelviNix.Financials.WebServices.InServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class SalesQuotation_List_Item : List_Item_Base {
        
        private string salesQuotationNbrField;
        
        private string quoteCommentField;
        
        private string salesQuotationStatusField;
        
        private double totalQuoteAmtIncField;
        
        private double totalQuoteAmtExField;
        
        private string quotationDateField;
        
        private string expiryDateField;
        
        private double totalQuoteAmtIncBaseField;
        
        private double totalQuoteAmtExBaseField;
        
        public SalesQuotation_List_Item() {
            this.salesQuotationNbrField = "";
            this.quoteCommentField = "";
            this.salesQuotationStatusField = "";
            this.totalQuoteAmtIncField = 0D;
            this.totalQuoteAmtExField = 0D;
            this.quotationDateField = "";
            this.expiryDateField = "";
            this.totalQuoteAmtIncBaseField = 0D;
            this.totalQuoteAmtExBaseField = 0D;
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
        public string QuoteComment {
            get {
                return this.quoteCommentField;
            }
            set {
                this.quoteCommentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SalesQuotationStatus {
            get {
                return this.salesQuotationStatusField;
            }
            set {
                this.salesQuotationStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double TotalQuoteAmtInc {
            get {
                return this.totalQuoteAmtIncField;
            }
            set {
                this.totalQuoteAmtIncField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double TotalQuoteAmtEx {
            get {
                return this.totalQuoteAmtExField;
            }
            set {
                this.totalQuoteAmtExField = value;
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
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double TotalQuoteAmtIncBase {
            get {
                return this.totalQuoteAmtIncBaseField;
            }
            set {
                this.totalQuoteAmtIncBaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double TotalQuoteAmtExBase {
            get {
                return this.totalQuoteAmtExBaseField;
            }
            set {
                this.totalQuoteAmtExBaseField = value;
            }
        }
    }
}
