using PriraTor.Collections.Extensions;
using PriraTor.Configuration.Models;
using PriraTor.Drawing;
using PriraTor.Environment.Windows;
using IOPath = System.IO.Path;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    /// <summary>
    /// Removes each configuration group and its name index, then the shared "Settings" section
    /// last, so every removal that reads or writes "Settings" runs before it is deleted. Results
    /// from every step are combined, so one failing group does not stop the rest.
    /// </summary>
    internal RemoveObjectResult RemoveApplicationConfiguration(IConfigFile _config)
    {
        var result = new RemoveObjectResult();

        // Remove the configuration section central to all configurations
        var defaultSection = "Settings";
        // The literal "Settings" matches defaultSection, so job names are indexed in the shared
        // section that the last step deletes.
        result.CombineWith(RemoveAll<JobConfiguration>("Settings", JOB_NAMES_SETTING_KEY));

        // Remove the configuration section for the KFI settings
        result.CombineWith(RemoveAll<KfiConfiguration>(KFI_SETTINGS_SECTION_NAME, KFI_NAMES_SETTING_KEY));

        // Remove the configuration section for the Upload settings
        result.CombineWith(RemoveAll<UploadConfiguration>(UPLOAD_SETTINGS_SECTION_NAME, UPLOAD_NAMES_SETTING_KEY));

        // Remove the configuration section for the Route settings
        result.CombineWith(RemoveAll<RouteConfiguration>(ROUTE_SETTINGS_SECTION_NAME, ROUTE_NAMES_SETTING_KEY));

        // Remove the configuration section for the Report settings
        result.CombineWith(RemoveAll<ReportConfiguration>(REPORT_SETTINGS_SECTION_NAME, REPORT_NAMES_SETTING_KEY));

        // Remove the configuration section for the Barcode print templates
        result.CombineWith(RemoveAll<BarcodePrintTemplateConfiguration>(BARCODE_SETTINGS_SECTION_NAME, BARCODE_NAMES_SETTING_KEY));

        // Remove the configuration section for the Job buttons
        result.CombineWith(RemoveJobButtons(_config));

        // Remove the configuration section for the Integration services
        result.CombineWith(RemoveIntergrationServices(_config));

        // Remove the configuration section for the Server settings
        result.CombineWith(RemoveServerSettings(_config));

        // Remove the configuration section metadata
        _config.DeleteSection(defaultSection);

        return result;
    }
}
