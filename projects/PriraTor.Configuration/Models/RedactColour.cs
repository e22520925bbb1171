/*
 * Eight colours; Black is first and therefore the default.
 */
namespace PriraTor.Configuration.Models;

public enum RedactColour
{
    Black,
    Blue,
    Cyan,
    Green,
    Magenta,
    Red,
    White,
    Yellow
}
