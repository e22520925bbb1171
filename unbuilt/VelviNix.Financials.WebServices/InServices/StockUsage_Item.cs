namespace VelviNix.Financials.WebServices.InServices {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StockUsage_Item))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/ALNETIA.In.Public/Services")]
    public abstract class SUBase_Item {
        
        private StockUsage_UserFieldDefinitionData_Item[] userFieldDefinitionsField;
        
        private StockUsage_UserFieldData_Item[] userFieldDataField;
        
        private StockUsage_Line_Item[] linesField;
        
        private string inventoryNameField;
        
        private string usageNumberField;
        
        private string usageVersionField;
        
        private string usageTypeField;
        
        private string locationNameField;

        private string headerCommentField;

        private string usageDateField;
        
        private string usageTimeField;
        
        private string reference1Field;
        
        private string reference2Field;
        
        private string itemTypeField;
        
        private string itemCodeField;
        
        private string deliveryPointNameField;
        
        private string purchasingLocationCodeField;
        
        private string purchasingSubLocationCodeField;
        
        private string usageStatusField;
        
        private string authorisedStatusField;
        
        private string totalQuantityUsedField;
        
        private string isTemplateField;
        
        private string deliveryPointTypeField;
        
        private string chargeCodeTypeField;
        
        private string chargeCodeField;
        
        private string raisedUserNameField;
        
        public SUBase_Item() {
            this.inventoryNameField = "";
            this.usageNumberField = "";
            this.usageVersionField = "";
            this.usageTypeField = "";
            this.locationNameField = "";
            this.headerCommentField = "";
            this.usageDateField = "";
            this.usageTimeField = "";
            this.reference1Field = "";
            this.reference2Field = "";
            this.itemTypeField = "";
            this.itemCodeField = "";
            this.deliveryPointNameField = "";
            this.purchasingLocationCodeField = "";
            this.purchasingSubLocationCodeField = "";
            this.usageStatusField = "";
            this.authorisedStatusField = "";
            this.totalQuantityUsedField = "";
            this.isTemplateField = "";
            this.deliveryPointTypeField = "";
            this.chargeCodeTypeField = "";
            this.chargeCodeField = "";
            this.raisedUserNameField = "";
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
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Line")]
        public StockUsage_Line_Item[] Lines {
            get {
                return this.linesField;
            }
            set {
                this.linesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string InventoryName {
            get {
                return this.inventoryNameField;
            }
            set {
                this.inventoryNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UsageNumber {
            get {
                return this.usageNumberField;
            }
            set {
                this.usageNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UsageVersion {
            get {
                return this.usageVersionField;
            }
            set {
                this.usageVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UsageType {
            get {
                return this.usageTypeField;
            }
            set {
                this.usageTypeField = value;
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
        public string HeaderComment {
            get {
                return this.headerCommentField;
            }
            set {
                this.headerCommentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UsageDate {
            get {
                return this.usageDateField;
            }
            set {
                this.usageDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UsageTime {
            get {
                return this.usageTimeField;
            }
            set {
                this.usageTimeField = value;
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
        public string ItemType {
            get {
                return this.itemTypeField;
            }
            set {
                this.itemTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ItemCode {
            get {
                return this.itemCodeField;
            }
            set {
                this.itemCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DeliveryPointName {
            get {
                return this.deliveryPointNameField;
            }
            set {
                this.deliveryPointNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PurchasingLocationCode {
            get {
                return this.purchasingLocationCodeField;
            }
            set {
                this.purchasingLocationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PurchasingSubLocationCode {
            get {
                return this.purchasingSubLocationCodeField;
            }
            set {
                this.purchasingSubLocationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UsageStatus {
            get {
                return this.usageStatusField;
            }
            set {
                this.usageStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AuthorisedStatus {
            get {
                return this.authorisedStatusField;
            }
            set {
                this.authorisedStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string TotalQuantityUsed {
            get {
                return this.totalQuantityUsedField;
            }
            set {
                this.totalQuantityUsedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string isTemplate {
            get {
                return this.isTemplateField;
            }
            set {
                this.isTemplateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DeliveryPointType {
            get {
                return this.deliveryPointTypeField;
            }
            set {
                this.deliveryPointTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ChargeCodeType {
            get {
                return this.chargeCodeTypeField;
            }
            set {
                this.chargeCodeTypeField = value;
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
        public string RaisedUserName {
            get {
                return this.raisedUserNameField;
            }
            set {
                this.raisedUserNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/ALNETIA.In.Public/Services")]
    public class StockUsage_Item : SUBase_Item {
        
        public StockUsage_Item() {
        }
    }
}
