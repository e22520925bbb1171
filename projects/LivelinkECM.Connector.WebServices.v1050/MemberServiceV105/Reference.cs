namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.MemberServiceV105 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:MemberService.service.livelink.alravia.com")]
    public enum SearchColumn {
        
        /// <remarks/>
        FIRSTNAME,
        
        /// <remarks/>
        LASTNAME,
        
        /// <remarks/>
        MAILADDRESS,
        
        /// <remarks/>
        NAME,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:MemberService.service.livelink.alravia.com")]
    public enum SearchFilter {
        
        /// <remarks/>
        ANY,
        
        /// <remarks/>
        DOMAIN,
        
        /// <remarks/>
        GROUP,
        
        /// <remarks/>
        USER,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:MemberService.service.livelink.alravia.com")]
    public enum SearchMatching {
        
        /// <remarks/>
        CONTAINS,
        
        /// <remarks/>
        ENDSWITH,
        
        /// <remarks/>
        SOUNDSLIKE,
        
        /// <remarks/>
        STARTSWITH,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:MemberService.service.livelink.alravia.com")]
    public enum SearchScope {
        
        /// <remarks/>
        GROUP,
        
        /// <remarks/>
        SYSTEM,
    }
}
