// Stands in for Microsoft.Graph.Recipient of the Microsoft Graph .NET SDK v4: a sender or recipient of a message.
namespace Microsoft.Graph
{
    public class Recipient
    {
        public EmailAddress EmailAddress { get; set; }
    }
}
