using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using Microsoft.Win32.SafeHandles;

namespace PriraTor.Connectors.Shared.Core.IO.Windows
{
    /// <summary>
    /// Marks an open file to go when its stream closes, so a failed download or import leaves nothing behind.
    /// </summary>
    internal class StreamHelper
    {
        private const int FileDispositionInfoClass = 4;

        private readonly ILogger _logger;

        public StreamHelper(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// On Windows sets the handle's delete disposition (the stream must have been opened with the
        /// Delete right); elsewhere unlinks the name at once, and the data goes with the last handle.
        /// </summary>
        public bool SetStreamToBeDeletedOnClose(FileStream stream)
        {
            bool is_set;
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                var info = new FileDispositionInfo { DeleteFile = true };
                is_set = SetFileInformationByHandle(stream.SafeFileHandle, FileDispositionInfoClass, ref info, Marshal.SizeOf<FileDispositionInfo>());
            }
            else
            {
                // unlink directly: Mono's File.Delete refuses a file open without FileShare.Delete.
                is_set = unlink(stream.Name) == 0;
            }

            if (is_set)
                _logger.LogInformation("File '{FilePath}' will be deleted on close", stream.Name);
            else
                _logger.LogWarning("Unable to set file '{FilePath}' to be deleted on close. Error={Error}", stream.Name, Marshal.GetLastWin32Error());

            return is_set;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct FileDispositionInfo
        {
            [MarshalAs(UnmanagedType.U1)]
            public bool DeleteFile;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetFileInformationByHandle(SafeFileHandle handle, int file_information_class, ref FileDispositionInfo file_information, int buffer_size);

        [DllImport("libc", SetLastError = true)]
        private static extern int unlink(string path);
    }
}
