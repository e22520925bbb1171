using System;

namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/")]
    public class ResponseABNList : ResponseBody {
        
        private int numberOfRecordsField;
        
        private string[] abnField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int numberOfRecords {
            get {
                return this.numberOfRecordsField;
            }
            set {
                this.numberOfRecordsField = value;
                this.RaisePropertyChanged("numberOfRecords");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("abn", Order=1)]
        public string[] abn {
            get {
                return this.abnField;
            }
            set {
                this.abnField = value;
                this.RaisePropertyChanged("abn");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/")]
    public class ResponseSearchResultsList : ResponseBody {
        
        private int numberOfRecordsField;
        
        private string exceedsMaximumField;
        
        private SearchResultsRecord[] searchResultsRecordField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int numberOfRecords {
            get {
                return this.numberOfRecordsField;
            }
            set {
                this.numberOfRecordsField = value;
                this.RaisePropertyChanged("numberOfRecords");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string exceedsMaximum {
            get {
                return this.exceedsMaximumField;
            }
            set {
                this.exceedsMaximumField = value;
                this.RaisePropertyChanged("exceedsMaximum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchResultsRecord", Order=2)]
        public SearchResultsRecord[] searchResultsRecord {
            get {
                return this.searchResultsRecordField;
            }
            set {
                this.searchResultsRecordField = value;
                this.RaisePropertyChanged("searchResultsRecord");
            }
        }
    }

}
