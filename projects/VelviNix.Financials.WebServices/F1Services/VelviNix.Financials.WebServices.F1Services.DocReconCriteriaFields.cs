#pragma warning disable 1591

namespace VelviNix.Financials.WebServices.F1Services {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.F1.Public/Services")]
    public enum DocReconCriteriaFields {
        
        /// <remarks/>
        SourceDocumentType,
        
        /// <remarks/>
        SourceDocumentDate1,
        
        /// <remarks/>
        SourceDocumentDate2,
        
        /// <remarks/>
        SourceDocumentReference1,
        
        /// <remarks/>
        SourceDocumentReference2,
        
        /// <remarks/>
        SourceSource,
        
        /// <remarks/>
        SourceItemType,
        
        /// <remarks/>
        SourceItemCode,
        
        /// <remarks/>
        RelatedItemType,
        
        /// <remarks/>
        RelatedItemCode,
    }
}

#pragma warning restore 1591
