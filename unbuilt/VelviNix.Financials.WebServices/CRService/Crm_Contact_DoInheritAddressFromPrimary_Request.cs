namespace VelviNix.Financials.WebServices.CRService {
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/T1.Cr.Public/Services")]
    public partial class Crm_Contact_DoInheritAddressFromPrimary_Request : Crm_Secure_RequestBase {
        
        private string systemIdField;
        
        private int contactIdField;
        
        private bool inheritPreferredMailAddressField;
        
        private bool inheritPrimaryLocationAddressField;
        
        private bool inheritPreferredDeliveryAddressField;
        
        private bool performCommitField;
        
        public Crm_Contact_DoInheritAddressFromPrimary_Request() {
            this.systemIdField = "";
            this.contactIdField = 0;
            this.inheritPreferredMailAddressField = false;
            this.inheritPrimaryLocationAddressField = false;
            this.inheritPreferredDeliveryAddressField = false;
            this.performCommitField = true;
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool InheritPreferredMailAddress {
            get {
                return this.inheritPreferredMailAddressField;
            }
            set {
                this.inheritPreferredMailAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool InheritPrimaryLocationAddress {
            get {
                return this.inheritPrimaryLocationAddressField;
            }
            set {
                this.inheritPrimaryLocationAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool InheritPreferredDeliveryAddress {
            get {
                return this.inheritPreferredDeliveryAddressField;
            }
            set {
                this.inheritPreferredDeliveryAddressField = value;
            }
        }
        
        /// <remarks/>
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
