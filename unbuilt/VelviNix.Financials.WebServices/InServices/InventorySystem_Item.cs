namespace VelviNix.Financials.WebServices.InServices
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vendor.example/In.Public/Services")]
    public class InventorySystem_Item
    {

        private AccountingEntity[] accountingEntitiesField;

        private FinancialAccount[] defaultLocationAccountsField;

        private InventorySystemUserFieldDefinitionData[] salesOrderHeaderUserFieldsField;

        private InventorySystemUserFieldDefinitionData[] salesOrderLineUserFieldsField;

        private InventorySystemUserFieldDefinitionData[] internalRequisitionHeaderUserFieldsField;

        private InventorySystemUserFieldDefinitionData[] internalRequisitionLineUserFieldsField;

        private InventorySystemUserFieldDefinitionData[] stockItemUserFieldsField;

        private InventorySystemUserFieldDefinitionData[] supplierReturnHeaderUserFieldsField;

        private InventorySystemUserFieldDefinitionData[] supplierReturnLineUserFieldsField;

        private InventorySystemUserFieldDefinitionData[] locationUserFieldsField;

        private string inventoryNameField;

        private string descriptionField;

        private string longDescriptionField;

        private string catalogueCodeField;

        private string catalogueCodeDescrField;

        private string systemTypeField;

        private string replenishmentFormulaField;

        private string costingMethodField;

        private string baseRetailRoundCodeField;

        private string baseRetailRoundCodeDescrField;

        private string baseRetailPriceBookField;

        private string baseRetailPriceBookDescrField;

        private string salesSystemField;

        private string salesSystemDescrField;

        private string deliveryPointTypeField;

        private string deliveryPointTypeDescrField;

        private string calculationMethodField;

        private string processingGroupField;

        private string processingGroupNameField;

        private string processingGroupNameDescrField;

        private string currencyCodeField;

        private string currencyCodeDescrField;

        private string chargeCodeTypeField;

        private string chargeCodeTypeDescrField;

        private string replenishmentRegisterField;

        private string replenishmentRegisterDescrField;

        private string requisitionNbrSourceField;

        private string requisitionRegisterField;

        private string requisitionRegisterDescrField;

        private string supplierReturnsRegisterField;

        private string supplierReturnsRegisterDescrField;

        private string repairOrderRegisterField;

        private string repairOrderRegisterDescrField;

        private string repairManifestRegisterField;

        private string repairManifestRegisterDescrField;

        private string repairInvoiceRegisterField;

        private string repairInvoiceRegisterDescrField;

        private string salesOrderRegisterField;

        private string salesOrderRegisterDescrField;

        private string quotationsRegisterField;

        private string quotationsRegisterDescrField;

        private string forwardOrderRegisterField;

        private string forwardOrderRegisterDescrField;

        private string receiptRegisterField;

        private string receiptRegisterDescrField;

        private string creditNoteRegisterField;

        private string creditNoteRegisterDescrField;

        private string refundNoteRegisterField;

        private string refundNoteRegisterDescrField;

        private string invoiceRegisterField;

        private string invoiceRegisterDescrField;

        private bool useSystemDateValidationField;

        private string serialItemRegisterField;

        private string serialItemRegisterDescrField;

        private string batchItemRegisterField;

        private string batchItemRegisterDescrField;

        private bool interEntityTransfersField;

        private string sitmManualAllocationIndField;

        private string requisitionStructureField;

        private string oldRequisitionStructureField;

        private bool isCatalogueItemisedProductField;

        private string catalogueProductMaskField;

        private bool inventoryProductExistsField;

        private bool inventoryLocationsExistsField;

        public InventorySystem_Item()
        {
            this.inventoryNameField = "";
            this.descriptionField = "";
            this.longDescriptionField = "";
            this.catalogueCodeField = "";
            this.catalogueCodeDescrField = "";
            this.systemTypeField = "";
            this.replenishmentFormulaField = "";
            this.costingMethodField = "";
            this.baseRetailRoundCodeField = "";
            this.baseRetailRoundCodeDescrField = "";
            this.baseRetailPriceBookField = "";
            this.baseRetailPriceBookDescrField = "";
            this.salesSystemField = "";
            this.salesSystemDescrField = "";
            this.deliveryPointTypeField = "";
            this.deliveryPointTypeDescrField = "";
            this.calculationMethodField = "";
            this.processingGroupField = "";
            this.processingGroupNameField = "";
            this.processingGroupNameDescrField = "";
            this.currencyCodeField = "";
            this.currencyCodeDescrField = "";
            this.chargeCodeTypeField = "";
            this.chargeCodeTypeDescrField = "";
            this.replenishmentRegisterField = "";
            this.replenishmentRegisterDescrField = "";
            this.requisitionNbrSourceField = "";
            this.requisitionRegisterField = "";
            this.requisitionRegisterDescrField = "";
            this.supplierReturnsRegisterField = "";
            this.supplierReturnsRegisterDescrField = "";
            this.repairOrderRegisterField = "";
            this.repairOrderRegisterDescrField = "";
            this.repairManifestRegisterField = "";
            this.repairManifestRegisterDescrField = "";
            this.repairInvoiceRegisterField = "";
            this.repairInvoiceRegisterDescrField = "";
            this.salesOrderRegisterField = "";
            this.salesOrderRegisterDescrField = "";
            this.quotationsRegisterField = "";
            this.quotationsRegisterDescrField = "";
            this.forwardOrderRegisterField = "";
            this.forwardOrderRegisterDescrField = "";
            this.receiptRegisterField = "";
            this.receiptRegisterDescrField = "";
            this.creditNoteRegisterField = "";
            this.creditNoteRegisterDescrField = "";
            this.refundNoteRegisterField = "";
            this.refundNoteRegisterDescrField = "";
            this.invoiceRegisterField = "";
            this.invoiceRegisterDescrField = "";
            this.useSystemDateValidationField = false;
            this.serialItemRegisterField = "";
            this.serialItemRegisterDescrField = "";
            this.batchItemRegisterField = "";
            this.batchItemRegisterDescrField = "";
            this.interEntityTransfersField = false;
            this.sitmManualAllocationIndField = "";
            this.requisitionStructureField = "";
            this.oldRequisitionStructureField = "";
            this.isCatalogueItemisedProductField = true;
            this.catalogueProductMaskField = "";
            this.inventoryProductExistsField = false;
            this.inventoryLocationsExistsField = false;
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AccountingEntities")]
        public AccountingEntity[] AccountingEntities
        {
            get
            {
                return this.accountingEntitiesField;
            }
            set
            {
                this.accountingEntitiesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DefaultLocationAccounts")]
        public FinancialAccount[] DefaultLocationAccounts
        {
            get
            {
                return this.defaultLocationAccountsField;
            }
            set
            {
                this.defaultLocationAccountsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SalesOrderHeaderUserFields")]
        public InventorySystemUserFieldDefinitionData[] SalesOrderHeaderUserFields
        {
            get
            {
                return this.salesOrderHeaderUserFieldsField;
            }
            set
            {
                this.salesOrderHeaderUserFieldsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SalesOrderLineUserFields")]
        public InventorySystemUserFieldDefinitionData[] SalesOrderLineUserFields
        {
            get
            {
                return this.salesOrderLineUserFieldsField;
            }
            set
            {
                this.salesOrderLineUserFieldsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("InternalRequisitionHeaderUserFields")]
        public InventorySystemUserFieldDefinitionData[] InternalRequisitionHeaderUserFields
        {
            get
            {
                return this.internalRequisitionHeaderUserFieldsField;
            }
            set
            {
                this.internalRequisitionHeaderUserFieldsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("InternalRequisitionLineUserFields")]
        public InventorySystemUserFieldDefinitionData[] InternalRequisitionLineUserFields
        {
            get
            {
                return this.internalRequisitionLineUserFieldsField;
            }
            set
            {
                this.internalRequisitionLineUserFieldsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("StockItemUserFields")]
        public InventorySystemUserFieldDefinitionData[] StockItemUserFields
        {
            get
            {
                return this.stockItemUserFieldsField;
            }
            set
            {
                this.stockItemUserFieldsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 7)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SupplierReturnHeaderUserFields")]
        public InventorySystemUserFieldDefinitionData[] SupplierReturnHeaderUserFields
        {
            get
            {
                return this.supplierReturnHeaderUserFieldsField;
            }
            set
            {
                this.supplierReturnHeaderUserFieldsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SupplierReturnLineUserFields")]
        public InventorySystemUserFieldDefinitionData[] SupplierReturnLineUserFields
        {
            get
            {
                return this.supplierReturnLineUserFieldsField;
            }
            set
            {
                this.supplierReturnLineUserFieldsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 9)]
        [System.Xml.Serialization.XmlArrayItemAttribute("LocationUserFields")]
        public InventorySystemUserFieldDefinitionData[] LocationUserFields
        {
            get
            {
                return this.locationUserFieldsField;
            }
            set
            {
                this.locationUserFieldsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string InventoryName
        {
            get
            {
                return this.inventoryNameField;
            }
            set
            {
                this.inventoryNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LongDescription
        {
            get
            {
                return this.longDescriptionField;
            }
            set
            {
                this.longDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CatalogueCode
        {
            get
            {
                return this.catalogueCodeField;
            }
            set
            {
                this.catalogueCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CatalogueCodeDescr
        {
            get
            {
                return this.catalogueCodeDescrField;
            }
            set
            {
                this.catalogueCodeDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SystemType
        {
            get
            {
                return this.systemTypeField;
            }
            set
            {
                this.systemTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ReplenishmentFormula
        {
            get
            {
                return this.replenishmentFormulaField;
            }
            set
            {
                this.replenishmentFormulaField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CostingMethod
        {
            get
            {
                return this.costingMethodField;
            }
            set
            {
                this.costingMethodField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BaseRetailRoundCode
        {
            get
            {
                return this.baseRetailRoundCodeField;
            }
            set
            {
                this.baseRetailRoundCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BaseRetailRoundCodeDescr
        {
            get
            {
                return this.baseRetailRoundCodeDescrField;
            }
            set
            {
                this.baseRetailRoundCodeDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BaseRetailPriceBook
        {
            get
            {
                return this.baseRetailPriceBookField;
            }
            set
            {
                this.baseRetailPriceBookField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BaseRetailPriceBookDescr
        {
            get
            {
                return this.baseRetailPriceBookDescrField;
            }
            set
            {
                this.baseRetailPriceBookDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SalesSystem
        {
            get
            {
                return this.salesSystemField;
            }
            set
            {
                this.salesSystemField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SalesSystemDescr
        {
            get
            {
                return this.salesSystemDescrField;
            }
            set
            {
                this.salesSystemDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DeliveryPointType
        {
            get
            {
                return this.deliveryPointTypeField;
            }
            set
            {
                this.deliveryPointTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DeliveryPointTypeDescr
        {
            get
            {
                return this.deliveryPointTypeDescrField;
            }
            set
            {
                this.deliveryPointTypeDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CalculationMethod
        {
            get
            {
                return this.calculationMethodField;
            }
            set
            {
                this.calculationMethodField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ProcessingGroup
        {
            get
            {
                return this.processingGroupField;
            }
            set
            {
                this.processingGroupField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ProcessingGroupName
        {
            get
            {
                return this.processingGroupNameField;
            }
            set
            {
                this.processingGroupNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ProcessingGroupNameDescr
        {
            get
            {
                return this.processingGroupNameDescrField;
            }
            set
            {
                this.processingGroupNameDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CurrencyCode
        {
            get
            {
                return this.currencyCodeField;
            }
            set
            {
                this.currencyCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CurrencyCodeDescr
        {
            get
            {
                return this.currencyCodeDescrField;
            }
            set
            {
                this.currencyCodeDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ChargeCodeType
        {
            get
            {
                return this.chargeCodeTypeField;
            }
            set
            {
                this.chargeCodeTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ChargeCodeTypeDescr
        {
            get
            {
                return this.chargeCodeTypeDescrField;
            }
            set
            {
                this.chargeCodeTypeDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ReplenishmentRegister
        {
            get
            {
                return this.replenishmentRegisterField;
            }
            set
            {
                this.replenishmentRegisterField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ReplenishmentRegisterDescr
        {
            get
            {
                return this.replenishmentRegisterDescrField;
            }
            set
            {
                this.replenishmentRegisterDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RequisitionNbrSource
        {
            get
            {
                return this.requisitionNbrSourceField;
            }
            set
            {
                this.requisitionNbrSourceField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RequisitionRegister
        {
            get
            {
                return this.requisitionRegisterField;
            }
            set
            {
                this.requisitionRegisterField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RequisitionRegisterDescr
        {
            get
            {
                return this.requisitionRegisterDescrField;
            }
            set
            {
                this.requisitionRegisterDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SupplierReturnsRegister
        {
            get
            {
                return this.supplierReturnsRegisterField;
            }
            set
            {
                this.supplierReturnsRegisterField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SupplierReturnsRegisterDescr
        {
            get
            {
                return this.supplierReturnsRegisterDescrField;
            }
            set
            {
                this.supplierReturnsRegisterDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RepairOrderRegister
        {
            get
            {
                return this.repairOrderRegisterField;
            }
            set
            {
                this.repairOrderRegisterField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RepairOrderRegisterDescr
        {
            get
            {
                return this.repairOrderRegisterDescrField;
            }
            set
            {
                this.repairOrderRegisterDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RepairManifestRegister
        {
            get
            {
                return this.repairManifestRegisterField;
            }
            set
            {
                this.repairManifestRegisterField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RepairManifestRegisterDescr
        {
            get
            {
                return this.repairManifestRegisterDescrField;
            }
            set
            {
                this.repairManifestRegisterDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RepairInvoiceRegister
        {
            get
            {
                return this.repairInvoiceRegisterField;
            }
            set
            {
                this.repairInvoiceRegisterField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RepairInvoiceRegisterDescr
        {
            get
            {
                return this.repairInvoiceRegisterDescrField;
            }
            set
            {
                this.repairInvoiceRegisterDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SalesOrderRegister
        {
            get
            {
                return this.salesOrderRegisterField;
            }
            set
            {
                this.salesOrderRegisterField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SalesOrderRegisterDescr
        {
            get
            {
                return this.salesOrderRegisterDescrField;
            }
            set
            {
                this.salesOrderRegisterDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string QuotationsRegister
        {
            get
            {
                return this.quotationsRegisterField;
            }
            set
            {
                this.quotationsRegisterField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string QuotationsRegisterDescr
        {
            get
            {
                return this.quotationsRegisterDescrField;
            }
            set
            {
                this.quotationsRegisterDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ForwardOrderRegister
        {
            get
            {
                return this.forwardOrderRegisterField;
            }
            set
            {
                this.forwardOrderRegisterField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ForwardOrderRegisterDescr
        {
            get
            {
                return this.forwardOrderRegisterDescrField;
            }
            set
            {
                this.forwardOrderRegisterDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ReceiptRegister
        {
            get
            {
                return this.receiptRegisterField;
            }
            set
            {
                this.receiptRegisterField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ReceiptRegisterDescr
        {
            get
            {
                return this.receiptRegisterDescrField;
            }
            set
            {
                this.receiptRegisterDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CreditNoteRegister
        {
            get
            {
                return this.creditNoteRegisterField;
            }
            set
            {
                this.creditNoteRegisterField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CreditNoteRegisterDescr
        {
            get
            {
                return this.creditNoteRegisterDescrField;
            }
            set
            {
                this.creditNoteRegisterDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RefundNoteRegister
        {
            get
            {
                return this.refundNoteRegisterField;
            }
            set
            {
                this.refundNoteRegisterField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RefundNoteRegisterDescr
        {
            get
            {
                return this.refundNoteRegisterDescrField;
            }
            set
            {
                this.refundNoteRegisterDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string InvoiceRegister
        {
            get
            {
                return this.invoiceRegisterField;
            }
            set
            {
                this.invoiceRegisterField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string InvoiceRegisterDescr
        {
            get
            {
                return this.invoiceRegisterDescrField;
            }
            set
            {
                this.invoiceRegisterDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool UseSystemDateValidation
        {
            get
            {
                return this.useSystemDateValidationField;
            }
            set
            {
                this.useSystemDateValidationField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SerialItemRegister
        {
            get
            {
                return this.serialItemRegisterField;
            }
            set
            {
                this.serialItemRegisterField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SerialItemRegisterDescr
        {
            get
            {
                return this.serialItemRegisterDescrField;
            }
            set
            {
                this.serialItemRegisterDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BatchItemRegister
        {
            get
            {
                return this.batchItemRegisterField;
            }
            set
            {
                this.batchItemRegisterField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BatchItemRegisterDescr
        {
            get
            {
                return this.batchItemRegisterDescrField;
            }
            set
            {
                this.batchItemRegisterDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool InterEntityTransfers
        {
            get
            {
                return this.interEntityTransfersField;
            }
            set
            {
                this.interEntityTransfersField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SitmManualAllocationInd
        {
            get
            {
                return this.sitmManualAllocationIndField;
            }
            set
            {
                this.sitmManualAllocationIndField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RequisitionStructure
        {
            get
            {
                return this.requisitionStructureField;
            }
            set
            {
                this.requisitionStructureField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string OldRequisitionStructure
        {
            get
            {
                return this.oldRequisitionStructureField;
            }
            set
            {
                this.oldRequisitionStructureField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool IsCatalogueItemisedProduct
        {
            get
            {
                return this.isCatalogueItemisedProductField;
            }
            set
            {
                this.isCatalogueItemisedProductField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CatalogueProductMask
        {
            get
            {
                return this.catalogueProductMaskField;
            }
            set
            {
                this.catalogueProductMaskField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool InventoryProductExists
        {
            get
            {
                return this.inventoryProductExistsField;
            }
            set
            {
                this.inventoryProductExistsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool InventoryLocationsExists
        {
            get
            {
                return this.inventoryLocationsExistsField;
            }
            set
            {
                this.inventoryLocationsExistsField = value;
            }
        }
    }
}
