/*
 * Wraps an open temporary file so callers can read it in chunks by offset. Each read records its
 * time, which DownloadManager's expiry sweep compares against its timeout to close idle entries.
 * Reads and Close share one lock, so a close waits for an in-progress read to finish.
 */
#nullable enable

using System;
using System.IO;

namespace PriraTor.IntegrationServices.Services
{
    internal class DownloadFileStream : IDisposable, IDownloadFileStream
    {
        private bool _isDisposed;
        private readonly object _syncObject = new();

        internal DownloadFileStream(string original_filename, FileStream file_stream)
        {
            if (string.IsNullOrEmpty(original_filename))
            {
                throw new ArgumentNullException(nameof(original_filename));
            }

            if (file_stream == null)
            {
                throw new ArgumentNullException(nameof(file_stream));
            }

            OriginalFilename = original_filename;
            FileStream = file_stream;
            LastAccessedTime = DateTime.Now;
        }

        public string OriginalFilename { get; }

        private FileStream FileStream { get; }

        public long Length => FileStream.Length;

        public DateTime LastAccessedTime { get; private set; }

        public byte[] ReadStream(int position, int length)
        {
            if (_isDisposed)
            {
                throw new ObjectDisposedException(nameof(FileStream));
            }

            lock (_syncObject)
            {
                LastAccessedTime = DateTime.Now;

                // Each read seeks first, so calls can arrive in any order and the position left by
                // the initial copy or earlier reads does not matter.
                FileStream.Position = position;

                var buffer = new byte[length];

                var bytesRead = FileStream.Read(buffer, 0, length);

                // Trims the buffer at end of file. With Length 100, position 90 and length 20,
                // Read returns 10 bytes and a 10-byte array comes back; at or past the end the
                // result is empty.
                if (bytesRead < length)
                {
                    Array.Resize(ref buffer, bytesRead);
                }

                return buffer;
            }
        }

        public void Close()
        {
            lock (_syncObject)
            {
                Dispose();
            }
        }

        public void Dispose()
        {
            // A second Dispose or Close finds the flag set and does nothing.
            if (!_isDisposed)
            {
                FileStream.Dispose();
                _isDisposed = true;
            }
        }
    }
}
