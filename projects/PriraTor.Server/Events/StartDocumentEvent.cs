/*
 * Routing event marking the start of a document, identified by page reference.
 */
using PriraTor.Documents.Abstractions;

namespace PriraTor.Server.Events;

public class StartDocumentEvent : IRoutingEvent
{
    public required IFilePageReference PageReference {get; init;}
}
