using System.Linq;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Shared.Core.IO
{
    /// <summary>
    /// Makes server-side names usable as local file names.
    /// </summary>
    internal class InvalidCharacters
    {
        // The set Windows forbids in a file name, so the result is valid wherever the connectors run.
        private static readonly char[] _invalidFilenameCharacters =
            "\"<>|:*?\\/".Concat(Enumerable.Range(0, 32).Select(i => (char)i)).ToArray();

        private readonly ILogger _logger;

        public InvalidCharacters(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// The name without the characters a file name may not hold ("a:b?.pdf" gives "ab.pdf").
        /// </summary>
        public string RemoveFromFilename(string file_name)
        {
            var valid_file_name = new string(file_name.Where(c => !_invalidFilenameCharacters.Contains(c)).ToArray());
            if (valid_file_name != file_name)
                _logger.LogDebug("Removed invalid characters from file name '{FileName}': '{ValidFileName}'", file_name, valid_file_name);

            return valid_file_name;
        }
    }
}
