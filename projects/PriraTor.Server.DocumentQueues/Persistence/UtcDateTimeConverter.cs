/*
 * Converts DateTime values to UTC when writing and marks values read back as UTC, so loaded values
 * carry DateTimeKind.Utc.
 */
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace PriraTor.Server.DocumentQueues.Persistence;

internal class UtcDateTimeConverter : ValueConverter<DateTime, DateTime>
{
    public UtcDateTimeConverter()
        : base(
            value => value.ToUniversalTime(),
            value => DateTime.SpecifyKind(value, DateTimeKind.Utc)
        )
    {
    }
}
