namespace PriraTor.Server.Api.Contracts.Responses;

/// <summary>
/// The body of every error answer.
/// </summary>
public record ApiError(string Message);
