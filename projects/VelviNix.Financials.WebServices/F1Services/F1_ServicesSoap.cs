namespace VelviNix.Financials.WebServices.F1Services {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://MelriLia.com/T1.F1.Public/Services", ConfigurationName="VelviNix.Financials.WebServices.F1Services.F1_ServicesSoap")]
    public interface F1_ServicesSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Address_DoGetAustralianBankAddr" +
            "essList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.Address_DoGetList_Response Address_DoGetAustralianBankAddressList(F1Services.AustralianBankAddress_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Address_DoGetAustralianBankAddr" +
            "essList", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.Address_DoGetList_Response> Address_DoGetAustralianBankAddressListAsync(F1Services.AustralianBankAddress_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Address_DoGetSystemAddressList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.Address_DoGetList_Response Address_DoGetSystemAddressList(F1Services.SystemAddress_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Address_DoGetSystemAddressList", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.Address_DoGetList_Response> Address_DoGetSystemAddressListAsync(F1Services.SystemAddress_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Chart_DoGetDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.Chart_DoGetDetails_Response Chart_DoGetDetails(F1Services.Chart_DoGetDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Chart_DoGetDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.Chart_DoGetDetails_Response> Chart_DoGetDetailsAsync(F1Services.Chart_DoGetDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Chart_DoGetDefaults", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.Chart_DoGetDefaults_Response Chart_DoGetDefaults(F1Services.Chart_DoGetDefaults_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Chart_DoGetDefaults", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.Chart_DoGetDefaults_Response> Chart_DoGetDefaultsAsync(F1Services.Chart_DoGetDefaults_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Chart_DoUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.Chart_DoUpdate_Response Chart_DoUpdate(F1Services.Chart_DoUpdate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Chart_DoUpdate", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.Chart_DoUpdate_Response> Chart_DoUpdateAsync(F1Services.Chart_DoUpdate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Chart_DoDelete", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.Chart_DoDelete_Response Chart_DoDelete(F1Services.Chart_DoDelete_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Chart_DoDelete", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.Chart_DoDelete_Response> Chart_DoDeleteAsync(F1Services.Chart_DoDelete_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ChartAccount_DoGetDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.ChartAccount_DoGetDetails_Response ChartAccount_DoGetDetails(F1Services.ChartAccount_DoGetDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ChartAccount_DoGetDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.ChartAccount_DoGetDetails_Response> ChartAccount_DoGetDetailsAsync(F1Services.ChartAccount_DoGetDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ChartAccount_DoGetDefaults", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.ChartAccount_DoGetDefaults_Response ChartAccount_DoGetDefaults(F1Services.ChartAccount_DoGetDefaults_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ChartAccount_DoGetDefaults", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.ChartAccount_DoGetDefaults_Response> ChartAccount_DoGetDefaultsAsync(F1Services.ChartAccount_DoGetDefaults_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ChartAccount_DoUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.ChartAccount_DoUpdate_Response ChartAccount_DoUpdate(F1Services.ChartAccount_DoUpdate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ChartAccount_DoUpdate", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.ChartAccount_DoUpdate_Response> ChartAccount_DoUpdateAsync(F1Services.ChartAccount_DoUpdate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ChartAccount_DoDelete", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.ChartAccount_DoDelete_Response ChartAccount_DoDelete(F1Services.ChartAccount_DoDelete_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ChartAccount_DoDelete", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.ChartAccount_DoDelete_Response> ChartAccount_DoDeleteAsync(F1Services.ChartAccount_DoDelete_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ChartAccount_DoGetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.ChartAccount_DoGetList_Response ChartAccount_DoGetList(F1Services.ChartAccount_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ChartAccount_DoGetList", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.ChartAccount_DoGetList_Response> ChartAccount_DoGetListAsync(F1Services.ChartAccount_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ChartAccountAddress_DoUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.ChartAccountAddress_DoUpdate_Response ChartAccountAddress_DoUpdate(F1Services.ChartAccountAddress_DoUpdate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ChartAccountAddress_DoUpdate", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.ChartAccountAddress_DoUpdate_Response> ChartAccountAddress_DoUpdateAsync(F1Services.ChartAccountAddress_DoUpdate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ChartAccount_DoValidate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.ChartAccount_DoValidate_Response ChartAccount_DoValidate(F1Services.ChartAccount_DoValidate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ChartAccount_DoValidate", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.ChartAccount_DoValidate_Response> ChartAccount_DoValidateAsync(F1Services.ChartAccount_DoValidate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ChartAccount_DoReadAccountByCompo" +
            "nent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.ChartAccount_DoReadAccountByComponent_Response ChartAccount_DoReadAccountByComponent(F1Services.ChartAccount_DoReadAccountByComponent_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ChartAccount_DoReadAccountByCompo" +
            "nent", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.ChartAccount_DoReadAccountByComponent_Response> ChartAccount_DoReadAccountByComponentAsync(F1Services.ChartAccount_DoReadAccountByComponent_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/DocumentFile_DoInsert", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.DocumentFile_DoInsert_Response DocumentFile_DoInsert(F1Services.DocumentFile_DoInsert_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/DocumentFile_DoInsert", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.DocumentFile_DoInsert_Response> DocumentFile_DoInsertAsync(F1Services.DocumentFile_DoInsert_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/DocumentRegister_DoValidateRefer" +
            "ence", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.DocumentRegister_DoValidateReference_Response DocumentRegister_DoValidateReference(F1Services.DocumentRegister_DoValidateReference_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/DocumentRegister_DoValidateRefer" +
            "ence", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.DocumentRegister_DoValidateReference_Response> DocumentRegister_DoValidateReferenceAsync(F1Services.DocumentRegister_DoValidateReference_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/DocumentRegister_DoValidateRefer" +
            "enceByRegisterLocation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.DocumentRegister_DoValidateReferenceByRegisterLocation_Response DocumentRegister_DoValidateReferenceByRegisterLocation(F1Services.DocumentRegister_DoValidateReferenceByRegisterLocation_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/DocumentRegister_DoValidateRefer" +
            "enceByRegisterLocation", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.DocumentRegister_DoValidateReferenceByRegisterLocation_Response> DocumentRegister_DoValidateReferenceByRegisterLocationAsync(F1Services.DocumentRegister_DoValidateReferenceByRegisterLocation_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/DocumentRegisterItem_DoGetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.DocumentRegisterItem_DoGetList_Response DocumentRegisterItem_DoGetList(F1Services.DocumentRegisterItem_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/DocumentRegisterItem_DoGetList", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.DocumentRegisterItem_DoGetList_Response> DocumentRegisterItem_DoGetListAsync(F1Services.DocumentRegisterItem_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/DocumentRegisterItem_DoGetDetai" +
            "ls", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.DocumentRegisterItem_DoGetDetails_Response DocumentRegisterItem_DoGetDetails(F1Services.DocumentRegisterItem_DoGetDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/DocumentRegisterItem_DoGetDetai" +
            "ls", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.DocumentRegisterItem_DoGetDetails_Response> DocumentRegisterItem_DoGetDetailsAsync(F1Services.DocumentRegisterItem_DoGetDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/SelnType_DoGetDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.SelnType_DoGetDetails_Response SelnType_DoGetDetails(F1Services.SelnType_DoGetDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/SelnType_DoGetDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.SelnType_DoGetDetails_Response> SelnType_DoGetDetailsAsync(F1Services.SelnType_DoGetDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/SelnType_DoGetDefaults", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.SelnType_DoGetDefaults_Response SelnType_DoGetDefaults(F1Services.SelnType_DoGetDefaults_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/SelnType_DoGetDefaults", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.SelnType_DoGetDefaults_Response> SelnType_DoGetDefaultsAsync(F1Services.SelnType_DoGetDefaults_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/SelnType_DoUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.SelnType_DoUpdate_Response SelnType_DoUpdate(F1Services.SelnType_DoUpdate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/SelnType_DoUpdate", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.SelnType_DoUpdate_Response> SelnType_DoUpdateAsync(F1Services.SelnType_DoUpdate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/SelnType_DoDelete", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.SelnType_DoDelete_Response SelnType_DoDelete(F1Services.SelnType_DoDelete_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/SelnType_DoDelete", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.SelnType_DoDelete_Response> SelnType_DoDeleteAsync(F1Services.SelnType_DoDelete_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/SelnType_DoGetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.SelnType_DoGetList_Response SelnType_DoGetList(F1Services.SelnType_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/SelnType_DoGetList", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.SelnType_DoGetList_Response> SelnType_DoGetListAsync(F1Services.SelnType_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/SelnCode_DoGetDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.SelnCode_DoGetDetails_Response SelnCode_DoGetDetails(F1Services.SelnCode_DoGetDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/SelnCode_DoGetDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.SelnCode_DoGetDetails_Response> SelnCode_DoGetDetailsAsync(F1Services.SelnCode_DoGetDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/SelnCode_DoGetDefaults", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.SelnCode_DoGetDefaults_Response SelnCode_DoGetDefaults(F1Services.SelnCode_DoGetDefaults_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/SelnCode_DoGetDefaults", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.SelnCode_DoGetDefaults_Response> SelnCode_DoGetDefaultsAsync(F1Services.SelnCode_DoGetDefaults_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/SelnCode_DoUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.SelnCode_DoUpdate_Response SelnCode_DoUpdate(F1Services.SelnCode_DoUpdate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/SelnCode_DoUpdate", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.SelnCode_DoUpdate_Response> SelnCode_DoUpdateAsync(F1Services.SelnCode_DoUpdate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/SelnCode_DoDelete", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.SelnCode_DoDelete_Response SelnCode_DoDelete(F1Services.SelnCode_DoDelete_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/SelnCode_DoDelete", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.SelnCode_DoDelete_Response> SelnCode_DoDeleteAsync(F1Services.SelnCode_DoDelete_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/SelnCode_DoGetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.SelnCode_DoGetList_Response SelnCode_DoGetList(F1Services.SelnCode_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/SelnCode_DoGetList", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.SelnCode_DoGetList_Response> SelnCode_DoGetListAsync(F1Services.SelnCode_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ItemCode_DoCreate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.ItemCode_DoCreate_Response ItemCode_DoCreate(F1Services.ItemCode_DoCreate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ItemCode_DoCreate", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.ItemCode_DoCreate_Response> ItemCode_DoCreateAsync(F1Services.ItemCode_DoCreate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ItemCode_DoGetDefaults", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.ItemCode_DoGetDefaults_Response ItemCode_DoGetDefaults(F1Services.ItemCode_DoGetDefaults_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ItemCode_DoGetDefaults", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.ItemCode_DoGetDefaults_Response> ItemCode_DoGetDefaultsAsync(F1Services.ItemCode_DoGetDefaults_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ItemCode_DoRead", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.ItemCode_DoRead_Response ItemCode_DoRead(F1Services.ItemCode_DoRead_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ItemCode_DoRead", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.ItemCode_DoRead_Response> ItemCode_DoReadAsync(F1Services.ItemCode_DoRead_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ItemCode_DoDelete", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.ItemCode_DoDelete_Response ItemCode_DoDelete(F1Services.ItemCode_DoDelete_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ItemCode_DoDelete", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.ItemCode_DoDelete_Response> ItemCode_DoDeleteAsync(F1Services.ItemCode_DoDelete_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Ledger_DoGetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.Ledger_DoGetList_Response Ledger_DoGetList(F1Services.Ledger_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Ledger_DoGetList", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.Ledger_DoGetList_Response> Ledger_DoGetListAsync(F1Services.Ledger_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Ledger_DoGetListByProcessingGroup" +
            "", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.Ledger_DoGetListByProcessingGroup_Response Ledger_DoGetListByProcessingGroup(F1Services.Ledger_DoGetListByProcessingGroup_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Ledger_DoGetListByProcessingGroup" +
            "", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.Ledger_DoGetListByProcessingGroup_Response> Ledger_DoGetListByProcessingGroupAsync(F1Services.Ledger_DoGetListByProcessingGroup_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Ledger_DoGetLedgerDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.Ledger_DoGetLedgerDetails_Response Ledger_DoGetLedgerDetails(F1Services.Ledger_DoGetLedgerDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Ledger_DoGetLedgerDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.Ledger_DoGetLedgerDetails_Response> Ledger_DoGetLedgerDetailsAsync(F1Services.Ledger_DoGetLedgerDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoGetDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.LedgerAccount_DoGetDetails_Response LedgerAccount_DoGetDetails(F1Services.LedgerAccount_DoGetDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoGetDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.LedgerAccount_DoGetDetails_Response> LedgerAccount_DoGetDetailsAsync(F1Services.LedgerAccount_DoGetDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoGetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.LedgerAccount_DoGetList_Response LedgerAccount_DoGetList(F1Services.LedgerAccount_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoGetList", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.LedgerAccount_DoGetList_Response> LedgerAccount_DoGetListAsync(F1Services.LedgerAccount_DoGetList_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoValidate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.LedgerAccount_DoValidate_Response LedgerAccount_DoValidate(F1Services.LedgerAccount_DoValidate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoValidate", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.LedgerAccount_DoValidate_Response> LedgerAccount_DoValidateAsync(F1Services.LedgerAccount_DoValidate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoGetTransactions" +
            "", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.LedgerAccount_DoGetTransactions_Response LedgerAccount_DoGetTransactions(F1Services.LedgerAccount_DoGetTransactions_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoGetTransactions" +
            "", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.LedgerAccount_DoGetTransactions_Response> LedgerAccount_DoGetTransactionsAsync(F1Services.LedgerAccount_DoGetTransactions_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoGetTransactions" +
            "WithAddress", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.LedgerAccount_DoGetTransactionsWithAddress_Response LedgerAccount_DoGetTransactionsWithAddress(F1Services.LedgerAccount_DoGetTransactionsWithAddress_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoGetTransactions" +
            "WithAddress", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.LedgerAccount_DoGetTransactionsWithAddress_Response> LedgerAccount_DoGetTransactionsWithAddressAsync(F1Services.LedgerAccount_DoGetTransactionsWithAddress_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoGetTransactions" +
            "WithApplications", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.LedgerAccount_DoGetTransactionsWithApplications_Response LedgerAccount_DoGetTransactionsWithApplications(F1Services.LedgerAccount_DoGetTransactionsWithApplications_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoGetTransactions" +
            "WithApplications", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.LedgerAccount_DoGetTransactionsWithApplications_Response> LedgerAccount_DoGetTransactionsWithApplicationsAsync(F1Services.LedgerAccount_DoGetTransactionsWithApplications_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoGetBalance", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.LedgerAccount_DoGetBalance_Response LedgerAccount_DoGetBalance(F1Services.LedgerAccount_DoGetBalance_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoGetBalance", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.LedgerAccount_DoGetBalance_Response> LedgerAccount_DoGetBalanceAsync(F1Services.LedgerAccount_DoGetBalance_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoGetGeneralLedgerB" +
            "alance", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.LedgerAccount_DoGetGeneralLedgerBalance_Response LedgerAccount_DoGetGeneralLedgerBalance(F1Services.LedgerAccount_DoGetGeneralLedgerBalance_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoGetGeneralLedgerB" +
            "alance", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.LedgerAccount_DoGetGeneralLedgerBalance_Response> LedgerAccount_DoGetGeneralLedgerBalanceAsync(F1Services.LedgerAccount_DoGetGeneralLedgerBalance_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoGetReconstructedD" +
            "ocuments", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.LedgerAccount_DoGetReconstructedDocuments_Response LedgerAccount_DoGetReconstructedDocuments(F1Services.LedgerAccount_DoGetReconstructedDocuments_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoGetReconstructedD" +
            "ocuments", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.LedgerAccount_DoGetReconstructedDocuments_Response> LedgerAccount_DoGetReconstructedDocumentsAsync(F1Services.LedgerAccount_DoGetReconstructedDocuments_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoAutoOpenItemAppl" +
            "ication", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.LedgerAccount_DoAutoOpenItemApplication_Response LedgerAccount_DoAutoOpenItemApplication(F1Services.LedgerAccount_DoAutoOpenItemApplication_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoAutoOpenItemAppl" +
            "ication", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.LedgerAccount_DoAutoOpenItemApplication_Response> LedgerAccount_DoAutoOpenItemApplicationAsync(F1Services.LedgerAccount_DoAutoOpenItemApplication_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoCancelItemApplica" +
            "tion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.LedgerAccount_DoCancelItemApplication_Response LedgerAccount_DoCancelItemApplication(F1Services.LedgerAccount_DoCancelItemApplication_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoCancelItemApplica" +
            "tion", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.LedgerAccount_DoCancelItemApplication_Response> LedgerAccount_DoCancelItemApplicationAsync(F1Services.LedgerAccount_DoCancelItemApplication_Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoUpdateTransactio" +
            "n", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.LedgerAccount_DoUpdateTransaction_Response LedgerAccount_DoUpdateTransaction(F1Services.LedgerAccount_DoUpdateTransaction_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoUpdateTransactio" +
            "n", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.LedgerAccount_DoUpdateTransaction_Response> LedgerAccount_DoUpdateTransactionAsync(F1Services.LedgerAccount_DoUpdateTransaction_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoUpdateTransactio" +
            "nWithAddress", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.LedgerAccount_DoUpdateTransactionWithAddress_Response LedgerAccount_DoUpdateTransactionWithAddress(F1Services.LedgerAccount_DoUpdateTransactionWithAddress_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoUpdateTransactio" +
            "nWithAddress", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.LedgerAccount_DoUpdateTransactionWithAddress_Response> LedgerAccount_DoUpdateTransactionWithAddressAsync(F1Services.LedgerAccount_DoUpdateTransactionWithAddress_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoGetPeriodBalanc" +
            "e", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.LedgerAccount_DoGetPeriodBalance_Response LedgerAccount_DoGetPeriodBalance(F1Services.LedgerAccount_DoGetPeriodBalance_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/LedgerAccount_DoGetPeriodBalanc" +
            "e", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.LedgerAccount_DoGetPeriodBalance_Response> LedgerAccount_DoGetPeriodBalanceAsync(F1Services.LedgerAccount_DoGetPeriodBalance_Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/FundAccount_DoGetFundsAvailable" +
            "", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.FundAccount_DoGetFundsAvailable_Response FundAccount_DoGetFundsAvailable(F1Services.FundAccount_DoGetFundsAvailable_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/FundAccount_DoGetFundsAvailable" +
            "", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.FundAccount_DoGetFundsAvailable_Response> FundAccount_DoGetFundsAvailableAsync(F1Services.FundAccount_DoGetFundsAvailable_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Calendar_DoGetDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.Calendar_DoGetDetails_Response Calendar_DoGetDetails(F1Services.Calendar_DoGetDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Calendar_DoGetDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.Calendar_DoGetDetails_Response> Calendar_DoGetDetailsAsync(F1Services.Calendar_DoGetDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Calendar_DoGetPeriodDetailsByDate" +
            "", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.Calendar_DoGetPeriodDetailsByDate_Response Calendar_DoGetPeriodDetailsByDate(F1Services.Calendar_DoGetPeriodDetailsByDate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Calendar_DoGetPeriodDetailsByDate" +
            "", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.Calendar_DoGetPeriodDetailsByDate_Response> Calendar_DoGetPeriodDetailsByDateAsync(F1Services.Calendar_DoGetPeriodDetailsByDate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Calendar_DoGetPeriodDetailsByPeri" +
            "od", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.Calendar_DoGetPeriodDetailsByPeriod_Response Calendar_DoGetPeriodDetailsByPeriod(F1Services.Calendar_DoGetPeriodDetailsByPeriod_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/Calendar_DoGetPeriodDetailsByPeri" +
            "od", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.Calendar_DoGetPeriodDetailsByPeriod_Response> Calendar_DoGetPeriodDetailsByPeriodAsync(F1Services.Calendar_DoGetPeriodDetailsByPeriod_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ProcessingGroupAccount_DoValidat" +
            "e", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.ProcessingGroupAccount_DoValidate_Response ProcessingGroupAccount_DoValidate(F1Services.ProcessingGroupAccount_DoValidate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ProcessingGroupAccount_DoValidat" +
            "e", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.ProcessingGroupAccount_DoValidate_Response> ProcessingGroupAccount_DoValidateAsync(F1Services.ProcessingGroupAccount_DoValidate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ProcessingGroup_DoGetLedgerName" +
            "", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.ProcessingGroup_DoGetLedgerName_Response ProcessingGroup_DoGetLedgerName(F1Services.ProcessingGroup_DoGetLedgerName_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ProcessingGroup_DoGetLedgerName" +
            "", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.ProcessingGroup_DoGetLedgerName_Response> ProcessingGroup_DoGetLedgerNameAsync(F1Services.ProcessingGroup_DoGetLedgerName_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ProcessingGroup_DoGetProcessingG" +
            "roupDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.ProcessingGroup_DoGetProcessingGroupDetails_Response ProcessingGroup_DoGetProcessingGroupDetails(F1Services.ProcessingGroup_DoGetProcessingGroupDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/ProcessingGroup_DoGetProcessingG" +
            "roupDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.ProcessingGroup_DoGetProcessingGroupDetails_Response> ProcessingGroup_DoGetProcessingGroupDetailsAsync(F1Services.ProcessingGroup_DoGetProcessingGroupDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/WorkSystem_Task_DoCreateFromTemp" +
            "late", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.Task_DoCreateFromTemplate_Response WorkSystem_Task_DoCreateFromTemplate(F1Services.Task_DoCreateFromTemplate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/WorkSystem_Task_DoCreateFromTemp" +
            "late", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.Task_DoCreateFromTemplate_Response> WorkSystem_Task_DoCreateFromTemplateAsync(F1Services.Task_DoCreateFromTemplate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/FinancialDelegation_DoGetDelegati" +
            "onLimit", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.FinancialDelegation_DoGetDelegationLimit_Response FinancialDelegation_DoGetDelegationLimit(F1Services.FinancialDelegation_DoGetDelegationLimit_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/FinancialDelegation_DoGetDelegati" +
            "onLimit", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.FinancialDelegation_DoGetDelegationLimit_Response> FinancialDelegation_DoGetDelegationLimitAsync(F1Services.FinancialDelegation_DoGetDelegationLimit_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/FinancialDelegation_DoGetDetails" +
            "", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.FinancialDelegation_DoGetDetails_Response FinancialDelegation_DoGetDetails(F1Services.FinancialDelegation_DoGetDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/FinancialDelegation_DoGetDetails" +
            "", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.FinancialDelegation_DoGetDetails_Response> FinancialDelegation_DoGetDetailsAsync(F1Services.FinancialDelegation_DoGetDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/FinancialDelegation_DoDelete", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.FinancialDelegation_DoDeleteResponse FinancialDelegation_DoDelete(F1Services.FinancialDelegation_DoDeleteRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/FinancialDelegation_DoDelete", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.FinancialDelegation_DoDeleteResponse> FinancialDelegation_DoDeleteAsync(F1Services.FinancialDelegation_DoDeleteRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/FinancialDelegation_DoCreate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.FinancialDelegation_DoCreateResponse FinancialDelegation_DoCreate(F1Services.FinancialDelegation_DoCreateRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/FinancialDelegation_DoCreate", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.FinancialDelegation_DoCreateResponse> FinancialDelegation_DoCreateAsync(F1Services.FinancialDelegation_DoCreateRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/FinancialDelegation_DoUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.FinancialDelegation_DoUpdateResponse FinancialDelegation_DoUpdate(F1Services.FinancialDelegation_DoUpdateRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/FinancialDelegation_DoUpdate", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.FinancialDelegation_DoUpdateResponse> FinancialDelegation_DoUpdateAsync(F1Services.FinancialDelegation_DoUpdateRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/User_DoGetDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.User_DoGetDetails_Response User_DoGetDetails(F1Services.User_DoGetDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/User_DoGetDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.User_DoGetDetails_Response> User_DoGetDetailsAsync(F1Services.User_DoGetDetails_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/User_DoCreate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.User_DoCreate_Response User_DoCreate(F1Services.User_DoCreate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/User_DoCreate", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.User_DoCreate_Response> User_DoCreateAsync(F1Services.User_DoCreate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/User_DoUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.User_DoUpdate_Response User_DoUpdate(F1Services.User_DoUpdate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/User_DoUpdate", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.User_DoUpdate_Response> User_DoUpdateAsync(F1Services.User_DoUpdate_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/User_DoDisable", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownType(typeof(RequestBase))]
        F1Services.User_DoDisable_Response User_DoDisable(F1Services.User_DoDisable_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://MelriLia.com/T1.F1.Public/Services/User_DoDisable", ReplyAction="*")]
        System.Threading.Tasks.Task<F1Services.User_DoDisable_Response> User_DoDisableAsync(F1Services.User_DoDisable_Request Request);
    }
}
