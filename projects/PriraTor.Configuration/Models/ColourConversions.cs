/*
 * Colour conversion mode; NoConversion, value 0, is the default choice.
 */
namespace PriraTor.Configuration.Models;

public enum ColourConversions
{
    NoConversion,
    EnableImagePreprocessConversion,
    BinariseCustomColours
}
