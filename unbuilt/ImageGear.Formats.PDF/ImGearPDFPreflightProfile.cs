namespace ImageGear.Formats.PDF
{
  /// <summary>
  /// Conformance profile kind.
  /// </summary>
  public enum ImGearPDFPreflightProfile
  {
    /// <summary>
    /// PDF Archive /A-1(a) level profile.
    /// </summary>
    PDFA_1A_2005,

    /// <summary>
    /// PDF Archive /A-1(b) level profile.
    /// </summary>
    PDFA_1B_2005,
    /// <summary>
    /// X-3 exchange profile.
    /// </summary>
    PDFX_3_2003
  }
}
