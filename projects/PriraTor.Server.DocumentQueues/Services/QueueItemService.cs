/*
 * Manages queue items and their uploaded files, keeping item metadata in the database context and
 * file content in a separate file store. Each public method loads items through the repository,
 * changes the domain entity (adding files, claiming, releasing, removing) and then persists by
 * calling SaveChanges on the injected context. Claims are taken inside serializable transactions,
 * so finding an item and recording its claim form one unit. File content and database rows live in
 * different stores, so methods that write both remove files on failure or after removal instead of
 * rolling them back together. Results leave the service as API contract models built by the two
 * private mappers.
 */
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Api.Contracts.Requests;
using PriraTor.Server.Api.Contracts.Responses;
using PriraTor.Server.DocumentQueues.Domain.Entities;
using PriraTor.Server.DocumentQueues.Domain.Repositories;
using PriraTor.Server.DocumentQueues.Domain.Specifications;
using PriraTor.Server.DocumentQueues.Persistence;
using PriraTor.Server.DocumentQueues.Services.Exceptions;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IsolationLevel = System.Data.IsolationLevel;

namespace PriraTor.Server.DocumentQueues.Services
{
	public class QueueItemService
	{
		private readonly Microsoft.Extensions.Logging.ILogger _logger;
		private readonly QueuesDbContext _dbContext;
		private readonly IQueueItemRepository _itemRepository;
		private readonly IQueueFileRepository _fileStore;

		public QueueItemService(Microsoft.Extensions.Logging.ILogger<QueueItemService> logger, QueuesDbContext db_context, IQueueItemRepository queue_repository, IQueueFileRepository file_store)
		{
			_logger = logger;
			_dbContext = db_context;
			_itemRepository = queue_repository;
			// Only the file store is null-checked here; the other dependencies are stored as
			// given.
			_fileStore = file_store ?? throw new ArgumentNullException(nameof(file_store));
		}

		/// <summary>
		/// Adds an item to the end of the queue
		/// </summary>
		/// <param name="queue_id"></param>
		/// <param name="request">The metadata for the queue item</param>
		/// <param name="files">Optional uploaded content</param>
		/// <returns>Returns the created queue item</returns>
		public async Task<DocumentQueueItem> AddAsync(Guid queue_id, CreateDocumentQueueItemRequest request, IEnumerable<IFormFile> files)
		{
			// The item and its file entries are built in memory first; nothing reaches the
			// database until SaveChanges below.
			var queue_item = QueueItem.CreateNew(queue_id, request.Subject);

			try
			{
				// Each upload gets a file entry on the item and is streamed to the store under
				// that entry's StoreFileName before the item row is saved, so a failure part-way
				// leaves store files that the catch block removes.
				foreach (var file in files)
				{
					_logger.LogDebug("Creating file entry");
					var entity = queue_item.AddFile(file.FileName, file.Length);
					using var target_stream = _fileStore.CreateFile(entity.StoreFileName);
					_logger.LogInformation("Copying IFormFile stream to store file");
					await file.CopyToAsync(target_stream);
				}

				await _itemRepository.AddAsync(queue_item);
				// Saving persists the item together with the file entries added above.
				_dbContext.SaveChanges();

				return MapQueueItem(queue_item);
			}
			catch
			{
				// Removes the store files of every entry added to the item so far, ignoring errors
				// from individual deletes so one failure does not stop the rest, then rethrows the
				// original exception.
				_logger.LogDebug("Deleting orphaned files");
				foreach (var queue_item_file in queue_item.Files)
				{
					try
					{
						_fileStore.DeleteFile(queue_item_file.StoreFileName);
					}
					catch
					{ }
				}

				throw;
			}
		}

		public async Task<DocumentQueueItem> GetByIdAsync(Guid id)
		{
			var queue_item = await _itemRepository.FindByIdAsync(id);
			if (queue_item == null)
			{
				// A missing item is reported as ResourceNotFoundException with the Item resource
				// type, as in the other lookups here.
				throw new ResourceNotFoundException(id, ResourceNotFoundException.ResourceTypes.Item);
			}
			return MapQueueItem(queue_item);
		}

		public async Task<DocumentQueueItemFile> GetFileAsync(Guid id, Guid file_id)
		{
			// Check the queue item exists
			var queue_item = await _itemRepository.FindByIdAsync(id);
			if (queue_item == null)
			{
				throw new ResourceNotFoundException(id, ResourceNotFoundException.ResourceTypes.Item);
			}

			// The file is looked up only among the files of the loaded item.
			var queue_file = queue_item.GetFileById(file_id);
			if (queue_file == null)
			{
				throw new ResourceNotFoundException(id, ResourceNotFoundException.ResourceTypes.File);
			}
			return MapQueueItemFile(queue_file);
		}

		public async Task<Stream> GetFileContentAsync(Guid id, Guid file_id)
		{
			// Check the queue item exists
			var queue_item = await _itemRepository.FindByIdAsync(id);
			if (queue_item == null)
			{
				throw new ResourceNotFoundException(id, ResourceNotFoundException.ResourceTypes.Item);
			}

			var queue_file = queue_item.GetFileById(file_id);
			if (queue_file == null)
			{
				throw new ResourceNotFoundException(id, ResourceNotFoundException.ResourceTypes.File);
			}

			// The stream comes straight from the file store and the service does not dispose it,
			// so the caller is responsible for it.
			return _fileStore.ReadFile(queue_file.StoreFileName);
		}

		/// <summary>
		/// Gets the item and attempts to claim it
		/// </summary>
		/// <param name="id"></param>
		/// <returns>Returns queue item and Id of claim</returns>
		public async Task<DocumentQueueItemAndClaim> ClaimItemByIdAsync(Guid id)
		{
			// Serializable isolation keeps the lookup and the new claim row in one transaction; if
			// the item is missing, the throw disposes the transaction without committing it.
			using var transaction = await _dbContext.Database.BeginTransactionAsync(IsolationLevel.Serializable);
			var queue_item = await _itemRepository.FindByIdAsync(id);
			if (queue_item == null)
			{
				throw new ResourceNotFoundException(id, ResourceNotFoundException.ResourceTypes.Item);
			}
			// Claim() on the entity produces the claim record, which is added to the context
			// explicitly before saving.
			var item_claim = queue_item.Claim();

			_dbContext.Add(item_claim);
			_dbContext.SaveChanges();
			transaction.Commit();

			// ClaimId is read as the first entry of the item's Claims collection after saving.
			return new DocumentQueueItemAndClaim
			{
				Item = MapQueueItem(queue_item),
				ClaimId = queue_item.Claims.First().Id
			};
		}

		/// <summary>
		/// Claims the next available queue item.
		/// </summary>
		/// <param name="queue_id"></param>
		/// <returns>Returns queue item</returns>
		public async Task<DocumentQueueItemAndClaim?> ClaimNextItemAsync(Guid queue_id)
		{
			using var transaction = await _dbContext.Database.BeginTransactionAsync(IsolationLevel.Serializable);
			// Asks for at most one unclaimed item in this queue; which item comes first is decided
			// by the specification.
			var spec = new QueueItemsWithoutClaimSpecification(queue_id, limit: 1);
			var queue_item = (await _itemRepository.ListAsync(spec)).FirstOrDefault();
			if (queue_item != null)
			{
				var item_claim = queue_item.Claim();

				_dbContext.Add(item_claim);
				_dbContext.SaveChanges();
				transaction.Commit();

				return new DocumentQueueItemAndClaim
				{
					Item = MapQueueItem(queue_item),
					ClaimId = queue_item.Claims.First().Id
				};
			}

			// With no unclaimed item the transaction is never committed and is rolled back when
			// disposed; callers get null instead of an exception.
			return null;
		}

		/// <summary>
		/// Releases item claim
		/// </summary>
		/// <param name="claim_id"></param>
		/// <returns></returns>
		public async Task ReleaseClaimAsync(Guid claim_id)
		{
			// The item is found through the claim id alone, and no explicit transaction is opened
			// here, so Release and SaveChanges run under the context's default behaviour.
			var queue_item = await _itemRepository.FindByClaimIdAsync(claim_id);
			if (queue_item == null)
			{
				throw new ResourceNotFoundException(claim_id, ResourceNotFoundException.ResourceTypes.Claim);
			}

			queue_item.Release(claim_id);
			_dbContext.SaveChanges();
		}

		/// <summary>
		/// Releases claims that were made before now minus the given timespan
		/// </summary>
		/// <param name="expires_after"></param>
		/// <returns></returns>
		public async Task ReleaseExpiredClaimsAsync(TimeSpan expires_after)
		{
			using var transaction = await _dbContext.Database.BeginTransactionAsync(IsolationLevel.Serializable);
			// The cutoff uses local time: with expires_after of 10 minutes at 12:00, the
			// specification selects items with claims made before 11:50.
			var spec = new QueueItemsWithClaimBeforeSpecification(DateTime.Now - expires_after);
			var queue_items = await _itemRepository.ListAsync(spec);
			foreach (var queue_item in queue_items)
			{
				try
				{
					// Only the first claim of each selected item is released, and it is logged
					// with the time elapsed since its ModifiedTime.
					var claim = queue_item.Claims.First();
					var timeElapsed = DateTimeOffset.Now - claim.ModifiedTime;
					_logger.LogInformation($"Releasing expired claim: Id='{claim.Id}' TimeElapsed='{timeElapsed}'");
					queue_item.Release(claim.Id);
				}
				catch (Exception e)
				{
					// A failure on one item is logged at debug level and the loop moves on to the
					// next item.
					_logger.LogDebug(e, e.Message);
				}
			}

			// Save and commit only when something was released; otherwise roll back, so an empty
			// or fully failed pass writes nothing.
			if (_dbContext.ChangeTracker.HasChanges())
			{
				_dbContext.SaveChanges();
				_dbContext.Database.CommitTransaction();
			}
			else
			{
				_dbContext.Database.RollbackTransaction();
			}
		}

		/// <summary>
		/// Returns the items in a queue
		/// </summary>
		/// <param name="queue_id"></param>
		/// <returns>Returns collection of queue items</returns>
		public async Task<ApiCollectionResponse<DocumentQueueItem>> ListAsync(Guid queue_id)
		{
			var queue_items = await _itemRepository.ListByQueueIdAsync(queue_id);
			return new ApiCollectionResponse<DocumentQueueItem>(queue_items.Select(MapQueueItem));
		}

		/// <summary>
		/// Deletes a queue item by id
		/// </summary>
		/// <param name="id"></param>
		/// <param name="claim_id"></param>
		/// <returns></returns>
		public async Task DeleteAsync(Guid id, Guid claim_id)
		{
			var queue_item = await _itemRepository.FindByIdAsync(id);
			if (queue_item == null)
			{
				throw new ResourceNotFoundException(id, ResourceNotFoundException.ResourceTypes.Item);
			}
			// Deleting requires the caller to hold a claim on the item; a missing claim surfaces
			// as InvalidOperationException, not ResourceNotFoundException.
			if (!queue_item.HasClaim(claim_id))
			{
				throw new InvalidOperationException($"Claim could not be found. ClaimId={claim_id}");
			}

			_itemRepository.Remove(queue_item);
			// The database row is removed first and store files are deleted only after this save
			// succeeds, so a failed save leaves the files in place.
			_dbContext.SaveChanges();

			// Delete files
			_logger.LogInformation("Deleting queue item's files");
			// File delete errors are logged and swallowed, so the item stays deleted even if some
			// store files remain.
			foreach (var file in queue_item.Files)
			{
				try
				{
					_fileStore.DeleteFile(file.StoreFileName);
				}
				catch (Exception ex)
				{
					_logger.LogError("{ex}", ex);
				}
			}
		}

		private static DocumentQueueItem MapQueueItem(QueueItem item)
		{
			// ItemCount is set from the number of files; for example, an item with three uploads
			// maps to ItemCount 3.
			return new DocumentQueueItem
			{
				Id = item.Id,
				QueueId = item.QueueId,
				CreatedTime = item.CreatedTime,
				ModifiedTime = item.ModifiedTime,
				Subject = item.Subject,
				Files = item.Files.Select(MapQueueItemFile).ToList(),
				ItemCount = item.Files.Count,
			};
		}

		/// <summary>
		/// Maps the entity's FileName to the contract's Name; used by GetFileAsync and by
		/// MapQueueItem for each file.
		/// </summary>
		private static DocumentQueueItemFile MapQueueItemFile(QueueItemFile file)
		{
			return new DocumentQueueItemFile
			{
				Id = file.Id,
				QueueItemId = file.QueueItemId,
				CreatedTime = file.CreatedTime,
				ModifiedTime = file.ModifiedTime,
				Name = file.FileName,
				Size = file.Size,
			};
		}
	}
}
