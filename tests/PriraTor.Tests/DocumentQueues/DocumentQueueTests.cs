/*
 * Exercises QueueService and QueueItemService against a SQLite database and file store created in
 * a per-test temp folder. Request opens a new DI scope for each call and blocks until it finishes,
 * so every call gets its own QueuesDbContext and repositories. The constructor migrates the
 * database before any test runs. Tests then add one queue with one file-backed item and check
 * claiming, reading, deleting, releasing and claim expiry. The captured log lets the last test
 * check the order of SQL statements.
 */
namespace PriraTor.Tests.DocumentQueues
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Http;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging;
    using PriraTor.Server.Api.Contracts.Models;
    using PriraTor.Server.Api.Contracts.Requests;
    using PriraTor.Server.DocumentQueues;
    using PriraTor.Server.DocumentQueues.Domain.Repositories;
    using PriraTor.Server.DocumentQueues.Persistence;
    using PriraTor.Server.DocumentQueues.Persistence.Repositories;
    using PriraTor.Server.DocumentQueues.Services;
    using PriraTor.Server.DocumentQueues.Services.Exceptions;
    using Xunit;

    /// <summary>
    /// The queue services wired as the route server's Startup wires them, one scope per request.
    /// </summary>
    public class DocumentQueueTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "priratortests", Guid.NewGuid().ToString("N"));
        private readonly ServiceProvider _services;
        /// <summary>
        /// Collects the log messages of all scopes; the last test reads them by index.
        /// </summary>
        private readonly IntegrationServices.IntegrationServer.LogProvider _log = new();

        public DocumentQueueTests()
        {
            Directory.CreateDirectory(_folder);
            var configuration = new DocumentQueuesConfiguration
            {
                SqliteDatabasePath = Path.Combine(_folder, "queues.db"),
                FileStoreDirectory = Path.Combine(_folder, "files"),
                ClaimsExpireAfter = TimeSpan.FromMinutes(30)
            };
            // The Debug minimum lets debug-level database messages, such as the transaction commit
            // lines read by the last test, reach the captured log.
            var services = new ServiceCollection().AddLogging(b => b.AddProvider(_log).SetMinimumLevel(Microsoft.Extensions.Logging.LogLevel.Debug));
            // Registered by factory because QueuesDbContext takes the database path and logger
            // factory as constructor arguments.
            services.AddScoped(sp => new QueuesDbContext(configuration.SqliteDatabasePath, sp.GetRequiredService<ILoggerFactory>()));
            services.AddScoped<IQueueFileRepository, QueueFileRepository>(sp => new QueueFileRepository(sp.GetRequiredService<ILogger<QueueFileRepository>>(), configuration.FileStoreDirectory));
            services.AddScoped<IQueueRepository, QueueRepository>();
            services.AddScoped<IQueueItemRepository, QueueItemRepository>();
            services.AddScoped<QueueService>();
            services.AddScoped<QueueItemService>();
            _services = services.BuildServiceProvider();
            // Creates the schema in a scope of its own that is disposed straight away.
            Request<QueuesDbContext, int>(db => { db.Database.Migrate(); return Task.FromResult(0); });
        }

        public void Dispose()
        {
            _services.Dispose();
            // Pooled SQLite connections can keep queues.db open; clearing the pools lets the
            // recursive delete remove it.
            Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// GetAwaiter().GetResult rethrows the task's exception without wrapping it, so
        /// Assert.Throws sees ResourceNotFoundException directly; all work on the services must
        /// finish inside call, before the scope is disposed.
        /// </summary>
        private T Request<TService, T>(Func<TService, Task<T>> call)
        {
            using var scope = _services.CreateScope();
            return call(scope.ServiceProvider.GetRequiredService<TService>()).GetAwaiter().GetResult();
        }

        private (DocumentQueue Queue, DocumentQueueItem Item) AddQueueWithItem(string content)
        {
            var queue = Request<QueueService, DocumentQueue>(s => s.AddAsync(new CreateDocumentQueueRequest { Name = "Inbox" }));
            var bytes = Encoding.UTF8.GetBytes(content);
            // One form file named "file" with file name "scan.pdf", wrapping the content bytes.
            var files = new FormFileCollection { new FormFile(new MemoryStream(bytes), 0, bytes.Length, "file", "scan.pdf") };
            var item = Request<QueueItemService, DocumentQueueItem>(s => s.AddAsync(queue.Id, new CreateDocumentQueueItemRequest { Subject = "Invoice 7" }, files));
            return (queue, item);
        }

        [Fact]
        public void QueueItemWithFileIsClaimedReadAndDeleted()
        {
            var (queue, item) = AddQueueWithItem("%PDF-1.4 page");
            Assert.Equal(1, Request<QueueService, DocumentQueue>(s => s.GetByIdAsync(queue.Id)).ItemCount);

            var claim = Request<QueueItemService, DocumentQueueItemAndClaim>(s => s.ClaimNextItemAsync(queue.Id));
            Assert.Equal(item.Id, claim.Item.Id);
            Assert.Equal("Invoice 7", claim.Item.Subject);
            var file = Assert.Single(claim.Item.Files);
            Assert.Equal("scan.pdf", file.Name);

            var content = Request<QueueItemService, string>(async s =>
            {
                // The file stream is read inside the lambda, while the scope that opened it is
                // still alive.
                using var reader = new StreamReader(await s.GetFileContentAsync(item.Id, file.Id));
                return reader.ReadToEnd();
            });
            Assert.Equal("%PDF-1.4 page", content);

            // Deleting needs the current claim id; the item list and the files folder must then
            // both be empty.
            Request<QueueItemService, int>(async s => { await s.DeleteAsync(item.Id, claim.ClaimId); return 0; });
            Assert.Empty(Request<QueueItemService, Server.Api.Contracts.Responses.ApiCollectionResponse<DocumentQueueItem>>(s => s.ListAsync(queue.Id)).Items);
            Assert.Empty(Directory.GetFiles(Path.Combine(_folder, "files")));

            Request<QueueService, int>(async s => { await s.DeleteAsync(queue.Id); return 0; });
            Assert.Throws<ResourceNotFoundException>(() => Request<QueueService, DocumentQueue>(s => s.GetByIdAsync(queue.Id)));
        }

        [Fact]
        public void ClaimedItemIsHeldUntilReleasedOrExpired()
        {
            var (queue, item) = AddQueueWithItem("x");
            var claim = Request<QueueItemService, DocumentQueueItemAndClaim>(s => s.ClaimItemByIdAsync(item.Id));

            // While the item is claimed, ClaimNextItemAsync returns null, and deleting with any
            // other claim id throws.
            Assert.Null(Request<QueueItemService, DocumentQueueItemAndClaim>(s => s.ClaimNextItemAsync(queue.Id)));
            Assert.Throws<InvalidOperationException>(() => Request<QueueItemService, int>(async s => { await s.DeleteAsync(item.Id, Guid.NewGuid()); return 0; }));

            // A one-hour age leaves the fresh claim in place; an age of zero releases it, and the
            // next claim gets a new id.
            Request<QueueItemService, int>(async s => { await s.ReleaseExpiredClaimsAsync(TimeSpan.FromHours(1)); return 0; });
            Assert.Null(Request<QueueItemService, DocumentQueueItemAndClaim>(s => s.ClaimNextItemAsync(queue.Id)));

            Request<QueueItemService, int>(async s => { await s.ReleaseExpiredClaimsAsync(TimeSpan.Zero); return 0; });
            var next = Request<QueueItemService, DocumentQueueItemAndClaim>(s => s.ClaimNextItemAsync(queue.Id));
            Assert.NotEqual(claim.ClaimId, next.ClaimId);

            Request<QueueItemService, int>(async s => { await s.ReleaseClaimAsync(next.ClaimId); return 0; });
            // A claim already released is no longer found.
            Assert.Throws<ResourceNotFoundException>(() => Request<QueueItemService, int>(async s => { await s.ReleaseClaimAsync(next.ClaimId); return 0; }));
        }

        [Fact]
        public void ExpiredClaimsAreReleasedInsideTheirSerializableTransaction()
        {
            var (_, item) = AddQueueWithItem("x");
            Request<QueueItemService, DocumentQueueItemAndClaim>(s => s.ClaimItemByIdAsync(item.Id));
            // Counts earlier messages so that only those logged during the release are examined.
            var start = _log.Logger.Messages.Count;

            Request<QueueItemService, int>(async s => { await s.ReleaseExpiredClaimsAsync(TimeSpan.Zero); return 0; });

            var release = _log.Logger.Messages.Skip(start).ToList();
            // The DELETE index must be 0 or more and at most the commit index, so the statement
            // must appear and come no later than the commit line; a missing commit gives an upper
            // bound of -1 and fails.
            Assert.InRange(release.FindIndex(m => m.Contains("DELETE FROM")), 0, release.FindIndex(m => m.StartsWith("Committed transaction")));
        }
    }
}
