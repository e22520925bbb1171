/*
 * Per-route folder paths: import, error, and output folders for the three exception rule kinds.
 */
namespace PriraTor.Server.Web;

public record RoutePaths
{
    public required string ImportPath { get; init; }
    public required string ErrorPath { get; init; }
    public required string GenericExceptionsFolder { get; init; }
    public required string KfiExceptionsFolder { get; init; }
    public required string UploadExceptionsFolder { get; init; }
}
