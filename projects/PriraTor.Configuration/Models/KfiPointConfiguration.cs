/*
 * Gathers the settings of one registration point as plain properties: the area and position it
 * occupies, how it is recognised, barcode limits, colour dropout, image cleanup, OCR and an
 * optional ODBC lookup. Only the four edge properties compute anything; everything else is stored
 * as set, and strings and lists start empty rather than null.
 */
using System.Drawing;

namespace PriraTor.Configuration.Models;

/// <summary>
/// A registration point that locates a form template on a page.
/// </summary>
public class KfiPointConfiguration
{
    public bool BarcodeIgnoreMissingCode39StartStop { get; set; }
    public int BarcodeMaskEndingColumn { get; set; }
    public int BarcodeMaskStartingColumn { get; set; }
    public int BarcodeMaximumLength { get; set; }
    public int BarcodeMinimumLength { get; set; }
    /// <summary>
    /// The modulo settings are strings here, whereas RouteConfiguration keeps its modulo value and
    /// weighting mask as int, so copying between the two needs a conversion.
    /// </summary>
    public string BarcodeModuloValue { get; set; } = string.Empty;
    public string BarcodeModuloWeightingMask { get; set; } = string.Empty;
    public int BarcodeScanDistance { get; set; }
    public string BarcodeStartsWith { get; set; } = string.Empty;
    public BarcodeTypeFlags BarcodeTypes { get; set; }
    /// <summary>
    /// Left, Top, Right and Bottom are read from Rectangle on every access and have no setters, so
    /// changing the point's area means assigning a new Rectangle. Example: a Rectangle at X 10, Y
    /// 20, width 100 and height 50 gives Left 10, Top 20, Right 110 and Bottom 70.
    /// </summary>
    public int Bottom => Rectangle.Bottom;
    public int ColourBlueEnd { get; set; }
    public int ColourBlueReplace { get; set; }
    public int ColourBlueStart { get; set; }
    public ColourDropoutTypes ColourDropoutType { get; set; }
    public int ColourGreenEnd { get; set; }
    public int ColourGreenReplace { get; set; }
    public int ColourGreenStart { get; set; }
    public int ColourRedEnd { get; set; }
    public int ColourRedReplace { get; set; }
    public int ColourRedStart { get; set; }
    public DataSourceConnectionSettings DataSource { get; set; } = new();
    public bool Deskew { get; set; }
    public bool Despeckle { get; set; }
    public int DespecklePixels { get; set; }
    public bool EnableOdbcLookup { get; set; }
    public bool EnhanceOcrLineDetection { get; set; }
    public string FoundText { get; set; } = string.Empty;
    public int Left => Rectangle.Left;
    public int MatchPercentageRequired { get; set; }
    public int MinimumShapeConfidence { get; set; }
    public bool Negate { get; set; }
    public string OcrLanguage { get; set; } = string.Empty;
    public RecognitionPerformanceModes OcrPerformance { get; set; }
    public string OdbcSQLStatement { get; set; } = string.Empty;
    public bool PointEnabled { get; set; }
    /// <summary>
    /// PosX and PosY are stored apart from Rectangle and are not updated when it changes.
    /// </summary>
    public int PosX { get; set; }
    public int PosY { get; set; }
    public RecognitionTypes RecognitionType { get; set; }
    public Rectangle Rectangle { get; set; }
    public int RegisteredShapeHeight { get; set; }
    public int RegisteredShapeWidth { get; set; }
    public bool RemoveLines { get; set; }
    public int RemoveLinesCharacterRepairSize { get; set; }
    public int RemoveLinesLongerThan { get; set; }
    public int RemoveLinesMinimumAspectRatio { get; set; }
    public int RemoveLinesThinnerThan { get; set; }
    public bool ResizeHorizontally { get; set; }
    public bool ResizeVertically { get; set; }
    public int Right => Rectangle.Right;
    public PointRotationTypes Rotation { get; set; }
    public int SearchAreaPercent { get; set; }
    public string SearchText { get; set; } = string.Empty;
    public bool SmoothObjects { get; set; }
    public List<string> TemplateShapeArray { get; set; } = new();
    public bool ThickenLines { get; set; }
    public bool ThinLines { get; set; }
    public int Top => Rectangle.Top;
    public bool UseBarcodeMask { get; set; }
    public bool UseForRecognition { get; set; }
    public bool UseSearchTextAsRegex { get; set; }
    public int ZoneRemoveLineMaxPixelGapWidth { get; set; }
}
