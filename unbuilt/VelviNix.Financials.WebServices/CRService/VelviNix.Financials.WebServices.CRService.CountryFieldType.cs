#pragma warning disable 1591

namespace VelviNix.Financials.WebServices.CRService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public enum CountryFieldType {
        
        /// <remarks/>
        CountryCode,
        
        /// <remarks/>
        Name,
        
        /// <remarks/>
        IIDPrefix,
        
        /// <remarks/>
        PhoneMask,
        
        /// <remarks/>
        MobileMask,
    }
}

#pragma warning restore 1591
