/*
 * Column case setting for database searches; NoChange, value 0, is default.
 */
namespace PriraTor.Configuration.Models;

public enum DbCaseTypes
{
    NoChange
}
