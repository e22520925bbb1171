using System;

namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.Common
{
    /// <summary>
    /// Timeouts for sending a file to the content service.
    /// </summary>
    internal static class FileUploadHelper
    {
        private const long MinimumBytesPerSecond = 64 * 1024;
        private static readonly TimeSpan MinimumTimeout = TimeSpan.FromSeconds(300);

        /// <summary>
        /// Time to send this many bytes at 64 KB a second, and never under the 300 s the bindings start with.
        /// </summary>
        public static TimeSpan CalculateRequestTimeout(long file_length)
        {
            var timeout = TimeSpan.FromSeconds(file_length / MinimumBytesPerSecond);
            return timeout > MinimumTimeout ? timeout : MinimumTimeout;
        }
    }
}
