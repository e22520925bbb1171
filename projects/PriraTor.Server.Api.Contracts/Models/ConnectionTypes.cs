/*
 * The kinds of connection a profile can be.
 */
namespace PriraTor.Server.Api.Contracts.Models;

public enum ConnectionTypes
{
    Source,
    Destination,
    ExceptionDestination,
    Infrastructure
}
