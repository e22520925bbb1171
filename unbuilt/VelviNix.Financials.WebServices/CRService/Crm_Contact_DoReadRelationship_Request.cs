namespace VelviNix.Financials.WebServices.CRService {
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/T1.Cr.Public/Services")]
    public partial class Crm_Contact_DoReadRelationship_Request : Crm_Secure_RequestBase {
        
        private string systemIdField;
        
        private int parentContactIdField;
        
        private int childContactIdField;
        
        private string parentContactReferenceNumberField;
        
        private string childContactReferenceNumberField;
        
        private string parentContactTypeField;
        
        private string childContactTypeField;
        
        public Crm_Contact_DoReadRelationship_Request() {
            this.systemIdField = "";
            this.parentContactIdField = 0;
            this.childContactIdField = 0;
            this.parentContactReferenceNumberField = "";
            this.childContactReferenceNumberField = "";
            this.parentContactTypeField = "";
            this.childContactTypeField = "";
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
        public int ParentContactId {
            get {
                return this.parentContactIdField;
            }
            set {
                this.parentContactIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int ChildContactId {
            get {
                return this.childContactIdField;
            }
            set {
                this.childContactIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ParentContactReferenceNumber {
            get {
                return this.parentContactReferenceNumberField;
            }
            set {
                this.parentContactReferenceNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ChildContactReferenceNumber {
            get {
                return this.childContactReferenceNumberField;
            }
            set {
                this.childContactReferenceNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ParentContactType {
            get {
                return this.parentContactTypeField;
            }
            set {
                this.parentContactTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ChildContactType {
            get {
                return this.childContactTypeField;
            }
            set {
                this.childContactTypeField = value;
            }
        }
    }
}
