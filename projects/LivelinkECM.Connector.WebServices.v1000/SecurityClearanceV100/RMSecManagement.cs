#pragma warning disable 1591

namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.SecurityClearanceV100 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:RMSecManagement.service.livelink.alravia.com", ConfigurationName="SecurityClearanceV100.RMSecManagement")]
    internal interface RMSecManagement
    {
        
        // CODEGEN: Generating message contract since the wrapper name (IsServiceEnabledRequest) of message IsServiceEnabledRequest does not match the default value (IsServiceEnabled)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/IsServiceEnabled", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/IsServiceE" +
            "nabledResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        IsServiceEnabledResponse IsServiceEnabled(IsServiceEnabledRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetUserSuppMarksRequest) of message GetUserSuppMarksRequest does not match the default value (GetUserSuppMarks)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/GetUserSuppMarks", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/GetUserSuppM" +
            "arksResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        GetUserSuppMarksResponse GetUserSuppMarks(GetUserSuppMarksRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetItemSuppMarksRequest) of message GetItemSuppMarksRequest does not match the default value (GetItemSuppMarks)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/GetItemSuppMarks", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/GetItemSuppM" +
            "arksResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        GetItemSuppMarksResponse GetItemSuppMarks(GetItemSuppMarksRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SetItemSuppMarksRequest) of message SetItemSuppMarksRequest does not match the default value (SetItemSuppMarks)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/SetItemSuppMarks", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/SetItemSuppM" +
            "arksResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        SetItemSuppMarksResponse SetItemSuppMarks(SetItemSuppMarksRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetSecSettingRequest) of message GetSecSettingRequest does not match the default value (GetSecSetting)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/GetSecSetting", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/GetSecSettin" +
            "gResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        GetSecSettingResponse GetSecSetting(GetSecSettingRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetSupportedSubTypesRequest) of message GetSupportedSubTypesRequest does not match the default value (GetSupportedSubTypes)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/GetSupportedSubTypes", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/GetSupporte" +
            "dSubTypesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        GetSupportedSubTypesResponse GetSupportedSubTypes(GetSupportedSubTypesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SetUserSuppMarksRequest) of message SetUserSuppMarksRequest does not match the default value (SetUserSuppMarks)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/SetUserSuppMarks", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/SetUserSuppM" +
            "arksResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        SetUserSuppMarksResponse SetUserSuppMarks(SetUserSuppMarksRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetUserSecRequest) of message GetUserSecRequest does not match the default value (GetUserSec)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/GetUserSec", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/GetUserSecRes" +
            "ponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        GetUserSecResponse GetUserSec(GetUserSecRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SetUserSecRequest) of message SetUserSecRequest does not match the default value (SetUserSec)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/SetUserSec", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/SetUserSecRe" +
            "sponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        SetUserSecResponse SetUserSec(SetUserSecRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetItemSecRequest) of message GetItemSecRequest does not match the default value (GetItemSec)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/GetItemSec", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/GetItemSecRe" +
            "sponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        GetItemSecResponse GetItemSec(GetItemSecRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SetItemSecRequest) of message SetItemSecRequest does not match the default value (SetItemSec)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/SetItemSec", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/SetItemSecRe" +
            "sponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        SetItemSecResponse SetItemSec(SetItemSecRequest request);
    }
}
