/*
 * Holds the settings of one discovery profile. They cover which search to run (search terms,
 * regex, an ODBC statement or a lookup data source) and where on the page to look. They also cover
 * how target words are picked by position, length, height and data type, and how the result is
 * cleaned and checked with replace, skip and validation patterns. Several features are stored as a
 * value plus a separate switch, such as SkipRegex with UseSkipRegex or InputReplaceRegex with
 * UseInputReplaceRegex. Nothing in this type keeps such a pair consistent. The type has no
 * DeepClone, unlike the primary configuration objects.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// How a KFI field finds its value in a document's text.
/// </summary>
public class DiscoveryProfileConfiguration
{
    public DiscoveryActionTypes ActionType { get; set; }
    public bool AppendToOutput { get; set; }
    public BusinessNumberValidationTypes BusinessNumberValidationType { get; set; }
    public DiscoveryComparisonsTypes ComparisonType { get; set; }
    /// <summary>
    /// CreatedAt and LastModifiedAt are NodaTime instants with no initializer, so a new profile
    /// holds the default Instant until a caller sets them.
    /// </summary>
    public NodaTime.Instant CreatedAt { get; set; }
    public string CreatedBy { get; set; } = string.Empty;
    public DiscoveryCustomSearchArea CustomSearchArea { get; set; } = new();
    /// <summary>
    /// Read-only second name for CustomSearchArea that returns the same object, so edits through
    /// either reach one area, and assigning CustomSearchArea also changes what this returns.
    /// </summary>
    public DiscoveryCustomSearchArea DiscoveryCustomSearchArea => CustomSearchArea;
    public string DiscoveryDateFrom { get; set; } = string.Empty;
    public string DiscoveryDateTo { get; set; } = string.Empty;
    public decimal DiscoveryInvoiceItemTaxRatePercentage { get; set; }
    public InvoiceItemTypes DiscoveryInvoiceItemType { get; set; }
    public string DiscoveryOdbcSQLStatement { get; set; } = string.Empty;
    public DiscoveryAreas DiscoverySearchArea { get; set; }
    public string DiscoverySubstituteOdbcMatchWithColumn { get; set; } = string.Empty;
    public bool Enabled { get; set; }
    public string FoundNearField { get; set; } = string.Empty;
    public List<string> InputReplaceRegex { get; set; } = new();
    public NodaTime.Instant LastModifiedAt { get; set; }
    public string LastModifiedBy { get; set; } = string.Empty;
    public string LeftOperand { get; set; } = string.Empty;
    public bool LocateWordsFromBottom { get; set; }
    public DataSourceConnectionSettings LookupDataSource { get; set; } = new();
    public int MinimumNumberOfGapCharacters { get; set; }
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// The numeric range limits are stored as text and are empty by default, so a reader has to
    /// parse them and decide what an empty limit means.
    /// </summary>
    public string NumericRangeValidationMaximum { get; set; } = string.Empty;
    public string NumericRangeValidationMinimum { get; set; } = string.Empty;
    public List<string> OutputReplaceRegex { get; set; } = new();
    public bool PartialSearchMatch { get; set; }
    public bool PopulateDiscoverySearchStringsUsingODBC { get; set; }
    public bool PreferLargestGrossTotalWithMatchingNetOrTaxTotal { get; set; }
    public bool PrependToOutput { get; set; }
    public OdbcLookupTypes RebuildDiscoveryOdbcLookupList { get; set; }
    public string RemoveWordsMatching { get; set; } = string.Empty;
    public bool ResultIncludesFoundSearchTerms { get; set; }
    public bool ResultWordsStopAtGap { get; set; }
    public string RightOperand { get; set; } = string.Empty;
    public string SearchTerms { get; set; } = string.Empty;
    public DiscoverySearchTypes SearchType { get; set; }
    public string SimpleSearchStringDelimiters { get; set; } = string.Empty;
    public string SkipRegex { get; set; } = string.Empty;
    /// <summary>
    /// SkipWordsContaining is a list of strings, while SkipRegex is a single pattern switched by
    /// UseSkipRegex.
    /// </summary>
    public List<string> SkipWordsContaining { get; set; } = new();
    public int TargetReturnLineCount { get; set; }
    public int TargetReturnWordCount { get; set; }
    public string TargetWordContains { get; set; } = string.Empty;
    public string TargetWordContentContains { get; set; } = string.Empty;
    public TargetWordDataTypes TargetWordDataType { get; set; }
    public string TargetWordFindRegex { get; set; } = string.Empty;
    /// <summary>
    /// The Design and Runtime instance numbers are two independent ints; this type sets neither
    /// from the other.
    /// </summary>
    public int TargetWordInstanceNumberDesign { get; set; }
    public int TargetWordInstanceNumberRuntime { get; set; }
    public int TargetWordMaximumHeight { get; set; }
    public int TargetWordMaximumLength { get; set; }
    public int TargetWordMinimumHeight { get; set; }
    public int TargetWordMinimumLength { get; set; }
    public TargetWordSearchDirections TargetWordSearchDirection { get; set; }
    public bool TargetWordUseFindRegex { get; set; }
    public string TargetWordValidationRegex { get; set; } = string.Empty;
    public string Uid { get; set; } = string.Empty;
    public bool UseDiscoveryOdbcSearchStringsAsRegex { get; set; }
    public bool UseInputReplaceRegex { get; set; }
    public bool UseOcrTextForLeftOperand { get; set; }
    public bool UseOutputReplaceRegex { get; set; }
    public bool UseSearchTermsAsRegex { get; set; }
    public bool UseSkipRegex { get; set; }
    public DiscoveryResultFilters ValidResultsFilter { get; set; }
    public bool WordInstanceSearchSpansPages { get; set; }
    public TargetDataTypes WordPositionDataTypeOption { get; set; }
    public int WordPositionMaxLength { get; set; }
    public int WordPositionMinLength { get; set; }
    public int WordPositionSearchNumberLimit { get; set; }
    public int WordPositionYOption { get; set; }
}
