namespace VelviNix.Financials.WebServices.InServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class SalesOrder_List_Item : List_Item_Base {
        
        private string salesOrderNbrField;
        
        private string orderCommentField;
        
        private string salesOrderStatusField;
        
        private string requiredDateField;
        
        private double totalOrderAmtIncField;
        
        private double totalOrderAmtExField;
        
        private double qtyOutstandingField;
        
        private double qtyBackorderedField;
        
        private double qtyReservedField;
        
        private double qtyPickedField;
        
        private double qtyDespatchedField;
        
        private double qtyReturnedField;
        
        private string orderDateField;
        
        private double totalOrderAmtIncBaseField;
        
        private double totalOrderAmtExBaseField;
        
        public SalesOrder_List_Item() {
            this.salesOrderNbrField = "";
            this.orderCommentField = "";
            this.salesOrderStatusField = "";
            this.requiredDateField = "";
            this.totalOrderAmtIncField = 0D;
            this.totalOrderAmtExField = 0D;
            this.qtyOutstandingField = 0D;
            this.qtyBackorderedField = 0D;
            this.qtyReservedField = 0D;
            this.qtyPickedField = 0D;
            this.qtyDespatchedField = 0D;
            this.qtyReturnedField = 0D;
            this.orderDateField = "";
            this.totalOrderAmtIncBaseField = 0D;
            this.totalOrderAmtExBaseField = 0D;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SalesOrderNbr {
            get {
                return this.salesOrderNbrField;
            }
            set {
                this.salesOrderNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string OrderComment {
            get {
                return this.orderCommentField;
            }
            set {
                this.orderCommentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SalesOrderStatus {
            get {
                return this.salesOrderStatusField;
            }
            set {
                this.salesOrderStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RequiredDate {
            get {
                return this.requiredDateField;
            }
            set {
                this.requiredDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double TotalOrderAmtInc {
            get {
                return this.totalOrderAmtIncField;
            }
            set {
                this.totalOrderAmtIncField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double TotalOrderAmtEx {
            get {
                return this.totalOrderAmtExField;
            }
            set {
                this.totalOrderAmtExField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double QtyOutstanding {
            get {
                return this.qtyOutstandingField;
            }
            set {
                this.qtyOutstandingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double QtyBackordered {
            get {
                return this.qtyBackorderedField;
            }
            set {
                this.qtyBackorderedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double QtyReserved {
            get {
                return this.qtyReservedField;
            }
            set {
                this.qtyReservedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double QtyPicked {
            get {
                return this.qtyPickedField;
            }
            set {
                this.qtyPickedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double QtyDespatched {
            get {
                return this.qtyDespatchedField;
            }
            set {
                this.qtyDespatchedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double QtyReturned {
            get {
                return this.qtyReturnedField;
            }
            set {
                this.qtyReturnedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string OrderDate {
            get {
                return this.orderDateField;
            }
            set {
                this.orderDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double TotalOrderAmtIncBase {
            get {
                return this.totalOrderAmtIncBaseField;
            }
            set {
                this.totalOrderAmtIncBaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double TotalOrderAmtExBase {
            get {
                return this.totalOrderAmtExBaseField;
            }
            set {
                this.totalOrderAmtExBaseField = value;
            }
        }
    }
}
