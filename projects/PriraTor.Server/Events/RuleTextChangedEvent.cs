/*
 * Routing event carrying the text a rule matched.
 */
namespace PriraTor.Server.Events;

public class RuleTextChangedEvent : IRoutingEvent
{
    public required string MatchedText { get; init; }
}
