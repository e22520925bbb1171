namespace VelviNix.Financials.WebServices.CRService {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class Crm_Contact_DoPartialUpdate_Request : Crm_Secure_RequestBase {
        private System.Nullable<int> busPhoneCountryCodeField;
        
        private System.Nullable<int> mobPhoneCountryCodeField;
        
        private System.Nullable<int> homePhoneCountryCodeField;
        
        private System.Nullable<int> faxCountryCodeField;
        
        private System.Nullable<System.DateTime> testingDateField;
        
        private string systemIdField;
        
        private int contactIdField;
        
        private string nameField;
        
        private string givenNamesField;
        
        private string lastNameField;
        
        private string busPhoneAreaCodeField;
        
        private string busPhoneField;
        
        private string mobPhoneField;
        
        private string homePhoneAreaCodeField;
        
        private string homePhoneField;
        
        private string faxAreaCodeField;
        
        private string faxField;
        
        private string emailField;
        
        private string assignedUserField;
        
        private bool performCommitField;

        public Crm_Contact_DoPartialUpdate_Request() {
            this.systemIdField = "";
            this.contactIdField = 0;
            this.performCommitField = true;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<int> BusPhoneCountryCode {
            get {
                return this.busPhoneCountryCodeField;
            }
            set {
                this.busPhoneCountryCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> MobPhoneCountryCode {
            get {
                return this.mobPhoneCountryCodeField;
            }
            set {
                this.mobPhoneCountryCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> HomePhoneCountryCode {
            get {
                return this.homePhoneCountryCodeField;
            }
            set {
                this.homePhoneCountryCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> FaxCountryCode {
            get {
                return this.faxCountryCodeField;
            }
            set {
                this.faxCountryCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> TestingDate {
            get {
                return this.testingDateField;
            }
            set {
                this.testingDateField = value;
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
        public int ContactId {
            get {
                return this.contactIdField;
            }
            set {
                this.contactIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GivenNames {
            get {
                return this.givenNamesField;
            }
            set {
                this.givenNamesField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BusPhoneAreaCode {
            get {
                return this.busPhoneAreaCodeField;
            }
            set {
                this.busPhoneAreaCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BusPhone {
            get {
                return this.busPhoneField;
            }
            set {
                this.busPhoneField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MobPhone {
            get {
                return this.mobPhoneField;
            }
            set {
                this.mobPhoneField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HomePhoneAreaCode {
            get {
                return this.homePhoneAreaCodeField;
            }
            set {
                this.homePhoneAreaCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HomePhone {
            get {
                return this.homePhoneField;
            }
            set {
                this.homePhoneField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FaxAreaCode {
            get {
                return this.faxAreaCodeField;
            }
            set {
                this.faxAreaCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssignedUser {
            get {
                return this.assignedUserField;
            }
            set {
                this.assignedUserField = value;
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
    public class Crm_Contact_DoCreateRelationship_Request : Crm_Secure_RequestBase {
        private string systemIdField;
        
        private int parentContactIdField;
        
        private int childContactIdField;
        
        private string relationshipTypeField;
        
        private bool otherDirectionField;
        
        private bool performCommitField;
        
        private bool bothDirectionsField;

        public Crm_Contact_DoCreateRelationship_Request() {
            this.systemIdField = "";
            this.parentContactIdField = 0;
            this.childContactIdField = 0;
            this.relationshipTypeField = "";
            this.otherDirectionField = false;
            this.performCommitField = true;
            this.bothDirectionsField = false;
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
        public int ParentContactId {
            get {
                return this.parentContactIdField;
            }
            set {
                this.parentContactIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int ChildContactId {
            get {
                return this.childContactIdField;
            }
            set {
                this.childContactIdField = value;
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
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool OtherDirection {
            get {
                return this.otherDirectionField;
            }
            set {
                this.otherDirectionField = value;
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool BothDirections {
            get {
                return this.bothDirectionsField;
            }
            set {
                this.bothDirectionsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class Crm_Contact_DoGetRelated_Request : Crm_Secure_RequestBase {
        private string[] keysField;
        
        private string linkTypeField;
        
        private bool readAddressDetailsField;
        
        private bool readDefAddressOnlyField;

        public Crm_Contact_DoGetRelated_Request() {
            this.linkTypeField = "";
            this.readAddressDetailsField = true;
            this.readDefAddressOnlyField = false;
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
        public string LinkType {
            get {
                return this.linkTypeField;
            }
            set {
                this.linkTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool ReadAddressDetails {
            get {
                return this.readAddressDetailsField;
            }
            set {
                this.readAddressDetailsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ReadDefAddressOnly {
            get {
                return this.readDefAddressOnlyField;
            }
            set {
                this.readDefAddressOnlyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class Crm_Contact_DoUpdate_Request : Crm_Secure_RequestBase {
        private System.Nullable<System.DateTime> birthdayField;
        
        private System.Nullable<System.DateTime> anniversaryField;
        
        private System.Nullable<int> busPhoneCountryCodeField;
        
        private System.Nullable<int> mobPhoneCountryCodeField;
        
        private System.Nullable<int> homePhoneCountryCodeField;
        
        private System.Nullable<int> faxCountryCodeField;
        
        private CustomField[] customFieldsField;
        
        private ContactAddress[] contactAddressesField;
        
        private string systemIdField;
        
        private int contactIdField;
        
        private string titleField;
        
        private string genderField;
        
        private string departmentField;
        
        private string positionTitleField;
        
        private string assistantField;
        
        private string assistantPhoneField;
        
        private string webSiteField;
        
        private string maritalStatusField;
        
        private string partnersNameField;
        
        private string nameField;
        
        private string typeField;
        
        private string givenNamesField;
        
        private string lastNameField;
        
        private string busPhoneAreaCodeField;
        
        private string busPhoneField;
        
        private string mobPhoneField;
        
        private string homePhoneAreaCodeField;
        
        private string homePhoneField;
        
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
        
        private int versField;
        
        private bool performCommitField;
        
        private bool deleteContactAddressField;
        
        private bool skipMandatoryCustomFieldCheckField;

        public Crm_Contact_DoUpdate_Request() {
            this.contactIdField = 0;
            this.alternateName1Field = "";
            this.alternateName2Field = "";
            this.alternateName3Field = "";
            this.contactClassField = "";
            this.optInField = "Y";
            this.plainTextEmailField = "N";
            this.preferredNameField = "";
            this.salutationField = "";
            this.industryField = "";
            this.annualTurnoverField = 0.00M;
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
            this.versField = 0;
            this.deleteContactAddressField = false;
            this.skipMandatoryCustomFieldCheckField = true;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<System.DateTime> Birthday {
            get {
                return this.birthdayField;
            }
            set {
                this.birthdayField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<System.DateTime> Anniversary {
            get {
                return this.anniversaryField;
            }
            set {
                this.anniversaryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> BusPhoneCountryCode {
            get {
                return this.busPhoneCountryCodeField;
            }
            set {
                this.busPhoneCountryCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> MobPhoneCountryCode {
            get {
                return this.mobPhoneCountryCodeField;
            }
            set {
                this.mobPhoneCountryCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<int> HomePhoneCountryCode {
            get {
                return this.homePhoneCountryCodeField;
            }
            set {
                this.homePhoneCountryCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> FaxCountryCode {
            get {
                return this.faxCountryCodeField;
            }
            set {
                this.faxCountryCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CustomFields")]
        public CustomField[] CustomFields {
            get {
                return this.customFieldsField;
            }
            set {
                this.customFieldsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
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
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PositionTitle {
            get {
                return this.positionTitleField;
            }
            set {
                this.positionTitleField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Assistant {
            get {
                return this.assistantField;
            }
            set {
                this.assistantField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssistantPhone {
            get {
                return this.assistantPhoneField;
            }
            set {
                this.assistantPhoneField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WebSite {
            get {
                return this.webSiteField;
            }
            set {
                this.webSiteField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MaritalStatus {
            get {
                return this.maritalStatusField;
            }
            set {
                this.maritalStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PartnersName {
            get {
                return this.partnersNameField;
            }
            set {
                this.partnersNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GivenNames {
            get {
                return this.givenNamesField;
            }
            set {
                this.givenNamesField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BusPhoneAreaCode {
            get {
                return this.busPhoneAreaCodeField;
            }
            set {
                this.busPhoneAreaCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BusPhone {
            get {
                return this.busPhoneField;
            }
            set {
                this.busPhoneField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MobPhone {
            get {
                return this.mobPhoneField;
            }
            set {
                this.mobPhoneField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HomePhoneAreaCode {
            get {
                return this.homePhoneAreaCodeField;
            }
            set {
                this.homePhoneAreaCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HomePhone {
            get {
                return this.homePhoneField;
            }
            set {
                this.homePhoneField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FaxAreaCode {
            get {
                return this.faxAreaCodeField;
            }
            set {
                this.faxAreaCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Email2 {
            get {
                return this.email2Field;
            }
            set {
                this.email2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Email3 {
            get {
                return this.email3Field;
            }
            set {
                this.email3Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssignedUser {
            get {
                return this.assignedUserField;
            }
            set {
                this.assignedUserField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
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
        public bool PerformCommit {
            get {
                return this.performCommitField;
            }
            set {
                this.performCommitField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DeleteContactAddress {
            get {
                return this.deleteContactAddressField;
            }
            set {
                this.deleteContactAddressField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.Cr.Public/Services")]
    public class Crm_Contact_DoReadDetails_Request : Crm_Secure_RequestBase {
        private string systemIdField;
        
        private int contactIdField;
        
        private string referenceNumberField;
        
        private string typeField;
        
        private bool readAddressDetailsField;
        
        private bool readDefAddressOnlyField;
        
        private bool includeInheritedAddressesField;
        
        private bool readPrimaryContactAddressesField;
        
        private string defaultAddressTypeField;
        
        private bool readCustomFieldsField;

        public Crm_Contact_DoReadDetails_Request() {
            this.systemIdField = "";
            this.contactIdField = 0;
            this.referenceNumberField = "";
            this.typeField = "";
            this.readAddressDetailsField = true;
            this.readDefAddressOnlyField = false;
            this.includeInheritedAddressesField = false;
            this.readPrimaryContactAddressesField = false;
            this.defaultAddressTypeField = "";
            this.readCustomFieldsField = true;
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
        public bool ReadAddressDetails {
            get {
                return this.readAddressDetailsField;
            }
            set {
                this.readAddressDetailsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ReadDefAddressOnly {
            get {
                return this.readDefAddressOnlyField;
            }
            set {
                this.readDefAddressOnlyField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IncludeInheritedAddresses {
            get {
                return this.includeInheritedAddressesField;
            }
            set {
                this.includeInheritedAddressesField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ReadPrimaryContactAddresses {
            get {
                return this.readPrimaryContactAddressesField;
            }
            set {
                this.readPrimaryContactAddressesField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DefaultAddressType {
            get {
                return this.defaultAddressTypeField;
            }
            set {
                this.defaultAddressTypeField = value;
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
