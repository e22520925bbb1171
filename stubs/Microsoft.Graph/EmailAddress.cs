// Stands in for Microsoft.Graph.EmailAddress of the Microsoft Graph .NET SDK v4: a name and mail address.
namespace Microsoft.Graph
{
    public class EmailAddress
    {
        public string Name { get; set; }

        public string Address { get; set; }
    }
}
