namespace VelviNix.Financials.WebServices.CRService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public partial class DuplicateContactData : object {
        
        private int contactIdField;
        private string contactNameField;
        private string assignedUserField;
        private string primaryContactNameField;
        private string busPhoneField;
        private string faxField;
        private string industryField;
        private string reasonField;
        private string taxNumberField;
        private string taxNumberTypeField;
        private string companyNumberField;
        private string companyNumberTypeField;
        private bool summaryOnlyField;
        
        public DuplicateContactData() {
            this.contactIdField = 0;
            this.contactNameField = "";
            this.assignedUserField = "";
            this.primaryContactNameField = "";
            this.busPhoneField = "";
            this.faxField = "";
            this.industryField = "";
            this.reasonField = "";
            this.taxNumberField = "";
            this.taxNumberTypeField = "";
            this.companyNumberField = "";
            this.companyNumberTypeField = "";
            this.summaryOnlyField = false;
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
        public string ContactName {
            get {
                return this.contactNameField;
            }
            set {
                this.contactNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AssignedUser {
            get {
                return this.assignedUserField;
            }
            set {
                this.assignedUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PrimaryContactName {
            get {
                return this.primaryContactNameField;
            }
            set {
                this.primaryContactNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BusPhone {
            get {
                return this.busPhoneField;
            }
            set {
                this.busPhoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Industry {
            get {
                return this.industryField;
            }
            set {
                this.industryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string TaxNumber {
            get {
                return this.taxNumberField;
            }
            set {
                this.taxNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string TaxNumberType {
            get {
                return this.taxNumberTypeField;
            }
            set {
                this.taxNumberTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CompanyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CompanyNumberType {
            get {
                return this.companyNumberTypeField;
            }
            set {
                this.companyNumberTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool SummaryOnly {
            get {
                return this.summaryOnlyField;
            }
            set {
                this.summaryOnlyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public partial class ContactRelType : object {
        
        private string relTypeCodeField;
        
        private string relTypeDescrField;
        
        private bool storedInOtherDirectionField;
        
        public ContactRelType() {
            this.relTypeCodeField = "";
            this.relTypeDescrField = "";
            this.storedInOtherDirectionField = false;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RelTypeCode {
            get {
                return this.relTypeCodeField;
            }
            set {
                this.relTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RelTypeDescr {
            get {
                return this.relTypeDescrField;
            }
            set {
                this.relTypeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool StoredInOtherDirection {
            get {
                return this.storedInOtherDirectionField;
            }
            set {
                this.storedInOtherDirectionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public partial class ContactSubType : object {
        
        private string basetypeCodeField;
        
        private string subtypeCodeField;
        
        private string subtypeDescrField;
        
        public ContactSubType() {
            this.basetypeCodeField = "";
            this.subtypeCodeField = "";
            this.subtypeDescrField = "";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BasetypeCode {
            get {
                return this.basetypeCodeField;
            }
            set {
                this.basetypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SubtypeCode {
            get {
                return this.subtypeCodeField;
            }
            set {
                this.subtypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SubtypeDescr {
            get {
                return this.subtypeDescrField;
            }
            set {
                this.subtypeDescrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Address_DoGetList_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_DoGetList_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Relationship_DoGetList_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Category_GetCategoryType_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Alert_GetAll_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_CustomField_DoReadDetails_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_Associate_Attachment_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_GetDetails_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_WebSystem_LoginResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Memo_DoCreate_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoGetLinked_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_System_DoGetSystems_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_System_DoGetEngagementSubtypes_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoRemoveInheritedAddress_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoLookupReferenceNumbers_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoLookupIds_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoAddAttachment_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoUpdateStage_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoReadContactInvolvements_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoDeleteContactInvolvement_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoUpdateContactInvolvement_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoAddContactInvolvement_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoDeleteLink_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoGetLinked_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoCreateLink_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoUpdate_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoReadRelationships_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_StdCode_DoGetDescription_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_StdCode_DoReadDetails_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Address_DoUpdate_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Address_DoReadDetails_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Address_DoDelete_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Address_DoCreate_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Country_DoGetList_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Postcode_DoValidateLocality_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Postcode_DoGetList_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoGetList_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoCreate_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoValidateNew_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoGetList_WithBasicDetails_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoReadBasicDetails_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoReadDetails_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoInheritAddressFromPrimary_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoReadRelationship_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_Create_PhoneCall_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_Create_Task_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_Update_Task_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_GetMyTasks_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_Create_Meeting_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_Update_Meeting_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_GetMyMeetings_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_Add_Email_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoGetMyIndividualContacts_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoPartialUpdate_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoCreateRelationship_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoGetRelated_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoDeleteLink_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoCreateLink_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoUpdate_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoReadDetails_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoReadDetails_WithActivitiesAndRelationships_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoCreate_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CrmSystem_Create_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CrmSystem_RelationshipTypes_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CrmSystem_ContactSubtypes_Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoGetActiveSubmissionUrlByLinkResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoGetSubmissionUrlResponse))]
    public partial class ResponseBase : object {
        
        private WebErrors errorsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public WebErrors Errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public partial class Crm_Address_DoGetList_Response : ResponseBase {
        private ContactAddress[] addressesField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public ContactAddress[] Addresses {
            get {
                return this.addressesField;
            }
            set {
                this.addressesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public partial class Crm_Activity_DoGetList_Response : ResponseBase {
        private ActivityBasicDetails[] activitiesField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public ActivityBasicDetails[] Activities {
            get {
                return this.activitiesField;
            }
            set {
                this.activitiesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public partial class Crm_Relationship_DoGetList_Response : ResponseBase {
        private ContactRelationship[] relationshipsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public ContactRelationship[] Relationships {
            get {
                return this.relationshipsField;
            }
            set {
                this.relationshipsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public partial class Crm_Category_GetCategoryType_Response : ResponseBase {
        private CategoryType categoryTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CategoryType CategoryType {
            get {
                return this.categoryTypeField;
            }
            set {
                this.categoryTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public partial class Crm_Alert_GetAll_Response : ResponseBase {
        private AlertItem[] alertItemsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public AlertItem[] AlertItems {
            get {
                return this.alertItemsField;
            }
            set {
                this.alertItemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public partial class Crm_CustomField_DoReadDetails_Response : ResponseBase {
        private BooleanCustomField booleanFieldField;
        private CurrencyCustomField currencyFieldField;
        private DateCustomField dateFieldField;
        private NumericCustomField numericFieldField;
        private PermittedValueCustomField permittedValueFieldField;
        private StringCustomField alphanumFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BooleanCustomField BooleanField {
            get {
                return this.booleanFieldField;
            }
            set {
                this.booleanFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CurrencyCustomField CurrencyField {
            get {
                return this.currencyFieldField;
            }
            set {
                this.currencyFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DateCustomField DateField {
            get {
                return this.dateFieldField;
            }
            set {
                this.dateFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public NumericCustomField NumericField {
            get {
                return this.numericFieldField;
            }
            set {
                this.numericFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public PermittedValueCustomField PermittedValueField {
            get {
                return this.permittedValueFieldField;
            }
            set {
                this.permittedValueFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public StringCustomField AlphanumField {
            get {
                return this.alphanumFieldField;
            }
            set {
                this.alphanumFieldField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public partial class Crm_Activity_Associate_Attachment_Response : ResponseBase {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public partial class Crm_Activity_GetDetails_Response : ResponseBase {
        private int activityIdField;
        private System.DateTime activityDateField;
        private System.DateTime completeDateField;
        private string typeCodeField;
        private string typeCodeDescField;
        private bool allDayEventField;
        private string directionField;
        private int contactIdField;
        private int engagementIdField;
        private int primaryContactIdField;
        private string phoneNumberField;
        private string subjectField;
        private string notesField;
        private string resultCodeField;
        private string closureNotesField;
        private string statusCodeField;
        
        public Crm_Activity_GetDetails_Response() {
            this.activityIdField = 0;
            this.typeCodeField = "";
            this.typeCodeDescField = "";
            this.allDayEventField = false;
            this.directionField = "";
            this.contactIdField = 0;
            this.engagementIdField = 0;
            this.primaryContactIdField = 0;
            this.phoneNumberField = "";
            this.subjectField = "";
            this.notesField = "";
            this.resultCodeField = "";
            this.closureNotesField = "";
            this.statusCodeField = "";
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
        public System.DateTime ActivityDate {
            get {
                return this.activityDateField;
            }
            set {
                this.activityDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime CompleteDate {
            get {
                return this.completeDateField;
            }
            set {
                this.completeDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string TypeCode {
            get {
                return this.typeCodeField;
            }
            set {
                this.typeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string TypeCodeDesc {
            get {
                return this.typeCodeDescField;
            }
            set {
                this.typeCodeDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool AllDayEvent {
            get {
                return this.allDayEventField;
            }
            set {
                this.allDayEventField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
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
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int PrimaryContactId {
            get {
                return this.primaryContactIdField;
            }
            set {
                this.primaryContactIdField = value;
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
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ResultCode {
            get {
                return this.resultCodeField;
            }
            set {
                this.resultCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ClosureNotes {
            get {
                return this.closureNotesField;
            }
            set {
                this.closureNotesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public partial class Crm_WebSystem_LoginResponse : ResponseBase {
        private bool loggedInField;
        
        public Crm_WebSystem_LoginResponse() {
            this.loggedInField = false;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool LoggedIn {
            get {
                return this.loggedInField;
            }
            set {
                this.loggedInField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public partial class Crm_Memo_DoCreate_Response : ResponseBase {
        private int memoIdField;
        private int versField;
        
        public Crm_Memo_DoCreate_Response() {
            this.memoIdField = 0;
            this.versField = 0;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int MemoId {
            get {
                return this.memoIdField;
            }
            set {
                this.memoIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int Vers {
            get {
                return this.versField;
            }
            set {
                this.versField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public partial class Crm_Contact_DoGetLinked_Response : ResponseBase {
        private ContactLinkDetails[] linkDetailsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public ContactLinkDetails[] LinkDetails {
            get {
                return this.linkDetailsField;
            }
            set {
                this.linkDetailsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public partial class Crm_System_DoGetSystems_Response : ResponseBase {
        private CRMSystem[] systemsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Systems")]
        public CRMSystem[] Systems {
            get {
                return this.systemsField;
            }
            set {
                this.systemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public partial class Crm_System_DoGetEngagementSubtypes_Response : ResponseBase {
        private EngagementSubType[] engagementSubTypesField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("EngagementSubTypes")]
        public EngagementSubType[] EngagementSubTypes {
            get {
                return this.engagementSubTypesField;
            }
            set {
                this.engagementSubTypesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public partial class Crm_Contact_DoRemoveInheritedAddress_Response : ResponseBase {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public partial class Crm_Contact_DoLookupReferenceNumbers_Response : ResponseBase {
        private ContactLookup[] contactLookupsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ContactLookups")]
        public ContactLookup[] ContactLookups {
            get {
                return this.contactLookupsField;
            }
            set {
                this.contactLookupsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public partial class Crm_Contact_DoLookupIds_Response : ResponseBase {
        private ContactLookup[] contactLookupsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ContactLookups")]
        public ContactLookup[] ContactLookups {
            get {
                return this.contactLookupsField;
            }
            set {
                this.contactLookupsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public partial class Crm_Engagement_DoAddAttachment_Response : ResponseBase {
    }
}
