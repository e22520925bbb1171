namespace VelviNix.Financials.WebServices.InServices {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class StockUsage_Line_Item {
        
        private StockUsage_UserFieldDefinitionData_Item[] userFieldDefinitionsField;
        
        private StockUsage_UserFieldData_Item[] userFieldDataField;
        
        private int lineNumberField;
        
        private string lineTypeField;
        
        private string lineStatusField;
        
        private string primaryBarCodeField;
        
        private string secondaryBarCodeField;
        
        private string productNumberField;
        
        private string productDescriptionField;
        
        private string supplierCodeField;
        
        private string supplierProductNumberField;
        
        private string transactionUnitNameField;
        
        private double quantityUsedField;
        
        private string lineCommentField;
        
        private double unitValueField;
        
        private double unitValueIncField;
        
        private double lineValueField;
        
        private double lineValueIncField;
        
        private string stockItemNumberField;
        
        private string stockActionField;
        
        private string purchaseActionField;
        
        private string lotBatchNumberField;
        
        private string expiryDateField;
        
        private string chargeTypeField;
        
        private string chargeCodeField;
        
        private string gstRateCodeField;
        
        private string dissectionLedgerCodeField;
        
        private string dissectionAccountNumberField;
        
        private string stockIssueDocumentNumberField;
        
        private string purchaseRequisitionNumberField;
        
        private string purchaseOrderNumberField;
        
        public StockUsage_Line_Item() {
            this.lineNumberField = 0;
            this.lineTypeField = "";
            this.lineStatusField = "";
            this.primaryBarCodeField = "";
            this.secondaryBarCodeField = "";
            this.productNumberField = "";
            this.productDescriptionField = "";
            this.supplierCodeField = "";
            this.supplierProductNumberField = "";
            this.transactionUnitNameField = "";
            this.quantityUsedField = 0D;
            this.lineCommentField = "";
            this.unitValueField = 0D;
            this.unitValueIncField = 0D;
            this.lineValueField = 0D;
            this.lineValueIncField = 0D;
            this.stockItemNumberField = "";
            this.stockActionField = "";
            this.purchaseActionField = "";
            this.lotBatchNumberField = "";
            this.expiryDateField = "";
            this.chargeTypeField = "";
            this.chargeCodeField = "";
            this.gstRateCodeField = "";
            this.dissectionLedgerCodeField = "";
            this.dissectionAccountNumberField = "";
            this.stockIssueDocumentNumberField = "";
            this.purchaseRequisitionNumberField = "";
            this.purchaseOrderNumberField = "";
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("UserFieldDefinitions")]
        public StockUsage_UserFieldDefinitionData_Item[] UserFieldDefinitions {
            get {
                return this.userFieldDefinitionsField;
            }
            set {
                this.userFieldDefinitionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("UserFields")]
        public StockUsage_UserFieldData_Item[] UserFieldData {
            get {
                return this.userFieldDataField;
            }
            set {
                this.userFieldDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int LineNumber {
            get {
                return this.lineNumberField;
            }
            set {
                this.lineNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LineType {
            get {
                return this.lineTypeField;
            }
            set {
                this.lineTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LineStatus {
            get {
                return this.lineStatusField;
            }
            set {
                this.lineStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PrimaryBarCode {
            get {
                return this.primaryBarCodeField;
            }
            set {
                this.primaryBarCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SecondaryBarCode {
            get {
                return this.secondaryBarCodeField;
            }
            set {
                this.secondaryBarCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ProductNumber {
            get {
                return this.productNumberField;
            }
            set {
                this.productNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ProductDescription {
            get {
                return this.productDescriptionField;
            }
            set {
                this.productDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SupplierCode {
            get {
                return this.supplierCodeField;
            }
            set {
                this.supplierCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SupplierProductNumber {
            get {
                return this.supplierProductNumberField;
            }
            set {
                this.supplierProductNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string TransactionUnitName {
            get {
                return this.transactionUnitNameField;
            }
            set {
                this.transactionUnitNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double QuantityUsed {
            get {
                return this.quantityUsedField;
            }
            set {
                this.quantityUsedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LineComment {
            get {
                return this.lineCommentField;
            }
            set {
                this.lineCommentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double UnitValue {
            get {
                return this.unitValueField;
            }
            set {
                this.unitValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double UnitValueInc {
            get {
                return this.unitValueIncField;
            }
            set {
                this.unitValueIncField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double LineValue {
            get {
                return this.lineValueField;
            }
            set {
                this.lineValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        public double LineValueInc {
            get {
                return this.lineValueIncField;
            }
            set {
                this.lineValueIncField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string StockItemNumber {
            get {
                return this.stockItemNumberField;
            }
            set {
                this.stockItemNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string StockAction {
            get {
                return this.stockActionField;
            }
            set {
                this.stockActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PurchaseAction {
            get {
                return this.purchaseActionField;
            }
            set {
                this.purchaseActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LotBatchNumber {
            get {
                return this.lotBatchNumberField;
            }
            set {
                this.lotBatchNumberField = value;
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
        public string ChargeType {
            get {
                return this.chargeTypeField;
            }
            set {
                this.chargeTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ChargeCode {
            get {
                return this.chargeCodeField;
            }
            set {
                this.chargeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string GstRateCode {
            get {
                return this.gstRateCodeField;
            }
            set {
                this.gstRateCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DissectionLedgerCode {
            get {
                return this.dissectionLedgerCodeField;
            }
            set {
                this.dissectionLedgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DissectionAccountNumber {
            get {
                return this.dissectionAccountNumberField;
            }
            set {
                this.dissectionAccountNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string StockIssueDocumentNumber {
            get {
                return this.stockIssueDocumentNumberField;
            }
            set {
                this.stockIssueDocumentNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PurchaseRequisitionNumber {
            get {
                return this.purchaseRequisitionNumberField;
            }
            set {
                this.purchaseRequisitionNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PurchaseOrderNumber {
            get {
                return this.purchaseOrderNumberField;
            }
            set {
                this.purchaseOrderNumberField = value;
            }
        }
    }
}
