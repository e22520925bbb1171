using System.IO;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Shared.Core.IO
{
    /// <summary>
    /// Finds a file path that is not yet taken, so a download or import never overwrites a file.
    /// </summary>
    internal class UniqueFilePathGenerator
    {
        private readonly ILogger _logger;

        public UniqueFilePathGenerator(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// The path itself when no file or folder has it, else the first free "name (n).ext" beside it.
        /// maxRetries bounds the numbered names tried (0: no bound); IOException when all are taken.
        /// </summary>
        public string GenerateVersionedFilePath(string file_path, int maxRetries = 0)
        {
            var folder = Path.GetDirectoryName(file_path);
            var name = Path.GetFileNameWithoutExtension(file_path);
            var extension = Path.GetExtension(file_path);

            var candidate = file_path;
            for (var version = 1; File.Exists(candidate) || Directory.Exists(candidate); version++)
            {
                if (maxRetries > 0 && version > maxRetries)
                    throw new IOException($"No free file name for '{file_path}' after {maxRetries} tries");

                candidate = Path.Combine(folder, $"{name} ({version}){extension}");
            }

            if (candidate != file_path)
                _logger.LogInformation("File '{FilePath}' exists, using '{NewFilePath}'", file_path, candidate);

            return candidate;
        }
    }
}
