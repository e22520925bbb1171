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
    public class RMClassDefInfo : RMServiceDataObject {
        
        private System.Nullable<int> closedField;
        
        private System.Nullable<System.DateTime> closedDateField;
        
        private System.Nullable<int> cyclePeriodField;
        
        private string descriptionField;
        
        private string dispAuthorityField;
        
        private string dispositionField;
        
        private string essentialField;
        
        private string fileNumberField;
        
        private System.Nullable<bool> hasChildrenField;
        
        private System.Nullable<System.DateTime> lastAdditionDateField;
        
        private string nameField;
        
        private int nodeIDField;
        
        private RMRSIRetention rMRSIRetentionField;
        
        private string rSIField;
        
        private System.Nullable<bool> selectableField;
        
        private string statusField;
        
        private System.Nullable<System.DateTime> statusDateField;
        
        private string storageField;
        
        private System.Nullable<int> typeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<int> Closed {
            get {
                return this.closedField;
            }
            set {
                this.closedField = value;
                RaisePropertyChanged("Closed");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<System.DateTime> ClosedDate {
            get {
                return this.closedDateField;
            }
            set {
                this.closedDateField = value;
                RaisePropertyChanged("ClosedDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                RaisePropertyChanged("Description");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string DispAuthority {
            get {
                return this.dispAuthorityField;
            }
            set {
                this.dispAuthorityField = value;
                RaisePropertyChanged("DispAuthority");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string Disposition {
            get {
                return this.dispositionField;
            }
            set {
                this.dispositionField = value;
                RaisePropertyChanged("Disposition");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
                RaisePropertyChanged("FileNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<bool> HasChildren {
            get {
                return this.hasChildrenField;
            }
            set {
                this.hasChildrenField = value;
                RaisePropertyChanged("HasChildren");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<System.DateTime> LastAdditionDate {
            get {
                return this.lastAdditionDateField;
            }
            set {
                this.lastAdditionDateField = value;
                RaisePropertyChanged("LastAdditionDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int NodeID {
            get {
                return this.nodeIDField;
            }
            set {
                this.nodeIDField = value;
                RaisePropertyChanged("NodeID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public RMRSIRetention RMRSIRetention {
            get {
                return this.rMRSIRetentionField;
            }
            set {
                this.rMRSIRetentionField = value;
                RaisePropertyChanged("RMRSIRetention");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<bool> Selectable {
            get {
                return this.selectableField;
            }
            set {
                this.selectableField = value;
                RaisePropertyChanged("Selectable");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<int> Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                RaisePropertyChanged("Type");
            }
        }
    }
}
