namespace VelviNix.Financials.WebServices.CRService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/T1.Cr.Public/Services")]
    public class Crm_Contact_DoReadRelationships_Request : Crm_Secure_RequestBase {
        
        private string systemIdField;
        
        private int contactIdField;
        
        private string referenceNumberField;
        
        private string typeField;
        
        private bool activeOnlyField;
        
        private string relationshipTypeField;
        
        private string contactTypeField;
        
        private bool readCustomFieldsField;
        
        public Crm_Contact_DoReadRelationships_Request() {
            this.contactIdField = 0;
            this.referenceNumberField = "";
            this.typeField = "";
            this.activeOnlyField = true;
            this.relationshipTypeField = "";
            this.contactTypeField = "";
            this.readCustomFieldsField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ReferenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool ActiveOnly {
            get {
                return this.activeOnlyField;
            }
            set {
                this.activeOnlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RelationshipType {
            get {
                return this.relationshipTypeField;
            }
            set {
                this.relationshipTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContactType {
            get {
                return this.contactTypeField;
            }
            set {
                this.contactTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool ReadCustomFields {
            get {
                return this.readCustomFieldsField;
            }
            set {
                this.readCustomFieldsField = value;
            }
        }
    }
}
