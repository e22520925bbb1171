/*
 * One button on the job button screen, holding its alias, type, colour, command, keystrokes,
 * description and the uid or scan profile name it refers to. Keystrokes is a list of ints that
 * starts empty, and JobAction is typed DocumentSources.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// A button of the job button screen.
/// </summary>
public class JobButtonConfiguration
{
    public string ButtonAlias { get; set; } = string.Empty;
    public JobButtonTypes ButtonType { get; set; }
    public string Colour { get; set; } = string.Empty;
    public string CommandAction { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public DocumentSources JobAction { get; set; }
    public List<int> Keystrokes { get; set; } = new();
    public string Name { get; set; } = string.Empty;
    public string ReferencedUid { get; set; } = string.Empty;
    public string ScanProfileName { get; set; } = string.Empty;
    public bool ShowFileCount { get; set; }
}
