/*
 * Only Sqlite is named, so it is also the default value.
 */
namespace PriraTor.Configuration.Models;

public enum LookupsBackingDatabase
{
    Sqlite
}
