/*
 * Routing event marking a finished document, carrying a routed document count.
 */
namespace PriraTor.Server.Events;

public class FinishDocumentEvent : IRoutingEvent
{
    public long RoutedDocumentCount { get; set; }
}
