#pragma warning disable 1591

namespace VelviNix.Financials.WebServices.CRService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public enum PostCodeFieldType {
        
        /// <remarks/>
        Locality,
        
        /// <remarks/>
        Postcode,
        
        /// <remarks/>
        State,
        
        /// <remarks/>
        Country,
    }
}

#pragma warning restore 1591
