namespace VelviNix.Financials.WebServices.CRService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://MelriLia.com/T1.Cr.Public/Services", ConfigurationName="VelviNix.Financials.WebServices.CRService.CR_ServicesSoap")]
    public interface CR_ServicesSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoGetSubmissionUrl", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Engagement_DoGetSubmissionUrlResponse Crm_Engagement_DoGetSubmissionUrl(Crm_Engagement_DoGetSubmissionUrlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoGetSubmissionUrl", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Engagement_DoGetSubmissionUrlResponse> Crm_Engagement_DoGetSubmissionUrlAsync(Crm_Engagement_DoGetSubmissionUrlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoGetActiveSubmissionUrlByLink", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Engagement_DoGetActiveSubmissionUrlByLinkResponse Crm_Engagement_DoGetActiveSubmissionUrlByLink(Crm_Engagement_DoGetActiveSubmissionUrlByLinkRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoGetActiveSubmissionUrlByLink", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Engagement_DoGetActiveSubmissionUrlByLinkResponse> Crm_Engagement_DoGetActiveSubmissionUrlByLinkAsync(Crm_Engagement_DoGetActiveSubmissionUrlByLinkRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_System_DoGetContactSubtypes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        CrmSystem_ContactSubtypes_Response Crm_System_DoGetContactSubtypes(CrmSystem_ContactSubtypes_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_System_DoGetContactSubtypes", ReplyAction="*")]
        System.Threading.Tasks.Task<CrmSystem_ContactSubtypes_Response> Crm_System_DoGetContactSubtypesAsync(CrmSystem_ContactSubtypes_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_System_DoGetContactRelationshipTypes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        CrmSystem_RelationshipTypes_Response Crm_System_DoGetContactRelationshipTypes(CrmSystem_RelationshipTypes_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_System_DoGetContactRelationshipTypes", ReplyAction="*")]
        System.Threading.Tasks.Task<CrmSystem_RelationshipTypes_Response> Crm_System_DoGetContactRelationshipTypesAsync(CrmSystem_RelationshipTypes_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_System_DoCreate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        CrmSystem_Create_Response Crm_System_DoCreate(CrmSystem_Create_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_System_DoCreate", ReplyAction="*")]
        System.Threading.Tasks.Task<CrmSystem_Create_Response> Crm_System_DoCreateAsync(CrmSystem_Create_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoCreate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Contact_DoCreate_Response Crm_Contact_DoCreate(Crm_Contact_DoCreate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoCreate", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Contact_DoCreate_Response> Crm_Contact_DoCreateAsync(Crm_Contact_DoCreate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoReadDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Contact_DoReadDetails_Response Crm_Contact_DoReadDetails(Crm_Contact_DoReadDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoReadDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Contact_DoReadDetails_Response> Crm_Contact_DoReadDetailsAsync(Crm_Contact_DoReadDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoReadDetails_WithActivitiesAndRelationships", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Contact_DoReadDetails_WithActivitiesAndRelationships_Response Crm_Contact_DoReadDetails_WithActivitiesAndRelationships(Crm_Contact_DoReadDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoReadDetails_WithActivitiesAndRelationships", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Contact_DoReadDetails_WithActivitiesAndRelationships_Response> Crm_Contact_DoReadDetails_WithActivitiesAndRelationshipsAsync(Crm_Contact_DoReadDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Contact_DoUpdate_Response Crm_Contact_DoUpdate(Crm_Contact_DoUpdate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoUpdate", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Contact_DoUpdate_Response> Crm_Contact_DoUpdateAsync(Crm_Contact_DoUpdate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoCreateLink", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Contact_DoCreateLink_Response Crm_Contact_DoCreateLink(Crm_Contact_DoCreateLink_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoCreateLink", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Contact_DoCreateLink_Response> Crm_Contact_DoCreateLinkAsync(Crm_Contact_DoCreateLink_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoDeleteLink", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Contact_DoDeleteLink_Response Crm_Contact_DoDeleteLink(Crm_Contact_DoDeleteLink_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoDeleteLink", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Contact_DoDeleteLink_Response> Crm_Contact_DoDeleteLinkAsync(Crm_Contact_DoDeleteLink_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoGetRelated", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Contact_DoGetRelated_Response Crm_Contact_DoGetRelated(Crm_Contact_DoGetRelated_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoGetRelated", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Contact_DoGetRelated_Response> Crm_Contact_DoGetRelatedAsync(Crm_Contact_DoGetRelated_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoCreateRelationship", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Contact_DoCreateRelationship_Response Crm_Contact_DoCreateRelationship(Crm_Contact_DoCreateRelationship_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoCreateRelationship", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Contact_DoCreateRelationship_Response> Crm_Contact_DoCreateRelationshipAsync(Crm_Contact_DoCreateRelationship_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoPartialUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Contact_DoPartialUpdate_Response Crm_Contact_DoPartialUpdate(Crm_Contact_DoPartialUpdate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoPartialUpdate", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Contact_DoPartialUpdate_Response> Crm_Contact_DoPartialUpdateAsync(Crm_Contact_DoPartialUpdate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoGetMyIndividualContacts", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Contact_DoGetMyIndividualContacts_Response Crm_Contact_DoGetMyIndividualContacts(Crm_Contact_DoGetMyIndividualContacts_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoGetMyIndividualContacts", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Contact_DoGetMyIndividualContacts_Response> Crm_Contact_DoGetMyIndividualContactsAsync(Crm_Contact_DoGetMyIndividualContacts_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_Add_Email", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Activity_Add_Email_Response Crm_Activity_Add_Email(Crm_Activity_Add_Email_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_Add_Email", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Activity_Add_Email_Response> Crm_Activity_Add_EmailAsync(Crm_Activity_Add_Email_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_GetMyMeetings", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Activity_GetMyMeetings_Response Crm_Activity_GetMyMeetings(Crm_Activity_GetMyMeetings_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_GetMyMeetings", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Activity_GetMyMeetings_Response> Crm_Activity_GetMyMeetingsAsync(Crm_Activity_GetMyMeetings_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_Update_Meeting", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Activity_Update_Meeting_Response Crm_Activity_Update_Meeting(Crm_Activity_Update_Meeting_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_Update_Meeting", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Activity_Update_Meeting_Response> Crm_Activity_Update_MeetingAsync(Crm_Activity_Update_Meeting_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_Create_Meeting_With_Attachments", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Activity_Create_Meeting_Response Crm_Activity_Create_Meeting_With_Attachments(Crm_Activity_Create_Meeting_With_Attachments_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_Create_Meeting_With_Attachments", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Activity_Create_Meeting_Response> Crm_Activity_Create_Meeting_With_AttachmentsAsync(Crm_Activity_Create_Meeting_With_Attachments_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_Create_Meeting", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Activity_Create_Meeting_Response Crm_Activity_Create_Meeting(Crm_Activity_Create_Meeting_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_Create_Meeting", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Activity_Create_Meeting_Response> Crm_Activity_Create_MeetingAsync(Crm_Activity_Create_Meeting_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_GetMyTasks", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Activity_GetMyTasks_Response Crm_Activity_GetMyTasks(Crm_Activity_GetMyTasks_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_GetMyTasks", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Activity_GetMyTasks_Response> Crm_Activity_GetMyTasksAsync(Crm_Activity_GetMyTasks_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_Update_Task", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Activity_Update_Task_Response Crm_Activity_Update_Task(Crm_Activity_Update_Task_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_Update_Task", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Activity_Update_Task_Response> Crm_Activity_Update_TaskAsync(Crm_Activity_Update_Task_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_Create_Task", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Activity_Create_Task_Response Crm_Activity_Create_Task(Crm_Activity_Create_Task_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_Create_Task", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Activity_Create_Task_Response> Crm_Activity_Create_TaskAsync(Crm_Activity_Create_Task_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_Create_PhoneCall", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Activity_Create_PhoneCall_Response Crm_Activity_Create_PhoneCall(Crm_Activity_Create_PhoneCall_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_Create_PhoneCall", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Activity_Create_PhoneCall_Response> Crm_Activity_Create_PhoneCallAsync(Crm_Activity_Create_PhoneCall_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoReadRelationship", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Contact_DoReadRelationship_Response Crm_Contact_DoReadRelationship(Crm_Contact_DoReadRelationship_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoReadRelationship", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Contact_DoReadRelationship_Response> Crm_Contact_DoReadRelationshipAsync(Crm_Contact_DoReadRelationship_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoInheritAddressFromPrimary", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Contact_DoInheritAddressFromPrimary_Response Crm_Contact_DoInheritAddressFromPrimary(Crm_Contact_DoInheritAddressFromPrimary_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoInheritAddressFromPrimary", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Contact_DoInheritAddressFromPrimary_Response> Crm_Contact_DoInheritAddressFromPrimaryAsync(Crm_Contact_DoInheritAddressFromPrimary_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoReadDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Engagement_DoReadDetails_Response Crm_Engagement_DoReadDetails(Crm_Engagement_DoReadDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoReadDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Engagement_DoReadDetails_Response> Crm_Engagement_DoReadDetailsAsync(Crm_Engagement_DoReadDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoReadBasicDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Engagement_DoReadBasicDetails_Response Crm_Engagement_DoReadBasicDetails(Crm_Engagement_DoReadBasicDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoReadBasicDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Engagement_DoReadBasicDetails_Response> Crm_Engagement_DoReadBasicDetailsAsync(Crm_Engagement_DoReadBasicDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoGetList_WithBasicDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Engagement_DoGetList_WithBasicDetails_Response Crm_Engagement_DoGetList_WithBasicDetails(Crm_Engagement_DoGetList_WithBasicDetails_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoGetList_WithBasicDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Engagement_DoGetList_WithBasicDetails_Response> Crm_Engagement_DoGetList_WithBasicDetailsAsync(Crm_Engagement_DoGetList_WithBasicDetails_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoValidateNew", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Contact_DoValidateNew_Response Crm_Contact_DoValidateNew(Crm_Contact_DoValidateNew_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoValidateNew", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Contact_DoValidateNew_Response> Crm_Contact_DoValidateNewAsync(Crm_Contact_DoValidateNew_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoCreate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Engagement_DoCreate_Response Crm_Engagement_DoCreate(Crm_Engagement_DoCreate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoCreate", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Engagement_DoCreate_Response> Crm_Engagement_DoCreateAsync(Crm_Engagement_DoCreate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoGetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Contact_DoGetList_Response Crm_Contact_DoGetList(Crm_Contact_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoGetList", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Contact_DoGetList_Response> Crm_Contact_DoGetListAsync(Crm_Contact_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Postcode_DoGetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Postcode_DoGetList_Response Crm_Postcode_DoGetList(Crm_Postcode_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Postcode_DoGetList", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Postcode_DoGetList_Response> Crm_Postcode_DoGetListAsync(Crm_Postcode_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Postcode_DoValidateLocality", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Postcode_DoValidateLocality_Response Crm_Postcode_DoValidateLocality(Crm_Postcode_DoValidateLocality_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Postcode_DoValidateLocality", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Postcode_DoValidateLocality_Response> Crm_Postcode_DoValidateLocalityAsync(Crm_Postcode_DoValidateLocality_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Country_DoGetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Country_DoGetList_Response Crm_Country_DoGetList(Crm_Country_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Country_DoGetList", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Country_DoGetList_Response> Crm_Country_DoGetListAsync(Crm_Country_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Address_DoCreate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Address_DoCreate_Response Crm_Address_DoCreate(Crm_Address_DoCreate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Address_DoCreate", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Address_DoCreate_Response> Crm_Address_DoCreateAsync(Crm_Address_DoCreate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Address_DoDelete", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Address_DoDelete_Response Crm_Address_DoDelete(Crm_Address_DoDelete_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Address_DoDelete", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Address_DoDelete_Response> Crm_Address_DoDeleteAsync(Crm_Address_DoDelete_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Address_DoReadDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Address_DoReadDetails_Response Crm_Address_DoReadDetails(Crm_Address_DoReadDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Address_DoReadDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Address_DoReadDetails_Response> Crm_Address_DoReadDetailsAsync(Crm_Address_DoReadDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Address_DoUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Address_DoUpdate_Response Crm_Address_DoUpdate(Crm_Address_DoUpdate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Address_DoUpdate", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Address_DoUpdate_Response> Crm_Address_DoUpdateAsync(Crm_Address_DoUpdate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_StdCode_DoReadDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_StdCode_DoReadDetails_Response Crm_StdCode_DoReadDetails(Crm_StdCode_DoReadDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_StdCode_DoReadDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_StdCode_DoReadDetails_Response> Crm_StdCode_DoReadDetailsAsync(Crm_StdCode_DoReadDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_StdCode_DoGetDescription", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_StdCode_DoGetDescription_Response Crm_StdCode_DoGetDescription(Crm_StdCode_DoGetDescription_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_StdCode_DoGetDescription", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_StdCode_DoGetDescription_Response> Crm_StdCode_DoGetDescriptionAsync(Crm_StdCode_DoGetDescription_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoReadRelationships", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Contact_DoReadRelationships_Response Crm_Contact_DoReadRelationships(Crm_Contact_DoReadRelationships_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoReadRelationships", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Contact_DoReadRelationships_Response> Crm_Contact_DoReadRelationshipsAsync(Crm_Contact_DoReadRelationships_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Engagement_DoUpdate_Response Crm_Engagement_DoUpdate(Crm_Engagement_DoUpdate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoUpdate", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Engagement_DoUpdate_Response> Crm_Engagement_DoUpdateAsync(Crm_Engagement_DoUpdate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoCreateLink", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Engagement_DoCreateLink_Response Crm_Engagement_DoCreateLink(Crm_Engagement_DoCreateLink_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoCreateLink", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Engagement_DoCreateLink_Response> Crm_Engagement_DoCreateLinkAsync(Crm_Engagement_DoCreateLink_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoGetLinked", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Engagement_DoGetLinked_Response Crm_Engagement_DoGetLinked(Crm_Engagement_DoGetLinked_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoGetLinked", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Engagement_DoGetLinked_Response> Crm_Engagement_DoGetLinkedAsync(Crm_Engagement_DoGetLinked_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoDeleteLink", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Engagement_DoDeleteLink_Response Crm_Engagement_DoDeleteLink(Crm_Engagement_DoDeleteLink_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoDeleteLink", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Engagement_DoDeleteLink_Response> Crm_Engagement_DoDeleteLinkAsync(Crm_Engagement_DoDeleteLink_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoAddContactInvolvement", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Engagement_DoAddContactInvolvement_Response Crm_Engagement_DoAddContactInvolvement(Crm_Engagement_DoAddContactInvolvement_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoAddContactInvolvement", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Engagement_DoAddContactInvolvement_Response> Crm_Engagement_DoAddContactInvolvementAsync(Crm_Engagement_DoAddContactInvolvement_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoUpdateContactInvolvement", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Engagement_DoUpdateContactInvolvement_Response Crm_Engagement_DoUpdateContactInvolvement(Crm_Engagement_DoUpdateContactInvolvement_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoUpdateContactInvolvement", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Engagement_DoUpdateContactInvolvement_Response> Crm_Engagement_DoUpdateContactInvolvementAsync(Crm_Engagement_DoUpdateContactInvolvement_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoDeleteContactInvolvement", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Engagement_DoDeleteContactInvolvement_Response Crm_Engagement_DoDeleteContactInvolvement(Crm_Engagement_DoDeleteContactInvolvement_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoDeleteContactInvolvement", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Engagement_DoDeleteContactInvolvement_Response> Crm_Engagement_DoDeleteContactInvolvementAsync(Crm_Engagement_DoDeleteContactInvolvement_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoReadContactInvolvements", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Engagement_DoReadContactInvolvements_Response Crm_Engagement_DoReadContactInvolvements(Crm_Engagement_DoReadContactInvolvements_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoReadContactInvolvements", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Engagement_DoReadContactInvolvements_Response> Crm_Engagement_DoReadContactInvolvementsAsync(Crm_Engagement_DoReadContactInvolvements_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoUpdateStage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Engagement_DoUpdateStage_Response Crm_Engagement_DoUpdateStage(Crm_Engagement_DoUpdateStage_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoUpdateStage", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Engagement_DoUpdateStage_Response> Crm_Engagement_DoUpdateStageAsync(Crm_Engagement_DoUpdateStage_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoAddAttachment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Engagement_DoAddAttachment_Response Crm_Engagement_DoAddAttachment(Crm_Engagement_DoAddAttachment_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Engagement_DoAddAttachment", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Engagement_DoAddAttachment_Response> Crm_Engagement_DoAddAttachmentAsync(Crm_Engagement_DoAddAttachment_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoLookupIds", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Contact_DoLookupIds_Response Crm_Contact_DoLookupIds(Crm_Contact_DoLookupIds_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoLookupIds", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Contact_DoLookupIds_Response> Crm_Contact_DoLookupIdsAsync(Crm_Contact_DoLookupIds_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoLookupReferenceNumbers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Contact_DoLookupReferenceNumbers_Response Crm_Contact_DoLookupReferenceNumbers(Crm_Contact_DoLookupReferenceNumbers_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoLookupReferenceNumbers", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Contact_DoLookupReferenceNumbers_Response> Crm_Contact_DoLookupReferenceNumbersAsync(Crm_Contact_DoLookupReferenceNumbers_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoRemoveInheritedAddress", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Contact_DoRemoveInheritedAddress_Response Crm_Contact_DoRemoveInheritedAddress(Crm_Contact_DoRemoveInheritedAddress_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoRemoveInheritedAddress", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Contact_DoRemoveInheritedAddress_Response> Crm_Contact_DoRemoveInheritedAddressAsync(Crm_Contact_DoRemoveInheritedAddress_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_System_DoGetEngagementSubtypes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_System_DoGetEngagementSubtypes_Response Crm_System_DoGetEngagementSubtypes(Crm_System_DoGetEngagementSubtypes_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_System_DoGetEngagementSubtypes", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_System_DoGetEngagementSubtypes_Response> Crm_System_DoGetEngagementSubtypesAsync(Crm_System_DoGetEngagementSubtypes_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_System_DoGetSystems", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_System_DoGetSystems_Response Crm_System_DoGetSystems(Crm_System_DoGetSystems_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_System_DoGetSystems", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_System_DoGetSystems_Response> Crm_System_DoGetSystemsAsync(Crm_System_DoGetSystems_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoGetLinked", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Contact_DoGetLinked_Response Crm_Contact_DoGetLinked(Crm_Contact_DoGetLinked_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Contact_DoGetLinked", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Contact_DoGetLinked_Response> Crm_Contact_DoGetLinkedAsync(Crm_Contact_DoGetLinked_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Memo_DoCreate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Memo_DoCreate_Response Crm_Memo_DoCreate(Crm_Memo_DoCreate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Memo_DoCreate", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Memo_DoCreate_Response> Crm_Memo_DoCreateAsync(Crm_Memo_DoCreate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_WebSystem_TryLogOn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_WebSystem_LoginResponse Crm_WebSystem_TryLogOn(Crm_WebSystem_LoginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_WebSystem_TryLogOn", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_WebSystem_LoginResponse> Crm_WebSystem_TryLogOnAsync(Crm_WebSystem_LoginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_GetDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Activity_GetDetails_Response Crm_Activity_GetDetails(Crm_Activity_GetDetails_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_GetDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Activity_GetDetails_Response> Crm_Activity_GetDetailsAsync(Crm_Activity_GetDetails_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_Associate_Attachment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Activity_Associate_Attachment_Response Crm_Activity_Associate_Attachment(Crm_Activity_Associate_Attachment_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_Associate_Attachment", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Activity_Associate_Attachment_Response> Crm_Activity_Associate_AttachmentAsync(Crm_Activity_Associate_Attachment_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_CustomField_DoReadDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_CustomField_DoReadDetails_Response Crm_CustomField_DoReadDetails(Crm_CustomField_DoReadDetails_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_CustomField_DoReadDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_CustomField_DoReadDetails_Response> Crm_CustomField_DoReadDetailsAsync(Crm_CustomField_DoReadDetails_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Alert_GetAll", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Alert_GetAll_Response Crm_Alert_GetAll(Crm_Alert_GetAll_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Alert_GetAll", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Alert_GetAll_Response> Crm_Alert_GetAllAsync(Crm_Alert_GetAll_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Category_GetCategoryType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Category_GetCategoryType_Response Crm_Category_GetCategoryType(Crm_Category_GetCategoryType_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Category_GetCategoryType", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Category_GetCategoryType_Response> Crm_Category_GetCategoryTypeAsync(Crm_Category_GetCategoryType_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Relationship_DoGetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Relationship_DoGetList_Response Crm_Relationship_DoGetList(Crm_Relationship_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Relationship_DoGetList", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Relationship_DoGetList_Response> Crm_Relationship_DoGetListAsync(Crm_Relationship_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_DoGetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Activity_DoGetList_Response Crm_Activity_DoGetList(Crm_Activity_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Activity_DoGetList", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Activity_DoGetList_Response> Crm_Activity_DoGetListAsync(Crm_Activity_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Address_DoGetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        Crm_Address_DoGetList_Response Crm_Address_DoGetList(Crm_Address_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.Cr.Public/Services/Crm_Address_DoGetList", ReplyAction="*")]
        System.Threading.Tasks.Task<Crm_Address_DoGetList_Response> Crm_Address_DoGetListAsync(Crm_Address_DoGetList_Request Request);
    }
}
