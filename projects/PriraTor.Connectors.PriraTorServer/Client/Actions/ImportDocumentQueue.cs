/*
 * Lets a user choose a server document queue as a setting, then imports by claiming that queue's
 * next item, downloading each of its files into the target folder, and deleting the item once
 * every file is written. The browse handler lists the queues, preselects the one already stored,
 * and saves the choice as a serialised QueueReference, which ImportDocumentsAsync deserialises to
 * get the queue Id. If downloading or deleting fails, the files created so far are marked for
 * deletion on close and the claim is released. The streams are disposed in every case.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using PriraTor.Connectors.Shared.Core.IO.Windows;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Import;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Server.Api.Client;
using PriraTor.Server.Api.Contracts.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.PriraTorServer.Client.Actions
{
	/// <summary>
	/// Import documents from queue onto the local file system
	/// </summary>
	internal class ImportDocumentQueue :
		IJobImportDocuments,
		IRoutingImportDocuments
	{
		/// <summary>
		/// Id of the browse setting; OnSettingBrowsing matches on it and ImportDocumentsAsync reads
		/// the serialised queue reference from it.
		/// </summary>
		private const string QUEUE = "Queue";
		private readonly Connector _connector;

		public ImportDocumentQueue(Connector connector)
		{
			_connector = connector ?? throw new ArgumentNullException(nameof(connector));
		}

		public bool SettingDefinitions(IContext context, ISettings setting_definitions)
		{
			setting_definitions.AddBrowseSetting(
				QUEUE,
				QUEUE,
				"Import documents from this Document Queue.");

			setting_definitions.SettingBrowsing += OnSettingBrowsing;

			return true;
		}

		private void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
		{
			try
			{
				if (!_connector.CreateClientFactory(
						e.Context,
						e.ConnectionSettings,
						out var client_factory))
				{
					// Without a client factory the browse is cancelled and no form is shown.
					e.Cancel = true;
					return;
				}

				if (e.CurrentSetting.Id == QUEUE)
				{
					using (var document_queues_client = client_factory.DocumentQueuesClient())
					{
						e.Context.Logger.LogInformation("Fetching Document Queues list");

						// The event handler is synchronous, so the queue list is fetched with a
						// blocking wait.
						var queues = document_queues_client.GetQueueListAsync()
							.GetAwaiter()
							.GetResult().ToList();

						var queue_names = queues.Select(queue => queue.Name)
							.ToList();

						var selected_queue_indexes = new List<int>();

						// If the current value does not deserialise, nothing is preselected.
						if (QueueReference.TryDeserialise(
								e.NewValue,
								out var queue_reference))
						{
							e.Context.Logger.LogDebug("Finding current queue reference in list");

							var selected_queue_reference_index = queues.FindIndex(
								queue => queue.Id == queue_reference.Id);

							// FindIndex gives -1 when the stored queue Id is no longer listed;
							// then nothing is preselected.
							if (selected_queue_reference_index > -1)
							{
								selected_queue_indexes.Add(selected_queue_reference_index);
							}
						}

						var form_result = e.Context.GetService<IFormTools>()
							.ShowChooseFromListForm(
								"Document Queues",
								"",
								queue_names,
								selected_queue_indexes,
								false,
								out var selected_queue_indexes_out,
								owner_handle: e.Context.OwnerWindowHandle);

						if (form_result == Sdk.Client.ActionResult.Ok)
						{
							// Only the first chosen index is used. It indexes queues directly
							// because queue_names was built from queues in the same order.
							var queue = queues[selected_queue_indexes_out.First()];

							e.NewValue = new QueueReference(
								queue.Name,
								queue.Id).Serialise();
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure, including from the form, is logged, shown to the user, and cancels
				// the browse.
				e.Context.Logger.LogWarning(
					ex,
					ex.ToString());
				e.Context.LogUserErrorMessage(ex.Message);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Returns Accept both when the queue is empty and after a full import, and Error for any
		/// failure.
		/// </summary>
		public async Task<ImportedDocumentsResult> ImportDocumentsAsync(
			IContext context,
			ISettings connection_settings,
			ISettings import_documents_settings,
			IEnumerable<string> files_to_import,
			IEnumerable<string> files_to_delete,
			string target_folder,
			CancellationToken cancellation_token = default)
		{
			try
			{
				if (!_connector.CreateClientFactory(
						context,
						connection_settings,
						out var client_factory))
				{
					return ImportedDocumentsResult.Error("Unable to connect to server");
				}

				using (var document_queues_client = client_factory.DocumentQueuesClient())
				{
					context.Logger.LogDebug("Parsing queue reference");

					// Deserialise can throw on a bad setting value; the outer catch turns that
					// into an Error result with a user message.
					var queue_reference = QueueReference.Deserialise(import_documents_settings[QUEUE]
						.Value);

					context.Logger.LogInformation(
						$"Claiming next item in queue: Id='{queue_reference.Id}' Name='{queue_reference.Name}'");

					var claim = await document_queues_client.ClaimNextItemAsync(queue_reference.Id)
						.ConfigureAwait(false);

					// A null claim means the queue has no item to give, which counts as success
					// with nothing imported.
					if (claim == null)
					{
						context.Logger.LogInformation("No items available in queue");
						return ImportedDocumentsResult.Accept();
					}

					context.Logger.LogInformation(
						$"Claimed item: ItemId='{claim.Item.Id}' Subject='{claim.Item.Subject}' ClaimId='{claim.ClaimId}'");

					// Holds every stream opened so far, so the catch can mark them for deletion
					// and the finally can dispose them.
					var file_streams = new List<FileStream>();

					try
					{
						if (claim.Item.Files.Any())
						{
							context.Logger.LogInformation(
								$"Downloading {claim.Item.Files.Count} files");

							foreach (var file in claim.Item.Files)
							{
								var file_path = GetFilePathInFolder(target_folder, file.Name);

								context.Logger.LogInformation(
									$"Creating file stream '{file_path}'");

								// CreateNew throws if the file already exists, so an existing file
								// is never overwritten; that failure releases the claim.
								var file_stream = new FileStream(
									file_path,
									FileMode.CreateNew,
									FileAccess.ReadWrite,
									FileShare.None,
									4092,
									FileOptions.None);

								file_streams.Add(file_stream);

								context.Logger.LogInformation(
									$"Download file content to stream: FileId='{file.Id}' FileLength='{file.Size}'");

								await document_queues_client.DownloadFileByIdAsync(
										queue_reference.Id,
										claim.Item.Id,
										file.Id,
										file_stream)
									.ConfigureAwait(false);
							}

							context.Logger.LogInformation("Successfully downloaded files");
						}
						else
						{
							context.Logger.LogWarning("Claimed item has no files to download");
						}

						context.Logger.LogInformation(
							$"Deleting queue item '{claim.Item.Id}' with claim '{claim.ClaimId}'");

						// The item is deleted only after all files have downloaded; a failed
						// delete still runs the cleanup below.
						await document_queues_client.DeleteItemAsync(
								queue_reference.Id,
								claim.Item.Id,
								claim.ClaimId)
							.ConfigureAwait(false);

						return ImportedDocumentsResult.Accept();

					}
					catch (Exception ex)
					{
						context.Logger.LogWarning(
							ex,
							ex.ToString());

						context.Logger.LogInformation(
							"Setting file streams to be deleted on close");

						// Marking happens before the finally disposes the streams, so partly
						// written files are removed when closed.
						file_streams.ForEach(
							fs => new StreamHelper(context.Logger)
								.SetStreamToBeDeletedOnClose(fs));

						context.Logger.LogInformation("Releasing claimed item");

						// If releasing throws, the finally still disposes the streams and the
						// outer catch reports the error.
						await document_queues_client.ReleaseClaimAsync(
								queue_reference.Id,
								claim.ClaimId)
							.ConfigureAwait(false);

						// Unlike the outer catch, this path logs but shows no user message.
						return ImportedDocumentsResult.Error(ex.Message);
					}
					finally
					{
						context.Logger.LogDebug("Disposing file streams");

						file_streams.ForEach(fs => fs.Dispose());
					}
				}
			}
			catch (Exception ex)
			{
				context.Logger.LogWarning(
					ex,
					ex.ToString());
				context.LogUserErrorMessage(ex.Message);
				return ImportedDocumentsResult.Error(ex.Message);
			}
		}

		/// <summary>
		/// Returns the combined path, but first rejects names that resolve outside the folder. For
		/// folder "C:\in" and name "..\x.txt", the full path "C:\x.txt" does not start with
		/// "C:\in\", so it throws; a rooted name is caught the same way. An empty folder is checked
		/// against the current directory.
		/// </summary>
		private static string GetFilePathInFolder(string folder, string file_name)
		{
			var file_path = Path.Combine(folder, file_name);

			var base_path = Path.GetFullPath(
				string.IsNullOrEmpty(folder) ? Environment.CurrentDirectory : folder);

			// The trailing separator stops "C:\in" from matching a sibling such as
			// "C:\inbox\a.txt".
			if (!base_path.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				base_path += Path.DirectorySeparatorChar;
			}

			var full_path = Path.GetFullPath(file_path);

			if (!full_path.StartsWith(base_path, StringComparison.OrdinalIgnoreCase))
			{
				throw new InvalidOperationException(
					$"File name '{file_name}' resolves to a location outside the target folder");
			}

			return file_path;
		}
	}
}
