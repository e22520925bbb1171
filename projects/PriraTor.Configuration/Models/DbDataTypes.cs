/*
 * Column data type for database searches; Text, value 0, is default.
 */
namespace PriraTor.Configuration.Models;

public enum DbDataTypes
{
    Text
}
