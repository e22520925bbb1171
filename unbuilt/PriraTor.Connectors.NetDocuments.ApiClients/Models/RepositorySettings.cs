using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Settings and feature flags for one repository.
    /// </summary>
    [DataContract]
    public class RepositorySettings
    {

        /// <summary>
        /// Gets or Sets Options2
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum Options2Enum
        {
            /// <summary>
            /// Enum DocumentRetentionEnum for DocumentRetention
            /// </summary>
            [EnumMember(Value = "DocumentRetention")]
            DocumentRetention = 1,

            /// <summary>
            /// Enum AllowJumboFoldersEnum for AllowJumboFolders
            /// </summary>
            [EnumMember(Value = "AllowJumboFolders")]
            AllowJumboFolders = 2,
            /// <summary>
            /// Enum DocumentReviewEnum for DocumentReview
            /// </summary>
            [EnumMember(Value = "DocumentReview")]
            DocumentReview = 3,

            /// <summary>
            /// Enum FederatedIdentityEnum for FederatedIdentity
            /// </summary>
            [EnumMember(Value = "FederatedIdentity")]
            FederatedIdentity = 4,
            /// <summary>
            /// Enum BasicEditionEnum for BasicEdition
            /// </summary>
            [EnumMember(Value = "BasicEdition")]
            BasicEdition = 5,

            /// <summary>
            /// Enum ConsolidatedMembershipCountEnum for ConsolidatedMembershipCount
            /// </summary>
            [EnumMember(Value = "ConsolidatedMembershipCount")]
            ConsolidatedMembershipCount = 6,
            /// <summary>
            /// Enum ExpirationWarningMessageSentEnum for ExpirationWarningMessageSent
            /// </summary>
            [EnumMember(Value = "ExpirationWarningMessageSent")]
            ExpirationWarningMessageSent = 7,

            /// <summary>
            /// Enum ExpirationFinalMessageSentEnum for ExpirationFinalMessageSent
            /// </summary>
            [EnumMember(Value = "ExpirationFinalMessageSent")]
            ExpirationFinalMessageSent = 8,
            /// <summary>
            /// Enum AdvancedSearchEnum for AdvancedSearch
            /// </summary>
            [EnumMember(Value = "AdvancedSearch")]
            AdvancedSearch = 9,

            /// <summary>
            /// Enum NoSecondaryEnum for NoSecondary
            /// </summary>
            [EnumMember(Value = "NoSecondary")]
            NoSecondary = 10,
            /// <summary>
            /// Enum ConvertToPdfEnum for ConvertToPdf
            /// </summary>
            [EnumMember(Value = "ConvertToPdf")]
            ConvertToPdf = 11,

            /// <summary>
            /// Enum ImageProcessingEnum for ImageProcessing
            /// </summary>
            [EnumMember(Value = "ImageProcessing")]
            ImageProcessing = 12,
            /// <summary>
            /// Enum NDSyncWipeEnum for NDSyncWipe
            /// </summary>
            [EnumMember(Value = "NDSyncWipe")]
            NDSyncWipe = 13,

            /// <summary>
            /// Enum CollaborationSpacesEnum for CollaborationSpaces
            /// </summary>
            [EnumMember(Value = "CollaborationSpaces")]
            CollaborationSpaces = 14,
            /// <summary>
            /// Enum NdSyncDisableEnum for ndSyncDisable
            /// </summary>
            [EnumMember(Value = "ndSyncDisable")]
            NdSyncDisable = 15,

            /// <summary>
            /// Enum ExternalUsersIgnoreIPRangeEnum for ExternalUsersIgnoreIPRange
            /// </summary>
            [EnumMember(Value = "ExternalUsersIgnoreIPRange")]
            ExternalUsersIgnoreIPRange = 16,
            /// <summary>
            /// Enum ServiceAccountEnum for ServiceAccount
            /// </summary>
            [EnumMember(Value = "ServiceAccount")]
            ServiceAccount = 17,

            /// <summary>
            /// Enum AdvancedAuthenticationEnum for advancedAuthentication
            /// </summary>
            [EnumMember(Value = "advancedAuthentication")]
            AdvancedAuthentication = 18,
            /// <summary>
            /// Enum PLANEnabledEnum for PLANEnabled
            /// </summary>
            [EnumMember(Value = "PLANEnabled")]
            PLANEnabled = 19,

            /// <summary>
            /// Enum CustomerPortalEnum for CustomerPortal
            /// </summary>
            [EnumMember(Value = "CustomerPortal")]
            CustomerPortal = 20,
            /// <summary>
            /// Enum LexisNexisEnum for LexisNexis
            /// </summary>
            [EnumMember(Value = "LexisNexis")]
            LexisNexis = 21,

            /// <summary>
            /// Enum WSMEnum for WSM
            /// </summary>
            [EnumMember(Value = "WSM")]
            WSM = 22,
            /// <summary>
            /// Enum NdOCREnabledEnum for ndOCREnabled
            /// </summary>
            [EnumMember(Value = "ndOCREnabled")]
            NdOCREnabled = 23
        }

        /// <summary>
        /// Holds one named option, not a set of combined flags.
        /// </summary>
        [DataMember(Name="Options2", EmitDefaultValue=false)]
        public Options2Enum? Options2{ get; set; }
        /// <summary>
        /// Gets or Sets Options
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum OptionsEnum
        {
            /// <summary>
            /// Enum ProfilingEnum for Profiling
            /// </summary>
            [EnumMember(Value = "Profiling")]
            Profiling = 1,

            /// <summary>
            /// Enum FullTextSearchingEnum for FullTextSearching
            /// </summary>
            [EnumMember(Value = "FullTextSearching")]
            FullTextSearching = 2,
            /// <summary>
            /// Enum DocumentFilingEnum for DocumentFiling
            /// </summary>
            [EnumMember(Value = "DocumentFiling")]
            DocumentFiling = 3,

            /// <summary>
            /// Enum CabinetAdminsCreateUsersAndGroupsEnum for CabinetAdminsCreateUsersAndGroups
            /// </summary>
            [EnumMember(Value = "CabinetAdminsCreateUsersAndGroups")]
            CabinetAdminsCreateUsersAndGroups = 4,
            /// <summary>
            /// Enum CalendaringEnum for Calendaring
            /// </summary>
            [EnumMember(Value = "Calendaring")]
            Calendaring = 5,

            /// <summary>
            /// Enum DocumentDeliveryEnum for DocumentDelivery
            /// </summary>
            [EnumMember(Value = "DocumentDelivery")]
            DocumentDelivery = 6,
            /// <summary>
            /// Enum NdMirrorEnum for ndMirror
            /// </summary>
            [EnumMember(Value = "ndMirror")]
            NdMirror = 7,

            /// <summary>
            /// Enum ShareSpacesEnum for ShareSpaces
            /// </summary>
            [EnumMember(Value = "ShareSpaces")]
            ShareSpaces = 8,
            /// <summary>
            /// Enum EmsAddInEmsProfilerEnum for EmsAddInEmsProfiler
            /// </summary>
            [EnumMember(Value = "EmsAddInEmsProfiler")]
            EmsAddInEmsProfiler = 9,

            /// <summary>
            /// Enum FolderSearchingEnum for FolderSearching
            /// </summary>
            [EnumMember(Value = "FolderSearching")]
            FolderSearching = 10,
            /// <summary>
            /// Enum StorageEncryptionEnum for StorageEncryption
            /// </summary>
            [EnumMember(Value = "StorageEncryption")]
            StorageEncryption = 11,

            /// <summary>
            /// Enum AllowDocumentMetadataUpdateEnum for AllowDocumentMetadataUpdate
            /// </summary>
            [EnumMember(Value = "AllowDocumentMetadataUpdate")]
            AllowDocumentMetadataUpdate = 12,
            /// <summary>
            /// Enum PreventDocumentMovesFromRepositoryEnum for PreventDocumentMovesFromRepository
            /// </summary>
            [EnumMember(Value = "PreventDocumentMovesFromRepository")]
            PreventDocumentMovesFromRepository = 13,

            /// <summary>
            /// Enum CloudStgIntegration1Enum for CloudStgIntegration1
            /// </summary>
            [EnumMember(Value = "CloudStgIntegration1")]
            CloudStgIntegration1 = 14,
            /// <summary>
            /// Enum CloudStgIntegration2Enum for CloudStgIntegration2
            /// </summary>
            [EnumMember(Value = "CloudStgIntegration2")]
            CloudStgIntegration2 = 15,

            /// <summary>
            /// Enum TrialAccountEnum for TrialAccount
            /// </summary>
            [EnumMember(Value = "TrialAccount")]
            TrialAccount = 16,
            /// <summary>
            /// Enum NdFlexStorePrivateStorageEnum for ndFlexStorePrivateStorage
            /// </summary>
            [EnumMember(Value = "ndFlexStorePrivateStorage")]
            NdFlexStorePrivateStorage = 17,

            /// <summary>
            /// Enum WorkspaceLevelEncryptionKeysEnum for WorkspaceLevelEncryptionKeys
            /// </summary>
            [EnumMember(Value = "WorkspaceLevelEncryptionKeys")]
            WorkspaceLevelEncryptionKeys = 18,
            /// <summary>
            /// Enum AdminsMayDisableCabinetEnum for AdminsMayDisableCabinet
            /// </summary>
            [EnumMember(Value = "AdminsMayDisableCabinet")]
            AdminsMayDisableCabinet = 19,

            /// <summary>
            /// Enum DataProtectionEnum for DataProtection
            /// </summary>
            [EnumMember(Value = "DataProtection")]
            DataProtection = 20,
            /// <summary>
            /// Enum IndexAllFileVersionsEnum for IndexAllFileVersions
            /// </summary>
            [EnumMember(Value = "IndexAllFileVersions")]
            IndexAllFileVersions = 21,

            /// <summary>
            /// Enum ThreadKMIntegrationEnum for ThreadKMIntegration
            /// </summary>
            [EnumMember(Value = "ThreadKMIntegration")]
            ThreadKMIntegration = 22,
            /// <summary>
            /// Enum AnalyticsEnum for Analytics
            /// </summary>
            [EnumMember(Value = "Analytics")]
            Analytics = 23,

            /// <summary>
            /// Enum ThreadKMDispalyInNdWebEnum for ThreadKMDispalyInNdWeb
            /// </summary>
            [EnumMember(Value = "ThreadKMDispalyInNdWeb")]
            ThreadKMDispalyInNdWeb = 24,
            /// <summary>
            /// Enum OCRBacklogProcessingEnum for OCRBacklogProcessing
            /// </summary>
            [EnumMember(Value = "OCRBacklogProcessing")]
            OCRBacklogProcessing = 25,

            /// <summary>
            /// Enum OCRActiveMonitoringEnum for OCRActiveMonitoring
            /// </summary>
            [EnumMember(Value = "OCRActiveMonitoring")]
            OCRActiveMonitoring = 26,
            /// <summary>
            /// Enum NdThreadDisableExternalAccessEnum for ndThreadDisableExternalAccess
            /// </summary>
            [EnumMember(Value = "ndThreadDisableExternalAccess")]
            NdThreadDisableExternalAccess = 27,

            /// <summary>
            /// Enum ExternalUsersMustCompleteProfilesEnum for ExternalUsersMustCompleteProfiles
            /// </summary>
            [EnumMember(Value = "ExternalUsersMustCompleteProfiles")]
            ExternalUsersMustCompleteProfiles = 28,
            /// <summary>
            /// Enum DoNotUseEnum for DoNotUse
            /// </summary>
            [EnumMember(Value = "DoNotUse")]
            DoNotUse = 29
        }

        /// <summary>
        /// Single nullable value; null omits the key.
        /// </summary>
        [DataMember(Name="Options", EmitDefaultValue=false)]
        public OptionsEnum? Options{ get; set; }

        /// <summary>
        /// String identifier; the format is not checked.
        /// </summary>
        [DataMember(Name="RepositoryGuid", EmitDefaultValue=false)]
        public string RepositoryGuid{ get; set; }

        /// <summary>
        /// This bool sits alongside the PreventDocumentMovesFromRepository option; the two are
        /// separate fields.
        /// </summary>
        [DataMember(Name="DenyDocumentToBeMoved", EmitDefaultValue=false)]
        public bool? DenyDocumentToBeMoved{ get; set; }

        /// <summary>
        /// Nullable; absent is kept separate from zero.
        /// </summary>
        [DataMember(Name="DownloadThreshold", EmitDefaultValue=false)]
        public int? DownloadThreshold{ get; set; }

        [DataMember(Name="After15DaysDeactivation", EmitDefaultValue=false)]
        public bool? After15DaysDeactivation{ get; set; }

        /// <summary>
        /// The member count here is "Users" while the next is "User"; the wire names must stay
        /// exactly as written.
        /// </summary>
        [DataMember(Name="MaxInternalUsersCount", EmitDefaultValue=false)]
        public int? MaxInternalUsersCount{ get; set; }

        [DataMember(Name="MaxExternalUserCount", EmitDefaultValue=false)]
        public int? MaxExternalUserCount{ get; set; }

        /// <summary>
        /// A bool that shares its name with an OptionsEnum member; they are independent fields.
        /// </summary>
        [DataMember(Name="AllowDocumentMetadataUpdate", EmitDefaultValue=false)]
        public bool? AllowDocumentMetadataUpdate{ get; set; }

        [DataMember(Name="ExternalMFA", EmitDefaultValue=false)]
        public bool? ExternalMFA{ get; set; }

        
    }
}
