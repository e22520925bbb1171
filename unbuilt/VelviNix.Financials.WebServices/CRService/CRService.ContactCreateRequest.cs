#pragma warning disable 1591

namespace VelviNix.Financials.WebServices.CRService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/ALNETIA.Cr.Public/Services")]
    public partial class Crm_Contact_DoCreate_Request : Crm_Secure_RequestBase {
        
        private CustomField[] customFieldsField;
        
        private ContactAddress[] contactAddressesField;
        
        private string systemIdField;
        
        private string titleField;
        
        private string genderField;
        
        private string departmentField;
        
        private string positionTitleField;
        
        private string assistantField;
        
        private string assistantPhoneField;
        
        private string webSiteField;
        
        private System.DateTime birthdayField;
        
        private string maritalStatusField;
        
        private string partnersNameField;
        
        private System.DateTime anniversaryField;
        
        private string nameField;
        
        private string typeField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private int busPhoneCountryCodeField;
        
        private string busPhoneAreaCodeField;
        
        private string busPhoneField;
        
        private int mobPhoneCountryCodeField;
        
        private string mobPhoneField;
        
        private int homePhoneCountryCodeField;
        
        private string homePhoneAreaCodeField;
        
        private string homePhoneField;
        
        private int faxPhoneCountryCodeField;
        
        private string faxAreaCodeField;
        
        private string faxField;
        
        private string emailField;
        
        private string email2Field;
        
        private string email3Field;
        
        private string assignedUserField;
        
        private string tagField;
        
        private string alternateName1Field;
        
        private string alternateName2Field;
        
        private string alternateName3Field;
        
        private string contactClassField;
        
        private string optInField;
        
        private string plainTextEmailField;
        
        private string preferredNameField;
        
        private string salutationField;
        
        private string industryField;
        
        private decimal annualTurnoverField;
        
        private int numEmployeesField;
        
        private string stockCodeField;
        
        private string roleField;
        
        private string loginUserField;
        
        private string regionField;
        
        private string taxNumberField;
        
        private string taxNumberTypeField;
        
        private string companyNumberField;
        
        private string companyNumberTypeField;
        
        private string gstRegisteredField;
        
        private string entityTypeField;
        
        private string prefContactNumberField;
        
        private string prefCorrespondenceMethodField;
        
        private bool skipMandatoryCustomFieldCheckField;
        
        private bool skipDuplicateCheckField;
        
        private bool autoCreateRelationshipField;
        
        private bool performCommitField;
        
        public Crm_Contact_DoCreate_Request() {
            this.systemIdField = "";
            this.titleField = "";
            this.genderField = "";
            this.departmentField = "";
            this.positionTitleField = "";
            this.assistantField = "";
            this.assistantPhoneField = "";
            this.webSiteField = "";
            this.maritalStatusField = "";
            this.partnersNameField = "";
            this.nameField = "";
            this.typeField = "";
            this.firstNameField = "";
            this.lastNameField = "";
            this.busPhoneCountryCodeField = 0;
            this.busPhoneAreaCodeField = "";
            this.busPhoneField = "";
            this.mobPhoneCountryCodeField = 0;
            this.mobPhoneField = "";
            this.homePhoneCountryCodeField = 0;
            this.homePhoneAreaCodeField = "";
            this.homePhoneField = "";
            this.faxPhoneCountryCodeField = 0;
            this.faxAreaCodeField = "";
            this.faxField = "";
            this.emailField = "";
            this.email2Field = "";
            this.email3Field = "";
            this.assignedUserField = "";
            this.tagField = "";
            this.alternateName1Field = "";
            this.alternateName2Field = "";
            this.alternateName3Field = "";
            this.contactClassField = "";
            this.optInField = "Y";
            this.plainTextEmailField = "N";
            this.preferredNameField = "";
            this.salutationField = "";
            this.industryField = "";
            this.annualTurnoverField = ((decimal)(0.00M));
            this.numEmployeesField = 0;
            this.stockCodeField = "";
            this.roleField = "";
            this.loginUserField = "";
            this.regionField = "";
            this.taxNumberField = "";
            this.taxNumberTypeField = "";
            this.companyNumberField = "";
            this.companyNumberTypeField = "";
            this.gstRegisteredField = "N";
            this.entityTypeField = "COMP";
            this.prefContactNumberField = "";
            this.prefCorrespondenceMethodField = "";
            this.skipMandatoryCustomFieldCheckField = true;
            this.skipDuplicateCheckField = true;
            this.autoCreateRelationshipField = false;
            this.performCommitField = true;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CustomFields")]
        public CustomField[] CustomFields {
            get {
                return this.customFieldsField;
            }
            set {
                this.customFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Address")]
        public ContactAddress[] ContactAddresses {
            get {
                return this.contactAddressesField;
            }
            set {
                this.contactAddressesField = value;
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
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Assistant {
            get {
                return this.assistantField;
            }
            set {
                this.assistantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AssistantPhone {
            get {
                return this.assistantPhoneField;
            }
            set {
                this.assistantPhoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string WebSite {
            get {
                return this.webSiteField;
            }
            set {
                this.webSiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime Birthday {
            get {
                return this.birthdayField;
            }
            set {
                this.birthdayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string MaritalStatus {
            get {
                return this.maritalStatusField;
            }
            set {
                this.maritalStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PartnersName {
            get {
                return this.partnersNameField;
            }
            set {
                this.partnersNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime Anniversary {
            get {
                return this.anniversaryField;
            }
            set {
                this.anniversaryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        [System.ComponentModel.DefaultValueAttribute("")]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int BusPhoneCountryCode {
            get {
                return this.busPhoneCountryCodeField;
            }
            set {
                this.busPhoneCountryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BusPhoneAreaCode {
            get {
                return this.busPhoneAreaCodeField;
            }
            set {
                this.busPhoneAreaCodeField = value;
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
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int MobPhoneCountryCode {
            get {
                return this.mobPhoneCountryCodeField;
            }
            set {
                this.mobPhoneCountryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string MobPhone {
            get {
                return this.mobPhoneField;
            }
            set {
                this.mobPhoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int HomePhoneCountryCode {
            get {
                return this.homePhoneCountryCodeField;
            }
            set {
                this.homePhoneCountryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string HomePhoneAreaCode {
            get {
                return this.homePhoneAreaCodeField;
            }
            set {
                this.homePhoneAreaCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string HomePhone {
            get {
                return this.homePhoneField;
            }
            set {
                this.homePhoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int FaxPhoneCountryCode {
            get {
                return this.faxPhoneCountryCodeField;
            }
            set {
                this.faxPhoneCountryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string FaxAreaCode {
            get {
                return this.faxAreaCodeField;
            }
            set {
                this.faxAreaCodeField = value;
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
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Email2 {
            get {
                return this.email2Field;
            }
            set {
                this.email2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Email3 {
            get {
                return this.email3Field;
            }
            set {
                this.email3Field = value;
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
        public string Tag {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AlternateName1 {
            get {
                return this.alternateName1Field;
            }
            set {
                this.alternateName1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AlternateName2 {
            get {
                return this.alternateName2Field;
            }
            set {
                this.alternateName2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AlternateName3 {
            get {
                return this.alternateName3Field;
            }
            set {
                this.alternateName3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContactClass {
            get {
                return this.contactClassField;
            }
            set {
                this.contactClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Y")]
        public string OptIn {
            get {
                return this.optInField;
            }
            set {
                this.optInField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("N")]
        public string PlainTextEmail {
            get {
                return this.plainTextEmailField;
            }
            set {
                this.plainTextEmailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PreferredName {
            get {
                return this.preferredNameField;
            }
            set {
                this.preferredNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Salutation {
            get {
                return this.salutationField;
            }
            set {
                this.salutationField = value;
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
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal AnnualTurnover {
            get {
                return this.annualTurnoverField;
            }
            set {
                this.annualTurnoverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int NumEmployees {
            get {
                return this.numEmployeesField;
            }
            set {
                this.numEmployeesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string StockCode {
            get {
                return this.stockCodeField;
            }
            set {
                this.stockCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string LoginUser {
            get {
                return this.loginUserField;
            }
            set {
                this.loginUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Region {
            get {
                return this.regionField;
            }
            set {
                this.regionField = value;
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
        [System.ComponentModel.DefaultValueAttribute("N")]
        public string GstRegistered {
            get {
                return this.gstRegisteredField;
            }
            set {
                this.gstRegisteredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("COMP")]
        public string EntityType {
            get {
                return this.entityTypeField;
            }
            set {
                this.entityTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PrefContactNumber {
            get {
                return this.prefContactNumberField;
            }
            set {
                this.prefContactNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PrefCorrespondenceMethod {
            get {
                return this.prefCorrespondenceMethodField;
            }
            set {
                this.prefCorrespondenceMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool SkipMandatoryCustomFieldCheck {
            get {
                return this.skipMandatoryCustomFieldCheckField;
            }
            set {
                this.skipMandatoryCustomFieldCheckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool SkipDuplicateCheck {
            get {
                return this.skipDuplicateCheckField;
            }
            set {
                this.skipDuplicateCheckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool AutoCreateRelationship {
            get {
                return this.autoCreateRelationshipField;
            }
            set {
                this.autoCreateRelationshipField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/ALNETIA.Cr.Public/Services")]
    public partial class Crm_Engagement_DoGetActiveSubmissionUrlByLinkRequest : Crm_Secure_RequestBase {
        
        private string[] keysField;
        
        private Answer[] answersField;
        
        private string systemIdField;
        
        private string linkTypeField;
        
        private string baseUriField;
        
        public Crm_Engagement_DoGetActiveSubmissionUrlByLinkRequest() {
            this.systemIdField = "";
            this.linkTypeField = "";
            this.baseUriField = "";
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
        public Answer[] Answers {
            get {
                return this.answersField;
            }
            set {
                this.answersField = value;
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
        [System.ComponentModel.DefaultValueAttribute("")]
        public string BaseUri {
            get {
                return this.baseUriField;
            }
            set {
                this.baseUriField = value;
            }
        }
    }
}

#pragma warning restore 1591
