/*
 * Lays out the job button screen: font size, refresh seconds, buttons per page, columns per page
 * with their names and logo paths, page colours and the colour picker palette. JobButtonIndex and
 * JobButtonPage are plain ints starting at 0; nothing here keeps them within Buttons or the page
 * count.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// The job button screen (the "Job Buttons" section).
/// </summary>
public class JobButtonsConfiguration
{
    public int ButtonFontSize { get; set; }
    public int ButtonUpdateSeconds { get; set; }
    public List<JobButtonConfiguration> Buttons { get; set; } = new();
    public int ButtonsPerPage { get; set; }
    public List<string> ColourPickerColours { get; set; } = new();
    public List<string> ColumnLogoPaths { get; set; } = new();
    public List<string> ColumnNames { get; set; } = new();
    public int ColumnsPerPage { get; set; }
    public string CommonHeaderLogoPath { get; set; } = string.Empty;
    public int JobButtonIndex { get; set; }
    public int JobButtonPage { get; set; }
    public PrimaryMetaSettings Meta { get; set; } = new();
    public bool MoveToNextJobButton { get; set; }
    public List<string> PageColours { get; set; } = new();
    public bool ShowInitialScanForm { get; set; }
    public bool UseJobButtonMenuPage { get; set; }
}
