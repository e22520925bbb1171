/*
 * Holds the three file paths that UploadPlugin copies onto a command process when a caller asks
 * for tracing.
 */
#nullable enable

namespace PriraTor.IntegrationServices.Plugins
{
    internal sealed class TraceOptions
    {
        public required string InputFilePath { get; init; }

        public required string OutputFilePath { get; init; }

        public required string LogFilePath { get; init; }
    }
}
