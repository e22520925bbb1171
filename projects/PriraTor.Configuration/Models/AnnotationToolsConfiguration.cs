/*
 * Holds one value per annotation tool setting, with no logic of its own. The members that are
 * objects start non-null: empty text, an empty recent-text list and a new font object for each
 * tool. Code that reads a new instance therefore needs no null checks.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// Pens, colours and fonts of the viewer's annotation tools (the "Annotations" section).
/// </summary>
public class AnnotationToolsConfiguration
{
    /// <summary>
    /// Until set, number members are 0 and enum members are their first member. For example, the
    /// back styles start as Normal, the fill styles as FillInterior and LineToolPenStyle as Dash.
    /// </summary>
    public AnnotationBackStyles EllipseToolBackStyle { get; set; }
    public int EllipseToolFillColour { get; set; }
    public int EllipseToolPenColour { get; set; }
    public int EllipseToolPenSize { get; set; }
    public int FreehandPenColour { get; set; }
    public AnnotationFillStyles FreehandPenFillStyle { get; set; }
    public int FreehandPenSize { get; set; }
    public int HighlightPenColour { get; set; }
    public AnnotationFillStyles HighlightPenFillStyle { get; set; }
    public int HighlightPenSize { get; set; }
    public bool KeepStampToolSelected { get; set; }
    public int LineToolPenColour { get; set; }
    public AnnotationFillStyles LineToolPenFillStyle { get; set; }
    public int LineToolPenSize { get; set; }
    public AnnotationLineStyles LineToolPenStyle { get; set; }
    public AnnotationBackStyles RectangleToolBackStyle { get; set; }
    public int RectangleToolFillColour { get; set; }
    public int RectangleToolPenColour { get; set; }
    public int RectangleToolPenSize { get; set; }
    public string RectangleToolRecent { get; set; } = string.Empty;
    public int StampToolBackColour { get; set; }
    public AnnotationBackStyles StampToolBackStyle { get; set; }
    /// <summary>
    /// Each tool gets its own new font object, so changing one tool's font leaves the others' as
    /// they were.
    /// </summary>
    public AnnotationFontConfiguration StampToolFont { get; set; } = new();
    public int StampToolPenColour { get; set; }
    public int StampToolPenSize { get; set; }
    /// <summary>
    /// Starts as an empty list, so recent stamp texts can be added without creating it first.
    /// </summary>
    public List<string> StampToolRecentText { get; set; } = new();
    public int StampToolTextColour { get; set; }
    public int StickyBackColour { get; set; }
    public AnnotationFontConfiguration StickyFont { get; set; } = new();
    public int StickyPenColour { get; set; }
    public int StickyPenSize { get; set; }
    public int StickyTextColour { get; set; }
    public int TextToolBackColour { get; set; }
    public AnnotationBackStyles TextToolBackStyle { get; set; }
    public AnnotationFontConfiguration TextToolFont { get; set; } = new();
    public int TextToolPenColour { get; set; }
    public int TextToolPenSize { get; set; }
    public int TextToolTextColour { get; set; }
}
