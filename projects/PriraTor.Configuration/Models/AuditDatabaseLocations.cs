/*
 * Audit database location; its only member, Shared, is value 0.
 */
namespace PriraTor.Configuration.Models;

public enum AuditDatabaseLocations
{
    Shared
}
