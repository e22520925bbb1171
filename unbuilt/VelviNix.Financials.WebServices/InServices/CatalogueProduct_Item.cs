namespace VelviNix.Financials.WebServices.InServices {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/T1.In.Public/Services")]
    public class CatalogueProduct_Item {
        
        private ProductSupplier[] productSuppliersField;
        
        private AlternateProduct[] alternateProductsField;
        
        private Unit[] unitsField;
        
        private BarCode[] barCodesField;
        
        private CatalogueProductSelectionCodeData[] selectionCodesField;
        
        private string[] userFieldsField;
        
        private string catalogueCodeField;
        
        private string productNumberField;
        
        private bool generateProductNumberField;
        
        private string descriptionField;
        
        private string longDescriptionField;
        
        private string groupCodeField;
        
        private string groupDescriptionField;
        
        private string taxCodeField;
        
        private string taxDescrField;
        
        private string productTypeField;
        
        private string productStatusField;
        
        private string stockItemTypeField;
        
        private string stockItemIndField;
        
        private string saleSurchargeIndField;
        
        private string saleDiscountIndField;
        
        private double defaultGpPercentField;
        
        private string theftRiskField;
        
        private string abcClassField;
        
        private string dangerousGoodCodeField;
        
        private string dangerousGoodDescrField;
        
        private double dangerousGoodWeightVolumeField;
        
        private string dangerousGoodWeightVolumeUnitField;
        
        private string dangerousGoodSpecificGravityField;
        
        private string extWtyTypeField;
        
        private string extWtyTypeDescrField;
        
        private string wholeUnitsIndField;
        
        private string heightField;
        
        private string heightUnitField;
        
        private string widthField;
        
        private string widthUnitField;
        
        private string depthField;
        
        private string depthUnitField;
        
        private string lengthField;
        
        private string lengthUnitField;
        
        private string weightField;
        
        private string weightUnitField;
        
        private string supplierCodeField;
        
        private string supplierProductNumberField;
        
        private string preferredAlternateProductNumberField;
        
        private string seasonalProductIndField;
        
        private string displayMessageTextField;
        
        private string displayMessageTypeField;
        
        private string displaySaleMessageTextField;
        
        private string displaySaleMessageTypeField;
        
        private string productCommentField;
        
        private double warrantyPeriodField;
        
        private string wtyPrcOptField;
        
        private string warrantyCostFormulaCodeField;
        
        private string warrantyCostFormulaValueField;
        
        private string warrantyCostMinimumValueField;
        
        private string warrantySaleFormulaCodeField;
        
        private string warrantySaleFormulaValueField;
        
        private string warrantySaleMininumValueField;
        
        private string mustSellWithProductIndField;
        
        public CatalogueProduct_Item() {
            this.catalogueCodeField = "";
            this.productNumberField = "";
            this.generateProductNumberField = false;
            this.descriptionField = "";
            this.longDescriptionField = "";
            this.groupCodeField = "";
            this.groupDescriptionField = "";
            this.taxCodeField = "";
            this.taxDescrField = "";
            this.productTypeField = "";
            this.productStatusField = "";
            this.stockItemTypeField = "";
            this.stockItemIndField = "";
            this.saleSurchargeIndField = "";
            this.saleDiscountIndField = "";
            this.defaultGpPercentField = 0F;
            this.theftRiskField = "";
            this.abcClassField = "";
            this.dangerousGoodCodeField = "";
            this.dangerousGoodDescrField = "";
            this.dangerousGoodWeightVolumeField = 0F;
            this.dangerousGoodWeightVolumeUnitField = "";
            this.dangerousGoodSpecificGravityField = "";
            this.extWtyTypeField = "";
            this.extWtyTypeDescrField = "";
            this.wholeUnitsIndField = "";
            this.heightField = "";
            this.heightUnitField = "";
            this.widthField = "";
            this.widthUnitField = "";
            this.depthField = "";
            this.depthUnitField = "";
            this.lengthField = "";
            this.lengthUnitField = "";
            this.weightField = "";
            this.weightUnitField = "";
            this.supplierCodeField = "";
            this.supplierProductNumberField = "";
            this.preferredAlternateProductNumberField = "";
            this.seasonalProductIndField = "";
            this.displayMessageTextField = "";
            this.displayMessageTypeField = "";
            this.displaySaleMessageTextField = "";
            this.displaySaleMessageTypeField = "";
            this.productCommentField = "";
            this.warrantyPeriodField = 0F;
            this.wtyPrcOptField = "";
            this.warrantyCostFormulaCodeField = "";
            this.warrantyCostFormulaValueField = "";
            this.warrantyCostMinimumValueField = "";
            this.warrantySaleFormulaCodeField = "";
            this.warrantySaleFormulaValueField = "";
            this.warrantySaleMininumValueField = "";
            this.mustSellWithProductIndField = "";
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ProductSuppliers")]
        public ProductSupplier[] ProductSuppliers {
            get {
                return this.productSuppliersField;
            }
            set {
                this.productSuppliersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AlternateProducts")]
        public AlternateProduct[] AlternateProducts {
            get {
                return this.alternateProductsField;
            }
            set {
                this.alternateProductsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Units")]
        public Unit[] Units {
            get {
                return this.unitsField;
            }
            set {
                this.unitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("BarCodes")]
        public BarCode[] BarCodes {
            get {
                return this.barCodesField;
            }
            set {
                this.barCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SelectionCodes")]
        public CatalogueProductSelectionCodeData[] SelectionCodes {
            get {
                return this.selectionCodesField;
            }
            set {
                this.selectionCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("UserFields")]
        public string[] UserFields {
            get {
                return this.userFieldsField;
            }
            set {
                this.userFieldsField = value;
            }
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
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool GenerateProductNumber {
            get {
                return this.generateProductNumberField;
            }
            set {
                this.generateProductNumberField = value;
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
        public string TaxCode {
            get {
                return this.taxCodeField;
            }
            set {
                this.taxCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string TaxDescr {
            get {
                return this.taxDescrField;
            }
            set {
                this.taxDescrField = value;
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
        public string StockItemInd {
            get {
                return this.stockItemIndField;
            }
            set {
                this.stockItemIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SaleSurchargeInd {
            get {
                return this.saleSurchargeIndField;
            }
            set {
                this.saleSurchargeIndField = value;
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
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double DefaultGpPercent {
            get {
                return this.defaultGpPercentField;
            }
            set {
                this.defaultGpPercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string TheftRisk {
            get {
                return this.theftRiskField;
            }
            set {
                this.theftRiskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AbcClass {
            get {
                return this.abcClassField;
            }
            set {
                this.abcClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DangerousGoodCode {
            get {
                return this.dangerousGoodCodeField;
            }
            set {
                this.dangerousGoodCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DangerousGoodDescr {
            get {
                return this.dangerousGoodDescrField;
            }
            set {
                this.dangerousGoodDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double DangerousGoodWeightVolume {
            get {
                return this.dangerousGoodWeightVolumeField;
            }
            set {
                this.dangerousGoodWeightVolumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DangerousGoodWeightVolumeUnit {
            get {
                return this.dangerousGoodWeightVolumeUnitField;
            }
            set {
                this.dangerousGoodWeightVolumeUnitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DangerousGoodSpecificGravity {
            get {
                return this.dangerousGoodSpecificGravityField;
            }
            set {
                this.dangerousGoodSpecificGravityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ExtWtyType {
            get {
                return this.extWtyTypeField;
            }
            set {
                this.extWtyTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ExtWtyTypeDescr {
            get {
                return this.extWtyTypeDescrField;
            }
            set {
                this.extWtyTypeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WholeUnitsInd {
            get {
                return this.wholeUnitsIndField;
            }
            set {
                this.wholeUnitsIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string HeightUnit {
            get {
                return this.heightUnitField;
            }
            set {
                this.heightUnitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WidthUnit {
            get {
                return this.widthUnitField;
            }
            set {
                this.widthUnitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Depth {
            get {
                return this.depthField;
            }
            set {
                this.depthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DepthUnit {
            get {
                return this.depthUnitField;
            }
            set {
                this.depthUnitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LengthUnit {
            get {
                return this.lengthUnitField;
            }
            set {
                this.lengthUnitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WeightUnit {
            get {
                return this.weightUnitField;
            }
            set {
                this.weightUnitField = value;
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
        public string PreferredAlternateProductNumber {
            get {
                return this.preferredAlternateProductNumberField;
            }
            set {
                this.preferredAlternateProductNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SeasonalProductInd {
            get {
                return this.seasonalProductIndField;
            }
            set {
                this.seasonalProductIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DisplayMessageText {
            get {
                return this.displayMessageTextField;
            }
            set {
                this.displayMessageTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DisplayMessageType {
            get {
                return this.displayMessageTypeField;
            }
            set {
                this.displayMessageTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DisplaySaleMessageText {
            get {
                return this.displaySaleMessageTextField;
            }
            set {
                this.displaySaleMessageTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DisplaySaleMessageType {
            get {
                return this.displaySaleMessageTypeField;
            }
            set {
                this.displaySaleMessageTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ProductComment {
            get {
                return this.productCommentField;
            }
            set {
                this.productCommentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double WarrantyPeriod {
            get {
                return this.warrantyPeriodField;
            }
            set {
                this.warrantyPeriodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WtyPrcOpt {
            get {
                return this.wtyPrcOptField;
            }
            set {
                this.wtyPrcOptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WarrantyCostFormulaCode {
            get {
                return this.warrantyCostFormulaCodeField;
            }
            set {
                this.warrantyCostFormulaCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WarrantyCostFormulaValue {
            get {
                return this.warrantyCostFormulaValueField;
            }
            set {
                this.warrantyCostFormulaValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WarrantyCostMinimumValue {
            get {
                return this.warrantyCostMinimumValueField;
            }
            set {
                this.warrantyCostMinimumValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WarrantySaleFormulaCode {
            get {
                return this.warrantySaleFormulaCodeField;
            }
            set {
                this.warrantySaleFormulaCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WarrantySaleFormulaValue {
            get {
                return this.warrantySaleFormulaValueField;
            }
            set {
                this.warrantySaleFormulaValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WarrantySaleMininumValue {
            get {
                return this.warrantySaleMininumValueField;
            }
            set {
                this.warrantySaleMininumValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string MustSellWithProductInd {
            get {
                return this.mustSellWithProductIndField;
            }
            set {
                this.mustSellWithProductIndField = value;
            }
        }
    }
}
