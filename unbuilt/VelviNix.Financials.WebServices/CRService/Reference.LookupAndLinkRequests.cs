namespace VelviNix.Financials.WebServices.CRService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class Crm_Engagement_DoCreateLink_Request : RequestBase {
        
        private string[] keysField;
        
        private string[] textFieldsField;
        
        private int[] integerFieldsField;
        
        private decimal[] decimalFieldsField;
        
        private System.DateTime[] dateFieldsField;
        
        private bool[] flagFieldsField;
        
        private string systemIdField;
        
        private string linkTypeField;
        
        private int engagementIdField;
        
        private bool performCommitField;
        
        public Crm_Engagement_DoCreateLink_Request() {
            this.systemIdField = "";
            this.linkTypeField = "";
            this.engagementIdField = 0;
            this.performCommitField = true;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public string[] Keys {
            get {
                return this.keysField;
            }
            set {
                this.keysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public string[] TextFields {
            get {
                return this.textFieldsField;
            }
            set {
                this.textFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public int[] IntegerFields {
            get {
                return this.integerFieldsField;
            }
            set {
                this.integerFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        public decimal[] DecimalFields {
            get {
                return this.decimalFieldsField;
            }
            set {
                this.decimalFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        public System.DateTime[] DateFields {
            get {
                return this.dateFieldsField;
            }
            set {
                this.dateFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        public bool[] FlagFields {
            get {
                return this.flagFieldsField;
            }
            set {
                this.flagFieldsField = value;
            }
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
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LinkType {
            get {
                return this.linkTypeField;
            }
            set {
                this.linkTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int EngagementId {
            get {
                return this.engagementIdField;
            }
            set {
                this.engagementIdField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class Crm_StdCode_DoGetDescription_Request : RequestBase {
        private StdCodeItem[] codesField;
        
        private string systemIdField;
        
        private bool activeOnlyField;
        
        public Crm_StdCode_DoGetDescription_Request() {
            this.systemIdField = "";
            this.activeOnlyField = true;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Codes")]
        public StdCodeItem[] Codes {
            get {
                return this.codesField;
            }
            set {
                this.codesField = value;
            }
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
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool ActiveOnly {
            get {
                return this.activeOnlyField;
            }
            set {
                this.activeOnlyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class Crm_StdCode_DoReadDetails_Request : RequestBase {
        private string[] codeTypesField;
        
        private string systemIdField;
        
        private bool activeOnlyField;
        
        public Crm_StdCode_DoReadDetails_Request() {
            this.systemIdField = "";
            this.activeOnlyField = true;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CodeTypes")]
        public string[] CodeTypes {
            get {
                return this.codeTypesField;
            }
            set {
                this.codeTypesField = value;
            }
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
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool ActiveOnly {
            get {
                return this.activeOnlyField;
            }
            set {
                this.activeOnlyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class Crm_Country_DoGetList_Request : RequestBase {
        private CountryCriterion[] criteriaField;
        
        private string searchAllTextField;
        
        private int maxRowsField;
        
        public Crm_Country_DoGetList_Request() {
            this.searchAllTextField = "";
            this.maxRowsField = 0;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public CountryCriterion[] Criteria {
            get {
                return this.criteriaField;
            }
            set {
                this.criteriaField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int MaxRows {
            get {
                return this.maxRowsField;
            }
            set {
                this.maxRowsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class Crm_Postcode_DoValidateLocality_Request : RequestBase {
        private string localityField;
        
        private string postcodeField;
        
        private string stateField;
        
        private string countryField;
        
        public Crm_Postcode_DoValidateLocality_Request() {
            this.localityField = "";
            this.postcodeField = "";
            this.stateField = "";
            this.countryField = "AU";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Locality {
            get {
                return this.localityField;
            }
            set {
                this.localityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Postcode {
            get {
                return this.postcodeField;
            }
            set {
                this.postcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("AU")]
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class Crm_Postcode_DoGetList_Request : RequestBase {
        private PostcodeCriterion[] criteriaField;
        
        private string searchAllTextField;
        
        private int maxRowsField;
        
        public Crm_Postcode_DoGetList_Request() {
            this.searchAllTextField = "";
            this.maxRowsField = 0;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public PostcodeCriterion[] Criteria {
            get {
                return this.criteriaField;
            }
            set {
                this.criteriaField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int MaxRows {
            get {
                return this.maxRowsField;
            }
            set {
                this.maxRowsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class Crm_Activity_GetMyTasks_Request : RequestBase {
        private string systemIdField;
        
        private string taskSubTypeField;
        
        private bool includeCompleteField;
        
        public Crm_Activity_GetMyTasks_Request() {
            this.systemIdField = "";
            this.taskSubTypeField = "";
            this.includeCompleteField = false;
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
        [System.ComponentModel.DefaultValueAttribute("")]
        public string TaskSubType {
            get {
                return this.taskSubTypeField;
            }
            set {
                this.taskSubTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IncludeComplete {
            get {
                return this.includeCompleteField;
            }
            set {
                this.includeCompleteField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class Crm_Activity_GetMyMeetings_Request : RequestBase {
        private string systemIdField;
        
        private string meetingSubTypeField;
        
        private System.DateTime dateBeginField;
        
        private System.DateTime dateEndField;
        
        public Crm_Activity_GetMyMeetings_Request() {
            this.systemIdField = "";
            this.meetingSubTypeField = "";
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
        [System.ComponentModel.DefaultValueAttribute("")]
        public string MeetingSubType {
            get {
                return this.meetingSubTypeField;
            }
            set {
                this.meetingSubTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime DateBegin {
            get {
                return this.dateBeginField;
            }
            set {
                this.dateBeginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime DateEnd {
            get {
                return this.dateEndField;
            }
            set {
                this.dateEndField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class Crm_Contact_DoGetMyIndividualContacts_Request : RequestBase {
        private string systemIdField;
        
        private string contactSubtypeField;
        
        public Crm_Contact_DoGetMyIndividualContacts_Request() {
            this.contactSubtypeField = "";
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
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContactSubtype {
            get {
                return this.contactSubtypeField;
            }
            set {
                this.contactSubtypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class Crm_Contact_DoDeleteLink_Request : RequestBase {
        private string[] keysField;
        
        private string systemIdField;
        
        private string linkTypeField;
        
        private int contactIdField;
        
        private bool performCommitField;
        
        public Crm_Contact_DoDeleteLink_Request() {
            this.systemIdField = "";
            this.linkTypeField = "";
            this.contactIdField = 0;
            this.performCommitField = true;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public string[] Keys {
            get {
                return this.keysField;
            }
            set {
                this.keysField = value;
            }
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
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LinkType {
            get {
                return this.linkTypeField;
            }
            set {
                this.linkTypeField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class Crm_Contact_DoCreateLink_Request : RequestBase {
        private string[] keysField;
        
        private string[] textFieldsField;
        
        private int[] integerFieldsField;
        
        private decimal[] decimalFieldsField;
        
        private System.DateTime[] dateFieldsField;
        
        private bool[] flagFieldsField;
        
        private string systemIdField;
        
        private string linkTypeField;
        
        private int contactIdField;
        
        private bool performCommitField;
        
        public Crm_Contact_DoCreateLink_Request() {
            this.systemIdField = "";
            this.linkTypeField = "";
            this.contactIdField = 0;
            this.performCommitField = true;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public string[] Keys {
            get {
                return this.keysField;
            }
            set {
                this.keysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public string[] TextFields {
            get {
                return this.textFieldsField;
            }
            set {
                this.textFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public int[] IntegerFields {
            get {
                return this.integerFieldsField;
            }
            set {
                this.integerFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        public decimal[] DecimalFields {
            get {
                return this.decimalFieldsField;
            }
            set {
                this.decimalFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        public System.DateTime[] DateFields {
            get {
                return this.dateFieldsField;
            }
            set {
                this.dateFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        public bool[] FlagFields {
            get {
                return this.flagFieldsField;
            }
            set {
                this.flagFieldsField = value;
            }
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
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LinkType {
            get {
                return this.linkTypeField;
            }
            set {
                this.linkTypeField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class CrmSystem_Create_Request : RequestBase {
        private EntityLinkData[] entityLinksField;
        
        private string systemIdField;
        
        private string systemDescrField;
        
        public CrmSystem_Create_Request() {
            this.systemIdField = "";
            this.systemDescrField = "";
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("EntityLink")]
        public EntityLinkData[] EntityLinks {
            get {
                return this.entityLinksField;
            }
            set {
                this.entityLinksField = value;
            }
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
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SystemDescr {
            get {
                return this.systemDescrField;
            }
            set {
                this.systemDescrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class CrmSystem_RelationshipTypes_Request : RequestBase {
        private string systemIdField;
        
        private string fromContactTypeField;
        
        private string toContactTypeField;
        
        public CrmSystem_RelationshipTypes_Request() {
            this.systemIdField = "";
            this.fromContactTypeField = "";
            this.toContactTypeField = "";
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
        [System.ComponentModel.DefaultValueAttribute("")]
        public string FromContactType {
            get {
                return this.fromContactTypeField;
            }
            set {
                this.fromContactTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ToContactType {
            get {
                return this.toContactTypeField;
            }
            set {
                this.toContactTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class CrmSystem_ContactSubtypes_Request : RequestBase {
        private string systemIdField;
        
        public CrmSystem_ContactSubtypes_Request() {
            this.systemIdField = "";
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Address_DoGetList_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_DoGetList_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Relationship_DoGetList_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_Associate_Attachment_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoGetLinked_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoRemoveInheritedAddress_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoLookupReferenceNumbers_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoLookupIds_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoUpdateStage_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoReadContactInvolvements_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoDeleteContactInvolvement_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoUpdateContactInvolvement_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoAddContactInvolvement_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoUpdate_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoReadRelationships_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Address_DoUpdate_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Address_DoReadDetails_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Address_DoDelete_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Address_DoCreate_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoGetList_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoCreate_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoValidateNew_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoGetList_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoGetList_WithBasicDetails_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoReadBasicDetails_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoReadDetails_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoInheritAddressFromPrimary_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoReadRelationship_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_Create_PhoneCall_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_Create_Task_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_Update_Task_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_Create_Meeting_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_Create_Meeting_With_Attachments_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_Update_Meeting_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_Add_Email_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoPartialUpdate_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoCreateRelationship_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoGetRelated_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoUpdate_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoReadDetails_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoCreate_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoGetActiveSubmissionUrlByLinkRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoGetSubmissionUrlRequest))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class Crm_Secure_RequestBase : RequestBase {
        private bool applySecurityField;
        
        public Crm_Secure_RequestBase() {
            this.applySecurityField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool ApplySecurity {
            get {
                return this.applySecurityField;
            }
            set {
                this.applySecurityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class Crm_Address_DoGetList_Request : Crm_Secure_RequestBase {
        private AddressCriterion[] criteriaField;
        
        private string systemIdField;
        
        private int returnLimitField;
        
        public Crm_Address_DoGetList_Request() {
            this.systemIdField = "";
            this.returnLimitField = 0;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public AddressCriterion[] Criteria {
            get {
                return this.criteriaField;
            }
            set {
                this.criteriaField = value;
            }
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
        public int ReturnLimit {
            get {
                return this.returnLimitField;
            }
            set {
                this.returnLimitField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class Crm_Activity_DoGetList_Request : Crm_Secure_RequestBase {
        private ActivityCriterion[] criteriaField;
        
        private string systemIdField;
        
        private int returnLimitField;
        
        public Crm_Activity_DoGetList_Request() {
            this.systemIdField = "";
            this.returnLimitField = 0;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public ActivityCriterion[] Criteria {
            get {
                return this.criteriaField;
            }
            set {
                this.criteriaField = value;
            }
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
        public int ReturnLimit {
            get {
                return this.returnLimitField;
            }
            set {
                this.returnLimitField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class Crm_Relationship_DoGetList_Request : Crm_Secure_RequestBase {
        private RelationshipCriterion[] criteriaField;
        
        private string systemIdField;
        
        public Crm_Relationship_DoGetList_Request() {
            this.systemIdField = "";
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public RelationshipCriterion[] Criteria {
            get {
                return this.criteriaField;
            }
            set {
                this.criteriaField = value;
            }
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class Crm_Activity_Associate_Attachment_Request : Crm_Secure_RequestBase {
        private int contactIdField;
        
        private string systemIdField;
        
        private int activityIdField;
        
        private string attachmentNameField;
        
        private System.Guid uploadIdField;
        
        public Crm_Activity_Associate_Attachment_Request() {
            this.systemIdField = "";
            this.activityIdField = 0;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
        public int ActivityId {
            get {
                return this.activityIdField;
            }
            set {
                this.activityIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AttachmentName {
            get {
                return this.attachmentNameField;
            }
            set {
                this.attachmentNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.Guid UploadId {
            get {
                return this.uploadIdField;
            }
            set {
                this.uploadIdField = value;
            }
        }
    }
}
