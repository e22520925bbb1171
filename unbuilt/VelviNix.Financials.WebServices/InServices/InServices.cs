namespace VelviNix.Financials.WebServices.InServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class Requisition_Item : Requisition_Summary_Item {
        
        private UserFieldDefinitionData[] userFieldDefinitionsField;
        
        private UserFieldData[] userFieldDataField;
        
        private SelectionCodeDefinitionData[] selectionCodeDefinitionsField;
        
        private SelectionCodeData[] selectionCodeDataField;
        
        private AuthorisationHistoryData[] authorisationHistoryField;
        
        private RequisitionLine[] linesField;
        
        private string suppAddrCodeField;
        
        private string expiryDateField;
        
        private string supplierLedgerNameField;
        
        private string supplierCodeDescriptionField;
        
        private string supplierLedgerDescriptionField;
        
        private string requisitionDateField;
        
        private string orderPrintedField;
        
        private string orderNbrField;
        
        private string taxTypeField;
        
        private string vatRateCodeField;
        
        private string requisitionUserNameField;
        
        private string requisitionTypeField;
        
        private string processingGroupNameField;
        
        private string processingGroupDescriptionField;
        
        private double totalForeignVatAmtField;
        
        private string currencyCodeField;
        
        private string baseCurrencyCodeField;
        
        private string vatRateTypeField;
        
        private string exchangeRateTableNameField;
        
        private string exchangeRateDateField;
        
        private double exchangeRateField;
        
        private string limitStatusField;
        
        private string originalAuthCodeField;
        
        private string lastAuthCodeField;
        
        private string postExpensesOnDeliveryIndField;

        private string templateRequisitionIndicatorField;

        private string consolidateRequisitionIndField;

        private string creationUserField;

        private bool isVatEnabledField;

        public Requisition_Item() {
            this.suppAddrCodeField = "";
            this.expiryDateField = "";
            this.supplierLedgerNameField = "";
            this.supplierCodeDescriptionField = "";
            this.supplierLedgerDescriptionField = "";
            this.requisitionDateField = "";
            this.orderPrintedField = "";
            this.orderNbrField = "";
            this.taxTypeField = "";
            this.vatRateCodeField = "";
            this.requisitionUserNameField = "";
            this.requisitionTypeField = "";
            this.processingGroupNameField = "";
            this.processingGroupDescriptionField = "";
            this.totalForeignVatAmtField = 0D;
            this.currencyCodeField = "";
            this.baseCurrencyCodeField = "";
            this.vatRateTypeField = "";
            this.exchangeRateTableNameField = "";
            this.exchangeRateDateField = "";
            this.exchangeRateField = 0D;
            this.limitStatusField = "";
            this.originalAuthCodeField = "";
            this.lastAuthCodeField = "";
            this.postExpensesOnDeliveryIndField = "";
            this.templateRequisitionIndicatorField = "";
            this.consolidateRequisitionIndField = "";
            this.creationUserField = "";
            this.isVatEnabledField = false;
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("UserFieldDefinitions")]
        public UserFieldDefinitionData[] UserFieldDefinitions {
            get {
                return this.userFieldDefinitionsField;
            }
            set {
                this.userFieldDefinitionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("UserFields")]
        public UserFieldData[] UserFieldData {
            get {
                return this.userFieldDataField;
            }
            set {
                this.userFieldDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SelectionCodeDefinitions")]
        public SelectionCodeDefinitionData[] SelectionCodeDefinitions {
            get {
                return this.selectionCodeDefinitionsField;
            }
            set {
                this.selectionCodeDefinitionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SelectionCodes")]
        public SelectionCodeData[] SelectionCodeData {
            get {
                return this.selectionCodeDataField;
            }
            set {
                this.selectionCodeDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AuthorisationHistory")]
        public AuthorisationHistoryData[] AuthorisationHistory {
            get {
                return this.authorisationHistoryField;
            }
            set {
                this.authorisationHistoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Line")]
        public RequisitionLine[] Lines {
            get {
                return this.linesField;
            }
            set {
                this.linesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SuppAddrCode {
            get {
                return this.suppAddrCodeField;
            }
            set {
                this.suppAddrCodeField = value;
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
        public string SupplierLedgerName {
            get {
                return this.supplierLedgerNameField;
            }
            set {
                this.supplierLedgerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SupplierCodeDescription {
            get {
                return this.supplierCodeDescriptionField;
            }
            set {
                this.supplierCodeDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SupplierLedgerDescription {
            get {
                return this.supplierLedgerDescriptionField;
            }
            set {
                this.supplierLedgerDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RequisitionDate {
            get {
                return this.requisitionDateField;
            }
            set {
                this.requisitionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string OrderPrinted {
            get {
                return this.orderPrintedField;
            }
            set {
                this.orderPrintedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string OrderNbr {
            get {
                return this.orderNbrField;
            }
            set {
                this.orderNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string TaxType {
            get {
                return this.taxTypeField;
            }
            set {
                this.taxTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VatRateCode {
            get {
                return this.vatRateCodeField;
            }
            set {
                this.vatRateCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RequisitionUserName {
            get {
                return this.requisitionUserNameField;
            }
            set {
                this.requisitionUserNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RequisitionType {
            get {
                return this.requisitionTypeField;
            }
            set {
                this.requisitionTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ProcessingGroupName {
            get {
                return this.processingGroupNameField;
            }
            set {
                this.processingGroupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ProcessingGroupDescription {
            get {
                return this.processingGroupDescriptionField;
            }
            set {
                this.processingGroupDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TotalForeignVatAmt {
            get {
                return this.totalForeignVatAmtField;
            }
            set {
                this.totalForeignVatAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CurrencyCode {
            get {
                return this.currencyCodeField;
            }
            set {
                this.currencyCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BaseCurrencyCode {
            get {
                return this.baseCurrencyCodeField;
            }
            set {
                this.baseCurrencyCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VatRateType {
            get {
                return this.vatRateTypeField;
            }
            set {
                this.vatRateTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ExchangeRateTableName {
            get {
                return this.exchangeRateTableNameField;
            }
            set {
                this.exchangeRateTableNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ExchangeRateDate {
            get {
                return this.exchangeRateDateField;
            }
            set {
                this.exchangeRateDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double ExchangeRate {
            get {
                return this.exchangeRateField;
            }
            set {
                this.exchangeRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LimitStatus {
            get {
                return this.limitStatusField;
            }
            set {
                this.limitStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string OriginalAuthCode {
            get {
                return this.originalAuthCodeField;
            }
            set {
                this.originalAuthCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LastAuthCode {
            get {
                return this.lastAuthCodeField;
            }
            set {
                this.lastAuthCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PostExpensesOnDeliveryInd {
            get {
                return this.postExpensesOnDeliveryIndField;
            }
            set {
                this.postExpensesOnDeliveryIndField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string TemplateRequisitionIndicator
        {
            get
            {
                return this.templateRequisitionIndicatorField;
            }
            set
            {
                this.templateRequisitionIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ConsolidateRequisitionInd {
            get {
                return this.consolidateRequisitionIndField;
            }
            set {
                this.consolidateRequisitionIndField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CreationUser
        {
            get
            {
                return this.creationUserField;
            }
            set
            {
                this.creationUserField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsVatEnabled
        {
            get
            {
                return this.isVatEnabledField;
            }
            set
            {
                this.isVatEnabledField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LocalProduct_DoUpdateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LocalProduct_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SalesQuotation_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SalesOrder_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SalesQuotation_GetListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SalesOrder_GetListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StockUsage_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StockTransaction_CreateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CatalogueProduct_DoUpdateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CatalogueProduct_ReadDetailsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CatalogueProduct_GetListForCatalogueResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CatalogueProduct_GetListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InventorySystem_ReadDetailsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InventorySystem_GetListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CatalogueCategory_DoSave_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CatalogueGroup_DoSave_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Catalogue_ReadDetailsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Catalogue_GetListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SupplierProduct_SaveDetailsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Supplier_ReadDetailsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Supplier_GetListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Requisition_ImportResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubLocation_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Location_DoReadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Order_DoSimpleGoodsReceiptResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Order_GetListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Order_DoReadDetailsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Order_DoReadSummaryResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PurchaseRequisition_DoCreateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Requisition_GetListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Requisition_DoReadDetailsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Requisition_DoReadSummaryResponse))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class ResponseBase {
        
        private WebErrors errorsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public WebErrors Errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class LocalProduct_DoUpdateResponse : ResponseBase {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class LocalProduct_DoReadResponse : ResponseBase {
        
        private LocalProduct_Item localProductField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public LocalProduct_Item LocalProduct {
            get {
                return this.localProductField;
            }
            set {
                this.localProductField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class SalesQuotation_DoReadResponse : ResponseBase {
        
        private SalesQuotation_Item salesQuotationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SalesQuotation_Item SalesQuotation {
            get {
                return this.salesQuotationField;
            }
            set {
                this.salesQuotationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class SalesOrder_DoReadResponse : ResponseBase {
        
        private SalesOrder_Item salesOrderField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SalesOrder_Item SalesOrder {
            get {
                return this.salesOrderField;
            }
            set {
                this.salesOrderField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class SalesQuotation_GetListResponse : ResponseBase {
        
        private SalesQuotation_List_Item[] salesQuotationsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Sales Quotation")]
        public SalesQuotation_List_Item[] SalesQuotations {
            get {
                return this.salesQuotationsField;
            }
            set {
                this.salesQuotationsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class SalesOrder_GetListResponse : ResponseBase {
        
        private SalesOrder_List_Item[] salesOrdersField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Sales Order")]
        public SalesOrder_List_Item[] SalesOrders {
            get {
                return this.salesOrdersField;
            }
            set {
                this.salesOrdersField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class StockUsage_DoReadResponse : ResponseBase {
        
        private StockUsage_Item stockUsageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public StockUsage_Item StockUsage {
            get {
                return this.stockUsageField;
            }
            set {
                this.stockUsageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class StockTransaction_CreateResponse : ResponseBase {
        
        private string stockTransactionCodeField;

        public StockTransaction_CreateResponse() {
            this.stockTransactionCodeField = "";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string StockTransactionCode {
            get {
                return this.stockTransactionCodeField;
            }
            set {
                this.stockTransactionCodeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class CatalogueProduct_DoUpdateResponse : ResponseBase {
        
        private string productNumberField;

        public CatalogueProduct_DoUpdateResponse() {
            this.productNumberField = "";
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class CatalogueProduct_ReadDetailsResponse : ResponseBase {
        
        private CatalogueProduct_Item catalogueProductField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CatalogueProduct_Item CatalogueProduct {
            get {
                return this.catalogueProductField;
            }
            set {
                this.catalogueProductField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class CatalogueProduct_GetListForCatalogueResponse : ResponseBase {
        
        private CatalogueProduct_Lookup_Item[] catalogueProductsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CatalogueProduct")]
        public CatalogueProduct_Lookup_Item[] CatalogueProducts {
            get {
                return this.catalogueProductsField;
            }
            set {
                this.catalogueProductsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class CatalogueProduct_GetListResponse : ResponseBase {
        
        private CatalogueProduct_Lookup_Item[] catalogueProductsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CatalogueProduct")]
        public CatalogueProduct_Lookup_Item[] CatalogueProducts {
            get {
                return this.catalogueProductsField;
            }
            set {
                this.catalogueProductsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class InventorySystem_ReadDetailsResponse : ResponseBase {
        
        private InventorySystem_Item inventorySystemField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InventorySystem_Item InventorySystem {
            get {
                return this.inventorySystemField;
            }
            set {
                this.inventorySystemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class InventorySystem_GetListResponse : ResponseBase {
        
        private InventorySystem_List_Item[] inventorySystemsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Inventory Systems")]
        public InventorySystem_List_Item[] InventorySystems {
            get {
                return this.inventorySystemsField;
            }
            set {
                this.inventorySystemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class CatalogueCategory_DoSave_Response : ResponseBase {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class CatalogueGroup_DoSave_Response : ResponseBase {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class Catalogue_ReadDetailsResponse : ResponseBase {
        
        private Catalogue_Item catalogueField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Catalogue_Item Catalogue {
            get {
                return this.catalogueField;
            }
            set {
                this.catalogueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class Catalogue_GetListResponse : ResponseBase {
        
        private CatalogueDetails[] cataloguesField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Catalogue")]
        public CatalogueDetails[] Catalogues {
            get {
                return this.cataloguesField;
            }
            set {
                this.cataloguesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class SupplierProduct_SaveDetailsResponse : ResponseBase {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class Supplier_ReadDetailsResponse : ResponseBase {
        
        private Supplier_Item supplierField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Supplier_Item Supplier {
            get {
                return this.supplierField;
            }
            set {
                this.supplierField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class Supplier_GetListResponse : ResponseBase {
        
        private Supplier_List_Item[] suppliersField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Supplier")]
        public Supplier_List_Item[] Suppliers {
            get {
                return this.suppliersField;
            }
            set {
                this.suppliersField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class Requisition_ImportResponse : ResponseBase {
    
        private bool successField;

        public Requisition_ImportResponse() {
            this.successField = false;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class SubLocation_DoReadResponse : ResponseBase {
        
        private SubLocation subLocationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SubLocation SubLocation {
            get {
                return this.subLocationField;
            }
            set {
                this.subLocationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class Location_DoReadResponse : ResponseBase {
        
        private Location locationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Location Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
    }
}
