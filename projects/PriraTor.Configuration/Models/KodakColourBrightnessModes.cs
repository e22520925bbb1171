/*
 * No named values are declared, leaving only numeric values such as 0.
 */
namespace PriraTor.Configuration.Models;

public enum KodakColourBrightnessModes
{
}
