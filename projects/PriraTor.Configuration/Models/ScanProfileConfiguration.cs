/*
 * Holds one scan profile as plain properties with no logic. It covers general scanner choices,
 * capability flags, vendor settings for Canon, Fujitsu and Kodak, and TWAIN and ISIS driver
 * settings, which are kept as string lists with comment strings beside them. Lists start empty and
 * path properties start as PathSetting.Empty. Most Kodak enum types declare no members, so those
 * fields hold bare numbers that default to 0. KodakDocumentType defaults to BestQuality,
 * KodakOrthogonalRotation to None and UseColour to Greyscale.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// Scanner settings of a job.
/// </summary>
public class ScanProfileConfiguration
{
    public bool AutoAppend { get; set; }
    public bool AutoBrightness { get; set; }
    public bool AutoDiscardBlankPages { get; set; }
    public bool AutoSenseMedium { get; set; }
    public bool AutomaticRotate { get; set; }
    /// <summary>
    /// Brightness, Contrast and Threshold are plain ints; no range is checked here, whatever
    /// AutoBrightness or the ScannerHas flags say.
    /// </summary>
    public int Brightness { get; set; }
    public int CanonAutoColourProportion { get; set; }
    public int CanonAutoColourSaturationLevel { get; set; }
    public int CanonBackgroundSmoothing { get; set; }
    public bool CloseTwainAfterScan { get; set; }
    public int Contrast { get; set; }
    public int CustomHeight { get; set; }
    public int CustomWidth { get; set; }
    public int CustomX { get; set; }
    public int CustomY { get; set; }
    /// <summary>
    /// Density and LastDensity are separate ints; nothing here copies one into the other.
    /// </summary>
    public int Density { get; set; }
    public bool DisplayImagesForHighSpeedQA { get; set; }
    public bool DisplayScanCount { get; set; }
    public bool DisplayScanFormIfUsingJobButtons { get; set; }
    public int DoubleFeedDetectionLength { get; set; }
    public DoubleFeedDetectionSensitivities DoubleFeedDetectionSensitivity { get; set; }
    public DoubleFeedDetectionTypes DoubleFeedDetectionType { get; set; }
    public int Dropout { get; set; }
    public bool DuplexFlipRearPage { get; set; }
    public bool EnableJpegTransferScanMode { get; set; }
    public bool EnableMicr { get; set; }
    public int FujitsuAutoColourSensitivity { get; set; }
    public string HalfTones { get; set; } = string.Empty;
    public string ImprinterString { get; set; } = string.Empty;
    public int ImprinterVerticalOffset { get; set; }
    public string IsisConnectionName { get; set; } = string.Empty;
    /// <summary>
    /// ISIS custom tags and INI settings are kept as raw string lists, each paired with a free-text
    /// comments string; this class does not parse them.
    /// </summary>
    public List<string> IsisCustomTags { get; set; } = new();
    public string IsisCustomTagsComments { get; set; } = string.Empty;
    /// <summary>
    /// Starts as PathSetting.Empty, so reading it as a string gives an empty string; a null
    /// PathSetting would convert to null instead.
    /// </summary>
    public PathSetting IsisIniPath { get; set; } = PathSetting.Empty;
    public List<string> IsisIniSettings { get; set; } = new();
    public string IsisIniSettingsComments { get; set; } = string.Empty;
    public int IsisScannerSpeed { get; set; }
    public int KodakAutoColourAmount { get; set; }
    /// <summary>
    /// KodakAutoColourSensitivities has no named values, so this field is only a number, 0 by
    /// default.
    /// </summary>
    public KodakAutoColourSensitivities KodakAutoColourContent { get; set; }
    public int KodakAutoColourThreshold { get; set; }
    public int KodakBkgdSmoothingAggressiveness { get; set; }
    public KodakBkgdSmoothingModes KodakBkgdSmoothingMode { get; set; }
    public int KodakBlankPageCompressedSize { get; set; }
    public int KodakBlankPageContentPercent { get; set; }
    public string KodakBlankPageMode { get; set; } = string.Empty;
    public int KodakColourBalanceAutomaticAggressiveness { get; set; }
    public KodakColourBalanceModes KodakColourBalanceMode { get; set; }
    public KodakColourBrightnessModes KodakColourBrightnessMode { get; set; }
    /// <summary>
    /// Defaults to BestQuality, the first KodakDocumentTypes member; HighSpeed must be set
    /// explicitly.
    /// </summary>
    public KodakDocumentTypes KodakDocumentType { get; set; }
    public KodakFeederModes KodakFeederMode { get; set; }
    public int KodakForegroundBoldnessAggressiveness { get; set; }
    public KodakForegroundBoldnessModes KodakForegroundBoldnessMode { get; set; }
    public KodakIntelligentDocumentProtectionLevels KodakIntelligentDocumentProtectionLevel { get; set; }
    public KodakMultifeedResponseTypes KodakMultifeedResponse { get; set; }
    /// <summary>
    /// A property named after its own type; it defaults to None rather than AlwaysOrthogonal.
    /// </summary>
    public KodakOrthogonalRotation KodakOrthogonalRotation { get; set; }
    public KodakPaperJamResponseTypes KodakPaperJamResponse { get; set; }
    public KodakPaperSources KodakPaperSource { get; set; }
    public KodakSharpenModes KodakSharpen { get; set; }
    public bool KodakStreakRemoval { get; set; }
    public int KodakStreakRemovalAggressiveness { get; set; }
    public KodakTransportTimeoutResponseTypes KodakTransportTimeoutResponse { get; set; }
    public int LastDensity { get; set; }
    public string Name { get; set; } = string.Empty;
    public NoiseFilterModes NoiseFilter { get; set; }
    /// <summary>
    /// Kept as a string here, while ResizeSettings uses the PaperSizes type, so values do not pass
    /// directly between the two.
    /// </summary>
    public string PaperSize { get; set; } = string.Empty;
    public PunchHoleRemovalModes PunchHoleRemovalMode { get; set; }
    public int QAEveryNthImage { get; set; }
    public int ScanDelaySeconds { get; set; }
    public string Scanner { get; set; } = string.Empty;
    public ScannerDriverTypes ScannerDriverType { get; set; }
    /// <summary>
    /// The ScannerHas flags sit beside matching Use choices, such as ScannerHasADF and UseADF; this
    /// class does not check one against the other.
    /// </summary>
    public bool ScannerHasADF { get; set; }
    public bool ScannerHasAutoColour { get; set; }
    public bool ScannerHasBrightness { get; set; }
    public bool ScannerHasColour { get; set; }
    public bool ScannerHasContrast { get; set; }
    public bool ScannerHasDuplex { get; set; }
    public bool ScannerHasHalfTones { get; set; }
    public bool ScannerHasManualDuplex { get; set; }
    public bool ScannerHasThreshold { get; set; }
    public int ScannerJpegQualityFactor { get; set; }
    public int ScannerTransportTimeoutSeconds { get; set; }
    public int Threshold { get; set; }
    /// <summary>
    /// TWAIN custom capabilities, custom data and INI settings are separate string lists, each with
    /// its own comments string.
    /// </summary>
    public List<string> TwainCustomCapabilities { get; set; } = new();
    public string TwainCustomCapsComments { get; set; } = string.Empty;
    public string TwainCustomDataComments { get; set; } = string.Empty;
    public List<string> TwainCustomDataSettings { get; set; } = new();
    public TwainDsmVersions TwainDsmVersion { get; set; }
    public PathSetting TwainIniPath { get; set; } = PathSetting.Empty;
    public List<string> TwainIniSettings { get; set; } = new();
    public string TwainIniSettingsComments { get; set; } = string.Empty;
    public bool UseADF { get; set; }
    /// <summary>
    /// ScanColourModes names only Greyscale, so a default profile reads as Greyscale.
    /// </summary>
    public ScanColourModes UseColour { get; set; }
    public bool UseCustomScannerSettings { get; set; }
    public bool UseDuplex { get; set; }
    public string UseEnhancementProfile { get; set; } = string.Empty;
    public bool UseFastQARendering { get; set; }
    public bool UseISISNetworkServer { get; set; }
    public bool UseImprinter { get; set; }
    public bool UseLandscape { get; set; }
    public bool UseManualDuplex { get; set; }
    public bool UseScannerDeskew { get; set; }
    public bool UseScannerDynamicThreshold { get; set; }
    public bool UseScannerNegateImage { get; set; }
    public bool UseScannerScanAhead { get; set; }
    public bool UseScannerTransportTimeout { get; set; }
    public bool UseTWAINMemoryTransferMode { get; set; }
    public bool UseTwainSettings { get; set; }
    public int VendorProfileId { get; set; }
}
