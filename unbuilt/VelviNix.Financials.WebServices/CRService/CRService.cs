namespace VelviNix.Financials.WebServices.CRService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class CampaignHeaderData {
        
        private string systemIdField;
        
        private string systemIdDescrField;
        
        private System.Nullable<int> engagementIdField;
        
        private string engagementIdDescrField;
        
        private System.Nullable<decimal> estCostField;
        
        private System.Nullable<decimal> estGrossRevenueField;
        
        private System.Nullable<int> estMarketingActField;
        
        private System.Nullable<decimal> predResponseRateField;
        
        private System.Nullable<decimal> predAvgGiftField;
        
        private string objectiveField;
        
        private string notesField;
        
        private string dmAsk1FieldCodeField;
        
        private System.Nullable<decimal> dmAsk1ValueField;
        
        private System.Nullable<decimal> dmAsk1MultiplierField;
        
        private string dmAsk2FieldCodeField;
        
        private System.Nullable<decimal> dmAsk2ValueField;
        
        private System.Nullable<decimal> dmAsk2MultiplierField;
        
        private string dmAsk3FieldCodeField;
        
        private System.Nullable<decimal> dmAsk3ValueField;
        
        private System.Nullable<decimal> dmAsk3MultiplierField;
        
        private System.Nullable<int> dmQuantityField;
        
        private System.Nullable<decimal> dmUnitCostField;
        
        private System.Nullable<decimal> dmExpResponseRateField;
        
        private System.Nullable<decimal> dmExpAvgGiftField;
        
        private string dmAppealTypeField;
        
        private System.Nullable<int> dmFreqField;
        
        private System.Nullable<System.DateTime> nextGivingDateField;
        
        private System.Nullable<System.DateTime> pledgeEndDateField;
        
        private System.Nullable<System.DateTime> donationLastProcessedDateField;
        
        private string donationFrequencyField;
        
        private System.Nullable<decimal> pledgeAmountField;
        
        private string donationPaymentTypeField;
        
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
        
        private System.Nullable<decimal> attritionYear1Field;
        
        private System.Nullable<decimal> attritionYear2Field;
        
        private System.Nullable<decimal> attritionYear3Field;
        
        private System.Nullable<decimal> attritionYear4Field;
        
        private System.Nullable<decimal> attritionYear5Field;
        
        private System.Nullable<decimal> costsYear1Field;
        
        private System.Nullable<decimal> costsYear2Field;
        
        private System.Nullable<decimal> costsYear3Field;
        
        private System.Nullable<decimal> costsYear4Field;
        
        private System.Nullable<decimal> costsYear5Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SystemId {
            get {
                return this.systemIdField;
            }
            set {
                this.systemIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string SystemIdDescr {
            get {
                return this.systemIdDescrField;
            }
            set {
                this.systemIdDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> EngagementId {
            get {
                return this.engagementIdField;
            }
            set {
                this.engagementIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string EngagementIdDescr {
            get {
                return this.engagementIdDescrField;
            }
            set {
                this.engagementIdDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<decimal> EstCost {
            get {
                return this.estCostField;
            }
            set {
                this.estCostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<decimal> EstGrossRevenue {
            get {
                return this.estGrossRevenueField;
            }
            set {
                this.estGrossRevenueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<int> EstMarketingAct {
            get {
                return this.estMarketingActField;
            }
            set {
                this.estMarketingActField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<decimal> PredResponseRate {
            get {
                return this.predResponseRateField;
            }
            set {
                this.predResponseRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<decimal> PredAvgGift {
            get {
                return this.predAvgGiftField;
            }
            set {
                this.predAvgGiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Objective {
            get {
                return this.objectiveField;
            }
            set {
                this.objectiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string DmAsk1FieldCode {
            get {
                return this.dmAsk1FieldCodeField;
            }
            set {
                this.dmAsk1FieldCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<decimal> DmAsk1Value {
            get {
                return this.dmAsk1ValueField;
            }
            set {
                this.dmAsk1ValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<decimal> DmAsk1Multiplier {
            get {
                return this.dmAsk1MultiplierField;
            }
            set {
                this.dmAsk1MultiplierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string DmAsk2FieldCode {
            get {
                return this.dmAsk2FieldCodeField;
            }
            set {
                this.dmAsk2FieldCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<decimal> DmAsk2Value {
            get {
                return this.dmAsk2ValueField;
            }
            set {
                this.dmAsk2ValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<decimal> DmAsk2Multiplier {
            get {
                return this.dmAsk2MultiplierField;
            }
            set {
                this.dmAsk2MultiplierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string DmAsk3FieldCode {
            get {
                return this.dmAsk3FieldCodeField;
            }
            set {
                this.dmAsk3FieldCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<decimal> DmAsk3Value {
            get {
                return this.dmAsk3ValueField;
            }
            set {
                this.dmAsk3ValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<decimal> DmAsk3Multiplier {
            get {
                return this.dmAsk3MultiplierField;
            }
            set {
                this.dmAsk3MultiplierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public System.Nullable<int> DmQuantity {
            get {
                return this.dmQuantityField;
            }
            set {
                this.dmQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<decimal> DmUnitCost {
            get {
                return this.dmUnitCostField;
            }
            set {
                this.dmUnitCostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<decimal> DmExpResponseRate {
            get {
                return this.dmExpResponseRateField;
            }
            set {
                this.dmExpResponseRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public System.Nullable<decimal> DmExpAvgGift {
            get {
                return this.dmExpAvgGiftField;
            }
            set {
                this.dmExpAvgGiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string DmAppealType {
            get {
                return this.dmAppealTypeField;
            }
            set {
                this.dmAppealTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<int> DmFreq {
            get {
                return this.dmFreqField;
            }
            set {
                this.dmFreqField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<System.DateTime> NextGivingDate {
            get {
                return this.nextGivingDateField;
            }
            set {
                this.nextGivingDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<System.DateTime> PledgeEndDate {
            get {
                return this.pledgeEndDateField;
            }
            set {
                this.pledgeEndDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<System.DateTime> DonationLastProcessedDate {
            get {
                return this.donationLastProcessedDateField;
            }
            set {
                this.donationLastProcessedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string DonationFrequency {
            get {
                return this.donationFrequencyField;
            }
            set {
                this.donationFrequencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public System.Nullable<decimal> PledgeAmount {
            get {
                return this.pledgeAmountField;
            }
            set {
                this.pledgeAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string DonationPaymentType {
            get {
                return this.donationPaymentTypeField;
            }
            set {
                this.donationPaymentTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string RenbeviaFld1 {
            get {
                return this.renbeviaFld1Field;
            }
            set {
                this.renbeviaFld1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string RenbeviaFld2 {
            get {
                return this.renbeviaFld2Field;
            }
            set {
                this.renbeviaFld2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string RenbeviaFld3 {
            get {
                return this.renbeviaFld3Field;
            }
            set {
                this.renbeviaFld3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string RenbeviaFld4 {
            get {
                return this.renbeviaFld4Field;
            }
            set {
                this.renbeviaFld4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string RenbeviaFld5 {
            get {
                return this.renbeviaFld5Field;
            }
            set {
                this.renbeviaFld5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string RenbeviaFld6 {
            get {
                return this.renbeviaFld6Field;
            }
            set {
                this.renbeviaFld6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string RenbeviaFld7 {
            get {
                return this.renbeviaFld7Field;
            }
            set {
                this.renbeviaFld7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string RenbeviaFld8 {
            get {
                return this.renbeviaFld8Field;
            }
            set {
                this.renbeviaFld8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string RenbeviaFld9 {
            get {
                return this.renbeviaFld9Field;
            }
            set {
                this.renbeviaFld9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public string RenbeviaFld10 {
            get {
                return this.renbeviaFld10Field;
            }
            set {
                this.renbeviaFld10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public System.Nullable<decimal> AttritionYear1 {
            get {
                return this.attritionYear1Field;
            }
            set {
                this.attritionYear1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public System.Nullable<decimal> AttritionYear2 {
            get {
                return this.attritionYear2Field;
            }
            set {
                this.attritionYear2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public System.Nullable<decimal> AttritionYear3 {
            get {
                return this.attritionYear3Field;
            }
            set {
                this.attritionYear3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public System.Nullable<decimal> AttritionYear4 {
            get {
                return this.attritionYear4Field;
            }
            set {
                this.attritionYear4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public System.Nullable<decimal> AttritionYear5 {
            get {
                return this.attritionYear5Field;
            }
            set {
                this.attritionYear5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public System.Nullable<decimal> CostsYear1 {
            get {
                return this.costsYear1Field;
            }
            set {
                this.costsYear1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public System.Nullable<decimal> CostsYear2 {
            get {
                return this.costsYear2Field;
            }
            set {
                this.costsYear2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public System.Nullable<decimal> CostsYear3 {
            get {
                return this.costsYear3Field;
            }
            set {
                this.costsYear3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public System.Nullable<decimal> CostsYear4 {
            get {
                return this.costsYear4Field;
            }
            set {
                this.costsYear4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public System.Nullable<decimal> CostsYear5 {
            get {
                return this.costsYear5Field;
            }
            set {
                this.costsYear5Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class ProjectAddress {
        
        private int addressIdField;
        
        private string addressFormattedField;
        
        public ProjectAddress() {
            this.addressIdField = 0;
            this.addressFormattedField = "";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int AddressId {
            get {
                return this.addressIdField;
            }
            set {
                this.addressIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AddressFormatted {
            get {
                return this.addressFormattedField;
            }
            set {
                this.addressFormattedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class AssociatedEngagements {
        
        private AssocEngagementData[] associatedEngagementsListField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AssociatedEngagementsList")]
        public AssocEngagementData[] AssociatedEngagementsList {
            get {
                return this.associatedEngagementsListField;
            }
            set {
                this.associatedEngagementsListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class AssocEngagementData {
        
        private string systemIdField;
        
        private System.Nullable<int> contactIdField;
        
        private string contactDescrField;
        
        private System.Nullable<int> engagementIdField;
        
        private string engagementSubTypeField;
        
        private string userIdField;
        
        private string titleField;
        
        private string referenceNumberField;
        
        private string commentsField;
        
        private int fromEngagementIdField;
        
        private int toEngagementIdField;
        
        public AssocEngagementData() {
            this.fromEngagementIdField = 0;
            this.toEngagementIdField = 0;
        }
        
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
        public System.Nullable<int> ContactId {
            get {
                return this.contactIdField;
            }
            set {
                this.contactIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ContactDescr {
            get {
                return this.contactDescrField;
            }
            set {
                this.contactDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> EngagementId {
            get {
                return this.engagementIdField;
            }
            set {
                this.engagementIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string EngagementSubType {
            get {
                return this.engagementSubTypeField;
            }
            set {
                this.engagementSubTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string ReferenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int FromEngagementId {
            get {
                return this.fromEngagementIdField;
            }
            set {
                this.fromEngagementIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int ToEngagementId {
            get {
                return this.toEngagementIdField;
            }
            set {
                this.toEngagementIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class Assessments {
        
        private AssessmentData[] assessmentListField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AssessmentList")]
        public AssessmentData[] AssessmentList {
            get {
                return this.assessmentListField;
            }
            set {
                this.assessmentListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class AssessmentData {
        
        private System.Nullable<int> assessmentIdField;
        
        private string assessorUserIdField;
        
        private string assessorUserNameField;
        
        private string assessorContactNameField;
        
        private System.Nullable<int> assessorContactIdField;
        
        private string eligibleStatusField;
        
        private System.Nullable<decimal> totalScoreField;
        
        private System.Nullable<System.DateTime> assessmentDateField;
        
        private string formatCodeField;
        
        private string formatNameField;
        
        private System.Nullable<int> documentIdField;
        
        private System.Nullable<int> documentVersionField;
        
        private System.Nullable<int> engagementIdField;
        
        private string completeIndField;
        
        public AssessmentData() {
            this.completeIndField = "N";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<int> AssessmentId {
            get {
                return this.assessmentIdField;
            }
            set {
                this.assessmentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string AssessorUserId {
            get {
                return this.assessorUserIdField;
            }
            set {
                this.assessorUserIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string AssessorUserName {
            get {
                return this.assessorUserNameField;
            }
            set {
                this.assessorUserNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string AssessorContactName {
            get {
                return this.assessorContactNameField;
            }
            set {
                this.assessorContactNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<int> AssessorContactId {
            get {
                return this.assessorContactIdField;
            }
            set {
                this.assessorContactIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string EligibleStatus {
            get {
                return this.eligibleStatusField;
            }
            set {
                this.eligibleStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<decimal> TotalScore {
            get {
                return this.totalScoreField;
            }
            set {
                this.totalScoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<System.DateTime> AssessmentDate {
            get {
                return this.assessmentDateField;
            }
            set {
                this.assessmentDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string FormatCode {
            get {
                return this.formatCodeField;
            }
            set {
                this.formatCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string FormatName {
            get {
                return this.formatNameField;
            }
            set {
                this.formatNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<int> DocumentId {
            get {
                return this.documentIdField;
            }
            set {
                this.documentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<int> DocumentVersion {
            get {
                return this.documentVersionField;
            }
            set {
                this.documentVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<int> EngagementId {
            get {
                return this.engagementIdField;
            }
            set {
                this.engagementIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("N")]
        public string CompleteInd {
            get {
                return this.completeIndField;
            }
            set {
                this.completeIndField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class Assessors {
        
        private AssessorData[] assessorsListField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AssessorsList")]
        public AssessorData[] AssessorsList {
            get {
                return this.assessorsListField;
            }
            set {
                this.assessorsListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class AssessorData {
        
        private string userIdField;
        
        private string userNameField;
        
        private System.Nullable<int> associatedContactIdField;
        
        private string associatedContactNameField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> AssociatedContactId {
            get {
                return this.associatedContactIdField;
            }
            set {
                this.associatedContactIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string AssociatedContactName {
            get {
                return this.associatedContactNameField;
            }
            set {
                this.associatedContactNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class AssociatedContactLists {
        
        private AssociatedListData[] associatedContactListField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AssociatedContactList")]
        public AssociatedListData[] AssociatedContactList {
            get {
                return this.associatedContactListField;
            }
            set {
                this.associatedContactListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class AssociatedListData {
        
        private string listNameField;
        
        private string usageCommentField;
        
        private bool usageActiveField;
        
        public AssociatedListData() {
            this.usageActiveField = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ListName {
            get {
                return this.listNameField;
            }
            set {
                this.listNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string UsageComment {
            get {
                return this.usageCommentField;
            }
            set {
                this.usageCommentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool UsageActive {
            get {
                return this.usageActiveField;
            }
            set {
                this.usageActiveField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public partial class TaskDetail {
        
        private int activityIdField;
        
        private string subjectField;
        
        private string bodyField;
        
        private bool completeField;
        
        private int versField;
        
        private System.DateTime dueDateField;
        
        private int totalWorkField;
        
        private int percentCompleteField;
        
        private int statusField;
        
        private int priorityField;
        
        private string resultCodeField;
        
        private string resultNotesField;
        
        public TaskDetail() {
            this.activityIdField = 0;
            this.subjectField = "";
            this.bodyField = "";
            this.completeField = false;
            this.versField = 0;
            this.totalWorkField = 0;
            this.percentCompleteField = 0;
            this.statusField = 0;
            this.priorityField = 0;
            this.resultCodeField = "";
            this.resultNotesField = "";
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
        public string Body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Complete {
            get {
                return this.completeField;
            }
            set {
                this.completeField = value;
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
        public System.DateTime DueDate {
            get {
                return this.dueDateField;
            }
            set {
                this.dueDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int TotalWork {
            get {
                return this.totalWorkField;
            }
            set {
                this.totalWorkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int PercentComplete {
            get {
                return this.percentCompleteField;
            }
            set {
                this.percentCompleteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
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
        public string ResultNotes {
            get {
                return this.resultNotesField;
            }
            set {
                this.resultNotesField = value;
            }
        }
    }
}
