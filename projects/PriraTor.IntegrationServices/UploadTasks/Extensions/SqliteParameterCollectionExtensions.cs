/*
 * Adds a named SQLite parameter, replacing a null value with DBNull.Value so that the parameter is
 * bound as SQL NULL.
 */
#nullable enable

using System;
using Microsoft.Data.Sqlite;

namespace PriraTor.IntegrationServices.UploadTasks.Extensions
{
    internal static class SqliteParameterCollectionExtensions
    {
        public static SqliteParameter AddWithValueOrDbNull(this SqliteParameterCollection collection, string parameter_name, object? value)
        {
            return collection.AddWithValue(parameter_name, value ?? DBNull.Value);
        }
    }
}
