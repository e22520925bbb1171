/*
 * Keeps uploaded content as temporary files on disk so clients can read it back in chunks through
 * Get. Each file is opened with delete-on-close and stored under a new GUID id. A timer
 * periodically finds entries whose last read is older than the read timeout, closes their streams
 * (which deletes the files) and drops them from the map. Remove does the same for one id on
 * demand. Dispose stops the timer, waiting for any running sweep, before closing everything left.
 */
#nullable enable

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using PriraTor.WebServices.Core;
using Microsoft.Extensions.Logging;

namespace PriraTor.IntegrationServices.Services
{
    internal class DownloadManager : IDisposable, IDownloadManager
    {
        private readonly ILogger _logger;
        private readonly IFileSystemUtil _fileSystemUtil;
        private readonly string _downloadsFolder;
        private readonly TimeSpan _readTimeout;
        /// <summary>
        /// Keyed by the GUID string returned from Add and compared case-insensitively, so upper- or
        /// lower-case forms of an id find the same entry.
        /// </summary>
        private readonly ConcurrentDictionary<string, DownloadFileStream> _downloads;
        private Timer? _cleanupTimer;
        private bool _isDisposed;
        private readonly object _syncObject = new();

        public DownloadManager(ILogger logger, IFileSystemUtil file_system_util, string downloads_folder, TimeSpan read_timeout)
        {
            if (logger == null)
            {
                throw new ArgumentNullException(nameof(logger));
            }

            if (file_system_util == null)
            {
                throw new ArgumentNullException(nameof(file_system_util));
            }

            if (string.IsNullOrEmpty(downloads_folder))
            {
                throw new ArgumentNullException(nameof(downloads_folder));
            }

            _logger = logger;
            _fileSystemUtil = file_system_util;
            _downloadsFolder = downloads_folder;
            _readTimeout = read_timeout;
            _downloads = new(StringComparer.CurrentCultureIgnoreCase);
            // The read timeout doubles as the sweep interval, raised to one minute if shorter.
            StartCleanupTimer(read_timeout);
        }

        private void EnsureDirectoryExists()
        {
            if (!Directory.Exists(_downloadsFolder))
            {
                Directory.CreateDirectory(_downloadsFolder);
            }
        }

        public string Add(string original_filename, Stream source_stream)
        {
            if (source_stream == null)
            {
                throw new ArgumentNullException(nameof(source_stream));
            }

            EnsureDirectoryExists();

            var id = Guid.NewGuid().ToString("D");

            // The "D" format gives 32 hex digits grouped 8-4-4-4-12 with hyphens, and the file
            // name is that id plus ".tmp".
            var filename = _fileSystemUtil.RemoveInvalidNameCharacters(id + ".tmp");
            var file_path = Path.Combine(_downloadsFolder, filename);
            var unique_file_path = _fileSystemUtil.GenerateUniqueFilePath(file_path, "(", ")");

            _logger.LogInformation("Opening file stream with DeleteOnClose argument '" + unique_file_path + "'");

            // CreateNew throws if the path already exists. DeleteOnClose removes the file when the
            // stream is closed, which Remove, the sweep and CloseAll rely on for cleanup.
            // FileShare.Read lets other handles open it only for reading meanwhile.
            var file_stream = new FileStream(
                unique_file_path,
                FileMode.CreateNew,
                FileAccess.ReadWrite,
                FileShare.Read,
                4096,
                FileOptions.DeleteOnClose
            );

            // Copies from the start of the source whatever its current position; setting Position
            // requires a seekable stream.
            source_stream.Position = 0;

            _logger.LogInformation($"Copying source stream to target stream, Length='{source_stream.Length}'");

            // The copy leaves the file position at the end, which is fine because ReadStream seeks
            // before every read.
            source_stream.CopyTo(file_stream);

            _logger.LogInformation("Adding target stream to dictionary, Id=" + id);

            if (_downloads.TryAdd(id, new DownloadFileStream(original_filename, file_stream)) == false)
            {
                throw new Exception("Unable to add file stream with id '" + id + "' to dictionary");
            }

            return id;
        }

        public IDownloadFileStream Get(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                throw new ArgumentNullException(nameof(id));
            }

            if (!_downloads.TryGetValue(id, out var file_stream))
            {
                // Unknown ids throw, as do ids already removed by Remove or by the expiry sweep.
                throw new KeyNotFoundException("Could not find download file stream with id '" + id +"'");
            }

            return file_stream;
        }

        /// <summary>
        /// Remove takes the entry out of the dictionary and closes its stream, so the temporary
        /// file is deleted.
        /// </summary>
        public void Remove(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                throw new ArgumentNullException(nameof(id));
            }

            _logger.LogInformation("Removing download file stream '" + id + "'");

            // A missing id is ignored, so repeated Remove calls for one id do nothing after the
            // first.
            if (_downloads.TryRemove(id, out var download))
            {
                download.Close();
            }
        }

        public void CloseExpired()
        {
            try
            {
                // Works from a snapshot of keys, then rechecks each id with TryGetValue because
                // another caller may have removed it in the meantime.
                var ids = new List<string>(_downloads.Keys);

                foreach (var id in ids)
                {
                    if (_downloads.TryGetValue(id, out var download))
                    {
                        // An entry expires once idle longer than the read timeout. With a
                        // 30-second timeout the sweep runs every minute, so an idle entry is
                        // closed between 30 and 90 seconds after its last read.
                        if (DateTime.Now - download.LastAccessedTime > _readTimeout)
                        {
                            try
                            {
                                _logger.LogInformation("Closing expired download file stream '" + id + "'");

                                download.Close();

                                _logger.LogInformation("Removing expired download file stream '" + id + "'");

                                // Close comes before removal, so if Close throws, the entry stays
                                // in the map and the next sweep tries it again.
                                _downloads.TryRemove(id, out _);
                            }
                            catch (Exception ex)
                            {
                                _logger.LogError("{ex}", ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("{ex}", ex);
            }
        }

        public void CloseAll()
        {
            try
            {
                // Uses the same snapshot-and-recheck pattern as CloseExpired but without the age
                // test; a failure on one entry is logged and the loop moves on.
                var ids = new List<string>(_downloads.Keys);

                foreach (var id in ids)
                {
                    if (_downloads.TryGetValue(id, out var download))
                    {
                        try
                        {
                            _logger.LogInformation("Closing download file stream '" + id + "'");

                            download.Close();

                            _logger.LogInformation("Removing download file stream '" + id + "'");

                            _downloads.TryRemove(id, out _);
                        }
                        catch (Exception ex)
                        {
                            _logger.LogError("{ex}", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("{ex}", ex);
            }
        }

        private void StartCleanupTimer(TimeSpan interval)
        {
            if (interval.TotalMinutes  < 1)
            {
                _logger.LogWarning("Cleanup interval is too short. Forcing to 1 minute");

                interval = TimeSpan.FromMinutes(1);
            }

            _logger.LogInformation($"Starting downloads cleanup timer: Interval={(int)interval.TotalSeconds} seconds");

            // The first tick fires one interval after construction and then repeats at that
            // interval, on thread-pool threads.
            _cleanupTimer = new Timer((state) => { CloseExpired(); }, null, interval, interval);
        }

        private void StopCleanupTimer()
        {
            if (_cleanupTimer == null)
            {
                return;
            }

            using var ev = new AutoResetEvent(false);

            _logger.LogInformation("Stoping downloads cleanup timer");

            // Dispose(WaitHandle) signals the event once all queued callbacks have completed, so
            // WaitOne blocks until any sweep in progress has finished and CloseAll cannot run
            // alongside it.
            _cleanupTimer.Dispose(ev);

            ev.WaitOne();
        }

        public void Dispose()
        {
            if (!_isDisposed)
            {
                StopCleanupTimer();

                CloseAll();

                _isDisposed = true;
            }
        }
    }
}
