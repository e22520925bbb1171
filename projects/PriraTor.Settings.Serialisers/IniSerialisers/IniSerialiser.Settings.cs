/*
 * The static constructor for IniSerialiser builds, once, a default instance of each configuration
 * type, the cell format serialiser and the assembly version. Serialise and Deserialise use these
 * defaults as the baseline value for each key. Changing a model's constructor defaults therefore
 * changes what those methods treat as the default.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using PriraTor.Configuration.Models;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    static IniSerialiser()
    {
        _defaultAnnotationTools = new AnnotationToolsConfiguration();
        _defaultApplicationConfiguration = new ApplicationConfiguration();
        _defaultBarcodePrintTemplate = new BarcodePrintTemplateConfiguration();
        DefaultConnectionProfileConfiguration = new ConnectionProfileConfiguration();
        _defaultDbSearch = new DbSearchConfiguration();
        _defaultDbSearchColumn = new DbSearchColumnConfiguration();
        _defaultDiscardPagesOptions = new DiscardPagesOptions();
        _defaultDiscoveryProfile = new DiscoveryProfileConfiguration();
        _defaultEnhanceProfile = new EnhanceProfileConfiguration();
        _defaultFieldProcessAction = new FieldProcessActionConfiguration();
        _defaultGridInputColumn = new GridInputColumnConfiguration();
        _cellFormatSerialiser = new CellFormatSerialiser();
        _defaultGridInputDocument = GridInputDocumentConfiguration.CreateNew();
        _defaultGridOutputColumn = new GridOutputColumnConfiguration();
        _defaultGridOutputDocument = GridOutputDocumentConfiguration.CreateNew();
        _defaultGridPageStats = new GridPageStats();
        _defaultServerAuthenticationSettings = new IdentityManagementAuthentication();
        _defaultImportConnectorProfile = new ImportConnectorProfile();
        // Reference must be set before the next line, because that line reads the version from it.
        Reference = typeof(IniSerialiser).Assembly;
        // The Version of the AssemblyName can be null. In that case this line throws instead of
        // leaving Version unset.
        Version = Reference.GetName()?.Version ?? throw new UnreachableException("Error reading assembly version");
        _defaultIntegrationServices = new IntegrationServices();
        _defaultJob = new JobConfiguration();
        _defaultJobButton = new JobButtonConfiguration();
        _defaultJobButtons = new JobButtonsConfiguration();
        _defaultKfi = new KfiConfiguration();
        _defaultKfiField = new KfiFieldConfiguration();
        // Holds the default enhancement order as strings, each enum member written as its integer,
        // so a member with value 3 becomes "3". It depends on _defaultKfiField being created on
        // the line before.
        _defaultKfiFieldEnhancementOrder = _defaultKfiField.EnhancementOrder.Select(enhancement => ((int) enhancement).ToString()).ToList();
        _defaultKfiIndexFile = new KfiIndexFileConfiguration();
        _defaultKfiIndexFileCondition = new KfiIndexFileConditionConfiguration();
        _defaultKfiOmrGroup = new KfiOmrGroupConfiguration();
        _defaultKfiPoint = new KfiPointConfiguration();
        _defaultKfiTemplatePage = new KfiTemplatePageConfiguration();
        _defaultLargeDocumentHandling = new LargeDocumentHandlingConfiguration();
        _defaultOmitZone = new OmitZoneConfiguration();
        _defaultOutputConnectorProfile = new OutputConnectorProfileConfiguration();
        // A single shared empty list, created once here.
        _emptyListOfStrings = new List<string>();
        _defaultMeta = new PrimaryMetaSettings();
        _defaultRedactWordSearch = new RedactWordSearchConfiguration();
        _defaultRenderProfile = new RenderProfileConfiguration();
        _defaultReport = new ReportConfiguration();
        _defaultRoute = new RouteConfiguration();
        _defaultRouteRule = new RouteRuleConfiguration();
        _DefaultRouteTimeoutConfiguration = new RouteTimeoutConfiguration();
        _defaultScanProfile = new ScanProfileConfiguration();
        _defaultServerSettings = new ServerSettings();
        _defaultUpload = new UploadConfiguration();
        _defaultUploadCondition = new UploadConditionConfiguration();
        _defaultUploadDocumentPathMapping = new UploadDocumentPathMapping();
        _defaultUploadField = new UploadFieldConfiguration();
    }
}
