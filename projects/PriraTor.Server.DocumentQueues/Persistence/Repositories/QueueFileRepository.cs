/*
 * Writes, opens and deletes queue item file contents as plain files in the folder given at
 * construction, each under the name the caller passes.
 */
using Microsoft.Extensions.Logging;
using PriraTor.Server.DocumentQueues.Domain.Repositories;

namespace PriraTor.Server.DocumentQueues.Persistence.Repositories;

/// <summary>
/// Keeps queue item files in one folder, under their store file names.
/// </summary>
public class QueueFileRepository : IQueueFileRepository
{
    private readonly ILogger _logger;
    private readonly string _directory;

    public QueueFileRepository(ILogger<QueueFileRepository> logger, string directory)
    {
        _logger = logger;
        _directory = directory;
    }

    /// <summary>
    /// Fails when the file already exists.
    /// </summary>
    public Stream CreateFile(string file_name)
    {
        // Creates the folder on first use; this does nothing when it already exists.
        Directory.CreateDirectory(_directory);
        var path = Path.Combine(_directory, file_name);
        _logger.LogDebug("Creating store file '{Path}'", path);
        // FileShare.None keeps other handles out while the caller writes; the caller owns and
        // disposes the returned stream.
        return new FileStream(path, FileMode.CreateNew, FileAccess.Write, FileShare.None);
    }

    public Stream ReadFile(string file_name)
    {
        // Read sharing lets several readers open the same file at once; a missing file throws
        // FileNotFoundException.
        return new FileStream(Path.Combine(_directory, file_name), FileMode.Open, FileAccess.Read, FileShare.Read);
    }

    public void DeleteFile(string file_name)
    {
        var path = Path.Combine(_directory, file_name);
        _logger.LogDebug("Deleting store file '{Path}'", path);
        // File.Delete does not throw for a file that is already gone, but it does throw when the
        // folder itself is missing.
        File.Delete(path);
    }
}
