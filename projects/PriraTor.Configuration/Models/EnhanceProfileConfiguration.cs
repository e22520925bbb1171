/*
 * Carries one named image enhancement profile as plain settable properties covering brightness,
 * binarisation, border cropping and erasing, despeckling, blank page deletion, deskew, mirroring,
 * negation, page order, rotation, resizing, DPI rescaling and image splitting. The class holds no
 * logic. Name and the two split lists start as empty, non-null values; every other property starts
 * at zero, false or the zero value of its enum.
 */
using PriraTor.Drawing;

namespace PriraTor.Configuration.Models;

/// <summary>
/// Image enhancement steps applied to scanned or imported pages.
/// </summary>
public class EnhanceProfileConfiguration
{
    public int AdjustBrightness { get; set; }
    public int AutoBinariseThreshold { get; set; }
    public decimal AutoCropBorderMinimumFillPercent { get; set; }
    public BinariseOption BinariseImage { get; set; }
    public decimal BlankPageHorizontalAreaPercent { get; set; }
    public decimal BlankPageVerticalAreaPercent { get; set; }
    public decimal BlankPageWhitePercent { get; set; }
    /// <summary>
    /// Starts as an empty list; this class fixes neither the unit nor the order of the positions.
    /// </summary>
    public List<decimal> ColumnSplits { get; set; } = new();
    public bool CropBorder { get; set; }
    public int CropBorderPixels { get; set; }
    public bool DeleteBlankPages { get; set; }
    public DeskewTypes DeskewType { get; set; }
    public bool Despeckle1 { get; set; }
    public bool Despeckle3 { get; set; }
    public bool DespeckleBitonalImagesOnly { get; set; }
    public bool EraseBorder { get; set; }
    public int EraseBorderPixels { get; set; }
    public bool ImproveBlankColouredPageDeletion { get; set; }
    public bool Mirror { get; set; }
    public string Name { get; set; } = string.Empty;
    public bool Negate { get; set; }
    public PageOrderTypes PageOrder { get; set; }
    public bool RemoveExtraSeparators { get; set; }
    public bool RescaleDPI { get; set; }
    public int RescaleDPIHorizontal { get; set; }
    public int RescaleDPIVertical { get; set; }
    public bool Resize { get; set; }
    public decimal ResizeImageHeight { get; set; }
    public bool ResizeImageLockRatio { get; set; }
    public ResizeUnits ResizeImageMode { get; set; }
    public PaperSizes ResizeImagePaperSize { get; set; }
    public decimal ResizeImageWidth { get; set; }
    /// <summary>
    /// Paired with RotatePagesRange, whose only member All is also its zero default.
    /// </summary>
    public int RotateFirstPageCount { get; set; }
    public EnhancePagesRanges RotatePagesRange { get; set; }
    public RotationMethods RotationMethod { get; set; }
    public List<decimal> RowSplits { get; set; } = new();
    public bool SplitImage { get; set; }
    public bool UseAutoRotateEnhanced { get; set; }
}
