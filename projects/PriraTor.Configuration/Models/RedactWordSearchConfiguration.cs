/*
 * Holds one redaction search: its text, which may be a regex, plus colour, page scope, trigger,
 * reason code and connector settings. Defaults are Black, All and None, the first member of each
 * enum, and strings start empty.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// Words searched for and redacted.
/// </summary>
public class RedactWordSearchConfiguration
{
    public RedactColour Colour { get; set; }
    public string ConnectorActionId { get; set; } = string.Empty;
    public string ConnectorId { get; set; } = string.Empty;
    public ConnectorSettings ConnectorSettings { get; set; } = new();
    public bool IsRegex { get; set; }
    public string Name { get; set; } = string.Empty;
    public RedactPages Pages { get; set; }
    public string ReasonCode { get; set; } = string.Empty;
    public string SearchText { get; set; } = string.Empty;
    public RedactTriggers Trigger { get; set; }
}
