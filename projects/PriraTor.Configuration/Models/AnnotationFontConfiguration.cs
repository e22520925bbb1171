/*
 * Holds an annotation tool's font as plain settable values: a face name, a size and four style
 * flags.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// Font of an annotation tool.
/// </summary>
public class AnnotationFontConfiguration
{
    public bool Bold { get; set; }
    public bool Italic { get; set; }
    /// <summary>
    /// Starts as an empty string rather than null.
    /// </summary>
    public string Name { get; set; } = string.Empty;
    public decimal Size { get; set; }
    public bool Strikethrough { get; set; }
    public bool Underline { get; set; }
}
