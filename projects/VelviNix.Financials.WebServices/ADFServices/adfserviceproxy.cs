namespace VelviNix.Financials.WebServices.ADFServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(User_DoUpdateUser_Request_2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(User_DoUpdateUser_Request))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/Public/Services")]
    public class User_DoUpdateUser_RequestBase : RequestBase {
        
        private User_UserRoleItem[] associatedRolesField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public User_UserRoleItem[] AssociatedRoles {
            get {
                return this.associatedRolesField;
            }
            set {
                this.associatedRolesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/Public/Services")]
    public class User_DoUpdateUser_Request_2 : User_DoUpdateUser_RequestBase {
        
        private User_UserItem2 userDetailsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public User_UserItem2 UserDetails {
            get {
                return this.userDetailsField;
            }
            set {
                this.userDetailsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/Public/Services")]
    public class User_DoUpdateUser_Request : User_DoUpdateUser_RequestBase {
        
        private User_UserItem userDetailsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public User_UserItem UserDetails {
            get {
                return this.userDetailsField;
            }
            set {
                this.userDetailsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(User_DoGetUserDetails_Request_2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(User_DoGetUserDetails_Request))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/Public/Services")]
    public class User_DoGetUserDetails_RequestBase : RequestBase {
        
        private string userIdField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/Public/Services")]
    public class User_DoGetUserDetails_Request_2 : User_DoGetUserDetails_RequestBase {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/Public/Services")]
    public class User_DoGetUserDetails_Request : User_DoGetUserDetails_RequestBase {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/Public/Services")]
    public class User_DoDisableUser_Request : RequestBase {
        
        private string userIdField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(User_DoAddUser_Request_2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(User_DoAddUser_Request))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/Public/Services")]
    public class User_DoAddUser_RequestBase : RequestBase {
        
        private User_UserRoleItem[] associatedRolesField;
        
        private string passwordField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public User_UserRoleItem[] AssociatedRoles {
            get {
                return this.associatedRolesField;
            }
            set {
                this.associatedRolesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/Public/Services")]
    public class User_DoAddUser_Request_2 : User_DoAddUser_RequestBase {
        
        private User_UserItem2 userDetailsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public User_UserItem2 UserDetails {
            get {
                return this.userDetailsField;
            }
            set {
                this.userDetailsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/Public/Services")]
    public class User_DoAddUser_Request : User_DoAddUser_RequestBase {
        
        private User_UserItem userDetailsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public User_UserItem UserDetails {
            get {
                return this.userDetailsField;
            }
            set {
                this.userDetailsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/Public/Services")]
    public class Infra_AuthCheck_Request : RequestBase {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/Public/Services")]
    public class Infra_WhoAmI_Response {
        
        private string userIdField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class ADF_ServicesSoapClient : System.ServiceModel.ClientBase<ADF_ServicesSoap>, ADF_ServicesSoap {
        public ADF_ServicesSoapClient(EndpointConfiguration endpointConfiguration) : 
                base(ADF_ServicesSoapClient.GetBindingForEndpoint(endpointConfiguration), ADF_ServicesSoapClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ADF_ServicesSoapClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(ADF_ServicesSoapClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ADF_ServicesSoapClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(ADF_ServicesSoapClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ADF_ServicesSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Infra_WhoAmI_Response WhoAmI(Infra_WhoAmI_Request Request) {
            return base.Channel.WhoAmI(Request);
        }
        
        public System.Threading.Tasks.Task<Infra_WhoAmI_Response> WhoAmIAsync(Infra_WhoAmI_Request Request) {
            return base.Channel.WhoAmIAsync(Request);
        }
        
        public Infra_AuthCheck_Response AuthCheck(Infra_AuthCheck_Request Request) {
            return base.Channel.AuthCheck(Request);
        }
        
        public System.Threading.Tasks.Task<Infra_AuthCheck_Response> AuthCheckAsync(Infra_AuthCheck_Request Request) {
            return base.Channel.AuthCheckAsync(Request);
        }
        
        public Infra_GetConfigs_Response GetConfigs(Infra_GetConfigs_Request Request) {
            return base.Channel.GetConfigs(Request);
        }
        
        public System.Threading.Tasks.Task<Infra_GetConfigs_Response> GetConfigsAsync(Infra_GetConfigs_Request Request) {
            return base.Channel.GetConfigsAsync(Request);
        }
        
        public User_DoAddUser_Response User_DoAddUser(User_DoAddUser_Request Request) {
            return base.Channel.User_DoAddUser(Request);
        }
        
        public System.Threading.Tasks.Task<User_DoAddUser_Response> User_DoAddUserAsync(User_DoAddUser_Request Request) {
            return base.Channel.User_DoAddUserAsync(Request);
        }
        
        public User_DoAddUser_Response_2 User_DoAddUser_2(User_DoAddUser_Request_2 Request) {
            return base.Channel.User_DoAddUser_2(Request);
        }
        
        public System.Threading.Tasks.Task<User_DoAddUser_Response_2> User_DoAddUser_2Async(User_DoAddUser_Request_2 Request) {
            return base.Channel.User_DoAddUser_2Async(Request);
        }
        
        public User_DoDisableUser_Response User_DoDisableUser(User_DoDisableUser_Request Request) {
            return base.Channel.User_DoDisableUser(Request);
        }
        
        public System.Threading.Tasks.Task<User_DoDisableUser_Response> User_DoDisableUserAsync(User_DoDisableUser_Request Request) {
            return base.Channel.User_DoDisableUserAsync(Request);
        }
        
        public User_DoGetUserDetails_Response User_DoGetUserDetails(User_DoGetUserDetails_Request Request) {
            return base.Channel.User_DoGetUserDetails(Request);
        }
        
        public System.Threading.Tasks.Task<User_DoGetUserDetails_Response> User_DoGetUserDetailsAsync(User_DoGetUserDetails_Request Request) {
            return base.Channel.User_DoGetUserDetailsAsync(Request);
        }
        
        public User_DoGetUserDetails_Response_2 User_DoGetUserDetails_2(User_DoGetUserDetails_Request_2 Request) {
            return base.Channel.User_DoGetUserDetails_2(Request);
        }
        
        public System.Threading.Tasks.Task<User_DoGetUserDetails_Response_2> User_DoGetUserDetails_2Async(User_DoGetUserDetails_Request_2 Request) {
            return base.Channel.User_DoGetUserDetails_2Async(Request);
        }
        
        public User_DoUpdateUser_Response User_DoUpdateUser(User_DoUpdateUser_Request Request) {
            return base.Channel.User_DoUpdateUser(Request);
        }
        
        public System.Threading.Tasks.Task<User_DoUpdateUser_Response> User_DoUpdateUserAsync(User_DoUpdateUser_Request Request) {
            return base.Channel.User_DoUpdateUserAsync(Request);
        }
        
        public User_DoUpdateUser_Response_2 User_DoUpdateUser_2(User_DoUpdateUser_Request_2 Request) {
            return base.Channel.User_DoUpdateUser_2(Request);
        }
        
        public System.Threading.Tasks.Task<User_DoUpdateUser_Response_2> User_DoUpdateUser_2Async(User_DoUpdateUser_Request_2 Request) {
            return base.Channel.User_DoUpdateUser_2Async(Request);
        }
        
        public User_DoGetUserList_Response User_DoGetUserList(User_DoGetUserList_Request Request) {
            return base.Channel.User_DoGetUserList(Request);
        }
        
        public System.Threading.Tasks.Task<User_DoGetUserList_Response> User_DoGetUserListAsync(User_DoGetUserList_Request Request) {
            return base.Channel.User_DoGetUserListAsync(Request);
        }
        
        public Role_DoGetRoleList_Response Role_DoGetRoleList(Role_DoGetRoleList_Request Request) {
            return base.Channel.Role_DoGetRoleList(Request);
        }
        
        public System.Threading.Tasks.Task<Role_DoGetRoleList_Response> Role_DoGetRoleListAsync(Role_DoGetRoleList_Request Request) {
            return base.Channel.Role_DoGetRoleListAsync(Request);
        }
        
        public Alert_DoGetListForUser_Response Alert_DoGetListForUser(Alert_DoGetListForUser_Request Request) {
            return base.Channel.Alert_DoGetListForUser(Request);
        }
        
        public System.Threading.Tasks.Task<Alert_DoGetListForUser_Response> Alert_DoGetListForUserAsync(Alert_DoGetListForUser_Request Request) {
            return base.Channel.Alert_DoGetListForUserAsync(Request);
        }
        
        public UserParam_DoList_Response UserParam_DoListUserVariables(UserParam_DoList_Request Request) {
            return base.Channel.UserParam_DoListUserVariables(Request);
        }
        
        public System.Threading.Tasks.Task<UserParam_DoList_Response> UserParam_DoListUserVariablesAsync(UserParam_DoList_Request Request) {
            return base.Channel.UserParam_DoListUserVariablesAsync(Request);
        }
        
        public UserParam_DoRead_Response UserParam_DoGetUserVariable(UserParam_DoRead_Request request) {
            return base.Channel.UserParam_DoGetUserVariable(request);
        }
        
        public System.Threading.Tasks.Task<UserParam_DoRead_Response> UserParam_DoGetUserVariableAsync(UserParam_DoRead_Request request) {
            return base.Channel.UserParam_DoGetUserVariableAsync(request);
        }
        
        public UserParam_DoSave_Response UserParam_DoSaveUserVariable(UserParam_DoSave_Request request) {
            return base.Channel.UserParam_DoSaveUserVariable(request);
        }
        
        public System.Threading.Tasks.Task<UserParam_DoSave_Response> UserParam_DoSaveUserVariableAsync(UserParam_DoSave_Request request) {
            return base.Channel.UserParam_DoSaveUserVariableAsync(request);
        }
        
        public UserParam_DoDelete_Response UserParam_DoDeleteUserVariable(UserParam_DoDelete_Request request) {
            return base.Channel.UserParam_DoDeleteUserVariable(request);
        }
        
        public System.Threading.Tasks.Task<UserParam_DoDelete_Response> UserParam_DoDeleteUserVariableAsync(UserParam_DoDelete_Request request) {
            return base.Channel.UserParam_DoDeleteUserVariableAsync(request);
        }
        
        public DPJob_DoSubmitStoredScript_Response DPJob_DoSubmitStoredScript(DPJob_DoSubmitStoredScript_Request Request) {
            return base.Channel.DPJob_DoSubmitStoredScript(Request);
        }
        
        public System.Threading.Tasks.Task<DPJob_DoSubmitStoredScript_Response> DPJob_DoSubmitStoredScriptAsync(DPJob_DoSubmitStoredScript_Request Request) {
            return base.Channel.DPJob_DoSubmitStoredScriptAsync(Request);
        }
        
        public DPJob_DoSubmitEvent_Response DPJob_DoSubmitEvent(DPJob_DoSubmitEvent_Request Request) {
            return base.Channel.DPJob_DoSubmitEvent(Request);
        }
        
        public System.Threading.Tasks.Task<DPJob_DoSubmitEvent_Response> DPJob_DoSubmitEventAsync(DPJob_DoSubmitEvent_Request Request) {
            return base.Channel.DPJob_DoSubmitEventAsync(Request);
        }
        
        public DPJob_DoSubmitCrystalReport_Response DPJob_DoSubmitCrystalReport(DPJob_DoSubmitCrystalReport_Request Request) {
            return base.Channel.DPJob_DoSubmitCrystalReport(Request);
        }
        
        public System.Threading.Tasks.Task<DPJob_DoSubmitCrystalReport_Response> DPJob_DoSubmitCrystalReportAsync(DPJob_DoSubmitCrystalReport_Request Request) {
            return base.Channel.DPJob_DoSubmitCrystalReportAsync(Request);
        }
        
        public DPJob_DoCancelJob_Response DPJob_DoCancelJob(DPJob_DoCancelJob_Request Request) {
            return base.Channel.DPJob_DoCancelJob(Request);
        }
        
        public System.Threading.Tasks.Task<DPJob_DoCancelJob_Response> DPJob_DoCancelJobAsync(DPJob_DoCancelJob_Request Request) {
            return base.Channel.DPJob_DoCancelJobAsync(Request);
        }
        
        public DPJob_DoGetUserJobsList_Response DPJob_DoGetUserJobsList(DPJob_DoGetUserJobsList_Request Request) {
            return base.Channel.DPJob_DoGetUserJobsList(Request);
        }
        
        public System.Threading.Tasks.Task<DPJob_DoGetUserJobsList_Response> DPJob_DoGetUserJobsListAsync(DPJob_DoGetUserJobsList_Request Request) {
            return base.Channel.DPJob_DoGetUserJobsListAsync(Request);
        }
        
        public DPJob_DoGetJobLog_Response DPJob_DoGetJobLog(DPJob_DoGetJobLog_Request Request) {
            return base.Channel.DPJob_DoGetJobLog(Request);
        }
        
        public System.Threading.Tasks.Task<DPJob_DoGetJobLog_Response> DPJob_DoGetJobLogAsync(DPJob_DoGetJobLog_Request Request) {
            return base.Channel.DPJob_DoGetJobLogAsync(Request);
        }
        
        public DPJob_DoGetJobDetails_Response DPJob_DoGetJobDetails(DPJob_DoGetJobDetails_Request Request) {
            return base.Channel.DPJob_DoGetJobDetails(Request);
        }
        
        public System.Threading.Tasks.Task<DPJob_DoGetJobDetails_Response> DPJob_DoGetJobDetailsAsync(DPJob_DoGetJobDetails_Request Request) {
            return base.Channel.DPJob_DoGetJobDetailsAsync(Request);
        }
        
        public ServerFiles_DoUpload_Response ServerFiles_DoUpload(ServerFiles_DoUpload_Request Request) {
            return base.Channel.ServerFiles_DoUpload(Request);
        }
        
        public System.Threading.Tasks.Task<ServerFiles_DoUpload_Response> ServerFiles_DoUploadAsync(ServerFiles_DoUpload_Request Request) {
            return base.Channel.ServerFiles_DoUploadAsync(Request);
        }
        
        public ServerFiles_DoDownload_Response ServerFiles_DoDownload(ServerFiles_DoDownload_Request Request) {
            return base.Channel.ServerFiles_DoDownload(Request);
        }
        
        public System.Threading.Tasks.Task<ServerFiles_DoDownload_Response> ServerFiles_DoDownloadAsync(ServerFiles_DoDownload_Request Request) {
            return base.Channel.ServerFiles_DoDownloadAsync(Request);
        }
        
        public AppEvent_GetListResponse AppEvent_GetList(AppEvent_GetListRequest Request) {
            return base.Channel.AppEvent_GetList(Request);
        }
        
        public System.Threading.Tasks.Task<AppEvent_GetListResponse> AppEvent_GetListAsync(AppEvent_GetListRequest Request) {
            return base.Channel.AppEvent_GetListAsync(Request);
        }
        
        public AppEvent_GetListResponse AppEvent_GetErrorList(AppEvent_GetListRequest Request) {
            return base.Channel.AppEvent_GetErrorList(Request);
        }
        
        public System.Threading.Tasks.Task<AppEvent_GetListResponse> AppEvent_GetErrorListAsync(AppEvent_GetListRequest Request) {
            return base.Channel.AppEvent_GetErrorListAsync(Request);
        }
        
        public AppEvent_ProcessedResponse AppEvent_Processed(AppEvent_ProcessedRequest Request) {
            return base.Channel.AppEvent_Processed(Request);
        }
        
        public System.Threading.Tasks.Task<AppEvent_ProcessedResponse> AppEvent_ProcessedAsync(AppEvent_ProcessedRequest Request) {
            return base.Channel.AppEvent_ProcessedAsync(Request);
        }
        
        public AppEvent_RaiseEventResponse AppEvent_RaiseEvent(AppEvent_RaiseEventRequest Request) {
            return base.Channel.AppEvent_RaiseEvent(Request);
        }
        
        public System.Threading.Tasks.Task<AppEvent_RaiseEventResponse> AppEvent_RaiseEventAsync(AppEvent_RaiseEventRequest Request) {
            return base.Channel.AppEvent_RaiseEventAsync(Request);
        }
        
        public AppEvent_ChkEventSubscribersResponse AppEvent_ChkEventSubscribers(AppEvent_ChkEventSubscribersRequest Request) {
            return base.Channel.AppEvent_ChkEventSubscribers(Request);
        }
        
        public System.Threading.Tasks.Task<AppEvent_ChkEventSubscribersResponse> AppEvent_ChkEventSubscribersAsync(AppEvent_ChkEventSubscribersRequest Request) {
            return base.Channel.AppEvent_ChkEventSubscribersAsync(Request);
        }
        
        public AppEvent_SubscribeResponse AppEvent_Subscribe(AppEvent_SubscribeRequest Request) {
            return base.Channel.AppEvent_Subscribe(Request);
        }
        
        public System.Threading.Tasks.Task<AppEvent_SubscribeResponse> AppEvent_SubscribeAsync(AppEvent_SubscribeRequest Request) {
            return base.Channel.AppEvent_SubscribeAsync(Request);
        }
        
        public AppEvent_UnSubscribeResponse AppEvent_UnSubscribe(AppEvent_UnSubscribeRequest Request) {
            return base.Channel.AppEvent_UnSubscribe(Request);
        }
        
        public System.Threading.Tasks.Task<AppEvent_UnSubscribeResponse> AppEvent_UnSubscribeAsync(AppEvent_UnSubscribeRequest Request) {
            return base.Channel.AppEvent_UnSubscribeAsync(Request);
        }
        
        public AppEvent_GetAppEventTypesResponse AppEvent_GetAppEventTypes(AppEvent_GetAppEventTypesRequest Request) {
            return base.Channel.AppEvent_GetAppEventTypes(Request);
        }
        
        public System.Threading.Tasks.Task<AppEvent_GetAppEventTypesResponse> AppEvent_GetAppEventTypesAsync(AppEvent_GetAppEventTypesRequest Request) {
            return base.Channel.AppEvent_GetAppEventTypesAsync(Request);
        }
        
        public Attachment_GetDownloadDefaults_Response Attachment_GetDownloadDefaults(Attachment_GetDownloadDefaults_Request Request) {
            return base.Channel.Attachment_GetDownloadDefaults(Request);
        }
        
        public System.Threading.Tasks.Task<Attachment_GetDownloadDefaults_Response> Attachment_GetDownloadDefaultsAsync(Attachment_GetDownloadDefaults_Request Request) {
            return base.Channel.Attachment_GetDownloadDefaultsAsync(Request);
        }
        
        public Attachment_GetUploadDefaults_Response Attachment_GetUploadDefaults(Attachment_GetUploadDefaults_Request Request) {
            return base.Channel.Attachment_GetUploadDefaults(Request);
        }
        
        public System.Threading.Tasks.Task<Attachment_GetUploadDefaults_Response> Attachment_GetUploadDefaultsAsync(Attachment_GetUploadDefaults_Request Request) {
            return base.Channel.Attachment_GetUploadDefaultsAsync(Request);
        }
        
        public Attachment_UploadAttachment_Response Attachment_UploadAttachment(Attachment_UploadAttachment_Request Request) {
            return base.Channel.Attachment_UploadAttachment(Request);
        }
        
        public System.Threading.Tasks.Task<Attachment_UploadAttachment_Response> Attachment_UploadAttachmentAsync(Attachment_UploadAttachment_Request Request) {
            return base.Channel.Attachment_UploadAttachmentAsync(Request);
        }
        
        public Profile_DoAddProfile_Response Profile_DoAddProfile(Profile_DoAddProfile_Request request) {
            return base.Channel.Profile_DoAddProfile(request);
        }
        
        public System.Threading.Tasks.Task<Profile_DoAddProfile_Response> Profile_DoAddProfileAsync(Profile_DoAddProfile_Request request) {
            return base.Channel.Profile_DoAddProfileAsync(request);
        }
        
        public Profile_DoUpdateProfile_Response Profile_DoUpdateProfile(Profile_DoUpdateProfile_Request request) {
            return base.Channel.Profile_DoUpdateProfile(request);
        }
        
        public System.Threading.Tasks.Task<Profile_DoUpdateProfile_Response> Profile_DoUpdateProfileAsync(Profile_DoUpdateProfile_Request request) {
            return base.Channel.Profile_DoUpdateProfileAsync(request);
        }
        
        public Profile_DoReadProfile_Response Profile_DoReadProfile(Profile_DoReadProfile_Request request) {
            return base.Channel.Profile_DoReadProfile(request);
        }
        
        public System.Threading.Tasks.Task<Profile_DoReadProfile_Response> Profile_DoReadProfileAsync(Profile_DoReadProfile_Request request) {
            return base.Channel.Profile_DoReadProfileAsync(request);
        }
        
        public Profile_DoDeleteProfile_Response Profile_DoDeleteProfile(Profile_DoDeleteProfile_Request request) {
            return base.Channel.Profile_DoDeleteProfile(request);
        }
        
        public System.Threading.Tasks.Task<Profile_DoDeleteProfile_Response> Profile_DoDeleteProfileAsync(Profile_DoDeleteProfile_Request request) {
            return base.Channel.Profile_DoDeleteProfileAsync(request);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.ADF_ServicesSoap)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.ADF_ServicesSoap12)) {
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                textBindingElement.MessageVersion = System.ServiceModel.Channels.MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap12, System.ServiceModel.Channels.AddressingVersion.None);
                result.Elements.Add(textBindingElement);
                System.ServiceModel.Channels.HttpTransportBindingElement httpBindingElement = new System.ServiceModel.Channels.HttpTransportBindingElement();
                httpBindingElement.AllowCookies = true;
                httpBindingElement.MaxBufferSize = int.MaxValue;
                httpBindingElement.MaxReceivedMessageSize = 2147483647;
                result.Elements.Add(httpBindingElement);
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.ADF_ServicesSoap)) {
                return new System.ServiceModel.EndpointAddress("http://adf-host.example/FinTest/App/ADF_Services.asmx");
            }
            if ((endpointConfiguration == EndpointConfiguration.ADF_ServicesSoap12)) {
                return new System.ServiceModel.EndpointAddress("http://adf-host.example/FinTest/App/ADF_Services.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            ADF_ServicesSoap,
            
            ADF_ServicesSoap12,
        }
    }
}
