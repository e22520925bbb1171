// Stands in for ServiceStack.Interfaces (not served): the request/response markers the DTOs and TrimClient use.
namespace ServiceStack
{
    public interface IReturn { }

    /// <summary>A request DTO whose response is a TResponse.</summary>
    public interface IReturn<TResponse> : IReturn { }

    /// <summary>A request DTO with no typed response.</summary>
    public interface IReturnVoid : IReturn { }

    public interface IHasResponseStatus
    {
        ResponseStatus ResponseStatus { get; set; }
    }
}
