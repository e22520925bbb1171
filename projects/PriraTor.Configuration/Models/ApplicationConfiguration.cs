/*
 * Holds the whole program configuration as one mutable object. Single settings sit directly as
 * auto-properties. Jobs, KFI forms, uploads, routes, reports, barcode print templates and
 * connection profiles each sit in their own PrimaryConfigurationCollection. No member has logic,
 * so validation and any link between values belong to the code that fills or reads the object.
 * Every property with an initializer starts empty or newly built, with secrets at
 * SecretSetting.Empty and paths at PathSetting.Empty. Numbers start at 0, switches at false, and
 * the enums shown here at their member numbered 0. Setters are public, so these starting values
 * hold only until a caller assigns something else, null included.
 */
using PriraTor.Collections;

namespace PriraTor.Configuration.Models;

/// <summary>
/// The whole settings file: the "Settings" section and every job, KFI form, upload, route, report,
/// barcode template and connection profile.
/// </summary>
public class ApplicationConfiguration
{
    public bool AddAuditStamp { get; set; }
    /// <summary>
    /// Each password here is a SecretSetting that starts at SecretSetting.Empty, not null or an
    /// empty string, so a check for an unset password has to compare against SecretSetting.Empty.
    /// </summary>
    public SecretSetting AdminPassword { get; set; } = SecretSetting.Empty;
    public bool AllowNonBatchBcrSeparators { get; set; }
    public bool AllowNonBatchSeparators { get; set; }
    public AnnotationToolsConfiguration AnnotationTools { get; set; } = new();
    public string ApplicationVersion { get; set; } = string.Empty;
    /// <summary>
    /// AuditDatabaseLocations has only Shared, numbered 0, so a new configuration already holds
    /// Shared here.
    /// </summary>
    public AuditDatabaseLocations AuditDatabaseLocation { get; set; }
    /// <summary>
    /// Starts as Odbc, the member numbered 0; the AuditOdbc settings below are kept whichever type
    /// is chosen.
    /// </summary>
    public AuditDatabaseType AuditDatabaseType { get; set; }
    public PathSetting AuditDirectory { get; set; } = PathSetting.Empty;
    public string AuditOdbcDsn { get; set; } = string.Empty;
    public SecretSetting AuditOdbcPassword { get; set; } = SecretSetting.Empty;
    public string AuditOdbcUser { get; set; } = string.Empty;
    public bool AuditOdbcUsingAccessDatabase { get; set; }
    public string AuthorityServerApiKey { get; set; } = string.Empty;
    public int AuthorityServerDiscoveryProfileCacheUpdateInterval { get; set; }
    public int AuthorityServerLookupTablesCacheExpirationTimeInSeconds { get; set; }
    public string AuthorityServerTenantId { get; set; } = string.Empty;
    public string AuthorityServerUrl { get; set; } = string.Empty;
    public bool BarcodeFitToPreviewPane { get; set; }
    public PrimaryConfigurationCollection<BarcodePrintTemplateConfiguration> BarcodePrintTemplates { get; set; } = new();
    /// <summary>
    /// Padding widths, like DocumentIdentifierPadding and DailyDocumentIdentifierPadding, start at
    /// 0, and this type checks no range for them.
    /// </summary>
    public int BatchIdentifierPadding { get; set; }
    /// <summary>
    /// Starts at BatchName, the member numbered 0.
    /// </summary>
    public BatchIdentifierSources BatchIdentifierSource { get; set; }
    public string BatchPrefix { get; set; } = string.Empty;
    public int BorderPixelCrop { get; set; }
    public bool CloseInactiveSession { get; set; }
    public PrimaryConfigurationCollection<ConnectionProfileConfiguration> ConnectionProfiles { get; set; } = new();
    public double CoversheetBarcodeLeftMarginInches { get; set; }
    public double CoversheetBarcodeTopMarginInches { get; set; }
    public bool CreateInputJobFolders { get; set; }
    public bool CreateOutputJobFolders { get; set; }
    /// <summary>
    /// The Current*Name settings are plain strings, unlike the typed InitialServiceRoute, so
    /// nothing in this type checks that a name matches an entry of the matching collection or
    /// follows a rename.
    /// </summary>
    public string CurrentBarcodePrintTemplateName { get; set; } = string.Empty;
    public string CurrentJobName { get; set; } = string.Empty;
    public string CurrentKfiName { get; set; } = string.Empty;
    public string CurrentReportName { get; set; } = string.Empty;
    public string CurrentRoutingName { get; set; } = string.Empty;
    public string CurrentUploadName { get; set; } = string.Empty;
    public int DailyDocumentIdentifierPadding { get; set; }
    public int DefaultGroupColumns { get; set; }
    public int DefaultGroupRows { get; set; }
    public int DefaultOmrBorderPercentage { get; set; }
    public int DefaultOmrBoxHeight { get; set; }
    public string DefaultOmrBoxHitValue { get; set; } = string.Empty;
    public string DefaultOmrBoxMissValue { get; set; } = string.Empty;
    public int DefaultOmrBoxWidth { get; set; }
    public bool DefaultOmrDetectExpectedGroupAnswer { get; set; }
    /// <summary>
    /// DefaultOmrExpectedGroupAnswer is held apart from DefaultOmrDetectExpectedGroupAnswer, so the
    /// number stays stored whatever the switch says.
    /// </summary>
    public int DefaultOmrExpectedGroupAnswer { get; set; }
    /// <summary>
    /// The three OMR fill percentages are independent ints; this type does not keep minimum,
    /// questionable and maximum in order or inside 0 to 100.
    /// </summary>
    public int DefaultOmrFillMaximumPercentage { get; set; }
    public int DefaultOmrFillMinimumPercentage { get; set; }
    public int DefaultOmrFillQuestionablePercentage { get; set; }
    public string DefaultOmrGroupDetectionMethod { get; set; } = string.Empty;
    public string DefaultOmrNAValue { get; set; } = string.Empty;
    public string DefaultSaveFileType { get; set; } = string.Empty;
    public string DefaultScanner { get; set; } = string.Empty;
    public string DefineOmrGroupLayoutBy { get; set; } = string.Empty;
    public int DiscoveryProfileListSplit { get; set; }
    public int DiscoveryTestResultSplit { get; set; }
    public bool DisplayBatchIdentifiersAtScanBatchStart { get; set; }
    public bool DisplayOtherAppOnStartup { get; set; }
    public int DocumentIdentifierPadding { get; set; }
    /// <summary>
    /// Reuses BatchIdentifierSources, so batch and document identifiers choose from the same three
    /// sources and both start at BatchName.
    /// </summary>
    public BatchIdentifierSources DocumentIdentifierSource { get; set; }
    public bool FitToWindow { get; set; }
    public bool ForceQA { get; set; }
    /// <summary>
    /// ForceQA and ForceQAExists are two independent switches; this type sets neither from the
    /// other.
    /// </summary>
    public bool ForceQAExists { get; set; }
    public int GridHorizontalSplitterPosition { get; set; }
    public bool GridShowDetailsPanel { get; set; }
    public int GridVerticalSplitterPosition { get; set; }
    public int InactivityTimeout { get; set; }
    /// <summary>
    /// A typed reference to a route that starts as a new empty reference; it is held apart from
    /// Routes, and this type does not check that it names an entry there.
    /// </summary>
    public NamedObjectReference<RouteConfiguration> InitialServiceRoute { get; set; } = new();
    public IntegrationServices IntegrationServices { get; set; } = new();
    public JobButtonsConfiguration JobButtons { get; set; } = new();
    public PrimaryConfigurationCollection<JobConfiguration> Jobs { get; set; } = new();
    public int KfiOutputSplitterDistance { get; set; }
    public SecretSetting KfiPassword { get; set; } = SecretSetting.Empty;
    public PrimaryConfigurationCollection<KfiConfiguration> Kfis { get; set; } = new();
    public KioskModes KioskMode { get; set; }
    public string LDAPBaseDN { get; set; } = string.Empty;
    public int LDAPHost2Port { get; set; }
    public int LDAPHostPort { get; set; }
    public string LDAPLogin { get; set; } = string.Empty;
    public bool LanguageMaoriUseMacrons { get; set; }
    public string LastBackupType { get; set; } = string.Empty;
    public CombineFileOrders LastCombineFileOrder { get; set; }
    public string LastDiscoveryTab { get; set; } = string.Empty;
    public string LastEditedLookup { get; set; } = string.Empty;
    public PathSetting LastImportExportDirectory { get; set; } = PathSetting.Empty;
    public string LastKfiTab { get; set; } = string.Empty;
    public PathSetting LastRegexEditSampleFilePath { get; set; } = PathSetting.Empty;
    public string LastRestoreType { get; set; } = string.Empty;
    public PathSetting LastSampleTagImage { get; set; } = PathSetting.Empty;
    public PathSetting LastSupportBundlePath { get; set; } = PathSetting.Empty;
    public string LicenseServerApiKey { get; set; } = string.Empty;
    public string LicenseServerTenantId { get; set; } = string.Empty;
    public string LicenseServerUrl { get; set; } = string.Empty;
    public bool LicensingUsingServer { get; set; }
    public string LocalEmailAddresses { get; set; } = string.Empty;
    public string LocalLogin { get; set; } = string.Empty;
    /// <summary>
    /// LocalLogin and LocalLogins are two separate strings, while all local passwords share the
    /// single LocalPasswords secret; this type holds no rule for splitting several logins out of
    /// one string.
    /// </summary>
    public string LocalLogins { get; set; } = string.Empty;
    public SecretSetting LocalPasswords { get; set; } = SecretSetting.Empty;
    public bool LockAddAuditStamp { get; set; }
    public PathSetting LookupImportExportFolder { get; set; } = PathSetting.Empty;
    public LookupsBackingDatabase LookupsBackingDatabase { get; set; }
    public int MarkupFontSize { get; set; }
    public PrimaryMetaSettings Meta { get; set; } = new();
    public ModulePasswordState ModuleState { get; set; }
    public bool Ocr1AutoZone { get; set; }
    public int Ocr1ConfidenceThreshold { get; set; }
    public bool Ocr1Deskew { get; set; }
    public bool Ocr1Verify { get; set; }
    public PathSetting OtherAppPath { get; set; } = PathSetting.Empty;
    public string PagesToScanDefault { get; set; } = string.Empty;
    /// <summary>
    /// Uses the same dictionary base as ConnectorSettings and starts with no entries.
    /// </summary>
    public InvariantCaseInsensitiveDictionary<string> PluginSystemProperties { get; set; } = new();
    public PathSetting ProblemImageFolder { get; set; } = PathSetting.Empty;
    public bool PromptToCreateKfiAndUpload { get; set; }
    /// <summary>
    /// RecentFiles has no size limit here; RecentFilesToShow is a separate count, and this type
    /// does not trim the list to it.
    /// </summary>
    public List<string> RecentFiles { get; set; } = new();
    public int RecentFilesToShow { get; set; }
    public SecretSetting ReportingPassword { get; set; } = SecretSetting.Empty;
    public PrimaryConfigurationCollection<ReportConfiguration> Reports { get; set; } = new();
    /// <summary>
    /// The results form column widths are kept as strings, while UploadColumnWidths and
    /// UploadSplitterDistances are ints, so each list needs its own conversion when read or
    /// written.
    /// </summary>
    public List<string> ResultsFormDataGridColumnWidths { get; set; } = new();
    public List<string> ResultsFormGroupGridColumnWidths { get; set; } = new();
    public List<string> ResultsFormRegoGridColumnWidths { get; set; } = new();
    public RouteTimeoutConfiguration RouteTimeout { get; set; } = new();
    public PrimaryConfigurationCollection<RouteConfiguration> Routes { get; set; } = new();
    public bool RoutingAbortAttachLog { get; set; }
    public string RoutingAbortEmailAddress { get; set; } = string.Empty;
    public bool RoutingEmailOnAbort { get; set; }
    public SecretSetting RoutingPassword { get; set; } = SecretSetting.Empty;
    public SecretSetting ScanPassword { get; set; } = SecretSetting.Empty;
    public ScanViewerLayout ScanViewerLayout { get; set; } = new();
    /// <summary>
    /// SerialiserVersion, SettingsVersion and ApplicationVersion are three separate strings, all
    /// empty on a new instance.
    /// </summary>
    public string SerialiserVersion { get; set; } = string.Empty;
    public string ServerBatchIdCounterName { get; set; } = string.Empty;
    public int ServerDocIdCounter { get; set; }
    public string ServerDocIdCounterName { get; set; } = string.Empty;
    public ServerSettings ServerSettings { get; set; } = new();
    public string SettingsVersion { get; set; } = string.Empty;
    public bool ShowStartupHints { get; set; }
    public EmailAuthMethods SmtpAuthMethod { get; set; }
    public string SmtpHost { get; set; } = string.Empty;
    public string SmtpLogin { get; set; } = string.Empty;
    /// <summary>
    /// SMTP numbers such as port, timeout and retry count start at 0; this type sets no default
    /// port or timeout.
    /// </summary>
    public int SmtpMaxRetryAttempts { get; set; }
    public SecretSetting SmtpPassword { get; set; } = SecretSetting.Empty;
    public int SmtpPort { get; set; }
    public string SmtpReplyAddress { get; set; } = string.Empty;
    public bool SmtpReturnReceipt { get; set; }
    public EmailSecurityTypes SmtpSecurityType { get; set; }
    public string SmtpSendersName { get; set; } = string.Empty;
    public int SmtpTimeoutSeconds { get; set; }
    public int TemplatePreviousLocationX { get; set; }
    public int TemplatePreviousLocationY { get; set; }
    public string TemplatePreviousName { get; set; } = string.Empty;
    public string TemplatePreviousZoneType { get; set; } = string.Empty;
    public int TemplatePreviousZoom { get; set; }
    public ThumbnailPanelDock ThumbnailPanelDock { get; set; }
    public int ThumbnailSize { get; set; }
    public List<int> UploadColumnWidths { get; set; } = new();
    public SecretSetting UploadPassword { get; set; } = SecretSetting.Empty;
    public List<int> UploadSplitterDistances { get; set; } = new();
    public PrimaryConfigurationCollection<UploadConfiguration> Uploads { get; set; } = new();
    public bool UseAuthorityServerTables { get; set; }
    public bool UseDefaultScanner { get; set; }
    public bool UseDualRoutingMode { get; set; }
    public bool UseJobButtonInterface { get; set; }
    public bool UseLegacyHotKeys { get; set; }
    public bool UseRalroTroExtensions { get; set; }
    public bool UseScanProfiles { get; set; }
    public bool UseSecureDelete { get; set; }
    public bool UseSmtpEmail { get; set; }
    public string UserDefinedTIFSoftwareTag { get; set; } = string.Empty;
    public bool VisualAccessibilityMode { get; set; }
    /// <summary>
    /// The quota warning markers are ints, not switches, and start at 0.
    /// </summary>
    public int WarnedQuota85Percent { get; set; }
    public int WarnedQuota95Percent { get; set; }
    public string WindowsLoginName { get; set; } = string.Empty;
    public bool ZoomToFit { get; set; }
}
