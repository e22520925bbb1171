namespace VelviNix.Financials.WebServices.CRService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class ActivityCriterion {
        
        private string fieldNameField;
        
        private string operatorCodeField;
        
        private string criteriaValueField;

        public ActivityCriterion() {
            this.fieldNameField = "";
            this.operatorCodeField = "";
            this.criteriaValueField = "";
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string OperatorCode {
            get {
                return this.operatorCodeField;
            }
            set {
                this.operatorCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CriteriaValue {
            get {
                return this.criteriaValueField;
            }
            set {
                this.criteriaValueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class RelationshipCriterion {
        
        private string fieldNameField;
        
        private string operatorCodeField;
        
        private string criteriaValueField;

        public RelationshipCriterion() {
            this.fieldNameField = "";
            this.operatorCodeField = "";
            this.criteriaValueField = "";
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string OperatorCode {
            get {
                return this.operatorCodeField;
            }
            set {
                this.operatorCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CriteriaValue {
            get {
                return this.criteriaValueField;
            }
            set {
                this.criteriaValueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class ContactReferenceNumberType {
        
        private string contactTypeField;
        
        private string referenceNumberField;

        public ContactReferenceNumberType() {
            this.contactTypeField = "";
            this.referenceNumberField = "";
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
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ReferenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class ContactCriterion {
        
        private string fieldNameField;
        
        private string operatorCodeField;
        
        private string criteriaValueField;

        public ContactCriterion() {
            this.fieldNameField = "";
            this.operatorCodeField = "";
            this.criteriaValueField = "";
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string OperatorCode {
            get {
                return this.operatorCodeField;
            }
            set {
                this.operatorCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CriteriaValue {
            get {
                return this.criteriaValueField;
            }
            set {
                this.criteriaValueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class BulkActivitiyManagements {
        
        private AssociatedListData[] bulkActivityListField;

        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("BulkActivityList")]
        public AssociatedListData[] BulkActivityList {
            get {
                return this.bulkActivityListField;
            }
            set {
                this.bulkActivityListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class EngagementCriterion {
        
        private string fieldNameField;
        
        private string operatorCodeField;
        
        private string criteriaValueField;

        public EngagementCriterion() {
            this.fieldNameField = "";
            this.operatorCodeField = "";
            this.criteriaValueField = "";
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string OperatorCode {
            get {
                return this.operatorCodeField;
            }
            set {
                this.operatorCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CriteriaValue {
            get {
                return this.criteriaValueField;
            }
            set {
                this.criteriaValueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class AttachmentInfo {
        
        private System.Guid uploadIdField;
        
        private string attachmentNameField;

        public AttachmentInfo() {
            this.attachmentNameField = "";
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AttachmentName {
            get {
                return this.attachmentNameField;
            }
            set {
                this.attachmentNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class AppVersion {
        
        private int majorField;
        
        private int minorField;
        
        private int revisionField;
        
        private int patchField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Major {
            get {
                return this.majorField;
            }
            set {
                this.majorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Minor {
            get {
                return this.minorField;
            }
            set {
                this.minorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Patch {
            get {
                return this.patchField;
            }
            set {
                this.patchField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Category_GetCategoryType_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Alert_GetAll_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_CustomField_DoReadDetails_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_GetDetails_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Memo_DoCreate_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_System_DoGetSystems_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_System_DoGetEngagementSubtypes_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoAddAttachment_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoDeleteLink_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoGetLinked_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Engagement_DoCreateLink_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_StdCode_DoGetDescription_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_StdCode_DoReadDetails_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Country_DoGetList_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Postcode_DoValidateLocality_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Postcode_DoGetList_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_GetMyTasks_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Activity_GetMyMeetings_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoGetMyIndividualContacts_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoDeleteLink_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Contact_DoCreateLink_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CrmSystem_Create_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CrmSystem_RelationshipTypes_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CrmSystem_ContactSubtypes_Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Crm_Secure_RequestBase))]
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
    public class RequestBase {
        
        private Authentication authField;
        
        private AppVersion versionField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Authentication Auth {
            get {
                return this.authField;
            }
            set {
                this.authField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AppVersion Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class Crm_Category_GetCategoryType_Request : RequestBase {
        
        private string systemIdField;
        
        private string categoryTypeCodeField;
        
        private CategoryTypePurpose purposeField;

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
        public string CategoryTypeCode {
            get {
                return this.categoryTypeCodeField;
            }
            set {
                this.categoryTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CategoryTypePurpose Purpose {
            get {
                return this.purposeField;
            }
            set {
                this.purposeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class Crm_Alert_GetAll_Request : RequestBase {
        
        private string systemCodeField;
        
        private string userIdField;

        public Crm_Alert_GetAll_Request() {
            this.systemCodeField = "CR";
            this.userIdField = "";
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("CR")]
        public string SystemCode {
            get {
                return this.systemCodeField;
            }
            set {
                this.systemCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class Crm_CustomField_DoReadDetails_Request : RequestBase {
        
        private string entityTypeField;
        
        private string fieldCodeField;
        
        private string systemIdField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string EntityType {
            get {
                return this.entityTypeField;
            }
            set {
                this.entityTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FieldCode {
            get {
                return this.fieldCodeField;
            }
            set {
                this.fieldCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
    public class Crm_Activity_GetDetails_Request : RequestBase {
        
        private int activityIdField;
        
        private string systemIdField;

        public Crm_Activity_GetDetails_Request() {
            this.activityIdField = 0;
            this.systemIdField = "";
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
    public class Crm_Memo_DoCreate_Request : RequestBase {
        
        private string systemIdField;
        
        private string memoTypeField;
        
        private int typeIdField;
        
        private string memoDataField;
        
        private string memoCategoryField;
        
        private bool personalNoteField;
        
        private string personalNoteOwnerField;
        
        private System.DateTime reviewDateField;
        
        private string reviewUserField;
        
        private string reviewUserDescrField;
        
        private string alarmTypeField;
        
        private string alarmUserField;
        
        private System.DateTime alarmExpiryField;

        public Crm_Memo_DoCreate_Request() {
            this.systemIdField = "";
            this.memoTypeField = "";
            this.typeIdField = 0;
            this.memoDataField = "";
            this.memoCategoryField = "";
            this.personalNoteField = false;
            this.personalNoteOwnerField = "";
            this.reviewUserField = "";
            this.reviewUserDescrField = "";
            this.alarmTypeField = "";
            this.alarmUserField = "";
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
        public string MemoType {
            get {
                return this.memoTypeField;
            }
            set {
                this.memoTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int TypeId {
            get {
                return this.typeIdField;
            }
            set {
                this.typeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string MemoData {
            get {
                return this.memoDataField;
            }
            set {
                this.memoDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string MemoCategory {
            get {
                return this.memoCategoryField;
            }
            set {
                this.memoCategoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool PersonalNote {
            get {
                return this.personalNoteField;
            }
            set {
                this.personalNoteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PersonalNoteOwner {
            get {
                return this.personalNoteOwnerField;
            }
            set {
                this.personalNoteOwnerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ReviewDate {
            get {
                return this.reviewDateField;
            }
            set {
                this.reviewDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ReviewUser {
            get {
                return this.reviewUserField;
            }
            set {
                this.reviewUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ReviewUserDescr {
            get {
                return this.reviewUserDescrField;
            }
            set {
                this.reviewUserDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AlarmType {
            get {
                return this.alarmTypeField;
            }
            set {
                this.alarmTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AlarmUser {
            get {
                return this.alarmUserField;
            }
            set {
                this.alarmUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime AlarmExpiry {
            get {
                return this.alarmExpiryField;
            }
            set {
                this.alarmExpiryField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class Crm_System_DoGetSystems_Request : RequestBase {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class Crm_System_DoGetEngagementSubtypes_Request : RequestBase {
        
        private string systemIdField;

        public Crm_System_DoGetEngagementSubtypes_Request() {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class Crm_Engagement_DoAddAttachment_Request : RequestBase {
        
        private string systemIdField;
        
        private int engagementIdField;
        
        private string attachmentNameField;
        
        private string uploadIdField;
        
        private bool replaceAttachmentWithSameNameField;

        public Crm_Engagement_DoAddAttachment_Request() {
            this.systemIdField = "";
            this.engagementIdField = 0;
            this.attachmentNameField = "";
            this.uploadIdField = "";
            this.replaceAttachmentWithSameNameField = false;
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
        public int EngagementId {
            get {
                return this.engagementIdField;
            }
            set {
                this.engagementIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AttachmentName {
            get {
                return this.attachmentNameField;
            }
            set {
                this.attachmentNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UploadId {
            get {
                return this.uploadIdField;
            }
            set {
                this.uploadIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ReplaceAttachmentWithSameName {
            get {
                return this.replaceAttachmentWithSameNameField;
            }
            set {
                this.replaceAttachmentWithSameNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class Crm_Engagement_DoDeleteLink_Request : RequestBase {
        
        private string[] keysField;
        
        private string systemIdField;
        
        private string linkTypeField;
        
        private int engagementIdField;
        
        private bool performCommitField;

        public Crm_Engagement_DoDeleteLink_Request() {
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
    public class Crm_Engagement_DoGetLinked_Request : RequestBase {
        
        private string[] keysField;
        
        private string systemIdField;
        
        private string linkTypeField;

        public Crm_Engagement_DoGetLinked_Request() {
            this.systemIdField = "";
            this.linkTypeField = "";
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
    }
}
