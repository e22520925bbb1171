// Stands in for ServiceStack.Interfaces' Web.IRequiresRequestStream (not served).
namespace ServiceStack.Web
{
    /// <summary>A request DTO that takes the raw request body instead of being filled from it.</summary>
    public interface IRequiresRequestStream { }
}
