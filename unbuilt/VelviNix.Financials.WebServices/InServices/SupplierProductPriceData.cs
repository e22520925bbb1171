namespace VelviNix.Financials.WebServices.InServices {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public partial class SupplierProductPriceData {
        
        private string modeField;
        
        private decimal minimumQuantityField;
        
        private decimal maximumQuantityField;
        
        private decimal costExcludingPrcField;
        
        private decimal costIncludingPrcField;
        
        private string unitNameField;
        
        private decimal bonusQuantityField;
        
        private string effectiveFromDateField;
        
        private string priceChangeReasonField;
        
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
        public decimal MinimumQuantity {
            get {
                return this.minimumQuantityField;
            }
            set {
                this.minimumQuantityField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public decimal MaximumQuantity {
            get {
                return this.maximumQuantityField;
            }
            set {
                this.maximumQuantityField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public decimal CostExcludingPrc {
            get {
                return this.costExcludingPrcField;
            }
            set {
                this.costExcludingPrcField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public decimal CostIncludingPrc {
            get {
                return this.costIncludingPrcField;
            }
            set {
                this.costIncludingPrcField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string UnitName {
            get {
                return this.unitNameField;
            }
            set {
                this.unitNameField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public decimal BonusQuantity {
            get {
                return this.bonusQuantityField;
            }
            set {
                this.bonusQuantityField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string EffectiveFromDate {
            get {
                return this.effectiveFromDateField;
            }
            set {
                this.effectiveFromDateField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string PriceChangeReason {
            get {
                return this.priceChangeReasonField;
            }
            set {
                this.priceChangeReasonField = value;
            }
        }
    }
}
