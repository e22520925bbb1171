namespace VelviNix.Financials.WebServices.InServices {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public partial class CatalogueProduct_UpdateItem {
        
        private ProductSupplier_Update[] productSuppliersField;
        
        private AlternateProduct_Update[] alternateProductsField;
        
        private Unit_Update[] unitsField;
        
        private BarCode_Update[] barCodesField;
        
        private CatalogueProductSelectionCodeData[] selectionCodesField;
        
        private string[] userFieldsField;
        
        private string modeField;
        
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
        
        private string preferredSupplierCodeField;
        
        private string preferredSupplierProductNumberField;
        
        private string preferredAlternateProductNumberField;
        
        private string seasonalProductIndField;
        
        private string displaySaleMessageTextField;
        
        private string displaySaleMessageTypeField;
        
        private string productCommentField;
        
        private double warrantyPeriodField;
        
        private string warrantyCostFormulaCodeField;
        
        private string warrantyCostFormulaValueField;
        
        private string warrantyCostMinimumValueField;
        
        private string warrantySaleFormulaCodeField;
        
        private string warrantySaleFormulaValueField;
        
        private string warrantySaleMininumValueField;
        
        private string warrantyPricingOptionField;
        
        private string mustSellWithProductIndField;
        
        private string messageField;
        
        private string messageActionField;
        
        private string storeUnitNameField;
        
        private string purchasingUnitNameField;
        
        private double purchasingConversionRatioField;
        
        private string replenishmentUnitNameField;
        
        private double replenishmentConversionRatioField;
        
        private bool ignoreDefaultUnitField;

        public CatalogueProduct_UpdateItem() {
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
            this.defaultGpPercentField = 0D;
            this.theftRiskField = "";
            this.abcClassField = "";
            this.dangerousGoodCodeField = "";
            this.dangerousGoodDescrField = "";
            this.dangerousGoodWeightVolumeField = 0D;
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
            this.preferredSupplierCodeField = "";
            this.preferredSupplierProductNumberField = "";
            this.preferredAlternateProductNumberField = "";
            this.seasonalProductIndField = "";
            this.displaySaleMessageTextField = "";
            this.displaySaleMessageTypeField = "";
            this.productCommentField = "";
            this.warrantyPeriodField = 0D;
            this.warrantyCostFormulaCodeField = "";
            this.warrantyCostFormulaValueField = "";
            this.warrantyCostMinimumValueField = "";
            this.warrantySaleFormulaCodeField = "";
            this.warrantySaleFormulaValueField = "";
            this.warrantySaleMininumValueField = "";
            this.warrantyPricingOptionField = "";
            this.mustSellWithProductIndField = "";
            this.messageField = "";
            this.messageActionField = "";
            this.storeUnitNameField = "";
            this.purchasingUnitNameField = "";
            this.purchasingConversionRatioField = 0D;
            this.replenishmentUnitNameField = "";
            this.replenishmentConversionRatioField = 0D;
            this.ignoreDefaultUnitField = false;
        }
        
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("ProductSuppliers")]
        public ProductSupplier_Update[] ProductSuppliers {
            get {
                return this.productSuppliersField;
            }
            set {
                this.productSuppliersField = value;
            }
        }
        
        [XmlArrayAttribute(Order=1)]
        [XmlArrayItemAttribute("AlternateProducts")]
        public AlternateProduct_Update[] AlternateProducts {
            get {
                return this.alternateProductsField;
            }
            set {
                this.alternateProductsField = value;
            }
        }
        
        [XmlArrayAttribute(Order=2)]
        [XmlArrayItemAttribute("Units")]
        public Unit_Update[] Units {
            get {
                return this.unitsField;
            }
            set {
                this.unitsField = value;
            }
        }
        
        [XmlArrayAttribute(Order=3)]
        [XmlArrayItemAttribute("BarCodes")]
        public BarCode_Update[] BarCodes {
            get {
                return this.barCodesField;
            }
            set {
                this.barCodesField = value;
            }
        }
        
        [XmlArrayAttribute(Order=4)]
        [XmlArrayItemAttribute("SelectionCodes")]
        public CatalogueProductSelectionCodeData[] SelectionCodes {
            get {
                return this.selectionCodesField;
            }
            set {
                this.selectionCodesField = value;
            }
        }
        
        [XmlArrayAttribute(Order=5)]
        [XmlArrayItemAttribute("UserFields")]
        public string[] UserFields {
            get {
                return this.userFieldsField;
            }
            set {
                this.userFieldsField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string CatalogueCode {
            get {
                return this.catalogueCodeField;
            }
            set {
                this.catalogueCodeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string ProductNumber {
            get {
                return this.productNumberField;
            }
            set {
                this.productNumberField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute(false)]
        public bool GenerateProductNumber {
            get {
                return this.generateProductNumberField;
            }
            set {
                this.generateProductNumberField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string LongDescription {
            get {
                return this.longDescriptionField;
            }
            set {
                this.longDescriptionField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string GroupCode {
            get {
                return this.groupCodeField;
            }
            set {
                this.groupCodeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string GroupDescription {
            get {
                return this.groupDescriptionField;
            }
            set {
                this.groupDescriptionField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string TaxCode {
            get {
                return this.taxCodeField;
            }
            set {
                this.taxCodeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string TaxDescr {
            get {
                return this.taxDescrField;
            }
            set {
                this.taxDescrField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string ProductType {
            get {
                return this.productTypeField;
            }
            set {
                this.productTypeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string ProductStatus {
            get {
                return this.productStatusField;
            }
            set {
                this.productStatusField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string StockItemType {
            get {
                return this.stockItemTypeField;
            }
            set {
                this.stockItemTypeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string StockItemInd {
            get {
                return this.stockItemIndField;
            }
            set {
                this.stockItemIndField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string SaleSurchargeInd {
            get {
                return this.saleSurchargeIndField;
            }
            set {
                this.saleSurchargeIndField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string SaleDiscountInd {
            get {
                return this.saleDiscountIndField;
            }
            set {
                this.saleDiscountIndField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute(0D)]
        public double DefaultGpPercent {
            get {
                return this.defaultGpPercentField;
            }
            set {
                this.defaultGpPercentField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string TheftRisk {
            get {
                return this.theftRiskField;
            }
            set {
                this.theftRiskField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string AbcClass {
            get {
                return this.abcClassField;
            }
            set {
                this.abcClassField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string DangerousGoodCode {
            get {
                return this.dangerousGoodCodeField;
            }
            set {
                this.dangerousGoodCodeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string DangerousGoodDescr {
            get {
                return this.dangerousGoodDescrField;
            }
            set {
                this.dangerousGoodDescrField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute(0D)]
        public double DangerousGoodWeightVolume {
            get {
                return this.dangerousGoodWeightVolumeField;
            }
            set {
                this.dangerousGoodWeightVolumeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string DangerousGoodWeightVolumeUnit {
            get {
                return this.dangerousGoodWeightVolumeUnitField;
            }
            set {
                this.dangerousGoodWeightVolumeUnitField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string DangerousGoodSpecificGravity {
            get {
                return this.dangerousGoodSpecificGravityField;
            }
            set {
                this.dangerousGoodSpecificGravityField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string ExtWtyType {
            get {
                return this.extWtyTypeField;
            }
            set {
                this.extWtyTypeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string ExtWtyTypeDescr {
            get {
                return this.extWtyTypeDescrField;
            }
            set {
                this.extWtyTypeDescrField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string WholeUnitsInd {
            get {
                return this.wholeUnitsIndField;
            }
            set {
                this.wholeUnitsIndField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string HeightUnit {
            get {
                return this.heightUnitField;
            }
            set {
                this.heightUnitField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string WidthUnit {
            get {
                return this.widthUnitField;
            }
            set {
                this.widthUnitField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string Depth {
            get {
                return this.depthField;
            }
            set {
                this.depthField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string DepthUnit {
            get {
                return this.depthUnitField;
            }
            set {
                this.depthUnitField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string LengthUnit {
            get {
                return this.lengthUnitField;
            }
            set {
                this.lengthUnitField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string WeightUnit {
            get {
                return this.weightUnitField;
            }
            set {
                this.weightUnitField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string PreferredSupplierCode {
            get {
                return this.preferredSupplierCodeField;
            }
            set {
                this.preferredSupplierCodeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string PreferredSupplierProductNumber {
            get {
                return this.preferredSupplierProductNumberField;
            }
            set {
                this.preferredSupplierProductNumberField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string PreferredAlternateProductNumber {
            get {
                return this.preferredAlternateProductNumberField;
            }
            set {
                this.preferredAlternateProductNumberField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string SeasonalProductInd {
            get {
                return this.seasonalProductIndField;
            }
            set {
                this.seasonalProductIndField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string DisplaySaleMessageText {
            get {
                return this.displaySaleMessageTextField;
            }
            set {
                this.displaySaleMessageTextField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string DisplaySaleMessageType {
            get {
                return this.displaySaleMessageTypeField;
            }
            set {
                this.displaySaleMessageTypeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string ProductComment {
            get {
                return this.productCommentField;
            }
            set {
                this.productCommentField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute(0D)]
        public double WarrantyPeriod {
            get {
                return this.warrantyPeriodField;
            }
            set {
                this.warrantyPeriodField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string WarrantyCostFormulaCode {
            get {
                return this.warrantyCostFormulaCodeField;
            }
            set {
                this.warrantyCostFormulaCodeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string WarrantyCostFormulaValue {
            get {
                return this.warrantyCostFormulaValueField;
            }
            set {
                this.warrantyCostFormulaValueField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string WarrantyCostMinimumValue {
            get {
                return this.warrantyCostMinimumValueField;
            }
            set {
                this.warrantyCostMinimumValueField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string WarrantySaleFormulaCode {
            get {
                return this.warrantySaleFormulaCodeField;
            }
            set {
                this.warrantySaleFormulaCodeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string WarrantySaleFormulaValue {
            get {
                return this.warrantySaleFormulaValueField;
            }
            set {
                this.warrantySaleFormulaValueField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string WarrantySaleMininumValue {
            get {
                return this.warrantySaleMininumValueField;
            }
            set {
                this.warrantySaleMininumValueField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string WarrantyPricingOption {
            get {
                return this.warrantyPricingOptionField;
            }
            set {
                this.warrantyPricingOptionField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string MustSellWithProductInd {
            get {
                return this.mustSellWithProductIndField;
            }
            set {
                this.mustSellWithProductIndField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string MessageAction {
            get {
                return this.messageActionField;
            }
            set {
                this.messageActionField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string StoreUnitName {
            get {
                return this.storeUnitNameField;
            }
            set {
                this.storeUnitNameField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string PurchasingUnitName {
            get {
                return this.purchasingUnitNameField;
            }
            set {
                this.purchasingUnitNameField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute(0D)]
        public double PurchasingConversionRatio {
            get {
                return this.purchasingConversionRatioField;
            }
            set {
                this.purchasingConversionRatioField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string ReplenishmentUnitName {
            get {
                return this.replenishmentUnitNameField;
            }
            set {
                this.replenishmentUnitNameField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute(0D)]
        public double ReplenishmentConversionRatio {
            get {
                return this.replenishmentConversionRatioField;
            }
            set {
                this.replenishmentConversionRatioField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute(false)]
        public bool IgnoreDefaultUnit {
            get {
                return this.ignoreDefaultUnitField;
            }
            set {
                this.ignoreDefaultUnitField = value;
            }
        }
    }
}
