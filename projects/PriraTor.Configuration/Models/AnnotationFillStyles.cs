/*
 * Fill styles of the freehand, highlight and line pens; 0–2.
 */
namespace PriraTor.Configuration.Models;

public enum AnnotationFillStyles
{
    FillInterior,
    Outline,
    Wrap
}
