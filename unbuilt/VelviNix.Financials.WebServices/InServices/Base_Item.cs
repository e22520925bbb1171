namespace VelviNix.Financials.WebServices.InServices {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InServices.SalesQuotation_Item))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InServices.SalesOrder_Item))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public abstract class Base_Item {
        
        private InServices.SalesOrder_Address_Item postalAddressDetailsField;
        
        private InServices.SalesOrder_Address_Item deliveryAddressDetailsField;
        
        private InServices.SalesOrder_UserFieldDefinitionData_Item[] userFieldDefinitionsField;
        
        private InServices.SalesOrder_UserFieldData_Item[] userFieldDataField;
        
        private InServices.SalesOrder_Line_Item[] linesField;
        
        private string inventoryNameField;
        
        private string inventoryNameDescriptionField;
        
        private string locationNameField;
        
        private string locationDescriptionField;
        
        private string statusField;
        
        private string statusDescriptionField;
        
        private string priceBookNameField;
        
        private string priceBookDescriptionField;
        
        private string backOrderIndField;
        
        private string customerRegisterField;
        
        private string customerLdgCodeField;
        
        private string customerAccnbriField;
        
        private string customerAccountNumberField;
        
        private string customerNameField;
        
        private string salesPersonNumberField;
        
        private string salesPersonDescriptionField;
        
        private string customerRefField;
        
        private string templateIndField;
        
        private string fulfilmentOptionField;
        
        private string priorityCodeField;
        
        private string authorisationCodeField;
        
        private string originalAuthorisationCodeField;
        
        private string raisedUserNameField;
        
        private string chargeCodeField;
        
        private string postalAddressCodeField;
        
        private string deliveryAddressCodeField;
        
        private string deliveryInstructionsField;
        
        private string invoiceOptionField;
        
        private string termsCalcOptField;
        
        private int termsDaysField;
        
        private double totalLineIncAmountField;
        
        private double totalLineExAmountField;
        
        private double totalChargesIncAmountField;
        
        private double totalChargesExAmountField;
        
        private double totalSaleIncAmountField;
        
        private double totalSaleExAmountField;
        
        private double totalLineIncFexField;
        
        private double totalLineExFexField;
        
        private double totalChargesIncFexField;
        
        private double totalChargesExFexField;
        
        private double totalSaleIncFexField;
        
        private double totalSaleExFexField;
        
        private string currencyCodeField;
        
        private string currencyCodeDescriptionField;
        
        private string baseCurrencyCodeField;
        
        private string exchangeRateTableNameField;
        
        private string exchangeRateTableDescriptionField;
        
        private string exchangeRateDateField;
        
        private double exchangeRateAmountField;
        
        private double creditLimitField;
        
        private double accountBalanceField;
        
        public Base_Item() {
            this.inventoryNameField = "";
            this.inventoryNameDescriptionField = "";
            this.locationNameField = "";
            this.locationDescriptionField = "";
            this.statusField = "";
            this.statusDescriptionField = "";
            this.priceBookNameField = "";
            this.priceBookDescriptionField = "";
            this.backOrderIndField = "";
            this.customerRegisterField = "";
            this.customerLdgCodeField = "";
            this.customerAccnbriField = "";
            this.customerAccountNumberField = "";
            this.customerNameField = "";
            this.salesPersonNumberField = "";
            this.salesPersonDescriptionField = "";
            this.customerRefField = "";
            this.templateIndField = "";
            this.fulfilmentOptionField = "";
            this.priorityCodeField = "";
            this.authorisationCodeField = "";
            this.originalAuthorisationCodeField = "";
            this.raisedUserNameField = "";
            this.chargeCodeField = "";
            this.postalAddressCodeField = "";
            this.deliveryAddressCodeField = "";
            this.deliveryInstructionsField = "";
            this.invoiceOptionField = "";
            this.termsCalcOptField = "";
            this.termsDaysField = 0;
            this.totalLineIncAmountField = 0D;
            this.totalLineExAmountField = 0D;
            this.totalChargesIncAmountField = 0D;
            this.totalChargesExAmountField = 0D;
            this.totalSaleIncAmountField = 0D;
            this.totalSaleExAmountField = 0D;
            this.totalLineIncFexField = 0D;
            this.totalLineExFexField = 0D;
            this.totalChargesIncFexField = 0D;
            this.totalChargesExFexField = 0D;
            this.totalSaleIncFexField = 0D;
            this.totalSaleExFexField = 0D;
            this.currencyCodeField = "";
            this.currencyCodeDescriptionField = "";
            this.baseCurrencyCodeField = "";
            this.exchangeRateTableNameField = "";
            this.exchangeRateTableDescriptionField = "";
            this.exchangeRateDateField = "";
            this.exchangeRateAmountField = 0D;
            this.creditLimitField = 0D;
            this.accountBalanceField = 0D;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InServices.SalesOrder_Address_Item PostalAddressDetails {
            get {
                return this.postalAddressDetailsField;
            }
            set {
                this.postalAddressDetailsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public InServices.SalesOrder_Address_Item DeliveryAddressDetails {
            get {
                return this.deliveryAddressDetailsField;
            }
            set {
                this.deliveryAddressDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("UserFieldDefinitions")]
        public InServices.SalesOrder_UserFieldDefinitionData_Item[] UserFieldDefinitions {
            get {
                return this.userFieldDefinitionsField;
            }
            set {
                this.userFieldDefinitionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("UserFields")]
        public InServices.SalesOrder_UserFieldData_Item[] UserFieldData {
            get {
                return this.userFieldDataField;
            }
            set {
                this.userFieldDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Line")]
        public InServices.SalesOrder_Line_Item[] Lines {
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
        public string InventoryNameDescription {
            get {
                return this.inventoryNameDescriptionField;
            }
            set {
                this.inventoryNameDescriptionField = value;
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
        public string LocationDescription {
            get {
                return this.locationDescriptionField;
            }
            set {
                this.locationDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string StatusDescription {
            get {
                return this.statusDescriptionField;
            }
            set {
                this.statusDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PriceBookName {
            get {
                return this.priceBookNameField;
            }
            set {
                this.priceBookNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PriceBookDescription {
            get {
                return this.priceBookDescriptionField;
            }
            set {
                this.priceBookDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BackOrderInd {
            get {
                return this.backOrderIndField;
            }
            set {
                this.backOrderIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CustomerRegister {
            get {
                return this.customerRegisterField;
            }
            set {
                this.customerRegisterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CustomerLdgCode {
            get {
                return this.customerLdgCodeField;
            }
            set {
                this.customerLdgCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CustomerAccnbri {
            get {
                return this.customerAccnbriField;
            }
            set {
                this.customerAccnbriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CustomerAccountNumber {
            get {
                return this.customerAccountNumberField;
            }
            set {
                this.customerAccountNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CustomerName {
            get {
                return this.customerNameField;
            }
            set {
                this.customerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SalesPersonNumber {
            get {
                return this.salesPersonNumberField;
            }
            set {
                this.salesPersonNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SalesPersonDescription {
            get {
                return this.salesPersonDescriptionField;
            }
            set {
                this.salesPersonDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CustomerRef {
            get {
                return this.customerRefField;
            }
            set {
                this.customerRefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string TemplateInd {
            get {
                return this.templateIndField;
            }
            set {
                this.templateIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string FulfilmentOption {
            get {
                return this.fulfilmentOptionField;
            }
            set {
                this.fulfilmentOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PriorityCode {
            get {
                return this.priorityCodeField;
            }
            set {
                this.priorityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AuthorisationCode {
            get {
                return this.authorisationCodeField;
            }
            set {
                this.authorisationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string OriginalAuthorisationCode {
            get {
                return this.originalAuthorisationCodeField;
            }
            set {
                this.originalAuthorisationCodeField = value;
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
        public string PostalAddressCode {
            get {
                return this.postalAddressCodeField;
            }
            set {
                this.postalAddressCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DeliveryAddressCode {
            get {
                return this.deliveryAddressCodeField;
            }
            set {
                this.deliveryAddressCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DeliveryInstructions {
            get {
                return this.deliveryInstructionsField;
            }
            set {
                this.deliveryInstructionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("Invoice Option")]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string InvoiceOption {
            get {
                return this.invoiceOptionField;
            }
            set {
                this.invoiceOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string TermsCalcOpt {
            get {
                return this.termsCalcOptField;
            }
            set {
                this.termsCalcOptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int TermsDays {
            get {
                return this.termsDaysField;
            }
            set {
                this.termsDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TotalLineIncAmount {
            get {
                return this.totalLineIncAmountField;
            }
            set {
                this.totalLineIncAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TotalLineExAmount {
            get {
                return this.totalLineExAmountField;
            }
            set {
                this.totalLineExAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TotalChargesIncAmount {
            get {
                return this.totalChargesIncAmountField;
            }
            set {
                this.totalChargesIncAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TotalChargesExAmount {
            get {
                return this.totalChargesExAmountField;
            }
            set {
                this.totalChargesExAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TotalSaleIncAmount {
            get {
                return this.totalSaleIncAmountField;
            }
            set {
                this.totalSaleIncAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TotalSaleExAmount {
            get {
                return this.totalSaleExAmountField;
            }
            set {
                this.totalSaleExAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TotalLineIncFex {
            get {
                return this.totalLineIncFexField;
            }
            set {
                this.totalLineIncFexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TotalLineExFex {
            get {
                return this.totalLineExFexField;
            }
            set {
                this.totalLineExFexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TotalChargesIncFex {
            get {
                return this.totalChargesIncFexField;
            }
            set {
                this.totalChargesIncFexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TotalChargesExFex {
            get {
                return this.totalChargesExFexField;
            }
            set {
                this.totalChargesExFexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TotalSaleIncFex {
            get {
                return this.totalSaleIncFexField;
            }
            set {
                this.totalSaleIncFexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double TotalSaleExFex {
            get {
                return this.totalSaleExFexField;
            }
            set {
                this.totalSaleExFexField = value;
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
        public string CurrencyCodeDescription {
            get {
                return this.currencyCodeDescriptionField;
            }
            set {
                this.currencyCodeDescriptionField = value;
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
        public string ExchangeRateTableDescription {
            get {
                return this.exchangeRateTableDescriptionField;
            }
            set {
                this.exchangeRateTableDescriptionField = value;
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
        public double ExchangeRateAmount {
            get {
                return this.exchangeRateAmountField;
            }
            set {
                this.exchangeRateAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double CreditLimit {
            get {
                return this.creditLimitField;
            }
            set {
                this.creditLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double AccountBalance {
            get {
                return this.accountBalanceField;
            }
            set {
                this.accountBalanceField = value;
            }
        }
    }
}
