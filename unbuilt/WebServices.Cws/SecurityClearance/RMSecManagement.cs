namespace WebServices.Cws.SecurityClearance {
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:RMSecManagement.service.livelink.alravia.com", ConfigurationName="WebServices.Cws.SecurityClearance.RMSecManagement")]
    internal interface RMSecManagement {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/DefinedRuleAssign", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/DefinedRuleAs" +
            "signResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WebServices.Cws.SecurityClearance.ServiceDataObject))]
        System.Threading.Tasks.Task<WebServices.Cws.SecurityClearance.DefinedRuleAssignResponse> DefinedRuleAssignAsync(WebServices.Cws.SecurityClearance.DefinedRuleAssignRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/DefinedRuleEdit", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/DefinedRuleEd" +
            "itResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WebServices.Cws.SecurityClearance.ServiceDataObject))]
        System.Threading.Tasks.Task<WebServices.Cws.SecurityClearance.DefinedRuleEditResponse> DefinedRuleEditAsync(WebServices.Cws.SecurityClearance.DefinedRuleEditRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/DefinedRuleGetAll", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/DefinedRuleGe" +
            "tAllResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WebServices.Cws.SecurityClearance.ServiceDataObject))]
        System.Threading.Tasks.Task<WebServices.Cws.SecurityClearance.DefinedRuleGetAllResponse> DefinedRuleGetAllAsync(WebServices.Cws.SecurityClearance.DefinedRuleGetAllRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/DefinedRuleRemove", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/DefinedRuleRe" +
            "moveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WebServices.Cws.SecurityClearance.ServiceDataObject))]
        System.Threading.Tasks.Task<WebServices.Cws.SecurityClearance.DefinedRuleRemoveResponse> DefinedRuleRemoveAsync(WebServices.Cws.SecurityClearance.DefinedRuleRemoveRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/GetItemSec", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/GetItem" +
            "SecResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WebServices.Cws.SecurityClearance.ServiceDataObject))]
        System.Threading.Tasks.Task<WebServices.Cws.SecurityClearance.GetItemSecResponse> GetItemSecAsync(WebServices.Cws.SecurityClearance.GetItemSecRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/GetItemSuppMarks", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/GetItem" +
            "SuppMarksResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WebServices.Cws.SecurityClearance.ServiceDataObject))]
        System.Threading.Tasks.Task<WebServices.Cws.SecurityClearance.GetItemSuppMarksResponse> GetItemSuppMarksAsync(WebServices.Cws.SecurityClearance.GetItemSuppMarksRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/GetSecSetting", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/GetSecSe" +
            "ttingResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WebServices.Cws.SecurityClearance.ServiceDataObject))]
        System.Threading.Tasks.Task<WebServices.Cws.SecurityClearance.GetSecSettingResponse> GetSecSettingAsync(WebServices.Cws.SecurityClearance.GetSecSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/GetSupportedSubTypes", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/GetSup" +
            "portedSubTypesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WebServices.Cws.SecurityClearance.ServiceDataObject))]
        System.Threading.Tasks.Task<WebServices.Cws.SecurityClearance.GetSupportedSubTypesResponse> GetSupportedSubTypesAsync(WebServices.Cws.SecurityClearance.GetSupportedSubTypesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/GetUserSec", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/GetUser" +
            "SecResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WebServices.Cws.SecurityClearance.ServiceDataObject))]
        System.Threading.Tasks.Task<WebServices.Cws.SecurityClearance.GetUserSecResponse> GetUserSecAsync(WebServices.Cws.SecurityClearance.GetUserSecRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/GetUserSuppMarks", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/GetUser" +
            "SuppMarksResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WebServices.Cws.SecurityClearance.ServiceDataObject))]
        System.Threading.Tasks.Task<WebServices.Cws.SecurityClearance.GetUserSuppMarksResponse> GetUserSuppMarksAsync(WebServices.Cws.SecurityClearance.GetUserSuppMarksRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/IsServiceEnabled", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/IsServic" +
            "eEnabledResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WebServices.Cws.SecurityClearance.ServiceDataObject))]
        System.Threading.Tasks.Task<WebServices.Cws.SecurityClearance.IsServiceEnabledResponse> IsServiceEnabledAsync(WebServices.Cws.SecurityClearance.IsServiceEnabledRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/SetItemSec", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/SetItemS" +
            "ecResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WebServices.Cws.SecurityClearance.ServiceDataObject))]
        System.Threading.Tasks.Task<WebServices.Cws.SecurityClearance.SetItemSecResponse> SetItemSecAsync(WebServices.Cws.SecurityClearance.SetItemSecRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/SetItemSuppMarks", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/SetItem" +
            "SuppMarksResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WebServices.Cws.SecurityClearance.ServiceDataObject))]
        System.Threading.Tasks.Task<WebServices.Cws.SecurityClearance.SetItemSuppMarksResponse> SetItemSuppMarksAsync(WebServices.Cws.SecurityClearance.SetItemSuppMarksRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/SetUserSec", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/SetUserS" +
            "ecResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WebServices.Cws.SecurityClearance.ServiceDataObject))]
        System.Threading.Tasks.Task<WebServices.Cws.SecurityClearance.SetUserSecResponse> SetUserSecAsync(WebServices.Cws.SecurityClearance.SetUserSecRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:RMSecManagement.service.livelink.alravia.com/SetUserSuppMarks", ReplyAction="urn:RMSecManagement.service.livelink.alravia.com/RMSecManagement/SetUserS" +
            "uppMarksResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WebServices.Cws.SecurityClearance.ServiceDataObject))]
        System.Threading.Tasks.Task<WebServices.Cws.SecurityClearance.SetUserSuppMarksResponse> SetUserSuppMarksAsync(WebServices.Cws.SecurityClearance.SetUserSuppMarksRequest request);
    }
}
