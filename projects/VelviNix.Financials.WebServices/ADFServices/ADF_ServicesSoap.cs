namespace VelviNix.Financials.WebServices.ADFServices {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://VelviNixCorp.com/Public/Services", ConfigurationName="VelviNix.Financials.WebServices.ADFService.ADF_ServicesSoap")]
    public interface ADF_ServicesSoap {

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/WhoAmI", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Infra_WhoAmI_Response WhoAmI(Infra_WhoAmI_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/WhoAmI", ReplyAction="*")]
        System.Threading.Tasks.Task<Infra_WhoAmI_Response> WhoAmIAsync(Infra_WhoAmI_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/AuthCheck", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Infra_AuthCheck_Response AuthCheck(Infra_AuthCheck_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/AuthCheck", ReplyAction="*")]
        System.Threading.Tasks.Task<Infra_AuthCheck_Response> AuthCheckAsync(Infra_AuthCheck_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/GetConfigs", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Infra_GetConfigs_Response GetConfigs(Infra_GetConfigs_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/GetConfigs", ReplyAction="*")]
        System.Threading.Tasks.Task<Infra_GetConfigs_Response> GetConfigsAsync(Infra_GetConfigs_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/User_DoAddUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        User_DoAddUser_Response User_DoAddUser(User_DoAddUser_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/User_DoAddUser", ReplyAction="*")]
        System.Threading.Tasks.Task<User_DoAddUser_Response> User_DoAddUserAsync(User_DoAddUser_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/User_DoAddUser_2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        User_DoAddUser_Response_2 User_DoAddUser_2(User_DoAddUser_Request_2 Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/User_DoAddUser_2", ReplyAction="*")]
        System.Threading.Tasks.Task<User_DoAddUser_Response_2> User_DoAddUser_2Async(User_DoAddUser_Request_2 Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/User_DoDisableUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        User_DoDisableUser_Response User_DoDisableUser(User_DoDisableUser_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/User_DoDisableUser", ReplyAction="*")]
        System.Threading.Tasks.Task<User_DoDisableUser_Response> User_DoDisableUserAsync(User_DoDisableUser_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/User_DoGetUserDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        User_DoGetUserDetails_Response User_DoGetUserDetails(User_DoGetUserDetails_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/User_DoGetUserDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<User_DoGetUserDetails_Response> User_DoGetUserDetailsAsync(User_DoGetUserDetails_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/User_DoGetUserDetails_2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        User_DoGetUserDetails_Response_2 User_DoGetUserDetails_2(User_DoGetUserDetails_Request_2 Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/User_DoGetUserDetails_2", ReplyAction="*")]
        System.Threading.Tasks.Task<User_DoGetUserDetails_Response_2> User_DoGetUserDetails_2Async(User_DoGetUserDetails_Request_2 Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/User_DoUpdateUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        User_DoUpdateUser_Response User_DoUpdateUser(User_DoUpdateUser_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/User_DoUpdateUser", ReplyAction="*")]
        System.Threading.Tasks.Task<User_DoUpdateUser_Response> User_DoUpdateUserAsync(User_DoUpdateUser_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/User_DoUpdateUser_2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        User_DoUpdateUser_Response_2 User_DoUpdateUser_2(User_DoUpdateUser_Request_2 Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/User_DoUpdateUser_2", ReplyAction="*")]
        System.Threading.Tasks.Task<User_DoUpdateUser_Response_2> User_DoUpdateUser_2Async(User_DoUpdateUser_Request_2 Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/User_DoGetUserList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        User_DoGetUserList_Response User_DoGetUserList(User_DoGetUserList_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/User_DoGetUserList", ReplyAction="*")]
        System.Threading.Tasks.Task<User_DoGetUserList_Response> User_DoGetUserListAsync(User_DoGetUserList_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/Role_DoGetRoleList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Role_DoGetRoleList_Response Role_DoGetRoleList(Role_DoGetRoleList_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/Role_DoGetRoleList", ReplyAction="*")]
        System.Threading.Tasks.Task<Role_DoGetRoleList_Response> Role_DoGetRoleListAsync(Role_DoGetRoleList_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/Alert_DoGetListForUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Alert_DoGetListForUser_Response Alert_DoGetListForUser(Alert_DoGetListForUser_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/Alert_DoGetListForUser", ReplyAction="*")]
        System.Threading.Tasks.Task<Alert_DoGetListForUser_Response> Alert_DoGetListForUserAsync(Alert_DoGetListForUser_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/UserParam_DoListUserVariables", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        UserParam_DoList_Response UserParam_DoListUserVariables(UserParam_DoList_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/UserParam_DoListUserVariables", ReplyAction="*")]
        System.Threading.Tasks.Task<UserParam_DoList_Response> UserParam_DoListUserVariablesAsync(UserParam_DoList_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/UserParam_DoGetUserVariable", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        UserParam_DoRead_Response UserParam_DoGetUserVariable(UserParam_DoRead_Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/UserParam_DoGetUserVariable", ReplyAction="*")]
        System.Threading.Tasks.Task<UserParam_DoRead_Response> UserParam_DoGetUserVariableAsync(UserParam_DoRead_Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/UserParam_DoSaveUserVariable", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        UserParam_DoSave_Response UserParam_DoSaveUserVariable(UserParam_DoSave_Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/UserParam_DoSaveUserVariable", ReplyAction="*")]
        System.Threading.Tasks.Task<UserParam_DoSave_Response> UserParam_DoSaveUserVariableAsync(UserParam_DoSave_Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/UserParam_DoDeleteUserVariable", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        UserParam_DoDelete_Response UserParam_DoDeleteUserVariable(UserParam_DoDelete_Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/UserParam_DoDeleteUserVariable", ReplyAction="*")]
        System.Threading.Tasks.Task<UserParam_DoDelete_Response> UserParam_DoDeleteUserVariableAsync(UserParam_DoDelete_Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/DPJob_DoSubmitStoredScript", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        DPJob_DoSubmitStoredScript_Response DPJob_DoSubmitStoredScript(DPJob_DoSubmitStoredScript_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/DPJob_DoSubmitStoredScript", ReplyAction="*")]
        System.Threading.Tasks.Task<DPJob_DoSubmitStoredScript_Response> DPJob_DoSubmitStoredScriptAsync(DPJob_DoSubmitStoredScript_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/DPJob_DoSubmitEvent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        DPJob_DoSubmitEvent_Response DPJob_DoSubmitEvent(DPJob_DoSubmitEvent_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/DPJob_DoSubmitEvent", ReplyAction="*")]
        System.Threading.Tasks.Task<DPJob_DoSubmitEvent_Response> DPJob_DoSubmitEventAsync(DPJob_DoSubmitEvent_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/DPJob_DoSubmitCrystalReport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        DPJob_DoSubmitCrystalReport_Response DPJob_DoSubmitCrystalReport(DPJob_DoSubmitCrystalReport_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/DPJob_DoSubmitCrystalReport", ReplyAction="*")]
        System.Threading.Tasks.Task<DPJob_DoSubmitCrystalReport_Response> DPJob_DoSubmitCrystalReportAsync(DPJob_DoSubmitCrystalReport_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/DPJob_DoCancelJob", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        DPJob_DoCancelJob_Response DPJob_DoCancelJob(DPJob_DoCancelJob_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/DPJob_DoCancelJob", ReplyAction="*")]
        System.Threading.Tasks.Task<DPJob_DoCancelJob_Response> DPJob_DoCancelJobAsync(DPJob_DoCancelJob_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/DPJob_DoGetUserJobsList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        DPJob_DoGetUserJobsList_Response DPJob_DoGetUserJobsList(DPJob_DoGetUserJobsList_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/DPJob_DoGetUserJobsList", ReplyAction="*")]
        System.Threading.Tasks.Task<DPJob_DoGetUserJobsList_Response> DPJob_DoGetUserJobsListAsync(DPJob_DoGetUserJobsList_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/DPJob_DoGetJobLog", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        DPJob_DoGetJobLog_Response DPJob_DoGetJobLog(DPJob_DoGetJobLog_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/DPJob_DoGetJobLog", ReplyAction="*")]
        System.Threading.Tasks.Task<DPJob_DoGetJobLog_Response> DPJob_DoGetJobLogAsync(DPJob_DoGetJobLog_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/DPJob_DoGetJobDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        DPJob_DoGetJobDetails_Response DPJob_DoGetJobDetails(DPJob_DoGetJobDetails_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/DPJob_DoGetJobDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<DPJob_DoGetJobDetails_Response> DPJob_DoGetJobDetailsAsync(DPJob_DoGetJobDetails_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/ServerFiles_DoUpload", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        ServerFiles_DoUpload_Response ServerFiles_DoUpload(ServerFiles_DoUpload_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/ServerFiles_DoUpload", ReplyAction="*")]
        System.Threading.Tasks.Task<ServerFiles_DoUpload_Response> ServerFiles_DoUploadAsync(ServerFiles_DoUpload_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/ServerFiles_DoDownload", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        ServerFiles_DoDownload_Response ServerFiles_DoDownload(ServerFiles_DoDownload_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/ServerFiles_DoDownload", ReplyAction="*")]
        System.Threading.Tasks.Task<ServerFiles_DoDownload_Response> ServerFiles_DoDownloadAsync(ServerFiles_DoDownload_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/AppEvent_GetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        AppEvent_GetListResponse AppEvent_GetList(AppEvent_GetListRequest Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/AppEvent_GetList", ReplyAction="*")]
        System.Threading.Tasks.Task<AppEvent_GetListResponse> AppEvent_GetListAsync(AppEvent_GetListRequest Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/AppEvent_GetErrorList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        AppEvent_GetListResponse AppEvent_GetErrorList(AppEvent_GetListRequest Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/AppEvent_GetErrorList", ReplyAction="*")]
        System.Threading.Tasks.Task<AppEvent_GetListResponse> AppEvent_GetErrorListAsync(AppEvent_GetListRequest Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/AppEvent_Processed", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        AppEvent_ProcessedResponse AppEvent_Processed(AppEvent_ProcessedRequest Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/AppEvent_Processed", ReplyAction="*")]
        System.Threading.Tasks.Task<AppEvent_ProcessedResponse> AppEvent_ProcessedAsync(AppEvent_ProcessedRequest Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/AppEvent_RaiseEvent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        AppEvent_RaiseEventResponse AppEvent_RaiseEvent(AppEvent_RaiseEventRequest Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/AppEvent_RaiseEvent", ReplyAction="*")]
        System.Threading.Tasks.Task<AppEvent_RaiseEventResponse> AppEvent_RaiseEventAsync(AppEvent_RaiseEventRequest Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/AppEvent_ChkEventSubscribers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        AppEvent_ChkEventSubscribersResponse AppEvent_ChkEventSubscribers(AppEvent_ChkEventSubscribersRequest Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/AppEvent_ChkEventSubscribers", ReplyAction="*")]
        System.Threading.Tasks.Task<AppEvent_ChkEventSubscribersResponse> AppEvent_ChkEventSubscribersAsync(AppEvent_ChkEventSubscribersRequest Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/AppEvent_Subscribe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        AppEvent_SubscribeResponse AppEvent_Subscribe(AppEvent_SubscribeRequest Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/AppEvent_Subscribe", ReplyAction="*")]
        System.Threading.Tasks.Task<AppEvent_SubscribeResponse> AppEvent_SubscribeAsync(AppEvent_SubscribeRequest Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/AppEvent_UnSubscribe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        AppEvent_UnSubscribeResponse AppEvent_UnSubscribe(AppEvent_UnSubscribeRequest Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/AppEvent_UnSubscribe", ReplyAction="*")]
        System.Threading.Tasks.Task<AppEvent_UnSubscribeResponse> AppEvent_UnSubscribeAsync(AppEvent_UnSubscribeRequest Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/AppEvent_GetAppEventTypes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        AppEvent_GetAppEventTypesResponse AppEvent_GetAppEventTypes(AppEvent_GetAppEventTypesRequest Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/AppEvent_GetAppEventTypes", ReplyAction="*")]
        System.Threading.Tasks.Task<AppEvent_GetAppEventTypesResponse> AppEvent_GetAppEventTypesAsync(AppEvent_GetAppEventTypesRequest Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/Attachment_GetDownloadDefaults", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Attachment_GetDownloadDefaults_Response Attachment_GetDownloadDefaults(Attachment_GetDownloadDefaults_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/Attachment_GetDownloadDefaults", ReplyAction="*")]
        System.Threading.Tasks.Task<Attachment_GetDownloadDefaults_Response> Attachment_GetDownloadDefaultsAsync(Attachment_GetDownloadDefaults_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/Attachment_GetUploadDefaults", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Attachment_GetUploadDefaults_Response Attachment_GetUploadDefaults(Attachment_GetUploadDefaults_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/Attachment_GetUploadDefaults", ReplyAction="*")]
        System.Threading.Tasks.Task<Attachment_GetUploadDefaults_Response> Attachment_GetUploadDefaultsAsync(Attachment_GetUploadDefaults_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/Attachment_UploadAttachment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Attachment_UploadAttachment_Response Attachment_UploadAttachment(Attachment_UploadAttachment_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/Attachment_UploadAttachment", ReplyAction="*")]
        System.Threading.Tasks.Task<Attachment_UploadAttachment_Response> Attachment_UploadAttachmentAsync(Attachment_UploadAttachment_Request Request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/Profile_DoAddProfile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Profile_DoAddProfile_Response Profile_DoAddProfile(Profile_DoAddProfile_Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/Profile_DoAddProfile", ReplyAction="*")]
        System.Threading.Tasks.Task<Profile_DoAddProfile_Response> Profile_DoAddProfileAsync(Profile_DoAddProfile_Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/Profile_DoUpdateProfile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Profile_DoUpdateProfile_Response Profile_DoUpdateProfile(Profile_DoUpdateProfile_Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/Profile_DoUpdateProfile", ReplyAction="*")]
        System.Threading.Tasks.Task<Profile_DoUpdateProfile_Response> Profile_DoUpdateProfileAsync(Profile_DoUpdateProfile_Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/Profile_DoReadProfile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Profile_DoReadProfile_Response Profile_DoReadProfile(Profile_DoReadProfile_Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/Profile_DoReadProfile", ReplyAction="*")]
        System.Threading.Tasks.Task<Profile_DoReadProfile_Response> Profile_DoReadProfileAsync(Profile_DoReadProfile_Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/Profile_DoDeleteProfile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Profile_DoDeleteProfile_Response Profile_DoDeleteProfile(Profile_DoDeleteProfile_Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/Public/Services/Profile_DoDeleteProfile", ReplyAction="*")]
        System.Threading.Tasks.Task<Profile_DoDeleteProfile_Response> Profile_DoDeleteProfileAsync(Profile_DoDeleteProfile_Request request);
    }
}
