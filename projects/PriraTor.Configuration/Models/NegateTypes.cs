/*
 * Three modes; None is first and so is the default.
 */
namespace PriraTor.Configuration.Models;

public enum NegateTypes
{
    None,
    Negate,
    ReplaceBackgroundColour
}
