namespace VelviNix.Financials.WebServices.InServices {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/T1.In.Public/Services")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BarCode_Update))]
    public class BarCode {
        
        private string unitNameField;
        
        private string barCode1Field;
        
        public BarCode() {
            this.unitNameField = "";
            this.barCode1Field = "";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UnitName {
            get {
                return this.unitNameField;
            }
            set {
                this.unitNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("BarCode")]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BarCode1 {
            get {
                return this.barCode1Field;
            }
            set {
                this.barCode1Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/T1.In.Public/Services")]
    public class BarCode_Update : BarCode {
        
        private string modeField;
        
        public BarCode_Update() {
            this.modeField = "";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
    }
}
