// Stands in for Microsoft.Graph.Error of the Microsoft Graph .NET SDK v4: the error Graph answers with.
namespace Microsoft.Graph
{
    public class Error
    {
        public string Message { get; set; }
    }
}
