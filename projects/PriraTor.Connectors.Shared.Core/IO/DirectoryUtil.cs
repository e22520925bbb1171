/*
 * Creates a folder and any missing parents, turning every exception into a FileSystemResult so
 * callers branch on a value instead of catching.
 */
using System;
using System.IO;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Shared.Core.IO
{
    internal static class DirectoryUtil
    {
        /// <summary>
        /// Creates the folder and any missing parents. A failure is logged and returned, not thrown.
        /// </summary>
        public static FileSystemResult Create(string directory_path, ILogger logger)
        {
            try
            {
                // Succeeds when the folder already exists, creating nothing.
                Directory.CreateDirectory(directory_path);
                return FileSystemResult.Success;
            }
            catch (Exception ex)
            {
                // Logged before mapping, so every failure leaves a warning whatever result it
                // becomes.
                logger.LogWarning(ex, "Create directory '{Directory}' failed", directory_path);

                switch (ex)
                {
                    case UnauthorizedAccessException _:
                        return FileSystemResult.Unauthorised;
                    case PathTooLongException _:
                        return FileSystemResult.PathTooLong;
                    case DirectoryNotFoundException _:
                        return FileSystemResult.DirectoryNotFound;
                    // Covers subclasses too, so a null or empty path also reports
                    // IllegalCharacters.
                    case ArgumentException _:
                    case NotSupportedException _:
                        return FileSystemResult.IllegalCharacters;
                    // Other IO failures, such as a file already holding the name, land here.
                    default:
                        return FileSystemResult.UnknownError;
                }
            }
        }
    }
}
