/*
 * Describes one template page: resolutions, registration points, omitted zones and point-count
 * minimums. Both lists start empty, so callers can add items without null checks.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// A page of a KFI form template.
/// </summary>
public class KfiTemplatePageConfiguration
{
    public int HorizontalResolution { get; set; }
    public int MinimumFormRecognitionPoints { get; set; }
    public int MinimumPoints { get; set; }
    public List<OmitZoneConfiguration> OmitZones { get; set; } = new();
    public List<KfiPointConfiguration> RegistrationPoints { get; set; } = new();
    public TemplateAlignmentTypes TemplateAlignmentType { get; set; }
    public int VerticalResolution { get; set; }
}
