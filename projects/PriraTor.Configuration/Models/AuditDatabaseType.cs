/*
 * Kind of audit database: Odbc is the default 0, SqlServer is 1.
 */
namespace PriraTor.Configuration.Models;

public enum AuditDatabaseType
{
    Odbc,
    SqlServer
}
