/*
 * Pen styles of the line tool, numbered 0 to 4.
 */
namespace PriraTor.Configuration.Models;

public enum AnnotationLineStyles
{
    Dash,
    Dashdot,
    Dashdotdot,
    Dot,
    Solid
}
