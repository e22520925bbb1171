/*
 * Describes one barcode coversheet template as a plain settings object. It sets how the barcode is
 * drawn (style, size, suffix, 2D rows, columns and error correction) and which printer, copies and
 * offsets it uses. It also sets where its values come from, through connector settings, a data
 * source or ODBC SQL text. It implements IPrimaryConfigurationObject, so it carries a Name and
 * Meta, and DeepClone hands the whole object to ObjectCloner.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// A barcode coversheet print template.
/// </summary>
public class BarcodePrintTemplateConfiguration : IPrimaryConfigurationObject<BarcodePrintTemplateConfiguration>
{
    public BarcodeAutoPrintAction AutoPrintAction { get; set; }
    public bool BarcodeAttachAsAnnotation { get; set; }
    public int BarcodeBarsize { get; set; }
    public string BarcodeDescription { get; set; } = string.Empty;
    public int BarcodeHeight { get; set; }
    public bool BarcodeIncrementSuffix { get; set; }
    public bool BarcodePrintVertically { get; set; }
    public int BarcodePrinterCopies { get; set; }
    public string BarcodePrinterName { get; set; } = string.Empty;
    public int BarcodePrinterNumber { get; set; }
    public bool BarcodePrinterRequiresFormFeed { get; set; }
    public int BarcodePrinterXOffset { get; set; }
    public int BarcodePrinterYOffset { get; set; }
    public string BarcodeStyle { get; set; } = string.Empty;
    public string BarcodeSuffix { get; set; } = string.Empty;
    public int BarcodeTextFontSize { get; set; }
    public string BarcodeValue { get; set; } = string.Empty;
    public int BarcodeValueGap { get; set; }
    public int BarcodeViewerXOffset { get; set; }
    public int BarcodeViewerYOffset { get; set; }
    public int Columns2D { get; set; }
    /// <summary>
    /// Keys written through ConnectorSettings.SetValue are removed when they equal their default,
    /// so an absent key then means the default.
    /// </summary>
    public ConnectorSettings ConnectorSettings { get; set; } = new();
    public DataSourceConnectionSettings DataSource { get; set; } = new();
    public int DelayLength { get; set; }
    public int ErrorCorrection2D { get; set; }
    public BarcodeImportActions LastImportAction { get; set; }
    public PrimaryMetaSettings Meta { get; set; } = new();
    public string ModuloValue { get; set; } = string.Empty;
    public string ModuloWeightingMask { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public int OdbcImportFieldOrder { get; set; }
    /// <summary>
    /// OdbcSqlString and OdbcSqlStringTemplate are separate strings; this type does not build one
    /// from the other.
    /// </summary>
    public string OdbcSqlString { get; set; } = string.Empty;
    public string OdbcSqlStringTemplate { get; set; } = string.Empty;
    public int PercentWidthOfPage { get; set; }
    public bool PreviewCoversheetBeforePrinting { get; set; }
    public bool PrintSlowly { get; set; }
    public int Rows2D { get; set; }
    public int Width2D { get; set; }

    public BarcodePrintTemplateConfiguration DeepClone() => ObjectCloner.DeepClone(this);
}
