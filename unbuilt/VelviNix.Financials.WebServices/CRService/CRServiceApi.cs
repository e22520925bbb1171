namespace VelviNix.Financials.WebServices.CRService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CurrencyCustomField))]
    public class NumericCustomField : CustomField {
        
        private decimal minimumField;
        
        private decimal maximumField;
        
        private decimal defaultValueField;
        
        private int decimalPlacesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Minimum {
            get {
                return this.minimumField;
            }
            set {
                this.minimumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Maximum {
            get {
                return this.maximumField;
            }
            set {
                this.maximumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DecimalPlaces {
            get {
                return this.decimalPlacesField;
            }
            set {
                this.decimalPlacesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class CurrencyCustomField : NumericCustomField {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class BooleanCustomField : CustomField {
        
        private bool defaultValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvolvementDetails))]
    public class InvolvedContactDetails {
        
        private CustomField[] customFieldsField;
        
        private int contactIdField;
        
        private string contactIdDescrField;
        
        private string positionTitleField;
        
        private string contactRoleField;
        
        private bool involvedField;
        
        private bool relatedField;
        
        public InvolvedContactDetails() {
            this.contactIdField = 0;
            this.contactIdDescrField = "";
            this.positionTitleField = "";
            this.contactRoleField = "";
            this.involvedField = false;
            this.relatedField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public CustomField[] CustomFields {
            get {
                return this.customFieldsField;
            }
            set {
                this.customFieldsField = value;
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
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContactIdDescr {
            get {
                return this.contactIdDescrField;
            }
            set {
                this.contactIdDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PositionTitle {
            get {
                return this.positionTitleField;
            }
            set {
                this.positionTitleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContactRole {
            get {
                return this.contactRoleField;
            }
            set {
                this.contactRoleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Involved {
            get {
                return this.involvedField;
            }
            set {
                this.involvedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Related {
            get {
                return this.relatedField;
            }
            set {
                this.relatedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class InvolvementDetails : InvolvedContactDetails {
        
        private ContactItem contactDetailsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ContactItem ContactDetails {
            get {
                return this.contactDetailsField;
            }
            set {
                this.contactDetailsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class EngagementDetails {
        
        private CustomField[] customFieldsField;
        
        private ProductDetails[] productsField;
        
        private InvolvedContactDetails[] involvedContactsField;
        
        private GrantsHeaderData grantsHeaderDataField;
        
        private FundingDetailsHeaderData fundingDetailsHeaderDataField;
        
        private ApplicationConfigData applicationConfigField;
        
        private CampaignHeaderData campaignHeaderDataField;
        
        private ProjectAddress projectAddressField;
        
        private AssociatedEngagements associatedEngagementsField;
        
        private Assessments assessmentsField;
        
        private Assessors assessorsField;
        
        private AssociatedContactLists associatedContactListsField;
        
        private BulkActivityManagementLists bulkActivityManagementListsField;
        
        private int engagementIdField;
        
        private int contactIdField;
        
        private string engagementSubTypeField;
        
        private string userIdField;
        
        private string notesField;
        
        private string titleField;
        
        private string sourceCodeField;
        
        private int refContactIdField;
        
        private System.DateTime startDateField;
        
        private System.DateTime forecastDateField;
        
        private System.DateTime completeDateField;
        
        private string regionCodeField;
        
        private bool autoCalcTotalsField;
        
        private bool totalsOverridenField;
        
        private decimal totalStandardPriceField;
        
        private decimal totalDiscountAmountField;
        
        private decimal totalQuotedPriceField;
        
        private string currentStageField;
        
        private string activeCodeField;
        
        private System.DateTime inactiveDateField;
        
        private System.DateTime deferredDateField;
        
        private string winLossField;
        
        private decimal probabilityPercentField;
        
        private int sourceEngagementIdField;
        
        private int sourceCampaignIdField;
        
        private string caseCategoryField;
        
        private System.DateTime caseRaisedField;
        
        private System.DateTime caseRequiredField;
        
        private string caseRefNumField;
        
        private string caseClientPriorityField;
        
        private int caseClientRankingField;
        
        private string caseInternalPriorityField;
        
        private int caseInternalRankingField;
        
        private string caseWorkingNotesField;
        
        private int caseEstimatedEffortField;
        
        private System.DateTime caseExpectedCompletionField;
        
        private string referenceNumberField;
        
        private string categoryTypeField;
        
        private string categoryField;
        
        private string engagementGroupField;
        
        private int versField;
        
        private int parentEngagementIdField;
        
        private string parentReferenceNumberField;
        
        private string parentEngagementTypeField;
        
        public EngagementDetails() {
            this.engagementIdField = 0;
            this.contactIdField = 0;
            this.engagementSubTypeField = "";
            this.userIdField = "";
            this.notesField = "";
            this.titleField = "";
            this.sourceCodeField = "";
            this.refContactIdField = 0;
            this.regionCodeField = "";
            this.autoCalcTotalsField = true;
            this.totalsOverridenField = false;
            this.totalStandardPriceField = 0.00M;
            this.totalDiscountAmountField = 0.00M;
            this.totalQuotedPriceField = 0.00M;
            this.currentStageField = "";
            this.activeCodeField = "ACTIVE";
            this.winLossField = "";
            this.probabilityPercentField = 0.00M;
            this.sourceEngagementIdField = 0;
            this.sourceCampaignIdField = 0;
            this.caseCategoryField = "";
            this.caseRefNumField = "";
            this.caseClientPriorityField = "";
            this.caseClientRankingField = 0;
            this.caseInternalPriorityField = "";
            this.caseInternalRankingField = 0;
            this.caseWorkingNotesField = "";
            this.caseEstimatedEffortField = 0;
            this.referenceNumberField = "";
            this.categoryTypeField = "";
            this.categoryField = "";
            this.engagementGroupField = "";
            this.versField = 0;
            this.parentEngagementIdField = 0;
            this.parentReferenceNumberField = "";
            this.parentEngagementTypeField = "";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public CustomField[] CustomFields {
            get {
                return this.customFieldsField;
            }
            set {
                this.customFieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Product")]
        public ProductDetails[] Products {
            get {
                return this.productsField;
            }
            set {
                this.productsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("InvolvedContact")]
        public InvolvedContactDetails[] InvolvedContacts {
            get {
                return this.involvedContactsField;
            }
            set {
                this.involvedContactsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public GrantsHeaderData GrantsHeaderData {
            get {
                return this.grantsHeaderDataField;
            }
            set {
                this.grantsHeaderDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public FundingDetailsHeaderData FundingDetailsHeaderData {
            get {
                return this.fundingDetailsHeaderDataField;
            }
            set {
                this.fundingDetailsHeaderDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ApplicationConfigData ApplicationConfig {
            get {
                return this.applicationConfigField;
            }
            set {
                this.applicationConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public CampaignHeaderData CampaignHeaderData {
            get {
                return this.campaignHeaderDataField;
            }
            set {
                this.campaignHeaderDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public ProjectAddress ProjectAddress {
            get {
                return this.projectAddressField;
            }
            set {
                this.projectAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public AssociatedEngagements AssociatedEngagements {
            get {
                return this.associatedEngagementsField;
            }
            set {
                this.associatedEngagementsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public Assessments Assessments {
            get {
                return this.assessmentsField;
            }
            set {
                this.assessmentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public Assessors Assessors {
            get {
                return this.assessorsField;
            }
            set {
                this.assessorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public AssociatedContactLists AssociatedContactLists {
            get {
                return this.associatedContactListsField;
            }
            set {
                this.associatedContactListsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public BulkActivityManagementLists BulkActivityManagementLists {
            get {
                return this.bulkActivityManagementListsField;
            }
            set {
                this.bulkActivityManagementListsField = value;
            }
        }
        
        /// <remarks/>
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
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SourceCode {
            get {
                return this.sourceCodeField;
            }
            set {
                this.sourceCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int RefContactId {
            get {
                return this.refContactIdField;
            }
            set {
                this.refContactIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ForecastDate {
            get {
                return this.forecastDateField;
            }
            set {
                this.forecastDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime CompleteDate {
            get {
                return this.completeDateField;
            }
            set {
                this.completeDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string RegionCode {
            get {
                return this.regionCodeField;
            }
            set {
                this.regionCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool AutoCalcTotals {
            get {
                return this.autoCalcTotalsField;
            }
            set {
                this.autoCalcTotalsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool TotalsOverriden {
            get {
                return this.totalsOverridenField;
            }
            set {
                this.totalsOverridenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal TotalStandardPrice {
            get {
                return this.totalStandardPriceField;
            }
            set {
                this.totalStandardPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal TotalDiscountAmount {
            get {
                return this.totalDiscountAmountField;
            }
            set {
                this.totalDiscountAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal TotalQuotedPrice {
            get {
                return this.totalQuotedPriceField;
            }
            set {
                this.totalQuotedPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CurrentStage {
            get {
                return this.currentStageField;
            }
            set {
                this.currentStageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("ACTIVE")]
        public string ActiveCode {
            get {
                return this.activeCodeField;
            }
            set {
                this.activeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime InactiveDate {
            get {
                return this.inactiveDateField;
            }
            set {
                this.inactiveDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime DeferredDate {
            get {
                return this.deferredDateField;
            }
            set {
                this.deferredDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WinLoss {
            get {
                return this.winLossField;
            }
            set {
                this.winLossField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal ProbabilityPercent {
            get {
                return this.probabilityPercentField;
            }
            set {
                this.probabilityPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int SourceEngagementId {
            get {
                return this.sourceEngagementIdField;
            }
            set {
                this.sourceEngagementIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int SourceCampaignId {
            get {
                return this.sourceCampaignIdField;
            }
            set {
                this.sourceCampaignIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CaseCategory {
            get {
                return this.caseCategoryField;
            }
            set {
                this.caseCategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime CaseRaised {
            get {
                return this.caseRaisedField;
            }
            set {
                this.caseRaisedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime CaseRequired {
            get {
                return this.caseRequiredField;
            }
            set {
                this.caseRequiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CaseRefNum {
            get {
                return this.caseRefNumField;
            }
            set {
                this.caseRefNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CaseClientPriority {
            get {
                return this.caseClientPriorityField;
            }
            set {
                this.caseClientPriorityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int CaseClientRanking {
            get {
                return this.caseClientRankingField;
            }
            set {
                this.caseClientRankingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CaseInternalPriority {
            get {
                return this.caseInternalPriorityField;
            }
            set {
                this.caseInternalPriorityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int CaseInternalRanking {
            get {
                return this.caseInternalRankingField;
            }
            set {
                this.caseInternalRankingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CaseWorkingNotes {
            get {
                return this.caseWorkingNotesField;
            }
            set {
                this.caseWorkingNotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int CaseEstimatedEffort {
            get {
                return this.caseEstimatedEffortField;
            }
            set {
                this.caseEstimatedEffortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime CaseExpectedCompletion {
            get {
                return this.caseExpectedCompletionField;
            }
            set {
                this.caseExpectedCompletionField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string CategoryType {
            get {
                return this.categoryTypeField;
            }
            set {
                this.categoryTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string EngagementGroup {
            get {
                return this.engagementGroupField;
            }
            set {
                this.engagementGroupField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int ParentEngagementId {
            get {
                return this.parentEngagementIdField;
            }
            set {
                this.parentEngagementIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ParentReferenceNumber {
            get {
                return this.parentReferenceNumberField;
            }
            set {
                this.parentReferenceNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ParentEngagementType {
            get {
                return this.parentEngagementTypeField;
            }
            set {
                this.parentEngagementTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class ProductDetails {
        
        private string productTypeField;
        
        private string productCodeField;
        
        private string productGroupField;
        
        private string productDescrField;
        
        private decimal quantityField;
        
        private string unitCodeField;
        
        private decimal standardPriceField;
        
        private decimal discountAmountField;
        
        private decimal quotedPriceField;
        
        private string commentsField;
        
        private string statusCodeField;
        
        public ProductDetails() {
            this.productTypeField = "";
            this.productCodeField = "";
            this.productGroupField = "";
            this.productDescrField = "";
            this.quantityField = 0.00M;
            this.unitCodeField = "";
            this.standardPriceField = 0.00M;
            this.discountAmountField = 0.00M;
            this.quotedPriceField = 0.00M;
            this.commentsField = "";
            this.statusCodeField = "";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ProductType {
            get {
                return this.productTypeField;
            }
            set {
                this.productTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ProductCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ProductGroup {
            get {
                return this.productGroupField;
            }
            set {
                this.productGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ProductDescr {
            get {
                return this.productDescrField;
            }
            set {
                this.productDescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UnitCode {
            get {
                return this.unitCodeField;
            }
            set {
                this.unitCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal StandardPrice {
            get {
                return this.standardPriceField;
            }
            set {
                this.standardPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal DiscountAmount {
            get {
                return this.discountAmountField;
            }
            set {
                this.discountAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal QuotedPrice {
            get {
                return this.quotedPriceField;
            }
            set {
                this.quotedPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        /// <remarks/>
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
}
