namespace VelviNix.Financials.WebServices.InServices {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public class SalesOrder_Address_Item {
        
        private string address1Field;
        
        private string address2Field;
        
        private string address3Field;
        
        private string addressCityField;
        
        private string addressStateField;
        
        private string postCodeField;
        
        private string addressCountryNameField;
        
        private string phoneNumberField;
        
        private string faxNumberField;
        
        private string emailAddressNameField;
        
        private string addressInstructionsField;
        
        public SalesOrder_Address_Item() {
            this.address1Field = "";
            this.address2Field = "";
            this.address3Field = "";
            this.addressCityField = "";
            this.addressStateField = "";
            this.postCodeField = "";
            this.addressCountryNameField = "";
            this.phoneNumberField = "";
            this.faxNumberField = "";
            this.emailAddressNameField = "";
            this.addressInstructionsField = "";
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Address3 {
            get {
                return this.address3Field;
            }
            set {
                this.address3Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AddressCity {
            get {
                return this.addressCityField;
            }
            set {
                this.addressCityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AddressState {
            get {
                return this.addressStateField;
            }
            set {
                this.addressStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PostCode {
            get {
                return this.postCodeField;
            }
            set {
                this.postCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AddressCountryName {
            get {
                return this.addressCountryNameField;
            }
            set {
                this.addressCountryNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string FaxNumber {
            get {
                return this.faxNumberField;
            }
            set {
                this.faxNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string EmailAddressName {
            get {
                return this.emailAddressNameField;
            }
            set {
                this.emailAddressNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AddressInstructions {
            get {
                return this.addressInstructionsField;
            }
            set {
                this.addressInstructionsField = value;
            }
        }
    }
}
