/*
 * Barcode symbology choice; its members are plain counted values, not bit flags, and none of them
 * is 0.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// The barcode type a zone or job reads; 0 means none set.
/// </summary>
public enum BarcodeTypeFlags
{
    /// <summary>
    /// Numbering starts here at 1 and counts up by one, so Unknown is 4, Code39 is 13 and Code128
    /// is 18.
    /// </summary>
    Unset_NotSpecified = 1,
    Unset_SeparatorPagesMode,
    Unset_FixedPageCountMode,
    Unknown,
    Code2_5_Industry,
    Code2_5_Interleaved,
    Code2_5_IATA,
    Code2_5_Datalogic,
    Code2_5_Inverted,
    Code2_5_BcdMatrix,
    Code2_5_Matrix,
    Code32,
    Code39,
    Code39Extended,
    Codabar2,
    Code93,
    Code93Extended,
    Code128,
    EAN13,
    EAN8,
    UPCA,
    UPCE,
    Add5,
    Add2,
    EAN128,
    PatchCode,
    POSTNET,
    PDF417,
    DataMatrix,
    QRCode,
    OneCode,
    Royal4State,
    AusPost4State,
    AusPost4StateCustomAlpha,
    AusPost4StateCustomDigits,
    Aztec
}
