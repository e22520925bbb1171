/*
 * Back styles of the ellipse, rectangle, stamp, text tools; numbers 0–2.
 */
namespace PriraTor.Configuration.Models;

public enum AnnotationBackStyles
{
    Normal,
    Raised,
    Sunken
}
