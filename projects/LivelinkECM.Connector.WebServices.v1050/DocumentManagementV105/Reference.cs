namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV105 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public enum RightOperation {
        
        /// <remarks/>
        Add,
        
        /// <remarks/>
        AddReplace,
        
        /// <remarks/>
        Delete,
        
        /// <remarks/>
        Replace,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public enum RightPropagation {
        
        /// <remarks/>
        ChildrenOnly,
        
        /// <remarks/>
        TargetAndChildren,
        
        /// <remarks/>
        TargetOnly,
    }
}
