namespace VelviNix.Financials.WebServices.InServices {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/T1.In.Public/Services")]
    public class CatalogueProduct_Lookup_Item {
        
        private string catalogueCodeField;
        
        private string productNumberField;
        
        private string descriptionField;
        
        private string groupCodeField;
        
        private string groupDescriptionField;
        
        private string longDescriptionField;
        
        private string productTypeField;
        
        private string productStatusField;
        
        private string aBCClassField;
        
        private string dangerousGoodsCodeField;
        
        private string supplierProfileNameField;
        
        private string supplierProductNumberField;
        
        private string stockItemTypeField;
        
        private string inventoryProductIndField;
        
        private string saleDiscountIndField;
        
        private string warrantyPeriodMonthsField;
        
        private string warrantyCostMinimumValField;
        
        private string warrantySaleMininumValField;
        
        private string classCodeField;
        
        private string categoryCodeField;
        
        private string supplierCodePreferredField;
        
        private string supplierProductNumberPreferredField;
        
        public CatalogueProduct_Lookup_Item() {
            this.catalogueCodeField = "";
            this.productNumberField = "";
            this.descriptionField = "";
            this.groupCodeField = "";
            this.groupDescriptionField = "";
            this.longDescriptionField = "";
            this.productTypeField = "";
            this.productStatusField = "";
            this.aBCClassField = "";
            this.dangerousGoodsCodeField = "";
            this.supplierProfileNameField = "";
            this.supplierProductNumberField = "";
            this.stockItemTypeField = "";
            this.inventoryProductIndField = "";
            this.saleDiscountIndField = "";
            this.warrantyPeriodMonthsField = "";
            this.warrantyCostMinimumValField = "";
            this.warrantySaleMininumValField = "";
            this.classCodeField = "";
            this.categoryCodeField = "";
            this.supplierCodePreferredField = "";
            this.supplierProductNumberPreferredField = "";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CatalogueCode {
            get {
                return this.catalogueCodeField;
            }
            set {
                this.catalogueCodeField = value;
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
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string GroupCode {
            get {
                return this.groupCodeField;
            }
            set {
                this.groupCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string GroupDescription {
            get {
                return this.groupDescriptionField;
            }
            set {
                this.groupDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LongDescription {
            get {
                return this.longDescriptionField;
            }
            set {
                this.longDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ProductType {
            get {
                return this.productTypeField;
            }
            set {
                this.productTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ProductStatus {
            get {
                return this.productStatusField;
            }
            set {
                this.productStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ABCClass {
            get {
                return this.aBCClassField;
            }
            set {
                this.aBCClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DangerousGoodsCode {
            get {
                return this.dangerousGoodsCodeField;
            }
            set {
                this.dangerousGoodsCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SupplierProfileName {
            get {
                return this.supplierProfileNameField;
            }
            set {
                this.supplierProfileNameField = value;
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
        public string StockItemType {
            get {
                return this.stockItemTypeField;
            }
            set {
                this.stockItemTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string InventoryProductInd {
            get {
                return this.inventoryProductIndField;
            }
            set {
                this.inventoryProductIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SaleDiscountInd {
            get {
                return this.saleDiscountIndField;
            }
            set {
                this.saleDiscountIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WarrantyPeriodMonths {
            get {
                return this.warrantyPeriodMonthsField;
            }
            set {
                this.warrantyPeriodMonthsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WarrantyCostMinimumVal {
            get {
                return this.warrantyCostMinimumValField;
            }
            set {
                this.warrantyCostMinimumValField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WarrantySaleMininumVal {
            get {
                return this.warrantySaleMininumValField;
            }
            set {
                this.warrantySaleMininumValField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ClassCode {
            get {
                return this.classCodeField;
            }
            set {
                this.classCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CategoryCode {
            get {
                return this.categoryCodeField;
            }
            set {
                this.categoryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SupplierCodePreferred {
            get {
                return this.supplierCodePreferredField;
            }
            set {
                this.supplierCodePreferredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SupplierProductNumberPreferred {
            get {
                return this.supplierProductNumberPreferredField;
            }
            set {
                this.supplierProductNumberPreferredField = value;
            }
        }
    }
}
