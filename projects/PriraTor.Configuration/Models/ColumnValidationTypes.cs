/*
 * Column validation source: DataSourceQuery is 0, and ValidationOdbcQuery is 1.
 */
namespace PriraTor.Configuration.Models;

public enum ColumnValidationTypes
{
    DataSourceQuery,
    ValidationOdbcQuery
}
