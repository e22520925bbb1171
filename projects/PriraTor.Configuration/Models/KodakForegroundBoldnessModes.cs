/*
 * Empty enum whose default value 0 has no name.
 */
namespace PriraTor.Configuration.Models;

public enum KodakForegroundBoldnessModes
{
}
