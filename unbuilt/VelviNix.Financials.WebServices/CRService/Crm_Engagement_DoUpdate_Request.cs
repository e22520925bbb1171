namespace VelviNix.Financials.WebServices.CRService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/T1.Cr.Public/Services")]
    public class Crm_Engagement_DoUpdate_Request : Crm_Secure_RequestBase {
        
        private System.Nullable<int> contactIdField;
        
        private System.Nullable<int> refContactIdField;
        
        private System.Nullable<System.DateTime> startDateField;
        
        private System.Nullable<System.DateTime> forecastDateField;
        
        private System.Nullable<System.DateTime> completeDateField;
        
        private System.Nullable<decimal> totalStandardPriceField;
        
        private System.Nullable<decimal> totalDiscountAmountField;
        
        private System.Nullable<decimal> totalQuotedPriceField;
        
        private System.Nullable<System.DateTime> inactiveDateField;
        
        private System.Nullable<System.DateTime> deferredDateField;
        
        private System.Nullable<decimal> probabilityPercentField;
        
        private System.Nullable<System.DateTime> caseRaisedField;
        
        private System.Nullable<System.DateTime> caseRequiredField;
        
        private System.Nullable<int> caseClientRankingField;
        
        private System.Nullable<int> caseInternalRankingField;
        
        private System.Nullable<int> caseEstimatedEffortField;
        
        private System.Nullable<System.DateTime> caseExpectedCompletionField;
        
        private System.Nullable<int> sourceCampaignIdField;
        
        private System.Nullable<int> sourceEngagementIdField;
        
        private System.Nullable<int> parentEngagementIdField;
        
        private string parentReferenceNumberField;
        
        private ProductDetails[] productsField;
        
        private CustomField[] customFieldsField;
        
        private ProjectAddress projectAddressField;
        
        private GrantsHeaderData grantsHeaderDataField;
        
        private FundingDetailsHeaderData fundingDetailsHeaderDataField;
        
        private ApplicationConfigData applicationConfigField;
        
        private CampaignHeaderData campaignHeaderDataField;
        
        private Assessments assessmentsField;
        
        private Assessors assessorsField;
        
        private AssociatedContactLists associatedContactListsField;
        
        private AssociatedEngagements associatedEngagementsField;
        
        private string systemIdField;
        
        private int engagementIdField;
        
        private string userIdField;
        
        private string notesField;
        
        private string titleField;
        
        private string sourceCodeField;
        
        private string regionTypeField;
        
        private string winLossField;
        
        private bool autoCalcTotalsField;
        
        private bool totalsOverridenField;
        
        private string currentStageField;
        
        private string activeCodeField;
        
        private string caseCategoryField;
        
        private string caseRefNumField;
        
        private string caseClientPriorityField;
        
        private string caseInternalPriorityField;
        
        private string caseWorkingNotesField;
        
        private string categoryField;
        
        private int versField;
        
        private string parentTypeField;
        
        private bool performCommitField;
        
        public Crm_Engagement_DoUpdate_Request() {
            this.systemIdField = "";
            this.engagementIdField = 0;
            this.autoCalcTotalsField = true;
            this.totalsOverridenField = false;
            this.versField = 0;
            this.performCommitField = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<int> ContactId {
            get {
                return this.contactIdField;
            }
            set {
                this.contactIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> RefContactId {
            get {
                return this.refContactIdField;
            }
            set {
                this.refContactIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<System.DateTime> StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<System.DateTime> ForecastDate {
            get {
                return this.forecastDateField;
            }
            set {
                this.forecastDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> CompleteDate {
            get {
                return this.completeDateField;
            }
            set {
                this.completeDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<decimal> TotalStandardPrice {
            get {
                return this.totalStandardPriceField;
            }
            set {
                this.totalStandardPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<decimal> TotalDiscountAmount {
            get {
                return this.totalDiscountAmountField;
            }
            set {
                this.totalDiscountAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<decimal> TotalQuotedPrice {
            get {
                return this.totalQuotedPriceField;
            }
            set {
                this.totalQuotedPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<System.DateTime> InactiveDate {
            get {
                return this.inactiveDateField;
            }
            set {
                this.inactiveDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<System.DateTime> DeferredDate {
            get {
                return this.deferredDateField;
            }
            set {
                this.deferredDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<decimal> ProbabilityPercent {
            get {
                return this.probabilityPercentField;
            }
            set {
                this.probabilityPercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<System.DateTime> CaseRaised {
            get {
                return this.caseRaisedField;
            }
            set {
                this.caseRaisedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<System.DateTime> CaseRequired {
            get {
                return this.caseRequiredField;
            }
            set {
                this.caseRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<int> CaseClientRanking {
            get {
                return this.caseClientRankingField;
            }
            set {
                this.caseClientRankingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<int> CaseInternalRanking {
            get {
                return this.caseInternalRankingField;
            }
            set {
                this.caseInternalRankingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<int> CaseEstimatedEffort {
            get {
                return this.caseEstimatedEffortField;
            }
            set {
                this.caseEstimatedEffortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<System.DateTime> CaseExpectedCompletion {
            get {
                return this.caseExpectedCompletionField;
            }
            set {
                this.caseExpectedCompletionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<int> SourceCampaignId {
            get {
                return this.sourceCampaignIdField;
            }
            set {
                this.sourceCampaignIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<int> SourceEngagementId {
            get {
                return this.sourceEngagementIdField;
            }
            set {
                this.sourceEngagementIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<int> ParentEngagementId {
            get {
                return this.parentEngagementIdField;
            }
            set {
                this.parentEngagementIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string ParentReferenceNumber {
            get {
                return this.parentReferenceNumberField;
            }
            set {
                this.parentReferenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=21)]
        public ProductDetails[] Products {
            get {
                return this.productsField;
            }
            set {
                this.productsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=22)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CustomFields")]
        public CustomField[] CustomFields {
            get {
                return this.customFieldsField;
            }
            set {
                this.customFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public ProjectAddress ProjectAddress {
            get {
                return this.projectAddressField;
            }
            set {
                this.projectAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public GrantsHeaderData GrantsHeaderData {
            get {
                return this.grantsHeaderDataField;
            }
            set {
                this.grantsHeaderDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public FundingDetailsHeaderData FundingDetailsHeaderData {
            get {
                return this.fundingDetailsHeaderDataField;
            }
            set {
                this.fundingDetailsHeaderDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public ApplicationConfigData ApplicationConfig {
            get {
                return this.applicationConfigField;
            }
            set {
                this.applicationConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public CampaignHeaderData CampaignHeaderData {
            get {
                return this.campaignHeaderDataField;
            }
            set {
                this.campaignHeaderDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public Assessments Assessments {
            get {
                return this.assessmentsField;
            }
            set {
                this.assessmentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public Assessors Assessors {
            get {
                return this.assessorsField;
            }
            set {
                this.assessorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public AssociatedContactLists AssociatedContactLists {
            get {
                return this.associatedContactListsField;
            }
            set {
                this.associatedContactListsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public AssociatedEngagements AssociatedEngagements {
            get {
                return this.associatedEngagementsField;
            }
            set {
                this.associatedEngagementsField = value;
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
        public int EngagementId {
            get {
                return this.engagementIdField;
            }
            set {
                this.engagementIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SourceCode {
            get {
                return this.sourceCodeField;
            }
            set {
                this.sourceCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RegionType {
            get {
                return this.regionTypeField;
            }
            set {
                this.regionTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WinLoss {
            get {
                return this.winLossField;
            }
            set {
                this.winLossField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CurrentStage {
            get {
                return this.currentStageField;
            }
            set {
                this.currentStageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActiveCode {
            get {
                return this.activeCodeField;
            }
            set {
                this.activeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CaseCategory {
            get {
                return this.caseCategoryField;
            }
            set {
                this.caseCategoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CaseRefNum {
            get {
                return this.caseRefNumField;
            }
            set {
                this.caseRefNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CaseClientPriority {
            get {
                return this.caseClientPriorityField;
            }
            set {
                this.caseClientPriorityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CaseInternalPriority {
            get {
                return this.caseInternalPriorityField;
            }
            set {
                this.caseInternalPriorityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CaseWorkingNotes {
            get {
                return this.caseWorkingNotesField;
            }
            set {
                this.caseWorkingNotesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ParentType {
            get {
                return this.parentTypeField;
            }
            set {
                this.parentTypeField = value;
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
