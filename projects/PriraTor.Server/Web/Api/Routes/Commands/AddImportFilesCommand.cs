using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Server.Api.Contracts.Responses;
using PriraTor.Server.Web.Exceptions;
using MediatR;
using Microsoft.Extensions.Logging;

namespace PriraTor.Server.Web.Api.Routes.Commands;

public class AddImportFilesCommand : IRequestHandler<AddImportFilesRequest, AddFilesToImportQueueResponse>
{
	private readonly ILogger _logger;
	private readonly IRouteStore _routeStore;
	private readonly IRouteImportFolderProvider _importFolderProvider;

	/// <summary>
	/// Win32 error codes, matched against the low 16 bits of an IOException's HResult.
	/// </summary>
	const int ERROR_FILE_EXISTS = 80;
	const int ERROR_ALREADY_EXISTS = 183;
	const int ERROR_INVALID_NAME = 123;
	const int EEXIST = 17; // what .NET gives on Linux and macOS for an existing file

	public AddImportFilesCommand(ILogger<AddImportFilesCommand> logger, IRouteStore route_store, IRouteImportFolderProvider import_folder_provider)
	{
		_logger = logger;
		_routeStore = route_store;
		_importFolderProvider = import_folder_provider;
	}

	public async Task<AddFilesToImportQueueResponse> Handle(AddImportFilesRequest request, CancellationToken cancellation_token)
	{
		_logger.LogDebug($"Adding files to route import queue: Uid={request.RouteUid}");

		var route = _routeStore.FindByUid(request.RouteUid) ?? throw new RouteNotFoundException(request.RouteUid);
		var import_folder = _importFolderProvider.ForRoute(route);

		// Streams stay open until every file is written, so a later failure can still delete the
		// files already created.
		var file_streams = new List<FileStream>();
		try
		{
			foreach (var form_file in request.FormFiles)
			{
				await AddFileAsync(import_folder, form_file, file_streams);
			}

			// Lengths are read while the streams are still open, before finally disposes them.
			return new AddFilesToImportQueueResponse(file_streams.Select(fs => new PriraTor.Server.Api.Contracts.Models.FileInfo { Path = fs.Name, Length = fs.Length }).ToArray());
		}
		catch
		{
			// All or nothing: any failure deletes every file created by this request before
			// rethrowing. FileShare.Delete on the open streams lets the delete go through while
			// handles are still open.
			file_streams.ForEach(fs => File.Delete(fs.Name));
			throw;
		}
		finally
		{
			// This runs after the catch, so on failure the files are deleted first and the handles
			// closed afterwards.
			file_streams.ForEach(fs => fs.Dispose());
		}
	}

	private async Task AddFileAsync(IRouteImportFolder import_folder, Microsoft.AspNetCore.Http.IFormFile form_file, IList<FileStream> file_streams)
	{
		Directory.CreateDirectory(import_folder.Path); //we're assuming that we don't need to know if this operation fails - if we can't copy the file, we'll see this in the next IO operation.
		// Keeps only the last path segment, so "a/b/c.pdf" becomes "c.pdf".
		var file_name = Path.GetFileName(form_file.FileName);
		// A blank name, or one ending in a separator, leaves no file name and is rejected.
		if (string.IsNullOrWhiteSpace(file_name))
		{
			throw new InvalidFileNameException(form_file.FileName);
		}
		var target_file = Path.Combine(import_folder.Path, file_name);
		try
		{
			// CreateNew never overwrites. An existing file raises an IOException, which is mapped
			// below.
			_logger.LogInformation("Create file '" + target_file + "'");
			//note:FileOptions.DeleteOnClose doesn't seem to have the intended effect of deleting the file after we close handle. It is much more subtle than that.
			//     (see http://www.accu.org/index.php/journals/471)
			FileStream file_stream = new FileStream(target_file, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.Delete, 4096, FileOptions.None);
			// Registered before the copy so a failed copy still gets its partial file deleted and
			// its handle closed.
			file_streams.Add(file_stream);

			_logger.LogInformation("Copying file content");
			await form_file.CopyToAsync(file_stream);
			file_stream.Flush();
		}
		catch (IOException io_ex)
		{
			// The low 16 bits hold the Win32 code, so HResult 0x80070050 gives 0x50 = 80,
			// ERROR_FILE_EXISTS.
			switch (io_ex.HResult & 0xFFFF)
			{
				case ERROR_FILE_EXISTS:
				case ERROR_ALREADY_EXISTS:
				case EEXIST:
					throw new Exceptions.FileAlreadyExistsException(target_file);
				case ERROR_INVALID_NAME:
					throw new InvalidFileNameException(form_file.FileName);
				default:
					// Other IO errors propagate unchanged.
					throw;
			}
		}
	}
}
