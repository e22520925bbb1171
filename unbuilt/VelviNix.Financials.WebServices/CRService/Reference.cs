namespace VelviNix.Financials.WebServices.CRService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class GrantsHeaderData {
        private string systemIdField;

        private System.Nullable<int> engagementIdField;

        private System.Nullable<decimal> totalIncomeField;

        private System.Nullable<decimal> totalExpenditureField;

        private System.Nullable<decimal> requestedFundingField;

        private System.Nullable<decimal> shortfallField;

        private System.Nullable<System.DateTime> projectStartDateField;

        private System.Nullable<System.DateTime> projectEndDateField;

        private System.Nullable<int> assessmentRankField;

        private string scoreCombinedByField;

        private string recommendationStatusField;

        private System.Nullable<decimal> recommendedAmountField;

        private string recommendationCommentField;

        private System.Nullable<bool> decisionApprovedIndField;

        private System.Nullable<decimal> decisionAmountField;

        private System.Nullable<System.DateTime> approvedStartDateField;

        private System.Nullable<System.DateTime> approvedCompletionDateField;

        private string renbeviaFld1Field;

        private string renbeviaFld2Field;

        private string renbeviaFld3Field;

        private string renbeviaFld4Field;

        private string renbeviaFld5Field;

        private string renbeviaFld6Field;

        private string renbeviaFld7Field;

        private string renbeviaFld8Field;

        private string renbeviaFld9Field;

        private string renbeviaFld10Field;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SystemId {
            get {
                return this.systemIdField;
            }
            set {
                this.systemIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> EngagementId {
            get {
                return this.engagementIdField;
            }
            set {
                this.engagementIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<decimal> TotalIncome {
            get {
                return this.totalIncomeField;
            }
            set {
                this.totalIncomeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<decimal> TotalExpenditure {
            get {
                return this.totalExpenditureField;
            }
            set {
                this.totalExpenditureField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<decimal> RequestedFunding {
            get {
                return this.requestedFundingField;
            }
            set {
                this.requestedFundingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<decimal> Shortfall {
            get {
                return this.shortfallField;
            }
            set {
                this.shortfallField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<System.DateTime> ProjectStartDate {
            get {
                return this.projectStartDateField;
            }
            set {
                this.projectStartDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<System.DateTime> ProjectEndDate {
            get {
                return this.projectEndDateField;
            }
            set {
                this.projectEndDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> AssessmentRank {
            get {
                return this.assessmentRankField;
            }
            set {
                this.assessmentRankField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string ScoreCombinedBy {
            get {
                return this.scoreCombinedByField;
            }
            set {
                this.scoreCombinedByField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string RecommendationStatus {
            get {
                return this.recommendationStatusField;
            }
            set {
                this.recommendationStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<decimal> RecommendedAmount {
            get {
                return this.recommendedAmountField;
            }
            set {
                this.recommendedAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string RecommendationComment {
            get {
                return this.recommendationCommentField;
            }
            set {
                this.recommendationCommentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<bool> DecisionApprovedInd {
            get {
                return this.decisionApprovedIndField;
            }
            set {
                this.decisionApprovedIndField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<decimal> DecisionAmount {
            get {
                return this.decisionAmountField;
            }
            set {
                this.decisionAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<System.DateTime> ApprovedStartDate {
            get {
                return this.approvedStartDateField;
            }
            set {
                this.approvedStartDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<System.DateTime> ApprovedCompletionDate {
            get {
                return this.approvedCompletionDateField;
            }
            set {
                this.approvedCompletionDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string RenbeviaFld1 {
            get {
                return this.renbeviaFld1Field;
            }
            set {
                this.renbeviaFld1Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string RenbeviaFld2 {
            get {
                return this.renbeviaFld2Field;
            }
            set {
                this.renbeviaFld2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string RenbeviaFld3 {
            get {
                return this.renbeviaFld3Field;
            }
            set {
                this.renbeviaFld3Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string RenbeviaFld4 {
            get {
                return this.renbeviaFld4Field;
            }
            set {
                this.renbeviaFld4Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string RenbeviaFld5 {
            get {
                return this.renbeviaFld5Field;
            }
            set {
                this.renbeviaFld5Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string RenbeviaFld6 {
            get {
                return this.renbeviaFld6Field;
            }
            set {
                this.renbeviaFld6Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string RenbeviaFld7 {
            get {
                return this.renbeviaFld7Field;
            }
            set {
                this.renbeviaFld7Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string RenbeviaFld8 {
            get {
                return this.renbeviaFld8Field;
            }
            set {
                this.renbeviaFld8Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string RenbeviaFld9 {
            get {
                return this.renbeviaFld9Field;
            }
            set {
                this.renbeviaFld9Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string RenbeviaFld10 {
            get {
                return this.renbeviaFld10Field;
            }
            set {
                this.renbeviaFld10Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class FundingDetailsHeaderData {
        private string systemIdField;

        private System.Nullable<int> engagementIdField;

        private System.Nullable<decimal> totalAvailableFundField;

        private System.Nullable<decimal> minimumFundingAmountField;

        private System.Nullable<decimal> maximumFundingAmountField;

        private System.Nullable<decimal> maximumProjectCostFundedField;

        private string expenseCategoryCodeField;

        private string incomeCategoryCodeField;

        private string fundCategoryCodeField;

        private string concatenatedExpenseCategoryCodeDescrsField;

        private string concatenatedIncomeCategoryCodeDescrsField;

        private string concatenatedFundCategoryCodeDescrsField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SystemId {
            get {
                return this.systemIdField;
            }
            set {
                this.systemIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> EngagementId {
            get {
                return this.engagementIdField;
            }
            set {
                this.engagementIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<decimal> TotalAvailableFund {
            get {
                return this.totalAvailableFundField;
            }
            set {
                this.totalAvailableFundField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<decimal> MinimumFundingAmount {
            get {
                return this.minimumFundingAmountField;
            }
            set {
                this.minimumFundingAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<decimal> MaximumFundingAmount {
            get {
                return this.maximumFundingAmountField;
            }
            set {
                this.maximumFundingAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<decimal> MaximumProjectCostFunded {
            get {
                return this.maximumProjectCostFundedField;
            }
            set {
                this.maximumProjectCostFundedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ExpenseCategoryCode {
            get {
                return this.expenseCategoryCodeField;
            }
            set {
                this.expenseCategoryCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string IncomeCategoryCode {
            get {
                return this.incomeCategoryCodeField;
            }
            set {
                this.incomeCategoryCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string FundCategoryCode {
            get {
                return this.fundCategoryCodeField;
            }
            set {
                this.fundCategoryCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string ConcatenatedExpenseCategoryCodeDescrs {
            get {
                return this.concatenatedExpenseCategoryCodeDescrsField;
            }
            set {
                this.concatenatedExpenseCategoryCodeDescrsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string ConcatenatedIncomeCategoryCodeDescrs {
            get {
                return this.concatenatedIncomeCategoryCodeDescrsField;
            }
            set {
                this.concatenatedIncomeCategoryCodeDescrsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string ConcatenatedFundCategoryCodeDescrs {
            get {
                return this.concatenatedFundCategoryCodeDescrsField;
            }
            set {
                this.concatenatedFundCategoryCodeDescrsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class ApplicationConfigData {
        private string appFormatCodeField;

        private string subAddDateOptField;

        private System.Nullable<System.DateTime> subAddDateField;

        private string subStopDateOptField;

        private System.Nullable<System.DateTime> subStopDateField;

        private string createItemTypeField;

        private string createStageCodeField;

        private string synopsisFieldQuestionCodeField;

        private string submitStageCodeField;

        private string cancelStageCodeField;

        private System.Nullable<System.DateTime> webDisplayFromDateField;

        private System.Nullable<System.DateTime> webDisplayToDateField;

        private string descriptionField;

        private string detailsField;

        private string loginURLField;

        private System.Nullable<bool> displayInWebPortalField;

        private System.Nullable<int> organisationRequiredField;

        private string defaultRelationshipTypeField;

        private string assignedUserField;

        private string submissionTypeField;

        private string level1GroupNameField;

        private string level2GroupNameField;

        private string level3GroupNameField;

        private System.Nullable<int> activityTemplateIdField;

        private System.Nullable<bool> isQuickSubmissionField;

        private System.Nullable<bool> showCaptchaField;

        private System.Nullable<bool> allowAnonymousSubmissionsField;

        private System.Nullable<int> anonymousSubContactIdField;

        private System.Nullable<bool> requireVerifiedContactField;

        private System.Nullable<bool> attachDocumentField;

        private SecuredAssociatedUserData[] applicationAssocUsersField;

        private AssociatedTeamData[] applicationAssocTeamsField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AppFormatCode {
            get {
                return this.appFormatCodeField;
            }
            set {
                this.appFormatCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string SubAddDateOpt {
            get {
                return this.subAddDateOptField;
            }
            set {
                this.subAddDateOptField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<System.DateTime> SubAddDate {
            get {
                return this.subAddDateField;
            }
            set {
                this.subAddDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string SubStopDateOpt {
            get {
                return this.subStopDateOptField;
            }
            set {
                this.subStopDateOptField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> SubStopDate {
            get {
                return this.subStopDateField;
            }
            set {
                this.subStopDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string CreateItemType {
            get {
                return this.createItemTypeField;
            }
            set {
                this.createItemTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string CreateStageCode {
            get {
                return this.createStageCodeField;
            }
            set {
                this.createStageCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string SynopsisFieldQuestionCode {
            get {
                return this.synopsisFieldQuestionCodeField;
            }
            set {
                this.synopsisFieldQuestionCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string SubmitStageCode {
            get {
                return this.submitStageCodeField;
            }
            set {
                this.submitStageCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string CancelStageCode {
            get {
                return this.cancelStageCodeField;
            }
            set {
                this.cancelStageCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<System.DateTime> WebDisplayFromDate {
            get {
                return this.webDisplayFromDateField;
            }
            set {
                this.webDisplayFromDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<System.DateTime> WebDisplayToDate {
            get {
                return this.webDisplayToDateField;
            }
            set {
                this.webDisplayToDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string LoginURL {
            get {
                return this.loginURLField;
            }
            set {
                this.loginURLField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<bool> DisplayInWebPortal {
            get {
                return this.displayInWebPortalField;
            }
            set {
                this.displayInWebPortalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<int> OrganisationRequired {
            get {
                return this.organisationRequiredField;
            }
            set {
                this.organisationRequiredField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string DefaultRelationshipType {
            get {
                return this.defaultRelationshipTypeField;
            }
            set {
                this.defaultRelationshipTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string AssignedUser {
            get {
                return this.assignedUserField;
            }
            set {
                this.assignedUserField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string SubmissionType {
            get {
                return this.submissionTypeField;
            }
            set {
                this.submissionTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string Level1GroupName {
            get {
                return this.level1GroupNameField;
            }
            set {
                this.level1GroupNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string Level2GroupName {
            get {
                return this.level2GroupNameField;
            }
            set {
                this.level2GroupNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string Level3GroupName {
            get {
                return this.level3GroupNameField;
            }
            set {
                this.level3GroupNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public System.Nullable<int> ActivityTemplateId {
            get {
                return this.activityTemplateIdField;
            }
            set {
                this.activityTemplateIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public System.Nullable<bool> IsQuickSubmission {
            get {
                return this.isQuickSubmissionField;
            }
            set {
                this.isQuickSubmissionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<bool> ShowCaptcha {
            get {
                return this.showCaptchaField;
            }
            set {
                this.showCaptchaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<bool> AllowAnonymousSubmissions {
            get {
                return this.allowAnonymousSubmissionsField;
            }
            set {
                this.allowAnonymousSubmissionsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<int> AnonymousSubContactId {
            get {
                return this.anonymousSubContactIdField;
            }
            set {
                this.anonymousSubContactIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<bool> RequireVerifiedContact {
            get {
                return this.requireVerifiedContactField;
            }
            set {
                this.requireVerifiedContactField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<bool> AttachDocument {
            get {
                return this.attachDocumentField;
            }
            set {
                this.attachDocumentField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=30)]
        public SecuredAssociatedUserData[] ApplicationAssocUsers {
            get {
                return this.applicationAssocUsersField;
            }
            set {
                this.applicationAssocUsersField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=31)]
        public AssociatedTeamData[] ApplicationAssocTeams {
            get {
                return this.applicationAssocTeamsField;
            }
            set {
                this.applicationAssocTeamsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class SecuredAssociatedUserData {
        private string userIdField;

        private string userNameField;

        private string accessLevelField;

        private string commentsField;

        private System.Nullable<bool> mineOnlyField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string AccessLevel {
            get {
                return this.accessLevelField;
            }
            set {
                this.accessLevelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<bool> MineOnly {
            get {
                return this.mineOnlyField;
            }
            set {
                this.mineOnlyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class AssociatedTeamData {
        private string teamNameField;

        private string teamDescrField;

        private string accessLevelField;

        private string commentsField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TeamName {
            get {
                return this.teamNameField;
            }
            set {
                this.teamNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TeamDescr {
            get {
                return this.teamDescrField;
            }
            set {
                this.teamDescrField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string AccessLevel {
            get {
                return this.accessLevelField;
            }
            set {
                this.accessLevelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
    }
}
