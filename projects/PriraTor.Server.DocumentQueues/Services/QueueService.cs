/*
 * Maps queue requests onto the Queue entity, persists them through the repository and the shared
 * DbContext, and maps the results back to DocumentQueue contracts. Lookups by id load the queue
 * together with its items, so ItemCount and the item files are at hand. Each change is saved with
 * a synchronous SaveChanges after the repository call.
 */
using Microsoft.Extensions.Logging;
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Api.Contracts.Requests;
using PriraTor.Server.Api.Contracts.Responses;
using PriraTor.Server.DocumentQueues.Domain.Entities;
using PriraTor.Server.DocumentQueues.Domain.Repositories;
using PriraTor.Server.DocumentQueues.Domain.Specifications;
using PriraTor.Server.DocumentQueues.Persistence;
using PriraTor.Server.DocumentQueues.Services.Exceptions;

namespace PriraTor.Server.DocumentQueues.Services;

/// <summary>
/// Creates, lists, renames and deletes queues; an unknown queue id throws ResourceNotFoundException.
/// </summary>
public class QueueService
{
    private readonly ILogger _logger;
    private readonly QueuesDbContext _dbContext;
    private readonly IQueueRepository _queueRepository;
    private readonly IQueueFileRepository _fileStore;

    public QueueService(ILogger<QueueService> logger, QueuesDbContext db_context, IQueueRepository queue_repository, IQueueFileRepository file_store)
    {
        _logger = logger;
        _dbContext = db_context;
        _queueRepository = queue_repository;
        _fileStore = file_store;
    }

    public async Task<DocumentQueue> AddAsync(CreateDocumentQueueRequest request)
    {
        var queue = Queue.CreateNew(request.Name, DateTime.Now);
        await _queueRepository.AddAsync(queue);
        // A name already in use breaks the unique IX_Name index and makes SaveChanges throw.
        _dbContext.SaveChanges();
        return MapQueue(queue);
    }

    public async Task<DocumentQueue> GetByIdAsync(Guid id)
    {
        return MapQueue(await FindWithItemsAsync(id));
    }

    public async Task<ApiCollectionResponse<DocumentQueue>> ListAsync()
    {
        var queues = await _queueRepository.ListAllAsync();
        // Each queue is mapped as it is enumerated; the collection response copies the results
        // into its own list.
        return new ApiCollectionResponse<DocumentQueue>(queues.Select(MapQueue));
    }

    public async Task<DocumentQueue> UpdateAsync(Guid id, UpdateDocumentQueueRequest request)
    {
        var queue = await FindWithItemsAsync(id);
        // Rename changes the tracked entity and SaveChanges below writes it; the unique-name rule
        // applies here too.
        queue.Rename(request.Name);
        _dbContext.SaveChanges();
        return MapQueue(queue);
    }

    /// <summary>
    /// Removes the queue with its items, then their stored files; a failed file delete is only logged.
    /// </summary>
    public async Task DeleteAsync(Guid id)
    {
        var queue = await FindWithItemsAsync(id);
        // Collected before removal, because the cascade deletes the file rows and these store file
        // names are the only way left to reach the files on disk.
        var files = queue.Items.SelectMany(item => item.Files).ToList();

        _queueRepository.Remove(queue);
        // Rows go first, so if this throws, no stored file has been deleted yet.
        _dbContext.SaveChanges();

        foreach (var file in files)
        {
            try
            {
                _fileStore.DeleteFile(file.StoreFileName);
            }
            catch (Exception ex)
            {
                // A failed file does not stop the loop, so the remaining files are still deleted;
                // the queue rows are already gone either way.
                _logger.LogError("{ex}", ex);
            }
        }
    }

    private async Task<Queue> FindWithItemsAsync(Guid id)
    {
        // A null result from the repository becomes a Queue ResourceNotFoundException, which
        // GetByIdAsync, UpdateAsync and DeleteAsync pass on to their callers.
        return await _queueRepository.FindOneAsync(new QueueWithItemsSpecification(id))
            ?? throw new ResourceNotFoundException(id, ResourceNotFoundException.ResourceTypes.Queue);
    }

    private static DocumentQueue MapQueue(Queue queue)
    {
        return new DocumentQueue
        {
            Id = queue.Id,
            Name = queue.Name,
            CreatedTime = queue.CreatedTime,
            ModifiedTime = queue.ModifiedTime,
            ItemCount = queue.ItemCount,
        };
    }
}
