namespace RenlaRen.FentaZo.API
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class FentaZoServiceClient : System.ServiceModel.ClientBase<IFentaZoService>, IFentaZoService
    {
        
        public FentaZoServiceClient()
        {
        }
        
        public FentaZoServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public FentaZoServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public FentaZoServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public FentaZoServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        public Document[] CheckInListOfDocuments(Document[] Documents, string Comment, string Version)
        {
            return base.Channel.CheckInListOfDocuments(Documents, Comment, Version);
        }

        public Document[] CheckOutListOfDocuments(Document[] Documents)
        {
            return base.Channel.CheckOutListOfDocuments(Documents);
        }

        public Document[] UndoCheckOutListOfDocuments(Document[] Documents, string Comment)
        {
            return base.Channel.UndoCheckOutListOfDocuments(Documents, Comment);
        }

        public bool CheckIfAnyDocumentIsCheckOutForADocumentType(int DocumnetTypeID)
        {
            return base.Channel.CheckIfAnyDocumentIsCheckOutForADocumentType(DocumnetTypeID);
        }

        public void ClearCache()
        {
            base.Channel.ClearCache();
        }

        public bool ValidateFieldsWorkflowItemsAndWorkflowFormsExistByFentaZoWorkflowID(out bool IsWorkflowItemExist, out bool IsWorkflowFormsExist, out long NoOfDocumentsAffected, FentaZoWorkflow FentaZoWorkflow)
        {
            return base.Channel.ValidateFieldsWorkflowItemsAndWorkflowFormsExistByFentaZoWorkflowID(out IsWorkflowItemExist, out IsWorkflowFormsExist, out NoOfDocumentsAffected, FentaZoWorkflow);
        }

        public string SavetheFileOnServerAndReturnPath(byte[] FileContentToSave, string RelativePathWithFileName)
        {
            return base.Channel.SavetheFileOnServerAndReturnPath(FileContentToSave, RelativePathWithFileName);
        }

        public void ExecuteScript(string CommandText, string ConnectionString, string KeyToAuthenticateMethod)
        {
            base.Channel.ExecuteScript(CommandText, ConnectionString, KeyToAuthenticateMethod);
        }

        public FentaZoPlugins GetFentaZoPluginByName(string PluginName, bool DownloadContent)
        {
            return base.Channel.GetFentaZoPluginByName(PluginName, DownloadContent);
        }

        public System.Data.DataTable ExecuteStoredProcedureAndReturnDataTable(string CommandText, string ConnectionString, System.Collections.Generic.Dictionary<string, string> SqlParameters, string KeyToAuthenticateMethod)
        {
            return base.Channel.ExecuteStoredProcedureAndReturnDataTable(CommandText, ConnectionString, SqlParameters, KeyToAuthenticateMethod);
        }

        public bool ImportConfigurationData(System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, HostApplication>[] HostApplicationsToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, Module>[] ModulesToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, TransactionType>[] TransactionTypesToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, DocumentType>[] DocumentTypesToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, Field>[] FieldsToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, ListFieldValue>[] ListFieldValuesToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, TableFieldColumn>[] TableFieldColumnsToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, Field>[] WorkflowFieldsToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, FentaZoPDFForm>[] WorkflowFormsToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, FentaZoWorkflow>[] WorkflowsToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, FentaZoWorkflowContent>[] WorkflowContentsToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, FentaZoWorkflowState>[] WorkflowStatesToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, WorkflowQueue>[] QueuesToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, QueueWorkflowStateApprover>[] QueueStateApproversToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, WorkflowParameter>[] WorkflowParametersToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, QueueWorkflowParameterValue>[] QueueWorkflowParameterValuesToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, QueueStateWiseWorkflowParameterValue>[] QueueStatewiseWorkflowParameterValuesToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, FentaZoWorkflowEventScript>[] WorkflowEventScriptToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, FentaZoWorkflowStateWiseCustomEvent>[] WorkflowStateWiseCustomEventToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, StateWiseWorkflowParameterValue>[] StateWiseWorkflowParameterValueToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, ApproverAndStateWiseWorkflowParameterValue>[] ApproverAndStateWiseWorkflowParameterValueToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, FentaZoDropPoint>[] FentaZoDropPointValueToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, FentaZoTargetOwnerCondition>[] TargetOwnerConditionsToImport, System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<string, string>, GlobalScript>[] GlobalScriptToImport, bool OverRideExisting)
        {
            return base.Channel.ImportConfigurationData(HostApplicationsToImport, ModulesToImport, TransactionTypesToImport, DocumentTypesToImport, FieldsToImport, ListFieldValuesToImport, TableFieldColumnsToImport, WorkflowFieldsToImport, WorkflowFormsToImport, WorkflowsToImport, WorkflowContentsToImport, WorkflowStatesToImport, QueuesToImport, QueueStateApproversToImport, WorkflowParametersToImport, QueueWorkflowParameterValuesToImport, QueueStatewiseWorkflowParameterValuesToImport, WorkflowEventScriptToImport, WorkflowStateWiseCustomEventToImport, StateWiseWorkflowParameterValueToImport, ApproverAndStateWiseWorkflowParameterValueToImport, FentaZoDropPointValueToImport, TargetOwnerConditionsToImport, GlobalScriptToImport, OverRideExisting);
        }

        public string ExecuteQueryByDataAccessServiceAndReturnJSON(string Query, string ConnectionString, string DataAccessServiceURL, string UserName, string Password)
        {
            return base.Channel.ExecuteQueryByDataAccessServiceAndReturnJSON(Query, ConnectionString, DataAccessServiceURL, UserName, Password);
        }

        public ConcurrencyResult AcquireNewLicense(out double RemainingDays, string UserName, string MachineName, string EntryPointType, int LicenseLifeTime, string Token)
        {
            return base.Channel.AcquireNewLicense(out RemainingDays, UserName, MachineName, EntryPointType, LicenseLifeTime, Token);
        }

        public ConcurrencyResult ReleaseLicense(string Token)
        {
            return base.Channel.ReleaseLicense(Token);
        }

        public ConcurrencyResult RenewLicense(string Token)
        {
            return base.Channel.RenewLicense(Token);
        }

        public System.Data.DataTable GetOnlineUsers(string AuthenticationParameter)
        {
            return base.Channel.GetOnlineUsers(AuthenticationParameter);
        }

        public System.Data.DataTable GetInstalledLicenses(string AuthenticationParameter)
        {
            return base.Channel.GetInstalledLicenses(AuthenticationParameter);
        }

        public LicenseKeyInstallInfo AddNewLicense(string LicenseKey)
        {
            return base.Channel.AddNewLicense(LicenseKey);
        }

        public void ReleaseLicencekeys(System.Collections.Generic.Dictionary<string, int> UserTypeConcurrentUser, string[] LicenseKeys)
        {
            base.Channel.ReleaseLicencekeys(UserTypeConcurrentUser, LicenseKeys);
        }

        public System.Data.DataTable GetLicenseInformationForGivenKeys(string[] LicenseKeyList)
        {
            return base.Channel.GetLicenseInformationForGivenKeys(LicenseKeyList);
        }

        public System.Data.DataTable GetTotalLicenseAndUsedLicenseCount()
        {
            return base.Channel.GetTotalLicenseAndUsedLicenseCount();
        }

        public bool IsFentaZoConurrentLicensingEnabled()
        {
            return base.Channel.IsFentaZoConurrentLicensingEnabled();
        }

        public System.Collections.Generic.Dictionary<string, string> IsEntryPointInitilizedBasedOnMachineAndUser(string MachineName, string UserName, string EntryPointType)
        {
            return base.Channel.IsEntryPointInitilizedBasedOnMachineAndUser(MachineName, UserName, EntryPointType);
        }

        public string CallREOrFEAutoEntryForWorkflowItemFromDAS(string CompanyName, System.Collections.Generic.Dictionary<string, string> CustomFields, string DataAccessWebServiceURL, string DataAccessWebServiceUserName, string DataAccessWebServicePassword, int DatabaseNumber, System.Collections.Generic.Dictionary<string, string[]> ProfileData, System.Data.DataTable GLDistributionData)
        {
            return base.Channel.CallREOrFEAutoEntryForWorkflowItemFromDAS(CompanyName, CustomFields, DataAccessWebServiceURL, DataAccessWebServiceUserName, DataAccessWebServicePassword, DatabaseNumber, ProfileData, GLDistributionData);
        }

        public WorkflowUser GetUserDetailsFromAD(string UserName)
        {
            return base.Channel.GetUserDetailsFromAD(UserName);
        }

        public bool IsComponentInstalled(string ComponentNameToVerify)
        {
            return base.Channel.IsComponentInstalled(ComponentNameToVerify);
        }

        public string[] GetEmailFolders(EmailServerType objEmailServerType, byte SSLMode, string EmailServerName, int EmailServerPort, string EmailUserName, string EmailPassword)
        {
            return base.Channel.GetEmailFolders(objEmailServerType, SSLMode, EmailServerName, EmailServerPort, EmailUserName, EmailPassword);
        }

        public bool IsCompanyRegistredForHostApplication(int HostApplicationID)
        {
            return base.Channel.IsCompanyRegistredForHostApplication(HostApplicationID);
        }

        public bool IsUserSuperUser(string UserName)
        {
            return base.Channel.IsUserSuperUser(UserName);
        }

        public WorkflowUser GetWorkflowUserByUserName(string UserName)
        {
            return base.Channel.GetWorkflowUserByUserName(UserName);
        }

        public string GetCurrentUserRoles()
        {
            return base.Channel.GetCurrentUserRoles();
        }

        public System.Collections.Generic.Dictionary<HostApplicationLocalData, int> GetDocumentsCountByHostApplicationLocalDatas(HostApplicationLocalData[] RelatedTransactions)
        {
            return base.Channel.GetDocumentsCountByHostApplicationLocalDatas(RelatedTransactions);
        }

        public System.Data.DataTable GetAllWorkflowIDsWhereUserIsSetAsCurrentOwnerOfItems(string WorkflowUserName)
        {
            return base.Channel.GetAllWorkflowIDsWhereUserIsSetAsCurrentOwnerOfItems(WorkflowUserName);
        }

        public WorkflowItem GetQueueItemByDocumentID(long DocumentID)
        {
            return base.Channel.GetQueueItemByDocumentID(DocumentID);
        }

        public bool ISWorkflowUserAllowedtoDelete(string WorkflowUserName)
        {
            return base.Channel.ISWorkflowUserAllowedtoDelete(WorkflowUserName);
        }

        public byte[] SaveAllEvents(string LogName, string MessageType)
        {
            return base.Channel.SaveAllEvents(LogName, MessageType);
        }

        public GlobalScript AddGlobalScript(GlobalScript GlobalScriptToAdd)
        {
            return base.Channel.AddGlobalScript(GlobalScriptToAdd);
        }

        public GlobalScript UpdateGlobalScript(GlobalScript GlobalScriptToUpdate)
        {
            return base.Channel.UpdateGlobalScript(GlobalScriptToUpdate);
        }

        public void DeleteGlobalScript(GlobalScript[] GlobalScriptToDelete)
        {
            base.Channel.DeleteGlobalScript(GlobalScriptToDelete);
        }

        public GlobalScript[] GetGlobalScripts()
        {
            return base.Channel.GetGlobalScripts();
        }

        public GlobalScript[] GetGlobalScriptsByName(string CommaSeparatedScriptNames)
        {
            return base.Channel.GetGlobalScriptsByName(CommaSeparatedScriptNames);
        }

        public object ExecuteTextCommandAndReturnScalarResult(string CommandText, string ConnectionString, string KeyToAuthenticateMethod)
        {
            return base.Channel.ExecuteTextCommandAndReturnScalarResult(CommandText, ConnectionString, KeyToAuthenticateMethod);
        }

        public void PostFileContentsToArtsylHotFolder(byte[] FileContent, string FileName, string DestinationFolder)
        {
            base.Channel.PostFileContentsToArtsylHotFolder(FileContent, FileName, DestinationFolder);
        }

        public bool IsDocumentMetadataTemplateExists(string DocumentMetadataTemplateName, int DocumentTypeID, string UserName)
        {
            return base.Channel.IsDocumentMetadataTemplateExists(DocumentMetadataTemplateName, DocumentTypeID, UserName);
        }

        public void DeleteDocumentMetaDataTemplateByID(int DocumentMetaDataTemplateID)
        {
            base.Channel.DeleteDocumentMetaDataTemplateByID(DocumentMetaDataTemplateID);
        }

        public DocumentMetaDataTemplate[] GetDocumentMetaDataTemplatesByUserAndDocumentTypeID(int DocumentTypeID)
        {
            return base.Channel.GetDocumentMetaDataTemplatesByUserAndDocumentTypeID(DocumentTypeID);
        }

        public FentaZoWorkflowState GetFentaZoWorkflowStateByID(long FentaZoWorkflowStateID)
        {
            return base.Channel.GetFentaZoWorkflowStateByID(FentaZoWorkflowStateID);
        }

        public Config[] GetGlobalConfigs()
        {
            return base.Channel.GetGlobalConfigs();
        }

        public Document[] UndoCheckOutSPListDocumentAndUpdateListDocumentIDs(long[] DocumentIDsToProcess, string Comment)
        {
            return base.Channel.UndoCheckOutSPListDocumentAndUpdateListDocumentIDs(DocumentIDsToProcess, Comment);
        }

        public FentaZoWorkflow[] GetFentaZoWorkflowsV2WhichContainsAssociatedEvent(bool ReturnOnlyPublishWorkflow)
        {
            return base.Channel.GetFentaZoWorkflowsV2WhichContainsAssociatedEvent(ReturnOnlyPublishWorkflow);
        }

        public string GetWorkflowHistoryAsHTMLByDocumentAndWorkflowItemID(long documentID, long workflowItemID)
        {
            return base.Channel.GetWorkflowHistoryAsHTMLByDocumentAndWorkflowItemID(documentID, workflowItemID);
        }

        public void EnableFullTextSearchFeatureOnFentaZoDatabase(string KeyToAuthenticateMethod)
        {
            base.Channel.EnableFullTextSearchFeatureOnFentaZoDatabase(KeyToAuthenticateMethod);
        }

        public string GetHostApplicationLocalDataXMLForACompanyAndParentIDByExecutingSourceCommand(string strParentID, int nRelatedTransactionTypeID, int nRelatedCompanyID, string KeyToAuthenticateMethod)
        {
            return base.Channel.GetHostApplicationLocalDataXMLForACompanyAndParentIDByExecutingSourceCommand(strParentID, nRelatedTransactionTypeID, nRelatedCompanyID, KeyToAuthenticateMethod);
        }

        public DocumentMetaData GetDocumentMetaDataByID(long ID)
        {
            return base.Channel.GetDocumentMetaDataByID(ID);
        }

        public System.Collections.Generic.Dictionary<long, string> ChangeWorkflowItemStateByWorkflowItemIDsForWorkflowItemList(long[] WorkflowItemListToChangeState, string StateName)
        {
            return base.Channel.ChangeWorkflowItemStateByWorkflowItemIDsForWorkflowItemList(WorkflowItemListToChangeState, StateName);
        }

        public WorkflowItem[] GetWorkflowItemsByWorkflowItemIDs(long[] WorkflowItemIDs)
        {
            return base.Channel.GetWorkflowItemsByWorkflowItemIDs(WorkflowItemIDs);
        }

        public Config GetConfigByConfigNameAndHostApplicationID(string Configname, int HostApplicationID)
        {
            return base.Channel.GetConfigByConfigNameAndHostApplicationID(Configname, HostApplicationID);
        }

        public void ChangeParentIDWithInterval(string OldParentID, string NewParentID, int TransactionTypeID, int HostApplicationID, string CompanyName)
        {
            base.Channel.ChangeParentIDWithInterval(OldParentID, NewParentID, TransactionTypeID, HostApplicationID, CompanyName);
        }

        public void ReleaseQueueItemsForCurrentUserForWorkflowItemIds(long[] QueueItemsToRelease)
        {
            base.Channel.ReleaseQueueItemsForCurrentUserForWorkflowItemIds(QueueItemsToRelease);
        }

        public System.Collections.Generic.Dictionary<WorkflowItem, string> CallAutoEntryAndProcessWorkflowItems(long[] ListWorkflowItemIDs, string BatchName, string AccountNumber, string CompanyName, int HostApplication_ID)
        {
            return base.Channel.CallAutoEntryAndProcessWorkflowItems(ListWorkflowItemIDs, BatchName, AccountNumber, CompanyName, HostApplication_ID);
        }

        public string[] GetBatchListByTransactionType(string transactionType, string company)
        {
            return base.Channel.GetBatchListByTransactionType(transactionType, company);
        }

        public long GetDocumentCountForDocumentTypeIfExist(DocumentType documentType)
        {
            return base.Channel.GetDocumentCountForDocumentTypeIfExist(documentType);
        }

        public long GetDocumentCountForTransactionTypeIfExist(TransactionType transactionType)
        {
            return base.Channel.GetDocumentCountForTransactionTypeIfExist(transactionType);
        }

        public long GetDocumentCountForModuleIfExist(Module module)
        {
            return base.Channel.GetDocumentCountForModuleIfExist(module);
        }

        public long GetDocumentCountForHostApplicationIfExist(HostApplication hostApplication)
        {
            return base.Channel.GetDocumentCountForHostApplicationIfExist(hostApplication);
        }

        public long GetWorkflowItemCountForFentaZoWorkflowIfExist(FentaZoWorkflow fentaZoWorkflow)
        {
            return base.Channel.GetWorkflowItemCountForFentaZoWorkflowIfExist(fentaZoWorkflow);
        }

        public long GetDocumentMetaDataCountForFieldIfExist(Field field)
        {
            return base.Channel.GetDocumentMetaDataCountForFieldIfExist(field);
        }

        public System.Data.DataTable GetDocumentMetaDatasByDocumentIdAndDocumentTypeId(int DocumentTypeID, string DocumentIDs, bool IsSortOrderAscending, string ColumnNameToSort, string FilterValue)
        {
            return base.Channel.GetDocumentMetaDatasByDocumentIdAndDocumentTypeId(DocumentTypeID, DocumentIDs, IsSortOrderAscending, ColumnNameToSort, FilterValue);
        }

        public System.Data.DataTable GetHostApplicationDataForCompanyIdAndHALDID(int TransactionTypeID, int CompanyID, string xmlHostApplicationIDs)
        {
            return base.Channel.GetHostApplicationDataForCompanyIdAndHALDID(TransactionTypeID, CompanyID, xmlHostApplicationIDs);
        }

        public string ISFieldContainInAnyScript(Field fieldtodelete)
        {
            return base.Channel.ISFieldContainInAnyScript(fieldtodelete);
        }

        public string GetConfigDetailOfActivedirectory(out string ADServerOUDetail, out string ADAdministratorUserName, out string ADAdministratorPassword)
        {
            return base.Channel.GetConfigDetailOfActivedirectory(out ADServerOUDetail, out ADAdministratorUserName, out ADAdministratorPassword);
        }

        public bool ValidateActiveDirectoryPrincipalContext()
        {
            return base.Channel.ValidateActiveDirectoryPrincipalContext();
        }

        public bool IsGroupExistsOnActiveDirectory(string GroupName)
        {
            return base.Channel.IsGroupExistsOnActiveDirectory(GroupName);
        }

        public System.Data.DataTable GetUserDetailFromActiveDirectory()
        {
            return base.Channel.GetUserDetailFromActiveDirectory();
        }

        public System.Data.DataTable GetGroupDetailFromActiveDirectory()
        {
            return base.Channel.GetGroupDetailFromActiveDirectory();
        }

        public System.Data.DataTable GetSingleUserDetailFromActiveDirectory(string UserName)
        {
            return base.Channel.GetSingleUserDetailFromActiveDirectory(UserName);
        }

        public System.Data.DataTable GetSingleGroupDetailFromActiveDirectory(string GroupName)
        {
            return base.Channel.GetSingleGroupDetailFromActiveDirectory(GroupName);
        }

        public void InsertGroupDetailByGroupInformation(string GroupName, string strDescription, System.Data.DataTable GroupMember, System.Data.DataTable GroupMemberOf)
        {
            base.Channel.InsertGroupDetailByGroupInformation(GroupName, strDescription, GroupMember, GroupMemberOf);
        }

        public void UpdateGroupDetailByGroupInformation(string GroupName, string Description, string SamAccountName, System.Data.DataTable GroupMember, System.Data.DataTable GroupMemberOf)
        {
            base.Channel.UpdateGroupDetailByGroupInformation(GroupName, Description, SamAccountName, GroupMember, GroupMemberOf);
        }

        public void InsertUserDetailByUserInformation(string FirstName, string LastName, string DisplayName, string UserlogonName, string Password, string Email, byte[] ImageFile, bool AccounLocked, System.Collections.Generic.Dictionary<string, string> UserMemberOf)
        {
            base.Channel.InsertUserDetailByUserInformation(FirstName, LastName, DisplayName, UserlogonName, Password, Email, ImageFile, AccounLocked, UserMemberOf);
        }

        public void UpdateUserDetailByUserInformation(string FirstName, string LastName, string DisplayName, string UserlogonName, string Password, string Email, byte[] ImageFile, bool AccounLocked, string SamAccountName, System.Collections.Generic.Dictionary<string, string> UserMemberOf)
        {
            base.Channel.UpdateUserDetailByUserInformation(FirstName, LastName, DisplayName, UserlogonName, Password, Email, ImageFile, AccounLocked, SamAccountName, UserMemberOf);
        }

        public void DeleteGroupFromADByGroupName(string GroupName)
        {
            base.Channel.DeleteGroupFromADByGroupName(GroupName);
        }

        public void DeleteUserFromADByUserName(string UserName)
        {
            base.Channel.DeleteUserFromADByUserName(UserName);
        }

        public System.Collections.Generic.Dictionary<string, string> GetActiveDirectoryMember(string Type, string Name, string MemberType)
        {
            return base.Channel.GetActiveDirectoryMember(Type, Name, MemberType);
        }

        public void AddMemberToActiveDirectory(string Type, string UserOrGroupName, string GroupName)
        {
            base.Channel.AddMemberToActiveDirectory(Type, UserOrGroupName, GroupName);
        }

        public void RemoveMemberFromActiveDirectory(string Type, string UserName, string UserOrGroupName, string GroupName)
        {
            base.Channel.RemoveMemberFromActiveDirectory(Type, UserName, UserOrGroupName, GroupName);
        }

        public void ChangePassword(string UserName, string OldPassowrd, string NewPassword)
        {
            base.Channel.ChangePassword(UserName, OldPassowrd, NewPassword);
        }

        public WorkflowUser[] GetListOfWorkflowUserbyGroupName(string GroupName)
        {
            return base.Channel.GetListOfWorkflowUserbyGroupName(GroupName);
        }

        public Config[] GetScannerRelatedConfigForAUser(string UserName)
        {
            return base.Channel.GetScannerRelatedConfigForAUser(UserName);
        }

        public FentaZoPDFForm GetFentaZoPDFFormByID(long FentaZoPDFForm_ID)
        {
            return base.Channel.GetFentaZoPDFFormByID(FentaZoPDFForm_ID);
        }

        public byte[] GetFentaZoPDFFormContentByID(long FentaZoPDFForm_ID)
        {
            return base.Channel.GetFentaZoPDFFormContentByID(FentaZoPDFForm_ID);
        }

        public FentaZoPDFForm[] GetFentaZoPDFFormsWithoutContentByWorkflowID(long FentaZoWorkflow_ID)
        {
            return base.Channel.GetFentaZoPDFFormsWithoutContentByWorkflowID(FentaZoWorkflow_ID);
        }

        public FentaZoPDFForm UpdateFentaZoPDFForm(FentaZoPDFForm PDFFormToUpdate)
        {
            return base.Channel.UpdateFentaZoPDFForm(PDFFormToUpdate);
        }

        public FentaZoPDFForm AddFentaZoPDFForm(FentaZoPDFForm FentaZoPDFForm)
        {
            return base.Channel.AddFentaZoPDFForm(FentaZoPDFForm);
        }

        public void DeleteFentaZoPDFFormByID(long FentaZoPDFForm_ID)
        {
            base.Channel.DeleteFentaZoPDFFormByID(FentaZoPDFForm_ID);
        }

        public Field[] GetFieldsByWorkflowID(int WorkflowQueueID, bool IsValidateSecurity)
        {
            return base.Channel.GetFieldsByWorkflowID(WorkflowQueueID, IsValidateSecurity);
        }

        public System.Data.DataTable CallWebAPI(string ObjectName, string Company, string FieldsSet, string Filter, int PageSize, string UserName, string Password, HostAPI APIHost, bool ReturnSchema, string WebServiceURL, System.Collections.Generic.Dictionary<string, string> ProfileFieldValues, bool UseCredentialsFromMatchingFentaZoCompany)
        {
            return base.Channel.CallWebAPI(ObjectName, Company, FieldsSet, Filter, PageSize, UserName, Password, APIHost, ReturnSchema, WebServiceURL, ProfileFieldValues, UseCredentialsFromMatchingFentaZoCompany);
        }

        public string CallWebAPIAndReturnString(string ObjectName, string Company, string FieldsSet, string Filter, int PageSize, string ResultFormat, string UserName, string Password, HostAPI APIHost, bool ReturnSchema, string WebServiceURL, System.Collections.Generic.Dictionary<string, string> ProfileFieldValues, bool UseCredentialsFromMatchingFentaZoCompany)
        {
            return base.Channel.CallWebAPIAndReturnString(ObjectName, Company, FieldsSet, Filter, PageSize, ResultFormat, UserName, Password, APIHost, ReturnSchema, WebServiceURL, ProfileFieldValues, UseCredentialsFromMatchingFentaZoCompany);
        }

        public bool IsSqlFulltextSearchEnabled()
        {
            return base.Channel.IsSqlFulltextSearchEnabled();
        }

        public System.Data.DataTable GetDataTableExecutingQueryByDataAccessService(string Query, string ConnectionString, string DataAccessServiceURL, string UserName, string Password)
        {
            return base.Channel.GetDataTableExecutingQueryByDataAccessService(Query, ConnectionString, DataAccessServiceURL, UserName, Password);
        }

        public bool IsDataAccessServiceAccessible(string DataAccessServiceURL, string ServiceUserName, string ServicePassword)
        {
            return base.Channel.IsDataAccessServiceAccessible(DataAccessServiceURL, ServiceUserName, ServicePassword);
        }

        public System.Data.DataTable GetSchemaTableFromDataAccessService(string Query, string ConnectionString, string DataAccessServiceURL, string ServiceUserName, string ServicePassword)
        {
            return base.Channel.GetSchemaTableFromDataAccessService(Query, ConnectionString, DataAccessServiceURL, ServiceUserName, ServicePassword);
        }

        public string GetFentaZoApplicationServerIP()
        {
            return base.Channel.GetFentaZoApplicationServerIP();
        }

        public System.Data.DataTable ExecuteWebAPIAndReturnDataTable(TransactionType RelatedTransactionType, Company RelatedCompany, string Filter, int PageSize, bool ReturnSchema)
        {
            return base.Channel.ExecuteWebAPIAndReturnDataTable(RelatedTransactionType, RelatedCompany, Filter, PageSize, ReturnSchema);
        }

        public string ExecuteCRMAPICall(string FetchXml, string WebAPI, string WebAPIUserName, string WebAPIPassword)
        {
            return base.Channel.ExecuteCRMAPICall(FetchXml, WebAPI, WebAPIUserName, WebAPIPassword);
        }

        public string GetDocumentMaxVersionByDocumnet(Document Document)
        {
            return base.Channel.GetDocumentMaxVersionByDocumnet(Document);
        }

        public byte[] GetHistoryDocContent(Document Document, string Version)
        {
            return base.Channel.GetHistoryDocContent(Document, Version);
        }

        public Document CheckInDocument(Document Document, byte[] Content, string Comment, string Version)
        {
            return base.Channel.CheckInDocument(Document, Content, Comment, Version);
        }

        public Document CheckOutDocument(Document Document, byte[] Content)
        {
            return base.Channel.CheckOutDocument(Document, Content);
        }

        public Document UndoCheckOutDocument(Document Document, string Comment)
        {
            return base.Channel.UndoCheckOutDocument(Document, Comment);
        }

        public System.Data.DataTable ShowContentVersionHistory(Document Document)
        {
            return base.Channel.ShowContentVersionHistory(Document);
        }

        public Document UpdateContentVersion(long DocumentID, string CheckedOutBy, byte[] Content, string Comment, string Version, bool IsCheckIn)
        {
            return base.Channel.UpdateContentVersion(DocumentID, CheckedOutBy, Content, Comment, Version, IsCheckIn);
        }

        public Document UpdateContentVersionWithUndoCheckedOutComment(long DocumentID, string CheckedOutBy, byte[] Content, string Comment, string Version, bool IsCheckIn, bool IsUndoCheckedOutWithComment, string UndoCheckedOutComment, bool RemoveMarkup)
        {
            return base.Channel.UpdateContentVersionWithUndoCheckedOutComment(DocumentID, CheckedOutBy, Content, Comment, Version, IsCheckIn, IsUndoCheckedOutWithComment, UndoCheckedOutComment, RemoveMarkup);
        }

        public HostApplicationLocalData GetHostApplicationLocalDataByID(long HostApplicationLocalDataID)
        {
            return base.Channel.GetHostApplicationLocalDataByID(HostApplicationLocalDataID);
        }

        public DocumentType[] GetDocumentTypes()
        {
            return base.Channel.GetDocumentTypes();
        }

        public DocumentType[] GetDocumentTypesByTransactionTypeID(int TransactionTypeID)
        {
            return base.Channel.GetDocumentTypesByTransactionTypeID(TransactionTypeID);
        }

        public DocumentMetaDataTemplate[] GetDocumentMetaDataTemplates()
        {
            return base.Channel.GetDocumentMetaDataTemplates();
        }

        public FentaZoWorkflow[] GetFentaZoWorkflows()
        {
            return base.Channel.GetFentaZoWorkflows();
        }

        public FentaZoWorkflow[] GetFentaZoWorkflowByDocumentTypeID(int DocumentTypeID)
        {
            return base.Channel.GetFentaZoWorkflowByDocumentTypeID(DocumentTypeID);
        }

        public FentaZoWorkflowContent GetFentaZoWorkflowContentByFentaZoWorkflowID(int FentaZoWorkflowID)
        {
            return base.Channel.GetFentaZoWorkflowContentByFentaZoWorkflowID(FentaZoWorkflowID);
        }

        public FentaZoWorkflowBackup[] GetFentaZoWorkflowBackupByWorkflowID(int WorkflowID)
        {
            return base.Channel.GetFentaZoWorkflowBackupByWorkflowID(WorkflowID);
        }

        public ArchiveDatabase[] GetArchiveDatabases()
        {
            return base.Channel.GetArchiveDatabases();
        }

        public ScanLaterDupeCoverSheetBehavior[] GetScanLaterDupeCoverSheetBehaviors()
        {
            return base.Channel.GetScanLaterDupeCoverSheetBehaviors();
        }

        public System.Data.DataTable GetValuesForProfileDictionaryForAQueueItem(long QueueItemID)
        {
            return base.Channel.GetValuesForProfileDictionaryForAQueueItem(QueueItemID);
        }

        public Config[] GetConfigs()
        {
            return base.Channel.GetConfigs();
        }

        public int GetFentaZoWorkflowContentIDForAWorkflow(int FentaZoWorkflowID)
        {
            return base.Channel.GetFentaZoWorkflowContentIDForAWorkflow(FentaZoWorkflowID);
        }

        public object ReturnCompanyNameIfQueueItemsIsAssociated(long QueueItemID)
        {
            return base.Channel.ReturnCompanyNameIfQueueItemsIsAssociated(QueueItemID);
        }

        public Config GetGlobalConfigByName(string ConfigName)
        {
            return base.Channel.GetGlobalConfigByName(ConfigName);
        }

        public bool IfWorkflowPersisted()
        {
            return base.Channel.IfWorkflowPersisted();
        }

        public System.Collections.Generic.Dictionary<string, string> GetWorkflowHistoryAsHTML(Document doc, WorkflowItem qItem, ref System.Data.DataTable dtQueueItemHistory)
        {
            return base.Channel.GetWorkflowHistoryAsHTML(doc, qItem, ref dtQueueItemHistory);
        }

        public Document[] AddListOfDocumentsForDocumentTypeAndHostApplicationLocalData(DocumentType targetDocumentType, HostApplicationLocalData hostApplicationLocalData, long[] ListOfDocIDs, string executingUser, ref string Error)
        {
            return base.Channel.AddListOfDocumentsForDocumentTypeAndHostApplicationLocalData(targetDocumentType, hostApplicationLocalData, ListOfDocIDs, executingUser, ref Error);
        }

        public int GetDocumentCountsInCurrentContentLocationForTransactionTypeIDAndCompanyID(int TransactionTypeID, int CompanyID)
        {
            return base.Channel.GetDocumentCountsInCurrentContentLocationForTransactionTypeIDAndCompanyID(TransactionTypeID, CompanyID);
        }

        public int GetDocumentCountsNotInCurrentContentLocationForTransactionTypeIDAndCompanyID(int TransactionTypeID, int CompanyID)
        {
            return base.Channel.GetDocumentCountsNotInCurrentContentLocationForTransactionTypeIDAndCompanyID(TransactionTypeID, CompanyID);
        }

        public int GetDocumentInErrorCountsForTransferingToOrFromSharePointByTransactionTypeIDAndCompanyID(int TransactionTypeID, int CompanyID)
        {
            return base.Channel.GetDocumentInErrorCountsForTransferingToOrFromSharePointByTransactionTypeIDAndCompanyID(TransactionTypeID, CompanyID);
        }

        public System.Data.DataTable GetTransferStatusLogToOrFromSharePointForDocumentsInError(int TransactionTypeID, int CompanyID)
        {
            return base.Channel.GetTransferStatusLogToOrFromSharePointForDocumentsInError(TransactionTypeID, CompanyID);
        }

        public Document[] AddDocumentAndWorkflowItemForMultipleHostApplicationLocalData(Document[] DocumentsToAdd, byte[] ContentArray, int FentazoWorkflowID, int QueueID, int DropPointID)
        {
            return base.Channel.AddDocumentAndWorkflowItemForMultipleHostApplicationLocalData(DocumentsToAdd, ContentArray, FentazoWorkflowID, QueueID, DropPointID);
        }

        public Document[] AddDocumentAndWorkflowItemForMultipleHostApplicationLocalDataUsingChunk(Document[] DocumentsToAdd, byte[] ContentArray, int FentazoWorkflowID, int QueueID, int DropPointID, bool IsCompleteDocument, int UploadCount, string TempFileName)
        {
            return base.Channel.AddDocumentAndWorkflowItemForMultipleHostApplicationLocalDataUsingChunk(DocumentsToAdd, ContentArray, FentazoWorkflowID, QueueID, DropPointID, IsCompleteDocument, UploadCount, TempFileName);
        }

        public void AssociateDocumentWithHistory(WorkflowItem QueueItemToProcess, string AutoEventName, string CommentForWorkflow, string CommentForApproval, bool AssociatedEventRaise, bool CreateAssociateEventHistory)
        {
            base.Channel.AssociateDocumentWithHistory(QueueItemToProcess, AutoEventName, CommentForWorkflow, CommentForApproval, AssociatedEventRaise, CreateAssociateEventHistory);
        }

        public void CreateFentaZoWorkflowHistory(string WorkflowInstanceID, string StateName, string NewStateName, string UserName, string EventName, System.DateTime _DateTime, string Comment, long QueueItemID, string EventColor, string CustomEventDisplayName)
        {
            base.Channel.CreateFentaZoWorkflowHistory(WorkflowInstanceID, StateName, NewStateName, UserName, EventName, _DateTime, Comment, QueueItemID, EventColor, CustomEventDisplayName);
        }

        public ContentDocument GetContentDocumentWithorWithouFlatten(Document RelatedDocument, bool EmbedLayers, bool EmbedwithFlattenLayers)
        {
            return base.Channel.GetContentDocumentWithorWithouFlatten(RelatedDocument, EmbedLayers, EmbedwithFlattenLayers);
        }

        public void AddMoveToQueueTasksForListOfQueueItems(WorkflowItem[] RelatedQueueItems, WorkflowQueue TargetQueue, string StateToSet, string ExecutingUser)
        {
            base.Channel.AddMoveToQueueTasksForListOfQueueItems(RelatedQueueItems, TargetQueue, StateToSet, ExecutingUser);
        }

        public void ChangeParentIDs(HostApplicationLocalData[] HostApplicationLocalDataToChnageParentIDs, string[] NewParentIDs)
        {
            base.Channel.ChangeParentIDs(HostApplicationLocalDataToChnageParentIDs, NewParentIDs);
        }

        public Config UpdateDefaultBarcodeForQueueOrDropPointFormatExpression(Config DefaultBarcodeConfig)
        {
            return base.Channel.UpdateDefaultBarcodeForQueueOrDropPointFormatExpression(DefaultBarcodeConfig);
        }

        public void DeleteDocumentsFromAListOfDocumentIDs(long[] DocumentIDsToDelete)
        {
            base.Channel.DeleteDocumentsFromAListOfDocumentIDs(DocumentIDsToDelete);
        }

        public string DeleteDocumentsFromAListOfDocumentIDsWithSecurityCheck(long[] DocumentListIDs)
        {
            return base.Channel.DeleteDocumentsFromAListOfDocumentIDsWithSecurityCheck(DocumentListIDs);
        }

        public System.Data.DataTable GetTransactionTypeWiseDocumentCountsForCompanyID(int CompanyID)
        {
            return base.Channel.GetTransactionTypeWiseDocumentCountsForCompanyID(CompanyID);
        }

        public WorkflowQueue GetWorkflowQueueByName(string WorkflowQueueName)
        {
            return base.Channel.GetWorkflowQueueByName(WorkflowQueueName);
        }

        public bool IsWorkflow1Supported()
        {
            return base.Channel.IsWorkflow1Supported();
        }

        public ApproverAndStateWiseWorkflowParameterValue[] GetApproverAndStateWiseWorkflowParameterValuesByFentaZoWorkflowID(int FentaZoWorkflow_ID)
        {
            return base.Channel.GetApproverAndStateWiseWorkflowParameterValuesByFentaZoWorkflowID(FentaZoWorkflow_ID);
        }

        public ApproverAndStateWiseWorkflowParameterValue[] AddUpdateApproverAndStateWiseWorkflowParameterValues(ApproverAndStateWiseWorkflowParameterValue[] ApproverAndStateWiseWorkflowParameterValuesToUpdate)
        {
            return base.Channel.AddUpdateApproverAndStateWiseWorkflowParameterValues(ApproverAndStateWiseWorkflowParameterValuesToUpdate);
        }

        public void DeleteApproverAndStateWiseWorkflowParameterValues(ApproverAndStateWiseWorkflowParameterValue[] ApproverAndStateWiseWorkflowParameterValuesToDelete)
        {
            base.Channel.DeleteApproverAndStateWiseWorkflowParameterValues(ApproverAndStateWiseWorkflowParameterValuesToDelete);
        }

        public StateWiseWorkflowParameterValue[] GetStateWiseWorkflowParameterValuesByFentaZoWorkflowID(int FentaZoWorkflow_ID)
        {
            return base.Channel.GetStateWiseWorkflowParameterValuesByFentaZoWorkflowID(FentaZoWorkflow_ID);
        }

        public StateWiseWorkflowParameterValue[] AddUpdateStateWiseWorkflowParameterValues(StateWiseWorkflowParameterValue[] StateWiseWorkflowParameterValueToAddUpdate)
        {
            return base.Channel.AddUpdateStateWiseWorkflowParameterValues(StateWiseWorkflowParameterValueToAddUpdate);
        }

        public void DeleteStateWiseWorkflowParameterValues(StateWiseWorkflowParameterValue[] StateWiseWorkflowParameterValueToDelete)
        {
            base.Channel.DeleteStateWiseWorkflowParameterValues(StateWiseWorkflowParameterValueToDelete);
        }

        public void AddAuditLog(long document_ID, System.Nullable<long> WorkflowItem_ID, int auditAction_ID, System.DateTime date, string userName, string machineName, string auditData)
        {
            base.Channel.AddAuditLog(document_ID, WorkflowItem_ID, auditAction_ID, date, userName, machineName, auditData);
        }

        public void AddAuditLogEntryForReproduction(Document[] lstDoc, int AuditAction_Id, System.DateTime ReproductionDate, string Reproducing_User, string MachineName, string ReproducingInfo)
        {
            base.Channel.AddAuditLogEntryForReproduction(lstDoc, AuditAction_Id, ReproductionDate, Reproducing_User, MachineName, ReproducingInfo);
        }

        public bool ISPSWorkflowV1Supported()
        {
            return base.Channel.ISPSWorkflowV1Supported();
        }

        public System.Data.DataTable RetriveDataBasedOnFilterValues(string User, string Machine, long DocId, string FromDate, string ToDate, string ModuleList, bool FilterByModuleList, bool ReturnAuditData)
        {
            return base.Channel.RetriveDataBasedOnFilterValues(User, Machine, DocId, FromDate, ToDate, ModuleList, FilterByModuleList, ReturnAuditData);
        }

        public string GetAuditData(int AuditLogId)
        {
            return base.Channel.GetAuditData(AuditLogId);
        }

        public void PurgeExportedDataFromAuditLog(string AuditLogIDs)
        {
            base.Channel.PurgeExportedDataFromAuditLog(AuditLogIDs);
        }

        public System.Data.DataSet BackupAuditLog()
        {
            return base.Channel.BackupAuditLog();
        }

        public void DeleteFentaZoDropPoint(FentaZoDropPoint[] FentaZoDropPointsToDelete)
        {
            base.Channel.DeleteFentaZoDropPoint(FentaZoDropPointsToDelete);
        }

        public FentaZoDropPoint[] GetFentaZoDropPointsByWorkflowID(int FentaZoWorkflow_ID)
        {
            return base.Channel.GetFentaZoDropPointsByWorkflowID(FentaZoWorkflow_ID);
        }

        public FentaZoDropPoint[] GetAllFentaZoDropPoints()
        {
            return base.Channel.GetAllFentaZoDropPoints();
        }

        public FentaZoDropPoint GetFentaZoDropPointByID(int FentaZoDropPoint_ID)
        {
            return base.Channel.GetFentaZoDropPointByID(FentaZoDropPoint_ID);
        }

        public FentaZoDropPoint AddFentaZoDropPoint(FentaZoDropPoint FentaZoDropPointToAdd)
        {
            return base.Channel.AddFentaZoDropPoint(FentaZoDropPointToAdd);
        }

        public FentaZoDropPoint AddFentaZoDropPointWithEmailValidation(FentaZoDropPoint FentaZoDropPointToAdd, bool DoEmailDropPointLogin)
        {
            return base.Channel.AddFentaZoDropPointWithEmailValidation(FentaZoDropPointToAdd, DoEmailDropPointLogin);
        }

        public void UpdateFentaZoDropPoint(FentaZoDropPoint FentaZoDropPointToUpdate)
        {
            base.Channel.UpdateFentaZoDropPoint(FentaZoDropPointToUpdate);
        }

        public void UpdateFentaZoDropPointWithEmailValidation(FentaZoDropPoint FentaZoDropPointToUpdate, bool DoEmailDropPointLogin)
        {
            base.Channel.UpdateFentaZoDropPointWithEmailValidation(FentaZoDropPointToUpdate, DoEmailDropPointLogin);
        }

        public void UpdateFentazoWorkflowCustomEventRank(FentaZoWorkflowStateWiseCustomEvent[] PSWorkflowStateWiseCustomEvents)
        {
            base.Channel.UpdateFentazoWorkflowCustomEventRank(PSWorkflowStateWiseCustomEvents);
        }

        public FentaZoTargetOwnerCondition[] GetFentaZoTargetOwnerConditions(int WorkflowID, string Step, string UniqueIdentifier)
        {
            return base.Channel.GetFentaZoTargetOwnerConditions(WorkflowID, Step, UniqueIdentifier);
        }

        public FentaZoTargetOwnerCondition AddFentaZoTargetOwnerCondition(FentaZoTargetOwnerCondition FentaZoTargetOwnerConditionToAdd)
        {
            return base.Channel.AddFentaZoTargetOwnerCondition(FentaZoTargetOwnerConditionToAdd);
        }

        public FentaZoTargetOwnerCondition[] AddFentaZoTargetOwnerConditions(FentaZoTargetOwnerCondition[] FentaZoTargetOwnerConditionsToAdd)
        {
            return base.Channel.AddFentaZoTargetOwnerConditions(FentaZoTargetOwnerConditionsToAdd);
        }

        public FentaZoTargetOwnerCondition UpdateFentaZoTargetOwnerCondition(FentaZoTargetOwnerCondition FentaZoTargetOwnerConditionToUpdate)
        {
            return base.Channel.UpdateFentaZoTargetOwnerCondition(FentaZoTargetOwnerConditionToUpdate);
        }

        public bool HeartBeat()
        {
            return base.Channel.HeartBeat();
        }

        public void DeleteFentaZoTargetOwnerConditions(FentaZoTargetOwnerCondition[] FentaZoTargetOwnerConditionsToDelete)
        {
            base.Channel.DeleteFentaZoTargetOwnerConditions(FentaZoTargetOwnerConditionsToDelete);
        }

        public bool VerifySharepointURI(string strSharepointURI, bool CheckForSubsiteExists)
        {
            return base.Channel.VerifySharepointURI(strSharepointURI, CheckForSubsiteExists);
        }

        public System.Collections.Generic.Dictionary<string[], System.Collections.Generic.Dictionary<string, string>> GetSiteThemesandTemplate(string strSharepointURI)
        {
            return base.Channel.GetSiteThemesandTemplate(strSharepointURI);
        }

        public string CreateSubsite(string RootSiteName, string Sub_SiteName, byte[] Sub_Site_Icon_bytearray, string Site_Theme, string Site_Template, string SiteIconName, bool IsCompanySite)
        {
            return base.Channel.CreateSubsite(RootSiteName, Sub_SiteName, Sub_Site_Icon_bytearray, Site_Theme, Site_Template, SiteIconName, IsCompanySite);
        }

        public void AddWebpartToPageForSP2010Higher(string SiteURl, string PageName, bool ISFromMMC, string QuickLaunchName, string DocumentLibraryName, string HostApplicationName, string CompanyName, string ModuleName, string TransactionTypeName)
        {
            base.Channel.AddWebpartToPageForSP2010Higher(SiteURl, PageName, ISFromMMC, QuickLaunchName, DocumentLibraryName, HostApplicationName, CompanyName, ModuleName, TransactionTypeName);
        }

        public bool ISSharepoint2010OrHigher()
        {
            return base.Channel.ISSharepoint2010OrHigher();
        }

        public void UpdateFentaZoCustomEventImages(int FentaZoWorkflowID, System.Collections.Generic.Dictionary<string, byte[]> StateWiseSmallLargeImages)
        {
            base.Channel.UpdateFentaZoCustomEventImages(FentaZoWorkflowID, StateWiseSmallLargeImages);
        }

        public void ChangeOwnerForWorkflowItems(long[] WorkflowItemIDs, string OwnerToChange)
        {
            base.Channel.ChangeOwnerForWorkflowItems(WorkflowItemIDs, OwnerToChange);
        }

        public FentaZoWorkflowState[] AddUpdateFentaZoWorkflowStates(FentaZoWorkflowState[] WorkflowStatesToAddUpdate)
        {
            return base.Channel.AddUpdateFentaZoWorkflowStates(WorkflowStatesToAddUpdate);
        }

        public FentaZoWorkflowState AddUpdateFentaZoWorkflowState(FentaZoWorkflowState WorkflowState)
        {
            return base.Channel.AddUpdateFentaZoWorkflowState(WorkflowState);
        }

        public void AddMoveToWorkflowTasksForListOfWorkflowItems(WorkflowItem[] RelatedWorkflowItems, string TargetWorkflowName, string TargetWorkflowClassName, string TargetStepToSet, string ExecutingUser)
        {
            base.Channel.AddMoveToWorkflowTasksForListOfWorkflowItems(RelatedWorkflowItems, TargetWorkflowName, TargetWorkflowClassName, TargetStepToSet, ExecutingUser);
        }

        public FentaZoExtension AddFentaZoExtension(FentaZoExtension _fentaZoExtension, bool IsContentNeed)
        {
            return base.Channel.AddFentaZoExtension(_fentaZoExtension, IsContentNeed);
        }

        public void DeleteFentaZoExtension(FentaZoExtension _fentaZoExtension)
        {
            base.Channel.DeleteFentaZoExtension(_fentaZoExtension);
        }

        public FentaZoExtension[] GetAllFentaZoExtensions(bool IsContentNeeded)
        {
            return base.Channel.GetAllFentaZoExtensions(IsContentNeeded);
        }

        public FentaZoExtension UpdateFentaZoExtension(FentaZoExtension _fentaZoExtension, bool IsContentNeed)
        {
            return base.Channel.UpdateFentaZoExtension(_fentaZoExtension, IsContentNeed);
        }

        public FentaZoExtension GetFentazoExtensionByTypeAndID(string FentaZoExtensionType, int ID)
        {
            return base.Channel.GetFentazoExtensionByTypeAndID(FentaZoExtensionType, ID);
        }

        public WorkflowItem[] GetWorkflowItemsByWorkflowID(int WorkflowID, bool ReturnCurrentlyReviewedItems, string KeyToAuthenticateMethod)
        {
            return base.Channel.GetWorkflowItemsByWorkflowID(WorkflowID, ReturnCurrentlyReviewedItems, KeyToAuthenticateMethod);
        }

        public bool ISWorkflowItemsExistsForWorkflowUser(string WorkflowUserName)
        {
            return base.Channel.ISWorkflowItemsExistsForWorkflowUser(WorkflowUserName);
        }

        public void SetWorkFlowItemsOwnerShiptoForwardedOwnerAndCreateHistory(string CurrentOwnerUserName, string ForwardedOwnerUserName, string OutOfOfficeMessge)
        {
            base.Channel.SetWorkFlowItemsOwnerShiptoForwardedOwnerAndCreateHistory(CurrentOwnerUserName, ForwardedOwnerUserName, OutOfOfficeMessge);
        }

        public void ChangeStateAndRepairCourruptedWorkflowItem(long[] RelatedWorkflowItem_IDs, string StepToSet)
        {
            base.Channel.ChangeStateAndRepairCourruptedWorkflowItem(RelatedWorkflowItem_IDs, StepToSet);
        }

        public WorkflowItem[] GetCorruptedWorkflowItems(int WorkflowType)
        {
            return base.Channel.GetCorruptedWorkflowItems(WorkflowType);
        }

        public int[] GetMappingAgentExtensionTransactionTypes()
        {
            return base.Channel.GetMappingAgentExtensionTransactionTypes();
        }

        public FentaZoExtension GetFentazoExtensionByTransactionTypeAndQueueID(int TransactionType_ID, int Queue_ID)
        {
            return base.Channel.GetFentazoExtensionByTransactionTypeAndQueueID(TransactionType_ID, Queue_ID);
        }

        public void UpdateQBCache(string RecordType, string ParentID, string RecordDetails, int CompanyID)
        {
            base.Channel.UpdateQBCache(RecordType, ParentID, RecordDetails, CompanyID);
        }

        public void DeleteQBCache(string ParentID, string TransactionTypeName, int TransactionTypeID, int CompanyID)
        {
            base.Channel.DeleteQBCache(ParentID, TransactionTypeName, TransactionTypeID, CompanyID);
        }

        public MultiAssociationRelationshipHostBased[] GetMultiAssociationRelationshipsByApplicationName(string ApplicationName)
        {
            return base.Channel.GetMultiAssociationRelationshipsByApplicationName(ApplicationName);
        }

        public void ProcessMultiDimensionalRelationship(short ParentTransactionTypeID, short ChildTransactionTypeID, string Query, int ApplicationID, int CompanyID)
        {
            base.Channel.ProcessMultiDimensionalRelationship(ParentTransactionTypeID, ChildTransactionTypeID, Query, ApplicationID, CompanyID);
        }

        public void UpdateMultiAssociationRelationshipsData(short ParentTransactionTypeID, short ChildTransactionTypeID, string Query, int ApplicationID, int CompanyID)
        {
            base.Channel.UpdateMultiAssociationRelationshipsData(ParentTransactionTypeID, ChildTransactionTypeID, Query, ApplicationID, CompanyID);
        }

        public DocumentType GetDocumentTypeForSharePointURIWithAddorViewSecurityCheck(System.Guid ListID, string SharePointURL, bool CheckForDocumentTypeCreateSecurity)
        {
            return base.Channel.GetDocumentTypeForSharePointURIWithAddorViewSecurityCheck(ListID, SharePointURL, CheckForDocumentTypeCreateSecurity);
        }

        public Document SplitTIFFOrPDFDocument(Document DocumentToSplit, int SplitAfterPageIndex)
        {
            return base.Channel.SplitTIFFOrPDFDocument(DocumentToSplit, SplitAfterPageIndex);
        }

        public bool SoftRestartApplicationServer(string FentaZoApplicationPool)
        {
            return base.Channel.SoftRestartApplicationServer(FentaZoApplicationPool);
        }

        public WorkflowItem[] GetQueueItemsForAListOfQueueItemIDs(long[] QueueItemsIDs)
        {
            return base.Channel.GetQueueItemsForAListOfQueueItemIDs(QueueItemsIDs);
        }

        public Document AddDocumentToNonFentaZoDocumentTypeLibrary(string DocumentSharePointURI, System.Guid ListID, string SiteURL, int MimeTypeID)
        {
            return base.Channel.AddDocumentToNonFentaZoDocumentTypeLibrary(DocumentSharePointURI, ListID, SiteURL, MimeTypeID);
        }

        public DocumentType GetDocumentTypeForSharePointURIForAddSecurityCheck(System.Guid ListID, string SharePointURL, bool CheckForDocumentTypeCreateSecurity, bool SkipViewSecurityCheck)
        {
            return base.Channel.GetDocumentTypeForSharePointURIForAddSecurityCheck(ListID, SharePointURL, CheckForDocumentTypeCreateSecurity, SkipViewSecurityCheck);
        }

        public MultiAssociationRelationshipHostBased UpdateMultiAssociationRelationship(MultiAssociationRelationshipHostBased RelatedMultiAssociationRelationship)
        {
            return base.Channel.UpdateMultiAssociationRelationship(RelatedMultiAssociationRelationship);
        }

        public MultiAssociationRelationshipDocumentBased UpdateMultiAssociationRelationshipDocumentBased(MultiAssociationRelationshipDocumentBased RelatedMultiAssociationRelationship)
        {
            return base.Channel.UpdateMultiAssociationRelationshipDocumentBased(RelatedMultiAssociationRelationship);
        }

        public void StartWorkflowAgainforQueueItem(string QueryToGetQueueItems, bool RaiseCreatedEvent)
        {
            base.Channel.StartWorkflowAgainforQueueItem(QueryToGetQueueItems, RaiseCreatedEvent);
        }

        public byte[] GetBinaryContentFromDocumentObject(Document RelatedDocument)
        {
            return base.Channel.GetBinaryContentFromDocumentObject(RelatedDocument);
        }

        public Config[] GetAllConfigs()
        {
            return base.Channel.GetAllConfigs();
        }

        public System.Data.DataTable GetWorkflowQueueAndApproversForUserAndGroup(string UserAndUsersGroups)
        {
            return base.Channel.GetWorkflowQueueAndApproversForUserAndGroup(UserAndUsersGroups);
        }

        public FentaZoWorkflow[] GetWorkflowForUserAndGroup(string UserAndUsersGroups)
        {
            return base.Channel.GetWorkflowForUserAndGroup(UserAndUsersGroups);
        }

        public System.Data.DataTable GetSchemaTable(string Query, string ConnectionString)
        {
            return base.Channel.GetSchemaTable(Query, ConnectionString);
        }

        public System.Data.DataTable GetSchemaTableAsImpersonatedUser(string Query, string ConnectionString)
        {
            return base.Channel.GetSchemaTableAsImpersonatedUser(Query, ConnectionString);
        }

        public bool IsUserInRole(string Users)
        {
            return base.Channel.IsUserInRole(Users);
        }

        public System.Data.DataTable ExecuteTextCommandAsImpersonatedUserAndReturnDataTable(string CommandText, string ConnectionString, string KeyToAuthenticateMethod)
        {
            return base.Channel.ExecuteTextCommandAsImpersonatedUserAndReturnDataTable(CommandText, ConnectionString, KeyToAuthenticateMethod);
        }

        public DocumentMetaData[] UpdateDocumentMetaDataBatchWithOptionToUpdateOnly(DocumentMetaData[] NewDocumentMetaDataBatch, bool UpdateOnly)
        {
            return base.Channel.UpdateDocumentMetaDataBatchWithOptionToUpdateOnly(NewDocumentMetaDataBatch, UpdateOnly);
        }

        public DocumentMetaData[] UpdateDocumentMetaDataBatchWithOptionToUpdateOnlySkipValidation(DocumentMetaData[] NewDocumentMetaDataBatch, bool UpdateOnly, bool skipValidation)
        {
            return base.Channel.UpdateDocumentMetaDataBatchWithOptionToUpdateOnlySkipValidation(NewDocumentMetaDataBatch, UpdateOnly, skipValidation);
        }

        public bool CheckIfaQueueItemhasBeenAssociated(long QueueItemID)
        {
            return base.Channel.CheckIfaQueueItemhasBeenAssociated(QueueItemID);
        }

        public ContentDocument GetContentDocumentWithorWithouLayers(Document RelatedDocument, bool EmbeedLayers)
        {
            return base.Channel.GetContentDocumentWithorWithouLayers(RelatedDocument, EmbeedLayers);
        }

        public WorkflowUser[] GetWorkflowUsers()
        {
            return base.Channel.GetWorkflowUsers();
        }

        public int AddWorkflowUser(WorkflowUser WorkflowUserToAdd)
        {
            return base.Channel.AddWorkflowUser(WorkflowUserToAdd);
        }

        public bool UpdateWorkflowUser(WorkflowUser WorkflowUserToUpdate)
        {
            return base.Channel.UpdateWorkflowUser(WorkflowUserToUpdate);
        }

        public bool DeleteWorkflowUser(int WorkflowUserIDToDelete)
        {
            return base.Channel.DeleteWorkflowUser(WorkflowUserIDToDelete);
        }

        public WorkflowUser AddUpdateWorkflowUser(WorkflowUser WorkflowUserToSave)
        {
            return base.Channel.AddUpdateWorkflowUser(WorkflowUserToSave);
        }

        public WorkflowUser[] AddUpdateWorkflowUsers(WorkflowUser[] lstWorkflowUsers)
        {
            return base.Channel.AddUpdateWorkflowUsers(lstWorkflowUsers);
        }

        public WorkflowUser[] GetWorkflowUsersForAListOfApproverUserNames(string[] WorkflowUserNames)
        {
            return base.Channel.GetWorkflowUsersForAListOfApproverUserNames(WorkflowUserNames);
        }

        public System.Collections.Generic.KeyValuePair<string, string>[] GetAllWorkflowUsersWithOnlyNameAndUserNameFields()
        {
            return base.Channel.GetAllWorkflowUsersWithOnlyNameAndUserNameFields();
        }

        public void DeleteCustomView(CustomView CustomViewToDelete)
        {
            base.Channel.DeleteCustomView(CustomViewToDelete);
        }

        public void UpdateCustomView(CustomView CustomViewToUpdate)
        {
            base.Channel.UpdateCustomView(CustomViewToUpdate);
        }

        public CustomView AddCustomView(CustomView CustomViewToAdd)
        {
            return base.Channel.AddCustomView(CustomViewToAdd);
        }

        public CustomView[] GetCustomViewAsPerUser(string RelatedUserNameWithDomain)
        {
            return base.Channel.GetCustomViewAsPerUser(RelatedUserNameWithDomain);
        }

        public DocumentMetaDataTemplate[] GetGlobalDocumentMetaDataTemplates()
        {
            return base.Channel.GetGlobalDocumentMetaDataTemplates();
        }

        public DocumentMetaDataTemplate[] GetDocumentMetaDataTemplatesByUser(string RelatedUserNameWithDomain)
        {
            return base.Channel.GetDocumentMetaDataTemplatesByUser(RelatedUserNameWithDomain);
        }

        public DocumentMetaDataTemplate AddDocumentMetaDataTemplate(DocumentMetaDataTemplate DocumentMetaDataTemplateToAdd)
        {
            return base.Channel.AddDocumentMetaDataTemplate(DocumentMetaDataTemplateToAdd);
        }

        public void UpdateDocumentMetaDataTemplate(DocumentMetaDataTemplate DocumentMetaDataTemplateToUpdate)
        {
            base.Channel.UpdateDocumentMetaDataTemplate(DocumentMetaDataTemplateToUpdate);
        }

        public void DeleteDocumentMetaDataTemplate(DocumentMetaDataTemplate DocumentMetaDataTemplateToDelete)
        {
            base.Channel.DeleteDocumentMetaDataTemplate(DocumentMetaDataTemplateToDelete);
        }

        public DocumentMarkup GetDocumentMarkupByID(long DocumentMarkupID)
        {
            return base.Channel.GetDocumentMarkupByID(DocumentMarkupID);
        }

        public System.Collections.Generic.Dictionary<string, byte[]> GetBinaryContentAndRelatedDocumentMarkupFromDocumentObject(Document RelatedDocument)
        {
            return base.Channel.GetBinaryContentAndRelatedDocumentMarkupFromDocumentObject(RelatedDocument);
        }

        public bool CheckIfAllRequiredFieldsAreEntered(int DocumentTypeID, long DocumentID, int[] FieldIDList)
        {
            return base.Channel.CheckIfAllRequiredFieldsAreEntered(DocumentTypeID, DocumentID, FieldIDList);
        }

        public System.Collections.Generic.Dictionary<long, bool> CheckIFAllRequiredFieldsAreEnteredForListofQueueItem(int[] DocumentTypeIDList, long[] QueueItemIDList, int[] HiddenFieldsList)
        {
            return base.Channel.CheckIFAllRequiredFieldsAreEnteredForListofQueueItem(DocumentTypeIDList, QueueItemIDList, HiddenFieldsList);
        }

        public FentaZoWorkflowStateWiseCustomEvent[] GetFentaZoWorkflowStateWiseCustomEventsByWorkflowID(int RelatedFentaZoWorkflowID)
        {
            return base.Channel.GetFentaZoWorkflowStateWiseCustomEventsByWorkflowID(RelatedFentaZoWorkflowID);
        }

        public byte[] GetContentByDocumentID(long DocumentID, bool EmbedLayers)
        {
            return base.Channel.GetContentByDocumentID(DocumentID, EmbedLayers);
        }

        public byte[] GetContentByDocumentIDWithPassword(long DocumentID, bool EmbedLayers, byte[] PDFFilePassword)
        {
            return base.Channel.GetContentByDocumentIDWithPassword(DocumentID, EmbedLayers, PDFFilePassword);
        }

        public System.Data.DataTable GetQueuesThataUserHasRightsForSpecifiedCriteria(string UserAndUsersGroups, QueueSecurityFeatures Criteria)
        {
            return base.Channel.GetQueuesThataUserHasRightsForSpecifiedCriteria(UserAndUsersGroups, Criteria);
        }

        public System.Data.DataTable GetWorkflowThataUserHasRightsForSpecifiedCriteria(string UserAndUsersGroups, WorkflowItemSecurityFeatures Criteria)
        {
            return base.Channel.GetWorkflowThataUserHasRightsForSpecifiedCriteria(UserAndUsersGroups, Criteria);
        }

        public string GetCurrentUsersRoles()
        {
            return base.Channel.GetCurrentUsersRoles();
        }

        public FentaZoWorkflowStateWiseCustomEvent GetCustomEventsByID(long ID)
        {
            return base.Channel.GetCustomEventsByID(ID);
        }

        public Config GetConfigByConfigName(string ConfigName)
        {
            return base.Channel.GetConfigByConfigName(ConfigName);
        }

        public WorkflowQueue[] GetAllQueuesWhichQueueItemInAssociatedEvent()
        {
            return base.Channel.GetAllQueuesWhichQueueItemInAssociatedEvent();
        }

        public bool SoftRestartFentaZoServices(bool RecycleApplicationPool, string FentaZoApplicationPool, bool BatchScannerService, bool MultiAssociationService, bool RetentionPlicy, bool TimerService)
        {
            return base.Channel.SoftRestartFentaZoServices(RecycleApplicationPool, FentaZoApplicationPool, BatchScannerService, MultiAssociationService, RetentionPlicy, TimerService);
        }

        public bool DoesDatabaseExistOnTargetSQLInstance(string TargetSQLInstance, string DatabaseName)
        {
            return base.Channel.DoesDatabaseExistOnTargetSQLInstance(TargetSQLInstance, DatabaseName);
        }

        public string GetDefaultDataDirectoryFromTargetSQLInstance(string TargetSQLInstance)
        {
            return base.Channel.GetDefaultDataDirectoryFromTargetSQLInstance(TargetSQLInstance);
        }

        public ArchiveDatabase CreateArchiveDatabaseInSQLServerAndAddEntity(ArchiveDatabase ArchiveDatabaseToAdd, string ConnectionStringToCreateDatabase)
        {
            return base.Channel.CreateArchiveDatabaseInSQLServerAndAddEntity(ArchiveDatabaseToAdd, ConnectionStringToCreateDatabase);
        }

        public void AsyncRaiseWorkflowEventForQueueItemList(long[] QueueItemIDList, System.Collections.Generic.Dictionary<string, string>[] ProfileDataList, WorkflowEventType EventToRaise, string Comment, string CustomEventName, bool ReleaseQueueItem)
        {
            base.Channel.AsyncRaiseWorkflowEventForQueueItemList(QueueItemIDList, ProfileDataList, EventToRaise, Comment, CustomEventName, ReleaseQueueItem);
        }

        public void AsyncAssociateDocument(WorkflowItem QueueItemToProcess, string AutoEventName, string CommentForWorkflow, string CommentForApproval)
        {
            base.Channel.AsyncAssociateDocument(QueueItemToProcess, AutoEventName, CommentForWorkflow, CommentForApproval);
        }

        public void SetQueueItemForReviewing(long[] QueueItemIDList, System.Nullable<bool> ISReviewing)
        {
            base.Channel.SetQueueItemForReviewing(QueueItemIDList, ISReviewing);
        }

        public string[] GetEventLogObjectFromServer()
        {
            return base.Channel.GetEventLogObjectFromServer();
        }

        public System.Diagnostics.EventLogEntry[] GetEventLogData(string logName)
        {
            return base.Channel.GetEventLogData(logName);
        }

        public DocumentMetaData[] UpdateDocumentMetaDataBatchAndDocumentFileNameWithOptionToUpdateOnly(long DocumentID, string UpdatedFileName, DocumentMetaData[] NewDocumentMetaDataBatch, bool UpdateOnly)
        {
            return base.Channel.UpdateDocumentMetaDataBatchAndDocumentFileNameWithOptionToUpdateOnly(DocumentID, UpdatedFileName, NewDocumentMetaDataBatch, UpdateOnly);
        }

        public void UpdateDocumentPrperties(Document Document)
        {
            base.Channel.UpdateDocumentPrperties(Document);
        }

        public Document UpdateDocumentPrpertiesAndReturnDocumentObject(Document Document)
        {
            return base.Channel.UpdateDocumentPrpertiesAndReturnDocumentObject(Document);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StreamedQueueItem RenlaRen.FentaZo.API.IFentaZoService.AddQueueItemAndSetState(StreamedBoxedContentQueueItemWithProperties request)
        {
            return base.Channel.AddQueueItemAndSetState(request);
        }

        public void AddQueueItemAndSetState(bool RaiseCreatedEvent, ref Document RelatedDocument, ref WorkflowItem RelatedQueueItem, string SetState, byte[] BoxedContent, int[] PDFPageIndexForApplyingRedaction)
        {
            RenlaRen.FentaZo.API.StreamedBoxedContentQueueItemWithProperties inValue = new RenlaRen.FentaZo.API.StreamedBoxedContentQueueItemWithProperties();
            inValue.RaiseCreatedEvent = RaiseCreatedEvent;
            inValue.RelatedDocument = RelatedDocument;
            inValue.RelatedQueueItem = RelatedQueueItem;
            inValue.SetState = SetState;
            inValue.BoxedContent = BoxedContent;
            inValue.PDFPageIndexForApplyingRedaction = PDFPageIndexForApplyingRedaction;
            RenlaRen.FentaZo.API.StreamedQueueItem retVal = ((RenlaRen.FentaZo.API.IFentaZoService)(this)).AddQueueItemAndSetState(inValue);
            RelatedDocument = retVal.RelatedDocument;
            RelatedQueueItem = retVal.RelatedQueueItem;
        }

        public string GetJSScriptForRequiredFieldForQueueItemList(int[] DocumentTypeIDList, long[] QueueItemIDList)
        {
            return base.Channel.GetJSScriptForRequiredFieldForQueueItemList(DocumentTypeIDList, QueueItemIDList);
        }

        public string GetFentaZoApplicationServerName()
        {
            return base.Channel.GetFentaZoApplicationServerName();
        }

        public object ReturnParentIDIfQueueItemsIsAssociated(long qItemID)
        {
            return base.Channel.ReturnParentIDIfQueueItemsIsAssociated(qItemID);
        }

        public System.Data.DataTable ReturnParentIDAndCompanyNameIfAssociatedQueueItem(long qItemID)
        {
            return base.Channel.ReturnParentIDAndCompanyNameIfAssociatedQueueItem(qItemID);
        }

        public MultiAssociationRelationshipHostBased[] GetAllMultiAssociationRelationships(bool AllRelationShipWithFormulaRelationShip)
        {
            return base.Channel.GetAllMultiAssociationRelationships(AllRelationShipWithFormulaRelationShip);
        }

        public MultiAssociationRelationshipDocumentBased[] GetMultiAssociationRelationshipsByDocumentTypeFormula()
        {
            return base.Channel.GetMultiAssociationRelationshipsByDocumentTypeFormula();
        }

        public MultiAssociationRelationshipHostBased AddMultiAssociationRelationshipHostBased(MultiAssociationRelationshipHostBased RelatedMultiAssociationRelationship)
        {
            return base.Channel.AddMultiAssociationRelationshipHostBased(RelatedMultiAssociationRelationship);
        }

        public MultiAssociationRelationshipDocumentBased AddMultiAssociationRelationshipDocumentBased(MultiAssociationRelationshipDocumentBased RelatedMultiAssociationRelationship)
        {
            return base.Channel.AddMultiAssociationRelationshipDocumentBased(RelatedMultiAssociationRelationship);
        }

        public void DeleteMultiAssociationRelationshipHostBased(MultiAssociationRelationshipHostBased RelatedMultiAssociationRelationship)
        {
            base.Channel.DeleteMultiAssociationRelationshipHostBased(RelatedMultiAssociationRelationship);
        }

        public void DeleteMultiAssociationRelationshipDocumentBased(MultiAssociationRelationshipDocumentBased RelatedMultiAssociationRelationship)
        {
            base.Channel.DeleteMultiAssociationRelationshipDocumentBased(RelatedMultiAssociationRelationship);
        }

        public Document[] GetAllAssociatedDocumentsForQueueItems(long[] RelatedQueueItemsIDs)
        {
            return base.Channel.GetAllAssociatedDocumentsForQueueItems(RelatedQueueItemsIDs);
        }

        public WorkflowItem AddQueueItemWithDocumentMetaDataWithoutFieldValidation(WorkflowItem QueueItemToAdd, Document QueueItemDocument, byte[] QueueItemContent, DocumentMetaData[] QueueItemDocumentMetaDatas)
        {
            return base.Channel.AddQueueItemWithDocumentMetaDataWithoutFieldValidation(QueueItemToAdd, QueueItemDocument, QueueItemContent, QueueItemDocumentMetaDatas);
        }

        public WorkflowItem AddQueueItemWithDocumentMetaData(WorkflowItem QueueItemToAdd, Document QueueItemDocument, byte[] QueueItemContent, DocumentMetaData[] QueueItemDocumentMetaDatas)
        {
            return base.Channel.AddQueueItemWithDocumentMetaData(QueueItemToAdd, QueueItemDocument, QueueItemContent, QueueItemDocumentMetaDatas);
        }

        public TransactionType GetTransactionTypeByID(int TransactionTypeID)
        {
            return base.Channel.GetTransactionTypeByID(TransactionTypeID);
        }

        public Module GetModuleByID(int ModuleID)
        {
            return base.Channel.GetModuleByID(ModuleID);
        }

        public ArchiveDatabase GetArchiveDatabaseByID(int ArchiveDatabaseID)
        {
            return base.Channel.GetArchiveDatabaseByID(ArchiveDatabaseID);
        }

        public void ChangeParentID(HostApplicationLocalData HostApplicationLocalDataToChnageParentID, string NewParentID)
        {
            base.Channel.ChangeParentID(HostApplicationLocalDataToChnageParentID, NewParentID);
        }

        public SharePointDocumentLibraryRelationship UpdateSharePointDocumentLibraryRelationship(SharePointDocumentLibraryRelationship SharePointDocumentLibraryRelationshipToUpdate)
        {
            return base.Channel.UpdateSharePointDocumentLibraryRelationship(SharePointDocumentLibraryRelationshipToUpdate);
        }

        public bool CopyDocumentFromWssToSQL(SharePointDocumentLibraryRelationship RelatedSharePointDocumentLibraryRelationship, long DocumentID, bool KeepOriginal)
        {
            return base.Channel.CopyDocumentFromWssToSQL(RelatedSharePointDocumentLibraryRelationship, DocumentID, KeepOriginal);
        }

        public long[] GetDocumentIDsByDocumentTypeID(int DocumentTypeID)
        {
            return base.Channel.GetDocumentIDsByDocumentTypeID(DocumentTypeID);
        }

        public long[] GetDocumentIDsByDocumentTypeIDAndCompanyID(int DocumentTypeID, int CompanyID)
        {
            return base.Channel.GetDocumentIDsByDocumentTypeIDAndCompanyID(DocumentTypeID, CompanyID);
        }

        public bool CopyDocumentFromSQLToWss(SharePointDocumentLibraryRelationship RelatedSharePointDocumentLibraryRelationship, long DocumentID, bool KeepOriginal)
        {
            return base.Channel.CopyDocumentFromSQLToWss(RelatedSharePointDocumentLibraryRelationship, DocumentID, KeepOriginal);
        }

        public bool IfDocumentLibraryExists(string SharePointSiteCollectionURI, string SharepointContentDocumentLibraryURI, bool CreateIfNotExists, int CompanyID, int TransactionTypeID)
        {
            return base.Channel.IfDocumentLibraryExists(SharePointSiteCollectionURI, SharepointContentDocumentLibraryURI, CreateIfNotExists, CompanyID, TransactionTypeID);
        }

        public bool DeleteDocumentLibrary(string SharePointSiteCollectionURI, string DocumentLibraryName)
        {
            return base.Channel.DeleteDocumentLibrary(SharePointSiteCollectionURI, DocumentLibraryName);
        }

        public void ChangeDefaultViewOfDocumentLibrary(string SharePointSiteCollectionURI, string DocumentLibraryName)
        {
            base.Channel.ChangeDefaultViewOfDocumentLibrary(SharePointSiteCollectionURI, DocumentLibraryName);
        }

        public void SharePointSiteConfigurator(string SharepointSiteUrl)
        {
            base.Channel.SharePointSiteConfigurator(SharepointSiteUrl);
        }

        public long[] GetDocumentIDsByTransactionTypeIDAndCompanyID(int TransactionTypeID, int CompanyID)
        {
            return base.Channel.GetDocumentIDsByTransactionTypeIDAndCompanyID(TransactionTypeID, CompanyID);
        }

        public bool CommitCopyDocumentFromWssToSQL(SharePointDocumentLibraryRelationship Subject, bool KeepOriginalDocuments, long[] DocumentsToCommit)
        {
            return base.Channel.CommitCopyDocumentFromWssToSQL(Subject, KeepOriginalDocuments, DocumentsToCommit);
        }

        public bool CommitCopyDocumentFromSQLToWss(SharePointDocumentLibraryRelationship Subject, bool KeepOriginalDocuments, long[] DocumentsToCommit)
        {
            return base.Channel.CommitCopyDocumentFromSQLToWss(Subject, KeepOriginalDocuments, DocumentsToCommit);
        }

        public void RollBackCopyDocumentFromWssToSQL(SharePointDocumentLibraryRelationship Subject, long[] DocumentIDsToRollBack)
        {
            base.Channel.RollBackCopyDocumentFromWssToSQL(Subject, DocumentIDsToRollBack);
        }

        public void RollBackCopyDocumentFromSQLToWss(SharePointDocumentLibraryRelationship Subject, long[] DocumentIDsToRollBack)
        {
            base.Channel.RollBackCopyDocumentFromSQLToWss(Subject, DocumentIDsToRollBack);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StreamedSPList RenlaRen.FentaZo.API.IFentaZoService.AddContentToWSSDL(StreamedBoxedContentSPList request)
        {
            return base.Channel.AddContentToWSSDL(request);
        }

        public int AddContentToWSSDL(string FileName, byte[] SPFileContent, string SharePointURL, string SubFolder, System.Guid WSSDLId)
        {
            RenlaRen.FentaZo.API.StreamedBoxedContentSPList inValue = new RenlaRen.FentaZo.API.StreamedBoxedContentSPList();
            inValue.FileName = FileName;
            inValue.SPFileContent = SPFileContent;
            inValue.SharePointURL = SharePointURL;
            inValue.SubFolder = SubFolder;
            inValue.WSSDLId = WSSDLId;
            return ((RenlaRen.FentaZo.API.IFentaZoService)(this)).AddContentToWSSDL(inValue).RelatedContentItemID;
        }

        public SPListInformation GetListInfoByID(System.Guid ListID, string SharePointURL)
        {
            return base.Channel.GetListInfoByID(ListID, SharePointURL);
        }

        public WSSDocumentLibaryScanLaterDocument AddWSSDocumentLibaryScanLaterDocument(WSSDocumentLibaryScanLaterDocument RelatedPSSSLDocument, SPListInformation RelatedListInfo, string SubFolder)
        {
            return base.Channel.AddWSSDocumentLibaryScanLaterDocument(RelatedPSSSLDocument, RelatedListInfo, SubFolder);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveWSSDocumentLibraryScanLaterDocumentResponse RenlaRen.FentaZo.API.IFentaZoService.SaveWSSDocumentLibraryScanLaterDocument(StreamedBoxedContentSPSLDocument request)
        {
            return base.Channel.SaveWSSDocumentLibraryScanLaterDocument(request);
        }

        public void SaveWSSDocumentLibraryScanLaterDocument(byte[] SPFileContent, int WSSDocumentLibaryScanLaterDocumentID)
        {
            RenlaRen.FentaZo.API.StreamedBoxedContentSPSLDocument inValue = new RenlaRen.FentaZo.API.StreamedBoxedContentSPSLDocument();
            inValue.SPFileContent = SPFileContent;
            inValue.WSSDocumentLibaryScanLaterDocumentID = WSSDocumentLibaryScanLaterDocumentID;
            ((RenlaRen.FentaZo.API.IFentaZoService)(this)).SaveWSSDocumentLibraryScanLaterDocument(inValue);
        }

        public Document CheckInSharePointDocumentAndUpdateDocument(Document docToUpdate, byte[] contents)
        {
            return base.Channel.CheckInSharePointDocumentAndUpdateDocument(docToUpdate, contents);
        }

        public Document CheckOutSharePointDocumentAndUpdateDocument(Document docToUpdate, byte[] contents)
        {
            return base.Channel.CheckOutSharePointDocumentAndUpdateDocument(docToUpdate, contents);
        }

        public Document UndoCheckOutSharePointDocumentAndUpdateDocument(Document docToUpdate)
        {
            return base.Channel.UndoCheckOutSharePointDocumentAndUpdateDocument(docToUpdate);
        }

        public Document[] CheckInSPListDocumentAndUpdateListDocuments(Document[] SpDocuments, string Comment, string Version)
        {
            return base.Channel.CheckInSPListDocumentAndUpdateListDocuments(SpDocuments, Comment, Version);
        }

        public Document[] CheckInSPListDocumentAndUpdateListDocumentIDs(long[] DocumentIDsToProcess, string Comment, string Version)
        {
            return base.Channel.CheckInSPListDocumentAndUpdateListDocumentIDs(DocumentIDsToProcess, Comment, Version);
        }

        public WorkflowItem[] SetQueueItemsToCompleteAndMoveToQueue(WorkflowItem[] RelatedQueueItems, WorkflowQueue TargetQueue)
        {
            return base.Channel.SetQueueItemsToCompleteAndMoveToQueue(RelatedQueueItems, TargetQueue);
        }

        public Document[] CheckOutSPListDocumentAndUpdateListDocuments(Document[] SpDocuments)
        {
            return base.Channel.CheckOutSPListDocumentAndUpdateListDocuments(SpDocuments);
        }

        public Document[] CheckOutSPListDocumentAndUpdateListDocumentIDs(long[] DocumentIDsToProcess)
        {
            return base.Channel.CheckOutSPListDocumentAndUpdateListDocumentIDs(DocumentIDsToProcess);
        }

        public Document[] UndoCheckOutSPListDocumentAndUpdateDocuments(Document[] lstSpDocs)
        {
            return base.Channel.UndoCheckOutSPListDocumentAndUpdateDocuments(lstSpDocs);
        }

        public System.Data.DataTable ShowCheckInHistory(Document document)
        {
            return base.Channel.ShowCheckInHistory(document);
        }

        public void AddRelationshipsBetweenHostApplicationRecords(HostApplicationLocalData[] RelationshipPoints, bool Unidirectional)
        {
            base.Channel.AddRelationshipsBetweenHostApplicationRecords(RelationshipPoints, Unidirectional);
        }

        public Field[] UpdateFields(Field[] FieldsToUpdate)
        {
            return base.Channel.UpdateFields(FieldsToUpdate);
        }

        public FentaZoWorkflowTemplate[] GetFentaZoWorkflowTemplates()
        {
            return base.Channel.GetFentaZoWorkflowTemplates();
        }

        public FentaZoWorkflowState[] GetFentaZoWorkflowStepsFilterbyOwnerShip(FentaZoWorkflowState[] FentaZoWorkflowStateList)
        {
            return base.Channel.GetFentaZoWorkflowStepsFilterbyOwnerShip(FentaZoWorkflowStateList);
        }

        public void ReleaseQueueItemsForCurrentUser(WorkflowItem[] QueueItemsToRelease)
        {
            base.Channel.ReleaseQueueItemsForCurrentUser(QueueItemsToRelease);
        }

        public DocumentType GetDocumentTypeForSharePointURI(System.Guid ListID, string SharePointURL)
        {
            return base.Channel.GetDocumentTypeForSharePointURI(ListID, SharePointURL);
        }

        public ArchiveDatabase AddArchiveDatabase(ArchiveDatabase archiveDatabase)
        {
            return base.Channel.AddArchiveDatabase(archiveDatabase);
        }

        public ArchiveDatabase UpdateArchiveDatabase(ArchiveDatabase archiveDatabase)
        {
            return base.Channel.UpdateArchiveDatabase(archiveDatabase);
        }

        public ArchiveDatabase[] GetAllArchiveDatabases()
        {
            return base.Channel.GetAllArchiveDatabases();
        }

        public Document[] GetPurgedDocuments()
        {
            return base.Channel.GetPurgedDocuments();
        }

        public RetentionRule AddRetentionRule(RetentionRule retentionRule)
        {
            return base.Channel.AddRetentionRule(retentionRule);
        }

        public RetentionRule UpdateRetentionRule(RetentionRule retentionRule)
        {
            return base.Channel.UpdateRetentionRule(retentionRule);
        }

        public void DeleteRetentionRule(RetentionRule retentionRule)
        {
            base.Channel.DeleteRetentionRule(retentionRule);
        }

        public RetentionRule[] GetRetentionRules()
        {
            return base.Channel.GetRetentionRules();
        }

        public void AssociateDocument(WorkflowItem QueueItemToProcess, string AutoEventName, string CommentForApproval, string CommentForWorkflow)
        {
            base.Channel.AssociateDocument(QueueItemToProcess, AutoEventName, CommentForApproval, CommentForWorkflow);
        }

        public Document AddDocumentAndProfileDataWithoutContent(Document NewDocument)
        {
            return base.Channel.AddDocumentAndProfileDataWithoutContent(NewDocument);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StreamedDocument RenlaRen.FentaZo.API.IFentaZoService.AddDocumentAndProfileDataWithContent(StreamedBoxedContentDocument request)
        {
            return base.Channel.AddDocumentAndProfileDataWithContent(request);
        }

        public void AddDocumentAndProfileDataWithContent(ref Document RelatedDocument, byte[] BoxedContent, int[] PDFPageIndexForApplyingRedaction)
        {
            RenlaRen.FentaZo.API.StreamedBoxedContentDocument inValue = new RenlaRen.FentaZo.API.StreamedBoxedContentDocument();
            inValue.RelatedDocument = RelatedDocument;
            inValue.BoxedContent = BoxedContent;
            inValue.PDFPageIndexForApplyingRedaction = PDFPageIndexForApplyingRedaction;
            RenlaRen.FentaZo.API.StreamedDocument retVal = ((RenlaRen.FentaZo.API.IFentaZoService)(this)).AddDocumentAndProfileDataWithContent(inValue);
            RelatedDocument = retVal.RelatedDocument;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StreamedDocument RenlaRen.FentaZo.API.IFentaZoService.AddDocumentAndProfileDataWithContentUsingChunk(StreamedBoxedContentDocumentChunk request)
        {
            return base.Channel.AddDocumentAndProfileDataWithContentUsingChunk(request);
        }

        public void AddDocumentAndProfileDataWithContentUsingChunk(ref Document RelatedDocument, byte[] BoxedContent, bool IsCompleteDocument, int[] PDFPageIndexForApplyingRedaction, string TempFileName, int UploadCount)
        {
            RenlaRen.FentaZo.API.StreamedBoxedContentDocumentChunk inValue = new RenlaRen.FentaZo.API.StreamedBoxedContentDocumentChunk();
            inValue.RelatedDocument = RelatedDocument;
            inValue.BoxedContent = BoxedContent;
            inValue.IsCompleteDocument = IsCompleteDocument;
            inValue.PDFPageIndexForApplyingRedaction = PDFPageIndexForApplyingRedaction;
            inValue.TempFileName = TempFileName;
            inValue.UploadCount = UploadCount;
            RenlaRen.FentaZo.API.StreamedDocument retVal = ((RenlaRen.FentaZo.API.IFentaZoService)(this)).AddDocumentAndProfileDataWithContentUsingChunk(inValue);
            RelatedDocument = retVal.RelatedDocument;
        }

        public System.Data.DataTable GetQueueItemHistoryFromQueueItemID(long QueueItemID)
        {
            return base.Channel.GetQueueItemHistoryFromQueueItemID(QueueItemID);
        }

        public Document AddDocumentAndQueue(Document NewDocument, byte[] Content, int FentaZoWorkflowID, int QueueID)
        {
            return base.Channel.AddDocumentAndQueue(NewDocument, Content, FentaZoWorkflowID, QueueID);
        }

        public Document AddDocumentAndQueueUsingChunk(Document NewDocument, byte[] Content, int FentaZoWorkflowID, int QueueID, bool IsCompleteDocument, int UploadCount, string TempFileName)
        {
            return base.Channel.AddDocumentAndQueueUsingChunk(NewDocument, Content, FentaZoWorkflowID, QueueID, IsCompleteDocument, UploadCount, TempFileName);
        }

        public void UpdateTransactionTypeFormulaText(string FormulaText, TransactionType TransactionTypeToSaveSourceCommandFor)
        {
            base.Channel.UpdateTransactionTypeFormulaText(FormulaText, TransactionTypeToSaveSourceCommandFor);
        }

        public string GetFormulatextToExecuteinSourceCommand(string StrFormulaText)
        {
            return base.Channel.GetFormulatextToExecuteinSourceCommand(StrFormulaText);
        }

        public string GetFentaZoConnectionString()
        {
            return base.Channel.GetFentaZoConnectionString();
        }

        public HostApplication AddHostApplicationRecord(HostApplication HostApplicationToAdd)
        {
            return base.Channel.AddHostApplicationRecord(HostApplicationToAdd);
        }

        public HostApplication UpdateHostApplicationRecord(HostApplication HostApplicationToUpdate)
        {
            return base.Channel.UpdateHostApplicationRecord(HostApplicationToUpdate);
        }

        public void DeleteHostApplicationRecord(HostApplication HostApplicationToDelete)
        {
            base.Channel.DeleteHostApplicationRecord(HostApplicationToDelete);
        }

        public Module AddModuleRecord(Module ModuleToAdd)
        {
            return base.Channel.AddModuleRecord(ModuleToAdd);
        }

        public Module UpdateModuleRecord(Module ModuleToUpdate)
        {
            return base.Channel.UpdateModuleRecord(ModuleToUpdate);
        }

        public void DeleteModuleRecord(Module ModuleToDelete)
        {
            base.Channel.DeleteModuleRecord(ModuleToDelete);
        }

        public Company AddCompanyRecord(Company CompanyToAdd)
        {
            return base.Channel.AddCompanyRecord(CompanyToAdd);
        }

        public Company UpdateCompanyRecord(Company CompanyToUpdate)
        {
            return base.Channel.UpdateCompanyRecord(CompanyToUpdate);
        }

        public void DeleteCompanyRecord(Company CompanyToDelete)
        {
            base.Channel.DeleteCompanyRecord(CompanyToDelete);
        }

        public TransactionType AddTransactionTypeRecord(TransactionType TransactionTypeToAdd)
        {
            return base.Channel.AddTransactionTypeRecord(TransactionTypeToAdd);
        }

        public TransactionType UpdateTransactionTypeRecord(TransactionType TransactionTypeToUpdate)
        {
            return base.Channel.UpdateTransactionTypeRecord(TransactionTypeToUpdate);
        }

        public void DeleteTransactionTypeRecord(TransactionType TransactionTypeToDelete)
        {
            base.Channel.DeleteTransactionTypeRecord(TransactionTypeToDelete);
        }

        public Document[] GetDocumentsForParentIDAndCompany(string[] ParentID, int[] TransactionTypeIDs, int CompanyID)
        {
            return base.Channel.GetDocumentsForParentIDAndCompany(ParentID, TransactionTypeIDs, CompanyID);
        }

        public System.Data.DataTable GetExternalDataForTransactionTypeAndCompanyWithRecordCount(Company RelatedCompany, TransactionType RelatedTransactionType, string ExternalDataQueryExecutionOrigin)
        {
            return base.Channel.GetExternalDataForTransactionTypeAndCompanyWithRecordCount(RelatedCompany, RelatedTransactionType, ExternalDataQueryExecutionOrigin);
        }

        public System.Data.DataSet GetHierarchicalExternalData(Company RelatedCompany, TransactionType RelatedTransactionType, string ExternalDataQueryExecutionOrigin)
        {
            return base.Channel.GetHierarchicalExternalData(RelatedCompany, RelatedTransactionType, ExternalDataQueryExecutionOrigin);
        }

        public Company GetCompanyfromSharePointURL(string SharePointURL)
        {
            return base.Channel.GetCompanyfromSharePointURL(SharePointURL);
        }

        public System.Data.DataTable GetDocumentsByAdvancedSearchCriteriaForACompanyWithPaging(out int RowCount, Company RelatedCompany, string SearchKeyWord, bool SearchForSharePointDocuments, string SearchCriteria, bool IncludeNonAssociatedQueueItems, bool IncludeCompletedQueueItems, int StartRow, int PageCount, bool SortingOrder, string SortField, string FilterCondition)
        {
            return base.Channel.GetDocumentsByAdvancedSearchCriteriaForACompanyWithPaging(out RowCount, RelatedCompany, SearchKeyWord, SearchForSharePointDocuments, SearchCriteria, IncludeNonAssociatedQueueItems, IncludeCompletedQueueItems, StartRow, PageCount, SortingOrder, SortField, FilterCondition);
        }

        public Document[] GetDocumentsByAdvancedSearchCriteriaForACompany(Company RelatedCompany, string SearchKeyWord, bool SearchForSharePointDocuments, string SearchCriteria, bool IncludeNonAssociatedQueueItems, bool IncludeCompletedQueueItems)
        {
            return base.Channel.GetDocumentsByAdvancedSearchCriteriaForACompany(RelatedCompany, SearchKeyWord, SearchForSharePointDocuments, SearchCriteria, IncludeNonAssociatedQueueItems, IncludeCompletedQueueItems);
        }

        public Document[] GetDocumentsForMultipleTransactions(HostApplicationLocalData[] RelatedTransactions)
        {
            return base.Channel.GetDocumentsForMultipleTransactions(RelatedTransactions);
        }

        public Document[] GetAssociatedDocumentsForMultipleTransactions(HostApplicationLocalData[] RelatedTransactions)
        {
            return base.Channel.GetAssociatedDocumentsForMultipleTransactions(RelatedTransactions);
        }

        public int GetHostApplicationIDForAHostApplicationLocalDataID(long HostApplicationLocalDataID)
        {
            return base.Channel.GetHostApplicationIDForAHostApplicationLocalDataID(HostApplicationLocalDataID);
        }

        public System.Data.DataTable GetExternalDataForTransactionTypeAndCompanyForSP(TransactionType RelatedTransactionType, string QueryToExecute, Company RelatedCompany, System.Security.Principal.WindowsIdentity ExecutingUser)
        {
            return base.Channel.GetExternalDataForTransactionTypeAndCompanyForSP(RelatedTransactionType, QueryToExecute, RelatedCompany, ExecutingUser);
        }

        public WorkflowQueue[] GetAllWorkflowQueues()
        {
            return base.Channel.GetAllWorkflowQueues();
        }

        public System.Data.DataTable GetQueueItemDocumentHistoryFromDocumentID(long DocumentID)
        {
            return base.Channel.GetQueueItemDocumentHistoryFromDocumentID(DocumentID);
        }

        public WorkflowParameter AddUpdateWorkflowParameter(WorkflowParameter WorkflowParameterToAdd, bool PropagateUpdate, string[] ListOfStatesToPropagateChanges)
        {
            return base.Channel.AddUpdateWorkflowParameter(WorkflowParameterToAdd, PropagateUpdate, ListOfStatesToPropagateChanges);
        }

        public WorkflowParameter DeleteWorkflowParameterValue(WorkflowParameter WorkflowParameterToProcess, string[] ListOfParameterstoDelete)
        {
            return base.Channel.DeleteWorkflowParameterValue(WorkflowParameterToProcess, ListOfParameterstoDelete);
        }

        public QueueWorkflowParameterValue[] AddUpdateQueueWorkflowParameterValue(QueueWorkflowParameterValue[] QueueWorkflowParameterValueToAddUpdate, bool PropagateUpdate, string[] ListOfStatesToPropagateChanges)
        {
            return base.Channel.AddUpdateQueueWorkflowParameterValue(QueueWorkflowParameterValueToAddUpdate, PropagateUpdate, ListOfStatesToPropagateChanges);
        }

        public void DeleteQueueWorkflowParameterValue(QueueWorkflowParameterValue[] QueueWorkflowParameterValueToDelete)
        {
            base.Channel.DeleteQueueWorkflowParameterValue(QueueWorkflowParameterValueToDelete);
        }

        public QueueStateWiseWorkflowParameterValue[] AddUpdateQueueStateWiseWorkflowParameterValue(QueueStateWiseWorkflowParameterValue[] QueueStateWiseWorkflowParameterValueToAdd)
        {
            return base.Channel.AddUpdateQueueStateWiseWorkflowParameterValue(QueueStateWiseWorkflowParameterValueToAdd);
        }

        public void DeleteQueueStateWiseWorkflowParameterValue(QueueStateWiseWorkflowParameterValue[] QueueStateWiseWorkflowParameterValueToDelete)
        {
            base.Channel.DeleteQueueStateWiseWorkflowParameterValue(QueueStateWiseWorkflowParameterValueToDelete);
        }

        public bool GetQBRecordCache(string ParentID, int TransactionTypeID)
        {
            return base.Channel.GetQBRecordCache(ParentID, TransactionTypeID);
        }

        public bool AddToQBRecordCache(string ParentID, int TransactionTypeID)
        {
            return base.Channel.AddToQBRecordCache(ParentID, TransactionTypeID);
        }

        public WorkflowQueue GetWorkflowQueueByID(int QueueID)
        {
            return base.Channel.GetWorkflowQueueByID(QueueID);
        }

        public WorkflowQueue[] GetWorkflowQueues()
        {
            return base.Channel.GetWorkflowQueues();
        }

        public WorkflowQueue[] GetWorkflowQueuesByDocumentTypeID(int DocumentTypeID)
        {
            return base.Channel.GetWorkflowQueuesByDocumentTypeID(DocumentTypeID);
        }

        public System.Data.DataTable GetWorkflowAndQueueCountByTransactionTypeID(int TransactionTypeID)
        {
            return base.Channel.GetWorkflowAndQueueCountByTransactionTypeID(TransactionTypeID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StreamedQueueItem RenlaRen.FentaZo.API.IFentaZoService.AddQueueItem(StreamedBoxedContentQueueItem request)
        {
            return base.Channel.AddQueueItem(request);
        }

        public void AddQueueItem(ref Document RelatedDocument, ref WorkflowItem RelatedQueueItem, byte[] BoxedContent, int[] PDFPageIndexForApplyingRedaction)
        {
            RenlaRen.FentaZo.API.StreamedBoxedContentQueueItem inValue = new RenlaRen.FentaZo.API.StreamedBoxedContentQueueItem();
            inValue.RelatedDocument = RelatedDocument;
            inValue.RelatedQueueItem = RelatedQueueItem;
            inValue.BoxedContent = BoxedContent;
            inValue.PDFPageIndexForApplyingRedaction = PDFPageIndexForApplyingRedaction;
            RenlaRen.FentaZo.API.StreamedQueueItem retVal = ((RenlaRen.FentaZo.API.IFentaZoService)(this)).AddQueueItem(inValue);
            RelatedDocument = retVal.RelatedDocument;
            RelatedQueueItem = retVal.RelatedQueueItem;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StreamedQueueItem RenlaRen.FentaZo.API.IFentaZoService.AddQueueItemUsingChunk(StreamedBoxedContentQueueItemChunk request)
        {
            return base.Channel.AddQueueItemUsingChunk(request);
        }

        public void AddQueueItemUsingChunk(ref Document RelatedDocument, ref WorkflowItem RelatedQueueItem, byte[] BoxedContent, bool IsCompleteDocument, int[] PDFPageIndexForApplyingRedaction, string TempFileName, int UploadCount)
        {
            RenlaRen.FentaZo.API.StreamedBoxedContentQueueItemChunk inValue = new RenlaRen.FentaZo.API.StreamedBoxedContentQueueItemChunk();
            inValue.RelatedDocument = RelatedDocument;
            inValue.RelatedQueueItem = RelatedQueueItem;
            inValue.BoxedContent = BoxedContent;
            inValue.IsCompleteDocument = IsCompleteDocument;
            inValue.PDFPageIndexForApplyingRedaction = PDFPageIndexForApplyingRedaction;
            inValue.TempFileName = TempFileName;
            inValue.UploadCount = UploadCount;
            RenlaRen.FentaZo.API.StreamedQueueItem retVal = ((RenlaRen.FentaZo.API.IFentaZoService)(this)).AddQueueItemUsingChunk(inValue);
            RelatedDocument = retVal.RelatedDocument;
            RelatedQueueItem = retVal.RelatedQueueItem;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StreamedQueueItem RenlaRen.FentaZo.API.IFentaZoService.UpdateQueueItem(StreamedBoxedContentQueueItem request)
        {
            return base.Channel.UpdateQueueItem(request);
        }

        public void UpdateQueueItem(ref Document RelatedDocument, ref WorkflowItem RelatedQueueItem, byte[] BoxedContent, int[] PDFPageIndexForApplyingRedaction)
        {
            RenlaRen.FentaZo.API.StreamedBoxedContentQueueItem inValue = new RenlaRen.FentaZo.API.StreamedBoxedContentQueueItem();
            inValue.RelatedDocument = RelatedDocument;
            inValue.RelatedQueueItem = RelatedQueueItem;
            inValue.BoxedContent = BoxedContent;
            inValue.PDFPageIndexForApplyingRedaction = PDFPageIndexForApplyingRedaction;
            RenlaRen.FentaZo.API.StreamedQueueItem retVal = ((RenlaRen.FentaZo.API.IFentaZoService)(this)).UpdateQueueItem(inValue);
            RelatedDocument = retVal.RelatedDocument;
            RelatedQueueItem = retVal.RelatedQueueItem;
        }

        public void DeleteQueueItem(WorkflowItem QueueItemToDelete)
        {
            base.Channel.DeleteQueueItem(QueueItemToDelete);
        }

        public void DeleteQueueItemByID(long QueueItemIDToDelete)
        {
            base.Channel.DeleteQueueItemByID(QueueItemIDToDelete);
        }

        public WorkflowItem GetQueueItemByID(long QueueItemID)
        {
            return base.Channel.GetQueueItemByID(QueueItemID);
        }

        public WorkflowItem[] GetQueueItemsByQueue(int WorkflowQueueID, bool ReturnCurrentlyReviewedItems)
        {
            return base.Channel.GetQueueItemsByQueue(WorkflowQueueID, ReturnCurrentlyReviewedItems);
        }

        public WorkflowItem[] GetWorkflowItemWaitingForAssociateByQueueOrWorkflow(int FentaZoWorkflow_ID, int WorkflowQueue_ID, int WorkflowType, int StackNumber, int LoadedQueueItemNumber, bool OnlyViewItemsIAmResponsibleFor)
        {
            return base.Channel.GetWorkflowItemWaitingForAssociateByQueueOrWorkflow(FentaZoWorkflow_ID, WorkflowQueue_ID, WorkflowType, StackNumber, LoadedQueueItemNumber, OnlyViewItemsIAmResponsibleFor);
        }

        public SharePointDocumentLibraryRelationship GetSharePointDocumentLibraryRelationshipByURI(string RelatedSharepointUrl)
        {
            return base.Channel.GetSharePointDocumentLibraryRelationshipByURI(RelatedSharepointUrl);
        }

        public SharePointDocumentLibraryRelationship[] GetSharePointDocumentLibraryRelationships()
        {
            return base.Channel.GetSharePointDocumentLibraryRelationships();
        }

        public SharePointDocumentLibraryRelationship[] GetSharePointDocumentLibraryRelationshipForATransactionType(int RelatedTransactionTypeID)
        {
            return base.Channel.GetSharePointDocumentLibraryRelationshipForATransactionType(RelatedTransactionTypeID);
        }

        public SharePointDocumentLibraryRelationship[] AddSharePointDocumentLibraryRelationship(SharePointDocumentLibraryRelationship[] RelatedSharePointDocumentLibraryRelationship)
        {
            return base.Channel.AddSharePointDocumentLibraryRelationship(RelatedSharePointDocumentLibraryRelationship);
        }

        public Document[] GetSharePointDocumentsForACompanyAndTransactionAndDocumentType(Company RelatedCompany, TransactionType RelatedTransactionType, DocumentType RelatedDocumentType, string RelatedTransactionID)
        {
            return base.Channel.GetSharePointDocumentsForACompanyAndTransactionAndDocumentType(RelatedCompany, RelatedTransactionType, RelatedDocumentType, RelatedTransactionID);
        }

        public System.Data.DataTable GetDocumentCountForTransactionTypeGroupedByTransaction(Company RelatedCompany, TransactionType RelatedTransactionType)
        {
            return base.Channel.GetDocumentCountForTransactionTypeGroupedByTransaction(RelatedCompany, RelatedTransactionType);
        }

        public QueueWorkflowStateApprover[] UpdateQueueWorkflowStateApprover(QueueWorkflowStateApprover[] UpdateQueueWorkflowStateApprovers)
        {
            return base.Channel.UpdateQueueWorkflowStateApprover(UpdateQueueWorkflowStateApprovers);
        }

        public Config UpdateConfig(Config ConfigToUpdate)
        {
            return base.Channel.UpdateConfig(ConfigToUpdate);
        }

        public Config GetConfigByID(int ConfigID)
        {
            return base.Channel.GetConfigByID(ConfigID);
        }

        public Document[] GetDocumentsForTransaction(HostApplicationLocalData RelatedTransaction)
        {
            return base.Channel.GetDocumentsForTransaction(RelatedTransaction);
        }

        public Document[] GetAssociatedDocumentsForTransaction(HostApplicationLocalData RelatedTransaction)
        {
            return base.Channel.GetAssociatedDocumentsForTransaction(RelatedTransaction);
        }

        public Document[] GetAssociatedDocumentsForRelatedTransactionAndRelatedDocumentID(HostApplicationLocalData RelatedTransaction, long RelatedDocumentID)
        {
            return base.Channel.GetAssociatedDocumentsForRelatedTransactionAndRelatedDocumentID(RelatedTransaction, RelatedDocumentID);
        }

        public WorkflowItem[] GetQueueItemsFilterBySelection(int HostApplicationID, int ModuleID, int TransactionTypeID, int DocumentTypeID, int WorkflowType, int WorkFlowID, int QueueID, string WorkFlowState, bool OnlyViewItemsIAmResponsibleFor, bool HideCompletedItems, bool ISCalledFromWQE)
        {
            return base.Channel.GetQueueItemsFilterBySelection(HostApplicationID, ModuleID, TransactionTypeID, DocumentTypeID, WorkflowType, WorkFlowID, QueueID, WorkFlowState, OnlyViewItemsIAmResponsibleFor, HideCompletedItems, ISCalledFromWQE);
        }

        public WorkflowItem SeparateQueueItems(WorkflowItem queueEntryFirst, int nPageNbr)
        {
            return base.Channel.SeparateQueueItems(queueEntryFirst, nPageNbr);
        }

        public bool JoinQueueItems(WorkflowItem queueEntryFirst, WorkflowItem queueEntrySecond)
        {
            return base.Channel.JoinQueueItems(queueEntryFirst, queueEntrySecond);
        }

        public bool JoinQueueItemByIDs(long workflowItemID, long workflowItemToJoin)
        {
            return base.Channel.JoinQueueItemByIDs(workflowItemID, workflowItemToJoin);
        }

        public WorkflowItemState GetWorkflowQueueItemStateforQueueItem(long QueueItemID)
        {
            return base.Channel.GetWorkflowQueueItemStateforQueueItem(QueueItemID);
        }

        public bool ChangeQueueItemState(WorkflowItem QueueItemToChangeState, string StateName)
        {
            return base.Channel.ChangeQueueItemState(QueueItemToChangeState, StateName);
        }

        public string[] GetAllStateForAQueueItem(long QueueItemID)
        {
            return base.Channel.GetAllStateForAQueueItem(QueueItemID);
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<string> GetPossibleStateTransitionsForAQueueItem(long QueueItemID)
        {
            return base.Channel.GetPossibleStateTransitionsForAQueueItem(QueueItemID);
        }

        public bool RaiseWorkflowEventForQueueItem(long QueueItemID, System.Collections.Generic.Dictionary<string, string> ProfileData, WorkflowEventType EventToRaise, string Comment, bool ReleaseQueueItem, string CustomEventToCall)
        {
            return base.Channel.RaiseWorkflowEventForQueueItem(QueueItemID, ProfileData, EventToRaise, Comment, ReleaseQueueItem, CustomEventToCall);
        }

        public bool RaiseWorkflowEventForQueueItem_SP(long QueueItemID, System.Collections.Generic.Dictionary<string, string> ProfileData, string EventToRaise, string Comment, bool ReleaseQueueItem, string CustomEventToCall)
        {
            return base.Channel.RaiseWorkflowEventForQueueItem_SP(QueueItemID, ProfileData, EventToRaise, Comment, ReleaseQueueItem, CustomEventToCall);
        }

        public string GetTrackingDetailsForAQueueItem(long QueueItemID)
        {
            return base.Channel.GetTrackingDetailsForAQueueItem(QueueItemID);
        }

        public Config[] AddUpdateConfigList(Config[] NewConfigs)
        {
            return base.Channel.AddUpdateConfigList(NewConfigs);
        }

        public byte[] GetUtilityByName(string UtilityName)
        {
            return base.Channel.GetUtilityByName(UtilityName);
        }

        public string[] GetAllStatesForWorkFlow(int WorkflowID)
        {
            return base.Channel.GetAllStatesForWorkFlow(WorkflowID);
        }

        public string GetWorkFlowStatus(System.Guid WorkflowInstanceID)
        {
            return base.Channel.GetWorkFlowStatus(WorkflowInstanceID);
        }

        public Company AddCompany(Company CompanyToAdd)
        {
            return base.Channel.AddCompany(CompanyToAdd);
        }

        public Company UpdateCompany(Company CompanyToUpdate)
        {
            return base.Channel.UpdateCompany(CompanyToUpdate);
        }

        public bool IsCompanyAQBCompany(Company RelatedCompany)
        {
            return base.Channel.IsCompanyAQBCompany(RelatedCompany);
        }

        public bool IsConnectionStringValidForACompany(Company RelatedCompany)
        {
            return base.Channel.IsConnectionStringValidForACompany(RelatedCompany);
        }

        public System.Data.DataTable ExecuteTextCommandAndReturnDataTable(string CommandText, string ConnectionString, string KeyToAuthenticateMethod)
        {
            return base.Channel.ExecuteTextCommandAndReturnDataTable(CommandText, ConnectionString, KeyToAuthenticateMethod);
        }

        public System.Data.DataTable ExecuteQueryAndGetDataTableForACompany(string QueryToExecute, string CompanyName, int HostApplicationID, string KeyToAuthenticateMethod)
        {
            return base.Channel.ExecuteQueryAndGetDataTableForACompany(QueryToExecute, CompanyName, HostApplicationID, KeyToAuthenticateMethod);
        }

        public void ExecuteWorkflowTemplateScript(string CommandText, string ConnectionString, string KeyToAuthenticateMethod)
        {
            base.Channel.ExecuteWorkflowTemplateScript(CommandText, ConnectionString, KeyToAuthenticateMethod);
        }

        public MultiAssociationRelationshipHostBased[] GetMultiAssociationRelationshipsByHostApplicationID(int HostApplicationID)
        {
            return base.Channel.GetMultiAssociationRelationshipsByHostApplicationID(HostApplicationID);
        }

        public FentaZoWorkflowHistory[] GetFentaZoWorkflowHistoryByWorkflowInstanceID(string WorkFlowInstanceID)
        {
            return base.Channel.GetFentaZoWorkflowHistoryByWorkflowInstanceID(WorkFlowInstanceID);
        }

        public System.Data.DataTable GetQueueItemHistory(long QueueItemID)
        {
            return base.Channel.GetQueueItemHistory(QueueItemID);
        }

        public System.Data.DataTable GetExternalDataForTransactionTypeAndCompany(TransactionType RelatedTransactionType, string QueryToExecute, Company RelatedCompany, string KeyToAuthenticateMethod)
        {
            return base.Channel.GetExternalDataForTransactionTypeAndCompany(RelatedTransactionType, QueryToExecute, RelatedCompany, KeyToAuthenticateMethod);
        }

        public Document[] GetDocumentsBySearchCriteriaForACompany(Company RelatedCompany, string SearchKeyWord, bool SearchFromDocumentContents, bool SearchInDocumentProfile, bool SearchInHostRecordInformation, bool IncludeDocumentsForNonHostApplications, bool IncludeNonAssociatedQueueItems, bool IncludeCompletedQueueItems)
        {
            return base.Channel.GetDocumentsBySearchCriteriaForACompany(RelatedCompany, SearchKeyWord, SearchFromDocumentContents, SearchInDocumentProfile, SearchInHostRecordInformation, IncludeDocumentsForNonHostApplications, IncludeNonAssociatedQueueItems, IncludeCompletedQueueItems);
        }

        public string GetAllHostApplicationLocalDataForATransactionTypeAndCompany(Company RelatedCompany, TransactionType RelatedTransactionType)
        {
            return base.Channel.GetAllHostApplicationLocalDataForATransactionTypeAndCompany(RelatedCompany, RelatedTransactionType);
        }

        public Document[] GetDocumentsForParentID(string[] ParentID, int[] TransactionTypeIDs)
        {
            return base.Channel.GetDocumentsForParentID(ParentID, TransactionTypeIDs);
        }

        public Document UpdateDocumentWithNewContentDeleteOld(Document DocumentToAddContentTo, AContentItemBase NewDocumentContent, bool DeleteOldContent)
        {
            return base.Channel.UpdateDocumentWithNewContentDeleteOld(DocumentToAddContentTo, NewDocumentContent, DeleteOldContent);
        }

        public HostApplicationLocalData GetHostApplicationLocalDataForATransaction(int RelatedTransactionType, string RelatedHostParentID, int RelatedCompanyID)
        {
            return base.Channel.GetHostApplicationLocalDataForATransaction(RelatedTransactionType, RelatedHostParentID, RelatedCompanyID);
        }

        public void StopWorkflowRunTime()
        {
            base.Channel.StopWorkflowRunTime();
        }

        public string GetCurrentStateAndQueueForQueueItemID(long QueueItemID)
        {
            return base.Channel.GetCurrentStateAndQueueForQueueItemID(QueueItemID);
        }

        public System.Collections.Generic.Dictionary<long, string> RaiseWorkflowEventForQueueItemList(long[] QueueItemIDList, System.Collections.Generic.Dictionary<string, string>[] ProfileDataList, WorkflowEventType EventToRaise, string Comment, string CustomEventToCall)
        {
            return base.Channel.RaiseWorkflowEventForQueueItemList(QueueItemIDList, ProfileDataList, EventToRaise, Comment, CustomEventToCall);
        }

        public Company GetCompanyByID(int CompanyID)
        {
            return base.Channel.GetCompanyByID(CompanyID);
        }

        public long GetContentID(long lDocumentId)
        {
            return base.Channel.GetContentID(lDocumentId);
        }

        public void DeleteParentChildRelationShip(ParentChildRelationShipHostBased ParentChildRelationShipToDelete)
        {
            base.Channel.DeleteParentChildRelationShip(ParentChildRelationShipToDelete);
        }

        public ParentChildRelationShipHostBased UpdateParentChildRelationShip(ParentChildRelationShipHostBased ParentChildRelationShipToUpdate)
        {
            return base.Channel.UpdateParentChildRelationShip(ParentChildRelationShipToUpdate);
        }

        public Field[] GetFieldsByFentaZoWorkflowID(int FentaZoWorkflowID)
        {
            return base.Channel.GetFieldsByFentaZoWorkflowID(FentaZoWorkflowID);
        }

        public WorkflowFieldRank AddWorkflowFieldRank(WorkflowFieldRank WFRankToBeAdded)
        {
            return base.Channel.AddWorkflowFieldRank(WFRankToBeAdded);
        }

        public Field[] GetFieldsByDocumentTypeID(int DocumentTypeID)
        {
            return base.Channel.GetFieldsByDocumentTypeID(DocumentTypeID);
        }

        public Field[] GetFieldsByDocumentTypeIDWithoutSecurity(int DocumentTypeID)
        {
            return base.Channel.GetFieldsByDocumentTypeIDWithoutSecurity(DocumentTypeID);
        }

        public int GetNumberOfDocumentsForTransaction(HostApplicationLocalData RelatedTransaction)
        {
            return base.Channel.GetNumberOfDocumentsForTransaction(RelatedTransaction);
        }

        public ParentChildRelationShipHostBased AddChildRecord(ParentChildRelationShipHostBased ChildRecordToAdd)
        {
            return base.Channel.AddChildRecord(ChildRecordToAdd);
        }

        public System.Collections.Generic.Dictionary<long, string> ChangeQueueItemStateForQueueItemList(WorkflowItem[] QueueItemListToChangeState, string StateName)
        {
            return base.Channel.ChangeQueueItemStateForQueueItemList(QueueItemListToChangeState, StateName);
        }

        public long GetQueueItemCountForQueue(long QueueID, bool IncludeCompleted)
        {
            return base.Channel.GetQueueItemCountForQueue(QueueID, IncludeCompleted);
        }

        public void DeleteDocumentMetaData(DocumentMetaData DocumentMetaDataToDelete)
        {
            base.Channel.DeleteDocumentMetaData(DocumentMetaDataToDelete);
        }

        public void UpdateContentForADocumentID(long DocID, byte[] ContentToUpdate)
        {
            base.Channel.UpdateContentForADocumentID(DocID, ContentToUpdate);
        }

        public ImageContent GetImageContentByID(long ImageContentID)
        {
            return base.Channel.GetImageContentByID(ImageContentID);
        }

        public eMailContent GeteMailContentByID(long eMailContentID)
        {
            return base.Channel.GeteMailContentByID(eMailContentID);
        }

        public ExcelContent GetExcelContentByID(long ExcelContentID)
        {
            return base.Channel.GetExcelContentByID(ExcelContentID);
        }

        public ExcelXContent GetExcelXContentByID(long ExcelXContentID)
        {
            return base.Channel.GetExcelXContentByID(ExcelXContentID);
        }

        public HTMLContent GetHTMLContentByID(long HTMLContentID)
        {
            return base.Channel.GetHTMLContentByID(HTMLContentID);
        }

        public PDFContent GetPDFContentByID(long PDFContentID)
        {
            return base.Channel.GetPDFContentByID(PDFContentID);
        }

        public PowerPointContent GetPowerPointContentByID(long PowerPointContentID)
        {
            return base.Channel.GetPowerPointContentByID(PowerPointContentID);
        }

        public WordContent GetWordContentByID(long WordContentID)
        {
            return base.Channel.GetWordContentByID(WordContentID);
        }

        public PowerPointXContent GetPowerPointXContentByID(long PowerPointXContentID)
        {
            return base.Channel.GetPowerPointXContentByID(PowerPointXContentID);
        }

        public WordXContent GetWordXContentByID(long WordXContentID)
        {
            return base.Channel.GetWordXContentByID(WordXContentID);
        }

        public TIFFContent GetTiffContentByID(long ID)
        {
            return base.Channel.GetTiffContentByID(ID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StreamedBoxedContentDocument RenlaRen.FentaZo.API.IFentaZoService.GetMSGContentFromEmailDocument(StreamedDocument request)
        {
            return base.Channel.GetMSGContentFromEmailDocument(request);
        }

        public byte[] GetMSGContentFromEmailDocument(ref Document RelatedDocument, out int[] PDFPageIndexForApplyingRedaction)
        {
            RenlaRen.FentaZo.API.StreamedDocument inValue = new RenlaRen.FentaZo.API.StreamedDocument();
            inValue.RelatedDocument = RelatedDocument;
            RenlaRen.FentaZo.API.StreamedBoxedContentDocument retVal = ((RenlaRen.FentaZo.API.IFentaZoService)(this)).GetMSGContentFromEmailDocument(inValue);
            RelatedDocument = retVal.RelatedDocument;
            PDFPageIndexForApplyingRedaction = retVal.PDFPageIndexForApplyingRedaction;
            return retVal.BoxedContent;
        }

        public Document[] GetDocumentsForTransactionAndDocumentType(HostApplicationLocalData RelatedTransaction, int DocumentTypeID)
        {
            return base.Channel.GetDocumentsForTransactionAndDocumentType(RelatedTransaction, DocumentTypeID);
        }

        public System.Data.DataTable GetExternalDataForTransactionTypeAndCompanyWithPaging(out int RowCount, TransactionType RelatedTransactionType, string QueryToExecute, Company RelatedCompany, string KeyToAuthenticateMethod, int StartRow, int PageCount, bool SortOrder, string SortField, string FilterCondition)
        {
            return base.Channel.GetExternalDataForTransactionTypeAndCompanyWithPaging(out RowCount, RelatedTransactionType, QueryToExecute, RelatedCompany, KeyToAuthenticateMethod, StartRow, PageCount, SortOrder, SortField, FilterCondition);
        }

        public System.Data.DataTable GetDocumentsByDocumentTypeIDForATransactionWithPaging(out int TotalRowsCount, HostApplicationLocalData RelatedTransactionRecord, int DocumentTypeID, string FilterValue, bool IsSortOrderAscending, string ColumnNameToSort, int StartPageNumber, int PageSize)
        {
            return base.Channel.GetDocumentsByDocumentTypeIDForATransactionWithPaging(out TotalRowsCount, RelatedTransactionRecord, DocumentTypeID, FilterValue, IsSortOrderAscending, ColumnNameToSort, StartPageNumber, PageSize);
        }

        public System.Data.DataTable GetAssociatedDocumentsForATransactionWithPaging(out int TotalRowsCount, HostApplicationLocalData RelatedTransactionRecord, string FilterValue, bool IsSortOrderAscending, string ColumnNameToSort, int StartPageNumber, int PageSize)
        {
            return base.Channel.GetAssociatedDocumentsForATransactionWithPaging(out TotalRowsCount, RelatedTransactionRecord, FilterValue, IsSortOrderAscending, ColumnNameToSort, StartPageNumber, PageSize);
        }

        public long GetDocumentCountsForMultipleTransactions(HostApplicationLocalData[] RelatedTransactions)
        {
            return base.Channel.GetDocumentCountsForMultipleTransactions(RelatedTransactions);
        }

        public long GetAssociatedDocumentCountsForMultipleTransactions(HostApplicationLocalData[] RelatedTransactions)
        {
            return base.Channel.GetAssociatedDocumentCountsForMultipleTransactions(RelatedTransactions);
        }

        public System.Data.DataTable GetAssociatedDocumentsForMultipleTransactionsByPaging(out int TotalRowsCount, HostApplicationLocalData[] RelatedTransactionRecords, string FilterValue, bool IsSortOrderAscending, string ColumnNameToSort, int StartPageNumber, int PageSize)
        {
            return base.Channel.GetAssociatedDocumentsForMultipleTransactionsByPaging(out TotalRowsCount, RelatedTransactionRecords, FilterValue, IsSortOrderAscending, ColumnNameToSort, StartPageNumber, PageSize);
        }

        public System.Data.DataTable GetAssociatedDocumentsForMultipleTransactionsWithContentAssociation(int RelatedHostApplicationLocalDataID, int ContentID, int MimeType_ID, int DocumentID)
        {
            return base.Channel.GetAssociatedDocumentsForMultipleTransactionsWithContentAssociation(RelatedHostApplicationLocalDataID, ContentID, MimeType_ID, DocumentID);
        }

        public long GetAssociatedDocumentCountsForRelatedTransactionAndRelatedDocumentID(HostApplicationLocalData RelatedTransactionRecord, long RelatedDocumentID)
        {
            return base.Channel.GetAssociatedDocumentCountsForRelatedTransactionAndRelatedDocumentID(RelatedTransactionRecord, RelatedDocumentID);
        }

        public System.Data.DataTable GetAssociatedDocumentsForRelatedTransactionAndRelatedDocumentIDWithPaging(out int TotalRowsCount, HostApplicationLocalData RelatedTransactionRecord, long RelatedDocumentID, string FilterValue, bool IsSortOrderAscending, string ColumnNameToSort, int StartPageNumber, int PageSize)
        {
            return base.Channel.GetAssociatedDocumentsForRelatedTransactionAndRelatedDocumentIDWithPaging(out TotalRowsCount, RelatedTransactionRecord, RelatedDocumentID, FilterValue, IsSortOrderAscending, ColumnNameToSort, StartPageNumber, PageSize);
        }

        public System.Collections.Generic.Dictionary<int, int> GetDocumentCountsGroupByDocumentTypeIDForATransaction(HostApplicationLocalData RelatedTransaction)
        {
            return base.Channel.GetDocumentCountsGroupByDocumentTypeIDForATransaction(RelatedTransaction);
        }

        public System.Data.DataSet GetHierarchicalExternalDataWithPaging(out int nTotalHostDataCount, Company RelatedCompany, TransactionType RelatedTransactionType, string ExternalDataQueryExecutionOrigin, int nPageToStartWith, int nPageSize, bool SortingOrder, string strCloumnToSort, string strSearchValue)
        {
            return base.Channel.GetHierarchicalExternalDataWithPaging(out nTotalHostDataCount, RelatedCompany, RelatedTransactionType, ExternalDataQueryExecutionOrigin, nPageToStartWith, nPageSize, SortingOrder, strCloumnToSort, strSearchValue);
        }

        public System.Data.DataTable GetExternalDataForTransactionTypeAndCompanyWithRecordCountWithPaging(out int nTotalHostDataCount, Company RelatedCompany, TransactionType RelatedTransactionType, string ExternalDataQueryExecutionOrigin, int nPageToStartWith, int nPageSize, bool SortingOrder, string strCloumnToSort, string strSearchValue, bool LoadFromHostRecordsInFentaZo)
        {
            return base.Channel.GetExternalDataForTransactionTypeAndCompanyWithRecordCountWithPaging(out nTotalHostDataCount, RelatedCompany, RelatedTransactionType, ExternalDataQueryExecutionOrigin, nPageToStartWith, nPageSize, SortingOrder, strCloumnToSort, strSearchValue, LoadFromHostRecordsInFentaZo);
        }

        public WorkflowItem[] GetWorkflowItemsFilterBySelectionWithPaging(out int TotalRowsCount, int HostApplicationID, int ModuleID, int TransactionTypeID, int DocumentTypeID, int WorkflowType, int WorkFlowID, int QueueID, string WorkFlowState, bool OnlyViewItemsIAmResponsibleFor, bool HideCompletedItems, bool ISCalledFromWQE, string FilterValue, bool IsSortOrderAscending, string ColumnNameToSort, int StartPageNumber, int PageSize)
        {
            return base.Channel.GetWorkflowItemsFilterBySelectionWithPaging(out TotalRowsCount, HostApplicationID, ModuleID, TransactionTypeID, DocumentTypeID, WorkflowType, WorkFlowID, QueueID, WorkFlowState, OnlyViewItemsIAmResponsibleFor, HideCompletedItems, ISCalledFromWQE, FilterValue, IsSortOrderAscending, ColumnNameToSort, StartPageNumber, PageSize);
        }

        public WorkflowItem[] GetWorkflowItemsWaitingForAssociationByQueueOrWorkflowWithPaging(out int TotalRowsCount, int FentaZoWorkflow_ID, int WorkflowQueue_ID, int WorkflowType, bool OnlyViewItemsIAmResponsibleFor, string FilterValue, bool IsSortOrderAscending, string ColumnNameToSort, int StartPageNumber, int PageSize, bool IsCalledFromAutoEntry)
        {
            return base.Channel.GetWorkflowItemsWaitingForAssociationByQueueOrWorkflowWithPaging(out TotalRowsCount, FentaZoWorkflow_ID, WorkflowQueue_ID, WorkflowType, OnlyViewItemsIAmResponsibleFor, FilterValue, IsSortOrderAscending, ColumnNameToSort, StartPageNumber, PageSize, IsCalledFromAutoEntry);
        }

        public int GetDocumentCountsByParentIDListForACompany(string[] ParentID, int[] TransactionTypeIDs, int CompanyID)
        {
            return base.Channel.GetDocumentCountsByParentIDListForACompany(ParentID, TransactionTypeIDs, CompanyID);
        }

        public System.Data.DataTable GetDocumentsByParentIDListForACompanyWithPaging(out int TotalRowsCount, string[] ParentID, int[] TransactionTypeIDs, int CompanyID, string FilterValue, bool IsSortOrderAscending, string ColumnNameToSort, int StartPageNumber, int PageSize)
        {
            return base.Channel.GetDocumentsByParentIDListForACompanyWithPaging(out TotalRowsCount, ParentID, TransactionTypeIDs, CompanyID, FilterValue, IsSortOrderAscending, ColumnNameToSort, StartPageNumber, PageSize);
        }

        public bool DoDocumentsExistForTransaction(HostApplicationLocalData RelatedTransaction)
        {
            return base.Channel.DoDocumentsExistForTransaction(RelatedTransaction);
        }

        public bool DoAssociatedDocumentsExistForTransaction(HostApplicationLocalData RelatedTransaction)
        {
            return base.Channel.DoAssociatedDocumentsExistForTransaction(RelatedTransaction);
        }

        public long GetDocumentCountForTransaction(HostApplicationLocalData RelatedTransaction)
        {
            return base.Channel.GetDocumentCountForTransaction(RelatedTransaction);
        }

        public HostApplicationLocalData CheckForExistingHostApplicationLocalDataAndAddIfNoneUpdateIfOneExists(HostApplicationLocalData Subject)
        {
            return base.Channel.CheckForExistingHostApplicationLocalDataAndAddIfNoneUpdateIfOneExists(Subject);
        }

        public ParentChildRelationShipHostBased AddParentChildRelationShip(ParentChildRelationShipHostBased RelationshipToAdd)
        {
            return base.Channel.AddParentChildRelationShip(RelationshipToAdd);
        }

        public void SetDataSourceConnectionString(string ConnectionString)
        {
            base.Channel.SetDataSourceConnectionString(ConnectionString);
        }

        public string GetDataSourceConnectionString()
        {
            return base.Channel.GetDataSourceConnectionString();
        }

        public HostApplication[] GetHostApplications(bool LoadGraph)
        {
            return base.Channel.GetHostApplications(LoadGraph);
        }

        public Document AddDocumentWithoutContent(Document NewDocument)
        {
            return base.Channel.AddDocumentWithoutContent(NewDocument);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StreamedDocument RenlaRen.FentaZo.API.IFentaZoService.UpdateDocumentWithNewContent(StreamedBoxedContentDocument request)
        {
            return base.Channel.UpdateDocumentWithNewContent(request);
        }

        public void UpdateDocumentWithNewContent(ref Document RelatedDocument, byte[] BoxedContent, int[] PDFPageIndexForApplyingRedaction)
        {
            RenlaRen.FentaZo.API.StreamedBoxedContentDocument inValue = new RenlaRen.FentaZo.API.StreamedBoxedContentDocument();
            inValue.RelatedDocument = RelatedDocument;
            inValue.BoxedContent = BoxedContent;
            inValue.PDFPageIndexForApplyingRedaction = PDFPageIndexForApplyingRedaction;
            RenlaRen.FentaZo.API.StreamedDocument retVal = ((RenlaRen.FentaZo.API.IFentaZoService)(this)).UpdateDocumentWithNewContent(inValue);
            RelatedDocument = retVal.RelatedDocument;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StreamedDocument RenlaRen.FentaZo.API.IFentaZoService.UpdateDocumentWithNewContentUsingChunk(StreamedBoxedContentDocumentChunk request)
        {
            return base.Channel.UpdateDocumentWithNewContentUsingChunk(request);
        }

        public void UpdateDocumentWithNewContentUsingChunk(ref Document RelatedDocument, byte[] BoxedContent, bool IsCompleteDocument, int[] PDFPageIndexForApplyingRedaction, string TempFileName, int UploadCount)
        {
            RenlaRen.FentaZo.API.StreamedBoxedContentDocumentChunk inValue = new RenlaRen.FentaZo.API.StreamedBoxedContentDocumentChunk();
            inValue.RelatedDocument = RelatedDocument;
            inValue.BoxedContent = BoxedContent;
            inValue.IsCompleteDocument = IsCompleteDocument;
            inValue.PDFPageIndexForApplyingRedaction = PDFPageIndexForApplyingRedaction;
            inValue.TempFileName = TempFileName;
            inValue.UploadCount = UploadCount;
            RenlaRen.FentaZo.API.StreamedDocument retVal = ((RenlaRen.FentaZo.API.IFentaZoService)(this)).UpdateDocumentWithNewContentUsingChunk(inValue);
            RelatedDocument = retVal.RelatedDocument;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StreamedDocument RenlaRen.FentaZo.API.IFentaZoService.UpdateDocumentContent(StreamedBoxedContentDocument request)
        {
            return base.Channel.UpdateDocumentContent(request);
        }

        public void UpdateDocumentContent(ref Document RelatedDocument, byte[] BoxedContent, int[] PDFPageIndexForApplyingRedaction)
        {
            RenlaRen.FentaZo.API.StreamedBoxedContentDocument inValue = new RenlaRen.FentaZo.API.StreamedBoxedContentDocument();
            inValue.RelatedDocument = RelatedDocument;
            inValue.BoxedContent = BoxedContent;
            inValue.PDFPageIndexForApplyingRedaction = PDFPageIndexForApplyingRedaction;
            RenlaRen.FentaZo.API.StreamedDocument retVal = ((RenlaRen.FentaZo.API.IFentaZoService)(this)).UpdateDocumentContent(inValue);
            RelatedDocument = retVal.RelatedDocument;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StreamedDocument RenlaRen.FentaZo.API.IFentaZoService.UpdateDocumentContentUsingChunk(StreamedBoxedContentDocumentChunk request)
        {
            return base.Channel.UpdateDocumentContentUsingChunk(request);
        }

        public void UpdateDocumentContentUsingChunk(ref Document RelatedDocument, byte[] BoxedContent, bool IsCompleteDocument, int[] PDFPageIndexForApplyingRedaction, string TempFileName, int UploadCount)
        {
            RenlaRen.FentaZo.API.StreamedBoxedContentDocumentChunk inValue = new RenlaRen.FentaZo.API.StreamedBoxedContentDocumentChunk();
            inValue.RelatedDocument = RelatedDocument;
            inValue.BoxedContent = BoxedContent;
            inValue.IsCompleteDocument = IsCompleteDocument;
            inValue.PDFPageIndexForApplyingRedaction = PDFPageIndexForApplyingRedaction;
            inValue.TempFileName = TempFileName;
            inValue.UploadCount = UploadCount;
            RenlaRen.FentaZo.API.StreamedDocument retVal = ((RenlaRen.FentaZo.API.IFentaZoService)(this)).UpdateDocumentContentUsingChunk(inValue);
            RelatedDocument = retVal.RelatedDocument;
        }

        public Document[] AddDocumentsWithContent(Document[] NewDocuments, AContentItemBase[] NewDocumentContents)
        {
            return base.Channel.AddDocumentsWithContent(NewDocuments, NewDocumentContents);
        }

        public Document[] AddDocumentsWithoutContent(Document[] NewDocuments)
        {
            return base.Channel.AddDocumentsWithoutContent(NewDocuments);
        }

        public MimeType[] GetAllMimeTypes()
        {
            return base.Channel.GetAllMimeTypes();
        }

        public ScanLaterDupeCoverSheetBehavior[] GetAllGetScanLaterDuplicateCoversheetBehaviors()
        {
            return base.Channel.GetAllGetScanLaterDuplicateCoversheetBehaviors();
        }

        public void SubmitError(ErrorLog ErrorToLog)
        {
            base.Channel.SubmitError(ErrorToLog);
        }

        public HostApplicationLocalData AddHostApplicationLocalData(HostApplicationLocalData HostApplicationLocalDataToAdd)
        {
            return base.Channel.AddHostApplicationLocalData(HostApplicationLocalDataToAdd);
        }

        public Document GetDocumentByID(long DocumentID)
        {
            return base.Channel.GetDocumentByID(DocumentID);
        }

        public Document[] GetDocumentsByIDs(long[] DocumentIDs, bool CheckViewSecurity)
        {
            return base.Channel.GetDocumentsByIDs(DocumentIDs, CheckViewSecurity);
        }

        public Document GetDocumentBySharePointURI(string DocumentSharePointURI, System.Guid ListID, string SiteURL)
        {
            return base.Channel.GetDocumentBySharePointURI(DocumentSharePointURI, ListID, SiteURL);
        }

        public string GetChildTreeNodes(string strDocumentPath)
        {
            return base.Channel.GetChildTreeNodes(strDocumentPath);
        }

        public string MoveSharePointDocument(string strDocumentPath, string strNewFolderPath)
        {
            return base.Channel.MoveSharePointDocument(strDocumentPath, strNewFolderPath);
        }

        public System.Collections.Generic.KeyValuePair<byte[], Document> GetSharePointHistoryDocContent(Document objDocument, string strDocVersion)
        {
            return base.Channel.GetSharePointHistoryDocContent(objDocument, strDocVersion);
        }

        public void RestoreSharePointHistoryDocVersion(string strSharePointURI, string strDocVersion)
        {
            base.Channel.RestoreSharePointHistoryDocVersion(strSharePointURI, strDocVersion);
        }

        public Document UpdateDocument(Document DocumentToUpdate)
        {
            return base.Channel.UpdateDocument(DocumentToUpdate);
        }

        public void DeleteDocument(Document DocumentToDelete)
        {
            base.Channel.DeleteDocument(DocumentToDelete);
        }

        public void DeleteDocuments(Document[] DocumentsToDelete)
        {
            base.Channel.DeleteDocuments(DocumentsToDelete);
        }

        public void UpdateTransactionType(TransactionType TransactionTypeToSaveSourceCommandFor)
        {
            base.Channel.UpdateTransactionType(TransactionTypeToSaveSourceCommandFor);
        }

        public void StoreEncryptionkeyInIsolatedStorage(string strKey)
        {
            base.Channel.StoreEncryptionkeyInIsolatedStorage(strKey);
        }

        public Field AddField(Field FieldToAdd)
        {
            return base.Channel.AddField(FieldToAdd);
        }

        public Field GetFieldByID(int FieldID)
        {
            return base.Channel.GetFieldByID(FieldID);
        }

        public Field UpdateField(Field FieldToUpdate)
        {
            return base.Channel.UpdateField(FieldToUpdate);
        }

        public void DeleteField(Field FieldToDelete)
        {
            base.Channel.DeleteField(FieldToDelete);
        }

        public void DeleteFieldWithMetaData(Field FieldToDelete)
        {
            base.Channel.DeleteFieldWithMetaData(FieldToDelete);
        }

        public DocumentType AddDocumentType(DocumentType NewDocumentType)
        {
            return base.Channel.AddDocumentType(NewDocumentType);
        }

        public DocumentType UpdateDocumentType(DocumentType DocumentTypeToUpdate, string Comment)
        {
            return base.Channel.UpdateDocumentType(DocumentTypeToUpdate, Comment);
        }

        public void DeleteDocumentType(DocumentType DocumentTypeToDelete)
        {
            base.Channel.DeleteDocumentType(DocumentTypeToDelete);
        }

        public ListFieldValue AddListFieldValue(ListFieldValue ListFieldValueToAdd)
        {
            return base.Channel.AddListFieldValue(ListFieldValueToAdd);
        }

        public ListFieldValue UpdateListFieldValue(ListFieldValue ListFieldValueToUpdate)
        {
            return base.Channel.UpdateListFieldValue(ListFieldValueToUpdate);
        }

        public void DeleteListFieldValue(ListFieldValue ListFieldValueToDelete)
        {
            base.Channel.DeleteListFieldValue(ListFieldValueToDelete);
        }

        public DocumentType GetDocumentTypeByID(int DocumentTypeID)
        {
            return base.Channel.GetDocumentTypeByID(DocumentTypeID);
        }

        public HostApplication GetHostApplicationByID(int ApplicationID, bool LoadGraph)
        {
            return base.Channel.GetHostApplicationByID(ApplicationID, LoadGraph);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StreamedDocument RenlaRen.FentaZo.API.IFentaZoService.AddDocumentWithContent(StreamedBoxedContentDocument request)
        {
            return base.Channel.AddDocumentWithContent(request);
        }

        public void AddDocumentWithContent(ref Document RelatedDocument, byte[] BoxedContent, int[] PDFPageIndexForApplyingRedaction)
        {
            RenlaRen.FentaZo.API.StreamedBoxedContentDocument inValue = new RenlaRen.FentaZo.API.StreamedBoxedContentDocument();
            inValue.RelatedDocument = RelatedDocument;
            inValue.BoxedContent = BoxedContent;
            inValue.PDFPageIndexForApplyingRedaction = PDFPageIndexForApplyingRedaction;
            RenlaRen.FentaZo.API.StreamedDocument retVal = ((RenlaRen.FentaZo.API.IFentaZoService)(this)).AddDocumentWithContent(inValue);
            RelatedDocument = retVal.RelatedDocument;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StreamedDocument RenlaRen.FentaZo.API.IFentaZoService.AddDocumentWithContentUsingChunk(StreamedBoxedContentDocumentChunk request)
        {
            return base.Channel.AddDocumentWithContentUsingChunk(request);
        }

        public void AddDocumentWithContentUsingChunk(ref Document RelatedDocument, byte[] BoxedContent, bool IsCompleteDocument, int[] PDFPageIndexForApplyingRedaction, string TempFileName, int UploadCount)
        {
            RenlaRen.FentaZo.API.StreamedBoxedContentDocumentChunk inValue = new RenlaRen.FentaZo.API.StreamedBoxedContentDocumentChunk();
            inValue.RelatedDocument = RelatedDocument;
            inValue.BoxedContent = BoxedContent;
            inValue.IsCompleteDocument = IsCompleteDocument;
            inValue.PDFPageIndexForApplyingRedaction = PDFPageIndexForApplyingRedaction;
            inValue.TempFileName = TempFileName;
            inValue.UploadCount = UploadCount;
            RenlaRen.FentaZo.API.StreamedDocument retVal = ((RenlaRen.FentaZo.API.IFentaZoService)(this)).AddDocumentWithContentUsingChunk(inValue);
            RelatedDocument = retVal.RelatedDocument;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StreamedBoxedContentDocument RenlaRen.FentaZo.API.IFentaZoService.GetContentDocument(StreamedDocument request)
        {
            return base.Channel.GetContentDocument(request);
        }

        public byte[] GetContentDocument(ref Document RelatedDocument, out int[] PDFPageIndexForApplyingRedaction)
        {
            RenlaRen.FentaZo.API.StreamedDocument inValue = new RenlaRen.FentaZo.API.StreamedDocument();
            inValue.RelatedDocument = RelatedDocument;
            RenlaRen.FentaZo.API.StreamedBoxedContentDocument retVal = ((RenlaRen.FentaZo.API.IFentaZoService)(this)).GetContentDocument(inValue);
            RelatedDocument = retVal.RelatedDocument;
            PDFPageIndexForApplyingRedaction = retVal.PDFPageIndexForApplyingRedaction;
            return retVal.BoxedContent;
        }

        public Document[] GetDocumentsFromSharepointURIListForACompanyBySearchKeyWord(Company RelatedCompany, string SearchKeyword, int SharePointMaxCount)
        {
            return base.Channel.GetDocumentsFromSharepointURIListForACompanyBySearchKeyWord(RelatedCompany, SearchKeyword, SharePointMaxCount);
        }

        public System.Data.DataTable GetAllDocumentsByDocTypeIDWithPaging(int DocumentTypeId, string ParentId, int PageSize, int StartIndex, string OrderByColumn, string SearchExpression, ref int TotalDocumentCount)
        {
            return base.Channel.GetAllDocumentsByDocTypeIDWithPaging(DocumentTypeId, ParentId, PageSize, StartIndex, OrderByColumn, SearchExpression, ref TotalDocumentCount);
        }

        public Config[] GetAllGlobalConfigs()
        {
            return base.Channel.GetAllGlobalConfigs();
        }

        public Config[] GetAListOfConfigsExcludingUserSpecificConfigs()
        {
            return base.Channel.GetAListOfConfigsExcludingUserSpecificConfigs();
        }

        public Config[] GetUserSpecificConfigs(string RelatedUserNameWithDomain)
        {
            return base.Channel.GetUserSpecificConfigs(RelatedUserNameWithDomain);
        }

        public Config[] GetConfigsByUserAndHostApplication(string RelatedUserNameWithDomain, int HostApplicationID, int TransactionTypeID)
        {
            return base.Channel.GetConfigsByUserAndHostApplication(RelatedUserNameWithDomain, HostApplicationID, TransactionTypeID);
        }

        public Config[] GetAListOfUserSpecificConfigsAndGlobalConfigsByUserName(string RelatedUserNameWithDomain)
        {
            return base.Channel.GetAListOfUserSpecificConfigsAndGlobalConfigsByUserName(RelatedUserNameWithDomain);
        }

        public Config AddConfig(Config NewConfig)
        {
            return base.Channel.AddConfig(NewConfig);
        }

        public void DeleteConfigsByIDs(int[] IDs)
        {
            base.Channel.DeleteConfigsByIDs(IDs);
        }

        public void DeleteConfig(Config ConfigToDelete)
        {
            base.Channel.DeleteConfig(ConfigToDelete);
        }

        public DocumentMetaData[] AddDocumentMetaDataBatch(DocumentMetaData[] NewDocumentMetaDatas)
        {
            return base.Channel.AddDocumentMetaDataBatch(NewDocumentMetaDatas);
        }

        public DocumentMetaData[] UpdateDocumentMetaDataBatch(DocumentMetaData[] NewDocumentMetaDataBatch)
        {
            return base.Channel.UpdateDocumentMetaDataBatch(NewDocumentMetaDataBatch);
        }

        public void BatchUpdateDocumentMetaDataForDocumentList(int[] ListDocumentId, DocumentMetaData[] DocumentMetaDataBatch, int[] ListFieldIds)
        {
            base.Channel.BatchUpdateDocumentMetaDataForDocumentList(ListDocumentId, DocumentMetaDataBatch, ListFieldIds);
        }

        public void DeleteDocumentMetaDataBatch(DocumentMetaData[] DocumentMetaDataBatchToDelete)
        {
            base.Channel.DeleteDocumentMetaDataBatch(DocumentMetaDataBatchToDelete);
        }

        public ContentDocument DummyWrapperMethod(Document RelatedDocument, AContentItemBase RelatedContent)
        {
            return base.Channel.DummyWrapperMethod(RelatedDocument, RelatedContent);
        }

        public FentaZoWorkflow AddFentaZoWorkflow(FentaZoWorkflow FentaZoWorkflowToAdd, FentaZoWorkflowContent FentaZoWorkflowContentToAdd)
        {
            return base.Channel.AddFentaZoWorkflow(FentaZoWorkflowToAdd, FentaZoWorkflowContentToAdd);
        }

        public FentaZoWorkflow UpdateFentaZoWorkflow(FentaZoWorkflow FentaZoWorkflowToUpdate, FentaZoWorkflowContent FentaZoWorkflowContentToAdd)
        {
            return base.Channel.UpdateFentaZoWorkflow(FentaZoWorkflowToUpdate, FentaZoWorkflowContentToAdd);
        }

        public void DeleteFentaZoWorkflow(FentaZoWorkflow WorkflowToDelete)
        {
            base.Channel.DeleteFentaZoWorkflow(WorkflowToDelete);
        }

        public FentaZoWorkflow GetFentaZoWorkflowByID(int FentaZoWorkflowID, bool LoadGraph)
        {
            return base.Channel.GetFentaZoWorkflowByID(FentaZoWorkflowID, LoadGraph);
        }

        public WorkflowQueue AddQueue(WorkflowQueue QueueToAdd)
        {
            return base.Channel.AddQueue(QueueToAdd);
        }

        public WorkflowQueue UpdateQueue(WorkflowQueue QueueToUpdate)
        {
            return base.Channel.UpdateQueue(QueueToUpdate);
        }

        public void DeleteQueue(WorkflowQueue QueueToDelete)
        {
            base.Channel.DeleteQueue(QueueToDelete);
        }
    }
}
