namespace VelviNix.Financials.WebServices.F1Services {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class F1_ServicesSoapClient : System.ServiceModel.ClientBase<F1_ServicesSoap>, F1_ServicesSoap {
        
        public F1_ServicesSoapClient(EndpointConfiguration endpointConfiguration) : 
                base(F1_ServicesSoapClient.GetBindingForEndpoint(endpointConfiguration), F1_ServicesSoapClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public F1_ServicesSoapClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(F1_ServicesSoapClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        public F1_ServicesSoapClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(F1_ServicesSoapClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public F1_ServicesSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        #region "Address"
        public Address_DoGetList_Response Address_DoGetAustralianBankAddressList(AustralianBankAddress_DoGetList_Request Request) {
            return base.Channel.Address_DoGetAustralianBankAddressList(Request);
        }
        
        public System.Threading.Tasks.Task<Address_DoGetList_Response> Address_DoGetAustralianBankAddressListAsync(AustralianBankAddress_DoGetList_Request Request) {
            return base.Channel.Address_DoGetAustralianBankAddressListAsync(Request);
        }
        
        public Address_DoGetList_Response Address_DoGetSystemAddressList(SystemAddress_DoGetList_Request Request) {
            return base.Channel.Address_DoGetSystemAddressList(Request);
        }
        
        public System.Threading.Tasks.Task<Address_DoGetList_Response> Address_DoGetSystemAddressListAsync(SystemAddress_DoGetList_Request Request) {
            return base.Channel.Address_DoGetSystemAddressListAsync(Request);
        }
        #endregion "Address"

        #region "Chart"
        public Chart_DoGetDetails_Response Chart_DoGetDetails(Chart_DoGetDetails_Request Request) {
            return base.Channel.Chart_DoGetDetails(Request);
        }
        
        public System.Threading.Tasks.Task<Chart_DoGetDetails_Response> Chart_DoGetDetailsAsync(Chart_DoGetDetails_Request Request) {
            return base.Channel.Chart_DoGetDetailsAsync(Request);
        }
        
        public Chart_DoGetDefaults_Response Chart_DoGetDefaults(Chart_DoGetDefaults_Request Request) {
            return base.Channel.Chart_DoGetDefaults(Request);
        }
        
        public System.Threading.Tasks.Task<Chart_DoGetDefaults_Response> Chart_DoGetDefaultsAsync(Chart_DoGetDefaults_Request Request) {
            return base.Channel.Chart_DoGetDefaultsAsync(Request);
        }
        
        public Chart_DoUpdate_Response Chart_DoUpdate(Chart_DoUpdate_Request Request) {
            return base.Channel.Chart_DoUpdate(Request);
        }
        
        public System.Threading.Tasks.Task<Chart_DoUpdate_Response> Chart_DoUpdateAsync(Chart_DoUpdate_Request Request) {
            return base.Channel.Chart_DoUpdateAsync(Request);
        }
        
        public Chart_DoDelete_Response Chart_DoDelete(Chart_DoDelete_Request Request) {
            return base.Channel.Chart_DoDelete(Request);
        }
        
        public System.Threading.Tasks.Task<Chart_DoDelete_Response> Chart_DoDeleteAsync(Chart_DoDelete_Request Request) {
            return base.Channel.Chart_DoDeleteAsync(Request);
        }
        #endregion "Chart"

        #region "ChartAccount"
        public ChartAccount_DoGetDetails_Response ChartAccount_DoGetDetails(ChartAccount_DoGetDetails_Request Request) {
            return base.Channel.ChartAccount_DoGetDetails(Request);
        }
        
        public System.Threading.Tasks.Task<ChartAccount_DoGetDetails_Response> ChartAccount_DoGetDetailsAsync(ChartAccount_DoGetDetails_Request Request) {
            return base.Channel.ChartAccount_DoGetDetailsAsync(Request);
        }

        public ChartAccount_DoGetDefaults_Response ChartAccount_DoGetDefaults(ChartAccount_DoGetDefaults_Request Request) {
            return base.Channel.ChartAccount_DoGetDefaults(Request);
        }
        
        public System.Threading.Tasks.Task<ChartAccount_DoGetDefaults_Response> ChartAccount_DoGetDefaultsAsync(ChartAccount_DoGetDefaults_Request Request) {
            return base.Channel.ChartAccount_DoGetDefaultsAsync(Request);
        }
        
        public ChartAccount_DoUpdate_Response ChartAccount_DoUpdate(ChartAccount_DoUpdate_Request Request) {
            return base.Channel.ChartAccount_DoUpdate(Request);
        }
        
        public System.Threading.Tasks.Task<ChartAccount_DoUpdate_Response> ChartAccount_DoUpdateAsync(ChartAccount_DoUpdate_Request Request) {
            return base.Channel.ChartAccount_DoUpdateAsync(Request);
        }
        
        public ChartAccount_DoDelete_Response ChartAccount_DoDelete(ChartAccount_DoDelete_Request Request) {
            return base.Channel.ChartAccount_DoDelete(Request);
        }
        
        public System.Threading.Tasks.Task<ChartAccount_DoDelete_Response> ChartAccount_DoDeleteAsync(ChartAccount_DoDelete_Request Request) {
            return base.Channel.ChartAccount_DoDeleteAsync(Request);
        }
        
        public ChartAccount_DoGetList_Response ChartAccount_DoGetList(ChartAccount_DoGetList_Request Request) {
            return base.Channel.ChartAccount_DoGetList(Request);
        }
        
        public System.Threading.Tasks.Task<ChartAccount_DoGetList_Response> ChartAccount_DoGetListAsync(ChartAccount_DoGetList_Request Request) {
            return base.Channel.ChartAccount_DoGetListAsync(Request);
        }
        
        public ChartAccountAddress_DoUpdate_Response ChartAccountAddress_DoUpdate(ChartAccountAddress_DoUpdate_Request Request) {
            return base.Channel.ChartAccountAddress_DoUpdate(Request);
        }
        
        public System.Threading.Tasks.Task<ChartAccountAddress_DoUpdate_Response> ChartAccountAddress_DoUpdateAsync(ChartAccountAddress_DoUpdate_Request Request) {
            return base.Channel.ChartAccountAddress_DoUpdateAsync(Request);
        }
        
        public ChartAccount_DoValidate_Response ChartAccount_DoValidate(ChartAccount_DoValidate_Request Request) {
            return base.Channel.ChartAccount_DoValidate(Request);
        }
        
        public System.Threading.Tasks.Task<ChartAccount_DoValidate_Response> ChartAccount_DoValidateAsync(ChartAccount_DoValidate_Request Request) {
            return base.Channel.ChartAccount_DoValidateAsync(Request);
        }
        
        public ChartAccount_DoReadAccountByComponent_Response ChartAccount_DoReadAccountByComponent(ChartAccount_DoReadAccountByComponent_Request Request) {
            return base.Channel.ChartAccount_DoReadAccountByComponent(Request);
        }
        
        public System.Threading.Tasks.Task<ChartAccount_DoReadAccountByComponent_Response> ChartAccount_DoReadAccountByComponentAsync(ChartAccount_DoReadAccountByComponent_Request Request) {
            return base.Channel.ChartAccount_DoReadAccountByComponentAsync(Request);
        }
        #endregion "ChartAccount"

        #region "DocumentFile"
        public DocumentFile_DoInsert_Response DocumentFile_DoInsert(DocumentFile_DoInsert_Request Request) {
            return base.Channel.DocumentFile_DoInsert(Request);
        }
        
        public System.Threading.Tasks.Task<DocumentFile_DoInsert_Response> DocumentFile_DoInsertAsync(DocumentFile_DoInsert_Request Request) {
            return base.Channel.DocumentFile_DoInsertAsync(Request);
        }
        #endregion "DocumentFile"

        #region "DocumentRegister"
        public DocumentRegister_DoValidateReference_Response DocumentRegister_DoValidateReference(DocumentRegister_DoValidateReference_Request Request) {
            return base.Channel.DocumentRegister_DoValidateReference(Request);
        }
        
        public System.Threading.Tasks.Task<DocumentRegister_DoValidateReference_Response> DocumentRegister_DoValidateReferenceAsync(DocumentRegister_DoValidateReference_Request Request) {
            return base.Channel.DocumentRegister_DoValidateReferenceAsync(Request);
        }
        
        public DocumentRegister_DoValidateReferenceByRegisterLocation_Response DocumentRegister_DoValidateReferenceByRegisterLocation(DocumentRegister_DoValidateReferenceByRegisterLocation_Request Request) {
            return base.Channel.DocumentRegister_DoValidateReferenceByRegisterLocation(Request);
        }
        
        public System.Threading.Tasks.Task<DocumentRegister_DoValidateReferenceByRegisterLocation_Response> DocumentRegister_DoValidateReferenceByRegisterLocationAsync(DocumentRegister_DoValidateReferenceByRegisterLocation_Request Request) {
            return base.Channel.DocumentRegister_DoValidateReferenceByRegisterLocationAsync(Request);
        }

        public DocumentRegisterItem_DoGetList_Response DocumentRegisterItem_DoGetList(DocumentRegisterItem_DoGetList_Request Request) {
            return base.Channel.DocumentRegisterItem_DoGetList(Request);
        }
        
        public System.Threading.Tasks.Task<DocumentRegisterItem_DoGetList_Response> DocumentRegisterItem_DoGetListAsync(DocumentRegisterItem_DoGetList_Request Request) {
            return base.Channel.DocumentRegisterItem_DoGetListAsync(Request);
        }
        
        public DocumentRegisterItem_DoGetDetails_Response DocumentRegisterItem_DoGetDetails(DocumentRegisterItem_DoGetDetails_Request Request) {
            return base.Channel.DocumentRegisterItem_DoGetDetails(Request);
        }
        
        public System.Threading.Tasks.Task<DocumentRegisterItem_DoGetDetails_Response> DocumentRegisterItem_DoGetDetailsAsync(DocumentRegisterItem_DoGetDetails_Request Request) {
            return base.Channel.DocumentRegisterItem_DoGetDetailsAsync(Request);
        }
        #endregion "DocumentRegister"

        #region "GeneralLedger"

        #region "SelnType"
        public SelnType_DoGetDetails_Response SelnType_DoGetDetails(SelnType_DoGetDetails_Request Request) {
            return base.Channel.SelnType_DoGetDetails(Request);
        }
        
        public System.Threading.Tasks.Task<SelnType_DoGetDetails_Response> SelnType_DoGetDetailsAsync(SelnType_DoGetDetails_Request Request) {
            return base.Channel.SelnType_DoGetDetailsAsync(Request);
        }
        
        public SelnType_DoGetDefaults_Response SelnType_DoGetDefaults(SelnType_DoGetDefaults_Request Request) {
            return base.Channel.SelnType_DoGetDefaults(Request);
        }
        
        public System.Threading.Tasks.Task<SelnType_DoGetDefaults_Response> SelnType_DoGetDefaultsAsync(SelnType_DoGetDefaults_Request Request) {
            return base.Channel.SelnType_DoGetDefaultsAsync(Request);
        }
        
        public SelnType_DoUpdate_Response SelnType_DoUpdate(SelnType_DoUpdate_Request Request) {
            return base.Channel.SelnType_DoUpdate(Request);
        }
        
        public System.Threading.Tasks.Task<SelnType_DoUpdate_Response> SelnType_DoUpdateAsync(SelnType_DoUpdate_Request Request) {
            return base.Channel.SelnType_DoUpdateAsync(Request);
        }

        public SelnType_DoDelete_Response SelnType_DoDelete(SelnType_DoDelete_Request Request) {
            return base.Channel.SelnType_DoDelete(Request);
        }
        
        public System.Threading.Tasks.Task<SelnType_DoDelete_Response> SelnType_DoDeleteAsync(SelnType_DoDelete_Request Request) {
            return base.Channel.SelnType_DoDeleteAsync(Request);
        }
        
        public SelnType_DoGetList_Response SelnType_DoGetList(SelnType_DoGetList_Request Request) {
            return base.Channel.SelnType_DoGetList(Request);
        }
        
        public System.Threading.Tasks.Task<SelnType_DoGetList_Response> SelnType_DoGetListAsync(SelnType_DoGetList_Request Request) {
            return base.Channel.SelnType_DoGetListAsync(Request);
        }
        #endregion "SelnType"

        #region "SelnCode"
        public SelnCode_DoGetDetails_Response SelnCode_DoGetDetails(SelnCode_DoGetDetails_Request Request) {
            return base.Channel.SelnCode_DoGetDetails(Request);
        }
        
        public System.Threading.Tasks.Task<SelnCode_DoGetDetails_Response> SelnCode_DoGetDetailsAsync(SelnCode_DoGetDetails_Request Request) {
            return base.Channel.SelnCode_DoGetDetailsAsync(Request);
        }
        
        public SelnCode_DoGetDefaults_Response SelnCode_DoGetDefaults(SelnCode_DoGetDefaults_Request Request) {
            return base.Channel.SelnCode_DoGetDefaults(Request);
        }
        
        public System.Threading.Tasks.Task<SelnCode_DoGetDefaults_Response> SelnCode_DoGetDefaultsAsync(SelnCode_DoGetDefaults_Request Request) {
            return base.Channel.SelnCode_DoGetDefaultsAsync(Request);
        }
        
        public SelnCode_DoUpdate_Response SelnCode_DoUpdate(SelnCode_DoUpdate_Request Request) {
            return base.Channel.SelnCode_DoUpdate(Request);
        }
        
        public System.Threading.Tasks.Task<SelnCode_DoUpdate_Response> SelnCode_DoUpdateAsync(SelnCode_DoUpdate_Request Request) {
            return base.Channel.SelnCode_DoUpdateAsync(Request);
        }
        
        public SelnCode_DoDelete_Response SelnCode_DoDelete(SelnCode_DoDelete_Request Request) {
            return base.Channel.SelnCode_DoDelete(Request);
        }
        
        public System.Threading.Tasks.Task<SelnCode_DoDelete_Response> SelnCode_DoDeleteAsync(SelnCode_DoDelete_Request Request) {
            return base.Channel.SelnCode_DoDeleteAsync(Request);
        }
        
        public SelnCode_DoGetList_Response SelnCode_DoGetList(SelnCode_DoGetList_Request Request) {
            return base.Channel.SelnCode_DoGetList(Request);
        }
        
        public System.Threading.Tasks.Task<SelnCode_DoGetList_Response> SelnCode_DoGetListAsync(SelnCode_DoGetList_Request Request) {
            return base.Channel.SelnCode_DoGetListAsync(Request);
        }
        #endregion "SelnCode"

        #region "ItemCode"
        public ItemCode_DoCreate_Response ItemCode_DoCreate(ItemCode_DoCreate_Request Request) {
            return base.Channel.ItemCode_DoCreate(Request);
        }
        
        public System.Threading.Tasks.Task<ItemCode_DoCreate_Response> ItemCode_DoCreateAsync(ItemCode_DoCreate_Request Request) {
            return base.Channel.ItemCode_DoCreateAsync(Request);
        }
        
        public ItemCode_DoGetDefaults_Response ItemCode_DoGetDefaults(ItemCode_DoGetDefaults_Request Request) {
            return base.Channel.ItemCode_DoGetDefaults(Request);
        }
        
        public System.Threading.Tasks.Task<ItemCode_DoGetDefaults_Response> ItemCode_DoGetDefaultsAsync(ItemCode_DoGetDefaults_Request Request) {
            return base.Channel.ItemCode_DoGetDefaultsAsync(Request);
        }
        
        public ItemCode_DoRead_Response ItemCode_DoRead(ItemCode_DoRead_Request Request) {
            return base.Channel.ItemCode_DoRead(Request);
        }
        
        public System.Threading.Tasks.Task<ItemCode_DoRead_Response> ItemCode_DoReadAsync(ItemCode_DoRead_Request Request) {
            return base.Channel.ItemCode_DoReadAsync(Request);
        }
        
        public ItemCode_DoDelete_Response ItemCode_DoDelete(ItemCode_DoDelete_Request Request) {
            return base.Channel.ItemCode_DoDelete(Request);
        }
        
        public System.Threading.Tasks.Task<ItemCode_DoDelete_Response> ItemCode_DoDeleteAsync(ItemCode_DoDelete_Request Request) {
            return base.Channel.ItemCode_DoDeleteAsync(Request);
        }
        #endregion "ItemCode"

        #region "Ledger"
        public Ledger_DoGetList_Response Ledger_DoGetList(Ledger_DoGetList_Request Request) {
            return base.Channel.Ledger_DoGetList(Request);
        }
        
        public System.Threading.Tasks.Task<Ledger_DoGetList_Response> Ledger_DoGetListAsync(Ledger_DoGetList_Request Request) {
            return base.Channel.Ledger_DoGetListAsync(Request);
        }
        
        public Ledger_DoGetListByProcessingGroup_Response Ledger_DoGetListByProcessingGroup(Ledger_DoGetListByProcessingGroup_Request Request) {
            return base.Channel.Ledger_DoGetListByProcessingGroup(Request);
        }
        
        public System.Threading.Tasks.Task<Ledger_DoGetListByProcessingGroup_Response> Ledger_DoGetListByProcessingGroupAsync(Ledger_DoGetListByProcessingGroup_Request Request) {
            return base.Channel.Ledger_DoGetListByProcessingGroupAsync(Request);
        }
        
        public Ledger_DoGetLedgerDetails_Response Ledger_DoGetLedgerDetails(Ledger_DoGetLedgerDetails_Request Request) {
            return base.Channel.Ledger_DoGetLedgerDetails(Request);
        }
        
        public System.Threading.Tasks.Task<Ledger_DoGetLedgerDetails_Response> Ledger_DoGetLedgerDetailsAsync(Ledger_DoGetLedgerDetails_Request Request) {
            return base.Channel.Ledger_DoGetLedgerDetailsAsync(Request);
        }
        #endregion "Ledger"

        #region "LedgerAccount"
        public LedgerAccount_DoGetDetails_Response LedgerAccount_DoGetDetails(LedgerAccount_DoGetDetails_Request Request) {
            return base.Channel.LedgerAccount_DoGetDetails(Request);
        }
        
        public System.Threading.Tasks.Task<LedgerAccount_DoGetDetails_Response> LedgerAccount_DoGetDetailsAsync(LedgerAccount_DoGetDetails_Request Request) {
            return base.Channel.LedgerAccount_DoGetDetailsAsync(Request);
        }
        
        public LedgerAccount_DoGetList_Response LedgerAccount_DoGetList(LedgerAccount_DoGetList_Request Request) {
            return base.Channel.LedgerAccount_DoGetList(Request);
        }
        
        public System.Threading.Tasks.Task<LedgerAccount_DoGetList_Response> LedgerAccount_DoGetListAsync(LedgerAccount_DoGetList_Request Request) {
            return base.Channel.LedgerAccount_DoGetListAsync(Request);
        }
        
        public LedgerAccount_DoValidate_Response LedgerAccount_DoValidate(LedgerAccount_DoValidate_Request Request) {
            return base.Channel.LedgerAccount_DoValidate(Request);
        }
        
        public System.Threading.Tasks.Task<LedgerAccount_DoValidate_Response> LedgerAccount_DoValidateAsync(LedgerAccount_DoValidate_Request Request) {
            return base.Channel.LedgerAccount_DoValidateAsync(Request);
        }
        
        public LedgerAccount_DoGetTransactions_Response LedgerAccount_DoGetTransactions(LedgerAccount_DoGetTransactions_Request Request) {
            return base.Channel.LedgerAccount_DoGetTransactions(Request);
        }
        
        public System.Threading.Tasks.Task<LedgerAccount_DoGetTransactions_Response> LedgerAccount_DoGetTransactionsAsync(LedgerAccount_DoGetTransactions_Request Request) {
            return base.Channel.LedgerAccount_DoGetTransactionsAsync(Request);
        }
        
        public LedgerAccount_DoGetTransactionsWithAddress_Response LedgerAccount_DoGetTransactionsWithAddress(LedgerAccount_DoGetTransactionsWithAddress_Request Request) {
            return base.Channel.LedgerAccount_DoGetTransactionsWithAddress(Request);
        }
        
        public System.Threading.Tasks.Task<LedgerAccount_DoGetTransactionsWithAddress_Response> LedgerAccount_DoGetTransactionsWithAddressAsync(LedgerAccount_DoGetTransactionsWithAddress_Request Request) {
            return base.Channel.LedgerAccount_DoGetTransactionsWithAddressAsync(Request);
        }
        
        public LedgerAccount_DoGetTransactionsWithApplications_Response LedgerAccount_DoGetTransactionsWithApplications(LedgerAccount_DoGetTransactionsWithApplications_Request request) {
            return base.Channel.LedgerAccount_DoGetTransactionsWithApplications(request);
        }
        
        public System.Threading.Tasks.Task<LedgerAccount_DoGetTransactionsWithApplications_Response> LedgerAccount_DoGetTransactionsWithApplicationsAsync(LedgerAccount_DoGetTransactionsWithApplications_Request request) {
            return base.Channel.LedgerAccount_DoGetTransactionsWithApplicationsAsync(request);
        }
        
        public LedgerAccount_DoGetBalance_Response LedgerAccount_DoGetBalance(LedgerAccount_DoGetBalance_Request Request) {
            return base.Channel.LedgerAccount_DoGetBalance(Request);
        }
        
        public System.Threading.Tasks.Task<LedgerAccount_DoGetBalance_Response> LedgerAccount_DoGetBalanceAsync(LedgerAccount_DoGetBalance_Request Request) {
            return base.Channel.LedgerAccount_DoGetBalanceAsync(Request);
        }

        public LedgerAccount_DoGetGeneralLedgerBalance_Response LedgerAccount_DoGetGeneralLedgerBalance(LedgerAccount_DoGetGeneralLedgerBalance_Request Request) {
            return base.Channel.LedgerAccount_DoGetGeneralLedgerBalance(Request);
        }
        
        public System.Threading.Tasks.Task<LedgerAccount_DoGetGeneralLedgerBalance_Response> LedgerAccount_DoGetGeneralLedgerBalanceAsync(LedgerAccount_DoGetGeneralLedgerBalance_Request Request) {
            return base.Channel.LedgerAccount_DoGetGeneralLedgerBalanceAsync(Request);
        }
        
        public LedgerAccount_DoGetReconstructedDocuments_Response LedgerAccount_DoGetReconstructedDocuments(LedgerAccount_DoGetReconstructedDocuments_Request Request) {
            return base.Channel.LedgerAccount_DoGetReconstructedDocuments(Request);
        }
        
        public System.Threading.Tasks.Task<LedgerAccount_DoGetReconstructedDocuments_Response> LedgerAccount_DoGetReconstructedDocumentsAsync(LedgerAccount_DoGetReconstructedDocuments_Request Request) {
            return base.Channel.LedgerAccount_DoGetReconstructedDocumentsAsync(Request);
        }
        
        public LedgerAccount_DoAutoOpenItemApplication_Response LedgerAccount_DoAutoOpenItemApplication(LedgerAccount_DoAutoOpenItemApplication_Request request) {
            return base.Channel.LedgerAccount_DoAutoOpenItemApplication(request);
        }
        
        public System.Threading.Tasks.Task<LedgerAccount_DoAutoOpenItemApplication_Response> LedgerAccount_DoAutoOpenItemApplicationAsync(LedgerAccount_DoAutoOpenItemApplication_Request request) {
            return base.Channel.LedgerAccount_DoAutoOpenItemApplicationAsync(request);
        }
        
        public LedgerAccount_DoCancelItemApplication_Response LedgerAccount_DoCancelItemApplication(LedgerAccount_DoCancelItemApplication_Request request) {
            return base.Channel.LedgerAccount_DoCancelItemApplication(request);
        }
        
        public System.Threading.Tasks.Task<LedgerAccount_DoCancelItemApplication_Response> LedgerAccount_DoCancelItemApplicationAsync(LedgerAccount_DoCancelItemApplication_Request request) {
            return base.Channel.LedgerAccount_DoCancelItemApplicationAsync(request);
        }
        
        public LedgerAccount_DoUpdateTransaction_Response LedgerAccount_DoUpdateTransaction(LedgerAccount_DoUpdateTransaction_Request request) {
            return base.Channel.LedgerAccount_DoUpdateTransaction(request);
        }
        
        public System.Threading.Tasks.Task<LedgerAccount_DoUpdateTransaction_Response> LedgerAccount_DoUpdateTransactionAsync(LedgerAccount_DoUpdateTransaction_Request request) {
            return base.Channel.LedgerAccount_DoUpdateTransactionAsync(request);
        }
        
        public LedgerAccount_DoUpdateTransactionWithAddress_Response LedgerAccount_DoUpdateTransactionWithAddress(LedgerAccount_DoUpdateTransactionWithAddress_Request request) {
            return base.Channel.LedgerAccount_DoUpdateTransactionWithAddress(request);
        }
        
        public System.Threading.Tasks.Task<LedgerAccount_DoUpdateTransactionWithAddress_Response> LedgerAccount_DoUpdateTransactionWithAddressAsync(LedgerAccount_DoUpdateTransactionWithAddress_Request request) {
            return base.Channel.LedgerAccount_DoUpdateTransactionWithAddressAsync(request);
        }
        
        public LedgerAccount_DoGetPeriodBalance_Response LedgerAccount_DoGetPeriodBalance(LedgerAccount_DoGetPeriodBalance_Request request) {
            return base.Channel.LedgerAccount_DoGetPeriodBalance(request);
        }
        
        public System.Threading.Tasks.Task<LedgerAccount_DoGetPeriodBalance_Response> LedgerAccount_DoGetPeriodBalanceAsync(LedgerAccount_DoGetPeriodBalance_Request request) {
            return base.Channel.LedgerAccount_DoGetPeriodBalanceAsync(request);
        }
        #endregion "LedgerAccount"

        #region "FundAccount"
        public FundAccount_DoGetFundsAvailable_Response FundAccount_DoGetFundsAvailable(FundAccount_DoGetFundsAvailable_Request Request) {
            return base.Channel.FundAccount_DoGetFundsAvailable(Request);
        }
        
        public System.Threading.Tasks.Task<FundAccount_DoGetFundsAvailable_Response> FundAccount_DoGetFundsAvailableAsync(FundAccount_DoGetFundsAvailable_Request Request) {
            return base.Channel.FundAccount_DoGetFundsAvailableAsync(Request);
        }
        #endregion "FundAccount"

        #region "Calendar"
        public Calendar_DoGetDetails_Response Calendar_DoGetDetails(Calendar_DoGetDetails_Request Request) {
            return base.Channel.Calendar_DoGetDetails(Request);
        }
        
        public System.Threading.Tasks.Task<Calendar_DoGetDetails_Response> Calendar_DoGetDetailsAsync(Calendar_DoGetDetails_Request Request) {
            return base.Channel.Calendar_DoGetDetailsAsync(Request);
        }
        
        public Calendar_DoGetPeriodDetailsByDate_Response Calendar_DoGetPeriodDetailsByDate(Calendar_DoGetPeriodDetailsByDate_Request Request) {
            return base.Channel.Calendar_DoGetPeriodDetailsByDate(Request);
        }
        
        public System.Threading.Tasks.Task<Calendar_DoGetPeriodDetailsByDate_Response> Calendar_DoGetPeriodDetailsByDateAsync(Calendar_DoGetPeriodDetailsByDate_Request Request) {
            return base.Channel.Calendar_DoGetPeriodDetailsByDateAsync(Request);
        }
        
        public Calendar_DoGetPeriodDetailsByPeriod_Response Calendar_DoGetPeriodDetailsByPeriod(Calendar_DoGetPeriodDetailsByPeriod_Request Request) {
            return base.Channel.Calendar_DoGetPeriodDetailsByPeriod(Request);
        }
        
        public System.Threading.Tasks.Task<Calendar_DoGetPeriodDetailsByPeriod_Response> Calendar_DoGetPeriodDetailsByPeriodAsync(Calendar_DoGetPeriodDetailsByPeriod_Request Request) {
            return base.Channel.Calendar_DoGetPeriodDetailsByPeriodAsync(Request);
        }
        #endregion "Calendar"

        #region "ProcessingGroup"
        public ProcessingGroupAccount_DoValidate_Response ProcessingGroupAccount_DoValidate(ProcessingGroupAccount_DoValidate_Request Request) {
            return base.Channel.ProcessingGroupAccount_DoValidate(Request);
        }
        
        public System.Threading.Tasks.Task<ProcessingGroupAccount_DoValidate_Response> ProcessingGroupAccount_DoValidateAsync(ProcessingGroupAccount_DoValidate_Request Request) {
            return base.Channel.ProcessingGroupAccount_DoValidateAsync(Request);
        }
        
        public ProcessingGroup_DoGetLedgerName_Response ProcessingGroup_DoGetLedgerName(ProcessingGroup_DoGetLedgerName_Request Request) {
            return base.Channel.ProcessingGroup_DoGetLedgerName(Request);
        }
        
        public System.Threading.Tasks.Task<ProcessingGroup_DoGetLedgerName_Response> ProcessingGroup_DoGetLedgerNameAsync(ProcessingGroup_DoGetLedgerName_Request Request) {
            return base.Channel.ProcessingGroup_DoGetLedgerNameAsync(Request);
        }
        
        public ProcessingGroup_DoGetProcessingGroupDetails_Response ProcessingGroup_DoGetProcessingGroupDetails(ProcessingGroup_DoGetProcessingGroupDetails_Request Request) {
            return base.Channel.ProcessingGroup_DoGetProcessingGroupDetails(Request);
        }
        
        public System.Threading.Tasks.Task<ProcessingGroup_DoGetProcessingGroupDetails_Response> ProcessingGroup_DoGetProcessingGroupDetailsAsync(ProcessingGroup_DoGetProcessingGroupDetails_Request Request) {
            return base.Channel.ProcessingGroup_DoGetProcessingGroupDetailsAsync(Request);
        }
        #endregion "ProcessingGroup"

        #region "FinancialDelegation"

        public Task_DoCreateFromTemplate_Response WorkSystem_Task_DoCreateFromTemplate(Task_DoCreateFromTemplate_Request Request)
        {
            return base.Channel.WorkSystem_Task_DoCreateFromTemplate(Request);
        }

        public System.Threading.Tasks.Task<Task_DoCreateFromTemplate_Response> WorkSystem_Task_DoCreateFromTemplateAsync(Task_DoCreateFromTemplate_Request Request)
        {
            return base.Channel.WorkSystem_Task_DoCreateFromTemplateAsync(Request);
        }

        public FinancialDelegation_DoGetDelegationLimit_Response FinancialDelegation_DoGetDelegationLimit(FinancialDelegation_DoGetDelegationLimit_Request Request) {
            return base.Channel.FinancialDelegation_DoGetDelegationLimit(Request);
        }
        
        public System.Threading.Tasks.Task<FinancialDelegation_DoGetDelegationLimit_Response> FinancialDelegation_DoGetDelegationLimitAsync(FinancialDelegation_DoGetDelegationLimit_Request Request) {
            return base.Channel.FinancialDelegation_DoGetDelegationLimitAsync(Request);
        }
        
        public FinancialDelegation_DoGetDetails_Response FinancialDelegation_DoGetDetails(FinancialDelegation_DoGetDetails_Request Request) {
            return base.Channel.FinancialDelegation_DoGetDetails(Request);
        }
        
        public System.Threading.Tasks.Task<FinancialDelegation_DoGetDetails_Response> FinancialDelegation_DoGetDetailsAsync(FinancialDelegation_DoGetDetails_Request Request) {
            return base.Channel.FinancialDelegation_DoGetDetailsAsync(Request);
        }
        
        public FinancialDelegation_DoDeleteResponse FinancialDelegation_DoDelete(FinancialDelegation_DoDeleteRequest Request) {
            return base.Channel.FinancialDelegation_DoDelete(Request);
        }
        
        public System.Threading.Tasks.Task<FinancialDelegation_DoDeleteResponse> FinancialDelegation_DoDeleteAsync(FinancialDelegation_DoDeleteRequest Request) {
            return base.Channel.FinancialDelegation_DoDeleteAsync(Request);
        }
        
        public FinancialDelegation_DoCreateResponse FinancialDelegation_DoCreate(FinancialDelegation_DoCreateRequest Request) {
            return base.Channel.FinancialDelegation_DoCreate(Request);
        }
        
        public System.Threading.Tasks.Task<FinancialDelegation_DoCreateResponse> FinancialDelegation_DoCreateAsync(FinancialDelegation_DoCreateRequest Request) {
            return base.Channel.FinancialDelegation_DoCreateAsync(Request);
        }
        
        public FinancialDelegation_DoUpdateResponse FinancialDelegation_DoUpdate(FinancialDelegation_DoUpdateRequest Request) {
            return base.Channel.FinancialDelegation_DoUpdate(Request);
        }
        
        public System.Threading.Tasks.Task<FinancialDelegation_DoUpdateResponse> FinancialDelegation_DoUpdateAsync(FinancialDelegation_DoUpdateRequest Request) {
            return base.Channel.FinancialDelegation_DoUpdateAsync(Request);
        }
        #endregion "FinancialDelegation"

        #region "User"
        public User_DoGetDetails_Response User_DoGetDetails(User_DoGetDetails_Request Request) {
            return base.Channel.User_DoGetDetails(Request);
        }
        
        public System.Threading.Tasks.Task<User_DoGetDetails_Response> User_DoGetDetailsAsync(User_DoGetDetails_Request Request) {
            return base.Channel.User_DoGetDetailsAsync(Request);
        }
        
        public User_DoCreate_Response User_DoCreate(User_DoCreate_Request Request) {
            return base.Channel.User_DoCreate(Request);
        }
        
        public System.Threading.Tasks.Task<User_DoCreate_Response> User_DoCreateAsync(User_DoCreate_Request Request) {
            return base.Channel.User_DoCreateAsync(Request);
        }
        
        public User_DoUpdate_Response User_DoUpdate(User_DoUpdate_Request Request) {
            return base.Channel.User_DoUpdate(Request);
        }
        
        public System.Threading.Tasks.Task<User_DoUpdate_Response> User_DoUpdateAsync(User_DoUpdate_Request Request) {
            return base.Channel.User_DoUpdateAsync(Request);
        }
        
        public User_DoDisable_Response User_DoDisable(User_DoDisable_Request Request) {
            return base.Channel.User_DoDisable(Request);
        }
        
        public System.Threading.Tasks.Task<User_DoDisable_Response> User_DoDisableAsync(User_DoDisable_Request Request) {
            return base.Channel.User_DoDisableAsync(Request);
        }
        #endregion "User"

        #endregion "GeneralLedger"

        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.F1_ServicesSoap)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.F1_ServicesSoap12)) {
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
            if ((endpointConfiguration == EndpointConfiguration.F1_ServicesSoap)) {
                return new System.ServiceModel.EndpointAddress("http://203.0.113.10/FINTEST/App/F1_Services.asmx");
            }
            if ((endpointConfiguration == EndpointConfiguration.F1_ServicesSoap12)) {
                return new System.ServiceModel.EndpointAddress("http://203.0.113.10/FINTEST/App/F1_Services.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            F1_ServicesSoap,
            F1_ServicesSoap12,
        }
    }
}
