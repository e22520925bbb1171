namespace VelviNix.Financials.WebServices.InServices {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class SalesOrder_Item : Base_Item {
        
        private string salesOrderNbrField;
        
        private string templateSalesOrderNumberField;
        
        private string salesOrderCommentField;
        
        private string requiredDeliveryDateField;
        
        private string salesOrderReference1Field;
        
        private string salesOrderReference2Field;
        
        private string salesOrderDateField;
        
        private double totalSalesOrderQuantityField;
        
        private double totalBackorderedQuantityField;
        
        private double totalReservedQuantityField;
        
        private double totalPickedQuantityField;
        
        private double totalDespatchedQuantityField;
        
        private double totalReturnedQuantityField;
        
        public SalesOrder_Item() {
            this.salesOrderNbrField = "";
            this.templateSalesOrderNumberField = "";
            this.salesOrderCommentField = "";
            this.requiredDeliveryDateField = "";
            this.salesOrderReference1Field = "";
            this.salesOrderReference2Field = "";
            this.salesOrderDateField = "";
            this.totalSalesOrderQuantityField = 0D;
            this.totalBackorderedQuantityField = 0D;
            this.totalReservedQuantityField = 0D;
            this.totalPickedQuantityField = 0D;
            this.totalDespatchedQuantityField = 0D;
            this.totalReturnedQuantityField = 0D;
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
        public string TemplateSalesOrderNumber {
            get {
                return this.templateSalesOrderNumberField;
            }
            set {
                this.templateSalesOrderNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SalesOrderComment {
            get {
                return this.salesOrderCommentField;
            }
            set {
                this.salesOrderCommentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RequiredDeliveryDate {
            get {
                return this.requiredDeliveryDateField;
            }
            set {
                this.requiredDeliveryDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SalesOrderReference1 {
            get {
                return this.salesOrderReference1Field;
            }
            set {
                this.salesOrderReference1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SalesOrderReference2 {
            get {
                return this.salesOrderReference2Field;
            }
            set {
                this.salesOrderReference2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SalesOrderDate {
            get {
                return this.salesOrderDateField;
            }
            set {
                this.salesOrderDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TotalSalesOrderQuantity {
            get {
                return this.totalSalesOrderQuantityField;
            }
            set {
                this.totalSalesOrderQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TotalBackorderedQuantity {
            get {
                return this.totalBackorderedQuantityField;
            }
            set {
                this.totalBackorderedQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TotalReservedQuantity {
            get {
                return this.totalReservedQuantityField;
            }
            set {
                this.totalReservedQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TotalPickedQuantity {
            get {
                return this.totalPickedQuantityField;
            }
            set {
                this.totalPickedQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TotalDespatchedQuantity {
            get {
                return this.totalDespatchedQuantityField;
            }
            set {
                this.totalDespatchedQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TotalReturnedQuantity {
            get {
                return this.totalReturnedQuantityField;
            }
            set {
                this.totalReturnedQuantityField = value;
            }
        }
    }
}
