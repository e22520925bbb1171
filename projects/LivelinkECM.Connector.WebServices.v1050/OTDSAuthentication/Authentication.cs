namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:authws.services.ecm.alravia.com", ConfigurationName="OTDSAuthentication.Authentication")]
    internal interface Authentication {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:authws.services.ecm.alravia.com:Authentication:AuthenticateRequest", ReplyAction="urn:authws.services.ecm.alravia.com:Authentication:AuthenticateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthenticationException), Action="urn:authws.services.ecm.alravia.com:Authentication:Authenticate:Fault:AuthenticationE" +
            "xception", Name="AuthenticationException", Namespace="urn:api.ecm.alravia.com")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication.AuthenticateResponse Authenticate(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication.AuthenticateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:authws.services.ecm.alravia.com:Authentication:AuthenticateRequest", ReplyAction="urn:authws.services.ecm.alravia.com:Authentication:AuthenticateResponse")]
        System.Threading.Tasks.Task<PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication.AuthenticateResponse> AuthenticateAsync(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication.AuthenticateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:authws.services.ecm.alravia.com:Authentication:GetResourceIdRequest", ReplyAction="urn:authws.services.ecm.alravia.com:Authentication:GetResourceIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthenticationException), Action="urn:authws.services.ecm.alravia.com:Authentication:GetResourceId:Fault:AuthenticationE" +
            "xception", Name="AuthenticationException", Namespace="urn:api.ecm.alravia.com")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication.GetResourceIdResponse GetResourceId(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication.GetResourceIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:authws.services.ecm.alravia.com:Authentication:GetResourceIdRequest", ReplyAction="urn:authws.services.ecm.alravia.com:Authentication:GetResourceIdResponse")]
        System.Threading.Tasks.Task<PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication.GetResourceIdResponse> GetResourceIdAsync(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication.GetResourceIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:authws.services.ecm.alravia.com:Authentication:AuthenticateWithTokenRequest", ReplyAction="urn:authws.services.ecm.alravia.com:Authentication:AuthenticateWithTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthenticationException), Action="urn:authws.services.ecm.alravia.com:Authentication:AuthenticateWithToken:Fault:Auth" +
            "enticationException", Name="AuthenticationException", Namespace="urn:api.ecm.alravia.com")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication.AuthenticateWithTokenResponse AuthenticateWithToken(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication.AuthenticateWithTokenRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:authws.services.ecm.alravia.com:Authentication:AuthenticateWithTokenRequest", ReplyAction="urn:authws.services.ecm.alravia.com:Authentication:AuthenticateWithTokenResponse")]
        System.Threading.Tasks.Task<PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication.AuthenticateWithTokenResponse> AuthenticateWithTokenAsync(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication.AuthenticateWithTokenRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:authws.services.ecm.alravia.com:Authentication:GetTicketForUserRequest", ReplyAction="urn:authws.services.ecm.alravia.com:Authentication:GetTicketForUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthenticationException), Action="urn:authws.services.ecm.alravia.com:Authentication:GetTicketForUser:Fault:AuthenticationE" +
            "xception", Name="AuthenticationException", Namespace="urn:api.ecm.alravia.com")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication.GetTicketForUserResponse GetTicketForUser(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication.GetTicketForUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:authws.services.ecm.alravia.com:Authentication:GetTicketForUserRequest", ReplyAction="urn:authws.services.ecm.alravia.com:Authentication:GetTicketForUserResponse")]
        System.Threading.Tasks.Task<PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication.GetTicketForUserResponse> GetTicketForUserAsync(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication.GetTicketForUserRequest request);
    }
}
