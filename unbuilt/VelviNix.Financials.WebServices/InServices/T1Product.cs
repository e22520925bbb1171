using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.InServices
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.In.Public/Services")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class LocalProduct_Item {
        
        private string inventoryNameField;
    
        private string locationNameField;
        
        private string productNumberField;
        
        private string descriptionField;
        
        private string binCodeField;
        
        private string receiptBinCodeField;
        
        private string preferredSupplierIndField;
        
        private string preferredSupplierCodeField;
        
        private string preferredSupplierProductNumberField;
        
        private double onHandQuantityField;
        
        private double onHandValueField;
        
        private double averageStockValueField;
        
        private double pickCommitmentQuantityField;
        
        private double despatchCommitmentQuantityField;
        
        private double backorderCommitmentQuantityField;
        
        private double transferInCommitmentQuantityField;
        
        private double inTransitQuantityField;
        
        private string firstReceiptDateField;
        
        private double minimumLevelQuantityField;
        
        private double reorderLevelQuantityField;
        
        private double maximumLevelQuantityField;
        
        private string maximumLevelIndField;
        
        private double receiptCommitmentQuantityField;
        
        private double receiptCommitmentValueField;
        
        private string productTypeField;
        
        private double lastReceiptQuantityField;
        
        private double lastReceiptValueField;
        
        private string issueAccountUsedField;
        
        private string issueLedgerCodeField;
        
        private string issueAccountMaskField;
        
        private string adjustmentAccountUsedField;
        
        private string adjustmentLedgerCodeField;
        
        private string adjustmentAccountMaskField;
        
        private double holdCommitmentQuantityField;
        
        private string stockItemTypeField;
        
        private string groupCodeField;
        
        private string groupDescriptionField;
        
        private string groupIssueAccountUsedField;
        
        private string groupIssueLedgerCodeField;
        
        private string groupIssueAccountMaskField;
        
        private string groupAdjustmentAccountUsedField;
        
        private string groupAdjustmentLedgerCodeField;
        
        private string groupAdjustmentAccountMaskField;
        
        private string activeProductIndField;
        
        private string activeIssuesIndField;
        
        private string activeSalesIndField;
        
        private string activeReplenishmentsIndField;
        
        private string activePurchasesIndField;
        
        private string activeTransfersIndField;
        
        private string storedUnitNameField;
        
        private string taxCodeField;

        public LocalProduct_Item()
        {
            this.inventoryNameField = "";
            this.locationNameField = "";
            this.productNumberField = "";
            this.descriptionField = "";
            this.binCodeField = "";
            this.receiptBinCodeField = "";
            this.preferredSupplierIndField = "";
            this.preferredSupplierCodeField = "";
            this.preferredSupplierProductNumberField = "";
            this.onHandQuantityField = 0D;
            this.onHandValueField = 0D;
            this.averageStockValueField = 0D;
            this.pickCommitmentQuantityField = 0D;
            this.despatchCommitmentQuantityField = 0D;
            this.backorderCommitmentQuantityField = 0D;
            this.transferInCommitmentQuantityField = 0D;
            this.inTransitQuantityField = 0D;
            this.firstReceiptDateField = "";
            this.minimumLevelQuantityField = 0D;
            this.reorderLevelQuantityField = 0D;
            this.maximumLevelQuantityField = 0D;
            this.maximumLevelIndField = "";
            this.receiptCommitmentQuantityField = 0D;
            this.receiptCommitmentValueField = 0D;
            this.productTypeField = "";
            this.lastReceiptQuantityField = 0D;
            this.lastReceiptValueField = 0D;
            this.issueAccountUsedField = "";
            this.issueLedgerCodeField = "";
            this.issueAccountMaskField = "";
            this.adjustmentAccountUsedField = "";
            this.adjustmentLedgerCodeField = "";
            this.adjustmentAccountMaskField = "";
            this.holdCommitmentQuantityField = 0D;
            this.stockItemTypeField = "";
            this.groupCodeField = "";
            this.groupDescriptionField = "";
            this.groupIssueAccountUsedField = "";
            this.groupIssueLedgerCodeField = "";
            this.groupIssueAccountMaskField = "";
            this.groupAdjustmentAccountUsedField = "";
            this.groupAdjustmentLedgerCodeField = "";
            this.groupAdjustmentAccountMaskField = "";
            this.activeProductIndField = "";
            this.activeIssuesIndField = "";
            this.activeSalesIndField = "";
            this.activeReplenishmentsIndField = "";
            this.activePurchasesIndField = "";
            this.activeTransfersIndField = "";
            this.storedUnitNameField = "";
            this.taxCodeField = "";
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
        public string BinCode {
            get {
                return this.binCodeField;
            }
            set {
                this.binCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ReceiptBinCode {
            get {
                return this.receiptBinCodeField;
            }
            set {
                this.receiptBinCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PreferredSupplierInd {
            get {
                return this.preferredSupplierIndField;
            }
            set {
                this.preferredSupplierIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PreferredSupplierCode {
            get {
                return this.preferredSupplierCodeField;
            }
            set {
                this.preferredSupplierCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PreferredSupplierProductNumber {
            get {
                return this.preferredSupplierProductNumberField;
            }
            set {
                this.preferredSupplierProductNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double OnHandQuantity {
            get {
                return this.onHandQuantityField;
            }
            set {
                this.onHandQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double OnHandValue {
            get {
                return this.onHandValueField;
            }
            set {
                this.onHandValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double AverageStockValue {
            get {
                return this.averageStockValueField;
            }
            set {
                this.averageStockValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double PickCommitmentQuantity {
            get {
                return this.pickCommitmentQuantityField;
            }
            set {
                this.pickCommitmentQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double DespatchCommitmentQuantity {
            get {
                return this.despatchCommitmentQuantityField;
            }
            set {
                this.despatchCommitmentQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double BackorderCommitmentQuantity {
            get {
                return this.backorderCommitmentQuantityField;
            }
            set {
                this.backorderCommitmentQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TransferInCommitmentQuantity {
            get {
                return this.transferInCommitmentQuantityField;
            }
            set {
                this.transferInCommitmentQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double InTransitQuantity {
            get {
                return this.inTransitQuantityField;
            }
            set {
                this.inTransitQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string FirstReceiptDate {
            get {
                return this.firstReceiptDateField;
            }
            set {
                this.firstReceiptDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double MinimumLevelQuantity {
            get {
                return this.minimumLevelQuantityField;
            }
            set {
                this.minimumLevelQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double ReorderLevelQuantity {
            get {
                return this.reorderLevelQuantityField;
            }
            set {
                this.reorderLevelQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double MaximumLevelQuantity {
            get {
                return this.maximumLevelQuantityField;
            }
            set {
                this.maximumLevelQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string MaximumLevelInd {
            get {
                return this.maximumLevelIndField;
            }
            set {
                this.maximumLevelIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double ReceiptCommitmentQuantity {
            get {
                return this.receiptCommitmentQuantityField;
            }
            set {
                this.receiptCommitmentQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double ReceiptCommitmentValue {
            get {
                return this.receiptCommitmentValueField;
            }
            set {
                this.receiptCommitmentValueField = value;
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
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double LastReceiptQuantity {
            get {
                return this.lastReceiptQuantityField;
            }
            set {
                this.lastReceiptQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double LastReceiptValue {
            get {
                return this.lastReceiptValueField;
            }
            set {
                this.lastReceiptValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string IssueAccountUsed {
            get {
                return this.issueAccountUsedField;
            }
            set {
                this.issueAccountUsedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string IssueLedgerCode {
            get {
                return this.issueLedgerCodeField;
            }
            set {
                this.issueLedgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string IssueAccountMask {
            get {
                return this.issueAccountMaskField;
            }
            set {
                this.issueAccountMaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AdjustmentAccountUsed {
            get {
                return this.adjustmentAccountUsedField;
            }
            set {
                this.adjustmentAccountUsedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AdjustmentLedgerCode {
            get {
                return this.adjustmentLedgerCodeField;
            }
            set {
                this.adjustmentLedgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AdjustmentAccountMask {
            get {
                return this.adjustmentAccountMaskField;
            }
            set {
                this.adjustmentAccountMaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double HoldCommitmentQuantity {
            get {
                return this.holdCommitmentQuantityField;
            }
            set {
                this.holdCommitmentQuantityField = value;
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
        public string GroupIssueAccountUsed {
            get {
                return this.groupIssueAccountUsedField;
            }
            set {
                this.groupIssueAccountUsedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string GroupIssueLedgerCode {
            get {
                return this.groupIssueLedgerCodeField;
            }
            set {
                this.groupIssueLedgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string GroupIssueAccountMask {
            get {
                return this.groupIssueAccountMaskField;
            }
            set {
                this.groupIssueAccountMaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string GroupAdjustmentAccountUsed {
            get {
                return this.groupAdjustmentAccountUsedField;
            }
            set {
                this.groupAdjustmentAccountUsedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string GroupAdjustmentLedgerCode {
            get {
                return this.groupAdjustmentLedgerCodeField;
            }
            set {
                this.groupAdjustmentLedgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string GroupAdjustmentAccountMask {
            get {
                return this.groupAdjustmentAccountMaskField;
            }
            set {
                this.groupAdjustmentAccountMaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ActiveProductInd {
            get {
                return this.activeProductIndField;
            }
            set {
                this.activeProductIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ActiveIssuesInd {
            get {
                return this.activeIssuesIndField;
            }
            set {
                this.activeIssuesIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ActiveSalesInd {
            get {
                return this.activeSalesIndField;
            }
            set {
                this.activeSalesIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ActiveReplenishmentsInd {
            get {
                return this.activeReplenishmentsIndField;
            }
            set {
                this.activeReplenishmentsIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ActivePurchasesInd {
            get {
                return this.activePurchasesIndField;
            }
            set {
                this.activePurchasesIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ActiveTransfersInd {
            get {
                return this.activeTransfersIndField;
            }
            set {
                this.activeTransfersIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string StoredUnitName {
            get {
                return this.storedUnitNameField;
            }
            set {
                this.storedUnitNameField = value;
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
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.In.Public/Services")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class SalesOrder_Line_Item {
        
        private SalesOrder_UserFieldDefinitionData_Item[] userFieldDefinitionsField;
        
        private SalesOrder_UserFieldData_Item[] userFieldDataField;

        private string lineTypeField;

        private string lineStatusField;

        private string stockItemNumberField;

        private string stockItemTypeField;

        private string productNumberField;

        private string descriptionField;

        private string longDescriptionField;

        private string transactionUnitNameField;

        private double transactionConversionRatioField;

        private string chargeCodeField;

        private string ledgerCodeField;

        private string accountNbriField;

        private string accountNumberField;

        private double salesOrderQuantityField;

        private double backorderedQuantityField;

        private double reservedQuantityField;

        private double pickedQuantityField;

        private double despatchedQuantityField;

        private double returnedQuantityField;

        private double listUnitIncPriceField;

        private double listUnitExPriceField;

        private double listLineIncPriceField;

        private string saleVatRateCodeField;

        private double saleVatRateAmountField;

        private double lineCostIncField;

        private double lineCostExField;

        private double averageCostIncField;

        private double averageCostExField;

        public SalesOrder_Line_Item()
        {
            this.lineTypeField = "";
            this.lineStatusField = "";
            this.stockItemNumberField = "";
            this.stockItemTypeField = "";
            this.productNumberField = "";
            this.descriptionField = "";
            this.longDescriptionField = "";
            this.transactionUnitNameField = "";
            this.transactionConversionRatioField = 0D;
            this.chargeCodeField = "";
            this.ledgerCodeField = "";
            this.accountNbriField = "";
            this.accountNumberField = "";
            this.salesOrderQuantityField = 0D;
            this.backorderedQuantityField = 0D;
            this.reservedQuantityField = 0D;
            this.pickedQuantityField = 0D;
            this.despatchedQuantityField = 0D;
            this.returnedQuantityField = 0D;
            this.listUnitIncPriceField = 0D;
            this.listUnitExPriceField = 0D;
            this.listLineIncPriceField = 0D;
            this.saleVatRateCodeField = "";
            this.saleVatRateAmountField = 0D;
            this.lineCostIncField = 0D;
            this.lineCostExField = 0D;
            this.averageCostIncField = 0D;
            this.averageCostExField = 0D;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("UserFieldDefinitions")]
        public SalesOrder_UserFieldDefinitionData_Item[] UserFieldDefinitions {
            get {
                return this.userFieldDefinitionsField;
            }
            set {
                this.userFieldDefinitionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("UserFields")]
        public SalesOrder_UserFieldData_Item[] UserFieldData {
            get {
                return this.userFieldDataField;
            }
            set {
                this.userFieldDataField = value;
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
        public string TransactionUnitName {
            get {
                return this.transactionUnitNameField;
            }
            set {
                this.transactionUnitNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TransactionConversionRatio {
            get {
                return this.transactionConversionRatioField;
            }
            set {
                this.transactionConversionRatioField = value;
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
        public string LedgerCode {
            get {
                return this.ledgerCodeField;
            }
            set {
                this.ledgerCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccountNbri {
            get {
                return this.accountNbriField;
            }
            set {
                this.accountNbriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double SalesOrderQuantity {
            get {
                return this.salesOrderQuantityField;
            }
            set {
                this.salesOrderQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double BackorderedQuantity {
            get {
                return this.backorderedQuantityField;
            }
            set {
                this.backorderedQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double ReservedQuantity {
            get {
                return this.reservedQuantityField;
            }
            set {
                this.reservedQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double PickedQuantity {
            get {
                return this.pickedQuantityField;
            }
            set {
                this.pickedQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double DespatchedQuantity {
            get {
                return this.despatchedQuantityField;
            }
            set {
                this.despatchedQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double ReturnedQuantity {
            get {
                return this.returnedQuantityField;
            }
            set {
                this.returnedQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double ListUnitIncPrice {
            get {
                return this.listUnitIncPriceField;
            }
            set {
                this.listUnitIncPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double ListUnitExPrice {
            get {
                return this.listUnitExPriceField;
            }
            set {
                this.listUnitExPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double ListLineIncPrice {
            get {
                return this.listLineIncPriceField;
            }
            set {
                this.listLineIncPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SaleVatRateCode {
            get {
                return this.saleVatRateCodeField;
            }
            set {
                this.saleVatRateCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double SaleVatRateAmount {
            get {
                return this.saleVatRateAmountField;
            }
            set {
                this.saleVatRateAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double LineCostInc {
            get {
                return this.lineCostIncField;
            }
            set {
                this.lineCostIncField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double LineCostEx {
            get {
                return this.lineCostExField;
            }
            set {
                this.lineCostExField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double AverageCostInc {
            get {
                return this.averageCostIncField;
            }
            set {
                this.averageCostIncField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double AverageCostEx {
            get {
                return this.averageCostExField;
            }
            set {
                this.averageCostExField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.In.Public/Services")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class SalesOrder_UserFieldDefinitionData_Item {
        
        private string captionField;
        
        private int fieldSizeField;
        
        private int fieldDecimalSizeField;
        
        private bool isMandatoryField;
        
        private string dataTypeField;
        
        private string validationField;
        
        private string validateAsField;
        
        private string defaultValueField;
        
        private bool isUsedField;

        public SalesOrder_UserFieldDefinitionData_Item()
        {
            this.captionField = "";
            this.fieldSizeField = 0;
            this.fieldDecimalSizeField = 0;
            this.isMandatoryField = false;
            this.dataTypeField = "";
            this.validationField = "";
            this.validateAsField = "";
            this.defaultValueField = "";
            this.isUsedField = false;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Caption {
            get {
                return this.captionField;
            }
            set {
                this.captionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int FieldSize {
            get {
                return this.fieldSizeField;
            }
            set {
                this.fieldSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int FieldDecimalSize {
            get {
                return this.fieldDecimalSizeField;
            }
            set {
                this.fieldDecimalSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsMandatory {
            get {
                return this.isMandatoryField;
            }
            set {
                this.isMandatoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DataType {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Validation {
            get {
                return this.validationField;
            }
            set {
                this.validationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ValidateAs {
            get {
                return this.validateAsField;
            }
            set {
                this.validateAsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsUsed {
            get {
                return this.isUsedField;
            }
            set {
                this.isUsedField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.In.Public/Services")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class SalesOrder_UserFieldData_Item {
        
        private string valueInternalField;
        
        private string valueField;
        
        private string descriptionField;

        public SalesOrder_UserFieldData_Item()
        {
            this.valueInternalField = "";
            this.valueField = "";
            this.descriptionField = "";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ValueInternal {
            get {
                return this.valueInternalField;
            }
            set {
                this.valueInternalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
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
    }
}
