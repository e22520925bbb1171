namespace VelviNix.Financials.WebServices.CRService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/T1.Cr.Public/Services")]
    public class Crm_Contact_DoRemoveInheritedAddress_Request : Crm_Secure_RequestBase {
        
        private string systemIdField;
        
        private int contactIdField;
        
        private bool removePreferredMailAddressField;
        
        private bool removePrimaryLocationAddressField;
        
        private bool removePreferredDeliveryAddressField;
        
        private bool performCommitField;
        
        public Crm_Contact_DoRemoveInheritedAddress_Request() {
            this.systemIdField = "";
            this.contactIdField = 0;
            this.removePreferredMailAddressField = false;
            this.removePrimaryLocationAddressField = false;
            this.removePreferredDeliveryAddressField = false;
            this.performCommitField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SystemId {
            get {
                return this.systemIdField;
            }
            set {
                this.systemIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int ContactId {
            get {
                return this.contactIdField;
            }
            set {
                this.contactIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool RemovePreferredMailAddress {
            get {
                return this.removePreferredMailAddressField;
            }
            set {
                this.removePreferredMailAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool RemovePrimaryLocationAddress {
            get {
                return this.removePrimaryLocationAddressField;
            }
            set {
                this.removePrimaryLocationAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool RemovePreferredDeliveryAddress {
            get {
                return this.removePreferredDeliveryAddressField;
            }
            set {
                this.removePreferredDeliveryAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool PerformCommit {
            get {
                return this.performCommitField;
            }
            set {
                this.performCommitField = value;
            }
        }
    }
}
