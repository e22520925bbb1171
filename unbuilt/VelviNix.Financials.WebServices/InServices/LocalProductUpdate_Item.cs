using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Diagnostics;
namespace VelviNix.Financials.WebServices.InServices
{


    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://MelriLia.com/T1.In.Public/Services")]
    public class LocalProductUpdate_Item
    {
        private string modeField = "";

        private string inventoryNameField = "";

        private string catalogueCodeField = "";

        private string locationNameField = "";

        private string productNumberField = "";

        private string binCodeField = "";

        private string receiptBinCodeField = "";

        private string abcClassField = "";

        private string stockItemIndField = "Y";

        private double minimumLevelQuantityField = 0d;

        private double reorderLevelQuantityField = 0d;

        private string maximumLevelIndField = "";

        private double maximumLevelQuantityField = 0d;

        private string reorderFrequencyCodeField = "";

        private string replenishmentLocationNameField = "";

        private string preferredSupplierIndField = "";

        private string preferredSupplierCodeField = "";

        private string preferredSupplierProductNumberField = "";

        private string issueAccountUsedField = "";

        private string issueLedgerCodeField = "";

        private string issueAccountMaskField = "";

        private string adjustmentAccountUsedField = "";

        private string adjustmentLedgerCodeField = "";

        private string adjustmentAccountMaskField = "";

        private string customerMessageTextField = "";

        private string customerMessageTypeField = "";

        private string activeProductIndField = "";

        private string activeIssuesIndField = "";

        private string activeSalesIndField = "";

        private string activeReplenishmentsIndField = "";

        private string activePurchasesIndField = "";

        private string activeTransfersIndField = "";

        private string reviewDateField = "";

        private string reviewCommentField = "";

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string Mode
        {
            get
            {
                return modeField;
            }
            set
            {
                modeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string InventoryName
        {
            get
            {
                return inventoryNameField;
            }
            set
            {
                inventoryNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string CatalogueCode
        {
            get
            {
                return catalogueCodeField;
            }
            set
            {
                catalogueCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string LocationName
        {
            get
            {
                return locationNameField;
            }
            set
            {
                locationNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string ProductNumber
        {
            get
            {
                return productNumberField;
            }
            set
            {
                productNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string BinCode
        {
            get
            {
                return binCodeField;
            }
            set
            {
                binCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string ReceiptBinCode
        {
            get
            {
                return receiptBinCodeField;
            }
            set
            {
                receiptBinCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string AbcClass
        {
            get
            {
                return abcClassField;
            }
            set
            {
                abcClassField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("Y")]
        public string StockItemInd
        {
            get
            {
                return stockItemIndField;
            }
            set
            {
                stockItemIndField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute(0d)]
        public double MinimumLevelQuantity
        {
            get
            {
                return minimumLevelQuantityField;
            }
            set
            {
                minimumLevelQuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute(0d)]
        public double ReorderLevelQuantity
        {
            get
            {
                return reorderLevelQuantityField;
            }
            set
            {
                reorderLevelQuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string MaximumLevelInd
        {
            get
            {
                return maximumLevelIndField;
            }
            set
            {
                maximumLevelIndField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute(0d)]
        public double MaximumLevelQuantity
        {
            get
            {
                return maximumLevelQuantityField;
            }
            set
            {
                maximumLevelQuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string ReorderFrequencyCode
        {
            get
            {
                return reorderFrequencyCodeField;
            }
            set
            {
                reorderFrequencyCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string ReplenishmentLocationName
        {
            get
            {
                return replenishmentLocationNameField;
            }
            set
            {
                replenishmentLocationNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string PreferredSupplierInd
        {
            get
            {
                return preferredSupplierIndField;
            }
            set
            {
                preferredSupplierIndField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string PreferredSupplierCode
        {
            get
            {
                return preferredSupplierCodeField;
            }
            set
            {
                preferredSupplierCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string PreferredSupplierProductNumber
        {
            get
            {
                return preferredSupplierProductNumberField;
            }
            set
            {
                preferredSupplierProductNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string IssueAccountUsed
        {
            get
            {
                return issueAccountUsedField;
            }
            set
            {
                issueAccountUsedField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string IssueLedgerCode
        {
            get
            {
                return issueLedgerCodeField;
            }
            set
            {
                issueLedgerCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string IssueAccountMask
        {
            get
            {
                return issueAccountMaskField;
            }
            set
            {
                issueAccountMaskField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string AdjustmentAccountUsed
        {
            get
            {
                return adjustmentAccountUsedField;
            }
            set
            {
                adjustmentAccountUsedField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string AdjustmentLedgerCode
        {
            get
            {
                return adjustmentLedgerCodeField;
            }
            set
            {
                adjustmentLedgerCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string AdjustmentAccountMask
        {
            get
            {
                return adjustmentAccountMaskField;
            }
            set
            {
                adjustmentAccountMaskField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string CustomerMessageText
        {
            get
            {
                return customerMessageTextField;
            }
            set
            {
                customerMessageTextField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string CustomerMessageType
        {
            get
            {
                return customerMessageTypeField;
            }
            set
            {
                customerMessageTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string ActiveProductInd
        {
            get
            {
                return activeProductIndField;
            }
            set
            {
                activeProductIndField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string ActiveIssuesInd
        {
            get
            {
                return activeIssuesIndField;
            }
            set
            {
                activeIssuesIndField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string ActiveSalesInd
        {
            get
            {
                return activeSalesIndField;
            }
            set
            {
                activeSalesIndField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string ActiveReplenishmentsInd
        {
            get
            {
                return activeReplenishmentsIndField;
            }
            set
            {
                activeReplenishmentsIndField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string ActivePurchasesInd
        {
            get
            {
                return activePurchasesIndField;
            }
            set
            {
                activePurchasesIndField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string ActiveTransfersInd
        {
            get
            {
                return activeTransfersIndField;
            }
            set
            {
                activeTransfersIndField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string ReviewDate
        {
            get
            {
                return reviewDateField;
            }
            set
            {
                reviewDateField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string ReviewComment
        {
            get
            {
                return reviewCommentField;
            }
            set
            {
                reviewCommentField = value;
            }
        }
    }
}
