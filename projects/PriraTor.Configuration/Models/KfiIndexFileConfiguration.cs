/*
 * Holds the settings of one entry in KfiConfiguration.IndexFiles as auto-properties with no checks
 * between them. Strings start as string.Empty, XmlFormat as an empty list, Condition as a new
 * KfiIndexFileConditionConfiguration and OutputFolder as PathSetting.Empty.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// An index file a KFI form writes.
/// </summary>
public class KfiIndexFileConfiguration
{
    public bool CombinedOutput { get; set; }
    /// <summary>
    /// Starts as a new instance whose ActionType and ComparisonType default to zero, a value that
    /// names no member of their empty enums.
    /// </summary>
    public KfiIndexFileConditionConfiguration Condition { get; set; } = new();
    public bool CsvApplyQuotes { get; set; }
    public string CsvDataFormat { get; set; } = string.Empty;
    public bool CsvFixedWidth { get; set; }
    public string CsvFooterFormat { get; set; } = string.Empty;
    public string CsvGroupSeparator { get; set; } = string.Empty;
    public string CsvHeaderFormat { get; set; } = string.Empty;
    public bool CsvLegacyRuntimeFixes { get; set; }
    public string CsvLineItemsFormat { get; set; } = string.Empty;
    public string CsvLineItemsItem { get; set; } = string.Empty;
    public bool CsvLinkFooter { get; set; }
    public bool CsvLinkHeader { get; set; }
    public bool CsvLinkLineItems { get; set; }
    public bool CsvOutputData { get; set; }
    public bool CsvOutputFooter { get; set; }
    public bool CsvOutputHeader { get; set; }
    public bool CsvOutputLineItems { get; set; }
    public string CsvSeparator { get; set; } = string.Empty;
    public bool CsvShowColumns { get; set; }
    public bool CsvUseHeaderAsUploadFieldNames { get; set; }
    public string CustomName { get; set; } = string.Empty;
    /// <summary>
    /// Defaults to false, so a newly constructed index file starts with Enabled unset.
    /// </summary>
    public bool Enabled { get; set; }
    public string FileExtension { get; set; } = string.Empty;
    public IndexFileTypes FileType { get; set; }
    public bool IgnoreSubFolders { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Notes { get; set; } = string.Empty;
    public PathSetting OutputFolder { get; set; } = PathSetting.Empty;
    public bool SaveBackup { get; set; }
    public IndexFileEncoding TextEncoding { get; set; }
    public bool UseCustomFormat { get; set; }
    /// <summary>
    /// UseCustomName and CustomName are independent; nothing here requires CustomName to be
    /// non-empty when the flag is set.
    /// </summary>
    public bool UseCustomName { get; set; }
    public bool XmlExcludeBlankFields { get; set; }
    public List<string> XmlFormat { get; set; } = new();
    public string XmlImportSourceXPath { get; set; } = string.Empty;
    public string XmlImportTargetXPath { get; set; } = string.Empty;
}
