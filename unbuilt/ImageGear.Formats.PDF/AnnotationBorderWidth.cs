namespace ImageGear.Formats.PDF;


/// <summary>
/// Defines border width constants that equal the number of points for corresponding
/// widths. Use these constants for <see cref="ImGearPDFLinkAnnotation.BorderWidth"/>.
/// </summary>
public static class AnnotationBorderWidth
{
    /// <summary>
    /// Thin border (1 pt).
    /// </summary>
    public static readonly int THIN = 1;

    /// <summary>
    /// Medium width border (2 pt).
    /// </summary>
    public static readonly int MEDIUM = 2;

    /// <summary>
    /// Thick border (3 pt).
    /// </summary>
    public static readonly int THICK = 3;
}
