/*
 * Downloads one document from an Objective WebTalk session into a temporary file and returns the
 * open stream to the caller. The connector first supplies a session, and InspectDocument then
 * supplies the document's name and version details, which set the temp file name and the download
 * arguments. The stream is marked for deletion on close before any data is written. It is then
 * handed over in the result on success and disposed on every other path. Session failures, a
 * missing document and exceptions each map to their own status.
 */
using PriraTor.Connectors.ObjectiveWebTalk.Library;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Download;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.Shared.Core.IO;
using PriraTor.Connectors.Shared.Core.IO.Windows;
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.ObjectiveWebTalk.Service.Actions
{
	/// <summary>
	/// Download action with no settings of its own, so SettingDefinitions adds nothing and returns
	/// true.
	/// </summary>
	class DocumentDownloadProvider : IDownload
	{
		private readonly Connector _connector;

		public DocumentDownloadProvider(Connector connector)
		{
			_connector = connector ?? throw new ArgumentNullException(nameof(connector));
		}

		public bool SettingDefinitions(IContext context, ISettings browse_settings)
		{
			return true;
		}

		public async Task<GetContentStreamResult> GetContentStreamAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings download_settings, string node_id, CancellationToken cancellation_token)
		{
			try
			{
				ObjectiveSession objectiveSession;
				string session_failure_reason;

				// A failed session lookup ends the call before any client or file is created, and
				// its reason is carried into the message.
				if (!_connector.GetOrCreateSession(context, connection_settings, out objectiveSession, out session_failure_reason))
				{
					context.Logger.LogWarning("Get or create session failed");
					return new GetContentStreamResult(StatusCodes.AuthorisationFailed, $"Get or create session failed - {session_failure_reason}");
				}

				var objectiveClient = new ObjectiveClient(objectiveSession, context.Logger);

				context.Logger.LogInformation($"Getting version info for document '{node_id}'");
				var documentInfo = objectiveClient.InspectDocument(node_id, true, false);


				// A null result from InspectDocument is reported as FileNotFound, and no temp file
				// is created.
				if (documentInfo == null)
				{
					context.Logger.LogWarning($"Object id {node_id} not found");
					return new GetContentStreamResult(StatusCodes.FileNotFound, $"Object id {node_id} not found");
				}

				var file_name = new InvalidCharacters(context.Logger).RemoveFromFilename(documentInfo.Name);
				// The file name comes from the cleaned document name plus the version's file type,
				// in the system temp folder; for example, "Budget" with type "docx" gives
				// "<temp>/Budget.docx". The path returned by GenerateVersionedFilePath replaces it
				// and also supplies FileName in the result.
				var temp_file_path = Path.Combine(Path.GetTempPath(), $"{file_name}.{documentInfo.Version.FileType}");
				temp_file_path = new UniqueFilePathGenerator(context.Logger).GenerateVersionedFilePath(temp_file_path, 0);

				context.Logger.LogInformation($"Creating file stream '{temp_file_path}'");

				// The stream is opened with Delete rights and no sharing; the Delete right is what
				// allows the file to be marked for deletion on close.
				// 031 runs this half on .NET, which has no FileStream constructor taking FileSystemRights (a separate method, compiled only when called).
				FileStream file_stream = Environment.Version.Major >= 5 ? new FileStream(temp_file_path, FileMode.Create, FileAccess.ReadWrite, FileShare.None, 4096, FileOptions.None) : OpenWithRights();
				FileStream OpenWithRights() => new FileStream(
					temp_file_path,
					FileMode.Create,
					System.Security.AccessControl.FileSystemRights.ReadData |
					System.Security.AccessControl.FileSystemRights.WriteData |
					System.Security.AccessControl.FileSystemRights.AppendData |
					System.Security.AccessControl.FileSystemRights.ReadExtendedAttributes |
					System.Security.AccessControl.FileSystemRights.WriteExtendedAttributes |
					System.Security.AccessControl.FileSystemRights.ReadAttributes |
					System.Security.AccessControl.FileSystemRights.WriteAttributes |
					System.Security.AccessControl.FileSystemRights.Delete |
					System.Security.AccessControl.FileSystemRights.ReadPermissions,
					FileShare.None,
					4096,
					FileOptions.None
				);

				// This is set before the download, so the temp file is removed whether the stream
				// is closed by the finally block below or later by whoever receives it.
				new StreamHelper(context.Logger).SetStreamToBeDeletedOnClose(file_stream);

				// Starts true so that an exception thrown by DownloadDocumentAsync still leads to
				// disposal in the finally block.
				bool close_stream = true;
				try
				{
					if (await objectiveClient.DownloadDocumentAsync(node_id, documentInfo.Version.Label, documentInfo.Version.FileSize, file_stream).ConfigureAwait(continueOnCapturedContext: false))
					{
						// Ownership passes to the result here; the caller must dispose
						// ContentStream, and doing so deletes the temp file.
						close_stream = false;

						return new GetContentStreamResult(StatusCodes.Success, "")
						{
							FileName = Path.GetFileName(temp_file_path),
							ContentLength = file_stream.Length,
							ContentStream = file_stream
						};
					}

					close_stream = true;
					context.Logger.LogWarning($"Unable to download document '{node_id}' (version {documentInfo.Version.Number})");
					return new GetContentStreamResult(StatusCodes.FailedToDownloadDocument, $"Unable to download document '{node_id}' (version {documentInfo.Version.Number})");
				}
				finally
				{
					// This covers both a false download result and a thrown exception; the
					// exception then reaches the outer catch.
					if (close_stream)
					{
						context.Logger.LogInformation($"Disposing file stream");
						file_stream.Dispose();
					}
				}
			}
			catch (Exception e)
			{
				// Any other failure is logged with its full text, and only the exception message
				// is returned.
				context.Logger.LogWarning(e, e.ToString());
				return new GetContentStreamResult(StatusCodes.FailedToDownloadDocument, e.Message);
			}
		}
	}
}
