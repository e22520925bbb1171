/*
 * EF Core context over the queue tables. Its settings come from the constructor rather than from
 * DbContextOptions, so OnConfiguring builds the SQLite connection string and the logger from the
 * stored path and factory.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using PriraTor.Server.DocumentQueues.Domain.Entities;

namespace PriraTor.Server.DocumentQueues.Persistence;

/// <summary>
/// The queues database: one SQLite file, its schema built by the migrations, every time stored as UTC.
/// </summary>
public class QueuesDbContext : DbContext
{
    private readonly string _sqliteDatabasePath;
    private readonly ILoggerFactory _loggerFactory;

    public QueuesDbContext(string sqlite_database_path, ILoggerFactory logger_factory)
    {
        _sqliteDatabasePath = sqlite_database_path;
        _loggerFactory = logger_factory;
    }

    public DbSet<Queue> Queues { get; set; }
    public DbSet<QueueItem> Items { get; set; }

    protected override void OnConfiguring(DbContextOptionsBuilder options_builder)
    {
        options_builder
            .UseSqlite($"Data Source={_sqliteDatabasePath}")
            .UseLoggerFactory(_loggerFactory);
    }

    protected override void ConfigureConventions(ModelConfigurationBuilder configuration_builder)
    {
        // Covers every DateTime property in the model, so each entity's CreatedTime and
        // ModifiedTime pass through the converter without per-property setup.
        configuration_builder.Properties<DateTime>().HaveConversion<UtcDateTimeConverter>();
    }

    protected override void OnModelCreating(ModelBuilder model_builder)
    {
        // Applies each entity configuration class in this assembly, so the table mapping lives in
        // those classes.
        model_builder.ApplyConfigurationsFromAssembly(typeof(QueuesDbContext).Assembly);
    }
}
