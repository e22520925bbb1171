namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Xml;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:RecMan.service.livelink.alravia.com")]
    public class RMAdditionalInfo : RMServiceDataObject {
        
        private string accessionField;
        
        private string addresseeField;
        
        private System.Nullable<int> classIDField;
        
        private System.Nullable<int> cyclePeriodField;
        
        private System.Nullable<System.DateTime> docDateField;
        
        private string essentialField;
        
        private string establishmentField;
        
        private System.Nullable<System.DateTime> lastReviewDateField;
        
        private System.Nullable<System.DateTime> nextReviewDateField;
        
        private System.Nullable<bool> officialField;
        
        private System.Nullable<bool> officialRemoveField;
        
        private string originatorField;
        
        private System.Nullable<System.DateTime> receivedDateField;
        
        private RMClassDefInfo[] rMClassDefInfoField;
        
        private System.Nullable<int> rM_RetentionDaysField;
        
        private string rM_RetentionModeField;
        
        private string rSIField;
        
        private string sentToField;
        
        private string statusField;
        
        private System.Nullable<System.DateTime> statusDateField;
        
        private string storageField;
        
        private string subjectField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string Accession {
            get {
                return this.accessionField;
            }
            set {
                this.accessionField = value;
                RaisePropertyChanged("Accession");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string Addressee {
            get {
                return this.addresseeField;
            }
            set {
                this.addresseeField = value;
                RaisePropertyChanged("Addressee");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> ClassID {
            get {
                return this.classIDField;
            }
            set {
                this.classIDField = value;
                RaisePropertyChanged("ClassID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> CyclePeriod {
            get {
                return this.cyclePeriodField;
            }
            set {
                this.cyclePeriodField = value;
                RaisePropertyChanged("CyclePeriod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> DocDate {
            get {
                return this.docDateField;
            }
            set {
                this.docDateField = value;
                RaisePropertyChanged("DocDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string Essential {
            get {
                return this.essentialField;
            }
            set {
                this.essentialField = value;
                RaisePropertyChanged("Essential");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string Establishment {
            get {
                return this.establishmentField;
            }
            set {
                this.establishmentField = value;
                RaisePropertyChanged("Establishment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<System.DateTime> LastReviewDate {
            get {
                return this.lastReviewDateField;
            }
            set {
                this.lastReviewDateField = value;
                RaisePropertyChanged("LastReviewDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<System.DateTime> NextReviewDate {
            get {
                return this.nextReviewDateField;
            }
            set {
                this.nextReviewDateField = value;
                RaisePropertyChanged("NextReviewDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<bool> Official {
            get {
                return this.officialField;
            }
            set {
                this.officialField = value;
                RaisePropertyChanged("Official");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<bool> OfficialRemove {
            get {
                return this.officialRemoveField;
            }
            set {
                this.officialRemoveField = value;
                RaisePropertyChanged("OfficialRemove");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string Originator {
            get {
                return this.originatorField;
            }
            set {
                this.originatorField = value;
                RaisePropertyChanged("Originator");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<System.DateTime> ReceivedDate {
            get {
                return this.receivedDateField;
            }
            set {
                this.receivedDateField = value;
                RaisePropertyChanged("ReceivedDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RMClassDefInfo", Order=13)]
        public RMClassDefInfo[] RMClassDefInfo {
            get {
                return this.rMClassDefInfoField;
            }
            set {
                this.rMClassDefInfoField = value;
                RaisePropertyChanged("RMClassDefInfo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<int> RM_RetentionDays {
            get {
                return this.rM_RetentionDaysField;
            }
            set {
                this.rM_RetentionDaysField = value;
                RaisePropertyChanged("RM_RetentionDays");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string RM_RetentionMode {
            get {
                return this.rM_RetentionModeField;
            }
            set {
                this.rM_RetentionModeField = value;
                RaisePropertyChanged("RM_RetentionMode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string RSI {
            get {
                return this.rSIField;
            }
            set {
                this.rSIField = value;
                RaisePropertyChanged("RSI");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public string SentTo {
            get {
                return this.sentToField;
            }
            set {
                this.sentToField = value;
                RaisePropertyChanged("SentTo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                RaisePropertyChanged("Status");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<System.DateTime> StatusDate {
            get {
                return this.statusDateField;
            }
            set {
                this.statusDateField = value;
                RaisePropertyChanged("StatusDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string Storage {
            get {
                return this.storageField;
            }
            set {
                this.storageField = value;
                RaisePropertyChanged("Storage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
                RaisePropertyChanged("Subject");
            }
        }
    }
}
