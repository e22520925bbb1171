#pragma warning disable 1591

namespace VelviNix.Financials.WebServices.CRService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.Cr.Public/Services")]
    public enum CategoryTypePurpose {
        
        /// <remarks/>
        Region,
        
        /// <remarks/>
        Category,
    }
}

#pragma warning restore 1591
