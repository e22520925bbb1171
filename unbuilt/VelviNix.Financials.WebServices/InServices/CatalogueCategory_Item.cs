namespace VelviNix.Financials.WebServices.InServices {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public partial class CatalogueCategory_Item {
        
        private string modeField;
        
        private string catalogueField;
        
        private string categoryCodeField;
        
        private string categoryDescriptionField;
        
        private string categoryLongDescriptionField;
        
        private string classCodeField;

        public CatalogueCategory_Item() {
            this.modeField = "";
            this.catalogueField = "";
            this.categoryCodeField = "";
            this.categoryDescriptionField = "";
            this.categoryLongDescriptionField = "";
            this.classCodeField = "";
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
        public string CategoryCode {
            get {
                return this.categoryCodeField;
            }
            set {
                this.categoryCodeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string CategoryDescription {
            get {
                return this.categoryDescriptionField;
            }
            set {
                this.categoryDescriptionField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string CategoryLongDescription {
            get {
                return this.categoryLongDescriptionField;
            }
            set {
                this.categoryLongDescriptionField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string ClassCode {
            get {
                return this.classCodeField;
            }
            set {
                this.classCodeField = value;
            }
        }
    }
}
