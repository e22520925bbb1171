namespace VelviNix.Financials.WebServices.InServices {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public partial class CatalogueGroup_Item {
        
        private string modeField;
        
        private string catalogueField;
        
        private string groupCodeField;
        
        private string groupDescriptionField;
        
        private string groupLongDescriptionField;
        
        private string categoryCodeField;
        
        private bool useDefaultAccountForIssuesField;
        
        private string issueLedgerCodeField;
        
        private string issueAccountMaskField;
        
        private bool useDefaultAccountForAdjustmentsField;
        
        private string adjustmentLedgerCodeField;
        
        private string adjustmentAccountMaskField;
        
        private string stockHoldCodeField;
        
        private double stockLoadingFactorField;

        public CatalogueGroup_Item() {
            this.modeField = "";
            this.catalogueField = "";
            this.groupCodeField = "";
            this.groupDescriptionField = "";
            this.groupLongDescriptionField = "";
            this.categoryCodeField = "";
            this.useDefaultAccountForIssuesField = false;
            this.issueLedgerCodeField = "";
            this.issueAccountMaskField = "";
            this.useDefaultAccountForAdjustmentsField = false;
            this.adjustmentLedgerCodeField = "";
            this.adjustmentAccountMaskField = "";
            this.stockHoldCodeField = "";
            this.stockLoadingFactorField = 0D;
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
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
        public string Catalogue {
            get {
                return this.catalogueField;
            }
            set {
                this.catalogueField = value;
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
        public string GroupLongDescription {
            get {
                return this.groupLongDescriptionField;
            }
            set {
                this.groupLongDescriptionField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string CategoryCode {
            get {
                return this.categoryCodeField;
            }
            set {
                this.categoryCodeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute(false)]
        public bool UseDefaultAccountForIssues {
            get {
                return this.useDefaultAccountForIssuesField;
            }
            set {
                this.useDefaultAccountForIssuesField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string IssueLedgerCode {
            get {
                return this.issueLedgerCodeField;
            }
            set {
                this.issueLedgerCodeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string IssueAccountMask {
            get {
                return this.issueAccountMaskField;
            }
            set {
                this.issueAccountMaskField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute(false)]
        public bool UseDefaultAccountForAdjustments {
            get {
                return this.useDefaultAccountForAdjustmentsField;
            }
            set {
                this.useDefaultAccountForAdjustmentsField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string AdjustmentLedgerCode {
            get {
                return this.adjustmentLedgerCodeField;
            }
            set {
                this.adjustmentLedgerCodeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string AdjustmentAccountMask {
            get {
                return this.adjustmentAccountMaskField;
            }
            set {
                this.adjustmentAccountMaskField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string StockHoldCode {
            get {
                return this.stockHoldCodeField;
            }
            set {
                this.stockHoldCodeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute(0D)]
        public double StockLoadingFactor {
            get {
                return this.stockLoadingFactorField;
            }
            set {
                this.stockLoadingFactorField = value;
            }
        }
    }
}
