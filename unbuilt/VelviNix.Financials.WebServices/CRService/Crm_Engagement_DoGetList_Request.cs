namespace VelviNix.Financials.WebServices.CRService {
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoGetList_WithBasicDetails_Request))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/T1.Cr.Public/Services")]
    public partial class Crm_Engagement_DoGetList_Request : Crm_Secure_RequestBase {
        
        private EngagementCriterion[] criteriaField;
        
        private string crmSystemField;
        
        private bool mineOnlyField;
        
        private string engagementSubTypeField;
        
        private string searchAllTextField;
        
        private int contactIdField;
        
        public Crm_Engagement_DoGetList_Request() {
            this.crmSystemField = "";
            this.mineOnlyField = false;
            this.engagementSubTypeField = "";
            this.searchAllTextField = "";
            this.contactIdField = 0;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public EngagementCriterion[] Criteria {
            get {
                return this.criteriaField;
            }
            set {
                this.criteriaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CrmSystem {
            get {
                return this.crmSystemField;
            }
            set {
                this.crmSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool MineOnly {
            get {
                return this.mineOnlyField;
            }
            set {
                this.mineOnlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string EngagementSubType {
            get {
                return this.engagementSubTypeField;
            }
            set {
                this.engagementSubTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SearchAllText {
            get {
                return this.searchAllTextField;
            }
            set {
                this.searchAllTextField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/T1.Cr.Public/Services")]
    public partial class Crm_Engagement_DoGetList_WithBasicDetails_Request : Crm_Engagement_DoGetList_Request {
        
        private int returnLimitField;
        
        public Crm_Engagement_DoGetList_WithBasicDetails_Request() {
            this.returnLimitField = 0;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int ReturnLimit {
            get {
                return this.returnLimitField;
            }
            set {
                this.returnLimitField = value;
            }
        }
    }
}
