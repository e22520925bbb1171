#pragma warning disable 1591

namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.WorkflowServiceV100 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:WorkflowService.service.livelink.alravia.com")]
    public enum ActionOnComplete {
        
        /// <remarks/>
        ArchiveOnComplete,
        
        /// <remarks/>
        DeleteOnComplete,
        
        /// <remarks/>
        NotSet,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:WorkflowService.service.livelink.alravia.com")]
    public enum ActivityStatus {
        
        /// <remarks/>
        Deleted,
        
        /// <remarks/>
        Done,
        
        /// <remarks/>
        Executing,
        
        /// <remarks/>
        Finished,
        
        /// <remarks/>
        Killed,
        
        /// <remarks/>
        Ready,
        
        /// <remarks/>
        ReadyBackground,
        
        /// <remarks/>
        SendingOn,
        
        /// <remarks/>
        Started,
        
        /// <remarks/>
        Suspended,
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Waiting,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:WorkflowService.service.livelink.alravia.com")]
    public enum ActivitySubtype {
        
        /// <remarks/>
        Conditional,
        
        /// <remarks/>
        Initiator,
        
        /// <remarks/>
        ItemHandler,
        
        /// <remarks/>
        Milestone,
        
        /// <remarks/>
        Process,
        
        /// <remarks/>
        StartStep,
        
        /// <remarks/>
        Subprocess,
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        User,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:WorkflowService.service.livelink.alravia.com")]
    public enum ActivityType {
        
        /// <remarks/>
        Milestone,
        
        /// <remarks/>
        Normal,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:WorkflowService.service.livelink.alravia.com")]
    public enum EmailAttachmentAction {
        
        /// <remarks/>
        EmailAsFile,
        
        /// <remarks/>
        EmailAsLink,
        
        /// <remarks/>
        NotSet,
    }
}

#pragma warning restore 1591
